/*
 * Waits 4 seconds, then moves the object upward at scrollSpeed units per second for 100 seconds
 * before stopping.
 */
using System;
using System.Collections;
[Serializable]
public class introScroller : UnityEngine.MonoBehaviour
{
    public int scrollSpeed;
    public bool scroll;
    public introScroller()
    {
        this.scrollSpeed = 5;
    }

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(4);
        this.scroll = true;
        yield return new UnityEngine.WaitForSeconds(100);
        this.scroll = false;
    }

    public virtual void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the default speed of 5
        // covers about 500 units over the 100 seconds.
        if (this.scroll) this.transform.position = this.transform.position + new UnityEngine.Vector3(0, 1, 0) * (float)this.scrollSpeed * UnityEngine.Time.deltaTime;
    }

    public virtual void Main()
    {
    }
}
