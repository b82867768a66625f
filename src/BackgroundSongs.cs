/*
 * Plays one randomly chosen clip from music once, at Start, at the world origin.
 */
using System.Collections.Generic;
using UnityEngine;

public class BackgroundSongs : MonoBehaviour
{
    public List<AudioClip> music = new List<AudioClip>();
    private AudioClip currentSong;
    

    private void Start()
    {
        playSong();
    }

    void Update()
    {
        
    }

    void playSong()
    {
        // The int overload of Random.Range excludes its upper bound, so the index runs from 0 to
        // Count-1.
        currentSong = music[Random.Range(0, music.Count)];
        AudioSource.PlayClipAtPoint(currentSong, new Vector3(0, 0, 0));
        Debug.Log($"playing: {currentSong.name}");
    }

}
