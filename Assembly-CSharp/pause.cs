/*
 * Shows a pause button at the top left. Pressing it disables the sibling rayjavaDisparo, sets
 * timeScale to 0 and shows two buttons: one resumes, one loads scene 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour
{
	public bool isPaused;
	public GUIStyle guiSkin;
	public AudioClip clip;
	public GUIStyle guiSkin2;
	public GUIStyle guiSkin3;
	public virtual void OnGUI ()
	{
		// Short-circuiting on isPaused hides the pause button while already paused.
		if (!isPaused && GUI.Button (new Rect (0, 0, 160, 80), ".", guiSkin))
		{
			((rayjavaDisparo) GetComponent(typeof(rayjavaDisparo))).enabled = false;
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
			Time.timeScale = 0;
			isPaused = true;
		}
		if (isPaused)
		{
			if (GUI.Button (new Rect (200, 120, 320, 80), ".", guiSkin2))
			{
				AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
				Time.timeScale = 1.0f;
				((rayjavaDisparo) GetComponent(typeof(rayjavaDisparo))).enabled = true;
				isPaused = false;
			}
			if (GUI.Button (new Rect (200, 240, 320, 80), ".", guiSkin3))
			{
				AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
				Application.LoadLevel (0);
			}
		}
	}
	public virtual void Main ()
	{
	}
}
