// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that src/ and the example call.
// The example, as the host, builds the scene and sends the messages that Unity sends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		internal void Send(string methodName, object value) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new object[] { value }, null);
			}
		}

		internal Component Clone(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.awoken = false;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Each MoveNext runs straight after the last, so nothing the routine yields is waited on,
		/// unlike Unity, which resumes the routine on later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {}
		}

		// A coroutine runs to its end when started, so none is left to stop.
		public void StopAllCoroutines() {}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		private Transform _parent;
		public Vector3 localPosition;

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) _parent.children.Remove(this); else GameObject.sceneRoots.Remove(gameObject);
				_parent = value;
				if (_parent != null) _parent.children.Add(this); else GameObject.sceneRoots.Add(gameObject);
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		/// <summary>
		/// Matches only a direct child's exact name, so a path such as "a/b" gives null here,
		/// unlike Unity's Transform.Find, which follows paths.
		/// </summary>
		public Transform Find(string childName) {
			return children.FirstOrDefault(child => child.gameObject.name == childName);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> sceneRoots = new List<GameObject>();
		private List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			sceneRoots.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// What Unity does when a scene loads: the old scene goes, the new one is built,
		// then what is active gets Awake and OnEnable, and Start.
		public static void LoadScene(Action build) {
			foreach (GameObject root in sceneRoots.ToArray()) if (root.activeSelf) root.Activate(false);
			sceneRoots.Clear();
			build();
			foreach (GameObject root in sceneRoots.ToArray()) if (root.activeSelf) root.Activate(true);
			BroadcastToScene("Start");
		}

		public static void BroadcastToScene(string methodName, object value = null) {
			foreach (GameObject root in sceneRoots.ToArray()) root.BroadcastMessage(methodName, value);
		}

		public static GameObject Find(string name) {
			string path = "/" + name.TrimStart('/');
			foreach (GameObject root in sceneRoots.ToArray()) {
				foreach (GameObject found in root.ActiveTree()) {
					if (name.Contains("/") ? found.Path() == path : found.name == name) return found;
				}
			}
			return null;
		}

		private IEnumerable<GameObject> ActiveTree() {
			if (!activeSelf) yield break;
			yield return this;
			foreach (Transform child in transform.children.ToArray()) {
				foreach (GameObject found in child.gameObject.ActiveTree()) yield return found;
			}
		}

		private string Path() {
			return (transform.parent == null ? "" : transform.parent.gameObject.Path()) + "/" + name;
		}

		public void SetActive(bool value) {
			if (activeSelf == value) return;
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (wasActive != activeInHierarchy) Activate(value);
		}

		internal void Activate(bool value) {
			foreach (Component component in components.ToArray()) {
				if (value && !component.awoken) {
					component.awoken = true;
					component.Send("Awake", null);
				}
				if (component.awoken) component.Send(value ? "OnEnable" : "OnDisable", null);
			}
			foreach (Transform child in transform.children.ToArray()) if (child.gameObject.activeSelf) child.gameObject.Activate(value);
		}

		internal GameObject Clone() {
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			foreach (Component component in components) copy.components.Add(component.Clone(copy));
			foreach (Transform child in transform.children) child.gameObject.Clone().transform.parent = copy.transform;
			return copy;
		}

		/// <summary>
		/// Sends no Awake or OnEnable and adds no component named by RequireComponent. Unity adds
		/// required components and, on an active object, sends Awake and OnEnable at once. Here
		/// those messages come only from LoadScene and SetActive.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Includes inactive children, unlike Unity's parameterless GetComponentsInChildren, which
		/// skips inactive objects.
		/// </summary>
		public T[] GetComponentsInChildren<T>() {
			return components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public T GetComponentInChildren<T>() {
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		/// <summary>
		/// A component without the method is passed over silently, unlike Unity, where by default a
		/// message that no component receives logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToArray()) component.Send(methodName, value);
		}

		public void BroadcastMessage(string methodName, object value = null) {
			foreach (GameObject found in ActiveTree().ToArray()) found.SendMessage(methodName, value);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;

		public Vector3(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type requiredComponent) {}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Time {
		private static Stopwatch watch = Stopwatch.StartNew();

		public static float realtimeSinceStartup {
			get { return (float)watch.Elapsed.TotalSeconds; }
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application {
		public static string persistentDataPath;
		public static string streamingAssetsPath;
		/// <summary>
		/// A settable field evaluated once at start-up, unlike Unity's read-only property, so tests
		/// can switch it.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class WWWForm {
		internal Dictionary<string, string> fields = new Dictionary<string, string>();

		public void AddField(string fieldName, string value) {
			fields[fieldName] = value;
		}
	}

	// Done at construction: a file path or file:// URL is read, http(s) is requested through HttpClient (which honours http_proxy).
	public class WWW {
		public bool isDone = true;
		public byte[] bytes = new byte[0];
		public string error;

		public WWW(string url, WWWForm form = null) {
			try {
				if (url.StartsWith("http")) {
					using (HttpClient client = new HttpClient()) {
						HttpResponseMessage response = form == null ? client.GetAsync(url).Result : client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
						response.EnsureSuccessStatusCode();
						bytes = response.Content.ReadAsByteArrayAsync().Result;
					}
				} else {
					bytes = File.ReadAllBytes(url.StartsWith("file://") ? url.Substring(7) : url);
				}
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}

		public string text {
			get { return Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture {
			get { return new Texture2D { bytes = bytes }; }
		}
	}

	// Kept in a file under the persistent data path, so a later start sees what an earlier one saved.
	public static class PlayerPrefs {
		private static string FilePath {
			get { return Application.persistentDataPath + "/PlayerPrefs.txt"; }
		}

		private static Dictionary<string, string> Read() {
			if (!File.Exists(FilePath)) return new Dictionary<string, string>();
			return File.ReadAllLines(FilePath).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1]);
		}

		public static int GetInt(string key, int defaultValue) {
			string value;
			return Read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value) {
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FilePath, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}

	// Art is not shipped: each asset is a blank placeholder of the asked type, named after its path.
	public static class Resources {
		public static Object Load(string path, Type systemTypeInstance) {
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	public class Font : Object {}

	public class Material : Object {}

	public class Texture : Object {}

	public class Texture2D : Texture {
		public byte[] bytes;
	}

	public enum FontStyle { Normal, Bold }

	public class AudioClip : Object {}

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("PlayOneShot " + clip.name);
		}
	}
}
