/*
 * Checks that the asteroid's and the ship's explosions appear and then go, and that the title
 * screen's donut has turned 30 degrees after one second.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : Play {
	[Fact]
	public void ExplosionsGoAndTheDonutTurns() {
		Game.Start("GameScreen");
		Do("wait 0.1");
		GameObject.Find("asteroid").SendMessage("NewPosition");
		Do("wait 2.9");
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Do("wait 0.2");
		Assert.Null(GameObject.Find("explosion(Clone)"));
		Persistent.baseSpeed = 0.5f;
		GameObject.Find("asteroid").SendMessage("NewPosition");
		Assert.Contains("ship explosion(Clone): at", Do("wait 2.1"));
		Assert.Contains("ship explosion(Clone): gone", Do("wait 1"));

		Game.Start("TitleScreen");
		Do("wait 1");
		Assert.Equal(30, GameObject.Find("donut").transform.eulerAngles.z, 1);
	}
}
