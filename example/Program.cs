// The example host: Unity's part. It builds the scenes in code, runs frames and feeds a player's
// input, one command a line on standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	/// <summary>
	/// Scene order sets build indices: 0 is the menu, while 1 and 2 are both built by Level.
	/// LoadLevel only marks a scene as pending, so this zero-length frame finds no objects and
	/// builds the menu at its end. The menu's Awake, Start and Update first run on the first frames
	/// command.
	/// </summary>
	public static void Start()
	{
		Engine.AddScene("arayuzSahne1", Menu);
		Engine.AddScene("sahne2", Level);
		Engine.AddScene("sahne3", Level);
		Application.LoadLevel("arayuzSahne1");
		Engine.Frame(0);
	}

	public static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		// Bad numbers, absent words, unknown key or object names, and a hit with no bullet in play
		// each end in one printed line. Other exceptions are not caught here.
		try
		{
			switch (w[0])
			{
				case "click":
					// Each word after click is sent as a message to GuilerToplu, in order. No
					// frame runs between the messages, so "click a b" runs both before any Update.
					foreach (string message in w.Skip(1)) GameObject.Find("GuilerToplu").SendMessage(message);
					break;
				case "frames":
					// Each frame is 1/30 s. After each frame the first touch moves by its own
					// delta, so a touch at (100, 100) with delta (5, 0) is at (115, 100) after
					// three frames. Touch is a struct, so the changed copy must be written back
					// into the list.
					for (int i = int.Parse(w[1]); i > 0; i--)
					{
						Engine.Frame(1 / 30f);
						if (Input.touchCount == 0) continue;
						Touch t = Input.touches[0];
						t.position = new Vector2(t.position.x + t.deltaPosition.x, t.position.y + t.deltaPosition.y);
						Input.touches[0] = t;
					}
					break;
				// The axis name is every word between the command and the last one, so "axis Mouse
				// X 2.5" sets "Mouse X" to 2.5. The value holds until it is set again.
				case "axis": Input.axes[string.Join(" ", w, 1, w.Length - 2)] = Number(w[w.Length - 1]); break;
				// Only "1" presses; any other value releases. A button or key stays held across
				// frames until it is released.
				case "button": if (w[2] == "1") Input.buttons.Add(w[1]); else Input.buttons.Remove(w[1]); break;
				case "key":
					KeyCode key = Enum.Parse<KeyCode>(w[1]);
					if (w[2] == "1") Input.keys.Add(key); else Input.keys.Remove(key);
					break;
				case "tilt": Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), Number(w[3])); break;
				case "touch":
					// All touches are dropped first, so "touch" alone lifts the finger. With too
					// few numbers the list is still left empty, because Clear has already run.
					Input.touches.Clear();
					if (w.Length > 1)
						Input.touches.Add(new Touch { position = new Vector2(Number(w[1]), Number(w[2])), deltaPosition = new Vector2(Number(w[3]), Number(w[4])), phase = TouchPhase.Moved });
					break;
				case "hit":
					GameObject target = Named(w[1]);
					// Instantiate appends each clone to the object list, so the last object with a
					// Bullet is the newest one fired. The prefab is kept out of that list, so it
					// never matches.
					Engine.Objects.Last(go => go.GetComponent<Bullet>()).SendMessage("OnCollisionEnter", new Collision { collider = target.collider, gameObject = target });
					break;
				case "enter": Named(w[1]).SendMessage("OnTriggerEnter", Named(w[2]).collider); break;
				case "show":
					if (w.Length == 1)
						foreach (UILabel label in Engine.Objects.Select(go => go.GetComponent<UILabel>()).Where(l => l)) Console.WriteLine(label.name + ": " + label.text);
					else Show(Named(w[1]));
					break;
				default: Console.WriteLine("unknown command: " + w[0]); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidOperationException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("cannot do \"" + line + "\": " + e.Message);
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects. When several objects share a name,
	/// the earliest created wins.
	/// </summary>
	static GameObject Named(string name)
	{
		GameObject go = Engine.Objects.FirstOrDefault(o => o.name == name);
		if (go == null) throw new ArgumentException("no object named " + name);
		return go;
	}

	/// <summary>
	/// Shows up to three decimals with trailing zeros dropped: (2, 0.12345) prints "(2, 0.123)".
	/// </summary>
	static string F(params float[] values) { return "(" + string.Join(", ", values.Select(v => v.ToString("0.###", CultureInfo.InvariantCulture))) + ")"; }

	static void Show(GameObject go)
	{
		Transform t = go.transform;
		Console.WriteLine(go.name + " position " + F(t.position.x, t.position.y, t.position.z) + " rotation " + F(t.rotation.x, t.rotation.y, t.rotation.z, t.rotation.w)
			+ " scale " + F(t.localScale.x, t.localScale.y, t.localScale.z) + " active " + go.activeInHierarchy + " renderer " + go.renderer.enabled);
		Camera c = go.camera;
		if (c) Console.WriteLine(go.name + " fieldOfView " + F(c.fieldOfView) + " rect " + F(c.rect.x, c.rect.y, c.rect.width, c.rect.height) + " orthographicSize " + F(c.orthographicSize));
	}

	/// <summary>
	/// The offset is added to the parent's world position without being turned by the parent's
	/// rotation. For example, gunHand at (0, 0.6, 0) under player at (0, 1, 0) lands at (0, 1.6,
	/// 0).
	/// </summary>
	static GameObject Child(string name, GameObject parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		if (parent) go.transform.parent = parent.transform;
		go.transform.position = (parent ? parent.transform.position : Vector3.zero) + new Vector3(x, y, z);
		return go;
	}

	static GameObject Solid(GameObject go, float radius)
	{
		go.AddComponent<Collider>().radius = radius;
		return go;
	}

	static void Place(string name, float y)
	{
		Transform t = GameObject.Find(name).transform;
		t.position = new Vector3(t.position.x, y, t.position.z);
	}

	// What the editor wires is wired by the scene code; every other public object field gets a
	// blank placeholder named after it, one per name.
	static void Wire(params Component[] scripts)
	{
		// Only public instance fields count, and fields already set are kept. Value-type fields
		// box to non-null, so they are always skipped. Fields that are neither components,
		// GameObjects nor AudioClips, strings among them, stay null.
		foreach (Component script in scripts)
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(script) != null) continue;
				Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
				object blank;
				if (type == typeof(AudioClip)) blank = new AudioClip { name = f.Name };
				else if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject)) continue;
				else
				{
					// An active object with the field's name is reused, so the same field name on
					// several scripts points at one object. The object's existing component of the
					// field's type is reused before a new one is added.
					GameObject go = GameObject.Find(f.Name) ?? new GameObject(f.Name);
					blank = type == typeof(GameObject) ? go : go.GetComponent(type) ?? go.AddComponent(type);
				}
				if (f.FieldType.IsArray)
				{
					Array one = Array.CreateInstance(type, 1);
					one.SetValue(blank, 0);
					blank = one;
				}
				f.SetValue(script, blank);
			}
	}

	static void HideAtFirst()
	{
		foreach (string name in new[] { "mayinPuanObj", "OyunBittiObj", "sinyal", "HeadShot", "ParaVurma", "loading" })
			if (GameObject.Find(name)) GameObject.Find(name).renderer.enabled = false;
	}

	static void Menu()
	{
		GameObject gui = new GameObject("GuilerToplu");
		Wire(gui.AddComponent<buttonScriptler>(), gui.AddComponent<kayitlar>(), gui.AddComponent<admobBaslangic>(), gui.AddComponent<revKod>());
		Place("playMenu", 500);
		Place("startMenu", 500);
		Place("controlMenu", 500);
		HideAtFirst();
	}

	/// <summary>
	/// The player starts at y 1, which CharacterMotor's Start takes as its ground. MouseLooking
	/// turns gunHand, and the cameras, touchControlObj and the gun are its children, so they turn
	/// with it.
	/// </summary>
	static void Level()
	{
		GameObject uiCamera = new GameObject("UICamera");
		uiCamera.AddComponent<Camera>().orthographicSize = 1;
		GameObject player = Child("player", null, 0, 1, 0);
		player.AddComponent<CharacterMotor>();
		player.AddComponent<FPSInputController>();
		GameObject gunHand = Child("gunHand", player, 0, 0.6f, 0);
		gunHand.AddComponent<MouseLooking>();
		GameObject mainCamera = Child("MainCamera", gunHand, 0, 0, 0);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		Child("zoomKamera", gunHand, 0, 0, 0).AddComponent<Camera>();
		Solid(Child("touchControlObj", gunHand, 0, 0, 5), 3).tag = "touchControlObj";
		UIViewport viewport = uiCamera.AddComponent<UIViewport>();
		viewport.topLeft = Child("topLeft", mainCamera, -2, 1, 10).transform;
		viewport.bottomRight = Child("bottomRight", mainCamera, 2, -1, 10).transform;

		GameObject guns = Child("Guns", gunHand, 0.2f, -0.2f, 0.5f);
		Animation clips = guns.AddComponent<Animation>();
		clips.AddClip("Shoot", 0.5f);
		clips.AddClip("Bolt", 1);
		clips.AddClip("Idle", 1);
		Gun gun = guns.AddComponent<Gun>();
		gun.cameras = new[] { mainCamera, GameObject.Find("zoomKamera") };
		gun.BulletSpawn = Child("BulletSpawn", guns, 0, 0, 1).transform;
		gun.ShellSpawn = Child("ShellSpawn", guns, 0.1f, 0, 0).transform;
		GameObject bullet = Engine.Prefab("Bullet");
		Solid(bullet, 0.02f).AddComponent<Bullet>();
		bullet.AddComponent<Rigidbody>();
		gun.Bullets = bullet;
		gun.Shell = Engine.Prefab("Shell");
		gun.Shell.AddComponent<Rigidbody>();

		DamageManager[] parts = new DamageManager[4];
		// Zombie i stands at x = 6i - 3 and z 30. Part 2i is its body, with radius 0.5. Part 2i+1
		// is a head 0.8 above it, with radius 0.2 and DamageMult 2, which Bullet counts as a head
		// shot.
		for (int i = 0; i < 2; i++)
		{
			GameObject body = Child("Zombi" + (i + 1), null, i * 6 - 3, 1, 30);
			body.AddComponent<Status>();
			parts[i * 2] = Solid(body, 0.5f).AddComponent<DamageManager>();
			parts[i * 2 + 1] = Solid(Child(body.name + "Kafa", body, 0, 0.8f, 0), 0.2f).AddComponent<DamageManager>();
			parts[i * 2].body = parts[i * 2 + 1].body = body;
			parts[i * 2 + 1].DamageMult = 2;
		}
		Solid(Child("ParaVurma", null, 0, -50, 0), 1);
		// Zemin is a sphere of radius 1000 centred 1000 below the origin, so its top touches y 0.
		Solid(Child("Zemin", null, 0, -1000, 0), 1000);
		new GameObject("Panel");

		GameObject gui = new GameObject("GuilerToplu");
		buttonScriptler buttons = gui.AddComponent<buttonScriptler>();
		buttons.Player = player;
		kontrol sensor = gui.AddComponent<kontrol>();
		sensor.KalibrasyonSorgu = new GameObject("KalibrasyonEkran");
		mayin mine = Solid(Engine.Prefab("mine"), 0.5f).AddComponent<mayin>();
		mine.Mayin = Engine.Prefab("Explosion").transform;
		buttons.mayinObje = mine.transform;
		buttons.Bomba1 = Engine.Prefab("Bomba1").transform;
		buttons.Bomba2 = Engine.Prefab("Bomba2").transform;
		buttons.Bomba3 = Engine.Prefab("Bomba3").transform;
		buttons.Bomba4 = Engine.Prefab("Bomba4").transform;
		// Wire runs after the assignments above and keeps them. It runs before Place and
		// HideAtFirst, which look up objects that Wire may create.
		Wire(buttons, sensor, gui.AddComponent<Score>(), gui.AddComponent<Sure>(), gui.AddComponent<kayitlar2>(), gui.AddComponent<GunHanddle>(), gun, mine);
		Wire(parts);
		Place("PauseEkran", 500);
		Place("OyununSonu", 500);
		Place("KalibrasyonEkran", -3.465f);
		Place("altPencere", -3.43f);
		HideAtFirst();
	}
}
