// Stand-in for the Unity engine, which can't be had here: only what the scripts and Program.cs
// call. Each effect that a player would see or hear prints one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Only a null reference gives false in this stub, while Unity also gives false for a
		/// destroyed object.
		/// </summary>
		public static implicit operator bool (Object o) { return (object)o != null; }
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();
		public GameObject (string name) { this.name = name; }
		public void SetActive (bool value) {
			if(value != activeSelf) {
				activeSelf = value;
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			}
		}
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		/// <summary>
		/// Calls the method, public or not, on each component that has it, as Unity does.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach(Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				// A coroutine runs to its end at once; what it waits for is done before it goes on.
				if(method != null && method.Invoke(component, null) is IEnumerator routine) {
					while(routine.MoveNext()) { (routine.Current as AsyncOperation)?.done(); }
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.components.OfType<T>().FirstOrDefault(); }
	}
	public class Behaviour : Component {
		public bool enabled = true;
	}
	public class MonoBehaviour : Behaviour {}
	public class Transform {
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}
	public struct Quaternion {}
	public struct Color32 {}
	public static class Mathf {
		public static float Clamp (float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
	}
	public static class Input {
		public static Vector3 acceleration;
	}
	public static class Time {
		/// <summary>
		/// Setting this changes nothing in this stub, while in Unity it scales game time.
		/// </summary>
		public static float timeScale = 1f;
	}
	public static class Screen {
		/// <summary>
		/// Setting this has no effect in this stub, while Unity uses it to keep the screen awake.
		/// </summary>
		public static int sleepTimeout;
	}
	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public class AsyncOperation {
		internal Action done;
	}
	public enum UserAuthorization { WebCam }
	public static class Application {
		/* The user's answer to the camera permission request */
		public static bool userAllowsWebCam = true;
		private static bool webCamAuthorized;
		// The user answers after the request returns, when the operation is waited for.
		public static AsyncOperation RequestUserAuthorization (UserAuthorization mode) {
			return new AsyncOperation { done = () => webCamAuthorized = userAllowsWebCam };
		}
		public static bool HasUserAuthorization (UserAuthorization mode) { return webCamAuthorized; }
		public static void OpenURL (string url) { Console.WriteLine("open " + url); }
	}

	public class AudioClip : Object {
		public float length;
	}
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f, volume = 1f;
		public bool isPlaying { get; private set; }
		public void PlayOneShot (AudioClip clip) { Console.WriteLine("sound " + clip.name); }
		public void PlayDelayed (float delay) {
			isPlaying = true;
			Console.WriteLine((loop ? "loop " : "play ") + clip.name + " after " + delay + "s");
		}
		public void Stop () {
			if(isPlaying) { Console.WriteLine(clip.name + " stopped"); }
			isPlaying = false;
		}
	}

	public class Sprite : Object {}
	public class Texture : Object {}
	public class Material : Object {
		public Texture mainTexture;
	}
	public struct WebCamDevice {
		public string name;
	}
	public class WebCamTexture : Texture {
		public static WebCamDevice[] devices = { new WebCamDevice { name = "Camera" } };
		public string deviceName;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// This stub ignores the requested size and frame rate, while Unity passes them on as a
		/// request for the camera mode.
		/// </summary>
		public WebCamTexture (string deviceName, int requestedWidth, int requestedHeight, int requestedFPS) { this.deviceName = deviceName; }
		public void Play () {
			isPlaying = true;
			Console.WriteLine("camera " + deviceName + " started");
		}
		public void Stop () {
			isPlaying = false;
			Console.WriteLine("camera " + deviceName + " stopped");
		}
	}
}
