/*
 * The pause menu is hidden at Start by zero scale; its buttons resume through the Camera's
 * MouseLook, swap to the options menu by scale, or load scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuScript : MonoBehaviour
{
    public GameObject optioinsMenu;

    void Start()
    {
        gameObject.transform.localScale = new Vector3(0, 0, 0);
    }

    public void ResumeGame()
    {
        GameObject.Find("Camera").GetComponent<MouseLook>().enablePause();
    }

    public void OptionsMenu()
    {
        gameObject.transform.localScale = new Vector3(0, 0, 0);
        optioinsMenu.transform.localScale = new Vector3(1, 1, 1);
    }

    public void ExitToMainMenu()
    {
        SceneManager.LoadScene(0);
    }
}
