/*
 * Runs the 3D menu and the match lifecycle of a basketball shooting game from one MonoBehaviour.
 * Each frame Update raycasts mouse clicks onto colliders that carry ButtonsId and acts on their id
 * or Mode: menu animations, difficulty, challenge choice, purchase dialogs and match start.
 * Starting a match sets one of gameStarted, twoPlayers, waveSoloRepeat, middleSoloGame or
 * finalGame. Update then calls PtsSolo once to spawn the court, crowds and in-game camera, follows
 * shot count and timer from Hud, stores results through SaveDataInGame and tears the round down
 * with Destroyer. Coins and purchase flags persist through PreviewLabs.PlayerPrefs, and sounds
 * play through a pool of AudioSources on the menu camera.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ButtonManipulator : MonoBehaviour {


	/// <summary>
	/// Only receives the out result of Physics.Raycast in Update; nothing reads it between frames.
	/// </summary>
	private RaycastHit hit;

	public string mode;
	public string diff;
	/// <summary>
	/// Key of the chosen challenge; the match-start button and PtsSolo compare against these exact
	/// strings, while mode is only a label. ResetScore empties it, so no challenge is selected
	/// afterwards.
	/// </summary>
	public string buttonPressedStr;
	public float giveTimeToChangeMenu;
	/// <summary>
	/// Price of the line being bought, set when a buy button (id 10) is clicked and charged when
	/// "yes" is clicked, so it must not change between those two clicks.
	/// </summary>
	public int varCost;
	/// <summary>
	/// Results of the last round; final and wave solo add rounds together in SaveDataInGame, other
	/// modes overwrite. The fields ending in 2 hold player two's results in two-player mode.
	/// </summary>
	public int scoreSaved;
	public int perfectsSaved;
	public int timerSaved;
	public int scoreSaved2;
	public int perfectsSaved2;
	public int timerSaved2;
	/// <summary>
	/// Counts finished rounds of a multi-round mode; Destroyer ends two-player and wave solo at 2
	/// and the final at 5. The score-screen button resets it to 0.
	/// </summary>
	public int waves;

	/// <summary>
	/// Wrapped into 0..3 in Update before it indexes optionList, so optionList needs at least four
	/// textures.
	/// </summary>
	private int optionIndex;
	/// <summary>
	/// Coins are read in Awake but Coins is only fetched in Start, so the value waits here until
	/// Start copies it over.
	/// </summary>
	private int loadedCoins;
	/// <summary>
	/// Prices by idLineToPay 2 to 7: 50, 125, 300, 900, 1500 and 5000 coins.
	/// </summary>
	private int lineTwo = 50;
	private int lineThree = 125;
	private int lineFour = 300;
	private int lineFive = 900;
	private int lineSix = 1500;
	private int lineSeven = 5000;

	/// <summary>
	/// Target score of the chosen challenge; versus and final buttons do not set it, so it keeps
	/// the previous challenge's value.
	/// </summary>
	public int objectivePts;
	/// <summary>
	/// Random asset index for the middle crowd, 4 or 5; hoop2CrowdDecision is 6 or 7 (Random.Range
	/// excludes its upper bound).
	/// </summary>
	private int middleCrowdDecision;
	private int hoop2CrowdDecision;
	/// <summary>
	/// 0 or 1: which hoop side the round is played on, selecting listPos1 or listPos2 and
	/// colliderHoop1 or colliderHoop2. randomStartCorner picks which end of that camera path the
	/// walk starts from.
	/// </summary>
	public int randomStartPos;
	public int randomStartCorner;
	private int counterShots;
	private int hoopMtlRandom;
	private int courtMtlRandom;
	/// <summary>
	/// Set by PtsSolo for side-based modes to run the camera walk and end-of-round check in Update;
	/// update2 does the same for middle solo.
	/// </summary>
	private bool update;

	/// <summary>
	/// Shared wait counter in seconds; each phase waits while it is at most 3, so a round shows its
	/// score about three seconds before saving and about three more before teardown.
	/// </summary>
	public float timeToSeeScore;
	public bool finalGame;
	private bool consistFinal;

	/// <summary>
	/// Purchase flags, persisted by SaveGame and set by DestroyBlock from the Mode string of the
	/// bought button.
	/// </summary>
	public bool buyButton1;
	public bool buyButton2;
	public bool buyButton3;
	public bool buyButton4;
	public bool buyButton5;
	public bool buyButton6;
	public bool buyButton7;
	public bool buyButton8;
	public bool buyButton9;
	public bool buyButton10;
	public bool buyButton11;
	public bool buyButton12;
	public bool buyButton13;
	public bool buyButton14;
	public bool buyButton15;
	public bool buyButton16;
	/// <summary>
	/// Gates all click handling; HideMenu clears it every frame while a match runs and UnHideMenu
	/// sets it again.
	/// </summary>
	public bool allowUsingMenu;
	public bool showAreYouSure;
	public bool NotEnough;
	public bool yes;
	/// <summary>
	/// Menu-side selection flags set by the challenge buttons, one true at a time; Destroyer and
	/// DestroyerP1 clear them all.
	/// </summary>
	public bool pts;
	public bool vs;
	public bool waveSolo;
	public bool middleSolo;
	public bool final;
	/// <summary>
	/// With twoPlayers, waveSoloRepeat, middleSoloGame and finalGame this forms the running-match
	/// state; any of them true hides the menu and triggers PtsSolo in Update.
	/// </summary>
	public bool gameStarted;
	/// <summary>
	/// Set once a round's results are saved; starts the teardown countdown in Update and stops the
	/// end-of-round check from running again.
	/// </summary>
	public bool permitDestroy;
	public bool stopTime;
	public bool player2Playing;
	public bool consistP2;
	public bool waveSoloRepeat;
	public bool consistWaveSolo;
	public bool vsGame;
	public bool middleSoloGame;
	/// <summary>
	/// Middle solo only: marks that the round already switched hoops after 12 shots, so the 25-shot
	/// end check applies.
	/// </summary>
	public bool middlePassFromHoop;
	public bool update2;
	public bool twoPlayers;
	/// <summary>
	/// Keeps PtsSolo to one call per round; Destroyer and DestroyerP1 clear it so the next frame
	/// can spawn a new round if the mode flag survived.
	/// </summary>
	private bool once;
	private bool enableDisableSound;
	/// <summary>
	/// Limits accumulation in SaveDataInGame to one add per round; PtsSolo clears it at the start
	/// of each round.
	/// </summary>
	private bool oncePlusScore;

	public GameObject modeChangeWall;
	private ModeChange modeChangeScript;
	public GameObject cameraInMenu;
	public Hud hudScript;
	public GameObject cameraInGame;
	/// <summary>
	/// Per-round instances; most are also added to provisionalGo so teardown can find them.
	/// </summary>
	private GameObject provisionalMiddleCrowd;
	private GameObject provisionalCamera;
	private GameObject provisionalHoopCrowd;
	private GameObject provisionalTable;
	private GameObject provisionalHoopCrowd2;

	/// <summary>
	/// courtMaterials and courtMaterials2 are indexed 0..2 and hoopMaterials 0..1 by PtsSolo's
	/// random picks, so each needs at least that many entries.
	/// </summary>
	public List<Material> courtMaterials = new List<Material>();
	public List<Material> courtMaterials2 = new List<Material>();
	public List<Material> hoopMaterials = new List<Material>();
	/// <summary>
	/// Indexed by position in PtsSolo: 0 and 1 take the hoop material, 2 and 3 the court materials,
	/// 4-5 middle crowds, 6-7 crowds for hoop two, 8 crowd for hoop one, 9 and 10 tables, 11 and 12
	/// table positions.
	/// </summary>
	public List<GameObject> assets = new List<GameObject>();
	/// <summary>
	/// Toggled pairwise by index while looping over the count of one list, so both lists need the
	/// same length.
	/// </summary>
	public List<Collider> colliderHoop1 = new List<Collider>();
	public List<Collider> colliderHoop2 = new List<Collider>();
	/// <summary>
	/// Index 0 is the middle crowd spot, 1 the hoop-two side and 2 the hoop-one side.
	/// </summary>
	public List<Transform> crowdPositions = new List<Transform>();
	/// <summary>
	/// ButtonsId under the latest click; prevButtonPressed keeps the buy button across the
	/// confirmation click so DestroyBlock knows what was bought.
	/// </summary>
	public ButtonsId buttonPressed;
	public ButtonsId prevButtonPressed;
	public GameObject coinsGo;
	public GameObject easyGo;
	public GameObject normalGo;
	public GameObject proGo;
	public GameObject scene;
	public ButtonsId easyScript;
	public ButtonsId normalScript;
	public ButtonsId proScript;
	public Coins coinsScript;
	public GameObject entireMenu;
	public GameObject areYouSure;
	public GameObject areYouSureExit;
	public GameObject notEnought;
	public GameObject noNotEnought;
	public GameObject yesButton;
	public GameObject noButton;
	public GameObject yesButtonExit;
	public GameObject noButtonExit;
	public GameObject twoPLayersGO;
	public GameObject fireworks;
	private Firework fireworkScript;
	private GameObject provisorioBlock;
	public GameObject scoreGO;
	private ScoreManipulator scoreScript;
	public GameObject posVs2;
	public GameObject posVs1;
	private GameObject provisionalVs;
	public GameObject rivalVs;
	public GameObject optionWall;
	public List<Texture2D> optionList;
	/// <summary>
	/// Camera stops per hoop side; 0..4 are the walk along the shooting line and listPos1[5] is the
	/// middle solo spot.
	/// </summary>
	public List<Transform> listPos1;
	public List<Transform> listPos2;
	/// <summary>
	/// Everything spawned for the current round that teardown must destroy; the rival in
	/// provisionalVs is handled separately.
	/// </summary>
	public List<GameObject> provisionalGo;
	public GUISkin skin1;
	/// <summary>
	/// Shared material whose texture is swapped to the current rival before rivalVs is
	/// instantiated.
	/// </summary>
	public Material rivelMtl;
	public Texture2D markTxt;
	public Texture2D emmaTxt;
	public Texture2D johnnyTxt;
	public Texture2D lennyTxt;
	public Texture2D nickTxt;
	public Texture2D michaelTxt;

	public Texture2D enableSoundInGame;
	public Texture2D disableSoundInGame;
	/// <summary>
	/// Toggled by the OnGUI button; Update applies it only while no match runs.
	/// </summary>
	public bool muteSound;

	// sounds organized by channel
	public int channelCount;
	private IList<AudioSource> _channels;

	// assign each clip manually
	public AudioClip[] clips;
	/*
	0 - <-
	1 - ->
	2 - pop
	3 - error
	4 - background
	*/





	private void Awake() {
		// Runs in Awake so saved purchase flags are set before Start methods run; coins are staged
		// in loadedCoins.
		LoadGame();
	}



	/// <summary>
	/// Resets match and dialog state, caches components, builds the sound channels and starts
	/// background music. Channels must exist before PlaySound, and coinsScript must be fetched
	/// before loadedCoins is applied.
	/// </summary>
	private void Start () {

		fireworkScript = fireworks.GetComponent<Firework>();

		consistP2 = false;
		pts = false; vs = false; waveSolo = false; middleSolo = false; final = false; waves = 0;
		Hide();
		HideExit();
		HideEnough();
		waveSoloRepeat = false;
		consistWaveSolo = false;
		gameStarted = false;
		twoPlayers = false;
		middleSoloGame = false;
		player2Playing = false;
		consistP2 = false;

		// The channels below attach to this camera, so menu sound lives on the menu camera object.
		cameraInMenu = Camera.mainCamera.gameObject;


		//Sounds
		_channels = new List<AudioSource>();
		// add the channels
		for (var i = 0; i < channelCount; i++) {
			_channels.Add(cameraInMenu.AddComponent<AudioSource>());
		}
		modeChangeScript = modeChangeWall.GetComponent<ModeChange>();
		coinsScript = coinsGo.GetComponent<Coins>();
		easyScript = easyGo.GetComponent<ButtonsId>();
		normalScript = normalGo.GetComponent<ButtonsId>();
		proScript = proGo.GetComponent<ButtonsId>();
		scoreScript = scoreGO.GetComponent<ScoreManipulator>();

		diff = "easy";

		optionIndex = 0;
		// Shows the first option texture right away instead of waiting for the first Update.
		optionWall.renderer.material.mainTexture = optionList[optionIndex];
		ResetScore();
		coinsScript.coins = loadedCoins;
		channelCount = 3;
		// Clip 4 looped at half volume; per the clip list above it is the background track and it
		// keeps one channel busy for good.
		PlaySound(4, true, 0.5f);

		update = false;
		update2 = false;


	}


	/// <summary>
	/// Each frame: apply menu visibility and mute, wrap the option index, handle a click, then
	/// drive the running match (spawn, middle-solo progress, side-play progress and end, teardown
	/// countdown).
	/// </summary>
	private void Update() {

		// During any match the menu is hidden and all channels muted; otherwise the mute setting
		// and the menu are reapplied every frame.
		if (gameStarted || twoPlayers || waveSoloRepeat || middleSoloGame || finalGame) {
			DisableSound();
			HideMenu();
		} else {
			if (muteSound) { 
				DisableSound();
			} else {
				EnableSound();
			}
			UnHideMenu();
		}

		// Wraps the carousel both ways: 3 + 1 = 4 becomes 0 and 0 - 1 = -1 becomes 3, before the
		// texture lookup uses it.
		if (optionIndex > 3) {
			optionIndex = 0;
		}
		if (optionIndex < 0) {
			optionIndex = 3;
		}
		optionWall.renderer.material.mainTexture = optionList[optionIndex];

		if (Input.GetMouseButtonDown(0) && allowUsingMenu) {

			var ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);

			// Only colliders with a ButtonsId count; clicks on anything else do nothing.
			if (Physics.Raycast(ray, out hit) && hit.collider.GetComponent<ButtonsId>() != null) {
				if (hit.collider.gameObject != null) {
					buttonPressed = hit.collider.gameObject.GetComponent<ButtonsId>();
				}
				// Every check below is its own if; a single click can satisfy one id check and one
				// Mode check when a button carries both.
				if (buttonPressed.id == -20) {
					PlaySound(0, false, 1f);
					optionIndex += 1;
				}

				if (buttonPressed.id == -21) {
					PlaySound(0, false, 1f);
					optionIndex -= 1;
				}

				if (buttonPressed.id == 1) {
					entireMenu.animation.Play("@MenuToChallenges");
					PlaySound(0, false, 1f);
				}
				if (buttonPressed.id == 2) {
					entireMenu.animation.Play("@MenuToOptions");
					PlaySound(0, false, 1f);
				}
				if (buttonPressed.id == 3) {
					entireMenu.animation.Play("@MenuToCredits");
					PlaySound(0, false, 1f);
				}
				if (buttonPressed.id == 4) {
					Application.OpenURL("https://www.facebook.com/SuperBasket3D");
					PlaySound(1, false, 1f);
				}
				if (buttonPressed.id == 100) {
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.GalbeTor.SuperBasket3DPRO#?t=W251bGwsMSwxLDIxMiwiY29tLk1HRGV2ZWxvcG1lbnRzLlN1cGVyQmFza2V0M0RQUk8iXQ..");
				}
				if (buttonPressed.id == -13) {
					Application.OpenURL("https://twitter.com/#!/MG_Developments");
					PlaySound(1, false, 1f);
				}
				// Opens the exit confirmation; its yes and no buttons are matched through Mode
				// further down.
				if (buttonPressed.id == -14) {
					UnhideExit();
					PlaySound(1, false, 1f);

				}
				if (buttonPressed.id == -4) {
					entireMenu.animation.Play("@ChallengesToMenu");
					PlaySound(0, false, 1f);
				}
				if (buttonPressed.id == -5) {
					entireMenu.animation.Play("@CreditsToMenu");
					PlaySound(0, false, 1f);
				}
				if (buttonPressed.id == -6) {
					entireMenu.animation.Play("@OptionsToMenu");
					PlaySound(0, false, 1f);

				}
				if (buttonPressed.id == -7) {
					entireMenu.animation.Play("@AwardsToMenu");

				}
				if (buttonPressed.id == -8) {
					entireMenu.animation.Play("@ModeToChallenges");
					PlaySound(0, false, 1f);

				}
				// The three difficulty buttons act as radio buttons: exactly one onOff is true,
				// and diff records the choice.
				if (buttonPressed.id == -1) {
					easyScript.onOff = true;
					normalScript.onOff = false;
					proScript.onOff = false;
					diff = "easy";
					PlaySound(1, false, 1f);

				}
				if (buttonPressed.id == -2) {
					easyScript.onOff = false;
					normalScript.onOff = true;
					proScript.onOff = false;
					diff = "normal";
					PlaySound(1, false, 1f);
				}
				if (buttonPressed.id == -3) {
					easyScript.onOff = false;
					normalScript.onOff = false;
					proScript.onOff = true;
					diff = "pro";
					PlaySound(1, false, 1f);

				}
				// Buy button: idLineToPay picks the price. For example, with 100 coins on a line-3
				// item (125), 100 < 125 plays the error sound and shows the not-enough dialog;
				// with 200 coins the confirmation opens. Other idLineToPay values open nothing but
				// still replace prevButtonPressed.
				if (buttonPressed.id == 10) {
					prevButtonPressed = buttonPressed;

					if (prevButtonPressed.idLineToPay == 2) {
						varCost = lineTwo;
						if (coinsScript.coins < varCost) {
							PlaySound(3, false, 1f);
							UnhideEnough();
						} else {
							PlaySound(1, false, 1f);
							AreYouSure(lineTwo);

						}
					}
					if (prevButtonPressed.idLineToPay == 3) {
						varCost = lineThree;
						if (coinsScript.coins < varCost) {
							PlaySound(3, false, 1f);
							UnhideEnough();
						} else {
							PlaySound(1, false, 1f);
							AreYouSure(lineThree);

						}
					}
					if (prevButtonPressed.idLineToPay == 4) {
						varCost = lineFour;
						if (coinsScript.coins < varCost) {
							PlaySound(3, false, 1f);
							UnhideEnough();
						} else {
							PlaySound(1, false, 1f);
							AreYouSure(lineFour);

						}
					}
					if (prevButtonPressed.idLineToPay == 5) {
						varCost = lineFive;
						if (coinsScript.coins < varCost) {
							PlaySound(3, false, 1f);
							UnhideEnough();
						} else {
							PlaySound(1, false, 1f);
							AreYouSure(lineFive);

						}
					}
					if (prevButtonPressed.idLineToPay == 6) {
						varCost = lineSix;
						if (coinsScript.coins < varCost) {
							PlaySound(3, false, 1f);
							UnhideEnough();
						} else {
							PlaySound(1, false, 1f);
							AreYouSure(lineSix);

						}
					}
					if (prevButtonPressed.idLineToPay == 7) {
						varCost = lineSeven;
						if (coinsScript.coins < varCost) {
							PlaySound(3, false, 1f);
							UnhideEnough();
						} else {
							PlaySound(1, false, 1f);
							AreYouSure(lineSeven);

						}
					}


				}

				// Confirmed purchase: charges the varCost and prevButtonPressed stored by the last
				// buy click, then DestroyBlock records and saves it.
				if (buttonPressed.Mode == "yes") {
					yes = true;
					coinsScript.UseCoins(varCost);
					DestroyBlock();
					PlaySound(2, false, 1f);
				}
				if (buttonPressed.Mode == "no") {
					PlaySound(1, false, 1f);
					Hide();

				}
				// Confirmed exit ends the process.
				if (buttonPressed.Mode == "yesExit") {
					AreYouSureExit();
					PlaySound(1, false, 1f);

				}
				if (buttonPressed.Mode == "noExit") {
					HideExit();
					PlaySound(1, false, 1f);

				}
				if (buttonPressed.Mode == "itsOk") {
					HideEnough();
					PlaySound(1, false, 1f);
				}


				// Each challenge button sets its menu flag exclusively, resets ModeChange.i to 0,
				// and stores a label, the key used at match start and a target score.
				if (buttonPressed.id == 30) {  // pts min 10
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true; vs = false; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 10";
					buttonPressedStr = "30pts1";
					objectivePts = 10;
				}
				if (buttonPressed.id == 31) { // pts min 15
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true; vs = false; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 15";
					buttonPressedStr = "30pts2";
					objectivePts = 15;
				}
				if (buttonPressed.id == 32) { // versus 1
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = true; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus1";

				}
				if (buttonPressed.id == 33) { // versus 2
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = true; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus2";

				}
				if (buttonPressed.id == 34) { // wave solo min 35
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = false; waveSolo = true; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "wave min 35";
					buttonPressedStr = "waveSolo2";
					objectivePts = 35;
				}
				if (buttonPressed.id == 35) { // pts min 20
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true; vs = false; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 20";
					buttonPressedStr = "30pts3";
					objectivePts = 20;
				}
				if (buttonPressed.id == 36) { // wave solo min 30
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");

					pts = false; vs = false; waveSolo = true; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "wave min 30";
					buttonPressedStr = "waveSolo";
					objectivePts = 30;
				}
				if (buttonPressed.id == 37) { // middle solo min 25
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");

					pts = false; vs = false; waveSolo = false; middleSolo = true; final = false;
					modeChangeScript.i = 0;
					mode = "middle min 25";
					buttonPressedStr = "middleSolo2";
					objectivePts = 25;
				}
				if (buttonPressed.id == 38) { // middle solo min 15
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");

					pts = false; vs = false; waveSolo = false; middleSolo = true; final = false;
					modeChangeScript.i = 0;
					mode = "middle min 15";
					buttonPressedStr = "middleSolo";
					objectivePts = 15;
				}
				if (buttonPressed.id == 39) { // middle solo min 20
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");

					pts = false; vs = false; waveSolo = false; middleSolo = true; final = false;
					modeChangeScript.i = 0;
					mode = "middle min 20";
					buttonPressedStr = "middleSolo3";
					objectivePts = 20;
				}
				if (buttonPressed.id == 40) { // wave solo min 40
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = false; waveSolo = true; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "wave min 40";
					buttonPressedStr = "waveSolo3";
					objectivePts = 40;
				}
				if (buttonPressed.id == 41) { // pts min 25
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true; vs = false; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 25";
					buttonPressedStr = "30pts4";
					objectivePts = 25;
				}
				if (buttonPressed.id == 42) { // wave solo min 50
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = false; waveSolo = true; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "wave min 50";
					buttonPressedStr = "waveSolo4";
					objectivePts = 50;
				}
				if (buttonPressed.id == 43) { // versus 3
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = true; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus3";
				}
				if (buttonPressed.id == 44) { // versus 4
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = true; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus4";
				}
				if (buttonPressed.id == 45) { // versus 5
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = true; waveSolo = false; middleSolo = false; final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus5";
				}
				if (buttonPressed.id == 46) { // final
					PlaySound(0, false, 1f);
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false; vs = false; waveSolo = false; middleSolo = false; final = true;
					modeChangeScript.i = 0;
					mode = "Final";
					buttonPressedStr = "final";
				}

				// Match start: turns off the menu camera and listener and maps the stored key to
				// one match flag. Because the flag is set in this same Update, the spawn check
				// further down calls PtsSolo on this frame.
				if (buttonPressed.id == -9) {

					cameraInMenu.GetComponent<Camera>().enabled = false;
					cameraInMenu.GetComponent<AudioListener>().enabled = false;
					DisableSound();
					if (buttonPressedStr == "middleSolo" || buttonPressedStr == "middleSolo2" || buttonPressedStr == "middleSolo3") {
						middleSoloGame = true;
						waveSoloRepeat = false;
						consistWaveSolo = false;
						gameStarted = false;
						twoPlayers = false;
						consistP2 = false;
					}
					if (buttonPressedStr == "waveSolo" || buttonPressedStr == "waveSolo2"
						|| buttonPressedStr == "waveSolo3" || buttonPressedStr == "waveSolo4") {
						waveSoloRepeat = true;
						gameStarted = false;
						twoPlayers = false;
						consistP2 = false;
						middleSoloGame = false;
					}
					// Versus keys are covered by the vs flag and run as a gameStarted match.
					if (buttonPressedStr == "30pts1" || buttonPressedStr == "30pts2"
						|| buttonPressedStr == "30pts3" || buttonPressedStr == "30pts4" || vs) {
						middleSoloGame = false;
						gameStarted = true;
						waveSoloRepeat = false;
						consistWaveSolo = false;
						twoPlayers = false;
						consistP2 = false;

					}
					if (buttonPressedStr == "final") {
						finalGame = true;
						middleSoloGame = false;
						gameStarted = false;
						waveSoloRepeat = false;
						consistWaveSolo = false;
						twoPlayers = false;
						consistP2 = false;
					}

					entireMenu.animation.Play("@ModeToScore");
				}
				// Leaves the score screen: credits the coins ScoreManipulator computed, resets
				// firework and pass/fail state, clears results and waves, then saves so the new
				// coin total persists.
				if (buttonPressed.id == -10) {
					PlaySound(0, false, 1f);
					coinsScript.EarnCoins(scoreScript.coinsEarned);
					fireworkScript.once = false;
					fireworkScript.timer = 0f;
					fireworkScript.scoreScript.passed = false;
					fireworkScript.scoreScript.notPassed = false;
					consistP2 = false;
					stopTime = false;
					ResetScore();
					waves = 0;
					entireMenu.animation.Play("@ScoreToChallenges");
					SaveGame();

				}
				// Runs on clicks only: while a versus key is chosen the two-player button is shown
				// and clickable, and any other key hides it.
				if (buttonPressedStr == "versus1" || buttonPressedStr == "versus2"
					|| buttonPressedStr == "versus3" || buttonPressedStr == "versus4"
					|| buttonPressedStr == "versus5") {
					twoPLayersGO.renderer.enabled = true;
					twoPLayersGO.collider.enabled = true;
					// Two-player start clears the menu flags but sets twoPlayers, which PtsSolo
					// also treats as a rival match.
					if (buttonPressed.id == -11) {
						cameraInMenu.GetComponent<Camera>().enabled = false;
						cameraInMenu.GetComponent<AudioListener>().enabled = false;
						DisableSound();
						entireMenu.animation.Play("@ModeToScore");
						pts = false; vs = false; waveSolo = false; middleSolo = false; final = false;
						twoPlayers = true;
						consistP2 = true;
						player2Playing = false;
						gameStarted = false;
					}
				} else {
					twoPLayersGO.renderer.enabled = false;
					twoPLayersGO.collider.enabled = false;

				}
			}
		}

		// PtsSolo replaces hudScript with the Hud of the new in-game camera, so the 60-second
		// timer must be set after it, not before.
		if (gameStarted || twoPlayers || waveSoloRepeat || middleSoloGame || finalGame) {
			if (!once) {
				PtsSolo();
				hudScript.timerGame = 60;
				once = true;
			}
		}
		// Middle solo: when the timer drops below 1 the round ends. Otherwise, starting on side 0,
		// shots 0-11 count on that side, at 12 randomStartPos flips to 1 once, and at 25 shots the
		// round waits three seconds, saves and starts teardown.
		if (update2) {
			if (hudScript.timerGame < 1) {
				stopTime = true;
				if (timeToSeeScore <= 3) {
					timeToSeeScore += Time.deltaTime;
				} else {
					SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
					timeToSeeScore = 0;
					permitDestroy = true;
					middlePassFromHoop = false;
					update2 = false;
				}
			} else {
				if (randomStartPos == 0) {
					if (!middlePassFromHoop) {
						if (hudScript.counterShot >= 12) {
							randomStartPos = 1;
							middlePassFromHoop = true;
						}
					} else {
						if (hudScript.counterShot >= 25) {
							stopTime = true;
							if (timeToSeeScore <= 3) {
								timeToSeeScore += Time.deltaTime;
							} else {
								SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
								timeToSeeScore = 0;
								permitDestroy = true;
								middlePassFromHoop = false;
								update2 = false;
							}
						}
					}
				} else if (randomStartPos == 1) {
					if (!middlePassFromHoop) {
						if (hudScript.counterShot >= 12) {
							randomStartPos = 0;
							middlePassFromHoop = true;
						}
					} else {
						if (hudScript.counterShot >= 25) {
							stopTime = true;
							if (timeToSeeScore <= 3) {
								timeToSeeScore += Time.deltaTime;
							} else {
								SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
								timeToSeeScore = 0;
								permitDestroy = true;
								middlePassFromHoop = false;
								update2 = false;
							}
						}
					}
				}
			}

		}
		// Side play: only the active hoop's colliders are enabled, and the camera moves one stop
		// per five shots. With corner 0, shots 5-9 use stop 1, 10-14 stop 2, 15-19 stop 3 and
		// 20-25 stop 4; at a shared boundary such as 10 the later check wins. Corner 1 walks from
		// stop 4 down to 0.
		if (update && !permitDestroy) {
			if (randomStartPos == 0) {
				for (int i = 0; i < colliderHoop2.Count; i++) {
					colliderHoop2[i].gameObject.collider.enabled = false;
					colliderHoop1[i].gameObject.collider.enabled = true;
				}
				if (randomStartCorner == 0) {
					if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
						provisionalCamera.transform.position = listPos1[1].position;
					}
					if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
						provisionalCamera.transform.position = listPos1[2].position;
					}
					if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
						provisionalCamera.transform.position = listPos1[3].position;
					}
					if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
						provisionalCamera.transform.position = listPos1[4].position;

					}
				}
				if (randomStartCorner == 1) {
					if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
						provisionalCamera.transform.position = listPos1[3].position;
					}
					if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
						provisionalCamera.transform.position = listPos1[2].position;
					}
					if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
						provisionalCamera.transform.position = listPos1[1].position;
					}
					if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
						provisionalCamera.transform.position = listPos1[0].position;

					}
				}
			}

			if (randomStartPos == 1) {
				for (int i = 0; i < colliderHoop1.Count; i++) {
					colliderHoop1[i].gameObject.collider.enabled = false;
					colliderHoop2[i].gameObject.collider.enabled = true;
				}
				if (randomStartCorner == 0) {
					if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
						provisionalCamera.transform.position = listPos2[1].position;
					}
					if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
						provisionalCamera.transform.position = listPos2[2].position;
					}
					if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
						provisionalCamera.transform.position = listPos2[3].position;
					}
					if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
						provisionalCamera.transform.position = listPos2[4].position;
					}
				}
				if (randomStartCorner == 1) {
					if (hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
						provisionalCamera.transform.position = listPos2[3].position;
					}
					if (hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
						provisionalCamera.transform.position = listPos2[2].position;
					}
					if (hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
						provisionalCamera.transform.position = listPos2[1].position;
					}
					if (hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
						provisionalCamera.transform.position = listPos2[0].position;
					}
				}
			}



			// Ends the round at 25 shots or when the timer drops below 1: time stops, and after
			// about three seconds results are saved and teardown starts. Setting permitDestroy
			// keeps this block from running again.
			if (hudScript.counterShot >= 25 || hudScript.timerGame < 1) {
				stopTime = true;
				if (finalGame) {
					if (timeToSeeScore <= 3) {
						timeToSeeScore += Time.deltaTime;
					} else {
						SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
						timeToSeeScore = 0;
						permitDestroy = true;
					}
				}
				if (gameStarted) {
					if (timeToSeeScore <= 3) {
						timeToSeeScore += Time.deltaTime;
					} else {
						SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
						timeToSeeScore = 0;
						permitDestroy = true;
					}
				}
				// In two-player mode, round 0 belongs to player one and goes through
				// SaveDataInGame; round 1 is player two and fills the fields ending in 2.
				if (twoPlayers) {
					if (timeToSeeScore <= 3) {
						timeToSeeScore += Time.deltaTime;
					} else {
						if (waves == 0) {
							// save data player p1
							SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
							timeToSeeScore = 0;
							permitDestroy = true;
						}
						if (waves == 1) {
							// save data player p2
							scoreSaved2 = hudScript.score; timerSaved2 = hudScript.timerGameInt; perfectsSaved2 = hudScript.reservePrefectsAcumulated;
							timeToSeeScore = 0;
							permitDestroy = true;

						}
					}

				}

				if (waveSoloRepeat) {
					if (timeToSeeScore <= 3) {
						timeToSeeScore += Time.deltaTime;
					} else {
						SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
						timeToSeeScore = 0;
						permitDestroy = true;
					}
				}
			}
		}

		// Teardown: tells Hud it is saving, waits about three more seconds, counts the round for
		// multi-round modes and destroys the round. Destroyer clears once, so if the mode flag
		// survives, the next frame spawns the next round. Wave solo example: teardown one gives
		// waves 1 and the mode continues; teardown two gives waves 2, the flag is cleared and the
		// menu returns.
		if (permitDestroy) {
			hudScript.savingScore = true;
			if (timeToSeeScore <= 3) {
				timeToSeeScore += Time.deltaTime;
			} else {
				if (finalGame) {
					waves++;
					if (waves <= 4) {
						Destroyer();

					} else {
						Destroyer();
					}
					permitDestroy = false;
				}
				if (gameStarted) {
					Destroyer();
					permitDestroy = false;
				}
				if (middleSoloGame) {
					Destroyer();
					permitDestroy = false;
				}
				if (waveSoloRepeat) {
					waves++;
					if (waves <= 1) {
						Destroyer();
					} else {
						Destroyer();
					}
					permitDestroy = false;
				} else {
					DestroyerP1();
					permitDestroy = false;
				}
				if (twoPlayers) {
					waves++;
					if (waves <= 1) {
						Destroyer();
					} else {
						Destroyer();
						twoPlayers = false;
					}
				}
			}
		}

	}

	/// <summary>
	/// The dialog helpers switch a dialog's object tree and its button colliders together, so
	/// hidden buttons cannot be hit by the raycast.
	/// </summary>
	private void Hide() {
		areYouSure.SetActiveRecursively(false);
		areYouSure.collider.enabled = false;
		yesButton.collider.enabled = false;
		noButton.collider.enabled = false;
	}
	private void Unhide() {
		areYouSure.SetActiveRecursively(true);
		areYouSure.collider.enabled = true;
		yesButton.collider.enabled = true;
		noButton.collider.enabled = true;
	}

	private void HideEnough() {
		notEnought.SetActiveRecursively(false);
		notEnought.collider.enabled = false;
		noNotEnought.collider.enabled = false;
	}
	private void UnhideEnough() {
		notEnought.SetActiveRecursively(true);
		notEnought.collider.enabled = true;
		noNotEnought.collider.enabled = true;
	}

	private void HideExit() {
		areYouSureExit.SetActiveRecursively(false);
		areYouSureExit.collider.enabled = false;
		yesButtonExit.collider.enabled = false;
		noButtonExit.collider.enabled = false;
	}

	private void UnhideExit() {
		areYouSureExit.SetActiveRecursively(true);
		areYouSureExit.collider.enabled = true;
		yesButtonExit.collider.enabled = true;
		noButtonExit.collider.enabled = true;
	}

	/// <summary>
	/// Checks funds again before opening the purchase confirmation; a price above the current coins
	/// leaves it closed.
	/// </summary>
	private void AreYouSure(int i) {

		if (coinsScript.coins >= i) {
			Unhide();
		}

	}

	/// <summary>
	/// Flushes prefs first because killing the process ends it at once, with no later chance to
	/// write pending values.
	/// </summary>
	private void AreYouSureExit() {
		PreviewLabs.PlayerPrefs.Flush(); // salvando
		System.Diagnostics.Process.GetCurrentProcess().Kill();
	}

	/// <summary>
	/// Turns the confirmed buy button's Mode into its purchase flag, destroys that button object,
	/// closes the dialog and saves. A Mode that matches no flag still destroys the button and
	/// saves.
	/// </summary>
	private void DestroyBlock() {
		if (prevButtonPressed.Mode == "buyButton1") {
			buyButton1 = true;
		}
		if (prevButtonPressed.Mode == "buyButton2") {
			buyButton2 = true;
		}
		if (prevButtonPressed.Mode == "buyButton3") {
			buyButton3 = true;
		}
		if (prevButtonPressed.Mode == "buyButton4") {
			buyButton4 = true;
		}
		if (prevButtonPressed.Mode == "buyButton5") {
			buyButton5 = true;
		}
		if (prevButtonPressed.Mode == "buyButton6") {
			buyButton6 = true;
		}
		if (prevButtonPressed.Mode == "buyButton7") {
			buyButton7 = true;
		}
		if (prevButtonPressed.Mode == "buyButton8") {
			buyButton8 = true;
		}
		if (prevButtonPressed.Mode == "buyButton9") {
			buyButton9 = true;
		}
		if (prevButtonPressed.Mode == "buyButton10") {
			buyButton10 = true;
		}
		if (prevButtonPressed.Mode == "buyButton11") {
			buyButton11 = true;
		}
		if (prevButtonPressed.Mode == "buyButton12") {
			buyButton12 = true;
		}
		if (prevButtonPressed.Mode == "buyButton13") {
			buyButton13 = true;
		}
		if (prevButtonPressed.Mode == "buyButton14") {
			buyButton14 = true;
		}
		if (prevButtonPressed.Mode == "buyButton15") {
			buyButton15 = true;
		}
		if (prevButtonPressed.Mode == "buyButton16") {
			buyButton16 = true;
		}

		Destroy(prevButtonPressed.gameObject);
		Hide();
		yes = false;
		SaveGame();
	}

	/// <summary>
	/// Called every frame during a match: activates the game scene and blocks menu clicks.
	/// </summary>
	public void HideMenu() {
		scene.SetActiveRecursively(true);
		allowUsingMenu = false;
		giveTimeToChangeMenu = 0;
	}

	/// <summary>
	/// Called every frame while no match runs: restores the menu camera, deactivates the game scene
	/// and allows clicks.
	/// </summary>
	public void UnHideMenu() {
		cameraInMenu.GetComponent<Camera>().enabled = true;
		scene.SetActiveRecursively(false);
		allowUsingMenu = true;
	}

	/// <summary>
	/// Spawns one round. Random.Range on ints excludes the upper bound, so side, corner and hoop
	/// material are 0 or 1 and court material is 0..2. Middle solo rolls only the side and keeps
	/// the previous corner.
	/// </summary>
	private void PtsSolo() {
		oncePlusScore = false;
		stopTime = false;
		if (gameStarted || twoPlayers || waveSoloRepeat || finalGame) {
			randomStartPos = UnityEngine.Random.Range(0, 2);
			randomStartCorner = UnityEngine.Random.Range(0, 2);
		}
		if (middleSoloGame) {
			randomStartPos = UnityEngine.Random.Range(0, 2);
		}
		hoopMtlRandom = UnityEngine.Random.Range(0, 2);
		courtMtlRandom = UnityEngine.Random.Range(0, 3);

		middleCrowdDecision = UnityEngine.Random.Range(4, 6);
		hoop2CrowdDecision = UnityEngine.Random.Range(6, 8);

		// These are existing scene objects, so the new materials stay on them after teardown.
		assets[0].renderer.material = hoopMaterials[hoopMtlRandom];
		assets[1].renderer.material = hoopMaterials[hoopMtlRandom];
		assets[2].renderer.material = courtMaterials2[courtMtlRandom];
		assets[3].renderer.material = courtMaterials[courtMtlRandom];

		provisionalMiddleCrowd = (GameObject)Instantiate(assets[middleCrowdDecision]);
		provisionalMiddleCrowd.transform.position = crowdPositions[0].position;
		provisionalGo.Add(provisionalMiddleCrowd);

		// The new camera is added to provisionalGo, then the reference and hudScript are taken
		// from the object found by the CameraInGame tag.
		provisionalCamera = (GameObject)Instantiate(cameraInGame);
		provisionalGo.Add(provisionalCamera);
		provisionalCamera = GameObject.FindWithTag("CameraInGame");
		hudScript = provisionalCamera.GetComponent<Hud>();
		if (gameStarted || twoPlayers || waveSoloRepeat || finalGame) {
			// Side 0: table prefab 9 placed at asset 11, crowd 8 at the hoop-one spot, and the
			// camera at stop 0 or stop 4, which are the two ends of the walk in Update.
			if (randomStartPos == 0) {
				provisionalTable = (GameObject)Instantiate(assets[9]);
				provisionalTable.transform.position = assets[11].transform.position;
				provisionalGo.Add(provisionalTable);

				provisionalHoopCrowd = (GameObject)Instantiate(assets[8]);
				provisionalHoopCrowd.transform.position = crowdPositions[2].position;
				provisionalGo.Add(provisionalHoopCrowd);


				if (randomStartCorner == 0) {
					provisionalCamera.transform.position = listPos1[0].position;
				}
				if (randomStartCorner == 1) {
					provisionalCamera.transform.position = listPos1[4].position;
				}
				// The final uses one fixed rival texture; versus and two-player pick the texture
				// from ModeChange.nameVs, and a name that matches none keeps the previous texture.
				if (buttonPressedStr == "final") {
					rivelMtl.mainTexture = michaelTxt;

					provisionalVs = (GameObject)Instantiate(rivalVs);
					provisionalVs.transform.position = posVs1.transform.position;
				}
				if (vs || twoPlayers) {
					if (modeChangeScript.nameVs == "mark") {
						rivelMtl.mainTexture = markTxt;
					}
					if (modeChangeScript.nameVs == "emma") {
						rivelMtl.mainTexture = emmaTxt;
					}
					if (modeChangeScript.nameVs == "johnny") {
						rivelMtl.mainTexture = johnnyTxt;
					}
					if (modeChangeScript.nameVs == "nick") {
						rivelMtl.mainTexture = nickTxt;
					}
					if (modeChangeScript.nameVs == "lenny") {
						rivelMtl.mainTexture = lennyTxt;
					}

					rivalVs.renderer.material = rivelMtl;
					provisionalVs = (GameObject)Instantiate(rivalVs);
					provisionalVs.transform.position = posVs1.transform.position;
				}


			}
			// Side 1 mirrors side 0 with table 10 at asset 12, the randomly chosen crowd for hoop
			// two and the listPos2 stops.
			if (randomStartPos == 1) {
				provisionalTable = (GameObject)Instantiate(assets[10]);
				provisionalTable.transform.position = assets[12].transform.position;
				provisionalGo.Add(provisionalTable);

				provisionalHoopCrowd = (GameObject)Instantiate(assets[hoop2CrowdDecision]);
				provisionalHoopCrowd.transform.position = crowdPositions[1].position;
				provisionalGo.Add(provisionalHoopCrowd);

				if (randomStartCorner == 0) {
					provisionalCamera.transform.position = listPos2[0].position;
				}
				if (randomStartCorner == 1) {
					provisionalCamera.transform.position = listPos2[4].position;
				}
				if (buttonPressedStr == "final") {
					rivelMtl.mainTexture = michaelTxt;

					provisionalVs = (GameObject)Instantiate(rivalVs);
					provisionalVs.transform.position = posVs2.transform.position;
				}
				if (vs || twoPlayers) {
					if (modeChangeScript.nameVs == "mark") {
						rivelMtl.mainTexture = markTxt;
					}
					if (modeChangeScript.nameVs == "emma") {
						rivelMtl.mainTexture = emmaTxt;
					}
					if (modeChangeScript.nameVs == "johnny") {
						rivelMtl.mainTexture = johnnyTxt;
					}
					if (modeChangeScript.nameVs == "nick") {
						rivelMtl.mainTexture = nickTxt;
					}
					if (modeChangeScript.nameVs == "lenny") {
						rivelMtl.mainTexture = lennyTxt;
					}

					rivalVs.renderer.material = rivelMtl;
					provisionalVs = (GameObject)Instantiate(rivalVs);
					provisionalVs.transform.position = posVs2.transform.position;
				}

			}
		}
		// Middle solo spawns crowds at both hoops, puts the camera at the middle spot and hands
		// progress to the update2 block.
		if (middleSoloGame) {

			provisionalHoopCrowd = (GameObject)Instantiate(assets[8]);
			provisionalHoopCrowd.transform.position = crowdPositions[2].position;
			provisionalGo.Add(provisionalHoopCrowd);

			provisionalHoopCrowd2 = (GameObject)Instantiate(assets[hoop2CrowdDecision]);
			provisionalHoopCrowd2.transform.position = crowdPositions[1].position;
			provisionalGo.Add(provisionalHoopCrowd2);

			provisionalCamera.transform.position = listPos1[5].position;
			update2 = true;
		}
		// Only side-based modes start the camera walk and 25-shot end check.
		if (gameStarted || twoPlayers || waveSoloRepeat || finalGame) {
			update = true;
		}
	}

	/// <summary>
	/// Destroys and forgets the round's spawned objects and resets per-round state. Multi-round
	/// modes end only at their count (two-player and wave solo at 2 rounds, final at 5), while
	/// points and middle solo end after one. Ending a mode re-enables the menu listener, and Update
	/// shows the menu on the next frame.
	/// </summary>
	private void Destroyer() {
		if (provisionalGo != null) {
			for (int i = 0; i < provisionalGo.Count; i++) {
				Destroy(provisionalGo[i].gameObject);


			}
			provisionalGo.Clear();
		}
		if (vs) {
			if (rivalVs != null) {
				Destroy(provisionalVs.gameObject);
			}
		}
		once = false;
		update = false;
		update2 = false;
		timeToSeeScore = 0;

		if (middleSoloGame) {
			middleSoloGame = false;
			middleSolo = false;
			cameraInMenu.GetComponent<AudioListener>().enabled = true;
		}
		if (gameStarted) {
			gameStarted = false;
			cameraInMenu.GetComponent<AudioListener>().enabled = true;
		}
		if (twoPlayers) {
			if (waves >= 2) {
				twoPlayers = false;
				cameraInMenu.GetComponent<AudioListener>().enabled = true;
			}
		}
		if (finalGame) {
			if (waves >= 5) {
				finalGame = false;
				cameraInMenu.GetComponent<AudioListener>().enabled = true;
			}
		}
		if (waveSoloRepeat) {
			if (waves >= 2) {
				waveSoloRepeat = false;
				cameraInMenu.GetComponent<AudioListener>().enabled = true;
			}
		}

		pts = false; vs = false; waveSolo = false; middleSolo = false; final = false;
	}

	/// <summary>
	/// Destroys the round's objects and rival and resets per-round state, but leaves the match
	/// flags and waves as they are.
	/// </summary>
	private void DestroyerP1() {
		if (provisionalGo != null) {
			for (int i = 0; i < provisionalGo.Count; i++) {
				Destroy(provisionalGo[i].gameObject);

				if (i == provisionalGo.Count) {
					PtsSolo();
				}
			}
		}
		if (provisionalVs != null) {
			Destroy(provisionalVs.gameObject);
		}
		if (waveSoloRepeat) {
			consistWaveSolo = false;
		}
		once = false;
		update = false;
		timeToSeeScore = 0;
		pts = false; vs = false; waveSolo = false; middleSolo = false; final = false;
	}

	/// <summary>
	/// Final and wave solo add each round's numbers, for example scores 12 then 9 give 21; other
	/// modes keep only the latest round.
	/// </summary>
	public void SaveDataInGame(int score, int timer, int perfects) {
		if (finalGame || waveSoloRepeat) {
			if (!oncePlusScore) {
				scoreSaved += score;
				timerSaved += timer;
				perfectsSaved += perfects;
				oncePlusScore = true;
			}
		} else {
			scoreSaved = score;
			timerSaved = timer;
			perfectsSaved = perfects;
		}
	}

	/// <summary>
	/// Also empties buttonPressedStr, so the next click hides the two-player button until a versus
	/// challenge is chosen again.
	/// </summary>
	public void ResetScore() {

		scoreSaved = 0;
		buttonPressedStr = string.Empty;
		timerSaved = 0;
		perfectsSaved = 0;
		scoreSaved2 = 0;
		timerSaved2 = 0;
		perfectsSaved2 = 0;

	}

	/// <summary>
	/// Writes the coin total and all sixteen purchase flags; LoadGame reads the same keys, so names
	/// must stay in step.
	/// </summary>
	private void SaveGame() {

		PreviewLabs.PlayerPrefs.SetInt("coins", coinsScript.coins);
		PreviewLabs.PlayerPrefs.SetBool("buyButton1", buyButton1);
		PreviewLabs.PlayerPrefs.SetBool("buyButton2", buyButton2);
		PreviewLabs.PlayerPrefs.SetBool("buyButton3", buyButton3);
		PreviewLabs.PlayerPrefs.SetBool("buyButton4", buyButton4);
		PreviewLabs.PlayerPrefs.SetBool("buyButton5", buyButton5);
		PreviewLabs.PlayerPrefs.SetBool("buyButton6", buyButton6);
		PreviewLabs.PlayerPrefs.SetBool("buyButton7", buyButton7);
		PreviewLabs.PlayerPrefs.SetBool("buyButton8", buyButton8);
		PreviewLabs.PlayerPrefs.SetBool("buyButton9", buyButton9);
		PreviewLabs.PlayerPrefs.SetBool("buyButton10", buyButton10);
		PreviewLabs.PlayerPrefs.SetBool("buyButton11", buyButton11);
		PreviewLabs.PlayerPrefs.SetBool("buyButton12", buyButton12);
		PreviewLabs.PlayerPrefs.SetBool("buyButton13", buyButton13);
		PreviewLabs.PlayerPrefs.SetBool("buyButton14", buyButton14);
		PreviewLabs.PlayerPrefs.SetBool("buyButton15", buyButton15);
		PreviewLabs.PlayerPrefs.SetBool("buyButton16", buyButton16);

	}

	/// <summary>
	/// Reads the keys SaveGame writes; coins wait in loadedCoins because Coins is not yet cached
	/// during Awake.
	/// </summary>
	private void LoadGame() {
		loadedCoins = PreviewLabs.PlayerPrefs.GetInt("coins");

		buyButton1 = PreviewLabs.PlayerPrefs.GetBool("buyButton1");
		buyButton2 = PreviewLabs.PlayerPrefs.GetBool("buyButton2");
		buyButton3 = PreviewLabs.PlayerPrefs.GetBool("buyButton3");
		buyButton4 = PreviewLabs.PlayerPrefs.GetBool("buyButton4");
		buyButton5 = PreviewLabs.PlayerPrefs.GetBool("buyButton5");
		buyButton6 = PreviewLabs.PlayerPrefs.GetBool("buyButton6");
		buyButton7 = PreviewLabs.PlayerPrefs.GetBool("buyButton7");
		buyButton8 = PreviewLabs.PlayerPrefs.GetBool("buyButton8");
		buyButton9 = PreviewLabs.PlayerPrefs.GetBool("buyButton9");
		buyButton10 = PreviewLabs.PlayerPrefs.GetBool("buyButton10");
		buyButton11 = PreviewLabs.PlayerPrefs.GetBool("buyButton11");
		buyButton12 = PreviewLabs.PlayerPrefs.GetBool("buyButton12");
		buyButton13 = PreviewLabs.PlayerPrefs.GetBool("buyButton13");
		buyButton14 = PreviewLabs.PlayerPrefs.GetBool("buyButton14");
		buyButton15 = PreviewLabs.PlayerPrefs.GetBool("buyButton15");
		buyButton16 = PreviewLabs.PlayerPrefs.GetBool("buyButton16");

	}

	/// <summary>
	/// Plays on the first idle channel; when every channel is busy the sound is dropped silently. A
	/// muted channel still counts as playing.
	/// </summary>
	public void PlaySound(int id, bool loop, float vol) {

		var channel = FindChannel();
		if (channel == -1) //no channel available to play
			return;

		// play the clip in the specific channel
		_channels[channel].clip = clips[id];
		_channels[channel].loop = loop;
		_channels[channel].volume = vol;
		_channels[channel].Play();
	}

	/// <summary>
	/// Returns the index of the first AudioSource not playing, or -1 when all channelCount sources
	/// are busy.
	/// </summary>
	public int FindChannel() {
		for (var i = 0; i < channelCount; i++)
			if (!_channels[i].isPlaying) return i;
		return -1; // no channel found
	}
	/// <summary>
	/// Mutes without stopping, so the looping background keeps its place and resumes when unmuted.
	/// </summary>
	public void DisableSound() {
		foreach (var s in _channels) {
			s.mute = true;
		}
	}
	/// <summary>
	/// Also re-enables the menu listener, which match start switches off.
	/// </summary>
	private void EnableSound() {
		cameraInMenu.GetComponent<AudioListener>().enabled = true;
		foreach (var s in _channels) {
			s.mute = false;
		}
	}

	/// <summary>
	/// Draws the mute toggle only while no match runs. The 45-pixel button sits 5 pixels from the
	/// right edge (x = Screen.width - 50), and its texture shows the action the click will take.
	/// </summary>
	private void OnGUI() {

		if (gameStarted == false && twoPlayers == false && waveSoloRepeat == false && finalGame == false && middleSoloGame == false) {

			if (!muteSound) {

				skin1.button.normal.background = disableSoundInGame;
				skin1.button.hover.background = disableSoundInGame;
				if (GUI.Button(new Rect(Screen.width - 50, 1f, 45f, 45f), string.Empty, skin1.button)) {
					muteSound = !muteSound;
				}
			} else {
				skin1.button.normal.background = enableSoundInGame;
				skin1.button.hover.background = enableSoundInGame;
				if (GUI.Button(new Rect(Screen.width - 50, 1f, 45f, 45f), string.Empty, skin1.button)) {
					muteSound = !muteSound;
				}
			}
		}
	}
}
