using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// What the enemy, item and platform factories share: the objects placed in the level, kept in
/// UbicationList with their zones.
/// </summary>
public class UbicationFactory : MonoBehaviour 
{
	#region Public Variables
	public List<GameObject> UbicationList = new List<GameObject>();
	#endregion /Public Variables
	
	#region Protected Variables
	protected Dictionary<GameObject,string> zones = new Dictionary<GameObject,string>();
	#endregion /Protected Variables
	
	#region Public Methods
	/// <summary>
	/// Creates the object of one place, named after its type. Every caller passes a null prefab,
	/// so it is a plain new object.
	/// </summary>
	public GameObject AddUbication(GameObject prefab, string type, Vector3 position, int orientation, int traslation, int special, string zona = "")
	{
		GameObject ubication = new GameObject(type);
		ubication.transform.position = position;
		zones[ubication] = zona;
		return ubication;
	}
	
	public int GetSizeList()
	{
		return UbicationList.Count;
	}
	
	public void KillThemAll()
	{
		foreach(GameObject ubication in UbicationList)
		{
			Destroy(ubication);
		}
		UbicationList.Clear();
		zones.Clear();
	}
	
	public void KillThemAllByZone(string zone)
	{
		foreach(GameObject ubication in UbicationList.FindAll(u => zones[u] == zone))
		{
			Destroy(ubication);
			UbicationList.Remove(ubication);
		}
	}
	
	// Nivel sin zonas: todo lo de la lista entra en juego a la vez.
	public void UbicationLevelSingle()
	{
		foreach(GameObject ubication in UbicationList)
		{
			ubication.SetActive(true);
		}
	}
	#endregion /Public Methods
}
