using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The engine's part: lays out the objects that the game's scenes would hold, as the engine does
/// when it loads them, and runs frames through the stand-in's player loop.
/// </summary>
public static class Scenes
{
	#region Private Variables
	private static string levelName;
	private static List<GameObject> levelObjects = new List<GameObject>();
	#endregion /Private Variables
	
	#region Public Methods
	/// <summary>
	/// The game's first scene in a new world: the core object with its managers, and below it the
	/// states, the factories, two cameras and the message.
	/// </summary>
	public static GameObject Core()
	{
		PlayerLoop.Reset();
		levelName = Application.loadedLevelName;
		levelObjects.Clear();
		
		GameObject core = new GameObject("Core");
		core.AddComponent<CoreManager>();
		core.AddComponent<GameManager>();
		GameDataManager gamedata = core.AddComponent<GameDataManager>();
		core.AddComponent<LevelManager>();
		core.AddComponent<InputManager>();
		
		Add<MenuState>("Menu", core);
		Add<GameplayState>("Gameplay", core);
		Add<PauseState>("Pause", core);
		Add<PlatformFactory>("Platforms", core);
		Add<ItemFactory>("Items", core);
		Add<EnemyFactory>("Enemies", core);
		GameObject cameras = Add<CameraManager>("Cameras", core).gameObject;
		Add<Camera>("Camera0", cameras);
		Add<Camera>("Camera1", cameras);
		
		GUIMessages messages = Add<GUIMessages>("Message", core);
		messages.Message = messages.gameObject.AddComponent<GUIText>();
		messages.Message.pixelOffset = new Vector2(100, 300);
		messages.Message.fontSize = 24;
		gamedata.GUIMessageController = messages;
		return core;
	}
	
	/// <summary>
	/// One frame of dt seconds with these keys, buttons and axes held; when the game has loaded
	/// another level, that level's scene objects take the place of the previous level's.
	/// </summary>
	public static void Frame(float dt, params string[] held)
	{
		PlayerLoop.Frame(dt, held);
		if(Application.loadedLevelName == levelName)
		{
			return;
		}
		levelName = Application.loadedLevelName;
		foreach(GameObject levelObject in levelObjects)
		{
			Object.Destroy(levelObject);
		}
		levelObjects.Clear();
		levelObjects.Add(Add<LevelLoader>("LevelLoader", null).gameObject);
		levelObjects.Add(Add<LevelTimer>("Timer", null).gameObject);
		if(levelName == "level02")
		{
			GameObject world = new GameObject("PhysicWorld");
			world.tag = "PhysicWorld";
			Add<Renderer>("Ground", world);
			Add<Renderer>("Walls", world);
			levelObjects.Add(world);
		}
	}
	#endregion /Public Methods
	
	#region Private Methods
	private static T Add<T>(string name, GameObject parent) where T : Component, new()
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent ? parent.transform : null;
		return child.AddComponent<T>();
	}
	#endregion /Private Methods
}
