/*
 * Starts showing a Unity Ads ad as soon as one is ready and, after a fixed two-second wait, loads
 * in the background the scene named by LevelSelection_Scriptupdate.loadedLevelName.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Loading : MonoBehaviour
{

	IEnumerator Start ()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		StartCoroutine (ShowAdWhenReady());
		
		yield return new WaitForSeconds (2);
		Application.LoadLevelAsync (LevelSelection_Scriptupdate.loadedLevelName);
	}

	IEnumerator ShowAdWhenReady ()
	{
		while (!Advertisement.IsReady()) {
			yield return null;
		}
		
		Advertisement.Show ();
	}
}
