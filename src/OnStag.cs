using UnityEngine;
using System.Collections;

public class OnStag : MonoBehaviour {
	public GameObject Stag1;
	// Use this for initialization
	void Start()
	{
		StartCoroutine("wait");
	}
	
	// Update is called once per frame
	void Update () {
	}
	IEnumerator wait(){
		// Stag1 is only shown ten seconds after this object starts.
		yield return new WaitForSeconds(10);
		Stag1.SetActive(true);
	}
}
