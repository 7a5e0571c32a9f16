/*
 * Holds the level's items in the inherited list; KillItemSingle destroys one by list position, and
 * the later items move down one place.
 */
using UnityEngine;

public class ItemFactory : UbicationFactory 
{
	#region Public Methods
	public void AddItemFactory(GameObject item)
	{
		UbicationList.Add(item);
	}
	
	public void KillItemSingle(int id)
	{
		Destroy(UbicationList[id]);
		UbicationList.RemoveAt(id);
	}
	#endregion /Public Methods
}
