/*
 * Re-enables the sibling rayjavaDisparomalo2 three seconds of scaled time after start; Main
 * disables that same component when called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class duelosindisparar1 : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (3);
		((rayjavaDisparomalo2) GetComponent(typeof(rayjavaDisparomalo2))).enabled = true;
	}
	public virtual void Main ()
	{
		((rayjavaDisparomalo2) GetComponent(typeof(rayjavaDisparomalo2))).enabled = false;
	}
}
