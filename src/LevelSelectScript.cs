/*
 * Runs the character selection screen: it slides the chosen character in with iTween, records the
 * choice in StaticVariables.CharacterNo, and one second after the go button loads scene 2, first
 * trying to show a Google Mobile Ads interstitial. A new interstitial is requested in Start and
 * again after each one is shown. If none is loaded, the call is handed to AlternateAdCall instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class LevelSelectScript : MonoBehaviour {



	/// <summary>
	/// Static, so the loaded ad is shared by every instance and outlives scene loads until
	/// RequestInterstitial replaces it.
	/// </summary>
	private static InterstitialAd interstitial;

	public GameObject[] Character;

	public int randomDisease;
	public int	randomCharacter;

 audioPlay soundPlayer;

	/// <summary>
	/// Blocks new selections while a slide is running; characterAnim releases it after one second,
	/// matching the one-second tween.
	/// </summary>
	bool characterTouchEnable = true;
	// Use this for initialization
	void Start () {
	soundPlayer = GameObject.Find ("ClipSound").GetComponent<audioPlay> ();

		iTween.MoveTo(Character [0].gameObject,iTween.Hash("x",-147, "time",1,"islocal",true,"delay",1f));
		GameObject.Find ("GoButton").GetComponent<Image> ().enabled = true;
		RequestInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void SelectLevel()
	{
		soundPlayer.audioClipSound (13, 0);

		print ("Character"+StaticVariables.CharacterNo);

		Invoke ("LoadLevel", 1f);

	}


	public void SelectCharacter (int num)
	{

		soundPlayer.audioClipSound (13, 0);
		GameObject.Find ("GoButton").GetComponent<Image> ().enabled = true;
		// The click sound and the go button still run while locked; only the character swap is
		// skipped.
		if (characterTouchEnable == true) {
			characterTouchEnable = false;

			// num 1 picks Character[0] and any other value picks Character[1]; the other one is
			// hidden and parked at (-757, 437).
			if (num == 1) {
				Character [0].GetComponent<Image> ().enabled = true;
				Character [1].GetComponent<Image> ().enabled = false;

				iTween.MoveTo (Character [0].gameObject, iTween.Hash ("x", -147, "time", 1, "islocal", true));
				Character [1].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-757f, 437f);

				StaticVariables.CharacterNo = 0;

			} else {
				Character [0].GetComponent<Image> ().enabled = false;
				Character [1].GetComponent<Image> ().enabled = true;

				iTween.MoveTo (Character [1].gameObject, iTween.Hash ("x", -147, "time", 1, "islocal", true));

				Character [0].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-757f, 437f);

				StaticVariables.CharacterNo = 1;
			}
				
			StartCoroutine ("characterAnim");

		}
	

	}

	IEnumerator characterAnim()
	{
		yield return new WaitForSeconds (1f);

			characterTouchEnable = true;

		print ("Enable");
	}

	public void HomeBtn()
	{
		soundPlayer.audioClipSound (13, 0);
		Destroy (GameObject.Find ("BackgroundSound"));
		Destroy (GameObject.Find ("Chartboost"));
		Destroy (GameObject.Find ("AppTrackerAndroid"));
		Application.LoadLevel (0);

	

	}


	void LoadLevel()
	{

		ShowInterstitial ();

		Application.LoadLevel (2);
	}


	void callAds()
	{
	}

	public void RequestInterstitial()
	{

		string adUnitId= "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
		interstitial = new InterstitialAd (adUnitId);

		AdRequest request = new AdRequest.Builder().Build();

		interstitial.LoadAd(request);

	}



	public void  ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{

			print ("Interstitial shown");

			interstitial.Show ();
			RequestInterstitial ();

		}
		else
		{


			print ("Interstitial not loaded");
					AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
}
