using UnityEngine;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Lleva el juego, montado como en el ejemplo, hasta donde lo necesita cada prueba.
public static class Play
{
	// El primer frame, en el menú.
	public static GameObject Menu()
	{
		GameObject core = Scenes.Core();
		Scenes.Frame(0f);
		return core;
	}
	
	// F9 desde el menú y los frames que cargan temple01, o el nivel index de la lista
	// pasando por PlayNextLevel y StartGame.
	public static GameObject Level(int index)
	{
		GameObject core = Menu();
		Scenes.Frame(0f, "f9");
		Scenes.Frame(0f);
		Scenes.Frame(0f);
		for(int i = 0; i < index; i++)
		{
			CoreManager.Game.PlayNextLevel();
			CoreManager.Game.StartGame();
			Scenes.Frame(0f);
			Scenes.Frame(0f);
		}
		return core;
	}
	
	public static string Names(UbicationFactory factory)
	{
		return string.Join(" ", factory.UbicationList.Select(u => u.name));
	}
	
	// zonetest.xml en el directorio de trabajo: zona1 a zona9, cada una con una plataforma,
	// un item y un enemigo en x = número de zona.
	public static void ZoneFile()
	{
		string zones = "";
		for(int i = 1; i <= 9; i++)
		{
			string at = " positionx=\"" + i + "\" positiony=\"2\" positionz=\"0\" orientation=\"0\" traslation=\"0\" special=\"0\" zona=\"" + i + "\" />";
			zones += "<zona" + i + "><platforms type=\"p" + i + "\"" + at + "<items type=\"i" + i + "\"" + at + "<enemies type=\"e" + i + "\"" + at + "</zona" + i + ">";
		}
		File.WriteAllText("zonetest.xml", "<zonetest><normal>" + zones + "</normal></zonetest>");
	}
}
