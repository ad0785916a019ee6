using UnityEngine;

public class SoundInit : MonoBehaviour
{
    // Background music for game play
    public AudioClip SoundClip;

    [HideInInspector]public AudioSource SoundSource;
    public static bool AudioBegin = false;

    // Use this for initialization
    void Awake()
    {
        // The static flag lets only the first copy start the music; objects created on later loads
        // do nothing here.
        if (AudioBegin == false)
        {
            // If it's the first time in game play the game music
            // then set AudioBegin to true
            // Next time when player move to next level again, BackgroundMusic will continue to play
            // instead of being re-played.
            
			if(CCAppController.IsMusick){
            // The object survives scene loads, so the music loop keeps playing.
            DontDestroyOnLoad(gameObject);

            SoundSource = gameObject.AddComponent<AudioSource>();
            SoundSource.loop = true;
            SoundSource.clip = SoundClip;
            SoundSource.volume = 1.0f;
            SoundSource.Play();
            AudioBegin = true;
			}
        }
    }


    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
