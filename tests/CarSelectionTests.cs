using UnityEngine;
using Xunit;
using static Scene;

public class CarSelectionTests {
	[Fact]
	public void OpeningShowsSavedCoinsAndCar1 () {
		AudioListener.pause = true;
		var s = Open ("CarSelection", "Coin=700\ncar1=1");
		Shows (s, "Start", "Car1 Car2:off Car3:off Car4:off Coins=700 Prev:disabled Next Lock Buy:off CostPanel:off");
		Assert.False (AudioListener.pause);
	}
}
