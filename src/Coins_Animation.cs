/*
 * Plays a coin burst on a UI canvas. Start spawns a coin every 0.1 seconds until ten exist. On the
 * eleventh call it stops spawning and schedules every object whose name contains "Clone" for
 * destruction after 1 second. SpawnCoin creates a single coin that is destroyed after 2 seconds.
 * The static instance lets other code reach this component.
 */
using UnityEngine;

public class Coins_Animation : MonoBehaviour {
	
	/// <summary>
	/// Static, so all instances share one count, and each Start resets it to 0.
	/// </summary>
	public static int countCoins;
	public GameObject coinPrefab;
	public GameObject canvas;
	
	public static Coins_Animation instance;
	
	// Use this for initialization
	void Start () 
	{
		countCoins=0;
		InvokeRepeating("CoinSpawner",0.01f,0.1f);		
		// Both branches assign this, so the instance that started last is the one stored.
		if (instance == null) {
						instance = this;			
				} 
		else 
		{
						instance = this;		
				}
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	void CoinSpawner()
	{
		countCoins++;
		if(countCoins <= 10)
		{
			var clone = Instantiate(coinPrefab, GetComponent<RectTransform>().localPosition, GetComponent<RectTransform>().localRotation)as GameObject;

			clone.transform.SetParent(canvas.transform);
			// Set after SetParent, so the coin sits at this object's local position in the
			// canvas's space.
			clone.transform.localPosition = gameObject.transform.localPosition;
		}
		else
		{
			CancelInvoke("CoinSpawner");
			// FindObjectsOfType only returns active objects. The name check matches any active
			// object whose name contains "Clone", not just coins.
			var  clon=FindObjectsOfType(typeof(GameObject)) as GameObject[];
			for (int i = 0; i < clon.Length; i++) {
				if(clon[i].name.Contains("Clone"))
				{
					Destroy(clon[i],1);
				}
			}
		}
	}

	public void SpawnCoin()
	{
		var clone = Instantiate(coinPrefab, GetComponent<RectTransform>().localPosition, GetComponent<RectTransform>().localRotation)as GameObject;

		clone.transform.SetParent(canvas.transform);
		clone.transform.localPosition = gameObject.transform.localPosition;
		Destroy(clone,2);    
	}
}
