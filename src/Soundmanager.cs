/*
 * Plays character-specific background music from an inspector-set AudioSource array: Start plays
 * slot 1, 2 or 3 for the SIMI, KIM or JOE choice that the menu stored, and any other stored value
 * plays nothing.
 */
using UnityEngine;

	public class Soundmanager : MonoBehaviour
	{
	public AudioSource[] Audios;
	// Use this for initialization
	void Start ()
		{
		if (PlayerPrefs.GetString ("Player") == "SIMI") {
			PlayBackgroundSound ();
		} else if (PlayerPrefs.GetString ("Player") == "KIM") {
			PlayKIMBackgroundSound ();
		} else if (PlayerPrefs.GetString ("Player") == "JOE") {
			PlayBoyBackgroundSound ();
		}


		}


	/// <summary>
	/// Each play method checks the array length first, so a missing slot is skipped silently; slot
	/// 0 is the capture sound and slot 4 is the complete sound.
	/// </summary>
	public void PlayCaptureSound()
	{
		if (Audios.Length>0) {
			Audios [0].Play ();
		}
	}
	public void PlayCompleteSound()
	{
		Debug.Log ("complete");
		if (Audios.Length>4) {
			Audios [4].Play ();
		}
	}


	public void PlayBackgroundSound()
	{
		if (Audios.Length>1) {
			Audios [1].Play ();
		}
	}

	public void PlayKIMBackgroundSound()
	{
		if (Audios.Length>2) {
			Audios [2].Play ();
		}
	}
	public void PlayBoyBackgroundSound()
	{
		if (Audios.Length>3) {
			Audios [3].Play ();
		}
	}

	public void StopSound()
	{
		foreach (AudioSource audio in Audios) {
			audio.Stop ();
		}
	}
		



}
