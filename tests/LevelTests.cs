/*
 * Plays each level through the example host's commands, using helpers from the Playing base class.
 * It checks what is shown, what sounds, the saved PlayerPrefs values and the printed log. Each
 * test starts with PlayLevel, naming a mode button and a level button as Program builds them,
 * optionally with a starting unlockFlag. Play then runs commands, each costing frames as in
 * Program.Run. Timings rest on fixed 0.02-second frames, so every wait is a whole number of
 * frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Playing
{
    /// <summary>
    /// Drops every ball of the level onto the ground, then lets 50 frames pass.
    /// </summary>
    static readonly string[] AllBallsFall = { "hit redball1 ground", "hit blueball1 ground", "hit yellowball1 ground", "wait 1" };

    [Fact]
    public void LevelStartsWithItsNumberTickAndTapHint()
    {
        PlayLevel("medium", "level2", unlockFlag: 1);
        Assert.True(Shown("level2(Clone)"));
        Assert.Equal("Level 2", Get<Text>("level").text);
        Assert.True(Get<AudioSource>("tick").isPlaying);
        Assert.True(Shown("tap"));

        PlayerPrefs.SetInt("unlockFlag", 2);
        // "wait 0.02" is exactly one frame, so the hint reacts to the new unlockFlag within a
        // single Update.
        Play("wait 0.02");
        Assert.False(Shown("tap"));
    }

    [Fact]
    public void TappedBlockBreaksWithOneClick()
    {
        PlayLevel("easy", "level1");
        Play("tap block");
        Assert.False(Shown("block"));
        Assert.True(Shown("stoneParticles(Clone)"));
        Assert.True(Get<AudioSource>("ClickSound").isPlaying);
        Assert.False(ClickSound.clicksoundbool);
    }

    [Theory]
    [InlineData("redShield", "redNotice", "redball1")]
    [InlineData("blueShield", "blueNotice", "blueball1")]
    public void ShieldHoldsForTwoSecondsWhileItsBallRemains(string shield, string notice, string ball)
    {
        PlayLevel("easy", "level1");
        // The tap's frame plus the 90 frames of "wait 1.8" reach 1.82 s, short of two seconds, so
        // the notice still shows. The 10 frames of "wait 0.2" pass the mark.
        Play("tap " + shield, "wait 1.8");
        Assert.True(Shown(notice));
        Assert.True(Shown(shield));
        Play("wait 0.2");
        Assert.False(Shown(notice));

        // With its ball gone, the same tap now breaks the shield.
        Play("hit " + ball + " ground", "tap " + shield);
        Assert.False(Shown(shield));
        Assert.True(Shown("sheildParticles(Clone)"));
    }

    [Fact]
    public void BallsBounceOffJumpingSurfacesOnly()
    {
        PlayLevel("easy", "level1");
        Play("hit redball1 pad", "hit blueball1 pad", "hit yellowball1 pad", "hit redball1 plank");
        // (1, 6) matches one 0.02-second force step of the speeds that Program.Level sets: 300 ×
        // 0.02 = 6 up, and (100 − 50) × 0.02 = 1 to the right. The plank hit leaves redball1 equal
        // to the others.
        foreach (var ball in new[] { "redball1", "blueball1", "yellowball1" })
            Assert.Equal(new Vector2(1, 6), Get<Rigidbody2D>(ball).velocity);
    }

    [Fact]
    public void BrickSwingsOnASine()
    {
        PlayLevel("medium", "level2", unlockFlag: 1);
        Play("wait 1");
        var position = Get<Transform>("brick").position;
        // level2 has Range 2 and PosX 2, so y is 2·sin t. Time.time already counts the frame that
        // ran the last Update, so one step is taken off.
        Assert.Equal(2, position.x);
        Assert.Equal(2 * Mathf.Sin(Time.time - Engine.step), position.y, 4);
    }

    [Fact]
    public void CoinsAreBankedOnceWhenAllAreTaken()
    {
        PlayLevel("medium", "level2", unlockFlag: 1);
        Play("enter redball1 coin1");
        Assert.False(Shown("coin1"));
        Assert.True(Shown("coinParticles(Clone)"));
        // level2 holds two coins, so taking one banks nothing yet.
        Assert.Equal(0, PlayerPrefs.GetInt("CoinCollector"));

        Play("enter yellowball1 coin2", "wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("CoinCollector"));
        Assert.Equal("2", Get<Text>("score").text);
    }

    [Fact]
    public void CoinsOnAClearedLevelDoNotCount()
    {
        // An unlockFlag of 1 marks level1 as cleared before it starts.
        PlayLevel("easy", "level1", unlockFlag: 1);
        Play("enter blueball1 coin1", "wait 1");
        Assert.False(Shown("coin1"));
        Assert.Equal(0, PlayerPrefs.GetInt("CoinCollector"));
    }

    [Fact]
    public void ClearingTheFurthestLevelUnlocksTheNextOnce()
    {
        PlayLevel("easy", "level1");
        Play(AllBallsFall);
        Assert.True(Shown("NextLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockFlag"));
    }

    [Fact]
    public void ClearingAnEarlierLevelUnlocksNothing()
    {
        PlayLevel("easy", "level1", unlockFlag: 2);
        Play(AllBallsFall);
        Assert.True(Shown("NextLevel"));
        Assert.Equal(2, PlayerPrefs.GetInt("unlockFlag"));
        // Expects exactly one such log line over the 50 frames of the wait.
        Assert.Equal(1, Count("Level is already Played...."));
    }

    [Fact]
    public void BallOnTheGroundEndsTheGameAndWoodIsOnlyRemoved()
    {
        PlayLevel("easy", "level1");
        Play("hit plank ground", "hit pad ground");
        Assert.False(Shown("plank"));
        Assert.True(Shown("pad"));
        Assert.False(Shown("GameOver"));

        Play("hit blueball1 ground");
        Assert.False(Shown("blueball1"));
        Assert.True(Shown("GameOver"));
    }

    [Fact]
    public void SettingsShowsHomeAndRefreshTogether()
    {
        PlayLevel("easy", "level1");
        Play("click Settings");
        Assert.True(Shown("home") && Shown("refresh"));
        Play("click Settings");
        Assert.False(Shown("home") || Shown("refresh"));

        Play("click Settings", "tap block", "click refresh");
        // refresh reloads the game scene (index 2) and brings back the tapped block; home then
        // leads to mode selection, scene 1.
        Assert.Equal(2, Engine.scene);
        Assert.True(Shown("block"));
        Play("click Settings", "click home");
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void ExplosionShowsFensalioForHalfASecond()
    {
        PlayLevel("easy", "level1");
        Play("send Explosion fensalio");
        Assert.True(Shown("Fensalio"));
        Play("wait 0.5");
        Assert.False(Shown("Fensalio"));
    }

    [Fact]
    public void PaintLogsWhetherTheFirstPixelIsRed()
    {
        PlayLevel("easy", "level1");
        Play("paint 1 0 0 0 final", "paint 0 1 0 0 final");
        Assert.Contains("RGBA(1.000, 0.000, 0.000, 0.000)  If", Printed);
        Assert.Contains("RGBA(0.000, 1.000, 0.000, 0.000) else", Printed);
        // Removing \r makes the check the same under either line ending. "allow" is printed by the
        // paint command right after Paint's own line.
        Assert.Contains("If\nallow False", Printed.Replace("\r", ""));
        Assert.Contains("else\nallow True", Printed.Replace("\r", ""));
    }

    [Fact]
    public void PaintLogsNothingWhenNotFinal()
    {
        PlayLevel("easy", "level1");
        Play("paint 1 0 0 0");
        // Without "final", Paint logs no color.
        Assert.DoesNotContain("RGBA", Printed);
    }
}
