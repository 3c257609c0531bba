/*
 * Tests the menu and interface scripts: the main menu, mode and level pickers, train, truck and
 * vehicle selection, the HUD, pause panels, loading screens and ads. Buttons are pressed with Tap,
 * and the resulting scene is read back with Active for its name or ActiveIndex for its build
 * index. Scene names get build indices in the order they are first named, with "main scene" at 0,
 * and a load takes effect only at the end of a frame. Time.timeScale keeps its value across loads,
 * so some tests set it to 0 first to check that a script puts it back to 1.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Menus : Scene
{
    /// <summary>
    /// loadingmain starts hidden so that the test can see play1 show it. After setup, the "main"
    /// banner is expected among the shown banners.
    /// </summary>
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

    /// <summary>
    /// Turning sound off disables the menu's AudioSource and swaps the on and off icons. Settings
    /// swaps the panels and replaces the main banner with settings. play1 shows the loading panel,
    /// and the scene is still main scene at 4.9 s and becomes trainselection at 5 s.
    /// </summary>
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
        // Application.openedURL keeps only the last URL opened, so each link is checked right
        // after its call.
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

    /// <summary>
    /// Builds the mode menu with main_menu shown and five normal and five snow lock objects. The
    /// step lets the script hide the locks according to unlock and unlock_snow.
    /// </summary>
    static mian_menu ModeMenu()
    {
        var m = Wire(Add<mian_menu>("modes"));
        m.main_menu.SetActive(true);
        m.locks = Gos(5, "lock");
        m.locks_snow = Gos(5, "snowlock");
        Frames.Step();
        return m;
    }

    /// <summary>
    /// Returns a fresh HUD at build index 1. Tests call it again after each load, since a loaded
    /// scene starts empty and the earlier HUD is gone.
    /// </summary>
    static canvas_script Hud()
    {
        Level(1);
        var c = Wire(Add<canvas_script>("hud"));
        Frames.Step();
        return c;
    }

    /// <summary>
    /// Forward stops at the last truck instead of wrapping. Backwards followed by Forward comes
    /// back to truck 1, so Select stores Vehicle_NO 1 and loads ModeSelection, and Back loads
    /// MainMenu.
    /// </summary>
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

    /// <summary>
    /// The buttons are pressed before any frame has run. Backwards at the first truck stays on
    /// truck 0 rather than wrapping.
    /// </summary>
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

    /// <summary>
    /// Pause sets timeScale to 0.001, not 0, and resume sets it back to 1. repeat reloads index 1
    /// and destroys the HUD, and main_menu loads index 0.
    /// </summary>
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
        // Each HUD shortcut loads index 0 and makes the next mode menu open with only its panel
        // shown. A second mode menu opens with that panel hidden, so the choice applies only once.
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

    /// <summary>
    /// Returns each object's activeSelf, in order, for comparison with an expected array.
    /// </summary>
    static bool[] Shown(GameObject[] all) { return all.Select(g => g.activeSelf).ToArray(); }

    /// <summary>
    /// With timeScale at 0 the loading panel is still shown after 6 s, so the delay counts scaled
    /// time. Within 5 s of resuming, trainselection is active.
    /// </summary>
    [Fact]
    public void J1_LoadingStallsWhilePaused()
    {
        var m = MainMenu();
        Time.timeScale = 0;
        Tap(m.play1);
        Frames.Run(6);
        Assert.True(m.loadingmain.activeSelf);
        Time.timeScale = 1;
        Frames.Run(5);
        Assert.Equal("trainselection", Active());
    }

    /// <summary>
    /// unlock 3 hides the first three normal locks, and unlock_snow 1 hides only the first snow
    /// lock. Pressing normal shows the click sound, which is hidden again within 0.3 s.
    /// normal_button(4) and snow_buttons(2) store the level, put timeScale back from 0 to 1, and
    /// load indices 1 and 2. play loads index 3.
    /// </summary>
    [Fact]
    public void J2_ModeAndLevelMenu()
    {
        PlayerPrefs.SetInt("unlock", 3);
        PlayerPrefs.SetInt("unlock_snow", 1);
        var click = Wire(Add<click_script>());
        var m = ModeMenu();
        Assert.Equal(new[] { false, false, false, true, true }, Shown(m.locks));
        Assert.Equal(new[] { false, true, true, true, true }, Shown(m.locks_snow));
        Tap(m.normal);
        Assert.Equal(new[] { false, true }, Shown(new[] { m.main_menu, m.normal_mode }));
        Assert.True(click.sound.activeSelf);
        Frames.Run(0.3f);
        Assert.False(click.sound.activeSelf);
        Tap(m.normal_m);
        Assert.Equal(new[] { true, false }, Shown(new[] { m.main_menu, m.normal_mode }));
        Tap(m.snow);
        Assert.True(m.snow_mode.activeSelf);
        Tap(m.snow_m);
        Tap(m.setting);
        Assert.Equal(new[] { false, false, true }, Shown(new[] { m.main_menu, m.snow_mode, m.settingg }));
        Tap(m.quit_panel);
        Assert.True(m.quit.activeSelf);
        Tap(m.back);
        Assert.Equal(new[] { true, false }, Shown(new[] { m.main_menu, m.quit }));
        m.quitt();
        Assert.True(Application.quitCalled);
        Time.timeScale = 0;
        Tap(() => m.normal_button(4));
        Assert.Equal((4, 1f, 1), (PlayerPrefs.GetInt("level"), Time.timeScale, ActiveIndex()));
        Time.timeScale = 0;
        Tap(() => ModeMenu().snow_buttons(2));
        Assert.Equal((2, 1f, 2), (PlayerPrefs.GetInt("level"), Time.timeScale, ActiveIndex()));
        Tap(ModeMenu().play);
        Assert.Equal(3, ActiveIndex());
    }

    /// <summary>
    /// Left on the first train stays put, while right wraps: four presses show trains 1, 2, 3 and 0
    /// (i % 4). Two more rights and a left land on train 1. Play mutes the music with mainmusic set
    /// to 1, and after the loading delay it stores trainsmain 1 and loads passenger-train. onBack
    /// goes to main scene.
    /// </summary>
    [Fact]
    public void J3_TrainSelection()
    {
        var l = Wire(Add<leftrightarrow>());
        var music = l.gameObject.AddComponent<AudioSource>();
        l.trains = Gos(4, "train");
        l.trainselectionoff.SetActive(true);
        Frames.Step();
        Assert.Equal(new[] { true, false, false, false }, Shown(l.trains));
        Tap(l.Onleftarrow);
        Assert.True(l.trains[0].activeSelf);
        for (int i = 1; i <= 4; i++)
        {
            Tap(l.OnRightarrow);
            Assert.Single(l.trains, t => t.activeSelf);
            Assert.True(l.trains[i % 4].activeSelf);
        }
        Tap(l.OnRightarrow);
        Tap(l.OnRightarrow);
        Tap(l.Onleftarrow);
        Assert.True(l.trains[1].activeSelf);
        PlayerPrefs.SetInt("mainmusic", 1);
        Tap(l.OnSelectTrainPlay);
        Assert.False(music.enabled);
        Assert.Equal(new[] { true, false }, Shown(new[] { l.loadingpanel, l.trainselectionoff }));
        Frames.Run(5);
        Assert.Equal(1, PlayerPrefs.GetInt("trainsmain"));
        Assert.Equal("passenger-train", Active());
        Tap(Wire(Add<leftrightarrow>()).onBack);
        Assert.Equal("main scene", Active());
    }

    /// <summary>
    /// trainsmain 2 shows only train 2, and the script puts timeScale back from 0 to 1 on its first
    /// frame.
    /// </summary>
    [Fact]
    public void J4_ChosenTrain()
    {
        PlayerPrefs.SetInt("trainsmain", 2);
        Time.timeScale = 0;
        var t = Add<trainselect>();
        t.trains = Gos(4, "train");
        Frames.Step();
        Assert.Equal(new[] { false, false, true, false }, Shown(t.trains));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void J5_VehicleSelection()
    {
        Level(2);
        var c = Add<car_selection>();
        c.Vehicles = Gos(3, "vehicle", false);
        Frames.Step();
        Tap(c.Previous_Vehicle);
        Assert.Equal(new[] { false, false, true }, Shown(c.Vehicles));
        for (int i = 0; i < 3; i++) Tap(c.Next_Vehicle);
        Assert.Equal(new[] { false, false, true }, Shown(c.Vehicles));
        Tap(c.Next_Vehicle);
        Assert.True(c.Vehicles[0].activeSelf);
        Tap(c.Next_Vehicle);
        // After ending on vehicle 1, Select stores Vehicle_NO 1 and loads index 0.
        Tap(c.Select_Vehicle);
        Assert.Equal(1, PlayerPrefs.GetInt("Vehicle_NO"));
        Assert.Equal(0, ActiveIndex());
    }

    /// <summary>
    /// Vehicle_NO 1 spawns a bus1 clone, and level 1 places the car1 clone at start point 1,
    /// copying its position and rotation.
    /// </summary>
    [Fact]
    public void J7_SpawnChosenVehicle()
    {
        PlayerPrefs.SetInt("Vehicle_NO", 1);
        PlayerPrefs.SetInt("level", 1);
        Add<load_car>().buses = Gos(2, "bus");
        var manager = Add<start_position>("manager");
        manager.position_start = Gos(2, "start");
        var start = manager.position_start[1].transform;
        start.position = new Vector3(5, 0, 9);
        start.rotation = Quaternion.AngleAxis(90, Vector3.up);
        var l = Add<level_select>();
        l.level_manager = manager.gameObject;
        l.cars = Gos(2, "car");
        Frames.Step();
        Assert.NotNull(GameObject.Find("bus1(Clone)"));
        var car = GameObject.Find("car1(Clone)").transform;
        Assert.Equal((start.position, start.rotation), (car.position, car.rotation));
    }

    /// <summary>
    /// With level 2, each of the three level pickers shows only entry 2 of its four.
    /// </summary>
    [Fact]
    public void J8_ChosenLevel()
    {
        PlayerPrefs.SetInt("level", 2);
        GameObject[][] levels = { Gos(4), Gos(4), Gos(4) };
        Add<level_selection>().all_levels = levels[0];
        Add<for_level_select>().all_levels = levels[1];
        Add<lvl_selecetion>().all_levels = levels[2];
        Frames.Step();
        Assert.All(levels, l => Assert.Equal(new[] { false, false, true, false }, Shown(l)));
    }

    /// <summary>
    /// one and two load indices 1 and 2, and startlevel on menuscript and restart1 load index 1.
    /// menugo sets timeScale to 0 on its first frame, and its button loads index 0.
    /// buttonmanager.play loads a scene by name and sets timeScale to 1.
    /// </summary>
    [Fact]
    public void J9_SceneButtons()
    {
        Tap(Add<main_script>().one);
        Assert.Equal(1, ActiveIndex());
        Tap(Add<main_script>().two);
        Assert.Equal(2, ActiveIndex());
        Level(0);
        Tap(Wire(Add<menuscript>()).startlevel);
        Assert.Equal(1, ActiveIndex());
        Level(0);
        Tap(Wire(Add<restart1>()).startlevel);
        Assert.Equal(1, ActiveIndex());
        var m = Wire(Add<menugo>());
        Frames.Step();
        Assert.Equal(0f, Time.timeScale);
        Tap(m.startlevel);
        Assert.Equal(0, ActiveIndex());
        Tap(() => Wire(Add<buttonmanager>()).play("x"));
        Assert.Equal(("x", 1f), (Active(), Time.timeScale));
    }

    /// <summary>
    /// The loading panel stays for 6 s. Escape, a one-frame Input.down entry, opens the quit panel,
    /// sets timeScale to 0, stops the train sound and score, and enables pause. No restores the
    /// panel, time, sound and score. Restart reloads index 2 and destroys the manager.
    /// </summary>
    [Fact]
    public void J11_LoadingAndBackKey()
    {
        Level(2);
        var b = Wire(Add<buttonmanager>());
        var sound = b.trainsound.AddComponent<AudioSource>();
        var score = b.disttext.AddComponent<tdist>();
        var pause = b.pause.AddComponent<pause>();
        pause.enabled = false;
        var music = b.mainpanelaudio.AddComponent<AudioSource>();
        Frames.Step();
        Assert.True(b.loading.activeSelf);
        Frames.Run(5.9f);
        Assert.True(b.loading.activeSelf);
        Frames.Run(0.1f);
        Assert.False(b.loading.activeSelf);
        Input.down.Add("escape");
        Frames.Step();
        Assert.Equal((true, 0f, false, false, true), (b.quit.activeSelf, Time.timeScale, sound.enabled, score.enabled, pause.enabled));
        Tap(b.No);
        Assert.Equal((false, 1f, true, true), (b.quit.activeSelf, Time.timeScale, sound.enabled, score.enabled));
        Tap(b.OFF);
        Assert.False(music.enabled);
        Tap(b.ON);
        Assert.True(music.enabled);
        b.Yes();
        Assert.True(Application.quitCalled);
        Tap(b.Restart);
        Assert.False(b);
        Assert.Equal(2, ActiveIndex());
    }

    /// <summary>
    /// onpause stops the score, shows the panel, hides the button and the audio, and sets timeScale
    /// to 0; unpause reverses all of this and shows the resume sound. settings behaves the same way
    /// with its own panel. pausemenu toggles on each p press, and the last step shows that it
    /// leaves timeScale at 0 while unpaused.
    /// </summary>
    [Fact]
    public void J12_Pause()
    {
        var p = Wire(Add<pause>());
        var score = p.traindist.AddComponent<tdist>();
        p.trainmainaudi.SetActive(true);
        Frames.Step();
        Tap(p.onpause);
        Assert.Equal((false, true, false, false, 0f), (score.enabled, p.pausepanel.activeSelf, p.pausebutton.activeSelf, p.trainmainaudi.activeSelf, Time.timeScale));
        Tap(p.unpause);
        Assert.Equal((true, false, true, true, true, 1f), (score.enabled, p.pausepanel.activeSelf, p.pausebutton.activeSelf, p.trainmainaudi.activeSelf, p.resumesound.activeSelf, Time.timeScale));
        var s = Wire(Add<settings>());
        Frames.Step();
        Tap(s.onpause);
        Assert.Equal((true, false, 0f), (s.settingspanell.activeSelf, s.settingsbutton.activeSelf, Time.timeScale));
        Tap(s.unpause);
        Assert.Equal((false, true, 1f), (s.settingspanell.activeSelf, s.settingsbutton.activeSelf, Time.timeScale));
        var m = Wire(Add<pausemenu>());
        Input.down.Add("p");
        Frames.Step();
        Assert.Equal((true, 0f), (m.pausedUI.activeSelf, Time.timeScale));
        Input.down.Add("p");
        Frames.Step();
        Assert.Equal((false, 1f), (m.pausedUI.activeSelf, Time.timeScale));
        Time.timeScale = 0;
        Frames.Step();
        Assert.Equal(0f, Time.timeScale);
    }

    /// <summary>
    /// The slider maximum is 40. gamemenu and levelcompleted start shown so that the effects of
    /// pause and resume are visible.
    /// </summary>
    static pausemenu1 PauseMenu()
    {
        var p = Wire(Add<pausemenu1>());
        p.sliders.maxValue = 40;
        p.gamemenu.SetActive(true);
        p.levelcompleted.SetActive(true);
        Frames.Step();
        return p;
    }

    /// <summary>
    /// Pause moves the slider to 3.8, shows the unity ad and adds the pause banner. Resume moves
    /// the slider to 4 and clears every banner, including the two completion banners added by hand.
    /// A second pause shows no new ad.
    /// </summary>
    [Fact]
    public void J12_PauseWithAds()
    {
        var p = PauseMenu();
        var banners = admob.Admob.Instance().banners;
        Tap(p.pause);
        Assert.Equal((3.8f, 0f, true, false), (p.sliders.value, Time.timeScale, p.pausepanel.activeSelf, p.gamemenu.activeSelf));
        Assert.Equal(new[] { "unity" }, AdLog.shown);
        Assert.Contains("pause", banners);
        banners.Add("compleft");
        banners.Add("compright");
        Tap(p.resume);
        Assert.Equal((4f, 1f, false, true, false), (p.sliders.value, Time.timeScale, p.pausepanel.activeSelf, p.gamemenu.activeSelf, p.levelcompleted.activeSelf));
        Assert.Empty(banners);
        Tap(p.pause);
        Assert.Single(AdLog.shown);
    }

    /// <summary>
    /// The ads are tried in order. With unity not ready, heyzap is shown; with heyzap also not
    /// ready, startapp is shown. The shown list is cleared after building the menu so that only the
    /// ad from the pause is counted.
    /// </summary>
    [Fact]
    public void J12_PauseAdOrder()
    {
        foreach (var network in new[] { "heyzap", "startapp" })
        {
            var p = PauseMenu();
            AdLog.ready.Remove("unity");
            if (network == "startapp") AdLog.ready.Remove("heyzap");
            AdLog.shown.Clear();
            Tap(p.pause);
            Assert.Equal(new[] { network }, AdLog.shown);
        }
    }

    /// <summary>
    /// onrestart sets the turn slider to 1.2 of 2, hides the fail and pause panels, shows loading
    /// and replaces every banner with restartload. Even though timeScale was 0 before the tap, the
    /// manager is still present at 4.9 s and gone at 5 s, with index 2 reloaded.
    /// </summary>
    [Fact]
    public void J13_RestartOrLeave()
    {
        Level(2);
        var turn = Wire(Add<turneffect>());
        turn.lftrft.maxValue = 2;
        var r = Wire(Add<levelrestart>());
        r.pausepanel123.SetActive(true);
        r.failpanel123.SetActive(true);
        Frames.Step();
        var banners = admob.Admob.Instance().banners;
        banners.UnionWith(new[] { "pause", "compleft", "compright", "failleft", "failright", "restart" });
        Time.timeScale = 0;
        Tap(r.onrestart);
        Assert.Equal((1.2f, false, false, true), (turn.lftrft.value, r.failpanel123.activeSelf, r.pausepanel123.activeSelf, r.loadingrestart.activeSelf));
        Assert.Equal(new[] { "restartload" }, banners);
        Frames.Run(4.9f);
        Assert.True(r);
        Frames.Run(0.1f);
        Assert.False(r);
        Assert.Equal(2, ActiveIndex());
        var m = Wire(Add<menu1>());
        foreach (var t in new[] { m.timer, m.passengerbox, m.carriageA }) t.AddComponent<TimerScriptForRide>().enabled = false;
        // OnTimer enables the TimerScriptForRide on the timer, the passenger box and carriage A,
        // and sets the static timer1 to 30. Because timer1 is static, that value is shared by
        // every instance.
        m.OnTimer();
        Assert.All(new[] { m.timer, m.passengerbox, m.carriageA }, t => Assert.True(t.GetComponent<TimerScriptForRide>().enabled));
        Assert.Equal(30f, TimerScriptForRide.timer1);
        Tap(m.menu);
        Assert.Equal("main scene", Active());
    }
}
