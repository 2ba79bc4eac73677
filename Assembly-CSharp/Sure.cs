/*
 * Counts down five minutes while SaniyeSay's renderer is disabled, writing minutes, a dot and
 * two-digit seconds to lbSure. At zero it re-enables SaniyeSay, which stops the countdown, and
 * shows the stored high score and OyunBittiObj.
 */
using UnityEngine;

public class Sure : MonoBehaviour {

	public UILabel lbSure;
	private float saniye = 0;
	private float dakika = 5f;

    public UILabel lbSonRekor;

    public GameObject OyunBittiObj;
    public GameObject SaniyeSay;

    void Start()
    {
        AdMobAndroid.hideBanner(true);
    }
	
	void Update () {
      
        if(SaniyeSay.renderer.enabled == false)
        {
          saniye -= Time.deltaTime;
		  if(Mathf.RoundToInt(saniye) < 10)
	 	 {
	    	lbSure.text = "" + dakika + ".0" + Mathf.RoundToInt(saniye);
	 	 }
	 	 else
	 	 {
	    	lbSure.text = "" + dakika + "." + Mathf.RoundToInt(saniye);
	 	 }
	    if(saniye < 0) 
	 	 {
	  	  saniye = 59; 
	  	  dakika = dakika - 1; 
	   	 }
      
         }
	 	if(saniye < 1 && dakika == 0){
	 	SaniyeSay.renderer.enabled = true;
        lbSonRekor.text = "High score " + PlayerPrefs.GetInt("Rekor kayit");
        OyunBittiObj.renderer.enabled = true;
       
        }

	}
}
