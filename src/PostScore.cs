using UnityEngine;
using TalroDor.social;
using GooglePlayGames;
using UnityEngine.UI;

public class PostScore : MonoBehaviour {


	/// <summary>
	/// Reported on every click. Can be set per button in the Inspector.
	/// </summary>
	public int score = 10;

	void Awake() {
		
		// pass the button component to the function
		GetComponent<Button>().onClick.AddListener(OnClicked);
	}
	
	void OnClicked()
	{

		LeaderboardManager.ReportScore (score);
	}
}
