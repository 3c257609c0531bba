using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Levels : Scene
{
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
        Assert.Equal(4, PlayerPrefs.GetInt("unlock"));
        Assert.Equal(200, PlayerPrefs.GetInt("totalcoins"));
        Frames.Run(7.9f);
        Assert.False(c.compl_panal.activeSelf);
        Frames.Run(0.1f);
        Assert.True(c.compl_panal.activeSelf);
    }

    [Fact]
    public void J31_SnowLevelEnd()
    {
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("unlock_snow", 1);
        var c = Wire(Add<snow_complete>());
        c.obj = 4;
        Frames.Step();
        Enter(c, Other("Player"));
        Assert.Equal(4, PlayerPrefs.GetInt("unlock_snow"));
        Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
        Assert.Equal(220, PlayerPrefs.GetInt("totalcoins"));
        Frames.Run(13.9f);
        Assert.False(c.compl_panal.activeSelf);
        Frames.Run(0.1f);
        Assert.True(c.compl_panal.activeSelf);
    }
}
