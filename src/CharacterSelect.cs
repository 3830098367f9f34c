/*
 * Runs the character selection screen: it blinks one of three characters at a time, spends saved
 * coins to unlock characters two and three, and moves on to level selection or a mini game. Coins
 * and unlock flags are kept in PlayerPrefs, while the chosen character and the pending purchase
 * flags go through StaticVariables to later scenes. Lock buttons and the coin label are found by
 * scene object name. Picking a character loads the next scene and then tries an interstitial ad,
 * which RequestInterstitial loads on start and again after each showing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common; 
public class CharacterSelect : MonoBehaviour {

	/// <summary>
	/// ToggleEyes indexes this from 0 to 2, and each entry's first child holds the image shown
	/// during a blink.
	/// </summary>
	public GameObject[] Characters;
	public GameObject MiniGamePopUp;
	int characterNo;
	int lastCharacterNo;
	audioPlay audioPlayer;
	/// <summary>
	/// Static, so one ad object is shared by every instance of this class and survives a scene
	/// change.
	/// </summary>
	private static InterstitialAd interstitial;
	// Use this for initialization
	void Start () 
	{

		audioPlayer = GameObject.Find("SoundClip").GetComponent <audioPlay>();
		// ToggleEyes first runs two seconds after start and then every two seconds.
		InvokeRepeating("ToggleEyes", 2, 2);
		// Format "00" pads to at least two digits, so 5 coins shows as 05.
		GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
		if(PlayerPrefs.GetInt("Character2Unlock")==1)
		{
			GameObject.Find("LockButton1").GetComponent <Image>().enabled = false;
		}
		if(PlayerPrefs.GetInt("Character3Unlock")==1)
		{
			GameObject.Find("LockButton2").GetComponent <Image>().enabled = false;
		}

		RequestInterstitial ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void ToggleEyes()
	{
		// Integer Range excludes the upper bound, so this picks 0, 1 or 2; a repeat of the last
		// blinker is moved to another, for example last 1 rolled again becomes 0.
		characterNo = Random.Range(0,3);

		if(lastCharacterNo == characterNo)
		{
			if(lastCharacterNo == 0)
			{
				characterNo = 2;			
			}
			else if(lastCharacterNo == 1)
			{
				characterNo = 0;			
			}
			else if(lastCharacterNo == 2)
			{
				characterNo = 1;			
			}
		}
		StartCoroutine("EyeBlink",Characters[characterNo]);
	}
	IEnumerator EyeBlink(GameObject gObject)
	{
		yield return new WaitForSeconds(0.6f);
		gObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.9f);
		gObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
		// Recorded only when the blink ends, 1.5 seconds in, which is before the next two-second
		// call reads it.
		lastCharacterNo = characterNo;
	}
	public void NextButton(RectTransform image)
	{
		audioPlayer.audioClipSound(0,0.0f);
		Invoke("LoadLevelGame",1.0f);
	}

	public void BackButton(RectTransform image)
	{
		audioPlayer.audioClipSound(0,0.0f);
		// Destroyed only on the way back to the splash scene; NextButton keeps it.
		Destroy(GameObject.Find("BackgroundSound"));
		Invoke ("LoadLevel", 1.0f);
	}

	public void LoadLevel()
	{
		Application.LoadLevel("SplashScene");
	}

	
	public void LoadLevelGame()
	{
		Application.LoadLevel("LevelSelection");
	}

	public void CharacterSelectButton(RectTransform image)
	{
		audioPlayer.audioClipSound(0,0.0f);
		// Only a purchase on this press sets a lock flag, so OKMiniGameButton never charges again
		// for an earlier one.
		StaticVariables.Lock1CharacterPressed = false;
		StaticVariables.Lock2CharacterPressed = false;
		// Buttons are told apart by object name; Character2 costs 800 coins and Character3 costs
		// 1200, and a balance below the price opens MiniGamePopUp instead of buying.
		if(image.name == "Character1")
		{
			StaticVariables.CharacterSelected = 1;
			Application.LoadLevel("LevelSelection");
			ShowInterstitial ();
		}
		else if(image.name == "Character2")
		{
			if(PlayerPrefs.GetInt("Character2Unlock")==0)
			{
				if(PlayerPrefs.GetInt("TotalCoins")>=800)
				{
					StaticVariables.Lock1CharacterPressed = true;
					StaticVariables.Lock2CharacterPressed = false;
					PlayerPrefs.SetInt("Character2Unlock",1);
					StaticVariables.CharacterSelected = 2;
					// Reads the balance again before subtracting, so 950 coins leaves 150.
					PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") - 800);
					audioPlayer.audioClipSound(2,0.0f);
					GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
					Application.LoadLevel("LevelSelection");
					ShowInterstitial ();
				}
				else
				{
					MiniGamePopUp.SetActive(true);
				}
				
			}
			else
			{
				StaticVariables.CharacterSelected = 2;
				Application.LoadLevel("LevelSelection");
				ShowInterstitial ();
			}
		}
		else if(image.name == "Character3")
		{
			if(PlayerPrefs.GetInt("Character3Unlock")==0)
			{
				if(PlayerPrefs.GetInt("TotalCoins")>=1200)
				{
					StaticVariables.Lock2CharacterPressed = true;
					StaticVariables.Lock1CharacterPressed = false;
					PlayerPrefs.SetInt("Character3Unlock",1);
					StaticVariables.CharacterSelected = 3;
					PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") - 1200);
					audioPlayer.audioClipSound(2,0.0f);
					GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
					Application.LoadLevel("LevelSelection");
					ShowInterstitial ();
				}
				else
				{
					MiniGamePopUp.SetActive(true);
				}
			}
			else
			{
				StaticVariables.CharacterSelected = 3;
				Application.LoadLevel("LevelSelection");
				ShowInterstitial ();
			}
		}	
	}

	/// <summary>
	/// Works like the locked branches of CharacterSelectButton but stays on this screen, hiding the
	/// pressed lock image instead of loading a scene.
	/// </summary>
	public void UnlockCharacterButton(RectTransform image)
	{
		audioPlayer.audioClipSound(0,0.0f);
		print("UnlockClick");
		StaticVariables.Lock1CharacterPressed = false;
		StaticVariables.Lock2CharacterPressed = false;
		if(image.name == "LockButton1")
		{
			if(PlayerPrefs.GetInt("TotalCoins")>=800)
			{
				StaticVariables.Lock1CharacterPressed = true;
				StaticVariables.Lock2CharacterPressed = false;
				image.GetComponent <Image>().enabled = false;
				PlayerPrefs.SetInt("Character2Unlock",1);
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") - 800);
				GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
			}
			else
			{
				MiniGamePopUp.SetActive(true);
			}
		}
		else if(image.name == "LockButton2")
		{
			if(PlayerPrefs.GetInt("TotalCoins")>=1200)
			{
				StaticVariables.Lock2CharacterPressed = true;
				StaticVariables.Lock1CharacterPressed = false;
				image.GetComponent <Image>().enabled = false;
				PlayerPrefs.SetInt("Character3Unlock",1);
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") - 1200);
				GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
			}
			else
			{
				MiniGamePopUp.SetActive(true);
			}
		}
	}

	public void CrossButton()
	{
		MiniGamePopUp.SetActive(false);
	}
	/// <summary>
	/// Confirms the popup: if a lock flag is set, that price is subtracted and the character marked
	/// unlocked, then the mini game selection scene is loaded with MiniGameCallFrom set to 1.
	/// </summary>
	public void OKMiniGameButton()
	{
		audioPlayer.audioClipSound(0,0.0f);
		if(StaticVariables.Lock1CharacterPressed)
		{
			
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") - 800);
			audioPlayer.audioClipSound(2,0.0f);
			GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
			PlayerPrefs.SetInt("Character2Unlock",1);
		}
		else if(StaticVariables.Lock2CharacterPressed)
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") - 1200);
			audioPlayer.audioClipSound(2,0.0f);
			GameObject.Find("CoinsText").GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString("00");
			PlayerPrefs.SetInt("Character3Unlock",1);
		}

		Application.LoadLevel("MiniGameSelectionScene");
		StaticVariables.MiniGameCallFrom = 1;
		
	}
	public void RequestInterstitial(){
		print("ReqAdmob");
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder()
				.Build();

		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	public  void ShowInterstitial(){
		// With no loaded ad, AlternateAdCall is asked for an interstitial instead; after a
		// showing, a new ad is requested so the next call has one.
		if(interstitial.IsLoaded())
		{
			print("devlog123");
			interstitial.Show();
			RequestInterstitial();
		}
		else
		{
			print("devlog");
			AlternateAdCall.CallInterstitialAd("AdFail");	
		}
	}
}
