/*
 * Drives the charge bar and select button of one color, chosen by the Blue, Green or Purple flag.
 * Each frame it slides progressMover to the charge count times 0.34, so 2 charges put it at 0.68.
 * It lights the select button's Activate state while its color is current and makes a tap on its
 * collider the current color. When that color's count in launchButton reaches 0, the whole object
 * is destroyed, and dotClick's fallback moves on to another color.
 */
using UnityEngine;

public class progressBar : MonoBehaviour
{

    public bool Blue;
    public bool Green;
    public bool Purple;

    public GameObject progressMover;
    public GameObject selectButton;

    private Animator selectAnim; 

    // Use this for initialization
    void Start()
    {
        selectAnim = selectButton.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // The flags are checked separately, so with more than one set the last one wins, Purple
        // over Green over Blue.
        if (Blue)
        {
            progressMover.transform.localPosition = new Vector3(launchButton.blueFull * 0.34f, 0, 0);
            if (launchButton.currColor == 0)
            {
				
                selectAnim.SetBool("Activate", true);
			}
			else
			{
                selectAnim.SetBool("Activate", false);
			}
        }
        if (Green)
        {
            progressMover.transform.localPosition = new Vector3(launchButton.greenFull * 0.34f, 0, 0);
            if (launchButton.currColor == 1)
            {
                selectAnim.SetBool("Activate", true);
            }
            else
            {
                selectAnim.SetBool("Activate", false);
            }
        }
        if (Purple)
        {
            progressMover.transform.localPosition = new Vector3(launchButton.purpleFull * 0.34f, 0, 0);
            if (launchButton.currColor == 2)
            {
                selectAnim.SetBool("Activate", true);
            }
            else
            {
                selectAnim.SetBool("Activate", false);
            }
        }

        if (Input.touchCount == 1)
        {
            Vector3 touchCoord = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            Vector2 touchCoordC = new Vector2(touchCoord.x, touchCoord.y);

            // The tap writes launchButton.currColor directly, and dotClick reads it on the same or
            // the next frame.
            if (collider2D == Physics2D.OverlapPoint(touchCoordC))
            {

                if (Blue)
                {
                    launchButton.currColor = 0; 
                }
                    
                if (Green)
                {
                    launchButton.currColor = 1; 
                }
                if (Purple)
                {
                    launchButton.currColor = 2; 
                }
            }
        }

        // Destroy removes this object at the end of the frame, after which this color can no
        // longer be picked by tapping.
        if (Blue && launchButton.blueFull == 0)
        {
            Destroy(gameObject);
        }
        if (Green && launchButton.greenFull == 0)
        {
            Destroy(gameObject);
        }
        if (Purple && launchButton.purpleFull == 0)
        {
            Destroy(gameObject);
        }

    }
}
