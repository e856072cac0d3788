// Stand-in for the SDKBOX Play achievements plugin's sample component: it prints what it is asked.
using UnityEngine;

public class SampleSdkboxPlayScript : MonoBehaviour
{
    public void unlockAchievement(string achievementName) { Debug.Log("Achievement unlocked: " + achievementName); }

    public void showAchievements() { Debug.Log("Achievements shown"); }
}
