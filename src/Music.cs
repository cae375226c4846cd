/*
 * Keeps one music player alive across scenes and holds the shared volumes. Each frame it copies
 * musicVolume onto its AudioSource, so mute buttons take effect on the next frame.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    private static Music instance;

    public static float musicVolume = 0.2f;
    /// <summary>
    /// Not applied here; PlayerMove passes it to each one-shot clip.
    /// </summary>
    public static float soundVolume = 1f;

    public static Music Instance
    {
        get { return instance; }
    }


    private Transform target;
    bool jestPlayer;

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);
    }
    void Update()
    {

        audio.volume = musicVolume;
        
    }

    
}
