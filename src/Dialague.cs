/*
 * Serializable data for one conversation: the speaker's name and the sentences shown in order.
 */
using UnityEngine;

[System.Serializable]
public class Dialague
{
    public string name;

    [TextArea(3, 10)]
    public string[] sentences;
}
