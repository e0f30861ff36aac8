/*
 * Hides this object in scenes entered through changeLevelONEVONE.
 */
using UnityEngine;

public class onevonedelete : MonoBehaviour {

	public int onevone;
	void Start () {
		onevone = PlayerPrefs.GetInt ("onevone");
		if (onevone == 1) {
			gameObject.SetActive(false);
				}
	}

}
