/*
 * Prepares each scene as it loads, keyed on the scene name. In Awake it spawns the current level's
 * platforms, items and enemies from XML through LevelManager. In Start it hides geometry, selects
 * cameras and resets counters. Awake runs before Start, so the objects exist before the cameras
 * are switched.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour 
{
	void Awake() 
	{
		// level01, level02 and temple01 all load the level name at the current index with the
		// current difficulty. level03 spawns nothing from XML.
		if(Application.loadedLevelName == "level02")
		{
			CoreManager.Level.LoadObjectsByXMLByZone(CoreManager.Gamedata.getLevelName(CoreManager.Gamedata.currenteLevel),CoreManager.Gamedata.difficulty);
		}
		
		if(Application.loadedLevelName == "level01")
		{
			CoreManager.Level.LoadObjectsByXMLByZone(CoreManager.Gamedata.getLevelName(CoreManager.Gamedata.currenteLevel),CoreManager.Gamedata.difficulty);
		}
		
		if(Application.loadedLevelName == "level03"){
		}
		
		if(Application.loadedLevelName == "temple01"){
			CoreManager.Level.LoadObjectsByXMLByZone(CoreManager.Gamedata.getLevelName(CoreManager.Gamedata.currenteLevel),CoreManager.Gamedata.difficulty);
		}
	}
	
	void Start()
	{
		if(Application.loadedLevelName == "level02")
		{
			if(GameObject.FindGameObjectWithTag("PhysicWorld")){
				// Only the renderers are disabled, so other components under the PhysicWorld
				// object stay active while it is invisible.
				Renderer[] renderers = GameObject.FindGameObjectWithTag("PhysicWorld").GetComponentsInChildren<Renderer>();
				foreach(Renderer r in renderers) {
					r.renderer.enabled = false;
				}
			}
		}
		
		if(Application.loadedLevelName == "level01")
		{
			CoreManager.aztCamera.camSwap(0);
			CoreManager.aztCamera.camSwap(1);
		}
		
		if(Application.loadedLevelName == "level03"){
			Debug.Log("inicia la primera camara");
			CoreManager.aztCamera.camSwap(0);
		}
		
		if(Application.loadedLevelName == "temple01"){
			// The puzzle, shaman and enemy counters are reset only when temple01 starts.
			CoreManager.Gamedata.resetPuzzle();
			CoreManager.Gamedata.resetShamanDeathCount();
			CoreManager.Gamedata.resetEnemyKill();
			Debug.Log("pasa a la segunda camara");
			CoreManager.aztCamera.camSwap(1);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
