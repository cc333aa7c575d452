/*
 * Plays an ice or wood sound when a particle hits an object named exactly "ice" or "wood". A sound
 * is skipped while the same one is still playing, or when DataSave.b_SBGX is set.
 */
using UnityEngine;

public class underBoard : MonoBehaviour {

	public AudioClip ice;
	public AudioClip wood;
	public AudioSource iceaudio;
	public AudioSource woodaudio;

	void Awake()
	{
		// Both sources are created at runtime, so any source assigned in the inspector is
		// replaced. playOnAwake is turned off so nothing sounds on spawn.
		iceaudio = gameObject.AddComponent <AudioSource> ();
		iceaudio.clip = ice;
		iceaudio.playOnAwake = false;
		iceaudio.loop = false;
		
		woodaudio = gameObject.AddComponent <AudioSource> ();
		woodaudio.clip = wood;
		woodaudio.playOnAwake = false;
		woodaudio.loop = false;
		
	}
	void OnParticleCollision(GameObject other)
	{
		if (other.name == "ice" && !iceaudio.isPlaying)
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				iceaudio.Play ();
		
		if (other.name == "wood" && !woodaudio.isPlaying)
			if(!MonoSingleton<DataSave>.inst.b_SBGX)
				woodaudio.Play ();

	}

}
