/*
 * Plays each job as a user would. A test loads a scene with a saved unlock count through Menu or
 * Level, sends text commands through Run, then checks the returned screen line, the console text
 * from Printed, or objects and static fields read directly. Printed empties its buffer on each
 * call. Two tests start the built host as its own process in a fresh directory, so the progress it
 * saves stays there for a later run. All tests share one engine and its static state, so they run
 * one at a time.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, played through the host's scenes and commands.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void J1_MenuButtonsOpenTheirPages()
    {
        // The menu is reloaded before each tap, so every page is opened from the same starting
        // screen.
        Menu(1);
        Assert.StartsWith("MenuLevel", Run("tap play"));
        Menu(1);
        Assert.StartsWith("MenuOptions", Run("tap options"));
        Menu(1);
        Assert.StartsWith("MenuAbout", Run("tap about"));
        Menu(1);
        // A touch that begins at one point and is released far away, one 1/30 s frame each, opens
        // no page, so the scene stays Menu.
        Engine.Frame(1 / 30f, KeyCode.None, new Touch { phase = TouchPhase.Began, position = new Vector2(640, 432) });
        Engine.Frame(1 / 30f, KeyCode.None, new Touch { phase = TouchPhase.Ended, position = new Vector2(100, 600) });
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void J2_ExitEndsTheHost()
    {
        // The input asks for play after exit, so MenuLevel in the output would mean the host kept
        // reading after it quit.
        string output = Host(Directory.CreateTempSubdirectory().FullName, "tap exit\ntap play\n");
        Assert.Contains("quit", output);
        Assert.DoesNotContain("MenuLevel", output);
    }

    [Fact]
    public void J3_GuideRisesTurnsPagesAndCloses()
    {
        Menu(1);
        // Run returns only the line after its last command, so the one-second wait lets the panel
        // reach 0, 0 before the line is read.
        Assert.Contains("help: help_panel at 0, 0", Run("tap howtoplay", "wait 1"));
        Run("swipe helppages left");
        // One left swipe leaves the strip at 0.5, between the ends -0.5 and 1.5 that RuleTests
        // checks.
        Assert.Equal(0.5f, Find("helppages").transform.position.x);
        Run("tap helpexit", "wait 0.1");
        Assert.Equal(-1.05f, Find("help").transform.position.y);
    }

    [Fact]
    public void J4_StoreLinksOpen()
    {
        Menu(1);
        // Each of the two taps prints one open line, and Printed returns both together.
        Run("tap more", "tap rategame");
        string printed = Printed();
        Assert.Contains("open http://play.google.com/store/apps/developer?id=examplestudio", printed);
        Assert.Contains("open http://play.google.com/store/apps/details?id=com.example.shadow.ninja.runner", printed);
    }

    [Fact]
    public void J5_MusicMutesAndComesBack()
    {
        Menu(1);
        Assert.Contains("music: music_off", Run("tap options", "tap music", "wait 0.1"));
        Assert.Contains("Music volume 0\n", Printed());
        // Leaving and reopening options still shows music_off, so the choice outlives the page.
        Assert.Contains("music: music_off", Run("back", "tap options"));
        Assert.Contains("music: music_on", Run("tap music", "wait 0.1"));
        // Switching music back on restores a volume of 0.2, not 1.
        Assert.Contains("Music volume 0.2\n", Printed());
    }

    [Fact]
    public void J6_SoundEffectsFollowTheSoundSwitch()
    {
        Menu(1);
        Assert.Contains("sound: sound_off", Run("tap options", "tap sound"));
        Level(1, 1);
        Run("tap jump");
        // Printed still holds everything since the options tap, including the level start. There,
        // with sound on, J10 sees start_clip at volume 1.
        Assert.Contains("play start_clip at volume 0", Printed());
        Menu(1);
        Assert.Contains("sound: sound_off", Run("tap options"));
        Assert.Contains("sound: sound_on", Run("tap sound"));
        Assert.Equal(1, Music.soundVolume);
    }

    [Fact]
    public void J7_BannerShowsOnMenusAndHidesInLevels()
    {
        Menu(1);
        // The banner is made on the menu, hidden when a level opens and shown again after the
        // countdown wait and a back to the menu.
        Assert.NotNull(Find("myGameObject").GetComponent<AdmobScript>().bannerView);
        Run("tap play", "tap 1");
        Assert.Contains("banner hidden", Printed());
        Run("wait 4", "back");
        Assert.Contains("banner shown at the Bottom", Printed());
    }

    [Fact]
    public void J8_LevelSelectOpensUnlockedLevels()
    {
        Menu(3);
        string shown = Run("tap play", "wait 1");
        // With three levels saved as unlocked, "4" is drawn gray. Tapping it stays on MenuLevel,
        // while "3" loads Level3 and sets currentLevel.
        Assert.Contains("| \"3\" | \"4\" gray |", shown);
        Assert.True(Find("panel").transform.position.y >= 0);
        Assert.StartsWith("MenuLevel", Run("tap 4"));
        Assert.StartsWith("Level3", Run("tap 3"));
        Assert.Equal(3, Button1Script.currentLevel);
    }

    [Fact]
    public void J9_ProgressSurvivesARestart()
    {
        string directory = Directory.CreateTempSubdirectory().FullName;
        // Both runs use the same directory, so the second reads what the first saved. Level 1 was
        // outlasted (35 s against a 30 s timer), so "2" is open and "3" is gray.
        Assert.Contains("MenuLevel | \"1\" | \"2\" gray", Host(directory, "tap play\ntap 1\nwait 35\ntap 666\n"));
        Assert.Contains("MenuLevel | \"1\" | \"2\" | \"3\" gray", Host(directory, "tap play\n"));
    }

    [Fact]
    public void J10_LevelCountsDownThenRuns()
    {
        Menu(1);
        Run("tap play");
        // The level opens at score 0 with 30 seconds and a countdown from 3. Each one-second wait
        // below lowers it by one until GOOO!.
        Assert.Contains("| \"SCORE: 0\" | \"Time Left: 30\" | \"3\"", Run("tap 1"));
        Assert.Contains("play start_clip at volume 1", Printed());
        Assert.Contains("\"2\"", Run("wait 1"));
        Assert.Contains("\"1\"", Run("wait 1"));
        Assert.Contains("\"GOOO!\"", Run("wait 1"));
        Transform player = Find("Player").transform;
        Run("wait 1");
        // After the countdown the player moves 6 units per second. The camera and background stay
        // 3 ahead of it, compared to three decimals.
        float start = player.position.x;
        Run("wait 1");
        Assert.Equal(start + 6, player.position.x, 3);
        Assert.Equal(player.position.x + 3, Find("camera").transform.position.x, 3);
        Assert.Equal(player.position.x + 3, Find("background").transform.position.x, 3);
    }

    [Fact]
    public void J11_JumpFromTheFloorKillsAnOverlappedEnemy1()
    {
        Level(1, 1);
        // A second touch is held at the centre for both frames, and the tap at (128, 108) still
        // prints the same force as tap jump.
        Touch held = new Touch { phase = TouchPhase.Stationary, position = new Vector2(640, 360) };
        Engine.Frame(1 / 30f, KeyCode.None, new Touch { phase = TouchPhase.Began, position = new Vector2(128, 108) }, held);
        Engine.Frame(1 / 30f, KeyCode.None, new Touch { phase = TouchPhase.Ended, position = new Vector2(128, 108) }, held);
        Assert.Contains("Player force (120, 9500)", Printed());
        // Touching enemy1 while on the floor and jumping plays the jump clip and removes enemy1.
        // Leaving the floor then stops the run animation.
        Run("enter enemy1", "tap jump");
        string printed = Printed();
        Assert.Contains("play jump_clip at volume 1", printed);
        Assert.Contains("Player force (120, 9500)", printed);
        Assert.Null(Find("enemy1"));
        Run("leave floor");
        Assert.Contains("Player RunAnimation False", Printed());
    }

    [Fact]
    public void J12_SwipeInTheHintedDirectionKillsTheEnemy()
    {
        Level(1, 1);
        // Index 1 to 4 maps GuiSlide.slideDirection, set by the game when an enemy is entered, to
        // a swipe name. Index 0 is never read.
        string[] directions = { null, "left", "up", "right", "down" };
        string shown = Run("enter enemy");
        Assert.Contains("guiSlide: hint_" + directions[GuiSlide.slideDirection] + " at", shown);
        Run("swipe slide " + directions[GuiSlide.slideDirection]);
        Assert.Contains("play sword_clip at volume 1", Printed());
        shown = Run("wait 0.1");
        // A slide in the hinted direction adds one to the score, and after 0.1 s the hint is gone.
        Assert.Contains("\"SCORE: 1\"", shown);
        Assert.DoesNotContain("hint", shown);
        Assert.Null(Find("enemy"));
    }

    [Fact]
    public void J13_DeathReloadsTheLevel()
    {
        Level(1, 1);
        // The score is preset to 3, so the "SCORE: 0" line proves that touching the monster
        // reloaded Level1 with its state reset.
        GUITextNumberScript.scoreCount = 3;
        Assert.Contains("| \"SCORE: 0\" | \"Time Left: 30\" | \"3\"", Run("wait 1", "enter monster"));
        Assert.Equal("Level1", Application.loadedLevelName);
        // Falling to y -11 also restarts the level, and the countdown shows "3" again.
        Assert.Contains("\"3\"", Run("wait 4", "move Player 0 -11"));
    }

    [Fact]
    public void J14_OutlastingTheTimerUnlocksTheNextLevel()
    {
        Level(1, 1);
        // Outlasting the 30 s timer returns to MenuLevel and raises levelPlay from 1 to 2. Back on
        // a replay leads there too.
        Assert.StartsWith("MenuLevel", Run("wait 31"));
        Assert.Equal(2, GameConst.levelPlay);
        Level(1, 1);
        Assert.StartsWith("MenuLevel", Run("back"));
    }

    [Fact]
    public void J15_SceneryMovesAndTextsFitTheScreen()
    {
        Menu(1);
        Transform bird = Find("bird").transform;
        Run("wait 34");
        // The menu bird crosses the screen: after 34 s it is left of -19 facing scale -1, and
        // after 50 more it is right of 9 facing scale 1.
        Assert.True(bird.position.x <= -19 && bird.localScale.x == -1);
        Run("wait 50");
        Assert.True(bird.position.x >= 9 && bird.localScale.x == 1);
        Run("tap about");
        Assert.Equal(22, Find("credits").guiText.fontSize);
        Menu(1);
        Run("tap options");
        Assert.Equal(80, Find("title").guiText.fontSize);
        Menu(1);
        Run("tap play");
        Assert.Equal(91, Find("1").guiText.fontSize);
        Level(1, 1);
        Run("wait 2");
        Vector3 swing = Find("bird").transform.position;
        // In a level the bird swings on a diagonal where x - 5 equals y - 3, with x inside 3.9 to
        // 6.1.
        Assert.InRange(swing.x, 3.9f, 6.1f);
        Assert.Equal(swing.x - 5, swing.y - 3, 3);
        Assert.True(Find("moon").transform.position.x < 8);
        Assert.True(Find("enemy1").transform.position.y < 0);
        Assert.Equal(53, Find("score").guiText.fontSize);
        Assert.Equal(42, Find("time").guiText.fontSize);
    }
}
