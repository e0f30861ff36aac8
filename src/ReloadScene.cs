using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the first scene (if bound to a button)
/// </summary>
public class ReloadScene : MonoBehaviour {
	
	void Awake() {
		
		// pass the button component to the function
		GetComponent<Button>().onClick.AddListener(OnClicked);
	}
	
	void OnClicked()
	{
		// Index 0 is the first scene in the build settings.
		SceneManager.LoadScene(0);
	}
}
