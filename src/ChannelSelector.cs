/*
 * SetChannel stores the channel name and shows it in the child Text; a click asks the ChatGui in
 * the scene to show that channel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Photon.Chat.Demo;

/// <summary>
///     An individual button in the Channel Selector scroll view.
/// </summary>
public class ChannelSelector : MonoBehaviour, IPointerClickHandler
{
    public string Channel;

    public void SetChannel(string channel)
    {
        Channel = channel;
        var text = GetComponentInChildren<Text>();
        text.text = Channel;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // The search runs on every click and uses the first ChatGui it finds.
        var chatGui = FindObjectOfType<ChatGui>();
        chatGui.ShowChannel(Channel);
    }
}
