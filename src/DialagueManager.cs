/*
 * Shows a conversation one sentence at a time. StartDialague loads a Dialague's sentences into a
 * queue and shows the first one, and each DisplayNextSentence call shows the next until the queue
 * is empty, at which point EndDialogue only logs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialagueManager : MonoBehaviour
{
    public Text nameText;
    public Text dialogueText;

    private Queue<string> sentences;

    private void Start()
    {
        // The queue exists only after Start, so StartDialague must not run before it.
        sentences = new Queue<string>();
    }

    public void StartDialague(Dialague dialague)
    {
        Debug.Log("starting convorsation");


       nameText.text = dialague.name;

        // Clearing drops any sentences left over from a conversation that was cut short.
        sentences.Clear();

        foreach (string sentence in dialague.sentences)
        {
            sentences.Enqueue(sentence);
        }
        DisplayNextSentence();
    }


    public void DisplayNextSentence()
    {

        if(sentences.Count == 0)
        {
            EndDialogue();
            return;
        }
        

        string sentence = sentences.Dequeue();
        dialogueText.text = sentence;
    
    }

    private void EndDialogue()
    {
        Debug.Log("Ending convorsation");
    }

    
}
