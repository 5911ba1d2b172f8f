/*
 * A component whose Awake, openGCLB90 and Main methods are all empty.
 */
using System;
[Serializable]
public class gamecenterDB : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
    }

    public virtual void openGCLB90()
    {
    }

    public virtual void Main()
    {
    }
}
