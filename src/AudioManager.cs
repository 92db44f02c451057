using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    /// <summary>
    /// One source per sound index, set in the scene.
    /// </summary>
    public AudioSource[] Sounds;

    void Awake()
    {
        instance = this;
    }

    public static void Play(int index, bool loop)
    {
        instance.Sounds[index].loop = loop;
        instance.Sounds[index].Play();
    }

    public static void Stop(int index)
    {
        instance.Sounds[index].Stop();
    }
}
