using UnityEngine;
using DiscordPresence;

public class SetPresenceBoxes : MonoBehaviour
{
    public string stateL; 
    public string detailsL;
    /// <summary>
    /// Fires for any collider entering the trigger, so each zone overwrites the status with its own
    /// detailsL and stateL.
    /// </summary>
    private void OnTriggerEnter(Collider other){ //a script for setting the rich presence data when you enter a bounding box
        //state is the small line under the details
        PresenceManager.UpdatePresence(detailsL, stateL);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
