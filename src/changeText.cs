/*
 * Shows the result of the last match from the "winner" PlayerPrefs key that scoreScript writes: 0
 * removes the panel, 1 lost, 2 drawn, 3 won.
 */
using UnityEngine;

public class changeText : MonoBehaviour {

	public int winState;
	public GameObject parentObj;
		// Use this for initialization
	void Awake () {
		winState = PlayerPrefs.GetInt("winner");
		print(winState);
		if (winState == 0) {
			// With no result to show, the parent panel and this text are hidden and the parent
			// destroyed.
			parentObj.SetActive(false);
			gameObject.SetActive(false);
			Destroy (parentObj);
		}
		if (winState == 1) {
			gameObject.GetComponent<UnityEngine.UI.Text> ().text = "GAME LOST \n\n Rank lowered! \n Check the leaderboard\n to see your global position!";
			// Resetting "winner" to 0 makes the message appear only once, on the next load.
			PlayerPrefs.SetInt("winner",0);
		}
		if (winState == 2) {
			gameObject.GetComponent<UnityEngine.UI.Text> ().text = "GAME DRAWN \n\n Rank Increased! \n Check the leaderboard to\n see your global position!";
			PlayerPrefs.SetInt("winner",0);
		}

		if (winState == 3) {
			gameObject.GetComponent<UnityEngine.UI.Text> ().text = "GAME WON \n\n Rank Increased! \n Check the leaderboard to\n see your global position!";
			PlayerPrefs.SetInt("winner",0);
		}
	}
	

}
