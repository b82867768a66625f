/*
 * Lets the player interact with an object by looking at it. Each Update reads the focus name from
 * the MouseLook on the Camera object, and when it matches this object's name and the player is
 * within radius, Interact runs. Interact branches on scriptToRun. HagridInteract reads the
 * inventory JSON list and either plays the character's dialogue or, if the list holds Gold Coin,
 * unlocks the cursor and shows the trade buttons. Pickup adds a name to the WriteToFile inventory,
 * saves it and destroys this object.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using System.IO;
using UnityEngine.UI;

public class Interactible : MonoBehaviour
{
    private bool activate = true;
    public string[] lines;
    public float radius = 3f;
    public Transform interactionTransform;
    private bool isFocus = false;
    public Transform player;
    private bool hasInteracted = false;
    public string scriptToRun;
    private GameObject playerObj;
    MouseLook mouseLook;
    public Text gameObjectName = null;
    public bool firstInteract = false;
    GameObject hagrid;
    GameObject textBox;
    public Button tradeButton;
    public Button dontTradeButton;

    /// <summary>
    /// Refilled from the inventory file on each dialogue interaction, and kept public so the last
    /// read shows in the Inspector.
    /// </summary>
    public List<string> deserialized;
    public string contents;

    public void Start()
    {
        hagrid = GameObject.Find("Hagrid");
        textBox = GameObject.Find("TextPanel");
    }

    public virtual void Interact()
    {
        if(scriptToRun == "HagridInteract"  & activate == true)
        {
            IsVisible isVisible = textBox.GetComponent<IsVisible>();
            HagridInteract localhagrid = hagrid.GetComponent<HagridInteract>();
            // The file must already exist. MainMenu.PlayGame leaves it empty, and an empty string
            // deserializes to null, so Contains below throws and the empty catch skips both
            // branches.
            contents = File.ReadAllText(@"C:\ProgramData\Adventure\Inventory.json");
            deserialized = JsonConvert.DeserializeObject<List<string>>(contents);

            // The first interaction always starts the conversation before the gold-coin check
            // runs.
            if (firstInteract == false)
            {
                isVisible.visible = true;
                localhagrid.StartDialague(localhagrid.dialague);
                Debug.Log("CheckIF");
                firstInteract = true;
            }
            try
            {
                if (deserialized.Contains("Gold Coin"))
                {
                    Cursor.visible = true;
                    Cursor.lockState = CursorLockMode.None;
                    GameObject goldCoinButtons = GameObject.Find("ButtonsEmpty");
                    goldCoinButtons.transform.localScale = new Vector3(1, 1, 1);
                    gameObjectName.text = "Hagrid";
                    GameObject obj = GameObject.Find("Camera");
                    MouseLook cameraLook = obj.GetComponent<MouseLook>();
                    cameraLook.inTrade = true;
                    isVisible.visible = true;
                    localhagrid.DisplayNextSentence();
                    tradeButton.transform.localScale = new Vector3(1, 1, 1);
                    dontTradeButton.transform.localScale = new Vector3(1, 1, 1);
                    Debug.Log("Next Sentence`");

                }
                else
                {
                    gameObjectName.text = "Hagrid";
                    isVisible.visible = true;
                    localhagrid.StartDialague(localhagrid.dialague);
                    // Scaling to zero hides the trade buttons without disabling them.
                    tradeButton.transform.localScale = new Vector3(0, 0, 0);
                    dontTradeButton.transform.localScale = new Vector3(0, 0, 0);
                    Debug.Log("CheckIF");
                }
            }
            catch{ }
            // Clearing the focus makes the next Update find no match and drop isFocus, unless the
            // focus is set again.
            mouseLook.focus = null;
            mouseLook.focusName = null;
        }
        else if(scriptToRun == "Pickup")
        {
            GameObject saveCode = GameObject.Find("SaveCode");
            WriteToFile sv = saveCode.GetComponent<WriteToFile>();
            // The name of interactionTransform's object, which need not be this object, goes into
            // the inventory; write then saves the list.
            sv.Inventory.Add(interactionTransform.gameObject.name);
            sv.write();
            Debug.Log("Pickup");
            // Destroy takes effect at the end of the frame, so the log line below still runs.
            Destroy(gameObject);
        }
        Debug.Log("Check");
    }

    void Update()
    {
        playerObj = GameObject.Find("Camera");
        mouseLook = playerObj.GetComponent<MouseLook>();
        if (mouseLook.focusName == gameObject.name)
        {
            
            // OnFocused resets hasInteracted on every frame the focus matches, so the flag alone
            // does not stop repeats; the branches end them by clearing the focus or destroying the
            // object.
            OnFocused(player);
        }
        else
        {
            isFocus = false;
        }

        if (isFocus & hasInteracted == false)
        {
            // interactionTransform must be assigned here; the fallback in OnDrawGizmosSelected
            // applies only when gizmos are drawn.
            float distance = Vector3.Distance(player.position, interactionTransform.position);
            if (distance <= radius)
            {
                Debug.Log("IsFocused");
                Interact();
                hasInteracted = true;
            }
        }
    }

    public void TradePressed()
    {
        gameObject.transform.localScale = new Vector3(0, 0, 0);
        // With a radius of zero, the distance check passes only at the exact point, so interaction
        // effectively stops; the object is also hidden by its scale.
        radius = 0f;
    }

    public void OnFocused(Transform playerTransform)
    {
        isFocus = true;
        player = playerTransform;
        hasInteracted = false;
        Debug.Log("OnFocused");
    }

    private void OnDrawGizmosSelected()
    {
        if (interactionTransform == null)
        {
            interactionTransform = transform;
        }
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, radius);
    }
}
