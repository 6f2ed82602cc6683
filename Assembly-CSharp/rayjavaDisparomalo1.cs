/*
 * Fires one enemy shot: the first Update after being enabled plays clip, spawns newObject at this
 * transform, takes one from contadorvidas.toques, and disables the component again until the next
 * enable.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rayjavaDisparomalo1 : MonoBehaviour
{
	public GameObject newObject;
	public AudioClip clip;
	public int layerMask;
	public object scriptEnemigo;
	public rayjavaDisparomalo1()
	{
		layerMask = 256;
	}
	public virtual void Update ()
	{
		AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
		Instantiate (newObject, transform.position, transform.rotation);
		contadorvidas.toques--;
		enabled = false;
	}
	public virtual void Main ()
	{
	}
}
