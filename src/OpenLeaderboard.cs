using UnityEngine;
using TalroDor.social;
using GooglePlayGames;
using UnityEngine.UI;

public class OpenLeaderboard : MonoBehaviour {

	/// <summary>
	/// Needs a Button on the same object. The click listener is added once per instance.
	/// </summary>
	void Awake() {
		
		// pass the button component to the function
		GetComponent<Button>().onClick.AddListener(OnClicked);
	}

	void OnClicked()
	{
		LeaderboardManager.ShowLeaderboardUI ();
	}
}
