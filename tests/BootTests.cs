using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BootTests {
	[Fact]
	public void AdvanceLevelLoadsTitleScreenAndKeepsPersistent() {
		PlayerPrefs.path = Path.GetTempFileName();
		Engine.Reset();
		string built = null;
		Engine.levelLoader = level => built = level;
		new GameObject("persistent").AddComponent<persistentScript>();
		new GameObject("boot").AddComponent<AdvanceLevel>();
		Engine.RunFrame(1f / 30);
		Assert.Equal("TitleScreen", built);
		Assert.NotNull(GameObject.Find("persistent"));
		Assert.Null(GameObject.Find("boot"));
	}
}
