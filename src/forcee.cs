/*
 * Controls the player car: on desktop it reads keyboard and mouse in Update, on mobile it polls
 * PlayerPrefs flags set elsewhere for jump and boost. Jumps are limited to two between ground
 * contacts, judged by a height below 0.2, and boost spends one unit per frame from a budget that
 * starts at 150. A repeating checkFlip levels the car when the rote preference is 1, and holding q
 * or e swaps to a side camera. Start must run before any jump or boost because it fetches the
 * rigidbody.
 */
using UnityEngine;

public class forcee : MonoBehaviour {
    public bool mobile;
    public GameObject maincamera;
    public GameObject leftcamera;
    public GameObject rightcamera;
    public GameObject subcam;
    public float thrust;
    public Rigidbody rb;
    public GameObject forcer;
    public GameObject boostForcer;
    public GameObject boostFlames;
    public int jumps;
    public bool shift;
    public GameObject floor;
    public Quaternion startRotation;
    public float yRotation;
    public float roteSpeed;
    public bool onground;
    public int checkJ;
    public int checkB;
    public float rotation;
    public float boostThrust;
    public Vector3 startPosition;
    public GameObject boostText;
    public int boost;
    public int rote;

    // Use this for initialization
    public void Awake()
    {
        InvokeRepeating("checkFlip",1f,0.5f);
        boostText = GameObject.Find("boostTxt");
        boost = 150;
        // Clears any stored jump flag so a leftover 1 does not make the car jump on the first
        // poll.
        PlayerPrefs.SetInt("checkJump", 0);
        if (mobile)
        {
            // checkB is refreshed only in this poll, so mobile boost in Update uses a value up to
            // 0.15 seconds old.
            InvokeRepeating("checkJump", 0.15f, 0.15f);
        }
        startPosition = transform.position;
        // restart and checkFlip return to this identity rotation, not the spawn rotation, leaving
        // the car level and facing world forward.
        startRotation = Quaternion.identity;
        boostFlames.SetActive(false);
    }
    public void checkJump(){
        checkB = PlayerPrefs.GetInt("checkBoost");
        checkJ = PlayerPrefs.GetInt("checkJump");
        if (checkJ == 1)
        {
            jump();
            PlayerPrefs.SetInt("checkJump", 0);
        }
    }
    public void resetPosition(){
        transform.rotation = startRotation;
    }

    public void getBoost(){
        // Sets the budget to 300 and writes the Text directly rather than through boosttext.
        boost = 300;
        GameObject.Find("boostTxt").GetComponent<UnityEngine.UI.Text>().text = "Boost: " + boost.ToString() ;
    }

    void Start () {
        floor = GameObject.FindGameObjectWithTag("floor");
        rb = this.GetComponent<Rigidbody>();
    }

