/*
 * Scripts whole duel, menu and timer scenes and checks the exact lines printed by the stub engine,
 * from plays, instantiations, destroys and loads to show dumps. Static counters on the scripts
 * outlive Engine.Reset, so tests that read them set them first. Screen positions map to the world
 * through the camera at z -10 at 10/768 units a pixel, so 512 384 aims at x 0, y 0.
 */
using Xunit;
using static DemoTests;

public class GameTests
{
	/// <summary>
	/// Cube and Decoy both carry the Finish tag, but only Cube is on layer 8, and Decoy lies
	/// between Player and Cube.
	/// </summary>
	const string Player = "level 5\n" + Camera + "object Player 0 0 -9\nadd Player rayjavaDisparo\nset Player rayjavaDisparo newObject Hole\n" +
		"set Player rayjavaDisparo clip shot\nset Player rayjavaDisparo clipreload empty\nobject Hole 0 0 20\nobject Cube 0 0 0 Finish 8\nadd Cube BoxCollider\nobject Decoy 0 0 -1 Finish\nadd Decoy BoxCollider\n";
	/// <summary>
	/// Two shooters share the Flash object, and Player gains contadorvidas, targeting itself, and
	/// pause.
	/// </summary>
	const string Enemies = "object Bad1 -2 0 5\nadd Bad1 rayjavaDisparomalo1\nadd Bad1 duelosindisparar\nset Bad1 rayjavaDisparomalo1 newObject Flash\nset Bad1 rayjavaDisparomalo1 clip bang\n" +
		"object Bad2 2 0 5\nadd Bad2 rayjavaDisparomalo2\nadd Bad2 duelosindisparar1\nset Bad2 rayjavaDisparomalo2 newObject Flash\nset Bad2 rayjavaDisparomalo2 clip bang\nobject Flash 0 0 50\n" +
		"add Player contadorvidas\nset Player contadorvidas target Player\nset Player contadorvidas clip2 over\nadd Player pause\n";

	[Fact]
	public void ATouchFiresOneShotAndDestroysAFinishTarget ()
	{
		// The first run lets Start happen before the touch; the shot lands on Cube's near face at
		// z 0 - 0.5 = -0.5, and only Cube is destroyed although Decoy is nearer.
		string output = Run (Player + "object Revolver 0 0 0\nadd Revolver GUITexture\nadd Revolver revolverpantalla\nplay 5\nrun 0.02\ntouch 512 384\nrun 0.02");
		Assert.Equal ("play shot\ninstantiate Hole at (0, 0, -0.5)\ndestroy Cube\n", output);
		Assert.Equal (5, rayjavaDisparo.disparo);
	}

	[Fact]
	public void AnEmptyRevolverOnlyPlaysTheReload ()
	{
		rayjavaDisparo.disparo = 0;
		Assert.Equal ("play empty\n", Run (Player + "play 5\ntouch 512 384\nrun 0.02"));
		Assert.Equal (0, rayjavaDisparo.disparo);
	}

	[Fact]
	public void EachEnemyFiresOnceWhenTurnedOnAndTakesALife ()
	{
		// run 3.1 is 155 frames, past the three seconds the shooters hold fire in
		// ShootersHoldFireForThreeSeconds.
		string output = Run (Player + Enemies + "play 5\nrun 3.1");
		Assert.EndsWith ("play bang\ninstantiate Flash at (-2, 0, 5)\nplay bang\ninstantiate Flash at (2, 0, 5)\n", output);
		Assert.Equal (3, contadorvidas.toques);
	}

	const string Boss = "object Boss 0 0 50\nadd Boss {0}\nset Boss {0} target Bad1\nset Boss {0} target2 Bad2\nset Boss {0} segundos 1\nset Boss {0} clip horn\n";
	const string Menu = "object Menu 0 0 0\nadd Menu pausegui\n";

	/// <summary>
	/// Builds level 0 with one screen component whose clip is click, runs one frame so it starts,
	/// then applies the commands.
	/// </summary>
	static string Screen (string type, string commands) => Run ("level 0\nobject Screen 0 0 0\nadd Screen " + type + "\nset Screen " + type + " clip click\nplay 0\nrun 0.02\n" + commands);

	[Fact]
	public void CoverScreenSecondButtonQuits ()
	{
		Assert.Equal ("play click\nquit\n", Screen ("portada", "click 100 300\nrun 0.02\nclick 100 200\nrun 0.02"));
	}

	[Fact]
	public void CoverScreenFirstButtonTakesAClickInTheOverlap ()
	{
		// A Button consumes the click it contains, so where two buttons overlap only the one drawn
		// first fires.
		Assert.Equal ("play click\nload level 9\n", Screen ("portada", "click 100 220\nrun 0.02"));
	}

	[Fact]
	public void ModeSelectLoadsOnlyFromItsFirstButton ()
	{
		Assert.Equal ("play click\nplay click\nplay click\nload level 1\n", Screen ("portada2", "click 400 300\nrun 0.02\nclick 600 300\nrun 0.02\nclick 100 300\nrun 0.02"));
	}

