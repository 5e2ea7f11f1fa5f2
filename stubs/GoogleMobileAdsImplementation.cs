// Stand-in for the ad service: shows no ad and calls no server, it only says that an
// interstitial was asked for.
using UnityEngine;

public class GoogleMobileAdsImplementation : MonoBehaviour {
	void show_admob_interstitial () {
		print ("interstitial shown");
	}
}
