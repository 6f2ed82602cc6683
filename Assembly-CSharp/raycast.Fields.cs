/*
 * Declares the private Vector2 Offset field of the partial raycast component.
 */
using UnityEngine;

public partial class raycast : MonoBehaviour
{
	private Vector2 Offset;
}
