using UnityEngine;

/// <summary>
/// Plays the shared click sound through the AudioSource on the object named "MenuHandler", found
/// once in Start.
/// </summary>
public class MenuSounds : MonoBehaviour {
	
	public AudioClip buttonSound;
	private GameObject myAudioListner;
	
	// Use this for initialization
	void Start () {
		myAudioListner=GameObject.Find("MenuHandler");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void PlayButtonSound()
	{
		print ("Sound called");
		myAudioListner.audio.PlayOneShot(buttonSound);
	}
}
