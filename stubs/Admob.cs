// Stand-in for the ad network's interstitial plug-in on the "admob" object. It shows no ad; it
// only reports each call.
using UnityEngine;

public class Admob : MonoBehaviour
{
	void RequestInterstitial() { Player.Report("admob: RequestInterstitial"); }
	void ShowInterstitial() { Player.Report("admob: ShowInterstitial"); }
}
