/*
 * Tests drive the game through Program.Build and Program.Step, just as lines of standard input
 * would, and check the captured console text and object state. The constructor redirects Console,
 * resets the camera permission and the tilt, and builds a fresh scene, so each test starts where
 * Build leaves off. Run clears the captured text first, so each call returns only its own lines'
 * output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, since the scripts keep static Instances: its tests run one after another, each on
// the scene that Program builds.
public class GameTests {
	private StringWriter output = new StringWriter();
	private Dictionary<string, GameObject> scene;

	public GameTests () {
		Console.SetOut(output);
		Application.userAllowsWebCam = true;
		// Input.acceleration is static, so a tilt left by an earlier test would carry into this
		// one.
		Input.acceleration.y = 0f;
		scene = Program.Build();
	}
	private string Run (params string[] lines) {
		output.GetStringBuilder().Clear();
		foreach(string line in lines) { Program.Step(scene, line); }
		return output.ToString();
	}

	[Fact]
	public void SelectWrapsAroundAndShowsOneCar () {
		GameObject[] cars = BestSelect.Instance.items;
		Run("BestSelect SwitchLeft");
		// SwitchLeft from the first car wraps to the third, and SwitchRight then wraps back to the
		// first.
		Assert.Equal(new[] { false, false, true }, cars.Select(car => car.activeSelf));
		Run("BestSelect SwitchRight");
		Assert.Equal(new[] { true, false, false }, cars.Select(car => car.activeSelf));
	}

	[Fact]
	public void LoadOpensTheShownCarsLevel () {
		Run("BestSelect SwitchRight", "BestSelect Load");
		// One SwitchRight shows the second car, so Load opens the level at index 1, whose engine
		// loop is EngineLoop2.
		Assert.Equal(new[] { false, true, false }, BestGame.Instance.levels.Select(level => level.activeSelf));
		Assert.False(BestSelect.Instance.selectContainer.activeSelf);
		Assert.True(BestSelect.Instance.gameContainer.activeSelf);
		Assert.Contains("loop EngineLoop2 after", Run("BestGame ToggleEngine"));
	}

	[Fact]
	public void EngineLoopsAfterTheStartSoundAndStops () {
		string started = Run("BestSelect Load", "BestGame ToggleEngine");
		Assert.Same(BestGame.Instance.engineOn, BestGame.Instance.engineButton.sprite2D);
		Assert.Contains("sound EngineStart", started);
		// Build gives the start clip a length of 1.5, and the loop waits that long.
		Assert.Contains("loop EngineLoop1 after 1.5s", started);
		string stopped = Run("BestGame ToggleEngine");
		Assert.Contains("sound EngineEnd", stopped);
		Assert.Contains("EngineLoop1 stopped", stopped);
		Assert.Same(BestGame.Instance.engineOff, BestGame.Instance.engineButton.sprite2D);
	}

	[Fact]
	public void TiltSetsEnginePitchAndVolume () {
		AudioSource loop = BestAudioPlayer.Instance.loopSource;
		Run("BestSelect Load", "BestGame ToggleEngine", "tilt -0.5");
		// Tilt -0.5 yields pitch 2 and volume 0.643, and tilt -2 yields pitch 3 and volume 1, each
		// checked to three decimals.
		Assert.Equal(2f, loop.pitch, 3);
		Assert.Equal(0.643f, loop.volume, 3);
		Run("tilt -2");
		Assert.Equal(3f, loop.pitch, 3);
		Assert.Equal(1f, loop.volume, 3);
	}

	[Fact]
	public void HornLoopsUntilReleased () {
		// With the engine off, the horn loops at once; with the engine running, releasing the horn
		// brings the engine loop back.
		Assert.Contains("loop Horn after 0s", Run("BestGame HornStart"));
		Assert.Contains("Horn stopped", Run("BestGame HornEnd"));
		Run("BestSelect Load", "BestGame ToggleEngine", "BestGame HornStart");
		Assert.Contains("loop EngineLoop1", Run("BestGame HornEnd"));
	}

	[Fact]
	public void OnlyOneTurnLightIsOn () {
		TweenAlpha left = BestGame.Instance.turnLightLeft, right = BestGame.Instance.turnLightRight;
		Run("BestGame ToggleTurnLeft");
		Assert.True(left.enabled);
		// A nonzero value here lets the check below prove that switching to the right light resets
		// the left light to 0.
		left.value = 0.5f;
		Run("BestGame ToggleTurnRight");
		Assert.True(right.enabled);
		Assert.False(left.enabled);
		Assert.Equal(0f, left.value);
		Run("BestGame ToggleTurnRight");
		Assert.False(right.enabled);
	}

	[Fact]
	public void CloseEndsTheRideAndShowsOneAd () {
		// Close shows an ad even with no ride, and after a ride it shows exactly one.
		Assert.Contains("ad interstitial-unit", Run("BestSelect Close"));
		Run("BestSelect Load", "BestGame ToggleEngine");
		string closed = Run("BestSelect Close");
		Assert.Single(closed.Split('\n'), line => line.StartsWith("ad "));
		Assert.Contains("EngineLoop1 stopped", closed);
		Assert.True(BestSelect.Instance.selectContainer.activeSelf);
		Assert.False(BestSelect.Instance.gameContainer.activeSelf);
		Assert.False(BestGame.Instance.levels[0].activeSelf);
		Assert.Same(BestGame.Instance.engineOff, BestGame.Instance.engineButton.sprite2D);
	}

	[Fact]
	public void CameraShowsTheFirstDeviceUnlessRefused () {
		UITexture picture = WebCamHandler.Instance.GetComponent<UITexture>();
		WebCamTexture camera = (WebCamTexture)picture.mainTexture;
		// The picture uses device 0 and also sets that texture on its material.
		Assert.Equal(WebCamTexture.devices[0].name, camera.deviceName);
		Assert.Same(camera, picture.material.mainTexture);
		Assert.True(camera.isPlaying);
		Run("WebCamHandler StopWebCam");
		Assert.False(camera.isPlaying);
		Run("WebCamHandler StartWebCam");
		Assert.True(camera.isPlaying);

		// With permission refused, the rebuilt picture has no texture, and the last Run only
		// checks that Start and Stop don't throw.
		Application.userAllowsWebCam = false;
		scene = Program.Build();
		Assert.Null(WebCamHandler.Instance.GetComponent<UITexture>().mainTexture);
		Run("WebCamHandler StartWebCam", "WebCamHandler StopWebCam");
	}

	[Fact]
	public void IosFixTurnsTheCameraPictureUpsideDown () {
		foreach(bool iosFix in new[] { true, false }) {
			// Each pass builds a loose object outside the scene and sends Awake by hand; iosFix
			// flips the y scale to -1.
			GameObject camera = new GameObject("Camera");
			camera.AddComponent<UITexture>();
			camera.AddComponent<WebCamHandler>().iosFix = iosFix;
			camera.SendMessage("Awake");
			Assert.Equal(iosFix ? -1f : 1f, camera.transform.localScale.y);
		}
	}

	[Fact]
	public void LinkOpensItsUrl () {
		// The link prints open followed by the URL that Build gives it.
		Assert.Contains("open https://example.com/", Run("BestOpenUrl OnClick"));
	}
}
