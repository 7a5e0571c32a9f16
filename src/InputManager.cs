/*
 * Samples input once per frame, reading only the inputs that the active GameManager state uses.
 * The state is chosen by the name of that state. Results are exposed through read-only properties.
 * Button flags come from GetKeyDown and GetButtonDown, so each flag is true only on the frame of
 * the press.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

	bool		isPressKey_f1,isPressKey_f2,isPressKey_f3,isPressKey_f4,isPressKey_f5;
	bool		isPressKey_f6,isPressKey_f7,isPressKey_f8,isPressKey_f9,isPressEsc;
	bool		JumpKey;
	bool		MaskKey;
	bool		SnakeKey;
	bool		GodMode;
	bool		PauseTimeKey;
	
	public float HorizontalAxis;
	public float VerticalAxis;
	
	public float getHorAxis {
		get { return HorizontalAxis; }
	}
	
	public float getVerAxis {
		get { return VerticalAxis; }
	}
	
	public bool getJumpKey {
		get { return JumpKey; }	
	}
	
	public bool getMaskKey {
		get { return MaskKey; }
	}
	
	public bool getPauseTimeKey {
		get { return PauseTimeKey; }
	}
	public bool getSnakeKey {
		get { return SnakeKey; }	
	}
	
	public bool getGodMode {
		get { return GodMode; }
	}
	
	public bool getKeyF1 {
		get { return 	isPressKey_f1; }
	}
	
	public bool getKeyF2 {
		get { return 	isPressKey_f2; }
	}
	
	public bool getKeyF3 {
		get { return 	isPressKey_f3; }
	}
	
	public bool getKeyF4 {
		get { return 	isPressKey_f4; }
	}
	
	public bool getKeyF5 {
		get { return 	isPressKey_f5; }
	}
	
	public bool getKeyF6 {
		get { return 	isPressKey_f6; }
	}
	
	public bool getKeyF7 {
		get { return 	isPressKey_f7; }
	}
	
	public bool getKeyF8 {
		get { return 	isPressKey_f8; }
	}
	
	public bool getKeyF9 {
		get { return 	isPressKey_f9; }
	}
	
	public bool getKeyEsc {
		get { return 	isPressEsc; }
	}
	
	private void Update()
	{
		// Requires GameManager to have an active state. Fields not sampled under the current case
		// keep their last value; for example, after leaving Gameplay, HorizontalAxis still holds
		// the last sampled axis.
		switch(CoreManager.Game.State.name)
		{
		case "Menu":
			isPressKey_f9 = Input.GetKeyDown("f9");
			break;
		case "Gameplay":
			// GetAxisRaw gives unsmoothed values, which are -1, 0 or 1 for digital inputs.
			HorizontalAxis = Input.GetAxisRaw("Horizontal");
			VerticalAxis = Input.GetAxisRaw("Vertical");
			JumpKey = Input.GetButtonDown("Jump");
			MaskKey = Input.GetButtonDown("Fire1");
			SnakeKey = Input.GetButtonDown("Fire2");
			isPressEsc = Input.GetKeyDown(KeyCode.Escape);
			break;
		case "Gamewin":
			break;
		case "Gameover":
			break;
		case "Pause":
			// Only Escape is sampled while paused.
			isPressEsc = Input.GetKeyDown(KeyCode.Escape);
			break;
		} 
	}

}
