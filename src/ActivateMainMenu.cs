/*
 * Sets the presence status to the menu text and loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DiscordPresence;

public class ActivateMainMenu : MonoBehaviour
{
    public void Activate()
    {
        PresenceManager.UpdatePresence("In menu");
        SceneManager.LoadScene(0);
        Debug.Log("E");
    }

    private void Start()
    {
        
    }

    private void Update()
    {
        
    }
}
