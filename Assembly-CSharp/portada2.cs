/*
 * Resets timeScale to 1 on start and draws three 230 by 300 image buttons side by side at x 50,
 * 300 and 550. All three play clip; only the first also loads a scene, build index 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class portada2 : MonoBehaviour
{
	public GUIStyle Guistyle;
	public AudioClip clip;
	public GUIStyle Guistyle2;
	public GUIStyle Guistyle3;
	public virtual void Start ()
	{
		Time.timeScale = 1.0f;
	}
	public virtual void OnGUI ()
	{
		if (GUI.Button (new Rect (50, 150, 230, 300), "", Guistyle))
		{
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
			Application.LoadLevel (1);
		}
		if (GUI.Button (new Rect (300, 150, 230, 300), "", Guistyle2))
		{
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
		}
		if (GUI.Button (new Rect (550, 150, 230, 300), "", Guistyle3))
		{
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
		}
	}
	public virtual void Main ()
	{
	}
}