    public void restart()
    {
        // Kinematic for one second so physics does not move the car while it is put back.
        gameObject.GetComponent<Rigidbody>().isKinematic = true;
        Invoke("kinioff", 1f);
        transform.rotation = startRotation;
        transform.position = startPosition;

    }
    public void kinioff()
    {
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
    public void checkGround() {
        if (gameObject.transform.position.y < 0.2f)
        {
            jumps = 0;
        }
    }
    /// <summary>
    /// Allows at most two impulses between ground contacts: from the ground jumps goes 0, 1, 2, and
    /// a third press is refused until checkGround sees y below 0.2. The check 0.2 seconds later
    /// resets the count if the car never left the ground.
    /// </summary>
    public void jump(){
        checkGround();
        if (jumps < 2)
        {
            rb.AddForceAtPosition(transform.up * thrust, forcer.transform.position, ForceMode.Impulse);
            jumps = jumps + 1;
            Invoke("checkGround", 0.2f);
        }
    }
    public void checkFlip(){
        rote = PlayerPrefs.GetInt("rote");
        if(rote==1){
            transform.rotation = startRotation;
            PlayerPrefs.SetInt("rote", 0);
        }
    }
    public void Update()
    {
        if (boost < 1)
        {
            boost = 0;
        }
        if (mobile)
        {
            // Each frame with the flag set costs one unit, so 150 units last 150 frames, 2.5
            // seconds at 60 fps, each adding a unit impulse plus a thrust force forward.
            if (checkB == 1 && boost > 0)
            {
                boost = boost - 1;
                boostText.GetComponent<boosttext>().changeBoostText(boost);
                boostFlames.SetActive(true);
                rb.AddForce(transform.forward * 1f, ForceMode.Impulse);
                rb.AddForce(transform.forward * thrust);
            }
            else
            {
                boostFlames.SetActive(false);
            }
        }
        // Same height threshold as checkGround; it enables the air rotation below.
        if (gameObject.transform.position.y < 0.2f)
        {
            onground = true;
        }
        else
        {
            onground = false;
        }
        if (Input.GetKey(KeyCode.LeftShift))
        {
            shift = true;
        }
        else
        {
            shift = false;
        }


        if (Input.GetKey("q"))
        {
            maincamera.SetActive(false);
            rightcamera.SetActive(false);
            leftcamera.SetActive(true);
        }
        if (Input.GetKey("e"))
        {
            maincamera.SetActive(false);
            rightcamera.SetActive(true);
            leftcamera.SetActive(false);
        }
        if (Input.GetKeyUp("q"))
        {
            maincamera.SetActive(true);
            rightcamera.SetActive(false);
            leftcamera.SetActive(false);
        }
        if (Input.GetKeyUp("e"))
        {
            maincamera.SetActive(true);
            rightcamera.SetActive(false);
            leftcamera.SetActive(false);
        }

        /////////////jump
        if (Input.GetMouseButtonDown(0) && !mobile)
        {
            checkGround();
            if (jumps < 2)
            {
                rb.AddForceAtPosition(transform.up * thrust, forcer.transform.position, ForceMode.Impulse);
                jumps = jumps + 1;
                Invoke("checkGround", 0.2f);
                Invoke("checkGround", 0.5f);

            }       
        }

        if (Input.GetMouseButton(1) && boost>0)
        {
            if (!mobile)
            {
                boost = boost - 1;
                boostText.GetComponent<boosttext>().changeBoostText(boost);
                boostFlames.SetActive(true);
                rb.AddForce(transform.forward * 1f, ForceMode.Impulse);
                rb.AddForce(transform.forward * thrust);
            }else{
                boostFlames.SetActive(false);
            }
        }

        if (Input.GetMouseButtonUp(1))
        {
            boostFlames.SetActive(false);
        }
        ////////////shift rote only
        if (shift)
        {
            if (Input.GetKey("d"))
            {
                gameObject.transform.Rotate(Vector3.up * Time.deltaTime * roteSpeed);
            }

            if (Input.GetKey("a"))
            {
                gameObject.transform.Rotate(-Vector3.up * Time.deltaTime * roteSpeed);
            }
        }
        if(Input.GetKeyUp("space")){
        
        }

        ///////////no shift rote
        if (!onground)
        {
            if (Input.GetKey("space"))
            {
            }
            if (Input.GetKey("d"))
            {
                gameObject.transform.Rotate(Vector3.up * Time.deltaTime * roteSpeed);
            }

            if (Input.GetKey("a"))
            {
                gameObject.transform.Rotate(-Vector3.up * Time.deltaTime * roteSpeed);
            }

            // w and s pitch around the local left axis, since Rotate works in self space by
            // default.
            if (Input.GetKey("w"))
            {
                gameObject.transform.Rotate(-Vector3.left * Time.deltaTime * roteSpeed);
            }

            if (Input.GetKey("s"))
            {
                gameObject.transform.Rotate(Vector3.left * Time.deltaTime * roteSpeed);
            }
        }


    }
    public void flipCar()
    {
        // Ten times the in-air pitch rate, still scaled by frame time.
        gameObject.transform.Rotate(-Vector3.left * Time.deltaTime * roteSpeed * 10);
    }


}
