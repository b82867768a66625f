/*
 * Spins the object while start is set, either around its own axes at per-axis speeds in degrees
 * per second (mode 0) or around its renderer's bounds centre about world up (mode 1). visible and
 * invisible show or hide it by scale, and visible also sets isPaused to false on the Camera's
 * MouseLook.
 */
using UnityEngine;

public class WandAndSpellRotate : MonoBehaviour
{
    public bool start = false;
    public int mode;
    public float speedX = 0;
    public float speedY = 0;
    public float speedZ = 0;

    void Start()
    {
        gameObject.transform.localScale = new Vector3(0, 0, 0);
    }

    void Update()
    {
        if (start == true & mode == 0)
        {
            gameObject.transform.Rotate(speedX * Time.deltaTime, speedY * Time.deltaTime, speedZ * Time.deltaTime, Space.Self);
        }
        else if (start == true & mode == 1)
        {
            // Here speedX is degrees per frame, not scaled by deltaTime, and this mode needs a
            // Renderer on the object.
            gameObject.transform.RotateAround(GetComponent<Renderer>().bounds.center, Vector3.up, speedX);
        }
    }

    public void visible() 
    {
        GameObject obj = GameObject.Find("Camera");
        MouseLook cameraLook = obj.GetComponent<MouseLook>();
        if (gameObject.name == "SpellEmpty")
        {
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            cameraLook.isPaused = false;
        }
        else if(gameObject.name == "Wand")
        {
            gameObject.transform.localScale = new Vector3(3.6518912f, 3.6518915f, 3.6518912f);
            cameraLook.isPaused = false;
        } 
        else
        {
            // Only objects named SpellEmpty or Wand may call visible; any other name throws.
            throw new System.Exception("Object not Wand Or Spell");
        }    
    }

    public void invisible()
    {
        gameObject.transform.localScale = new Vector3(0, 0, 0);
    }
}
