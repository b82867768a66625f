using UnityEngine;
using Photon.Pun;
using UnityEngine.UI;

public class GameManager : MonoBehaviourPunCallbacks
{
    public GameObject player;
    
    // Start is called before the first frame update
    void Start()
    {
        // Spawns this client's player over the network; PUN looks the prefab up by name under a
        // Resources folder.
        PhotonNetwork.Instantiate(player.name, new Vector3(30f,488.6187f,35f), Quaternion.identity,0);
    }

    void OnPlayerConnected()
    {
    }
 
    // Update is called once per frame
    void Update()
    { 
    }
}
