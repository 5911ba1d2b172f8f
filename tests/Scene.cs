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
}
