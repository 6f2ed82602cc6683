/*
 * Repeatedly fires two enemy shots: every segundos seconds it enables the one-shot
 * rayjavaDisparomalo1 on target and rayjavaDisparomalo2 on target2, then plays clip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class malo2 : MonoBehaviour
{
	public GameObject target;
	public GameObject target2;
	public AudioClip clip;
	public float segundos;
	public System.Collections.IEnumerator Start ()
	{
		while (true)
		{
			// WaitForSeconds uses scaled time, so this loop stalls while timeScale is 0.
			yield return new WaitForSeconds (segundos);
			((rayjavaDisparomalo1) target.GetComponent(typeof(rayjavaDisparomalo1))).enabled = true;
			((rayjavaDisparomalo2) target2.GetComponent(typeof(rayjavaDisparomalo2))).enabled = true;
			AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
		}
	}
	public virtual void Main ()
	{
	}
}
