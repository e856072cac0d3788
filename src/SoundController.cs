using UnityEngine;

/// <summary>
/// The scene's sound player, reached through Static.
/// </summary>
public class SoundController : MonoBehaviour
{

    public static SoundController Static;
    public AudioClip clickSound;

    void Awake()
    {
        Static = this;
    }

    public void PlayClickSound()
    {
        GetComponent<AudioSource>().PlayOneShot(clickSound);
    }
}
