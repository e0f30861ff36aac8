/*
 * Runs the match flow for the ball: a goal collision scores once, then after 3 seconds the ball,
 * player and five bots return to their starting poses and stay frozen for one second; car and wall
 * contacts push the ball with 200-unit impulses.
 */
using UnityEngine;

public class ballCollider : MonoBehaviour {

	public GameObject player;
	public GameObject bot1;
	public GameObject bot2;
	public GameObject bot3;
	public GameObject bot4;
	public GameObject bot5;
	public Vector3 startPos;
	public Quaternion startRot;
	public float thrust;
	public Rigidbody rb;
	public GameObject score;
	public bool goal;
	public GameObject scoreObj;

	// Use this for initialization
	public void Start () {
		startPos = transform.position;
		startRot = transform.rotation;
		score = GameObject.Find ("Score");  
		rb = GetComponent<Rigidbody>();

	}

	/// <summary>
	/// The kinioff call is delayed, so it always runs after the kinematic freeze set below.
	/// </summary>
	public void resetField(){
		Invoke ("kinioff", 1f);
		gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		goal = false;
		gameObject.transform.position = startPos;
		gameObject.transform.rotation = startRot;
		player.GetComponent<forcee>().restart();
		bot1.GetComponent<restarter>().restartr();
		bot2.GetComponent<restarter>().restartr();
		bot3.GetComponent<restarter>().restartr();
		bot4.GetComponent<restarter>().restartr();
		bot5.GetComponent<restarter>().restartr();
	}
	public void kinioff(){
		gameObject.GetComponent<Rigidbody> ().isKinematic = false;
	}

	void OnCollisionEnter (Collision col){
		
		// goal stays true until resetField clears it, so further goal contacts during the 3-second
		// wait score nothing.
		if (col.gameObject.name == "Goal1" && !goal) {
			score.GetComponent<scoreScript> ().redScored();
			goal=true;
			Invoke ("resetField", 3f);
		}
		if (col.gameObject.name == "Goal2" && !goal) {
			score.GetComponent<scoreScript> ().blueScored();
			goal=true;
			Invoke ("resetField", 3f);
		}

		if(col.gameObject.name=="AIBot"){
			rb.AddForce (col.transform.forward*200, ForceMode.Impulse);
		}
		if(col.gameObject.name=="Car"){
			rb.AddForce (col.transform.forward*200, ForceMode.Impulse);
		}
		if (col.gameObject.name=="wall"){
			// Unlike car hits, the wall push uses the ball's own forward axis.
			rb.AddForce (transform.forward*200, ForceMode.Impulse);
		}
	}
}
