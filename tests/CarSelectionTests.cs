/*
 * Drives CarSelection1 through the example host: each test writes PlayerPrefs.txt and starts the
 * car scene with Open, sends button method names or key lines, and checks whole-word runs of the
 * printed scene. The saved file is state that the test and the script share, so a test can rewrite
 * it between calls or read it back afterward.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class CarSelectionTests {
	[Fact]
	public void OpeningAndResetShowSavedCoinsAndCar1 () {
		var s = Open ("CarSelection", "Coin=5");
		Program.Send (s, "right_bttn");
		// The file is rewritten after Start, so the expected Coins=700 shows that ResetGame reads
		// the file anew.
		File.WriteAllText ("PlayerPrefs.txt", "Coin=700\ncar1=1");
		AudioListener.pause = true;
		Shows (s, "ResetGame", "Car1 Car2:off Car3:off Car4:off Coins=700 Prev:disabled Next Lock Buy:off");
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void BrowsingStopsAtBothEnds () {
		var s = Open ("CarSelection", "");
		Shows (s, "left_bttn", "Car4:off Coins=0 Prev:disabled Next");
		Shows (s, "right_bttn", "Car2 Car3:off Car4:off Coins=0 Prev Next");
		Shows (s, "busselection 4", "Car4 Coins=0 Prev Next:disabled");
		Shows (s, "right_bttn", "Car4 Coins=0 Prev Next:disabled");
	}

	[Fact]
	public void LockedCarShowsItsPriceAndStepsCloseTheStore () {
		var s = Open ("CarSelection", "car2=1");
		Shows (s, "busselection 3", "Lock:shown Buy CostPanel Cost=10000 BuyTextPanel BuyText Store:off");
		Shows (s, "store", "Store");
		Shows (s, "left_bttn", "Lock Buy:off CostPanel:off Cost=10000 BuyTextPanel:off BuyText Store:off");
		Shows (s, "storeBttn", "Store");
	}

	[Fact]
	public void BuyingSpendsOnlyCoinsThatCoverThePrice () {
		var s = Open ("CarSelection", "Coin=5000");
		Program.Send (s, "right_bttn");
		// 5000 coins less Car2's price leave 1000; Car3 costs 10000, so the next buy keeps the
		// coins and opens the store.
		Shows (s, "Buy_bttn", "Coins=1000 Prev Next Lock Buy:off");
		Program.Send (s, "right_bttn");
		Shows (s, "Buy_bttn", "BuyText Store");
		Assert.Equal ("Coin=1000\ncar2=1\n", File.ReadAllText ("PlayerPrefs.txt"));
	}

	[Fact]
	public void DriveSavesOnlyAnUnlockedCarAndBackOrEscapeLoadMainMenu () {
		var s = Open ("CarSelection", "car2=1");
		Program.Send (s, "right_bttn");
		Program.Send (s, "Drive_bttn");
		Program.Send (s, "left_bttn");
		Shows (s, "Drive_bttn", "level=LevelSelection");
		Assert.Equal (2, PlayerPrefs.GetInt ("car"));
		Shows (s, "Escape", "level=MainMenu");
		Shows (Open ("CarSelection", ""), "Back_bttn", "level=MainMenu");
	}

	[Fact]
	public void SelectLogsItsName () {
		var log = new StringWriter ();
		// Debug.Log in the stub writes to Console, so the redirected writer catches its output.
		Console.SetOut (log);
		Program.Send (Open ("CarSelection", ""), "Select_bttn");
		Assert.Equal ("Select_bttn", log.ToString ().Trim ());
	}
}
