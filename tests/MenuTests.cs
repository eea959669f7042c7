/*
 * Each test starts from the empty prefs and fresh scene set up by the Play constructor. It drives
 * the menu with host commands and with Press, which clicks the middle of the first button drawn in
 * a given style. It then checks PlayerPrefs, the first AudioSource, what GUI.drawn holds and the
 * host's output lines.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void M1_StartUp_NormalisesSoundFlagsAndMusicFollowsThem()
    {
        // Starting from empty prefs, both flags are stored as the string True and the music source
        // is enabled.
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Script<AudioSource>().enabled);

        // Reloading with both flags stored as False keeps them False, and the music source follows
        // MusicOn.
        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "False");
        Run("load 1");
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.False(Script<AudioSource>().enabled);
    }
}

public class MenuJobTests : Play
{
    [Fact]
    public void M2_MusicToggle_FlipsPrefAndAudioSource()
    {
        // Styles 6 and 7 are the two states of one toggle, since 6 is no longer drawn after it is
        // pressed.
        Press(6);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.False(Script<AudioSource>().enabled);
        Assert.False(Has(6));
        Press(7);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.True(Script<AudioSource>().enabled);
    }

    [Fact]
    public void M3_Help_CoversMenuUntilNextKey()
    {
        Press(2);
        // The help image is the last thing drawn, so it sits above the menu. It lasts through a
        // second of waiting and goes only on the next key.
        Assert.StartsWith("texture helpimage ", GUI.drawn[^1]);
        Run("wait 1");
        Assert.True(Shows("helpimage"));
        Run("key M");
        Assert.False(Shows("helpimage"));
    }

    [Fact]
    public void M4_QuitDialog_RatesCancelsAndQuits()
    {
        Run("key Escape");
        Assert.True(Shows("Quit"));
        // Style 60 stores done as 1 and then disappears, style 12 closes the dialog, and style 13
        // sets Engine.quit.
        Press(60);
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.wildgame", output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("done"));
        Assert.False(Has(60));
        Press(12);
        Assert.False(Shows("Quit"));
        Assert.True(Has(1));
        Run("key Escape");
        Press(13);
        Assert.True(Engine.quit);
        Assert.Contains("quit", output.ToString());
    }

    [Fact]
    public void M4_QuitDialog_HidesWholeMenuFromEveryScreen()
    {
        // Style 1 first moves to a deeper screen, to show that Escape hides it too.
        Press(1);
        Run("key Escape");
        Assert.True(Shows("Quit"));
        Assert.False(Shows("BG2"));
        Assert.False(Shows("BG3"));
        Assert.False(Has(36));
    }

    [Fact]
    public void M4_RateButton_StaysGoneOncePressed()
    {
        // A stored done of 1 keeps style 60 hidden on later loads.
        PlayerPrefs.SetInt("done", 1);
        Run("load 0", "key Escape");
        Assert.True(Has(13));
        Assert.False(Has(60));
    }

    [Fact]
    public void M5_Links_OpenSharePageAndMoreGames()
    {
        Press(3);
        Assert.Contains("open http://www.facebook.com/sharer.php", output.ToString());
        Press(18);
        Assert.Contains("open https://play.google.com/store/apps/dev?id=", output.ToString());
    }

    [Fact]
    public void M6_Weapons_ChooseFreeOrUnlockedAndChargeScore()
    {
        // Until LevelSel10 and LevelSel11 are stored, styles 39 and 40 leave GunSelect at 0 and
        // end on BG3.
        PlayerPrefs.SetInt("Sscore", 900);
        Press(1);
        Assert.Contains("label customStyles[15] 860 54 \" 0\"", GUI.drawn);
        Press(39);
        Press(40);
        Assert.True(Shows("BG3"));
        Assert.Equal(0, PlayerPrefs.GetInt("GunSelect"));
        Press(36);
        Assert.True(Shows("BG1"));
        Press(20);
        Assert.True(Shows("BG3"));
        Press(20);
        Assert.True(Has(1));

        // Storing each key's own number unlocks styles 37 and 38. From 900, 37 takes 300 and 38
        // then takes 500, leaving 100.
        PlayerPrefs.SetInt("LevelSel10", 10);
        PlayerPrefs.SetInt("LevelSel11", 11);
        Press(1);
        Press(37);
        Assert.Equal(1, PlayerPrefs.GetInt("GunSelect"));
        Assert.Equal(600, PlayerPrefs.GetInt("Sscore"));
        Assert.True(Shows("BG1"));
        Press(20);
        Press(38);
        Assert.Equal(2, PlayerPrefs.GetInt("GunSelect"));
        Assert.Equal(100, PlayerPrefs.GetInt("Sscore"));
    }

    [Theory]
    [InlineData(37, 309, 309)]
    [InlineData(37, 310, 10)]
    [InlineData(38, 509, 509)]
    [InlineData(38, 510, 10)]
    public void M6_WeaponCharge_OnlyFromItsThreshold(int weapon, int score, int left)
    {
        // GunSelect always becomes weapon - 36, but the charge applies only from a threshold. At
        // 309, nothing is taken, while at 310 the 300 cost leaves 10; likewise 509 stays and 510
        // leaves 10.
        PlayerPrefs.SetInt("LevelSel10", 10);
        PlayerPrefs.SetInt("LevelSel11", 11);
        PlayerPrefs.SetInt("Sscore", score);
        Press(1);
        Press(weapon);
        Assert.Equal(weapon - 36, PlayerPrefs.GetInt("GunSelect"));
        Assert.Equal(left, PlayerPrefs.GetInt("Sscore"));
    }

    [Theory]
    [InlineData(19, null, 0, 2)]
    [InlineData(21, "LevelSel2", 17, 4)]
    [InlineData(22, "LevelSel3", 41, 5)]
    [InlineData(23, "LevelSel4", 42, 6)]
    [InlineData(24, "LevelSel5", 43, 7)]
    [InlineData(25, "LevelSel6", 44, 8)]
    public void M7_Levels_LoadTwoSecondsLaterOnlyWhenUnlocked(int level, string key, int locked, int scene)
    {
        Press(1);
        Press(36);
        // A null key means the level is already open. Otherwise its button is absent, and the
        // locked button loads nothing even after 2.5 seconds.
        if (key != null)
        {
            Assert.False(Has(level));
            Press(locked);
            Run("wait 2.5");
            Assert.DoesNotContain("scene " + scene + " loaded", output.ToString());
            // Substring(8) skips the eight letters of LevelSel, so LevelSel3 is set to 3.
            PlayerPrefs.SetInt(key, int.Parse(key.Substring(8)));
        }
        Press(20);
        Assert.True(Shows("BG3"));
        Press(36);
        Press(level);
        // Loading follows two seconds after the press: nothing at 1.9, the scene at 2.0.
        Run("wait 1.9");
        Assert.DoesNotContain("scene " + scene + " loaded", output.ToString());
        Run("wait 0.1");
        Assert.Contains("scene " + scene + " loaded", output.ToString());
    }

    [Theory]
    [InlineData("start", "objective1", 2)]
    [InlineData("start1", "objective2", 4)]
    [InlineData("start2", "objective3", 5)]
    [InlineData("start3", "objective4", 6)]
    [InlineData("start4", "objective5", 7)]
    [InlineData("start5", "objective6", 8)]
    [InlineData("start6", "objective7", 9)]
    [InlineData("start7", "objective8", 10)]
    [InlineData("start8", "objective9", 11)]
    [InlineData("start9", "objective10", 12)]
    public void M8_ObjectiveScreens_PlayLoadsSceneAndBackReturns(string flag, string objective, int scene)
    {
        // Setting the static flag shows the matching objective screen. Style 9 returns to the
        // menu, and after the flag is set again, style 8 loads the scene.
        Run("set Menucomplete." + flag + " true");
        Assert.True(Shows(objective));
        Press(9);
        Assert.False(Shows(objective));
        Assert.True(Has(1));
        Run("set Menucomplete." + flag + " true");
        Press(8);
        Run("wait 2");
        Assert.Contains("scene " + scene + " loaded", output.ToString());
    }
}
