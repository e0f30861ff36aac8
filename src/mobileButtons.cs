using UnityEngine;

public class mobileButtons : MonoBehaviour {

	// Called by the on-screen buttons. forcee reads these, and sets "checkJump" and "rote" back to 0.
	public void jump(){
		PlayerPrefs.SetInt("checkJump", 1);
	}
	public void boostPressed(){
		PlayerPrefs.SetInt("checkBoost", 1);
	}
	public void boostReleased(){
		PlayerPrefs.SetInt("checkBoost", 0);
	}
	public void flip(){
		PlayerPrefs.SetInt("rote", 1);
	}
}
