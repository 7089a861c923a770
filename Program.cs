// The start: it does the Unity player's part. It builds the scene in code, one object for each
// script, sends Awake and then Start to all, then reads standard input: each line is one tap
// (`<object> <method>`) or tilt (`tilt <y>`), followed by one frame (Update to all) and a line of
// the state that prints no event.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {
	static void Main () {
		Dictionary<string, GameObject> scene = Build();
		string line;
		// ReadLine returns null at end of input, which ends the program; a blank line is not null,
		// so Step reports it as unknown and still runs a frame.
		while((line = Console.ReadLine()) != null) {
			Step(scene, line);
		}
	}

	/* Scene */
	public static Dictionary<string, GameObject> Build () {
		// Numbers print the same on every machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Keys are object names, which Add takes from the script type, so an input line names an
		// object by its type, as in BestSelect SwitchLeft.
		Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();

		BestAudioPlayer audio = Add<BestAudioPlayer>(scene);
		// Both sources sit on the audio object, but only loopSource repeats, and the state line
		// reads only it.
		audio.soundSource = audio.gameObject.AddComponent<AudioSource>();
		audio.loopSource = audio.gameObject.AddComponent<AudioSource>();
		audio.loopSource.loop = true;

		BestSelect select = Add<BestSelect>(scene);
		select.selectContainer = new GameObject("SelectContainer");
		select.gameContainer = new GameObject("GameContainer");
		select.items = Hidden("Car", 3);

		BestGame game = Add<BestGame>(scene);
		game.levels = Hidden("Level", 3);
		game.engineLoopSounds = new[] { Clip("EngineLoop1", 2f), Clip("EngineLoop2", 2f), Clip("EngineLoop3", 2f) };
		game.engineStartSound = Clip("EngineStart", 1.5f);
		game.engineEndSound = Clip("EngineEnd", 1f);
		game.horn = Clip("Horn", 0.5f);
		game.turnLightLeft = new GameObject("TurnLightLeft").AddComponent<TweenAlpha>();
		game.turnLightRight = new GameObject("TurnLightRight").AddComponent<TweenAlpha>();
		// Both lights start disabled, and the state line reads enabled, so it prints left off,
		// right off until a light is toggled.
		game.turnLightLeft.enabled = game.turnLightRight.enabled = false;
		game.engineOff = new Sprite { name = "EngineOff" };
		game.engineOn = new Sprite { name = "EngineOn" };
		game.engineButton = new GameObject("EngineButton").AddComponent<UI2DSprite>();
		game.engineButton.sprite2D = game.engineOff;

		Add<AdMob>(scene).interstitialUnitId = "interstitial-unit";
		Add<WebCamHandler>(scene).gameObject.AddComponent<UITexture>().material = new Material();
		Add<BestOpenUrl>(scene).andoidURL = "https://example.com/";

		// All fields are set before Awake, and every object gets Awake before any gets Start, so a
		// static Instance set in Awake exists when any Start runs.
		Send(scene, "Awake");
		Send(scene, "Start");
		return scene;
	}
	/// <summary>
	/// Because the type name is the key, Dictionary.Add throws on a second object of the same type.
	/// </summary>
	private static T Add<T> (Dictionary<string, GameObject> scene) where T : Component, new() {
		GameObject gameObject = new GameObject(typeof(T).Name);
		scene.Add(gameObject.name, gameObject);
		return gameObject.AddComponent<T>();
	}
	/// <summary>
	/// Names count from 1: Hidden("Car", 3) gives Car1, Car2 and Car3, all inactive.
	/// </summary>
	private static GameObject[] Hidden (string name, int count) {
		GameObject[] objects = new GameObject[count];
		for(int i = 0; i < count; i++) {
			objects[i] = new GameObject(name + (i + 1));
			objects[i].SetActive(false);
		}
		return objects;
	}
	private static AudioClip Clip (string name, float length) {
		return new AudioClip { name = name, length = length };
	}

	/* Frames */
	public static void Step (Dictionary<string, GameObject> scene, string line) {
		// RemoveEmptyEntries drops the empty words that runs of spaces would make, so "  tilt
		// -0.5 " still gives two words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 2 && scene.ContainsKey(words[0])) {
			scene[words[0]].SendMessage(words[1]);
		} else if(words.Length != 2 || words[0] != "tilt" || !float.TryParse(words[1], out Input.acceleration.y)) {
			Console.WriteLine("unknown: " + line);
		}
		// Update runs after every line, known or not, so each line is exactly one frame.
		Send(scene, "Update");

		BestGame game = BestGame.Instance;
		AudioSource loop = BestAudioPlayer.Instance.loopSource;
		// Loop details print only while the loop plays, with pitch and volume to two decimals.
		Console.WriteLine("left " + OnOff(game.turnLightLeft) + ", right " + OnOff(game.turnLightRight) + ", button " + game.engineButton.sprite2D.name
			+ (loop.isPlaying ? $", loop {loop.clip.name} pitch {loop.pitch:0.00} volume {loop.volume:0.00}" : ""));
	}
	private static void Send (Dictionary<string, GameObject> scene, string methodName) {
		foreach(GameObject gameObject in scene.Values) {
			gameObject.SendMessage(methodName);
		}
	}
	private static string OnOff (TweenAlpha light) {
		return light.enabled ? "on" : "off";
	}
}
