// Stand-in for Photon PUN: an in-process server that keeps this process's rooms.
using System;
using System.Collections.Generic;
using System.Linq;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Photon.Pun
{
    public class ServerSettings : ScriptableObject
    {
        public AppSettings AppSettings = new AppSettings();
    }

    public class PhotonView : MonoBehaviour
    {
        public Player Owner;

        public bool IsMine => Owner == PhotonNetwork.LocalPlayer;
    }

    public class MonoBehaviourPunCallbacks : MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();

        public virtual void OnJoinRandomFailed(short returnCode, string message)
        {
        }

        public virtual void OnJoinedRoom()
        {
        }
    }

    public static class PhotonNetwork
    {
        public static readonly ServerSettings PhotonServerSettings = new ServerSettings();
        public static readonly Player LocalPlayer = new Player();
        public static readonly Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
        public static bool AutomaticallySyncScene;
        static readonly Dictionary<string, RoomOptions> rooms = new Dictionary<string, RoomOptions>();
        static string room;
        static bool connected;

        public static string NickName { get => LocalPlayer.NickName; set => LocalPlayer.NickName = value; }

        /// <summary>
        /// Connects at once and calls no callback; real PUN connects asynchronously and then calls
        /// OnConnectedToMaster.
        /// </summary>
        public static bool ConnectUsingSettings()
        {
            connected = true;
            return true;
        }

        /// <summary>
        /// Leaves the room, which closes once empty, and the server.
        /// </summary>
        public static void Disconnect()
        {
            rooms.Remove(room ?? "");
            room = null;
            connected = false;
        }

        public static bool JoinRandomRoom()
        {
            if (!connected)
            {
                Debug.LogError("JoinRandomRoom failed: the client is not connected.");
                return false;
            }
            room = rooms.Where(r => r.Value.IsOpen && r.Value.IsVisible).Select(r => r.Key).FirstOrDefault();
            if (room == null)
            {
                Callbacks(c => c.OnJoinRandomFailed(32760, "No match found"));
            }
            else
            {
                Callbacks(c => c.OnJoinedRoom());
            }
            return true;
        }

        public static bool CreateRoom(string roomName, RoomOptions roomOptions = null)
        {
            if (!connected)
            {
                Debug.LogError("CreateRoom failed: the client is not connected.");
                return false;
            }
            // An existing room with the same name is overwritten; PUN instead fails with
            // OnCreateRoomFailed.
            rooms[roomName] = roomOptions ?? new RoomOptions();
            room = roomName;
            Callbacks(c => c.OnJoinedRoom());
            return true;
        }

        public static void LoadLevel(int levelNumber)
        {
            SceneManager.LoadScene(levelNumber);
        }

        /// <summary>
        /// Builds the prefab registered under that name, owned by the local player.
        /// </summary>
        public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group = 0)
        {
            if (room == null)
            {
                Debug.LogError($"Failed to Instantiate prefab: {prefabName}. Client should be in a room.");
                return null;
            }
            // Built from the Prefabs builders, not loaded from Resources as PUN does.
            GameObject spawned = Prefabs[prefabName]();
            spawned.name = prefabName + "(Clone)";
            spawned.transform.position = position;
            spawned.transform.rotation = rotation;
            spawned.AddComponent<PhotonView>().Owner = LocalPlayer;
            return spawned;
        }

        static void Callbacks(Action<MonoBehaviourPunCallbacks> call)
        {
            // Every such component on an active object is called, disabled ones too; PUN calls
            // only targets registered while enabled.
            foreach (MonoBehaviourPunCallbacks target in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviourPunCallbacks>()).ToList())
            {
                call(target);
            }
        }
    }
}

namespace Photon.Pun.UtilityScripts
{
    /// <summary>
    /// The scripts import this namespace but take nothing from it.
    /// </summary>
    public static class Namespace
    {
    }
}
