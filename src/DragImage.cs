/*
 * Pans a UI map image with mouse or touch drags every frame and lets it coast after release. Move
 * turns the change in mouse axis into a step and sign. ChangePositionX and ChangePositionY scale
 * that step by speed, subtract it from the anchored position and clamp it at the bounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragImage : MonoBehaviour {

	/// <summary>
	/// Starting at 1 with direction 1, the release branch moves the map 20 units left per frame at
	/// default speed before any press, until rightBound stops it.
	/// </summary>
	private float f_difX = 1;
	private float f_difY = 1;

	private float f_lastX;
	private float f_lastY;

	int x_direction = 1;
	int y_direction = 1;

	[Header("Map Image")]
	public Image map;

	[Header("Drag Speed")]
	public float speed = 20;

	[Header("Image Bounds")]
	public float leftBound;
	public float rightBound = -800;
	public float topBound = -40;
	public float bottomBound = 300;

	void Update() {
		Move ();
	}

	public void Move() {
		if ( Input.GetMouseButtonDown(0) == true ) {
			// A new press zeroes the step, so coasting from the previous drag stops.
			f_difX = 0;
			f_difY = 0;
		} else if ( Input.GetMouseButton(0) == true ) {

			f_difX = Mathf.Abs ( f_lastX - Input.GetAxis("Mouse X") );
			f_difY = Mathf.Abs ( f_lastY - Input.GetAxis("Mouse Y") );

			if ( f_lastX < Input.GetAxis("Mouse X") ) {
				x_direction = -1;
				ChangePositionX ( -f_difX );
			}
			if ( f_lastX > Input.GetAxis("Mouse X") ) {
				x_direction = 1;
				ChangePositionX ( f_difX );
			}
			if ( f_lastY < Input.GetAxis("Mouse Y") ) {
				y_direction = -1;
				ChangePositionY ( -f_difY );
			}
			if ( f_lastY > Input.GetAxis("Mouse Y") ) {
				y_direction = 1;
				ChangePositionY ( f_difY );
			}

			// Stored negated, so the next frame's step is the absolute sum of both axis readings.
			f_lastX = -Input.GetAxis("Mouse X");
			f_lastY = -Input.GetAxis("Mouse Y");

		//Continue moving because of inertia-like feeling
		} else {
			// After release the last step and sign repeat every frame, so the map moves until a
			// bound clamps it or a press resets it.
			ChangePositionX ( f_difX * x_direction );
			ChangePositionY ( f_difY * y_direction );
		}
	}

	public void ChangePositionX(float dif) {
		dif *= speed;
		// With the defaults, x stays between -800 and 0; for example, x = -10 and dif = -20 give
		// 10, which passes leftBound 0, so x snaps to 0.
		if (map.rectTransform.anchoredPosition.x - dif >= leftBound && dif < 0) {
			map.rectTransform.anchoredPosition = new Vector2 (leftBound, map.rectTransform.anchoredPosition.y);
		} else if (map.rectTransform.anchoredPosition.x - dif <= rightBound && dif > 0) {
			map.rectTransform.anchoredPosition = new Vector2 (rightBound, map.rectTransform.anchoredPosition.y);
		} else {
			map.rectTransform.anchoredPosition = new Vector2 ( map.rectTransform.anchoredPosition.x - dif, map.rectTransform.anchoredPosition.y);
		}
	}

	public void ChangePositionY(float dif) {
		dif *= speed;
		if ( map.rectTransform.anchoredPosition.y - dif <= topBound && dif > 0 ) {
			map.rectTransform.anchoredPosition = new Vector2 ( map.rectTransform.anchoredPosition.x, topBound );
		} else if ( map.rectTransform.anchoredPosition.y - dif >= bottomBound && dif < 0 ) {
			map.rectTransform.anchoredPosition = new Vector2 ( map.rectTransform.anchoredPosition.x, bottomBound );
		} else {
			map.rectTransform.anchoredPosition = new Vector2 ( map.rectTransform.anchoredPosition.x, map.rectTransform.anchoredPosition.y - dif);
		}
	}

}
