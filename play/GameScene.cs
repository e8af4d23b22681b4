using System;
using System.Collections.Generic;
using UnityEngine;

// The engine's part, as the game's Unity scene would hold it: every object, prefab and inspector value,
// made from the game's own classes. Art and sound are blank placeholders named after their fields.
// The menu lies around the origin, seen by the menu camera; the court (scene) lies around x = 1000.
public class GameScene
{
	/// <summary>
	/// Filled only by Button and by BuildCourt for ShootArea; dialogs are not in it. A second
	/// Button with the same name replaces the first entry.
	/// </summary>
	public readonly Dictionary<string, GameObject> names = new Dictionary<string, GameObject>();
	/// <summary>
	/// One material per difficulty ("Easy", "Normal", "Pro"), created by the first Icon of that
	/// difficulty and reused by the rest.
	/// </summary>
	private readonly Dictionary<string, Material> iconMaterials = new Dictionary<string, Material>();
	/// <summary>
	/// The two HoopTrigger scripts in build order, id 0 then id 1; Basket tries them in this order.
	/// </summary>
	public readonly List<HoopTrigger> hoops = new List<HoopTrigger>();
	public ButtonManipulator buttons;
	public GameObject menu;
	/// <summary>
	/// Balls already sent through a hoop, so that each later Basket call picks a different ball.
	/// </summary>
	private readonly HashSet<Ball> scored = new HashSet<Ball>();

	public GameScene()
	{
		// Clears the object list, log, pending destructions, clocks and click state of any earlier
		// scene, so Build adds to an empty world.
		Engine.Reset();
		// Screen.width and Screen.height feed WorldToScreenPoint and OnScreen: with a height of
		// 600 and an orthographicSize of 30, one world unit is 10 pixels, so the menu camera shows
		// x from -51.2 to 51.2.
		Screen.SetResolution(1024, 600, true);
		Build();
	}

	/// <summary>
	/// The 1x1 texture only carries a name, which Look compares with the object's name.
	/// </summary>
	static Texture2D Texture(string name) { return new Texture2D(1, 1) { name = name }; }
	/// <summary>
	/// 44100 samples at 44100 Hz give a length of 1 s, so an AudioSource that plays it without
	/// looping reports isPlaying for one second of Engine time.
	/// </summary>
	static AudioClip Clip(string name) { return AudioClip.Create(name, 44100, 1, 44100, false); }

	static Material Material(string name, string texture = null)
	{
		// A null texture name leaves mainTexture null, which Look lists as "(blank)".
		return new Material(name) { mainTexture = texture == null ? null : Texture(texture) };
	}

	static List<Texture2D> Textures(params string[] textures) { return new List<Texture2D>(Array.ConvertAll(textures, Texture)); }

	static GameObject Make(string name, Transform parent, float x, float y, float z)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Shown(string name, Transform parent, float x, float y, float z, Material material = null)
	{
		GameObject go = Make(name, parent, x, y, z);
		// By default the material and its texture both take the object's name, so Look lists the
		// object by its name alone.
		go.AddComponent<Renderer>().material = material ?? Material(name, name);
		return go;
	}

	static void Box(GameObject go, float width, float height)
	{
		go.AddComponent<BoxCollider>().size = new Vector3(width, height, 1f);
	}

	/// <summary>
	/// Needs menu and buttons already set, because the default parent is menu and ButtonsId is
	/// pointed at the manipulator's object; Build creates both before its first Button.
	/// </summary>
	GameObject Button(string name, int id, float x, float y, float z = 0f, string mode = null, Transform parent = null)
	{
		GameObject go = Shown(name, parent ?? menu.transform, x, y, z);
		Box(go, 6f, 4f);
		ButtonsId b = go.AddComponent<ButtonsId>();
		b.id = id;
		b.Mode = mode;
		b.buttons = buttons.gameObject;
		names[name] = go;
		return go;
	}

	GameObject Dialog(string name)
	{
		// At z = -5 the dialog lies between the menu camera (z = -10) and the buttons (z = 0). Its
		// 110 by 70 box is larger than the 102.4 by 60 units the menu camera shows, and its own
		// buttons sit at z = -6.
		GameObject go = Shown(name, menu.transform, 0f, 0f, -5f);
		Box(go, 110f, 70f);
		go.AddComponent<ButtonsId>();
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		// MakePrefab marks the object and its children as prefabs and takes them out of
		// Engine.Objects, so Click, Look and the frames ignore the template.
		Engine.MakePrefab(go);
		return go;
	}

