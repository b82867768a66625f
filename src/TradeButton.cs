using UnityEngine.UI;
using UnityEngine;

public class TradeButton : MonoBehaviour
{
    public string sender;
    private GameObject nameOfSender;
    void Start(){
        // Looks the label up once by its exact object name; Update reads its text each frame.
        nameOfSender = GameObject.Find("Name(GameObject)");
    }

    void Update(){
        // Refreshed every frame so onClick acts on whoever the dialogue currently names.
        sender = nameOfSender.GetComponent<Text>().text;
    }
    
    public void onClick(){ //literally all the other code was so that this script here could see who the sender is
        //Then I just typed if sender is X, do stuff
        //Its time consuming but it achieves the same thing as the DialogueTrigger and DialogueManager. This way you dont have to click the left and right buttons n fuff.
        
        if(sender == "Hagrid"){
            GameObject spell = GameObject.Find("SpellEmpty");
            GameObject wand = GameObject.Find("Wand");
            WandAndSpellRotate spella = spell.GetComponent<WandAndSpellRotate>();
            WandAndSpellRotate wanda = wand.GetComponent<WandAndSpellRotate>();
            spella.visible();
            wanda.visible();
            
            GameObject GO = GameObject.Find("Camera");
            GameObject scripts = GameObject.Find("First Person Player");
            MouseLook script = GO.GetComponent<MouseLook>();
            PlayerMovementScript playerMovement = scripts.GetComponent<PlayerMovementScript>();
            // Both flags must be cleared, since MouseLook sets the player's flag every frame while
            // its own is true.
            script.inTrade = false;
            playerMovement.inTrade = false; //enable player rotation (stop player rotation when trading)
            Debug.Log("Traded with Hagrid successfully!");

            GameObject go = GameObject.Find("DialagueBoxEmpty"); 
            go.transform.localScale = new Vector3(0, 0, 0); //hide the chat
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;

            //disable Hagrid's interactible (so that you cannt interact and open the same trade up)
            GameObject hagrid = GameObject.Find("Hagrid");
            Interactible interacts = hagrid.GetComponent<Interactible>();
            interacts.enabled = false;

            GameObject Buttons = GameObject.Find("ButtonsEmpty");
            // The buttons are hidden by zero scale, the same way TradeButtonsVisible hides them.
            Buttons.transform.localScale = new Vector3(0,0,0);
        }
    }
}
