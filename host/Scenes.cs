using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes from the real components, with the references their inspectors hold.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.scenes[0] = Menu;
        Engine.scenes[1] = Forest;
    }

    static GameObject Child(string name, GameObject parent, Vector3 localPosition = default)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }

    static void Menu()
    {
        GameObject welcome = new GameObject("WelcomeText");
        welcome.AddComponent<WelcomeScript>().textBox = welcome.AddComponent<Text>();

        GameObject speedrun = new GameObject("SpeedrunToggle");
        AcctivateSpeedrunTimerMM setting = speedrun.AddComponent<AcctivateSpeedrunTimerMM>();
        setting.checkbox = speedrun.AddComponent<Toggle>();
        setting.checkbox.onValueChanged += setting.toggleTimer;

        VolumeSlider volume = new GameObject("VolumeSlider").AddComponent<VolumeSlider>();
        volume.mixer = new AudioMixer { name = "MainMixer" };
        volume.txt = Child("VolumeLabel", volume.gameObject).AddComponent<Text>();

        new GameObject("OptionsPanel").AddComponent<triggerOptionMenu>();
        BackgroundSongs songs = new GameObject("Music").AddComponent<BackgroundSongs>();
        songs.music.Add(new AudioClip { name = "Forest Walk" });
        songs.music.Add(new AudioClip { name = "Castle Hall" });
        new GameObject("MainMenu").AddComponent<MainMenu>();
        new GameObject("Exemple").AddComponent<Exemple>();
    }

    static void Forest()
    {
    }
}
