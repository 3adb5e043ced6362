/// <summary>
/// The store addresses opened from the main menu.
/// </summary>
public class AdNetworkID_Android {

	public const string MORE_APPS_URL = "http://games.example/moreapps.html";
	public const string RateApp_URL = "http://games.example/rate.html";
}
