// Stand-ins for the ad services: Unity Ads, Google Mobile Ads, Chartboost, Heyzap and the GssAdSdk
// ads SDK with TenlogixAds. No network: they never have an ad to show, so the game takes its
// fallback paths. Each show and each SDK call is printed, so a run shows which network was asked.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId, bool testMode) { }
		public static bool IsReady() => false;
		public static void Show() => Console.WriteLine("Unity Ads show");
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class InterstitialAd
	{
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { }
		public bool IsLoaded() => false;
		public void Show() => Console.WriteLine("AdMob interstitial show");
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost
	{
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;

		public static bool hasInterstitial(CBLocation location) => false;
		public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost interstitial show");

		/// <summary>There is never an ad to cache, so the request fails at once.</summary>
		public static void cacheInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost interstitial cache");
			didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
		}
	}
}

public static class HZInterstitialAd
{
	public static void show(string tag) => Console.WriteLine("Heyzap interstitial show " + tag);
}

namespace GssAdSdk
{
	/// <summary>The ads SDK calls one of these on its handler when its network call ends.</summary>
	public abstract class GSSNetworkHandlerDelegate : UnityEngine.MonoBehaviour
	{
		public abstract void NetworkCallSuccess(string data);
		public abstract void NetworkCallFailure(string errorMsg);
	}

	public static class AdNetworkID_Android
	{
		public const string MORE_APPS_URL = "http://games.example/more-apps";
		public const string RateApp_URL = "http://games.example/rate-app";
	}

	public static class TenlogixAds
	{
		public static bool tenlogixAdsSdk_initialized;

		public static void init(string data)
		{
			tenlogixAdsSdk_initialized = true;
			Console.WriteLine("TenlogixAds init " + (data ?? "null"));
		}

		public static void onApplicationQuit() => Console.WriteLine("TenlogixAds quit");
	}
}
