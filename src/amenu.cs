using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Ads beside gamelogic. Start initialises the ad network; ShowAd shows an interstitial when one
/// is ready.
/// </summary>
public class amenu : MonoBehaviour
{
	public string gameId = "ADS_GAME_ID";

	void Start()
	{
		Advertisement.Initialize(gameId);
	}

	public void ShowAd()
	{
		if(Advertisement.IsReady())
			Advertisement.Show();
	}
}
