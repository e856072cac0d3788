/*
 * Drives the training course through Session: Course enters training mode from the menu, and Near
 * steps time until the dog is close to a named waypoint. The tests trigger jumps by button click,
 * upward swipe or the LeftShift key. They check that a timely jump pays one training coin and ten
 * total coins, while a missing or too-early jump pays nothing. They also check that completing the
 * course switches to DogCameraNew.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

/// <summary>Job T1: the training course, reached from the menu's training mode.</summary>
public class TrainingTests
{
    static Session Course()
    {
        Session s = new Session("Entry=2").Do("click Play", "click TrainningMode", "click Play", "wait 0.1");
        Assert.Equal("Training Session", Application.loadedLevelName);
        return s;
    }

    /// <summary>Runs until the dog is within the distance of the waypoint, half a minute at most.</summary>
    static void Near(Session s, string target, float distance)
    {
        // Near allows at most 600 steps of 0.05 s, which is 30 s, and the assert after the loop
        // fails if the dog never got close enough.
        for (int i = 0; i < 600 && (Find("Dog").transform.position - Find(target).transform.position).magnitude > distance; i++)
        {
            s.Do("wait 0.05");
        }
        Assert.InRange((Find("Dog").transform.position - Find(target).transform.position).magnitude, 0, distance);
    }

    [Fact]
    public void T1_JumpsAtTheObstaclesPayAndTheCourseIsCompleted()
    {
        Session s = Course().Do("wait 0.5", "click JumpButton", "wait 1.5");
        Assert.Equal(1, Pref("TrainingCoin"));
        Assert.Equal(10, Pref("TotalCoins"));
        Assert.Equal("1", Text("coins"));
        // Reaching target4 adds no coin; the next two coins come from the swipe and the LeftShift
        // jump.
        Near(s, "target4", 2);
        Assert.Equal(1, Pref("TrainingCoin"));
        Near(s, "target5", 30);
        s.Do("swipe up");
        Near(s, "target7", 15);
        s.Do("key LeftShift");
        Near(s, "target10", 2);
        Near(s, "target11", 2);
        s.Do("wait 0.5");
        Assert.True(Shown("trainingcompleted"));
        Assert.True(Get<Camera>("DogCameraNew").enabled);
        Assert.False(Get<Camera>("DogCamera").enabled);
        Assert.Equal(3, Pref("TrainingCoin"));
        Assert.Equal(30, Pref("TotalCoins"));
        s.NoErrors();
    }

    [Fact]
    public void WithoutAJumpTheDogWaitsAtTheObstacleThenTakesTheDetour()
    {
        Session s = Course();
        Near(s, "target1", 2);
        // Moving target2 to 6 units past target1 makes the dog idle with the jump button disabled
        // for about 3 s. It then takes a detour that pays nothing and, 3.5 s later, leaves it over
        // 40 units from target2.
        Find("target2").transform.position = Find("target1").transform.position + new Vector3(0, 0, 6);
        s.Do("wait 0.1");
        Assert.True(Get<Animation>("Dog").IsPlaying("Idled"));
        Assert.False(Get<Button>("JumpButton").interactable);
        s.Do("wait 3");
        Assert.True(Get<Button>("JumpButton").interactable);
        Near(s, "target2", 2);
        Assert.Equal(0, Pref("TrainingCoin"));
        s.Do("wait 0.1");
        Assert.False(Get<Button>("JumpButton").interactable);
        s.Do("wait 3.5");
        Assert.True((Find("Dog").transform.position - Find("target2").transform.position).magnitude > 40);
    }

    [Fact]
    public void AJumpWhileTheDogWaitsGoesStraightOnToTheNextObstacle()
    {
        Session s = Course();
        Near(s, "target1", 2);
        // A LeftShift jump while the dog idles reaches target3 within 5 s and pays one coin.
        s.Do("wait 0.5", "key LeftShift");
        float start = Time.time;
        Near(s, "target3", 2);
        Assert.InRange(Time.time - start, 0, 5);
        Assert.Equal(1, Pref("TrainingCoin"));
    }

    [Fact]
    public void AJumpArmedMoreThanTwoSecondsEarlyIsLost()
    {
        // Only the first jump, 0.5 s in, pays. The second, pressed when the dog is within 60 units
        // of target3, adds no coin by target4.
        Session s = Course().Do("wait 0.5", "click JumpButton");
        Near(s, "target3", 60);
        s.Do("click JumpButton");
        Near(s, "target4", 2);
        Assert.Equal(1, Pref("TrainingCoin"));
    }
}
