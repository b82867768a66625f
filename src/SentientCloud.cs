using UnityEngine;

/// <summary>
/// Turns only around the vertical axis to face away from the player.
/// </summary>
public class SentientCloud : MonoBehaviour
{
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("First Person Player");
    }

    // Update is called once per frame
    void Update()
    {
        // Direction is from the player to this object, so the forward axis points away from the
        // player.
        Vector3 rot = Quaternion.LookRotation(transform.position - player.transform.position).eulerAngles;
        rot.x = 0;
        rot.z = 0;
        transform.rotation = Quaternion.Euler(rot);
    }
}
