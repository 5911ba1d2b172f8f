/*
 * Chooses a layout by screen width: at 800 pixels or wider it deactivates small with its children,
 * and below 800 it deactivates big.
 */
using System;
[Serializable]
public class detectDevice : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject big;
    public UnityEngine.GameObject small;
    public virtual void Start()
    {
        if (UnityEngine.Screen.width >= 800) this.small.SetActiveRecursively(false);
        if (UnityEngine.Screen.width < 800) this.big.SetActiveRecursively(false);
    }

    public virtual void Main()
    {
    }
}
