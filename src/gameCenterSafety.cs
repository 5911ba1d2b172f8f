/*
 * Pushes saved bonus progress to HeyzapLib achievements and gives buttons access to its
 * leaderboard, achievement and check-in screens. Start waits 5.5 seconds in total, then reads six
 * bonus flags from PlayerPrefs and unlocks each achievement whose flag is exactly 1.
 */
using System;
using System.Collections;
[Serializable]
public class gameCenterSafety : UnityEngine.MonoBehaviour
{
    public int bonus101;
    public int bonus102;
    public int bonus103;
    public int bonus104;
    public int bonus105;
    public int bonus106;
    public int LifeTimeCollect;
    public gameCenterSafety()
    {
        this.LifeTimeCollect = 1;
    }

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(4.5f);
        yield return new UnityEngine.WaitForSeconds(1);
        // GetInt returns 0 for missing keys, so bonuses never reached unlock nothing. For
        // bonusNumber 1, key bonus101 matches levelButtonBonus's treasureNumber (1 + 100).
        this.bonus101 = UnityEngine.PlayerPrefs.GetInt("bonus101");
        this.bonus102 = UnityEngine.PlayerPrefs.GetInt("bonus102");
        this.bonus103 = UnityEngine.PlayerPrefs.GetInt("bonus103");
        this.bonus104 = UnityEngine.PlayerPrefs.GetInt("bonus104");
        this.bonus105 = UnityEngine.PlayerPrefs.GetInt("bonus105");
        this.bonus106 = UnityEngine.PlayerPrefs.GetInt("bonus106");
        if (this.bonus101 == 1) HeyzapLib.unlockAchievement("hHr");
        if (this.bonus102 == 1) HeyzapLib.unlockAchievement("hH7");
        if (this.bonus103 == 1) HeyzapLib.unlockAchievement("hHc");
        if (this.bonus104 == 1) HeyzapLib.unlockAchievement("hHK");
        if (this.bonus105 == 1) HeyzapLib.unlockAchievement("hH2");
        if (this.bonus106 == 1) HeyzapLib.unlockAchievement("hHM");
    }

    public virtual void GClead()
    {
        HeyzapLib.showLeaderboards();
    }

    public virtual void GCach()
    {
        HeyzapLib.showAchievements();
    }

    public virtual void checkin()
    {
        HeyzapLib.checkin();
    }

    public virtual void Main()
    {
        // Main replaces the constructor's default of 1 with the saved exp value, or 0 if none is
        // saved.
        this.LifeTimeCollect = UnityEngine.PlayerPrefs.GetInt("exp");
    }
}
