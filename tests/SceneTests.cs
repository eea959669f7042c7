/*
 * Each test loads a scene by number, advances time with wait or single Engine.Frame calls, and
 * checks which objects are active, which behaviours are enabled, the playing animation clip or a
 * transform.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests : Play
{
    /// <summary>
    /// Names are listed in a fixed order, so the expected strings do not depend on the order of
    /// activation.
    /// </summary>
    static string Active()
    {
        return string.Join(" ", new[] { "sound", "sound1", "sound2", "sound3", "soundMenu" }.Where(n => Find(n).activeSelf));
    }

    [Fact]
    public void S1_Sounds_CycleLayersAndMenuTrackNearClockEnd()
    {
        // The layers change at 7, 13, 18 and 24 seconds after load.
        Run("load 5");
        Assert.Equal("sound", Active());
        Run("wait 7");
        Assert.Equal("sound sound1", Active());
        Run("wait 6");
        Assert.Equal("sound2", Active());
        Run("wait 5");
        Assert.Equal("sound1 sound3", Active());
        Run("wait 6");
        Assert.Equal("sound sound1 sound3", Active());
        // By 84 seconds the menu track is still off, and by 86 it is on.
        Run("wait 60");
        Assert.DoesNotContain("soundMenu", Active());
        Run("wait 2");
        Assert.Contains("soundMenu", Active());
    }

    [Fact]
    public void S2_SwitchCam_SwitchesCamerasAfterFifteenSeconds()
    {
        Run("load 2", "wait 14.9");
        Assert.True(Find("cam1").activeSelf);
        // At 14.9 seconds, only cam1 is active; by 15.1 it has handed over to cam2, Timer and
        // script.
        Assert.False(Find("cam2").activeSelf || Find("Timer").activeSelf || Find("script").activeSelf);
        Run("wait 0.2");
        Assert.False(Find("cam1").activeSelf);
        Assert.True(Find("cam2").activeSelf && Find("Timer").activeSelf && Find("script").activeSelf);
    }

    [Fact]
    public void S3_Enemies_SwitchToNevMeshOnceAttackedAndNotPaused()
    {
        Run("load 2");
        var enemy = Find("Enemy");
        var moves = new Behaviour[] { enemy.GetComponent<NevMesh>(), Find("IdleEnemy").GetComponent<NevMesh>(), Find("InstanEnemy").GetComponent<NevMeshInstan>() };
        Assert.All(moves, m => Assert.False(m.enabled));
        Assert.True(enemy.GetComponent<PatrolBehavior>().enabled);
        // After Escape, setting attack alone leaves movement off. Pressing style 30 enables every
        // listed mover and disables patrolling.
        Run("key Escape", "set FPSInputController.attack true");
        Assert.All(moves, m => Assert.False(m.enabled));
        Press(30);
        Assert.All(moves, m => Assert.True(m.enabled));
        Assert.False(enemy.GetComponent<PatrolBehavior>().enabled);
    }

    [Fact]
    public void S4_Bird_FliesThroughTargetsThenIdlesAndPlaysDeathAgain()
    {
        Run("load 2");
        var bird = Find("Bird");
        var clips = new List<string>();
        // Only changes of clip are recorded, so 300 frames reduce to the sequence of distinct
        // animations.
        for (int i = 0; i < 300; i++)
        {
            Engine.Frame();
            var clip = bird.GetComponent<Animation>().playing;
            if (clips.LastOrDefault() != clip)
                clips.Add(clip);
        }
        Assert.Equal(new[] { "deathAnim", "fly", "idle", "deathAnim" }, clips);
        Assert.Equal(new Vector3(10, 5, 0), bird.transform.position);
    }

    [Fact]
    public void S5_Cutscene_LoadsLevelAfterFifteenSecondsOrAtOnceByButton()
    {
        Run("load 12", "wait 14.9");
        Assert.DoesNotContain("scene 2 loaded", output.ToString());
        Run("wait 0.2");
        Assert.Contains("scene 2 loaded", output.ToString());
        Run("load 12");
        // Style 45 loads scene 3 at once, instead of scene 2 after 15 seconds.
        Press(45);
        Assert.Contains("scene 3 loaded", output.ToString());
    }

    [Fact]
    public void S6_Duck_TurnsSeventyDegreesASecondAboutZ()
    {
        Run("load 2");
        var duck = Find("Duck").transform;
        float z = duck.eulerAngles.z;
        Run("wait 1");
        // One second adds 70 degrees about z, to two decimal places, and leaves x at 0.
        Assert.Equal(70, duck.eulerAngles.z - z, 2);
        Assert.Equal(0, duck.eulerAngles.x);
    }
}
