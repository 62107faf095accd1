// A plain stand-in for the Unity engine, the game's host.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 forward => new(0f, 0f, 1f);

	public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);

	public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);

	public static Vector3 operator +(Vector3 a, Vector3 b) => N.Vector3.Add(a, b);

	public static Vector3 operator -(Vector3 a, Vector3 b) => N.Vector3.Subtract(a, b);

	public static Vector3 operator *(Vector3 a, float d) => N.Vector3.Multiply(a, d);

	public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public record struct Quaternion(N.Quaternion q)
{
	const float Deg = MathF.PI / 180f;

	/// <summary>
	/// The z angle is always 0 here, while Unity's eulerAngles also reports roll.
	/// </summary>
	public Vector3 eulerAngles => new(Angle(MathF.Asin(2f * (q.W * q.X - q.Y * q.Z))), Angle(MathF.Atan2(2f * (q.W * q.Y + q.X * q.Z), 1f - 2f * (q.X * q.X + q.Y * q.Y))), 0f);

	static float Angle(float radians) => (radians / Deg % 360f + 360f) % 360f;

	public static Quaternion Euler(float x, float y, float z) => new(N.Quaternion.CreateFromYawPitchRoll(y * Deg, x * Deg, z * Deg));

	public static Quaternion LookRotation(Vector3 forward) => new(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.x, forward.z), -MathF.Asin(N.Vector3.Normalize(forward).Y), 0f));

	public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, t));

	public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation.q);
}

public static class Mathf
{
	public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

	public static int RoundToInt(float f) => (int)MathF.Round(f);
}

public static class Time
{
	public static float deltaTime, timeScale = 1f, fixedDeltaTime = 0.02f;
}

public static class Input
{
	public static Dictionary<string, float> axes = new();

	public static bool leftButtonDown;

	public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);

	/// <summary>
	/// The button number is ignored, so any button reads the one click flag, unlike Unity.
	/// </summary>
	public static bool GetMouseButtonDown(int button) => leftButtonDown;
}

public enum CursorLockMode
{
	None,
	Locked
}

public static class Cursor
{
	public static CursorLockMode lockState;
}

public static class PlayerPrefs
{
	static string path = Path.GetTempPath() + "PlayerPrefs.";

	public static int GetInt(string key) => File.Exists(path + key) ? int.Parse(File.ReadAllText(path + key)) : 0;

	public static void SetInt(string key, int value) => File.WriteAllText(path + key, value.ToString());
}

public class Object
{
	internal static float clock;

	public string name;

	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		// The copy is always active and has no children, whereas Unity's clone keeps the
		// original's active state and its child objects.
		var copy = new GameObject(original.name) { tag = original.tag };
		copy.transform.localPosition = position;
		copy.transform.localRotation = rotation;
		original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
		return copy;
	}

	public static void Destroy(GameObject obj, float t = 0f) => obj.dies = Math.Min(obj.dies, clock + t);

	public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

	internal static List<T> Live<T>() => GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();
}

public class GameObject : Object
{
	public static List<GameObject> all = new();

	internal List<Component> components = new();

	internal float dies = float.MaxValue;

	internal bool kept;

	public string tag = "Untagged";

	public bool activeSelf = true;

	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		transform = new Transform { gameObject = this };
		all.Add(this);
	}

	public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);

	public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

	public static GameObject[] FindGameObjectsWithTag(string tag) => all.FindAll(g => g.activeSelf && g.tag == tag).ToArray();

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	/// <summary>
	/// Awake runs at once, even on an inactive object; Unity waits until the object is activated.
	/// </summary>
	public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

	internal Component Add(Component c)
	{
		c.gameObject = this;
		components.Add(c);
		(c as MonoBehaviour)?.Call("Awake");
		return c;
	}

	public void SetActive(bool value) => activeSelf = value;

	public void SendMessage(string methodName)
	{
		if (!Call(methodName))
		{
			Console.WriteLine($"SendMessage {methodName} has no receiver!");
		}
	}

	internal bool Call(string method, object arg = null) => components.OfType<MonoBehaviour>().Count(s => s.Call(method, arg)) > 0;
}

public class Component : Object
{
	public GameObject gameObject;

	public Transform transform => gameObject.transform;

	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	internal bool started;

	internal bool Call(string method, object arg = null)
	{
		var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
		return m != null;
	}
}

public class Transform : Component
{
	public Transform parent;

	public Vector3 localPosition;

	public Quaternion localRotation = new(N.Quaternion.Identity);

	public Vector3 position => parent == null ? localPosition : parent.position + parent.rotation * localPosition;

	public Quaternion rotation
	{
		get => parent == null ? localRotation : new(parent.rotation.q * localRotation.q);
		set => localRotation = parent == null ? value : new(N.Quaternion.Inverse(parent.rotation.q) * value.q);
	}

	public Vector3 forward => rotation * Vector3.forward;

	public void Translate(Vector3 translation) => localPosition += localRotation * translation;

	public void Translate(float x, float y, float z) => Translate(new(x, y, z));
}

public class Collider : Component
{
	public bool enabled = true, isTrigger;
}

public class CapsuleCollider : Collider;

public record Collision(GameObject gameObject);

public record struct RaycastHit(Collider collider);

public class Rigidbody : Component
{
	public Vector3 velocity;

	public void Sleep() => velocity = default;

	// Bodies don't turn here.
	public void ResetInertiaTensor()
	{
	}
}

public class Animator : Component
{
	public string state;

	public void Play(string stateName, int layer, float normalizedTime) => state = stateName;
}

public class AudioClip : Object;

public class AudioSource : Component
{
	public float pitch = 1f;

	/// <summary>
	/// PlayOneShot prints a line to the console instead of playing sound.
	/// </summary>
	public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{gameObject.name} plays {clip.name} at pitch {pitch}");
}

public static class Physics
{
	// Every collider is a sphere.
	const float Radius = 0.5f;

	static HashSet<(Collider, Collider)> touching = new();

	static List<Collider> colliders => Object.Live<Collider>().FindAll(c => c.enabled);

	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
	{
		hitInfo = new(colliders.Where(c => Entry(c, origin, direction) > 0f).MinBy(c => Entry(c, origin, direction)));
		return hitInfo.collider != null;
	}

	// NaN for a miss, below 0 from inside.
	static float Entry(Collider c, Vector3 origin, N.Vector3 direction)
	{
		N.Vector3 to = c.transform.position - origin, d = N.Vector3.Normalize(direction);
		return N.Vector3.Dot(to, d) - MathF.Sqrt(Radius * Radius - (to - N.Vector3.Dot(to, d) * d).LengthSquared());
	}

	internal static void Step()
	{
		// Bodies move only by their velocity, with no gravity and no push-back on contact, unlike
		// a Unity Rigidbody.
		Object.Live<Rigidbody>().ForEach(body => body.transform.localPosition += body.velocity * Time.deltaTime);
		var was = touching;
		var all = colliders;
		touching = all.SelectMany(a => all.Where(b => a.gameObject != b.gameObject && N.Vector3.Distance(a.transform.position, b.transform.position) < 2f * Radius), (a, b) => (a, b)).ToHashSet();
		foreach (var (a, b) in touching.Except(was))
		{
			// OnTriggerEnter gets a Collision here, where Unity passes the other Collider.
			a.gameObject.Call(a.isTrigger || b.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter", new Collision(b.gameObject));
		}
	}
}
