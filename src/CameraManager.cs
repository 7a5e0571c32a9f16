using UnityEngine;

public class CameraManager : MonoBehaviour 
{
	#region Public Methods
	// Deja activa solo la camara n de las que cuelgan de este objeto.
	public void camSwap(int n)
	{
		Camera[] cameras = GetComponentsInChildren<Camera>();
		for(int i = 0; i < cameras.Length; i++)
		{
			cameras[i].enabled = (i == n);
		}
	}
	#endregion /Public Methods
}
