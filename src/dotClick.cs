/*
 * Turns a dot into a touch node that the player links to other dots with colored laser lines.
 * Touching a free dot while nothing is selected makes it the chosen start and sets the shared
 * "isSelected" preference to 1. Dragging stretches the lineExtend preview from the dot to the
 * finger. Sliding onto a second dot makes that dot the target: it sets the value to 2 and stores
 * its position in "selectX" and "selectY". When the finger lifts, the chosen dot leaves a
 * permanent copy of the line and spends one charge of the current color, kept in launchButton's
 * static fields, which progressBar also reads and sets.
 */
using UnityEngine;

public class dotClick : MonoBehaviour {

    public GameObject greyDot; 
    public GameObject dotRing; 
    public GameObject lineExtend;

    private Animator greyDotAnim;
    private Animator dotRingAnim; 
    /// <summary>
    /// True while this dot is lit by a touch, whether it is the chosen start or a target.
    /// </summary>
    private bool dotActive; 

    public Material BlueLaser;
    public Material GreenLaser;
    public Material PurpleLaser;

    /// <summary>
    /// Counts down by frame time and is set to 0.1 on activation, so a release waits until about
    /// 0.1 s have passed with no refresh.
    /// </summary>
    private float timer; 
    /// <summary>
    /// Set only on a dot activated while isSelected is 0; marks the start of the current line.
    /// </summary>
    private bool theChosenOne;
    private bool holdActive; 
    /// <summary>
    /// Set when a line is committed, so that the next Update spends one charge of the color that is
    /// then current.
    /// </summary>
    private bool decrementVal;

    private AudioSource audio; 
    public AudioClip hold;
    public AudioClip release;
    public AudioClip click;

    private CircleCollider2D colliderProps;

    /// <summary>
    /// Goes false once no color has charges left, which blocks activating and drawing.
    /// </summary>
    private bool letDraw = true; 

    void Start () {
        greyDotAnim = greyDot.gameObject.GetComponent<Animator>();
        dotRingAnim = dotRing.gameObject.GetComponent<Animator>();
        audio = GetComponent<AudioSource>(); 
        colliderProps = GetComponent<CircleCollider2D>();

        colliderProps.radius = 0.65f;

        // PlayerPrefs persists across scenes, so the selection is reset to 0 (nothing selected)
        // when the dot starts.
        PlayerPrefs.SetInt("isSelected", 0);
    }
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        
        //-------------------------------------------------------------------------------
        //BASE COLOR LOGIC
        //-------------------------------------------------------------------------------
        dotRingAnim.SetInteger("Color", launchButton.currColor);
        greyDotAnim.SetInteger("Color", launchButton.currColor);

        // For blue, first spend any pending charge, then keep blue while blueFull is above 0, else
        // fall back to green, then purple; with nothing left, letDraw goes false. E.g. with
        // blueFull 0 and greenFull 2, currColor becomes 1 and the green block below runs in the
        // same frame, setting letDraw true.
        if (launchButton.currColor == 0)
        {
            
            if (decrementVal == true) 
            {
                decrementVal = false;
                launchButton.blueFull--;
            }
            if (launchButton.blueFull > 0)
            {
                letDraw = true;
            }
            else if (launchButton.greenFull > 0)
            {
                launchButton.currColor = 1;
            }
            else if (launchButton.purpleFull > 0)
            {
                launchButton.currColor = 2;
            }
            else
            {
                letDraw = false;
            }
        }

