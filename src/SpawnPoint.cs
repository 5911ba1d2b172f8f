using UnityEngine;

/////////////////////////////////////
// drag an empty game onject into level, and attach this script to it
// create easy spawn points to manage
/////////////////////////////////////

[AddComponentMenu("Environment/Spawn Point")]
[System.Serializable]
public class SpawnPoint : MonoBehaviour
{
	
	public virtual void  OnDrawGizmos () {
		
		// Editor-only marker. DrawIcon looks the icon up by file name in the Gizmos folder.
		Gizmos.DrawIcon(transform.position, "Player Icon.tif");
	}
}
