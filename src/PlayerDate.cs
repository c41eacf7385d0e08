/*
 * Keeps the player's gold, prop counts and best unlimited-mode score in static fields, and writes
 * and reads them through PlayerPrefs under SaveList keys.
 */
using UnityEngine;

public class PlayerDate : MonoBehaviour {
	
	public static int playerGold;
	public static int playerRiseNumber;//上升道具个数
	
	public static int playerFlameNumber;//火焰道具个数
	
	public static int unlimitedModeBestScore;
	
	
	/// <summary>
	/// Leaves out the best score, which SaveUnlimitedScore writes separately.
	/// </summary>
	public static void Save(){
		PlayerPrefs.SetInt(SaveList.playerGold,playerGold);
		
		PlayerPrefs.SetInt(SaveList.playerRiseNumber,playerRiseNumber);
		
		PlayerPrefs.SetInt(SaveList.playerFlameNumber,playerFlameNumber);
	}
	
	public static void SaveUnlimitedScore(){
		PlayerPrefs.SetInt(SaveList.unlimitedModeBestScore,unlimitedModeBestScore);
	}
	/// <summary>
	/// Keys never saved read back as 0, since GetInt defaults to 0.
	/// </summary>
	public static void Load(){
		playerGold = PlayerPrefs.GetInt(SaveList.playerGold);
		
		playerRiseNumber = PlayerPrefs.GetInt(SaveList.playerRiseNumber);
		
		playerFlameNumber = PlayerPrefs.GetInt(SaveList.playerFlameNumber);
		
		unlimitedModeBestScore = PlayerPrefs.GetInt(SaveList.unlimitedModeBestScore);
	}
	
	
}
