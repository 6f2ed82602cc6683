/*
 * Toggles pause with the Escape key in Update. While paused, OnGUI draws Quit, Restart and
 * Continue buttons. isPaused links the two callbacks, and pausing sets timeScale to 0 while
 * resuming sets it back to 1.
 */
using System;
using UnityEngine;

[System.Serializable]
[AddComponentMenu ("GUI/Pause GUI")]
public class pausegui : MonoBehaviour
{
	public GUISkin guiSkin;
	public float nativeVerticalResolution;
	public bool isPaused;
	public pausegui()
	{
		nativeVerticalResolution = 1200.0f;
	}
	public virtual void Update ()
	{
		if (Input.GetKeyDown ("escape") && !isPaused)
		{
			print ("Paused");
			Time.timeScale = 0;
			isPaused = true;
		}
		else
		{
			// Being in the else branch keeps one key press from pausing and then immediately
			// unpausing in the same frame.
			if (Input.GetKeyDown ("escape") && isPaused)
			{
				print ("Unpaused");
				Time.timeScale = 1.0f;
				isPaused = false;
			}
		}
	}
	public virtual void OnGUI ()
	{
		GUI.skin = guiSkin;
		// Scales all GUI uniformly by Screen.height / nativeVerticalResolution, so coordinates are
		// laid out for a 1200-pixel height; on a 600-pixel screen everything draws at half size.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1.0f));
		if (isPaused)
		{
			if (GUI.Button (new Rect ((Screen.width / 2), 480, 140.0f, 70.0f), "Quit", "button2"))
			{
				print ("Quit!");
				Application.Quit ();
			}
			if (GUI.Button (new Rect ((Screen.width / 2), 560, 140.0f, 70.0f), "Restart", "button2"))
			{
				print ("Restart");
				Application.LoadLevel ("SomeLevelHere");
				Time.timeScale = 1.0f;
				isPaused = false;
			}
			if (GUI.Button (new Rect ((Screen.width / 2), 640, 140.0f, 70.0f), "Continue", "button2"))
			{
				print ("Continue");
				Time.timeScale = 1.0f;
				isPaused = false;
			}
		}
	}
	public virtual void Main ()
	{
	}
}