	[Theory]
	[InlineData ("comingsoon", 400, 0)]
	[InlineData ("duelmodecontinue", 380, 5)]
	public void OneButtonScreensLoadTheirScene (string type, int y, int level)
	{
		Assert.Equal ("play click\nload level " + level + "\n", Screen (type, "click 450 " + y + "\nrun 0.02"));
	}

	[Theory]
	[InlineData ("comictemporizador", 15, 2)]
	[InlineData ("comictrentemporizador", 14, 10)]
	[InlineData ("comictrentemporizador1", 29, 13)]
	[InlineData ("gameovertemporizador1", 8, 0)]
	[InlineData ("intro2temporizador", 21, 8)]
	[InlineData ("intro3temporizador", 12, 11)]
	[InlineData ("pantalla1temporizador", 105, 3)]
	[InlineData ("pantalla2temporizador", 115, 4)]
	[InlineData ("pantallatrentemporizador", 108, 12)]
	[InlineData ("pantallatrentemporizador1", 108, 15)]
	public void TimersChangeTheSceneOnTime (string type, int seconds, int level)
	{
		// One frame short of the time, nothing has loaded and the time scale is still 1, and the
		// next frame loads: for 15 s, run 14.98 is 749 frames, then the 750th loads.
		string output = Run ("level 1\nobject Timer 0 0 0\nadd Timer " + type + "\nplay 1\nrun " + (seconds - 0.02) + "\nshow\nrun 0.02");
		Assert.StartsWith ("time scale 1\n", output);
		Assert.EndsWith ("\nload level " + level + "\n", output);
	}

	[Fact]
	public void PausedTimeFreezesTheTimers ()
	{
		// While paused, deltaTime is 0, so the 20 s run adds nothing to the timer and the load
		// comes within the following 15 s.
		Assert.Equal ("Paused\nUnpaused\nload level 2\n", Run ("level 1\n" + Menu + "add Menu comictemporizador\nplay 1\nkey escape\nrun 20\nkey escape\nrun 15"));
	}

	[Fact]
	public void PlainShotMarksEveryHitAndDestroysOnlyFinish ()
	{
		// With rayjavaDisparo off, only rayjava fires; touch 741 maps to x (741 - 512) × 10/768 ≈
		// 2.98, which hits Wall, spanning 2.5 to 3.5, and Wall is only marked because it is
		// Untagged.
		string output = Run (Player + "add Player rayjava\nset Player rayjava newObject Hole\nset Player rayjavaDisparo enabled false\nobject Wall 3 0 0 Untagged 8\nadd Wall BoxCollider\nplay 5\ntouch 512 384\ntouch 741 384\nrun 0.02");
		Assert.Equal ("instantiate Hole at (0, 0, -0.5)\ninstantiate Hole at (2.98, 0, -0.5)\ndestroy Cube\n", output);
	}

	[Fact]
	public void ReloadFillsTheRevolverAndTheHintShowsOnlyWhenEmpty ()
	{
		rayjavaDisparo.disparo = 0;
		// The RELOAD box must appear in only one of the two show dumps, and after the click the
		// count must be 6.
		string output = Run (Player + "add Player recargar\nset Player recargar reloadsonido reload\nplay 5\nrun 0.02\nshow\nclick 700 400\nrun 0.02\nshow");
		Assert.Single (output.Split ('\n'), l => l.StartsWith ("Box \"RELOAD\""));
		Assert.Contains ("\nplay reload\n", output);
		Assert.Equal (6, rayjavaDisparo.disparo);
	}

	[Fact]
	public void DisplaysShowTheShotsAndLivesLeft ()
	{
		// {0} is the object name and {1} the display component, and each texture field is set to
		// an asset with its own name.
		string display = "object {0} 0 0 1\nadd {0} GUITexture\nadd {0} {1}\nset {0} {1} numero3 numero3\nset {0} {1} numero5 numero5\n";
		string output = Run (Player + Enemies + string.Format (display, "Shots", "revolverpantalla") + "set Shots revolverpantalla numero6 numero6\n" + string.Format (display, "Lives", "vidaspantalla") + "play 5\nrun 0.02\nshow\nrun 3.1\nshow");
		Assert.Contains ("Shots (0, 0, 1) (0, 0, 0) GUITexture numero6 revolverpantalla\nLives (0, 0, 1) (0, 0, 0) GUITexture numero5", output);
		Assert.Contains ("Lives (0, 0, 1) (0, 0, 0) GUITexture numero3 vidaspantalla", output);
	}

	[Fact]
	public void NoLivesLeftStopsTheDuelUntilContinueOrExit ()
	{
		// The continue and exit branches both start from the same duel state after 155 frames.
		string duel = Player + Enemies + string.Format (Boss, "Enemigo") + "set Player pause clip click\nset Player contadorvidas clip click\nplay 5\nrun 3.1\nshow\n";
		string output = Run (duel + "click 210 130\nrun 0.04");
		Assert.Contains ("play over\ntime scale 0\nCamera", output);
		Assert.Contains ("rayjavaDisparo (off) contadorvidas pause (off)", output);
		Assert.Contains ("Box \"Continue\" (200, 0, 320, 80)", output);
		Assert.EndsWith ("play over\nplay click\nload level 5\n", output);
		Assert.Equal (5, contadorvidas.toques);
		Assert.EndsWith ("play click\nload level 0\n", Run (duel + "click 210 350\nrun 0.02"));
	}

