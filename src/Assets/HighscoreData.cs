/*
 * A serializable copy of a Highscore component's two scores, which JsonUtility converts to and
 * from JSON.
 */
using UnityEngine;

[System.Serializable]
public class HighscoreData
{ 
    public float latestScore;
    public float highscore;

    public HighscoreData (Highscore highscore)
    {
        latestScore = highscore.latestScore;
        this.highscore = highscore.highscore;
    }
}
