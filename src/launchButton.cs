/*
 * Holds the level's shared state in static fields (the current color, the charges per color and
 * the launch flag) and runs a hold-to-launch button. Holding a touch on the button raises the
 * loading bar by 3 units a second and plays the charge-up sound. Above 1.5 units the bar is moved
 * off to (100,100) and isLaunched is set, which stops dotClick from taking touches. Lifting the
 * finger resets the bar and stops the sound.
 */
using UnityEngine;

public class launchButton : MonoBehaviour
{

    public GameObject loadingBar;

    public int useBlue = 1; 
    public int useGreen = 0;
    public int usePurple = 0;

    public static bool isLaunched;

    // 0 = Blue, 1 = Green, 2 = Purple
    public static int currColor;
    /// <summary>
    /// Start overwrites these with the inspector values useBlue, useGreen and usePurple.
    /// </summary>
    public static int blueFull = 2;
    public static int greenFull = 0;
    public static int purpleFull = 0;

    private AudioSource audio;
    public AudioClip chargeUp; 
    /// <summary>
    /// Keeps the charge-up clip to one play per hold.
    /// </summary>
    private bool isPlayingAudio = false; 

    void Start()
    {
        blueFull = useBlue;
        greenFull = useGreen;
        purpleFull = usePurple;
        isLaunched = false;

        audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount == 1)
        {
            Vector3 touchCoord = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            Vector2 touchCoordC = new Vector2(touchCoord.x, touchCoord.y);

            if (collider2D == Physics2D.OverlapPoint(touchCoordC))
            {

                // The bar rises only while the touch is on the button; sliding off leaves it where
                // it is until the finger lifts.
                loadingBar.transform.localPosition = new Vector3(0, loadingBar.transform.localPosition.y + (Time.deltaTime * 3), 0);

                if (isPlayingAudio == false)
                {
                    audio.PlayOneShot(chargeUp, 0.8f);
                    isPlayingAudio = true; 
                }
            }
        }
        if (loadingBar.transform.localPosition.y > 1.5 && isLaunched == false)
        {
            loadingBar.transform.localPosition = new Vector3(100, 100, 0);
            // Being static, this outlives scene loads, so Start sets it back to false.
            isLaunched = true;
        }
        if (Input.touchCount == 0)
        {
            loadingBar.transform.localPosition = new Vector3(0, 0, 0);

            audio.Stop(); 
            isPlayingAudio = false; 
        }
    }
}
