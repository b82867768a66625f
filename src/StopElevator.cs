using UnityEngine;

/// <summary>
/// Marks the elevator as arrived when anything enters this trigger.
/// </summary>
public class StopElevator : MonoBehaviour
{
    public GameObject elevator;
    public ElevatorDown elevatorDown;

    void OnTriggerEnter(Collider other)
    {
        elevatorDown.touchCube = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        // The inspector field is replaced by the DoorClose object, which must carry ElevatorDown.
        elevator = GameObject.Find("DoorClose");
        elevatorDown = elevator.GetComponent<ElevatorDown>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
