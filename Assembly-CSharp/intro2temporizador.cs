/*
 * Waits 21 seconds of scaled time after the scene starts, then loads build index 8.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class intro2temporizador : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (21);
		Application.LoadLevel (8);
	}
	public virtual void Main ()
	{
	}
}
