/*
 * Shows which team scored in this object's Text and clears it 3 seconds after the latest goal.
 */
using UnityEngine;

public class scoreMessage : MonoBehaviour {

public void Start(){

		gameObject.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
	}
	public void goal(int team){
		// Cancelling first means a second goal restarts the full 3-second display.
		CancelInvoke("turnOff");
		Invoke("turnOff", 3f);
		if (team == 1) {
			gameObject.GetComponent<UnityEngine.UI.Text>().text = "Team 1 scored!";
		} else {
			gameObject.GetComponent<UnityEngine.UI.Text>().text = "Team 2 scored!";
		}
	}
	public void turnOff(){
		gameObject.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
	}
	
}
