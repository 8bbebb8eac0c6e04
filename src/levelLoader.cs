/*
 * Maps the "currLevel" preference, which menuButton stores before it opens this scene, to a scene
 * name and loads that scene. The switch runs in Update, so the load is requested on every frame
 * until the scene changes. Levels are numbered 1 to 30 here, and 0 leads back to the menu.
 */
using UnityEngine;

public class levelLoader : MonoBehaviour {

    void Start()
    {
        
    }

    void Update()
    {
        // A missing key reads as 0, which leads to MenuScreen, as does any value outside 0 to 30.
        switch (PlayerPrefs.GetInt("currLevel"))
        {
            case 0:
                Application.LoadLevel("MenuScreen");
                break;
            case 1:
                Application.LoadLevel("LEVEL_1");
                break;
            case 2:
                Application.LoadLevel("LEVEL_2");
                break;
            case 3:
                Application.LoadLevel("LEVEL_3");
                break;
            // Ids 4 and 5 are crossed: 4 loads LEVEL_5 and 5 loads LEVEL_4, while every other
            // level id loads the scene with its own number.
            case 4:
                Application.LoadLevel("LEVEL_5");
                break;
            case 5:
                Application.LoadLevel("LEVEL_4");
                break;
            case 6:
                Application.LoadLevel("LEVEL_6");
                break;
            case 7:
                Application.LoadLevel("LEVEL_7");
                break;
            case 8:
                Application.LoadLevel("LEVEL_8");
                break;
            case 9:
                Application.LoadLevel("LEVEL_9");
                break;
            case 10:
                Application.LoadLevel("LEVEL_10");
                break;
            case 11:
                Application.LoadLevel("LEVEL_11");
                break;
            case 12:
                Application.LoadLevel("LEVEL_12");
                break;
            case 13:
                Application.LoadLevel("LEVEL_13");
                break;
            case 14:
                Application.LoadLevel("LEVEL_14");
                break;
            case 15:
                Application.LoadLevel("LEVEL_15");
                break;
            case 16:
                Application.LoadLevel("LEVEL_16");
                break;
            case 17:
                Application.LoadLevel("LEVEL_17");
                break;
            case 18:
                Application.LoadLevel("LEVEL_18");
                break;
            case 19:
                Application.LoadLevel("LEVEL_19");
                break;
            case 20:
                Application.LoadLevel("LEVEL_20");
                break;
            case 21:
                Application.LoadLevel("LEVEL_21");
                break;
            case 22:
                Application.LoadLevel("LEVEL_22");
                break;
            case 23:
                Application.LoadLevel("LEVEL_23");
                break;
            case 24:
                Application.LoadLevel("LEVEL_24");
                break;
            case 25:
                Application.LoadLevel("LEVEL_25");
                break;
            case 26:
                Application.LoadLevel("LEVEL_26");
                break;
            case 27:
                Application.LoadLevel("LEVEL_27");
                break;
            case 28:
                Application.LoadLevel("LEVEL_28");
                break;
            case 29:
                Application.LoadLevel("LEVEL_29");
                break;
            case 30:
                Application.LoadLevel("LEVEL_30");
                break;
            // The default also catches an id of exactly 1000, which a menuButton with that id
            // stores, because only ids above 1000 are treated as submenus.
            default:
                Application.LoadLevel("MenuScreen");
                break;
        }
    }
}
