/*
 * Sets up the level intro and later hands control to gameplay. Start shows the intro camera, hides
 * the player and places both at the entries for the level index stored under "SelectLevel" in
 * PlayerPrefs, which reads 0 if the key is unset. Other code sets the static activewait flag to
 * true. Update then starts wait1 a single time, and after delayTime seconds it hides the intro
 * scene and camera and shows the player and the gameplay root.
 */
using UnityEngine;
using System.Collections;

public class ActiveObjects : MonoBehaviour
{

    /// <summary>
    /// Static, so other scripts can raise it. Start clears it so a value from an earlier scene does
    /// not start gameplay at once.
    /// </summary>
    public static bool activewait=false;
    public float delayTime;
    public GameObject[] startScene;
    public GameObject[] playerPos;
    public GameObject[] initCamPos;
    public GameObject initialCamera;
    public GameObject gamePlay;
    public GameObject player;

    /// <summary>
    /// toggle records which camera pose Toggle applied last. once stops wait1 from starting again
    /// on every frame while activewait stays true.
    /// </summary>
    private bool toggle=false,once=false;
  

    // Use this for initialization
    void Start()
    {
        initialCamera.SetActive(true);
        player.SetActive(false);
        activewait = false;
        // playerPos and initCamPos need an entry for every level index; for example, SelectLevel 1
        // uses playerPos[1] and initCamPos[1].
        player.transform.position = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
        player.transform.localRotation = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;
        initialCamera.transform.position = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
        initialCamera.transform.localRotation = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;
    }

    void Toggle()
    {  
        toggle = !toggle;
        if (toggle==true)
        {
            player.transform.position = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
            player.transform.localRotation = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;
            // A fixed entry, index 2, is used here whatever the level, so initCamPos must hold at
            // least three entries.
            initialCamera.transform.position = initCamPos[2].transform.position;
            initialCamera.transform.localRotation = initCamPos[2].transform.localRotation; 
        }
        else
        {
            initialCamera.transform.position = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
            initialCamera.transform.localRotation = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;   
        }
    }

    void Update()
    {
        if (activewait==true && once==false)
        {
            once = true;        
            StartCoroutine("wait1");
        }
    }

    IEnumerator wait1()
    {
        yield return new WaitForSeconds(delayTime);
        startScene[0].SetActive(false);
        initialCamera.SetActive(false);
        player.SetActive(true);
        gamePlay.SetActive(true);
    }
}
