/*
 * Loads, shows and saves the master, music and effects volumes. The volumes are static, so they
 * outlive this component and scene loads. The first Start in a run sets them to 1, and values
 * saved in PlayerPrefs replace them before the sliders are filled. ClosingOptionsMenu is the only
 * place that writes slider values back to the statics and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OptionsMenu : MonoBehaviour
{
    public GameObject audioManagerObject;
    private AudioManager audioManager;

    public Slider masterVolumeSlider;
    public Slider musicVolumeSlider;
    public Slider sfxVolumeSlider;

    public static float masterVolume;
    public static float musicVolume;
    public static float sfxVolume;

    public bool inGame;

    public static bool notFirstBoot = false;

    void Start()
    {
        // The audio manager is only looked up in game, so audioManagerObject can stay unset in
        // other scenes.
        if (inGame)
        {
            audioManager = audioManagerObject.GetComponent<AudioManager>();
        }

        // notFirstBoot is static, so defaults apply once per run; later Starts keep this run's
        // values unless saved ones exist.
        if(notFirstBoot == false)
        {
            masterVolume = 1f;
            musicVolume = 1f;
            sfxVolume = 1f;
            notFirstBoot = true;
        }

        if (PlayerPrefs.HasKey("MasterVolume"))
        {
            masterVolume = PlayerPrefs.GetFloat("MasterVolume");
        }
        if (PlayerPrefs.HasKey("MusicVolume"))
        {
            musicVolume = PlayerPrefs.GetFloat("MusicVolume");
        }
        if (PlayerPrefs.HasKey("SFXVolume"))
        {
            sfxVolume = PlayerPrefs.GetFloat("SFXVolume");
        }

        masterVolumeSlider.value = masterVolume;
        musicVolumeSlider.value = musicVolume;
        sfxVolumeSlider.value = sfxVolume;
    }

    void Update()
    {
    }

    

    /// <summary>
    /// Reloads the saved values into the sliders, which discards slider moves made since the last
    /// close.
    /// </summary>
    public void OpeningOptionsMenu()
    {
        if (PlayerPrefs.HasKey("MasterVolume"))
        {
            masterVolume = PlayerPrefs.GetFloat("MasterVolume");
        }
        if (PlayerPrefs.HasKey("MusicVolume"))
        {
            musicVolume = PlayerPrefs.GetFloat("MusicVolume");
        }
        if (PlayerPrefs.HasKey("SFXVolume"))
        {
            sfxVolume = PlayerPrefs.GetFloat("SFXVolume");
        }

        masterVolumeSlider.value = masterVolume;
        musicVolumeSlider.value = musicVolume;
        sfxVolumeSlider.value = sfxVolume;
    }

    public void ClosingOptionsMenu()
    {
        masterVolume = masterVolumeSlider.value;
        musicVolume = musicVolumeSlider.value;
        sfxVolume = sfxVolumeSlider.value;

        PlayerPrefs.SetFloat("MasterVolume", masterVolume);
        PlayerPrefs.SetFloat("MusicVolume", musicVolume);
        PlayerPrefs.SetFloat("SFXVolume", sfxVolume);
    }
}
