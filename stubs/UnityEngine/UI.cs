// Stand-in for Unity's UI, event system, scene manager and audio mixer.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Text, toggle, scene and mixer state sit in plain fields for tests to read.
    /// </summary>
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
    }

    public class Scrollbar : MonoBehaviour
    {
    }

    /// <summary>
    /// A new value raises onValueChanged; a click flips the value.
    /// </summary>
    public class Toggle : MonoBehaviour, IPointerClickHandler
    {
        public Action<bool> onValueChanged;
        bool value;

        public bool isOn
        {
            get => value;
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    onValueChanged?.Invoke(value);
                }
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            isOn = !isOn;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>
    /// A load takes place at the end of the frame.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            // Any name is accepted here, while Unity's mixer returns false for a parameter that is
            // not exposed.
            return true;
        }

        public bool GetFloat(string name, out float value) => parameters.TryGetValue(name, out value);
    }
}
