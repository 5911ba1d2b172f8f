/*
 * Tracks one player object's health, score, multiplier and saved per-level records, and drives the
 * in-game and end-of-level HUD. Awake and Start load PlayerPrefs values keyed by the level string,
 * then a once-per-second repeating invoke adds the multiplier to the score. Pickup calls to
 * itemRecycle or itemTrash add points, and every third recycle raises the multiplier. ApplyDamage
 * and OnDeath lead to death, which stops the timers and opens the game-over menu. beatLevel
 * instead runs a tally in which CountdownEnd drains health into a bonus before afterCountDown and
 * saveGame write the final records.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scoreKeeper : MonoBehaviour
{
    /// <summary>
    /// Read from the gotoLevel preference and appended to the levelhigh, starCount and complete
    /// keys, so each level keeps its own saved records.
    /// </summary>
    public string level;

    public int health = 100;

    public int healthEnding;

    public int score;

    public TextMesh scoreTEXT;

    public TextMesh scoreTEXT2;

    public int recScore;

    public TextMesh recScoreText;

    public int highscore;

    public TextMesh highScoreTEXT;

    public int stageHigh;

    public TextMesh stageHighTEXT;

    public TextMesh stageHighTEXT2;

    /// <summary>
    /// Recycle total across runs, stored under the exp key and written back on every itemRecycle.
    /// </summary>
    public int LifeTimeCollect = 1;

    public TextMesh LifeTimeCollectTEXT;

    public GameObject mult_popup;

    public TextMesh multipopupText;

    /// <summary>
    /// Added to the score each second by scoreTime and used as the factor on item and bonus points;
    /// it starts at 1 and rises by one on every third recycle.
    /// </summary>
    public int multiplier = 1;

    public TextMesh multiText;

    public GameObject multi1;

    public GameObject multi2;

    public GameObject multi3;

    public int scoreEnd;

    public TextMesh scoreEndTEXT;

    public int healthBonus;

    public TextMesh healthBonusTEXT;

    public int finalScore;

    public TextMesh finalScoreTEXT;

    public ParticleSystem healthStarParts;

    public ParticleSystem finalStarParts;

    public GameObject gameOverMenu;

    public GameObject controls;

    public int starHealth;

    public GameObject buttonsEnd;

    public GameObject newHigh;

    public GameObject survivalStuff;

    public Transform HealthBar;

    /// <summary>
    /// Divisor for the bar width: with maxBar 0.3 and health 40, the bar's x scale becomes 0.3 * 40
    /// / 100 = 0.12.
    /// </summary>
    private float MaxHealth = 100f;

    public float maxBar = 0.3f;

    public GameObject deathExplosion;

    public GameObject star3render;

    public GameObject star2render;

    public GameObject star1render;

    public int starCount;

    public int starCountHigh;

    public GameObject trail;

    public GameObject partsDeathGuy;

    public GameObject damageFlash;

    /// <summary>
    /// Gates ApplyDamage and OnDeath; ApplyDamage clears it for 0.1 s after each hit, so hits in
    /// that window do no damage.
    /// </summary>
    public bool takeDamage;

    public int bg = 1;

    public GameObject background;

    public bool isHighMode;

    public GameObject gameOverTEXT;

    public GameObject mainHud;

    public GameObject endHud;

    public bool levelComplete;

    public TextMesh bonusTEXT;

    public bool beatLevelSwitch;

    public bool enterLevelSwitch;

    public AudioSource countSound;

    public AudioSource totalSound;

    public AudioSource trashSound;

    public AudioSource recycleSound;

    public AudioSource beatLevelSound;

    public AudioSource diedSound;

    public AudioSource takeDamageSound;

    public AudioSource breakIce;

    public AudioSource legendSound;

    public GameObject damageParticle;

    public string thisLevel;

    public int checkPointSave;

    public GameObject fader;

    public GameObject legendPopUp;

    public ParticleSystem distress;

    public ParticleSystem bottomsmoke;

    public PlatformController controller;

    public GameObject playerArt;

    private Transform thisTransform;

    public int addto = 2;

    public GameObject target;

    public virtual void Awake()
    {
        bg = PlayerPrefs.GetInt("background");
        // A value of 2 shows the alternate background and sets high mode, which makes endingStuff
        // show the survival score panel.
        if (bg == 2)
        {
            background.gameObject.SetActive(value: true);
            isHighMode = true;
        }
        level = PlayerPrefs.GetString("gotoLevel");
        LifeTimeCollect = PlayerPrefs.GetInt("exp");
        LifeTimeCollectTEXT.text = string.Empty + LifeTimeCollect;
        // Colours the bar from its current scale, before any damage has resized it.
        healthColor();
        starCountHigh = PlayerPrefs.GetInt("starCount" + level);
    }

    public virtual void Start()
    {
        multiText.text = string.Empty + multiplier;
        damageFlash.renderer.enabled = false;
        thisLevel = "stage" + level;
        checkPointSave = PlayerPrefs.GetInt("checkPointSave");
        // Falls back to the inspector value of stageHigh when the key has never been saved.
        stageHigh = PlayerPrefs.GetInt("levelhigh" + level, stageHigh);
        stageHighTEXT.text = "High " + stageHigh;
        // First tick comes after one second, then one per second until death or beatLevel cancels
        // it by name.
        InvokeRepeating("scoreTime", 1, 1);
    }

    public virtual void scoreTime()
    {
        score += multiplier;
        scoreTEXT.text = string.Empty + score;
    }

    /// <summary>
    /// Moves the object to the scene object named spawnPoint for flag 0 or checkPoint for flag 1;
    /// any other flag leaves the position unchanged.
    /// </summary>
    public virtual void levelSpawn()
    {
        GameObject gameObject = GameObject.Find("spawnPoint");
        GameObject gameObject2 = GameObject.Find("checkPoint");
        if (checkPointSave == 0)
        {
            base.transform.position = gameObject.transform.position;
        }
        if (checkPointSave == 1)
        {
            base.transform.position = gameObject2.transform.position;
        }
    }

    /// <summary>
    /// Coroutine, so it must be started with StartCoroutine; the hit block runs only while
    /// takeDamage is set.
    /// </summary>
    public virtual IEnumerator ApplyDamage(int damage)
    {
        if (takeDamage)
        {
            health -= damage;
            takeDamageSound.Play();
            damageFlash.renderer.enabled = true;
            yield return new WaitForSeconds(0.1f);
            damageFlash.renderer.enabled = false;
            // Negative health skips the resize here, and the branch below then sets the width to
            // zero.
            if (health >= 0)
            {
                Vector3 localScale = HealthBar.transform.localScale;
                localScale.x = maxBar * ((float)health / MaxHealth);
                HealthBar.transform.localScale = localScale;
            }
            takeDamage = false;
            healthColor();
            yield return new WaitForSeconds(0.1f);
            takeDamage = true;
        }
        // Checked even when the hit was ignored, so a call at zero or less health still leads to
        // death.
        if (health <= 0)
        {
            Vector3 localScale = HealthBar.transform.localScale;
            localScale.x = 0f;
            HealthBar.transform.localScale = localScale;
            death();
        }
    }

    /// <summary>
    /// Instant death, ignored while takeDamage is false.
    /// </summary>
    public virtual void OnDeath()
    {
        if (takeDamage)
        {
            death();
        }
    }

    public virtual IEnumerator legendStuff()
    {
        legendPopUp.gameObject.SetActive(value: true);
        legendSound.Play();
        yield return new WaitForSeconds(4f);
        legendPopUp.gameObject.SetActive(value: false);
    }

    public virtual void Present()
    {
        recycleSound.Play();
    }

    public virtual void PresentnotCollected()
    {
        recycleSound.Play();
    }

    /// <summary>
    /// With multiplier 2 a recycle adds 200 points. multiScore runs after recScore is incremented,
    /// so the new count picks the icons.
    /// </summary>
    public virtual void itemRecycle()
    {
        recycleSound.Play();
        recScore++;
        score += 100 * multiplier;
        scoreTEXT.text = string.Empty + score;
        recScoreText.text = "x " + recScore;
        multiScore();
        LifeTimeCollect++;
        LifeTimeCollectTEXT.text = string.Empty + LifeTimeCollect;
        PlayerPrefs.SetInt("exp", LifeTimeCollect);
        // A new stage record is saved as soon as the running score passes it, not only at the end.
        if (score > stageHigh)
        {
            stageHigh = score;
            PlayerPrefs.SetInt("levelhigh" + level, stageHigh);
            stageHighTEXT.text = "high  " + stageHigh;
        }
    }

    /// <summary>
    /// Remainders 1, 2 and 0 light one, two or three icons. At 0 (recycles 3, 6, 9 and so on) the
    /// multiplier rises, so the third recycle takes it from 1 to 2.
    /// </summary>
    public virtual void multiScore()
    {
        if (recScore % 3 == 1)
        {
            show1();
        }
        if (recScore % 3 == 2)
        {
            show2();
        }
        if (recScore % 3 == 0)
        {
            show3();
            multiplier++;
            StartCoroutine_Auto(multiPopup());
        }
    }

    /// <summary>
    /// Shows the new multiplier on the HUD and popup, plays the popup's three named iTween events,
    /// and hides it after 1.8 s.
    /// </summary>
    public virtual IEnumerator multiPopup()
    {
        mult_popup.SetActiveRecursively(state: true);
        multiText.text = string.Empty + multiplier;
        multipopupText.text = "Score x" + multiplier;
        iTweenEvent.GetEvent(mult_popup, "rotateIn").Play();
        iTweenEvent.GetEvent(mult_popup, "scaleIn").Play();
        iTweenEvent.GetEvent(mult_popup, "scaleOut").Play();
        yield return new WaitForSeconds(1.8f);
        mult_popup.SetActiveRecursively(state: false);
    }

    /// <summary>
    /// show0 to show3 light none, one, two or all three multiplier icons by toggling their
    /// renderers.
    /// </summary>
    public virtual void show0()
    {
        multi1.gameObject.renderer.active = false;
        multi2.gameObject.renderer.active = false;
        multi3.gameObject.renderer.active = false;
    }

    public virtual void show1()
    {
        multi1.gameObject.renderer.active = true;
        multi2.gameObject.renderer.active = false;
        multi3.gameObject.renderer.active = false;
    }

    public virtual void show2()
    {
        multi1.gameObject.renderer.active = true;
        multi2.gameObject.renderer.active = true;
        multi3.gameObject.renderer.active = false;
    }

    public virtual void show3()
    {
        multi1.gameObject.renderer.active = true;
        multi2.gameObject.renderer.active = true;
        multi3.gameObject.renderer.active = true;
    }

    /// <summary>
    /// Trash is worth 25 points times the multiplier, a quarter of a recycle, and does not count
    /// toward the multiplier.
    /// </summary>
    public virtual void itemTrash()
    {
        trashSound.Play();
        score += 25 * multiplier;
        scoreTEXT.text = string.Empty + score;
        if (score > stageHigh)
        {
            stageHigh = score;
            PlayerPrefs.SetInt("levelhigh" + level, stageHigh);
            stageHighTEXT.text = "high  " + stageHigh;
        }
    }

    /// <summary>
    /// Repeating tick started by beatLevel. Each tick sizes the bar for current health, removes one
    /// point and adds 5 * multiplier to healthBonus. With health 40 and multiplier 2, after 40
    /// ticks health is 0 and the bonus 400. The next tick sees 0, cancels the repeat, starts
    /// afterCountDown and still runs the rest of its body once, leaving the bonus at 410.
    /// </summary>
    public virtual void CountdownEnd()
    {
        if (health == 0)
        {
            CancelInvoke("CountdownEnd");
            StartCoroutine_Auto(afterCountDown());
        }
        countSound.Play();
        healthStarParts.Play();
        Vector3 localScale = HealthBar.transform.localScale;
        localScale.x = maxBar * ((float)health / MaxHealth);
        HealthBar.transform.localScale = localScale;
        health--;
        healthBonus += 5 * multiplier;
        healthBonusTEXT.text = string.Empty + healthBonus;
    }

    /// <summary>
    /// finalScore first holds health * 5 * multiplier, so the saveGame call below compares that
    /// value with the record; afterCountDown later replaces it with score + healthBonus and saves
    /// again.
    /// </summary>
    public virtual IEnumerator beatLevel()
    {
        int newHealth = health * 5 * multiplier;
        finalScore = newHealth;
        PlayerPrefs.SetInt("complete" + level, 1);
        // Thresholds are above 0 for one star, above 50 for two and above 95 for three; 60 gives
        // two.
        if (starHealth > 0)
        {
            starCount = 1;
        }
        if (starHealth > 50)
        {
            starCount = 2;
        }
        if (starHealth > 95)
        {
            starCount = 3;
        }
        saveGame();
        mult_popup.SetActiveRecursively(state: true);
        multiText.text = string.Empty + multiplier;
        multipopupText.text = "Score x" + multiplier;
        iTweenEvent.GetEvent(mult_popup, "scaleIn").Play();
        controls.SetActiveRecursively(state: false);
        endHud.SetActiveRecursively(state: true);
        // Stopping the per-second score keeps scoreEnd, captured below, fixed during the tally.
        CancelInvoke("scoreTime");
        CancelInvoke("countdown");
        GameObject gameObject = GameObject.Find("gameMusic");
        if ((bool)gameObject)
        {
            gameObject.gameObject.active = false;
        }
        beatLevelSound.Play();
        StartCoroutine_Auto(healthStars());
        trail.SetActiveRecursively(state: false);
        scoreEnd = score;
        scoreEndTEXT.text = string.Empty + scoreEnd;
        yield return new WaitForSeconds(1f);
        // The health drain starts 0.5 s after this, at 0.03 s per tick.
        InvokeRepeating("CountdownEnd", 0.5f, 0.03f);
    }

    /// <summary>
    /// Copies health before CountdownEnd drains it, then reveals each earned star at 1.5, 2.5 and
    /// 3.5 s.
    /// </summary>
    public virtual IEnumerator healthStars()
    {
        starHealth = health;
        yield return new WaitForSeconds(1.5f);
        if (starHealth > 0)
        {
            starCount = 1;
            star1render.SetActiveRecursively(state: true);
        }
        yield return new WaitForSeconds(1f);
        if (starHealth > 50)
        {
            starCount = 2;
            star2render.SetActiveRecursively(state: true);
        }
        yield return new WaitForSeconds(1f);
        if (starHealth > 95)
        {
            starCount = 3;
            star3render.SetActiveRecursively(state: true);
        }
    }

    public virtual IEnumerator afterCountDown()
    {
        healthStarParts.Stop();
        totalSound.Play();
        yield return new WaitForSeconds(0.5f);
        iTweenEvent.GetEvent(buttonsEnd, "in").Play();
        totalSound.Play();
        finalStarParts.Play();
        // Final result is the run score plus the bonus built up by CountdownEnd.
        finalScore = score + healthBonus;
        finalScoreTEXT.text = string.Empty + finalScore;
        saveGame();
    }

    /// <summary>
    /// Writes a stage record only when finalScore beats it; level "1" skips the newHigh banner. The
    /// star record is kept separately and only ever rises.
    /// </summary>
    public virtual void saveGame()
    {
        if (finalScore > stageHigh)
        {
            stageHigh = finalScore;
            PlayerPrefs.SetInt("levelhigh" + level, stageHigh);
            stageHighTEXT.text = "New High Score";
            if (level != "1")
            {
                newHigh.SetActive(value: true);
            }
            totalSound.Play();
        }
        if (starCount > starCountHigh)
        {
            starCountHigh = starCount;
            PlayerPrefs.SetInt("starCount" + level, starCountHigh);
        }
    }

    public virtual void saveStuff()
    {
    }

    /// <summary>
    /// Order: the controller is told first, score and music stop, the explosion spawns at this
    /// object's position, the game-over UI opens, and only then is this object with its children
    /// deactivated.
    /// </summary>
    public virtual void death()
    {
        controller.OnDeath();
        CancelInvoke("scoreTime");
        CancelInvoke("countdown");
        GameObject gameObject = GameObject.Find("gameMusic");
        if ((bool)gameObject)
        {
            gameObject.gameObject.active = false;
        }
        diedSound.Play();
        UnityEngine.Object.Instantiate(deathExplosion, base.transform.position, Quaternion.identity);
        endingStuff();
        base.gameObject.SetActiveRecursively(state: false);
    }

    /// <summary>
    /// In high mode the survival panel shows the run score. A score equal to the record also counts
    /// as new, is saved, and is submitted to the leaderboard as text.
    /// </summary>
    public virtual void endingStuff()
    {
        gameOverMenu.SetActiveRecursively(state: true);
        controls.SetActiveRecursively(state: false);
        if (isHighMode)
        {
            survivalStuff.SetActive(value: true);
            scoreTEXT2.text = "Your Score:  " + score;
            stageHighTEXT2.text = "Your Best Score:  " + stageHigh;
            if (score >= stageHigh)
            {
                stageHigh = score;
                PlayerPrefs.SetInt("levelhigh" + level, stageHigh);
                stageHighTEXT2.text = "New High Score!";
                HeyzapLib.submitScore(stageHigh + string.Empty, stageHigh + " points", "YOUR_LEADERBOARD_ID");
            }
        }
    }

    /// <summary>
    /// Colours by the bar's current x scale: 0.6 or more is green, 0.5 or less yellow, and 0.3 or
    /// less red with distress particles. Between 0.5 and 0.6 the colour is left as it was.
    /// </summary>
    public virtual void healthColor()
    {
        if (!(HealthBar.transform.localScale.x < 0.6f))
        {
            HealthBar.transform.renderer.material.color = Color.green;
        }
        if (!(HealthBar.transform.localScale.x > 0.5f))
        {
            HealthBar.transform.renderer.material.color = Color.yellow;
        }
        if (!(HealthBar.transform.localScale.x > 0.3f))
        {
            distress.Play();
            HealthBar.transform.renderer.material.color = Color.red;
        }
    }

    public virtual void makeGreenSmoke()
    {
        bottomsmoke.Play();
    }

    public virtual void stopGreenSmoke()
    {
        bottomsmoke.Stop();
    }

    /// <summary>
    /// Hides all multiplier icons and the popup.
    /// </summary>
    public virtual void Main()
    {
        show0();
        mult_popup.SetActiveRecursively(state: false);
    }
}
