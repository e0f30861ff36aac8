using UnityEngine;

public class changeSkin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
}
