using System;
using UnityEngine;

[System.Serializable]
public class rayjavaDisparo : MonoBehaviour
{
	/// <summary>
	/// Shots left in the revolver, shared by all scripts; 6 means full.
	/// </summary>
	public static float disparo;
	public GameObject newObject;
	public AudioClip clip;
	public AudioClip clipreload;
	public int layerMask;
	public object scriptEnemigo;
	public rayjavaDisparo()
	{
		// 256 is bit 8, so raycasts hit layer 8 only.
		layerMask = 256;
	}
	public virtual void Main ()
	{
	}
}
