/*
 * On wake, destroys the objects named menuMusic and menuMusic2 if they exist, so menu music does
 * not keep playing here.
 */
using UnityEngine;

[System.Serializable]
public class gameMusic : MonoBehaviour {
	
	public AudioSource music;

	public void Awake () {
		GameObject startMenuMusic = GameObject.Find("menuMusic");
		GameObject startMenuMusic2 = GameObject.Find("menuMusic2");
		if(startMenuMusic){	Destroy (startMenuMusic);	}
		if(startMenuMusic2){	Destroy (startMenuMusic2);	}		
	}
	
	public void Main() {
	}
}
