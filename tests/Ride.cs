using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Ride : Scene
{
    static animtrigger Station(float speed, out movefrvd[] cars)
    {
        var a = Add<animtrigger>("station");
        a.gameslider = Slider(speed);
        cars = Carriages(a, a.gameslider);
        Wire(a);
        Frames.Step();
        Enter(a, Other("Player"));
        return a;
    }

    [Fact]
    public void J17_StationStop()
    {
        var a = Station(1, out var cars);
        Assert.True(a.trainpassengers.activeSelf && a.pickupcube.activeSelf && a.stopnow.activeSelf);
        Frames.Run(2);
        Assert.All(cars, c => Assert.False(c.enabled));
        Assert.True(a.levelcomplete.activeSelf);
        Assert.True(animtrigger.haltDistance);
        Assert.Equal(10, TimerScriptForRide.timer1);
        Assert.Single(AdLog.shown);
        Frames.Run(6);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(90, TimerScriptForRide.timer1);
        Assert.All(cars, c => Assert.True(c.enabled));
        Assert.False(a.pickupcube.activeSelf);
    }

    [Fact]
    public void J17_StationStopTooFast()
    {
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
        var train = Go("train");
        train.AddComponent<AudioSource>();
        train.AddComponent<movefrvd>().sliderspeed = Slider(10);
        var s = Wire(train.AddComponent<levelscore>());
        s.slider = Slider(10);
        var l = Wire(train.AddComponent<levelcomplete>());
        var t = Wire(Add<tdist>());
        Frames.Run(1);
        Assert.True(float.Parse(s.textdist.text) > 0.15f);
        Assert.True(float.Parse(s.leveldistlevelcomplete.text) > 0.15f);
        Assert.StartsWith("SCORE        49.1", t.disttext.text);
        Enter(s, Other("stop"));
        Assert.Equal("5", s.textxpearnedlevelcompete.text);
        Enter(s, Other("stop"));
        Assert.Equal(new[] { "10", "2", "200", "5" }, new[] { s.textxp.text, s.textstops.text, s.coinslevelcompletes.text, s.textxpearnedlevelcompete.text });
        Assert.Equal(new[] { "10", "10", "2", "200" }, new[] { l.mainxp.text, l.levelcompletexp.text, l.mainstops.text, l.levelpasscoins.text });
        animtrigger.haltDistance = true;
        string halted = l.levelpassdist.text;
        Frames.Run(1);
        Assert.Equal(halted, l.levelpassdist.text);
        var coins = Wire(Add<trainselectcoins>());
        int cash = ScoreTextD.cashscore;
        var d = Wire(Add<ScoreTextD>());
        Enter(d, Other("cash"));
        Frames.Step();
        Assert.Equal("200", coins.traincoins.text);
        Assert.Equal("Cash Earned: " + (cash + 50) + "$", d.scoreText.text);
    }
}
