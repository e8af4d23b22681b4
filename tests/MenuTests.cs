/*
 * Menu-level tests. Each builds a Game, and one test also a fresh GameScene, then clicks buttons
 * or taps screen points. They check the engine log, textures and materials, the mode wall's text,
 * the coins counter and the saved prefs. Log checks read only the lines after a mark taken just
 * before the action, so earlier entries can't match.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartShowsTheSavedCoinsAndPlaysTheBackgroundMusic()
	{
		var game = new Game(coins: 120);
		Assert.Equal("120", game["Coins"].GetComponent<TextMesh>().text);
		// The saved coins show on the Coins text at start, and the background music is logged as
		// looping.
		Assert.Contains("sound: background (loop)", Engine.log);
	}

	[Fact]
	public void MenuMovesPlayTheirAnimationsAndTheOptionWallTurnsRound()
	{
		var game = new Game();
		int mark = game.Mark();
		foreach (string button in new[] { "Challenges", "ChallengesToMenu", "Options", "OptionsToMenu", "Credits", "CreditsToMenu" }) game.Click(button);
		// Each of the six buttons plays one EntireMenu clip. The clip name is the third
		// space-separated word of the log line.
		Assert.Equal(new[] { "@MenuToChallenges", "@ChallengesToMenu", "@MenuToOptions", "@OptionsToMenu", "@MenuToCredits", "@CreditsToMenu" },
			game.LogFrom(mark).Where(l => l.StartsWith("animation: EntireMenu")).Select(l => l.Split(' ')[2]));

		Material wall = game.B.optionWall.renderer.material;
		// A collider is added so the click can hit the wall at its screen position; here the only
		// check is that no exception follows.
		game.B.optionWall.AddComponent<BoxCollider>().size = new Vector3(6f, 4f, 1f);
		Engine.Click(Camera.mainCamera.WorldToScreenPoint(game.B.optionWall.transform.position));
		game.NoException();
		// Prev from the first texture wraps back to option4. Four Nexts return to option4 and a
		// fifth reaches option1, matching a cycle of four textures.
		game.Click("OptionPrev");
		game.Wait(Engine.step);
		Assert.Equal("option4", wall.mainTexture.name);
		game.Click("OptionNext");
		game.Click("OptionNext");
		game.Click("OptionNext");
		game.Click("OptionNext");
		game.Wait(Engine.step);
		Assert.Equal("option4", wall.mainTexture.name);
		game.Click("OptionNext");
		game.Wait(Engine.step);
		Assert.Equal("option1", wall.mainTexture.name);
	}

	[Fact]
	public void LinksOpenTheirPages()
	{
		var game = new Game();
		int mark = game.Mark();
		game.Click("Facebook");
		game.Click("Twitter");
		game.Click("ProVersion");
		Assert.Equal(new[] { "url: https://www.facebook.com/SuperBasket3D", "url: https://twitter.com/#!/MG_Developments" },
			game.LogFrom(mark).Where(l => l.StartsWith("url:")).Take(2));
		Assert.StartsWith("url: https://play.google.com/store/apps/details?id=com.GalbeTor.SuperBasket3DPRO", game.LogFrom(mark).Last(l => l.StartsWith("url:")));
	}

	[Fact]
	public void TheSoundButtonMutesAndUnmutesTheMenu()
	{
		var game = new Game();
		// Point (990, 20) toggles the menu sound. While muted, button sounds are still logged but
		// tagged "(muted)".
		game.scene.Tap(990, 20);
		game.Wait(1f);
		int mark = game.Mark();
		game.Click("OptionNext");
		Assert.Contains("sound: back (muted)", game.LogFrom(mark));
		game.scene.Tap(990, 20);
		game.Wait(1f);
		mark = game.Mark();
		game.Click("OptionNext");
		Assert.Contains("sound: back", game.LogFrom(mark));
	}

	[Fact]
	public void ProSwitchesTheButtonsAndRunsTheAccuracyBarAt800()
	{
		var game = new Game();
		game.Click("Pro");
		game.Wait(Engine.step);
		Assert.Equal("proOn", game["Pro"].renderer.material.name);
		Assert.Equal("easyOff", game["Easy"].renderer.material.name);
		Assert.Equal("normalOff", game["Normal"].renderer.material.name);
		game.Click("Challenge30");
		game.Start();
		// Waiting until mover is well inside (-80, 60) keeps one step clear of the bar's ends. The
		// change over that step must then equal 800 × step to 3 decimal places; a 0.02 step would
		// mean 16 units.
		game.Until(() => game.Hud.mover > -80f && game.Hud.mover < 60f);
		float before = game.Hud.mover;
		game.Wait(Engine.step);
		Assert.Equal(800f * Engine.step, System.Math.Abs(game.Hud.mover - before), 3);
	}

	[Fact]
	public void TooFewCoinsOpensTheNotEnoughDialogAndItsOkClosesIt()
	{
		// With 49 coins both Buy1 and the locked Challenge40 open the dialog. Closing it with
		// ItsOk spends nothing and leaves the buy button in place.
		var game = new Game(coins: 49);
		game.Click("Buy1");
		Assert.True(game.B.notEnought.activeInHierarchy);
		game.Click("Challenge40");
		Assert.True(game.B.notEnought.activeInHierarchy);
		game.Click("ItsOk");
		Assert.False(game.B.notEnought.activeInHierarchy);
		Assert.Equal(49, game.B.coinsScript.coins);
		Assert.True(game["Buy1"] != null);
	}

	[Fact]
	public void YesBuysTheChallengeForItsLinesCostAndTheNextRunKeepsIt()
	{
		var game = new Game(coins: 400);
		game.Click("Buy4");
		game.Click("No");
		Assert.Equal(400, game.B.coinsScript.coins);
		Assert.True(game["Buy4"] != null);
		game.Buy(4);
		Assert.Equal(275, game.B.coinsScript.coins);
		Assert.True(game["Buy4"] == null);
		Assert.True(PreviewLabs.PlayerPrefs.GetBool("buyButton4"));

		// A new scene stands in for the next run. It reads the saved prefs, so Buy4 stays gone,
		// Buy5 remains and the counter shows 275.
		var next = new GameScene();
		next.Wake();
		next.Wait(Engine.step);
		Assert.True(next.names["Buy4"] == null);
		Assert.True(next.names["Buy5"] != null);
		Assert.Equal("275", Engine.Objects.First(o => o.name == "Coins").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ExitAsksAndNoExitCloses()
	{
		var game = new Game();
		game.Click("Exit");
		Assert.True(game.B.areYouSureExit.activeInHierarchy);
		game.Click("NoExit");
		Assert.False(game.B.areYouSureExit.activeInHierarchy);
		// After NoExit the yes button's collider is left disabled.
		Assert.False(game.B.yesButtonExit.collider.enabled);
	}

	[Fact]
	public void ChoosingAChallengeSetsTheModeWallAndTheRival()
	{
		var game = new Game(coins: 50);
		game.Click("Challenge30");
		game.Wait(Engine.step);
		// The 10 on the wall for Challenge30 matches the one-star threshold checked in RuleTests.
		Assert.Equal("30pts MIN 10", game["ModeWall"].GetComponent<TextMesh>().text);
		game.Buy(2);
		game.Click("Challenge32");
		game.Wait(Engine.step);
		// A versus shows its rival's name on a second line. After Play the rival clone wears the
		// matching johnny texture.
		Assert.Equal("versus\njohnny", game["ModeWall"].GetComponent<TextMesh>().text);
		game.Click("Play");
		GameObject rival = Engine.Objects.Single(o => o.name == "RivalVs(Clone)");
		Assert.Equal("johnnyTxt", rival.renderer.material.mainTexture.name);
	}
}
