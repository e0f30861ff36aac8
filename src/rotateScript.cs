/*
 * Rotates the object each frame from held keys: a and d yaw around the up axis, w and s pitch
 * around the left axis, at roteSpeed degrees per second.
 */
using UnityEngine;

public class rotateScript : MonoBehaviour {

    public float roteSpeed;
	void Start () {
	
	}
	
	void Update () {

        if (Input.GetKey("d"))
        {
            gameObject.transform.Rotate(Vector3.up * Time.deltaTime * roteSpeed);
        }

        if (Input.GetKey("a"))
        {
            gameObject.transform.Rotate(-Vector3.up * Time.deltaTime * roteSpeed);
        }

        if (Input.GetKey("w"))
        {
            gameObject.transform.Rotate(-Vector3.left * Time.deltaTime * roteSpeed);
        }

        if (Input.GetKey("s"))
        {
            gameObject.transform.Rotate(Vector3.left * Time.deltaTime * roteSpeed);
        }
    }
}
