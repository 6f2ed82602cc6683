/*
 * Sets the shared static al to 0 at start and to 1 after 7.3 seconds, then plays clip and destroys
 * its own object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class campana : MonoBehaviour
{
	public static float al;
	public AudioClip clip;
	public System.Collections.IEnumerator Start ()
	{
		al = 0;
		yield return new WaitForSeconds (7.3f);
		al = 1;
		AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
		Destroy (gameObject);
	}
	public virtual void Main ()
	{
	}
}
