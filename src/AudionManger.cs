/*
 * Keeps one audio object that survives level loads, with one AudioSource for music and one for
 * effects, made on first use of inter. Play loads a clip by resource name onto the chosen source
 * and starts it, and Update applies the static musiceOff and soundOff switches.
 */
using UnityEngine;

public class AudionManger : MonoBehaviour {
	private static AudionManger _inter;
	
	public static bool musiceOff;
	public static bool soundOff;
	
	public AudioSource musicSource;
	public AudioSource soundSource;
	
	public static AudionManger inter
	{
		get
		{
			if (_inter == null)
			{
				GameObject audion = new GameObject ();
				_inter = audion.AddComponent<AudionManger>();
				DontDestroyOnLoad(audion);
			}
			return _inter;
		}
	}
	
	void Awake(){
		musicSource = gameObject.AddComponent<AudioSource>();
		soundSource = gameObject.AddComponent<AudioSource>();
	}
	
	// Muting follows the switches, so a toggle silences what already plays and brings it back.
	void Update(){
		musicSource.mute = musiceOff;
		soundSource.mute = soundOff;
	}
	
	public void Play(string name){
		Play(name,false,false);
	}
	
	public void Play(string name,bool loop,bool music){
		AudioSource source = music?musicSource:soundSource;
		source.clip = Resources.Load<AudioClip>(name);
		source.loop = loop;
		// Applies the switches before playing, so a clip started while switched off starts muted.
		Update();
		source.Play();
	}
}
