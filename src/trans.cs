/*
 * One second after starting, clears the stored match result and loads the menu.
 */
using UnityEngine;

public class trans : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("goo",1);
	}

	public void goo(){
		PlayerPrefs.SetInt ("winner", 0);
		
		Application.LoadLevel("menu");
	}
}
