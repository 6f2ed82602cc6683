/*
 * Waits 8 seconds of scaled time after the scene starts, then loads build index 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class gameovertemporizador1 : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (8);
		Application.LoadLevel (0);
	}
	public virtual void Main ()
	{
	}
}
