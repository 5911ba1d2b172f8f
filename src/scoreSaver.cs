/*
 * Reads the saved per-level high scores from PlayerPrefs, adds them into four group totals and
 * submits each total through HeyzapLib. Start launches the loadScores coroutine. That coroutine
 * fills the lev fields, computes c1 to c4, waits half a second and then calls saveScores, so the
 * totals are always set before they are submitted.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scoreSaver : MonoBehaviour
{
	/// <summary>
	/// Group totals filled by loadScores: c1 covers levels 1 to 10, c2 covers levels 11 to 20, c3
	/// is level 21 alone and c4 covers levels 101 to 104.
	/// </summary>
	public int c1;
	public int c2;
	public int c3;
	public int c4;
	public int lev1;
	public int lev2;
	public int lev3;
	public int lev4;
	public int lev5;
	public int lev6;
	public int lev7;
	public int lev8;
	public int lev9;
	public int lev10;
	public int lev11;
	public int lev12;
	public int lev13;
	public int lev14;
	public int lev15;
	public int lev16;
	public int lev17;
	public int lev18;
	public int lev19;
	public int lev20;
	public int lev21;
	public int lev22;
	public int lev106;
	public int lev101;
	public int lev102;
	public int lev103;
	public int lev104;
	public int lev105;

	public virtual void Start()
	{
		StartCoroutine(loadScores());
	}

	public virtual IEnumerator loadScores()
	{
		// Keys are built by concatenation, so level 1 reads "levelhigh1"; a key that was never
		// saved yields 0.
		lev1 = PlayerPrefs.GetInt("levelhigh" + 1);
		lev2 = PlayerPrefs.GetInt("levelhigh" + 2);
		lev3 = PlayerPrefs.GetInt("levelhigh" + 3);
		lev4 = PlayerPrefs.GetInt("levelhigh" + 4);
		lev5 = PlayerPrefs.GetInt("levelhigh" + 5);
		lev6 = PlayerPrefs.GetInt("levelhigh" + 6);
		lev7 = PlayerPrefs.GetInt("levelhigh" + 7);
		lev8 = PlayerPrefs.GetInt("levelhigh" + 8);
		lev9 = PlayerPrefs.GetInt("levelhigh" + 9);
		lev10 = PlayerPrefs.GetInt("levelhigh" + 10);
		lev11 = PlayerPrefs.GetInt("levelhigh" + 11);
		lev12 = PlayerPrefs.GetInt("levelhigh" + 12);
		lev13 = PlayerPrefs.GetInt("levelhigh" + 13);
		lev14 = PlayerPrefs.GetInt("levelhigh" + 14);
		lev15 = PlayerPrefs.GetInt("levelhigh" + 15);
		lev16 = PlayerPrefs.GetInt("levelhigh" + 16);
		lev17 = PlayerPrefs.GetInt("levelhigh" + 17);
		lev18 = PlayerPrefs.GetInt("levelhigh" + 18);
		lev19 = PlayerPrefs.GetInt("levelhigh" + 19);
		lev20 = PlayerPrefs.GetInt("levelhigh" + 20);
		lev21 = PlayerPrefs.GetInt("levelhigh" + 21);
		lev101 = PlayerPrefs.GetInt("levelhigh" + 101);
		lev102 = PlayerPrefs.GetInt("levelhigh" + 102);
		lev103 = PlayerPrefs.GetInt("levelhigh" + 103);
		lev104 = PlayerPrefs.GetInt("levelhigh" + 104);
		lev105 = PlayerPrefs.GetInt("levelhigh" + 105);
		lev106 = PlayerPrefs.GetInt("levelhigh" + 106);
		// Example: lev1 = 3, lev2 = 2 and the other eight at 0 give c1 = 5.
		c1 = lev1 + lev2 + lev3 + lev4 + lev5 + lev6 + lev7 + lev8 + lev9 + lev10;
		c2 = lev11 + lev12 + lev13 + lev14 + lev15 + lev16 + lev17 + lev18 + lev19 + lev20;
		c3 = lev21;
		c4 = lev101 + lev102 + lev103 + lev104;
		yield return new WaitForSeconds(0.5f);
		saveScores();
	}

	public virtual void saveScores()
	{
		// Each total is sent as text twice: c1 = 5 becomes the value "5" and the label "5 points".
		HeyzapLib.submitScore(c1 + string.Empty, c1 + " points", "YOUR_LEADERBOARD_ID");
		HeyzapLib.submitScore(c2 + string.Empty, c2 + " points", "YOUR_LEADERBOARD_ID");
		HeyzapLib.submitScore(c3 + string.Empty, c3 + " points", "YOUR_LEADERBOARD_ID");
		HeyzapLib.submitScore(c4 + string.Empty, c4 + " points", "YOUR_LEADERBOARD_ID");
	}
}
