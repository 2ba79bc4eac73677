using UnityEngine;

public class kayitlar2 : MonoBehaviour {
	
	public UILabel lbMermiYazi;
	public UILabel lbNefesYazi;
	
	// Use this for initialization
	void Start () {
		lbMermiYazi.text = PlayerPrefs.GetInt("Mermi miktari").ToString();
		lbNefesYazi.text = Mathf.Round(PlayerPrefs.GetFloat("Nefes miktari")).ToString();
	}
	
	// Update is called once per frame
	void Update () {
		lbNefesYazi.text = Mathf.Round(PlayerPrefs.GetFloat("Nefes miktari")).ToString();
		lbMermiYazi.text = PlayerPrefs.GetInt("Mermi miktari").ToString();
	}
}
