/*
 * Forwards a touch to the assigned RotateObject's Rotate call.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TouchArea : MonoBehaviour {

	public RotateObject RotateInterface;

	public void Touching() {
		RotateInterface.Rotate ();
	}

}
