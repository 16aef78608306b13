/*
 * Plays ClickSound once through an AudioSource that must be on the same object.
 */
using UnityEngine;

public class MySoundManager : MonoBehaviour {
	
	public AudioClip ClickSound;
	
	public void PlaySoundClick(){
		GetComponent<AudioSource>().PlayOneShot(ClickSound);
	}
}
