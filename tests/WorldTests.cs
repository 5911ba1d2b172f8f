/*
 * Drives the remaining world components (bonus items, achievement resends, platform loaders,
 * music, face animation, typed text, button layout, swipe controls and scenery movers) through
 * Engine frames, trigger enters, mouse input and SendMessage. Results are read from PlayerPrefs,
 * the HeyzapLib call log, transforms, textures and sprite or animation state. Several tests create
 * components and set their fields before the first Engine.Step, so those values are in place
 * before the components start.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
    [Fact]
    public void BonusItemIsRememberedAndUnlocksItsAchievement()
    {
        scoreKeeper keeper = Keeper();
        keeper.legendPopUp.SetActive(false);
        bonusItem treasure = Make<bonusItem>();
        treasure.bonusNumber = 103;
        bonusItem plain = Make<bonusItem>();
        plain.bonusNumber = 7;
        Engine.Step(0.02f);
        // Both items record their bonus key, but only number 103 sends an achievement; number 7
        // shows no unlock.
        Engine.Enter(treasure.gameObject, keeper.gameObject);
        Engine.Enter(plain.gameObject, keeper.gameObject);
        Assert.True(keeper.legendPopUp.active);
        Assert.True(keeper.legendSound.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("bonus103"));
        Assert.Equal(1, PlayerPrefs.GetInt("bonus7"));
        Assert.Equal(new[] { "unlockAchievement hHc" }, HeyzapLib.calls);
        // A frame later both collected items have been destroyed, and after four more seconds the
        // legend popup has closed.
        Engine.Step(0.02f);
        Assert.True(treasure == null && plain == null);
        Engine.Run(4f);
        Assert.False(keeper.legendPopUp.active);

        // Made again, number 103 is removed on its first frame because it is already saved, while
        // 104 has no saved key and stays.
        bonusItem again = Make<bonusItem>();
        again.bonusNumber = 103;
        bonusItem other = Make<bonusItem>();
        other.bonusNumber = 104;
        Engine.Step(0.02f);
        Assert.True(again == null);
        Assert.True(other != null);
    }

    [Fact]
    public void AchievementsAreResentAtLaunchAndButtonsReachTheService()
    {
        PlayerPrefs.SetInt("bonus101", 1);
        PlayerPrefs.SetInt("bonus104", 1);
        PlayerPrefs.SetInt("bonus105", 2);
        gameCenterSafety safety = Make<gameCenterSafety>();
        // The resend waits between 5.4 and 5.6 seconds. bonus101 and bonus104, stored as 1, each
        // send an unlock; bonus105, stored as 2, sends none.
        Engine.Run(5.4f);
        Assert.Empty(HeyzapLib.calls);
        Engine.Run(0.2f);
        Assert.Equal(new[] { "unlockAchievement hHr", "unlockAchievement hHK" }, HeyzapLib.calls);
        HeyzapLib.calls.Clear();
        // Each button message maps straight to one service call, in the order sent.
        safety.SendMessage("GClead");
        safety.SendMessage("GCach");
        safety.SendMessage("checkin");
        Assert.Equal(new[] { "showLeaderboards", "showAchievements", "checkin" }, HeyzapLib.calls);
    }

    [Fact]
    public void LoadersDropAPlatformAheadOnlyForThePlayer()
    {
        GameObject platform = new GameObject("platform");
        Loader loader = Make<Loader>("loader");
        loader.transform.position = new Vector3(100, 0, 0);
        loader.platforms = new[] { platform.transform };
        // A non-player object entering the loader spawns nothing.
        Engine.Enter(loader.gameObject, new GameObject("rock"));
        Assert.Null(GameObject.Find("platform(Clone)"));
        // With the loader at x=100, the clone appears at (320, 60), which is an offset of (+220,
        // +60).
        Engine.Enter(loader.gameObject, Player());
        Assert.Equal(new Vector3(320, 60, 0), GameObject.Find("platform(Clone)").transform.position);

        endlessLoader endless = Make<endlessLoader>("endless");
        endless.transform.position = new Vector3(300, 0, 0);
        endless.platforms = new[] { new GameObject("ledge").transform };
        // The endless loader at x=300 places its clone at (450, 50), an offset of (+150, +50). The
        // player is looked up by name here.
        Engine.Enter(endless.gameObject, GameObject.Find("dude"));
        Assert.Equal(new Vector3(450, 50, 0), GameObject.Find("ledge(Clone)").transform.position);
    }

    [Fact]
    public void GameMusicRemovesMenuMusicAndTheRemotePlaysItsSong()
    {
        new GameObject("menuMusic");
        new GameObject("menuMusic2");
        Make<gameMusic>();
        // songNumber 0 is set while no jukeBox exists; this check only covers removal of the two
        // menu music objects.
        Make<jukeBoxRemote>().songNumber = 0;
        Engine.Step(0.02f);
        Assert.Null(GameObject.Find("menuMusic"));
        Assert.Null(GameObject.Find("menuMusic2"));

        jukeBox box = Make<jukeBox>("jukeBox");
        box.song1.Play();
        // A remote with songNumber 2 starts song2 on the jukeBox and stops song1, which was
        // already playing.
        Make<jukeBoxRemote>().songNumber = 2;
        Engine.Step(0.02f);
        Assert.True(box.song2.isPlaying);
        Assert.False(box.song1.isPlaying);
    }

    [Fact]
    public void FaceBlinksFrownsAndGoesOooh()
    {
        faceAnimations face = Make<faceAnimations>();
        // The clips must exist before the first frame so idle can start and shakehead's wrap mode
        // can be set to Once.
        foreach (string clip in new[] { "land", "nodhead", "idle", "shakehead", "sleepstand" })
            face.animationTarget.AddClip(new AnimationClip(), clip);
        Engine.Step(0.02f);
        Assert.True(face.animationTarget.IsPlaying("idle"));
        Assert.Equal(WrapMode.Once, face.animationTarget["shakehead"].wrapMode);
        face.SendMessage("wink");
        Assert.Equal("wink", face.faceSprite.playing);
        // frown changes the sprite and layers shakehead over idle; its sound is expected only
        // after a delay, checked three seconds later.
        face.SendMessage("frown");
        Assert.Equal("frown", face.faceSprite.playing);
        Assert.True(face.animationTarget.IsPlaying("shakehead") && face.animationTarget.IsPlaying("idle"));
        Engine.Run(3f);
        Assert.True(face.frownSound.isPlaying);
        face.SendMessage("oooh");
        Assert.Equal("oooh", face.faceSprite.playing);
        Assert.True(face.animationTarget.IsPlaying("nodhead"));
        Assert.True(face.ooohSound.isPlaying);
    }

    [Fact]
    public void TextIsTypedOneCharacterAtATimeAndRestarts()
    {
        autoText typer = Make<autoText>();
        typer.Text = "Hi";
        typer.additionalLines = new[] { "yo" };
        // A single frame shows the first character. By 0.15 s both characters are shown, and by
        // 0.65 s the extra line is appended after a newline.
        Engine.Step(1f / 60);
        Assert.Equal("H", typer.wordsTEXT.text);
        Engine.Run(0.15f);
        Assert.Equal("Hi", typer.wordsTEXT.text);
        Engine.Run(0.5f);
        Assert.Equal("Hi\nyo", typer.wordsTEXT.text);
        // WriteText clears the text at once and retypes the three characters within 0.35 s.
        typer.WriteText("abc");
        Assert.Equal(string.Empty, typer.wordsTEXT.text);
        Engine.Run(0.35f);
        Assert.Equal("abc", typer.wordsTEXT.text);
    }

    [Fact]
    public void ButtonsAreLaidOutForTheScreenWidthAndSavedOffsets()
    {
        Rect[] insets = { new Rect(300, 10, 50, 50), new Rect(100, 10, 50, 50), new Rect(240, 10, 50, 50) };
        GUITexture[] buttons = new GUITexture[3];
        for (int i = 0; i < 3; i++)
        {
            buttons[i] = Make<buttonresize>().gameObject.AddComponent<GUITexture>();
            buttons[i].pixelInset = insets[i];
        }
        PlayerPrefs.SetInt("padX", 10);
        PlayerPrefs.SetInt("padY", 5);
        buttonResizeRight pad = Make<buttonResizeRight>();
        pad.joystick = true;
        GUITexture padTexture = pad.gameObject.AddComponent<GUITexture>();
        padTexture.pixelInset = new Rect(20, 20, 80, 80);
        Engine.Step(0.02f);
        // On a 1024-wide screen the right-side inset at x=300 moves to x=770 and grows to 125. The
        // one at x=100 moves to x=125 and grows to 110. The one at x=240 is left unchanged.
        Assert.Equal(new Rect(770, 140, 125, 125), buttons[0].pixelInset);
        Assert.Equal(new Rect(125, 140, 110, 110), buttons[1].pixelInset);
        Assert.Equal(insets[2], buttons[2].pixelInset);
        // The pad keeps x=20 plus padX 10 and ends at y=165 with size 100. Its starting centre is
        // then (30+50, 165+50) = (80, 215).
        Assert.Equal(new Rect(30, 165, 100, 100), padTexture.pixelInset);
        Assert.Equal(new Vector2(80, 215), pad.startingScreenCenter);
    }

    [Fact]
    public void SwipesSlideObjectsAndTurnTheControlledObject()
    {
        Transform[] row = { new GameObject("a").transform, new GameObject("b").transform, new GameObject("c").transform };
        Example3DObjects slider = new GameObject("slider").AddComponent<Example3DObjects>();
        slider.obj = row;
        Engine.Step(1f / 60);
        // Before any input the row is spread 57.5 apart, ending at x=0.
        Assert.Equal(new[] { -115f, -57.5f, 0f }, new[] { row[0].position.x, row[1].position.x, row[2].position.x });
        // A 512-pixel drag to the right, then release, and the slide settles with the middle
        // object at x=0.
        Engine.Mouse(100, 300, true);
        Engine.Step(1f / 60);
        Engine.Mouse(612, 300, true);
        Engine.Step(1f / 60);
        Engine.Mouse(612, 300, false);
        Engine.Run(2f);
        Assert.Equal(0f, row[1].position.x, 1);
        Object.Destroy(slider.gameObject);

        GameObject cameraObject = new GameObject("camera");
        cameraObject.tag = "MainCamera";
        cameraObject.AddComponent<Camera>();
        SwipeControl wheel = new GameObject("wheel").AddComponent<SwipeControl>();
        Example3D turner = new GameObject("turner").AddComponent<Example3D>();
        turner.swipeCtrl = new[] { wheel };
        Engine.Run(0.6f);
        // With a main camera present, the turner's first mouse rect covers the whole 1024x768
        // screen after 0.6 s.
        Assert.Equal(new Rect(0, 0, 1024, 768), turner.mouseRect[0]);
        // A 615-pixel drag to the left moves the wheel to value 2. Its y rotation follows
        // smoothValue * 90 and settles at 180 degrees.
        Engine.Mouse(700, 300, true);
        Engine.Step(1f / 60);
        Engine.Mouse(85, 300, true);
        Engine.Step(1f / 60);
        Engine.Mouse(85, 300, false);
        Engine.Run(2f);
        Assert.Equal(2, wheel.currentValue);
        Assert.Equal(wheel.smoothValue * 90, wheel.transform.eulerAngles.y, 3);
        Assert.Equal(180f, wheel.transform.eulerAngles.y, 0);
    }

    [Fact]
    public void SceneryMovesScrollsAndRemovesItself()
    {
        Rotater rotater = Make<Rotater>();
        rotater.rotateSpeed = 90;
        MaterialAnimation2 material = Make<MaterialAnimation2>();
        material.gameObject.AddComponent<Renderer>();
        UVScrollerAnimation scroller = Make<UVScrollerAnimation>();
        scroller.gameObject.AddComponent<Renderer>();
        introScroller intro = Make<introScroller>();
        Screen.SetResolution(800, 600, true);
        detectDevice device = Make<detectDevice>();
        destroy timed = Make<destroy>();
        destroyAfter soon = Make<destroyAfter>();
        soon.dtime = 2;
        // At 1 s the rotater has turned 90 degrees at 90 per second, the 800x600 screen has
        // selected the big layout, and the 2-second destroyAfter is still present.
        Engine.Run(1f);
        Assert.Equal(90f, rotater.transform.eulerAngles.z, 2);
        Assert.True(device.big.active && !device.small.active);
        Assert.True(soon != null);
        Engine.Run(2f);
        // By 3 s both texture scrollers have moved their main offset to 0.5, and destroyAfter has
        // removed its object.
        Assert.Equal(0.5f, material.renderer.material.GetTextureOffset("_MainTex").x, 3);
        Assert.Equal(0.5f, scroller.renderer.material.GetTextureOffset("_MainTex").x, 3);
        Assert.True(soon == null);
        Engine.Run(0.5f);
        // The intro scroller is still at y=0 at 3.5 s, then climbs 5 units over the next full
        // second.
        Assert.Equal(0f, intro.transform.position.y);
        Engine.Run(1f);
        float y = intro.transform.position.y;
        Engine.Run(1f);
        Assert.Equal(5f, intro.transform.position.y - y, 2);
        Engine.Run(19f);
        // The plain destroy object survives to 23.5 s and is gone by 24.5 s.
        Assert.True(timed != null);
        Engine.Run(1f);
        Assert.True(timed == null);
    }
}
