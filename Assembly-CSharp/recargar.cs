/*
 * Draws a reload button that plays reloadsonido and refills rayjavaDisparo.disparo to 6, and shows
 * a RELOAD box while the count is exactly 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class recargar : MonoBehaviour
{
	public GUIStyle guiSkin;
	public GUIStyle guiSkin2;
	public AudioClip reloadsonido;
	public virtual void OnGUI ()
	{
		if (GUI.Button (new Rect (650, 340, 160, 160), ".", guiSkin))
		{
			AudioSource.PlayClipAtPoint (reloadsonido, new Vector3 (5, 1, 2));
			rayjavaDisparo.disparo = 6;
		}
		if (rayjavaDisparo.disparo == 0)
		{
			GUI.Box (new Rect (200, 50, 320, 80), "RELOAD", guiSkin2);
		}
	}
	public virtual void Main ()
	{
	}
}
