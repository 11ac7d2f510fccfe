using UnityEngine;

/// <summary>
/// Turns this object about the vertical axis with the pointer's horizontal movement.
/// </summary>
public class RotateObject : MonoBehaviour {

	public float speed = 10;

	public void Rotate() {
		transform.Rotate (0, -Input.GetAxis ("Mouse X") * speed, 0);
	}

}
