// Stand-in for Photon Realtime's room options, players and application settings.
namespace Photon.Realtime
{
    /// <summary>
    /// Only OFF and ERROR exist here; Photon also defines WARNING, INFO and ALL.
    /// </summary>
    public enum DebugLevel
    {
        OFF,
        ERROR
    }

    public enum ConnectionProtocol
    {
        Udp,
        Tcp
    }

    public class RoomOptions
    {
        public bool IsVisible = true;
        public bool IsOpen = true;
    }

    public class Player
    {
        public string NickName = "";
    }

    public class AppSettings
    {
        public string AppIdChat;
        public string AppVersion;
        public string FixedRegion;
        public DebugLevel NetworkLogging = DebugLevel.ERROR;
        public ConnectionProtocol Protocol = ConnectionProtocol.Udp;
        public bool EnableProtocolFallback = true;
        public string Server;
        public int Port;

        public bool IsBestRegion => string.IsNullOrEmpty(FixedRegion);

        public bool IsDefaultNameServer => string.IsNullOrEmpty(Server);
    }
}
