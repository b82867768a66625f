using UnityEngine.UI;
using UnityEngine;

public class MouseLook : MonoBehaviour{
    public GameObject pauseMenu;
    public bool isPaused = false;
    public string focusName = "";
    public Transform playerBody;
    public float mouseSensitivity = 1000f;
    private float xRotation = 0f;
    private bool activatePause = false;
    private Camera cam;
    public bool inTrade = false;

    public Interactible focus;

    public GameObject DevConsole;

    public Scrollbar scrollbar;

    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1; //Set the normal time
        Cursor.lockState = CursorLockMode.Locked;
        cam = Camera.main;
    }

    /// <summary>
    /// Asks for an unpause on the next Update: isPaused is cleared and the forced pass skips the
    /// toggle.
    /// </summary>
    public void enablePause(){
        isPaused = false;
        activatePause = true;
    }


    //Not only controls camera movement but also the default interact with interactible objects (usually chats)
    void Update()
    {   //Horizontal and vertical camera movement using the mouse
        // Scaled by deltaTime, so while timeScale is 0 the view stops turning.
        float mouseX = Input.GetAxis("Mouse X") * mouseSensitivity * Time.deltaTime;
        float mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity * Time.deltaTime;

        xRotation -= mouseY;
        // Pitch is accumulated and clamped to -90..90 so the camera can't flip over; yaw goes to
        // the body.
        xRotation = Mathf.Clamp(xRotation, -90, 90);

        if (!inTrade){ //if we are not trading, move (disable rolling as well)
            transform.localRotation = Quaternion.Euler(xRotation, 0, 0);
            playerBody.Rotate(Vector3.up * mouseX);
        }else{ 
            // This runs every frame until TradeButton clears inTrade. It finds the player by its
            // exact object name, frees the cursor for the trade buttons and stops movement.
            GameObject scripts = GameObject.Find("First Person Player"); 
            PlayerMovementScript player = scripts.GetComponent<PlayerMovementScript>(); 
            player.inTrade = true;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }

        //Interacting with the world and interactibles
        if(Input.GetKeyDown(KeyCode.E)){
            // The ray follows the mouse position and reaches only 100 units.
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 100)){ //if the raycast (pretty much shapeless line showing the direction of the mouse/cameras view) hits something
                
                // Objects tagged Person are skipped even if they carry an Interactible.
                if(hit.collider.gameObject.tag != "Person"){ //if what we hit isn't a guest
                    
                    Interactible interactible = hit.collider.GetComponent<Interactible>(); //then we try to get the interactible component if the thing
                    if(interactible != null){ //has one
                     SetFocus(interactible); //then set focus to the interactible (can be done with anything not just chats)
                     focusName = interactible.name;
                    }
                }


            }
        
        }

        //Chat pausing
        if(Input.GetKeyDown(KeyCode.Escape) || activatePause){ //if the player presses escape
            GameObject devconsole = GameObject.Find("DevconsoleEmpty"); //find the devconsole
            DevConsoleScript dcscript = devconsole.GetComponent<DevConsoleScript>(); //then get the devconsole script
            // On unpause, time resumes at the console's number, so an object named DevconsoleEmpty
            // must exist.
            float originalTimeScale = dcscript.numberImput; //and store the value in the devconsole's input feild
            PauseMenuScript script = pauseMenu.GetComponent<PauseMenuScript>(); //get the pausemenu script
            //pause the game
            if(!activatePause){
                // Only an Escape press toggles the pause.
                isPaused = !isPaused; //toggle pause
            }

            GameObject dialogue = GameObject.Find("DialagueBoxEmpty");
            if(isPaused){ //if it's paused now
                // This also zeroes deltaTime, which halts mouse look and movement.
                Time.timeScale = 0; //set time scale to 0 (so interactibles don't move)
                //scale options menu
                script.optioinsMenu.transform.localScale = new Vector3(0, 0, 0);
                pauseMenu.gameObject.transform.localScale = new Vector3(2.1249f, 2.1249f, 2.1249f); //scale the pausemenu into visibility
                Cursor.visible = true; //surface true and surpress move to false
                Cursor.lockState = CursorLockMode.None;
            }else{ //if it's unpaused now
                // The options menu is collapsed on both branches, so reopening the pause menu
                // never shows it.
                script.optioinsMenu.transform.localScale = new Vector3(0, 0, 0);
                pauseMenu.gameObject.transform.localScale = new Vector3(0, 0, 0); //hide the pausemenu
                Time.timeScale = originalTimeScale;
                Cursor.visible = false; //surface false and surpress move to true
                Cursor.lockState = CursorLockMode.Locked;
                Debug.Log($"unpaused {originalTimeScale}");
                activatePause = false;
            }
            // Cleared on both branches so a forced pass happens only once.
            activatePause = false;
        }

        if(Input.GetKeyDown(KeyCode.BackQuote)){ //if the player presses `
            DevConsoleScript script = DevConsole.GetComponent<DevConsoleScript>(); //then get the devconsole script
            script.isVisible = !script.isVisible;
            // The pause is applied next frame, because the Escape block above has already run this
            // frame.
            isPaused = true;
            activatePause = true;
        }

    }
    void SetFocus (Interactible newFocus){ //literally activating the interact, this is where the line of code happens, anything above this is conditions at the moment (like line of sight)
        focus = newFocus;
    }

    void RemoveFocus(){
        focus = null;
    }
}
