/*
 * Shows or hides the how-to-play window and karanlikWin together, skipping either one when its
 * reference is unassigned.
 */
using UnityEngine;

public class HowToPlay : MonoBehaviour {
    [SerializeField]
    GameObject howToPlayWin;
    [SerializeField]
    GameObject karanlikWin;


    public void HowToPlayFnc(bool sts)
    {
        if (howToPlayWin)
        {
            howToPlayWin.SetActive(sts);
        }

        if (karanlikWin)
        {
            karanlikWin.SetActive(sts);
        }
    }
}
