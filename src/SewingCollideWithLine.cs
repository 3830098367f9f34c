/*
 * Ends a sewing attempt when this object's 2D trigger enters a collider tagged "Line". It stops
 * the AudioSource and ClothMove on the line's grandparent, halts this object's tween and the
 * parent's ClothSewing, and sets StaticVariables.SewingFail. It then shows the retry button and
 * makes the left and right buttons non-interactable.
 */
using UnityEngine;
using UnityEngine.UI;

public class SewingCollideWithLine : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D collisionObject)
    {
        print("Collision ::");
        if(collisionObject.tag == "Line")
        {
           
            print(collisionObject.transform.parent.parent.name);
            // The Line collider's grandparent must carry both an AudioSource and a ClothMove,
            // because the results are used without null checks.
            collisionObject.transform.parent.parent.GetComponent<AudioSource>().Stop();
            collisionObject.transform.parent.parent.GetComponent<ClothMove>().enabled = false;
            gameObject.GetComponent<TweenPosition>().enabled = false;
            print("RETRY ITS COLLIDE:: ");
            GameObject.Find("RetryButton").GetComponent<Image>().enabled = true;
            gameObject.transform.parent.GetComponent<ClothSewing>().enabled = false;
            StaticVariables.SewingFail = true;
            GameObject.Find("LeftButton").GetComponent<Button>().interactable = false;
            GameObject.Find("RightButton").GetComponent<Button>().interactable = false;
        }
    }
}
