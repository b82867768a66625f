/*
 * Shows or hides this object by setting its scale to one or zero every frame from visible. visible
 * starts false, and setVisible and setInvsible switch it.
 */
using UnityEngine;

public class triggerOptionMenu : MonoBehaviour
{

    public bool visible;

    void Start()
    {
        visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (visible)
        {
            this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            this.gameObject.transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }

    public void setVisible()
    {
        visible = true;
    }

    public void setInvsible()
    {
        visible = false;
    }
}
