/*
 * Checks the limits and failure paths behind the jobs, using the same Play helpers. Each test sets
 * up its own scene, pushes a case the game must refuse or bound, then asserts through static
 * flags, printed text, saved files or positions that nothing beyond the rule happened.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class RuleTests : Play
{
    [Fact]
    public void SwipesKillNothingOutsideAnEnemyShortOrTheWrongWay()
    {
        Level(1, 1);
        Run("swipe slide left", "swipe slide up", "swipe slide right", "swipe slide down");
        Assert.False(GuiSlide.destroyEnemy);
        Run("enter enemy");
        string[] directions = { null, "left", "up", "right", "down" };
        // slideDirection % 4 + 1 picks the next direction round the table, never the hinted one.
        // For example, 4 (down) gives 1 (left) and 2 (up) gives 3 (right).
        Run("swipe slide " + directions[GuiSlide.slideDirection % 4 + 1]);
        Assert.False(GuiSlide.destroyEnemy);
        // Offsets of 40 pixels per direction index, matching the table above: 1 is -40 on x and 2
        // is +40 on y. A swipe this short in the hinted direction must still kill nothing.
        int[] xs = { 0, -40, 0, 40, 0 };
        int[] ys = { 0, 0, 40, 0, -40 };
        Engine.Frame(1 / 30f, KeyCode.None, new Touch { phase = TouchPhase.Began, position = new Vector2(640, 360) });
        Engine.Frame(1 / 30f, KeyCode.None, new Touch { phase = TouchPhase.Ended, position = new Vector2(640 + xs[GuiSlide.slideDirection], 360 + ys[GuiSlide.slideDirection]) });
        Assert.False(GuiSlide.destroyEnemy);
        // Leaving the enemy takes the hint off the screen and clears AIScript.appSlide.
        Assert.DoesNotContain("hint", Run("leave enemy"));
        Assert.False(AIScript.appSlide);
    }

    [Fact]
    public void NoJumpWithoutFloorContact()
    {
        Level(1, 1);
        Run("leave floor");
        // Discards the output so far, so only what the jump prints is checked.
        Printed();
        Run("tap jump");
        Assert.DoesNotContain("force", Printed());
    }

    [Fact]
    public void ReplayedLowerLevelUnlocksNothing()
    {
        // With three levels saved, outlasting level 1 leaves levelPlay at 3 instead of lowering
        // it.
        Level(1, 3);
        Assert.StartsWith("MenuLevel", Run("wait 31"));
        Assert.Equal(3, GameConst.levelPlay);
    }

    [Fact]
    public void LaterLevelsGetMoreTime()
    {
        Menu(15);
        // Level 6 gets 45 seconds and level 11 gets 60, against the 30 that level 1 shows in
        // JobTests.
        Assert.Contains("\"Time Left: 45\"", Run("tap play", "tap 6"));
        Menu(15);
        Assert.Contains("\"Time Left: 60\"", Run("tap play", "tap 11"));
    }

    [Fact]
    public void HelpPagesStopAtBothEnds()
    {
        Menu(1);
        // Three swipes each way go past both ends, and the strip stops at -0.5 and 1.5.
        Run("swipe helppages left", "swipe helppages left", "swipe helppages left");
        Assert.Equal(-0.5f, Find("helppages").transform.position.x);
        Run("swipe helppages right", "swipe helppages right", "swipe helppages right");
        Assert.Equal(1.5f, Find("helppages").transform.position.x);
    }

    [Fact]
    public void StoreLinksDoNothingWhileTheGuideIsOpen()
    {
        Menu(1);
        Run("tap howtoplay", "tap more", "tap rategame", "tap helpexit");
        Assert.DoesNotContain("open http", Printed());
    }

    [Fact]
    public void OneMusicAndOneAdHostAfterComingBackToMenu()
    {
        Menu(1);
        // Coming back to Menu must not add copies of these objects, so each name appears exactly
        // once in Engine.objects.
        Assert.StartsWith("Menu |", Run("tap play", "tap 666"));
        Assert.Single(Engine.objects, o => o.name == "Music");
        Assert.Single(Engine.objects, o => o.name == "ad host");
        Assert.Single(Engine.objects, o => o.name == "myGameObject");
    }

    [Fact]
    public void BackKeyOnAMenuPageSavesProgress()
    {
        Menu(1);
        Run("tap about");
        // levelPlay is set directly, so the LevelSaved line can only come from the back key
        // writing PlayerPrefs.txt in the working directory.
        GameConst.levelPlay = 4;
        Assert.StartsWith("Menu |", Run("back"));
        Assert.Contains("LevelSaved=4", File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void HostReportsAMistakenCommandAndGoesOn()
    {
        Menu(1);
        // Each mistake comes back as the screen line, and the following tap play still works.
        Assert.StartsWith("unknown command 'fly'", Run("fly"));
        Assert.StartsWith("nothing named 'moon' in Menu", Run("tap moon"));
        Assert.StartsWith("no Player in Menu", Run("enter play"));
        Assert.StartsWith("MenuLevel", Run("tap play"));
    }
}
