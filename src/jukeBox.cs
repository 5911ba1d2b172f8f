using UnityEngine;

[System.Serializable]
public class jukeBox : MonoBehaviour {
	
	public AudioSource song1;
	public AudioSource song2;

	public void s1() {
		song2.Stop();
		song1.Play();
	}
	
	public void s2() {
		song1.Stop();
		song2.Play();
	}
}