	void Build()
	{
		// Made first: every Button reads buttons.gameObject.
		GameObject manipulator = new GameObject("ButtonsManipulator") { tag = "ButtonsManipulator" };
		buttons = manipulator.AddComponent<ButtonManipulator>();
		ButtonManipulator b = buttons;

		GameObject menuCamera = Make("MenuCamera", null, 0f, 0f, -10f);
		menuCamera.tag = "MainCamera";
		menuCamera.AddComponent<Camera>().orthographicSize = 30f;
		menuCamera.AddComponent<AudioListener>();
		b.cameraInMenu = menuCamera;

		menu = Make("EntireMenu", null, 0f, 0f, 0f);
		menu.AddComponent<Animation>();
		b.entireMenu = menu;

		string[] top = { "Challenges", "Options", "Credits", "Facebook", "ProVersion", "Twitter", "Exit", "OptionNext", "OptionPrev", "Easy", "Normal", "Pro" };
		int[] topIds = { 1, 2, 3, 4, 100, -13, -14, -20, -21, -1, -2, -3 };
		// Names and ids pair up by index, one row at y = 20: i = 0 sits at x = -44 and i = 11 at x
		// = 44.
		for (int i = 0; i < top.Length; i++) Button(top[i], topIds[i], -44f + 8f * i, 20f);
		string[] back = { "ChallengesToMenu", "CreditsToMenu", "OptionsToMenu", "AwardsToMenu", "ModeToChallenges", "Play", "Continue", "TwoPlayers" };
		// Ids run downward from -4, so ChallengesToMenu gets -4 and TwoPlayers gets -11, on a
		// second row at y = 13.
		for (int i = 0; i < back.Length; i++) Button(back[i], -4 - i, -44f + 8f * i, 13f);
		b.twoPLayersGO = names["TwoPlayers"];
		b.easyGo = names["Easy"];
		b.normalGo = names["Normal"];
		b.proGo = names["Pro"];
		foreach (string level in new[] { "Easy", "Normal", "Pro" })
		{
			ButtonsId id = names[level].GetComponent<ButtonsId>();
			// For example, Easy gets "easyOn" and "easyOff", each textured with a texture of the
			// same name.
			id.buttonOn = Material(level.ToLower() + "On", level.ToLower() + "On");
			id.buttonOff = Material(level.ToLower() + "Off", level.ToLower() + "Off");
		}

		// Challenges 30-46; BuyN, the lock block of Challenge(30+N), stands nearer the camera at the same point.
		// Below each challenge, the star icons of the index that StarScript gives it.
		int[] lines = { 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 5, 5, 6, 6, 7, 7 };
		// Holds each of 0 to 16 once, so every slot of the three star lists below gets one icon;
		// lines has one entry fewer, read as lines[n - 1] for Buy1 to Buy16.
		int[] starIndex = { 0, 1, 10, 8, 11, 2, 15, 7, 5, 6, 9, 3, 16, 12, 13, 14, 4 };
		// Pre-filled with 17 nulls so that easy[k] can be assigned in the shuffled order of
		// starIndex.
		var easy = new List<GameObject>(new GameObject[17]);
		var normal = new List<GameObject>(new GameObject[17]);
		var pro = new List<GameObject>(new GameObject[17]);
		for (int n = 0; n <= 16; n++)
		{
			// Nine per row: n = 10 gives x = -44 + 8 * 1 = -36 on the lower row, y = -3.
			float x = -44f + 8f * (n % 9), y = n < 9 ? 6f : -3f;
			int k = starIndex[n];
			Button("Challenge" + (30 + n), 30 + n, x, y);
			// Challenge30 has no lock. Buy4, for example, gets id 10, mode "buyButton4" and
			// idLineToPay lines[3] = 3, and at z = -1 it is in front of Challenge34.
			if (n > 0) Button("Buy" + n, 10, x, y, -1f, "buyButton" + n).GetComponent<ButtonsId>().idLineToPay = lines[n - 1];
			// The three icons sit 2.5 below the challenge, from left to right easy, normal and
			// pro, at z = -0.5.
			easy[k] = Icon<StarsInIcon>("StarsEasy" + k, k, x - 2f, y - 2.5f);
			normal[k] = Icon<StartsInIconNormal>("StarsNormal" + k, k, x, y - 2.5f);
			pro[k] = Icon<StarsInIconPro>("StarsPro" + k, k, x + 2f, y - 2.5f);
		}

		b.areYouSure = Dialog("AreYouSure");
		b.yesButton = Button("Yes", 0, -10f, -22f, -6f, "yes", b.areYouSure.transform);
		b.noButton = Button("No", 0, 10f, -22f, -6f, "no", b.areYouSure.transform);
		b.areYouSureExit = Dialog("AreYouSureExit");
		b.yesButtonExit = Button("YesExit", 0, -10f, -22f, -6f, "yesExit", b.areYouSureExit.transform);
		b.noButtonExit = Button("NoExit", 0, 10f, -22f, -6f, "noExit", b.areYouSureExit.transform);
		b.notEnought = Dialog("NotEnough");
		b.noNotEnought = Button("ItsOk", 0, 0f, -22f, -6f, "itsOk", b.notEnought.transform);

		b.optionWall = Shown("OptionWall", menu.transform, -44f, -14f, 0f);
		b.optionList = Textures("option1", "option2", "option3", "option4");

		// Look lists Coins only when its TextMesh holds text, since it has no renderer.
		GameObject coins = Make("Coins", menu.transform, 0f, -14f, 0f);
		coins.AddComponent<TextMesh>();
		coins.AddComponent<Coins>();
		coins.AddComponent<CoinText>().coins = coins;
		b.coinsGo = coins;

		GameObject modeWall = Make("ModeWall", menu.transform, -34f, -14f, 0f);
		modeWall.AddComponent<TextMesh>();
		modeWall.AddComponent<ModeChange>().buttons = manipulator;
		b.modeChangeWall = modeWall;

		// ScoreManipulator, VsSombra, Firework and later the ScoreStars child all share this one
		// object, which b.scoreGO and b.fireworks both point to.
		GameObject score = Make("ScoreScreen", menu.transform, -20f, -14f, 0f);
		score.AddComponent<TextMesh>();
		ScoreManipulator scoreScript = score.AddComponent<ScoreManipulator>();
		scoreScript.buttons = manipulator;
		scoreScript.vsSombra = score;
		score.AddComponent<VsSombra>().buttons = manipulator;
		Firework firework = score.AddComponent<Firework>();
		firework.fireworks = Prefab(Shown("Fireworks", null, 0f, 0f, 0f));
		firework.pos = Make("FireworksSpot", menu.transform, 36f, -14f, 0f).transform;
		firework.score = score;
		firework.cheers = Clip("cheers");
		firework.boo = Clip("boo");
		firework.cameraInMenu = menuCamera;
		b.scoreGO = score;
		b.fireworks = score;

		var starsMaterial = new Material("containStarsMtl");
		// The renderer and StarScript.containStarsMtl hold the same Material instance, so a
		// texture set through the script is the one Look reports for ScoreStars.
		GameObject stars = Shown("ScoreStars", score.transform, -10f, -14f, 0f, starsMaterial);
		StarScript starScript = stars.AddComponent<StarScript>();
		starScript.containStarsMtl = starsMaterial;
		starScript.buttonGo = manipulator;
		starScript.score = score;
		starScript.easyStarsList = easy;
		starScript.normalStarsList = normal;
		starScript.proStarsList = pro;
		starScript.OneEasy = Texture("OneEasy"); starScript.TwoEasy = Texture("TwoEasy"); starScript.ThreeEasy = Texture("ThreeEasy");
		starScript.OneNormal = Texture("OneNormal"); starScript.TwoNormal = Texture("TwoNormal"); starScript.ThreeNormal = Texture("ThreeNormal");
		starScript.OnePro = Texture("OnePro"); starScript.TwoPro = Texture("TwoPro"); starScript.ThreePro = Texture("ThreePro");

		List<Texture2D>[] faces = {
			Textures("playerFace", "playerVsFace", "playerTwoPlayersFace"),
			Textures("johnnyHappy", "johnnySad", "emmaHappy", "emmaSad", "lennyHappy", "lennySad", "nickHappy", "nickSad", "markHappy", "markSad", "michaelHappy", "michaelSad"),
			Textures("johnny", "emma", "lenny", "nick", "mark") };
		for (int id = 0; id < 3; id++)
		{
			// Faces 0 to 2 sit at x = 10, 18 and 26, and each gets the texture list of its own id.
			ChangeCharacterVs face = Shown("Face" + id, menu.transform, 10f + 8f * id, -14f, 0f).AddComponent<ChangeCharacterVs>();
			face.id = id;
			face.happySadList = faces[id];
			face.buttons = manipulator;
			face.score = score;
			face.mode = modeWall;
		}

		// Must follow the Coins object, because every hoop trigger copies b.coinsGo.
		BuildCourt(b);

		b.skin1 = new GUISkin();
		b.enableSoundInGame = Texture("enableSoundInGame");
		b.disableSoundInGame = Texture("disableSoundInGame");
		b.rivelMtl = new Material("rivelMtl");
		b.markTxt = Texture("markTxt"); b.emmaTxt = Texture("emmaTxt"); b.johnnyTxt = Texture("johnnyTxt");
		b.lennyTxt = Texture("lennyTxt"); b.nickTxt = Texture("nickTxt"); b.michaelTxt = Texture("michaelTxt");
		// The RivalVs prefab renders with the same material instance as b.rivelMtl.
		b.rivalVs = Prefab(Shown("RivalVs", null, 0f, 0f, 0f, b.rivelMtl));
		b.provisionalGo = new List<GameObject>();
		b.channelCount = 3;
		b.clips = new[] { Clip("back"), Clip("next"), Clip("pop"), Clip("error"), Clip("background"), Clip("cheers"), Clip("boo") };
	}

