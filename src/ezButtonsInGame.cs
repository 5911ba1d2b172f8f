/*
 * Handles in-game menu actions. Start reads the current level number from the gotoLevel preference
 * and computes the next one. next() saves that as the new gotoLevel and loads a scene chosen by
 * the current level. retry and menu restore normal time scale before waiting, since WaitForSeconds
 * counts scaled time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ezButtonsInGame : MonoBehaviour {

	public string level;

	public GameObject fader;

	public GameObject restartCPText;
	public GameObject restartBegText;
	public GameObject exitText;
	public GameObject resumeText;

	public int nextlevel = 1;
	
	public void Start () {
		level = PlayerPrefs.GetString("gotoLevel");
		string leveli = level;
		// int.Parse throws if the stored text is not a whole number, and Start then stops before
		// nextlevel is updated.
		int levelIn = int.Parse(leveli);
		nextlevel = levelIn + 1;
	}

	public void mainMenu() {
		Application.LoadLevel ("levelSelect");
		Time.timeScale = 1f;
	}

	public void retry() {
		Time.timeScale = 1f;
		Physics.gravity = new Vector3(0, -20f, 0);
		StartCoroutine(loadRetry());	
	}
	
	public IEnumerator loadRetry(){
		yield return new WaitForSeconds(1.1f);
		Application.LoadLevel(Application.loadedLevel);
	}

	public void next() {
		Time.timeScale = 1f;
		var nlg = string.Empty;
		nlg = string.Empty + nextlevel;
		PlayerPrefs.SetString("gotoLevel", nlg);
		Physics.gravity = new Vector3(0, -20f, 0);
		loadNextLevel();	
	}
	
	public void loadNextLevel() {

		if(level == "101"
		   || level == "102"
		   || level == "103"
		   || level == "104"
		   || level == "105"
		   || level == "106"
		   || level == "20"
		   ){
			Application.LoadLevel("level100");
		}else{
			Application.LoadLevel("levelLoad");
		}
		
	}
	
	public void menu() {
		StartCoroutine(loadMenu());
	}
	public IEnumerator loadMenu() {
		Time.timeScale = 1f;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("level100");	
	}
	public void Main () {
	
	}
}
