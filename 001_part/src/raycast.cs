using UnityEngine;

public partial class raycast : MonoBehaviour
{
	/// <summary>
	/// Empty; all per-frame work happens in Update.
	/// </summary>
	private void Start()
	{
	}
	private void Update()
	{
        RaycastHit hit;
	    // Casts along the object's local right axis with no length limit, pushing the first
	    // collider hit every frame.
	    if ( Physics.Raycast( transform.position, transform.right, out hit,Mathf.Infinity)) {
            // apply a force to the rigidbody of the transform hit
            if (hit.transform.gameObject.rigidbody != null)
                hit.transform.gameObject.rigidbody.AddForce(new Vector3(5,5,5));


         }

        foreach (Touch t in Input.touches)
        {
            Ray r = Camera.main.ScreenPointToRay(new Vector3(t.position.x, t.position.y, transform.position.z));
            RaycastHit hitt;

            if (Physics.Raycast(r, out hitt)) {

                // Offset is captured only when a touch begins, then reused while that touch moves.
                if(t.phase==TouchPhase.Began)
                    Offset = new Vector2(hitt.point.x - transform.position.x, hitt.point.y - transform.position.y);

                // Shifts the hit object by the offset each frame rather than setting it to the
                // touch point.
                hitt.transform.position = new Vector3(hitt.transform.position.x - Offset.x, hitt.transform.position.y - Offset.y, hitt.transform.position.z);


             }
        }
	}
}
