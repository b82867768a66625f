/*
 * Runs an elevator cycle in three phases driven by flags checked each Update. When the player
 * enters the trigger, the doors swing shut for about a second. The Elevator object then moves down
 * until touchCube is set from outside, and finally the doors swing back open for about a second.
 * Closing uses the reverse directions of opening, and the same timer measures both door phases.
 */
using UnityEngine;

public class ElevatorDown : MonoBehaviour
{
    /// <summary>
    /// Public so that another script, such as StopElevator in its trigger, can signal the stop; the
    /// descent continues until it is true.
    /// </summary>
    public bool touchCube = false;

    public int orbitspeed = 1;
    public int negorbitspeed = -1;
    private bool activate = false;
    private bool activateOpen = false;
    private float timer = 0;
    private float seconds = 0;
    private bool down = false;

    GameObject rightDoor;
    GameObject leftDoor;
    GameObject center;
    GameObject elevatorEmpty;

    void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.name == "First Person Player")
        {
            activate = true;
            orbitspeed = 68;
            negorbitspeed = -68;
        }
    }

    private void Start()
    {
        rightDoor = GameObject.Find("Elevator-RightDoor");
        leftDoor = GameObject.Find("Elevator-LeftDoor");
        center = GameObject.Find("DoorRotationCenter");
        elevatorEmpty = GameObject.Find("Elevator");
    }
    // Update is called once per frame
    void Update()
    {
        if (activate == true)
        {
            rightDoor.transform.RotateAround(center.transform.position, Vector3.up, Time.deltaTime * negorbitspeed);
            leftDoor.transform.RotateAround(center.transform.position, Vector3.up, Time.deltaTime * orbitspeed);
            timer += Time.deltaTime;
            seconds = timer % 60;

            if (seconds >= 1)
            {
                activate = false;
                down = true;
            }
        }

        if(down == true)
        {
            // Moves 0.025 units per frame without deltaTime scaling, so speed follows the frame
            // rate: at 60 fps that is 1.5 units per second.
            elevatorEmpty.transform.Translate(0, -0.025f, 0);

            if(touchCube == true)
            {
                activateOpen = true;
                down = false;
                // Resetting the timer lets the opening phase count its own second from zero;
                // otherwise the elapsed time of the first phase would end the opening at once.
                seconds = 0;
                timer = 0;
            }
        }

        if(activateOpen == true)
        {
            rightDoor.transform.RotateAround(center.transform.position, Vector3.up, Time.deltaTime * orbitspeed);
            leftDoor.transform.RotateAround(center.transform.position, Vector3.up, Time.deltaTime * negorbitspeed);
            timer += Time.deltaTime;
            seconds = timer % 60;

            if (seconds >= 1)
            {
                activateOpen = false;
            }
        }
    }
}
