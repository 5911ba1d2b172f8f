/*
 * Tells colliders entering this trigger to start green smoke and tells leaving ones to stop it;
 * objects lacking those methods are skipped.
 */
using UnityEngine;

[System.Serializable]
public class smokemaker : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		other.gameObject.SendMessage("makeGreenSmoke", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void OnTriggerExit(Collider other)
	{
		other.gameObject.SendMessage("stopGreenSmoke", SendMessageOptions.DontRequireReceiver);
	}
}
