/*
 * Runs a level-select screen with four levels for each character. Start rebuilds the screen from
 * PlayerPrefs: for StaticVariables.CharacterSelected it fills connector lines, turns unlocked
 * buttons white and clickable, and hides their lock icons. Button handlers either load a level
 * scene or buy a locked level for 100, 400 or 900 coins. A purchase writes the unlock key and sets
 * one StaticVariables Lock flag. UnlockLevelButton then starts a DelayInTracking coroutine that
 * repeats a TrackAnimation method until a line fills, then pulses the new button. Start must run
 * before any handler, since audioPlayer is only assigned there.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;




/// <summary>
/// The methods that take a RectTransform branch on its object name, so scene objects must keep the
/// exact names used in the string literals. GameObject.Find is called with those names on every
/// use.
/// </summary>
public class LevelSelectScript : MonoBehaviour {

	/// <summary>
	/// Not-enough-coins popup, opened by every failed purchase and closed by CrossButton. It is
	/// public, so it is assigned from outside this script.
	/// </summary>
	public GameObject MiniGamePopUp;
	/// <summary>
	/// Every call through this field passes the clip arguments (0, 0).
	/// </summary>
	audioPlay audioPlayer;
	int coins;

	// Use this for initialization
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the intro runs only after something
		// stores 1 under this key.
		if (PlayerPrefs.GetInt ("LevelSelectionButtonsAnim") == 1)
		{
			// The key is cleared before the intro starts, so the intro plays once each time the
			// key is set, not on every load of the screen.
			PlayerPrefs.SetInt("LevelSelectionButtonsAnim" , 0);
			StartCoroutine ("LevelButtonAnimation");
		}
		else
		{
			print ("Scale2");
			// With no intro, the buttons are set straight to their resting sizes. Level buttons
			// get scale 1, the size the intro tweens them to.
			GameObject.Find("Level1Button").transform.localScale = new Vector3(1f , 1f , 1f);
			GameObject.Find("Level2Button").transform.localScale = new Vector3(1f , 1f , 1f);
			GameObject.Find("Level3Button").transform.localScale = new Vector3(1f , 1f , 1f);
			GameObject.Find("Level4Button").transform.localScale = new Vector3(1f , 1f , 1f);
			// Lock icons rest at 0.83 rather than 1.
			GameObject.Find("LockButton1").transform.localScale = new Vector3(0.83f , 0.83f , 0.83f);
			GameObject.Find("LockButton2").transform.localScale = new Vector3(0.83f , 0.83f , 0.83f);
			GameObject.Find("LockButton3").transform.localScale = new Vector3(0.83f , 0.83f , 0.83f);
		}

		// The scene must contain an object named "SoundClip" with an audioPlay component. Every
		// click handler below plays through audioPlayer.
		audioPlayer = GameObject.Find ("SoundClip").GetComponent<audioPlay> ();

		print ("LevelSelectTotal" + PlayerPrefs.GetInt("TotalCoins"));
		// The "00" format pads to at least two digits: 5 shows as "05" and 150 as "150".
		GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");

		print ("isDoneLevel1" + StaticVariables.isDoneLevel2);

		// Three blocks follow, one for each character value from 1 to 3. They differ only in the
		// key suffix. Any other value leaves every button past Level1 as the scene set it up.
		if (StaticVariables.CharacterSelected == 1)
		{
			coins = PlayerPrefs.GetInt("TotalCoins");

			// The chain picks the highest unlocked level. This first branch needs only level 2
			// open, and opens Line1 and Level2Button. If none of the three keys is 1, no branch
			// runs and the paid levels stay as the scene set them up.
			if (PlayerPrefs.GetInt("Level2UnlockForCharacter1") == 1 && PlayerPrefs.GetInt("Level3UnlockForCharacter1") == 0 && PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 0)
			{
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
			}
			else if (PlayerPrefs.GetInt("Level3UnlockForCharacter1") == 1 && PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 0)
			{
				// Level 3 open, level 4 not: both lines up to level 3 are filled and buttons 2 and
				// 3 are opened, whatever the Level2 key holds. Example: Level2=0, Level3=1,
				// Level4=0 lands here.
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line2").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level3Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
			}
			else if (PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 1)
			{
				// A Level4 key of 1 wins over the others and opens all three paid buttons,
				// whatever the Level2 and Level3 keys hold.
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line2").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line3").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level3Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level4Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level4Button").GetComponent<Button>().interactable = true;
			}
		}
		else if (StaticVariables.CharacterSelected == 2)
		{
			// Same state table as character 1, read from the keys ending in 2.
			coins = PlayerPrefs.GetInt("TotalCoins");

			if (PlayerPrefs.GetInt("Level2UnlockForCharacter2") == 1 && PlayerPrefs.GetInt("Level3UnlockForCharacter2") == 0 && PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 0)
			{
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
			}
			else if (PlayerPrefs.GetInt("Level3UnlockForCharacter2") == 1 && PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 0)
			{
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line2").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level3Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
			}
			else if (PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 1)
			{
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line2").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line3").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level3Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level4Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level4Button").GetComponent<Button>().interactable = true;
			}
		}
		else if (StaticVariables.CharacterSelected == 3)
		{
			// Same state table again, read from the keys ending in 3.
			coins = PlayerPrefs.GetInt("TotalCoins");

			if (PlayerPrefs.GetInt("Level2UnlockForCharacter3") == 1 && PlayerPrefs.GetInt("Level3UnlockForCharacter3") == 0 && PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 0)
			{
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
			}
			else if (PlayerPrefs.GetInt("Level3UnlockForCharacter3") == 1 && PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 0)
			{
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line2").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level3Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
			}
			else if (PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 1)
			{
				GameObject.Find("Line1").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line2").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Line3").GetComponent<Image>().fillAmount = 1f;
				GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level3Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level4Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
				GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
				GameObject.Find("Level4Button").GetComponent<Button>().interactable = true;
			}
		}

		// Each lock icon is hidden by its own key, apart from the chain above. Example: Level4=1
		// with Level2=0 opens all buttons above but hides only LockButton3.
		if (StaticVariables.CharacterSelected == 1)
		{
			if (PlayerPrefs.GetInt("Level2UnlockForCharacter1") == 1)
			{
				GameObject.Find("LockButton1").GetComponent<Image>().enabled = false;
			}

			if (PlayerPrefs.GetInt("Level3UnlockForCharacter1") == 1)
			{
				GameObject.Find("LockButton2").GetComponent<Image>().enabled = false;
			}

			if (PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 1)
			{
				GameObject.Find("LockButton3").GetComponent<Image>().enabled = false;
			}

		}
		else if (StaticVariables.CharacterSelected == 2)
		{
			if (PlayerPrefs.GetInt("Level2UnlockForCharacter2") == 1)
			{
				GameObject.Find("LockButton1").GetComponent<Image>().enabled = false;
			}
			
			if (PlayerPrefs.GetInt("Level3UnlockForCharacter2") == 1)
			{
				GameObject.Find("LockButton2").GetComponent<Image>().enabled = false;
			}
			
			if (PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 1)
			{
				GameObject.Find("LockButton3").GetComponent<Image>().enabled = false;
			}
		}
		else if (StaticVariables.CharacterSelected == 3)
		{
			if (PlayerPrefs.GetInt("Level2UnlockForCharacter3") == 1)
			{
				GameObject.Find("LockButton1").GetComponent<Image>().enabled = false;
			}
			
			if (PlayerPrefs.GetInt("Level3UnlockForCharacter3") == 1)
			{
				GameObject.Find("LockButton2").GetComponent<Image>().enabled = false;
			}
			
			if (PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 1)
			{
				GameObject.Find("LockButton3").GetComponent<Image>().enabled = false;
			}
		}


	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Waits 0.9 seconds, then starts filling Line1 in steps. DelayInTracking2 and DelayInTracking3
	/// do the same for Line2 and Line3.
	/// </summary>
	IEnumerator DelayInTracking1()
	{
		yield return new WaitForSeconds (0.9f);
		// InvokeRepeating and CancelInvoke find the method by its string name, so renaming
		// TrackAnimation1 breaks them without a compile error. The first call comes 0.1 seconds
		// later, then one every 0.1 seconds.
		InvokeRepeating ("TrackAnimation1" , 0.1f , 0.1f);
	}

	IEnumerator DelayInTracking2()
	{
		yield return new WaitForSeconds (0.9f);
		InvokeRepeating ("TrackAnimation2" , 0.1f , 0.1f);
	}

	IEnumerator DelayInTracking3()
	{
		yield return new WaitForSeconds (0.9f);
		InvokeRepeating ("TrackAnimation3" , 0.1f , 0.1f);
	}

	public void TrackAnimation1() {
		// Each call adds 0.06 to the fill. From 0 the fill is about 0.96 after 16 calls and at
		// least 1 after 17. So the 18th call takes the else branch, about 2.7 seconds after
		// DelayInTracking1 began (0.9 + 0.1 + 17 × 0.1). A line that is already full unlocks on
		// the first call.
		if(GameObject.Find("Line1").GetComponent<Image>().fillAmount < 1f)
		{
			GameObject.Find("Line1").GetComponent<Image>().fillAmount += 0.06f;
		}
		else
		{
			// Once the line is full, Level2Button becomes clickable and white. Its TweenScale is
			// set to ping-pong between scale 1 and 1.1 with a 0.2 second duration, which makes it
			// pulse.
			GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
			GameObject.Find("Level2Button").GetComponent<TweenScale>().enabled = true;
			GameObject.Find("Level2Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
			GameObject.Find("Level2Button").GetComponent<TweenScale>().from = new Vector3(1f, 1f, 1f);
			GameObject.Find("Level2Button").GetComponent<TweenScale>().to = new Vector3(1.1f, 1.1f, 1.1f);
			GameObject.Find("Level2Button").GetComponent<TweenScale>().style = UITweener.Style.PingPong;
			GameObject.Find("Level2Button").GetComponent<TweenScale>().duration = 0.2f;
			// The string form of StartCoroutine passes at most one argument, which is why
			// DisableScaleAnim takes only the button. It stops the pulse after 0.5 seconds.
			StartCoroutine("DisableScaleAnim", GameObject.Find("Level2Button").gameObject);
			
			// Cancelling makes the else branch run once. Without it, the button setup and a new
			// DisableScaleAnim would start again every 0.1 seconds.
			CancelInvoke("TrackAnimation1");
		}
	}

	/// <summary>
	/// Same steps as TrackAnimation1, but for Line2 and Level3Button.
	/// </summary>
	public void TrackAnimation2() {
		if(GameObject.Find("Line2").GetComponent<Image>().fillAmount < 1f)
		{
			GameObject.Find("Line2").GetComponent<Image>().fillAmount += 0.06f;
		}
		else
		{
			// Besides pulsing Level3Button, this also sets Level2Button interactable again.
			GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
			GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
			GameObject.Find("Level3Button").GetComponent<TweenScale>().enabled = true;
			GameObject.Find("Level3Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
			GameObject.Find("Level3Button").GetComponent<TweenScale>().from = new Vector3(1f, 1f, 1f);
			GameObject.Find("Level3Button").GetComponent<TweenScale>().to = new Vector3(1.1f, 1.1f, 1.1f);
			GameObject.Find("Level3Button").GetComponent<TweenScale>().style = UITweener.Style.PingPong;
			GameObject.Find("Level3Button").GetComponent<TweenScale>().duration = 0.2f;
			StartCoroutine("DisableScaleAnim", GameObject.Find("Level3Button").gameObject);
			
			CancelInvoke("TrackAnimation2");
		}
	}

	/// <summary>
	/// Same steps for Line3. Level4Button is the only button it pulses.
	/// </summary>
	public void TrackAnimation3() {
		if(GameObject.Find("Line3").GetComponent<Image>().fillAmount < 1f)
		{
			GameObject.Find("Line3").GetComponent<Image>().fillAmount += 0.06f;
		}
		else
		{
			// Buttons 2 and 3 are set interactable again together with button 4.
			GameObject.Find("Level2Button").GetComponent<Button>().interactable = true;
			GameObject.Find("Level3Button").GetComponent<Button>().interactable = true;
			GameObject.Find("Level4Button").GetComponent<Button>().interactable = true;
			GameObject.Find("Level4Button").GetComponent<TweenScale>().enabled = true;
			GameObject.Find("Level4Button").GetComponent<Image>().color = new Color(1f , 1f , 1f);
			GameObject.Find("Level4Button").GetComponent<TweenScale>().from = new Vector3(1f, 1f, 1f);
			GameObject.Find("Level4Button").GetComponent<TweenScale>().to = new Vector3(1.1f, 1.1f, 1.1f);
			GameObject.Find("Level4Button").GetComponent<TweenScale>().style = UITweener.Style.PingPong;
			GameObject.Find("Level4Button").GetComponent<TweenScale>().duration = 0.2f;
			StartCoroutine("DisableScaleAnim", GameObject.Find("Level4Button").gameObject);
			
			CancelInvoke("TrackAnimation3");
		}
	}


	IEnumerator DisableScaleAnim(GameObject obj)
	{
		yield return new WaitForSeconds (0.5f);
		// The object passed in must carry a TweenScale component, because GetComponent is
		// dereferenced directly.
		obj.GetComponent<TweenScale>().enabled = false;
	}

	/// <summary>
	/// Staggered intro. Each level button is tweened to scale 1 over 0.05 seconds, and the next
	/// button's own TweenScale is enabled 0.02 seconds later. Counted from the start: Level1 at
	/// 0.6s, Level2 at 0.62/0.72s, Level3 at 0.74/0.84s, Level4 at 0.86/0.96s. LockButton1, 2 and 3
	/// then start at 1.16, 1.26 and 1.36 seconds.
	/// </summary>
	IEnumerator LevelButtonAnimation()
	{
		yield return new WaitForSeconds (0.5f);
		yield return new WaitForSeconds (0.1f);
		// TweenScale.Begin is given the target scale and the duration. The lock icons below
		// instead use the TweenScale settings they already carry.
		TweenScale.Begin (GameObject.Find ("Level1Button").gameObject , 0.05f , new Vector3 (1f , 1f , 1f));
		yield return new WaitForSeconds (0.02f);
		GameObject.Find ("Level2Button").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		TweenScale.Begin (GameObject.Find ("Level2Button").gameObject , 0.05f , new Vector3 (1f , 1f , 1f));
		yield return new WaitForSeconds (0.02f);
		GameObject.Find ("Level3Button").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		TweenScale.Begin (GameObject.Find ("Level3Button").gameObject , 0.05f , new Vector3 (1f , 1f , 1f));
		yield return new WaitForSeconds (0.02f);
		GameObject.Find ("Level4Button").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		TweenScale.Begin (GameObject.Find ("Level4Button").gameObject , 0.05f , new Vector3 (1f , 1f , 1f));
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("LockButton1").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("LockButton2").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("LockButton3").GetComponent<TweenScale>().enabled = true;
	}

	public void LevelSelect(RectTransform image)
	{
		// The click sound plays before the name is tested, so it plays even when the press matches
		// no button.
		audioPlayer.audioClipSound (0 , 0);
		// Only a purchase on this press sets a Lock flag, so OKMiniGameButton never charges again
		// for an earlier one.
		StaticVariables.Lock1LevelPressed = false;
		StaticVariables.Lock2LevelPressed = false;
		StaticVariables.Lock3LevelPressed = false;
		// The three character blocks are the same apart from the key suffix. A name that matches
		// no button, or a character outside 1 to 3, leaves the flags cleared and loads nothing.
		if (StaticVariables.CharacterSelected == 1)
		{
			// Level 1 is never locked or charged: it always sets LevelSelect to 1 and opens
			// PreparationScene.
			if(image.name == "Level1Button")
			{
				StaticVariables.LevelSelect = 1;
				Application.LoadLevel("PreparationScene");
			}
			else if(image.name == "Level2Button")
			{
				if (PlayerPrefs.GetInt("Level2UnlockForCharacter1") == 0)
				{
					// The price test is inclusive. Exactly 100 coins buys level 2 and leaves 0,
					// shown as "00".
					if(PlayerPrefs.GetInt("TotalCoins") >= 100)
					{
						// Exactly one Lock flag is set, naming the level this press bought.
						// OKMiniGameButton reads it.
						StaticVariables.Lock1LevelPressed = true;
						StaticVariables.Lock2LevelPressed = false;
						StaticVariables.Lock3LevelPressed = false;
						
						// The unlock key is written before the coins are taken. Both writes happen
						// before the scene change.
						PlayerPrefs.SetInt("Level2UnlockForCharacter1" , 1);
						StaticVariables.LevelSelect = 2;
						
						// The balance is read again here rather than taken from the coins field:
						// 250 coins becomes 150.
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 100);
						// The counter on this screen is refreshed just before LoadLevel leaves it.
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("CuttingScene");
					}
					else
					{
						// When coins run short, nothing is written. Only the popup opens, and no
						// Lock flag is set.
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					// Already bought: no charge and no Lock flag, only LevelSelect and the scene
					// change.
					StaticVariables.LevelSelect = 2;
					Application.LoadLevel("CuttingScene");
				}
			}
			else if(image.name == "Level3Button")
			{
				if (PlayerPrefs.GetInt("Level3UnlockForCharacter1") == 0)
				{
					// Level 3 costs 400: 450 coins buys it and leaves 50, while 399 opens the
					// popup.
					if(PlayerPrefs.GetInt("TotalCoins") >= 400)
					{
						StaticVariables.Lock2LevelPressed = true;
						StaticVariables.Lock1LevelPressed = false;
						StaticVariables.Lock3LevelPressed = false;
						
						PlayerPrefs.SetInt("Level3UnlockForCharacter1" , 1);
						StaticVariables.LevelSelect = 3;
						
						// Example: 1000 coins becomes 600, shown as "600".
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 400);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("SewingScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 3;
					Application.LoadLevel("SewingScene");
				}

			}else if(image.name == "Level4Button")
			{
				// Level 4 costs 900 and leads to DressupScene.
				if (PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 0)
				{
					if(PlayerPrefs.GetInt("TotalCoins") >= 900)
					{
						// Unlike levels 2 and 3, buying level 4 here also hides the pressed
						// button's own Image before the scene changes.
						image.GetComponent<Image>().enabled = false;
						StaticVariables.Lock3LevelPressed = true;
						StaticVariables.Lock1LevelPressed = false;
						StaticVariables.Lock2LevelPressed = false;
						
						PlayerPrefs.SetInt("Level4UnlockForCharacter1" , 1);
						StaticVariables.LevelSelect = 4;
						
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 900);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("DressupScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 4;
					Application.LoadLevel("DressupScene");
				}
			}
		}
		else if (StaticVariables.CharacterSelected == 2)
		{
			// Character 2 follows the character 1 rules, prices and scenes, with keys ending in 2.
			if(image.name == "Level1Button")
			{
				StaticVariables.LevelSelect = 1;
				Application.LoadLevel("PreparationScene");
			}
			else if(image.name == "Level2Button")
			{
				if (PlayerPrefs.GetInt("Level2UnlockForCharacter2") == 0)
				{
					if(PlayerPrefs.GetInt("TotalCoins") >= 100)
					{
						StaticVariables.Lock1LevelPressed = true;
						StaticVariables.Lock2LevelPressed = false;
						StaticVariables.Lock3LevelPressed = false;
						
						PlayerPrefs.SetInt("Level2UnlockForCharacter2" , 1);
						StaticVariables.LevelSelect = 2;
						
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 100);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("CuttingScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 2;
					Application.LoadLevel("CuttingScene");
				}
			}
			else if(image.name == "Level3Button")
			{
				if (PlayerPrefs.GetInt("Level3UnlockForCharacter2") == 0)
				{
					if(PlayerPrefs.GetInt("TotalCoins") >= 400)
					{
						StaticVariables.Lock2LevelPressed = true;
						StaticVariables.Lock1LevelPressed = false;
						StaticVariables.Lock3LevelPressed = false;
						
						PlayerPrefs.SetInt("Level3UnlockForCharacter2" , 1);
						StaticVariables.LevelSelect = 3;
						
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 400);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("SewingScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 3;
					Application.LoadLevel("SewingScene");
				}

			}else if(image.name == "Level4Button")
			{
				if (PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 0)
				{
					if(PlayerPrefs.GetInt("TotalCoins") >= 900)
					{
						image.GetComponent<Image>().enabled = false;
						StaticVariables.Lock3LevelPressed = true;
						StaticVariables.Lock1LevelPressed = false;
						StaticVariables.Lock2LevelPressed = false;
						
						PlayerPrefs.SetInt("Level4UnlockForCharacter2" , 1);
						StaticVariables.LevelSelect = 4;
						
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 900);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("DressupScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 4;
					Application.LoadLevel("DressupScene");
				}
			}
		}
		else if (StaticVariables.CharacterSelected == 3)
		{
			// Character 3 follows the same rules with keys ending in 3.
			if(image.name == "Level1Button")
			{
				StaticVariables.LevelSelect = 1;
				Application.LoadLevel("PreparationScene");
			}
			else if(image.name == "Level2Button")
			{
				if (PlayerPrefs.GetInt("Level2UnlockForCharacter3") == 0)
				{
					if(PlayerPrefs.GetInt("TotalCoins") >= 100)
					{
						StaticVariables.Lock1LevelPressed = true;
						StaticVariables.Lock2LevelPressed = false;
						StaticVariables.Lock3LevelPressed = false;
						
						PlayerPrefs.SetInt("Level2UnlockForCharacter3" , 1);
						StaticVariables.LevelSelect = 2;
						
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 100);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("CuttingScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 2;
					Application.LoadLevel("CuttingScene");
				}
			}
			else if(image.name == "Level3Button")
			{
				if (PlayerPrefs.GetInt("Level3UnlockForCharacter3") == 0)
				{
					if(PlayerPrefs.GetInt("TotalCoins") >= 400)
					{
						StaticVariables.Lock2LevelPressed = true;
						StaticVariables.Lock1LevelPressed = false;
						StaticVariables.Lock3LevelPressed = false;
						
						PlayerPrefs.SetInt("Level3UnlockForCharacter3" , 1);
						StaticVariables.LevelSelect = 3;
						
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 400);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("SewingScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 3;
					Application.LoadLevel("SewingScene");
				}

			}else if(image.name == "Level4Button")
			{
				if (PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 0)
				{
					if(PlayerPrefs.GetInt("TotalCoins") >= 900)
					{
						image.GetComponent<Image>().enabled = false;
						StaticVariables.Lock3LevelPressed = true;
						StaticVariables.Lock1LevelPressed = false;
						StaticVariables.Lock2LevelPressed = false;
						
						PlayerPrefs.SetInt("Level4UnlockForCharacter3" , 1);
						StaticVariables.LevelSelect = 4;
						
						PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 900);
						GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
						Application.LoadLevel("DressupScene");
					}
					else
					{
						MiniGamePopUp.SetActive(true);
					}
				}
				else
				{
					StaticVariables.LevelSelect = 4;
					Application.LoadLevel("DressupScene");
				}
			}
		}
	
	}		
	
	/// <summary>
	/// Waits 1 second, then LoadLevelGame loads the scene for the value in
	/// StaticVariables.LevelSelect. The image argument is not read and no sound is played.
	/// </summary>
	public void NextButton(RectTransform image)
	{

		Invoke ("LoadLevelGame" , 1.0f);

	}
	
	/// <summary>
	/// Plays the click sound, then after 1 second goes back to CharacterSelection through
	/// LoadLevelSplash.
	/// </summary>
	public void BackButton(RectTransform image)
	{
		audioPlayer.audioClipSound (0 , 0);
		
		// Invoke finds the method by name, so LoadLevelSplash must keep that exact name.
		Invoke ("LoadLevelSplash" , 1.0f);
	}

	public void LoadLevelSplash()
	{
		Application.LoadLevel("CharacterSelection");
	}

	public void LoadLevelGame()
	{
		// LevelSelect values 1 to 4 map to the same scenes LevelSelect uses. Any other value loads
		// nothing.
		if(StaticVariables.LevelSelect == 1)
			Application.LoadLevel("PreparationScene");
		else if (StaticVariables.LevelSelect == 2)
			Application.LoadLevel("CuttingScene");
		else if (StaticVariables.LevelSelect == 3)
			Application.LoadLevel("SewingScene");
		else if (StaticVariables.LevelSelect == 4)
			Application.LoadLevel("DressupScene");
	}


	/// <summary>
	/// Buys a locked level through its lock icon without leaving the screen. LockButton1, 2 and 3
	/// stand for levels 2, 3 and 4 at 100, 400 and 900 coins. A purchase hides the icon, takes the
	/// coins, sets the matching Lock flag and writes the unlock key for the current character. It
	/// then starts the line animation for the highest unlocked level.
	/// </summary>
	public void UnlockLevelButton(RectTransform image)
	{
		audioPlayer.audioClipSound (0 , 0);
		StaticVariables.Lock1LevelPressed = false;
		StaticVariables.Lock2LevelPressed = false;
		StaticVariables.Lock3LevelPressed = false;
		// Only these three names are handled. Any other name skips straight to the animation check
		// below.
		if(image.name == "LockButton1")
		{
			// Exactly 100 coins is enough and leaves "00".
			if(PlayerPrefs.GetInt("TotalCoins") >= 100)
			{
				// Hiding the icon is the only visual change right away. The level button itself
				// opens later, when TrackAnimation1 finds Line1 full.
				image.GetComponent<Image>().enabled = false;
				StaticVariables.Lock1LevelPressed = true;
				StaticVariables.Lock2LevelPressed = false;
				StaticVariables.Lock3LevelPressed = false;
				
				// Here the coins are taken before the key is written, the reverse of LevelSelect.
				// Both happen within this one call.
				PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 100);
				GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");

				if(StaticVariables.CharacterSelected == 1)
				{
					PlayerPrefs.SetInt("Level2UnlockForCharacter1" , 1);
				}
				else if (StaticVariables.CharacterSelected == 2)
				{
					PlayerPrefs.SetInt("Level2UnlockForCharacter2" , 1);
				}
				else if (StaticVariables.CharacterSelected == 3)
				{
					PlayerPrefs.SetInt("Level2UnlockForCharacter3" , 1);
				}
			}
			else
			{
				// With too few coins, the icon stays, the flags stay cleared and no key is
				// written.
				MiniGamePopUp.SetActive(true);
			}
		}
		else if(image.name == "LockButton2")
		{
			// Level 3 through LockButton2: 400 coins, same steps as above.
			if(PlayerPrefs.GetInt("TotalCoins") >= 400)
			{
				image.GetComponent<Image>().enabled = false;
				StaticVariables.Lock2LevelPressed = true;
				StaticVariables.Lock1LevelPressed = false;
				StaticVariables.Lock3LevelPressed = false;
				
				PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 400);
				GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
				
				if(StaticVariables.CharacterSelected == 1)
				{
					PlayerPrefs.SetInt("Level3UnlockForCharacter1" , 1);
				}
				else if (StaticVariables.CharacterSelected == 2)
				{
					PlayerPrefs.SetInt("Level3UnlockForCharacter2" , 1);
				}
				else if (StaticVariables.CharacterSelected == 3)
				{
					PlayerPrefs.SetInt("Level3UnlockForCharacter3" , 1);
				}
			}
			else
			{
				MiniGamePopUp.SetActive(true);
			}
		}
		else if(image.name == "LockButton3")
		{
			// Level 4 through LockButton3: 900 coins, same steps.
			if(PlayerPrefs.GetInt("TotalCoins") >= 900)
			{
				image.GetComponent<Image>().enabled = false;
				StaticVariables.Lock3LevelPressed = true;
				StaticVariables.Lock1LevelPressed = false;
				StaticVariables.Lock2LevelPressed = false;
				
				PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 900);
				GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
				
				if(StaticVariables.CharacterSelected == 1)
				{
					PlayerPrefs.SetInt("Level4UnlockForCharacter1" , 1);
				}
				else if (StaticVariables.CharacterSelected == 2)
				{
					PlayerPrefs.SetInt("Level4UnlockForCharacter2" , 1);
				}
				else if (StaticVariables.CharacterSelected == 3)
				{
					PlayerPrefs.SetInt("Level4UnlockForCharacter3" , 1);
				}
			}
			else
			{
				MiniGamePopUp.SetActive(true);
			}
		}

		print("Level 1 :" + PlayerPrefs.GetInt("Level1UnlockForCharacter1"));
		print("Level 2 :" + PlayerPrefs.GetInt("Level2UnlockForCharacter1"));
		print("Level 3 :" + PlayerPrefs.GetInt("Level3UnlockForCharacter1"));
		print("Level 4 :" + PlayerPrefs.GetInt("Level4UnlockForCharacter1"));
		
		// This runs after every press, whether it bought anything or not, and uses the same
		// highest-unlocked chain as Start. Example: Level3 key at 1 and Level4 at 0 starts
		// DelayInTracking2, which fills Line2 and pulses Level3Button. With no key at 1, no
		// animation starts.
		if (StaticVariables.CharacterSelected == 1)
		{
			if (PlayerPrefs.GetInt("Level2UnlockForCharacter1") == 1 && PlayerPrefs.GetInt("Level3UnlockForCharacter1") == 0 && PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 0)
			{			    
				StartCoroutine ("DelayInTracking1");
			}
			else if (PlayerPrefs.GetInt("Level3UnlockForCharacter1") == 1 && PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 0)
			{
				StartCoroutine ("DelayInTracking2");
			}
			else if (PlayerPrefs.GetInt("Level4UnlockForCharacter1") == 1)
			{				
				StartCoroutine ("DelayInTracking3");
			}
		}
		else if (StaticVariables.CharacterSelected == 2)
		{
			
			
			if (PlayerPrefs.GetInt("Level2UnlockForCharacter2") == 1 && PlayerPrefs.GetInt("Level3UnlockForCharacter2") == 0 && PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 0)
			{			    
				StartCoroutine ("DelayInTracking1");
			}
			else if (PlayerPrefs.GetInt("Level3UnlockForCharacter2") == 1 && PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 0)
			{
				StartCoroutine ("DelayInTracking2");
			}
			else if (PlayerPrefs.GetInt("Level4UnlockForCharacter2") == 1)
			{				
				StartCoroutine ("DelayInTracking3");
			}
		}
		else if (StaticVariables.CharacterSelected == 3)
		{
			
			
			if (PlayerPrefs.GetInt("Level2UnlockForCharacter3") == 1 && PlayerPrefs.GetInt("Level3UnlockForCharacter3") == 0 && PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 0)
			{			    
				StartCoroutine ("DelayInTracking1");
			}
			else if (PlayerPrefs.GetInt("Level3UnlockForCharacter3") == 1 && PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 0)
			{
				StartCoroutine ("DelayInTracking2");
			}
			else if (PlayerPrefs.GetInt("Level4UnlockForCharacter3") == 1)
			{				
				StartCoroutine ("DelayInTracking3");
			}
		}
	}
	
	public void CrossButton()
	{
		// Only hides the popup. Lock flags and coins stay as they are.
		MiniGamePopUp.SetActive(false);
	}

	/// <summary>
	/// This charges the price and unlocks the level for whichever Lock flag is true, checked in the
	/// order 1, 2, 3. The flags come from the last press in LevelSelect or UnlockLevelButton, which
	/// sets one only when it buys a level.
	/// </summary>
	public void OKMiniGameButton()
	{
		audioPlayer.audioClipSound (0 , 0);

		// If no flag is set, no coins or keys change and only the scene switch below runs.
		if (StaticVariables.Lock1LevelPressed == true)
		{
			// Level 2 branch: 100 coins are taken from the balance as read now.
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 100);
			GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
			if(StaticVariables.CharacterSelected == 1)
			{
				PlayerPrefs.SetInt("Level2UnlockForCharacter1" , 1);
			}
			else if (StaticVariables.CharacterSelected == 2)
			{
				PlayerPrefs.SetInt("Level2UnlockForCharacter2" , 1);
			}
			else if (StaticVariables.CharacterSelected == 3)
			{
				PlayerPrefs.SetInt("Level2UnlockForCharacter3" , 1);
			}
		}
		else if (StaticVariables.Lock2LevelPressed == true)
		{
			// Example: with Lock2 set and 1000 coins, 400 is taken, leaving 600 shown as "600".
			// The Level3 key for the current character is set to 1.
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 400);
			GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
			if(StaticVariables.CharacterSelected == 1)
			{
				PlayerPrefs.SetInt("Level3UnlockForCharacter1" , 1);
			}
			else if (StaticVariables.CharacterSelected == 2)
			{
				PlayerPrefs.SetInt("Level3UnlockForCharacter2" , 1);
			}
			else if (StaticVariables.CharacterSelected == 3)
			{
				PlayerPrefs.SetInt("Level3UnlockForCharacter3" , 1);
			}
		}
		else if (StaticVariables.Lock3LevelPressed == true)
		{
			// Level 4 branch: 900 coins are taken.
			PlayerPrefs.SetInt("TotalCoins" , PlayerPrefs.GetInt("TotalCoins") - 900);
			GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
			
			if(StaticVariables.CharacterSelected == 1)
			{
				PlayerPrefs.SetInt("Level4UnlockForCharacter1" , 1);
			}
			else if (StaticVariables.CharacterSelected == 2)
			{
				PlayerPrefs.SetInt("Level4UnlockForCharacter2" , 1);
			}
			else if (StaticVariables.CharacterSelected == 3)
			{
				PlayerPrefs.SetInt("Level4UnlockForCharacter3" , 1);
			}
		}

		// Every path ends here, whether a flag was set or not.
		Application.LoadLevel("MiniGameSelectionScene");
		// This assignment still runs, because the LoadLevel call before it does not end this
		// method.
		StaticVariables.MiniGameCallFrom = 2;
	}
}
