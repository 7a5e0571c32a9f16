/*
 * Holds the level's platforms in the inherited list; KillPlatformSingle destroys one by list
 * position and removes it, so later indices drop by one.
 */
using UnityEngine;

public class PlatformFactory : UbicationFactory 
{
	#region Public Methods
	public void AddPlatformFactory(GameObject platform)
	{
		UbicationList.Add(platform);
	}
	
	public void KillPlatformSingle(int id)
	{
		Destroy(UbicationList[id]);
		UbicationList.RemoveAt(id);
	}
	#endregion /Public Methods
}
