using UnityEngine;

public class BestAudioPlayer : MonoBehaviour {
	public static BestAudioPlayer Instance;
	/* Vars */
	public AudioSource soundSource;
	public AudioSource loopSource;

	/* System functions */
	void Awake () {
		Instance = this;
	}

	/* Sounds */
	public void PlaySound (AudioClip clip) {
		soundSource.PlayOneShot(clip);
	}
	/// <summary>
	/// The horn and the engine share the one loop. The loop begins after the delay, so the engine
	/// loop waits for the start sound.
	/// </summary>
	public void PlayLoopSound (AudioClip clip, float delay = 0f) {
		loopSource.clip = clip;
		loopSource.PlayDelayed(delay);
	}
	public void StopLoopSound () {
		loopSource.Stop();
	}
	public void SetLoopPitch (float pitch) {
		loopSource.pitch = pitch;
	}
	public void SetLoopVolume (float volume) {
		loopSource.volume = volume;
	}
}
