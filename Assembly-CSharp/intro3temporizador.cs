/*
 * Waits 12 seconds of scaled time after the scene starts, then loads build index 11.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class intro3temporizador : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (12);
		Application.LoadLevel (11);
	}
	public virtual void Main ()
	{
	}
}
