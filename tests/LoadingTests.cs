using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
    [Fact]
    public void LoadingOpensMenuAfterFiveSeconds()
    {
        Host.Reset();
        Scenes.Register();
        Host.Load("Loading");
        Scenes.Command("wait 4.98");
        Assert.Equal("Loading", Host.Scene);
        Scenes.Command("wait 0.02");
        Assert.Equal("Menu", Host.Scene);
    }
}
