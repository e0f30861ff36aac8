/*
 * Spins the object about its local down axis at 20 degrees per second, regardless of frame rate.
 */
using UnityEngine;

public class simplerotation : MonoBehaviour {

	

	void Update() {
		transform.Rotate (Vector3.down * Time.deltaTime * 20);
	}
}
