// Stand-ins for the plug-ins: NGUI's UILabel, the AdMob Android plug-in and RevMob. Ad services are
// not rebuilt: each call prints one line saying what the ad would do.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public enum AdMobAndroidAd { Banner }

public enum AdMobAdPlacement { middle_center }

public static class AdMobAndroid
{
	public static void init(string publisherId) { Console.WriteLine("AdMob: init " + publisherId); }

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Console.WriteLine("AdMob: " + type + " banner " + adUnitId + " at " + placement);
	}

	public static void hideBanner(bool hide) { Console.WriteLine(hide ? "AdMob: banner hidden" : "AdMob: banner shown"); }
}

public class RevMob
{
	string appId;
	string placement;

	public static RevMob Start(Dictionary<string, string> appIds, string placement)
	{
		return new RevMob { appId = appIds["Android"], placement = placement };
	}

	public void ShowFullscreen() { Console.WriteLine("RevMob: full-screen ad for " + appId + " (" + placement + ")"); }
}
