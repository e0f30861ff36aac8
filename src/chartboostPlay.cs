using UnityEngine;
using ChartboostSDK;

public class chartboostPlay : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Shows an interstitial at the HomeScreen location each time this object starts.
	Chartboost.showInterstitial (CBLocation.HomeScreen);
	}

}
