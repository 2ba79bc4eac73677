/*
 * Tracks score and money for one play session and saves running totals and the high score to
 * PlayerPrefs. Scene objects act as flags through their renderer's enabled state: Update polls
 * them each frame, applies the matching award (directly or through Puan1000 and Puan5000), and
 * flips the renderer back so each signal counts once. A shared combo counter multiplies point
 * awards, and each award sets a flag that blanks its popup label after about two seconds.
 */
using UnityEngine;
using System.Collections;

public class Score : MonoBehaviour
{

	public UILabel lbScore;
	public UILabel lbPara;
    public UILabel gostergePuan;
    public UILabel gostergeCombo;
    public UILabel gostergePara;
	
	/// <summary>
	/// Each flag drives the matching two-second countdown in Update; when that countdown runs out,
	/// the flag clears and its popup label or the HeadShot renderer is hidden.
	/// </summary>
	private bool HeadShotKapat = false;
	private bool PuanKapat = false;
    private bool ComboKapat = false;
    private bool ParaKapat = false;
	
	public GameObject PuanVer;
	public GameObject PuanKafa;
	public GameObject HeadShot;
	public GameObject ComboIptal;
	public GameObject ParaVurma;
    public GameObject ParaVurmaObj;
    public GameObject mayinPuanObj;
	
	/// <summary>
	/// Countdowns for HeadShotKapat, PuanKapat, ComboKapat and ParaKapat, in that order, each reset
	/// to 2 once it runs out.
	/// </summary>
	private float saniyeA = 2;
	private float saniyeB = 2;
	private float saniyeC = 2;
    private float saniyeD = 2;
	
	/// <summary>
	/// ScorePrint, ParaPrint and the two Miktar counters start at zero each session; the Toplam
	/// fields and Rekor mirror stored PlayerPrefs values.
	/// </summary>
	private int ScorePrint=0;
	private int ParaPrint=0;
	private int ComboSayisi=0;
    private int ToplamPara = 0;
    private int Rekor = 0;
    private int ToplamZombi = 0;
    private int ToplamHead = 0;

    public UILabel lbSonScore;
    public UILabel lbSonPara;

    private int BodyMiktar = 0;
    private int HeadMiktar = 0;
    public UILabel lbBodyMiktar;
    public UILabel lbHeadMiktar;

