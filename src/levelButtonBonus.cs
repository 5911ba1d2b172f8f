/*
 * Drives a bonus-level button on the level-select screen. Start reads unlock, treasure and star
 * state from PlayerPrefs and chooses which lock, glow, treasure and star art shows. Then
 * levelButton stores the level, cutscene and background and loads the levelLoad scene. Unlocking
 * depends on key "bonus" plus bonusNumber rather than on a previous level's completion flag.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class levelButtonBonus : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextMesh scoreGUI;
    public UnityEngine.TextMesh levelGUI;
    public int blueDScore;
    public int stageHigh;
    public UnityEngine.GameObject buttonArt;
    public string gotoLevel;
    public int jigTotal;
    public bool complete;
    public int unlocked;
    public UnityEngine.GameObject lockart;
    public int TreasureUnlocked;
    public string level;
    public int bg;
    public int cutscene;
    public UnityEngine.GameObject levelControlScript;
    public UnityEngine.GameObject ParentButton;
    public UnityEngine.GameObject star1;
    public UnityEngine.GameObject star2;
    public UnityEngine.GameObject star3;
    public int starCount;
    public bool ignoreLock;
    public UnityEngine.GameObject treasure;
    public UnityEngine.GameObject glow;
    public int bonusNumber;
    public int treasureNumber;
    public int bonusGotten;
    public levelButtonBonus()
    {
        this.bg = 1;
    }

    public virtual void Start()
    {
        // For example, bonusNumber 3 gives treasureNumber 103, so the unlock flag is read from
        // "bonus3" and the treasure flag from "bonus103".
        this.treasureNumber = this.bonusNumber + 100;
        // All optional art starts hidden, and only the branches below reveal it.
        this.star1.renderer.enabled = false;
        this.star2.renderer.enabled = false;
        this.star3.renderer.enabled = false;
        this.treasure.renderer.enabled = false;
        this.glow.renderer.enabled = false;
        this.level = this.gotoLevel;
        this.starCount = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("starCount", this.level));
        this.stageHigh = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("levelhigh", this.level), this.stageHigh);
        // The label stays "?" unless both the bonus and its treasure are unlocked, in which case
        // it is cleared.
        this.levelGUI.text = "?";
        this.unlocked = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("bonus", (object)this.bonusNumber));
        this.TreasureUnlocked = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("bonus", (object)this.treasureNumber));
        if (this.unlocked == 1)
        {
            this.lockart.renderer.enabled = false;
            this.glow.renderer.enabled = true;
            // Treasure state shows only for an unlocked bonus, so a treasure flag on its own
            // changes nothing.
            if (this.TreasureUnlocked == 1)
            {
                this.treasure.renderer.enabled = true;
                this.levelGUI.text = string.Empty;
            }
        }

        // Star counts other than 1, 2 or 3 leave all stars hidden.
        if (this.starCount == 1) this.star1.renderer.enabled = true;
        if (this.starCount == 2)
        {
            this.star1.renderer.enabled = true;
            this.star2.renderer.enabled = true;
        }

        if (this.starCount == 3)
        {
            this.star1.renderer.enabled = true;
            this.star2.renderer.enabled = true;
            this.star3.renderer.enabled = true;
        }
    }

    public virtual void levelButton()
    {
        // Presses on a locked bonus are ignored; an unlocked one writes the same three keys as a
        // normal level button before loading.
        if (this.unlocked == 1)
        {
            UnityEngine.PlayerPrefs.SetString("gotoLevel", this.gotoLevel);
            UnityEngine.PlayerPrefs.SetInt("cutscene", this.cutscene);
            UnityEngine.PlayerPrefs.SetInt("background", this.bg);
            UnityEngine.Application.LoadLevel("levelLoad");
        }
    }

    public virtual void Main()
    {
    }
}
