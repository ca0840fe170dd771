/*
 * Plays background music chosen by game state and spawns one-off sound effects, as a singleton
 * that persists across scenes. Start begins looping the clip from GetAudio. Afterwards, whenever
 * nothing is playing, Update starts PlayNextBGM, which waits, fades out, picks a new clip for the
 * current state and plays it, looping only on the main menu. Effects go through Play, which builds
 * a throwaway SoundSource object while effects are enabled.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour
{

	static SoundManager instance;

    public float globalBasicVol = 0.8f;
    public float termBetweenMusic = 0.2f;
    public float fadeOutTime = 0.5f;

    public AudioClip[] gameBGM;
	public AudioClip titleBGM;
	public AudioClip pausedBGM;

    //UI Sounds
	public AudioClip simpleBtnEffect;
	public AudioClip generalBtnEffect;
	public AudioClip specialBtnEffect;
	public AudioClip cancelBtnEffect;
	public AudioClip makeBookBtnEffect;

	public AudioClip incLineEffect;
	public AudioClip notifyEffect;
	public AudioClip errorEffect;

	public AudioClip powerupEffect;
	public AudioClip magicEffect;

	public AudioClip gameoverEffect;
	public AudioClip victoryEffect;
	public AudioClip faxEffect;
	public AudioClip checkoutEffect;
	public AudioClip bookmadeEffect;
	public AudioClip rewardAchieveEffect;

	public AudioClip deliveryEndEffect;

	public AudioClip saveEffect;

	#region Boolean variables

	/// <summary>
	/// Static, so the music-on flag is shared. curEffectOn is per instance and set true in Start.
	/// </summary>
	public static bool curSoundOn = true;
	public bool curEffectOn;

	/// <summary>
	/// Latch shared by Update and PlayNextBGM so that only one track change runs at a time.
	/// PlayNextBGM clears it when the new clip starts.
	/// </summary>
	private bool playbool;
	/// <summary>
	/// Ends the fade loop in FadeOutSound.
	/// </summary>
	private bool go = false;

	#endregion
	
	void Awake()
	{
		if (instance == null) {
			instance = this;
		}
		else if(instance != null && instance.gameObject != gameObject)
		{
			Destroy(gameObject);
		}

		DontDestroyOnLoad(gameObject);
	}

    public static SoundManager Instance()
	{
		if(instance == null)
		{
            // The AudioSource is added before SoundManager so the component's audio property finds
            // a source in Start.
            GameObject obj = new GameObject("SoundManager");
            obj.AddComponent<AudioSource>();
            obj.AddComponent<SoundManager>();
		}
		
		return instance;
	}

    // Use this for initialization
    void Start()
    {
        audio.volume = globalBasicVol;
        audio.clip = GetAudio();
        audio.loop = true;
        audio.Play();

        curEffectOn = true;
	}

    public AudioClip GetAudio()
    {
        // GameOver and GameClear play their effect clips as music. Any unlisted state falls back
        // to the title track.
        switch (GameManager.State)
        {
            case GameState.MainMenu: return titleBGM;
            case GameState.Playing: return gameBGM[Random.Range(0, gameBGM.Length)];
            case GameState.GameOver: return gameoverEffect;
            case GameState.GameClear: return victoryEffect;
            case GameState.Paused: return pausedBGM;
        }
        return titleBGM;
    }

	#region sound toggle
	/// <summary>
	/// Flips mute on the music source only. The curSoundOn and curEffectOn flags are left
	/// unchanged.
	/// </summary>
	public void SoundToggle()
	{
		if (audio.mute == true)
		{
			audio.mute = false;
		}
		else
		{
			audio.mute = true;
		}	
		Debug.Log("Sound toggle called");
	}
	
	/// <summary>
	/// Mutes or unmutes music and switches the music and effect flags together.
	/// </summary>
	public void SoundTurnOnOff(bool on)
	{
		if (on == true)
		{	
            audio.mute = false;
			curSoundOn = true;
            curEffectOn = true;
		}
		else
		{			
            audio.mute = true;
			curSoundOn = false;
            curEffectOn = false;
		}
	}	

	public void EffectTurnOnOff(bool on)
	{
		if (on == true)
		{	
			curEffectOn = true;
		}
		else
		{			
			curEffectOn = false;
		}
	}	
	#endregion
	/// <summary>
	/// The volume is saved before the fade and restored afterwards, so the next clip starts at the
	/// earlier level. Outside the main menu clips do not loop, so when one ends Update starts
	/// another track change.
	/// </summary>
	public IEnumerator PlayNextBGM()
    {
        yield return new WaitForSeconds(termBetweenMusic);
        
		float restoreVol = audio.volume;
		yield return StartCoroutine(FadeOutSound(fadeOutTime));

		audio.Stop();

        if (GameManager.State != GameState.MainMenu)
		{
            audio.loop = false;
        }
		else
		{
			audio.loop = true;
		}
       
        AudioClip clip = GetAudio();
        audio.clip = clip;

		audio.volume = restoreVol;

        audio.Play();
		playbool = false;
    }

	#region Update function
    void Update()
    {
        // Holds off during level loads and after game over, so the game-over clip is not replaced
        // once it finishes.
        if (!audio.isPlaying && !playbool && !Application.isLoadingLevel && GameManager.State != GameState.GameOver)
		{
			playbool = true;
            StartCoroutine(PlayNextBGM());
        }
    }

	/// <summary>
	/// Lerps the volume to 0 over the given seconds but stops at 0.1 or below. From 0.8 over 0.5 s
	/// it ends at a fraction of 0.875, about 0.44 s in, and PlayNextBGM then stops the source.
	/// </summary>
	IEnumerator FadeOutSound(float seconds)
	{
		//get current background sound volume
		float vol = audio.volume;
		float startTime = Time.time;
		float endTime = Time.time + seconds;
		go = false;
		
		//if previous background fadeSound coroutine didn't finish increase bgVol, do not restart
		while(!go)
		{
			
			audio.volume = Mathf.Lerp(vol, 0f , (Time.time - startTime) / (endTime - startTime));
			if(audio.volume <= 0.1)
			{
				go = true;
			}
			
			//wait until next frame 
			yield return null ;
		}
	}

	#endregion

    /// <summary>
    /// With effects off no object is created. Otherwise each call spawns a new source, so
    /// overlapping calls play together.
    /// </summary>
    public void Play(AudioClip a, bool loop)
    {
        if (curEffectOn == true)
        {
            new SoundSource(a, loop);
        }
    }

}


/// <summary>
/// Builds a separate GameObject that carries its own AudioSource and a DestroySound component. The
/// "soundfx" tag has to exist in the project's tag list, since Unity rejects undefined tags.
/// </summary>
public class SoundSource
{
    public GameObject gameObj;
    public SoundSource(AudioClip a, bool Loop)
    {
        gameObj = new GameObject("SoundSource");
        gameObj.AddComponent<AudioSource>();
        gameObj.tag = "soundfx";


        gameObj.audio.clip = a;
		// Uses the configured base volume, not the music's current faded volume.
		gameObj.audio.volume = SoundManager.Instance().globalBasicVol;
		gameObj.audio.rolloffMode = AudioRolloffMode.Custom;
		gameObj.audio.maxDistance = 10000;

        gameObj.AddComponent<DestroySound>();

		if (Loop == true)
        {
            gameObj.audio.loop = true;
        }
		gameObj.audio.Play();
    }
}
