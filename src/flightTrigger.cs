/*
 * Tells baddie-tagged objects that enter the trigger to fly right, left, or both, depending on the
 * two flags. DontRequireReceiver stops errors when the object has no handler.
 */
using System;
[Serializable]
public class flightTrigger : UnityEngine.MonoBehaviour
{
    public bool flyRight;
    public bool flyLeft;
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.CompareTag("baddie"))
        {
            if (this.flyRight) other.gameObject.SendMessage("flyRight", UnityEngine.SendMessageOptions.DontRequireReceiver);
            if (this.flyLeft) other.gameObject.SendMessage("flyLeft", UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}
