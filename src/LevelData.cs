using UnityEngine;

/// <summary>
/// Plain data holder, not a component.
/// </summary>
public class LevelData  {
	
	//LEVEL NAME
	public string level_name;
	
	
	//ELAPSED TIME
	public Time	elapsed_time;
	
	
	//PUZZLES, PUZZLE QTY
	public int	puzzle_qty;
		
	
	//ENEMY KILL QTY
	public int	enemy_kill_count;
	
	
}
