using UnityEngine;
using System.Collections;

public class Destroy : MonoBehaviour {
		// Use this for initialization
		void Start () 
		{
		StartCoroutine("wait");
		}
		
		// Update is called once per frame
		void Update () {
		}

	IEnumerator wait()
	{
		// The whole object, children included, goes five seconds after Start.
		yield return new WaitForSeconds(5);
		Destroy (gameObject);
	}
		
}
