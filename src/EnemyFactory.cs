/*
 * Holds the level's enemies: AddEnemiesByZone creates each one through the inherited AddUbication,
 * which records its zone, and the sleep and wake methods find enemies again through that record.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyFactory : UbicationFactory 
{
	#region Public Methods
	public void AddEnemyFactory(GameObject enemy)
	{
		UbicationList.Add(enemy);
	}
	
	public void KillEnemySingle(int id)
	{
		Destroy(UbicationList[id]);
		UbicationList.RemoveAt(id);
	}
	
	// Coloca y guarda en la lista un enemigo por cada uno de la zona.
	public void AddEnemiesByZone(List<EnemyBase> enemies)
	{
		foreach(EnemyBase enemy in enemies)
		{
			AddEnemyFactory(AddUbication(null, enemy.typeEnemy, enemy.position, enemy.orientation, 0, 0, enemy.zone));
		}
	}
	
	public void sleepEnemiesByZone(string zone)
	{
		// Every listed enemy needs a zones entry; one added through AddEnemyFactory alone makes
		// this lookup throw.
		foreach(GameObject enemy in UbicationList.FindAll(u => zones[u] == zone))
		{
			enemy.SetActive(false);
		}
	}
	
	public void awakeEnemiesByZone(string zone)
	{
		foreach(GameObject enemy in UbicationList.FindAll(u => zones[u] == zone))
		{
			enemy.SetActive(true);
		}
	}
	#endregion /Public Methods
}
