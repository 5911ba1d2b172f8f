/*
 * Moves the game between scenes using two PlayerPrefs values: the target level id in gotoLevel and
 * a cutscene flag. Start checks the current scene name. The levelLoad scene shows a title for the
 * level and, after two seconds, loads either that level's cutscene scene or the controls scene.
 * The controls scene then additively loads the level itself, and the other public methods load
 * fixed scenes.
 */
using UnityEngine;
using System.Collections;
/////////////////////////////////////
// levelControl script.
// this script is tied to an empty gameObject, which loades a level when its needed
/////////////////////////////////////

public class levelControl : MonoBehaviour
{
	
	public GameObject enterButton;
	public string gotoLevel;
	public TextMesh levelText;
	public TextMesh topText;

	
	public int cutscene;

	public virtual void Start () {
		
	PlayerPrefs.SetInt("complete1-0",1);  //level select is now active
		
	// Both values are read before the scene checks below, since loadController and loadGameLevel
	// branch on them.
	cutscene  = PlayerPrefs.GetInt("cutscene");
	
		gotoLevel = PlayerPrefs.GetString("gotoLevel");
	// loade the level, through the empty game object
		if(Application.loadedLevelName == "levelLoad")
		StartCoroutine( loadController()  );
	
		// Example: with gotoLevel "3" and cutscene 0, levelLoad shows its title and loads controls
		// after 2 s, and this call then adds scene level3.
		if(Application.loadedLevelName == "controls")
		loadGameLevel();
		
		
	
		if(Application.loadedLevelName == "loadHub") {
		StartCoroutine( loadHub()  );
		}
		
		if(Application.loadedLevelName == "loadAfterLevel") {
		StartCoroutine( loadHub()  );
		}
		}
	
	
	
	//loadController is the general level loaded from the levelLoad level 


	public virtual IEnumerator loadController() {
	
	// Gravity is reset to -20 on the vertical axis, matching the default of PlatformController's
	// gravity field, before any level loads.
	Physics.gravity = new Vector3(0,-20,0);

	gotoLevel = PlayerPrefs.GetString("gotoLevel");


	// Ids 1 to 21 each set a title, and some also show an interstitial ad. An id matching none of
	// them leaves topText unchanged.
	if(gotoLevel =="1")
	{
	topText.text = "Junktopia Home World - Learning to fly" ;
		HeyzapLib.showInterstitialAd();
		
	}	
	
	
	if(gotoLevel =="2")
	{
	topText.text = "Junktopia Home World - Pays to recycle" ;
		
	}	
	
	if(gotoLevel =="3")
	{
	topText.text = "Legend of the Legendary Junk" ;
		HeyzapLib.showInterstitialAd();

	}
	
	
	if(gotoLevel =="4")
	{
	topText.text = "So this ship flies into a bar..." ;
	}	
	
	
	
	if(gotoLevel =="5")
	{
	topText.text = "On your own now" ;
			
	}	
	
	
	if(gotoLevel =="6")
	{
	topText.text = "That was a perfectly good TV" ;

		HeyzapLib.showInterstitialAd();

	}
	
	
	
	
	
	if(gotoLevel =="7")
	{
	topText.text = "You never know what you're gonna find" ;
	}	
	
	if(gotoLevel =="8")
	{
	topText.text = "Does green paint make it green?" ;
		
	}	
	
	if(gotoLevel =="9")
	{
	topText.text = "Close Quarters" ;
		
	}
	
	if(gotoLevel =="10")
	{
	topText.text = "I'm outta here" ;
		
	}
	
	
	
	if(gotoLevel =="11")
	{
	topText.text = "World 2 - Junkhole Jungle" ;

		HeyzapLib.showInterstitialAd();
	
	}	
	
	
	
	
	if(gotoLevel =="12")
	{
	topText.text = "Would hate to be that guy" ;
	}
	
	
	
	if(gotoLevel =="13")
	{
	topText.text = "Welcome to the...    classic jungle theme" ;
	}	
	
	
	if(gotoLevel =="14")
	{
	topText.text = "Too much junk in the rear cargo hold" ;
		
	}	
	
	
	if(gotoLevel =="15")
	{
	topText.text = "HELLO hello" ;
	}
	
	
	if(gotoLevel =="16")
	{
	topText.text = "Does anyone have a map?" ;
	}
	
	if(gotoLevel =="17")
	{
	topText.text = "Must have made a wrong turn at Albuquerque" ;
	}	
	
	if(gotoLevel =="18")
	{
	topText.text = "Have you seen my missile collection anywhere?" ;
		
	}	
	
	if(gotoLevel =="19")
	{
	topText.text = "Almost clear" ;
	}
	
	if(gotoLevel =="20")
	{
	topText.text = "Be sure to play the special levels" ;
	}
	
if(gotoLevel =="21")
	{
	topText.text = "City Survival" ;
		HeyzapLib.showInterstitialAd();

	}


	if(gotoLevel =="20")
	{
	topText.text = "Be sure to play the special levels";
	}
	

	// Set after the numbered titles so that ids 101 to 106 below can replace it and clear topText.
	levelText.text ="Loading level" ;

	
	//special levels
	if(gotoLevel =="101")
	{
	levelText.text = "Loading Special level 1" ;
	topText.text = string.Empty;
	}	
	
	if(gotoLevel =="102")
	{
	levelText.text = "Loading Special level 2" ;
	topText.text = string.Empty;
	}
	
	if(gotoLevel =="103")
	{
	levelText.text = "Loading Special level 3" ;
	topText.text = string.Empty;
	}	
	
	
	if(gotoLevel =="104")
	{
	levelText.text = "Loading Special level 4" ;
	topText.text = string.Empty;
	}	
	
	
	if(gotoLevel =="105")
	{
	levelText.text = "Loading Special level 5" ;
	topText.text = string.Empty;
	}
	
	
	if(gotoLevel =="106")
	{
	levelText.text = "Loading Special level 6" ;
	topText.text = string.Empty;
	}
	
	yield return new WaitForSeconds(2);
	
	// Only cutscene values 0 and 1 load anything; any other stored value leaves this scene open.
	if(cutscene ==1)
		Application.LoadLevel("level"+gotoLevel+"cut");
	
	if(cutscene ==0)
	Application.LoadLevel("controls");

	}
	
	
	public virtual void  loadGameLevel () {
	

gotoLevel = PlayerPrefs.GetString("gotoLevel");

	
	// The additive load keeps this scene, and so this object, alive beside the level.
	if(cutscene ==1)
		Application.LoadLevelAdditive("level"+gotoLevel+"cut");
	
	if(cutscene ==0)
	Application.LoadLevelAdditive("level"+ gotoLevel);
	
	}
	
