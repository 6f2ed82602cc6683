/*
 * Draws one styled button each GUI pass; clicking it plays clip and loads the scene with build
 * index 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class comingsoon : MonoBehaviour
{
	public GUIStyle guiSkin;
	public AudioClip clip;
	public virtual void OnGUI ()
	{
		if (GUI.Button (new Rect (400, 360, 320, 80), ".", guiSkin))
		{
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
			Application.LoadLevel (0);
		}
	}
	public virtual void Main ()
	{
	}
}
