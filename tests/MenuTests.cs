using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void HurdleLevelIsStoredWithHurdleMode()
    {
        Engine.Reset();
        new GameObject("Betting").AddComponent<Betting>().Levels("3");

        Assert.Equal(3, PlayerPrefs.GetInt("HurdleLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("HurdleMode"));
    }
}
