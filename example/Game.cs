using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part: builds each level in code, as its scene would hold it, with the scripts'
/// inspector fields wired, and plays it on the UnityEngine stand-in from typed commands.
/// </summary>
public static class Game {
	/// <summary>
	/// One frame of game time. Wait turns seconds into whole frames of this, so "wait 0.1" runs 3
	/// frames.
	/// </summary>
	public const float frame = 1f / 30;
	static string level;
	static Dictionary<string, string> seen = new Dictionary<string, string>();
	static string labels = "";

	/// <summary>A new run: "persistent" first, since every level finds it, then the level.</summary>
	public static string Start(string firstLevel) {
		Engine.Reset();
		Engine.levelLoader = Build;
		// Cleared so the first Changes always reports the level, even when a run restarts the same
		// level, and drops what the last run had seen.
		level = null;
		new GameObject("persistent").AddComponent<persistentScript>();
		Application.LoadLevel(firstLevel);
		Engine.RunFrame(frame);
		return Changes();
	}

	/// <summary>
	/// Runs one command and tells what a player would see and hear that changed: a pad button of
	/// player 1 or a key, pressed for a frame; hold NAME, release NAME; axis NAME VALUE; wait
	/// SECONDS; slip VALUE.
	/// </summary>
	public static string Do(string command) {
		// Extra spaces are dropped. An empty command runs no frame and returns "". A command
		// missing its value throws.
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		switch (words[0]) {
			// hold, release, axis and slip only set state; nothing moves until a later wait or
			// press runs frames.
			case "hold": Press(words[1], 1); break;
			case "release": Press(words[1], 0); break;
			case "axis": Input.Set(OuyaInput.InputName(Enum.Parse<OuyaAxis>(words[1]), OuyaPlayer.player01), float.Parse(words[2])); break;
			case "wait": Wait(float.Parse(words[1])); break;
			case "slip":
				// Replaces every wheel's contact, grounding it again at its current position with
				// this sideways slip.
				foreach (GameObject g in Engine.objects)
					if (g.GetComponent(typeof(WheelCollider)) is WheelCollider wheel)
						Ground(wheel, float.Parse(words[1]));
				break;
			default:
				// A bare name is a press: held for one frame and released for the next, so scripts
				// see both edges, and it costs two frames.
				Press(words[0], 1);
				Engine.RunFrame(frame);
				Press(words[0], 0);
				Engine.RunFrame(frame);
				break;
		}
		return Changes();
	}

	/// <summary>Frames of 1/30 s for that long.</summary>
	public static void Wait(float seconds) {
		// Rounds to the nearest frame count, with ties to even: 0.1 s gives 3 frames, and under
		// half a frame gives none.
		for (int i = 0; i < Math.Round(seconds / frame); i++)
			Engine.RunFrame(frame);
	}

	/// <summary>An OuyaButton of player 1 by name, else a key by Unity's name.</summary>
	static void Press(string name, float held) {
		OuyaButton button;
		// A key reads 1 when held. A pad button reads the value OuyaInput gives for it. A release
		// sets 0 either way.
		float pressed = 1;
		if (Enum.TryParse(name, out button))
			name = OuyaInput.InputName(button, OuyaPlayer.player01, out pressed);
		Input.Set(name, held * pressed);
	}

	static string Changes() {
		List<string> lines = new List<string>();
		if (Application.loadedLevelName != level) {
			level = Application.loadedLevelName;
			// A new level reports all its objects afresh, not as changes against the last level.
			seen.Clear();
			lines.Add("level " + level);
		}
		Dictionary<string, string> now = new Dictionary<string, string>();
		foreach (GameObject g in Engine.objects) {
			TextMesh text = g.GetComponent(typeof(TextMesh)) as TextMesh;
			// Only objects with text or a renderer are reported; others never appear or go.
			if (text == null && g.renderer == null)
				continue;
			Vector3 p = g.transform.position;
			// Keyed by name, so of two objects with one name only the last counts.
			now[g.name] = !g.active ? "hidden" : (text == null ? "" : "\"" + text.text + "\" ")
				+ "at (" + Round(p.x) + ", " + Round(p.y) + ", " + Round(p.z) + ")";
		}
		foreach (KeyValuePair<string, string> entry in now)
			if (!seen.ContainsKey(entry.Key) || seen[entry.Key] != entry.Value)
				lines.Add(entry.Key + ": " + entry.Value);
		// An object reported before and now missing, or no longer shown, is reported gone once.
		foreach (string gone in seen.Keys.Except(now.Keys))
			lines.Add(gone + ": gone");
		seen = now;
		string shown = string.Join(" | ", Engine.labels);
		// Labels are reported only when their joined text changes.
		if (shown != labels)
			lines.Add("labels: " + shown);
		labels = shown;
		foreach (AudioClip clip in Engine.played)
			lines.Add("heard " + clip.name);
		// Cleared so each played clip is heard in one report only.
		Engine.played.Clear();
		return string.Concat(lines.Select(line => line + "\n"));
	}