	/// <summary>
	/// The difficulty comes from T: StarsInIcon gives Easy, StarsInIconPro gives Pro, and any other
	/// type gives Normal. Fields are then set by reflection through names built from it, such as
	/// "containStarsPro" or "TwoNormal". A name that T lacks makes GetField return null, and
	/// SetValue then throws.
	/// </summary>
	GameObject Icon<T>(string name, int id, float x, float y) where T : MonoBehaviour, new()
	{
		string level = typeof(T) == typeof(StarsInIcon) ? "Easy" : typeof(T) == typeof(StarsInIconPro) ? "Pro" : "Normal";
		// The icons of a difficulty share one material, as one inspector-assigned asset would be.
		if (!iconMaterials.ContainsKey(level)) iconMaterials[level] = new Material("containStars" + level);
		GameObject go = Shown(name, menu.transform, x, y, -0.5f, iconMaterials[level]);
		T icon = go.AddComponent<T>();
		typeof(T).GetField("id").SetValue(icon, id);
		typeof(T).GetField("containStars" + level).SetValue(icon, iconMaterials[level]);
		typeof(T).GetField("One" + level).SetValue(icon, Texture("One" + level));
		typeof(T).GetField("Two" + level).SetValue(icon, Texture("Two" + level));
		typeof(T).GetField("Three" + level).SetValue(icon, Texture("Three" + level));
		return go;
	}

