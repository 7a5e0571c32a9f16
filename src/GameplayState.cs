/*
 * The in-play state: it does nothing on entry or exit, and each update it switches to the pause
 * when Escape is read.
 */
using UnityEngine;

public class GameplayState : MonoBehaviour, iState
{
	#region Public Methods
	public void OnActivate()
	{
	}
	
	public void OnDeactivate()
	{
	}
	
	// Escape entra en la pausa.
	public void OnUpdate()
	{
		if(CoreManager.Input.getKeyEsc)
		{
			CoreManager.Game.SetState(typeof(PauseState));
		}
	}
	#endregion /Public Methods
}
