/*
 * Re-enables the sibling rayjavaDisparomalo1 three seconds of scaled time after start; Main
 * disables that same component when called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class duelosindisparar : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (3);
		((rayjavaDisparomalo1) GetComponent(typeof(rayjavaDisparomalo1))).enabled = true;
	}
	public virtual void Main ()
	{
		((rayjavaDisparomalo1) GetComponent(typeof(rayjavaDisparomalo1))).enabled = false;
	}
}
