/*
 * Exercises the ride scripts one behaviour at a time. Each test builds objects through the Scene
 * helpers, sets any fields it needs before Wire fills the rest, and steps frames so start-up code
 * runs. It then fires triggers with tagged colliders and asserts on active flags, enabled
 * components, UI text and static state such as TimerScriptForRide.timer1, Time.timeScale and
 * animtrigger.haltDistance. The Scene constructor resets Frames and AdLog before every test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Ride : Scene
{
    /// <summary>
    /// Assigns gameslider and the twelve carriages before Wire, because Wire only fills fields that
    /// are still null. Giving the carriages the station's slider lets a stop be seen through
    /// movefrvd.enabled.
    /// </summary>
    static animtrigger Station(float speed, out movefrvd[] cars)
    {
        var a = Add<animtrigger>("station");
        a.gameslider = Slider(speed);
        cars = Carriages(a, a.gameslider);
        Wire(a);
        // One step before the Player enters, so the wired scripts have started.
        Frames.Step();
        Enter(a, Other("Player"));
        return a;
    }

    [Fact]
    public void J17_StationStop()
    {
        var a = Station(1, out var cars);
        Assert.True(a.trainpassengers.activeSelf && a.pickupcube.activeSelf && a.stopnow.activeSelf);
        // Two runs after a stop at speed 1, the test expects all carriages disabled, level
        // complete shown, haltDistance raised, the timer at 10 and exactly one ad logged.
        Frames.Run(2);
        Assert.All(cars, c => Assert.False(c.enabled));
        Assert.True(a.levelcomplete.activeSelf);
        Assert.True(animtrigger.haltDistance);
        Assert.Equal(10, TimerScriptForRide.timer1);
        Assert.Single(AdLog.shown);
        // Six more runs end the stop: time scale is back to 1, the timer reads 90, the carriages
        // move again and the pickup cube is hidden.
        Frames.Run(6);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(90, TimerScriptForRide.timer1);
        Assert.All(cars, c => Assert.True(c.enabled));
        Assert.False(a.pickupcube.activeSelf);
    }

    [Fact]
    public void J17_StationStopTooFast()
    {
        // Speed 3 is too fast to stop where 1 is accepted. The carriages keep running, no level
        // complete shows, one ad is logged and the banner list holds medifailleft.
        var a = Station(3, out var cars);
        Frames.Run(2);
        Assert.All(cars, c => Assert.True(c.enabled));
        Assert.False(a.levelcomplete.activeSelf);
        Assert.Single(AdLog.shown);
        Assert.Contains("medifailleft", admob.Admob.Instance().banners);
    }

    [Fact]
    public void J22_Score()
    {
        // The train has its own engine on a slider at 10 and carries both score scripts, so each
        // reads the same travelled distance.
        var train = Engine(Go("train"), Slider(10)).gameObject;
        var s = Wire(train.AddComponent<levelscore>());
        s.slider = Slider(10);
        var l = Wire(train.AddComponent<levelcomplete>());
        var t = Wire(Add<tdist>());
        // After one run both distance texts exceed 0.15, and the tdist score line starts with
        // 49.1.
        Frames.Run(1);
        Assert.True(float.Parse(s.textdist.text) > 0.15f);
        Assert.True(float.Parse(s.leveldistlevelcomplete.text) > 0.15f);
        Assert.StartsWith("SCORE        49.1", t.disttext.text);
        // Each stop trigger counts once. The first awards 5 XP; the second brings the totals to 10
        // XP, 2 stops and 200 coins, which levelcomplete mirrors in its own texts.
        Enter(s, Other("stop"));
        Assert.Equal("5", s.textxpearnedlevelcompete.text);
        Enter(s, Other("stop"));
        Assert.Equal(new[] { "10", "2", "200", "5" }, new[] { s.textxp.text, s.textstops.text, s.coinslevelcompletes.text, s.textxpearnedlevelcompete.text });
        Assert.Equal(new[] { "10", "10", "2", "200" }, new[] { l.mainxp.text, l.levelcompletexp.text, l.mainstops.text, l.levelpasscoins.text });
        // With haltDistance raised, the level-pass distance text must not change across a frame.
        animtrigger.haltDistance = true;
        string halted = l.levelpassdist.text;
        Frames.Run(1);
        Assert.Equal(halted, l.levelpassdist.text);
        var coins = Wire(Add<trainselectcoins>());
        // cashscore is static, so the expectation is taken from its value before the trigger: one
        // cash pickup adds 50.
        int cash = ScoreTextD.cashscore;
        var d = Wire(Add<ScoreTextD>());
        Enter(d, Other("cash"));
        Frames.Step();
        Assert.Equal("200", coins.traincoins.text);
        Assert.Equal("Cash Earned: " + (cash + 50) + "$", d.scoreText.text);
    }

    /// <summary>
    /// Adds and wires a timer on each holder and returns them in holder order, so tests can check
    /// which timers a script switches.
    /// </summary>
    static TimerScriptForRide[] Timers(params GameObject[] holders)
    {
        return holders.Select(h => Wire(h.AddComponent<TimerScriptForRide>())).ToArray();
    }

    [Fact]
    public void J14_Throttle()
    {
        var m = Engine(Go("train"), Slider(10));
        var (go, audio) = (m.gameObject, m.GetComponent<AudioSource>());
        // On a 40 maximum with the slider at 10, three runs bring movespeed to about 3 and z to
        // about 4.5. They also set trainStart and turn the engine sound to full volume.
        Frames.Run(3);
        Assert.InRange(m.movespeed, 2.95f, 3.05f);
        Assert.InRange(go.transform.position.z, 4.4f, 4.6f);
        Assert.Equal((true, 1f), (movefrvd.trainStart, audio.volume));
        // A slider at 2 silences the audio on the next step; speedadjuster sets movespeed
        // directly.
        m.sliderspeed.value = 2;
        Frames.Step();
        Assert.Equal(0f, audio.volume);
        m.speedadjuster(5);
        Assert.Equal(5f, m.movespeed);
    }

    [Fact]
    public void J14_ThrottleThresholds()
    {
        var m = Engine(Go("train"), Slider(0));
        var audio = m.GetComponent<AudioSource>();
        // Select is lazy, so each value is applied and stepped only when ToArray runs, in order.
        // Volume switches on at 4 but not at 3.95, stays on at 3.9 and goes off at 3.8, so the on
        // and off points differ.
        var volumes = new[] { 3.8f, 3.95f, 4f, 3.9f, 3.8f }.Select(v => { m.sliderspeed.value = v; Frames.Step(); return audio.volume; });
        Assert.Equal(new[] { 0f, 0f, 1f, 1f, 0f }, volumes.ToArray());
        // After speedadjuster(5), a slider at 6.9 leaves movespeed at 5, while 7 lifts it to about
        // 6 within one run.
        m.speedadjuster(5);
        m.sliderspeed.value = 6.9f;
        Frames.Run(1);
        Assert.Equal(5f, m.movespeed);
        m.sliderspeed.value = 7;
        Frames.Run(1);
        Assert.InRange(m.movespeed, 5.9f, 6.1f);
        // From 16.9, two runs settle movespeed between 17 and 17.03.
        m.speedadjuster(16.9f);
        Frames.Run(2);
        Assert.InRange(m.movespeed, 17f, 17.03f);
    }

    [Fact]
    public void J15_SpeedGauge()
    {
        // With a maximum of 40, a value of 34 turns the danger image red and 10 turns it green;
        // Press resets the slider to 0.
        var c = Wire(Add<colorscript>());
        c.slider1.maxValue = 40;
        c.slider1.value = 34;
        Frames.Step();
        Assert.Equal(Color.red, c.danger.color);
        c.slider1.value = 10;
        Frames.Step();
        Assert.Equal(Color.green, c.danger.color);
        c.Press();
        Assert.Equal(0f, c.slider1.value);
    }

    [Fact]
    public void J16_RideCountdown()
    {
        var t = Wire(Add<TimerScriptForRide>());
        // Five runs show "  0: 25" with the script's own padding. Twenty-five more spend the
        // countdown, pause time and show the continue panel.
        Frames.Run(5);
        Assert.Equal("  0: 25", t.timertext.text);
        Frames.Run(25);
        Assert.Equal((0f, true), (Time.timeScale, t.continue1.activeSelf));
        // With time paused, the static timer must hold across another run.
        float frozen = TimerScriptForRide.timer1;
        Frames.Run(1);
        Assert.Equal(frozen, TimerScriptForRide.timer1);
    }

    [Fact]
    public void J18_Boarding()
    {
        // The slider sits at 13 of 40. The walker's timer holders come from Wire, so Timers can
        // attach to them.
        var a = Wire(Add<anim_move>());
        a.slider1.maxValue = 40;
        a.slider1.value = 13;
        var walker = Wire(Add<charctermove>("passenger"));
        var timers = Timers(walker.timer, walker.passengertrain, walker.coaltrain);
        // passengeronof points at the walker; after the walker is disabled, the next step finds it
        // enabled again while all three timers stay off.
        Add<passengeronof>().scrpt = walker.gameObject;
        Frames.Step();
        walker.enabled = false;
        Frames.Step();
        Assert.True(walker.enabled);
        Assert.All(timers, t => Assert.False(t.enabled));
        // Three runs after the Player enters, all three walk animators have action1 set and the
        // static move flag is raised. One more run puts the walker near z 2, and nine more end the
        // walk.
        Enter(a, Other("Player"));
        Frames.Run(3);
        Assert.All(new[] { a.walkwave, a.walkwave5, a.walkwave9 }, w => Assert.True(w.GetBool("action1")));
        Assert.True(charctermove.move);
        Frames.Run(1);
        Assert.InRange(walker.transform.position.z, 1.9f, 2.1f);
        Frames.Run(9);
        Assert.False(charctermove.move);
        // Finish turns the timers back on, sets timer1 to 25 and destroys the walker, which
        // Unity's bool conversion reports as false.
        Enter(walker, Other("Finish"));
        Frames.Step();
        Assert.All(timers, t => Assert.True(t.enabled));
        Assert.Equal(25f, TimerScriptForRide.timer1);
        Assert.False(walker);
    }

    [Fact]
    public void J19_PassengerAtFinish()
    {
        var p = Wire(Add<personinst>());
        p.gameslider.maxValue = 40;
        var timers = Timers(p.timer, p.passengerbox, p.coaltrain);
        // The cube is placed so the spawned passenger's position can be matched against it.
        p.cube.transform.position = new Vector3(3, 0, 7);
        Frames.Step();
        // timer1 is set to 50 so the Finish trigger can be seen zeroing it while disabling the
        // three timers.
        TimerScriptForRide.timer1 = 50;
        Enter(p, Other("Finish"));
        Assert.All(timers, t => Assert.False(t.enabled));
        Assert.Equal(0f, TimerScriptForRide.timer1);
        // Four runs later passenger(Clone) stands at the cube; two more show level completed with
        // time paused.
        Frames.Run(4);
        Assert.Equal(p.cube.transform.position, GameObject.Find("passenger(Clone)").transform.position);
        Frames.Run(2);
        Assert.Equal((true, 0f), (p.levelcompleted.activeSelf, Time.timeScale));
    }

    [Fact]
    public void J18_J19_BoardingAndFinishSplitAt13And14()
    {
        // Both speeds run in one test, so Frames.Reset and clearing charctermove.move remove state
        // left by the first pass. One shared slider ties anim_move and personinst to the same
        // speed. Both speeds end the walk with no passenger(Clone) found, but only 14 shows
        // levelfail.
        foreach (var speed in new[] { 13.5f, 14f })
        {
            Frames.Reset();
            var a = Wire(Add<anim_move>());
            var p = Wire(Add<personinst>());
            Timers(p.timer, p.passengerbox, p.coaltrain);
            a.slider1 = p.gameslider = Slider(speed);
            charctermove.move = false;
            Frames.Step();
            Enter(a, Other("Player"));
            Enter(p, Other("Finish"));
            Frames.Run(6);
            Assert.Equal((false, speed == 14f), (charctermove.move, a.levelfail.activeSelf));
            Assert.Null(GameObject.Find("passenger(Clone)"));
            Assert.Equal((0f, true), (Time.timeScale, p.levelcompleted.activeSelf));
        }
    }

    [Fact]
    public void J20_Derailing()
    {
        // Loads build index 2, which the test later expects to still be active after Oncross.
        Level(2);
        var g = Add<gameover>();
        // At speed 7 the turntrigger stops the carriages and hides stopnow at once. Two runs later
        // the watch-video panel and the gameoverloading banner appear.
        g.speedslider = Slider(7);
        var cars = Carriages(g, g.speedslider);
        Wire(g).stopnow.SetActive(true);
        Frames.Step();
        Enter(g, Other("Untagged", "turntrigger"));
        Assert.All(cars, c => Assert.False(c.enabled));
        Assert.False(g.stopnow.activeSelf);
        Frames.Run(2);
        Assert.True(g.watchvideo.activeSelf);
        Assert.Contains("gameoverloading", admob.Admob.Instance().banners);
        // Oncontinue sets the ride timer to 40, hides the panel, zeroes the slider and restarts
        // the carriages.
        g.Oncontinue();
        Assert.Equal((40f, false, 0f), (TimerScriptForRide.timer1, g.watchvideo.activeSelf, g.speedslider.value));
        Assert.All(cars, c => Assert.True(c.enabled));
        // Oncross shows the loading panel; five runs later the gameover object is destroyed and
        // index 2 is still active.
        g.Oncross();
        Assert.True(g.crossloading.activeSelf);
        Frames.Run(5);
        Assert.Equal((false, 2), ((bool)g, ActiveIndex()));
        var d = Derail(35);
        Assert.Equal((false, true, true, true), (d.cart1.GetComponent<movefrvd>().enabled, d.cart2.GetComponent<Rigidbody>().isKinematic, d.tengine.GetComponent<Animator>().enabled, d.watchvideo.activeSelf));
    }

    /// <summary>
    /// Gives each part an engine on the shared slider plus a Rigidbody for deatach to switch. The
    /// engine's Animator starts disabled so turning it on can be seen.
    /// </summary>
    static deatach Derail(float speed)
    {
        var d = Add<deatach>();
        d.speedslide = Slider(speed);
        Wire(d);
        foreach (var part in new[] { d.tengine, d.cart1, d.cart2, d.arrow })
            Engine(part, d.speedslide).gameObject.AddComponent<Rigidbody>();
        d.tengine.AddComponent<Animator>().enabled = false;
        Frames.Step();
        Enter(d, Other("Untagged", "turntrigger"));
        return d;
    }

    [Fact]
    public void J20_DerailLimits()
    {
        // Just below each threshold nothing happens: 6.9 against 7 here, and 34.9 against 35 for
        // deatach.
        var g = Add<gameover>();
        g.speedslider = Slider(6.9f);
        var cars = Carriages(g, g.speedslider);
        Wire(g);
        Frames.Step();
        Enter(g, Other("Untagged", "turntrigger"));
        Frames.Run(2);
        Assert.All(cars, c => Assert.True(c.enabled));
        Assert.False(g.watchvideo.activeSelf);
        var d = Derail(34.9f);
        Assert.Equal((true, false), (d.cart1.GetComponent<movefrvd>().enabled, d.watchvideo.activeSelf));
    }

    [Fact]
    public void J21_SpeedZones()
    {
        // At 5.2 the speed-limit panel shows on entry and stays up through 4.9 time units of
        // Frames.Run, hiding at 5. timebonus sets timer1 to 90, and speedbelow5 shows watch-video
        // and pauses time.
        var s = Wire(Add<speedbelow5>());
        s.speedslider.maxValue = 40;
        s.speedslider.value = 5.2f;
        var l = Wire(Add<speedlimit>());
        var b = Add<timebonus>();
        Frames.Step();
        var player = Other("Player");
        Enter(l, player);
        Enter(b, player);
        Assert.Equal((true, 90f), (l.speedlimits.activeSelf, TimerScriptForRide.timer1));
        Frames.Run(4.9f);
        Assert.True(l.speedlimits.activeSelf);
        Frames.Run(0.1f);
        Assert.False(l.speedlimits.activeSelf);
        Enter(s, player);
        Assert.Equal((true, 0f), (s.watchvideo.activeSelf, Time.timeScale));
    }

    /// <summary>
    /// The slider's maximum is 2, so 0.5 and 1.5 fall on either side of the middle value 1; the
    /// trigger fires after one step.
    /// </summary>
    static turneffect Turn(float value)
    {
        var t = Wire(Add<turneffect>());
        t.lftrft.maxValue = 2;
        t.lftrft.value = value;
        Frames.Step();
        Enter(t, Other("turn"));
        return t;
    }

    [Fact]
    public void J23_Turns()
    {
        // At 0.5 the left track and all six effects show, and 1.5 swaps to the right track and
        // hides the effects. At 1 the turn-now panel shows, and after five runs it becomes a
        // failed level with time paused.
        var t = Turn(0.5f);
        GameObject[] effects = { t.turneffect11, t.turneffect22, t.turneffect33, t.track31, t.track32, t.track33 };
        Assert.True(t.lefttrack.activeSelf);
        Assert.All(effects, e => Assert.True(e.activeSelf));
        t.lftrft.value = 1.5f;
        Enter(t, Other("turn"));
        Assert.Equal((true, false), (t.righttrack.activeSelf, t.lefttrack.activeSelf));
        Assert.All(effects, e => Assert.False(e.activeSelf));
        t.lftrft.value = 1;
        Enter(t, Other("turn"));
        Assert.True(t.turnnowpanel.activeSelf);
        Frames.Run(5);
        Assert.Equal((false, true, 0f), (t.turnnowpanel.activeSelf, t.levelfailed.activeSelf, Time.timeScale));
        // Time scale is set back to 1 because the failure above left it at 0.
        Time.timeScale = 1;
        var r = Wire(Add<right1>());
        r.slider = t.lftrft;
        r.slider.value = 1.5f;
        var l = Add<left>();
        // With the slider at 1.5, one run turns right1 to a forward x of about 0.07; holding
        // leftarrow turns left to about -0.76.
        Input.held.Add("leftarrow");
        Frames.Run(1);
        Assert.InRange(r.transform.forward.x, 0.06f, 0.08f);
        Assert.InRange(l.transform.forward.x, -0.78f, -0.75f);
        // Onsliderdrop returns the slider to 1, after which right1 keeps its rotation on the next
        // step.
        var drop = Add<sliderdrop>();
        drop.slider1 = r.slider;
        drop.Onsliderdrop();
        var turned = r.transform.rotation;
        Frames.Step();
        Assert.Equal((1f, turned), (r.slider.value, r.transform.rotation));
    }

    [Fact]
    public void J23_TurnTakenWithinFiveSeconds()
    {
        // Moving the slider off 1 within the five runs clears the panel with no failure, and time
        // stays at 1.
        var t = Turn(1);
        Frames.Run(2);
        t.lftrft.value = 0.5f;
        Frames.Run(3);
        Assert.Equal((false, false, 1f), (t.turnnowpanel.activeSelf, t.levelfailed.activeSelf, Time.timeScale));
    }

    [Fact]
    public void J24_DirectionArrow()
    {
        // getrotation copies the train's 30-degree yaw to its arrow. lookat faces track1 at x 10,
        // and ookatspeedl sits near z 35 after one run.
        var g = Wire(Add<getrotation>());
        g.trainrotate.transform.rotation = Quaternion.AngleAxis(30, Vector3.up);
        var c = Wire(Add<collidemove>());
        // Each arrow gets its own getrotation. collidemove's turnTrigger switches them off, and
        // rotateoff, which shares the same three objects, switches them back on when the Player
        // enters.
        var arrows = new[] { c.lookatt, c.passengerlookat, c.coallookat }.Select(a => a.AddComponent<getrotation>()).ToArray();
        var r = Add<rotateoff>();
        (r.lookatt, r.passengerlookat, r.coallookat) = (c.lookatt, c.passengerlookat, c.coallookat);
        var look = Wire(Add<lookat>());
        look.track1.position = new Vector3(10, 0, 0);
        var arrow = Add<ookatspeedl>();
        Frames.Run(1);
        Assert.Equal(g.trainrotate.transform.rotation, g.arrowrotate.transform.rotation);
        Assert.InRange(look.transform.forward.x, 0.999f, 1.001f);
        Assert.InRange(arrow.transform.position.z, 34.9f, 35.1f);
        Enter(c, Other("turnTrigger"));
        Assert.All(arrows, a => Assert.False(a.enabled));
        Enter(r, Other("Player"));
        Assert.All(arrows, a => Assert.True(a.enabled));
    }

    [Fact]
    public void J25_Cameras()
    {
        // Main cameras start on and left ones off, and one tap of each button swaps both sets. A
        // second oncam tap turns incam off and re-enables camback.
        var c = Wire(Add<camscript>());
        GameObject[] main = { c.maincam, c.coalmain, c.passengermain }, left = { c.lfullcam, c.coalleft, c.passengerleft };
        var t = Wire(Add<trainnner>());
        Frames.Step();
        Assert.All(main, g => Assert.True(g.activeSelf));
        Assert.All(left, g => Assert.False(g.activeSelf));
        Tap(c.Oncamclick);
        Tap(t.oncam);
        Assert.All(main, g => Assert.False(g.activeSelf));
        Assert.All(left, g => Assert.True(g.activeSelf));
        Assert.Equal((true, false), (t.incam.activeSelf, t.camback.enabled));
        Tap(t.oncam);
        Assert.Equal((false, true), (t.incam.activeSelf, t.camback.enabled));
    }

    [Fact]
    public void J26_Weather()
    {
        // stormsmog shows smog and sandstorm and hides blizard, and stromend hides both. rain
        // shows rain and hides sandstorm, and blizard shows blizard.
        var w = Wire(Add<fogandsandstorm>());
        w.blizard.SetActive(true);
        Enter(w, Other("stormsmog"));
        Assert.Equal((true, true, false), (w.smog.activeSelf, w.sandstorm.activeSelf, w.blizard.activeSelf));
        Enter(w, Other("stromend"));
        Assert.Equal((false, false), (w.smog.activeSelf, w.sandstorm.activeSelf));
        Enter(w, Other("stormsmog"));
        Enter(w, Other("rain"));
        Assert.Equal((true, false), (w.rain.activeSelf, w.sandstorm.activeSelf));
        Enter(w, Other("blizard"));
        Assert.True(w.blizard.activeSelf);
    }

    [Fact]
    public void J27_HornAndBump()
    {
        var h = Wire(Add<trainhornobj>());
        // onhorn is given a clip in abc before it is asked to play. The bump is sent straight to
        // OnCollisionEnter and should play the named animation.
        h.abc = new AudioClip();
        h.onhorn();
        Assert.True(h.trainhornaudi.isPlaying);
        var a = Add<anioncollision>();
        var clip = a.gameObject.AddComponent<Animation>();
        Frames.Step();
        a.gameObject.SendMessage("OnCollisionEnter", new Collision(Go()));
        Assert.True(clip.IsPlaying("train object animation"));
    }
}