    void Start()
    {
        // Name lookups replace any inspector assignment, and Update dereferences these objects
        // every frame, so each name must exist in the scene.
        PuanVer = GameObject.Find("PuanVer");
        PuanKafa = GameObject.Find("PuanKafa");
        HeadShot = GameObject.Find("HeadShot");
        ComboIptal = GameObject.Find("ComboIptal");
        ParaVurma = GameObject.Find("ParaVurma");
        ParaVurmaObj = GameObject.Find("ParaVurmaObj");
        mayinPuanObj = GameObject.Find("mayinPuanObj");
        ToplamPara = PlayerPrefs.GetInt("ToplamPara miktari");
        Rekor = PlayerPrefs.GetInt("Rekor kayit");
        ToplamZombi = PlayerPrefs.GetInt("ToplamZombi miktari");
        ToplamHead = PlayerPrefs.GetInt("ToplamHead miktari");
    }
    void Update()
    {
        // Re-read each frame so the increments below build on the currently stored total rather
        // than the value loaded in Start.
        ToplamPara = PlayerPrefs.GetInt("ToplamPara miktari");
        // Rekor keeps the value read in Start, so once the session beats it, the stored record is
        // rewritten every frame with the current score.
        if (ScorePrint > Rekor) { PlayerPrefs.SetInt("Rekor kayit", ScorePrint); }
        // This marker signals with an enabled renderer, the reverse of the others, and turning it
        // off first makes the award happen once. The int overload of Random.Range excludes the
        // maximum, giving 12000 to 17999; with ComboSayisi 3 and a roll of 15000, the score gains
        // 45000 and the popup reads "15000 x3".
        if (mayinPuanObj.renderer.enabled == true)
        {
            mayinPuanObj.renderer.enabled = false;
            int rasgelePuan = Random.Range(12000, 18000);
            if (ComboSayisi > 1)
            {
                ScorePrint = ScorePrint + (rasgelePuan * ComboSayisi);
                gostergePuan.text = rasgelePuan + " x" + ComboSayisi.ToString();
            }
            else { ScorePrint = ScorePrint + rasgelePuan; gostergePuan.text = rasgelePuan.ToString(); }
            lbScore.text = ScorePrint.ToString();
            lbSonScore.text = ScorePrint.ToString();
            PuanKapat = true;
            ParaPrint = ParaPrint + 10;
            gostergePara.text = "+10$".ToString();
            lbPara.text = ParaPrint + "$".ToString();
            lbSonPara.text = ParaPrint + "$".ToString();
            ParaKapat = true;
            ToplamPara = ToplamPara + 10;
            PlayerPrefs.SetInt("ToplamPara miktari", ToplamPara);
        }
        // Setting a flag again while its countdown runs does not restart it, so a label clears two
        // seconds after the first award.
        if (HeadShotKapat == true) { saniyeA -= Time.deltaTime; }
        if (saniyeA <= 0) { HeadShotKapat = false; HeadShot.renderer.enabled = false; saniyeA = 2; }

        if (PuanKapat == true) { saniyeB -= Time.deltaTime; }
        if (saniyeB <= 0) { PuanKapat = false; gostergePuan.text = " ".ToString(); saniyeB = 2; }

        if (ComboKapat == true) { saniyeC -= Time.deltaTime; }
        if (saniyeC <= 0) { ComboKapat = false; gostergeCombo.text = " ".ToString(); saniyeC = 2; }

        if (ParaKapat == true) { saniyeD -= Time.deltaTime; }
        if (saniyeD <= 0) { ParaKapat = false; gostergePara.text = " ".ToString(); saniyeD = 2; }

        // A disabled ComboIptal renderer ends the combo; "COMBO OVER" shows only when at least two
        // hits were chained.
        if (ComboIptal.renderer.enabled == false) 
        {
            if(ComboSayisi >= 2){ gostergePara.text = "COMBO OVER".ToString(); ParaKapat = true; }
            ComboSayisi = 0; ComboIptal.renderer.enabled = true; 
        }

        // The combo reset above runs before hits are processed, so a kill in the same frame as a
        // reset starts a new combo at 1.
        if(PuanVer.renderer.enabled == false)
        { 
            Puan1000(); 
        }
        
        if(PuanKafa.renderer.enabled == false)
        {
            Puan5000();
        }
        // A disabled ParaVurmaObj renderer marks a collected pickup worth 5 to 34 money, after
        // which ParaVurma is hidden and parked at y = -50.
        if (ParaVurmaObj.renderer.enabled == false)
        {
            int rasgelePara = Random.Range(5, 35);
            ParaPrint = ParaPrint + rasgelePara;
            gostergePara.text = "+" + rasgelePara + "$".ToString();
            lbPara.text = ParaPrint + "$".ToString();
            lbSonPara.text = ParaPrint + "$".ToString();
            ToplamPara = ToplamPara + rasgelePara;
            PlayerPrefs.SetInt("ToplamPara miktari", ToplamPara);
            ParaKapat = true;
            ParaVurma.renderer.enabled = false;
            ParaVurmaObj.renderer.enabled = true;
            ParaVurma.transform.position = new Vector3(0, -50, 0);
        }
        // At combo 5, 10, and so on up to 40, a roll of 0 to 6 places ParaVurma at one of six
        // fixed points, and a roll of 0 places nothing. ComboSayisi is then bumped so the block
        // does not fire again next frame: 5 becomes 6.
        if (ComboSayisi == 5 || ComboSayisi == 10 || ComboSayisi == 15 || ComboSayisi == 20 || ComboSayisi == 25 || ComboSayisi == 30 || ComboSayisi == 35 || ComboSayisi == 40) 
        {  
           
           int rasgele = Random.Range(0, 7);
                switch(rasgele)
                 {
                 
                     case 1:
                              ParaVurma.transform.position = new Vector3(-50, 5, 158);
                              ParaVurma.renderer.enabled = true;
                              break;
                     case 2:
                              ParaVurma.transform.position = new Vector3(49, 5, 158);
                              ParaVurma.renderer.enabled = true;
                              break;
                     case 3:
                              ParaVurma.transform.position = new Vector3(0, 5, 110);
                              ParaVurma.renderer.enabled = true;
                              break;
                     case 4:
                              ParaVurma.transform.position = new Vector3(0, 5, 330);
                              ParaVurma.renderer.enabled = true;
                              break;
                     case 5:
                              ParaVurma.transform.position = new Vector3(49, 5, 450);
                              ParaVurma.renderer.enabled = true;
                              break;
                     case 6:
                              ParaVurma.transform.position = new Vector3(-50, 5, 450);
                              ParaVurma.renderer.enabled = true;
                              break;
                 } 
              
            ComboSayisi = ComboSayisi + 1;
        }
       
    }

