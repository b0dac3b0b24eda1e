// Stand-in for the two ad SDKs (GssAdSdk, PelderixAdSdk) and the feedback-mail helper
// (AdNetworkID_Android): no ad server is reached from here. setConfig hands the NetworkHandler the
// outcome of that, a failed call, so the delegate's NetworkCallFailure runs and initialises the SDK
// with null. Banner, interstitial and exit-ad requests print what was asked.
using System;
using UnityEngine;

public static class AdNetworkID_Android
{
	public static void SendFeedbackMail() { Console.WriteLine("Mail: feedback composer opened"); }
}

namespace GssAdSdk
{
	public class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		public virtual void NetworkCallFailure(string errorMsg) { }
		public virtual void NetworkCallSuccess(string data) { }
	}

	public class NetworkHandler
	{
		readonly GSSNetworkHandlerDelegate handlerDelegate;
		public NetworkHandler(GSSNetworkHandlerDelegate handlerDelegate) { this.handlerDelegate = handlerDelegate; }
		internal void Failed() { handlerDelegate.NetworkCallFailure("no ad server reached"); }
	}

	public static class TenlogixAds
	{
		public const int ScreenOrientation_Landscape = 0, BannerTopLeftPosition = 0;
		public static bool tenlogixAdsSdk_initialized;

		public static void setConfig(bool testMode, string packageName, string appName, string version, NetworkHandler handler, int orientation) { handler.Failed(); }
		public static void init(string data) { tenlogixAdsSdk_initialized = true; }
		public static void getBanner(string place, int position, bool show) { Console.WriteLine("Ad: banner " + place); }
		public static void getInterestitial(string place) { Console.WriteLine("Ad: interstitial " + place); }
		public static void getExitAd(string place) { Console.WriteLine("Ad: exit ad " + place); }
	}

	public static class MelrovikAds
	{
		public static bool initialized;
		public static void init(string data) { initialized = true; }
		public static void getInterestitial(string place) { Console.WriteLine("Ad: interstitial " + place); }
	}
}

namespace PelderixAdSdk
{
	public class PELDERIXNetworkHandlerDelegate : MonoBehaviour
	{
		public virtual void NetworkCallFailure(string errorMsg) { }
		public virtual void NetworkCallSuccess(string data) { }
	}

	public class NetworkHandler
	{
		readonly PELDERIXNetworkHandlerDelegate handlerDelegate;
		public NetworkHandler(PELDERIXNetworkHandlerDelegate handlerDelegate) { this.handlerDelegate = handlerDelegate; }
		internal void Failed() { handlerDelegate.NetworkCallFailure("no ad server reached"); }
	}

	public static class MelrovikAds
	{
		public const int ScreenOrientation_Landscape = 0, BannerTopLeftPosition = 0;
		public static bool melrovikAdsSdk_initialized;

		public static void setConfig(bool testMode, string packageName, string appName, string version, NetworkHandler handler, int orientation) { handler.Failed(); }
		public static void init(string data) { melrovikAdsSdk_initialized = true; }
		public static void getBanner(string place, int position, bool show) { Console.WriteLine("Ad: banner " + place); }
		public static void getInterestitial(string place) { Console.WriteLine("Ad: interstitial " + place); }
	}
}
