using UnityEngine;

public class menuonlly : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Clears the "onevone" flag that changeLevelONEVONE sets.
		PlayerPrefs.SetInt ("onevone", 0);
	}
	

}
