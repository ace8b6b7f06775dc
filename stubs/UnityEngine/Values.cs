// A plain stand-in for the Unity engine (which no registry serves and which cannot run here):
// the values and static classes that the scripts call, and nothing more.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right = new Vector3(1, 0, 0);
		public static Vector3 left = new Vector3(-1, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity = new Quaternion();
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color white = new Color(1, 1, 1);
		public static Color red = new Color(1, 0, 0);
		public static Color blue = new Color(0, 0, 1);
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>
		/// Only records the text for the host to print; position and style are ignored, unlike
		/// Unity, which draws it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.drawn.Add(text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Host.drawn.Add(image.name);
		}
	}

	public enum KeyCode
	{
		Space,
		A,
		UpArrow,
		RightArrow,
		RightAlt,
		LeftAlt,
		LeftShift
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Host.keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key) && !Host.lastKeys.Contains(key);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 seconds for every frame, while Unity measures each frame's real duration.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 1600;
		public static int height = 900;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.Error.WriteLine(message);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static int levelToLoad = -1;

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void Quit()
		{
			Host.quit = true;
		}
	}
}
