/*
 * Stores the Animator found on the same GameObject when Start runs, replacing any Animator
 * assigned in the Inspector.
 */
using UnityEngine;

public class AnimatorControllers : MonoBehaviour
{

    public Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

}
