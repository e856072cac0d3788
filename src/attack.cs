using UnityEngine;

/// <summary>
/// The dog's attack: a swipe raises isAttack, and the dog plays "Attack2", the clip
/// CollisionDetection looks for.
/// </summary>
public class attack : MonoBehaviour
{

    public static bool isAttack;

    void Update()
    {
        if (isAttack)
        {
            GetComponent<Animation>().Play("Attack2");
            isAttack = false;
        }
    }
}
