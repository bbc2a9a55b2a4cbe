using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartTests
{
    // The start: the map, stage 1-1 entered, its goal reached, the talk read, the rockets fired, the map again.
    [Fact]
    public void StageOneOneClearedFromTheMap()
    {
        Assert.Equal(0, Start.Run(false));
        Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-1"));
        Assert.Equal(1, Host.ActiveScene);
    }
}
