/*
 * Keeps one persistent music source and one effects source across scenes, and exposes methods that
 * pick clips and volumes for them. Awake keeps the first instance and removes later copies, and
 * nearly every member then acts through the static instance, so calls made on a duplicate still
 * reach the survivor. At start and on each scene load, ToggleMusic chooses gameplay music for the
 * scene named "ModelLevel" and menu music elsewhere. Music is switched on and off through
 * MusicStatus, while effects are muted by clearing sfxStatus and zeroing the effects source
 * volume.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; other code reaches the manager through this field.
    /// </summary>
    public static AudioManager instance = null;
    public AudioSource sfxSource;
    public AudioSource musicSource;

    /// <summary>
    /// Only PlaySingle and PlayRandomSfx check this flag; the other effect methods are still silent
    /// when effects are off because the disable paths also set the source volume to 0.
    /// </summary>
    public bool sfxStatus = false;
    public bool musicStatus = false;

    public AudioClip uIMusic;
    public AudioClip gamePlayMusic;
    public AudioClip semiPauseMusic;
    public AudioClip gameOverMusic;
    public AudioClip levelCompleteMusic;
    public AudioClip gameCompleteMusic;
    public AudioClip coinCollectibleSound;
    public AudioClip missionStartSound;
    public AudioClip playerShootingSound;
    public AudioClip playerHitSound;
    public AudioClip btnClick;
    public AudioClip powerupCollectibleSound;

    /// <summary>
    /// PlayRandomSfx draws its pitch between these two values, so the defaults give a pitch from
    /// 0.95 to 1.05.
    /// </summary>
    public float highPitchRange = 0.95f;
    public float lowPitchRange = 1.05f;
    [Range(0, 1)]
    public float uiMusicVolume = 0.3f;
    [Range(0, 1)]
    public float gamePlayMusicVolume = 0.5f;
    [Range(0, 1)]
    public float semiPauseMusicVolume = 0.5f;
    [Range(0, 1)]
    public float missionStartSoundVolume = 0.5f;
    [Range(0, 1)]
    public float playerShootingSoundVolume = 0.5f;
    [Range(0, 1)]
    public float coinCollectibleSoundVolume = 0.5f;
    [Range(0, 1)]
    public float playerHitSoundVolume = 0.5f;
    [Range(0, 1)]
    public float powerupCollectibleSoundVolume = 0.5f;
    /// <summary>
    /// Grows by the frame time in Update and becomes the start position when gameplay music is
    /// assigned, then resets to 0; Start and scene loads reset it first, so a new scene plays that
    /// clip from its beginning.
    /// </summary>
    float gameplayBGMusicTime = 0;
    float semipauseBGMusicTime = 0;

    /// <summary>
    /// Setting this stops or restarts the music source without touching its clip or volume, so
    /// playback resumes whatever clip is currently assigned.
    /// </summary>
    public bool MusicStatus
    {
        get { return musicStatus; }
        set
        {
            musicStatus = value;
            if (!value)
            {
                if (musicSource.isPlaying)
                {
                    instance.musicSource.Stop();
                }
            }
            if (value)
            {
                if (!musicSource.isPlaying)
                {
                    instance.musicSource.Play();
                }
            }
        }
    }

    /// <summary>
    /// A second manager, for example one placed in a later scene, destroys its own GameObject so
    /// only the first survives scene changes.
    /// </summary>
    void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);

        DontDestroyOnLoad(gameObject);
    }
    void OnEnable()
    {
        print("audio manger onEnable is called");
    }
    void Start()
    {
        // MusicStatus is set before ToggleMusic runs, so ToggleMusic sees music enabled and
        // assigns a clip.
        instance.sfxStatus = true;
        instance.MusicStatus = true;
        instance.sfxSource.volume = 1f;
        instance.musicSource.volume = uiMusicVolume;

        instance.gameplayBGMusicTime = 0;
        ToggleMusic();
    }
    /// <summary>
    /// Runs after each scene load to pick that scene's music; the coroutine started here only waits
    /// one realtime second.
    /// </summary>
    void OnLevelWasLoaded()
    {
        instance.gameplayBGMusicTime = 0;
        StartCoroutine(DropVolumeOnSceneLoad(1));
        ToggleMusic();
    }


    /// <summary>
    /// Does nothing while music is off; otherwise it assigns the gameplay clip in the scene named
    /// "ModelLevel" and menu music in any other scene, unless menu music is already the current
    /// clip.
    /// </summary>
    void ToggleMusic()
    {
        if (SceneManager.GetActiveScene().name == "ModelLevel" && musicStatus)
        {
            instance.musicSource.enabled = false;
            PlayGamePlayBGSound();
            instance.musicSource.enabled = true;
        }
        else if (instance.musicSource.clip != uIMusic && musicStatus)
        {
            instance.musicSource.enabled = false;
            PlayUIBGSound();
            instance.musicSource.enabled = true;
        }
    }
    IEnumerator DropVolumeOnSceneLoad(float waitTime)
    {
        yield return new WaitForSecondsRealtime(waitTime);
    }


    void Update()
    {
        gameplayBGMusicTime += Time.deltaTime;
    }

    public void PlaySingle(AudioClip clip, float volumeScale = 0.5f)
    {
        if (instance.sfxStatus)
        {
            instance.sfxSource.PlayOneShot(clip, volumeScale);
        }
    }
    public void PlayUISound(AudioClip clip)
    {
        if (clip)
        {
            instance.sfxSource.PlayOneShot(clip);
        }
    }

    public void PlayGamePlayBGSound()
    {
        // Reassigns only when a different clip is current, so repeated calls keep the current
        // playback position.
        if (gamePlayMusic && instance.musicSource.clip != instance.gamePlayMusic)
        {
            instance.musicSource.clip = instance.gamePlayMusic;
            instance.musicSource.time = gameplayBGMusicTime;
            instance.musicSource.volume = gamePlayMusicVolume;
            instance.gameplayBGMusicTime = 0;
        }

    }
    public void PlaySemiPauseBGSound()
    {
        if (semiPauseMusic)
        {
            instance.musicSource.clip = semiPauseMusic;
            instance.musicSource.volume = semiPauseMusicVolume;
        }
    }

    /// <summary>
    /// Like the two methods after it, this changes only the clip and leaves the volume set for the
    /// previous music.
    /// </summary>
    public void PlayGameOverMusic()
    {
        if (gameOverMusic)
        {
            instance.musicSource.clip = gameOverMusic;
        }
    }
    public void PlayLevelCompleteMusic()
    {
        if (levelCompleteMusic)
        {
            instance.musicSource.clip = levelCompleteMusic;
        }
    }
    public void PlayGameCompleteMusic()
    {
        if (gameCompleteMusic)
        {
            instance.musicSource.clip = gameCompleteMusic;
        }
    }
    public void PlayUIBGSound()
    {
        if (uIMusic && instance.musicSource.clip != uIMusic)
        {
            instance.musicSource.clip = uIMusic;
            instance.musicSource.volume = uiMusicVolume;
        }
    }

    public void PlayMissionStartSound()
    {
        if (missionStartSound)
        {

            instance.sfxSource.PlayOneShot(missionStartSound, missionStartSoundVolume);
        }
    }
    public void PlayPlayerHitSound()
    {
        if (playerHitSound)
        {
            instance.sfxSource.PlayOneShot(playerHitSound, playerHitSoundVolume);
        }
    }
    public void PlayPlayerShootingSound()
    {
        if (playerShootingSound)
        {
            instance.sfxSource.PlayOneShot(playerShootingSound, playerShootingSoundVolume);
        }
    }
    public void PlayCoinCollectibleSound()
    {
        if (coinCollectibleSound)
        {
            instance.sfxSource.PlayOneShot(coinCollectibleSound, coinCollectibleSoundVolume);
        }
    }
    public void PlayPowerUpCollectibleSound()
    {
        if (powerupCollectibleSound)
        {
            instance.sfxSource.PlayOneShot(powerupCollectibleSound, powerupCollectibleSoundVolume);
        }
    }
    public void PlayBtnClickSound()
    {
        if (btnClick != null)
        {
            instance.sfxSource.PlayOneShot(btnClick);
        }
    }
    /// <summary>
    /// The chosen pitch stays on the shared effects source, so later one-shots from other methods
    /// also play at it until something changes it again.
    /// </summary>
    public void PlayRandomSfx(params AudioClip[] clips)
    {
        if (instance.sfxStatus)
        {
            if (clips != null)
            {
                if (clips.Length > 0)
                {
                    int randomIndex = Random.Range(0, clips.Length);
                    float randomPitch = Random.Range(lowPitchRange, highPitchRange);
                    instance.sfxSource.pitch = randomPitch;
                    instance.sfxSource.PlayOneShot(clips[randomIndex], 0.5f);
                }
            }
        }
    }

    /// <summary>
    /// Turning music on uses a fixed volume of 0.3 rather than uiMusicVolume or
    /// gamePlayMusicVolume; turning it off also sets the volume to 0.
    /// </summary>
    public void SetBackgroundMusic(Toggle musicToggle)
    {
        if (musicToggle.isOn)
        {
            instance.MusicStatus = true;
            instance.musicSource.volume = 0.3f;
        }
        else
        {
            instance.MusicStatus = false;
            instance.musicSource.volume = 0;
        }
    }
    public void SetSfxMusic(Toggle sfxToggle)
    {
        if (sfxToggle.isOn)
        {
            instance.sfxStatus = true;
            instance.sfxSource.volume = 1f;
        }
        else
        {
            instance.sfxStatus = false;
            instance.sfxSource.volume = 0f;
        }
    }
    public void EnableSfxMusic()
    {
        instance.sfxStatus = true;
        instance.sfxSource.volume = 1f;
    }
    public void DisableSfxMusic()
    {
        instance.sfxStatus = false;
        instance.sfxSource.volume = 0f;
    }

    public void EnableBackgroundMusic()
    {
        instance.MusicStatus = true;
        instance.musicSource.volume = 0.3f;
    }
    public void DisableBackgroundMusic()
    {
        instance.MusicStatus = false;
        instance.musicSource.volume = 0;
    }

    void OnDestroy()
    {

    }

}
