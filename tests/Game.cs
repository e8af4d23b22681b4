using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as play/ does, with a data folder of its own, and plays it through the scene's clicks and frames.
public class Game
{
	public readonly GameScene scene;
	public ButtonManipulator B { get { return scene.buttons; } }
	public Hud Hud { get { return B.hudScript; } }

	public Game(int coins = 0, string savedKey = null, int savedValue = 0)
	{
		// A new folder per game, so no test reads another's saved values. The tests also run one
		// at a time, since Engine is static.
		Environment.SetEnvironmentVariable("SUPERBASKET3D_DATA", Path.Combine(Path.GetTempPath(), "superbasket3d-tests", Guid.NewGuid().ToString("N")));
		scene = new GameScene();
		// Set after the scene is built and before Wake, so the scripts' first reads see these
		// values.
		PreviewLabs.PlayerPrefs.SetInt("coins", coins);
		if (savedKey != null) PreviewLabs.PlayerPrefs.SetInt(savedKey, savedValue);
		scene.Wake();
		scene.Wait(Engine.step);
	}

	public GameObject this[string name]
	{
		get { return scene.names.TryGetValue(name, out GameObject go) ? go : Engine.Objects.First(o => o.name == name); }
	}
	public void Click(string name) { Assert.Null(scene.Click(name)); }
	public void Wait(float seconds) { scene.Wait(seconds); }
	public int Mark() { return Engine.log.Count; }
	public string[] LogFrom(int mark) { return Engine.log.Skip(mark).ToArray(); }
	public bool InMenu { get { return B.allowUsingMenu && !B.gameStarted && !B.twoPlayers && !B.waveSoloRepeat && !B.middleSoloGame && !B.finalGame; } }

	public void Until(Func<bool> done, float seconds = 90f)
	{
		// Stops on the first frame where done holds, after at most seconds / Engine.step frames.
		for (int i = 0; i < seconds / Engine.step && !done(); i++) Engine.Frame();
		Assert.True(done(), "the game did not get there in " + seconds + " s");
	}

	public void Buy(int n)
	{
		Click("Buy" + n);
		Click("Yes");
	}

	// Play, then the countdown.
	public void Start(string button = "Play")
	{
		Click(button);
		Countdown();
	}

	void Countdown()
	{
		// Waits first until the countdown has been set, then until it has run out.
		Until(() => Hud.timerToStart > 1f, 1f);
		Until(() => Hud.timerToStart <= 0f, 10f);
	}

	// A shot when the accuracy bar is in the window asked for, then the ball through the hoop if asked.
	public void Shoot(Func<float, bool> window, bool basket = false)
	{
		Until(() => !Hud.pressed && window(Hud.mover), 5f);
		Click("ShootArea");
		Wait(2 * Engine.step);
		if (basket) Assert.Null(scene.Basket());
	}

	public static bool Perfect(float mover) { return mover <= 10f && mover >= -20f; }
	public static bool Ouch(float mover) { return mover < -45f || mover > 25f; }

	// The clock runs out with that score: on to the next wave or player, or back to the menu.
	public void Finish(int score)
	{
		Hud hud = Hud;
		hud.score = score;
		// Half a second left, so the clock runs out within a few frames.
		hud.timerGame = 0.5f;
		// Hud != hud means a next wave or player has brought a new Hud.
		Until(() => InMenu || Hud != hud, 20f);
		if (!InMenu) Countdown();
	}

	public void NoException() { Assert.DoesNotContain(Engine.log, line => line.StartsWith("exception")); }
}
