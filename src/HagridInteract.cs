/*
 * Holds one character's conversation and plays it sentence by sentence like DialagueManager, but
 * also looks up the DialagueBox object and its IsVisible component when a conversation starts.
 * Update keeps a running timer, and DisplayNextSentence resets it to zero on every call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HagridInteract : MonoBehaviour
{
    private float timer = 0;
    private float seconds = 0;

    GameObject textBox;
    IsVisible isVisible;

    public Text nameText;
    public Text dialogueText;

    public Dialague dialague;

    private Queue<string> sentences;

    private void Start()
    {
        sentences = new Queue<string>();
    }

    private void Update()
    {
        timer += Time.deltaTime;
        seconds = timer % 60;
    }
    /// <summary>
    /// The parameter shadows the dialague field; Interactible passes that field back in.
    /// </summary>
    public void StartDialague(Dialague dialague)
    {
        textBox = GameObject.Find("DialagueBox");
        // Find runs on every start, so DialagueBox must exist in the scene at that moment.
        isVisible = textBox.GetComponent<IsVisible>();
        Debug.Log("starting convorsation");


        nameText.text = dialague.name;

        sentences.Clear();

        foreach (string sentence in dialague.sentences)
        {
            sentences.Enqueue(sentence);
        }
        DisplayNextSentence();
    }


    public void DisplayNextSentence()
    {
        timer = 0;
        seconds = 0;
        // On an empty queue only EndDialogue runs, and the last sentence stays on screen.
        if (sentences.Count == 0)
        {
            EndDialogue();
        }
        else 
        {
            string sentence = sentences.Dequeue();
            dialogueText.text = sentence;
            if (seconds >= 8)
            {
                dialogueText.text = null;
                isVisible.visible = false;
            }
        }
    }

    private void EndDialogue()
    {
        Debug.Log("Ending convorsation");
    }

}
