using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void M1_StartUp_NormalisesSoundFlagsAndMusicFollowsThem()
    {
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Script<AudioSource>().enabled);

        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "False");
        Run("load 1");
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.False(Script<AudioSource>().enabled);
    }
}
