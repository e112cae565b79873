using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Scene {
	// writes PlayerPrefs.txt, then loads the scene; Unity starts it with the line "Start"
	public static MonoBehaviour Open (string scene, string prefs) {
		File.WriteAllText ("PlayerPrefs.txt", prefs);
		return Program.Load (scene);
	}

	public static void Shows (MonoBehaviour script, string line, string part) {
		Program.Send (script, line);
		Assert.Contains (part, Program.Show ());
	}
}
