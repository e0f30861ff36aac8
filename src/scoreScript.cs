/*
 * Runs one match: a countdown ticks once a second, goals update the score text, and when the clock
 * hits zero gameEnd adjusts the stored "rank", records the result under "winner" for changeText,
 * and returns to the menu after two seconds.
 */
using UnityEngine;

public class scoreScript : MonoBehaviour {

	public GameObject countdownTimer;
	public int timer;
	public int redScore;
	public int blueScore;
	public int rank;

public bool stopClock;
	// Use this for initialization
	void Start () {
		// A loss is preset, so a match left before the clock ends is reported as lost.
		PlayerPrefs.SetInt ("winner", 1);
		if (Application.loadedLevelName == "freePlay") {
				// 9999 seconds makes free play effectively untimed; normal matches last 120
				// seconds.
				timer = 9999;
		}else{
		timer = 120;
		}
		// First tick after one second, then every second.
		InvokeRepeating ("lowerClock", 1.0f, 1.0f);
	}
	/********************************************
	 * ADD POINT IN FAVOUR OF RED
	 *******************************************/
	public void redScored(){
		redScore++;
		// Red's count is shown as Gold and blue's as Pink.
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = "Gold: " + redScore.ToString () + " - " + blueScore.ToString() + " Pink";
	}
	/********************************************
	 * ADD POINT IN FAVOUR OF BLUE
	 *******************************************/
	public void blueScored(){
		blueScore++;
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = "Gold: " + redScore.ToString () + " - " + blueScore.ToString () + " Pink";
	}
	/********************************************
	 * LOWER THE VISUAL CLOCK IN THE UPPER RIGHT CORNER
	 *******************************************/
	public void lowerClock(){
        if (!stopClock)
        {
            timer--;
            countdownTimer.GetComponent<UnityEngine.UI.Text>().text = timer.ToString();
            // Setting stopClock before calling gameEnd ensures it runs once; later ticks change
            // nothing.
            if(timer<1 &&!stopClock)
            {
                stopClock = true;
                gameEnd();
            }
        }
	}
    
    public void gameEnd()
    {
         // The current field value is only the fallback when no rank is stored yet.
         rank = PlayerPrefs.GetInt("rank", rank);
        print(redScore + " " + blueScore);
        if (redScore == blueScore)
        {
            print("wot");
           PlayerPrefs.SetInt("winner",2);

            countdownTimer.GetComponent<UnityEngine.UI.Text>().text = "DRAW!";
            // Draw adds one rank point.
            rank++;
        }
        if (redScore > blueScore)
        {
			countdownTimer.GetComponent<UnityEngine.UI.Text>().text = "WINNER!";
			PlayerPrefs.SetInt("winner",3);
			// Random.Range with ints excludes the maximum, so a win adds 3 to 10; rank 50 with a
			// roll of 7 becomes 57.
			rank = rank + Random.Range(3,11);

                     }
        if (redScore < blueScore)
        {
            countdownTimer.GetComponent<UnityEngine.UI.Text>().text = "LOSER!";
			PlayerPrefs.SetInt("winner",1);
			// A loss removes 1 to 3 points.
			rank = rank - Random.Range(1,4);

        }
		 PlayerPrefs.SetInt("rank", rank);
		print ("rank: "+rank);


        Invoke("returnLevel", 2);
    }
	public void returnLevel(){
		Application.LoadLevel ("menu");
	}
}
