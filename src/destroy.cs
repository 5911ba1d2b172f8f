using UnityEngine;

[System.Serializable]
public class destroy : MonoBehaviour {


	// Use this for initialization
	public void Start () {
		// Removes this object 25 seconds after it starts, whatever happens to it in between.
		Destroy(gameObject,25);		
	}
	
	public void Main () {
	}
}
