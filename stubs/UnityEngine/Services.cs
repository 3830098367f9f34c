// Stand-in for the Unity engine's services and plain components: Time, Random, Debug, PlayerPrefs
// (kept in a file beside the program), Resources (files under Resources/ beside the program),
// Application, Screen, Input, Camera (orthographic, looking along +z), AudioSource and AudioClip
// (no sound device: a one-shot is printed), Sprite, the 2D trigger colliders, BoxCollider with
// Physics.Raycast, and the legacy ParticleEmitter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Engine.time;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		/// <summary>Draws in the editor's scene view only; there is none here.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class PlayerPrefs
	{
		static string File => Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, string> Read() => System.IO.File.Exists(File)
			? System.IO.File.ReadAllLines(File).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key) => Read().TryGetValue(key, out string value) ? int.Parse(value) : 0;

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value.ToString();
			System.IO.File.WriteAllLines(File, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>The asset at Resources/path (any extension) beside the program, the same object each time; else null.</summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			if (!loaded.TryGetValue(path, out Object asset))
			{
				string folder = Path.GetDirectoryName(Path.Combine(AppContext.BaseDirectory, "Resources", path));
				if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0) return null;
				loaded[path] = asset = new T { name = Path.GetFileName(path) };
			}
			return asset as T;
		}
	}

	public static class Application
	{
		/// <summary>The scenes in the build, by build index.</summary>
		internal static readonly string[] buildScenes = { "SplashScene", "CharacterSelection", "LevelSelection" };

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = buildScenes[0];

		public static void LoadLevel(string name) => Engine.levelToLoad = name;
		public static void LoadLevel(int index) => Engine.levelToLoad = index;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public static class Screen
	{
		public static int width { get; set; } = 720;
		public static int height { get; set; } = 1280;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
	}

	public class Camera : Behaviour
	{
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public float orthographicSize { get; set; } = 5;

		public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

		float PixelWidth => rect.width * Screen.width;
		float PixelHeight => rect.height * Screen.height;
		float HalfWidth => orthographicSize * PixelWidth / PixelHeight;

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 eye = transform.position;
			return new Vector3(
				eye.x + ((p.x - rect.x * Screen.width) / PixelWidth * 2 - 1) * HalfWidth,
				eye.y + ((p.y - rect.y * Screen.height) / PixelHeight * 2 - 1) * orthographicSize,
				eye.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 eye = transform.position;
			return new Vector3(
				rect.x * Screen.width + ((p.x - eye.x) / HalfWidth + 1) / 2 * PixelWidth,
				rect.y * Screen.height + ((p.y - eye.y) / orthographicSize + 1) / 2 * PixelHeight,
				p.z - eye.z);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound " + clip?.name);
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Sprite : Object { }

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>An axis-aligned box of the given size around the object's position plus center.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest enabled BoxCollider of an active object along the ray.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()).Where(b => b.enabled))
			{
				Vector3 c = box.transform.position + box.center;
				float enter = 0, exit = maxDistance;
				bool hit = Slab(origin.x, direction.x, c.x, box.size.x, ref enter, ref exit)
					&& Slab(origin.y, direction.y, c.y, box.size.y, ref enter, ref exit)
					&& Slab(origin.z, direction.z, c.z, box.size.z, ref enter, ref exit);
				if (hit && enter < nearest)
				{
					nearest = enter;
					hitInfo.point = origin + direction * enter;
				}
			}
			return nearest != float.MaxValue;
		}

		static bool Slab(float origin, float dir, float centre, float size, ref float enter, ref float exit)
		{
			float low = centre - size / 2, high = centre + size / 2;
			if (dir == 0) return origin >= low && origin <= high;
			float a = (low - origin) / dir, b = (high - origin) / dir;
			enter = Math.Max(enter, Math.Min(a, b));
			exit = Math.Min(exit, Math.Max(a, b));
			return enter <= exit;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}
}
