// A plain stand-in for the Unity engine and the Android activity, with only the members called.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal static List<Component> live = new List<Component> ();

		public static Object[] FindObjectsOfType(Type type) {
			Component[] found = live.Where (type.IsInstanceOfType).ToArray ();
			Object[] objs = (Object[])Array.CreateInstance (type, found.Length);
			found.CopyTo (objs, 0);
			return objs;
		}
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		public Transform transform;

		public GameObject() => transform = AddComponent<Transform> ();
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			live.Add (component);
			return component;
		}

		public T GetComponent<T>() => GetComponents<T> ().FirstOrDefault ();
		public T[] GetComponents<T>() => live.Where (c => c.gameObject == this).OfType<T> ().ToArray ();

		public void SendMessage(string name) {
			foreach (Component c in GetComponents<Component> ()) {
				// Only public or private parameterless methods are called, and an object with no
				// such method is passed over silently in this stub, unlike Unity, which logs an
				// error when no receiver is found.
				c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (c, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T> ();
		public T[] GetComponents<T>() => gameObject.GetComponents<T> ();
	}

	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }
	public class Sprite : Object { }

	public class Transform : Component {
		public Vector3 eulerAngles;
		public void Rotate(float x, float y, float z) { eulerAngles.x += x; eulerAngles.y += y; eulerAngles.z += z; }
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs (f);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine (message);
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static bool mouseButtonDown, mouseButton;
		public static float mouseX, mouseY;
		public static KeyCode keyDown;

		public static bool GetMouseButtonDown(int button) => mouseButtonDown;
		public static bool GetMouseButton(int button) => mouseButton;
		public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : mouseY;
		public static bool GetKeyDown(KeyCode key) => key == keyDown;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		/// <summary>
		/// Values live only in memory for the process and are shared by every test in this stub,
		/// unlike Unity, which saves them between runs.
		/// </summary>
		public static int GetInt(string key) => ints.GetValueOrDefault (key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) { }
	}

	// The Android activity: a call to it is logged.
	public class AndroidJavaObject : IDisposable {
		public T GetStatic<T>(string fieldName) => (T)(object)this;
		public void CallStatic(string methodName, params object[] args) => Debug.Log ($"Activity: {methodName}({string.Join (", ", args)})");
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) { }
	}

}

namespace UnityEngine.UI {

	public class Image : MonoBehaviour {
		public Sprite sprite;
		public RectTransform rectTransform = new RectTransform ();
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}

}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static string loadedScene;

		public static void LoadScene(string sceneName) {
			// No scene content is loaded in this stub; the name is recorded and every component is
			// forgotten.
			Object.live.Clear ();
			loadedScene = sceneName;
			Debug.Log ("Scene loaded: " + sceneName);
		}
	}

}

namespace UnityEngine.EventSystems {

	// In a scene, calls TouchArea.Touching.
	public class EventTrigger : MonoBehaviour { }

}
