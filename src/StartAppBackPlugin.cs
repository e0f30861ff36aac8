using UnityEngine;

/// <summary>
/// Startapp back plugin.
/// To use it, simply add this script to any scene which requires exit pooup (favourably any scene which does not tranisition to another scene)
/// </summary>
public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();   // load the ad  
	}
	
	// Update is called once per frame
	void Update () {
		// On back-key release, the app quits only when StartApp's onBackPressed returns false for
		// this object's name.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			// Handle the case of back key pressed
			
			if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
			{
				exit();
			}
		}
	}
	
	void exit()
	{
		Application.Quit();
	}
}
