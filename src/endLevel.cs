/*
 * Sends the beatLevel message to any Player-tagged object that enters this trigger collider; Start
 * and Main do nothing.
 */
using System;
[Serializable]
public class endLevel : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.CompareTag("Player")) other.gameObject.SendMessage("beatLevel");
    }

    public virtual void Main()
    {
    }
}
