using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's scene loader for the opening screens: builds each scene's named objects and adds
/// the scripts, as the scene files would. Only what the scripts look up is built.
/// </summary>
public static class Scenes
{
	public static GameObject Make(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		return go;
	}

	public static Image Picture(string name, GameObject parent = null, bool shown = true)
	{
		Image image = Make(name, parent).AddComponent<Image>();
		image.enabled = shown;
		return image;
	}

	public static Text Label(string name) => Make(name).AddComponent<Text>();

	public static T Tween<T>(GameObject go) where T : UITweener, new()
	{
		T tween = go.AddComponent<T>();
		tween.enabled = false;
		return tween;
	}

	/// <summary>The "SoundClip" object: audioPlay with its six clips, an AudioSource, kept across loads.</summary>
	public static audioPlay SoundClip()
	{
		GameObject go = Make("SoundClip");
		go.AddComponent<AudioSource>();
		go.AddComponent<DontDestroy>();
		audioPlay sound = go.AddComponent<audioPlay>();
		sound.buttonSound = new AudioClip { name = "button" };
		sound.spraySound = new AudioClip { name = "spray" };
		sound.CoinMinusSound = new AudioClip { name = "coin-minus" };
		sound.CoinPlusSound = new AudioClip { name = "coin-plus" };
		sound.DonePress = new AudioClip { name = "done" };
		sound.ScissorCut = new AudioClip { name = "scissor-cut" };
		return sound;
	}

	/// <summary>"SplashScene": the character with its eyes, the logo, the hidden Play button.</summary>
	public static MainMenuScript MainMenu()
	{
		SoundClip();
		GameObject character = Picture("Character").gameObject;
		Picture("Eyes", character);
		GameObject logo = Picture("Logo").gameObject;
		TweenPosition drop = Tween<TweenPosition>(logo);
		drop.from = new Vector3(0, 700, 0);
		drop.to = new Vector3(0, 340, 0);
		drop.duration = 0.3f;
		Picture("PlayButton", null, false);
		MainMenuScript menu = Make("MainMenu").AddComponent<MainMenuScript>();
		menu.character = character;
		menu.logo = logo;
		return menu;
	}

	/// <summary>"CharacterSelection": three characters with eyelids, two locks, coins, the mini-game popup.</summary>
	public static CharacterSelect CharacterSelection()
	{
		CharacterSelect screen = Make("CharacterSelect").AddComponent<CharacterSelect>();
		screen.Characters = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			screen.Characters[i] = Picture("Character" + (i + 1)).gameObject;
			Picture("Eyelid", screen.Characters[i], false);
		}
		Picture("LockButton1");
		Picture("LockButton2");
		Label("CoinsText");
		screen.MiniGamePopUp = Make("MiniGamePopUp");
		screen.MiniGamePopUp.SetActive(false);
		return screen;
	}

	/// <summary>"LevelSelection": four level buttons, three lines and three locks, coins, the popup.</summary>
	public static LevelSelectScript LevelSelection()
	{
		for (int level = 1; level <= 4; level++)
		{
			GameObject button = Picture("Level" + level + "Button").gameObject;
			button.transform.localScale = new Vector3(0, 0, 0);
			if (level > 1)
			{
				button.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
				button.AddComponent<Button>().interactable = false;
			}
			else button.AddComponent<Button>();
			TweenScale grow = Tween<TweenScale>(button);
			grow.from = new Vector3(0, 0, 0);
			grow.duration = 0.1f;
		}
		for (int n = 1; n <= 3; n++)
		{
			Picture("Line" + n).fillAmount = 0;
			GameObject padlock = Picture("LockButton" + n).gameObject;
			padlock.transform.localScale = new Vector3(0, 0, 0);
			TweenScale grow = Tween<TweenScale>(padlock);
			grow.from = new Vector3(0, 0, 0);
			grow.to = new Vector3(0.83f, 0.83f, 0.83f);
			grow.duration = 0.1f;
		}
		Label("CoinsText");
		LevelSelectScript screen = Make("LevelSelect").AddComponent<LevelSelectScript>();
		screen.MiniGamePopUp = Make("MiniGamePopUp");
		screen.MiniGamePopUp.SetActive(false);
		return screen;
	}
}
