/*
 * Waits 108 seconds of scaled time after the scene starts, then loads build index 12.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class pantallatrentemporizador : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (108);
		Application.LoadLevel (12);
	}
	public virtual void Main ()
	{
	}
}
