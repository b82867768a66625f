using UnityEngine;
using DiscordPresence;
using Photon.Pun;
using UnityEngine.UI;

//if you didnt get the notes I made (I'm pretty sure I copy pasted the script from "PlayerMovementScript")
//then just refer to that, it has a lot more notes and it's easier to understand
public class GuestPlayer : MonoBehaviourPunCallbacks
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

    // Start is called before the first frame update
    void Start()
    {
        // The label shows the owning player's Photon nickname on every client's copy.
        playerName.text = photonView.Owner.NickName;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the client that owns this view reads input and moves it; other clients' copies do
        // nothing here.
        if(!photonView.IsMine){ //basically disables movement for guests (dont need, but added very early on by accident)
            
        }else{ //we actually don't need to move guest in the first place, but the rest of the code here will have to be added to them if we want them to do other things
            // Same sprint rule as PlayerMovementScript: holding shift adds 5 to the speed.
            if (Input.GetKeyDown(KeyCode.LeftShift)) {
                   speed += 5f;
               }
             if (Input.GetKeyUp(KeyCode.LeftShift)) {
                   speed -= 5f;
               }
            
            
            isGrounded = Physics.CheckSphere(groundCheck.position, groundDistance, groundMask);
            if(isGrounded && velocity.y < 0){
                velocity.y = -2f;
            }
    
            
            float x = Input.GetAxis("Horizontal");
            float z = Input.GetAxis("Vertical");
    
            Vector3 move = transform.right * x + transform.forward * z;
            controller.Move(move * speed * Time.deltaTime);
    
            
            if(Input.GetButtonDown("Jump") && isGrounded){
                // With jumpHeight 3 and gravity -9.81, the start speed is about 7.67, peaking near
                // 3 units.
                velocity.y = Mathf.Sqrt(jumpHeight * -2f * gravity);
            }
    
            velocity.y += gravity * Time.deltaTime;
    
            controller.Move(velocity * Time.deltaTime);
        }
    }

}
