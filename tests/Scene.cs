using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Scene {
	// loads the scene on its own PlayerPrefs.txt and starts it
	public static MonoBehaviour Open (string scene, string prefs) {
		File.WriteAllText ("PlayerPrefs.txt", prefs);
		var script = Program.Load (scene);
		Program.Send (script, "Start");
		return script;
	}

	// sends the line, then finds part as whole words in the printed scene
	public static void Shows (MonoBehaviour script, string line, string part) {
		Program.Send (script, line);
		// The padding spaces keep "Car1" from matching inside a longer name.
		Assert.Contains (" " + part + " ", " " + Program.Show () + " ");
	}
}
