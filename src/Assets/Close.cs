/*
 * Quits the running application when CloseProgram is invoked.
 */
using UnityEngine;

public class Close : MonoBehaviour
{
    public void CloseProgram()
    {
        Application.Quit();
    }
}
