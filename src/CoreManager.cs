using UnityEngine;

/// <summary>
/// The start: the managers on this object and below it, reachable from every script.
/// </summary>
public class CoreManager : MonoBehaviour 
{
	#region Public Variables
	public static GameManager Game;
	public static LevelManager Level;
	public static GameDataManager Gamedata;
	public static CameraManager aztCamera;
	public static InputManager Input;
	#endregion /Public Variables
	
	#region Monobehaviour
	private void Awake()
	{
		Game = GetComponentInChildren<GameManager>();
		Level = GetComponentInChildren<LevelManager>();
		Gamedata = GetComponentInChildren<GameDataManager>();
		aztCamera = GetComponentInChildren<CameraManager>();
		Input = GetComponentInChildren<InputManager>();
	}
	#endregion /Monobehaviour
}
