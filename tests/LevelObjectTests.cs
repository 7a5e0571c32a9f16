/*
 * Calls LevelManager's loaders directly after the menu frame: a level file for a difficulty, one
 * zone of a generated file, the zone window with sleeping and waking, and the single-level
 * helpers.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using Xunit;

public class LevelObjectTests
{
	[Fact]
	public void LoadObjectsByXMLPlacesTheDifficultyAndReplacesTheLastLoad()
	{
		Play.Menu();
		LevelManager level = CoreManager.Level;
		level.LoadObjectsByXML("temple01", "normal");
		GameObject first = level.listaEnemigos.UbicationList[0];
		Assert.Equal("puzzle mask", Play.Names(level.listaItems));
		// Loading again first destroys what the last load placed, so the first enemy now tests
		// false through the stub's bool operator, and hardcore places its own set.
		level.LoadObjectsByXML("temple01", "hardcore");
		Assert.False(first);
		Assert.Equal("stone bridge", Play.Names(level.listaPlataformas));
		Assert.Equal("warrior warrior shaman", Play.Names(level.listaEnemigos));
		level.KillThemAll();
		Assert.Equal(0, level.listaPlataformas.GetSizeList() + level.listaItems.GetSizeList() + level.listaEnemigos.GetSizeList());
	}
	
	[Fact]
	public void LoadXMLByZoneGivesTheZoneToTheThreeLoaders()
	{
		Play.Menu();
		Play.ZoneFile();
		LevelManager level = CoreManager.Level;
		// Gives the zone's platform, item and enemy nodes in that order, and each loader is passed
		// the zone name.
		List<XmlNodeList> lista = level.LoadXMLByZone("zonetest", "normal", "zona2");
		level.LoadPlatformsByXMLByZone(lista[0], "zona2");
		level.LoadItemsByXMLByZone(lista[1], "zona2");
		level.LoadEnemysByXMLByZone(lista[2], "zona2");
		Assert.Equal("p2 i2 e2", Play.Names(level.listaPlataformas) + " " + Play.Names(level.listaItems) + " " + Play.Names(level.listaEnemigos));
		// ZoneFile sets positionx to the zone number, so zona2's item sits at x 2.
		Assert.Equal(2f, level.listaItems.UbicationList[0].transform.position.x);
	}
	
	[Fact]
	public void ZonesKeepTheFirstThreeZonesAndSleepOnlyTheirOwnEnemies()
	{
		Play.Menu();
		Play.ZoneFile();
		LevelManager level = CoreManager.Level;
		level.LoadZonesIni("zonetest", "normal");
		// Asking for zona4 adds nothing, so the enemies are only those of zona1 and zona3, e1 and
		// e3, in load order.
		level.LoadObjectsXMLByZones("zonetest", "normal", "zona1");
		level.LoadObjectsXMLByZones("zonetest", "normal", "zona3");
		level.LoadObjectsXMLByZones("zonetest", "normal", "zona4");
		Assert.Equal("e1 e3", Play.Names(level.listaEnemigos));
		// Sleeping zona3 hides only e3; e1 of zona1 stays active.
		level.sleepEnemies("zona3");
		Assert.True(level.listaEnemigos.UbicationList[0].activeSelf);
		Assert.False(level.listaEnemigos.UbicationList[1].activeSelf);
		level.awakeEnemies("zona3");
		Assert.True(level.listaEnemigos.UbicationList[1].activeSelf);
	}
	
	[Fact]
	public void SingleLevelPutsEveryObjectInPlayAndKillSingleRemovesOne()
	{
		Play.Level(0);
		LevelManager level = CoreManager.Level;
		// One object in each list is switched off by a different route, and the three single-level
		// loads switch all of them back on.
		level.sleepEnemies("zona2");
		level.listaItems.UbicationList[0].SetActive(false);
		level.listaPlataformas.UbicationList[1].SetActive(false);
		level.LoadEnemyLevelSingle();
		level.LoadItemLevelSingle();
		level.LoadPlatformLevelSingle();
		Assert.All(level.listaEnemigos.UbicationList, u => Assert.True(u.activeSelf));
		Assert.All(level.listaItems.UbicationList, u => Assert.True(u.activeSelf));
		Assert.All(level.listaPlataformas.UbicationList, u => Assert.True(u.activeSelf));
		
		GameObject platform = level.listaPlataformas.UbicationList[1];
		// The indices are list positions: item 1 of "puzzle mask" and platform 1 of "stone stone
		// bridge" are removed, which leaves "puzzle" and "stone bridge".
		level.KillEnemySingle(0);
		level.KillItemSingle(1);
		level.KillPlatformSingle(1);
		Assert.False(platform);
		Assert.Equal("shaman puzzle stone bridge", Play.Names(level.listaEnemigos) + " " + Play.Names(level.listaItems) + " " + Play.Names(level.listaPlataformas));
	}
}