	public virtual void  levelLoad () {

	gotoLevel = PlayerPrefs.GetString("gotoLevel");
	
	// Clears the saved checkpoint flag before opening levelLoad. If that scene holds a
	// levelControl, its Start runs loadController.
	PlayerPrefs.SetInt("checkPointSave",0);  //no checkpoint needed to start... 
	
	Application.LoadLevel("levelLoad");
	
		//load the level
	}
	
	
	public virtual void  endLevel () {
	Application.LoadLevel("levelSelect");
	}
	
	
	
		public virtual void  backLevelSelect () {
	Application.LoadLevel("levelSelectNoMusic");
}
	
		public virtual void  backTitle () {
	Application.LoadLevel("paperTitle");
}
	
	
		public virtual void  level100 () {
		PlayerPrefs.SetInt("complete1-0",1);  //level select is now active
		
	Application.LoadLevel("level100");
}
	
	
	/// <summary>
	/// Used for the loadHub and loadAfterLevel scenes: waits 3 s, then opens level100.
	/// </summary>
	public virtual IEnumerator loadHub () {
	
		PlayerPrefs.SetInt("complete1-0",1);  //level select is now active
		yield return new WaitForSeconds(3);
	Application.LoadLevel("level100");
		
}
	
		public virtual void  loadTitle () {
	Application.LoadLevel("soundTitle");
}
	
	
	public virtual void loadTitleNoSound () {
	Application.LoadLevel("soundlessTitle");
}
	
	
	
	///after level stuff oooooooooooooooooooooooooooooooooo
	
	
	public virtual void loadAfterLevel () {
	Application.LoadLevel("loadAfterLevel");
}
	
	
	/// <summary>
	/// Stores cutscene 0 so the next pass goes through controls. It then runs loadController in the
	/// current scene, which needs topText and levelText assigned and leads to controls after 2 s.
	/// </summary>
	public virtual void loadAfterCut () {
		cutscene = 0;
		PlayerPrefs.SetInt("cutscene",cutscene);
	
	StartCoroutine( loadController()  );

}
}
