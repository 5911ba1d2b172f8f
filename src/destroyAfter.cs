/*
 * Destroys its own GameObject dtime seconds after Start (default 1), because Unity runs the
 * IEnumerator Start as a coroutine that waits before destroying.
 */
using System;
using System.Collections;
[Serializable]
public class destroyAfter : UnityEngine.MonoBehaviour
{
    public float dtime;
    public destroyAfter()
    {
        this.dtime = 1f;
    }

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(this.dtime);
        UnityEngine.Object.Destroy((UnityEngine.Object)this.gameObject);
    }

    public virtual void Main()
    {
    }
}
