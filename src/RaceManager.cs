/*
 * Tracks the player's race rank and rewards overtakes: every half second ranks are rebuilt, and
 * when the player's index drops, a coin graphic briefly appears and 10 coins are saved.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RaceManager : MonoBehaviour
{
    public Car[] allCars;
    public Car[] carOrder;
    public int previousValue;
    public int currentValue;
    public GameObject coinPrefab;
    public GameObject coinPrefab1;
    public GameObject canvas;

    // Use this for initialization
    public void Start()
    {
        // Slot 5 holds the player, so allCars needs at least six entries.
        allCars[5] = GameObject.FindWithTag("Player").GetComponent<Car>();
        carOrder = new Car[allCars.Length];

        InvokeRepeating("ManualUpdate", 0.5f, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        // carOrder changes only in ManualUpdate, so this is the index from the last rebuild;
        // before the first rebuild it is -1, which never triggers a reward.
        previousValue = Array.IndexOf(carOrder, allCars[5]);
    }
    public void ManualUpdate()
    {
        foreach (Car car in allCars)
        {
            // Positions are treated as 1-based, so position 1 fills index 0.
            carOrder[car.GetCarPosition(allCars) - 1] = car;
        }
        currentValue = Array.IndexOf(carOrder, allCars[5]);
        // A lower index is a better rank, so going from 3 to 2 counts as an overtake.
        if (previousValue > currentValue)
        {
            Debug.Log("prev " + previousValue);
            Debug.Log("current " + currentValue);
            SpawnCoiner();

        }
    }

    public void SpawnCoiner()
    {
        GameObject coin = Instantiate(coinPrefab1, coinPrefab.GetComponent<RectTransform>().localPosition,coinPrefab.GetComponent<RectTransform>().localRotation) as GameObject;
        coin.transform.SetParent(canvas.transform);
        // Set again after parenting because Instantiate took the position as world space.
        coin.transform.localPosition = coinPrefab.transform.localPosition;
        Destroy(coin, 2);
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 10);
    }
}
