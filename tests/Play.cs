using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Each test plays the example's levels from a new run, with prefs in a file of its own.</summary>
public abstract class Play {
	protected Play() {
		PlayerPrefs.path = Path.GetTempFileName();
	}

	protected static T Script<T>(string name) where T : Component {
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	protected static persistentScript Persistent { get { return Script<persistentScript>("persistent"); } }

	/// <summary>Runs the commands; what they printed, in one string.</summary>
	protected static string Do(params string[] commands) {
		return string.Concat(commands.Select(Game.Do));
	}
}
