/*
 * Records the bot's pose at Start; restartr restores it and keeps the rigidbody kinematic for one
 * second so physics cannot act during the reset.
 */
using UnityEngine;

public class restarter : MonoBehaviour {

	public Vector3 startPosition;
	public Quaternion startRotation;

	public void Start () {
		startPosition = transform.position;
		startRotation = transform.rotation;
	}

		public void restartr(){

		transform.position = startPosition;
		transform.rotation = startRotation;
		gameObject.GetComponent<Rigidbody>().isKinematic = true;
		Invoke("kinioff", 1f);

	}

	public void kinioff(){
		gameObject.GetComponent<Rigidbody> ().isKinematic = false;
	}
	
}
