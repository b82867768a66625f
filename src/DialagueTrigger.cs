/*
 * Starts this Dialague on the first DialagueManager found in the scene.
 */
using UnityEngine;

public class DialagueTrigger : MonoBehaviour
{
    public Dialague dialague;

    public void TriggerDialague()
    {
        FindObjectOfType<DialagueManager>().StartDialague(dialague);
    }
}
