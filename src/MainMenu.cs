/*
 * Reloads the scene at build index 0 when GoMenu is called.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public void GoMenu()
    {
        Application.LoadLevel(0);
    }

}
