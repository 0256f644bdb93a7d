/*
 * Play sounds the click on the Click object, then loads Gun selection.
 */
using UnityEngine;

public class StartMenu : MonoBehaviour {

	public AudioClip click;

	public void Play()
	{
		GameObject.Find("Click").GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Gun selection");
	}
}
