/*
 * The menu state: it does no work on entry or exit, and each update it asks the game manager to
 * start once F9 is read.
 */
using UnityEngine;

public class MenuState : MonoBehaviour, iState
{
	#region Public Methods
	public void OnActivate()
	{
	}
	
	public void OnDeactivate()
	{
	}
	
	// F9 empieza el juego.
	public void OnUpdate()
	{
		if(CoreManager.Input.getKeyF9)
		{
			CoreManager.Game.StartGame();
		}
	}
	#endregion /Public Methods
}
