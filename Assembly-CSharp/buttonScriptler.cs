/*
 * Handles menu and in-game HUD buttons from one MonoBehaviour. Panels are shown or hidden by
 * moving them to a visible y (or z) or to far-off values such as 500 or 400, so nothing is ever
 * deactivated. Settings and consumable counts live in PlayerPrefs: the button methods read a
 * count, act only when it is positive, then write back the decremented value. Awake and Start
 * restore the control mode, sound and vibration from PlayerPrefs and reset the static A01–A10 slot
 * flags. Update drains NefesYazi while HoldKilit is set, raises the out-of-stock warnings, reacts
 * to the game-over signal on OyunBittiObj, and opens pause on Escape.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class buttonScriptler : MonoBehaviour {
	public GameObject Guns;
	public GameObject Player;
	public GameObject anaMenu;
	public GameObject playMenu;
	public GameObject startMenu;
	public GameObject controlMenu;
	/// <summary>
	/// Static, so other scripts read it directly; it is true only between holdClickedOn and
	/// holdClickedOff.
	/// </summary>
	public static bool SensorOff;
	/// <summary>
	/// Set to 1 by cityClicked or 2 by factoryClicked; the control buttons use it to choose which
	/// scene to load, and any other value loads nothing.
	/// </summary>
	public int SahneSec;
	public GameObject loading;
	public GameObject titresimX;
	public GameObject sesX;
	/// <summary>
	/// A value of 1 means muted (listener volume 0, sesX shown). PlayerPrefs.GetInt returns 0 for a
	/// missing key, so a first run starts with sound on.
	/// </summary>
	public int sesVeri = 1;
	/// <summary>
	/// A value of 1 means Status.titresimAc is on; a missing key reads as 0, so a first run starts
	/// with it off.
	/// </summary>
	public int titresimVeri = 1;
	public Camera zoomKamera;
	public GameObject zoom0;
	public GameObject zoom1;
	public GameObject zoom2;
	public GameObject zoom3;
	public GameObject zoom4;
	public GameObject zoom5;
	public GameObject GuiZoomTek;
	public GameObject GuiZoom0;
	public GameObject GuiZoom1;
	public GameObject GuiZoom2;
	public GameObject GuiZoom3;
	public GameObject GuiZoom4;
	public GameObject GuiZoom5;
	public GameObject GuiZoomSwitch;

	/// <summary>
	/// While true, Update subtracts elapsed seconds from NefesYazi every frame.
	/// </summary>
	public bool HoldKilit;
	/// <summary>
	/// Counts down at one unit per second while held; e.g. a stored 3 lasts about three seconds of
	/// holding before Update forces holdClickedOff.
	/// </summary>
	public float NefesYazi;
	/// <summary>
	/// Local copy of the persisted count; fireClicked re-reads it from PlayerPrefs before each
	/// shot, so this copy is mainly for the Update warning.
	/// </summary>
	public int MermiYazi;
	
	public GameObject PauseEkran;
	public GameObject KalibrasyonEkran;
	public GameObject OyununSonu;

	public GameObject fireAlarm;
	public GameObject fireUyari;
	public GameObject holdAlarm;
	public GameObject holdUyari;
	public GameObject altPencere;

	public Transform Bomba1;
	public Transform Bomba2;
	public Transform Bomba3;
	public Transform Bomba4;

	public AudioClip UcakSesi;
	public AudioClip BombaSesi;

    public Transform mayinObje;
	
	public GameObject OyunBittiObj;
	
	public GameObject resetCalObj;
	
	/// <summary>
	/// Static free-slot flags shared by all instances; MayinButtonClicked clears them in order A01
	/// to A10, and Start sets all ten back to true.
	/// </summary>
	public static bool A01 = true;
	public static bool A02 = true;
	public static bool A03 = true;
	public static bool A04 = true;
	public static bool A05 = true;
	public static bool A06 = true;
	public static bool A07 = true;
	public static bool A08 = true;
	public static bool A09 = true;
	public static bool A10 = true;
	
	/// <summary>
	/// Static control mode, either "sensor" or "touch" once a control button has been pressed; a
	/// missing key yields an empty string, which behaves like sensor mode here.
	/// </summary>
	public static string control = "0";
	
	

	
	
	/// <summary>
	/// Awake runs before Start, so in touch mode the calibration and reset-calibration objects are
	/// moved out of view (y 500) before the first frame.
	/// </summary>
	public void Awake(){
		
		control = PlayerPrefs.GetString("control katıt");
		
		if(control == "touch"){
			KalibrasyonEkran.transform.position = new Vector3(KalibrasyonEkran.transform.position.x,500,KalibrasyonEkran.transform.position.z);
			resetCalObj.transform.position = new Vector3(resetCalObj.transform.position.x,500,resetCalObj.transform.position.z);
		}
	}

	/// <summary>
	/// Reads the persisted counts and settings into the fields and applies the sound and vibration
	/// state to the UI markers and the global listener.
	/// </summary>
	public void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //Ekranın kapanma özelliğini kapattım
		NefesYazi = PlayerPrefs.GetFloat("Nefes miktari");
		MermiYazi = PlayerPrefs.GetInt("Mermi miktari");
		
		sesVeri = PlayerPrefs.GetInt("sesAcKapat");
		if(sesVeri == 1){
			sesX.renderer.enabled = true;
			AudioListener.volume = 0;
		}else{
			sesX.renderer.enabled = false;
			AudioListener.volume = 1;
		}
		
		titresimVeri = PlayerPrefs.GetInt("titresimAcKapat");
		if(titresimVeri == 1){
			titresimX.renderer.enabled = false;
			Status.titresimAc = true;
		}else{
			titresimX.renderer.enabled = true;
			Status.titresimAc = false;
		}
		
		A01 = true;
		A02 = true;
		A03 = true;
		A04 = true;
		A05 = true;
		A06 = true;
		A07 = true;
		A08 = true;
		A09 = true;
		A10 = true;		
		
	}

	/// <summary>
	/// Per-frame loop covering the NefesYazi drain, both out-of-stock warnings, the game-over
	/// handoff and the Escape key.
	/// </summary>
	public void Update(){
		if (HoldKilit == true) {
			NefesYazi = NefesYazi -1*Time.deltaTime;
			// The drained value is written every frame, so leaving or reloading a scene keeps the
			// partly used amount.
			PlayerPrefs.SetFloat("Nefes miktari", NefesYazi);
		}
		
		// Once exhausted, holding is released and the warning is moved onto the screen. Re-reading
		// the stored value (the same non-positive one just saved) keeps the warning up until the
		// stored amount rises above zero.
		if (NefesYazi <= 0) {
			holdClickedOff();
			holdUyari.transform.position = new Vector3(holdUyari.transform.position.x, -3.627509f, holdUyari.transform.position.z);
			holdAlarm.renderer.enabled = true;
			NefesYazi = PlayerPrefs.GetFloat("Nefes miktari");
		}else{
            holdAlarm.renderer.enabled = false;
			holdUyari.transform.position = new Vector3(holdUyari.transform.position.x, -100, holdUyari.transform.position.z);
		
		}
		// Same pattern for MermiYazi: the warning shows at y -3.306979 and the count is refreshed
		// from PlayerPrefs each frame while it stays at or below zero.
		if (MermiYazi <= 0) {
			fireAlarm.renderer.enabled = true;
			fireUyari.transform.position = new Vector3(fireUyari.transform.position.x, -3.306979f, fireUyari.transform.position.z);
			MermiYazi = PlayerPrefs.GetInt("Mermi miktari");
		}else{
			fireAlarm.renderer.enabled = false;
		fireUyari.transform.position = new Vector3(fireUyari.transform.position.x, -100, fireUyari.transform.position.z);
		}
		// The enabled renderer acts as a one-shot signal. It is reset to false after the end panel
		// is shown and pause and calibration are hidden, so this block runs once per signal.
		if(OyunBittiObj.renderer.enabled == true){
			AdMobAndroid.hideBanner(false);
			OyununSonu.transform.position = new Vector3(OyununSonu.transform.position.x,-3.465f,OyununSonu.transform.position.z);
			PauseEkran.transform.position = new Vector3(PauseEkran.transform.position.x,500,PauseEkran.transform.position.z);
			KalibrasyonEkran.transform.position = new Vector3(KalibrasyonEkran.transform.position.x,500,KalibrasyonEkran.transform.position.z);
			kontrol.sensorAc = false;
			OyunBittiObj.renderer.enabled = false;
		}
		
		// GetKey is true on every frame the key is held, so menuClicked repeats; it only sets the
		// same positions and flags, so repeating has no extra effect.
		if(Input.GetKey(KeyCode.Escape)){
			menuClicked();
		}
	}

	/// <summary>
	/// Saves "sensor" as the control mode, turns kontrol.touchAc off, shows the loading marker, and
	/// then loads sahne2 or sahne3 according to SahneSec.
	/// </summary>
	public void sensorControlButtonClicked () {
		AdMobAndroid.hideBanner(true);
		
		control = "sensor";
	
		PlayerPrefs.SetString("control katıt", control);
		
		kontrol.touchAc = false;
		loading.renderer.enabled = true;
		if(SahneSec == 1){
			Application.LoadLevel("sahne2");
		}
		if(SahneSec == 2){
			Application.LoadLevel("sahne3");
		}
	}

	/// <summary>
	/// Mirror of sensorControlButtonClicked that saves "touch" and sets kontrol.touchAc to true
	/// before loading the same scenes.
	/// </summary>
	public void touchControlButtonClicked () {
		AdMobAndroid.hideBanner(true);
		
		control = "touch";
	
		PlayerPrefs.SetString("control katıt", control);
		
		kontrol.touchAc = true;
		loading.renderer.enabled = true;
		if(SahneSec == 1){
			Application.LoadLevel("sahne2");
		}
		if(SahneSec == 2){
			Application.LoadLevel("sahne3");
		}
	}

	/// <summary>
	/// Toggles between y -3.43 and -3.78. The test is an exact float match against the value this
	/// method writes, so any other starting y moves the window to -3.43.
	/// </summary>
	public void altPencereButtonClicked () {
		if(altPencere.transform.position.y == -3.43f){
			altPencere.transform.position = new Vector3(altPencere.transform.position.x,-3.78f,altPencere.transform.position.z);
		}else {
			altPencere.transform.position = new Vector3(altPencere.transform.position.x,-3.43f,altPencere.transform.position.z);
		}
	}

	/// <summary>
	/// Spends one unit of "Mayin miktari" only when the count is positive and a slot flag is still
	/// free. When all ten flags are cleared, the click does nothing and the count is kept.
	/// </summary>
	public void MayinButtonClicked () {
		int MayinSayisi;
		MayinSayisi = PlayerPrefs.GetInt("Mayin miktari");

		if(MayinSayisi > 0){
			if(A01 == true || A02 == true || A03 == true || A04 == true || A05 == true || A06 == true || A07 == true || A08 == true || A09 == true || A10 == true){
				
				MayinSayisi--;
				
				PlayerPrefs.SetInt("Mayin miktari", MayinSayisi);
				
				
				// The first free flag in A01–A10 order wins. The prefab is renamed before
				// Instantiate, so the clone's name comes from that slot, and each slot spawns at
				// its own fixed world position.
				if(A01 == true){
					
				mayinObje.name = "A01";
				Instantiate(mayinObje, new Vector3(3.34276f,0.7490811f,386.1886f),Quaternion.identity);
				
				
				A01 = false;
				
			}else if (A02 == true){
				
				mayinObje.name = "A02";
				Instantiate(mayinObje, new Vector3(-20.43729f,0.7490811f,326.5358f),Quaternion.identity);
				
				
				A02 = false;
				
			}else if (A03 == true){
				
				mayinObje.name = "A03";
				Instantiate(mayinObje, new Vector3(22.90541f,0.7490811f,340.3373f),Quaternion.identity);
				
				
				A03 = false;
				
			}else if (A04 == true){
				
				mayinObje.name = "A04";
				Instantiate(mayinObje, new Vector3(-36.91088f,0.7490811f,380.5493f),Quaternion.identity);
				
				
				A04 = false;
				
			}else if (A05 == true){
				
				mayinObje.name = "A05";
				Instantiate(mayinObje, new Vector3(-1.432725f,0.7490811f,287.1052f),Quaternion.identity);
				
				
				A05 = false;
				
			}else if (A06 == true){
				
				mayinObje.name = "A06";
				Instantiate(mayinObje, new Vector3(43.7732f,0.7490811f,301.8226f),Quaternion.identity);
				
				
				A06 = false;
				
			}else if (A07 == true){
				
				mayinObje.name = "A07";
				Instantiate(mayinObje, new Vector3(-49.41178f,0.7490811f,347.6992f),Quaternion.identity);
				
				
				A07 = false;
				
			}else if (A08 == true){
				
				mayinObje.name = "A08";
				Instantiate(mayinObje, new Vector3(-10.34023f,0.7490811f,422.4052f),Quaternion.identity);
				
				
				A08 = false;
				
			}else if (A09 == true){
				
				mayinObje.name = "A09";
				Instantiate(mayinObje, new Vector3(-40.2621f,0.7490811f,268.5634f),Quaternion.identity);
				
				
				A09 = false;
				
			}else if (A10 == true){
				
				mayinObje.name = "A10";
				Instantiate(mayinObje, new Vector3(45.5163f,0.7490811f,380.5493f),Quaternion.identity);
				
				
				A10 = false;
				
			}
			}
			
		}
	}

	/// <summary>
	/// Being an iterator, its body runs only when driven as a coroutine. The count is decremented
	/// and saved before any wait, so stopping it partway still costs the unit. Timeline: UcakSesi
	/// plays at 0 s, then Bomba1–Bomba4 spawn with BombaSesi at 2, 2.5, 3 and 3.5 s.
	/// </summary>
	public IEnumerator UcakButtonClicked () {
		int UcakSayisi;
		UcakSayisi = PlayerPrefs.GetInt("Ucak miktari");

		if(UcakSayisi > 0){
			UcakSayisi--;
			PlayerPrefs.SetInt("Ucak miktari", UcakSayisi);
			AudioSource.PlayClipAtPoint(UcakSesi, transform.position);
			yield return new WaitForSeconds(2);
			Instantiate(Bomba1);
			AudioSource.PlayClipAtPoint(BombaSesi, transform.position);
			yield return new WaitForSeconds(.5f);
			Instantiate(Bomba2);
			AudioSource.PlayClipAtPoint(BombaSesi, transform.position);
			yield return new WaitForSeconds(.5f);
			Instantiate(Bomba3);
			AudioSource.PlayClipAtPoint(BombaSesi, transform.position);
			yield return new WaitForSeconds(.5f);
			Instantiate(Bomba4);
			AudioSource.PlayClipAtPoint(BombaSesi, transform.position);
		}
	}
	
	/// <summary>
	/// Hides the pause panel and re-enables the sensor only when touch control is not active, so
	/// touch mode never turns sensor input on.
	/// </summary>
	public void resumeButtonClicked () {
		AdMobAndroid.hideBanner(true);
		PauseEkran.transform.position = new Vector3(PauseEkran.transform.position.x,500,PauseEkran.transform.position.z);
		if(!kontrol.touchAc)
		kontrol.sensorAc = true;
	}
	
	public void MainMenuButtonClicked () {
		AdMobAndroid.hideBanner(true);
		loading.renderer.enabled = true;
		Application.LoadLevel("arayuzSahne1");
	}
	
	/// <summary>
	/// Swaps the pause panel for the calibration panel and keeps sensor input off while calibration
	/// is on screen.
	/// </summary>
	public void resetCalButtonClicked () {
		PauseEkran.transform.position = new Vector3(PauseEkran.transform.position.x,500,PauseEkran.transform.position.z);
		KalibrasyonEkran.transform.position = new Vector3(KalibrasyonEkran.transform.position.x,-3.465f,KalibrasyonEkran.transform.position.z);
		kontrol.sensorAc = false;
	}
	
	/// <summary>
	/// Inverse toggle of the Start logic: flips sesVeri between 0 and 1, applies volume 1 or 0, and
	/// persists the new value right away.
	/// </summary>
	public void soundButtonClicked () {
		if(sesVeri == 1){
			sesX.renderer.enabled = false;
			AudioListener.volume = 1;
			sesVeri = 0;
			PlayerPrefs.SetInt("sesAcKapat", sesVeri);
		}else{
			sesX.renderer.enabled = true;
			AudioListener.volume = 0;
			sesVeri = 1;
			PlayerPrefs.SetInt("sesAcKapat", sesVeri);
		}
	}
	
	public void quitButtonClicked () {
		Application.Quit();
	}
	
	public void startButtonClicked () {
		controlMenu.transform.position = new Vector3(controlMenu.transform.position.x, 0, controlMenu.transform.position.z);
		playMenu.transform.position = new Vector3(playMenu.transform.position.x, 500, playMenu.transform.position.z);
		anaMenu.transform.position = new Vector3(anaMenu.transform.position.x, 500, anaMenu.transform.position.z);
		startMenu.transform.position = new Vector3(startMenu.transform.position.x, 500, startMenu.transform.position.z);
	}
	
	/// <summary>
	/// Reloads the currently loaded scene by its index, then moves the end, pause and calibration
	/// panels out of view at y 500.
	/// </summary>
	public void retryButtonClicked () {		
		loading.renderer.enabled = true;
		Application.LoadLevel(Application.loadedLevel);
		
		OyununSonu.transform.position = new Vector3(OyununSonu.transform.position.x,500,OyununSonu.transform.position.z);
		PauseEkran.transform.position = new Vector3(PauseEkran.transform.position.x,500,PauseEkran.transform.position.z);
		KalibrasyonEkran.transform.position = new Vector3(KalibrasyonEkran.transform.position.x,500,KalibrasyonEkran.transform.position.z);
	}
	
	/// <summary>
	/// Flips titresimVeri, mirrors it into Status.titresimAc and shows titresimX only when the
	/// value is off; the result is persisted immediately.
	/// </summary>
	public void titresimButtonClicked () {
		if(titresimVeri == 1){
			titresimX.renderer.enabled = true;
			Status.titresimAc = false;
			titresimVeri = 0;
			PlayerPrefs.SetInt("titresimAcKapat", titresimVeri);
		}else{
			titresimX.renderer.enabled = false;
			Status.titresimAc = true;
			titresimVeri = 1;
			PlayerPrefs.SetInt("titresimAcKapat", titresimVeri);
		}
	}
	
	/// <summary>
	/// Main-menu navigation works by placing exactly one of the panels at y 0 and the others at y
	/// 500; playButtonClicked, backClicked, cityClicked and factoryClicked all follow this rule.
	/// </summary>
	public void playButtonClicked () {
		playMenu.transform.position = new Vector3(playMenu.transform.position.x, 0, playMenu.transform.position.z);
		anaMenu.transform.position = new Vector3(anaMenu.transform.position.x, 500, anaMenu.transform.position.z);
		startMenu.transform.position = new Vector3(startMenu.transform.position.x, 500, startMenu.transform.position.z);
	}
	
	public void backClicked () {
		startMenu.transform.position = new Vector3(startMenu.transform.position.x, 500, startMenu.transform.position.z);
		playMenu.transform.position = new Vector3(playMenu.transform.position.x, 500, playMenu.transform.position.z);
		anaMenu.transform.position = new Vector3(anaMenu.transform.position.x, 0, anaMenu.transform.position.z);
		loading.renderer.enabled = false;
	}
	
	public void cityClicked () {
		SahneSec = 1;
		playMenu.transform.position = new Vector3(playMenu.transform.position.x, 500, playMenu.transform.position.z);
		anaMenu.transform.position = new Vector3(anaMenu.transform.position.x, 500, anaMenu.transform.position.z);
		startMenu.transform.position = new Vector3(startMenu.transform.position.x, 0, startMenu.transform.position.z);
	}
	
	public void factoryClicked () {
		SahneSec = 2;
		playMenu.transform.position = new Vector3(playMenu.transform.position.x, 500, playMenu.transform.position.z);
		anaMenu.transform.position = new Vector3(anaMenu.transform.position.x, 500, anaMenu.transform.position.z);
		startMenu.transform.position = new Vector3(startMenu.transform.position.x, 0, startMenu.transform.position.z);
	}
	
	/// <summary>
	/// Opens pause at y -3.465, shows the banner and disables sensor input until
	/// resumeButtonClicked re-enables it.
	/// </summary>
	public void menuClicked () {
		AdMobAndroid.hideBanner(false);
		PauseEkran.transform.position = new Vector3(PauseEkran.transform.position.x,-3.465f,PauseEkran.transform.position.z);
		kontrol.sensorAc = false;
	}
	
	/// <summary>
	/// Uses the persisted count rather than the cached field, and fires only when Gun.ammoin is
	/// exactly 1; the count drops by one only when Shoot is actually called.
	/// </summary>
	public void fireClicked () {
		MermiYazi = PlayerPrefs.GetInt("Mermi miktari");
		if(MermiYazi > 0){
			if(Gun.ammoin == 1){
				Guns.gameObject.GetComponent<Gun>().Shoot();	
				MermiYazi--;
				PlayerPrefs.SetInt("Mermi miktari", MermiYazi);
			}	
		}
	}
	
	/// <summary>
	/// Runs only when Gun.ammoin is at or below zero: it calls Zoom on the gun, waits 0.8 s, then
	/// calls Zoom again.
	/// </summary>
	public IEnumerator reloadedClicked () {
		if(Gun.ammoin <= 0){
			Guns.gameObject.GetComponent<Gun>().Zoom();
			yield return new WaitForSeconds(.8f);
			Guns.gameObject.GetComponent<Gun>().Zoom();
		}
	}
	
	/// <summary>
	/// Ignored while NefesYazi is exhausted. Otherwise it reloads the stored amount, sets
	/// kontrol.deger to 5 and starts the drain in Update.
	/// </summary>
	public void holdClickedOn () {
		if(NefesYazi > 0){
			NefesYazi = PlayerPrefs.GetFloat("Nefes miktari");
			SensorOff = true;
			kontrol.deger = 5;
			HoldKilit = true;
		}
	}
	/// <summary>
	/// Also called from Update on exhaustion; it restores kontrol.deger to 30 and stops the drain.
	/// </summary>
	public void holdClickedOff () {
		SensorOff = false;
		kontrol.deger = 30;
		HoldKilit = false;
	}
	
	public void zoomClicked () {
		Guns.gameObject.GetComponent<Gun>().Zoom();
	}
	
	/// <summary>
	/// Each zoomNClicked shows exactly one of the six markers and narrows the field of view in
	/// 2-degree steps: 16, 14, 12, 10, 8, 6 for zoom0 through zoom5.
	/// </summary>
	public void zoom0Clicked () {
		zoom0.renderer.enabled = true;
		zoom1.renderer.enabled = false;
		zoom2.renderer.enabled = false;
		zoom3.renderer.enabled = false;
		zoom4.renderer.enabled = false;
		zoom5.renderer.enabled = false;
		
		zoomKamera.camera.fieldOfView = 16;
	}
	
	public void zoom1Clicked () {
		zoom0.renderer.enabled = false;
		zoom1.renderer.enabled = true;
		zoom2.renderer.enabled = false;
		zoom3.renderer.enabled = false;
		zoom4.renderer.enabled = false;
		zoom5.renderer.enabled = false;
		
		zoomKamera.camera.fieldOfView = 14;
	}
	
	public void zoom2Clicked () {
		zoom0.renderer.enabled = false;
		zoom1.renderer.enabled = false;
		zoom2.renderer.enabled = true;
		zoom3.renderer.enabled = false;
		zoom4.renderer.enabled = false;
		zoom5.renderer.enabled = false;
		
		zoomKamera.camera.fieldOfView = 12;
	}
	
	public void zoom3Clicked () {
		zoom0.renderer.enabled = false;
		zoom1.renderer.enabled = false;
		zoom2.renderer.enabled = false;
		zoom3.renderer.enabled = true;
		zoom4.renderer.enabled = false;
		zoom5.renderer.enabled = false;
		
		zoomKamera.camera.fieldOfView = 10;
	}
	
	public void zoom4Clicked () {
		zoom0.renderer.enabled = false;
		zoom1.renderer.enabled = false;
		zoom2.renderer.enabled = false;
		zoom3.renderer.enabled = false;
		zoom4.renderer.enabled = true;
		zoom5.renderer.enabled = false;
		
		zoomKamera.camera.fieldOfView = 8;
	}
	
	public void zoom5Clicked () {
		zoom0.renderer.enabled = false;
		zoom1.renderer.enabled = false;
		zoom2.renderer.enabled = false;
		zoom3.renderer.enabled = false;
		zoom4.renderer.enabled = false;
		zoom5.renderer.enabled = true;
		
		zoomKamera.camera.fieldOfView = 6;
	}
	
	/// <summary>
	/// Moves GuiZoomTek to z 400 and the six level buttons plus the switch to z 0; KursunKameraOff
	/// does the reverse, so only one set is in view at a time.
	/// </summary>
	public void KursunKameraOn () {
		GuiZoomTek.transform.position = new Vector3(GuiZoomTek.transform.position.x,GuiZoomTek.transform.position.y,400);
		GuiZoom0.transform.position = new Vector3(GuiZoom0.transform.position.x,GuiZoom0.transform.position.y,0);
		GuiZoom1.transform.position = new Vector3(GuiZoom1.transform.position.x,GuiZoom1.transform.position.y,0);
		GuiZoom2.transform.position = new Vector3(GuiZoom2.transform.position.x,GuiZoom2.transform.position.y,0);
		GuiZoom3.transform.position = new Vector3(GuiZoom3.transform.position.x,GuiZoom3.transform.position.y,0);
		GuiZoom4.transform.position = new Vector3(GuiZoom4.transform.position.x,GuiZoom4.transform.position.y,0);
		GuiZoom5.transform.position = new Vector3(GuiZoom5.transform.position.x,GuiZoom5.transform.position.y,0);
		GuiZoomSwitch.transform.position = new Vector3(GuiZoomSwitch.transform.position.x,GuiZoomSwitch.transform.position.y,0);
	}
	
	public void KursunKameraOff () {
		GuiZoomTek.transform.position = new Vector3(GuiZoomTek.transform.position.x,GuiZoomTek.transform.position.y,0);
		GuiZoom0.transform.position = new Vector3(GuiZoom0.transform.position.x,GuiZoom0.transform.position.y,400);
		GuiZoom1.transform.position = new Vector3(GuiZoom1.transform.position.x,GuiZoom1.transform.position.y,400);
		GuiZoom2.transform.position = new Vector3(GuiZoom2.transform.position.x,GuiZoom2.transform.position.y,400);
		GuiZoom3.transform.position = new Vector3(GuiZoom3.transform.position.x,GuiZoom3.transform.position.y,400);
		GuiZoom4.transform.position = new Vector3(GuiZoom4.transform.position.x,GuiZoom4.transform.position.y,400);
		GuiZoom5.transform.position = new Vector3(GuiZoom5.transform.position.x,GuiZoom5.transform.position.y,400);
		GuiZoomSwitch.transform.position = new Vector3(GuiZoomSwitch.transform.position.x,GuiZoomSwitch.transform.position.y,400);
	}
}
