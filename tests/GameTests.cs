/*
 * Drives the game through text commands passed to Program.Command and checks what follows: object
 * positions, label texts, stored PlayerPrefs values and lines written to the console. Each test
 * first calls Begin, directly or through Level. Begin reloads scene 0, points PlayerPrefs at a new
 * temp file and resets the static flags and input that other tests change. Tests share one engine
 * and one redirected Console, so they run one at a time. The lookup helpers take the first object
 * in Engine.Objects with a matching name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example host's scenes from the menu with empty stored values of its own.
public class GameTests
{
	/// <summary>
	/// Collects everything written to Console since the last Begin. Tests search it for ad and
	/// sound lines, and a test may clear its builder so that a later check sees only new output.
	/// </summary>
	static StringWriter output;

	/// <summary>
	/// Program.Start runs once per process, before any test touches the engine.
	/// </summary>
	static GameTests() { Program.Start(); }

	/// <summary>
	/// The statics reset here outlive scene loads, so without this a flag, chambered round or held
	/// input left by one test would change the next test's result.
	/// </summary>
	static void Begin()
	{
		Application.LoadLevel(0);
		Engine.Frame(0);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		// One chambered round is the start state that the firing tests count from.
		Gun.ammoin = 1;
		kontrol.touchAc = kontrol.sensorAc = buttonScriptler.SensorOff = Status.titresimAc = false;
		// HoldBreathSteadiesAimWhileBreathDrains expects 5 while breath is held and 100 after
		// release, starting from this value.
		kontrol.deger = 30;
		AudioListener.volume = 1;
		// Tests hold axes, buttons, keys and touches and set tilt by command, so each is emptied
		// here.
		Input.axes.Clear();
		Input.buttons.Clear();
		Input.keys.Clear();
		Input.touches.Clear();
		Input.acceleration = Vector3.zero;
		// Console.SetOut is process-wide, which is why every test gets a new writer.
		output = new StringWriter();
		Console.SetOut(output);
	}

	/// <summary>
	/// One frame lets the menu start, then a single click picks the city map and the named control
	/// button, and two frames finish the level load. The default "touch" skips the sensor
	/// calibration screen, as TouchModeSkipsCalibration shows.
	/// </summary>
	static void Level(string control = "touch")
	{
		Begin();
		Run("frames 1", "click cityClicked " + control + "ControlButtonClicked", "frames 2");
	}

	/// <summary>
	/// A "click" line may name several handlers, and Level relies on this to pick a map and a
	/// control in one line.
	/// </summary>
	static void Run(params string[] lines) { foreach (string line in lines) Program.Command(line); }
	/// <summary>
	/// Returns null when nothing matches, and tests assert that null to show an object was
	/// destroyed.
	/// </summary>
	static GameObject Obj(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }
	/// <summary>
	/// The buttonScriptler instance that tests read lives on GuilerToplu.
	/// </summary>
	static T Gui<T>() where T : Component { return Obj("GuilerToplu").GetComponent<T>(); }
	static string Label(string name) { return Obj(name).GetComponent<UILabel>().text; }
	static Vector3 At(string name) { return Obj(name).transform.position; }
	/// <summary>
	/// Here "shown" means the renderer is enabled, not that the object is active.
	/// </summary>
	static bool Shown(string name) { return Obj(name).renderer.enabled; }
	/// <summary>
	/// A key never written reads as 0 through Unity's GetInt.
	/// </summary>
	static int Stored(string key) { return PlayerPrefs.GetInt(key); }
	/// <summary>
	/// Counts spawned clones by name, such as "Bullet(Clone)".
	/// </summary>
	static int Count(string name) { return Engine.Objects.Count(o => o.name == name); }

	// Fires at target and runs the frames that the bolt needs to ready the next round.
	static void Shoot(string target) { Run("click fireClicked", "hit " + target, "frames 45"); }

	/// <summary>
	/// Panels move on y: 0 is on screen and 500 is off. SahneSec holds 2 after the factory map and
	/// 1 after the city map.
	/// </summary>
	[Fact]
	public void MenuButtonsMoveThePanels()
	{
		Begin();
		Run("frames 1", "click playButtonClicked");
		Assert.Equal(0, At("playMenu").y);
		Assert.Equal(500, At("anaMenu").y);
		Run("click factoryClicked");
		Assert.Equal(2, Gui<buttonScriptler>().SahneSec);
		Assert.Equal(0, At("startMenu").y);
		Assert.Equal(500, At("playMenu").y);
		Run("click startButtonClicked");
		Assert.Equal(0, At("controlMenu").y);
		Assert.Equal(500, At("startMenu").y);
		Run("click backClicked", "click cityClicked");
		Assert.Equal(1, Gui<buttonScriptler>().SahneSec);
	}

	/// <summary>
	/// The chosen control is stored under "control katıt" and the loading screen shows at the
	/// click. The named scene is loaded only after one more frame.
	/// </summary>
	[Theory]
	[InlineData("sensor", "cityClicked", "sahne2")]
	[InlineData("touch", "factoryClicked", "sahne3")]
	public void ControlButtonStartsTheChosenLevel(string control, string map, string scene)
	{
		Begin();
		Run("frames 1", "click " + map + " " + control + "ControlButtonClicked");
		Assert.Equal(control, PlayerPrefs.GetString("control katıt"));
		Assert.Equal(control == "touch", kontrol.touchAc);
		Assert.True(Shown("loading"));
		Assert.Contains("AdMob: banner hidden", output.ToString());
		Run("frames 1");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void SoundButtonTogglesAndStartRestores()
	{
		Begin();
		Run("frames 1", "click soundButtonClicked");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shown("sesX"));
		Assert.Equal(1, Stored("sesAcKapat"));
		// Volume is set back by hand, so the muted volume after the level starts can only come
		// from the stored sesAcKapat value.
		AudioListener.volume = 1;
		Run("click cityClicked touchControlButtonClicked", "frames 2");
		Assert.Equal(0, AudioListener.volume);
		Run("click soundButtonClicked");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, Stored("sesAcKapat"));
	}

	[Fact]
	public void KillVibratesOnlyWhileVibrationIsOn()
	{
		Begin();
		Run("frames 1", "click titresimButtonClicked");
		Assert.True(Status.titresimAc);
		Assert.False(Shown("titresimX"));
		Assert.Equal(1, Stored("titresimAcKapat"));
		// Cleared by hand so that the true value after level start comes from the stored
		// titresimAcKapat flag.
		Status.titresimAc = false;
		Run("click cityClicked touchControlButtonClicked", "frames 2");
		Assert.True(Status.titresimAc);
		Shoot("Zombi1Kafa");
		Assert.Contains("vibrate", output.ToString());
		Run("click titresimButtonClicked");
		Assert.Equal(0, Stored("titresimAcKapat"));
		// Clearing the builder leaves only the second kill's output to check for "vibrate".
		output.GetStringBuilder().Clear();
		Shoot("Zombi2Kafa");
		Assert.DoesNotContain("vibrate", output.ToString());
	}

	[Fact]
	public void QuitEndsTheProcess()
	{
		// Quitting ends the process, so the built assembly runs as a child process with its own
		// PLAYERPREFS_FILE. The "show" command is sent after the quit click, and the test expects
		// no lbMermi in the output, an exit code of 0 and an exit within 20 seconds.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.Environment["PLAYERPREFS_FILE"] = Path.GetTempFileName();
		Process game = Process.Start(start);
		game.StandardInput.Write("frames 1\nclick quitButtonClicked\nshow\n");
		string shown = game.StandardOutput.ReadToEnd();
		Assert.True(game.WaitForExit(20000));
		Assert.Equal(0, game.ExitCode);
		Assert.Contains("AdMob: init", shown);
		Assert.DoesNotContain("lbMermi", shown);
	}

	[Fact]
	public void ShopStocksFirstStartAndBuys()
	{
		Begin();
		// First start stocks 250 bullets, 250 breath, 5 of 10 mines, 1 of 2 planes and 500$. A
		// record stored before the frame appears in lbRekor.
		PlayerPrefs.SetInt("Rekor kayit", 1234);
		Run("frames 1");
		Assert.Equal("250", Label("lbMermi"));
		Assert.Equal("250", Label("lbNefes"));
		Assert.Equal("10/5", Label("lbMayin"));
		Assert.Equal("2/1", Label("lbUcak"));
		Assert.Equal("500$", Label("lbToplamPara"));
		Assert.Equal("1234", Label("lbRekor"));
		// lbUyari shows the price of the latest buy. Four buys take money from 500 to 185: bullets
		// cost 10 and give +10, breath gives +25, mines go 5 to 6 and planes 1 to 2.
		Run("click MermiClicked");
		Assert.Equal("-10$", Label("lbUyari"));
		Run("click NefesClicked MayinClicked UcakClicked", "frames 1");
		Assert.Equal("-250$", Label("lbUyari"));
		Assert.Equal("260", Label("lbMermi"));
		Assert.Equal("275", Label("lbNefes"));
		Assert.Equal("10/6", Label("lbMayin"));
		Assert.Equal("2/2", Label("lbUcakPencere"));
		Assert.Equal("185$", Label("lbToplamPara"));
	}

	[Fact]
	public void ShopChecksMoneyAndCapacity()
	{
		Begin();
		Run("frames 1");
		// Mines at 10 and planes at 2 equal the capacities shown as "10/5" and "2/1".
		PlayerPrefs.SetInt("Mayin miktari", 10);
		PlayerPrefs.SetInt("Ucak miktari", 2);
		Run("frames 1", "click MayinClicked");
		Assert.Equal("filled to capacity", Label("lbUyari"));
		Run("click UcakClicked");
		Assert.Equal("filled to capacity", Label("lbUyari"));
		// At 9$, every item is refused for money and the stored 9 does not change.
		PlayerPrefs.SetInt("ToplamPara miktari", 9);
		foreach (string item in new[] { "MermiClicked", "NefesClicked", "MayinClicked", "UcakClicked" })
		{
			Run("frames 1", "click " + item);
			Assert.Equal("do not have enough money", Label("lbUyari"));
		}
		Assert.Equal(9, Stored("ToplamPara miktari"));
		// With bullets and planes both at 0, the first frame still shows 9$ and the second shows
		// 75$.
		PlayerPrefs.SetInt("Mermi miktari", 0);
		PlayerPrefs.SetInt("Ucak miktari", 0);
		Run("frames 1");
		Assert.Equal("9$", Label("lbToplamPara"));
		Run("frames 1");
		Assert.Equal("75$", Label("lbToplamPara"));
	}

	[Fact]
	public void AdsShowInTheMenuAndHideInARound()
	{
		Begin();
		Run("frames 1");
		string shown = output.ToString();
		Assert.Contains("AdMob: init pub-", shown);
		Assert.Contains("AdMob: Banner banner", shown);
		Assert.Contains("RevMob: full-screen ad", shown);
		Run("click cityClicked touchControlButtonClicked", "frames 2");
		// EndsWith checks the latest ad line, not just any earlier one.
		Assert.EndsWith("AdMob: banner hidden", output.ToString().Trim());
		Run("click menuClicked");
		Assert.EndsWith("AdMob: banner shown", output.ToString().Trim());
	}

	/// <summary>
	/// A shot spawns a bullet at speed 200, tilts gunHand to a negative x, restarts the Shoot
	/// animation and spends one round: stored 250 becomes 249 and ammoin 1 becomes 0.
	/// </summary>
	[Fact]
	public void FireShootsABulletAndSpendsTheRound()
	{
		Level();
		Run("frames 10", "click fireClicked");
		GameObject bullet = Obj("Bullet(Clone)");
		Assert.Equal(200, bullet.rigidbody.velocity.magnitude, 3);
		Assert.True(Obj("gunHand").transform.localRotation.x < 0);
		Assert.Contains("sound SoundGunFire", output.ToString());
		Assert.Equal(0, Obj("Guns").animation["Shoot"].time);
		Assert.Equal(249, Stored("Mermi miktari"));
		Assert.Equal(0, Gun.ammoin);
		// With ammoin at 0, the second click adds no bullet and spends nothing.
		Run("click fireClicked");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Assert.Equal(249, Stored("Mermi miktari"));
	}

	[Fact]
	public void FireRateHoldsTheNextShotBack()
	{
		Level();
		Run("frames 10", "click fireClicked zoomClicked zoomClicked");
		// Reloading the chamber by hand means only the fire-rate wait can block the shot that
		// follows. Seven frames later, the next shot fires.
		Gun.ammoin = 1;
		Run("click fireClicked");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Run("frames 7", "click fireClicked");
		Assert.Equal(2, Count("Bullet(Clone)"));
	}

	/// <summary>
	/// The shell appears between frames 12 and 24 after the shot, and the round is back by frame
	/// 38. Only one shell is ever ejected.
	/// </summary>
	[Fact]
	public void BoltEjectsOneShellAndRestoresTheRound()
	{
		Level();
		Run("frames 10", "click fireClicked", "frames 12");
		Assert.Equal(0, Count("Shell(Clone)"));
		Run("frames 12");
		Assert.Equal(1, Count("Shell(Clone)"));
		Assert.Equal(0, Gun.ammoin);
		Run("frames 14");
		Assert.Equal(1, Gun.ammoin);
		Assert.Equal(1, Count("Shell(Clone)"));
		Assert.True(Obj("Guns").animation["Idle"].time > 0);
	}

	/// <summary>
	/// Reloading while scoped drops indexcamera to 0 for the bolt and returns it to 1 within 25
	/// frames. The round is back 10 frames after that.
	/// </summary>
	[Fact]
	public void ReloadInScopeZoomsOutForTheBolt()
	{
		Level();
		Run("frames 10", "click zoomClicked fireClicked", "frames 40");
		Assert.Equal(0, Gun.ammoin);
		Run("click reloadedClicked");
		Assert.Equal(0, Gun.indexcamera);
		Run("frames 25");
		Assert.Equal(1, Gun.indexcamera);
		Run("frames 10");
		Assert.Equal(1, Gun.ammoin);
	}

	/// <summary>
	/// indexcamera 1 means zoomKamera is active and MainCamera is not. Scoped aim has sensitivityX
	/// 0.5 with noise, and unscoped aim has 3 without noise. zoom3 sets the field of view to 10 and
	/// zoom5 sets it to 6.
	/// </summary>
	[Fact]
	public void ZoomTogglesTheScope()
	{
		Level();
		Run("click zoomClicked", "frames 1");
		Assert.Equal(1, Gun.indexcamera);
		Assert.False(Obj("MainCamera").activeInHierarchy);
		Assert.True(Obj("zoomKamera").activeInHierarchy);
		Assert.True(Shown("Cursor"));
		Assert.False(Shown("Golge"));
		Assert.Equal(400, At("GuiZoomTek").z);
		Assert.Equal(0, At("GuiZoom0").z);
		MouseLooking look = Obj("gunHand").GetComponent<MouseLooking>();
		Assert.Equal(0.5f, look.sensitivityX);
		Assert.True(look.Noise);
		Run("click zoom3Clicked");
		Assert.Equal(10, Obj("zoomKamera").camera.fieldOfView);
		Assert.True(Shown("zoom3"));
		Run("click zoom5Clicked");
		Assert.Equal(6, Obj("zoomKamera").camera.fieldOfView);
		Assert.False(Shown("zoom3"));
		Run("click zoomClicked", "frames 1");
		Assert.True(Obj("MainCamera").activeInHierarchy);
		Assert.Equal(3, look.sensitivityX);
		Assert.False(look.Noise);
		Assert.False(Shown("Cursor"));
		Assert.Equal(0, At("GuiZoomTek").z);
	}

	/// <summary>
	/// The switch happens between frames 44 and 46 after the click, and both GUI groups are at x 0
	/// afterwards.
	/// </summary>
	[Fact]
	public void BulletCameraSwitchesAfterASecondAndAHalf()
	{
		Level();
		Run("click SeeBulletRun", "frames 44");
		Assert.Equal(0, Gun.indexcamera);
		Run("frames 2");
		Assert.Equal(1, Gun.indexcamera);
		Assert.False(Obj("MainCamera").activeInHierarchy);
		Assert.True(Obj("zoomKamera").activeInHierarchy);
		Assert.Equal(0, At("GuilerToplu").x);
		Assert.Equal(0, At("AltPencereToplu").x);
	}

	/// <summary>
	/// While breath is held, deger is 5 and breath drains from 250 to about 249 in 30 frames. After
	/// release, deger is 100 and breath stays at that value.
	/// </summary>
	[Fact]
	public void HoldBreathSteadiesAimWhileBreathDrains()
	{
		Level();
		Run("click holdClickedOn", "frames 30");
		Assert.Equal(5, kontrol.deger);
		Assert.Equal(249, PlayerPrefs.GetFloat("Nefes miktari"), 1);
		Run("click holdClickedOff", "frames 30");
		Assert.Equal(100, kontrol.deger);
		Assert.Equal(249, PlayerPrefs.GetFloat("Nefes miktari"), 1);
		Assert.False(Shown("holdAlarm"));
	}

	/// <summary>
	/// With 0.5 breath, SensorOff is still true after 10 frames and cleared by 20. HoldKilit is
	/// released and the hold alarm shows.
	/// </summary>
	[Fact]
	public void HoldEndsWhenBreathRunsOut()
	{
		Level();
		PlayerPrefs.SetFloat("Nefes miktari", 0.5f);
		Run("click holdClickedOn", "frames 10");
		Assert.True(buttonScriptler.SensorOff);
		Run("frames 10");
		Assert.False(buttonScriptler.SensorOff);
		Assert.False(Gui<buttonScriptler>().HoldKilit);
		Assert.True(Shown("holdAlarm"));
		Assert.Equal(-3.627509f, At("holdUyari").y);
	}

	/// <summary>
	/// With no stored bullets, fire shows fireAlarm and spawns no bullet.
	/// </summary>
	[Fact]
	public void NoBulletsShowsTheWarning()
	{
		Level();
		Assert.False(Shown("fireAlarm"));
		PlayerPrefs.SetInt("Mermi miktari", 0);
		Run("click fireClicked", "frames 1");
		Assert.True(Shown("fireAlarm"));
		Assert.Equal(-3.306979f, At("fireUyari").y);
		Assert.Equal(0, Count("Bullet(Clone)"));
	}

	/// <summary>
	/// -3.465 puts a screen in view and 500 hides it. Pausing clears sensorAc and resuming sets it
	/// again.
	/// </summary>
	[Fact]
	public void PauseMenuButtons()
	{
		Level("sensor");
		Run("click menuClicked");
		Assert.Equal(-3.465f, At("PauseEkran").y);
		Assert.Contains("AdMob: banner shown", output.ToString());
		Run("click resumeButtonClicked");
		Assert.Equal(500, At("PauseEkran").y);
		Assert.True(kontrol.sensorAc);
		// Escape is pressed and released in separate frames, and the press alone opens the pause
		// screen.
		Run("key Escape 1", "frames 1", "key Escape 0");
		Assert.Equal(-3.465f, At("PauseEkran").y);
		Assert.False(kontrol.sensorAc);
		Run("click resetCalButtonClicked");
		Assert.Equal(-3.465f, At("KalibrasyonEkran").y);
		Assert.Equal(500, At("PauseEkran").y);
		GameObject gui = Obj("GuilerToplu");
		// Retry reloads sahne2 with new objects, so the GuilerToplu found before is not the one
		// found after.
		Run("click retryButtonClicked", "frames 1");
		Assert.Equal("sahne2", Application.loadedLevelName);
		Assert.NotSame(gui, Obj("GuilerToplu"));
		Run("click MainMenuButtonClicked", "frames 1");
		Assert.Equal("arayuzSahne1", Application.loadedLevelName);
	}

	[Fact]
	public void BottomPanelMovesBetweenTwoHeights()
	{
		Level();
		Run("click altPencereButtonClicked");
		Assert.Equal(-3.78f, At("altPencere").y);
		Run("click altPencereButtonClicked");
		Assert.Equal(-3.43f, At("altPencere").y);
	}

	/// <summary>
	/// A mine takes slot A01, lowers the stock from 5 to 4 and marks A01 false while it is in use.
	/// Its kill scores between 13000 and 18999. 90 frames later the mine object is gone and A01 is
	/// true again.
	/// </summary>
	[Fact]
	public void MineKillsAndFreesItsSlot()
	{
		Level();
		Run("click MayinButtonClicked", "frames 1");
		Assert.Equal(3.34276f, At("A01(Clone)").x);
		Assert.Equal(4, Stored("Mayin miktari"));
		Assert.False(buttonScriptler.A01);
		Run("enter A01(Clone) Zombi1", "frames 1");
		Assert.Null(Obj("Zombi1"));
		Assert.Equal(1, Count("Explosion(Clone)"));
		Assert.Contains("sound BombaSesi", output.ToString());
		int score = int.Parse(Label("lbScore"));
		Assert.InRange(score, 13000, 18999);
		Run("frames 90");
		Assert.True(buttonScriptler.A01);
		Assert.Null(Obj("A01(Clone)"));
	}

	/// <summary>
	/// The second mine takes A02 and leaves A03 free. With no stock, a third click places nothing.
	/// </summary>
	[Fact]
	public void MinesTakeTheNextFreeSlotWhileStocked()
	{
		Level();
		Run("click MayinButtonClicked MayinButtonClicked", "frames 1");
		Assert.Equal(-20.43729f, At("A02(Clone)").x);
		Assert.False(buttonScriptler.A02);
		Assert.True(buttonScriptler.A03);
		PlayerPrefs.SetInt("Mayin miktari", 0);
		Run("click MayinButtonClicked", "frames 1");
		Assert.Null(Obj("A03(Clone)"));
	}

	/// <summary>
	/// The airstrike spends the one plane and plays UcakSesi. Bomba1 exists by frame 61 and Bomba4
	/// by frame 106. It pays 25$, so the stored 500 becomes 525.
	/// </summary>
	[Fact]
	public void AirstrikeDropsFourBombsAndPays()
	{
		Level();
		Run("click ucakPuan UcakButtonClicked");
		Assert.Equal(0, Stored("Ucak miktari"));
		Assert.Contains("sound UcakSesi", output.ToString());
		Run("frames 61");
		Assert.Equal(1, Count("Bomba1(Clone)"));
		Assert.Equal(0, Count("Bomba2(Clone)"));
		Run("frames 45");
		Assert.Equal(1, Count("Bomba4(Clone)"));
		Run("frames 15");
		Assert.InRange(int.Parse(Label("lbScore")), 17500, 20999);
		Assert.Equal("25$", Label("lbPara"));
		Assert.Equal(525, Stored("ToplamPara miktari"));
	}

	/// <summary>
	/// With no plane stored, no bomb falls and the score label stays empty.
	/// </summary>
	[Fact]
	public void AirstrikeNeedsAStoredPlane()
	{
		Level();
		PlayerPrefs.SetInt("Ucak miktari", 0);
		Run("click ucakPuan UcakButtonClicked", "frames 150");
		Assert.Equal(0, Count("Bomba1(Clone)"));
		Assert.Equal("", Label("lbScore"));
	}

	/// <summary>
	/// One head shot gives 5000 points and 16$. A second head shot within the combo scores 10000,
	/// twice 5000, for a total of 15000, and 44 frames later that total is saved as the record. A
	/// miss then ends the combo, while the 32$ kept is two kills at 16$.
	/// </summary>
	[Fact]
	public void HeadShotsComboAndMiss()
	{
		Level();
		Shoot("Zombi1Kafa");
		Assert.Equal("5000", Label("lbScore"));
		Assert.Equal("16$", Label("lbPara"));
		Assert.True(Shown("HeadShot"));
		Assert.Equal(1, Stored("ToplamHead miktari"));
		Assert.Equal(1, Stored("ToplamZombi miktari"));
		Assert.Equal(516, Stored("ToplamPara miktari"));
		Run("click fireClicked", "hit Zombi2Kafa", "frames 1");
		Assert.Equal("15000", Label("lbScore"));
		Assert.Equal("2X COMBO", Label("gostergeCombo"));
		Run("frames 44");
		Assert.Equal(15000, Stored("Rekor kayit"));
		Run("click fireClicked", "hit Zemin", "frames 1");
		Assert.Equal("COMBO OVER", Label("gostergePara"));
		Assert.Equal("32$", Label("lbPara"));
	}

	/// <summary>
	/// A miss below a 2x combo leaves gostergePara empty. A coin hit pays 5 to 34, adds it to the
	/// stored 500 and moves ParaVurma to y -50.
	/// </summary>
	[Fact]
	public void MissBelowComboTwoSaysNothingAndCoinPays()
	{
		Level();
		Run("frames 10", "click fireClicked", "hit Zemin", "frames 45");
		Assert.Equal("", Label("gostergePara"));
		Shoot("ParaVurma");
		int paid = int.Parse(Label("lbPara").TrimEnd('$'));
		Assert.InRange(paid, 5, 34);
		Assert.Equal(500 + paid, Stored("ToplamPara miktari"));
		Assert.True(Shown("ParaVurmaObj"));
		Assert.Equal(-50, At("ParaVurma").y);
	}

	/// <summary>
	/// Hitting gunHand keeps the bullet and shows ComboIptal. One body hit leaves Zombi1 at health
	/// 50, and a second kills it for 1000 points and a body count of 1.
	/// </summary>
	[Fact]
	public void DamageScalesByPartAndKillsAtZero()
	{
		Level();
		Run("frames 10", "click fireClicked", "hit gunHand", "frames 1");
		Assert.Equal(1, Count("Bullet(Clone)"));
		Assert.True(Shown("ComboIptal"));
		Run("hit Zombi1", "frames 45");
		Assert.Equal(50, Obj("Zombi1").GetComponent<Status>().health);
		Assert.Contains("sound hitsound", output.ToString());
		Shoot("Zombi1");
		Assert.Null(Obj("Zombi1"));
		Assert.Equal("1000", Label("lbScore"));
		Assert.Equal("1", Label("lbBodyMiktar"));
	}

	/// <summary>
	/// The clock reads minutes.seconds: 5.00, then 4.59 after one frame, then 3.59 after 1772 more.
	/// SaniyeSay is hidden near the end and shown at round end, together with OyununSonu in view
	/// and the banner back.
	/// </summary>
	[Fact]
	public void ClockRollsOverEachMinuteAndEndsTheRound()
	{
		Level();
		Assert.Equal("5.00", Label("lbSure"));
		Run("frames 1");
		Assert.Equal("4.59", Label("lbSure"));
		Run("frames 1772");
		Assert.Equal("3.59", Label("lbSure"));
		Run("frames 7000");
		Assert.False(Shown("SaniyeSay"));
		Run("frames 60");
		Assert.True(Shown("SaniyeSay"));
		Assert.Equal("High score 0", Label("lbSonRekor"));
		Assert.Equal(-3.465f, At("OyununSonu").y);
		Assert.Equal(500, At("PauseEkran").y);
		Assert.EndsWith("AdMob: banner shown", output.ToString().Trim());
	}

	/// <summary>
	/// In sensor mode, the clock stays empty until calibration ends. ResetAxes takes the current
	/// tilt, 0.1 and 0.2, as the rest pose, and sinyal grows while calibration runs. After 61 more
	/// frames, sensorAc is on and KalibrasyonEkran sits 500 below its shown height. OnayYazi leaves
	/// 61 frames after that.
	/// </summary>
	[Fact]
	public void SensorCalibrationStartsTheClockAndTiltAims()
	{
		Level("sensor");
		Run("frames 30");
		Assert.Equal("", Label("lbSure"));
		Run("tilt 0.1 0.2 0", "click ResetAxes", "frames 30");
		Assert.True(Obj("sinyal").transform.localScale.x > 0);
		Run("frames 61");
		Assert.True(kontrol.sensorAc);
		Assert.Equal(-503.465f, At("KalibrasyonEkran").y, 3);
		Assert.False(Shown("sinyal"));
		Assert.Equal(-3.073369f, At("OnayYazi").y);
		Run("frames 61");
		Assert.Equal(-50, At("OnayYazi").y);
		Assert.False(Shown("SaniyeSay"));
		// Tilting x away from the rest pose turns the player. Keeping y at the calibrated 0.2
		// leaves gunHand level, and raising y to 0.7 tilts gunHand up.
		Run("tilt 0.6 0.2 0", "frames 30");
		Assert.True(Obj("player").transform.rotation.y > 0);
		Assert.Equal(0, Obj("gunHand").transform.localRotation.x, 3);
		Run("tilt 0.1 0.7 0", "frames 1");
		Assert.True(Obj("gunHand").transform.localRotation.x > 0);
	}

	[Fact]
	public void TouchModeSkipsCalibration()
	{
		Level("touch");
		Assert.Equal(500, At("KalibrasyonEkran").y);
		Assert.False(Shown("SaniyeSay"));
		Assert.Equal(-3.073369f, At("OnayYazi2").y);
		Run("frames 60");
		Assert.Equal(-50, At("OnayYazi2").y);
	}

	/// <summary>
	/// A drag of 30 and -12 over the control gives scroll 0.1 and 0.04, the same 2.5 ratio with the
	/// y sign flipped. Scoped, the same drag makes 0.15 + 30/350/30, about 0.15286. A touch at 0,0
	/// leaves that value unchanged.
	/// </summary>
	[Fact]
	public void TouchDragOverTheControlTurnsTheAim()
	{
		Level();
		Gun gun = Obj("Guns").GetComponent<Gun>();
		Run("touch 400 240 30 -12", "frames 2");
		Assert.Equal(0.1f, gun.scrollPositionX, 4);
		Assert.Equal(0.04f, gun.scrollPositionY, 4);
		Run("frames 1");
		Assert.True(Obj("player").transform.localRotation.y > 0);
		Run("click zoomClicked", "frames 1");
		Assert.Equal(0.15f + 30 / 350f / 30, gun.scrollPositionX, 4);
		Run("touch 0 0 30 0", "click zoomClicked", "frames 2");
		Assert.Equal(0.15f + 30 / 350f / 30, gun.scrollPositionX, 4);
	}

	/// <summary>
	/// Thirty frames of forward input move the player to z 5.8. A jump rises above 1.5, and the
	/// player is back on the ground at y 1 within 60 frames.
	/// </summary>
	[Fact]
	public void MotorWalksAndJumps()
	{
		Level();
		Run("axis Vertical 1", "frames 30");
		Assert.Equal(5.8f, At("player").z, 3);
		Run("axis Vertical 0", "button Jump 1", "frames 5");
		Assert.True(At("player").y > 1.5f);
		Run("button Jump 0", "frames 60");
		Assert.Equal(1, At("player").y);
	}

	/// <summary>
	/// A quaternion y of 0.7071 is a quarter turn. Recoil kicks x beyond 0.05, and 45 frames bring
	/// it back under 0.005.
	/// </summary>
	[Fact]
	public void MouseLookTurnsAndRecoilEasesBack()
	{
		Level("sensor");
		Run("axis Mouse X 1", "frames 30");
		Assert.Equal(0.7071f, Obj("gunHand").transform.localRotation.y, 3);
		Run("axis Mouse X 0", "click fireClicked");
		Quaternion kicked = Obj("gunHand").transform.localRotation;
		Run("frames 45");
		Quaternion back = Obj("gunHand").transform.localRotation;
		Assert.True(Math.Abs(kicked.x) > 0.05f);
		Assert.True(Math.Abs(back.x) < 0.005f);
	}

	[Fact]
	public void LevelLabelsShowStock()
	{
		Level();
		Assert.Equal("250", Label("lbMermiYazi"));
		Assert.Equal("250", Label("lbNefesYazi"));
		Run("click fireClicked", "frames 1");
		Assert.Equal("249", Label("lbMermiYazi"));
	}

	/// <summary>
	/// UICamera's rect comes from the marker objects, and orthographicSize equals its height.
	/// Moving topLeft by -2, 1 shifts x from 0.3961 to 0.2922 and raises the size from 0.1732 to
	/// 0.2598.
	/// </summary>
	[Fact]
	public void ViewportFollowsItsMarkers()
	{
		Level();
		Rect rect = Obj("UICamera").camera.rect;
		Assert.Equal(0.3961f, rect.x, 3);
		Assert.Equal(0.4134f, rect.y, 3);
		Assert.Equal(0.2079f, rect.width, 3);
		Assert.Equal(0.1732f, rect.height, 3);
		Assert.Equal(rect.height, Obj("UICamera").camera.orthographicSize);
		Obj("topLeft").transform.position = At("topLeft") + new Vector3(-2, 1, 0);
		Run("frames 1");
		Assert.Equal(0.2922f, Obj("UICamera").camera.rect.x, 3);
		Assert.Equal(0.2598f, Obj("UICamera").camera.orthographicSize, 3);
	}
}
