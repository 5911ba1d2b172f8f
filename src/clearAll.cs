/*
 * Deletes all saved PlayerPrefs data on every frame in which clearAllWarning is true.
 */
using System;
[Serializable]
public class clearAll : UnityEngine.MonoBehaviour
{
    public bool clearAllWarning;
    public virtual void Update()
    {
        var confirmed = true;
        if (this.clearAllWarning == confirmed) UnityEngine.PlayerPrefs.DeleteAll();
    }

    public virtual void Main()
    {
    }
}
