/*
 * Waits 115 seconds of scaled time after the scene starts, then loads build index 4.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class pantalla2temporizador : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (115);
		Application.LoadLevel (4);
	}
	public virtual void Main ()
	{
	}
}
