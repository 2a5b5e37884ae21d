using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : World
{
    [Fact]
    public void A12_EscapePausesAndAgainResumes()
    {
        var menu = NewMenu();
        Engine.Frame(0.1f);
        Engine.Frame(0.1f, KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Assert.True(menu.canv.enabled);
        Assert.False(menu.Player.enabled);
        Engine.Frame(0.1f);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Engine.Frame(0.1f, KeyCode.Escape);
        Assert.Equal(1, Time.timeScale);
        Assert.False(menu.canv.enabled);
        Assert.True(menu.Player.enabled);
        Engine.Frame(0.1f);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }
}
