/*
 * Runs an on-screen play timer whose visibility is saved in a settings file holding one JSON
 * boolean. Start loads that value into the toggle and hides the object by zero scale when it is
 * false. valueChange flips its own flag, writes it back and rescales. Update counts time every
 * frame, shown or not.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using System.IO;
using System;

public class SpeedrunTimer : MonoBehaviour
{
    private TimeSpan timePlaying;
    private bool isActive = false;
    private float elapsedTime;
    public Text timer;
    public Toggle timerToggle;

    void Start()
    {
        // On start reads toggle state from file & sets timer accordingly
        string fileContents = File.ReadAllText(@"C:\ProgramData\Adventure\Settings.json");
        // The file must hold a bare true or false, and it is read only once, here.
        bool deserializedSettings = JsonConvert.DeserializeObject<bool>(fileContents);
        timerToggle.isOn = deserializedSettings;

        if (deserializedSettings)
        {
            Debug.Log("Activated speedrun timer automatically");
        }
        else
        {
            this.gameObject.transform.localScale = new Vector3(0f, 0f, 0f);
        }
        Debug.Log("works");

    }
    void Update()
    {

        elapsedTime += Time.deltaTime;
        timePlaying = TimeSpan.FromSeconds(elapsedTime);
        // Example: 3725.5 seconds shows 01:02:05.50; hh is the hours component, so whole days drop
        // out and 25 hours shows 01:00:00.00.
        timer.text = timePlaying.ToString("hh':'mm':'ss'.'ff");
    }

    public void valueChange()
    {
        isActive = !isActive;
        string serializedSettings = JsonConvert.SerializeObject(isActive);
        File.WriteAllText(@"C:\ProgramData\Adventure\Settings.json", serializedSettings);
        if (isActive)
        {
            this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            this.gameObject.transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }



}
