/*
 * Deactivates its own game object at startup when mobile is set.
 */
using UnityEngine;

public class mobileCheck : MonoBehaviour {

    public bool mobile;
    // Use this for initialization
    void Start () {
        if (mobile == true)
        {
            gameObject.SetActive(false);

        }
	}
	
}
