/*
 * Opens whatever URL string the caller passes to GoMoreGames.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour
{

	public void GoMoreGames(string url)
    {

	        Application.OpenURL(url);

    }
}
