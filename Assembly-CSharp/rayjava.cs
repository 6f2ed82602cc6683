/*
 * For each touch that begins this frame, casts a ray from the main camera through the touch point.
 * On a hit it spawns newObject at the hit point, and destroys the hit object if it is tagged
 * Finish.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rayjava : MonoBehaviour
{
	public GameObject newObject;
	public int layerMask;
	public rayjava()
	{
		// 256 is 1 << 8, so the raycast only hits colliders on layer 8.
		layerMask = 256;
	}
	public virtual void Update ()
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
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
		}
	}
	public virtual void Main ()
	{
	}
}