	void BuildCourt(ButtonManipulator b)
	{
		GameObject court = Make("Scene", null, 1000f, 0f, 0f);
		b.scene = court;
		Transform c = court.transform;
		b.hoopMaterials = new List<Material> { Material("hoopMaterial1", "hoop1"), Material("hoopMaterial2", "hoop2") };
		b.courtMaterials = new List<Material> { Material("courtMaterial1", "court1"), Material("courtMaterial2", "court2"), Material("courtMaterial3", "court3") };
		b.courtMaterials2 = new List<Material> { Material("courtMaterial2_1", "court2_1"), Material("courtMaterial2_2", "court2_2"), Material("courtMaterial2_3", "court2_3") };

		GameObject hoop1 = Shown("Hoop1", c, 985f, 12f, 40f), hoop2 = Shown("Hoop2", c, 1015f, 12f, 40f);
		hoop1.AddComponent<Animation>();
		hoop2.AddComponent<Animation>();
		// Indices 0 and 1 are the hoops, 2 and 3 the floors, 4 to 8 the crowd prefabs, 9 and 10
		// the table prefabs and 11 and 12 the table spots: 13 entries.
		b.assets = new List<GameObject> { hoop1, hoop2, Shown("CourtFloor1", c, 985f, -25f, 45f), Shown("CourtFloor2", c, 1015f, -25f, 45f) };
		for (int i = 1; i <= 5; i++) b.assets.Add(Prefab(Shown("Crowd" + i, null, 0f, 0f, 0f)));
		b.assets.Add(Prefab(Shown("Table1", null, 0f, 0f, 0f)));
		b.assets.Add(Prefab(Shown("Table2", null, 0f, 0f, 0f)));
		b.assets.Add(Make("TableSpot1", c, 985f, -20f, 35f));
		b.assets.Add(Make("TableSpot2", c, 1015f, -20f, 35f));
		// Order is middle, hoop 2, then hoop 1.
		b.crowdPositions = new List<Transform> { Make("CrowdMiddle", c, 1000f, 25f, 50f).transform, Make("CrowdHoop2", c, 1015f, 25f, 50f).transform, Make("CrowdHoop1", c, 985f, 25f, 50f).transform };
		b.listPos1 = new List<Transform>();
		b.listPos2 = new List<Transform>();
		// listPos1 ends up with six spots (x = 970 to 990, then 1000), listPos2 with five (x =
		// 1010 to 1030).
		for (int i = 0; i < 5; i++) b.listPos1.Add(Make("Pos1_" + i, c, 970f + 5f * i, 0f, 0f).transform);
		b.listPos1.Add(Make("PosMiddle", c, 1000f, 0f, 0f).transform);
		for (int i = 0; i < 5; i++) b.listPos2.Add(Make("Pos2_" + i, c, 1010f + 5f * i, 0f, 0f).transform);
		b.posVs1 = Make("PosVs1", c, 990f, -5f, 20f);
		b.posVs2 = Make("PosVs2", c, 1010f, -5f, 20f);

		// Shots: the shoot area covers the view below the HUD's top bar.
		GameObject shootArea = Make("ShootArea", c, 1000f, -11.25f, 30f);
		shootArea.layer = 11;
		// Centred at y = -11.25 with height 57.5, the box spans y from -40 to 17.5.
		shootArea.AddComponent<BoxCollider>().size = new Vector3(200f, 57.5f, 1f);
		names["ShootArea"] = shootArea;

		GameObject stands1 = Make("StandsOne", c, 985f, 20f, 55f), stands2 = Make("StandsTwo", c, 1015f, 20f, 55f);
		b.colliderHoop1 = new List<Collider>();
		b.colliderHoop2 = new List<Collider>();
		for (int id = 0; id < 2; id++)
		{
			// Trigger 0 sits 2 units below Hoop1 at x = 985, trigger 1 below Hoop2 at x = 1015,
			// and each is given both hoops and both stands.
			GameObject trigger = Make("HoopTrigger" + (id + 1), c, id == 0 ? 985f : 1015f, 10f, 40f);
			Box(trigger, 2f, 1f);
			trigger.AddComponent<AudioSource>();
			HoopTrigger t = trigger.AddComponent<HoopTrigger>();
			t.id = id;
			t.hoop1 = hoop1;
			t.hoop2 = hoop2;
			t.coins = b.coinsGo;
			t.animationList = new List<string> { "@Net1", "@Net2" };
			t.net = Clip("net");
			t.tribunaOne = stands1;
			t.tribunatwo = stands2;
			t.channelCount = 2;
			t.clips = new[] { Clip("shout1"), Clip("shout2") };
			(id == 0 ? b.colliderHoop1 : b.colliderHoop2).Add(trigger.collider);
			hoops.Add(t);
		}

		GameObject camera = Make("CameraInGame", null, 0f, 0f, 0f);
		camera.tag = "CameraInGame";
		camera.AddComponent<Camera>().orthographicSize = 30f;
		Hud hud = camera.AddComponent<Hud>();
		hud.hands = Make("Hands", camera.transform, 0f, -20f, 2f);
		Shown("BallPreview", hud.hands.transform, 0f, -20f, 3f).tag = "BallPreview";
		GameObject ball = Shown("Ball", null, 0f, 0f, 0f, Material("simpleBall", "simpleBall"));
		ball.layer = 9;
		ball.AddComponent<Rigidbody>();
		Box(ball, 1f, 1f);
		ball.AddComponent<Ball>().special = Material("special", "specialBall");
		hud.ball = Prefab(ball);
		hud.specialBall = Material("specialBall", "specialBall");
		hud.simpleBall = Material("simpleBall", "simpleBall");
		string[] hudTextures = { "cover", "GetPrepared", "shootTxt", "perfectTxt", "goodTxt", "ouchTxt", "bar", "exitInGame", "disableSoundInGame", "enableSoundInGame", "pauseOn", "pauseOff", "cover1024", "cover800", "accuracyBar" };
		// Each name must match a public Hud field; the field gets a texture of the same name.
		foreach (string field in hudTextures) typeof(Hud).GetField(field).SetValue(hud, Texture(field));
		hud.skin1 = new GUISkin();
		hud.skin2 = new GUISkin();
		hud.skin3 = new GUISkin();
		// Runs after the loop above, which is what sets hud.exitInGame.
		hud.skin3.button.normal.background = hud.exitInGame;
		hud.channelCount = 3;
		hud.clips = new[] { Clip("countdown"), Clip("go"), Clip("crowd") };
		// The in-game camera, its hands and the ball preview leave Engine.Objects here, so Cameras
		// counts this camera only once a copy of it is in that list.
		b.cameraInGame = Prefab(camera);
	}

