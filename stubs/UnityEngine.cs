// Stand-in for the parts of the Unity engine that the scripts call, not the engine itself. Whoever plays
// the engine (the example, the tests) makes the objects, sets Time and Input, and sends the messages.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {

		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		public readonly Transform transform = new Transform();
		public bool activeSelf = true;

		public T AddComponent<T> () where T : MonoBehaviour, new() {
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : MonoBehaviour {
			foreach (var component in components) {
				if (component is T found)
					return found;
			}
			return null;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		// Calls the method of that name, public or private, on every component that has one,
		// handing it the value where the method takes one.
		public void SendMessage (string methodName, object value = null) {
			foreach (var component in components) {
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class MonoBehaviour {

		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : MonoBehaviour {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform {

		public Vector3 localEulerAngles;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one {
			get { return new Vector3(1f, 1f, 1f); }
		}

		public static Vector3 operator * (Vector3 v, float f) {
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {

		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Abs (float f) {
			return f < 0f ? -f : f;
		}

		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Clamp(t, 0f, 1f);
		}

		// Eases t (clamped to 0..1) as 3t² - 2t³ from "from" to "to".
		public static float SmoothStep (float from, float to, float t) {
			t = Clamp(t, 0f, 1f);
			return Lerp(from, to, t * t * (3f - 2f * t));
		}
	}

	public static class Time {

		public static float deltaTime; // the current frame's step
		public static float fixedDeltaTime = 0.02f; // the physics step
	}

	public static class Input {

		public static Vector3 acceleration; // the device's last accelerometer reading
	}
}
