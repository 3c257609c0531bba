/*
 * Tests the in-level scripts by building objects in code, advancing time with Frames.Step or
 * Frames.Run, and asserting on PlayerPrefs, object activity and positions. The scripts cover level
 * completion, the lane-changing train, fuel, track spawning, level timers, passengers, pedestrians
 * and car physics. PlayerPrefs are set before the first step, and since GetInt gives 0 for any key
 * never set, keys a test leaves alone start at 0. Keys and touches go into Input.up, Input.down
 * and Input.touches, which last only one frame, so each entry is followed by a step. Delays are
 * pinned by running just short of the expected time and then just past it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Levels : Scene
{
    /// <summary>
    /// At level 3 with unlock 1, the test expects unlock to become 4 once the Player and then the
    /// cart have entered the trigger. It also expects totalcoins to go from 40 to 200, a gain of
    /// 160.
    /// </summary>
    [Fact]
    public void J31_LevelEnd()
    {
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("unlock", 1);
        PlayerPrefs.SetInt("totalcoins", 40);
        var c = Wire(Add<complete_panel>());
        c.obj = 4;
        Frames.Step();
        Enter(c, Other("Player"));
        Enter(c, Other("cart"));
        Assert.Equal(4, PlayerPrefs.GetInt("unlock"));
        Assert.Equal(200, PlayerPrefs.GetInt("totalcoins"));
        // The panel must still be hidden at 7.9 s and shown by 8 s, so the completion delay falls
        // in that tenth of a second.
        Frames.Run(7.9f);
        Assert.False(c.compl_panal.activeSelf);
        Frames.Run(0.1f);
        Assert.True(c.compl_panal.activeSelf);
    }

    /// <summary>
    /// The snow variant writes unlock_snow and leaves unlock at its unset 0. totalcoins goes from
    /// an unset 0 to 220, and the panel delay falls between 13.9 and 14 s.
    /// </summary>
    [Fact]
    public void J31_SnowLevelEnd()
    {
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("unlock_snow", 1);
        var c = Wire(Add<snow_complete>());
        c.obj = 4;
        Frames.Step();
        Enter(c, Other("Player"));
        Enter(c, Other("cart"));
        Assert.Equal(4, PlayerPrefs.GetInt("unlock_snow"));
        Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
        Assert.Equal(220, PlayerPrefs.GetInt("totalcoins"));
        Frames.Run(13.9f);
        Assert.False(c.compl_panal.activeSelf);
        Frames.Run(0.1f);
        Assert.True(c.compl_panal.activeSelf);
    }

    /// <summary>
    /// Returns the positions of all live objects whose name is the prefab name plus Instantiate's
    /// "(Clone)" suffix. They come in Frames.Objects order, so tests compare them element by
    /// element.
    /// </summary>
    static Vector3[] Clones(string name) { return Frames.Objects.Where(g => g.name == name + "(Clone)").Select(g => g.transform.position).ToArray(); }

    /// <summary>
    /// Builds a train on three lanes at x = -5, 0 and 5 (5 * i - 5), each lane with a cubetrack,
    /// and gives fuel a maximum of 100. After one step the train is expected in the middle lane,
    /// index 1.
    /// </summary>
    static movelftrft Lanes()
    {
        var m = Add<movelftrft>("train");
        m.gameObject.AddComponent<Rigidbody>();
        m.n = Gos(3, "lane");
        for (int i = 0; i < 3; i++) m.n[i].AddComponent<cubetrack>().transform.position = new Vector3(5 * i - 5, 0, 0);
        Wire(m);
        m.sidecam.AddComponent<cubetrack>();
        m.cameraGame.AddComponent<cubetrack>();
        m.train.AddComponent<Animation>();
        m.fuel.maxValue = 100;
        m.traindist.AddComponent<tdist>();
        Frames.Step();
        return m;
    }

    /// <summary>
    /// A swipe takes two frames: Began at the origin, then Ended at (dx, dy), so the swipe vector
    /// equals the end position. Touches are cleared after each frame, which is why every touch
    /// array gets its own step.
    /// </summary>
    static int Swipe(movelftrft m, float dx, float dy)
    {
        Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
        Frames.Step();
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(dx, dy) } };
        Frames.Step();
        return m.index;
    }

    /// <summary>
    /// Releasing d moves from lane 1 to 2, and pressing a moves back to 1. Swipes of +100 and -100
    /// on x then move one lane each way, while a 4-unit swipe is too short and leaves lane 1
    /// unchanged.
    /// </summary>
    [Fact]
    public void J28_LanesAndCrash()
    {
        var m = Lanes();
        Assert.Equal(1, m.index);
        Input.up.Add("d");
        Frames.Step();
        Assert.Equal(2, m.index);
        Input.down.Add("a");
        Frames.Step();
        Assert.Equal(new[] { 2, 1, 1 }, new[] { Swipe(m, 100, 0), Swipe(m, -100, 0), Swipe(m, 4, 0) });
        // Once the swipes are done, the train's x must equal that of the lane it is in; lane 1 is
        // at x 0.
        Assert.Equal(m.n[1].transform.position.x, m.transform.position.x);
        // A collision ends the run. The score stops, fire and the side camera show, fuel reads 20,
        // every lane's cubetrack is disabled, the crash animation plays, and the body is left with
        // only FreezePositionY.
        m.gameObject.SendMessage("OnCollisionEnter", new Collision(Go()));
        Assert.Equal((false, true, true, 20f), (m.traindist.GetComponent<tdist>().enabled, m.fire.activeSelf, m.sidecam.activeSelf, m.fuel.value));
        Assert.All(m.n, l => Assert.False(l.GetComponent<cubetrack>().enabled));
        Assert.True(m.train.GetComponent<Animation>().IsPlaying("New Animation"));
        Assert.Equal(RigidbodyConstraints.FreezePositionY, m.GetComponent<Rigidbody>().constraints);
    }

    /// <summary>
    /// The lane index stays within 0..2. From lane 1, two right swipes give 2 and 2, a swipe of
    /// (-100, -10) counts as left and gives 1, and a swipe of (-100, -100) leaves it at 1. Two d
    /// releases at lane 2 stay at 2, and three a presses go 1, 0, 0; a further left swipe stays at
    /// 0.
    /// </summary>
    [Fact]
    public void J28_LaneBoundsAndSwipes()
    {
        var m = Lanes();
        Assert.Equal(new[] { 2, 2, 1, 1 }, new[] { Swipe(m, 100, 0), Swipe(m, 100, 0), Swipe(m, -100, -10), Swipe(m, -100, -100) });
        Input.up.Add("d");
        Frames.Step();
        Input.up.Add("d");
        Frames.Step();
        Assert.Equal(2, m.index);
        for (int i = 0; i < 3; i++)
        {
            Input.down.Add("a");
            Frames.Step();
        }
        Assert.Equal((0, 0), (m.index, Swipe(m, -100, 0)));
    }

    /// <summary>
    /// Fuel drains at about 5 per second, so 60 falls to about 50 over 2 s. A fuelbonus adds about
    /// 45, taking 50 to just under 95 after one frame, and destroys itself. A second bonus is
    /// capped at the slider maximum of 100. From 100, fuel empties in about 20 s.
    /// </summary>
    [Fact]
    public void J29_Fuel()
    {
        var f = Wire(Add<fuel1>());
        var score = f.traindist.AddComponent<tdist>();
        f.trainmainaudio.SetActive(true);
        f.fuelimage.maxValue = 100;
        f.fuelimage.value = 60;
        Frames.Run(2);
        Assert.InRange(f.fuelimage.value, 49.9f, 50.1f);
        var bonus = Add<fuelbonus>();
        Enter(bonus, Other("Player"));
        Frames.Step();
        Assert.InRange(f.fuelimage.value, 94.8f, 95f);
        // A destroyed component tests false through the UnityEngine.Object bool conversion.
        Assert.False(bonus);
        Enter(Add<fuelbonus>(), Other("Player"));
        Frames.Step();
        Assert.Equal(100f, f.fuelimage.value);
        Frames.Run(20.1f);
        // When fuel runs out, the score is disabled, timeScale is 0, the train audio is off and
        // the failed panel shows.
        Assert.Equal((0f, false, 0f, false, true), (f.fuelimage.value, score.enabled, Time.timeScale, f.trainmainaudio.activeSelf, f.failed.activeSelf));
        // saveme is given the same score, audio and slider objects as fuel1, so that reviving acts
        // on the failed state above. Its button hides itself on the first step. After onsaveme and
        // one step, play resumes at timeScale 1 with fuel back near 100 and the failed panel
        // hidden.
        var s = Wire(Add<saveme>());
        (s.traindist, s.trainmainaudio, s.fuelimage) = (f.traindist, f.trainmainaudio, f.fuelimage);
        s.savemebtn.SetActive(true);
        Frames.Step();
        Assert.False(s.savemebtn.activeSelf);
        s.savemebtn.SetActive(true);
        s.onsaveme();
        Frames.Step();
        Assert.Equal((true, 1f, true, false, false), (score.enabled, Time.timeScale, f.trainmainaudio.activeSelf, s.savemebtn.activeSelf, f.failed.activeSelf));
        Assert.InRange(f.fuelimage.value, 99.9f, 100f);
    }

    /// <summary>
    /// The round spawner places round1 clones every 500 units starting at x = -200, eight of them
    /// after 1 s. Once the player moves to x 600, one more appears at 3800. Shells are placed every
    /// 400 units from 0, ten in all, and othertrains travels about 12 units in 2 s.
    /// </summary>
    [Fact]
    public void J30_TrackAndTraffic()
    {
        var player = Go("player");
        player.tag = "Player";
        Add<roundspawner>().roundprefabs = Gos(2, "round");
        var shell = Go("shell").transform;
        Add<instantiate>().prefab = shell;
        var cube = Wire(Add<cubescrpt>());
        cube.cube.transform.position = new Vector3(0, 0, 50);
        var gen = Wire(Add<spawngen>());
        var d = Wire(Add<destroyontrigger>());
        var other = Add<othertrains>();
        var t = Wire(Add<traininst>());
        t.cube.transform.position = new Vector3(7, 0, 0);
        Frames.Run(1);
        Assert.Equal(Enumerable.Range(0, 8).Select(i => new Vector3(500 * i - 200, 0, 0)), Clones("round1"));
        player.transform.position = new Vector3(600, 0, 0);
        Frames.Run(1);
        Assert.Equal(new Vector3(3800, 0, 0), Clones("round1").Last());
        Assert.Equal(Enumerable.Range(0, 10).Select(i => new Vector3(400 * i, 0, 0)), Clones("shell"));
        Assert.InRange(other.transform.position.x, 11.9f, 12.1f);
        var collider = player.AddComponent<BoxCollider>();
        // With the player's collider entering, cubescrpt spawns one prefab at the cube's (0,0,50),
        // spawngen spawns one prefab1, and destroyontrigger clears previous. After OnSaveme and
        // one step, traininst spawns one train at its cube's (7,0,0).
        Enter(cube, collider);
        Enter(gen, collider);
        Enter(d, collider);
        t.OnSaveme();
        Frames.Step();
        Assert.Equal(new Vector3(0, 0, 50), Clones("prefab").Single());
        Assert.Single(Clones("prefab1"));
        Assert.Equal(new Vector3(7, 0, 0), Clones("train").Single());
        Assert.False(d.previous);
    }

    /// <summary>
    /// At level 2, both normal timers start at 164 and the snow timer at 89. After 90 s the snow
    /// timer reads 0 and shows its fail panel, while the first normal timer's fail panel is still
    /// hidden.
    /// </summary>
    [Fact]
    public void J32_LevelTimers()
    {
        PlayerPrefs.SetInt("level", 2);
        var a = Wire(Add<timerscript>());
        var b = Wire(Add<timer_sn>());
        var c = Wire(Add<snow_timer>());
        Frames.Step();
        Assert.Equal(new[] { "164", "164", "89" }, new[] { a.timer.text, b.timer.text, c.timer.text });
        Frames.Run(90);
        Assert.Equal((false, true, "0"), (a.fail_panel.activeSelf, c.fail_panel.activeSelf, c.timer.text));
    }

    /// <summary>
    /// At level 9, the timers start at 229, 229 and 139. With unlock 5 and obj 2, unlock stays at
    /// 5, and the two completion scripts together take totalcoins from an unset 0 to 670. With
    /// timeScale at 0 the panel stays hidden for 20 s, so its delay counts scaled time. After
    /// resuming, the panel shows between 12.9 and 13 s.
    /// </summary>
    [Fact]
    public void J31_J32_LevelPastEight()
    {
        PlayerPrefs.SetInt("level", 9);
        PlayerPrefs.SetInt("unlock", 5);
        var timers = new[] { Wire(Add<timerscript>()).timer, Wire(Add<timer_sn>()).timer, Wire(Add<snow_timer>()).timer };
        var c = Wire(Add<complete_panel>());
        c.obj = 2;
        Frames.Step();
        Assert.Equal(new[] { "229", "229", "139" }, timers.Select(t => t.text));
        Time.timeScale = 0;
        Enter(c, Other("Player"));
        Enter(Wire(Add<snow_complete>()), Other("Player"));
        Assert.Equal((5, 670), (PlayerPrefs.GetInt("unlock"), PlayerPrefs.GetInt("totalcoins")));
        Frames.Run(20);
        Assert.False(c.compl_panal.activeSelf);
        Time.timeScale = 1;
        Frames.Run(12.9f);
        Assert.False(c.compl_panal.activeSelf);
        Frames.Run(0.1f);
        Assert.True(c.compl_panal.activeSelf);
    }

    /// <summary>
    /// Builds two passenger models, each with leave_bus disabled so that the test can see which
    /// ones the scripts turn on. charctermove is added only when charcter is set.
    /// </summary>
    static GameObject[] Models(bool charcter = false)
    {
        return Gos(2, "model", false).Select(m =>
        {
            if (charcter) m.AddComponent<charctermove>();
            m.AddComponent<leave_bus>().enabled = false;
            return m;
        }).ToArray();
    }

    /// <summary>
    /// When the Player enters, the test expects the bus frozen with FreezeAll, the taken and point
    /// cubes shown, the models shown with walking disabled, the taker collider enabled and
    /// point_1's collider disabled.
    /// </summary>
    [Fact]
    public void J33_PassengersLeaveBus()
    {
        var point = Go("point_1");
        point.transform.position = new Vector3(0, 0, 10);
        var pointCollider = point.AddComponent<BoxCollider>();
        Go("taken").transform.position = new Vector3(5, 0, 0);
        var taker = Go("taker").AddComponent<BoxCollider>();
        taker.enabled = false;
        var bus = Go("bus");
        bus.tag = "side1";
        var body = bus.AddComponent<Rigidbody>();
        var e = Wire(Add<enable_script1>());
        e.models = Models(true);
        var pick = Add<pick_enable>();
        var o = Add<outgoingg>("outgoing");
        var q = Add<out_going>("out");
        (o.models, q.models) = (Models(), Models());
        o.transform.position = q.transform.position = new Vector3(1, 2, 3);
        Frames.Step();
        Enter(e, Other("Player"));
        Enter(pick, Other("Player"));
        Assert.Equal((true, true), (e.takencube.activeSelf, e.pointcube.activeSelf));
        Assert.All(e.models, m => Assert.Equal((true, false), (m.activeSelf, m.GetComponent<charctermove>().enabled)));
        Assert.Equal((RigidbodyConstraints.FreezeAll, true, false), (body.constraints, taker.enabled, pointCollider.enabled));
        // After 2 s, only the first model has leave_bus enabled and sits at taken (5,0,0). The
        // first outgoing models are at (1,2,3). One more second moves the first model about 1 unit
        // away, touching taker hides it, and four more seconds release the bus to None.
        Frames.Run(2);
        var first = e.models[0].transform;
        Assert.Equal((new Vector3(5, 0, 0), true, false), (first.position, e.models[0].GetComponent<leave_bus>().enabled, e.models[1].GetComponent<leave_bus>().enabled));
        Assert.All(new[] { o.models[0], q.models[0] }, m => Assert.Equal((new Vector3(1, 2, 3), true), (m.transform.position, m.GetComponent<leave_bus>().enabled)));
        Frames.Run(1);
        Assert.InRange((new Vector3(5, 0, 0) - first.position).magnitude, 0.99f, 1.01f);
        Enter(e.models[0].GetComponent<leave_bus>(), taker);
        Assert.False(e.models[0].activeSelf);
        Frames.Run(4);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
    }

    /// <summary>
    /// When the triggers are entered, the persons and both people groups show. The passengers, both
    /// Respawn-tagged objects and personleft hide, and fefef places its person at its own position
    /// (4,0,0).
    /// </summary>
    [Fact]
    public void J34_PassengersAtStop()
    {
        var e = Add<enable_pppp>();
        e.persons = Gos(2, "person", false);
        var walkers = e.persons.Select(p => p.AddComponent<charprefab>()).ToArray();
        var people = Wire(Add<enablepeople>());
        var off = Wire(Add<passengeroff>());
        off.passengers.SetActive(true);
        var respawn = Gos(2, "passenger");
        foreach (var r in respawn) r.tag = "Respawn";
        var depart = Wire(Add<departpasseng>());
        depart.personleft.SetActive(true);
        var pb = Add<passengerbool>();
        var f = Wire(Add<fefef>());
        f.transform.position = new Vector3(4, 0, 0);
        Frames.Step();
        Enter(e, Other("Player"));
        Enter(people, Other("Player"));
        Enter(off, Other("Passenger"));
        Enter(depart, Other("Untagged", "Respawn"));
        Enter(pb, Other("any"));
        Frames.Step();
        Assert.All(e.persons, p => Assert.True(p.activeSelf));
        Assert.All(walkers, w => Assert.False(w.enabled));
        Assert.Equal((true, true, false), (people.people1.activeSelf, people.people2.activeSelf, off.passengers.activeSelf));
        Assert.Equal((false, false, false), (respawn[0].activeSelf, respawn[1].activeSelf, depart.personleft.activeSelf));
        Assert.Equal((true, f.transform.position), (f.person.activeSelf, f.person.transform.position));
        // After 4 s every walker is enabled, and one disabled by hand stays off. walkers[0] moves
        // about 0.6 in z over 1 s, and after 11 s in all both walkers are destroyed.
        Frames.Run(4);
        Assert.All(walkers, w => Assert.True(w.enabled));
        walkers[1].enabled = false;
        Frames.Run(1);
        Assert.InRange(walkers[0].transform.position.z, 0.59f, 0.62f);
        Frames.Run(4);
        Assert.False(walkers[1].enabled);
        Frames.Run(2);
        Assert.All(walkers, w => Assert.False(w));
    }

    /// <summary>
    /// Any trigger entry sets each pedestrian animator flag (taxicom, afraid, divec), and leaving
    /// clears afraid and divec. cubeRide sets move and shifts the character 0.06 in x right away.
    /// With move set, the character covers about 3 more units in 1 s.
    /// </summary>
    [Fact]
    public void J35_Pedestrians()
    {
        var c = Wire(Add<cubeRide>());
        c.taxi.transform.position = new Vector3(10, 0, 0);
        var w = Add<waveandmovetowards>();
        var a = Add<afraidj>();
        var h = Add<Hitcar>();
        var anims = new Component[] { w, a, h }.Select(x => x.gameObject.AddComponent<Animator>()).ToArray();
        Frames.Step();
        foreach (var x in new Component[] { c, w, a, h }) Enter(x, Other("any"));
        Assert.Equal((true, 0.06f), (c.taxiComesWalk.GetBool("move"), c.character.transform.position.x));
        Assert.Equal(new[] { true, true, true }, new[] { anims[0].GetBool("taxicom"), anims[1].GetBool("afraid"), anims[2].GetBool("divec") });
        c.move = true;
        Frames.Run(1);
        Assert.InRange(c.character.transform.position.x, 3.05f, 3.07f);
        a.gameObject.SendMessage("OnTriggerExit", Other("any"));
        h.gameObject.SendMessage("OnTriggerExit", Other("any"));
        Assert.Equal((false, false), (anims[1].GetBool("afraid"), anims[2].GetBool("divec")));
    }

    /// <summary>
    /// Drag is applied per local axis. With the body turned 90° about Y and moving 10 forward plus
    /// 1 to the right, one step leaves 8 forward (20% less) and 0.88 sideways (12% less).
    /// </summary>
    [Fact]
    public void J36_AirResistance()
    {
        var a = Add<AerodynamicResistance>();
        var body = a.gameObject.AddComponent<Rigidbody>();
        a.transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
        body.velocity = a.transform.forward * 10 + a.transform.right;
        Frames.Step();
        var local = a.transform.InverseTransformDirection(body.velocity);
        Assert.InRange(local.z, 7.999f, 8.001f);
        Assert.InRange(local.x, 0.879f, 0.881f);
    }

    /// <summary>
    /// Compressions of 0.3 left and 0.1 right give suspension inputs of 2000 and -2000 and an
    /// angular velocity of -80 about z, with no linear velocity. Swapping the compressions flips
    /// every sign.
    /// </summary>
    [Theory]
    [InlineData(0.3f, 0.1f, -80f)]
    [InlineData(0.1f, 0.3f, 80f)]
    public void J37_AntiRollBar(float left, float right, float roll)
    {
        var car = Go("car");
        var body = car.AddComponent<Rigidbody>();
        var wheels = new[] { left, right }.Select((compression, i) =>
        {
            var w = Add<Wheel>("wheel" + i);
            w.transform.SetParent(car.transform);
            // Wheel 0 sits at x -1 and wheel 1 at x 1, so the first data row compresses the left
            // side more.
            w.transform.position = new Vector3(2 * i - 1, 0, 0);
            w.compression = compression;
            return w;
        }).ToArray();
        var bar = car.AddComponent<AntiRollBar>();
        (bar.wheel1, bar.wheel2) = (wheels[0], wheels[1]);
        Frames.Step();
        Assert.Equal(roll * -25, wheels[0].suspensionForceInput, 0.01f);
        Assert.Equal(roll * 25, wheels[1].suspensionForceInput, 0.01f);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(roll, body.angularVelocity.z, 0.01f);
    }
}
