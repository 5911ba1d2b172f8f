// The start: does the engine's and the scenes' part. It builds each scene's objects with their
// inspector values, registers the scenes with the engine stand-in, delivers the player's button
// presses and trigger contacts as messages, steps frames and prints what the game's objects hold.
using System;
using UnityEngine;

public static class Program
{
    static av[] buttons;
    static levelControl loader;
    static GameObject player, endTrigger, inGameMenu, cameraObject;

    public static void Main()
    {
        Engine.Scene("levelSelect", LevelSelect);
        Engine.Scene("levelLoad", () => loader = Script<levelControl>(new GameObject("levelControl")));
        Engine.Scene("controls", () => loader = Script<levelControl>(new GameObject("levelControl")));
        Engine.Scene("level1", Level1);

        Application.LoadLevel("levelSelect");
        Engine.Run(0.1f);
        foreach (av button in buttons)
            Console.WriteLine("level select: button " + button.levelGUI.text + (button.lockart.renderer.enabled ? " locked" : " open"));
        buttons[0].gameObject.SendMessage("levelButton");
        Engine.Run(0.1f);
        Console.WriteLine("scene " + Application.loadedLevelName + ": \"" + loader.topText.text + "\", " + loader.levelText.text + "; ads shown: " + HeyzapLib.calls.Count);
        Engine.Run(2.1f);
        Console.WriteLine("scene " + Application.loadedLevelName + " added level " + PlayerPrefs.GetString("gotoLevel") + "; player found: " + (GameObject.Find("dude") != null));

        PlatformController controller = (PlatformController)player.GetComponent(typeof(PlatformController));
        scoreKeeper keeper = (scoreKeeper)player.GetComponent(typeof(scoreKeeper));
        coptor ship = (coptor)player.GetComponent(typeof(coptor));
        for (int frame = 0; frame < 60; frame++)
        {
            player.SendMessage("jump");
            Engine.Step(1f / 60);
        }
        Console.WriteLine("boost for 1 s: height " + player.transform.position.y.ToString("0.0") + ", fuel " + controller.fuel.ToString("0.0")
            + ", thrust " + (ship.thrust.particleEmitter.emit ? "on" : "off") + ", camera at " + cameraObject.transform.position);

        player.SendMessage("itemRecycle");
        player.SendMessage("itemRecycle");
        player.SendMessage("itemRecycle");
        player.SendMessage("itemTrash");
        Engine.Run(0.5f);
        Console.WriteLine("collected 3 recyclables and 1 trash: score " + keeper.scoreTEXT.text + ", multiplier " + keeper.multiText.text
            + ", popup \"" + keeper.multipopupText.text + "\", saved stage high " + PlayerPrefs.GetInt("levelhigh1"));

        player.SendMessage("ApplyDamage", 30, SendMessageOptions.RequireReceiver);
        Engine.Run(0.5f);
        Console.WriteLine("hit for 30: health " + keeper.health + ", bar width " + keeper.HealthBar.localScale.x.ToString("0.00"));

        Engine.Enter(endTrigger, player);
        Engine.Run(6f);
        Console.WriteLine("level end: health bonus " + keeper.healthBonusTEXT.text + ", final score " + keeper.finalScoreTEXT.text + ", stars " + keeper.starCount);
        Console.WriteLine("saved: levelhigh1 " + PlayerPrefs.GetInt("levelhigh1") + ", complete1 " + PlayerPrefs.GetInt("complete1") + ", starCount1 " + PlayerPrefs.GetInt("starCount1"));

        inGameMenu.SendMessage("mainMenu");
        Engine.Run(0.1f);
        Console.WriteLine("scene " + Application.loadedLevelName + ": button " + buttons[1].levelGUI.text + (buttons[1].lockart.renderer.enabled ? " locked" : " open"));
    }

    /// <summary>Adds the script and wires its remaining fields to placeholder objects, as a scene file does.</summary>
    static T Script<T>(GameObject holder) where T : Component
    {
        return Engine.Wire((T)holder.AddComponent(typeof(T)));
    }

    static void LevelSelect()
    {
        buttons = new av[2];
        for (int i = 0; i < 2; i++)
        {
            buttons[i] = Script<av>(new GameObject("levelButton" + (i + 1)));
            buttons[i].gotoLevel = string.Empty + (i + 1);
        }
    }

    static void Level1()
    {
        player = new GameObject("dude");
        player.tag = "Player";
        PlatformController controller = Script<PlatformController>(player);

        scoreKeeper keeper = (scoreKeeper)player.AddComponent(typeof(scoreKeeper));
        keeper.controller = controller;
        keeper.takeDamage = true;
        keeper.maxBar = 1;
        Engine.Wire(keeper);
        Tween(keeper.mult_popup, "rotateIn", iTweenEvent.TweenType.Rotate, new Vector3(0, 0, 360));
        Tween(keeper.mult_popup, "scaleIn", iTweenEvent.TweenType.Scale, new Vector3(2, 2, 2));
        Tween(keeper.mult_popup, "scaleOut", iTweenEvent.TweenType.Scale, Vector3.one);
        Tween(keeper.buttonsEnd, "in", iTweenEvent.TweenType.Move, new Vector3(0, 10, 0));

        cameraObject = new GameObject("Main Camera");
        cameraObject.tag = "MainCamera";
        cameraObject.AddComponent(typeof(Camera));
        cameraWithYoffset follow = (cameraWithYoffset)cameraObject.AddComponent(typeof(cameraWithYoffset));
        follow.target = player.transform;
        Engine.Wire(follow);

        coptor ship = (coptor)player.AddComponent(typeof(coptor));
        ship.character = (CharacterController)player.GetComponent(typeof(CharacterController));
        ship.camScript = follow;
        ship.thrust = new GameObject("thrust");
        ship.thrust.AddComponent(typeof(ParticleEmitter));
        Engine.Wire(ship);

        endTrigger = new GameObject("endLevel");
        endTrigger.AddComponent(typeof(endLevel));
        inGameMenu = new GameObject("inGameMenu");
        Script<ezButtonsInGame>(inGameMenu);
        Script<gameMusic>(new GameObject("gameMusic"));
    }

    static void Tween(GameObject target, string name, iTweenEvent.TweenType type, Vector3 to)
    {
        iTweenEvent tween = (iTweenEvent)target.AddComponent(typeof(iTweenEvent));
        tween.tweenName = name;
        tween.type = type;
        tween.to = to;
        tween.time = 0.5f;
    }
}
