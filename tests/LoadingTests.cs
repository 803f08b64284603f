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
        Host.Register("Loading", () => new GameObject("Loading").AddComponent<Loading>());
        Host.Register("Menu", () => { });
        Host.Load("Loading");
        for (int frame = 0; frame < 250; frame++)
            Host.Frame(0.02);
        Assert.Equal("Loading", Host.Scene);
        Host.Frame(0.02);
        Assert.Equal("Menu", Host.Scene);
    }
}
