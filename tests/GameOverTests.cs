/*
 * Checks the end of a run. The asteroid reaching the ship shows GAME OVER. A leaves only after a
 * wait and saves the high score under a key ending in the progression. A saved score is read back
 * only for its own progression.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : Play {
	[Fact]
	public void TheAsteroidReachingTheShipEndsTheRunAndAAfterTwoSecondsSavesIt() {
		Game.Start("GameScreen");
		Persistent.progression = 2;
		Persistent.baseSpeed = 0.5f;
		Assert.Contains("game over: \"GAME OVER\"", Do("wait 3"));
		Persistent.player1HighScore = 30;
		Persistent.player1Score = 12;
		// Pressed too soon after game over, A keeps the level and saves nothing.
		Do("A");
		Assert.Equal("GameScreen", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("player1HighScore2"));
		Do("wait 1", "A");
		Assert.Equal("TitleScreen", Application.loadedLevelName);
		Assert.Equal(30, PlayerPrefs.GetInt("player1HighScore2"));
		Assert.Equal(0, Persistent.player1Score);
		Assert.Equal(0, Persistent.progression);
	}

	[Fact]
	public void ASavedHighScoreIsReadBackForItsProgressionOnly() {
		PlayerPrefs.SetInt("player1HighScore5", 77);
		PlayerPrefs.Save();
		Game.Start("GameScreen");
		Persistent.progression = 5;
		Assert.Contains("high score: \"77\"", Do("wait 0.1"));

		Game.Start("GameScreen");
		Persistent.progression = 4;
		Do("wait 0.1");
		Assert.Equal(0, Persistent.player1HighScore);
	}
}
