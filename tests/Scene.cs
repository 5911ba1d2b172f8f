using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine; helpers build objects the way a scene holds them.</summary>
public abstract class Scene
{
    protected Scene() { Engine.Reset(); }

    /// <summary>A new object holding the script, its engine-typed fields wired to placeholders.</summary>
    protected static T Make<T>(string name = "thing") where T : Component
    {
        return Engine.Wire(new GameObject(name).AddComponent<T>());
    }

    protected static GameObject Player()
    {
        GameObject player = new GameObject("dude");
        player.tag = "Player";
        return player;
    }

    /// <summary>The player "dude" with its controller and scoreKeeper, and the tweens its popup and end buttons play.</summary>
    protected static scoreKeeper Keeper()
    {
        GameObject player = Player();
        scoreKeeper keeper = player.AddComponent<scoreKeeper>();
        keeper.controller = Engine.Wire(player.AddComponent<PlatformController>());
        Engine.Wire(keeper);
        foreach (string name in new[] { "rotateIn", "scaleIn", "scaleOut" }) keeper.mult_popup.AddComponent<iTweenEvent>().tweenName = name;
        keeper.buttonsEnd.AddComponent<iTweenEvent>().tweenName = "in";
        return keeper;
    }
}
