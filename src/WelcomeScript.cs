using UnityEngine;
using UnityEngine.UI;


public class WelcomeScript : MonoBehaviour
{
    public Text textBox;

    void Start()
    {
        // The operating system account name, not a name entered in game.
        string username = System.Environment.UserName;
        textBox.text = "Welcome, " + username;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
