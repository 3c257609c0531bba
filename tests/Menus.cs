using System;
using System.Linq;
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

    static mian_menu ModeMenu()
    {
        var m = Wire(Add<mian_menu>("modes"));
        m.main_menu.SetActive(true);
        m.locks = Gos(5, "lock");
        m.locks_snow = Gos(5, "snowlock");
        Frames.Step();
        return m;
    }

    static canvas_script Hud()
    {
        Application.LoadLevel(1);
        Frames.Step();
        var c = Wire(Add<canvas_script>("hud"));
        Frames.Step();
        return c;
    }

    [Fact]
    public void J6_TruckSelection()
    {
        var t = Wire(Add<TruckSelection>());
        t.Trucks = Gos(2, "truck");
        Frames.Step();
        Assert.Equal(new[] { "220", "4000", "1500", "1000" }, new[] { t.power.text, t.torque.text, t.weight.text, t.prices.text });
        Tap(t.Forward);
        Assert.True(t.Trucks[1].activeSelf);
        Assert.False(t.Trucks[0].activeSelf);
        Assert.Equal(new[] { "3000", "1940", "5000" }, new[] { t.torque.text, t.weight.text, t.prices.text });
        Tap(t.Forward);
        Assert.True(t.Trucks[1].activeSelf);
        Assert.Equal("3000", t.torque.text);
        Tap(t.Backwards);
        Tap(t.Forward);
        Tap(t.TruckSelect);
        Assert.Equal(1, PlayerPrefs.GetInt("Vehicle_NO"));
        Assert.Equal("ModeSelection", Active());
        Tap(t.Back);
        Assert.Equal("MainMenu", Active());
    }

    [Fact]
    public void J6_TruckSelectionBackwards()
    {
        var t = Wire(Add<TruckSelection>());
        t.Trucks = Gos(2, "truck");
        Tap(t.Backwards);
        Assert.True(t.Trucks[0].activeSelf);
        Assert.Equal("4000", t.torque.text);
        Tap(t.Forward);
        Tap(t.Backwards);
        Assert.True(t.Trucks[0].activeSelf);
        Assert.False(t.Trucks[1].activeSelf);
        Assert.Equal("4000", t.torque.text);
    }

    [Fact]
    public void J10_LevelHudMenu()
    {
        var c = Hud();
        Tap(c.pause_button);
        Assert.Equal(0.001f, Time.timeScale);
        Assert.True(c.pause_panel.activeSelf);
        Tap(c.resume);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(c.pause_panel.activeSelf);
        c.more();
        Assert.Contains("play.google.com/store", Application.openedURL);
        Tap(c.repeat);
        Assert.False(c);
        Assert.Equal(1, ActiveIndex());
        Tap(Hud().main_menu);
        Assert.Equal(0, ActiveIndex());
        var taps = new (Action<canvas_script>, Func<mian_menu, GameObject>)[]
        {
            (h => h.next_snow(), m => m.snow_mode),
            (h => h.next_normal(), m => m.normal_mode),
            (h => h.setting_button(), m => m.settingg),
        };
        foreach (var (tap, panel) in taps)
        {
            tap(Hud());
            Frames.Step();
            Assert.Equal(0, ActiveIndex());
            var m = ModeMenu();
            Assert.True(panel(m).activeSelf);
            Assert.Single(new[] { m.snow_mode, m.normal_mode, m.settingg }, p => p.activeSelf);
            Assert.False(panel(ModeMenu()).activeSelf);
        }
    }
}
