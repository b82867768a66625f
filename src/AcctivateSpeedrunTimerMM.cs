/*
 * Persists a single speedrun-timer flag as a JSON boolean in a fixed settings file and mirrors it
 * on a UI toggle. Start creates the folder and a file holding false when the file is missing, then
 * checkboxStatus reads the value back into the checkbox. toggleTimer stores a new value and
 * saveSettings rewrites the whole file with it.
 */
using UnityEngine;
using Newtonsoft.Json;
using System.IO;
using UnityEngine.UI;

public class AcctivateSpeedrunTimerMM : MonoBehaviour
{
    public Toggle checkbox;
    public bool speedrunTimerOn;

    private void Start()
    {
        if (File.Exists(@"C:\ProgramData\Adventure\Settings.json"))
        {
            Debug.Log(@"C:\ProgramData\Adventure\Settings.json exists");
        }
        else
        {
            Directory.CreateDirectory(@"C:\ProgramData\Adventure");
            // Dispose closes the handle left open by File.Create so that WriteAllText can open the
            // same file.
            File.Create(@"C:\ProgramData\Adventure\Settings.json").Dispose();
            bool speedrun = false;
            string serialized = JsonConvert.SerializeObject(speedrun);
            File.WriteAllText(@"C:\ProgramData\Adventure\Settings.json", serialized);
        }
        checkboxStatus();
    }

    private void Update()
    {
        
    }

    public void saveSettings()
    {
        string serialized = JsonConvert.SerializeObject(speedrunTimerOn);
        File.WriteAllText(@"C:\ProgramData\Adventure\Settings.json", serialized);
    }

    public void toggleTimer(bool x)
    {
        speedrunTimerOn = x;
        saveSettings();
        Debug.Log($"speedrun timer on = {x}");
    }

    public void checkboxStatus()
    {
        string contents = File.ReadAllText(@"C:\ProgramData\Adventure\Settings.json");
        // The file holds only true or false, so it deserializes straight to a bool.
        bool deserialized = JsonConvert.DeserializeObject<bool>(contents);
        checkbox.isOn = deserialized;
    }
}
