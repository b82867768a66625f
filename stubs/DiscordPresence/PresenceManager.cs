// Stand-in for the Discord rich presence manager: keeps the current presence and logs it.
using UnityEngine;

namespace DiscordPresence
{
    public static class PresenceManager
    {
        public static string detail;
        public static string state;

        public static void UpdatePresence(string detail, string state = null)
        {
            PresenceManager.detail = detail;
            PresenceManager.state = state;
            Debug.Log($"presence: {detail} / {state}");
        }
    }
}

namespace Discord
{
    /// <summary>
    /// The scripts import this namespace but take nothing from it.
    /// </summary>
    public static class Namespace
    {
    }
}
