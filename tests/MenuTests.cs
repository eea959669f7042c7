using UnityEngine;
using Xunit;

// The engine's state and the scripts' statics are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    static AudioSource Menu()
    {
        PlayerPrefs.Open(null);
        var menu = new GameObject("Menu");
        var audio = menu.AddComponent<AudioSource>();
        menu.AddComponent<Menucomplete>().guiSkin = new GUISkin { customStyles = new GUIStyle[62] };
        Engine.Frame();
        return audio;
    }

    [Fact]
    public void M1_StartUp_NormalisesSoundFlagsAndMusicFollowsThem()
    {
        var audio = Menu();
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(audio.enabled);
    }
}
