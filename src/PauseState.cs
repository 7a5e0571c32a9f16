using UnityEngine;

public class PauseState : MonoBehaviour, iState
{
	#region Public Methods
	// La pausa para el reloj del juego y al salir lo vuelve a poner en marcha.
	public void OnActivate()
	{
		Time.timeScale = 0f;
	}
	
	public void OnDeactivate()
	{
		Time.timeScale = 1f;
	}
	
	// Escape vuelve al juego.
	public void OnUpdate()
	{
		if(CoreManager.Input.getKeyEsc)
		{
			CoreManager.Game.SetState(typeof(GameplayState));
		}
	}
	#endregion /Public Methods
}
