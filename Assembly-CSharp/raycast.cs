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
                    Offset = new Vector2(hitt.point.x - hitt.transform.position.x, hitt.point.y - hitt.transform.position.y);

                // Sets the hit object to the touch point less the offset, so it follows the touch.
                hitt.transform.position = new Vector3(hitt.point.x - Offset.x, hitt.point.y - Offset.y, hitt.transform.position.z);


             }
        }
	}
}
