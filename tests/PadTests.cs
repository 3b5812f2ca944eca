/*
 * Checks the Pad level: held buttons are listed by their labels, O or space loads the game screen,
 * a stick deflection of 0.2 reads as zero, and 0.5 comes through unchanged.
 */
using UnityEngine;
using Xunit;

public class PadTests : Play {
	[Fact]
	public void HeldButtonsShowTheirLabelsAndOOrSpaceStartsTheGame() {
		Game.Start("Pad");
		string seen = Do("hold U", "hold Y", "wait 0.1");
		Assert.Contains("p1U | p1Y", seen);
		Assert.DoesNotContain("p10", seen);
		Assert.Contains("level GameScreen", Do("release U", "release Y", "space"));

		Game.Start("Pad");
		Assert.Contains("level GameScreen", Do("O"));
	}

	[Fact]
	public void TheDeadzoneReadsASmallDeflectionAsZero() {
		Game.Start("Pad");
		Do("axis LS_X 0.2", "wait 0.1");
		Assert.Equal(0, OuyaInput.GetJoystick(OuyaJoystick.LS, OuyaPlayer.player01).x);
		Do("axis LS_X 0.5");
		Assert.Equal(0.5f, OuyaInput.GetJoystick(OuyaJoystick.LS, OuyaPlayer.player01).x);
	}
}
