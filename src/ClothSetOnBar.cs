/*
 * Sets up the dress-selection scene for the chosen character. It activates that character's
 * object, swaps in the table-cloth sprites for characters 2 and 3 (character 1 keeps the scene's
 * defaults) and hides the dress popup after 1.5 seconds. A repeating timer blinks the character's
 * eyes. Update watches the scissor flag and, once it is set, replaces the character's image with
 * the image of its first child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClothSetOnBar : MonoBehaviour
{
    /// <summary>
    /// Element 0 belongs to character 1. A selection of 0, or one past the array length, throws
    /// when indexed here.
    /// </summary>
    public GameObject[] CharacterArray;


    // Use this for initialization
    void Start()
    {


        CharacterArray[StaticVariables.CharacterSelected - 1].SetActive(true);
        // The method is called by its string name, so renaming ToggleEyes silently stops the
        // blinking. It first fires at 2 seconds and then every 2 seconds. Each blink finishes 1.3
        // seconds after it starts, so blinks never overlap.
        InvokeRepeating("ToggleEyes", 2f, 2f);

        if (StaticVariables.CharacterSelected == 2)
        {

            GameObject.Find("ClothTable1").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/6");
            GameObject.Find("ClothTable2").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/2");
            GameObject.Find("ClothTable3").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/1");
            GameObject.Find("ClothTable4").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/3");
        }
        else if (StaticVariables.CharacterSelected == 3)
        {
            GameObject.Find("ClothTable1").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/6");
            GameObject.Find("ClothTable2").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/2");
            GameObject.Find("ClothTable3").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/6");
            GameObject.Find("ClothTable4").GetComponent<Image>().sprite = Resources.Load<Sprite>("Stage-1/Table-Cloth/5");
        }

        Invoke("PopUpInvisible", 1.5f);
    }
    void PopUpInvisible()
    {
        GameObject.Find("DressPopUp").GetComponent<Image>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (StaticVariables.ScissorMoveToHand)
        {

            // The check on the child's image makes the swap happen only once. Later frames skip it
            // because that image is already enabled.
            if (!CharacterArray[StaticVariables.CharacterSelected - 1].transform.GetChild(0).GetComponent<Image>().enabled)
            {
                CharacterArray[StaticVariables.CharacterSelected - 1].GetComponent<Image>().enabled = false;
                CharacterArray[StaticVariables.CharacterSelected - 1].transform.GetChild(0).GetComponent<Image>().enabled = true;

            }
        }
    }

    void ToggleEyes()
    {
        StartCoroutine("EyeBlink", CharacterArray[StaticVariables.CharacterSelected - 1]);
    }
    /// <summary>
    /// Waits 0.9 seconds, then shows the image on child index 1 for 0.4 seconds.
    /// </summary>
    IEnumerator EyeBlink(GameObject gObject)
    {
        yield return new WaitForSeconds(.9f);
        gObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(.4f);
        gObject.transform.GetChild(1).GetComponent<Image>().enabled = false;

    }

}
