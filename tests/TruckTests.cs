using Xunit;

public class TruckTests {
	[Fact]
	public void FirstTapCutsField3AndBringsTheTruckToTheNextRow() {
		string printed = Play.Run("load Scene3", "wait 6", "tap truckbtn", "wait 12", "show field3", "show truck", "show truckbtn");
		Assert.Contains("Scene3 loaded (level 2)", printed);
		Assert.Contains("field3: position 4.3, -1.22 | scale 1, 1 | rotation 0 | sprite \"field3\" color 1, 1, 1, 0", printed);
		Assert.Contains("truck: position 0.5, 0.05 |", printed);
		Assert.Matches("truckbtn: .* button on", printed);
	}
}
