/*
 * Stores highscores as JSON under Application.persistentDataPath. pathEnd is appended directly, so
 * it must begin with a separator, as in "/Highscore.dat".
 */
using System.IO;
using UnityEngine;

public static class SaveLoadHighscore        
{
	public static void SaveData(Highscore highscore, string pathEnd)
	{
		File.WriteAllText(Application.persistentDataPath + pathEnd, JsonUtility.ToJson(new HighscoreData(highscore)));
	}

	public static HighscoreData LoadData(string pathEnd)
	{
		string path = Application.persistentDataPath + pathEnd;
		if (File.Exists(path))
		{
			return JsonUtility.FromJson<HighscoreData>(File.ReadAllText(path));
		}
		else
		{
			Debug.LogError("Error: Save file not found in " + path);
			// Callers get null when the file is missing and must handle it.
			return null;
		}
	}
}
