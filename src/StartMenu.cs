/*
 * Hides the menu window and shows the life bar when GameStart is invoked, skipping any unassigned
 * reference.
 */
using UnityEngine;
using UnityEngine.UI;



public class StartMenu : MonoBehaviour
{
    public GameObject lifeBar;
    public GameObject menuWindow;

    public void GameStart()
    {
        if (menuWindow)
        {
            menuWindow.SetActive(false);
        }
        
        if (lifeBar)
        {
            lifeBar.SetActive(true);
        }
    }
}