        // Green falls back to blue, then purple.
        if (launchButton.currColor == 1)
        {
           
            if (decrementVal == true)
            {
                decrementVal = false;
                launchButton.greenFull--;
            }
            if (launchButton.greenFull > 0)
            {
                letDraw = true;
            }
            else if (launchButton.blueFull > 0)
            {
                launchButton.currColor = 0;
            }
            else if (launchButton.purpleFull > 0)
            {
                launchButton.currColor = 2;
            }
            else
            {
                letDraw = false;
            }
        }
        // Purple falls back to green, then blue; a switch to a lower color is handled on the next
        // frame, since those blocks have already run.
        if (launchButton.currColor == 2)
        {
            
            if (decrementVal == true)
            {
                decrementVal = false;
                launchButton.purpleFull--;
            }
            if (launchButton.purpleFull > 0)
            {
                letDraw = true;
            }
            else if (launchButton.greenFull > 0)
            {
                launchButton.currColor = 1;
            }
            else if (launchButton.blueFull > 0)
            {
                launchButton.currColor = 0;
            }
            else
            {
                letDraw = false;
            }
        }

        //-------------------------------------------------------------------------------



        if ((Input.touchCount == 0 && timer <= 0) && (dotActive && PlayerPrefs.GetInt("isSelected") == 2))
        {
            // Each active dot that gets here after the finger lifts with isSelected at 2 is
            // deactivated, but only the chosen dot commits the line.
            if (theChosenOne == true)
            {

                Vector3 touchCoordS = transform.position;
                Vector3 touchCoordF = new Vector3(PlayerPrefs.GetFloat("selectX"), PlayerPrefs.GetFloat("selectY"), transform.position.z);
                
                // The copy is centered between the dot and the target at z 1. E.g. a dot at (0,0)
                // and a target at (4,3) give a midpoint of (2,1.5), a y scale of 5, and
                // LookRotation turns its local up toward the target.
                GameObject lineExtendCopy = (GameObject) Instantiate(lineExtend, new Vector3((touchCoordF.x/2 + touchCoordS.x/2), 
                    (touchCoordF.y/2 + touchCoordS.y/2), 1), Quaternion.identity);
                
                lineExtendCopy.transform.localScale = new Vector3(0.2f, Vector3.Distance(touchCoordF, touchCoordS), 2);

                lineExtendCopy.transform.rotation = Quaternion.LookRotation(
                    Vector3.forward, (touchCoordF - touchCoordS));

                audio.PlayOneShot(click, 1.0f);
                // Clearing the selection and setting decrementVal make the next Update spend one
                // charge of the current color.
                PlayerPrefs.SetInt("isSelected", 0);
                decrementVal = true; 
                theChosenOne = false; 
            }
            // Collapse the preview line back to a 0.2 by 0.2 stub on the dot.
            lineExtend.transform.position = new Vector3(transform.position.x, transform.position.y, 1);
            lineExtend.transform.localScale = new Vector3(0.2f, 0.2f, 2);
            // Nothing in this class clears this flag, so from now on this dot skips the release
            // animation and sound, but it is still released.
            holdActive = true; 
            dotActive = false;
        }
        // Plain release, when the finger is lifted and the timer has run out without a committed
        // link; the release animation and sound play unless holdActive is set.
        if ((Input.touchCount == 0 && dotActive) && timer <= 0)
        {

            if (holdActive == false)
            {
                dotRingAnim.SetBool("Release", true);
                greyDotAnim.SetBool("Release", true);
                dotRingAnim.SetBool("Activate", false);
                greyDotAnim.SetBool("Activate", false);

                audio.PlayOneShot(release, 1.0f);
            }
            dotActive = false;
            lineExtend.transform.position = new Vector3(transform.position.x, transform.position.y, 1);
            lineExtend.transform.localScale = new Vector3(0.2f, 0.2f, 2);

            // A chosen dot released without a target frees the selection for the next touch.
            if (theChosenOne == true)
            {
                PlayerPrefs.SetInt("isSelected", 0);

                theChosenOne = false;
            }

        }
        // Activation needs a single touch before launch and at least one color with charges; the
        // dot reacts only when the collider OverlapPoint finds at the touch point is its own.
        if ((Input.touchCount == 1 && dotActive == false && letDraw == true) && launchButton.isLaunched == false)
        {
            Vector3 touchCoord = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            Vector2 touchCoordC = new Vector2(touchCoord.x, touchCoord.y);

            if (collider2D == Physics2D.OverlapPoint(touchCoordC))
            {
                dotRingAnim.SetBool("Activate", true);
                greyDotAnim.SetBool("Activate", true);
                dotRingAnim.SetBool("Release", false);
                greyDotAnim.SetBool("Release", false);
                dotActive = true;
                timer = 0.1f; 

                audio.PlayOneShot(hold, 1.0f);

                // Only a dot touched while nothing is selected becomes the line's start.
                if (PlayerPrefs.GetInt("isSelected") == 0)
                {
                    PlayerPrefs.SetInt("isSelected", 1);

                    theChosenOne = true;
                }

            }


        }
        // While the touch is held, the chosen dot redraws the preview line and a target dot
        // watches for the finger leaving it.
        if ((Input.touchCount == 1 && dotActive && letDraw == true) && launchButton.isLaunched == false)
        {


            Vector3 touchCoord = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            
            Vector2 touchCoordC = new Vector2(touchCoord.x, touchCoord.y);

            if (theChosenOne == true && letDraw == true)
            {
                // The preview's material and tag follow the current color.
                if (launchButton.currColor == 0)
                {
                    lineExtend.renderer.material = BlueLaser;
                    lineExtend.gameObject.tag = "Blue";
                }
                if (launchButton.currColor == 1)
                {
                    lineExtend.renderer.material = GreenLaser;
                    lineExtend.gameObject.tag = "Green";
                }
                if (launchButton.currColor == 2)
                {
                    lineExtend.renderer.material = PurpleLaser;
                    lineExtend.gameObject.tag = "Purple";
                }
                Vector3 touchCoordS = Input.GetTouch(0).position;
                Vector3 dotCoord = transform.position; 
            
                touchCoordS.z = -10f;
                touchCoordS = Camera.main.ScreenToWorldPoint(touchCoordS);


                lineExtend.transform.position = new Vector3(touchCoordS.x/2 + dotCoord.x/2, touchCoordS.y/2 + dotCoord.y/2, 1);
                
                // The z of both ends is zeroed before Distance, so the length counts only x and y.
                touchCoordS.z = 0f;
                dotCoord.z = 0f;
                lineExtend.transform.localScale = new Vector3(0.2f, Vector3.Distance(touchCoordS, dotCoord), 2);
                
                lineExtend.transform.rotation = Quaternion.LookRotation(Vector3.forward, (touchCoordS - dotCoord));

                // Refreshing the timer on each held frame keeps the release blocks from firing
                // until the finger has been up for about 0.1 s.
                timer = 0.1f; 
            }
            // Once its timer has run out, a target dot the finger has slid off releases and sets
            // isSelected back to 1, so the chosen dot keeps waiting for a target.
            if (theChosenOne == false && (collider2D != Physics2D.OverlapPoint(touchCoordC)) && timer <= 0 )
            {
                if (holdActive == false)
                {
                    dotRingAnim.SetBool("Release", true);
                    greyDotAnim.SetBool("Release", true);
                    dotRingAnim.SetBool("Activate", false);
                    greyDotAnim.SetBool("Activate", false);

                    audio.PlayOneShot(release, 1.0f);
                }

                dotActive = false;
                lineExtend.transform.position = new Vector3(transform.position.x, transform.position.y, 1);
                lineExtend.transform.localScale = new Vector3(0.2f, 0.2f, 2);

                PlayerPrefs.SetInt("isSelected", 1);
            }       

        }
        // A lit dot that is not the chosen one becomes the target, moving isSelected to 2 and
        // storing its position for the chosen dot to draw to.
        if (PlayerPrefs.GetInt("isSelected") == 1)
        {
            if (theChosenOne == false && dotActive)
            {
                PlayerPrefs.SetInt("isSelected", 2);

                PlayerPrefs.SetFloat("selectX", transform.position.x);
                PlayerPrefs.SetFloat("selectY", transform.position.y);
            }
        }
       
    }
}
