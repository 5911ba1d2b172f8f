/*
 * Drives one numbered level-select button. Start reads saved progress from PlayerPrefs to decide
 * whether the level is unlocked and how many star icons to show. Then levelButton stores the
 * chosen level, cutscene and background and loads the levelLoad scene. Unlocking depends on the
 * "complete" flag of the previous level, and levelButton does nothing until Start has set unlokced
 * to 1.
 */
using System;
using Boo.Lang.Runtime;
[Serializable]
public class av : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextMesh scoreGUI;
    public UnityEngine.TextMesh levelGUI;
    public int blueDScore;
    public int stageHigh;
    public UnityEngine.GameObject buttonArt;
    public string gotoLevel;
    public int lastLevel;
    public int requirement;
    public int jigTotal;
    public bool complete;
    public int unlokced;
    public UnityEngine.GameObject lockart;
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
    public av()
    {
        this.bg = 1;
    }

    public virtual void Start()
    {
        // Stars begin hidden, so a saved count outside 1 to 3 leaves all three off.
        this.star1.renderer.enabled = false;
        this.star2.renderer.enabled = false;
        this.star3.renderer.enabled = false;
        // Writing "complete0" as 1 on every Start means level 1, whose previous level is 0, always
        // counts as unlocked.
        UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("complete", (object)0), 1);
        this.level = this.gotoLevel;
        var levelText = this.level;
        // gotoLevel must hold an integer string, or int.Parse throws a FormatException.
        var levelNumber = int.Parse(levelText);
        // For example, gotoLevel "5" normally checks key "complete4". With ignoreLock set,
        // lastLevel keeps its inspector value, so the button can depend on any level's flag.
        if (!this.ignoreLock) this.lastLevel = levelNumber - 1;
        this.starCount = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("starCount", this.level));
        // A missing key falls back to whatever stageHigh already holds.
        this.stageHigh = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("levelhigh", this.level), this.stageHigh);
        this.levelGUI.text = RuntimeServices.op_Addition(string.Empty, this.level);
        this.unlokced = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("complete", (object)this.lastLevel));
        // The lock art hides only for a flag of exactly 1, and a missing key reads as 0.
        if (this.unlokced == 1) this.lockart.renderer.enabled = false;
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
        // Presses are ignored while locked; the three keys are written just before the levelLoad
        // scene is loaded.
        if (this.unlokced == 1)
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
