using UnityEngine;

public class TradeButtonsVisible : MonoBehaviour
{
    //Just a script to make the trade buttons visible/invisible
    
    // Start is called before the first frame update
    void Start()
    {
       // Starts at zero scale, so the buttons stay hidden until setVisible restores scale 1.
       this.gameObject.transform.localScale = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void setVisible(){
        this.gameObject.transform.localScale = new Vector3(1, 1, 1);
    }
    public void setInvisible(){
        this.gameObject.transform.localScale = new Vector3(0, 0, 0);
    }
}
