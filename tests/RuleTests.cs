/*
 * Pins the game's rules: the accuracy-bar bands, star counts for a points challenge and a versus,
 * which hoop's triggers are on, and how SaveDataInGame combines results. Each test sets values
 * directly on the HUD or game.B and reads the outcome back.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void TheAccuracyBarJudgesPerfectGoodAndOuchAtItsEdges()
	{
		var game = new Game();
		game.Click("Challenge30");
		game.Start();
		// Perfect covers -20 to 10. Good runs out to -45 and 25. Each listed edge belongs to the
		// band named beside it.
		var cases = new[] { (-20f, "perfect"), (10f, "perfect"), (-21f, "good"), (11f, "good"), (-45f, "good"), (25f, "good"), (-46f, "ouch"), (26f, "ouch") };
		foreach (var (mover, judged) in cases)
		{
			// The previous shot must be released before mover is forced and the next shot clicked.
			game.Until(() => !game.Hud.pressed, 3f);
			game.Hud.mover = mover;
			game.Click("ShootArea");
			Assert.True(judged == "perfect" ? game.Hud.perfect : judged == "good" ? game.Hud.good : game.Hud.ouch, mover + " is " + judged);
			// Each shot sets exactly one of the three flags.
			Assert.Equal(1, (game.Hud.perfect ? 1 : 0) + (game.Hud.good ? 1 : 0) + (game.Hud.ouch ? 1 : 0));
		}
	}

	/// <summary>
	/// Challenge30 gives one star from 10, two from 15 and three from 18. The score-screen stars
	/// show only when there is at least one.
	/// </summary>
	[Theory]
	[InlineData(9, 0)]
	[InlineData(10, 1)]
	[InlineData(14, 1)]
	[InlineData(15, 2)]
	[InlineData(17, 2)]
	[InlineData(18, 3)]
	public void PointsStarsFollowTheChallengesThresholds(int score, int stars)
	{
		var game = new Game();
		game.Click("Challenge30");
		game.Start();
		game.Finish(score);
		Assert.Equal(stars, game["StarsEasy0"].GetComponent<StarsInIcon>().savedStars0);
		Assert.Equal(stars > 0, game["ScoreStars"].renderer.enabled);
	}

	/// <summary>
	/// The rival scores 12, so each point above it adds a star, up to three at 15.
	/// </summary>
	[Theory]
	[InlineData(12, 0)]
	[InlineData(13, 1)]
	[InlineData(14, 2)]
	[InlineData(15, 3)]
	public void VersusStarsCountThePointsAboveTheRival(int score, int stars)
	{
		var game = new Game(coins: 50);
		game.Buy(2);
		game.Click("Challenge32");
		game.Start();
		game.Finish(score);
		Assert.Equal(stars, game["StarsEasy10"].GetComponent<StarsInIcon>().savedStars10);
	}

	[Fact]
	public void OnlyTheTriggersOfTheHoopTheGameIsAtAreOnWhateverTheCorner()
	{
		var game = new Game();
		game.Click("Challenge30");
		game.Start();
		foreach (var (pos, corner) in new[] { (0, 0), (0, 1), (1, 0), (1, 1) })
		{
			// Only randomStartPos decides the hoop: corner 0 or 1 gives the same trigger state
			// after a step.
			game.B.randomStartPos = pos;
			game.B.randomStartCorner = corner;
			game.Wait(Engine.step);
			Assert.Equal(pos == 0, game.B.colliderHoop1[0].enabled);
			Assert.Equal(pos == 1, game.B.colliderHoop2[0].enabled);
		}
	}

	[Fact]
	public void SaveDataInGameAddsOnceAWaveForWavesAndTheFinalAndReplacesOtherwise()
	{
		var game = new Game(coins: 125);
		game.Buy(4);
		game.Click("Challenge34");
		game.Start();
		// Within one wave only the first call counts, so 7 is kept and 9 ignored. After the wave
		// ends the next call adds: 7 + 5 = 12, 30 + 10 = 40, 2 + 1 = 3.
		game.B.SaveDataInGame(7, 30, 2);
		game.B.SaveDataInGame(9, 20, 4);
		Assert.Equal(7, game.B.scoreSaved);
		game.Finish(0);
		game.B.SaveDataInGame(5, 10, 1);
		Assert.Equal(12, game.B.scoreSaved);
		Assert.Equal(40, game.B.timerSaved);
		Assert.Equal(3, game.B.perfectsSaved);

		// With waveSoloRepeat off each call replaces the saved values, so the last call's 6, 45
		// and 2 remain.
		game.B.waveSoloRepeat = false;
		game.B.SaveDataInGame(4, 50, 1);
		game.B.SaveDataInGame(6, 45, 2);
		Assert.Equal(6, game.B.scoreSaved);
		Assert.Equal(45, game.B.timerSaved);
		Assert.Equal(2, game.B.perfectsSaved);
	}
}
