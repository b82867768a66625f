/*
 * Drives the game from standard input. Boot loads scene 0, then Main reads one command per line,
 * and Execute turns each command into one of these: frames, key or axis input, messages to
 * behaviours, clicks, trigger entries, validator runs, or a printout of an object's state. Execute
 * splits the line into words and looks up objects through Named, and Click and Show do the work of
 * their commands. An exception thrown by a command is printed, and the loop goes on to the next
 * line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Photon.Pun;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The Unity player's part: loads scene 0, then plays the typed lines until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Boot();
        string line;
        // The loop ends at end of input, or once Application.isPlaying is false, which is checked
        // before each read.
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            // A bad command, such as an unknown key name or object name, prints its message
            // instead of ending the session.
            try
            {
                Execute(line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    /// <summary>
    /// PhotonServerSettings.json in the working directory, if there, stands for the project's Photon settings asset.
    /// </summary>
    public static void Boot()
    {
        if (File.Exists("PhotonServerSettings.json"))
        {
            // PopulateObject writes only the keys present in the JSON onto the existing
            // AppSettings, so any key left out keeps its default.
            JsonConvert.PopulateObject(File.ReadAllText("PhotonServerSettings.json"), PhotonNetwork.PhotonServerSettings.AppSettings);
        }
        // Register must come first, because LoadScene(0) calls the builder stored under key 0 and
        // throws if none is there.
        Scenes.Register();
        Engine.LoadScene(0);
    }

    public static GameObject Named(string name)
    {
        // Unlike GameObject.Find, this also finds inactive objects. The first exact match wins,
        // and a miss throws, which Main prints.
        return Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException($"no object named {name}");
    }

    public static void Execute(string line)
    {
        // A quoted run becomes one word without its quotes, so send "Gold Coin" Pickup gives the
        // words send, Gold Coin and Pickup.
        List<string> words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
        string arg = words.ElementAtOrDefault(1);
        string value = words.ElementAtOrDefault(2);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "frame":
                // With no count it runs one frame. frame 50 runs 50 frames, stopping early if the
                // game stops playing partway.
                for (int i = 0; i < int.Parse(arg ?? "1") && Application.isPlaying; i++)
                {
                    Engine.Frame();
                }
                break;
            case "down":
                Input.Press(Enum.Parse<KeyCode>(arg));
                break;
            case "up":
                Input.Release(Enum.Parse<KeyCode>(arg));
                break;
            case "axis":
                Input.SetAxis(arg, float.Parse(value, CultureInfo.InvariantCulture));
                break;
            case "send":
                // SetActive belongs to the GameObject, not to a behaviour, so SendMessage cannot
                // reach it. It needs a fourth word, true or false.
                if (value == "SetActive")
                {
                    Named(arg).SetActive(bool.Parse(words[3]));
                }
                else
                {
                    Named(arg).SendMessage(value, words.ElementAtOrDefault(3));
                }
                break;
            case "click":
                Click(Named(arg));
                break;
            case "enter":
                // Simulates a trigger entry: the target gets OnTriggerEnter with the Collider of
                // the second named object, which defaults to the first person player.
                Named(arg).SendMessage("OnTriggerEnter", Named(value ?? "First Person Player").GetComponent<Collider>());
                break;
            case "type":
                TMP_InputValidator validator = (TMP_InputValidator)Activator.CreateInstance(typeof(TMP_DigitValidator).Assembly.GetType("TMPro." + arg));
                string text = "";
                int pos = 0;
                // Characters are fed one at a time, starting from empty text and caret 0, as if
                // typed. The printout shows what the validator kept; its return value is not used.
                foreach (char ch in value ?? "")
                {
                    validator.Validate(ref text, ref pos, ch);
                }
                Console.WriteLine($"{arg}: \"{text}\" caret {pos}");
                break;
            case "show":
                Show(Named(arg));
                break;
            default:
                Console.WriteLine($"unknown command: {words[0]}");
                break;
        }
    }

    static void Click(GameObject target)
    {
        Vector2 point = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        // A target with no raycast filter passes, because All is true on an empty set. Otherwise
        // every filter must accept the mouse point.
        if (target.GetComponents<ICanvasRaycastFilter>().All(f => f.IsRaycastLocationValid(point, Camera.main)))
        {
            foreach (IPointerClickHandler handler in target.GetComponents<IPointerClickHandler>())
            {
                handler.OnPointerClick(new PointerEventData());
            }
        }
        else
        {
            Console.WriteLine($"{target.name}: the click is not on it");
        }
    }

    static void Show(GameObject target)
    {
        Transform t = target.transform;
        // Newlines are escaped so the printout stays on one line. With no Text component the text
        // prints as empty quotes.
        string text = target.GetComponent<Text>()?.text.Replace("\n", "\\n");
        Console.WriteLine($"{target.name}: active {target.activeInHierarchy}, position {t.position}, rotation {t.rotation.eulerAngles}, scale {t.localScale}, text \"{text}\", isOn {target.GetComponent<Toggle>()?.isOn}, timeScale {Time.timeScale}, cursor {Cursor.lockState} visible {Cursor.visible}");
    }
}
