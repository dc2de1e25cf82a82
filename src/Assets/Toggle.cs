/*
 * Holds the FPS-mode flag that MoveCamera reads each fixed step, and Toggle flips it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleMode : MonoBehaviour
{
    public bool FPSModeOn = false; 
    public void Toggle()
    {
        FPSModeOn = !FPSModeOn;
    }
}
