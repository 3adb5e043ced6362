/*
 * Initializes Unity Ads in Awake, which runs before Start. Three seconds after Start, it shows an
 * ad if one is ready and otherwise calls AlternateAdCall with "AdFail".
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class callADFinal : MonoBehaviour {
	[SerializeField]
	private string gameID = "YOUR_GAME_ID";
	// Use this for initialization
	void Start () {
        Invoke("callAds", 3.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void callAds()
    {
		ShowAd ();
    }

	void Awake() 
	{
		Advertisement.Initialize (gameID, false);
	}

	public void ShowAd(string zone = "")
	{
		if (Advertisement.IsReady()) 
			Advertisement.Show();
		else 	
			AlternateAdCall.CallInterstitialAd("AdFail");
	}
}
