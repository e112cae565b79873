// Does Unity's part: builds a scene as the editor would, then calls its script's methods by name.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static List<GameObject> Scene = new List<GameObject> ();

	static GameObject Add (string name, GameObject parent = null) {
		var o = new GameObject (name);
		o.transform.parent = parent?.transform;
		Scene.Add (o);
		return o;
	}

	static GameObject Find (string name) {
		return Scene.Find (o => o.name == name);
	}

	public static MonoBehaviour Load (string scene) {
		Scene.Clear ();
		Application.loadedLevelName = null;
		if (scene == "MainMenu") {
			var camera = Add ("Camera").AddComponent<Flying_Camera> ();
			camera.allcanvas = new GameObject[4];
			camera.alltarget = new Transform[4];
			for (int i = 0; i < 4; i++) {
				camera.allcanvas [i] = Add ("Canvas" + i);
				camera.alltarget [i] = Add ("Mount" + i).transform;
				camera.alltarget [i].position = new Vector3 (10 * i + 10, i, 0);
				camera.alltarget [i].rotation = Quaternion.CreateFromAxisAngle (Vector3.UnitY, i + 1);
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
		cars.CostText = new [] { Add ("Cost", Add ("CostPanel")) };
		cars.CostText [0].AddComponent<Text> ();
		cars.BuyText = new [] { Add ("BuyText", Add ("BuyTextPanel")) };
		cars.storePanel = Add ("Store");
		return cars;
	}

	// "method [number or object's name]"; "Escape" runs a frame with the Escape key down
	public static void Send (MonoBehaviour script, string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		Input.keyDown = words [0] == "Escape" ? KeyCode.Escape : KeyCode.None;
		var method = script.GetType ().GetMethod (Input.keyDown == KeyCode.Escape ? "Update" : words [0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		method.Invoke (script, method.GetParameters ().Select (p => words.Length < 2 ? p.DefaultValue
			: p.ParameterType == typeof (int) ? int.Parse (words [1])
			: p.ParameterType == typeof (Transform) ? Find (words [1]).transform : Find (words [1])).ToArray ());
		Input.keyDown = KeyCode.None;
	}

	public static string Show () {
		return string.Join (" ", Scene.Select (o => o.name + (o.activeSelf ? "" : ":off")
			+ (o.GetComponent<Text> () is Text text ? "=" + text.text : "")
			+ (o.GetComponent<Button> () is { interactable: false } ? ":disabled" : "")
			+ (o.GetComponent<Image> () is { enabled: true } ? ":shown" : "")
			+ (o.GetComponent<Flying_Camera> () != null ? "@" + o.transform.position : "")))
			+ (Application.loadedLevelName != null ? " level=" + Application.loadedLevelName : "");
	}

	static void Main (string[] args) {
		var script = Load (args [0]);
		Send (script, "Start");
		Console.WriteLine (Show ());
		for (string line; (line = Console.ReadLine ()) != null;) {
			Send (script, line);
			Console.WriteLine (Show ());
		}
	}
}
