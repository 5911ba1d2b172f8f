/*
 * Sends OnDeath to every object entering this trigger, whatever its tag; objects without that
 * method are skipped.
 */
using UnityEngine;

[System.Serializable]
public class triggerDeath : MonoBehaviour
{
	public int damage;

	public triggerDeath()
	{
		damage = 3;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		other.gameObject.SendMessage("OnDeath", SendMessageOptions.DontRequireReceiver);
	}
}
