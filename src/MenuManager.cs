/*
 * Connects to Photon on Start. Play joins a random room with the OS user name as nickname and
 * creates MainRoom when none is found. Joining then loads scene 1, and AutomaticallySyncScene
 * makes clients follow the master client's scene.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Photon.Chat.Demo;
using Photon.Pun;
using Photon.Pun.UtilityScripts;
using Photon.Realtime;

public class MenuManager : MonoBehaviourPunCallbacks
{
    public Button playButton;

    void Start()
    {
        PhotonNetwork.ConnectUsingSettings();
        PhotonNetwork.AutomaticallySyncScene = true;
    }

    public void Play()
    {
        string username = System.Environment.UserName;
        PhotonNetwork.NickName = username;
        // Joining needs the connection started in Start to be ready.
        PhotonNetwork.JoinRandomRoom();
    }

    public override void OnJoinRandomFailed(short returnCode, string message)
    {
        RoomOptions roomOptions = new RoomOptions();
        roomOptions.IsVisible = true;
        roomOptions.IsOpen = true;
        PhotonNetwork.NickName = System.Environment.UserName;
        PhotonNetwork.CreateRoom("MainRoom", roomOptions);
    }

    public override void OnJoinedRoom()
    {
        PhotonNetwork.LoadLevel(1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
