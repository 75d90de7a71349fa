/*
 * Tests for the mode scene. They cover switching between mode and level panels with back or
 * Escape, and the cat sprite for each mode. They also check how unlockFlag locks levels and how
 * choosing an unlocked level sets levelInstantiate.levelId and loads scene 2.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ModeTests : Playing
{
    [Fact]
    public void ModeButtonsShowTheirPanelAndBackUndoesIt()
    {
        Play("click play", "click medium");
        Assert.True(Shown("MediumModePanel"));
        Assert.True(Shown("back"));
        Assert.False(Shown("ModePanel"));
        Assert.Equal("catMedium", Get<Image>("cat").sprite.name);

        Play("click back");
        Assert.True(Shown("ModePanel"));
        Assert.False(Shown("MediumModePanel"));
        Assert.False(Shown("back"));
        Assert.Equal("catSelImage", Get<Image>("cat").sprite.name);

        // Escape inside a mode panel works like back: it stays on scene 1 and returns to the mode
        // panel.
        Play("click hard", "key Escape");
        Assert.Equal(1, Engine.scene);
        Assert.True(Shown("ModePanel"));
        Assert.False(Shown("HardModePanel"));
    }

    [Fact]
    public void LevelsAboveUnlockFlagAreLocked()
    {
        // With unlockFlag 1, level2 is open but level3 is locked. Level N therefore needs an
        // unlockFlag of at least N minus 1.
        PlayerPrefs.SetInt("unlockFlag", 1);
        Play("click play", "click medium");
        Assert.True(Get<Button>("level2").interactable);
        Assert.True(Shown("LevelText"));

        Play("click back", "click hard");
        var level = Get<ModeController>("level3");
        Assert.False(level.ModeButton.interactable);
        Assert.True(level.Lock.activeSelf);
        Assert.False(level.LevelText.activeSelf);
        Assert.False(level.anim.enabled);
    }

    [Fact]
    public void LevelButtonChoosesTheLevel()
    {
        PlayLevel("hard", "level3", unlockFlag: 2);
        // Level ids are zero-based, so choosing level3 with unlockFlag 2 gives levelId 2.
        Assert.Equal(2, levelInstantiate.levelId);
        Assert.Equal(2, Engine.scene);
        Assert.True(Shown("level3(Clone)"));
    }

    [Fact]
    public void LockedLevelButtonDoesNothing()
    {
        // PlayLevel's default unlockFlag is 0, so level3 is locked. levelId keeps the 0 that the
        // constructor reset, and the scene stays at 1.
        PlayLevel("hard", "level3");
        Assert.Equal(0, levelInstantiate.levelId);
        Assert.Equal(1, Engine.scene);
    }
}
