using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Drag : MonoBehaviour {
	private Vector3 offset;
	// the object follows the finger, keeping where it was picked up
	void OnMouseDown () {
		offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	void OnMouseDrag () {
		transform.position = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
	}
}
