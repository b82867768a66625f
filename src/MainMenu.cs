/*
 * PlayGame loads the next scene in build order and resets the inventory file to an empty one;
 * QuitGame closes the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;
using System.IO;

public class MainMenu : MonoBehaviour
{
    public void PlayGame()
    {
        string inventoryFile = @"C:\ProgramData\Adventure\Inventory.json";
        // The scene load completes on the next frame, so the file reset below still runs first.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        try
        {
            System.IO.Directory.CreateDirectory(@"C:\ProgramData\Adventure");
            if (!File.Exists(inventoryFile))
            {
                File.Create(inventoryFile).Dispose();
            }
            else
            {
                // Delete followed by Create leaves a zero-length file; any error in this block is
                // swallowed.
                File.Delete(inventoryFile);
                File.Create(inventoryFile).Dispose();
            }
        }
        catch{ }
    }

    public void QuitGame()
    {
        Debug.Log("Quit!");
        Application.Quit();
    }
}
