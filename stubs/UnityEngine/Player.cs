// Stand-in for Unity's time, input, log, cursor, application, audio and gizmo services.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The host sets keys and axes through Input's Press, Release and SetAxis, and reads back the
    /// quit flag, played clips and last wire sphere.
    /// </summary>
    public enum KeyCode
    {
        E,
        Escape,
        BackQuote,
        LeftShift,
        Space
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime => Engine.step * timeScale;
    }

    /// <summary>
    /// Keys pressed or released by the host count for the next frame only; axes hold until set again.
    /// </summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

        /// <summary>
        /// Always the centre of a 1920 by 1080 screen, where Unity follows the mouse.
        /// </summary>
        public static Vector3 mousePosition => new Vector3(960, 540, 0);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        /// <summary>
        /// Only Jump is known, read from Space; other names give false, where Unity throws for a
        /// button that is not set up.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && pressed.Contains(KeyCode.Space);

        public static void ResetInputAxes()
        {
            axes.Clear();
            EndFrame();
        }

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void Press(KeyCode key) => pressed.Add(key);

        public static void Release(KeyCode key) => released.Add(key);

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public static class Application
    {
        public static bool isPlaying = true;

        public static void Quit() => isPlaying = false;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static Color yellow => new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 };
    }

    /// <summary>
    /// Draws nothing; keeps the last wire sphere it was given.
    /// </summary>
    public static class Gizmos
    {
        public static Color color;
        public static (Vector3 center, float radius) lastWireSphere;

        public static void DrawWireSphere(Vector3 center, float radius) => lastWireSphere = (center, radius);
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays no sound; keeps the clips it was given.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public static readonly List<AudioClip> played = new List<AudioClip>();

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => played.Add(clip);
    }

    public class TextAreaAttribute : Attribute
    {
        public readonly int minLines;
        public readonly int maxLines;

        public TextAreaAttribute(int minLines, int maxLines)
        {
            this.minLines = minLines;
            this.maxLines = maxLines;
        }
    }

    public class ExecuteInEditModeAttribute : Attribute
    {
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera);
    }
}
