/*
 * Picks one of five reminder messages at random in Start and schedules a local notification with
 * it.
 */
using UnityEngine;

public class NotificationTest : MonoBehaviour
{
    float sleepUntil = 0;
    int rand;
    string s1 = "New Levels are waiting in Crazy Dog Racing.";
    string s2 = "Hey, Missing Crazy Dog Racing?";
    string s3 = "New Dogs are ready to experience, Crazy Dog Racing is waiting.";
    string s4 = "Daily reward is availabe now, Start Crazy Dog Racing.";
    string s5 = "New challenges are calling you to compete in Crazy Dog Racing";
    public string s = "";



    void Awake()
    {
        s = "";
        rand = 0;
    }
    void Start()
    {
        s = "";
        rand = 0;
        // The int bounds give 0 to 4. Because 0 falls through to the else branch, each message has
        // a one-in-five chance.
        rand = Random.Range(0, 5);
        if (rand == 1)
        {
            s = s1;
        }
        else if (rand == 2)
        {
            s = s2;
        }
        else if (rand == 3)
        {
            s = s3;
        }
        else if (rand == 4)
        {
            s = s4;
        }
        else
            s = s5;

        // 60 * 60 * 24 is 86400, the number of seconds in a day.
        LocalNotification.SendNotification(1, 60 * 60 * 24, "Crazy Dog Racing",s, new Color32(0xff, 0x44, 0x44, 255), true,
                    true, true, "", LocalNotification.NotificationExecuteMode.Inexact);
 
     
    }

}
