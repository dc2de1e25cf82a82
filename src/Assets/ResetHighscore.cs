/*
 * Zeroes the settings object's Highscore component and immediately writes it to the save file.
 */
using UnityEngine;

public class ResetHighscore : MonoBehaviour
{
    public GameObject settingsController;

    public void Reset()
    {
        settingsController.GetComponent<Highscore>().setValues(0,0);
        SaveLoadHighscore.SaveData(settingsController.GetComponent<Highscore>(),"/Highscore.dat");
    }
}
