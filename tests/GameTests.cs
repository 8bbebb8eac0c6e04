/*
 * Plays the game through Host with the console's own commands and checks status lines, scene
 * objects, saved integers and printed output. The constructor sends Console.Out into a
 * StringWriter, so that sounds, instantiations, scene loads and banner calls can be searched, and
 * Dispose restores the old writer. Engine, PlayerPrefs and launchButton keep static state. For
 * that reason parallel runs are off, the constructor clears saved values and the colour, and each
 * test begins with Host.Start, whose scene load empties the object list.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scenes and commands, as a player would. Each test starts
/// from a fresh scene and reads what the player would see and hear from the console.
/// </summary>
public class GameTests : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        launchButton.currColor = 0;
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    private static string Play(params string[] commands)
    {
        string status = null;
        foreach (string command in commands)
        {
            status = Host.Run(command);
        }
        return status;
    }

    private static string Connect()
    {
        // The finger is on Dot 1 at (-2, 2) for 3 frames, slides onto Dot 2 at (2, 2) for 3, then
        // lifts for 10.
        return Play("touch -2 2 3", "touch 2 2 3", "lift 10");
    }

    private static int Count(string text, string part)
    {
        return text.Split(part).Length - 1;
    }

    [Fact]
    public void ConnectingTwoDotsLaysALineBetweenThemAndSpendsOneUnit()
    {
        Host.Start("LEVEL_1");
        Connect();

        Transform line = GameObject.Find("lineExtend(Clone)").transform;
        // (0, 2) is halfway between (-2, 2) and (2, 2), at the template's z of 1. A y scale of 4
        // is their distance. z = -√0.5 and w = √0.5 make a -90° turn about z, which lays local y
        // along +x.
        Assert.Equal("(0, 2, 1)", line.position.ToString());
        Assert.Equal(4, line.localScale.y, 3);
        Assert.Equal(-Math.Sqrt(0.5), line.rotation.z, 3);
        Assert.Equal(Math.Sqrt(0.5), line.rotation.w, 3);
        Assert.Contains("sound click", output.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("isSelected"));
        Assert.Equal(1, launchButton.blueFull);

        // A dot already in a line is touched, then slid off onto another dot: the line goes to the latter.
        Play("touch 0 4 3", "touch 2 2 3", "touch -2 2 3", "lift 10");
        // (-1, 3) is halfway between Dot 3 at (0, 4) and Dot 1 at (-2, 2), the dot the finger
        // ended on.
        Assert.Contains("instantiated lineExtend(Clone) at (-1, 3, 1)", output.ToString());
    }

    [Fact]
    public void LiftingWithoutASecondDotLaysNothingAndFreesTheSelection()
    {
        Host.Start("LEVEL_1");
        Play("touch -2 2 3", "lift 10");

        Assert.Null(GameObject.Find("lineExtend(Clone)"));
        Assert.Contains("sound release", output.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("isSelected"));
        Assert.Equal(2, launchButton.blueFull);
    }

    [Fact]
    public void ASpentColourSwitchesToOneWithSupplyAndAllSpentBlocksDrawing()
    {
        Host.Start("LEVEL_1");
        Assert.Contains("colour green", Play("touch -2 2 3", "touch 2 2 3", "lift 10", "touch -2 2 3", "touch 2 2 3", "lift 10"));
        Assert.Contains("colour purple", Connect());
        Assert.Contains("blue 0 green 0 purple 0", Connect());
        Assert.Equal(4, Count(output.ToString(), "instantiated"));

        // Clearing the output isolates the next Connect: with every colour spent, it neither plays
        // the hold sound nor lays a line.
        output.GetStringBuilder().Clear();
        Connect();
        Assert.DoesNotContain("sound hold", output.ToString());
        Assert.DoesNotContain("instantiated", output.ToString());
    }

    [Fact]
    public void ColourBarsFollowTheSupplyAndSelectTheirColour()
    {
        Host.Start("LEVEL_1");
        // Build placed the mover at x -3; by the time Start returns it has been moved to 0.68.
        Assert.Equal(0.68f, GameObject.Find("Blue bar mover").transform.localPosition.x, 3);
        Assert.True(GameObject.Find("Blue bar select").GetComponent<Animator>().GetBool("Activate"));

        Assert.Contains("colour green", Play("touch 0 -2", "lift"));
        Assert.True(GameObject.Find("Green bar select").GetComponent<Animator>().GetBool("Activate"));
        Assert.False(GameObject.Find("Blue bar select").GetComponent<Animator>().GetBool("Activate"));

        Connect();
        Assert.Contains("destroyed Green bar", output.ToString());
        // Green's only unit is spent, so its bar is destroyed; after the end-of-frame removal,
        // Find no longer sees it.
        Assert.Null(GameObject.Find("Green bar"));
        Assert.NotNull(GameObject.Find("Blue bar"));
    }

    [Fact]
    public void HoldingTheLaunchButtonLaunchesAndDotsStopTakingInput()
    {
        Assert.Contains("blue 2 green 1 purple 1", Host.Start("LEVEL_1"));
        Transform bar = GameObject.Find("Launch bar").transform;
        Play("touch 0 -4 10");
        // 10 frames, 0.2 s, fill the bar to 0.6; releasing before launch resets it to 0.
        Assert.Equal(0.6f, bar.localPosition.y, 3);
        Assert.Contains("launched False", Play("lift"));
        Assert.Equal(0f, bar.localPosition.y);

        Assert.Contains("launched True", Play("touch 0 -4 30", "lift"));
        output.GetStringBuilder().Clear();
        Connect();
        Assert.Equal("", output.ToString());
    }

    [Fact]
    public void ALevelPlayedAfterALaunchCanBeDrawnInAndLaunched()
    {
        Host.Start("LEVEL_1");
        Play("touch 0 -4 30", "lift", "touch 4 4 30", "lift");
        // After the launch, holding the back button at (4, 4) reaches the menu, and holding level
        // button 1 at (-2, 0) returns to LEVEL_1.
        Assert.Contains("[LEVEL_1]", Play("touch -2 0 70", "lift"));

        output.GetStringBuilder().Clear();
        Connect();
        Assert.Contains("instantiated", output.ToString());
        Assert.Contains("launched True", Play("touch 0 -4 30"));
    }

    [Fact]
    public void HoldingALevelButtonLoadsItThroughTheLoader()
    {
        Host.Start("MenuScreen");
        // 70 frames, 1.4 s: the hold passes through the LevelLoader scene and ends in LEVEL_1 with
        // currLevel saved as 1.
        string status = Play("touch -2 0 70");

        Assert.Contains("loaded scene LevelLoader", output.ToString());
        Assert.Contains("[LEVEL_1]", status);
        Assert.Contains("currLevel 1", status);
    }

    [Fact]
    public void ALockedLevelButtonIsGreyedOutAndDoesNothing()
    {
        Host.Start("MenuScreen");
        Assert.Equal("inactive", GameObject.Find("Button 2 sprite").GetComponent<SpriteRenderer>().sprite.name);

        string status = Play("touch 2 0 80");
        Assert.Contains("[MenuScreen]", status);
        Assert.Contains("currLevel 0", status);
    }

    [Fact]
    public void TheSubMenuButtonMovesTheCamera()
    {
        Host.Start("MenuScreen");
        // The camera, built at (0, 0, -10), ends 25 units lower while the scene stays the same.
        Assert.Contains("[MenuScreen] camera (0, -25, -10)", Play("touch 0 -3 70"));
    }

    [Fact]
    public void SlidingOffAMenuButtonResetsIt()
    {
        Host.Start("MenuScreen");
        Transform bar = GameObject.Find("Button 1 bar").transform;
        Play("touch -2 0 30");
        Assert.Equal(0.6f, bar.localPosition.y, 3);

        Assert.Contains("[MenuScreen]", Play("touch 0 2", "touch -2 0 40"));
        // 0.8 is what 40 frames give from empty, as 0.6 was for 30, so the fill restarted after
        // the finger slid off to (0, 2).
        Assert.Equal(0.8f, bar.localPosition.y, 3);
    }

    [Fact]
    public void TheLoaderLoadsTheSceneForCurrLevelAndTheMenuForAnUnknownOne()
    {
        PlayerPrefs.SetInt("currLevel", 2);
        // The loader scene is built in Start's first frame and loads the level during the idle
        // second frame, before the status is read.
        Assert.Contains("[LEVEL_2]", Host.Start("LevelLoader"));

        PlayerPrefs.SetInt("currLevel", 99);
        Assert.Contains("[MenuScreen]", Host.Start("LevelLoader"));
    }

    [Fact]
    public void ALevelPutsUpTheBannerAndTheBackButtonDestroysIt()
    {
        Host.Start("LEVEL_1");
        Assert.Contains("banner ad requested", output.ToString());

        string status = Play("touch 4 4 25");
        // A 25-frame hold, 0.5 s, on the back button destroys the banner and returns to the menu
        // with currLevel 0.
        Assert.Contains("banner destroyed", output.ToString());
        Assert.Contains("[MenuScreen]", status);
        Assert.Contains("currLevel 0", status);
    }
}
