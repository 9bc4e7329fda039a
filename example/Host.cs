// The example host does Unity's part: it makes the persistent objects, builds each scene in code (Scenes.cs),
// runs frames of 0.02 s and turns typed commands into taps, keys, waits and contacts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public partial class Host
{
	/// <summary>
	/// Seconds per frame. wait divides its seconds by this and rounds, so wait 1 runs 50 frames and
	/// wait 0.5 runs 25.
	/// </summary>
	public const double Step = 0.02;
	readonly AppStores store;

	public Host(string store)
	{
		// Enum.Parse is case-sensitive here, so the store must be spelled exactly as an AppStores
		// member; any other name throws ArgumentException before the engine is reset.
		this.store = (AppStores)Enum.Parse(typeof(AppStores), store);
		Engine.Reset();
		// Each entry pairs a scene name with the method that builds it; index 0, the logo scene,
		// is the one built at startup.
		Engine.levels = new (string, Action)[]
		{
			("acc_logoScene", LogoScene), ("acc_mainMenuScene", MainMenuScene), ("acc_mainGameScene", MainGameScene),
			("acc_betScene", BetScene), ("acc_multiplayerOnline", MultiplayerScene), ("acc_PropertyScene", PropertyScene),
			("acc_StoreScene", StoreScene), ("acc_RatingScene", RatingScene),
		};
		Engine.BeginBuild();
		// The kept objects are made by Persistent before Build(0) builds the first scene.
		Persistent();
		Engine.Build(0);
	}

	public void Run(string line)
	{
		var words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		// Every word after the command is read as a number in the invariant culture, so 1.5 reads
		// the same everywhere; a word that is not a number becomes NaN, and an empty rest still
		// gives one entry.
		var xy = rest.Split(' ').Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
		GameObject a, b;
		switch (words[0])
		{
			case "": break;
			case "tap":
				// The tap goes to the screen point of what Target picks; when Find fails, nothing
				// is tapped and no frame runs.
				if ((a = Find(rest)) != null) Tap(Camera.main.WorldToScreenPoint(Target(a).position));
				break;
			case "tapat":
				if (xy.Length == 2) Tap(new Vector3(xy[0], xy[1], 0));
				break;
			case "press":
				if ((a = Find(rest)) == null) break;
				// press leaves the button held after its frame, so move can drag and release can
				// let go; only this first frame sees buttonDown.
				Input.mousePosition = Camera.main.WorldToScreenPoint(Target(a).position);
				Input.buttonDown = Input.buttonHeld = true;
				Frame();
				Input.buttonDown = false;
				break;
			case "move":
				if (xy.Length != 2) break;
				Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(xy[0], xy[1], 0));
				Frame();
				break;
			case "release":
				Input.buttonHeld = false;
				Frame();
				break;
			case "key":
				Input.escapeDown = rest == "escape";
				Frame();
				Input.escapeDown = false;
				break;
			case "wait":
				// Stops as soon as the game quits.
				for (int n = (int)Math.Round(xy[0] / Step); n > 0 && !Engine.quit; n--) Frame();
				break;
			case "touch":
				if (!Pair(rest, out a, out b)) break;
				Collider2D x = Part<Collider2D>(a), y = Part<Collider2D>(b);
				// The contact is queued for the engine's next frame, and only when both objects
				// carry a 2D collider on themselves or a descendant; the frame runs either way.
				if (x != null && y != null) Engine.physics.Add(() => Engine.Touch(x, y));
				Frame();
				break;
			case "hit":
				if (!Pair(rest, out a, out b)) break;
				// Unlike touch, hit passes the objects themselves, with no collider lookup.
				Engine.physics.Add(() => Engine.Collide(a, b));
				Frame();
				break;
			case "answer":
				EtceteraAndroidManager.promptFinishedWithText(rest);
				break;
			case "offline":
			case "online":
				Application.internetReachability = words[0] == "offline" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "pause":
			case "resume":
				Engine.Pause(words[0] == "pause");
				break;
			case "show":
				// Lists active objects with a TextMesh whose renderer is enabled or absent;
				// newlines become spaces so that each text stays on one line.
				foreach (var g in Engine.objects) if (g.activeInHierarchy && g.GetComponent<TextMesh>() is TextMesh t && (g.renderer?.enabled ?? true)) Console.WriteLine(g.name + ": " + (t.text ?? "").Replace("\n", " "));
				break;
			case "prefs":
				// Ordinal sorting gives the same order on every run, whatever the culture.
				foreach (var p in PlayerPrefs.all.OrderBy(p => p.Key, StringComparer.Ordinal)) Console.WriteLine(p.Key + " = " + p.Value);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Frame()
	{
		if (!Engine.quit) Engine.Frame(Step);
	}

	// The button goes down on the point for one frame and comes up the next.
	static void Tap(Vector3 screenPoint)
	{
		Input.mousePosition = screenPoint;
		Input.buttonDown = Input.buttonHeld = true;
		Frame();
		Input.buttonDown = Input.buttonHeld = false;
		Frame();
	}

	static bool Pair(string names, out GameObject a, out GameObject b)
	{
		var two = names.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		a = b = null;
		// The && chain stops at the first name Find cannot resolve and leaves b null; Find has
		// already printed the name that failed.
		return two.Length == 2 && (a = Find(two[0])) != null && (b = Find(two[1])) != null;
	}

	// An active object by name, or by a path of names (TractorAI/TractorBody) where two share a name.
	static GameObject Find(string path)
	{
		var names = path.Split('/');
		// The last name picks the object, and the names before it must be found, in order, among
		// its ancestors. The first match in Engine.objects wins.
		var found = Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == names[^1] && Within(g.transform.parent, names, names.Length - 2));
		if (found == null) Console.WriteLine("no active object named " + path);
		return found;
	}

	/// <summary>
	/// Walks up the parents and uses up a name from the end each time one matches, skipping
	/// ancestors that don't match. For TractorAI/TractorBody, the body under TractorAI matches
	/// names[0], i drops to -1 and the search succeeds; the body under Tractor reaches the root
	/// with i still 0 and fails.
	/// </summary>
	static bool Within(Transform t, string[] names, int i) => i < 0 || (t != null && Within(t.parent, names, t.name == names[i] ? i - 1 : i));

	// What a tap on an object aims at: its collider, or the first in its children, else the object itself.
	static Transform Target(GameObject g) => (Part<Collider2D>(g) as Component ?? Part<Collider>(g) as Component ?? g.transform).transform;

	static T Part<T>(GameObject g) where T : Component
	{
		var c = g.GetComponent<T>();
		// Checks the object itself, then each child's whole subtree in turn, so it returns the
		// first match in that depth-first order, or null.
		for (int i = 0; c == null && i < g.transform.childCount; i++) c = Part<T>(g.transform.GetChild(i).gameObject);
		return c;
	}
}
