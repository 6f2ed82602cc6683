/*
 * While the middle mouse button is held, spins whatever collider the cursor ray hits about the y
 * axis at 25 degrees per second, scaled by frame time.
 */
using UnityEngine;

public class raycastRotationMouse : MonoBehaviour
{
    private void Update()
    {
        RaycastHit hit;
        if (Input.GetMouseButton(2))
        {
            print("MOUSEDOWN");


            Ray r = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z));

            if (Physics.Raycast(r, out hit))
            {
                hit.transform.eulerAngles = new Vector3(hit.transform.eulerAngles.x, hit.transform.eulerAngles.y + 25 * Time.deltaTime, hit.transform.eulerAngles.z);

            }

        }
         
    }
}
