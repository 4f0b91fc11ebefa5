// Stand-in for the Unity engine, not the real UnityEngine: only the members the game's scripts call,
// behaving as Unity does where they depend on it, plus Frames, the host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		// Only prefabs from Resources are instantiated: the copy is built again from the same file.
		public static Object Instantiate(Object original)
		{
			// Any change made to the original after it was loaded is therefore not carried into
			// the copy, unlike Unity, which copies the object as it stands.
			GameObject copy = (GameObject)Resources.Load(((GameObject)original).resource);
			Frames.objects.Add(copy);
			copy.SetActive(true);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Takes effect at once and leaves child objects alive, unlike Unity, which destroys
			// the object and its children at the end of the current frame.
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				Frames.objects.Remove(gameObject);
				gameObject.components.ForEach(c => c.destroyed = true);
			}
			else
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
		}

		public static void Destroy(Object obj, float t)
		{
			Frames.later.Add(Tuple.Create(Time.time + t, new Action(() => Object.Destroy(obj))));
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			return a is null || a.destroyed ? b is null || b.destroyed : (object)a == b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Frames.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)this.AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			this.components.Add(component);
			component.Wake();
			return component;
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		// Activating an object runs Awake on the components that have not had it yet.
		public void SetActive(bool value)
		{
			this.activeSelf = value;
			this.components.ToList().ForEach(c => c.Wake());
		}

		public bool activeSelf = true;

		public Transform transform;

		internal List<Component> components = new List<Component>();

		internal string resource;
	}

	public class Component : Object
	{
		public Transform transform
		{
			get
			{
				return this.gameObject.transform;
			}
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}

		internal void Wake()
		{
			if (!this.awoken && this.gameObject.activeSelf)
			{
				this.awoken = true;
				this.Call("Awake");
			}
		}

		// Awake, Start, Update and coroutines are found by name, private ones too.
		internal object Call(string method)
		{
			MethodInfo found = this.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return this.destroyed || found == null ? null : found.Invoke(this, null);
		}

		public GameObject gameObject;

		private bool awoken;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// The routine runs at once up to its first yield; the frame loop resumes it.
		public void StartCoroutine(IEnumerator routine)
		{
			if (this.destroyed || !routine.MoveNext())
			{
				return;
			}
			// Any other yielded value, a nested routine included, resumes on the next frame,
			// unlike Unity, which waits for a yielded coroutine to finish.
			int frame = Frames.count;
			Func<bool> ready = () => Frames.count > frame;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			WWW www = routine.Current as WWW;
			if (wait != null)
			{
				ready = () => Time.time >= wait.until;
			}
			else if (www != null)
			{
				ready = () => www.isDone;
			}
			Frames.routines.Add(Tuple.Create(this, routine, ready));
		}

		public void StartCoroutine(string methodName)
		{
			this.StartCoroutine((IEnumerator)this.Call(methodName));
		}

		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position
		{
			get
			{
				// Offsets are summed with no parent rotation or scale, unlike Unity.
				return this.parent == null ? this.localPosition : this.parent.position + this.localPosition;
			}
		}

		public Vector3 localPosition;

		public Transform parent;
	}

	public struct Vector3
	{
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public float x;

		public float y;

		public float z;
	}

	public struct Vector2
	{
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float x;

		public float y;
	}

	public static class Time
	{
		public static float deltaTime;

		public static float time;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		public static int Range(int min, int max)
		{
			return System.Random.Shared.Next(min, max);
		}
	}

	/// <summary>
	/// The host's frame loop, outside Unity's API: Start, Update, coroutines and delayed destroys at a
	/// fixed 1/60 s step of game time.
	/// </summary>
	public static class Frames
	{
		public static void Run(float seconds)
		{
			for (int step = 0; step < Math.Round(seconds * 60f); step++)
			{
				Frames.count++;
				Time.deltaTime = 1f / 60f;
				Time.time += Time.deltaTime;
				// Only each object's own activeSelf counts, unlike Unity, which also skips objects
				// whose parent is inactive.
				List<MonoBehaviour> live = Frames.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
				foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
				live.ForEach(b => b.Call("Update"));
				List<Tuple<MonoBehaviour, IEnumerator, Func<bool>>> waiting = Frames.routines;
				Frames.routines = new List<Tuple<MonoBehaviour, IEnumerator, Func<bool>>>();
				foreach (Tuple<MonoBehaviour, IEnumerator, Func<bool>> routine in waiting)
				{
					if (routine.Item3())
					{
						routine.Item1.StartCoroutine(routine.Item2);
					}
					else
					{
						Frames.routines.Add(routine);
					}
				}
				foreach (Tuple<float, Action> due in Frames.later.Where(d => Time.time >= d.Item1).ToList())
				{
					Frames.later.Remove(due);
					due.Item2();
				}
			}
		}

		/// <summary>Destroys every live object and drops their routines, for tests.</summary>
		public static void Clear()
		{
			Frames.objects.ToList().ForEach(o => Object.Destroy(o));
			Frames.routines.Clear();
			Frames.later.Clear();
		}

		public static List<GameObject> objects = new List<GameObject>();

		internal static int count;

		internal static List<Tuple<MonoBehaviour, IEnumerator, Func<bool>>> routines = new List<Tuple<MonoBehaviour, IEnumerator, Func<bool>>>();

		internal static List<Tuple<float, Action>> later = new List<Tuple<float, Action>>();
	}

	public static class Application
	{
		/// <summary>
		/// A settable field under the current folder, unlike Unity's read-only platform path.
		/// </summary>
		public static string persistentDataPath = Path.GetFullPath("save");

		// A file of the save folder as a table of strings, empty while the file is missing.
		internal static Dictionary<string, string> ReadTable(string file)
		{
			string path = Path.Combine(Application.persistentDataPath, file);
			return File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
		}

		internal static void WriteTable(string file, Dictionary<string, string> table)
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(Path.Combine(Application.persistentDataPath, file), JsonSerializer.Serialize(table));
		}
	}

	public static class PlayerPrefs
	{
		public static string GetString(string key)
		{
			string value;
			return Application.ReadTable("PlayerPrefs.json").TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> table = Application.ReadTable("PlayerPrefs.json");
			table[key] = value;
			Application.WriteTable("PlayerPrefs.json", table);
		}
	}

	/// <summary>
	/// Reads Resources/&lt;path&gt;.prefab beside the program: one line a component, its type name and then
	/// field=value pairs; a Component-typed field names a component type on the same prefab.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!File.Exists(file))
			{
				return null;
			}
			GameObject prefab = new GameObject(Path.GetFileName(path));
			Frames.objects.Remove(prefab);
			prefab.SetActive(false);
			prefab.resource = path;
			foreach (string line in File.ReadAllLines(file).Where(l => l.Trim() != string.Empty))
			{
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				Component component = prefab.AddComponent(typeof(Object).Assembly.GetType(words[0]));
				foreach (string[] pair in words.Skip(1).Select(w => w.Split('=')))
				{
					FieldInfo field = component.GetType().GetField(pair[0]);
					field.SetValue(component, typeof(Component).IsAssignableFrom(field.FieldType) ? prefab.components.First(c => c.GetType().FullName == pair[1]) : Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
				}
			}
			return prefab;
		}

		public static T[] LoadAll<T>(string path)
		{
			return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path), "*.prefab").OrderBy(f => f).Select(f => ((GameObject)Resources.Load(path + "/" + Path.GetFileNameWithoutExtension(f))).GetComponent<T>()).Where(c => c != null).ToArray();
		}
	}

	public class Camera : Behaviour
	{
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			// Adds the given point to the camera's position with no projection from screen pixels,
			// unlike Unity.
			return base.transform.position + position;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			// Only sets the flag, which then stays set, unlike Unity, where isPlaying clears once
			// a non-looping clip ends.
			this.isPlaying = true;
		}

		public AudioClip clip;

		public float volume = 1f;

		public float pitch = 1f;

		public bool isPlaying;
	}

	public class AudioClip : Object
	{
	}

	public class TextMesh : Component
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text;
	}

	public class Font : Object
	{
		// Each glyph takes a 32 px cell; the texture is the smallest power-of-two square that holds them.
		public void RequestCharactersInTexture(string characters)
		{
			this.glyphs.UnionWith(characters);
			int side = 32;
			while ((side / 32) * (side / 32) < this.glyphs.Count)
			{
				side *= 2;
			}
			this.material.mainTexture.width = side;
			this.material.mainTexture.height = side;
		}

		public Material material = new Material();

		private HashSet<char> glyphs = new HashSet<char>();
	}

	public class Material : Object
	{
		public Texture mainTexture = new Texture();
	}

	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
			this.until = Time.time + seconds;
		}

		internal float until;
	}

	/// <summary>A real HTTP GET; text is empty when it failed.</summary>
	public class WWW
	{
		public WWW(string url)
		{
			this.download = new HttpClient().GetStringAsync(url);
		}

		public bool isDone
		{
			get
			{
				return this.download.IsCompleted;
			}
		}

		public string text
		{
			get
			{
				return this.download.IsCompletedSuccessfully ? this.download.Result : string.Empty;
			}
		}

		private Task<string> download;
	}
}
