/*
 * Shows the boost amount in this object's Text, starting at 150 and replaced by each
 * changeBoostText value.
 */
using UnityEngine;

public class boosttext : MonoBehaviour {

	// Use this for initialization
	public void Awake () {
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = "Boost: 150";
	}
	
	public void changeBoostText(int boost){
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = "Boost: " + boost.ToString ();
	}
}