	[Theory]
	[InlineData ("Enemigo")]
	[InlineData ("malo1")]
	[InlineData ("malo2")]
	public void EnemiesAreTurnedOnInRhythm (string type)
	{
		// run 1.04 is 52 frames, a little past the one second set in segundos.
		string output = Run (Player + Enemies + string.Format (Boss, type) + "play 5\nrun 1.04");
		Assert.Equal ("play horn\nplay bang\ninstantiate Flash at (-2, 0, 5)\nplay bang\ninstantiate Flash at (2, 0, 5)\n", output);
	}

	[Fact]
	public void ShootersHoldFireForThreeSeconds ()
	{
		// 2.98 s is 149 frames, one short of three seconds, and the next frame turns the shooters
		// on.
		string output = Run (Player + Enemies + "add Player sindisparar\nplay 5\nrun 2.98\nshow\nrun 0.02\nshow");
		Assert.Contains ("Player (0, 0, -9) (0, 0, 0) rayjavaDisparo (off)", output);
		Assert.Contains ("rayjavaDisparomalo1 (off) duelosindisparar\nBad2 (2, 0, 5) (0, 0, 0) rayjavaDisparomalo2 (off)", output);
		Assert.Contains ("Player (0, 0, -9) (0, 0, 0) rayjavaDisparo contadorvidas", output);
	}

	[Fact]
	public void PauseButtonStopsTheDuelUntilResumeOrQuit ()
	{
		// Level 0 is declared here as well, so the final load level 0 builds Cover in place of the
		// duel.
		string output = Run (Player + Enemies + "set Player pause clip click\nlevel 0\nobject Cover 0 0 0\nadd Cover portada\nplay 5\nrun 0.02\nclick 10 10\nrun 0.02\nrun 5\nshow\n" +
			"click 210 130\nrun 0.02\nshow\nrun 3\nclick 10 10\nrun 0.02\nclick 210 250\nrun 0.04\nshow");
		Assert.StartsWith ("play click\ntime scale 0\nCamera (0, 0, -10) (0, 0, 0) Camera\nPlayer (0, 0, -9) (0, 0, 0) rayjavaDisparo (off)", output);
		Assert.Contains ("play click\ntime scale 1\nCamera (0, 0, -10) (0, 0, 0) Camera\nPlayer (0, 0, -9) (0, 0, 0) rayjavaDisparo contadorvidas pause", output);
		Assert.EndsWith ("instantiate Flash at (2, 0, 5)\nplay click\nplay click\nload level 0\ntime scale 1\nCover (0, 0, 0) (0, 0, 0) portada\nButton \"\" (50, 150, 350, 100)\nButton \"\" (50, 210, 350, 100)\n", output);
	}

	[Fact]
	public void EscapeMenuPausesAndItsScaledButtonsWork ()
	{
		// A non-numeric level name leaves Application.loadedLevel unchanged, because Engine.Load
		// sets it only for integers.
		string output = Run ("level SomeLevelHere\n" + Menu + "play SomeLevelHere\nkey escape\nrun 0.02\nshow\nkey escape\nrun 0.02\nkey escape\nrun 0.02\nclick 350 430\nrun 0.02\nshow\n" +
			"key escape\nrun 0.02\nclick 350 380\nrun 0.02\nshow\nkey escape\nrun 0.02\nclick 350 320\nrun 0.02\nshow");
		// Buttons print their unscaled rects, while GUI.Button maps a click back through
		// GUI.matrix's translation and scale before testing it.
		Assert.StartsWith ("Paused\ntime scale 0\nMenu (0, 0, 0) (0, 0, 0) pausegui\nButton \"Quit\" (512, 480, 140, 70)\n", output);
		Assert.Contains ("\nUnpaused\nPaused\nContinue\ntime scale 1\n", output);
		Assert.Contains ("\nPaused\nRestart\nload level SomeLevelHere\ntime scale 1\n", output);
		Assert.EndsWith ("\nPaused\nQuit!\nquit\n", output);
	}

	[Fact]
	public void BellRingsAfterSevenPointThreeSeconds ()
	{
		string bell = "level 5\nobject Bell 0 0 0\nadd Bell campana\nset Bell campana clip bell\nplay 5\nrun ";
		// 7.28 s is 364 frames and 7.32 s is 366, on either side of 7.3 s at frame 365; the 1e-5
		// slack in Engine.Frame absorbs float rounding in the summed time.
		Assert.Equal ("", Run (bell + "7.28"));
		Assert.Equal (0, campana.al);
		Assert.Equal ("play bell\ndestroy Bell\n", Run (bell + "7.32"));
		Assert.Equal (1, campana.al);
	}
}
