/*
 * Quits the running player application whenever the public Exit method is invoked.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
    public void Exit()
    {
        Application.Quit();
    }

}
