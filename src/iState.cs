using UnityEngine;

/// <summary>
/// A game state; its name is the name of the object that holds it ("Menu", "Gameplay", "Pause").
/// </summary>
public interface iState
{
	string name { get; }
	
	void OnActivate();
	
	void OnDeactivate();
	
	void OnUpdate();
}
