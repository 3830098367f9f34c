/*
 * Handles the mini-game picker: MiniGame loads the Jumpgame or Breakout scene, chosen by the
 * clicked image's name. BackButton returns to build index 1 or 2, chosen by
 * StaticVariables.MiniGameCallFrom, and then clears that value to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class MiniGameSelection : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void MiniGame(RectTransform image)
    {
        // Any image name other than these two loads nothing.
        if(image.name == "MiniGame1")
        {
            Application.LoadLevel("Jumpgame");
        }
        else if(image.name == "MiniGame2")
        {
            Application.LoadLevel("Breakout");
        }
    }
    public void BackButton()
    {
        // When MiniGameCallFrom is 0, its default, or any other value, the back button does
        // nothing.
        if (StaticVariables.MiniGameCallFrom == 1)
        {
            StaticVariables.MiniGameCallFrom = 0;
            Application.LoadLevel(1);
        }
        else if (StaticVariables.MiniGameCallFrom == 2)
        {
            StaticVariables.MiniGameCallFrom = 0;
            Application.LoadLevel(2);
        }
    }
}
