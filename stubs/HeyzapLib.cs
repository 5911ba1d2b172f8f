// Stands in for the Heyzap ad, achievement and leaderboard service: a plain stand-in that records each call and writes it to the console.
using System;
using System.Collections.Generic;

public static class HeyzapLib
{
    /// <summary>Each call in order, such as "unlockAchievement hHr".</summary>
    public static readonly List<string> calls = new List<string>();

    static void Record(string call)
    {
        calls.Add(call);
        Console.WriteLine("HeyzapLib: " + call);
    }

    public static void showInterstitialAd() { Record("showInterstitialAd"); }
    public static void unlockAchievement(string id) { Record("unlockAchievement " + id); }
    public static void showLeaderboards() { Record("showLeaderboards"); }
    public static void showAchievements() { Record("showAchievements"); }
    public static void checkin() { Record("checkin"); }
    public static void submitScore(string score, string displayScore, string leaderboardId) { Record("submitScore " + score + " " + displayScore + " " + leaderboardId); }
}
