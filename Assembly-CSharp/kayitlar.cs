/*
 * Keeps ammo, breath, mine, plane and money counts in PlayerPrefs and shows them on labels. Start
 * seeds the counts once on first launch and shows the stored record stats. Update rereads every
 * count each frame and redraws the labels. Each purchase method checks the price against the money
 * field, then writes both the new item count and the reduced money to PlayerPrefs, so the next
 * Update shows them.
 */
using UnityEngine;

public class kayitlar : MonoBehaviour {

	/// <summary>
	/// Reads as 0 when the key was never written, because PlayerPrefs.GetInt returns 0 for a
	/// missing key; any nonzero value marks setup as done.
	/// </summary>
	int ilkAcilis;
	
	public UILabel lbMermi;
	public UILabel lbNefes;
	public UILabel lbMayin;
	public UILabel lbUcak;
	public UILabel lbToplamPara;
	public UILabel lbUyari;
	public UILabel lbRekor;
	public UILabel lbToplamZombi;
	public UILabel lbToplamHead;
	public UILabel lbMayinPencere;
	public UILabel lbUcakPencere;
	
	int Mermi = 250;
	float Nefes = 120;
	int Mayin = 5;
	int Ucak = 1;
	public int ToplamPara = 250;

	// Use this for initialization
	void Start () {
		
		ilkAcilis = PlayerPrefs.GetInt("ilkAcilisAyar");
		if (ilkAcilis==0)
		{
			ToplamPara=500;
			PlayerPrefs.SetInt("ToplamPara miktari", ToplamPara);
			Mermi=250;
			PlayerPrefs.SetInt("Mermi miktari",Mermi);
			Nefes=250;
			PlayerPrefs.SetFloat("Nefes miktari",Nefes);
			Mayin=5;
			PlayerPrefs.SetInt("Mayin miktari",Mayin);
			Ucak=1;
			PlayerPrefs.SetInt("Ucak miktari",Ucak);
			
			ilkAcilis=5;
			PlayerPrefs.SetInt("ilkAcilisAyar", ilkAcilis);
		}
		lbRekor.text = PlayerPrefs.GetInt("Rekor kayit").ToString();
		lbToplamZombi.text = PlayerPrefs.GetInt("ToplamZombi miktari").ToString();
		lbToplamHead.text = PlayerPrefs.GetInt("ToplamHead miktari").ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs on the counts read in the previous frame, or on the field defaults in the first
		// frame, before this frame's reload; when money, ammo and planes are all used up it sets
		// money to 75.
		if (ToplamPara<=15 && Mermi<=0 && Ucak<=0)
		{
			ToplamPara = 75;
			PlayerPrefs.SetInt("ToplamPara miktari",ToplamPara);
		}
		// Reloading every frame makes purchases written to PlayerPrefs appear on the labels.
		Mermi = PlayerPrefs.GetInt("Mermi miktari");
		Nefes = PlayerPrefs.GetFloat("Nefes miktari");
		Mayin = PlayerPrefs.GetInt("Mayin miktari");
		Ucak = PlayerPrefs.GetInt("Ucak miktari");
		ToplamPara = PlayerPrefs.GetInt("ToplamPara miktari");
		lbMermi.text = Mermi.ToString();
		lbNefes.text = Mathf.Round(Nefes).ToString();
		lbMayin.text ="10/"+Mayin.ToString();
		lbUcak.text ="2/"+Ucak.ToString();
		lbToplamPara.text = ToplamPara + "$".ToString();
		lbMayinPencere.text ="10/"+Mayin.ToString();
		lbUcakPencere.text ="2/"+Ucak.ToString();
	}
	
	void MermiClicked(){
		
		if (ToplamPara>=10)
		{
			Mermi=Mermi +10;
			PlayerPrefs.SetInt("Mermi miktari",Mermi);
			
			ToplamPara = ToplamPara -10;
			PlayerPrefs.SetInt("ToplamPara miktari",ToplamPara);
			
			lbUyari.text = "-10$".ToString();
		}
		else
		{
			lbUyari.text = "do not have enough money".ToString();
			
		}
	}
	
	void NefesClicked(){
		
		if (ToplamPara>=25)
		{
			Nefes=Nefes +25;
			PlayerPrefs.SetFloat("Nefes miktari",Nefes);
			
			ToplamPara = ToplamPara -25;
			PlayerPrefs.SetInt("ToplamPara miktari",ToplamPara);
			
			lbUyari.text = "-25$".ToString();
		}
		else
		{
			lbUyari.text = "do not have enough money".ToString();
			
		}
	}
	
	void MayinClicked(){
		
		if (ToplamPara>=30)
		{
			// Caps mines at 10: buying at 9 gives 10, the label then reads 10/10, and further
			// purchases are refused.
			if (Mayin<10)
			{
				Mayin=Mayin +1;
				PlayerPrefs.SetInt("Mayin miktari",Mayin);
				
				ToplamPara = ToplamPara -30;
				PlayerPrefs.SetInt("ToplamPara miktari",ToplamPara);
				
				lbUyari.text = "-30$".ToString();
			}
			else
			{
				lbUyari.text = "filled to capacity".ToString();
			}
			
			
		}
		else
		{
			lbUyari.text = "do not have enough money".ToString();
			
		}
		
	}
	
	void UcakClicked(){
		if (ToplamPara>=250)
		{
			// Caps planes at 2; money is checked first, so with under 250 the money warning shows
			// even when the planes are full.
			if (Ucak<2)
			{
				Ucak=Ucak +1;
				PlayerPrefs.SetInt("Ucak miktari",Ucak);
				
				ToplamPara = ToplamPara -250;
				PlayerPrefs.SetInt("ToplamPara miktari",ToplamPara);
				
				lbUyari.text = "-250$".ToString();
			}
			else
			{
				lbUyari.text = "filled to capacity".ToString();
			}
			
		}
		else
		{
			lbUyari.text = "do not have enough money".ToString();
			
		}
	}
	
}
