using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the host's part for the game's scripts: it builds the objects of each scene as the scene
/// loads, with the real scripts on them, and turns the player's commands into frames of 0.02 s.
/// </summary>
public static class Host
{
    /// <summary>
    /// Passed as Time.deltaTime every frame, so N frames last N × 0.02 s: "touch 0 -4 30" holds for
    /// 0.6 s.
    /// </summary>
    public const float FrameTime = 0.02f;

    private static readonly string[] Colours = { "blue", "green", "purple" };

    private static readonly Material BlueLaser = new Material { name = "BlueLaser" };
    private static readonly Material GreenLaser = new Material { name = "GreenLaser" };
    private static readonly Material PurpleLaser = new Material { name = "PurpleLaser" };

    // Loads the scene, runs its first frame and returns the status line.
    public static string Start(string scene)
    {
        // Frame calls buildScene without a null check once a scene is pending, so this must be set
        // before the first frame.
        Engine.buildScene = Build;
        Application.LoadLevel(scene);
        // Behaviours left from an earlier scene still run in this frame; the new scene is built
        // only at its end.
        Engine.Frame(FrameTime);
        // An idle frame: the new behaviours get Start and one Update before the status is read.
        return Run("lift");
    }

    // Plays "touch X Y [N]" or "lift [N]" and returns the status line; any other line is reported and skipped.
    public static string Run(string command)
    {
        try
        {
            // Runs of spaces are skipped; an empty line gives no words, so words[0] throws and the
            // command is reported.
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bool touch = words[0] == "touch";
            int framesAt = touch ? 3 : 1;
            // && binds tighter than ||: an unknown verb is rejected, and so are more words than
            // the verb allows, as in "lift 5 6".
            if (!touch && words[0] != "lift" || words.Length > framesAt + 1)
            {
                throw new FormatException();
            }
            Vector2[] touches = touch ? new[] { new Vector2(Number(words[1]), Number(words[2])) } : new Vector2[0];
            // All parsing is done before the loop, so a bad command runs no frames; a count of 0
            // or less also runs none and only reports the status.
            int frames = words.Length > framesAt ? int.Parse(words[framesAt], CultureInfo.InvariantCulture) : 1;
            for (int i = 0; i < frames; i++)
            {
                // The same touch array goes to every frame, so a touch command is a finger held
                // still.
                Engine.Frame(FrameTime, touches);
            }
            return Status();
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
        {
            // Only these three parse errors are reported; exceptions of other types propagate to
            // the caller.
            return "can't read \"" + command + "\": use touch X Y [N] or lift [N]";
        }
    }

    public static string Status()
    {
        return string.Format(CultureInfo.InvariantCulture,
            "[{0}] camera {1} | blue {2} green {3} purple {4} | colour {5} | launched {6} | currLevel {7} maxLevel {8}",
            Application.loadedLevelName, Camera.main.transform.position, launchButton.blueFull, launchButton.greenFull,
            launchButton.purpleFull, Colours[launchButton.currColor], launchButton.isLaunched,
            PlayerPrefs.GetInt("currLevel"), PlayerPrefs.GetInt("maxLevel"));
    }

    private static float Number(string word)
    {
        return float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    // The scenes' layouts: the menu, the loader, and one layout for every level.
    private static void Build(string scene)
    {
        // Placed first, so Camera.main, which takes the first live object with a camera, finds it
        // in every scene.
        Place("Main Camera", 0, 0, -10).AddComponent<Camera>();
        if (scene == "MenuScreen")
        {
            MenuButton(1, -2, 0);
            MenuButton(2, 2, 0);
            MenuButton(1001, 0, -3);
        }
        else if (scene == "LevelLoader")
        {
            Place("Loader", 0, 0, 0).AddComponent<levelLoader>();
        }
        else
        {
            Place("Ball", 0, 6, 0).AddComponent<ballAction>();
            Dot("Dot 1", -2, 2);
            Dot("Dot 2", 2, 2);
            Dot("Dot 3", 0, 4);
            launchButton launch = Touchable("Launch", 0, -4).AddComponent<launchButton>();
            launch.loadingBar = Place("Launch bar", 0, 0, 0);
            launch.useBlue = 2;
            launch.useGreen = 1;
            launch.usePurple = 1;
            launch.chargeUp = new AudioClip { name = "chargeUp" };
            Bar("Blue bar", -3, -2).Blue = true;
            Bar("Green bar", 0, -2).Green = true;
            Bar("Purple bar", 3, -2).Purple = true;
            MenuButton(0, 4, 4);
        }
    }

    private static GameObject Place(string name, float x, float y, float z)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    // On the plane of the lines, z 1.
    private static GameObject Touchable(string name, float x, float y)
    {
        // The collider keeps the default radius 0.5, so a touch within 0.5 of (x, y) hits it,
        // whatever the z.
        GameObject o = Place(name, x, y, 1);
        o.AddComponent<CircleCollider2D>();
        o.AddComponent<AudioSource>();
        return o;
    }

    private static GameObject Animated(string name, float x, float y)
    {
        GameObject o = Place(name, x, y, 0);
        o.AddComponent<Animator>();
        return o;
    }

    private static void MenuButton(int id, float x, float y)
    {
        menuButton button = Touchable("Button " + id, x, y).AddComponent<menuButton>();
        button.buttonID = id;
        button.loadingBar = Place("Button " + id + " bar", 0, 0, 0);
        button.spriteThing = Place("Button " + id + " sprite", x, y, 0);
        button.spriteThing.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "active" };
        button.inactiveSprite = new Sprite { name = "inactive" };
    }

    private static void Dot(string name, float x, float y)
    {
        dotClick dot = Touchable(name, x, y).AddComponent<dotClick>();
        dot.greyDot = Animated(name + " grey", x, y);
        dot.dotRing = Animated(name + " ring", x, y);
        dot.lineExtend = Place("lineExtend", x, y, 1);
        dot.lineExtend.AddComponent<Renderer>();
        dot.BlueLaser = BlueLaser;
        dot.GreenLaser = GreenLaser;
        dot.PurpleLaser = PurpleLaser;
        dot.hold = new AudioClip { name = "hold" };
        dot.release = new AudioClip { name = "release" };
        dot.click = new AudioClip { name = "click" };
    }

    private static progressBar Bar(string name, float x, float y)
    {
        progressBar bar = Touchable(name, x, y).AddComponent<progressBar>();
        bar.progressMover = Place(name + " mover", x, y, 0);
        bar.selectButton = Animated(name + " select", x, y);
        return bar;
    }
}
