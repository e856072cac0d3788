/*
 * Runs in Awake, before Start, and shows only the dog whose index equals
 * PlayerSelection_Script.BIKEIndex. Every camera in dogsCamera is turned off. If the index is
 * outside the array, no dog is shown.
 */
using UnityEngine;

public class ActiveSelectedDog : MonoBehaviour
{

    public GameObject[] dogs;
    public GameObject[] dogsCamera;

	void Awake()
    {
        for (int i = 0; i < dogs.Length; i++)
        {
            if (i == PlayerSelection_Script.BIKEIndex)
            {
                Debug.Log(PlayerSelection_Script.BIKEIndex);
                dogs[i].SetActive(true);
                
            }
            else
            {
                dogs[i].SetActive(false);
            }
            // Indexed with the dogs loop counter, so dogsCamera needs at least as many entries as
            // dogs.
            dogsCamera[i].SetActive(false);
        }
	}
}
