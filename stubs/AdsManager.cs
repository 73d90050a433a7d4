// Stand-in for the ad service, which is not rebuilt: it shows no ad and writes what was asked.
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour {
	public static void LoadAllAds() { Console.WriteLine("AdsManager: LoadAllAds (stand-in: no ads)"); }

	void ShowInterstitial() { Console.WriteLine("AdsManager: ShowInterstitial (stand-in: no ad shown)"); }
}
