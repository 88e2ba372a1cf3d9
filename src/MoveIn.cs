/*
 * Plays the GEAnim move-in when this object is enabled and the move-out when it is disabled.
 */
using UnityEngine;

public class MoveIn : MonoBehaviour
{

    void OnEnable()
    {
        GetComponent<GEAnim>().MoveIn(eGUIMove.Self);
    }

    void OnDisable()
    {
        GetComponent<GEAnim>().MoveOut(eGUIMove.Self);
    }
}
