// Stand-in for the Standard Assets' CarController, written from botControl's call Move(h, v, v, 0f): it turns the
// car about its up axis by steering and pushes its Rigidbody along its forward by accel (backward when negative).
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
		public float turnSpeed = 25f;
		public float power = 10f;

		public void Move(float steering, float accel, float footbrake, float handbrake)
		{
			transform.Rotate(Vector3.up * steering * turnSpeed * Time.deltaTime);
			GetComponent<Rigidbody>().AddForce(transform.forward * accel * power);
		}
	}
}
