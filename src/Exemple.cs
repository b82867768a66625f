/*
 * A button handler that pushes a fixed status text to the presence manager and logs a message.
 */
using UnityEngine;
using Discord;
using DiscordPresence;

public class Exemple : MonoBehaviour
{

    

    public void Click()
    {
        PresenceManager.UpdatePresence("Rich presence mis à jour");
        Debug.Log("Champ << détails >> mis à jour");
    }

}
