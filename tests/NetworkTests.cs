/*
 * Checks network play and the chat UI. Play from MainMenu spawns no guest, while MenuManager's
 * Play names this client after the user and spawns its GuestPlayer, refilling a cleared nickname.
 */
using Photon.Chat.Demo;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NetworkTests : GameTest
{
    [Fact]
    public void PlayMakesOrJoinsARoomAndSpawnsThisClientsPlayer()
    {
        Run("frame", "send MainMenu PlayGame", "frame 3");
        Assert.Null(GameObject.Find("GuestPlayer(Clone)"));

        Run("send PauseMenu ExitToMainMenu", "frame 2", "send MenuManager Play", "frame 3");
        Assert.Equal(System.Environment.UserName, PhotonNetwork.NickName);
        GameObject guest = GameObject.Find("GuestPlayer(Clone)");
        Assert.Equal(System.Environment.UserName, Get<Text>("GuestLabel").text);
        Assert.True(guest.transform.position.y < 488.6187f);

        PhotonNetwork.NickName = "";
        Run("send PauseMenu ExitToMainMenu", "frame 2", "send MenuManager Play", "frame 600");
        guest = GameObject.Find("GuestPlayer(Clone)");
        Assert.Equal(System.Environment.UserName, PhotonNetwork.NickName);
        // After 600 frames the guest rests at (30, 1, 35).
        Assert.Equal(new Vector3(30, 1, 35), guest.transform.position);
        Run("axis Vertical 1", "frame 10", "down LeftShift", "frame 10", "up LeftShift", "frame 10", "axis Vertical 0");
        // Walking, sprinting and walking again take z from 35 to 43.2, the same 8.2 that the
        // forest player covers with these inputs.
        Assert.Equal(43.2, guest.transform.position.z, 2);
        Run("down Space", "frame 10");
        Assert.True(guest.transform.position.y > 1.5f);
    }

    [Fact]
    public void ChatCheckerWarnsAndChannelButtonOpensItsChannel()
    {
        Run("frame");
        Assert.StartsWith("<Color=Red>WARNING:</Color>", Get<Text>("ChatAppIdLabel").text);
        PhotonNetwork.PhotonServerSettings.AppSettings.AppIdChat = "chat-app-id";
        Run("frame");
        // Once an app ID is set, the next frame clears the warning.
        Assert.Equal("", Get<Text>("ChatAppIdLabel").text);

        Run("click ChannelButton");
        Assert.Equal("general", Get<ChatGui>("ChatGui").selectedChannelName);
        Run("send ChannelButton SetChannel help", "send ChannelButton SetActive false", "click ChannelButton");
        // After SetChannel help and deactivating the button, the click leaves the selection at
        // general.
        Assert.Equal("general", Get<ChatGui>("ChatGui").selectedChannelName);
    }
}
