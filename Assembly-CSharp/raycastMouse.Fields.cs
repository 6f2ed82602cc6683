/*
 * Declares the private Transform, bool and Vector2 fields of the partial raycastMouse component.
 */
using UnityEngine;

public partial class raycastMouse : MonoBehaviour
{
	private Transform cuboseleccionado;
	private bool Arrastrar;
	private Vector2 Offset;
}