    /// <summary>
    /// The combo is incremented before scoring, so the first hit of a chain gives 1000 and the
    /// third gives 3000, shown as "+1000 x3".
    /// </summary>
    void Puan1000()
    {
        ComboSayisi = ComboSayisi + 1;
          ScorePrint = ScorePrint + (1000 * ComboSayisi);
                PuanVer.renderer.enabled = true;
                ParaPrint = ParaPrint + 5;
                gostergePara.text = "+5$".ToString();
                ToplamPara = ToplamPara + 5;
                PlayerPrefs.SetInt("ToplamPara miktari", ToplamPara);
                ToplamZombiFonksiyonu();

                if (ComboSayisi > 1)
                {
                    gostergePuan.text = "+1000 x" + ComboSayisi.ToString();
                    gostergeCombo.text = ComboSayisi + "X COMBO".ToString();
                }
                else
                { gostergePuan.text = "+1000".ToString(); gostergeCombo.text = string.Empty.ToString();}
     
         PuanKapat = true;
         ComboKapat = true;
         ParaKapat = true;
         lbScore.text = ScorePrint.ToString();
         lbSonScore.text = ScorePrint.ToString();
         lbPara.text = ParaPrint + "$".ToString();
         lbSonPara.text = ParaPrint + "$".ToString();
    }

    /// <summary>
    /// Unlike Puan1000, this leaves ComboSayisi unchanged and scales 4000 by it, for example 8000
    /// at a combo of 2. It also shows HeadShot until the HeadShotKapat countdown hides it.
    /// </summary>
    void Puan5000()
    {
        ScorePrint = ScorePrint + (4000 * ComboSayisi);
        PuanKafa.renderer.enabled = true;
        HeadShot.renderer.enabled = true;
        HeadShotKapat = true;
        ParaPrint = ParaPrint + 11;
        gostergePara.text = "+12$".ToString();
        ToplamPara = ToplamPara + 11;
        PlayerPrefs.SetInt("ToplamPara miktari", ToplamPara);
        ToplamHeadFonksiyonu();
        if (ComboSayisi > 1)
        {
            gostergePuan.text = "+5000 x" + ComboSayisi.ToString();
            gostergeCombo.text = ComboSayisi + "X COMBO".ToString();
        }
        else { gostergePuan.text = "+5000".ToString(); gostergeCombo.text = string.Empty.ToString() ; }
        PuanKapat = true;
        ComboKapat = true;

        lbScore.text = ScorePrint.ToString();
        lbSonScore.text = ScorePrint.ToString();
        lbPara.text = ParaPrint + "$".ToString();
        lbSonPara.text = ParaPrint + "$".ToString();
    }

    void ToplamParaFonksiyonu()
    {
        ToplamPara = ToplamPara + ParaPrint;
        PlayerPrefs.SetInt("ToplamPara miktari", ToplamPara);
       
    }

    /// <summary>
    /// Raises both the stored lifetime count and the session count shown on lbBodyMiktar;
    /// ToplamHeadFonksiyonu does the same for head hits.
    /// </summary>
    void ToplamZombiFonksiyonu()
    {
        ToplamZombi = ToplamZombi + 1;
        PlayerPrefs.SetInt("ToplamZombi miktari", ToplamZombi);
        BodyMiktar = BodyMiktar + 1;
        lbBodyMiktar.text = BodyMiktar.ToString();
    }

    void ToplamHeadFonksiyonu()
    {
        ToplamHead = ToplamHead + 1;
        PlayerPrefs.SetInt("ToplamHead miktari", ToplamHead);
        HeadMiktar = HeadMiktar + 1;
        lbHeadMiktar.text = HeadMiktar.ToString();
    }

    /// <summary>
    /// Runs only if the stored "Ucak miktari" count is positive. After four seconds it awards 17500
    /// to 20999 points, multiplied by the combo when that is above 1, plus 25 money. ComboSayisi is
    /// read after the wait.
    /// </summary>
    IEnumerator ucakPuan()
     {
        int UcakSayisi = PlayerPrefs.GetInt("Ucak miktari");
        if (UcakSayisi > 0){ 
        yield return new WaitForSeconds(4);
        int rasgelePuan = Random.Range(17500, 21000);
        if (ComboSayisi > 1)
        {
            ScorePrint = ScorePrint + (rasgelePuan * ComboSayisi);
            gostergePuan.text = rasgelePuan + " x" + ComboSayisi.ToString();
        }
        else { ScorePrint = ScorePrint + rasgelePuan; gostergePuan.text = rasgelePuan.ToString(); }

        lbScore.text = ScorePrint.ToString();
        lbSonScore.text = ScorePrint.ToString();

        PuanKapat = true;
     
        ParaPrint = ParaPrint + 25;
        gostergePara.text = "+25$".ToString();

        lbPara.text = ParaPrint + "$".ToString();
        lbSonPara.text = ParaPrint + "$".ToString();

        ParaKapat = true;

        ToplamPara = ToplamPara + 25;
        PlayerPrefs.SetInt("ToplamPara miktari", ToplamPara);
        }
    }

}
