using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartTests
{
    // The start: the map, stage 1-1 entered, its goal reached, the talk read, the rockets fired, the map again,
    // the shop's 1-1 story read, out through the shop's exit, the road to 1-2 drawn on the map.
    [Fact]
    public void StageOneOneClearedFromTheMap()
    {
        Assert.Equal(0, Start.Run(false));
        Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-1"));
        Assert.Equal(1, Host.ActiveScene);
        Assert.Equal(1, PlayerPrefs.GetInt("StageRoadShow1-2"));
    }
}
