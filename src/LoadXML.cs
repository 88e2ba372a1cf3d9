/*
 * Downloads a game list from a fixed address at start and parses each moregames/link element into
 * RecomendedGames. It then shows one randomly picked entry on this object's RawImage, child Text
 * and Button. FindRandomGame skips the entry titled thisGameName when more than one entry exists,
 * and it picks again each time the panel is hidden. GoGameLink opens the link of the current pick.
 * The first LoadXML to wake becomes the static instance.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;

using UnityEngine.UI;

public class LoadXML : MonoBehaviour
{
	// use this for initialization
	void Awake()
	{
		CreateInstance();
	}
	
	private void CreateInstance()
	{
		if(instance == null)
		{
			instance = this;//Static reference : GameData manager can access from anywhere
		}
	}

    public static LoadXML instance;
    public string thisGameName;
    int whichGame;

    IEnumerator Start()
    {
        string url = "http://www.games.example/links/moregames.xml";
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            Debug.Log("Loaded following XML " + www.data);
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities that the
            // downloaded text refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(www.data);
            // Each link node needs title, image and urllink children, because their InnerText is
            // read directly.
            ProcessLinks(xmlDoc.SelectNodes("moregames/link"));
        }
        else
        {
            Debug.Log("ERROR: " + www.error);
        }
    }


   
    void ProcessLinks(XmlNodeList nodes)
    {
        foreach (XmlNode node in nodes)
        {
            RecomendedGames.Add(new moreGamesLnks
            {
                gameTitle = node.SelectSingleNode("title").InnerText,
                gameThumb = node.SelectSingleNode("image").InnerText,
                gameLink = node.SelectSingleNode("urllink").InnerText
            });
        }
        FindRandomGame();
    }




    public void FindRandomGame()
    {
        if (RecomendedGames == null || RecomendedGames.Count == 0)
        {
            return;
        }

        whichGame = Random.Range(0, RecomendedGames.Count);

        // Picks again until the title differs from thisGameName. With a single entry this check is
        // skipped, so that entry is shown.
        while (RecomendedGames.Count > 1 && thisGameName == RecomendedGames[whichGame].gameTitle)
        {
            whichGame = Random.Range(0, RecomendedGames.Count);
        }

        StartCoroutine(LinkShow());
    }


    IEnumerator LinkShow()
    {
        // Start a download of the given URL
        Texture2D texture = new Texture2D(256, 256);
        // The thumbnail comes from the address stored in the entry's image field.
        WWW www = new WWW(RecomendedGames[whichGame].gameThumb);
        // Wait for download to complete
        yield return www;

        // assign the downloaded image to sprite
        www.LoadImageIntoTexture(texture);


        GetComponent<UnityEngine.UI.RawImage>().texture = texture;
        GetComponentInChildren<Text>().text = RecomendedGames[whichGame].gameTitle;
        // The button becomes clickable only after the thumbnail and title are set, so GoGameLink
        // has a pick to use.
        gameObject.GetComponent<Button>().interactable = true;

        yield return new WaitForSeconds(0.5f);
    }





    public void ShowMoreGames(bool value)
    {
        if (value)
        {
            GetComponent<GEAnim>().MoveIn(eGUIMove.SelfAndChildren);

        }
        else
        {
            GetComponent<GEAnim>().MoveOut(eGUIMove.SelfAndChildren);
            // Picks again while the panel is hidden, so the next MoveIn can show another entry.
            FindRandomGame();
        }
    }


    public void GoGameLink()
    {
        Application.OpenURL(RecomendedGames[whichGame].gameLink);
    }




    [System.Serializable]
    public struct moreGamesLnks
    {
        public string gameTitle;
        public string gameThumb;
        public string gameLink;
    }
    public List<moreGamesLnks> RecomendedGames;
}
