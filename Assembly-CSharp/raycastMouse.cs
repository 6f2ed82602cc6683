/*
 * Drags, with the left mouse button, whatever collider the camera ray under the cursor hits: a
 * press picks the object and stores its offset from the cursor, holding moves it in x and y only,
 * and release drops it.
 */
using UnityEngine;

public partial class raycastMouse : MonoBehaviour
{
	private void Update()
    {
        RaycastHit hit;
        if (Input.GetMouseButtonDown(0))
        {
            print("MOUSEDOWN");


            Ray r = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z));
           
            if (Physics.Raycast(r, out hit)) {
	            cuboseleccionado = hit.transform;
                Arrastrar = true;

                Vector3 v3;
                v3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, cuboseleccionado.position.z));

                // Keeps the grab point fixed: a cursor at (3,2) over an object at (1,1) gives
                // (2,1), so a later cursor at (5,5) places it at (3,4).
                Offset = new Vector2(v3.x - hit.transform.position.x, v3.y - hit.transform.position.y);
             }
           
        }

        if (Input.GetMouseButton(0) && Arrastrar && cuboseleccionado!=null)
        {
            Vector3 v3;

            v3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, cuboseleccionado.position.z));
	        cuboseleccionado.position = new Vector3(v3.x - Offset.x, v3.y - Offset.y, cuboseleccionado.position.z);
        }
        else
        {
            Arrastrar = false;
            cuboseleccionado=null;
        }
    }
}
