/*
 * Builds chat connection settings from the PUN AppSettings, copying app id, version, logging,
 * protocol, fallback and port.
 */
using Photon.Chat;
using Photon.Pun;
using Photon.Realtime;


public static class AppSettingsExtensions
{
    public static ChatAppSettings GetChatSettings(this AppSettings appSettings)
    {
        var chatSettings = new ChatAppSettings();
        chatSettings.AppIdChat = appSettings.AppIdChat;
        chatSettings.AppVersion = appSettings.AppVersion;
        // Region and server are passed as null when the source asks for the best region or the
        // default name server, and copied otherwise.
        chatSettings.FixedRegion = (appSettings.IsBestRegion) ? null : appSettings.FixedRegion;
        chatSettings.NetworkLogging = appSettings.NetworkLogging;
        chatSettings.Protocol = appSettings.Protocol;
        chatSettings.EnableProtocolFallback = appSettings.EnableProtocolFallback;
        chatSettings.Server = (appSettings.IsDefaultNameServer) ? null : appSettings.Server;
        // Port is narrowed to ushort, so values above 65535 wrap.
        chatSettings.Port = (ushort)appSettings.Port;

        return chatSettings;
    }
}
