/*
 * Resets Photon, input and the play flag before booting, so no connection, chat app ID, held axis
 * or pending key press carries into the next test; Run passes command lines one at a time to
 * Program.Execute.
 */
using System.IO;
using Photon.Pun;
using UnityEngine;

/// <summary>
/// Each test starts the game afresh from scene 0 in a new, empty working directory.
/// </summary>
public abstract class GameTest
{
    /// <summary>
    /// Absolute paths, so these files sit outside each test's fresh working directory.
    /// </summary>
    protected const string SettingsFile = @"C:\ProgramData\Adventure\Settings.json";
    protected const string InventoryFile = @"C:\ProgramData\Adventure\Inventory.json";

    protected GameTest()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        PhotonNetwork.Disconnect();
        PhotonNetwork.PhotonServerSettings.AppSettings.AppIdChat = null;
        Input.ResetInputAxes();
        Application.isPlaying = true;
        Program.Boot();
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Execute(line);
        }
    }

    protected static T Get<T>(string name) => Program.Named(name).GetComponent<T>();

    protected static Vector3 Scale(string name) => Program.Named(name).transform.localScale;
}
