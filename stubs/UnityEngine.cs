// Stand-in for the Unity engine: a plain 2D host for the game's scripts, nothing parented or
// rendered, no asset files. Engine.Frame plays the engine's loop for a host program.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Casts its argument to GameObject, so a component throws here, whereas Unity keeps the
		/// component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target){ ((GameObject)target).kept = true; }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		public GameObject() : this("New Game Object"){}
		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			SetActive(activeSelf);
			return component;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		/// <summary>Behaviours wake once their object is active: at once, or when a scene activates it.</summary>
		public void SetActive(bool value){
			activeSelf = value;
			if(!value) return;
			foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => !b.awake).ToArray()){
				behaviour.awake = true;
				Engine.Call(behaviour, "Awake");
			}
		}
	}

	/// <summary>The engine's loop, for the host: the objects in play and a frame at a time.</summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();

		/// <summary>Advances Time, calls Start once on each behaviour not yet started, then Update on each.</summary>
		public static void Frame(float deltaTime){
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> behaviours = objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.awake).ToList();
			foreach(MonoBehaviour behaviour in behaviours.Where(b => !b.started)){
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach(MonoBehaviour behaviour in behaviours) Call(behaviour, "Update");
			Input.keyDown = KeyCode.None;
		}

		internal static void Call(MonoBehaviour behaviour, string method){
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		float angle;
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 up => new Vector3(-System.MathF.Sin(angle), System.MathF.Cos(angle), 0);
		/// <summary>
		/// Only z is used, so rotation is about the z axis alone; Unity rotates about all three.
		/// </summary>
		public void Rotate(float x, float y, float z){ angle += z / Mathf.Rad2Deg; }
		public Vector3 InverseTransformPoint(Vector3 point){
			Vector3 d = point - position, u = up;
			return new Vector3(d.x * u.y - d.y * u.x, d.x * u.x + d.y * u.y, d.z);
		}
	}

	public class Camera : Component {
		public float orthographicSize = 5f;
		public Vector3 ScreenToWorldPoint(Vector3 point){
			Vector3 center = transform.position;
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			return new Vector3(center.x + (2f * point.x / Screen.width - 1f) * halfWidth,
				center.y + (2f * point.y / Screen.height - 1f) * orthographicSize, center.z + point.z);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public Vector3 normalized => x == 0 && y == 0 && z == 0 ? this : this * (1f / Mathf.Sqrt(x * x + y * y + z * z));
		public override string ToString() => "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white => new Color { r = 1f, g = 1f, b = 1f, a = 1f };
		public static Color black => new Color { a = 1f };
	}

	public class Texture2D : Object {}

	public static class Mathf {
		public const float Rad2Deg = 57.29578f;
		public static int RoundToInt(float f) => (int)System.MathF.Round(f);
		public static float Abs(float f) => System.MathF.Abs(f);
		public static float Sqrt(float f) => System.MathF.Sqrt(f);
		public static float Atan2(float y, float x) => System.MathF.Atan2(y, x);
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class Screen {
		public static int width = 720, height = 1280;
	}

	public enum KeyCode { None, Escape }

	/// <summary>The host sets the pointer, and a key down for the next frame.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static KeyCode keyDown;
		public static bool GetKeyDown(KeyCode key) => keyDown == key;
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		public static bool quitRequested;
		/// <summary>
		/// Drops every object not kept and builds nothing for the named scene, unlike Unity, which
		/// loads that scene's objects.
		/// </summary>
		public static void LoadLevel(string name){
			loadedLevelName = name;
			Engine.objects.RemoveAll(go => !go.kept);
		}
		/// <summary>
		/// Only sets a flag; Unity closes the player.
		/// </summary>
		public static void Quit(){ quitRequested = true; }
	}

	/// <summary>Kept in a file in the working folder, so that values outlast the run.</summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values = !File.Exists(file) ? new Dictionary<string, int>()
			: File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value){
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public class AudioClip : Object {}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Only sets isPlaying, which then stays true; Unity plays the clip and clears isPlaying
		/// when a clip that does not loop ends.
		/// </summary>
		public void Play(){ isPlaying = true; }
	}

	/// <summary>Gives a blank asset named after its path.</summary>
	public static class Resources {
		/// <summary>
		/// Unity returns null when no asset is at the path.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() => new T { name = path };
	}
}
