/*
 * Spawns one copy of the Animal prefab at this object's position and rotation on start, then sets
 * the shared static check flag to false two seconds later.
 */
using UnityEngine;
using System.Collections;

public class GenerateAnimal : MonoBehaviour {
	public GameObject Animal;

	public static bool check;

	void Start () {
		Instantiate (Animal, transform.position,transform.rotation);

		StartCoroutine("wait");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator wait(){


		yield return new WaitForSeconds(2f);
		print("aaaaaaaaaaaaaaaaaaaaaaaaaa");
		check = false;


	}
}
