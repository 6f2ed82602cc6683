/*
 * Waits 14 seconds of scaled time after the scene starts, then loads build index 10.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class comictrentemporizador : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (14);
		Application.LoadLevel (10);
	}
	public virtual void Main ()
	{
	}
}
