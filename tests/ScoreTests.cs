/*
 * Exercises scoreKeeper with its trigger components and scoreSaver, driving them through Engine
 * frames, SendMessage calls and trigger enters. Each test checks fields, UI texts, PlayerPrefs
 * keys and the HeyzapLib call log. PlayerPrefs are seeded before the keeper is created, because
 * values such as gotoLevel, exp, checkPointSave and background are expected to be read when it
 * starts. Delays are checked by running the engine just short of a deadline and then just past it.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : Scene
{
    [Fact]
    public void PassiveScoreThenRecyclingRaisesTheMultiplierAndSavesHighs()
    {
        PlayerPrefs.SetString("gotoLevel", "4");
        PlayerPrefs.SetInt("exp", 10);
        scoreKeeper keeper = Keeper();
        // After 3.5 seconds the passive score shows 3, before any item has been handled.
        Engine.Run(3.5f);
        Assert.Equal("3", keeper.scoreTEXT.text);

        // Three recycles take the score from 3 to 303, which means 100 points each while the
        // multiplier is still 1; the third recycle raises the multiplier to 2 and opens the popup.
        keeper.SendMessage("itemRecycle");
        keeper.SendMessage("itemRecycle");
        keeper.SendMessage("itemRecycle");
        Assert.Equal(303, keeper.score);
        Assert.Equal("2", keeper.multiText.text);
        Assert.True(keeper.mult_popup.active);
        Assert.Equal("Score x2", keeper.multipopupText.text);
        // The fourth recycle plus one trash add 250 more (303 to 553), so the level high, the exp
        // total (10 to 14) and the recycle counter "x 4" all reflect the whole sequence.
        keeper.SendMessage("itemRecycle");
        keeper.SendMessage("itemTrash");
        Assert.Equal(553, keeper.score);
        Assert.Equal(553, PlayerPrefs.GetInt("levelhigh4"));
        Assert.Equal("high  553", keeper.stageHighTEXT.text);
        Assert.Equal(14, PlayerPrefs.GetInt("exp"));
        Assert.Equal("x 4", keeper.recScoreText.text);
        // Two more seconds is enough for the multiplier popup to close again.
        Engine.Run(2f);
        Assert.False(keeper.mult_popup.active);
    }

    [Fact]
    public void SavedHighAboveTheScoreIsKept()
    {
        PlayerPrefs.SetString("gotoLevel", "4");
        // The stored 1000 exceeds anything this run reaches, so the recycle must leave the saved
        // high untouched.
        PlayerPrefs.SetInt("levelhigh4", 1000);
        scoreKeeper keeper = Keeper();
        Engine.Step(0.02f);
        Assert.Equal("High 1000", keeper.stageHighTEXT.text);
        keeper.SendMessage("itemRecycle");
        Assert.Equal(1000, PlayerPrefs.GetInt("levelhigh4"));
    }

    [Fact]
    public void StartTriggerSpawnsAtTheCheckpointOnlyWhenOneIsSaved()
    {
        // The saved flag is copied into keeper.checkPointSave, and the test later clears the field
        // directly to switch spawn targets.
        PlayerPrefs.SetInt("checkPointSave", 1);
        scoreKeeper keeper = Keeper();
        new GameObject("spawnPoint").transform.position = new Vector3(5, 5, 0);
        new GameObject("checkPoint").transform.position = new Vector3(90, 9, 0);
        GameObject start = new GameObject("start");
        start.AddComponent<startTrigger>();
        // One frame runs before the enter so the trigger's start-up has already happened.
        Engine.Step(0.02f);
        Engine.Enter(start, keeper.gameObject);
        Assert.Equal(new Vector3(90, 9, 0), keeper.transform.position);
        keeper.checkPointSave = 0;
        Engine.Enter(start, keeper.gameObject);
        Assert.Equal(new Vector3(5, 5, 0), keeper.transform.position);

        // The smoke trigger starts the keeper's bottomsmoke on enter and stops it on exit.
        GameObject smoke = new GameObject("smoke");
        smoke.AddComponent<smokemaker>();
        Engine.Enter(smoke, keeper.gameObject);
        Assert.True(keeper.bottomsmoke.isPlaying);
        Engine.Exit(smoke, keeper.gameObject);
        Assert.False(keeper.bottomsmoke.isPlaying);
    }

    [Fact]
    public void DamageShrinksTheBarAndIgnoresHitsForAMoment()
    {
        scoreKeeper keeper = Keeper();
        keeper.takeDamage = true;
        Engine.Step(1f / 60);
        Assert.Equal(Color.green, keeper.HealthBar.renderer.material.color);
        // The second hit of 40 lands 0.15 s after the first and is expected to be ignored, so
        // health ends at 60, not 20. A bar width of 0.18 at 60 health matches 0.003 per point, and
        // at that level the bar turns red and distress plays.
        keeper.gameObject.SendMessage("ApplyDamage", 40, SendMessageOptions.RequireReceiver);
        Engine.Run(0.15f);
        keeper.gameObject.SendMessage("ApplyDamage", 40, SendMessageOptions.RequireReceiver);
        Engine.Run(0.2f);
        Assert.Equal(60, keeper.health);
        Assert.Equal(0.18f, keeper.HealthBar.localScale.x, 4);
        Assert.Equal(Color.red, keeper.HealthBar.renderer.material.color);
        Assert.True(keeper.distress.isPlaying);
        Assert.True(keeper.gameObject.active);
    }

    [Fact]
    public void DeathShowsTheGameOverMenuAndSubmitsTheSurvivalScore()
    {
        PlayerPrefs.SetInt("background", 2);
        scoreKeeper keeper = Keeper();
        keeper.takeDamage = true;
        keeper.gameOverMenu.SetActive(false);
        Engine.Step(1f / 60);
        // speed1 gives the controller a non-zero speed, so the later howFast of 0 shows that death
        // stopped it.
        keeper.controller.speed1();
        keeper.score = 40;
        // 120 damage is more than the starting health, so this single hit kills. The death shows
        // the menu, hides the controls and the player, zeroes the bar and submits the score of 40
        // once.
        keeper.gameObject.SendMessage("ApplyDamage", 120, SendMessageOptions.RequireReceiver);
        Engine.Run(0.3f);
        Assert.True(keeper.gameOverMenu.active);
        Assert.False(keeper.controls.active);
        Assert.False(keeper.gameObject.active);
        Assert.Equal(0, keeper.controller.howFast);
        Assert.Equal(0, keeper.HealthBar.localScale.x);
        Assert.Equal("Your Score:  40", keeper.scoreTEXT2.text);
        Assert.Equal(new[] { "submitScore 40 40 points YOUR_LEADERBOARD_ID" }, HeyzapLib.calls);
    }

    [Fact]
    public void TriggerDeathKillsOnlyAPlayerThatCanTakeDamage()
    {
        scoreKeeper keeper = Keeper();
        GameObject pit = new GameObject("pit");
        pit.AddComponent<triggerDeath>();
        Engine.Step(1f / 60);
        // The first enter happens while takeDamage is false and must leave the player alive. The
        // second kills, but unlike an ApplyDamage death it submits nothing.
        Engine.Enter(pit, keeper.gameObject);
        Assert.True(keeper.gameObject.active);
        keeper.takeDamage = true;
        Engine.Enter(pit, keeper.gameObject);
        Assert.False(keeper.gameObject.active);
        Assert.Empty(HeyzapLib.calls);
    }

    [Fact]
    public void LevelEndCountsHealthIntoABonusAndSavesStars()
    {
        PlayerPrefs.SetString("gotoLevel", "6");
        scoreKeeper keeper = Keeper();
        keeper.newHigh.SetActive(false);
        keeper.star1render.SetActive(false);
        GameObject end = new GameObject("end");
        end.AddComponent<endLevel>();
        Engine.Step(1f / 60);
        // 40 health is counted down to -1, which is 41 steps; a final bonus of 205 means 5 points
        // per step. finalScore is 100 + 205 = 305, and score itself stays 100. That total earns
        // one star and a new level high.
        keeper.health = 40;
        keeper.score = 100;
        Engine.Enter(end, keeper.gameObject);
        Assert.Equal(1, PlayerPrefs.GetInt("complete6"));
        Engine.Run(2.5f);
        // Halfway through, the tally is still running.
        Assert.True(keeper.healthBonus < 205);
        Engine.Run(2.5f);
        Assert.Equal(205, keeper.healthBonus);
        Assert.Equal(-1, keeper.health);
        Assert.Equal(305, keeper.finalScore);
        Assert.Equal("305", keeper.finalScoreTEXT.text);
        Assert.Equal(1, keeper.starCount);
        Assert.True(keeper.star1render.active);
        Assert.Equal(1, PlayerPrefs.GetInt("starCount6"));
        Assert.Equal(305, PlayerPrefs.GetInt("levelhigh6"));
        Assert.True(keeper.newHigh.active);
        Assert.Equal(100, keeper.score);
    }

    [Fact]
    public void BeatLevelTriggerAndButtonStartTheTally()
    {
        PlayerPrefs.SetString("gotoLevel", "6");
        scoreKeeper keeper = Keeper();
        GameObject goal = new GameObject("goal");
        goal.AddComponent<beatLevel>();
        Engine.Step(1f / 60);
        // Completion is saved between 1.9 and 2.1 seconds after the goal is entered.
        Engine.Enter(goal, keeper.gameObject);
        Engine.Run(1.9f);
        Assert.Equal(0, PlayerPrefs.GetInt("complete6"));
        Engine.Run(0.2f);
        Assert.Equal(1, PlayerPrefs.GetInt("complete6"));

        // After clearing the prefs, sending endLevel directly saves completion at once. It also
        // hides a joyStick object found in the scene, stops the controller and plays the win
        // sound.
        PlayerPrefs.DeleteAll();
        GameObject joyStick = new GameObject("joyStick");
        keeper.controller.speed2();
        goal.SendMessage("endLevel");
        Assert.False(joyStick.active);
        Assert.Equal(0, keeper.controller.howFast);
        Assert.True(keeper.controller.beatLevelSound.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("complete6"));
    }

    [Fact]
    public void WorldTotalsFromSavedHighsAreSubmittedHalfASecondLater()
    {
        // levelhigh105's 9 ends up in none of the four totals c1 to c4.
        PlayerPrefs.SetInt("levelhigh1", 100);
        PlayerPrefs.SetInt("levelhigh12", 50);
        PlayerPrefs.SetInt("levelhigh21", 7);
        PlayerPrefs.SetInt("levelhigh101", 3);
        PlayerPrefs.SetInt("levelhigh105", 9);
        scoreSaver saver = Make<scoreSaver>();
        // Nothing is submitted at 0.4 s; by 0.6 s all four totals have gone out, in order.
        Engine.Run(0.4f);
        Assert.Empty(HeyzapLib.calls);
        Engine.Run(0.2f);
        Assert.Equal(new[] { 100, 50, 7, 3 }, new[] { saver.c1, saver.c2, saver.c3, saver.c4 });
        Assert.Equal(new[]
        {
            "submitScore 100 100 points YOUR_LEADERBOARD_ID", "submitScore 50 50 points YOUR_LEADERBOARD_ID",
            "submitScore 7 7 points YOUR_LEADERBOARD_ID", "submitScore 3 3 points YOUR_LEADERBOARD_ID",
        }, HeyzapLib.calls);
    }
}
