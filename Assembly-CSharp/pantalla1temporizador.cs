/*
 * Waits 105 seconds of scaled time after the scene starts, then loads build index 3.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class pantalla1temporizador : MonoBehaviour
{
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (105);
		Application.LoadLevel (3);
	}
	public virtual void Main ()
	{
	}
}
