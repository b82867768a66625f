/*
 * When an object named "First Person Player" enters this trigger, it is moved to TeleportGoal's
 * position.
 */
using UnityEngine;

public class TeleportWithTrigger : MonoBehaviour
{

    private Transform PlayerTransform;
    public Transform TeleportGoal;
    public CharacterController controller;


    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "First Person Player")
        {

            PlayerTransform = GameObject.Find("First Person Player").transform;

            // Disables Player movment
            controller.enabled = false;

            // The controller is off during the move so it does not undo the direct position
            // change.
            PlayerTransform.position = new Vector3(TeleportGoal.position.x, TeleportGoal.position.y, TeleportGoal.position.z);


            //Enables Player movment
            controller.enabled = true;
            Debug.Log("TriggerEnter");
        }
       
    }


    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
