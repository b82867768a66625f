using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
/// <summary>
/// Sends the slider value as is to the mixer parameter named volume, so the slider range must be in
/// the parameter's units.
/// </summary>
public class VolumeSlider : MonoBehaviour
{
    public AudioMixer mixer;
    public Text txt;

    public void setValue(float input)
    {
        mixer.SetFloat("volume", input);
        txt.text = input.ToString();
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
