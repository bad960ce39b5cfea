// A stand-in for the Unity engine.
global using Vector3 = System.Numerics.Vector3;
global using Rect = System.Drawing.RectangleF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static UnityEngine.Engine;

namespace UnityEngine;

public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Vector3 point; }
public enum ForceMode { Impulse }
public enum Quaternion { identity }
public class GUIStyle { }
public class Texture { public int width, height; }
public class Texture2D : Texture { }
public class TextMesh : Component { public string text; }
public static class Time { public static float deltaTime, time; }
/// <summary>
/// Fixed at 800 by 600 here; Unity reports the actual window size.
/// </summary>
public static class Screen { public const int width = 800, height = 600; }
public static class AudioListener { public static bool pause; }
public static class Application { public static Action<int> LoadLevel; }

public static class Input {
	public static Vector3 mousePosition;
	public static bool leftButtonDown;
	/// <summary>
	/// The button argument is ignored, so any button reads as the left one, unlike Unity.
	/// </summary>
	public static bool GetMouseButtonDown (int button) => leftButtonDown;
}

public static class Random {
	/// <summary>
	/// Seeded with 1, so every run repeats the same numbers, whereas Unity's sequence varies
	/// between runs.
	/// </summary>
	static System.Random random = new (1);
	public static int Range (int min, int max) => random.Next (min, max);
	public static float Range (float min, float max) => min + random.NextSingle () * (max - min);
	/// <summary>
	/// Each coordinate lies in [-0.5, 0.5], a cube rather than Unity's unit-radius sphere.
	/// </summary>
	public static Vector3 insideUnitSphere => new Vector3 (Range (-1f, 1f), Range (-1f, 1f), Range (-1f, 1f)) / 2;
}

public static class GUI {
	public static bool Button (Rect position, Texture image, GUIStyle style) => Input.leftButtonDown && position.Contains (Input.mousePosition.X, Screen.height - Input.mousePosition.Y);
}

public class Object {
	public static implicit operator bool (Object exists) => exists != null;
	public static void Destroy (GameObject obj, float t = 0) => After (t, () => scene.RemoveAll (gameObject => gameObject == obj || gameObject.transform.parent == obj.transform));
	public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) =>
		new (original.components.Skip (1).Select (component => (Component) component.MemberwiseClone ())) { transform = { position = position } };
}

public class GameObject : Object {
	public List<Component> components;
	public Transform transform => (Transform) components[0];
	public GameObject (params IEnumerable<Component> add) {
		components = add.Prepend (new Transform ()).ToList ();
		components.ForEach (component => component.gameObject = this);
		scene.Add (this);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => gameObject.components.OfType<Rigidbody> ().FirstOrDefault ();
	public void Message (string name, params object[] arguments) => GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, arguments);
}
public class Transform : Component { public Vector3 position; public Transform parent; }
public class Collider : Component { public float radius = 0.5f; public Collider[] meeting = { }; }

public class Rigidbody : Component {
	public Vector3 velocity;
	public void AddExplosionForce (float force, Vector3 position, float radius, float upwardsModifier, ForceMode mode) => velocity += force * Vector3.Normalize (transform.position - position + Vector3.UnitY * upwardsModifier);
}

public class Camera : Component {
	public static Camera main;
	public Ray ScreenPointToRay (Vector3 position) => new Ray { origin = transform.position + (position - new Vector3 (Screen.width, Screen.height, 0) / 2) / 100 };
}

public static class Physics {
	/// <summary>
	/// The distance is ignored and only colliders touching the ray origin count, unlike Unity,
	/// which casts along the ray.
	/// </summary>
	public static bool Raycast (Ray ray, out RaycastHit hit, float distance) => OverlapSphere (hit.point = ray.origin, 0).Length > 0;
	public static Collider[] OverlapSphere (Vector3 position, float radius) => All<Collider> ().Where (collider => Vector3.Distance (collider.transform.position, position) <= radius + collider.radius).ToArray ();
}

public class MonoBehaviour : Component {
	public void Invoke (string methodName, float time) => After (time, () => { if (scene.Contains (gameObject)) Message (methodName); });
	public void StartCoroutine (System.Collections.IEnumerator routine) {
		if (routine.MoveNext ()) After (Time.deltaTime, () => StartCoroutine (routine));
	}
}

public static class Engine {
	public static List<GameObject> scene = new ();
	static List<(float due, Action action)> timers = new ();
	static HashSet<MonoBehaviour> started = new ();
	public static IEnumerable<T> All<T> () => scene.SelectMany (gameObject => gameObject.components.OfType<T> ());
	public static void After (float time, Action action) => timers.Add ((Time.time + time, action));
	public static void Step (float deltaTime) {
		Time.time += Time.deltaTime = deltaTime;
		var scripts = All<MonoBehaviour> ().ToList ();
		foreach (var body in All<Rigidbody> ()) body.transform.position += (body.velocity -= 9.8f * deltaTime * Vector3.UnitY) * deltaTime;
		foreach (var collider in All<Collider> ()) {
			var meeting = Physics.OverlapSphere (collider.transform.position, collider.radius);
			foreach (var other in meeting.Except (collider.meeting.Append (collider))) collider.gameObject.components.ForEach (component => component.Message ("OnTriggerEnter", other));
			collider.meeting = meeting;
		}
		foreach (var script in scripts) {
			if (started.Add (script)) script.Message ("Start");
			script.Message ("Update");
		}
		foreach (var timer in timers.ToList ()) if (timer.due <= Time.time) { timers.Remove (timer); timer.action (); }
		foreach (var script in scripts) script.Message ("OnGUI");
		Input.leftButtonDown = false;
	}
}
