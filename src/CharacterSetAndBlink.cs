/*
 * Shows the character picked on the selection screen in a game scene and blinks it every two
 * seconds. StaticVariables.CharacterSelected counts from 1, so the value 2 activates
 * CharacterArray[1].
 */
using UnityEngine;
using System.Collections;
public class CharacterSetAndBlink : MonoBehaviour {

	public GameObject[] CharacterArray;
	// Use this for initialization
	void Start () 
	{
		CharacterArray[StaticVariables.CharacterSelected-1].SetActive(true);
		InvokeRepeating("ToggleEyes", 2, 2);
		// The tray sprite is swapped only in scenes that have ClothTrayPiece, and character 1
		// keeps the sprite set in the scene.
		if(GameObject.Find("ClothTrayPiece"))
		{
			if(StaticVariables.CharacterSelected == 2)
			{
				
				GameObject.Find("ClothTrayPiece").GetComponent <UnityEngine.UI.Image>().sprite = 
					Resources.Load<Sprite>("Stage-3/tray-2");
			}
			else if(StaticVariables.CharacterSelected == 3)
			{
				GameObject.Find("ClothTrayPiece").GetComponent <UnityEngine.UI.Image>().sprite = 
					Resources.Load<Sprite>("Stage-3/tray-3");
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(StaticVariables.HandBagPick && StaticVariables.LevelSelect == 4)
		{
			// Runs every frame while both flags hold; for character 3 this loads
			// Stage-4/Character/G-3/1.
			CharacterArray[StaticVariables.CharacterSelected-1].GetComponent <UnityEngine.UI.Image>().sprite = 
				Resources.Load<Sprite>("Stage-4/Character/G-"+StaticVariables.CharacterSelected+"/1");
		}
	}

	void ToggleEyes()
	{
		StartCoroutine("EyeBlink",CharacterArray[StaticVariables.CharacterSelected-1]);
	}
	IEnumerator EyeBlink(GameObject gObject)
	{
		yield return new WaitForSeconds(0.9f);
		gObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
		yield return new WaitForSeconds(0.4f);
		gObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
	}
}
