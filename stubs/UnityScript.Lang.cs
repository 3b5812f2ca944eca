// Stand-in for UnityScript's Array (UnityScript.Lang.Array), a growable list of any objects; .NET's
// ArrayList does that work.
namespace UnityScript.Lang {
	public class Array : System.Collections.ArrayList {
	}
}
