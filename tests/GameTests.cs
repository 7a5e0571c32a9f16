/*
 * Drives the game through frames with named keys held, then checks the state changes and the time
 * scale, the objects each level places, which of the two cameras is on, the end of the level list,
 * and which inputs each state reads.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void F9StartsTemple01AndEscapeEntersAndLeavesThePause()
	{
		Play.Menu();
		Assert.Equal("Menu", CoreManager.Game.State.name);
		// Each key frame is followed by an empty one before the checks; the input test below shows
		// the flag set right after the key frame and the state changed only after the empty one.
		Scenes.Frame(0.1f, "f9");
		Scenes.Frame(0.1f);
		Assert.Equal("Gameplay", CoreManager.Game.State.name);
		Assert.Equal("temple01", Application.loadedLevelName);
		Scenes.Frame(0.1f, "escape");
		Scenes.Frame(0.1f);
		Assert.Equal("Pause", CoreManager.Game.State.name);
		// The pause sets the time scale to 0, which makes the stub's deltaTime 0 and so stops
		// LevelTimer; leaving the pause sets it back to 1.
		Assert.Equal(0f, Time.timeScale);
		Scenes.Frame(0.1f, "escape");
		Scenes.Frame(0.1f);
		Assert.Equal("Gameplay", CoreManager.Game.State.name);
		Assert.Equal(1f, Time.timeScale);
	}
	
	[Fact]
	public void Temple01PlacesItsFileByZoneResetsTheCountersAndUsesCamera1()
	{
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// es-ES writes decimals with a comma; the culture is restored before the asserts, so a
		// failing assert does not leave it changed.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
		GameObject core = Play.Menu();
		CoreManager.Gamedata.addPuzzle();
		CoreManager.Gamedata.addEnemyKill();
		CoreManager.Gamedata.addShamanDeath();
		Scenes.Frame(0f, "f9");
		Scenes.Frame(0f);
		Scenes.Frame(0f);
		System.Globalization.CultureInfo.CurrentCulture = culture;
		Assert.Equal("stone stone bridge", Play.Names(CoreManager.Level.listaPlataformas));
		Assert.Equal(16.5f, CoreManager.Level.listaPlataformas.UbicationList[2].transform.position.x);
		// The puzzle, kill and death counts raised in the menu are back to zero once temple01
		// starts.
		Assert.Equal(0, CoreManager.Gamedata.getPuzzleCount() + CoreManager.Gamedata.getEnemyKillCount() + CoreManager.Gamedata.getShamanDeathCount());
		Assert.Equal(new bool[] { false, true }, System.Array.ConvertAll(core.GetComponentsInChildren<Camera>(), c => c.enabled));
		
		// Only the mask item and the shaman enemy survive the removal of zona1, so both belong to
		// another zone.
		CoreManager.Level.KillThemAllByZone("zona1");
		Assert.Equal("mask", Play.Names(CoreManager.Level.listaItems));
		Assert.Equal("shaman", Play.Names(CoreManager.Level.listaEnemigos));
	}
	
	[Fact]
	public void LevelsWithoutAFileLoadNothingAndLevel03UsesCamera0()
	{
		GameObject core = Play.Level(2);
		Assert.Equal("level03", Application.loadedLevelName);
		// The list still holds the three platforms that temple01 places, because a level with no
		// file puts nothing in their place.
		Assert.Equal("stone stone bridge", Play.Names(CoreManager.Level.listaPlataformas));
		Assert.Equal(new bool[] { true, false }, System.Array.ConvertAll(core.GetComponentsInChildren<Camera>(), c => c.enabled));
	}
	
	[Fact]
	public void Level01PlacesItsFileAndUsesCamera1()
	{
		GameObject core = Play.Level(4);
		Assert.Equal("level01", Application.loadedLevelName);
		Assert.Equal("stone moving", Play.Names(CoreManager.Level.listaPlataformas));
		Assert.Equal("jaguar eagle", Play.Names(CoreManager.Level.listaEnemigos));
		Assert.Equal(new bool[] { false, true }, System.Array.ConvertAll(core.GetComponentsInChildren<Camera>(), c => c.enabled));
	}
	
	[Fact]
	public void Level02PlacesItsFileHidesThePhysicWorldAndIsTheLast()
	{
		Play.Level(5);
		Assert.Equal("level02", Application.loadedLevelName);
		Assert.Equal("puzzle mask", Play.Names(CoreManager.Level.listaItems));
		Assert.All(GameObject.FindGameObjectWithTag("PhysicWorld").GetComponentsInChildren<Renderer>(), r => Assert.False(r.enabled));
		// Asking for the level after level02 leaves PlayLevel at 5, which is level02's own index.
		CoreManager.Game.PlayNextLevel();
		Assert.Equal(5, CoreManager.Level.PlayLevel);
	}
	
	[Fact]
	public void InputIsReadOnlyForTheKeysOfTheState()
	{
		Play.Menu();
		Scenes.Frame(0f, "Jump");
		Assert.False(CoreManager.Input.getJumpKey);
		Play.Level(0);
		Scenes.Frame(0f, "Horizontal", "Vertical", "Jump", "Fire1", "Fire2", "escape");
		Assert.True(CoreManager.Input.getHorAxis == 1f && CoreManager.Input.getVerAxis == 1f && CoreManager.Input.getJumpKey && CoreManager.Input.getMaskKey && CoreManager.Input.getSnakeKey && CoreManager.Input.getKeyEsc);
		// In the pause Escape now reads false because it is released, while Jump and the
		// horizontal axis keep their values from the earlier frame because the pause does not read
		// them.
		Scenes.Frame(0f);
		Assert.Equal("Pause", CoreManager.Game.State.name);
		Assert.False(CoreManager.Input.getKeyEsc);
		Assert.True(CoreManager.Input.getJumpKey && CoreManager.Input.getHorAxis == 1f);
	}
}
