/*
 * Drives the main menu: it blinks the character, starts the ad SDK through a network call whose
 * result is passed to TenlogixAds.init, and polls Chartboost once a second until an interstitial
 * can be shown. If Chartboost fails to load one, HZInterstitialAd.show is called instead. Three
 * buttons play click sound 13 before opening the level selection scene or the more-apps and rating
 * URLs.
 */
using UnityEngine;
using UnityEngine.UI;
using GssAdSdk;
using ChartboostSDK;


public class MainMenuScript : GSSNetworkHandlerDelegate
{

	public GameObject character;

 audioPlay soundPlayer;

	void Awake()
	{
		// The handlers are static, so they are removed first: a second menu visit must not add them
		// twice.
		Chartboost.didCacheInterstitial -= ChartboostAdCached;
		Chartboost.didFailToLoadInterstitial -= ChartboostAdFailedToLoad;
		Chartboost.didCacheInterstitial += ChartboostAdCached;
		Chartboost.didFailToLoadInterstitial += ChartboostAdFailedToLoad;
	}

	void Start () 
	{


		initializeSDK ();

		soundPlayer = GameObject.Find ("ClipSound").GetComponent<audioPlay> ();

		InvokeRepeating ("ToggleEyes", 1f, 1f);
callAds ();
	}

	static void ChartboostAdCached(CBLocation arg0)
	{

		Debug.Log ("ChartBoost  S1 Cache");
	}

	static void ChartboostAdFailedToLoad(CBLocation arg0, CBImpressionError error)
	{
		Debug.Log ("ChartBoost Failed");

		HZInterstitialAd.show ("default");
	}


	void ToggleEyes()
	{
		// After the first tick exactly one of the root Image and the first child's Image is
		// enabled, whatever they started as.
		if (character.GetComponent<Image> ().enabled == true) {

			character.GetComponent<Image> ().enabled = false;
			character.transform.GetChild (0).GetComponent<Image> ().enabled = true;

		} else {

			character.GetComponent<Image> ().enabled = true;
			character.transform.GetChild (0).GetComponent<Image> ().enabled = false;
		}

	}

	// Update is called once per frame
	void Update () 
	{

	
	}

	public void PrivacyClicked()
	{
		Application.OpenURL ("http://games.example/privacy.html");
	}

	public void playButtonClick()
	{ 

		soundPlayer.audioClipSound (13, 0);
		Application.LoadLevel("LevelSelection");
	}

	public void HeyzApShow()
	{
		HZInterstitialAd.show ("default");
	}

	public void MoreApps()
	{
		soundPlayer.audioClipSound (13, 0);
		Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);


	}

	public void RateApp()
	{
		soundPlayer.audioClipSound (13, 0);
		Application.OpenURL(AdNetworkID_Android.RateApp_URL);

	}
	/////////////////////////////GSS SDK INTEGRATION CALLBACKS
	public override void NetworkCallFailure(string errorMsg)
	{
		// A failed call still initialises the SDK, with null in place of the fetched data.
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
	{}

	void onApplicationResume(bool isPaused)
	{}
	void initializeSDK(){

		// The network call is made only while the SDK's initialised flag is false.
		if (!TenlogixAds.tenlogixAdsSdk_initialized) {
			GSSNetworkHandler.makeNetworkCall (this);
		}
	}

	void callAds()
	{
		InvokeRepeating ("callChartAds", 0.1f, 1f);
	}

	void callChartAds()
	{
		// Polls from 0.1 s and then every second: an available ad is shown and the polling stops;
		// otherwise another cache request is made and the next tick checks again.
		if(Chartboost.hasInterstitial(CBLocation.Default))
		{
			Chartboost.showInterstitial(CBLocation.Default);	

			print ("Chart");
		
			CancelInvoke ("callChartAds");

		}
		else
		{
		
		Chartboost.cacheInterstitial(CBLocation.Default);

		}
		
	}

}
