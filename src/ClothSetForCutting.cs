/*
 * Sets the sprites for the whole cloth and its four cut pieces when the scene starts. The sprites
 * depend on the selected character, which may be 1, 2 or 3. Each sprite is loaded from the Stage-2
 * Resources folder. Its path is the character number, followed by a suffix for each piece: none
 * for the whole cloth, "-3" for the upper piece, "-2-1" for the left, "-2-2" for the right and
 * "-1" for the lower. Any other character value leaves the scene's sprites as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothSetForCutting : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if(StaticVariables.CharacterSelected==1)
        {
            print("Cuttting   Scenee Cloth::");
            // GameObject.Find only finds active objects. If a named object is missing or inactive,
            // GetComponent is called on null and throws. A missing resource makes Resources.Load
            // return null, which blanks the image.
            GameObject.Find("Cloth").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/1");
            GameObject.Find("UpperPiece").GetComponent<Image>().sprite= Resources.Load<Sprite>("Stage-2/1-3");
            GameObject.Find("LeftPiece").GetComponent<Image>().sprite=  Resources.Load<Sprite>("Stage-2/1-2-1");
            GameObject.Find("RightPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/1-2-2");
            GameObject.Find("LowerPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/1-1");
        }
        else if(StaticVariables.CharacterSelected == 2)
        {
            print("Cuttting   Scenee Cloth::");
            GameObject.Find("Cloth").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/2");
            GameObject.Find("UpperPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/2-3");
            GameObject.Find("LeftPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/2-2-1");
            GameObject.Find("RightPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/2-2-2");
            GameObject.Find("LowerPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/2-1");
        }
        else if(StaticVariables.CharacterSelected == 3)
        {
            // This branch matches the other two except that it prints nothing.
            GameObject.Find("Cloth").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/3");
            GameObject.Find("UpperPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/3-3");
            GameObject.Find("LeftPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/3-2-1");
            GameObject.Find("RightPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/3-2-2");
            GameObject.Find("LowerPiece").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-2/3-1");
        }        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
