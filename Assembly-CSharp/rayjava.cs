using System;
using UnityEngine;

[System.Serializable]
public class rayjava : MonoBehaviour
{
	public GameObject newObject;
	public int layerMask;
	public rayjava()
	{
		// 256 is bit 8, so raycasts hit layer 8 only.
		layerMask = 256;
	}
	public virtual void Update ()
	{
		// Uses only touches that begin this frame, so a held finger fires once.
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == global::UnityEngine.TouchPhase.Began)
			{
				Ray ray = global::UnityEngine.Camera.main.ScreenPointToRay (touch.position);
				global::UnityEngine.RaycastHit hit = new RaycastHit ();
				if (global::UnityEngine.Physics.Raycast (ray, out hit, global::UnityEngine.Mathf.Infinity, layerMask))
				{
					global::UnityEngine.Object.Instantiate (newObject, hit.point, transform.rotation);
					// Only objects tagged "Finish" are destroyed; every hit still spawns newObject
					// where it hit.
					if (hit.transform.tag == "Finish")
					{
						global::UnityEngine.Object.Destroy (hit.transform.gameObject);
					}
				}
			}
		}
	}
	public virtual void Main ()
	{
	}
}
