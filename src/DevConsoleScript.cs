/*
 * A small text console: each entry passed to addToConsoleLog is appended to log, redrawn into
 * consoleLog, and either run as a command or, after host_timescale has asked for a value, taken as
 * a number. Only the commands registered in setupConsole are accepted, and cl_showpos toggles a
 * readout that Update refreshes every frame with the player's position and rotation. Both panels
 * are shown and hidden by scale rather than by disabling them, so this script's Update keeps
 * running while hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class DevConsoleScript : MonoBehaviour
{
    public Text consoleLog;
    private string outputText;
    public Text cl_showposText;

    public GameObject player;


    public List<string> log = new List<string>();
    private List<string> commands = new List<string>();

    /// <summary>
    /// Read every frame by Update, so setting it from elsewhere shows or hides the console.
    /// </summary>
    public bool isVisible = false;

    private bool cl_showposActive = false;
    /// <summary>
    /// True while the console waits for the value requested by host_timescale; the next entry is
    /// then parsed instead of run.
    /// </summary>
    private bool numberImputCommand = false;

    public float numberImput = 1;


    private void Start()
    {
        // Commands must be registered before any input arrives, since runCommand rejects anything
        // not in the list.
        setupConsole();
        cl_showposText.transform.localScale = new Vector3(0, 0, 0);

        gameObject.transform.localScale = new Vector3(0, 0, 0);
        log.Add("Hello World!");
        updateConsoleLog();
        numberImput = 1;
    }



    private void Update()
    {
        if (isVisible == true)
        {
            gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            gameObject.transform.localScale = new Vector3(0, 0, 0);
        }
        // Rebuilt every frame even while the readout is scaled to zero, so it is current the
        // moment cl_showpos shows it.
        cl_showposText.text = $"{player.transform.position.x}, {player.transform.position.y}, {player.transform.position.z}{System.Environment.NewLine}{player.transform.rotation}";
        
    }


     public void addToConsoleLog(string thingToAdd)
    {
        log.Add(thingToAdd);
        updateConsoleLog();

        if (numberImputCommand == false)
        {
            runCommand(thingToAdd);
        }
        else
        {
            // An entry of 150 is rejected and the console keeps waiting; 2.5 is stored and leaves
            // number mode. A non-numeric entry makes float.Parse throw, and the flag stays set.
            if(float.Parse(thingToAdd) > 100)
            {
                log.Add("Value must be less than or equal to 100. Please type value again.");
                updateConsoleLog();
            }
            else
            {
                numberImput = float.Parse(thingToAdd);
                log.Add($"Set timescale to {numberImput}");
                updateConsoleLog();
                numberImputCommand = false;
            }
        }
    }

    public void updateConsoleLog()
    {
        // The text is rebuilt from the whole log on each call, so the cost grows with the log's
        // length.
        outputText = "";
        for (int i = 0; i < log.Count; i++)
        {
            outputText = outputText + log[i] + System.Environment.NewLine;
        }
        consoleLog.text = "";
        consoleLog.text = outputText;
    }

    public void runCommand(string command)
    {
        if (commands.Contains(command))
        {
            if (command == "cl_showpos")
            {
                cl_showposActive = !cl_showposActive;
                if (cl_showposActive == true)
                {
                    cl_showposText.transform.localScale = new Vector3(0.22686f, 0.22686f, 0.22686f);
                }
                else
                {
                    cl_showposText.transform.localScale = new Vector3(0, 0, 0);
                }
            }
            else if (command == "host_timescale")
            {
                log.Add("value?");
                updateConsoleLog();
                numberImputCommand = true;
            } 
        }
        else
        {
            log.Add("Invalid command: " + command);
            updateConsoleLog();
        }
    }

    public void setupConsole()
    {
        commands.Add("cl_showpos");
        commands.Add("host_timescale");
    }
}
