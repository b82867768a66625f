using UnityEngine;

/// <summary>
/// After any trigger entry the FPP is pinned to a fixed point every frame.
/// </summary>
public class EpicScript : MonoBehaviour
{
    private bool teleport = false;

    public AudioSource epicSong;
    public GameObject FPP;

    void OnTriggerEnter(Collider other)
    {
        // Adds a new AudioSource on each entry; epicSong is not played here.
        FPP.AddComponent<AudioSource>();
        teleport = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(teleport == true)
        {
            FPP.transform.position = new Vector3(-368.9923f, 120, 105);
        }
        
    }
}
