using UnityEngine;

public class rankTextChange : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows 0 until a rank has been saved, since GetInt defaults to 0.
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = "Rank: \n" + PlayerPrefs.GetInt ("rank").ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
