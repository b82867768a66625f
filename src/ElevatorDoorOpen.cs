/*
 * Swings two elevator doors around a shared pivot, in opposite directions, when the object named
 * First Person Player enters the trigger, and stops after about one second.
 */
using UnityEngine;

public class ElevatorDoorOpen : MonoBehaviour
{
    public int orbitspeed = 1;
    public int negorbitspeed = -1;
    private bool activate = false;
    private float timer = 0;
    private float seconds = 0;

    /// <summary>
    /// Looked up by name in Start, so the scene must contain objects with these exact names.
    /// </summary>
    GameObject rightDoor;
    GameObject leftDoor;
    GameObject center;

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "First Person Player")
        {
            activate = true;
            // At 68 degrees per second for about one second, each door turns about 68 degrees.
            orbitspeed = 68;
            negorbitspeed = -68;
        }
    }

    private void Start()
    {
        rightDoor = GameObject.Find("Elevator-RightDoor");
        leftDoor = GameObject.Find("Elevator-LeftDoor");
        center = GameObject.Find("DoorRotationCenter");
    }
    // Update is called once per frame
    void Update()
    {
        if(activate == true)
        {
            rightDoor.transform.RotateAround(center.transform.position, Vector3.up, Time.deltaTime * orbitspeed);
            leftDoor.transform.RotateAround(center.transform.position, Vector3.up, Time.deltaTime * negorbitspeed);

            timer += Time.deltaTime;
            // Below 60 seconds, timer % 60 equals timer, so the stop test amounts to timer >= 1.
            seconds = timer % 60;
            
            if(seconds >= 1)
            {
                activate = false;
            }   
        }
       
    }
}
