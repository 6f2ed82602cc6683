/*
 * Resets timeScale to 1 on start, since it persists across scene loads, and draws two image
 * buttons: the first plays clip and loads scene 9, the second plays clip and quits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class portada : MonoBehaviour
{
	public GUIStyle Guistyle;
	public AudioClip clip;
	public GUIStyle Guistyle2;
	public virtual void Start ()
	{
		Time.timeScale = 1.0f;
	}
	public virtual void OnGUI ()
	{
		if (GUI.Button (new Rect (50, 150, 350, 100), "", Guistyle))
		{
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
			Application.LoadLevel (9);
		}
		if (GUI.Button (new Rect (50, 210, 350, 100), "", Guistyle2))
		{
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
			Application.Quit ();
		}
	}
	public virtual void Main ()
	{
	}
}
