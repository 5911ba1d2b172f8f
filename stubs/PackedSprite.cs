// Stands in for the PackedSprite sprite component: a plain stand-in that remembers the animation it was told to play.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
    public string playing;

    public void DoAnim(string name) { playing = name; }
}
