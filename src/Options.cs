/*
 * Loads the stored control choice into two toggles at start and writes it back when OK is pressed.
 * carControlTD is 0 for direksiyonToggle and 1 for tiltToggle, and a missing key counts as 0.
 * Start also sets timeScale to 1 and shows the more-games panel, so LoadXML.instance must already
 * exist.
 */
using UnityEngine;

using UnityEngine.UI;

public class Options : MonoBehaviour
{
    [SerializeField]
    GameObject optionsWindow;
    [SerializeField]
    GameObject karanlikWin;
    [SerializeField]
    Toggle direksiyonToggle, tiltToggle;
    // Use this for initialization
    void Awake()
    {
        
    }

    void Start()
    {
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("carControlTD", 0) == 0)
        {
            PlayerPrefs.SetInt("carControlTD", 0);
            direksiyonToggle.isOn = true;
        }
        else
        {
            tiltToggle.isOn = true;
        }
        LoadXML.instance.ShowMoreGames(true);
    }


    public void OkBtnClicked()
    {
        if (direksiyonToggle.isOn)
        {
            PlayerPrefs.SetInt("carControlTD", 0);
        }
        // If both toggles are on, the tilt value is kept because it is written last.
        if (tiltToggle.isOn)
        {
            PlayerPrefs.SetInt("carControlTD", 1);
        }
        OptWinFnc(false);
    }

    public void OptWinFnc(bool winSts)
    {
        if (karanlikWin) {
            karanlikWin.SetActive(winSts);
        }
        if (optionsWindow) {
            optionsWindow.SetActive(winSts);
        }
    }


}
