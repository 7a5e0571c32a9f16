/*
 * Keeps game progress across the run: the ordered scene list and current index, the difficulty
 * string, and counters for puzzle pieces, enemy kills and shaman deaths. It also keeps play times
 * saved from the scene's Timer object. Puzzle pickups drive the on-screen message through
 * GUIMessages. The time getters subtract a saved time from a per-difficulty limit, and any
 * difficulty other than "normal" uses the hardcore limit.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameDataManager : MonoBehaviour {
	private Time	_currentTime;
	private int		_currentLife;
	private int		puzzleCount;
	private int		_enemyDestroyCount;
	private int		_puzzleTotal = 5;
	private int 	_shamanDeathCount;
	
	private float 	Temple01Time;
	private float 	CuspideTime;
	
	public bool		BonusUnlocked;
		
	public float temple_normal_time = 1500f;
	public float temple_hardcore_time = 1200f;
	public float cuspide_normal_time = 900f;
	public float cuspide_hardcore_time = 600f;

	private enum Levels {level01 = 1,
						level02 = 2,
						level03 = 3};
	
	private List<string> GameLevels;

	public string difficulty { get; set; }
	
	public int currenteLevel { get; set; }
	
	private void Awake() 
	{
		difficulty = "normal";
		// The order here defines the level indices: index 0 is temple01, and NextLevel stops at
		// index 5.
		GameLevels = new List<string>();
		GameLevels.Add("temple01");
		GameLevels.Add("finalboss_intro");
		GameLevels.Add("level03");
		GameLevels.Add("finalboss_end");
		GameLevels.Add("level01");
		GameLevels.Add("level02");
	}
	
	public void InitialiceGame() {
		
		currenteLevel = 0;
	}
	
	/// <summary>
	/// Throws for any index outside 0 to 5, the range filled in Awake.
	/// </summary>
	public string getLevelName(int levelId) {
		return GameLevels[levelId];
	}
	
	public int getLevelCount() {
		return GameLevels.Count;
	}
	
	public GUIMessages GUIMessageController;
	
	public void addPuzzle() {
		puzzleCount ++;
		// The bonus fires only when the count equals the total. For example, the third piece
		// instead shows 5 - 3 = "2 pieces left".
		if(puzzleCount == _puzzleTotal)
		{
			BonusUnlocked = true;
			GUIMessageController.setStartState("Bonus unlocked!!");
		}
		else
		{
			GUIMessageController.setStartState(CoreManager.Gamedata.getPuzzleLeaves() + " pieces left");
		}
	}
	
	public void resetPuzzle() {
		puzzleCount = 0;
	}
	
	public int getPuzzleCount() {
		return puzzleCount;
	}
	
	public int getPuzzleLeaves() {
		return _puzzleTotal - puzzleCount;
	}
	
	public int getEnemyKillCount() {
		return _enemyDestroyCount;
	}
	
	public void addEnemyKill() {
		_enemyDestroyCount ++;
	}
	
	public void resetEnemyKill() {
		_enemyDestroyCount = 0;
	}
	
	public void SaveTemple01Time() {
		// Requires an object named Timer that carries a LevelTimer in the loaded scene.
		Temple01Time = GameObject.Find("Timer").GetComponent<LevelTimer>().playTime;
	}
	
	public void SaveCuspideTime() {
		CuspideTime = GameObject.Find("Timer").GetComponent<LevelTimer>().playTime;
	}
	
	public float getTemple01Time ()
	{
		float finalTime;
		if (difficulty == "normal")
		{
			finalTime = temple_normal_time - Temple01Time;
		}
		else
		{
			finalTime = temple_hardcore_time - Temple01Time;
		}
		
		return finalTime;
	}
	
	public string getStrTemple01Time ()
	{
		float finalTime;
		if (difficulty == "normal")
		{
			finalTime = temple_normal_time - Temple01Time;
		}
		else
		{
			finalTime = temple_hardcore_time - Temple01Time;
		}
		
		// With the normal limit of 1500 and a saved 1000, the result is 500 s, shown as "8:20".
		// Seconds are not zero-padded, so 65 s shows "1:5".
		int minutes = (int)(finalTime/60);
		int seconds = (int)(finalTime%60);
		return minutes + ":" + seconds;
	}
	
	public float getCuspideTime ()
	{
		float finalTime;
		if (difficulty == "normal")
		{
			finalTime = cuspide_normal_time - CuspideTime;
		}
		else
		{
			finalTime = cuspide_hardcore_time - CuspideTime;
		}
		
		return finalTime;
	}

	public string getStrCuspideTime ()
	{
		float finalTime;
		if (difficulty == "normal")
		{
			finalTime = cuspide_normal_time - CuspideTime;
		}
		else
		{
			finalTime = cuspide_hardcore_time - CuspideTime;
		}
		
		// Same minutes:seconds formatting as getStrTemple01Time, measured against the cuspide
		// limits.
		int minutes = (int)(finalTime/60);
		int seconds = (int)(finalTime%60);
		return minutes + ":" + seconds;
	}

	public void addShamanDeath() {
		_shamanDeathCount ++;
	}
	
	public int getShamanDeathCount() {
		return _shamanDeathCount;
	}
	
	public void resetShamanDeathCount() {
		_shamanDeathCount = 0;
	}
}
