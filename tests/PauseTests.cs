/*
 * Checks that escape freezes the asteroid and brings the menu to x 0, and that escape again
 * resumes play and moves the menu back to -100. Quitting from the pause menu saves the high score
 * under the progression in play, then resets progression to zero.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Play {
	[Fact]
	public void EscapePausesTheGameScreenAndAgainResumesIt() {
		Game.Start("GameScreen");
		Do("wait 0.5", "escape");
		Transform asteroid = GameObject.Find("asteroid").transform;
		Vector3 paused = asteroid.position;
		Do("wait 1");
		Assert.Equal(paused.x, asteroid.position.x);
		Assert.Equal(0, GameObject.Find("Menu").transform.position.x);

		Do("escape", "wait 0.5");
		Assert.True(asteroid.position.x > paused.x);
		Assert.Equal(-100, GameObject.Find("Menu").transform.position.x);
	}

	[Fact]
	public void QuitSavesTheHighScoreUnderItsOwnProgression() {
		Game.Start("GameScreen");
		Persistent.progression = 3;
		Do("wait 0.1");
		Persistent.player1HighScore = 42;
		string seen = Do("escape", "DPAD_DOWN", "A");
		Assert.Contains("level TitleScreen", seen);
		Assert.Equal(42, PlayerPrefs.GetInt("player1HighScore3"));
		Assert.False(PlayerPrefs.HasKey("player1HighScore0"));
		Assert.Equal(0, Persistent.progression);
	}
}
