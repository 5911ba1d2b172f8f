/*
 * An empty MonoBehaviour whose Main method does nothing when called.
 */
using System;
[Serializable]
public class TitleAnimations : UnityEngine.MonoBehaviour
{
    public virtual void Main()
    {
    }
}
