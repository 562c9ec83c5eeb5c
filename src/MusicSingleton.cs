using UnityEngine;

/// <summary>
/// A single music player kept alive across scenes.
/// </summary>
public class MusicSingleton : MonoBehaviour {
	
	private static MusicSingleton instance;
	public static MusicSingleton Instance
  	{
    	get 
    	{ 
    		return instance; 
    	}
  	}
	
	// assigns static instance of this and keeps it on every
	// scene so the music plays continuously
	void Awake () 
	{
		// A later copy from a new scene hands its clip to the existing player and then destroys
		// itself; the tune restarts only when the clip differs.
		if (instance != null && instance != this) 
		{
            audio.Stop();
            if(instance.audio.clip != this.audio.clip) // if different piece of music
            {
                instance.audio.clip = audio.clip; // change that song's clip
                if (StaticValues.GetPlayMusic()) // if we want music and music should be playing
                {
                    instance.audio.Play(); // play music
                }
            }
            Destroy(this.gameObject);
            return;
		} 
		else 
		{
			instance = this;
			if(StaticValues.GetPlayMusic()) // if we want music and music should be playing
			{
				audio.Play();
			}
		}
		// Runs only for the first instance, since the duplicate branch returns early.
		DontDestroyOnLoad(this.gameObject);
	}
	
	// This is called when a new game is started to
	// replay the beginning of any music.
	public void RestartMusic()
	{
		if(StaticValues.GetPlayMusic())
		{
			// Calling Play on a clip that is already playing starts it again from the beginning.
			audio.Play();
		}
	}
	
	// This is called when the music is turned off or on
	// while the game is open so we can pause or play music
	public void SoundChange()
	{
		if(StaticValues.GetPlayMusic())
		{
			RestartMusic();
		}
		else
		{
			audio.Stop();
		}
	}
}
