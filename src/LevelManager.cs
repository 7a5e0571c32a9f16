/*
 * Loads level scenes, advances the level index kept in GameDataManager, and fills three factories
 * with platforms, items and enemies described in per-level XML files. LoadXML and LoadXMLByZone
 * pick a difficulty branch, and optionally a zone, and return its platforms, items and enemies
 * node lists in that order. The Load*ByXML methods parse each node's attributes into one object
 * per node. The single-argument ByZone loaders also tag each object with a zone name. LoadZonesIni
 * stores enemy descriptions for zones 1 to 3, and LoadObjectsXMLByZones hands them to the enemy
 * factory on demand.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;


// CLASE LEVELMANAGER...
// LLAMAR DESDE LA SIGUIENTE MANERA
// CoreManager.Level.NextLevel();
public class LevelManager : MonoBehaviour 
{
	/// <summary>
	/// These are the active factories used by every loader below. Start replaces them with the
	/// factories found among this object's children.
	/// </summary>
	public EnemyFactory listaEnemigos;
	public ItemFactory listaItems;
	public PlatformFactory listaPlataformas;
	
	public ItemFactory listaItemsZona1;
	public PlatformFactory listaPlataformasZona1;
	public ItemFactory listaItemsZona2;
	public PlatformFactory listaPlataformasZona2;
	public ItemFactory listaItemsZona3;
	public PlatformFactory listaPlataformasZona3;
	public EnemyFactory listaEnemigosZona4;
	public ItemFactory listaItemsZona4;
	public PlatformFactory listaPlataformasZona4;
	
	public EnemyFactory listaEnemigosZona5;
	public ItemFactory listaItemsZona5;
	public PlatformFactory listaPlataformasZona5;
	
	public EnemyFactory listaEnemigosZona6;
	public ItemFactory listaItemsZona6;
	public PlatformFactory listaPlataformasZona6;
	
	public EnemyFactory listaEnemigosZona7;
	public ItemFactory listaItemsZona7;
	public PlatformFactory listaPlataformasZona7;
	
	public EnemyFactory listaEnemigosZona8;
	public ItemFactory listaItemsZona8;
	public PlatformFactory listaPlataformasZona8;
	
	public EnemyFactory listaEnemigosZona9;
	public ItemFactory listaItemsZona9;
	public PlatformFactory listaPlataformasZona9;
	
	/// <summary>
	/// Enemy records for zones 1 to 3, filled by LoadZonesIni. Nothing here clears them, so each
	/// LoadZonesIni call appends to them again.
	/// </summary>
	private List<EnemyBase> listaEnemigosZona1 = new List<EnemyBase>();
	private List<EnemyBase> listaEnemigosZona2 = new List<EnemyBase>();
	private List<EnemyBase> listaEnemigosZona3 = new List<EnemyBase>();
	
	public int PlayLevel {
		get {
			return CoreManager.Gamedata.currenteLevel;
		}
	}
	
	void Start()
	{
		// Resets the level index to 0 before the factories are linked.
		InitialiceLevel();
		linkController();
	}
	
	private void linkController()
	{
		// Each lookup returns the first matching component in this object or its children.
		listaEnemigos = GetComponentInChildren<EnemyFactory>();
		listaItems = GetComponentInChildren<ItemFactory>();
		listaPlataformas = GetComponentInChildren<PlatformFactory>();
	}
	/* 
	 * Pasar al siguiente nivel del juego. 
	 */
	public void NextLevel() 
	{
		// Clamps at the last index: with six names, index 5 stays 5.
		if(CoreManager.Gamedata.currenteLevel < CoreManager.Gamedata.getLevelCount() - 1){
			CoreManager.Gamedata.currenteLevel++;
		}
	}
	
	public void LoadLevel() 
	{
		// Each LoadLevel call runs only when GetStreamProgressForLevel reports that scene fully
		// available; otherwise that call does nothing.
		if(Application.GetStreamProgressForLevel("Loading")==1){
			Application.LoadLevel("Loading");
		}
		if(Application.GetStreamProgressForLevel(CoreManager.Gamedata.getLevelName(CoreManager.Gamedata.currenteLevel))==1){
			Application.LoadLevel(CoreManager.Gamedata.getLevelName(CoreManager.Gamedata.currenteLevel));
		}
	}
	
	public void InitialiceLevel()
	{
		CoreManager.Gamedata.InitialiceGame();
	}
	
	//Function para cargar Objetos por XML.
	public void LoadObjectsByXML(string level, string difficulty)
	{
		// Factories are emptied before parsing, so a reload does not stack new objects on top of
		// old ones.
		if(listaEnemigos.GetSizeList()>0)
		{
			listaEnemigos.KillThemAll ();
		}
		if(listaItems.GetSizeList()>0)
		{
			listaItems.KillThemAll ();
		}
		if(listaPlataformas.GetSizeList()>0)
		{
			listaPlataformas.KillThemAll ();
		}
		//Antes de abrir todos los elementos xml, los destruimos todos.		
		List<XmlNodeList> lista = LoadXML( level, difficulty);
		
		// The indices follow the order in which LoadXML adds the lists: platforms, items, enemies.
		XmlNodeList listPlataform = lista[0];
		XmlNodeList listItems = lista[1];
		XmlNodeList listaEnemies = lista[2];
		
		// Each loader returns the same factory field it filled, so these assignments leave the
		// references unchanged.
		listaPlataformas = LoadPlatformsByXML(listPlataform);
		listaItems = LoadItemsByXML(listItems);
		listaEnemigos = LoadEnemysByXML(listaEnemies);
	}
	
	public void KillThemAll()
	{
		listaPlataformas.KillThemAll();
		listaItems.KillThemAll();
		listaEnemigos.KillThemAll();
	}
	
	public List<XmlNodeList> LoadXML(string level, string difficulty)
	{
		Debug.Log("Level : " +level + "--");
		Debug.Log("difficulty : " + difficulty + "--");
		
		List<XmlNodeList> lista = new List<XmlNodeList>(); // lista para guardar las listas de xml
		XmlDocument xmlDoc;
		
		xmlDoc = new XmlDocument();
		// With no resolver, external DTDs and entities are not fetched while loading.
		xmlDoc.XmlResolver = null;
		// Reads from a fixed Contents/Data folder inside the app bundle, relative to the working
		// directory. LoadXMLByZone and LoadZonesIni read level.xml from the working directory
		// instead.
		xmlDoc.Load("AztlanGAME.app//Contents//Data//"+level+".xml");
		
		// Uses the first element named after the level and its first difficulty child. If either
		// is missing, the indexer yields null and the following access throws a
		// NullReferenceException.
		XmlNodeList niveles = xmlDoc.GetElementsByTagName(level);
		XmlNodeList dificultad = ((XmlElement)niveles[0]).GetElementsByTagName(difficulty);
		// GetElementsByTagName searches all descendants. Each matching element is one object,
		// described by its own attributes.
		XmlNodeList platforms = ((XmlElement)dificultad[0]).GetElementsByTagName("platforms");
		XmlNodeList items = ((XmlElement)dificultad[0]).GetElementsByTagName("items");
		XmlNodeList enemies = ((XmlElement)dificultad[0]).GetElementsByTagName("enemies");
		
		lista.Add(platforms);
		lista.Add(items);
		lista.Add(enemies);
		
		return lista;
	}
	
	public PlatformFactory LoadPlatformsByXML(XmlNodeList listPlataform)
	{
		// Every attribute must be present.
		foreach (XmlElement node in listPlataform)
		{
			string type = node.GetAttribute("type");
			// Coordinates parse with the invariant culture, so "1.5" works under any locale, while
			// the integers use the current culture. An absent attribute comes back as an empty
			// string, which makes Parse throw a FormatException and stops the rest of the list.
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));
			int traslation = int.Parse(node.GetAttribute("traslation"));
			int special = int.Parse(node.GetAttribute("special"));

			// Uses the AddUbication overload without a zone, then registers the returned object
			// with the same factory.
			GameObject newPlatform = listaPlataformas.AddUbication(null,type,position,orientation,traslation,special);
			listaPlataformas.AddPlatformFactory (newPlatform);
		}
		
		return listaPlataformas;
	}
	
	public ItemFactory LoadItemsByXML(XmlNodeList listItems)
	{
		foreach (XmlElement node in listItems)
		{
			string type = node.GetAttribute("type");
			// Uses the same attribute layout and parsing rules as the platforms.
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));
			int traslation = int.Parse(node.GetAttribute("traslation"));
			int special = int.Parse(node.GetAttribute("special"));

			GameObject newItem = listaItems.AddUbication(null,type,position,orientation,traslation,special);
			listaItems.AddItemFactory(newItem);
		}
		
		return listaItems;
	}
	
	public EnemyFactory LoadEnemysByXML(XmlNodeList listaEnemies)
	{
		foreach (XmlElement node in listaEnemies)
		{
			string type = node.GetAttribute("type");
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));
			int traslation = int.Parse(node.GetAttribute("traslation"));
			int special = int.Parse(node.GetAttribute("special"));

			GameObject newEnemy = listaEnemigos.AddUbication(null,type,position,orientation,traslation,special);
			//para cada item, lo cargamos en la lista existente llamada UbicationList, 
			//que a su vez, cargaremos cada una en la funcion de UbicationLevel.
			listaEnemigos.AddEnemyFactory (newEnemy);
		}
		
		return listaEnemigos;
	}

	//Creación simple de Enemy-Items y Platform pero para level Single***********************************************
	public void LoadEnemyLevelSingle()
	{
		listaEnemigos.UbicationLevelSingle();
	}
	
	public void LoadItemLevelSingle()
	{
		listaItems.UbicationLevelSingle();
	}
	
	public void LoadPlatformLevelSingle()
	{
		listaPlataformas.UbicationLevelSingle();
	}
	
	//Destrucción directa de enemy-items-platform. de momento se usa solo con enemy y con parametro de ID
	public void KillEnemySingle(int id)
	{
		listaEnemigos.KillEnemySingle(id);
	}
	public void KillItemSingle(int id)
	{
		listaItems.KillItemSingle(id);
	}
	public void KillPlatformSingle(int id)
	{
		listaPlataformas.KillPlatformSingle(id);
	}
	
	//level 2
	//Función para eliminar elementos por ZONA designada
	public void KillThemAllByZone(string zone)
	{
		//destruimos items y enemigos por zona
		listaItems.KillThemAllByZone(zone);
		// Together with the items call above, this clears a zone's items and enemies; platforms
		// stay in place.
		listaEnemigos.KillThemAllByZone(zone);
	}
	
	
	//level 1
	//Function para cargar Objetos por XML.
	public List<XmlNodeList> LoadXMLByZone(string level, string difficulty, string zone)
	{
		Debug.Log("Level : " +level + "--");
		Debug.Log("difficulty : " + difficulty + "--");
		
		List<XmlNodeList> lista = new List<XmlNodeList>(); // lista para guardar las listas de xml
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		// Loads level + ".xml" relative to the working directory, not the Data folder used by
		// LoadXML.
		xmlDoc.Load(level+".xml");
		
		// Nivel, dificultad y zona.
		XmlNodeList dificultad = ((XmlElement)xmlDoc.GetElementsByTagName(level)[0]).GetElementsByTagName(difficulty);
		// Each step takes the first match: level, then difficulty, then zone. A missing element
		// throws at the next [0] access.
		XmlNodeList zonas = ((XmlElement)dificultad[0]).GetElementsByTagName(zone);
		XmlNodeList platforms = ((XmlElement)zonas[0]).GetElementsByTagName("platforms");
		XmlNodeList items = ((XmlElement)zonas[0]).GetElementsByTagName("items");
		XmlNodeList enemies = ((XmlElement)zonas[0]).GetElementsByTagName("enemies");
		
		lista.Add(platforms);
		lista.Add(items);
		lista.Add(enemies);
		
		return lista;
	}
	
	public PlatformFactory LoadPlatformsByXMLByZone(XmlNodeList listPlataform, string zone)
	{
		// Delegates to LoadPlatformsByXML, which reads no zona attribute. A null list is skipped
		// and the factory is returned as it is.
		if(listPlataform != null){
			LoadPlatformsByXML(listPlataform);
		}
		return listaPlataformas;
	}
	
	public ItemFactory LoadItemsByXMLByZone(XmlNodeList listItems, string zone)
	{
		if(listItems != null){
			LoadItemsByXML(listItems);
		}
		
		
		return listaItems;
	}
	
	public EnemyFactory LoadEnemysByXMLByZone(XmlNodeList listaEnemies, string zone)
	{
		// Parses the same way as LoadEnemysByXML; a null list is skipped.
		if(listaEnemies != null){
		foreach (XmlElement node in listaEnemies)
		{
			string type = node.GetAttribute("type");
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));
			int traslation = int.Parse(node.GetAttribute("traslation"));
			int special = int.Parse(node.GetAttribute("special"));

			GameObject newEnemy = listaEnemigos.AddUbication(null,type,position,orientation,traslation,special);
			listaEnemigos.AddEnemyFactory (newEnemy);
		}
		}
		return listaEnemigos;
	}
	
	/// <summary>
	/// Records enemy descriptions instead of spawning them. Only type, position, orientation and
	/// the zone name are kept, and each entry is appended to the list passed in.
	/// </summary>
	public void LoadEnemysByXMLByZone(List<EnemyBase> enemyFactoryAux, XmlNodeList listaEnemies, string zone)
	{
		if(listaEnemies != null){
			int cont = 0;
		foreach (XmlElement node in listaEnemies)
		{
			string type = node.GetAttribute("type");
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));

			Debug.Log("INSERTAMOS EN ZONA"+zone);
			EnemyBase enemyBase = new EnemyBase();
			enemyBase.zone = zone;
			enemyBase.typeEnemy = type;
			enemyBase.position = position;
			enemyBase.orientation = orientation;
			enemyFactoryAux.Add(enemyBase);
			cont++;
		}
		Debug.Log("TAMAÑO DE LA LISTAENEMIES! "+cont +"");
		}
	}
	
	public void LoadZonesIni(string level, string difficulty)
	{
		XmlDocument xmlDoc;
		
		xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(level+".xml");
		
		XmlNodeList listaNiveles = xmlDoc.GetElementsByTagName(level);		
		XmlNodeList porNivel = ((XmlElement)listaNiveles[0]).GetElementsByTagName(difficulty);
				

		
		// Every zone from zona1 to zona9 must exist under the difficulty element; a missing one
		// makes the [0] access below throw.
		for(int i=1;i<=9;i++){
			
			
			XmlNodeList listaZonas=null;
			
			listaZonas = ((XmlElement)porNivel[0]).GetElementsByTagName("zona"+i.ToString());
			
			//crear lista por cada enemyFactory UbicationList.
			XmlNodeList enemies=null;
			enemies = ((XmlElement)listaZonas[0]).GetElementsByTagName("enemies");
			
			
			// Only i = 1, 2 and 3 match a branch, and each of those has its own list.
			if("zona1"=="zona"+i.ToString()){
				Debug.Log("ENTRO EN LA ZONA1");
				LoadEnemysByXMLByZone(listaEnemigosZona1, enemies, "zona"+i.ToString());
			}
			else if("zona2"=="zona"+i.ToString()){
				LoadEnemysByXMLByZone(listaEnemigosZona2, enemies, "zona"+i.ToString());
			}
			else if ("zona3"=="zona"+i.ToString()){
				LoadEnemysByXMLByZone(listaEnemigosZona3, enemies, "zona"+i.ToString());
			}
			
		}
		
		Debug.Log("SALES ULTIMO DE LA ZONA 1:" + listaEnemigosZona1.Count);
		Debug.Log("SALES ULTIMO DE LA ZONA 2:" + listaEnemigosZona2.Count);
		Debug.Log("SALES ULTIMO DE LA ZONA 3:" + listaEnemigosZona3.Count);
	}
	
	public void LoadObjectsXMLByZones(string level, string difficulty, string zone)
	{
		// These lists hold entries only after LoadZonesIni has run. Any zone string other than
		// zona1 to zona3 adds nothing.
		if(zone=="zona1"){
			Debug.Log("TAMAÑO DE LA LISTA DE LOS ENEMIGOS DE LA ZONA1:"+listaEnemigosZona1.Count);
			listaEnemigos.AddEnemiesByZone(listaEnemigosZona1);
			
		} else if (zone=="zona2"){
			listaEnemigos.AddEnemiesByZone(listaEnemigosZona2);
		} else if (zone == "zona3"){
			listaEnemigos.AddEnemiesByZone(listaEnemigosZona3);
		}
	}
	
	public void awakeEnemies (string zone) 
	{
		// Matching enemies to the zone is done inside the enemy factory.
		listaEnemigos.awakeEnemiesByZone(zone);
	}
	
	public void sleepEnemies (string zone) 
	{
		listaEnemigos.sleepEnemiesByZone(zone);
	}
	
	//CARGA Y EJECUCION DE ZONAS
	public void LoadObjectsByXMLByZone(string level, string difficulty)
	{
		// Clears and orders the lists the same way as LoadObjectsByXML and still reads through
		// LoadXML, but each object is tagged with its zone.
		if(listaEnemigos.GetSizeList()>0)
		{
			listaEnemigos.KillThemAll ();
		}
		if(listaItems.GetSizeList()>0)
		{
			listaItems.KillThemAll ();
		}
		if(listaPlataformas.GetSizeList()>0)
		{
			listaPlataformas.KillThemAll ();
		}
		//Antes de abrir todos los elementos xml, los destruimos todos.		
		List<XmlNodeList> lista = LoadXML( level, difficulty);
		
		XmlNodeList listPlataform = lista[0];
		XmlNodeList listItems = lista[1];
		XmlNodeList listaEnemies = lista[2];
		
		// These calls resolve to the single-argument overloads, which read the zona attribute, not
		// the two-argument versions above.
		listaPlataformas = LoadPlatformsByXMLByZone(listPlataform);
		listaItems = LoadItemsByXMLByZone(listItems);
		listaEnemigos = LoadEnemysByXMLByZone(listaEnemies);
	}
	
	public PlatformFactory LoadPlatformsByXMLByZone(XmlNodeList listPlataform)
	{
		foreach (XmlElement node in listPlataform)
		{
			string type = node.GetAttribute("type");
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));
			int traslation = int.Parse(node.GetAttribute("traslation"));
			int special = int.Parse(node.GetAttribute("special"));
			// The zona attribute holds a zone number, so "3" becomes "zona3", the same form as the
			// names LoadZonesIni builds.
			string zona = node.GetAttribute("zona");
			zona = "zona" + zona;

			GameObject newPlatform = listaPlataformas.AddUbication(null,type,position,orientation,traslation,special, zona);
			listaPlataformas.AddPlatformFactory (newPlatform);
		}
		
		return listaPlataformas;
	}
	
	public ItemFactory LoadItemsByXMLByZone(XmlNodeList listItems)
	{
		foreach (XmlElement node in listItems)
		{
			string type = node.GetAttribute("type");
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));
			int traslation = int.Parse(node.GetAttribute("traslation"));
			int special = int.Parse(node.GetAttribute("special"));
			string zona = node.GetAttribute("zona");
			zona = "zona" + zona;
			
			GameObject newItem = listaItems.AddUbication(null,type,position,orientation,traslation,special, zona);
			listaItems.AddItemFactory(newItem);
		}
		
		return listaItems;
	}
	
	public EnemyFactory LoadEnemysByXMLByZone(XmlNodeList listaEnemies)
	{
		foreach (XmlElement node in listaEnemies)
		{
			string type = node.GetAttribute("type");
			Vector3 position = new Vector3(float.Parse(node.GetAttribute("positionx"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positiony"), CultureInfo.InvariantCulture), float.Parse(node.GetAttribute("positionz"), CultureInfo.InvariantCulture));
			int orientation = int.Parse(node.GetAttribute("orientation"));
			int traslation = int.Parse(node.GetAttribute("traslation"));
			int special = int.Parse(node.GetAttribute("special"));
			string zona = node.GetAttribute("zona");
			zona = "zona" + zona;
	
			GameObject newEnemy = listaEnemigos.AddUbication(null,type,position,orientation,traslation,special, zona);
			listaEnemigos.AddEnemyFactory (newEnemy);
		}
		
		return listaEnemigos;
	}
	
	
}
