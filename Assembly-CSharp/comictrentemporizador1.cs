/*
 * Waits 29 seconds of scaled time after the scene starts, then loads build index 13.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class comictrentemporizador1 : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (29);
		Application.LoadLevel (13);
	}
	public virtual void Main ()
	{
	}
}
