using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SplashInitsStartAppAndLoadsTheMenuAfterThreeSeconds()
    {
        Scene.Open("splash");
        int loaded = StartApp.StartAppWrapper.loaded;
        Scene.On(Scene.Add<waitMain>());
        Host.Frame();
        Assert.True(StartApp.StartAppWrapper.initialized);
        Assert.Equal(loaded + 1, StartApp.StartAppWrapper.loaded);
        Host.Run(2.9f);
        Assert.Equal("splash", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("4.ShootAI", Application.loadedLevelName);
    }
}
