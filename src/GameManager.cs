/*
 * Runs a state machine over iState components found among this object's children. It forwards
 * Update to the active state and starts in MenuState.
 */
using UnityEngine;

public class GameManager : MonoBehaviour 
{
	#region Private Variables
	private iState currentState;
	#endregion /Private Variables
	
	#region Public Methods
	
	public iState State { get { return currentState; } } 
	
	public void SetState(System.Type newStateType)
	{
        if (currentState != null) 
		{ 
			currentState.OnDeactivate(); 
		}
    
        // Looks up the new state by component type. If no child has that type, currentState
        // becomes null and Update does nothing.
        currentState = this.GetComponentInChildren(newStateType) as iState;
    
        if (currentState != null) 
		{ 
			currentState.OnActivate(); 
		}
	}
	
	public void StartGame() 
	{
		// The state is switched before the scene load is requested.
		CoreManager.Game.SetState(typeof(GameplayState));
		CoreManager.Level.LoadLevel();
	}
	
	public void PlayNextLevel() 
	{
		CoreManager.Level.NextLevel();
	}
	
	//Utilities
	private void Update()
	{
		if(currentState != null) 
		{ 
			currentState.OnUpdate(); 
		}
	}
	
	private void Start()
	{
		// Falls back to the menu only if nothing set a state before Start.
		if(currentState == null)
		{
			SetState(typeof(MenuState));	
		}
	}
	#endregion /Public Methods
}
