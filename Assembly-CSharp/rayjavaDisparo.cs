/*
 * Handles player shooting: each new touch spends one round from the static disparo, which recargar
 * refills and revolverpantalla displays, then raycasts like rayjava. With no rounds left, a touch
 * only plays clipreload.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rayjavaDisparo : MonoBehaviour
{
	/// <summary>
	/// Shared round count; in the shown code it is set to 6 or decremented only while above 0, so
	/// it stays a whole number from 0 to 6.
	/// </summary>
	public static float disparo;
	public GameObject newObject;
	public AudioClip clip;
	public AudioClip clipreload;
	public int layerMask;
	public object scriptEnemigo;
	public rayjavaDisparo()
	{
		// 256 is 1 << 8, limiting hits to layer 8.
		layerMask = 256;
	}
	public virtual void Update ()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				if (disparo > 0)
				{
					disparo--;
					AudioSource.PlayClipAtPoint (clip, new Vector3 (5, 1, 2));
					Ray ray = Camera.main.ScreenPointToRay (touch.position);
					RaycastHit hit;
					if (Physics.Raycast (ray, out hit, Mathf.Infinity, layerMask))
					{
						Instantiate (newObject, hit.point, transform.rotation);
						if (hit.transform.tag == "Finish")
						{
							Destroy (hit.transform.gameObject);
						}
					}
				}
				else
				{
					AudioSource.PlayClipAtPoint (clipreload, new Vector3 (5, 1, 2));
				}
			}
		}
	}
	public virtual void Main ()
	{
	}
}
