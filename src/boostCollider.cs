/*
 * Hides a boost pickup for 20 seconds after either the object named "Car" or the one named "AIBot"
 * hits it; only "Car" receives the boost.
 */
using UnityEngine;

public class boostCollider : MonoBehaviour {

	public Color lerpedColor = Color.white;
	
	// Update is called once per frame
	void Update () {
		// PingPong runs 0 to 1 and back every two seconds, so at 1.5 s the colour is mid-grey.
		lerpedColor = Color.Lerp(Color.white, Color.black, Mathf.PingPong(Time.time, 1));
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.name == "Car") {
			col.gameObject.GetComponent<forcee>().getBoost();
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			// setBack turns the collider and renderer back on, making the pickup reusable.
			Invoke ("setBack",20);
				}
		if (col.gameObject.name == "AIBot") {
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			Invoke ("setBack",20);
		}
	}
	public void setBack(){
		gameObject.GetComponent<BoxCollider>().enabled = true;
		gameObject.GetComponent<MeshRenderer>().enabled = true;
	}
}
