/*
 * Keeps two team goal counts, shown as "team1 - team2" in this Text; each goal also tells
 * scoreMessage on "messageDisplay" which team scored.
 */
using UnityEngine;

public class updateScore : MonoBehaviour {

	public int team1score;
	public int team2score;

	// Use this for initialization
	void Start () {
		team1score =0;
		team2score = 0;
		updateText ();
	}
	
	public void team1goal(){
		team1score++;
		// Find runs on every goal, so "messageDisplay" must exist with a scoreMessage component.
		GameObject.Find ("messageDisplay").GetComponent<scoreMessage> ().goal(1);
		updateText ();
	}

	public void team2goal(){
		team2score++;
		GameObject.Find ("messageDisplay").GetComponent<scoreMessage> ().goal(2);
		updateText ();
	}
	
	public void updateText(){
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = team1score.ToString () + " - " + team2score.ToString ();
	}
}
