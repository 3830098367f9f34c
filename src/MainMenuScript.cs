/*
 * Runs the main menu scene. Awake subscribes to Chartboost's cache and load-failure events, and a
 * failed load falls back to a Heyzap interstitial. Start sets a preference flag, plays a timed
 * logo tween that ends by revealing the play button, blinks the character's first child every
 * second, and polls Chartboost every second until an interstitial can be shown. Some button
 * handlers play a click sound through the audioPlay component found in Start, then load a scene or
 * open a store link. The base-class network callbacks pass fetched data, or null on failure, to
 * TenlogixAds.init.
 */
using UnityEngine;
using System.Collections;
using GssAdSdk;
using ChartboostSDK;
using UnityEngine.UI;

public class MainMenuScript : GSSNetworkHandlerDelegate
{

    public GameObject character, logo;
    audioPlay audioPlayer;

    void Awake()
    {
        // Removing each handler before adding it leaves exactly one subscription on these static
        // events, so the static handlers do not fire twice if Awake runs again.
        Chartboost.didCacheInterstitial -= ChartboostAdCached;
        Chartboost.didCacheInterstitial += ChartboostAdCached;
        Chartboost.didFailToLoadInterstitial -= ChartboostAdFailedToLoad;
        Chartboost.didFailToLoadInterstitial += ChartboostAdFailedToLoad;
    }

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("LevelSelectionButtonsAnim", 1);

        initializeSDK();

        audioPlayer = GameObject.Find("SoundClip").GetComponent<audioPlay>();
        StartCoroutine("logoAnimation", logo.gameObject);
        InvokeRepeating("ToggleEyes", 1, 1);
        
         callAds();

    }
    
    private static void ChartboostAdCached(CBLocation location)
    {
        Debug.Log("ChartBoost  S1 Cache");
    }

    private static void ChartboostAdFailedToLoad(CBLocation location, CBImpressionError error)
    {
        Debug.Log("ChartBoost Failed");
        // When Chartboost cannot load, a Heyzap interstitial at the "default" tag is shown
        // instead, and the polling in callChartAds keeps asking Chartboost to cache.
        HZInterstitialAd.show("default");

    }

    void ToggleEyes()
    {
        // Flipping enabled each call makes the image on the character's first child appear and
        // disappear on alternate seconds.
        if (character.transform.GetChild(0).GetComponent<Image>().enabled)
        {
            character.transform.GetChild(0).GetComponent<Image>().enabled = false;
        }
        else
        {
            character.transform.GetChild(0).GetComponent<Image>().enabled = true;
        }
    }



    public void PrivacyClicked()
    {
        Application.OpenURL("http://games.example/privacy.html");
    }
    /// <summary>
    /// Timing: wait 1s and enable the existing TweenPosition, wait 0.3s and start a 0.03s linear
    /// tween to (0, 349, 0), then wait 0.3s and show the PlayButton image, about 1.6s after Start.
    /// </summary>
    IEnumerator logoAnimation(GameObject obj)
    {
        yield return new WaitForSeconds(1f);
        obj.GetComponent<TweenPosition>().enabled = true;

        yield return new WaitForSeconds(0.3f);
        TweenPosition tween = TweenPosition.Begin(obj.gameObject, 0.03f, new Vector3(0, 349, 0));
        tween.method = UITweener.Method.Linear; //here you can set the tween type you want
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("PlayButton").GetComponent<Image>().enabled = true;
    }
  
    // Update is called once per frame
    void Update()
    {



    }

    public void playButtonClick()
    {
        audioPlayer.audioClipSound(0,0);
        // The scene change waits one second after the click sound starts.
        Invoke("LoadLevelSelection", 1f);
    }
    public void LoadLevelSelection()
    {
        Application.LoadLevel("CharacterSelection");
    }
    public void HeyzApShow()
    {
        HZInterstitialAd.show("default");
    }
    public void MoreApps()
    {
        audioPlayer.audioClipSound(0, 0);
        Application.OpenURL(GssAdSdk.AdNetworkID_Android.MORE_APPS_URL);
    }

    public void RateApp()
    {
        audioPlayer.audioClipSound(0, 0);
        Application.OpenURL(GssAdSdk.AdNetworkID_Android.RateApp_URL);
    }





    public override void NetworkCallFailure(string errorMsg)
    {
        // A failed network call still initializes the ad SDK, passing null where the fetched data
        // would go.
        TenlogixAds.init(null);
      
    }
    public override void NetworkCallSuccess(string data)
    {

  

        TenlogixAds.init(data);
    }


    void OnApplicationQuit()
    {
        TenlogixAds.onApplicationQuit();
    }

    void onApplicationPause(bool isPaused)
    {

    }
    void onApplicationResume(bool isPaused)
    {

    }
    void initializeSDK()
    {


        if (!TenlogixAds.tenlogixAdsSdk_initialized)
        {

           

        }
    }
 

    void callAds()
    {
        // The first check runs 0.1s after Start, and later checks run every second until
        // callChartAds cancels itself.
        InvokeRepeating("callChartAds", 0.1F, 1);
    }
    void callChartAds()
    {
        // Only a cached interstitial is shown, and polling stops after that. Otherwise a cache
        // request is made, and the result is checked on the next tick.
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
            Debug.Log("Chart");
            CancelInvoke("callChartAds");
        }
        else
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        }
    }
}
