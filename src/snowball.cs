/*
 * Projectile that, on touching a trigger, sends its damage to baddie-tagged objects or asks
 * breakBlock-tagged ones to break, then destroys itself after a short delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class snowball : MonoBehaviour
{
	public int damage;
	public GameObject particlePoof;
	private Transform thisTransform;

	public snowball()
	{
		// Defaults to 1; a value serialized on the scene object or prefab replaces it.
		damage = 1;
	}

	public virtual void Start()
	{
		thisTransform = (Transform)GetComponent(typeof(Transform));
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("baddie"))
		{
			other.gameObject.SendMessage("snowball", damage, SendMessageOptions.DontRequireReceiver);
		}
		if (other.gameObject.CompareTag("breakBlock"))
		{
			other.gameObject.SendMessage("headBreak", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(0.5f);
			Destroy(gameObject);
		}
		// Any contact, tagged or not, removes the snowball 0.2 seconds later.
		yield return new WaitForSeconds(0.2f);
		Destroy(gameObject);
	}
}
