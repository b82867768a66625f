using UnityEngine;

public class IsVisible : MonoBehaviour
{
    //This script is used to control whether the crosshair appears on screen or not,
    //taking into account things like if you are in a conversation, if the devconsole is open or not
    //and if a pausemenu is active and if display information is active

    public bool visible;
    // Start is called before the first frame update
    void Start()
    {
        // Starts hidden until another script sets visible.
        visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (visible){
        gameObject.transform.localScale = new Vector3(0.4797376f, 0.3411346f, 0.3411346f);
        }else{
            // Hiding uses zero scale rather than deactivating, so Update keeps running and can
            // show it again.
            gameObject.transform.localScale = new Vector3(0, 0, 0);
        }
    }
}
