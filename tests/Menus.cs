using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Menus : Scene
{
    static mainmenuebuttons MainMenu()
    {
        var go = Go("menu");
        go.AddComponent<AudioSource>();
        var m = go.AddComponent<mainmenuebuttons>();
        m.settingstrain = Go("settingstrain");
        m.mainmenu = Go("mainmenu");
        m.soundon = Go("soundon");
        m.soundoff = Go("soundoff");
        m.loadingmain = Go("loadingmain", false);
        Frames.Step();
        return m;
    }

    [Fact]
    public void J1_MainMenu()
    {
        var m = MainMenu();
        var banners = admob.Admob.Instance().banners;
        Assert.Contains("main", banners);
        Tap(m.OnClickoff);
        Assert.False(m.GetComponent<AudioSource>().enabled);
        Assert.True(m.soundon.activeSelf);
        Assert.False(m.soundoff.activeSelf);
        Tap(m.OnClickon);
        Assert.True(m.GetComponent<AudioSource>().enabled);
        Assert.False(m.soundon.activeSelf);
        Tap(m.settings1);
        Assert.True(m.settingstrain.activeSelf);
        Assert.False(m.mainmenu.activeSelf);
        Assert.Contains("settings", banners);
        Assert.DoesNotContain("main", banners);
        Tap(m.settingback);
        Assert.False(m.settingstrain.activeSelf);
        Assert.True(m.mainmenu.activeSelf);
        m.MoreGames();
        Assert.Contains("play.google.com/store", Application.openedURL);
        m.rateus();
        Assert.Contains("details?id=", Application.openedURL);
        Tap(m.play1);
        Assert.True(m.loadingmain.activeSelf);
        Frames.Run(4.9f);
        Assert.Equal("main scene", Active());
        Frames.Run(0.1f);
        Assert.False(m.loadingmain.activeSelf);
        Assert.Equal("trainselection", Active());
    }
}
