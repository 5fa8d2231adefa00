using UnityEngine;

/// <summary>
/// Plays or stops a sound by its clip's name.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public AudioSource[] sounds;

    public void Play(string name, bool play)
    {
        foreach (AudioSource sound in sounds)
        {
            if (sound.clip.name == name)
            {
                if (play)
                {
                    sound.Play();
                }
                else
                {
                    sound.Stop();
                }
            }
        }
    }
}
