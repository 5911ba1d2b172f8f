/*
 * Declares a component whose only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class gameOverHud : MonoBehaviour {

	public void Main () {
	}
	
}
