/*
 * Steers the title screen's picker with the pad. O sets the stage or difficulty under the cursor,
 * and difficulties 0, 1 and 2 give base speeds 0.1, 0.2 and 0.4. Progression stays within 0 to 7,
 * and the lock is shown at 7 and hidden at 0 while nothing is bought.
 */
using UnityEngine;
using Xunit;

public class PickerTests : Play {
	[Fact]
	public void OOnAStageOrADifficultySetsIt() {
		Game.Start("TitleScreen");
		Do("wait 0.1", "DPAD_UP", "DPAD_RIGHT", "O");
		Assert.Equal(2, Persistent.stage);
		Do("DPAD_UP", "DPAD_LEFT", "DPAD_LEFT", "O");
		Assert.Equal(0, Persistent.difficulty);
		Assert.Equal(0.1f, Persistent.baseSpeed);
		Do("DPAD_RIGHT", "O");
		Assert.Equal(1, Persistent.difficulty);
		Assert.Equal(0.2f, Persistent.baseSpeed);
		Do("DPAD_RIGHT", "DPAD_RIGHT", "O");
		Assert.Equal(2, Persistent.difficulty);
		Assert.Equal(0.4f, Persistent.baseSpeed);
		Assert.Equal(2, Persistent.stage);
	}

	[Fact]
	public void ProgressionStepsWithinZeroToSevenAndIsLockedWhileUnpaid() {
		Game.Start("TitleScreen");
		Do("wait 0.1");
		Transform locked = Script<pickerScript>("cursor").locked;
		Assert.False(locked.active);
		// Nine steps each way, more than the range holds, show that the value stops at 7 and at 0
		// and does not wrap.
		for (int i = 0; i < 9; i++)
			Do("DPAD_RIGHT");
		Assert.Equal(7, Persistent.progression);
		Assert.True(locked.active);
		for (int i = 0; i < 9; i++)
			Do("DPAD_LEFT");
		Assert.Equal(0, Persistent.progression);
		Assert.False(locked.active);

		// The stick steps at 1.87 s, and not again at 2 s.
		Do("wait 0.5", "axis LS_X 1", "wait 0.5", "axis LS_X 0", "wait 0.1");
		Assert.Equal(1, Persistent.progression);
	}

	/// <summary>
	/// Playing while locked at progression 1 resets progression to 0 and goes to the tutorial. With
	/// a high score of 50, the same press goes to the game screen instead, so under 50 means the
	/// tutorial.
	/// </summary>
	[Fact]
	public void PlayWhileUnpaidResetsProgressionAndGoesToTutorialUnderFifty() {
		Game.Start("TitleScreen");
		Do("wait 0.1", "DPAD_RIGHT", "DPAD_UP", "DPAD_UP", "DPAD_UP", "DPAD_LEFT", "O");
		Assert.Equal("Tutorial", Application.loadedLevelName);
		Assert.Equal(0, Persistent.progression);

		Game.Start("TitleScreen");
		Persistent.player1HighScore = 50;
		Do("wait 0.1", "DPAD_UP", "DPAD_UP", "DPAD_UP", "DPAD_LEFT", "O");
		Assert.Equal("GameScreen", Application.loadedLevelName);
	}
}
