/*
 * Trigger reactions for a player hitbox. A head box entering a breakBlock sends it headBreak and
 * stops the target's jump. A foot box entering a baddie sends it snowball with damage and makes
 * the target jump.
 */
using UnityEngine;

[System.Serializable]
public class headbreak : MonoBehaviour {
	
	public int damage = 2;

	public bool head;
	public bool foot;
	public bool wall;

	public GameObject target;
	public coptor controlScript;

	public void OnTriggerEnter (Collider other) {

		if(other.gameObject.CompareTag ("breakBlock") & head) {
			other.gameObject.SendMessage("headBreak",SendMessageOptions.DontRequireReceiver);
			// target must be set and carry a PlatformController, or this call throws.
			PlatformController controlScript = (PlatformController)target.GetComponent(typeof(PlatformController));
			controlScript.stopJump(); 
		}

		if(other.gameObject.CompareTag ("baddie") & foot) {
			other.gameObject.SendMessage("snowball",damage,SendMessageOptions.DontRequireReceiver);
			PlatformController controlScript = (PlatformController)target.GetComponent(typeof(PlatformController));
			controlScript.makeJump();
		}
			
		if(other.gameObject.CompareTag ("wall") & wall) {

		}
	}

	public void OnTriggerExit (Collider other) {

		if(other.gameObject.CompareTag ("wall") & wall) {

		}
	}
	
	public void Main () {
		
	}
}
