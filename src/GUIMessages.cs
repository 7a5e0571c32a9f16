/*
 * Slides a GUIText message onto the screen, holds it, and slides it back out, driven by a
 * per-frame state machine. Start scales the Inspector offset and font size from a 1024x768
 * reference to the current screen. A caller begins a run with setStartState(text), and Update then
 * dispatches to one behaviour per frame, moving START, IN, WAIT, OUT, FINISH and back to UNSET.
 * currentTime counts down the timed phases, and each setter reloads it on entry.
 */
using UnityEngine;

public class GUIMessages : MonoBehaviour 
{
	#region Private Variables
	
	private float origRed;
	private float origGreen;
	private float origBlue;
	
	private float startx;
	private float starty;
	
	private float endx;
	
	#endregion /Private Variables

	#region Public Variables

	public GUIText Message;

	public string txtMessage { get; set;}

	/// <summary>
	/// UNSET is idle and START lasts a single frame. IN and OUT each take inoutTime seconds and
	/// WAIT takes waitTime seconds.
	/// </summary>
	public enum MessageStates {UNSET,START,IN,WAIT,OUT,FINISH};
	public MessageStates state;
	
	private float currentTime;
	private float inoutTime = 1f;
	private float waitTime = 2f;
		
	#endregion /Public Variables

	#region Monobehaviour
	void Start() 
	{
		//Color 
		origBlue = Message.font.material.color.b;
		origGreen = Message.font.material.color.g;
		origRed = Message.font.material.color.r;
		
		// Writes the captured colour back with alpha forced to 1, so the text starts fully opaque.
		Message.font.material.color = new Color(origRed,origGreen,origBlue,1f);
		
		//Start
		startx = (Message.pixelOffset.x * (Screen.width/1024f));
		starty = (Message.pixelOffset.y * (Screen.height/768f));
		
		// Off-screen x the text slides in from and back out to. At a width of 2048 px it is 700 *
		// 2 = 1400.
		endx = 700 * (Screen.width/1024f);
		
		
		Vector2 vec = new Vector2(startx,starty);
		
		Message.pixelOffset = vec;
		
		//Size
		Message.fontSize = (int)(Message.fontSize * (Screen.height/768f));
		
		//Initial value
		txtMessage = string.Empty;
	}
	
	void Update () 
	{
		switch(state)
		{
		case MessageStates.UNSET :
			UnsetBehaviour();
			break;
		case MessageStates.START :
			StartBehaviour();
			break;
		case MessageStates.IN :
			InBehaviour();
			break;
		case MessageStates.WAIT :
			WaitBehaviour();
			break;
		case MessageStates.OUT :
			OutBehaviour();
			break;
		case MessageStates.FINISH :
			FinishBehaviour();
			break;
		default:
			break;
		}
	}
	
	#endregion /Monobehaviour
	
	#region Public Methods
	
	public void setUnsetState()
	{
		state = MessageStates.UNSET;
	}
	
	public void setStartState(string texto = "hola")
	{
		state = MessageStates.START;
		
		Message.text = texto;
	}
	
	public void setInState()
	{
		state = MessageStates.IN;
		
		currentTime = inoutTime;
	}
	
	public void setWaitState()
	{
		state = MessageStates.WAIT;
		
		currentTime = waitTime;
	}
	
	public void setOutState()
	{
		state = MessageStates.OUT;
		
		currentTime = inoutTime;
	}
	public void setFinishState()
	{
		// Clearing the text here leaves the label empty while idle, until the next setStartState.
		Message.text = string.Empty;
		
		state = MessageStates.FINISH;
	}
	
	public void UnsetBehaviour()
	{
	}
	
	public void StartBehaviour()
	{
		//Colocar el estado inicial
		setInState();
	}
	
	public void InBehaviour()
	{
		currentTime -= Time.deltaTime; 
		
		if(currentTime < 0){
			setWaitState();
		}
		else {
			//Modificar la posicion del texto para pasarlo a la pantalla
			//ir cambiando de posición desde endx a startX
			//en inoutTime tiene que haberse producido el desplazamiento
			Message.pixelOffset =  new Vector2(endx+(startx-endx)*(1-(currentTime/inoutTime)),starty);
		}
	}
	public void WaitBehaviour()
	{
		currentTime -= Time.deltaTime; 
		
		if(currentTime < 0){
			setOutState();
		}
	}
	
	public void OutBehaviour()
	{
		currentTime -= Time.deltaTime; 
		
		if(currentTime < 0){
			setFinishState();
		}
		else {
			//Modificar la posicion del texto para pasarlo a la pantalla
			//ir cambiando de posición desde startx a endX
			//en inoutTime tiene que haberse producido el desplazamiento
			Message.pixelOffset = new Vector2(endx + (startx-endx)*(currentTime / inoutTime),starty);
		}
	}
	
	public void FinishBehaviour()
	{
		setUnsetState();
	}
	
	#endregion /Public Methods
	
}
