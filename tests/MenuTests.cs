using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void LevelButtonUnlocksAfterThePreviousLevelAndLoadsIt()
    {
        av button = Make<av>();
        button.gotoLevel = "2";
        button.cutscene = 1;
        Engine.Step(0.02f);
        Assert.True(button.lockart.renderer.enabled);
        button.gameObject.SendMessage("levelButton");
        Engine.Step(0.02f);
        Assert.Equal(string.Empty, Application.loadedLevelName);

        PlayerPrefs.SetInt("complete1", 1);
        PlayerPrefs.SetInt("starCount2", 2);
        Engine.Scene("levelSelect", () => { Make<av>().gotoLevel = "2"; });
        Application.LoadLevel("levelSelect");
        Engine.Step(0.02f);
        Engine.Step(0.02f);
        av reloaded = (av)GameObject.Find("thing").GetComponent(typeof(av));
        Assert.False(reloaded.lockart.renderer.enabled);
        Assert.Equal("2", reloaded.levelGUI.text);
        Assert.True(reloaded.star2.renderer.enabled && !reloaded.star3.renderer.enabled);
        reloaded.bg = 2;
        reloaded.gameObject.SendMessage("levelButton");
        Engine.Step(0.02f);
        Assert.Equal("levelLoad", Application.loadedLevelName);
        Assert.Equal("2", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("cutscene"));
        Assert.Equal(2, PlayerPrefs.GetInt("background"));
    }
}
