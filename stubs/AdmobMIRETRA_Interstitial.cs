// Stand-in for the interstitial ad script: there is no ad network, so it prints that one was shown.
using UnityEngine;

public class AdmobMIRETRA_Interstitial : MonoBehaviour {

	public void showInterstitial () {
		Debug.Log ("Interstitial shown");
	}
}
