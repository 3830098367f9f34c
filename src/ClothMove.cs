/*
 * Slides this object up 0.8 units per frame from a local y of -411. When y reaches 210 it stops
 * its audio, switches off itself and the sewing component, shows the congratulation image, sets
 * the completion flags and locks the buttons and the "Sew" tween. The two button handlers move it
 * sideways and tilt it through static fields that are shared with the upward motion.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothMove : MonoBehaviour
{
    public static float tempY;
    public static float tempX;
    public GameObject needle;
    public static float RotateValue;
    // Use this for initialization
    void Start()
    {
        // Static fields keep their values across scene loads, so they are reset here every time
        // the scene starts.
        tempY = 0;
        tempX = 0;
        RotateValue = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // The step is per frame, so the speed depends on frame rate. Going from -411 to 210 is 621
        // units, and 621 / 0.8 = 776.25, so the stop triggers after about 777 frames.
        tempY += 0.8f;       
        gameObject.transform.localPosition = new Vector2(gameObject.transform.localPosition.x, -411 + tempY);

        if(gameObject.transform.localPosition.y>=210)
        {

            gameObject.GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<ClothMove>().enabled = false;
            GameObject.Find("SewOBject").GetComponent<ClothSewing>().enabled = false;
            print("Sewing Done");
            GameObject.Find("Congratulation").GetComponent<Image>().enabled=true;
            
            StaticVariables.SewingDone = true;
            GameObject.Find("LeftButton").GetComponent<Button>().interactable = false;
            GameObject.Find("RightButton").GetComponent<Button>().interactable = false;
            GameObject.Find("Sew").GetComponent<TweenPosition>().enabled = false;
            StaticVariables.isDoneLevel3 = true;

        }
    }
    public void RightButton()
    {
        tempX += 5;
        // X is rebuilt from the base of 58 plus the running offset. Example: two right presses and
        // one left press give tempX = 5, x = 63 and a rotation of 1 degree.
        gameObject.transform.localPosition = new Vector2(58 + tempX, -411 + tempY);
        print(StaticVariables.SewingDone);
        RotateValue++;
        print("Right Button:"+ RotateValue);
        gameObject.transform.localRotation = Quaternion.Euler(0, 0, RotateValue);
    }
    public void LeftButton()
    {
        tempX -= 5;
        gameObject.transform.localPosition = new Vector2(58 + tempX, -411 + tempY);
        print(StaticVariables.SewingFail);
        RotateValue--;
        print("Left Button:"+RotateValue);
        gameObject.transform.localRotation= Quaternion.Euler(0, 0, RotateValue);
    }
}
