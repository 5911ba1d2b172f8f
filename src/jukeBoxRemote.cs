/*
 * On Awake, tells the jukeBox component on the object named jukeBox to play song 1 or 2.
 */
using System;
[Serializable]
public class jukeBoxRemote : UnityEngine.MonoBehaviour
{
    public int songNumber;
    public jukeBoxRemote()
    {
        this.songNumber = 1;
    }

    public virtual void Awake()
    {
        // songNumber 0 skips the lookup. Other values outside 1 and 2 find the jukebox but call
        // nothing. An object named jukeBox with that component must exist.
        if (this.songNumber != 0)
        {
            var jukeBoxObject = UnityEngine.GameObject.Find("jukeBox");
            jukeBox player = (jukeBox)jukeBoxObject.GetComponent(typeof(jukeBox));
            if (this.songNumber == 1) player.s1();
            if (this.songNumber == 2) player.s2();
        }
    }

    public virtual void Main()
    {
    }
}
