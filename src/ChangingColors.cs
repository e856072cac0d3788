/*
 * Applies saved color choices to this object's mesh, hides shader buttons once they are unlocked,
 * and runs a rewarded-video flow that grants coins or unlocks a shader. Update reads PlayerPrefs
 * on every frame. Shader records the requested target in the static str and opens the ShaderUnlock
 * panel. ShaderAdUnlock then plays a Unity Ads video, or falls back to Heyzap when Unity Ads is
 * not ready. Both completion handlers apply the same reward based on str and then send an
 * analytics event with the new coin total.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using Heyzap;
public class ChangingColors : MonoBehaviour
{
	/// <summary>
	/// Needs at least three entries: a saved color of 1, 2 or 3 selects mat[0], mat[1] or mat[2],
	/// and any other value leaves the material unchanged.
	/// </summary>
	public Material[] mat;
	/// <summary>
	/// Starts false in Start and flips on every Button call, so Button alternates between its two
	/// branches.
	/// </summary>
	bool toggle;
	/// <summary>
	/// Static, so every instance shares it, and each instance's Start resets it to null. It holds
	/// the target chosen in Shader, and the reward handlers read it.
	/// </summary>
	public static string str;
		void Start()
	{
		toggle = false;
	str = null;
	} 

	void Update()
	{
		// Objects whose name contains "Lens" follow GlassesColor and all others follow ShoesColor;
		// the two blocks never both run.
		if(!gameObject.name.Contains("Lens"))
		{
		if(PlayerPrefs.GetInt("ShoesColor") == 1)
		{
				if(gameObject.GetComponent<MeshRenderer>())
			gameObject.GetComponent<MeshRenderer>().material = mat[0];
		}
		if(PlayerPrefs.GetInt("ShoesColor") == 2)
		{
			if(gameObject.GetComponent<MeshRenderer>())
			gameObject.GetComponent<MeshRenderer>().material = mat[1];
		}
		if(PlayerPrefs.GetInt("ShoesColor") == 3)
		{
			if(gameObject.GetComponent<MeshRenderer>())
			gameObject.GetComponent<MeshRenderer>().material = mat[2];
		}
		}
		if(gameObject.name.Contains("Lens"))
		{
		if(PlayerPrefs.GetInt("GlassesColor") == 1)
		{
			if(gameObject.GetComponent<MeshRenderer>())
			gameObject.GetComponent<MeshRenderer>().material = mat[0];
		}
		if(PlayerPrefs.GetInt("GlassesColor") == 2)
		{
			if(gameObject.GetComponent<MeshRenderer>())
			gameObject.GetComponent<MeshRenderer>().material = mat[1];
		}
		if(PlayerPrefs.GetInt("GlassesColor") == 3)
		{
			if(gameObject.GetComponent<MeshRenderer>())
			gameObject.GetComponent<MeshRenderer>().material = mat[2];
		}
		}

		// These checks run on every frame, so a shader whose flag is 1 has its UI object forced to
		// zero scale each frame; GameObject.Find only finds active objects.
		if(PlayerPrefs.GetInt("Shader1")== 1)
		{
			if(GameObject.Find("shader1"))
			if(GameObject.Find("shader1").GetComponent<RectTransform>())
			GameObject.Find ("shader1").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
		}
		if(PlayerPrefs.GetInt("Shader2") == 1)
		{
			if(GameObject.Find("shader2"))
				if(GameObject.Find("shader2").GetComponent<RectTransform>())
			GameObject.Find ("shader2").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
		}
		if(PlayerPrefs.GetInt("Shader3") == 1)
		{
			if(GameObject.Find("shader3"))
				if(GameObject.Find("shader3").GetComponent<RectTransform>())
			GameObject.Find ("shader3").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
		}
		if(PlayerPrefs.GetInt("Shader4") == 1)
		{
			if(GameObject.Find("shader4"))
				if(GameObject.Find("shader4").GetComponent<RectTransform>())
			GameObject.Find ("shader4").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
		}
		if(PlayerPrefs.GetInt("Shader5") == 1)
		{
			if(GameObject.Find("shader5"))
				if(GameObject.Find("shader5").GetComponent<RectTransform>())
			GameObject.Find ("shader5").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
		}
		if(PlayerPrefs.GetInt("Shader6") == 1)
		{
			if(GameObject.Find("shader6"))
				if(GameObject.Find("shader6").GetComponent<RectTransform>())
			GameObject.Find ("shader6").GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
		}
	}
	/// <summary>
	/// Calls alternate. On the first call toggle becomes true, so only the category key is set to
	/// 2. On the second call the object's own name stores num and the category key becomes 1. For
	/// example, an object named "GlassesBlue" that is pressed twice ends with GlassesBlue=num and
	/// Glasses=1.
	/// </summary>
	public void Button(int num)
	{
		toggle = !toggle;
		if(!toggle)
		{
			PlayerPrefs.SetInt(gameObject.name, num);
		if(gameObject.name.Contains("Glasses"))
		PlayerPrefs.SetInt("Glasses", 1);
		if(gameObject.name.Contains("Waist"))
		PlayerPrefs.SetInt("Waist", 1);
		if(gameObject.name.Contains("Shoes"))
		PlayerPrefs.SetInt("Shoes", 1);
			
		}else
		{
		if(gameObject.name.Contains("Glasses"))
		PlayerPrefs.SetInt("Glasses", 2);
		if(gameObject.name.Contains("Waist"))
		PlayerPrefs.SetInt("Waist", 2);
		if(gameObject.name.Contains("Shoes"))
		PlayerPrefs.SetInt("Shoes", 2);
		}
	}
	public void ShaderAdUnlock()
	{
		// The callback is attached before Show, so the Unity Ads result reaches AdCallbackhanler.
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhanler;

		if(Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo", options);
		}
		else{
			ShowVidHeyzap();
		}
		// Shader moves this panel to the origin to open it; this line moves it to y=725 right
		// after the ad is requested, whatever the ad's result.
		if( GameObject.Find("ShaderUnlock"))
			GameObject.Find ("ShaderUnlock").GetComponent<RectTransform>().localPosition = new Vector2(0f, 725f);
	}
	/// <summary>
	/// Only ShowResult.Finished rewards the player; other results do nothing. A str of "FreeCash"
	/// adds 50 coins and any other value, null included, adds 100. Example: with 200 coins and str
	/// "shader3", the total becomes 300 and Shader3 is set to 1.
	/// </summary>
	void AdCallbackhanler(ShowResult result)
	{
		if(result == ShowResult.Finished)
		{
			Debug.Log ("Ad Finished. Rewarding player...");
			if(str == "FreeCash")
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt ("TotalCoins")+50);
			else
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt ("TotalCoins")+100);

			// The congo banner shows at full scale and renable hides it again after two seconds.
			if(GameObject.Find("congo"))
			{
			GameObject.Find ("congo").GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
			StartCoroutine(renable(GameObject.Find ("congo"))); 
			}
			if(str == "shader1")
			{
				PlayerPrefs.SetInt("Shader1", 1);
				// Hides the unlocked button straight away rather than waiting for the next Update
				// pass.
				if(GameObject.Find(str).GetComponent<RectTransform>())
					GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
			}
			if(str == "shader2")
			{
				PlayerPrefs.SetInt("Shader2", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
				GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
			}
			if(str == "shader3")
			{
				PlayerPrefs.SetInt("Shader3", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
				GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
			}
			if(str == "shader4")
			{
				PlayerPrefs.SetInt("Shader4", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
				GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
			}
			if(str == "shader5")
			{
				PlayerPrefs.SetInt("Shader5", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
				GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
			}
			if(str == "shader6")
			{
				PlayerPrefs.SetInt("Shader6", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
				GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
			}
			// Runs after the coin update, so the event carries the post-reward balance.
			Video_Event();
		}
	}
	/// <summary>
	/// WaitForSeconds uses scaled time; after the delay obj is shrunk to zero scale.
	/// </summary>
	IEnumerator renable(GameObject obj)
	{
		yield return new WaitForSeconds(2);
		obj.GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);			
	}
	/// <summary>
	/// btn must exactly match "FreeCash" or "shader1" to "shader6" for the reward handlers to act
	/// on it; any other name still earns the 100-coin default.
	/// </summary>
	public void Shader(string btn)
	{
			str = btn;
			if( GameObject.Find("ShaderUnlock"))
			GameObject.Find ("ShaderUnlock").GetComponent<RectTransform>().localPosition = new Vector2(0f, 0f);

		Debug.Log (str);
	}
	public void Video_Event()
	{
		// Sends the current coin total under a fixed event name.
		string eventID = "VideoAdEventGenerated";
		var parameters = new Dictionary<string, object>();
		parameters.Add("coins", PlayerPrefs.GetInt ("TotalCoins"));
		Analytics.CustomEvent (eventID, parameters);
	}
	public void ShowVidHeyzap()
	{
		// Availability is checked right after Fetch; if no ad is loaded yet, the failvideo notice
		// shows for two seconds instead.
		HZIncentivizedAd.Fetch();
		if (HZIncentivizedAd.isAvailable()) 
		{
			HZIncentivizedAd.Show();
		} else {
			if(GameObject.Find("failvideo"))
			{
			GameObject.Find("failvideo").GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
			StartCoroutine(renable(GameObject.Find ("failvideo")));
			}
		}
		// Mirrors AdCallbackhanler's reward logic, keyed on Heyzap's state strings rather than a
		// ShowResult.
		HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if (adState.Equals("incentivized_result_complete")) {
				// The user has watched the entire video and should be given a reward.
				Debug.Log ("Ad Finished. Rewarding player...");
				if(str == "FreeCash")
					PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt ("TotalCoins")+50);
				else
					PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt ("TotalCoins")+100);

				if(GameObject.Find("congo"))
				{
					GameObject.Find ("congo").GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
					StartCoroutine(renable(GameObject.Find ("congo"))); 
				}
				if(str == "shader1")
				{
					PlayerPrefs.SetInt("Shader1", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
				}
				if(str == "shader2")
				{
					PlayerPrefs.SetInt("Shader2", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
				}
				if(str == "shader3")
				{
					PlayerPrefs.SetInt("Shader3", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
				}
				if(str == "shader4")
				{
					PlayerPrefs.SetInt("Shader4", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
				}
				if(str == "shader5")
				{
					PlayerPrefs.SetInt("Shader5", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
				}
				if(str == "shader6")
				{
					PlayerPrefs.SetInt("Shader6", 1);
					if(GameObject.Find(str).GetComponent<RectTransform>())
						GameObject.Find (str).GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
				}
				Video_Event();
			}
			if (adState.Equals("incentivized_result_incomplete")) {
				// The user did not watch the entire video and should not be rewarded.
				Debug.Log ("You will not get the reward,if you skip");
			}
		};
		// The listener is registered after the show attempt, and again on every call to this
		// method.
		HZIncentivizedAd.SetDisplayListener(listener);
	}
}
