/*
 * Checks the main menu scene: the welcome text, the volume slider and mixer, the options panel,
 * music, rich presence, the speedrun setting file and the Play and Quit actions.
 */
using System.IO;
using DiscordPresence;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuShowsWelcomeVolumeOptionsMusicAndPresence()
    {
        Run("frame", "send VolumeSlider setValue -12.5", "send OptionsPanel setVisible", "frame", "send Exemple Click");

        Assert.Equal("Welcome, " + System.Environment.UserName, Get<Text>("WelcomeText").text);
        Assert.True(Get<VolumeSlider>("VolumeSlider").mixer.GetFloat("volume", out float volume));
        Assert.Equal((-12.5f, "-12.5"), (volume, Get<Text>("VolumeLabel").text));
        Assert.Equal(1, Scale("OptionsPanel").x);
        // The last clip passed to PlayClipAtPoint must be one of the Music object's songs.
        Assert.Contains(AudioSource.played[^1], Get<BackgroundSongs>("Music").music);
        Assert.Equal("Rich presence mis à jour", PresenceManager.detail);

        Run("send OptionsPanel setInvsible", "frame");
        Assert.Equal(0, Scale("OptionsPanel").x);
    }

    [Fact]
    public void SpeedrunSettingIsMadeWhenMissingAndSavedByClicks()
    {
        Run("frame");
        // With no settings file present, the first frame writes false and the toggle starts off.
        Assert.Equal("false", File.ReadAllText(SettingsFile));
        Assert.False(Get<Toggle>("SpeedrunToggle").isOn);

        Run("click SpeedrunToggle");
        Assert.Equal("true", File.ReadAllText(SettingsFile));
        Run("click SpeedrunToggle");
        Assert.Equal("false", File.ReadAllText(SettingsFile));
    }

    [Fact]
    public void PlayEmptiesTheInventoryAndLoadsTheForestAndQuitEnds()
    {
        File.WriteAllText(InventoryFile, "[\"Gold Coin\"]");
        Run("frame", "send MainMenu PlayGame");
        // The load waits for the end of the frame, so scene 0 is still active right after
        // PlayGame.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Run("frame");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal("", File.ReadAllText(InventoryFile));

        // Booting again returns to the menu before Quit is tried.
        Program.Boot();
        Run("send MainMenu QuitGame");
        Assert.False(Application.isPlaying);
    }
}
