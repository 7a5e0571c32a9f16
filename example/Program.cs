using UnityEngine;
using System;
using System.Linq;

/// <summary>
/// Starts the game in the console: each line typed is one frame with the keys, buttons and axes on
/// it held down; after each frame, one line of what the screen would show.
/// </summary>
public static class Program
{
	#region Private Variables
	private const float FrameTime = 0.25f;
	#endregion /Private Variables
	
	#region Public Methods
	public static void Main()
	{
		GameObject core = Scenes.Core();
		string line;
		while((line = Console.ReadLine()) != null)
		{
			Scenes.Frame(FrameTime, line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			Console.WriteLine(Screen(core));
		}
	}
	#endregion /Public Methods
	
	#region Private Methods
	private static string Screen(GameObject core)
	{
		Camera[] cameras = core.GetComponentInChildren<CameraManager>().GetComponentsInChildren<Camera>();
		GUIText message = core.GetComponentInChildren<GUIMessages>().Message;
		return "state " + CoreManager.Game.State.name
			+ " | level " + Application.loadedLevelName
			+ Placed("platforms", core.GetComponentInChildren<PlatformFactory>())
			+ Placed("items", core.GetComponentInChildren<ItemFactory>())
			+ Placed("enemies", core.GetComponentInChildren<EnemyFactory>())
			+ " | camera " + string.Join(",", Enumerable.Range(0, cameras.Length).Where(i => cameras[i].enabled))
			+ " | message \"" + message.text + "\" at (" + message.pixelOffset.x + ", " + message.pixelOffset.y + ")";
	}
	
	private static string Placed(string what, UbicationFactory factory)
	{
		return " | " + what + " " + string.Join(" ", factory.UbicationList.Select(u => u.name))
			+ " (" + factory.UbicationList.Count(u => u.activeSelf) + " of " + factory.GetSizeList() + " active)";
	}
	#endregion /Private Methods
}
