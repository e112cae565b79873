// Does Unity's part: builds a scene as the editor would, then calls its script's methods by name.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Every object made by Add, in creation order; Show prints objects in this order and Send
	/// looks up targets here by name, taking the first match.
	/// </summary>
	public static List<GameObject> Scene = new List<GameObject> ();

	static GameObject Add (string name, GameObject parent = null) {
		var o = new GameObject (name);
		o.transform.parent = parent?.transform;
		Scene.Add (o);
		return o;
	}

	public static MonoBehaviour Load (string scene) {
		Scene.Clear ();
		// Cleared so that a level recorded by an earlier scene's LoadLevel does not show up in
		// Show's output for this scene.
		Application.loadedLevelName = null;
		// Any other scene name builds the car-selection scene.
		if (scene == "MainMenu") {
			var camera = Add ("Camera").AddComponent<Flying_Camera> ();
			camera.allcanvas = new GameObject[4];
			camera.alltarget = new Transform[4];
			for (int i = 0; i < 4; i++) {
				camera.allcanvas [i] = Add ("Canvas" + i);
				camera.alltarget [i] = Add ("Mount" + i).transform;
				// A Vector3 built from one float sets all three axes, so mount 0 sits at
				// (10,10,10) and mount 3 at (40,40,40); each mount's yaw is i+1 radians.
				camera.alltarget [i].position = new Vector3 (10 * i + 10);
				camera.alltarget [i].rotation = Quaternion.CreateFromYawPitchRoll (i + 1, 0, 0);
			}
			camera.currentMount = camera.alltarget [0];
			return camera;
		}
		var cars = Add ("CarSelection").AddComponent<CarSelection1> ();
		cars.player = new [] { Add ("Car1"), Add ("Car2"), Add ("Car3"), Add ("Car4") };
		cars.TotalCoin = Add ("Coins").AddComponent<Text> ();
		cars.prev = Add ("Prev").AddComponent<Button> ();
		cars.next = Add ("Next").AddComponent<Button> ();
		cars.lockIcon = new [] { Add ("Lock").AddComponent<Image> () };
		cars.buy = Add ("Buy");
		// The inner Add runs first, so each panel comes before its child in Scene and Show prints
		// CostPanel before Cost.
		cars.CostText = new [] { Add ("Cost", Add ("CostPanel")) };
		cars.CostText [0].AddComponent<Text> ();
		cars.BuyText = new [] { Add ("BuyText", Add ("BuyTextPanel")) };
		cars.storePanel = Add ("Store");
		return cars;
	}

	// "method [number or object's name]", or a key ("Escape") down for a frame
	public static void Send (MonoBehaviour script, string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var target = Scene.Find (o => o.name == words.Last ());
		// When the first word is not a KeyCode name, TryParse writes None, so a key stays down
		// only for its own line, and that line calls Update.
		Enum.TryParse (words [0], out Input.keyDown);
		var method = script.GetType ().GetMethod (Input.keyDown != KeyCode.None ? "Update" : words [0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		// An int parameter is parsed from the second word ("busselection 4" gives 4), a Transform
		// parameter gets the named object's transform, and any other parameter gets the object
		// itself.
		method.Invoke (script, method.GetParameters ().Select (p => p.ParameterType == typeof (int) ? (object) int.Parse (words [1])
			: p.ParameterType == typeof (Transform) ? target.transform : target).ToArray ());
	}

	public static string Show () {
		return string.Join (" ", Scene.Select (o => o.name + (o.activeSelf ? "" : ":off")
			+ (o.GetComponent<Text> () is Text text ? "=" + text.text : "")
			+ (o.GetComponent<Button> () is { interactable: false } ? ":disabled" : "")
			+ (o.GetComponent<Image> () is { enabled: true } ? ":shown" : "")
			+ (o.name == "Camera" ? "@" + o.transform.position : "")))
			+ (Application.loadedLevelName is string level ? " level=" + level : "");
	}

	static void Main (string[] args) {
		var script = Load (args [0]);
		// Start is sent before any input is read, and the loop ends when standard input closes.
		for (var line = "Start"; line != null; line = Console.ReadLine ())
			if (line.Trim () != "") {
				Send (script, line);
				Console.WriteLine (Show ());
			}
	}
}
