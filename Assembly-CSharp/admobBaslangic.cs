using UnityEngine;

public class admobBaslangic : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

        // Init must run before createBanner. Sure.Start hides this banner during a round.
        AdMobAndroid.init("pub-XXXXXXXXXXXXXXXX");
		AdMobAndroid.createBanner ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdMobAndroidAd.Banner, AdMobAdPlacement.middle_center);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
