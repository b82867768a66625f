using UnityEngine;
using DiscordPresence;
using Photon.Pun;
using UnityEngine.UI;

public class PlayerMovementScript : MonoBehaviourPunCallbacks
{
    public float speed = 12f;

    public float gravity = -9.81f;
    public float jumpHeight = 3f;
    public float groundDistance = 0.4f;

    public CharacterController controller;

    public Transform groundCheck;
    public LayerMask groundMask;

    Vector3 velocity;
    bool isGrounded;

    public Text playerName;

    public bool inTrade = false;

    // Start is called before the first frame update
    void Start()
    {
        // Sets the status when the player spawns; trigger zones in SetPresenceBoxes overwrite it
        // later.
        updatePresence("", "In forest");
    }

    public void updatePresence(string state, string detail){
        PresenceManager.UpdatePresence(detail, state);
    }

    //Deals with movement, speed when shift is held down/not held down, gravity and jumping
    void Update()
    {   //For sprinting, hold down shift
        if (Input.GetKeyDown(KeyCode.LeftShift)) {
               speed += 5f;
           }
         if (Input.GetKeyUp(KeyCode.LeftShift)) {
               speed -= 5f;
           }
        
        
        //checks if grounded by seeing if a small sphere at our feet touches the ground, then sets velocity to -2 so that we gradually get down to the ground (also to make jumping possible too)
        isGrounded = Physics.CheckSphere(groundCheck.position, groundDistance, groundMask);
        if(isGrounded && velocity.y < 0){
            velocity.y = -2f;
        }

        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");

        Vector3 move = transform.right * x + transform.forward * z;

        if(!inTrade){ //dont move if we are in a trade
            // Only input movement stops during a trade; gravity below still applies.
            controller.Move(move * speed * Time.deltaTime);
        }

        if(Input.GetButtonDown("Jump") && isGrounded){
            // With jumpHeight 3 and gravity -9.81, the start speed is sqrt(58.86) ≈ 7.67, peaking
            // near 3 units.
            velocity.y = Mathf.Sqrt(jumpHeight * -2f * gravity); //controls the amount of gravity applied and the max height of the jump.
        }

        // Gravity accumulates every frame; landing resets it to -2.
        velocity.y += gravity * Time.deltaTime;

        controller.Move(velocity * Time.deltaTime); //executes the accumulated velocity and affects movement (basically re-calculates position based on current velocity)
    }
}
