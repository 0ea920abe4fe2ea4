// Stand-in for the Unity engine's static services (not rebuilt): input set by the host, a fixed
// frame time, a 640x960 portrait screen, the log on standard error, level loading and placeholder
// resources.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum ScreenOrientation { Portrait }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !before.Contains(key); }
	}

	public static class Time
	{
		public static float deltaTime = 1f / 30, time;
	}

	public static class Screen
	{
		public const int width = 640, height = 960;
		public static ScreenOrientation orientation;
		public static bool fullScreen = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application
	{
		/// <summary>The application's identifier, a setting of the build, not the product's name.</summary>
		public static string identifier = "com.example.cottoncandy";

		/// <summary>Every object goes at the end of this frame and the host lays out the level.</summary>
		public static void LoadLevel(int index) { Engine.nextLevel = index; }
		public static void Quit() { Engine.quit = true; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Resources
	{
		/// <summary>A blank placeholder named by its path: the game's art is not here.</summary>
		public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
