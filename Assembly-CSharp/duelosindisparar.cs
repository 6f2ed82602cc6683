using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class duelosindisparar : MonoBehaviour
{
	/// <summary>
	/// Keeps the first enemy from firing for 3 seconds.
	/// </summary>
	public System.Collections.IEnumerator Start ()
	{
		yield return new WaitForSeconds (3);
		((global::UnityEngine.Behaviour) ((rayjavaDisparomalo1) ((global::UnityEngine.Component) this).GetComponent(typeof(rayjavaDisparomalo1)))).enabled = true;
	}
	public virtual void Main ()
	{
		((global::UnityEngine.Behaviour) ((rayjavaDisparomalo1) ((global::UnityEngine.Component) this).GetComponent(typeof(rayjavaDisparomalo1)))).enabled = false;
	}
}
