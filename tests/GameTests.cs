/*
 * End-to-end tests that drive whole matches through the Game harness. They click menu buttons, let
 * simulated time pass, shoot with chosen accuracy-bar values or finish a round at a set score.
 * They then read back HUD flags, the state kept on game.B, score-screen textures and the saved
 * prefs. Each test builds its own Game, so the starting coins and the challenges bought are set
 * per test through the constructor and Buy. Most tests call game.NoException() last, after their
 * state checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void APointsGameRunsFromPlayToTheScoreScreen()
	{
		var game = new Game();
		game.Click("Challenge30");
		game.Click("Play");
		// One second after Play the GUI is already counting down from 5.
		game.Wait(1f);
		Assert.Contains(Engine.gui, l => l.EndsWith("Starts in:5"));
		// A click on the shoot area during the countdown is not counted as a shot.
		game.Click("ShootArea");
		Assert.Equal(0, game.Hud.counterShot);
		// Shots are only taken once timerToStart has run down; the 10 is the most simulated
		// seconds to wait.
		game.Until(() => game.Hud.timerToStart <= 0f, 10f);

		game.Shoot(Game.Perfect, basket: true);
		Assert.True(game.Hud.perfect);
		Assert.Equal(1, game.Hud.score);
		// The predicate picks a bar value in (10, 25], which RuleTests places in the good band.
		game.Shoot(m => m > 10f && m <= 25f);
		Assert.True(game.Hud.good);
		game.Shoot(Game.Ouch);
		Assert.True(game.Hud.ouch);
		// The spot is recorded after three shots so the move after the fifth shot can be detected.
		Vector3 start = game.Hud.transform.position;
		game.Shoot(Game.Ouch);
		game.Shoot(Game.Perfect, basket: true);
		// After five shots the score is 3.
		Assert.Equal(3, game.Hud.score);
		game.Wait(Engine.step);
		// The list is chosen by randomStartPos. The shooter is then expected at index 1 of it for
		// corner 0, or index 3 for corner 1.
		var spots = game.B.randomStartPos == 0 ? game.B.listPos1 : game.B.listPos2;
		Assert.Equal(spots[game.B.randomStartCorner == 0 ? 1 : 3].position, game.Hud.transform.position);
		Assert.NotEqual(start, game.Hud.transform.position);

		// Shots 6 to 25 make 25 in all. The game is still marked started right after the last
		// shot, and the menu returns within 10 simulated seconds.
		for (int shot = 6; shot <= 25; shot++) game.Shoot(Game.Ouch);
		Assert.True(game.B.gameStarted);
		game.Until(() => game.InMenu, 10f);
		Assert.Equal(3, game.B.scoreSaved);
		Assert.Equal(1, game.B.perfectsSaved);
		// The round ended on shots rather than on the clock, so more than 20 seconds are left on
		// the saved timer.
		Assert.True(game.B.timerSaved > 20);
		game.NoException();
	}

	[Fact]
	public void AGameEndsWhenTheClockRunsOut()
	{
		var game = new Game();
		game.Click("Challenge30");
		game.Start();
		// With no shots taken, 58 seconds are enough for the round clock to run out, and the saved
		// timer is then 0.
		game.Wait(58f);
		Assert.True(game.B.gameStarted);
		game.Until(() => game.InMenu, 10f);
		Assert.Equal(0, game.B.timerSaved);
		game.NoException();
	}

	[Fact]
	public void AVersusPlacesTheRivalAndGivesStarsOnlyWhenTheRivalIsBeaten()
	{
		var game = new Game(coins: 50);
		game.Buy(2);
		game.Click("Challenge32");
		game.Start();
		// The rival clone stands at posVs1 or posVs2, chosen by the same randomStartPos as the
		// shooter.
		GameObject spot = game.B.randomStartPos == 0 ? game.B.posVs1 : game.B.posVs2;
		Assert.Equal(spot.transform.position, Engine.Objects.Single(o => o.name == "RivalVs(Clone)").transform.position);
		// 12 points does not beat this rival: the face stays happy, no star is shown and the
		// challenge is not passed. One point more, 13, is enough for a sad face and one star.
		game.Finish(12);
		game.Wait(Engine.step);
		Assert.Equal("johnnyHappy", game["Face1"].renderer.material.mainTexture.name);
		Assert.False(game["StarsEasy10"].renderer.enabled);
		Assert.True(game["ScoreScreen"].GetComponent<ScoreManipulator>().notPassed);

		game.Click("Continue");
		game.Click("Challenge32");
		game.Start();
		game.Finish(13);
		game.Wait(Engine.step);
		Assert.Equal("johnnySad", game["Face1"].renderer.material.mainTexture.name);
		Assert.True(game["StarsEasy10"].renderer.enabled);
		Assert.Equal("OneEasy", game["StarsEasy10"].renderer.material.mainTexture.name);
		game.NoException();
	}

	[Fact]
	public void TwoPlayersPlayOneAfterTheOtherAndBothScoresAreKept()
	{
		var game = new Game(coins: 50);
		game.Buy(2);
		game.Click("Challenge32");
		game.Start("TwoPlayers");
		Assert.Contains(Engine.gui, l => l.EndsWith("player 1"));
		// Player 1's turn ends at 7 and the GUI switches to player 2, who ends at 9. The two
		// results are kept apart in scoreSaved and scoreSaved2.
		game.Finish(7);
		Assert.Contains(Engine.gui, l => l.EndsWith("player 2"));
		game.Finish(9);
		game.Wait(Engine.step);
		Assert.Equal(7, game.B.scoreSaved);
		Assert.Equal(9, game.B.scoreSaved2);
		// The score screen's line is read from the scene text. The closing quote is trimmed before
		// the suffix is compared.
		Assert.EndsWith("player 2 wins / not passed / coins +16", game.scene.Look().Single(l => l.StartsWith("ScoreScreen")).TrimEnd('"'));
		game.NoException();
	}

	[Fact]
	public void WavesAddUpTheirTwoScores()
	{
		var game = new Game(coins: 125);
		game.Buy(4);
		game.Click("Challenge34");
		game.Start();
		Assert.Contains(Engine.gui, l => l.EndsWith(" Wave 1"));
		// After the first wave the GUI moves to wave 2 and provisionalGo holds no null entry. Both
		// wave scores are then summed: 20 + 18 = 38, enough to pass.
		game.Finish(20);
		Assert.Contains(Engine.gui, l => l.EndsWith(" Wave 2"));
		Assert.DoesNotContain(game.B.provisionalGo, go => go == null);
		game.Finish(18);
		game.Wait(Engine.step);
		Assert.Equal(38, game.B.scoreSaved);
		Assert.True(game["ScoreScreen"].GetComponent<ScoreManipulator>().passed);
		game.NoException();
	}

	[Fact]
	public void MiddleShotsGoToTheOtherHoopAfterTwelve()
	{
		var game = new Game(coins: 300);
		game.Buy(7);
		game.Click("Challenge37");
		game.Start();
		// Challenge37 starts the shooter at index 5 of listPos1.
		Assert.Equal(game.B.listPos1[5].position, game.Hud.transform.position);
		int first = game.B.randomStartPos;
		// Twelve shots, hit or miss, switch randomStartPos to the other hoop. Shots 13 to 25 leave
		// it there.
		for (int shot = 1; shot <= 12; shot++) game.Shoot(Game.Ouch);
		game.Wait(Engine.step);
		Assert.Equal(1 - first, game.B.randomStartPos);
		for (int shot = 13; shot <= 25; shot++) game.Shoot(Game.Ouch);
		Assert.Equal(1 - first, game.B.randomStartPos);
		game.Until(() => game.InMenu, 10f);
		// All 25 shots miss, so the challenge is not passed.
		Assert.True(game["ScoreScreen"].GetComponent<ScoreManipulator>().notPassed);
		game.NoException();
	}

	[Fact]
	public void TheFinalIsFiveWavesAgainstTheFinalRival()
	{
		var game = new Game(coins: 5000);
		game.Buy(16);
		game.Click("Challenge46");
		game.Start();
		Assert.Equal("michaelTxt", game.B.rivelMtl.mainTexture.name);
		for (int wave = 1; wave <= 5; wave++)
		{
			Assert.Contains(Engine.gui, l => l.EndsWith(" Wave " + wave));
			// Each of the five waves ends at 19, giving 5 × 19 = 95. That beats the rival's 90,
			// passes the challenge and turns the rival's face sad.
			game.Finish(19);
		}
		game.Wait(Engine.step);
		Assert.Equal(95, game.B.scoreSaved);
		Assert.Equal(90, game["ScoreScreen"].GetComponent<VsSombra>().vsScore);
		Assert.True(game["ScoreScreen"].GetComponent<ScoreManipulator>().passed);
		Assert.Equal("michaelSad", game["Face1"].renderer.material.mainTexture.name);
		game.NoException();
	}

	[Fact]
	public void TheHudPausesMutesAndQuits()
	{
		var game = new Game();
		game.Click("Challenge30");
		game.Start();
		// Screen point (699, 20) is the pause button. While paused, timeScale is 0 and a simulated
		// second leaves timerGame unchanged. A second tap resumes it, and the clock then loses
		// more than 0.9 in one second.
		game.scene.Tap(699, 20);
		float clock = game.Hud.timerGame;
		game.Wait(1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(clock, game.Hud.timerGame);
		game.scene.Tap(699, 20);
		game.Wait(1f);
		Assert.True(game.Hud.timerGame < clock - 0.9f);

		// Point (799, 20) toggles mute. Log lines from the mark onwards show the net sound missing
		// while muted and back after the second tap.
		game.scene.Tap(799, 20);
		int mark = game.Mark();
		game.Shoot(Game.Perfect, basket: true);
		Assert.True(game.B.muteSound);
		Assert.DoesNotContain("sound: net", game.LogFrom(mark));
		game.scene.Tap(799, 20);
		mark = game.Mark();
		game.Shoot(Game.Perfect, basket: true);
		Assert.Contains("sound: net", game.LogFrom(mark));

		// Point (899, 20) quits. The menu camera is switched back on within 5 seconds and no score
		// is saved.
		game.scene.Tap(899, 20);
		game.Until(() => game.InMenu, 5f);
		Assert.True(game.B.cameraInMenu.GetComponent<Camera>().enabled);
		Assert.Equal(0, game.B.scoreSaved);
		game.NoException();
	}

	[Fact]
	public void TheScoreScreenCheersOrBoosAndContinueSavesTheCoinsEarned()
	{
		var game = new Game(coins: 5);
		game.Click("Challenge30");
		game.Start();
		// Scoring 12 from 5 coins brings cheers and one fireworks clone within 1.5 seconds.
		// Continue then stores 5 + 12 = 17 coins both in coinsScript and in the saved prefs.
		game.Finish(12);
		int mark = game.Mark();
		game.Wait(1.5f);
		Assert.Equal(new[] { "sound: cheers", "made: Fireworks(Clone)" }, game.LogFrom(mark));
		game.Click("Continue");
		Assert.Equal(17, game.B.coinsScript.coins);
		Assert.Equal(17, PreviewLabs.PlayerPrefs.GetInt("coins"));

		game.Click("Challenge30");
		game.Start();
		// At 9 points only the boo sound is logged in the same 1.5 seconds.
		game.Finish(9);
		mark = game.Mark();
		game.Wait(1.5f);
		Assert.Equal(new[] { "sound: boo" }, game.LogFrom(mark));
		game.NoException();
	}

	[Fact]
	public void StarsGoOnTheIconOfTheDifficultyPlayedBesideTheChallengeShowAtStartAndKeepEachWin()
	{
		// Three pro stars are saved under savedStars3p before start.
		var game = new Game(coins: 50, savedKey: "savedStars3p", savedValue: 3);
		Vector3 icon = game["StarsPro3"].transform.position;
		// Challenges 30 to 46 (17 in all) are ranked by x + y distance from the StarsPro3 icon;
		// the nearest one must be Challenge41. The saved value shows on that icon at start, while
		// StarsPro0 stays hidden.
		Assert.Equal("Challenge41", Enumerable.Range(30, 17).Select(n => game["Challenge" + n])
			.OrderBy(c => System.Math.Abs(c.transform.position.x - icon.x) + System.Math.Abs(c.transform.position.y - icon.y)).First().name);
		Assert.True(game["StarsPro3"].renderer.enabled);
		Assert.Equal("ThreePro", game["StarsPro3"].renderer.material.mainTexture.name);
		Assert.False(game["StarsPro0"].renderer.enabled);

		game.Click("Normal");
		game.Click("Challenge30");
		game.Start();
		// In normal mode a score of 15 gives two stars. They appear on the normal icon of
		// challenge 0 only and are saved under the key ending in "n".
		game.Finish(15);
		Assert.Equal("TwoNormal", game["StarsNormal0"].renderer.material.mainTexture.name);
		Assert.True(game["StarsNormal0"].renderer.enabled);
		Assert.False(game["StarsEasy0"].renderer.enabled);
		Assert.Equal(2, PreviewLabs.PlayerPrefs.GetInt("savedStars0n"));

		game.Click("Continue");
		game.Buy(1);
		game.Click("Challenge31");
		game.Start();
		// The same 15 on Challenge31 gives one star under savedStars1n. Challenge 0's two stars
		// and its icon stay as they were.
		game.Finish(15);
		Assert.Equal(1, PreviewLabs.PlayerPrefs.GetInt("savedStars1n"));
		Assert.Equal(2, PreviewLabs.PlayerPrefs.GetInt("savedStars0n"));
		Assert.Equal("TwoNormal", game["StarsNormal0"].renderer.material.mainTexture.name);
	}
}
