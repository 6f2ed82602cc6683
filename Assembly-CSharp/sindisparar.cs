using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class sindisparar : MonoBehaviour
{
	/// <summary>
	/// Shooting stays off for 3 seconds after the scene starts.
	/// </summary>
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (3);
		((rayjavaDisparo) GetComponent(typeof(rayjavaDisparo))).enabled = true;
	}
	public virtual void Main ()
	{
		((rayjavaDisparo) GetComponent(typeof(rayjavaDisparo))).enabled = false;
	}
}
