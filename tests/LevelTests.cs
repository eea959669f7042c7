/*
 * Plays the level scenes through the host's text commands and checks what they leave behind: the
 * lines drawn on screen, the log of scene loads and opened pages, the saved prefs and the clocks'
 * static fields. Scene n is played by Host.clocks[n - 2], and set commands write kill counts or
 * clock fields directly in place of the shooting code.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : Play
{
    [Fact]
    public void H1_Hud_ShowsScoreFromZeroInLevelOneElseFromSavedScore()
    {
        PlayerPrefs.SetInt("Sscore", 40);
        Run("load 2");
        // In scene 2 both labels show 0 although 40 is saved; in scene 3 the label at 160, 137
        // shows the saved 40.
        Assert.Contains("label customStyles[15] 160 137 \" 0\"", GUI.drawn);
        Assert.Contains("label customStyles[15] 920 96 \" 0\"", GUI.drawn);
        Run("load 3");
        Assert.Contains("label customStyles[15] 160 137 \" 40\"", GUI.drawn);
    }

    [Fact]
    public void H2_Pause_ShowsPanelSetsPausedAndStopsClock()
    {
        Run("load 3");
        Press(31);
        Assert.True(Shows("pas"));
        Assert.Equal(1, PlayerPrefs.GetInt("paused"));
        var clock = Clock();
        Run("wait 1");
        Assert.Equal(clock, Clock());
        Run("load 3", "key Escape");
        Assert.True(Shows("pas"));
    }

    [Fact]
    public void H3_Resume_HidesPanelAndClockRunsAgain()
    {
        Run("load 3", "key Escape");
        Press(30);
        Assert.False(Shows("pas"));
        Assert.Equal(0, PlayerPrefs.GetInt("paused"));
        var clock = Clock();
        Run("wait 1");
        Assert.NotEqual(clock, Clock());
    }

    [Fact]
    public void H4_Restart_ReloadsSceneByButtonOrKey()
    {
        Run("load 4", "wait 5", "key Escape");
        Press(10);
        // Counting split pieces minus one counts occurrences: the first load plus the restart
        // gives two.
        Assert.Equal(2, output.ToString().Split("scene 4 loaded").Length - 1);
        Assert.False(Shows("pas"));
        // Scene 4's countdown is 50 seconds, so a clock that restarted reads 00:49 again instead
        // of carrying on from before the five-second wait.
        Assert.StartsWith("label customStyles[15] 250 27 \"00:49:", Clock());
        Run("key Escape", "key R");
        Assert.Equal(3, output.ToString().Split("scene 4 loaded").Length - 1);
    }

    [Theory]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    public void H4_Restart_SetsThisScenesLevelRestart(int scene)
    {
        Run("load " + scene, "key Escape");
        foreach (var clock in Host.clocks)
            clock.GetField("levelRestart").SetValue(null, false);
        Input.Press(KeyCode.R);
        Engine.Frame();
        var flags = Host.clocks.Select(c => (bool)c.GetField("levelRestart").GetValue(null)).ToArray();
        // Range(2, 10) yields scenes 2 to 11 in clock order, so for scene 5 only the fourth flag,
        // TimerClass3's, is expected true.
        Assert.Equal(Enumerable.Range(2, 10).Select(s => s == scene), flags);
    }

    [Fact]
    public void H5_Menu_LoadsSceneOneByButtonOrKey()
    {
        Run("load 5", "key Escape");
        Press(9);
        Assert.Contains("scene 1 loaded", output.ToString());
        Run("load 6", "key Escape", "key M");
        Assert.Equal(2, output.ToString().Split("scene 1 loaded").Length - 1);
    }

    [Theory]
    [InlineData(309, 0, 0)]
    [InlineData(310, 10, 0)]
    [InlineData(519, 10, 0)]
    [InlineData(520, 10, 11)]
    public void H6_SavedScore_UnlocksWeaponsFromThresholds(int score, int weapon1, int weapon2)
    {
        // set Score.score writes the score before 30 seconds run scene 2's countdown out; 310
        // unlocks LevelSel10 with 10, 520 also gives LevelSel11 11, and 309 and 519 fall just
        // short.
        Run("load 2", "set Score.score " + score, "wait 30");
        Assert.True(Shows("levelfail"));
        Assert.Equal(score, PlayerPrefs.GetInt("Sscore"));
        Assert.Equal(weapon1, PlayerPrefs.GetInt("LevelSel10"));
        Assert.Equal(weapon2, PlayerPrefs.GetInt("LevelSel11"));
    }
}

public class LevelTests : Play
{
    [Theory]
    [InlineData(2, 30)]
    [InlineData(3, 65)]
    [InlineData(4, 50)]
    [InlineData(5, 110)]
    [InlineData(6, 135)]
    [InlineData(7, 150)]
    [InlineData(8, 180)]
    [InlineData(9, 210)]
    [InlineData(10, 260)]
    [InlineData(11, 100)]
    public void T1_Countdown_ShowsMinutesSecondsAndStopsWhilePaused(int scene, int seconds)
    {
        Run("load " + scene, "wait 1.5");
        // For 65 seconds the expected text is 01:03:4 and one digit, closing the line: 65 - 2 = 63
        // gives minute 1, second 3.
        Assert.Matches(string.Format("\"{0:00}:{1:00}:4\\d\"$", (seconds - 2) / 60, (seconds - 2) % 60), Clock());
        Run("key Escape");
        var clock = Clock();
        Run("wait 2");
        Assert.Equal(clock, Clock());
    }

    [Theory]
    [InlineData(2, 30, 2, 0)]
    [InlineData(3, 65, 4, 0)]
    [InlineData(4, 50, 4, 0)]
    [InlineData(5, 110, 6, 1)]
    [InlineData(6, 135, 8, 1)]
    [InlineData(7, 150, 10, 1)]
    [InlineData(8, 180, 12, 1)]
    [InlineData(9, 210, 14, 1)]
    [InlineData(10, 260, 14, 1)]
    [InlineData(11, 100, 14, 1)]
    public void T2_Fail_ShowsAtZeroUnlessBlockedThenRestartsOrLeaves(int scene, int seconds, int blocking, int menu)
    {
        // A kill count of the given blocking value keeps the fail screen away even one second
        // after the countdown ends.
        Run("load " + scene, "set Status5.died " + blocking, "wait " + (seconds + 1));
        Assert.False(Shows("levelfail"));
        Run("set Status5.died 0", "load " + scene, "wait " + (seconds + 1));
        Assert.True(Shows("levelfail"));
        Press(10);
        Assert.Equal(3, output.ToString().Split("scene " + scene + " loaded").Length - 1);
        Assert.False(Shows("levelfail"));
        Run("wait " + (seconds + 1));
        Press(9);
        // Leaving goes to scene 0 from scenes 2 to 4 and to scene 1 from the later ones.
        Assert.Contains("scene " + menu + " loaded", output.ToString());
    }

    [Theory]
    [InlineData(2, "Status5.died", 2, "Level1Completed", 8, "LevelSel2", 2, false, 0)]
    [InlineData(3, "Status5.died", 4, "Level2Completed", 1, "LevelSel2", 2, false, 0)]
    [InlineData(4, "TimerClass2.enemyLength", 3, "Level3Completed", 1, "LevelSel3", 3, false, 0)]
    [InlineData(5, "TimerClass3.enemyLength", 8, "Level1Completed", 0, "LevelSel2", 2, false, 1)]
    [InlineData(6, "TimerClass4.enemyLength", 12, "Level2Completed", 0, "LevelSel3", 3, false, 2)]
    [InlineData(7, "TimerClass5.enemyLength", 18, " Level3Completed", 0, "LevelSel4", 4, true, 3)]
    [InlineData(8, "TimerClass6.enemyLength", 24, "Level4Completed", 0, "LevelSel5", 5, false, 4)]
    [InlineData(9, "TimerClass7.enemyLength", 30, "Level5Completed", 0, "LevelSel6", 6, false, 5)]
    [InlineData(10, "TimerClass8.enemyLength", 40, "Level6Completed", 0, "LevelSel10", 10, true, 6)]
    [InlineData(11, "TimerClass9.enemyLength", 30, "Level10Completed", 1, null, 0, false, 0)]
    public void T3_Win_ShowsMissionCompleteAndGoesOnToNextScene(int scene, string kills, int target, string completed, int popup, string unlock, int value, bool store, int maxLevels)
    {
        // One kill short of the target and 2.1 seconds of waiting show no win; reaching the target
        // shows it within another 2.1 seconds.
        Run("load " + scene, "set " + kills + " " + (target - 1), "wait 2.1");
        Assert.False(Shows("missioncomplete"));
        Run("set " + kills + " " + target, "wait 2.1");
        Assert.True(Shows("missioncomplete"));
        Assert.Equal(1, PlayerPrefs.GetInt(completed));
        Assert.Equal(maxLevels, PlayerPrefs.GetInt("max_levels"));
        // Only scenes 7 and 10 offer the store button; its press is recorded by
        // Application.OpenURL as an open line in the log.
        Assert.Equal(store, Has(61));
        if (store)
        {
            Press(61);
            Assert.Contains("open https://play.google.com/store/apps/details?id=", output.ToString());
        }
        Press(11);
        if (popup > 0)
        {
            Assert.True(Shows("objective_level2"));
            Press(popup);
        }
        // The next scene must not load within 1.9 seconds, 95 frames, and must load within 0.1
        // more, 5 frames; scene 11 leads to 12, the cutscene.
        Run("wait 1.9");
        Assert.DoesNotContain("scene " + (scene + 1) + " loaded", output.ToString());
        Run("wait 0.1");
        Assert.Contains("scene " + (scene + 1) + " loaded", output.ToString());
        if (unlock != null)
            Assert.Equal(value, PlayerPrefs.GetInt(unlock));
    }

    [Theory]
    [InlineData(5, "4 Seconds Added")]
    [InlineData(6, "4 Seconds Added")]
    [InlineData(7, "4 Seconds Added")]
    [InlineData(8, "4 Seconds Added")]
    [InlineData(9, " 2 Seconds Added")]
    [InlineData(10, " 2 Seconds Added")]
    [InlineData(11, " 2 Seconds Added")]
    public void T4_SecondsAdded_ShownWhileMinThenClearedAfterThreeSeconds(int scene, string text)
    {
        // Scene 6 draws the banner at 400, 180 and the others at 300, 150; scenes 9 to 11 show a
        // 2-second text with a leading space.
        string banner = "label customStyles[15] " + (scene == 6 ? "400 180" : "300 150") + " \"" + text + "\"";
        // Setting the clock's static min directly starts the banner; it must still show after 2.9
        // seconds, be gone after 3.1 and leave min false.
        Run("load " + scene, "set " + Host.clocks[scene - 2].Name + ".min true");
        Assert.Contains(banner, GUI.drawn);
        Run("wait 2.9");
        Assert.Contains(banner, GUI.drawn);
        Run("wait 0.2");
        Assert.DoesNotContain(banner, GUI.drawn);
        Assert.False((bool)Host.clocks[scene - 2].GetField("min").GetValue(null));
    }

    [Theory]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    public void T5_Screenshot_HoldingZSavesNumberedFiles(int scene)
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        var before = Environment.CurrentDirectory;
        // Screenshots are written relative to the working directory, so the test moves into a
        // fresh temporary one and restores and deletes it afterwards.
        Environment.CurrentDirectory = directory;
        try
        {
            // Each Z press saves the next numbered file; the file holds the frame's drawn lines as
            // text, so it can be searched for a texture named time.
            Run("load " + scene, "key Z", "key Z");
            Assert.Contains("screenshot ScreenShot0.png", output.ToString());
            Assert.Contains("screenshot ScreenShot1.png", output.ToString());
            Assert.Contains(File.ReadAllLines(Path.Combine(directory, "ScreenShot1.png")), line => line.StartsWith("texture time "));
        }
        finally
        {
            Environment.CurrentDirectory = before;
            Directory.Delete(directory, true);
        }
    }
}
