/*
 * On Awake, fills this object's Text with the AndroidText string.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class SetText : MonoBehaviour {

	public string iOSText = "Open Leaderboard";
	public string AndroidText = "Open Leaderboard";

	void Awake() {

		GetComponent<Text>().text = AndroidText;
	}
}