	/// <summary>
	/// The constructor does not call Awake; Wake must run once before the first frame.
	/// </summary>
	public void Wake() { Engine.Wake(); }

	public void Wait(float seconds)
	{
		// Rounds to the nearest whole number of frames: with a step of 0.02, 0.06 s runs 3 frames
		// and 0.005 s runs none.
		for (int i = Mathf.FloorToInt(seconds / Engine.step + 0.5f); i > 0; i--) Engine.Frame();
	}

	// A click at the point where an enabled camera shows that object; null when done, else what went wrong.
	public string Click(string name)
	{
		GameObject go;
		// Only objects recorded in names can be clicked.
		if (!names.TryGetValue(name, out go)) return "no object named " + name;
		if (go == null || !go.activeInHierarchy) return name + " is not in the scene";
		// Cameras are tried in Engine.Objects order, and the first one that has the object on
		// screen takes the click, which Engine.Click turns into exactly one frame.
		foreach (Camera cam in Cameras())
		{
			// For example, Play at (-4, 13, 0) seen by the menu camera at (0, 0, -10) lands at
			// screen (472, 430, 10).
			Vector3 point = cam.WorldToScreenPoint(go.transform.position);
			if (OnScreen(point))
			{
				Engine.Click(point);
				return null;
			}
		}
		return name + " is not on the screen";
	}

