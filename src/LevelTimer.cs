using UnityEngine;

public class LevelTimer : MonoBehaviour 
{
	// Segundos jugados desde que empezó el nivel; no cuenta mientras el reloj está parado.
	public float playTime;
	
	private void Update()
	{
		playTime += Time.deltaTime;
	}
}
