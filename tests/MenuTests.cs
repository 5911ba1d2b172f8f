/*
 * Checks the menu and level-flow scripts: level and bonus buttons that unlock from saved flags,
 * the loading screen and the scenes it chains through, the plain menu buttons, the hub loader, the
 * in-game menu and the progress wipe. Scenes are registered with Engine.Scene as callbacks that
 * build their objects when loaded, so a test sees which scene loaded and how often it was built.
 * The scripts hand on the target level, cutscene and background through PlayerPrefs keys.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void LevelButtonUnlocksAfterThePreviousLevelAndLoadsIt()
    {
        av locked = Make<av>();
        locked.gotoLevel = "2";
        Engine.Step(0.02f);
        // Without "complete1" the level 2 button shows its lock, and pressing it loads nothing, so
        // loadedLevelName stays empty.
        Assert.True(locked.lockart.renderer.enabled);
        locked.SendMessage("levelButton");
        Engine.Step(0.02f);
        Assert.Equal(string.Empty, Application.loadedLevelName);

        // Finishing level 1 unlocks level 2, and a star count of 2 shows the second star but not
        // the third.
        PlayerPrefs.SetInt("complete1", 1);
        PlayerPrefs.SetInt("starCount2", 2);
        av open = Make<av>();
        open.gotoLevel = "2";
        open.cutscene = 1;
        open.bg = 2;
        Engine.Step(0.02f);
        Assert.False(open.lockart.renderer.enabled);
        Assert.Equal("2", open.levelGUI.text);
        Assert.True(open.star2.renderer.enabled && !open.star3.renderer.enabled);
        open.SendMessage("levelButton");
        Engine.Step(0.02f);
        // Pressing an open button loads "levelLoad" and saves its gotoLevel, cutscene and bg
        // fields under gotoLevel, cutscene and background.
        Assert.Equal("levelLoad", Application.loadedLevelName);
        Assert.Equal("2", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("cutscene"));
        Assert.Equal(2, PlayerPrefs.GetInt("background"));
    }

    [Fact]
    public void BonusButtonOpensOnlyWithItsBonusFlag()
    {
        // A flag keyed by the level name, "bonus103", leaves the button locked with "?" and no
        // treasure; "bonus3", keyed by bonusNumber, opens it below.
        PlayerPrefs.SetInt("bonus103", 1);
        levelButtonBonus locked = Make<levelButtonBonus>();
        locked.bonusNumber = 3;
        locked.gotoLevel = "103";
        Engine.Step(0.02f);
        Assert.True(locked.lockart.renderer.enabled);
        Assert.False(locked.treasure.renderer.enabled);
        Assert.Equal("?", locked.levelGUI.text);
        locked.SendMessage("levelButton");
        Engine.Step(0.02f);
        Assert.Equal(string.Empty, Application.loadedLevelName);

        PlayerPrefs.SetInt("bonus3", 1);
        levelButtonBonus open = Make<levelButtonBonus>();
        open.bonusNumber = 3;
        open.gotoLevel = "103";
        Engine.Step(0.02f);
        Assert.False(open.lockart.renderer.enabled);
        Assert.True(open.glow.renderer.enabled && open.treasure.renderer.enabled);
        Assert.Equal(string.Empty, open.levelGUI.text);
        open.SendMessage("levelButton");
        Engine.Step(0.02f);
        Assert.Equal("levelLoad", Application.loadedLevelName);
        Assert.Equal("103", PlayerPrefs.GetString("gotoLevel"));
    }

    [Fact]
    public void LoadingScreenShowsTheTitleThenAddsTheLevelThroughControls()
    {
        levelControl screen = null;
        bool level3 = false;
        // Each builder runs when its scene loads; "controls" gets a fresh levelControl, which
        // carries the flow on to level 3.
        Engine.Scene("levelLoad", () => screen = Make<levelControl>());
        Engine.Scene("controls", () => Make<levelControl>());
        Engine.Scene("level3", () => level3 = true);
        PlayerPrefs.SetString("gotoLevel", "3");
        Application.LoadLevel("levelLoad");
        Engine.Run(0.1f);
        Assert.Equal("Legend of the Legendary Junk", screen.topText.text);
        Assert.Equal("Loading level", screen.levelText.text);
        Assert.Equal(new[] { "showInterstitialAd" }, HeyzapLib.calls);
        // Still on "levelLoad" through 1.95 s and on "controls" by 2.05 s; by 2.15 s level 3's
        // builder has run but loadedLevelName still reads "controls", so the level is added on top
        // of it.
        Engine.Run(1.85f);
        Assert.Equal("levelLoad", Application.loadedLevelName);
        Engine.Run(0.1f);
        Assert.Equal("controls", Application.loadedLevelName);
        Engine.Run(0.1f);
        Assert.True(level3);
        Assert.Equal("controls", Application.loadedLevelName);
    }

    [Fact]
    public void SpecialLevelsShowTheirOwnTextAndCutscenesLoadTheirScene()
    {
        levelControl screen = null;
        Engine.Scene("levelLoad", () => { screen = Make<levelControl>(); screen.topText.text = "old"; });
        PlayerPrefs.SetString("gotoLevel", "101");
        PlayerPrefs.SetInt("cutscene", 1);
        Application.LoadLevel("levelLoad");
        Engine.Run(0.1f);
        // Level 101 is shown as "Special level 1" with the top text blanked and no ad call, and
        // with cutscene 1 the flow ends on "level101cut".
        Assert.Equal("Loading Special level 1", screen.levelText.text);
        Assert.Equal(string.Empty, screen.topText.text);
        Assert.Empty(HeyzapLib.calls);
        Engine.Run(2f);
        Assert.Equal("level101cut", Application.loadedLevelName);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        // Each key is a message sent to a fresh levelControl; each value is the scene that must be
        // loaded one step later.
        var buttons = new Dictionary<string, string>
        {
            ["endLevel"] = "levelSelect", ["backLevelSelect"] = "levelSelectNoMusic", ["backTitle"] = "paperTitle",
            ["level100"] = "level100", ["loadTitle"] = "soundTitle", ["loadTitleNoSound"] = "soundlessTitle",
            ["loadAfterLevel"] = "loadAfterLevel", ["levelLoad"] = "levelLoad",
        };
        PlayerPrefs.SetInt("checkPointSave", 1);
        foreach (var button in buttons)
        {
            Make<levelControl>().SendMessage(button.Key);
            Engine.Step(0.02f);
            Assert.Equal(button.Value, Application.loadedLevelName);
        }
        // At least one of these buttons resets "checkPointSave" to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("checkPointSave"));

        PlayerPrefs.SetInt("cutscene", 1);
        PlayerPrefs.SetString("gotoLevel", "5");
        Make<levelControl>().SendMessage("loadAfterCut");
        // loadAfterCut clears cutscene at once, before any step, and reaches "controls" by 2.1 s.
        Assert.Equal(0, PlayerPrefs.GetInt("cutscene"));
        Engine.Run(2.1f);
        Assert.Equal("controls", Application.loadedLevelName);
    }

    [Fact]
    public void HubLoaderOpensLevelSelectAndGoesToTheHubAfterThreeSeconds()
    {
        Engine.Scene("loadHub", () => Make<levelControl>());
        Application.LoadLevel("loadHub");
        Engine.Run(2.9f);
        // The hub loader sets "complete1-0" and stays on "loadHub" through 2.9 s, then is on
        // "level100" by 3.1 s.
        Assert.Equal(1, PlayerPrefs.GetInt("complete1-0"));
        Assert.Equal("loadHub", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("level100", Application.loadedLevelName);
    }

    [Fact]
    public void InGameMenuGoesOnRetriesAndLeaves()
    {
        ezButtonsInGame menu = null;
        int builds = 0;
        Engine.Scene("level7", () => { builds++; menu = Make<ezButtonsInGame>(); });
        PlayerPrefs.SetString("gotoLevel", "7");
        Application.LoadLevel("level7");
        Engine.Step(0.02f);
        Engine.Step(0.02f);
        // The menu is used while paused at timeScale 0; retry restores gravity to (0, -20, 0) at
        // once and rebuilds "level7" between 1 and 1.2 s later.
        Time.timeScale = 0;
        menu.retry();
        Assert.Equal(new Vector3(0, -20, 0), Physics.gravity);
        Engine.Run(1f);
        Assert.Equal(1, builds);
        Engine.Run(0.2f);
        Assert.Equal(2, builds);

        Engine.Step(0.02f);
        // Gravity is zeroed first so its restoring is visible; next moves gotoLevel from 7 to 8
        // and loads "levelLoad".
        Physics.gravity = Vector3.zero;
        menu.next();
        Engine.Step(0.02f);
        Assert.Equal("8", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal(new Vector3(0, -20, 0), Physics.gravity);
        Assert.Equal("levelLoad", Application.loadedLevelName);

        // From level 20, next goes to "level100" rather than to a level 21.
        PlayerPrefs.SetString("gotoLevel", "20");
        ezButtonsInGame last = Make<ezButtonsInGame>();
        Engine.Step(0.02f);
        last.next();
        Engine.Step(0.02f);
        Assert.Equal("level100", Application.loadedLevelName);

        PlayerPrefs.SetString("gotoLevel", "3");
        // "elsewhere" is loaded first so the switch made by menu, between 0.4 and 0.6 s later, can
        // be seen.
        Application.LoadLevel("elsewhere");
        Engine.Step(0.02f);
        ezButtonsInGame paused = Make<ezButtonsInGame>();
        Engine.Step(0.02f);
        Time.timeScale = 0;
        paused.menu();
        Engine.Run(0.4f);
        Assert.Equal("elsewhere", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("level100", Application.loadedLevelName);

        ezButtonsInGame quit = Make<ezButtonsInGame>();
        Engine.Step(0.02f);
        Time.timeScale = 0;
        quit.mainMenu();
        Engine.Step(0.02f);
        Assert.Equal("levelSelect", Application.loadedLevelName);
        // mainMenu loads "levelSelect" on the next step and sets timeScale back to 1.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ClearAllWipesSavedProgressOnlyWhileItsFlagIsSet()
    {
        PlayerPrefs.SetInt("complete1", 1);
        clearAll wipe = Make<clearAll>();
        // While clearAllWarning is false a step keeps saved progress; once it is set, the next
        // step wipes it.
        Engine.Step(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("complete1"));
        wipe.clearAllWarning = true;
        Engine.Step(0.02f);
        Assert.Equal(0, PlayerPrefs.GetInt("complete1"));
    }
}
