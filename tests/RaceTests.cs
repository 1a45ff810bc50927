using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void WellTimedShiftsWinAQuickRace()
	{
		Host.QuickRace();
		var results = Host.Race(Host.WellTimed);
		Assert.Equal("Hero", lvlcomplete.winneris);
		Assert.Equal("Reward $1000", results.scoreboardTexts[4].text);
		Assert.Equal("$1000", results.scoreboardTexts[5].text);
		Assert.Equal("1", results.scoreboardTextsValues[2].text);
		Assert.Equal("2", results.scoreboardTextsValues[3].text);
		Assert.Equal(3, carControlls.gearNum);
		Assert.Empty(UnityPlayer.Errors);
	}
}
