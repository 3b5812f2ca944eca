/*
 * Plays the game screen. A shot sounds the asteroid's chord. A hit scores, respawns the asteroid
 * at the stored next spot and deals the stored next chord. Scores depend on the time since respawn
 * and on the difficulty, and each progression and stage deals only its own chord set.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : Play {
	[Fact]
	public void AShotPlaysTheChordAndItsHitRespawnsScoresAndDealsTheNextChord() {
		Game.Start("GameScreen");
		Do("wait 0.1");
		asteroidScript asteroid = Script<asteroidScript>("asteroid");
		string next = asteroid.nextChord;
		Vector3 spawn = new Vector3(asteroid.nextChordX, 0, asteroid.nextChordZ);
		float respawned = asteroid.respawnTimer;
		// The sound name is the trimmed chord with # as s and Chord after it, so F#m is heard as
		// FsmChord.
		Assert.Contains("heard " + asteroid.chord.Trim().Replace("#", "s") + "Chord", Do("space"));
		// The score is polled for up to 30 frames because the hit lands some frames after the
		// shot.
		for (int i = 0; i < 30 && Persistent.player1Score == 0; i++)
			Game.Wait(Game.frame);
		// The score is half of ten less the seconds since respawn, truncated: a hit 3.2 s after
		// respawn gives (int)(6.8 * 0.5) = 3.
		Assert.Equal((int)((10 - (Time.time - respawned)) * 0.5f), Persistent.player1Score);
		Assert.Equal(Persistent.player1Score, Persistent.player1HighScore);
		Assert.Equal(spawn.x, asteroid.transform.position.x);
		Assert.Equal(spawn.z, asteroid.transform.position.z);
		Assert.Equal(next, asteroid.chord);
		Assert.Equal(next, asteroid.textChord.text);
	}

	[Fact]
	public void AHitScoresByTimeAndDifficultyAtLeastOneAndNothingAfterGameOver() {
		Game.Start("GameScreen");
		Persistent.difficulty = 2;
		Do("wait 4.5");
		GameObject asteroid = GameObject.Find("asteroid");
		asteroid.SendMessage("NewPosition");
		// With difficulty 2, a hit about 4.5 s in scores 8. A hit 12 s later adds only 1, the
		// least a hit gives, and once game over shows, a hit adds nothing.
		Assert.Equal(8, Persistent.player1Score);
		Do("wait 12");
		asteroid.SendMessage("NewPosition");
		Assert.Equal(9, Persistent.player1Score);
		Script<asteroidScript>("asteroid").textGameOver.active = true;
		asteroid.SendMessage("NewPosition");
		Assert.Equal(9, Persistent.player1Score);
	}

	[Fact]
	public void TheChordsDealtAreTheSetOfTheProgressionAndStage() {
		foreach ((int progression, int stage, string set) in new[] { (0, 0, "Em Am G"), (7, 2, "E7 G7 C7 D7 A7 B7 Bb") }) {
			Game.Start("GameScreen");
			Persistent.progression = progression;
			Persistent.stage = stage;
			Do("wait 0.1");
			asteroidScript asteroid = Script<asteroidScript>("asteroid");
			HashSet<string> dealt = new HashSet<string>();
			// 300 deals are expected to bring up every chord of the set. Am's tab sits at x offset
			// 0.125, and every deal keeps the 0.125 by 0.25 texture scale.
			for (int i = 0; i < 300; i++) {
				asteroid.NewPosition();
				dealt.Add(asteroid.chord.Trim());
				if (asteroid.chord == "Am")
					Assert.Equal(0.125f, asteroid.tabs.renderer.material.mainTextureOffset.x);
				Assert.Equal(new Vector2(0.125f, 0.25f), asteroid.tabs.renderer.material.mainTextureScale);
			}
			Assert.Equal(set.Split(' ').OrderBy(c => c), dealt.OrderBy(c => c));
		}
	}
}
