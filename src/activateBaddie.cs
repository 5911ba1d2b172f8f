/*
 * Activates the linked baddie while a Player-tagged collider is inside this trigger and
 * deactivates it on exit.
 */
using UnityEngine;

[System.Serializable]
public class activateBaddie : MonoBehaviour {
	public GameObject baddie;
		public bool canDeact;
		public bool cannon = false;
		public bool destOnExit = false;  

	
	public virtual void OnTriggerEnter ( Collider other  ) {
		
				if(other.gameObject.CompareTag("Player")) {
		
				baddie.SetActiveRecursively(true);

			// With destOnExit the trigger is destroyed on entry, so no exit ever deactivates the
			// baddie.
			if(destOnExit)
				Object.Destroy(this.gameObject);
		
				}
	}
	
		public virtual void OnTriggerExit ( Collider other  ) {
		
				if(other.gameObject.CompareTag("Player")){
		
				baddie.SetActiveRecursively(false);
				
		
				}
	}
}
