/*
 * Holds material and object arrays for the Inspector; Start is empty.
 */
using UnityEngine;

public class SeletedDog : MonoBehaviour {

	public Material[] mat;
	public GameObject[] joystickIndex;

	void Start () {
	                
	}                
	
}
