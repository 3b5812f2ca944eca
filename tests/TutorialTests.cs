/*
 * Checks that O in the tutorial starts the game only after two seconds, and that A returns to the
 * title screen at once.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : Play {
	[Fact]
	public void OStartsTheGameOnlyAfterTwoSecondsAndAGoesBackAtOnce() {
		Game.Start("Tutorial");
		Do("wait 1", "O");
		Assert.Equal("Tutorial", Application.loadedLevelName);
		Do("wait 1.1", "O");
		Assert.Equal("GameScreen", Application.loadedLevelName);

		Game.Start("Tutorial");
		Do("A");
		Assert.Equal("TitleScreen", Application.loadedLevelName);
	}
}
