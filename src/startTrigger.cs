/*
 * Asks only Player-tagged objects to run levelSpawn when they enter this trigger.
 */
using UnityEngine;

[System.Serializable]
public class startTrigger : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			other.gameObject.SendMessage("levelSpawn", SendMessageOptions.DontRequireReceiver);
		}
	}
}
