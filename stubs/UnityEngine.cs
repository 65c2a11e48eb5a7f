// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here: only the members
// that the game's scripts, the other stand-ins and the player call. There is no renderer and no
// frame loop; what nothing can show here (a URL opened, a sound played, a camera switched) is
// printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Nothing here holds native memory, so there is nothing to free: the collector takes the object.
		/// </summary>
		public static void Destroy (Object obj)
		{
		}

		/// <summary>
		/// The loaded scene's GameObjects and their components; inactive ones too if asked.
		/// </summary>
		public static T[] FindObjectsOfType<T> (bool includeInactive) where T : Object
		{
			return GameObject.scene.Where (g => includeInactive || g.activeInHierarchy)
				.SelectMany (g => g.components.Cast<Object> ().Prepend (g)).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// The loaded scene's objects in the order they were made; Application.LoadLevel empties it.
		/// </summary>
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// As in Unity, only an object that is active with all its parents is found.
		/// </summary>
		public static GameObject Find (string name)
		{
			return scene.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each script of this object, and reports
		/// a missing receiver. An exception thrown by the method goes on to the caller.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ()) {
				received |= script.Call (methodName, value);
			}
			if (!received) {
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public virtual bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// No frame loop here: the routine runs to its end at once.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			while (routine.MoveNext ()) {
			}
		}

		/// <summary>
		/// No frame loop here: the method is called at once, whatever the delay.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			Call (methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Calls the named method, public or not, with value if it takes an argument; false if this
		/// script has no such method.
		/// </summary>
		internal bool Call (string methodName, object value = null)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return false;
			}
			object[] args = method.GetParameters ().Length == 0 ? null : new[] { value };
			method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1f, 1f, 1f);
		public Transform parent { get; private set; }

		public void SetParent (Transform parent)
		{
			this.parent = parent;
			parent.children.Add (this);
		}

		public Transform FindChild (string name)
		{
			return children.FirstOrDefault (c => c.gameObject.name == name);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	public struct Color
	{
		public static Color black
		{
			get { return new Color (); }
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
	}

	public class AudioSource : Behaviour
	{
		bool playing;

		public void Play ()
		{
			playing = true;
			Console.WriteLine ("sound: " + gameObject.name + " plays");
		}

		public void Stop ()
		{
			if (playing) {
				playing = false;
				Console.WriteLine ("sound: " + gameObject.name + " stops");
			}
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Nothing is drawn here, so a change is printed instead.
		/// </summary>
		public override bool enabled
		{
			get { return base.enabled; }
			set {
				if (base.enabled != value) {
					Console.WriteLine ("camera: " + gameObject.name + (value ? " on" : " off"));
				}
				base.enabled = value;
			}
		}
	}

	/// <summary>
	/// Kept in a file under Application.persistentDataPath, read at every call, so values survive a restart.
	/// </summary>
	public static class PlayerPrefs
	{
		static string FilePath
		{
			get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, string> Load ()
		{
			if (!File.Exists (FilePath)) {
				return new Dictionary<string, string> ();
			}
			return File.ReadAllLines (FilePath).Select (line => line.Split ('\t')).ToDictionary (pair => pair [0], pair => pair [1]);
		}

		public static bool HasKey (string key)
		{
			return Load ().ContainsKey (key);
		}

		public static string GetString (string key)
		{
			string value;
			return Load ().TryGetValue (key, out value) ? value : string.Empty;
		}

		public static int GetInt (string key)
		{
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}

		public static void SetString (string key, string value)
		{
			Dictionary<string, string> values = Load ();
			values [key] = value;
			File.WriteAllLines (FilePath, values.Select (pair => pair.Key + "\t" + pair.Value));
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString (CultureInfo.InvariantCulture));
		}
	}

	public static class Application
	{
		/// <summary>
		/// The build's levels, in index order, as the player registers them: a name and what builds
		/// that scene's objects.
		/// </summary>
		public static readonly OrderedDictionary<string, Action> levels = new OrderedDictionary<string, Action> ();
		static string dataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".config", "unity3d", "DressUp");
		static NetworkReachability? reachability;

		public static string persistentDataPath
		{
			get {
				Directory.CreateDirectory (dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		/// <summary>
		/// Answers from the machine's network interfaces, unless it has been set.
		/// </summary>
		public static NetworkReachability internetReachability
		{
			get {
				if (reachability.HasValue) {
					return reachability.Value;
				}
				return NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			}
			set { reachability = value; }
		}

		public static RuntimePlatform platform
		{
			get {
				if (OperatingSystem.IsWindows ()) {
					return RuntimePlatform.WindowsPlayer;
				}
				return OperatingSystem.IsMacOS () ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
			}
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("url: " + url);
		}

		public static void LoadLevel (int index)
		{
			LoadLevel (levels.GetAt (index).Key);
		}

		/// <summary>
		/// Calls OnDestroy on the current scene's scripts and unloads its objects, builds the named
		/// level, then calls Awake and then Start on its scripts.
		/// </summary>
		public static void LoadLevel (string name)
		{
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour> (true)) {
				script.Call ("OnDestroy");
			}
			GameObject.scene.Clear ();
			levels [name] ();
			MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour> (true);
			foreach (MonoBehaviour script in scripts) {
				script.Call ("Awake");
			}
			foreach (MonoBehaviour script in scripts) {
				script.Call ("Start");
			}
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		WindowsPlayer,
		LinuxPlayer
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine ("log: " + message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("error: " + message);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1080;
		public static int height { get; private set; } = 1920;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class Texture2D : Object
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		/// <summary>
		/// Nothing is rendered here, so the screen is black, as a new texture already is.
		/// </summary>
		public void ReadPixels (Rect source, int destX, int destY, bool recalculateMipMaps = true)
		{
		}

		/// <summary>
		/// There is no graphics card to upload the pixels to.
		/// </summary>
		public void Apply ()
		{
		}

		public byte[] EncodeToPNG ()
		{
			MemoryStream png = new MemoryStream ();
			new ImageWriter ().WritePng (pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray ();
		}
	}

	public enum TextureFormat
	{
		RGB24
	}

	public class WaitForEndOfFrame
	{
	}

	public class WWW
	{
		/// <summary>
		/// There is no network here: the form is not posted, and error says so.
		/// </summary>
		public WWW (string url, WWWForm form)
		{
			error = "no network: " + url + " was not posted";
		}

		public string error { get; private set; }

		public static string EscapeURL (string s)
		{
			return WebUtility.UrlEncode (s);
		}
	}

	public class WWWForm
	{
		/// <summary>
		/// Each field as "name=value", a binary one as its file name and size.
		/// </summary>
		internal readonly List<string> fields = new List<string> ();

		public void AddField (string fieldName, string value)
		{
			fields.Add (fieldName + "=" + value);
		}

		public void AddBinaryData (string fieldName, byte[] contents, string fileName, string mimeType = null)
		{
			fields.Add (fieldName + "=" + fileName + " (" + contents.Length + " bytes)");
		}
	}
}
