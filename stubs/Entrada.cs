// Stand-in for the Unity engine: input, the immediate-mode GUI, the screen, time, scene loading and
// saved preferences, kept in memory for one run of the program.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		E,
		Alpha1,
		Alpha2,
		Alpha3,
		Alpha4,
		Alpha5
	}

	/// <summary>
	/// A key that the start presses is down in the next frame and up in the one after.
	/// </summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> abajo = new HashSet<KeyCode>(), arriba = new HashSet<KeyCode>();

		public static Vector3 mousePosition => new Vector3(Screen.width / 2, Screen.height / 2, 0);

		public static bool GetKeyDown(KeyCode key)
		{
			return abajo.Contains(key);
		}
		public static bool GetKeyUp(KeyCode key)
		{
			return arriba.Contains(key);
		}
		public static bool GetKeyUp(string name)
		{
			return GetKeyUp(Enum.Parse<KeyCode>(name, true));
		}
		public static void Presionar(KeyCode tecla)
		{
			abajo.Add(tecla);
		}
		internal static void Avanzar()
		{
			arriba.Clear();
			arriba.UnionWith(abajo);
			abajo.Clear();
		}
	}

	/// <summary>
	/// Draws nothing: dibujado holds what OnGUI drew in the last frame, a button as [text].
	/// </summary>
	public static class GUI
	{
		public static readonly List<string> dibujado = new List<string>();
		internal static string clic;

		/// <summary>
		/// The button with this text answers true in the next frame.
		/// </summary>
		public static void Clic(string texto)
		{
			clic = texto;
		}
		public static void Label(Rect position, string text)
		{
			dibujado.Add(text);
		}
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Label(position, text);
		}
		public static bool Button(Rect position, string text)
		{
			dibujado.Add("[" + text + "]");
			if (text != clic)
			{
				return false;
			}
			clic = null;
			return true;
		}
	}

	public class GUIStyle
	{
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
		public static bool lockCursor;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Motor.nivelPendiente = index;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return valores.TryGetValue(key, out object valor) && valor is int entero ? entero : 0;
		}
		public static string GetString(string key)
		{
			return valores.TryGetValue(key, out object valor) && valor is string texto ? texto : "";
		}
		public static void SetInt(string key, int value)
		{
			valores[key] = value;
		}
		public static void SetString(string key, string value)
		{
			valores[key] = value;
		}
	}
}
