/*
 * Randomly varies the attached AudioSource volume ten times a second. Each step adds one of +0.1,
 * +0.2, +0.3, -0.1, -0.2 or -0.3. The result is then pulled back inside the 0 to 1 range.
 */
using UnityEngine;

public class ChangeAudioVolume : MonoBehaviour
{

    private float volumeVar = 0;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("Change", 0, 0.1f);
    }

    void Change()
    {
        
        // The integer form of Random.Range excludes the upper bound, so x is 0 to 5 and each
        // branch has a one in six chance.
        int x = Random.Range(0,6);
        if (x == 0)
        {
            volumeVar = volumeVar + 0.1f;
        }
        if (x == 1)
        {
            volumeVar = volumeVar + 0.2f;
        }
        if (x == 2)
        {
            volumeVar = volumeVar + 0.3f;
        }
        if (x == 3)
        {
            volumeVar = volumeVar - 0.1f;
        }
        if (x == 4)
        {
            volumeVar = volumeVar - 0.3f;
        }
        if (x == 5)
        {
            volumeVar = volumeVar - 0.2f;
        }
        // Values that go out of range bounce in rather than clamp. Example: 0.1 - 0.3 = -0.2
        // becomes 0.1, and 0.95 + 0.2 = 1.15 becomes 0.9.
        if (volumeVar < 0)
        {
            volumeVar = 0.1f;
        }
        else if (volumeVar > 1)
        {
            volumeVar = 0.9f;
        }
        GetComponent<AudioSource>().volume = volumeVar;
    }
}