	// The enabled cameras of active objects: what the screen shows.
	static List<Camera> Cameras()
	{
		var cameras = new List<Camera>();
		foreach (GameObject o in Engine.Objects)
		{
			Camera cam = o.GetComponent<Camera>();
			if (cam != null && cam.enabled && o.activeInHierarchy) cameras.Add(cam);
		}
		return cameras;
	}

	static bool OnScreen(Vector3 point)
	{
		// z must be positive, so the object lies in front of the camera; the edges at width and
		// height are outside.
		return point.z > 0f && point.x >= 0f && point.x < Screen.width && point.y >= 0f && point.y < Screen.height;
	}

	// A click at GUI point x, y (GUI y counts from the top).
	public void Tap(float x, float y) { Engine.Click(new Vector3(x, Screen.height - y, 0f)); }

	// The stand-in for the physics engine's collision: the newest ball in the air goes through the hoop whose trigger is enabled.
	public string Basket()
	{
		Ball ball = null;
		foreach (GameObject o in Engine.Objects)
		{
			Ball candidate = o.GetComponent<Ball>();
			if (candidate != null && o.activeInHierarchy && !scored.Contains(candidate)) ball = candidate;
		}
		if (ball == null) return "no ball in the air";
		foreach (HoopTrigger hoop in hoops)
		{
			if (!hoop.gameObject.activeInHierarchy || !hoop.collider.enabled) continue;
			scored.Add(ball);
			// Every enabled script on the trigger's object gets OnTriggerEnter with the ball's
			// collider.
			Engine.SendMessage(hoop.gameObject, "OnTriggerEnter", ball.collider);
			return null;
		}
		return "no hoop's trigger is enabled";
	}

	// What the screen would show: objects in view of an enabled camera with an enabled renderer or a text, then the last frame's GUI.
	public List<string> Look()
	{
		var seen = new List<string>();
		foreach (Camera cam in Cameras())
		{
			seen.Add("camera " + cam.gameObject.name);
			foreach (GameObject o in Engine.Objects)
			{
				if (!o.activeInHierarchy || !OnScreen(cam.WorldToScreenPoint(o.transform.position))) continue;
				Renderer r = o.renderer;
				if (r != null && r.enabled)
				{
					string texture = r.material != null && r.material.mainTexture != null ? r.material.mainTexture.name : "(blank)";
					seen.Add(texture == o.name ? o.name : o.name + ": " + texture);
				}
				TextMesh text = o.GetComponent<TextMesh>();
				if (text != null && !string.IsNullOrEmpty(text.text)) seen.Add(o.name + ": \"" + text.text.Replace("\n", " / ") + "\"");
			}
		}
		// Engine.gui is rebuilt by each frame's OnGUI calls, so these lines come from the latest
		// frame only.
		foreach (string line in Engine.gui) seen.Add("gui " + line);
		return seen;
	}
}
