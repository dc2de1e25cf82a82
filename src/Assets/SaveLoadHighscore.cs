using System.IO;
using UnityEngine;

public static class SaveLoadHighscore        
{
	public static void SaveData(Highscore highscore, string pathEnd)
	{
		HighscoreData data = new HighscoreData(highscore);

		File.WriteAllText(Application.persistentDataPath + pathEnd, JsonUtility.ToJson(data));
	}

	public static HighscoreData LoadData(string pathEnd)
	{
		string path = Application.persistentDataPath + pathEnd;
		if (File.Exists(path))
		{
			string json = File.ReadAllText(path);

			HighscoreData data = JsonUtility.FromJson<HighscoreData>(json);

			return data;
		}
		else
		{
			Debug.LogError("Error: Save file not found in " + path);
			return null;
		}
	}
}
