/*
 * Runs the scene script in the file named by the first argument and prints to standard output.
 */
using System;
using System.IO;

Runner.Run (File.ReadAllText (args[0]), Console.Out);