	/// <summary>Builds the level, then gives every AudioClip field a clip named after it.</summary>
	static void Build(string name) {
		switch (name) {
			case "Boot": new GameObject("boot").AddComponent<AdvanceLevel>(); break;
			case "TitleScreen": TitleScreen(); break;
			case "Tutorial": new GameObject("tutorial").AddComponent<Tutorial>(); break;
			case "GameScreen": GameScreen(); break;
			case "Pad":
				new GameObject("pad").AddComponent<NewBehaviourScript>();
				new GameObject("input").AddComponent<InputHandlerPattern>();
				break;
			case "Car": Car(); break;
		}
		// Only public fields still null get a clip, so the clip bears the field's name and a
		// report reads "heard FIELD".
		foreach (GameObject g in Engine.objects)
			foreach (Component script in g.GetComponents(typeof(MonoBehaviour)))
				foreach (FieldInfo field in script.GetType().GetFields())
					if (field.FieldType == typeof(AudioClip) && field.GetValue(script) == null)
						field.SetValue(script, new AudioClip { name = field.Name });
	}

	static string Round(float value) {
		// Adding 0 turns a rounded -0 into 0, so -0.04 prints "0", not "-0". Invariant culture
		// keeps the dot, so 18.34 prints "18.3".
		return (Math.Round(value, 1) + 0).ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>An object that a player sees: a renderer with a material of its own.</summary>
	static GameObject Shown(string name, float x, float y, float z) {
		GameObject g = new GameObject(name);
		// Each object gets a material of its own, so changing one never changes another.
		g.AddComponent<Renderer>().material = new Material { name = name };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static TextMesh Text(string name, string words, float x, float z) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		TextMesh text = g.AddComponent<TextMesh>();
		text.text = words;
		return text;
	}

	/// <summary>The level picker: rows 18.34 apart by 13.09 downwards, columns at -20.6, 11.26 and 43.12.</summary>
	static void TitleScreen() {
		pickerScript picker = Shown("cursor", 11.26f, 18.34f, 0).AddComponent<pickerScript>();
		picker.progSelect = Shown("progSelect", 11.26f, 18.34f, 1).transform;
		picker.progressSelect = Shown("progressSelect", 11.26f, 18.34f, 2).transform;
		picker.locked = Shown("locked", 11.26f, 18.34f, -1).transform;
		picker.stageSelect = Shown("stageSelect", -20.6f, 5.25f, 1).transform;
		picker.difficultySelect = Shown("difficultySelect", -20.6f, -7.84f, 1).transform;
		picker.buyButton = Shown("buyButton", 11.26f, -20.94f, 1).transform;
		new GameObject("IAP").AddComponent<OuyaShowProducts>();
		Shown("testPurchase", 11.26f, -34, 1).AddComponent<testPurchase>();
		Shown("donut", 0, 0, 10).AddComponent<donutRotate>();
	}

	/// <summary>The ship at the origin and the asteroid at its first spawn point, in the x-z plane.</summary>
	static void GameScreen() {
		new GameObject("gameScreenManager").AddComponent<gameScreenManager>();
		GameObject menuObject = Shown("Menu", -100, 0, 0);
		menu pauseMenu = menuObject.AddComponent<menu>();
		pauseMenu.ball = Shown("ball", 0, 0, 0).transform;
		// Parented so the ball moves with the menu.
		pauseMenu.ball.parent = menuObject.transform;

		GameObject ship = Shown("ship", 0, 0, 0);
		shipScript shooter = ship.AddComponent<shipScript>();
		ship.AddComponent<SphereCollider>().radius = 3;
		GameObject bullet = Shown("bullet", 0, 0, 0);
		bullet.transform.parent = ship.transform;
		bulletScript shot = bullet.AddComponent<bulletScript>();
		SphereCollider bulletCollider = bullet.AddComponent<SphereCollider>();
		bulletCollider.radius = 2;
		bulletCollider.isTrigger = true;

		// This instance only yields the first spawn point, so the asteroid can start there before
		// its real script is added.
		asteroidScript chord = new asteroidScript();
		GameObject asteroid = Shown("asteroid", chord.nextChordX, 0, chord.nextChordZ);
		chord = asteroid.AddComponent<asteroidScript>();
		SphereCollider asteroidCollider = asteroid.AddComponent<SphereCollider>();
		asteroidCollider.radius = 6;
		asteroidCollider.isTrigger = true;
		chord.myQuad = Shown("GoldCircle", 0, 0, 0).transform;
		chord.myQuad.parent = asteroid.transform;
		chord.tabs = Shown("tabs", 90, 0, 30);
		chord.myMaterial1 = new Material { name = "tab sheet" };
		chord.myAsteroidMaterial = new Material { name = "asteroid skins" };
		chord.textChord = Text("chord", "", 0, 0);
		chord.textChord.transform.parent = asteroid.transform;
		chord.textNextChord = Text("next chord", "", -80, -36);
		chord.textScore = Text("score", "0", -90, 40);
		chord.textHighScore = Text("high score", "0", 90, 40);
		chord.textGameOver = Text("game over", "GAME OVER", 0, 10);
		chord.textGameOver.gameObject.AddComponent<gameOverScript>();
		// Starts hidden; while it is shown, hits score nothing.
		chord.textGameOver.active = false;
		chord.explosion = Shown("explosion", 0, 0, 0);
		chord.explosion.AddComponent<destroyParticle>();
		// Tests find its copies as "explosion(Clone)".
		Engine.Prefab(chord.explosion);

		// The ship's target and its asteroid are the same object.
		shooter.targetGameObject = asteroid;
		shooter.bullet = bullet;
		shooter.asteroid = asteroid;
		shooter.textGameOver = chord.textGameOver;
		GameObject shipExplosion = Shown("ship explosion", 0, 0, 0);
		shipExplosion.AddComponent<ParticleSystem>().duration = 1;
		shipExplosion.AddComponent<particleDestroy>();
		Engine.Prefab(shipExplosion);
		shooter.explosion = shipExplosion.transform;
		shot.asteroid = asteroid;
		shot.shipTarget = ship;
	}

	/// <summary>A body on four grounded wheels, facing +X, with a roll bar per axle and a skid mark per wheel.</summary>
	static void Car() {
		GameObject car = Shown("car", 0, 0, 0);
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		car.AddComponent<Rigidbody>();
		dummy1 driver = car.AddComponent<dummy1>();
		driver.frontLeftWheelCollider = Wheel(car, "front left", -1, 1.5f);
		driver.frontRightWheelCollider = Wheel(car, "front right", 1, 1.5f);
		driver.backLeftWheelCollider = Wheel(car, "back left", -1, -1.5f);
		driver.backRightWheelCollider = Wheel(car, "back right", 1, -1.5f);
		scriptRollbar front = car.AddComponent<scriptRollbar>();
		front.WheelL = driver.frontLeftWheelCollider;
		front.WheelR = driver.frontRightWheelCollider;
		scriptRollbar back = car.AddComponent<scriptRollbar>();
		back.WheelL = driver.backLeftWheelCollider;
		back.WheelR = driver.backRightWheelCollider;
		foreach (WheelCollider wheel in new[] { driver.backLeftWheelCollider, driver.backRightWheelCollider }) {
			SkidMarks marks = new GameObject("skid " + wheel.gameObject.name).AddComponent<SkidMarks>();
			marks.CorrespondingCollider = wheel;
			marks.skidMarkPrefab = Shown("skid mark " + wheel.gameObject.name, 0, 0, 0);
		}
		foreach (WheelCollider wheel in new[] { driver.frontLeftWheelCollider, driver.frontRightWheelCollider }) {
			SkidMarks2 marks = new GameObject("skid " + wheel.gameObject.name).AddComponent<SkidMarks2>();
			marks.CorrespondingCollider = wheel;
			// The smoke has no renderer, so reports never list it.
			marks.skidMarkPrefab = new GameObject("skid smoke " + wheel.gameObject.name);
			marks.skidMarkPrefab.AddComponent<ParticleSystem>();
		}
	}

	static WheelCollider Wheel(GameObject car, string name, float x, float z) {
		GameObject g = new GameObject(name + " wheel");
		g.transform.parent = car.transform;
		g.transform.localPosition = new Vector3(x, 0, z);
		WheelCollider wheel = g.AddComponent<WheelCollider>();
		// Every wheel starts grounded with no slip.
		Ground(wheel, 0);
		return wheel;
	}

	/// <summary>The physics' part: the wheel stands on the ground at half its suspension travel.</summary>
	static void Ground(WheelCollider wheel, float slip) {
		// The contact lies below the wheel by its radius plus half the suspension travel, so each
		// wheel rests half compressed.
		Vector3 point = wheel.transform.position - wheel.transform.up * (wheel.radius + wheel.suspensionDistance / 2);
		wheel.contact = new WheelHit { point = point, sidewaysSlip = slip };
	}
}
