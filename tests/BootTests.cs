/*
 * Runs the Boot level for one frame on a fresh prefs file, since BootTests is not a Play, and
 * expects the title screen, with persistent kept and boot gone.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BootTests {
	[Fact]
	public void AdvanceLevelLoadsTitleScreenAndKeepsPersistent() {
		PlayerPrefs.path = Path.GetTempFileName();
		Game.Start("Boot");
		Game.Wait(Game.frame);
		Assert.Equal("TitleScreen", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("persistent"));
		Assert.Null(GameObject.Find("boot"));
	}
}
