/*
 * Sets time scale to 1, waits two and then five seconds of scaled time, seven seconds in total,
 * and then loads the start menu scene.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Time.timeScale=1;
		StartCoroutine(LoadMainMenu());
		
	}

		IEnumerator LoadMainMenu(){
		
				yield return new WaitForSeconds(2f);

			yield return new WaitForSeconds(5f);
		
				Application.LoadLevel("Startmenu");
		}
}
