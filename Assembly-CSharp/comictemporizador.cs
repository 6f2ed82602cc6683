/*
 * Waits 15 seconds of scaled time after the scene starts, then loads build index 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class comictemporizador : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (15);
		Application.LoadLevel (2);
	}
	public virtual void Main ()
	{
	}
}
