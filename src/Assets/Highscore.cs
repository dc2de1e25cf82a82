/*
 * Holds the latest and best scores as a component, which HighscoreData copies for saving.
 */
using UnityEngine;

public class Highscore : MonoBehaviour
{
    public float latestScore;
    public float highscore;

    public void setValues(float latest, float high)
    {
        latestScore = latest;
        highscore = high;
    }
}
