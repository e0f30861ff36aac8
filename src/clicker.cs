/*
 * Button handlers that load scenes by name, close the result panel or open the store rating page.
 */
using UnityEngine;


public class clicker : MonoBehaviour {

	public GameObject myself;
	// Use this for initialization
	public void Start () {
	
	}


	public void changeLevel(string levelname)
	{
		Application.LoadLevel (levelname);
	}
	public void changeLevelONEVONE(string levelname)
	{
		// Marks one-versus-one mode, which onevonedelete reads in the loaded scene to hide its
		// objects.
		PlayerPrefs.SetInt ("onevone", 1);

		Application.LoadLevel (levelname);
	}
	public void destroyObj(){
		print ("farout");
		// Clears the stored result so changeText hides the panel next time.
		PlayerPrefs.SetInt("winner",0);
		Destroy (myself);
		gameObject.SetActive(false);
	}
	public void rate(){
		Application.OpenURL ("https://itunes.apple.com/us/app/soccer-rocket-league/idYOUR_APP_ID?mt=8");
}

}
