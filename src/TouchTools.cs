/*
 * Runs the touch interaction and coin rewards for a staged dress-making game. Unity UI events call
 * BeginDrag, Drag and EndDrag to pick up, move and return tools or items, matched by GameObject
 * name. ChalkDrag and ScissorDrag advance marking and cutting one small step per drag event.
 * Progress lives in StaticVariables, which Update polls every frame; when a stage's finishing flag
 * is set, or a Done button is pressed, the coin panel opens and CoinsScreenAnim tallies that
 * stage's reward, adds it to the saved "TotalCoins" value and requests an ad. The imageToMove
 * field links BeginDrag to Drag and EndDrag, so BeginDrag must run first for a drag to move
 * anything.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Expects a scene object whose four bars and coin panel are assigned in the Inspector, plus scene
/// objects whose names match the strings used below. GameObject.Find returns only active objects,
/// so each named object must be active when its branch runs.
/// </summary>
public class TouchTools : MonoBehaviour
{
		/// <summary>
		/// Pointer position saved at the end of every ChalkDrag and ScissorDrag call. The straight
		/// lower chalk line and the lower scissor cut advance only when the current x is greater
		/// than this value, so only rightward motion counts. It starts at (0,0), so the first
		/// comparison is against zero.
		/// </summary>
		Vector2 lastTouchPosition;
		/// <summary>
		/// Reward tallied by CoinsScreenAnim for the stage being scored. Nothing in this class
		/// clears it, so each run adds onto whatever value this component already holds.
		/// </summary>
		int totalCoins;
		/// <summary>
		/// Object that Drag moves. BeginDrag sets it either to the dragged image itself or to a
		/// separate named object shown in place of a hidden table icon. EndDrag does not clear it,
		/// so it keeps pointing at the last picked object until the next matching BeginDrag.
		/// </summary>
		private GameObject imageToMove;
		/// <summary>
		/// The four item bars are toggled by ClickFunction so that opening one closes the other
		/// three.
		/// </summary>
		public GameObject SandlesBar;
		public GameObject BagsBar;
		public GameObject ClipsBar;
		public GameObject ButtonsBar;
		/// <summary>
		/// Its activeSelf acts as the once-only guard: Update and every Done button skip the reward
		/// flow while the panel is shown, so a stage's coins are tallied and saved once per panel
		/// opening.
		/// </summary>
		public GameObject CoinsPanel;
		/// <summary>
		/// Found in Start on the "SoundClip" object; the methods below call audioClipSound with 0
		/// for taps and 4 when the coin panel opens.
		/// </summary>
		private audioPlay audioPlayer;
		// Use this for initialization
		void Start ()
		{
				// Start runs after Awake, so the ad service is already initialized by the time
				// this lookup and any reward flow happen.
				audioPlayer = GameObject.Find ("SoundClip").GetComponent<audioPlay> ();
				// Only scenes containing an "UpperTeeth" object take this path. It picks an index
				// and runs the coin tally at once, without waiting for a completion flag.
				if (GameObject.Find ("UpperTeeth")) {
						// The integer overload of Random.Range excludes its upper bound, so the
						// result is 1 to 4, and objects named "BadTeeth1" to "BadTeeth4" must
						// exist for the lookup below.
						StaticVariables.RandomTeeth = UnityEngine.Random.Range (1, 5);
						StartCoroutine ("CoinsScreenAnim");
						GameObject.Find ("BadTeeth" + StaticVariables.RandomTeeth).GetComponent<TweenRotation> ().enabled = true;
				}
		}

    /// <summary>
    /// The serialized value set in the Inspector takes precedence over this field initializer when
    /// the component is loaded.
    /// </summary>
    [SerializeField]
        string gameID = "YOUR_UNITY_ADS_GAME_ID";

    void Awake()
    {
        // Awake runs before any Start, so the ad service is set up before the first possible
        // ShowAd call. The second argument is the test-mode flag and is passed as false.
        Advertisement.Initialize(gameID, false);
    }

     /// <summary>
     /// Called at the end of every stage branch in CoinsScreenAnim. If an ad is ready it shows the
     /// default placement; otherwise it passes "AdFail" to AlternateAdCall.
     /// </summary>
     public void ShowAd(string zone = "")
     {   
         if (Advertisement.IsReady())
           {
            Advertisement.Show();
            }
            else
            {
                AlternateAdCall.CallInterstitialAd("AdFail");
             }
     }
    

      /// <summary>
      /// Polls StaticVariables once per frame for stages 1 to 3. Each block needs its completion
      /// flag, the matching LevelSelect and a hidden coin panel. Opening the panel makes the third
      /// condition false, so a block fires only on the first frame its conditions hold. Stage 4 has
      /// no polling block and is reached only through DoneButtonDressup.
      /// </summary>
      void Update ()
		{
			
				// Stage 1 opens once Level1Complete is set while LevelSelect is 1.
				if (StaticVariables.Level1Complete == true && StaticVariables.LevelSelect == 1 && CoinsPanel.activeSelf != true) {
						// [[ Coins Animation ]]
						audioPlayer.audioClipSound (4, 0);
						CoinsPanel.SetActive (true);
						
						// Enabling the tween here starts it with its Inspector settings. The
						// coroutine started next replaces its range and duration 0.1 seconds
						// later.
						GameObject.Find ("Stage1CoinsPopUp").GetComponent<TweenScale> ().enabled = true;
						StartCoroutine ("PopupAnimationCoins", GameObject.Find ("Stage1CoinsPopUp").gameObject);
						
						// Moving the panel to the end of its parent's child list makes it draw
						// above its siblings on the UI canvas.
						CoinsPanel.transform.SetAsLastSibling ();
						
    					// Shows the saved total before this stage's coins are added. The "00"
    					// format pads to at least two digits, so 5 shows as "05" and 120 shows as
    					// "120".
    					GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
						// Tallying follows StaticVariables.LevelSelect inside CoinsScreenAnim, not
						// the block that started it.
						StartCoroutine ("CoinsScreenAnim");
				}
				// Stage 2 opens once LowerPieceCut is set, which ScissorDrag does when the final
				// straight cut finishes.
				if (StaticVariables.LowerPieceCut == true && StaticVariables.LevelSelect == 2 && CoinsPanel.activeSelf != true) {
						// [[ Coins Animation ]]
						audioPlayer.audioClipSound (4, 0);
						CoinsPanel.SetActive (true);
						
						GameObject.Find ("Stage2CoinsPopUp").GetComponent<TweenScale> ().enabled = true;
						// Same popup sequence as stage 1, applied to the stage 2 popup object.
						StartCoroutine ("PopupAnimationCoins", GameObject.Find ("Stage2CoinsPopUp").gameObject);
						
						CoinsPanel.transform.SetAsLastSibling ();
						
		   				GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
						StartCoroutine ("CoinsScreenAnim");
				}
				// Stage 3 opens once SewingDone is set while LevelSelect is 3.
				if (StaticVariables.SewingDone == true && StaticVariables.LevelSelect == 3 && CoinsPanel.activeSelf != true) {
						// [[ Coins Animation ]]
						audioPlayer.audioClipSound (4, 0);
						CoinsPanel.SetActive (true);
						
						GameObject.Find ("Stage3CoinsPopUp").GetComponent<TweenScale> ().enabled = true;
						StartCoroutine ("PopupAnimationCoins", GameObject.Find ("Stage3CoinsPopUp").gameObject);
						
						CoinsPanel.transform.SetAsLastSibling ();
						
		   				GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
						StartCoroutine ("CoinsScreenAnim");
				}
				
		}

		/// <summary>
		/// Waits 0.1 seconds, then retargets the popup's TweenScale from 1.1 down to 1 over 0.05
		/// seconds, giving a quick settle after the first tween started by the caller. The object
		/// must carry a TweenScale component, or each access here fails.
		/// </summary>
		IEnumerator PopupAnimationCoins (GameObject obj)
		{
				yield return new WaitForSeconds (0.1f);
				obj.GetComponent<TweenScale> ().enabled = true;
				obj.GetComponent<TweenScale> ().from = new Vector3 (1.1f, 1.1f, 1.1f);
				obj.GetComponent<TweenScale> ().to = new Vector3 (1, 1, 1);
				obj.GetComponent<TweenScale> ().duration = 0.05f;
		}

		/// <summary>
		/// Scheduled through Invoke five seconds after a stage's tally finishes. GameObject.Find
		/// sees only active objects, so "Confetti" must still be active when this runs.
		/// </summary>
		void ParticleDeactive ()
		{
				GameObject.Find ("Confetti").SetActive (false);
		}

		/// <summary>
		/// Scores the stage chosen by StaticVariables.LevelSelect. After one second it checks each
		/// task flag in order. For every true flag it adds that task's coins, rewrites "CoinsGet"
		/// and shows the matching tick, pausing 0.2 seconds before each task after the first. It
		/// then enables the Next button, adds the tally to the saved total, refreshes the top
		/// display, requests an ad and schedules ParticleDeactive. LevelSelect holds one value, so
		/// at most one branch runs. With every flag true the stages pay 100, 200, 300 and 400
		/// coins.
		/// </summary>
		IEnumerator CoinsScreenAnim ()
		{
	    // Stage 1 Complete
				if(StaticVariables.LevelSelect == 1)
				{
						// The first task in each stage is scored right after this one-second
						// pause, with no extra 0.2-second wait.
						yield return new WaitForSeconds (1);
						if (StaticVariables.SizeMeasure == true) {
								// Stage 1 values: 10 + 10 + 10 + 20 + 50, so a full run gives 100.
								totalCoins = totalCoins + 10;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick1").GetComponent<Image> ().enabled = true;
						}
									
						// Tick2 and Tick3 both depend on ClothSelected, so they appear together or
						// not at all and are worth 20 combined.
						if (StaticVariables.ClothSelected == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 10;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick2").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.ClothSelected == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 10;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick3").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.ScissorMoveToHand == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 20;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick4").GetComponent<Image> ().enabled = true;
						}
						// Only the last stage 1 task marks the level as done.
						if (StaticVariables.ApronMove == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 50;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick5").GetComponent<Image> ().enabled = true;
								StaticVariables.isDoneLevel1 = true;
								print ("ISDONE :" + StaticVariables.isDoneLevel1);
						}
						// The Next button becomes usable only after every tick has been processed.
						GameObject.Find ("CoinsNextButton").GetComponent<Button> ().interactable = true;
						GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
							
						// PlayerPrefs.GetInt returns 0 for a missing key, so the first stage ever
						// scored stores just its tally. Example: a saved 150 plus a tally of 100
						// stores 250.
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + totalCoins);
							
						GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
						print ("CoinsScreenTotal" + PlayerPrefs.GetInt ("TotalCoins"));

						// The ad is requested only after the reward is saved and the Next button
						// is enabled.
						ShowAd();

						// Turns the confetti off five seconds after the tally ends, using the
						// method's name.
						Invoke ("ParticleDeactive", 5);
				}
				// Stage 2 Complete
				else if(StaticVariables.LevelSelect == 2)
				{
						// Stage 2 values: 20 + 20 + 20 + 40 + 100, so a full run gives 200.
						yield return new WaitForSeconds (1);
						if (StaticVariables.SprayDone == true) {
								totalCoins = totalCoins + 20;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick1").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.IronDone == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 20;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick2").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.ChalkDotsDone == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 20;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick3").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.PinsAttachToClothes == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 40;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick4").GetComponent<Image> ().enabled = true;
						}
						// ScissorDrag sets ScissorCutDone in the same step as LowerPieceCut, the
						// flag that opens this stage's panel in Update.
						if (StaticVariables.ScissorCutDone == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 100;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick5").GetComponent<Image> ().enabled = true;
						}
						GameObject.Find ("CoinsNextButton").GetComponent<Button> ().interactable = true;
						
						// Same save rule as stage 1: the tally is added to the stored total, and a
						// missing key counts as 0.
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + totalCoins);
						GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
						print ("CoinsScreenTotal" + PlayerPrefs.GetInt ("TotalCoins"));

						ShowAd();

						Invoke ("ParticleDeactive", 5);
				}
				
				// Stage 3 Complete
				if(StaticVariables.LevelSelect == 3)
				{
						// Stage 3 values: 60 + 90 + 150, so a full run gives 300. Only three ticks
						// are used.
						yield return new WaitForSeconds (1);
			 
			
						// SewingDone is also the flag that opens this stage's panel in Update, so
						// that route always pays at least 60.
						if (StaticVariables.SewingDone == true) {
								totalCoins = totalCoins + 60;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick1").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.ClothMove == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins += 90;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick2").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.ReelMove == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins += 150;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick3").GetComponent<Image> ().enabled = true;
						}
			
			
			
						GameObject.Find ("CoinsNextButton").GetComponent<Button> ().interactable = true;
						print ("EvtavioCount" + totalCoins);
						// Same save rule as the other stages.
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + totalCoins);
						GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
						print ("CoinsScreenTotal" + PlayerPrefs.GetInt ("TotalCoins"));

						ShowAd();

						Invoke ("ParticleDeactive", 5);
				}
				// Stage 4 Complete
				if(StaticVariables.LevelSelect == 4)
				{
						// Stage 4 values: four tasks at 100 each, so a full run gives 400.
						yield return new WaitForSeconds (1);
			
						// Each picked item category adds 100, whatever order the items were picked
						// in during play.
						if (StaticVariables.SandlesPick == true) {
								totalCoins = totalCoins + 100;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick1").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.ButtonsPick == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 100;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick2").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.HandBagPick == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 100;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick3").GetComponent<Image> ().enabled = true;
						}
						if (StaticVariables.ClipsPick == true) {
								yield return new WaitForSeconds (0.2f);
								totalCoins = totalCoins + 100;
								GameObject.Find ("CoinsGet").GetComponent<Text> ().text = totalCoins.ToString ("00");
								GameObject.Find ("Tick4").GetComponent<Image> ().enabled = true;
						}
			
						GameObject.Find ("CoinsNextButton").GetComponent<Button> ().interactable = true;
						// Same save rule as the other stages.
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + totalCoins);
						GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
						print ("CoinsScreenTotal" + PlayerPrefs.GetInt ("TotalCoins"));

						ShowAd();

						Invoke ("ParticleDeactive", 5);
						// Only the stage 4 branch clears StaticVariables here, right after saving.
						// The other stages leave that to CoinsNextButton or HomeButton.
						StaticVariables.resetAllVariables ();
				}
		}
		/// <summary>
		/// Called by a UI drag-start event with the dragged image. It compares the image's name
		/// against the known tools and items and skips anything tagged "NotMove", the tag used to
		/// lock finished tools. Some tools hide the table icon and drag a separate named object,
		/// while others drag the image itself. Bar items also place the hint arrow at a fixed spot
		/// for their category. Every match moves the dragged object last among its siblings so it
		/// draws on top. An unmatched name leaves imageToMove unchanged.
		/// </summary>
		public void BeginDrag (RectTransform image)
		{
				// The tape swaps the table icon for "InchTapeMove" and starts the arrow's position
				// tween.
				if (image.name == "InchTapeTable" && image.gameObject.tag != "NotMove") {
						image.GetComponent<Image> ().enabled = false;
						imageToMove = GameObject.Find ("InchTapeMove");
						imageToMove.GetComponent<Image> ().enabled = true;
						imageToMove.transform.SetAsLastSibling ();
						GameObject.Find ("Arrow").GetComponent<TweenPosition> ().enabled = true;
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
					
				} else if (image.name == "SprayTable" && image.gameObject.tag != "NotMove") {
		
						// The spray and iron are dragged directly, with no separate moving copy.
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
		
				} else if (image.name == "IronTable" && image.gameObject.tag != "NotMove") {
		
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
		 
				} else if (image.name == "ChalkTable" && image.gameObject.tag != "NotMove") {
		
						// The chalk table icon is hidden and the "Chalk" object is dragged in its
						// place. ChalkDrag then works on that object.
						image.GetComponent<Image> ().enabled = false;
		
						imageToMove = GameObject.Find ("Chalk");
		
						imageToMove.GetComponent<Image> ().enabled = true;
		
						imageToMove.transform.SetAsLastSibling ();
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
		
				} else if (image.name == "PinBoxTable" && image.gameObject.tag != "NotMove") {
		
						// Unlike the other tools, the pin box keeps its table icon visible while
						// "Pin" is dragged.
						imageToMove = GameObject.Find ("Pin");
		
						imageToMove.GetComponent<Image> ().enabled = true;
		
						imageToMove.transform.SetAsLastSibling ();
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
		
				} else if (image.name == "ScissorTable" && image.gameObject.tag != "NotMove") {
		
						// The scissor table icon is hidden and the "Scissor" object is dragged in
						// its place. ScissorDrag then works on that object.
						image.GetComponent<Image> ().enabled = false;
		
						imageToMove = GameObject.Find ("Scissor");
		
						imageToMove.GetComponent<Image> ().enabled = true;
		
						imageToMove.transform.SetAsLastSibling ();
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
		
				} else if (image.name == "ScissorTablePrep" && image.gameObject.tag != "NotMove") {
		
						// The Prep variants drag the same "Scissor" and "Chalk" objects as the
						// table versions. They differ only in the return positions used by
						// EndDrag.
						image.GetComponent<Image> ().enabled = false;
		
						imageToMove = GameObject.Find ("Scissor");
		
						imageToMove.GetComponent<Image> ().enabled = true;
		
						imageToMove.transform.SetAsLastSibling ();
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
		
				} else if (image.name == "ChalkTablePrep" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<Image> ().enabled = false;
			
						imageToMove = GameObject.Find ("Chalk");
			
						imageToMove.GetComponent<Image> ().enabled = true;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "apronTable" && image.gameObject.tag != "NotMove") {
		
						// The apron is dragged directly. Its release in EndDrag is what sets
						// isApronDoneBool.
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = false;
		
				} else if (image.name == "ClothTable1" && image.gameObject.tag != "NotMove") {
		
						// Cloth pieces and sewing trays are dragged directly and show no hint
						// arrow.
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
				} else if (image.name == "ClothTable2" && image.gameObject.tag != "NotMove") {
		
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
				} else if (image.name == "ClothTable3" && image.gameObject.tag != "NotMove") {
		
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
				} else if (image.name == "ClothTable4" && image.gameObject.tag != "NotMove") {
		
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
				} else if (image.name == "SewingTrayMachine" && image.gameObject.tag != "NotMove") {
		
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
				} else if (image.name == "ClothTrayPiece" && image.gameObject.tag != "NotMove") {
		
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
				} else if (image.name == "ReelTray" && image.gameObject.tag != "NotMove") {
		
						imageToMove = image.transform.gameObject;
		
						imageToMove.transform.SetAsLastSibling ();
		
				} else if (image.name == "BagsTable1" && image.gameObject.tag != "NotMove") {
			
						// Bag items are dragged directly.
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						// All five bag items point the hint arrow at the same fixed anchored
						// position.
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-170f, -4);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "BagsTable2" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-170f, -4);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "BagsTable3" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-170f, -4);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "BagsTable4" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-170f, -4);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "BagsTable5" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-170f, -4);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ClipsTable1" && image.gameObject.tag != "NotMove") {
			
						// Clip items are dragged directly.
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						// All five clip items share one arrow position.
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-95f, 438);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
		 
				} else if (image.name == "ClipsTable2" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-95f, 438);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ClipsTable3" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-95f, 438);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ClipsTable4" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-95f, 438);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ClipsTable5" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-95f, 438);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "SandlesTable1" && image.gameObject.tag != "NotMove") {
			
						// Sandal items are dragged directly.
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						// All five sandal items share one arrow position.
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-80f, -290f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "SandlesTable2" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-80f, -290f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "SandlesTable3" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-80f, -290f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "SandlesTable4" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-80f, -290f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "SandlesTable5" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-80f, -290f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ButtonsTable1" && image.gameObject.tag != "NotMove") {
			
						// Button items are dragged directly.
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						// All five button items share one arrow position.
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-68f, 258f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ButtonsTable2" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-68f, 258f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ButtonsTable3" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-68f, 258f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ButtonsTable4" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-68f, 258f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ButtonsTable5" && image.gameObject.tag != "NotMove") {
			
						imageToMove = image.transform.gameObject;
			
						imageToMove.transform.SetAsLastSibling ();
			
						GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-68f, 258f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = true;
			
				}
		}
	
		/// <summary>
		/// Called on every drag event. It moves imageToMove, not the image passed in, to the
		/// pointer. The lock check, however, uses the passed image's tag.
		/// </summary>
		public void Drag (RectTransform image)
		{
				if (imageToMove && image.gameObject.tag != "NotMove") {
		
						// ScreenToWorldPoint with z = 10 gives the world point 10 units in front
						// of Camera.main under the pointer. On touch devices Unity reports the
						// first touch through Input.mousePosition by default. A camera tagged
						// MainCamera is required.
						imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f));
				}
		}
		/// <summary>
		/// Advances the chalk lines one step per drag event. The three curved lines are checked in
		/// a fixed order (left, right, upper), and the first with fillAmount below 1 gets the step.
		/// Each step adds 0.01 fill, so about 100 events finish a line. When a line fills,
		/// ChalkLineDone locks the chalk and the arrow moves to the next line's start. Once all
		/// three are full, the straight lower line advances instead.
		/// </summary>
		public void ChalkDrag (RectTransform image)
		{
				if (image.gameObject.tag != "NotMove") {
						if (image.name == "Chalk" && GameObject.Find ("LeftLineCut1").GetComponent<Image> ().fillAmount < 1) {
								GameObject.Find ("LeftLineCut1").GetComponent<Image> ().fillAmount += 0.01f;
								// The left line turns the chalk 1.7 degrees clockwise around
								// "LeftCentre" per step, about 170 degrees over the full line.
								image.transform.RotateAround (GameObject.Find ("LeftCentre").transform.position, -Vector3.forward, 1.7f);
								if (GameObject.Find ("LeftLineCut1").GetComponent<Image> ().fillAmount >= 1) {
										StartCoroutine ("ChalkLineDone", image.gameObject);
										GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (230f, 220f);
										GameObject.Find("Arrow").transform.localRotation=Quaternion.Euler(0f,0f,0f);
								}
						} else if (image.name == "Chalk" && GameObject.Find ("RightLineCut1").GetComponent<Image> ().fillAmount < 1) {
								GameObject.Find ("RightLineCut1").GetComponent<Image> ().fillAmount += 0.01f;
								// The right and upper lines turn 1.5 degrees per step, about 150
								// degrees per line, in opposite directions. The negative of
								// Vector3.back equals Vector3.forward.
								image.transform.RotateAround (GameObject.Find ("RightCentre").transform.position, Vector3.forward, 1.5f);
								if (GameObject.Find ("RightLineCut1").GetComponent<Image> ().fillAmount >= 1) {
										StartCoroutine ("ChalkLineDone", image.gameObject);
										GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-138f, 331f);
										GameObject.Find("Arrow").transform.localRotation=Quaternion.Euler(0f,0f,0f);
								}
						} else if (image.name == "Chalk" && GameObject.Find ("UppertLineCut1").GetComponent<Image> ().fillAmount < 1) {
								GameObject.Find ("UppertLineCut1").GetComponent<Image> ().fillAmount += 0.01f;
								image.transform.RotateAround (GameObject.Find ("UpperCentre").transform.position, -Vector3.back, 1.5f);
								if (GameObject.Find ("UppertLineCut1").GetComponent<Image> ().fillAmount >= 1) {
										StartCoroutine ("ChalkLineDone", image.gameObject);
										GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-227f, -283);
										GameObject.Find("Arrow").transform.localRotation=Quaternion.Euler(0f,0f,234f);
								}
						} else if (Input.mousePosition.x > lastTouchPosition.x) {
								if (GameObject.Find ("LowerLineCut1").GetComponent<Image> ().fillAmount < 0.9f) {
										// Each rightward event slides the chalk 6 local units and
										// adds 0.01 fill. The line finishes at 0.9 fill, after
										// about 90 events, roughly 540 units of travel.
										image.transform.localPosition = new Vector3 (image.localPosition.x + 6f, image.localPosition.y, 0f);
							
										GameObject.Find ("LowerLineCut1").GetComponent<Image> ().fillAmount += 0.01f;
										if (GameObject.Find ("LowerLineCut1").GetComponent<Image> ().fillAmount >= 0.9f) {
												GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-239f, 228);
												GameObject.Find("Arrow").transform.localRotation=Quaternion.Euler(0f,0f,234f);
												// This is the stage 2 chalk reward flag. It also
												// switches ChalkLineDone to its branch that unlocks
												// the pin box.
												StaticVariables.ChalkDotsDone = true;
												StartCoroutine ("ChalkLineDone", image.gameObject);
										}
									
								}
						}
						// Saved on every call, including calls where nothing moved, so the next
						// rightward check compares against the latest pointer position.
						lastTouchPosition = Input.mousePosition;
				}
		}
		/// <summary>
		/// Advances the cutting one step per drag event, using the scissor's z rotation as the
		/// progress meter for three curved cuts. The left cut rotates down to 130, the right cut
		/// rotates up to 265 and the upper cut rotates up to 354, each by 1.7 degrees.
		/// "ScissorPart1" mirrors every rotation. A finished cut hides its piece, sets its
		/// StaticVariables flag and starts ScissorCutDone. The straight lower cut follows.
		/// </summary>
		public void ScissorDrag (RectTransform image)
		{
				if (image.gameObject.tag != "NotMove") {
						// eulerAngles.z lies in the range 0 to 360. Example: at 131.0, one step
						// clockwise lands at 129.3, which is at or below 130, so the left cut
						// finishes on that call.
						if (image.gameObject.transform.rotation.eulerAngles.z > 130 && !StaticVariables.LeftPieceCut) {
								image.transform.RotateAround (GameObject.Find ("LeftCentre").transform.position, -Vector3.forward, 1.7f);
								GameObject.Find ("ScissorPart1").transform.RotateAround (GameObject.Find ("LeftCentre").transform.position, -Vector3.forward, 1.7f);

								if (image.gameObject.transform.rotation.eulerAngles.z <= 130f) {
										
										StartCoroutine ("ScissorCutDone", image.gameObject);
										GameObject.Find ("LeftPiece").GetComponent<Image> ().enabled = false;
										StaticVariables.LeftPieceCut = true;
										GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (230f, 220f);
										GameObject.Find("Arrow").transform.localRotation=Quaternion.Euler(0f,0f,0f);
								}
						} else if (image.gameObject.transform.rotation.eulerAngles.z < 265 && !StaticVariables.RightPieceCut) {
								image.transform.RotateAround (GameObject.Find ("RightCentre").transform.position, Vector3.forward, 1.7f);
								GameObject.Find ("ScissorPart1").transform.RotateAround (GameObject.Find ("RightCentre").transform.position, Vector3.forward, 1.7f);
								if (image.gameObject.transform.rotation.eulerAngles.z >= 265) {
										
										StartCoroutine ("ScissorCutDone", image.gameObject);
										GameObject.Find ("RightPiece").GetComponent<Image> ().enabled = false;
										StaticVariables.RightPieceCut = true;
										GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-138f, 331f);
										GameObject.Find("Arrow").transform.localRotation=Quaternion.Euler(0f,0f,0f);
								}
						} else if (image.gameObject.transform.rotation.eulerAngles.z < 354 && !StaticVariables.UpperPieceCut) {
								image.transform.RotateAround (GameObject.Find ("UpperCentre").transform.position, -Vector3.back, 1.7f);
								GameObject.Find ("ScissorPart1").transform.RotateAround (GameObject.Find ("UpperCentre").transform.position, -Vector3.back, 1.7f);
								if (image.gameObject.transform.rotation.eulerAngles.z >= 354) {
										
										StartCoroutine ("ScissorCutDone", image.gameObject);
										GameObject.Find ("UpperPiece").GetComponent<Image> ().enabled = false;
										StaticVariables.UpperPieceCut = true;
										GameObject.Find ("Arrow").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-227f, -283);
										GameObject.Find("Arrow").transform.localRotation=Quaternion.Euler(0f,0f,234f);
								}
						} 

						else if (Input.mousePosition.x > lastTouchPosition.x) {
								// The lower cut moves 5 local units per rightward event until
								// local x reaches 321. "ScissorPart1" is placed 2.8 units right of
								// the scissor's new x each step.
								if (image.transform.localPosition.x < 321 && !StaticVariables.LowerPieceCut) {
										image.transform.localPosition = new Vector3 (image.localPosition.x + 5f, image.localPosition.y, 0f);
										GameObject.Find ("ScissorPart1").transform.localPosition = new Vector3 (image.localPosition.x + 2.8f, image.localPosition.y, 0f);
										if (image.transform.localPosition.x >= 321) {
												
												StartCoroutine ("ScissorCutDone", image.gameObject);
												GameObject.Find ("LowerPiece").GetComponent<Image> ().enabled = false;
												// Setting LowerPieceCut opens the stage 2 coin panel
												// on Update's next check. The other two flags record
												// the cut reward and level completion.
												StaticVariables.LowerPieceCut = true;
												StaticVariables.ScissorCutDone = true;
												StaticVariables.isDoneLevel2 = true;
										}
								}
						} 
						lastTouchPosition = Input.mousePosition;
				}
		}
		/// <summary>
		/// Yields first, then locks the scissor by tagging it "NotMove", so BeginDrag and
		/// ScissorDrag skip it. It hides the scissor and its part, and makes the table icon visible
		/// and pickable again. The pointer hint returns only while the lower cut is unfinished.
		/// </summary>
		IEnumerator ScissorCutDone (GameObject gobject)
		{
				// A zero-second wait still suspends the coroutine until a later frame, so the lock
				// and hide happen after the current drag event finishes.
				yield return new WaitForSeconds (0);
				gobject.tag = "NotMove";
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("ScissorPart1").GetComponent<Image> ().enabled = false;
				GameObject.Find ("ScissorTable").tag = "Untagged";
				GameObject.Find ("ScissorTable").GetComponent<Image> ().enabled = true;
				if (!StaticVariables.LowerPieceCut) {		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
				}
		}
		/// <summary>
		/// Locks and hides the chalk and resets its rotation for the next line, then waits 0.5
		/// seconds. Before ChalkDotsDone it unlocks the chalk table and shows the pointer hint
		/// again. After ChalkDotsDone it unlocks the pin box and retargets the pointer tween from
		/// (160, -300) to (160, -350). In both cases the chalk table icon returns to its home
		/// position.
		/// </summary>
		IEnumerator ChalkLineDone (GameObject gobject)
		{
				yield return new WaitForSeconds (0);
				gobject.tag = "NotMove";
				gobject.GetComponent<Image> ().enabled = false;
				gobject.transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
				yield return new WaitForSeconds (0.5f);
				if (!StaticVariables.ChalkDotsDone) {
		
						GameObject.Find ("ChalkTable").tag = "Untagged";
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
				} else {
						GameObject.Find ("PinBoxTable").tag = "Untagged";
						GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().from = new Vector3 (160f, -300f, 0f);
						GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().to = new Vector3 (160f, -350f, 0f);
						GameObject.Find ("PointArrow").GetComponent<TweenPosition> ().enabled = true;
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
				}
				GameObject.Find ("ChalkTable").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (50f, -32);
				GameObject.Find ("ChalkTable").GetComponent<Image> ().enabled = true;
		}
		/// <summary>
		/// Called on drag release. It returns each matched object to a fixed anchored position,
		/// hides any separate moving copy, re-shows table icons and swaps the hint arrows. Branches
		/// that use imageToMove rely on BeginDrag having set it for the same name. Locked images
		/// are skipped here too.
		/// </summary>
		public void EndDrag (RectTransform image)
		{
				if (image.name == "InchTapeTable" && image.gameObject.tag != "NotMove") {
						// Hides "InchTapeMove", the copy BeginDrag showed, and brings back the
						// table icon at its home slot.
						imageToMove.GetComponent<Image> ().enabled = false;
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -350);
						image.GetComponent<Image> ().enabled = true;
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
				} else if (image.name == "SprayTable" && image.gameObject.tag != "NotMove") {
		
						// The spray and iron were dragged directly, so only their home position is
						// restored.
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-250f, 10f);
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		
				} else if (image.name == "IronTable" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-100f, -12f);
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "ChalkTable" && image.gameObject.tag != "NotMove") {
		
						imageToMove.GetComponent<Image> ().enabled = false;
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (50f, -32);
		
						image.GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		
				} else if (image.name == "PinBoxTable" && image.gameObject.tag != "NotMove") {
		
						// The pin box never moved, so its release only hides the dragged "Pin" and
						// swaps the arrows.
						imageToMove.GetComponent<Image> ().enabled = false;
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		
				} else if (image.name == "ScissorTable" && image.gameObject.tag != "NotMove") {
		
						imageToMove.GetComponent<Image> ().enabled = false;
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (250f, -15f);
		
						image.GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		
				} else if (image.name == "ScissorTablePrep" && image.gameObject.tag != "NotMove") {
		
						imageToMove.GetComponent<Image> ().enabled = false;
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-169, -348);
		
						image.GetComponent<Image> ().enabled = true;
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		
				} else if (image.name == "ChalkTablePrep" && image.gameObject.tag != "NotMove") {
			
						imageToMove.GetComponent<Image> ().enabled = false;
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, -348);
			
						image.GetComponent<Image> ().enabled = true;
			
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
			
				} else if (image.name == "apronTable" && image.gameObject.tag != "NotMove") {
					
						// Any release of the apron sets this flag, wherever it was dropped.
						// CoinsNextButton reads it later.
						StaticVariables.isApronDoneBool = true;
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (182f, -370f);
		
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
		
						GameObject.Find ("PointArrow").GetComponent<Image> ().enabled = true;
		
		
				} else if (image.name == "ClothTable1" && image.gameObject.tag != "NotMove") {
		
						// Cloth pieces return to four slots spaced 150 units apart along y = -370.
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-218, -370f);
		
				} else if (image.name == "ClothTable2" && image.gameObject.tag != "NotMove") {
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-68, -370f);
		
				} else if (image.name == "ClothTable3" && image.gameObject.tag != "NotMove") {
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (82, -370f);
		
				} else if (image.name == "ClothTable4" && image.gameObject.tag != "NotMove") {
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (232, -370f);
		
				} else if (image.name == "SewingTrayMachine" && image.gameObject.tag != "NotMove") {
		
						// The sewing trays each return to their own fixed slot.
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-178, -425f);
		
				} else if (image.name == "ClothTrayPiece" && image.gameObject.tag != "NotMove") {
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (19, -440f);
		
				} else if (image.name == "ReelTray" && image.gameObject.tag != "NotMove") {
		
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (165, -425f);
		
				} else if (image.name == "BagsTable1" && image.gameObject.tag != "NotMove") {
			
						// Bag, clip, sandal and button items share five return slots spaced 120
						// units apart, x = -270, -150, -30, 90 and 210, all at y = -400.
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-270f, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "BagsTable2" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-150, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "BagsTable3" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-30, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "BagsTable4" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (90, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "BagsTable5" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (210, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ClipsTable1" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-270f, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
				} else if (image.name == "ClipsTable2" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-150, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ClipsTable3" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-30, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ClipsTable4" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (90, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ClipsTable5" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (210, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "SandlesTable1" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-270f, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
		 
				} else if (image.name == "SandlesTable2" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-150, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "SandlesTable3" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-30, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "SandlesTable4" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (90, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "SandlesTable5" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (210, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ButtonsTable1" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-270f, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
		 
				} else if (image.name == "ButtonsTable2" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-150, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ButtonsTable3" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-30, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ButtonsTable4" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (90, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				} else if (image.name == "ButtonsTable5" && image.gameObject.tag != "NotMove") {
			
						image.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (210, -400f);
						GameObject.Find ("Arrow").GetComponent<Image> ().enabled = false;
			
				}
		}
	
		/// <summary>
		/// Plays the tap sound for every click, then toggles the bar whose thumbnail was tapped.
		/// Opening a bar closes the other three, and tapping an open bar's thumbnail closes it, so
		/// at most one bar stays open through these clicks. Other names only play the sound.
		/// </summary>
		public void ClickFunction (RectTransform image)
		{
		
				audioPlayer.audioClipSound (0, 0);
		
				if (image.name == "SandleThumbnail") {
			
						if (SandlesBar.activeSelf == false) {
				
								SandlesBar.SetActive (true);
								ButtonsBar.SetActive (false);
								ClipsBar.SetActive (false);
								BagsBar.SetActive (false);
				
						} else {
				
								SandlesBar.SetActive (false);
						}
						
				} else if (image.name == "ButtonsThumbnail") {
			
						if (ButtonsBar.activeSelf == false) {
				
								ButtonsBar.SetActive (true);
								SandlesBar.SetActive (false);
								ClipsBar.SetActive (false);
								BagsBar.SetActive (false);
				
						} else {
				
								ButtonsBar.SetActive (false);
						}
					
				} else if (image.name == "HandBagThumbnail") {
			
						if (BagsBar.activeSelf == false) {
				
								BagsBar.SetActive (true);
								ButtonsBar.SetActive (false);
								SandlesBar.SetActive (false);
								ClipsBar.SetActive (false);
				
						} else {
				
								BagsBar.SetActive (false);
						}
			
				} else if (image.name == "ClipThumbnail") {
			
						if (ClipsBar.activeSelf == false) {
				
								ClipsBar.SetActive (true);
								BagsBar.SetActive (false);
								ButtonsBar.SetActive (false);
								SandlesBar.SetActive (false);
				
						} else {
				
								ClipsBar.SetActive (false);
						}
				}
		}
		/// <summary>
		/// Restarts the sewing attempt. It hides the retry button, replays the sewing audio, puts
		/// "DressSewing" back at its start pose, zeroes the ClothMove statics and re-enables the
		/// sewing components. It then removes the children added during the attempt and unlocks the
		/// left and right buttons.
		/// </summary>
		public void RetryButton (RectTransform image)
		{
				print ("RETRY :: Click");
				image.GetComponent<Image> ().enabled = false;
				GameObject.Find ("DressSewing").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("DressSewing").transform.localPosition = new Vector3 (58f, -411f, 0f);
				GameObject.Find ("DressSewing").transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
		
				// These are static fields on ClothMove, so zeroing them affects every ClothMove
				// instance.
				ClothMove.tempY = 0;
				ClothMove.tempX = 0;
				ClothMove.RotateValue = 0;
				GameObject.Find ("DressSewing").GetComponent<ClothMove> ().enabled = true;
				GameObject.Find ("SewOBject").GetComponent<ClothSewing> ().enabled = true;
				GameObject.Find ("Sew").GetComponent<TweenPosition> ().enabled = true;
				print ("No of Childs" + GameObject.Find ("DressSewing").transform.childCount);
				int n;
				int count = GameObject.Find ("DressSewing").transform.childCount; 
				// Destroys children from index 2 up to count - 2, keeping the first two and the
				// last. Example: with 6 children it removes indices 2, 3 and 4. Destroy is
				// deferred until after the current frame's update, so the indices stay valid
				// during the loop.
				for (n = 2; n < count - 1; n++) {
						Destroy (GameObject.Find ("DressSewing").transform.GetChild (n).transform.gameObject);
				}
				GameObject.Find ("LeftButton").GetComponent<Button> ().interactable = true;
				GameObject.Find ("RightButton").GetComponent<Button> ().interactable = true;
		
		}
		/// <summary>
		/// Clears StaticVariables before loading build index 0, so the next scene starts from reset
		/// progress.
		/// </summary>
		public void HomeButton ()
		{
				audioPlayer.audioClipSound (0, 0);
				StaticVariables.resetAllVariables ();
				Application.LoadLevel (0);
		}
	
		/// <summary>
		/// Opens the coin screen by hand for the preparation stage. Like Update, each Done button
		/// does nothing once the panel is shown, so the reward is counted and saved once.
		/// </summary>
		public void DoneButtonPrep ()
		{
				// Unlike Update, this path does not refresh "TotalTopCoin" or run
				// PopupAnimationCoins. CoinsScreenAnim rewrites the total when it finishes.
				print ("Done Btn");
				if (CoinsPanel.activeSelf)
						return;
				audioPlayer.audioClipSound (4, 0);
				CoinsPanel.SetActive (true);
				GameObject.Find ("Stage1CoinsPopUp").GetComponent<TweenScale> ().enabled = true;
				CoinsPanel.transform.SetAsLastSibling ();
				// The stage scored follows StaticVariables.LevelSelect, not which Done button was
				// pressed.
				StartCoroutine ("CoinsScreenAnim");
		
		}

		/// <summary>
		/// Opens the coin panel with the stage 2 popup; the same once-only guard applies.
		/// </summary>
		public void DoneButtonCutting ()
		{
				if (CoinsPanel.activeSelf)
						return;
				audioPlayer.audioClipSound (4, 0);
				CoinsPanel.SetActive (true);
				GameObject.Find ("Stage2CoinsPopUp").GetComponent<TweenScale> ().enabled = true;
				CoinsPanel.transform.SetAsLastSibling ();
				StartCoroutine ("CoinsScreenAnim");
		}

		/// <summary>
		/// Opens the coin panel with the stage 3 popup; the same once-only guard applies.
		/// </summary>
		public void DoneButtonSewing ()
		{
				if (CoinsPanel.activeSelf)
						return;
				audioPlayer.audioClipSound (4, 0);
				CoinsPanel.SetActive (true);
				GameObject.Find ("Stage3CoinsPopUp").GetComponent<TweenScale> ().enabled = true;
				CoinsPanel.transform.SetAsLastSibling ();
				StartCoroutine ("CoinsScreenAnim");
		}

		/// <summary>
		/// Plays the sound, clears StaticVariables and requests build index 1. The apron check
		/// below still runs within this call, and it reads the flags as resetAllVariables left
		/// them.
		/// </summary>
		public void CoinsNextButton ()
		{
				audioPlayer.audioClipSound (4, 0);
				StaticVariables.resetAllVariables ();
				Application.LoadLevel (1);
				// isApronDoneBoolComplete lets this promotion to isDoneLevel1 happen only once.
				if (StaticVariables.isApronDoneBool && !StaticVariables.isApronDoneBoolComplete) {
						StaticVariables.isApronDoneBoolComplete = true;
						StaticVariables.isDoneLevel1 = true;
				}
		}

		/// <summary>
		/// The only entry for the stage 4 reward, since Update has no stage 4 block. Like Update,
		/// it also runs PopupAnimationCoins and shows the saved total before the tally.
		/// </summary>
		public void DoneButtonDressup ()
		{
				if (CoinsPanel.activeSelf)
						return;
				audioPlayer.audioClipSound (4, 0);
				CoinsPanel.SetActive (true);
				GameObject.Find ("Stage4CoinsPopUp").GetComponent<TweenScale> ().enabled = true;
				StartCoroutine ("PopupAnimationCoins", GameObject.Find ("Stage4CoinsPopUp").gameObject);
				CoinsPanel.transform.SetAsLastSibling ();
				GameObject.Find ("TotalTopCoin").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ("00");
				StartCoroutine ("CoinsScreenAnim");
		}
}
