// Stand-in for Photon Chat's settings and the chat demo's panel.
using Photon.Realtime;
using UnityEngine;

namespace Photon.Chat
{
    public class ChatAppSettings
    {
        public string AppIdChat;
        public string AppVersion;
        public string FixedRegion;
        public DebugLevel NetworkLogging;
        public ConnectionProtocol Protocol;
        public bool EnableProtocolFallback;
        public string Server;
        public ushort Port;
    }
}

namespace Photon.Chat.Demo
{
    public class ChatGui : MonoBehaviour
    {
        public string selectedChannelName;

        /// <summary>
        /// Only records the name; Photon's demo also shows the channel's messages.
        /// </summary>
        public void ShowChannel(string channelName)
        {
            selectedChannelName = channelName;
            Debug.Log($"showing channel {channelName}");
        }
    }
}
