/*
 * Each frame, shows or hides the glasses and the first four shoes from saved values. A saved 1
 * shows them, a 2 hides them, and any other value leaves them as they are.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{
    public GameObject glasses;
    public GameObject[] shoes;
    public GameObject[] subshoes;
    public GameObject[] subglasses;
    bool toggle;
    // Use this for initialization
    void Start()
    {
        toggle = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (PlayerPrefs.GetInt("Glasses") == 1)
        {
         glasses.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Shoes") == 1)
        {
            // Assumes shoes holds at least four entries, or the indexing throws.
            shoes[0].SetActive(true);
            shoes[1].SetActive(true);
            shoes[2].SetActive(true);
            shoes[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("Glasses") == 2)
        {
            glasses.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Shoes") == 2)
        {
            shoes[0].SetActive(false);
            shoes[1].SetActive(false);
            shoes[2].SetActive(false);
            shoes[3].SetActive(false);
        }
    }
}
