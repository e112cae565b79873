/*
 * Checks Flying_Camera in the MainMenu scene: a saved menu number picks the shown canvas and the
 * mount at Start, Update moves the camera toward its mount, and activate and deactivate switch
 * canvases on and off.
 */
using System.Numerics;
using Xunit;
using static Scene;

public class FlyingCameraTests {
	[Fact]
	public void SavedMenuNumberChoosesCanvasAndMount () {
		var s = (Flying_Camera) Open ("MainMenu", "");
		Shows (s, "setMenuNumber 2", "Canvas0 Mount0 Canvas1:off");
		Assert.Equal ("Mount0", s.currentMount.name);
		// Reloading keeps the file, so the number 2 saved above selects Canvas2 and Mount2.
		s = (Flying_Camera) Program.Load ("MainMenu");
		Shows (s, "Start", "Canvas0:off Mount0 Canvas1:off Mount1 Canvas2 Mount2 Canvas3:off");
		Assert.Equal ("Mount2", s.currentMount.name);
	}

	[Fact]
	public void CameraStepsTowardItsMountEachFrame () {
		var s = (Flying_Camera) Open ("MainMenu", "UINumber=1");
		var turn = Quaternion.Dot (s.transform.rotation, s.currentMount.rotation);
		Program.Send (s, "Update");
		Assert.Equal (0.04f, s.transform.position.Y, 5);
		Assert.True (Quaternion.Dot (s.transform.rotation, s.currentMount.rotation) > turn);
		Program.Send (s, "setMount Mount3");
		Assert.Equal ("Mount3", s.currentMount.name);
	}

	[Fact]
	public void PanelsAreShownAndHidden () {
		var s = Open ("MainMenu", "");
		Shows (s, "deactivate Canvas0", "Canvas0:off");
		Shows (s, "activate Canvas3", "Canvas3");
	}
}
