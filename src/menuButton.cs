/*
 * A hold-to-press menu button: while a single touch stays on its collider, the loading bar rises
 * by multiplier units a second, and once it passes buttonLength the button fires. Ids above 1000
 * move the main camera to a submenu, and other ids store "currLevel" and open the LevelLoader
 * scene, which picks the scene to load. Buttons for levels above the saved "maxLevel" are shown
 * with inactiveSprite and ignore touches.
 */
using UnityEngine;

public class menuButton : MonoBehaviour
{
    public GameObject loadingBar;
    public GameObject spriteThing;
    public Sprite inactiveSprite; 

    // 0 id = main menu,.. //id over 1000 = submenus
    public int buttonID;
    
    // Change the length in units here
    public float buttonLength = 1.2f; // never go below 0.6f for this. 
  
    //increases/decreases speed
    public float multiplier = 1f;

    private bool active = true; 

    private SpriteRenderer internalSprite; 

    // Use this for initialization
    void Start()
    {

        

        // A missing maxLevel reads as 0, so level 1 is unlocked on the first run.
        if (PlayerPrefs.GetInt("maxLevel") == 0)
        {
            PlayerPrefs.SetInt("maxLevel", 1);
        }

        internalSprite = spriteThing.GetComponent<SpriteRenderer>();

        // Ids of 1000 and up are never locked.
        if (buttonID > PlayerPrefs.GetInt("maxLevel") && buttonID < 1000)
        {
            internalSprite.sprite = inactiveSprite;
            active = false; 
        }
        // With the default buttonLength of 1.2, the main menu button fills in 0.4 s instead of 1.2
        // s.
        if (buttonID == 0)
        {
            multiplier = 3f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount == 1 && active == true)
        {
            Vector3 touchCoord = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            Vector2 touchCoordC = new Vector2(touchCoord.x, touchCoord.y);

            if (collider2D == Physics2D.OverlapPoint(touchCoordC))
            {

                loadingBar.transform.localPosition = new Vector3(0, loadingBar.transform.localPosition.y + (Time.deltaTime * multiplier), 0);
            }
            // Sliding off the button empties its bar.
            if (collider2D != Physics2D.OverlapPoint(touchCoordC))
            {

                loadingBar.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
        if (loadingBar.transform.localPosition.y > buttonLength)
        {
            if (buttonID > 1000)
            {
                GameObject mainCameraProps = GameObject.Find("Main Camera");

                switch (buttonID)
                {
                    // Each submenu sits 25 units lower than the one before: 1001 at y -25, 1002 at
                    // -50 and 1003 at -75.
                    case 1001:
                        mainCameraProps.transform.position = new Vector3(0, -25, -10);
                        break;
                    case 1002:
                        mainCameraProps.transform.position = new Vector3(0, -50, -10);
                        break;
                    case 1003:
                        mainCameraProps.transform.position = new Vector3(0, -75, -10);
                        break;
                

                }
            }
            else
            {
                PlayerPrefs.SetInt("currLevel", buttonID);
                if (buttonID == 0)
                {
                    // Before leaving for the main menu, the banner held in ballAction's static
                    // bannerView is destroyed.
                    ballAction.bannerView.Destroy();
                }
                Application.LoadLevel("LevelLoader");
            }
        }
        if (Input.touchCount == 0)
        {

            loadingBar.transform.localPosition = new Vector3(0, 0, 0);
        }

    }
}
