using UnityEngine;

public class BestGame : MonoBehaviour {
	public static BestGame Instance;
	/* Vars */
	public GameObject[] levels;
	public GameObject activeLevel;
	public int levelIndex;
	public TweenAlpha turnLightLeft;
	public TweenAlpha turnLightRight;
	public AudioClip[] engineLoopSounds;
	public AudioClip engineStartSound, engineEndSound, currentLevelSound;
	public AudioClip horn;
	public UI2DSprite engineButton;
	public Sprite engineOff, engineOn;
	private bool engineStarted;
	private float accelY;

	/* System functions */
	void Awake () {
		Instance = this;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Start () {
	}

	void Update () {
		// Maps tilt Y into 0..1: y -1 gives 0, y 0 or higher gives 1, y -0.5 gives 0.5.
		accelY = Mathf.Clamp(Input.acceleration.y + 1f,0f,1f);

		// If engine is started, update sound.
		if(engineStarted == true) { UpdateEngineSound(); }
	}
	private void UpdateEngineSound () {
		// Pitch runs from 3 at accelY 0 down to 1 at accelY 1. Volume runs from 1.0 at accelY 0
		// down to about 0.29 at accelY 1, since 1/1.4 is about 0.71.
		BestAudioPlayer.Instance.SetLoopPitch(1f+(2f-accelY*2f));
		BestAudioPlayer.Instance.SetLoopVolume(0.3f+(0.7f-accelY/1.4f));
	}

	/* User input functions */
	public void ToggleEngine () {
		if(engineStarted == false) {
			engineStarted = true;
			engineButton.sprite2D = engineOn;
			BestAudioPlayer.Instance.PlaySound(engineStartSound);
			// The start clip's length is passed along with the loop. currentLevelSound is the clip
			// that Open picked.
			BestAudioPlayer.Instance.PlayLoopSound(currentLevelSound, engineStartSound.length);
		} else if(engineStarted == true) {
			engineStarted = false;
			engineButton.sprite2D = engineOff;
			BestAudioPlayer.Instance.PlaySound(engineEndSound);
			BestAudioPlayer.Instance.StopLoopSound();
		}
	}
	public void HornStart () {
		BestAudioPlayer.Instance.PlayLoopSound(horn);
	}
	public void HornEnd () {
		BestAudioPlayer.Instance.StopLoopSound();
		// The horn shares the loop with the engine, so a running engine's loop comes back.
		if(engineStarted == true) { BestAudioPlayer.Instance.PlayLoopSound(currentLevelSound); }
	}

	/// <summary>
	/// Only one turn light may be on. Turning one on switches the other off and sets its value to 0
	/// so it stays dark.
	/// </summary>
	public void ToggleTurnLeft () {
		// If right is enabled, revert right
		if(turnLightRight.enabled == true) {
			turnLightRight.value = 0f;
			turnLightRight.enabled = !turnLightRight.enabled;
		}

		// When the left is disabled, play from beginning (Turn left ON)
		if(turnLightLeft.enabled == false) {
			turnLightLeft.enabled = !turnLightLeft.enabled;
			turnLightLeft.PlayForward();
			// The reset comes after PlayForward so the blink restarts from the start.
			turnLightLeft.ResetToBeginning();
		// When left is enabled, reset (Turn left OFF)
		} else {
			turnLightLeft.value = 0f;
			turnLightLeft.enabled = !turnLightLeft.enabled;
		}
	}
	public void ToggleTurnRight () {
		// If left is enabled, revert left
		if(turnLightLeft.enabled == true) {
			turnLightLeft.value = 0f;
			turnLightLeft.enabled = !turnLightLeft.enabled;
		}

		// When the right is disabled, play from beginning (Turn right ON)
		if(turnLightRight.enabled == false) {
			turnLightRight.enabled = !turnLightRight.enabled;
			turnLightRight.PlayForward();
			turnLightRight.ResetToBeginning();
		// When right is enabled, reset (Turn right OFF)
		} else {
			turnLightRight.value = 0f;
			turnLightRight.enabled = !turnLightRight.enabled;
		}
	}

	/* Open and close */
	public void Open (int levelIndex) {
		this.levelIndex = levelIndex;
		Time.timeScale = 1f;
		// levelIndex indexes both levels and engineLoopSounds, so both arrays must be in the same
		// order.
		activeLevel = levels[levelIndex];
		activeLevel.SetActive(true);

		currentLevelSound = engineLoopSounds[levelIndex];
	}
	/// <summary>
	/// The engine flag, button sprite and loop are reset so the next ride starts with the engine
	/// off. The ad only shows when an AdMob instance exists.
	/// </summary>
	public void Close () {
		if(AdMob.Instance) { AdMob.Instance.ShowInterstitialBanner(); }
		if(activeLevel) { activeLevel.SetActive(false); }
		engineButton.sprite2D = engineOff;
		engineStarted = false;
		BestAudioPlayer.Instance.StopLoopSound();
	}
}
