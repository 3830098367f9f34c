/*
 * Drives the drag-and-drop steps of a multi-stage dress-making game. When a dragged UI item enters
 * this object's 2D trigger, OnTriggerEnter2D compares this object's name with the item's name and
 * runs the one matching step. A step usually tags the item NotMove, snaps it to a fixed anchored
 * position, destroys the trigger it just used, enables the next target's collider, and swaps
 * images, sprites, hint arrows and tweens. Progress is kept in static flags on StaticVariables.
 * Each step then starts a named coroutine that waits a fixed time and either unlocks the item
 * again or, once the flags show a stage's last target is done, opens the next tool. Every object
 * is looked up by exact name with GameObject.Find, so scene object names and the strings here must
 * stay in step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Each drop target carries its own instance. The handler branches on gameObject.name, so one
/// component serves body points, basket, presses, pins, cut lines, sewing parts and accessory
/// slots, and only branches naming this object's own name can ever run on it.
/// </summary>
public class collisionDetect : MonoBehaviour
{
	private bool BpToolMoveBack;
	/// <summary>
	/// Resolved once in Start from the object named SoundClip; only the three press-spraying steps
	/// play a sound through it.
	/// </summary>
	private audioPlay audioPlayer;
	/// <summary>
	/// Public, so Unity serializes it and it is set in the inspector. The reel step activates it
	/// and replaces the sprite on its first child with the dress for the selected character.
	/// </summary>
	public GameObject SewingScreen;

	/// <summary>
	/// Caches the sound player. GameObject.Find returns null when no object is named SoundClip, and
	/// calling GetComponent on that null throws, so the scene must contain that object when this
	/// component starts.
	/// </summary>
	void Start ()
	{

		audioPlayer = GameObject.Find ("SoundClip").GetComponent<audioPlay> ();
		print ("Collision Script");
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Unity calls this when another 2D collider enters this object's trigger. The branches form
	/// one else-if chain keyed on the pair of names, so at most one step runs per entry. Every
	/// branch also requires iTween.Count on the dragged object to be zero or less, so an item with
	/// an iTween still attached cannot complete a step. The Basket branch tests only this object's
	/// name, so any item entering Basket ends the chain there, even when none of its inner cases
	/// match.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject)
	{
		// Logs the two names back to back with no separator. For example, the tape entering the
		// shoulder target prints InchTapeMoveShouderCollider after the prefix.
		print ("Trigger Start  " + collisionObject.gameObject.name + gameObject.name);
		//Stage 1

		if (collisionObject.name == "InchTapeMove" && gameObject.name == "ShouderCollider" && iTween.Count (collisionObject.gameObject) <= 0) {
			// First tape measurement. InchTapeTable stays tagged NotMove until InchTape runs, and
			// InchTape resets it to Untagged only while SizeMeasure is still false.
			GameObject.Find ("InchTapeTable").tag = "NotMove";
			// Destroying this trigger's own collider stops the same body point from firing twice.
			// Enabling ChestCollider arms the next point, chaining shoulder, chest, waist and arm
			// in that order.
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("ChestCollider").GetComponent<BoxCollider2D> ().enabled = true;
			// The tape is snapped to a fixed anchored point for this body point, wherever the
			// player released it.
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-211f, 146f);
			// Child 0 is the tape strip. It is shown and given a fresh TweenScale that grows its
			// height from 0 to 0.75. A new component is added on each pass because InchTape
			// destroys the previous one after 1.5 seconds and resets the strip to (1, 0, 1), so
			// every measurement starts from zero height.
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			collisionObject.transform.GetChild (0).transform.gameObject.AddComponent<TweenScale> ();
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().from = new Vector3 (1, 0, 1);
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().to = new Vector3 (1, 0.75f, 1); 
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().enabled = true;
			// The arrow's bob path is pointed at the next body point while its tween is disabled
			// and its image hidden, so it neither moves nor shows until something re-enables it.
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().from = new Vector3 (-215f, 99f, 0);
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().to = new Vector3 (-188f, 99f, 0);
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().enabled = false;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
			// StartCoroutine with a method name string accepts at most one argument, here the
			// tape. A misspelled name fails only at run time, so renaming InchTape means updating
			// these strings too.
			StartCoroutine ("InchTape", collisionObject.gameObject);
		} else if (collisionObject.name == "InchTapeMove" && gameObject.name == "ChestCollider" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Chest measurement. It follows the shoulder sequence, snapping the tape to (-167,
			// 38), growing the strip to 0.53 and arming WaistCollider.
			GameObject.Find ("InchTapeTable").tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("WaistCollider").GetComponent<BoxCollider2D> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-167f, 38f);
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			collisionObject.transform.GetChild (0).transform.gameObject.AddComponent<TweenScale> ();
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().from = new Vector3 (1, 0, 1);
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().to = new Vector3 (1, 0.53f, 1); 
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().from = new Vector3 (-169f, -144f, 0);
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().to = new Vector3 (-144f, -144f, 0);	
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().enabled = false;

			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("InchTape", collisionObject.gameObject);
		} else if (collisionObject.name == "InchTapeMove" && gameObject.name == "WaistCollider" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Waist measurement. The strip grows to 0.42 and ArmCollider is armed next.
			GameObject.Find ("InchTapeTable").tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("ArmCollider").GetComponent<BoxCollider2D> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-131f, -161f);
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			collisionObject.transform.GetChild (0).transform.gameObject.AddComponent<TweenScale> ();
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().from = new Vector3 (1, 0, 1);
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().to = new Vector3 (1, 0.42f, 1); 
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().from = new Vector3 (-140f, 207f, 0);
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().to = new Vector3 (-140f, 176f, 0);	
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().enabled = false;

			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			// Only this step and the arm step rotate the arrow. Here it turns to 297 degrees about
			// z along with its new bob path.
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 297);
			StartCoroutine ("InchTape", collisionObject.gameObject);
		} else if (collisionObject.name == "InchTapeMove" && gameObject.name == "ArmCollider" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Arm measurement is the last of the four, so no further collider is enabled.
			GameObject.Find ("InchTapeTable").tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			// Resets the tape's own rotation to zero before it is snapped into place.
			collisionObject.transform.localRotation = Quaternion.Euler (0, 0, 0);
			// SizeMeasure is set here, before InchTape's 1.5 second wait ends, so that coroutine
			// takes its finishing path. It leaves InchTapeTable locked and slides the cloth tables
			// in instead.
			StaticVariables.SizeMeasure = true;
			// Snapped to (-122, 160). Its strip grows to 0.9, the largest of the four targets.
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-122f, 160f);
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			collisionObject.transform.GetChild (0).transform.gameObject.AddComponent<TweenScale> ();
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().from = new Vector3 (1, 0, 1);
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().to = new Vector3 (1, 0.9f, 1); 
			collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<TweenPosition> ().enabled = false;
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 249);
			// The arrow is moved, turned to 249 degrees and hidden in one go. Unlike the earlier
			// points, its tween endpoints are left as they were.
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (280f, -44f);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("InchTape", collisionObject.gameObject);
		}
		//Basket Cloths
		else if ((gameObject.name == "Basket") && iTween.Count (collisionObject.gameObject) <= 0) {
			// Cloth choice. The accepted cloth depends on StaticVariables.CharacterSelected: 1
			// takes ClothTable3, 2 takes ClothTable2, and 3 takes ClothTable4. Any other character
			// value, or an item whose name is not listed in the inner cases, leaves the handler
			// with no change.
			if (StaticVariables.CharacterSelected == 1) {
				if (collisionObject.name == "ClothTable3") {
					// Accepted cloth. Arrow is parked and hidden, PointArrow starts bobbing at x
					// -180 between y -250 and -290, and LikePopup is shown.
					GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (174f, -224f);
					GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (-180f, -250f, 0);
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (-180f, -290f, 0);
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
					GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
					GameObject.Find ("LikePopup").GetComponent<Image> ().enabled = true;
					// ClothSelected records that the first-stage cloth choice is done.
					StaticVariables.ClothSelected = true;
					collisionObject.tag = "NotMove";
					// The dragged cloth is hidden rather than destroyed. ClothUntagged later sets
					// its tag back to Untagged but leaves its image hidden.
					collisionObject.GetComponent<Image> ().enabled = false;
					// Shows the chosen cloth in the basket. The child image gets this character's
					// sprite, is set to alpha 0 at once, is enabled, and then fades to alpha 1
					// over 0.5 seconds, so it appears from transparent instead of at full opacity.
					gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-1/basket-kapra-1");
					gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
					gameObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (1, 0.5f, true);
					// MoveOutCloths and ClothUntagged run side by side. The tables start sliding
					// off after 0.3 seconds, and the popup clears after one second.
					StartCoroutine ("MoveOutCloths");
					StartCoroutine ("ClothUntagged", collisionObject.gameObject);
				} else if ((collisionObject.name == "ClothTable1")
					|| (collisionObject.name == "ClothTable2" || collisionObject.name == "ClothTable4")) {
					// Rejected cloth. The selected character's third child image is shown together
					// with DontLikePopup, and ClothUntagged hides both again after one second.
					if (StaticVariables.CharacterSelected == 1)
						GameObject.Find ("Character1").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					else if (StaticVariables.CharacterSelected == 2)
						GameObject.Find ("Character2").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					else if (StaticVariables.CharacterSelected == 3)
						GameObject.Find ("Character3").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					collisionObject.tag = "NotMove";
					GameObject.Find ("DontLikePopup").GetComponent<Image> ().enabled = true;
					// The rejected cloth is put back in its slot on the row at y -370: ClothTable1
					// at x -218, ClothTable2 at -68, ClothTable3 at 82 and ClothTable4 at 232.
					// These are the same start points MoveOutCloths uses.
					if (collisionObject.name == "ClothTable1")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-218f, -370f);
					else if (collisionObject.name == "ClothTable2")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-68f, -370f);
					else if (collisionObject.name == "ClothTable4")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (232f, -370f);
					StartCoroutine ("ClothUntagged", collisionObject.gameObject);
				}
			} else if (StaticVariables.CharacterSelected == 2) {
				// Character 2 uses the same sequence as character 1, accepting ClothTable2 and
				// showing the basket-kapra-2 sprite.
				if (collisionObject.name == "ClothTable2") {
					GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (174f, -224f);
					GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
					StaticVariables.ClothSelected = true;
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (-180f, -250f, 0);
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (-180f, -290f, 0);
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
					GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
					GameObject.Find ("LikePopup").GetComponent<Image> ().enabled = true;
					collisionObject.tag = "NotMove";
					collisionObject.GetComponent<Image> ().enabled = false;
					gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-1/basket-kapra-2");
					gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
					gameObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (1, 0.5f, true);
					StartCoroutine ("MoveOutCloths");
					StartCoroutine ("ClothUntagged", collisionObject.gameObject);
				} else if ((collisionObject.name == "ClothTable1")
					|| (collisionObject.name == "ClothTable3" || collisionObject.name == "ClothTable4")) {
					if (StaticVariables.CharacterSelected == 1)
						GameObject.Find ("Character1").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					else if (StaticVariables.CharacterSelected == 2)
						GameObject.Find ("Character2").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					else if (StaticVariables.CharacterSelected == 3)
						GameObject.Find ("Character3").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					collisionObject.tag = "NotMove";
					GameObject.Find ("DontLikePopup").GetComponent<Image> ().enabled = true;
					// The return positions here leave out ClothTable2, since that is this
					// character's accepted cloth.
					if (collisionObject.name == "ClothTable1")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-218f, -370f);
					else if (collisionObject.name == "ClothTable3")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (82f, -370f);
					else if (collisionObject.name == "ClothTable4")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (232f, -370f);
					StartCoroutine ("ClothUntagged", collisionObject.gameObject);
				}
			} else if (StaticVariables.CharacterSelected == 3) {
				// Character 3 accepts ClothTable4. The other three tables are rejected and sent
				// back to their slots.
				if (collisionObject.name == "ClothTable4") {
					GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (174f, -224f);
					GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
					GameObject.Find ("LikePopup").GetComponent<Image> ().enabled = true;
					StaticVariables.ClothSelected = true;
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (-180f, -250f, 0);
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (-180f, -290f, 0);
					GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
					GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
					collisionObject.tag = "NotMove";
					collisionObject.GetComponent<Image> ().enabled = false;
					gameObject.transform.GetChild (0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-1/basket-kapra-3");
					gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
					gameObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (1, 0.5f, true);
					StartCoroutine ("MoveOutCloths");
					StartCoroutine ("ClothUntagged", collisionObject.gameObject);
				} else if ((collisionObject.name == "ClothTable1")
					|| (collisionObject.name == "ClothTable2" || collisionObject.name == "ClothTable3")) {
					if (StaticVariables.CharacterSelected == 1)
						GameObject.Find ("Character1").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					else if (StaticVariables.CharacterSelected == 2)
						GameObject.Find ("Character2").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					else if (StaticVariables.CharacterSelected == 3)
						GameObject.Find ("Character3").transform.GetChild (2).GetComponent<Image> ().enabled = true;
					collisionObject.tag = "NotMove";
					GameObject.Find ("DontLikePopup").GetComponent<Image> ().enabled = true;
					if (collisionObject.name == "ClothTable1")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-218f, -370f);
					else if (collisionObject.name == "ClothTable3")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (82f, -370f);
					else if (collisionObject.name == "ClothTable2")
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-68f, -370f);
					StartCoroutine ("ClothUntagged", collisionObject.gameObject);
				}
			}
		}else if (collisionObject.name == "SprayTable" && gameObject.name == "Press1" && iTween.Count (collisionObject.gameObject) <= 0) {
			// The spray bottle dropped on Press1. The press image fades to alpha 0 over one second
			// while its child image fades in over 1.5 seconds and takes its place.
			collisionObject.tag = "NotMove";
			gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 1, true);
			// Plays the shared sound through the player cached in Start. Each of the three press
			// steps makes this same call.
			audioPlayer.audioClipSound(1,0);
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			// Fading the child to alpha 0 with no duration before enabling it means the 1.5 second
			// fade that follows runs from transparent to opaque.
			gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			gameObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (1, 1.5f, true);
			// SprayAnim1, SprayAnim2 and SprayAnim3 mark which presses are done. SprayAnim reads
			// all three at the end of its animation to decide between unlocking the bottle again
			// and moving on to ironing.
			StaticVariables.SprayAnim1 = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-256f, 161f);
			// Child 1 holds the particle emitter and child 0 the spraying image. The bottle's own
			// image is hidden so the child stands in for it while SprayAnim switches between them.
			collisionObject.transform.GetChild (1).GetComponent<ParticleEmitter> ().emit = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			StartCoroutine ("SprayAnim", collisionObject.gameObject);
		} else if (collisionObject.name == "SprayTable" && gameObject.name == "Press2" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Press2 follows the Press1 sequence, but the bottle snaps to (0, 332) and SprayAnim2
			// is set.
			collisionObject.tag = "NotMove";
			audioPlayer.audioClipSound(1,0);
			gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 1, true);
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			gameObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (1, 1.5f, true);
			StaticVariables.SprayAnim2 = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (0f, 332f);
			collisionObject.transform.GetChild (1).GetComponent<ParticleEmitter> ().emit = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			StartCoroutine ("SprayAnim", collisionObject.gameObject);
		} else if (collisionObject.name == "SprayTable" && gameObject.name == "Press3" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Press3 snaps the bottle to (-163, 521) and sets SprayAnim3, the last of the three
			// flags SprayAnim checks.
			collisionObject.tag = "NotMove";
			audioPlayer.audioClipSound(1,0);
			gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 1, true);
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			gameObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			gameObject.transform.GetChild (0).GetComponent<Image> ().CrossFadeAlpha (1, 1.5f, true);
			StaticVariables.SprayAnim3 = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-163f, 521f);
			collisionObject.transform.GetChild (1).GetComponent<ParticleEmitter> ().emit = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			StartCoroutine ("SprayAnim", collisionObject.gameObject);
		} 
		else if (collisionObject.name == "IronTable" && gameObject.name == "waterSpray1" && iTween.Count (collisionObject.gameObject) <= 0) {
			// The iron dropped on waterSpray1. That spray mark fades out over 0.5 seconds, the
			// iron's particle emitter on child 0 starts, and PressAnim1 is set for IronAnim to
			// check.
			collisionObject.tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 0.5f, true);
			collisionObject.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = true;
			StaticVariables.PressAnim1 = true;
			// The snap point equals the tween's from value, so the wobble starts where the iron is
			// placed and swings 40 units left on x.
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-80f, 267f);
			// A TweenPosition is added on the first ironing pass and wobbles the iron back and
			// forth in PingPong style over 0.3 seconds; IronAnim only disables it, and later
			// passes set up and enable the same tween again.
			if (collisionObject.GetComponent<TweenPosition> () == null)
				collisionObject.transform.gameObject.AddComponent<TweenPosition> ();
			collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
			collisionObject.transform.gameObject.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
			collisionObject.GetComponent<TweenPosition> ().from = new Vector3 (-80f, 267f, 0);
			collisionObject.GetComponent<TweenPosition> ().to = new Vector3 (-120f, 267f, 0);
			collisionObject.GetComponent<TweenPosition> ().enabled = true;
			StartCoroutine ("IronAnim", collisionObject.gameObject);
		} else if (collisionObject.name == "IronTable" && gameObject.name == "waterSpray2" && iTween.Count (collisionObject.gameObject) <= 0) {
			// waterSpray2 snaps the iron to (195, 439) and swings it 50 units left to (145, 439).
			// The TweenPosition added on an earlier pass is reused and reconfigured here.
			collisionObject.tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 0.5f, true);
			collisionObject.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = true;
			StaticVariables.PressAnim2 = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (195f, 439f);
			if (collisionObject.GetComponent<TweenPosition> () == null)
				collisionObject.transform.gameObject.AddComponent<TweenPosition> ();
			collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
			collisionObject.transform.gameObject.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
			collisionObject.GetComponent<TweenPosition> ().from = new Vector3 (195f, 439f, 0);
			collisionObject.GetComponent<TweenPosition> ().to = new Vector3 (145f, 439f, 0);
			collisionObject.GetComponent<TweenPosition> ().enabled = true;
			StartCoroutine ("IronAnim", collisionObject.gameObject);
		} else if (collisionObject.name == "IronTable" && gameObject.name == "waterSpray3" && iTween.Count (collisionObject.gameObject) <= 0) {
			// waterSpray3 snaps the iron to (25, 623) and swings it 40 units left to (-15, 623),
			// then sets the last of the three PressAnim flags.
			collisionObject.tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = true;
			gameObject.GetComponent<Image> ().CrossFadeAlpha (0, 0.5f, true);
			StaticVariables.PressAnim3 = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (25f, 623f);
			if (collisionObject.GetComponent<TweenPosition> () == null)
				collisionObject.transform.gameObject.AddComponent<TweenPosition> ();
			collisionObject.GetComponent<TweenPosition> ().duration = 0.3f;
			collisionObject.transform.gameObject.GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
			collisionObject.GetComponent<TweenPosition> ().from = new Vector3 (25f, 623f, 0);
			collisionObject.GetComponent<TweenPosition> ().to = new Vector3 (-15f, 623f, 0);
			collisionObject.GetComponent<TweenPosition> ().enabled = true;
			StartCoroutine ("IronAnim", collisionObject.gameObject);
		} else if (collisionObject.name == "Chalk" && gameObject.name == "LeftPiece" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Chalk marking. The chalk itself is tagged Untagged while ChalkTable is tagged
			// NotMove. Each piece destroys its own collider and enables the next, chaining left,
			// right, upper and lower.
			collisionObject.tag = "Untagged";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			// Enabling RightPiece here arms the next mark. Without it, the right mark's trigger
			// would stay off.
			GameObject.Find ("RightPiece").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ChalkTable").tag = "NotMove";
			// The chalk is left at this mark's fixed position. Later marks move it to (267, 152),
			// (-88, 276) and (-269, -346).
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-267f, 152f);
		} else if (collisionObject.name == "Chalk" && gameObject.name == "RightPiece" && iTween.Count (collisionObject.gameObject) <= 0) {
			collisionObject.tag = "Untagged";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("UpperPiece").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ChalkTable").tag = "NotMove";
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (267f, 152f);
		} else if (collisionObject.name == "Chalk" && gameObject.name == "UpperPiece" && iTween.Count (collisionObject.gameObject) <= 0) {
			collisionObject.tag = "Untagged";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("LowerPiece").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ChalkTable").tag = "NotMove";
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-88f, 276f);
		} else if (collisionObject.name == "Chalk" && gameObject.name == "LowerPiece"
		           && iTween.Count (collisionObject.gameObject) <= 0) {
			// The lower mark ends the chalk chain, so no further collider is enabled.
			collisionObject.tag = "Untagged";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ChalkTable").tag = "NotMove";
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-269f, -346f);
		}

		
		//Stage 2 -> Pin
		else if (collisionObject.name == "Pin" && gameObject.name == "Pin1Collide1" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Pinning runs through eight targets in order: Pin1Collide1, Pin1Collide2,
			// Pin2Collide1 and so on up to Pin4Collide2. Each step shows the next placed pin
			// image, Pin1 to Pin8, hides the dragged pin, enables the next target's collider and
			// snaps the pin to a fixed position. PinUntagged reopens the pin box after 0.5
			// seconds.
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			GameObject.Find ("Pin1").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Pin1Collide2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-225f, 43f);
			// The arrow's rotation switches between 234 and 0 degrees according to the next target
			// it is placed at.
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 234);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271f, 324f);
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		} else if (collisionObject.name == "Pin" && gameObject.name == "Pin1Collide2" && iTween.Count (collisionObject.gameObject) <= 0) {
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			GameObject.Find ("Pin2").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Pin2Collide1").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (230f, 220f);
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-296f, 148f);
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		} else if (collisionObject.name == "Pin" && gameObject.name == "Pin2Collide1" && iTween.Count (collisionObject.gameObject) <= 0) {
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			GameObject.Find ("Pin3").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Pin2Collide2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (232f, 48f);
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (273f, 330f);
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		} else if (collisionObject.name == "Pin" && gameObject.name == "Pin2Collide2" && iTween.Count (collisionObject.gameObject) <= 0) {
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			GameObject.Find ("Pin4").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Pin3Collide1").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-138f, 331f);
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (296f, 148f);
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		} else if (collisionObject.name == "Pin" && gameObject.name == "Pin3Collide1" && iTween.Count (collisionObject.gameObject) <= 0) {
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("Pin5").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Pin3Collide2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (32f, 336f);
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;

			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-94f, 369f);
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		} else if (collisionObject.name == "Pin" && gameObject.name == "Pin3Collide2" && iTween.Count (collisionObject.gameObject) <= 0) {
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			GameObject.Find ("Pin6").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Pin4Collide1").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-227f, -283f);
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 234);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (96f, 369f);
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		} else if (collisionObject.name == "Pin" && gameObject.name == "Pin4Collide1" && iTween.Count (collisionObject.gameObject) <= 0) {
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			GameObject.Find ("Pin7").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("Pin4Collide2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (231f, -281f);
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-343f, -284f);
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		} else if (collisionObject.name == "Pin" && gameObject.name == "Pin4Collide2" && iTween.Count (collisionObject.gameObject) <= 0) {
			GameObject.Find ("PinBoxTable").tag = "NotMove";
			GameObject.Find ("Pin8").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<Image> ().enabled = false;
			// PinsAttachToClothes is set before PinUntagged runs, which switches that coroutine to
			// unlocking ScissorTable instead of the pin box.
			StaticVariables.PinsAttachToClothes = true;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (245f, -295f);
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-239f, 228f);
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 234);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("PinUntagged", collisionObject.gameObject);
		}

		// Stage II ->Scissor
		else if (collisionObject.name == "ScissorTable" && gameObject.name == "LeftPiece"
		         && iTween.Count (collisionObject.gameObject) <= 0) {
			// ScissorTable dropped on LeftPiece locks the scissor table, destroys this collider
			// and parks the scissor at (-283, 688). This branch starts no coroutine.
			collisionObject.tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-283f, 688f);
		}else if (collisionObject.name == "Scissor" && gameObject.name == "HandCollider"
		          && iTween.Count (collisionObject.gameObject) <= 0) {
			// The scissor from ScissorTablePrep reaches the hand. ScissorMoveToHand is set, the
			// scissor's own image is replaced by its child image, and PointArrow starts bobbing at
			// x 5.
			GameObject.Find ("ScissorTablePrep").tag = "NotMove";
			StaticVariables.ScissorMoveToHand = true;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (135.7f, -308f);
			// The scissor object stays at the hand position. Only which of its images is visible
			// changes.
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild(0).GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-72f, -238f);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (5f, -250f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (5f, -290f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
			// SetAsLastSibling moves PointArrow to the end of its parent's children, and Unity UI
			// draws later siblings on top.
			GameObject.Find ("PointArrow").transform.SetAsLastSibling ();
			// ChalkTablePrep goes from NotMove to Untagged, handing the next pickup to the chalk.
			// HandCollider2 sets it back to NotMove when the chalk arrives.
			GameObject.Find ("ChalkTablePrep").tag = "Untagged";
		} else if (collisionObject.name == "Chalk" && gameObject.name == "HandCollider2"
		           && iTween.Count (collisionObject.gameObject) <= 0) {
			// The chalk reaches HandCollider2. This follows the scissor pickup pattern, but
			// PointArrow moves to x 175 and apronTable is untagged for the last pickup.
			GameObject.Find ("ChalkTablePrep").tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-149.7f, -309.3f);
			collisionObject.GetComponent<Image> ().enabled = false;
			collisionObject.transform.GetChild(0).GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (110f, -64f);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (175f, -250f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (175f, -290f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
			// ToolsLayer is moved last first and PointArrow after it, so PointArrow ends up drawn
			// above ToolsLayer. Swapping these two calls would put the tools over the arrow.
			GameObject.Find ("ToolsLayer").transform.SetAsLastSibling ();
			GameObject.Find ("PointArrow").transform.SetAsLastSibling ();
			GameObject.Find ("apronTable").tag = "Untagged";
		} else if (collisionObject.name == "apronTable" && gameObject.name == "ApronCollider"
				   && iTween.Count (collisionObject.gameObject) <= 0)
		{
			// The apron closes stage one. The apron image fades in from alpha 0 over one second,
			// the dragged apron table image and both arrows are hidden, and Level1Complete sets
			// the completion flags afterwards.
			GameObject.Find ("apronTable").tag = "NotMove";
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			// Fade to zero, enable, then fade up over one second. The basket cloth and the press
			// images use the same pattern.
			GameObject.Find("Apron").GetComponent<Image>().CrossFadeAlpha (0,0, true);
			GameObject.Find("Apron").GetComponent<Image>().enabled = true;
			GameObject.Find("Apron").GetComponent<Image>().CrossFadeAlpha (2,1, true);
			collisionObject.GetComponent<Image>().enabled = false;
			GameObject.Find("Arrow").GetComponent<Image>().enabled = false;
			GameObject.Find("PointArrow").GetComponent<TweenPosition>().enabled = false ;
			GameObject.Find("PointArrow").GetComponent<Image>().enabled = false;
			StartCoroutine("Level1Complete", collisionObject.gameObject);
		} else if (collisionObject.name == "Scissor" && gameObject.name == "LeftScissorCollide"
		           && iTween.Count (collisionObject.gameObject) <= 0) {
			// First cut: the scissor on LeftScissorCollide. The dragged scissor image is hidden,
			// and ScissorPart1 and ScissorPart2 appear at the cut rotated 261 and 294 degrees.
			// Each cut destroys its own collider and enables the next, chaining left, right, upper
			// and lower.
			GameObject.Find ("ScissorPart2").tag = "Untagged";
			collisionObject.GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("RightScissorCollide").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ScissorTable").tag = "NotMove";
			GameObject.Find ("ScissorPart1").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-241f, 177f);
			GameObject.Find ("ScissorPart1").transform.localRotation = Quaternion.Euler (0, 0, 261);
			GameObject.Find ("ScissorPart1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("ScissorPart2").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-241f, 177f);
			GameObject.Find ("ScissorPart2").transform.localRotation = Quaternion.Euler (0, 0, 294);
			GameObject.Find ("ScissorPart2").GetComponent<Image> ().enabled = true;
		} else if (collisionObject.name == "Scissor" && gameObject.name == "RightScissorCollide"
		           && iTween.Count (collisionObject.gameObject) <= 0) {
			// The right cut moves both halves to the right side, rotated 76 and 92 degrees, and
			// arms UpperScissorCollide.
			GameObject.Find ("ScissorPart2").tag = "Untagged";
			collisionObject.GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("ScissorTable").tag = "NotMove";

			GameObject.Find ("UpperScissorCollide").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;

			GameObject.Find ("ScissorPart1").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (257f, 181f);
			GameObject.Find ("ScissorPart1").transform.localRotation = Quaternion.Euler (0, 0, 76);
			GameObject.Find ("ScissorPart1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("ScissorPart2").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (271f, 188f);
			GameObject.Find ("ScissorPart2").transform.localRotation = Quaternion.Euler (0, 0, 92);
			GameObject.Find ("ScissorPart2").GetComponent<Image> ().enabled = true;
		} else if (collisionObject.name == "Scissor" && gameObject.name == "UpperScissorCollide"
		           && iTween.Count (collisionObject.gameObject) <= 0) {
			// The upper cut places both halves at (-79, 334), rotated 156 and 184 degrees, and
			// arms LowerScissorCollide.
			GameObject.Find ("ScissorPart2").tag = "Untagged";
			collisionObject.GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("LowerScissorCollide").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("ScissorTable").tag = "NotMove";
			GameObject.Find ("ScissorPart1").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-79f, 334f);
			GameObject.Find ("ScissorPart1").transform.localRotation = Quaternion.Euler (0, 0, 156);
			GameObject.Find ("ScissorPart1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ScissorPart2").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-79f, 334f);
			GameObject.Find ("ScissorPart2").transform.localRotation = Quaternion.Euler (0, 0, 184);
			GameObject.Find ("ScissorPart2").GetComponent<Image> ().enabled = true;
		} else if (collisionObject.name == "Scissor" && gameObject.name == "LowerScissorCollide"
		           && iTween.Count (collisionObject.gameObject) <= 0) {
			// The lower cut ends the chain. It reuses the left cut's rotations at (-255, -313).
			GameObject.Find ("ScissorPart2").tag = "Untagged";
			collisionObject.GetComponent<Image> ().enabled = false;
			Destroy (gameObject.GetComponent<BoxCollider2D> ());
			GameObject.Find ("ScissorTable").tag = "NotMove";
			GameObject.Find ("ScissorPart1").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-255f, -313f);
			GameObject.Find ("ScissorPart1").transform.localRotation = Quaternion.Euler (0, 0, 261);
			GameObject.Find ("ScissorPart1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ScissorPart2").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-255f, -313f);
			GameObject.Find ("ScissorPart2").transform.localRotation = Quaternion.Euler (0, 0, 294);
			GameObject.Find ("ScissorPart2").GetComponent<Image> ().enabled = true;
		}




		//Stage III with Sewing Machine
		else if (collisionObject.name == "SewingTrayMachine" && gameObject.name == "SewingCollider" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Sewing stage. The machine tray dropped on SewingCollider hides the tray, shows
			// SewingMachine, and switches the character sprite and hands overlay for the selected
			// character.
			collisionObject.tag = "NotMove";
			collisionObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("SewingMachine").GetComponent<Image> ().enabled = true;
			// SewingTrayMoved waits 0.3 seconds before showing HandHint again, so the retargeting
			// and hiding just below are in place by then. It then unlocks ClothTrayPiece for the
			// next drop.
			StartCoroutine ("SewingTrayMoved", collisionObject.gameObject);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (101, -406, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = new Vector3 (16, -298, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
			// Sprite paths follow the character number: character 2 loads Stage-3/character/G-2/2
			// and enables Hands2. A value outside 1 to 3 changes neither.
			if (StaticVariables.CharacterSelected == 1) {
				GameObject.Find ("Hands1").GetComponent<Image> ().enabled = true;
				GameObject.Find ("Character1").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-3/character/G-1/2");
			} else if (StaticVariables.CharacterSelected == 2) {
				GameObject.Find ("Hands2").GetComponent<Image> ().enabled = true;
				GameObject.Find ("Character2").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-3/character/G-2/2");
			} else if (StaticVariables.CharacterSelected == 3) {
				GameObject.Find ("Hands3").GetComponent<Image> ().enabled = true;
				GameObject.Find ("Character3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-3/character/G-3/2");
			}
		} else if (collisionObject.name == "ClothTrayPiece" && gameObject.name == "SewingCollider" && iTween.Count (collisionObject.gameObject) <= 0) {
			// The cloth piece dropped on the same SewingCollider. SewingMachineCloth gets
			// Stage-3/machine- plus the character number, for example Stage-3/machine-3 for
			// character 3, and fades in over one second. ClothMove is set, and ClothPieceMoved
			// unlocks ReelTray after 0.3 seconds.
			collisionObject.tag = "NotMove";
			collisionObject.GetComponent<Image> ().enabled = false;
			print ("Charactrer SElect::" + StaticVariables.CharacterSelected);
			GameObject.Find ("SewingMachineCloth").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-3/machine-" + StaticVariables.CharacterSelected);
			GameObject.Find ("SewingMachineCloth").GetComponent<Image> ().CrossFadeAlpha (0, 0, true);
			StaticVariables.ClothMove = true;
			GameObject.Find ("SewingMachineCloth").GetComponent<Image> ().enabled = true;
			GameObject.Find ("SewingMachineCloth").GetComponent<Image> ().CrossFadeAlpha (1, 1, true);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().from = new Vector3 (220, -372, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().to = new Vector3 (149, -173, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;

			StartCoroutine ("ClothPieceMoved", collisionObject.gameObject);
		} else if (collisionObject.name == "ReelTray" && gameObject.name == "SewingMachineCloth" && iTween.Count (collisionObject.gameObject) <= 0) {
			// Here the target is SewingMachineCloth rather than SewingCollider. The reel is parked
			// at (108, -100), SewingScreen is activated with Stage-3/stitching_screen/dress_ plus
			// the character number, and ReelMove is set. No coroutine follows, so the reel keeps
			// its NotMove tag.
			collisionObject.tag = "NotMove";
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (108, -100, 0);
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = false;
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = false;
			SewingScreen.SetActive (true);
			SewingScreen.transform.GetChild (0).GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-3/stitching_screen/dress_" + StaticVariables.CharacterSelected);
			// SetSiblingIndex(7) puts the reel at index 7 among its siblings, which sets its draw
			// order against them.
			collisionObject.transform.SetSiblingIndex (7);
			StaticVariables.ReelMove = true;
		}
		//Stage IV
		//sandles
		else if (collisionObject.name == "SandlesTable1" && gameObject.name == "SandleColl"
		         && iTween.Count (collisionObject.gameObject) <= 0) {
			
			// Accessory stage. Any of five sandal tables dropped on SandleColl sets SandlesPick,
			// loads Stage-4/Sandles/1 to 5 into the shared Sandle image, puts the table item back
			// in its slot, and unlocks it after 0.4 seconds through ItemsUntagged. A later drop
			// overwrites the Sandle sprite.
			collisionObject.tag = "NotMove";
			StaticVariables.SandlesPick = true;
			GameObject.Find ("Sandle").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Sandles/1");
			GameObject.Find ("Sandle").GetComponent<Image> ().enabled = true;
			// Sandal slots sit along the row at x -271, -147, -16, 114 and 260.
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -396, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "SandlesTable2" && gameObject.name == "SandleColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.SandlesPick = true;
			GameObject.Find ("Sandle").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Sandles/2");
			GameObject.Find ("Sandle").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-147, -411, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "SandlesTable3" && gameObject.name == "SandleColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.SandlesPick = true;
			GameObject.Find ("Sandle").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Sandles/3");
			GameObject.Find ("Sandle").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-16, -412, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "SandlesTable4" && gameObject.name == "SandleColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.SandlesPick = true;
			GameObject.Find ("Sandle").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Sandles/4");
			GameObject.Find ("Sandle").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (114, -401, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "SandlesTable5" && gameObject.name == "SandleColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.SandlesPick = true;
			GameObject.Find ("Sandle").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Sandles/5");
			// Two positions are assigned here. The second, (260, -401), is where the item ends up.
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -396, 0);
			GameObject.Find ("Sandle").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (260, -401, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		}
		//Buttons
		else if (collisionObject.name == "ButtonsTable1" && gameObject.name == "ButtonsColl"
		         && iTween.Count (collisionObject.gameObject) <= 0) {

			// Buttons follow the sandal pattern, loading Stage-4/BUttons/1 to 5 into the shared
			// Button image and setting ButtonsPick.
			collisionObject.tag = "NotMove";
			StaticVariables.ButtonsPick = true;
			GameObject.Find ("Button").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/BUttons/1");
			// This position is overwritten two lines later, so ButtonsTable1 ends at (-271, -403).
			// Each other button table likewise ends at its second position.
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -396, 0);
			GameObject.Find ("Button").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -403, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ButtonsTable2" && gameObject.name == "ButtonsColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.ButtonsPick = true;
			GameObject.Find ("Button").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/BUttons/2");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -396, 0);
			GameObject.Find ("Button").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-147, -405, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ButtonsTable3" && gameObject.name == "ButtonsColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.ButtonsPick = true;
			GameObject.Find ("Button").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/BUttons/3");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -396, 0);
			GameObject.Find ("Button").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-16, -403, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ButtonsTable4" && gameObject.name == "ButtonsColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.ButtonsPick = true;
			GameObject.Find ("Button").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/BUttons/4");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -396, 0);
			GameObject.Find ("Button").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (114, -404, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ButtonsTable5" && gameObject.name == "ButtonsColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.ButtonsPick = true;
			GameObject.Find ("Button").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/BUttons/5");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-271, -396, 0);
			GameObject.Find ("Button").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (260, -401, 0);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		}
		//Clips
		else if (collisionObject.name == "ClipsTable1" && gameObject.name == "ClipsColl"
		         && iTween.Count (collisionObject.gameObject) <= 0) {

			// Clips load Stage-4/Clips/1 to 5 into Clips and set ClipsPick. Their slots are 120
			// units apart on x, from -270 to 210, at y -400.
			collisionObject.tag = "NotMove";
			StaticVariables.ClipsPick = true;
			GameObject.Find ("Clips").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Clips/1");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(-270, -400);
			GameObject.Find ("Clips").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ClipsTable2" && gameObject.name == "ClipsColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.ClipsPick = true;
			GameObject.Find ("Clips").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Clips/2");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(-150, -400);
			GameObject.Find ("Clips").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ClipsTable3" && gameObject.name == "ClipsColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.ClipsPick = true;
			GameObject.Find ("Clips").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Clips/3");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(-30, -400);
			GameObject.Find ("Clips").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ClipsTable4" && gameObject.name == "ClipsColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.ClipsPick = true;
			GameObject.Find ("Clips").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Clips/4");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(90, -400);
			GameObject.Find ("Clips").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "ClipsTable5" && gameObject.name == "ClipsColl" && iTween.Count (collisionObject.gameObject) <= 0) {
			collisionObject.tag = "NotMove";
			StaticVariables.ClipsPick = true;
			GameObject.Find ("Clips").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Clips/5");
			GameObject.Find ("Clips").GetComponent<Image> ().enabled = true;
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(210, -400);
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		}
		//Handbags
		else if (collisionObject.name == "BagsTable1" && gameObject.name == "HandColl"
		         && iTween.Count (collisionObject.gameObject) <= 0) {

			// Handbags BagsTable1 to 5 on HandColl set HandBagPick and load Stage-4/Bags/N. The
			// shared Bags image moves to (-78, -87), or to (-75, -70) for bag 5.
			collisionObject.tag = "NotMove";
			StaticVariables.HandBagPick = true;
			GameObject.Find ("Bags").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-78, -87, 0);
			GameObject.Find ("Bags").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Bags/1");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(-270, -400);
			GameObject.Find ("Bags").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "BagsTable2" && gameObject.name == "HandColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.HandBagPick = true;
			GameObject.Find ("Bags").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-78, -87, 0);
			GameObject.Find ("Bags").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Bags/2");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(-150, -390);
			GameObject.Find ("Bags").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "BagsTable3" && gameObject.name == "HandColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.HandBagPick = true;
			GameObject.Find ("Bags").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-78, -87, 0);
			GameObject.Find ("Bags").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Bags/3");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(-30, -400);
			GameObject.Find ("Bags").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "BagsTable4" && gameObject.name == "HandColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.HandBagPick = true;
			GameObject.Find ("Bags").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-78, -87, 0);
			GameObject.Find ("Bags").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Bags/4");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(90, -400);
			GameObject.Find ("Bags").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} else if (collisionObject.name == "BagsTable5" && gameObject.name == "HandColl"
		           && iTween.Count (collisionObject.gameObject) <= 0) {

			collisionObject.tag = "NotMove";
			StaticVariables.HandBagPick = true;
			GameObject.Find ("Bags").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-75, -70, 0);
			GameObject.Find ("Bags").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Stage-4/Bags/5");
			collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(210, -400);
			GameObject.Find ("Bags").GetComponent<Image> ().enabled = true;
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			StartCoroutine ("ItemsUntagged", collisionObject.gameObject);

		} 
	}

	/// <summary>
	/// Clears the cloth row and brings in the next tools. After 0.3 seconds, each ClothTable tween
	/// is pointed from its slot to 653 units further right over 0.2 seconds, with starts 0.05
	/// seconds apart; ClothTable1, for example, goes from -218 to 435. Then the ScissorTablePrep,
	/// ChalkTablePrep and apronTable tweens are enabled with the endpoints they already hold. The
	/// last one starts about 0.65 seconds after the coroutine begins.
	/// </summary>
	IEnumerator MoveOutCloths ()
	{
		yield return new WaitForSeconds (0.3f);
		// Only ClothTable1 also gets a 0.05 second tween delay, on top of the coroutine's own
		// waits.
		GameObject.Find ("ClothTable1").GetComponent<TweenPosition> ().delay = 0.05f;
		GameObject.Find ("ClothTable1").GetComponent<TweenPosition> ().from = new Vector3 (-218f, -370f, 0);
		GameObject.Find ("ClothTable1").GetComponent<TweenPosition> ().to = new Vector3 (435f, -370f, 0);
		GameObject.Find ("ClothTable1").GetComponent<TweenPosition> ().duration = 0.2f;
		GameObject.Find ("ClothTable1").GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		GameObject.Find ("ClothTable2").GetComponent<TweenPosition> ().from = new Vector3 (-68f, -370f, 0);
		GameObject.Find ("ClothTable2").GetComponent<TweenPosition> ().to = new Vector3 (585f, -370f, 0);
		GameObject.Find ("ClothTable2").GetComponent<TweenPosition> ().duration = 0.2f;
		GameObject.Find ("ClothTable2").GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		GameObject.Find ("ClothTable3").GetComponent<TweenPosition> ().from = new Vector3 (82f, -370f, 0);
		GameObject.Find ("ClothTable3").GetComponent<TweenPosition> ().to = new Vector3 (735f, -370f, 0);
		GameObject.Find ("ClothTable3").GetComponent<TweenPosition> ().duration = 0.2f;
		GameObject.Find ("ClothTable3").GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		GameObject.Find ("ClothTable4").GetComponent<TweenPosition> ().from = new Vector3 (232f, -370f, 0);
		GameObject.Find ("ClothTable4").GetComponent<TweenPosition> ().to = new Vector3 (885f, -370f, 0);
		GameObject.Find ("ClothTable4").GetComponent<TweenPosition> ().duration = 0.2f;
		GameObject.Find ("ClothTable4").GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		// These three tweens are only enabled, not reconfigured, so they play whatever endpoints
		// they were given before.
		GameObject.Find ("ScissorTablePrep").GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		GameObject.Find ("ChalkTablePrep").GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.05f);
		GameObject.Find ("apronTable").GetComponent<TweenPosition> ().enabled = true;
	}

	/// <summary>
	/// Waits 1.5 seconds, longer than the one-second apron fade, before setting Level1Complete and
	/// ApronMove.
	/// </summary>
	IEnumerator Level1Complete (GameObject gobject)
	{
		yield return new WaitForSeconds (1.5f);
		StaticVariables.Level1Complete = true;
		StaticVariables.ApronMove = true;
	}

	/// <summary>
	/// Sets an accessory table item back to Untagged 0.4 seconds after it was placed.
	/// </summary>
	IEnumerator ItemsUntagged (GameObject gobject)
	{
		yield return new WaitForSeconds (0.4f);
		gobject.tag = "Untagged";
		
	}

	/// <summary>
	/// After 0.3 seconds, unlocks ReelTray and shows HandHint again along the path set in the cloth
	/// piece step, from (220, -372) to (149, -173).
	/// </summary>
	IEnumerator ClothPieceMoved (GameObject gobject)
	{
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("ReelTray").tag = "Untagged";
		GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
	}

	/// <summary>
	/// After 0.3 seconds, unlocks ClothTrayPiece and shows HandHint again along the path set in the
	/// tray step, from (101, -406) to (16, -298).
	/// </summary>
	IEnumerator SewingTrayMoved (GameObject gobject)
	{
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("ClothTrayPiece").tag = "Untagged";
		GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
	}

	/// <summary>
	/// Runs 0.5 seconds after each pin. Until PinsAttachToClothes is set, it unlocks the pin box
	/// and shows PointArrow. After the last pin it unlocks ScissorTable instead and moves
	/// PointArrow's bob to x 240, between y -290 and -330.
	/// </summary>
	IEnumerator PinUntagged (GameObject gobject)
	{
		yield return new WaitForSeconds (0.5f);
		if (!StaticVariables.PinsAttachToClothes) {
			GameObject.Find ("PinBoxTable").tag = "Untagged";
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		} else {
			GameObject.Find ("ScissorTable").tag = "Untagged";
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (240f, -290f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (240f, -330f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;


		}
	}

	/// <summary>
	/// Ends one ironing pass after 1.5 seconds. It stops the wobble, parks the iron at (-100, -12)
	/// and stops its particles.
	/// </summary>
	IEnumerator IronAnim (GameObject gobject)
	{
		yield return new WaitForSeconds (1.5f);
		gobject.GetComponent<TweenPosition> ().enabled = false;
		gobject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-100, -12);
		gobject.transform.GetChild (0).GetComponent<ParticleEmitter> ().emit = false;
		// If any of PressAnim1 to PressAnim3 is still false, the iron is unlocked for another
		// pass. For example, after waterSpray1 and waterSpray2 only PressAnim3 is false, so this
		// path runs. Once all three are true, the iron keeps its NotMove tag and ChalkTable is
		// unlocked, with PointArrow bobbing at x 55.
		if (!StaticVariables.PressAnim1 || !StaticVariables.PressAnim2 || !StaticVariables.PressAnim3) {
			// IronDone is set on every pass that is not the last, not only the first one.
			gobject.tag = "Untagged";
			StaticVariables.IronDone = true;
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		} else {
			GameObject.Find ("ChalkTable").tag = "Untagged";
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (55f, -300f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (55f, -350f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
		} 
	}


	/// <summary>
	/// Plays the spray puffs. At 0.2 seconds the bottle image returns and the particles stop. At
	/// 0.4 the spraying image and particles come back, and at 0.6 the particles stop. At 1.1 the
	/// bottle image is restored and the bottle is parked at (-250, 10).
	/// </summary>
	IEnumerator SprayAnim (GameObject gobject)
	{
		yield return new WaitForSeconds (0.2f);
		gobject.GetComponent<Image> ().enabled = true;
		gobject.transform.GetChild (0).GetComponent<Image> ().enabled = false;
		gobject.transform.GetChild (1).GetComponent<ParticleEmitter> ().emit = false;
		yield return new WaitForSeconds (0.2f);
		gobject.GetComponent<Image> ().enabled = false;
		gobject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
		gobject.transform.GetChild (1).GetComponent<ParticleEmitter> ().emit = true;
		yield return new WaitForSeconds (0.2f);
		gobject.transform.GetChild (1).GetComponent<ParticleEmitter> ().emit = false;
		yield return new WaitForSeconds (0.5f);
		gobject.GetComponent<Image> ().enabled = true;
		gobject.transform.GetChild (0).GetComponent<Image> ().enabled = false;
		gobject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-250, 10);
		// Uses the same completion test as IronAnim with SprayAnim1 to 3. While any press is left,
		// the bottle is unlocked and SprayDone is set. After the third press the bottle stays
		// locked and IronTable is unlocked, with PointArrow at x -90.
		if (!StaticVariables.SprayAnim1 || !StaticVariables.SprayAnim2 || !StaticVariables.SprayAnim3) {
			gobject.tag = "Untagged";
			StaticVariables.SprayDone = true;
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		} else {
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (-90f, -250f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (-90f, -290f, 0);
			GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
			GameObject.Find ("IronTable").tag = "Untagged";
		}
	}

	/// <summary>
	/// One second after a cloth drop, unlocks that cloth and hides both popups and the selected
	/// character's third child image. This clears whatever the accept or reject path turned on.
	/// </summary>
	IEnumerator ClothUntagged (GameObject gobject)
	{
		yield return new WaitForSeconds (1);
		gobject.tag = "Untagged";
		GameObject.Find ("DontLikePopup").GetComponent<Image> ().enabled = false;
		GameObject.Find ("LikePopup").GetComponent<Image> ().enabled = false;
		if (StaticVariables.CharacterSelected == 1)
			GameObject.Find ("Character1").transform.GetChild (2).GetComponent<Image> ().enabled = false;
		else if (StaticVariables.CharacterSelected == 2)
			GameObject.Find ("Character2").transform.GetChild (2).GetComponent<Image> ().enabled = false;
		else if (StaticVariables.CharacterSelected == 3)
			GameObject.Find ("Character3").transform.GetChild (2).GetComponent<Image> ().enabled = false;
	}

	/// <summary>
	/// Finishes a tape measurement 1.5 seconds after it starts. It hides the strip, destroys its
	/// TweenScale, hides the tape and resets the strip to zero height, so the next pass's fresh
	/// TweenScale starts from nothing.
	/// </summary>
	IEnumerator InchTape (GameObject gobject)
	{
		yield return new WaitForSeconds (1.5f);
		gobject.transform.GetChild (0).GetComponent<Image> ().enabled = false;
		Destroy (gobject.transform.GetChild (0).GetComponent<TweenScale> ());
		gobject.GetComponent<Image> ().enabled = false;
		gobject.transform.GetChild (0).transform.localScale = new Vector3 (1, 0, 1);
		// While SizeMeasure is false, the tape table is shown and unlocked again and PointArrow
		// reappears for the next body point.
		if (!StaticVariables.SizeMeasure) {
			GameObject.Find ("InchTapeTable").GetComponent<Image> ().enabled = true;
			GameObject.Find ("InchTapeTable").tag = "Untagged";
			GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		} else {
			// After the arm measurement, ClothTable4 down to ClothTable1 have their existing
			// tweens re-enabled 0.05 seconds apart, in reverse slot order. MoveOutCloths later
			// reconfigures these same components to slide the tables off.
			GameObject.Find ("ClothTable4").GetComponent<TweenPosition> ().enabled = true;
			yield return new WaitForSeconds (0.05f);
			GameObject.Find ("ClothTable3").GetComponent<TweenPosition> ().enabled = true;
			yield return new WaitForSeconds (0.05f);

			GameObject.Find ("ClothTable2").GetComponent<TweenPosition> ().enabled = true;
			yield return new WaitForSeconds (0.05f);

			GameObject.Find ("ClothTable1").GetComponent<TweenPosition> ().enabled = true;

			yield return new WaitForSeconds (1);
			// One second later, ClothLayer's TweenPosition is destroyed rather than disabled, so
			// it cannot be replayed, and Arrow is shown for the cloth choice.
			Destroy (GameObject.Find ("ClothLayer").GetComponent<TweenPosition> ());
			GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
		}
	}
}
