/*
 * Tracks the player's remaining hits in the static toques, which enemy shooters decrement and
 * vidaspantalla displays. Once toques is zero or below, each GUI pass freezes time and disables
 * shooting and pausing on target. It then shows Continue, which reloads the current scene, and
 * Exit, which loads scene 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class contadorvidas : MonoBehaviour
{
	public GameObject target;
	/// <summary>
	/// Static so the one-shot enemy components can decrement it without holding a reference; Start
	/// sets it to 5.
	/// </summary>
	public static float toques;
	public GUIStyle guiSkin;
	public GUIStyle guiSkin2;
	public GUIStyle guiSkin3;
	public AudioClip clip;
	public AudioClip clip2;
	public virtual void Start ()
	{
		// timeScale is global and survives scene loads, so a scene entered after a game over or
		// pause would otherwise stay frozen.
		Time.timeScale = 1.0f;
		toques = 5;
	}
	public virtual void LevelLoad ()
	{
		toques = 5;
	}
	public virtual void OnGUI ()
	{
		if (toques <= 0)
		{
			AudioSource.PlayClipAtPoint (clip2, new Vector3 (5, 1, 2));
			((rayjavaDisparo) target.GetComponent(typeof(rayjavaDisparo))).enabled = false;
			((pause) target.GetComponent(typeof(pause))).enabled = false;
			Time.timeScale = 0;
			GUI.Box (new Rect (200, 0, 320, 80), "Continue", guiSkin);
			if (GUI.Button (new Rect (200, 120, 320, 80), "Continue", guiSkin2))
			{
				AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
				// Restored before loading because timeScale is still 0 from the game over state
				// and carries into the next scene.
				Time.timeScale = 1.0f;
				((pause) target.GetComponent(typeof(pause))).enabled = true;
				((rayjavaDisparo) target.GetComponent(typeof(rayjavaDisparo))).enabled = true;
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (200, 340, 320, 80), "Exit", guiSkin3))
			{
				Time.timeScale = 1.0f;
				((pause) target.GetComponent(typeof(pause))).enabled = true;
				((rayjavaDisparo) target.GetComponent(typeof(rayjavaDisparo))).enabled = true;
				AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
				Application.LoadLevel (0);
			}
		}
	}
	public virtual void Main ()
	{
	}
}
