// Stand-in for the Unity engine's values and services: only the members that src/ and the start
// call. Sound, animation and the store are printed, not played or opened.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		
		public Vector3 (float x, float y, float z) {
			this.x=x;
			this.y=y;
			this.z=z;
		}
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d=a-b;
			return (float)Math.Sqrt(d.x*d.x+d.y*d.y+d.z*d.z);
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x+b.x, a.y+b.y, a.z+b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x-b.x, a.y-b.y, a.z-b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x*d, a.y*d, a.z*d); }
	}
	
	/// <summary>
	/// The game clock, moved on by MonoBehaviour.Frame.
	/// </summary>
	public static class Time {
		public static float time;
		public static float deltaTime { get { return 0.02f; } }
	}
	
	public class Animation : Component {
		string clip;
		
		public void Play (string animation) {
			clip=animation;
			Console.WriteLine("animation: "+name+" plays "+animation);
		}
		public void CrossFade (string animation) {
			if(animation!=clip)
			{
				Play(animation);
			}
		}
	}
	
	/// <summary>
	/// A blank placeholder for the sound's art, with only its name.
	/// </summary>
	public class AudioClip : Object {
	}
	
	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("sound: "+clip.name+" at volume "+AudioListener.volume);
		}
	}
	
	public static class AudioListener {
		public static float volume=1;
	}
	
	/// <summary>
	/// Kept in the plain key=value text file PlayerPrefs.txt in the folder the program runs in.
	/// </summary>
	public static class PlayerPrefs {
		const string path="PlayerPrefs.txt";
		
		public static string GetString (string key, string defaultValue) {
			string value;
			return Load().TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void SetString (string key, string value) {
			Dictionary<string, string> prefs=Load();
			prefs[key]=value;
			File.WriteAllLines(path, prefs.Select(p => p.Key+"="+p.Value));
		}
		public static void SetInt (string key, int value) {
			SetString(key, value.ToString());
		}
		static Dictionary<string, string> Load () {
			Dictionary<string, string> prefs=new Dictionary<string, string>();
			if(File.Exists(path))
			{
				foreach(string line in File.ReadAllLines(path))
				{
					int equals=line.IndexOf('=');
					if(equals>0)
					{
						prefs[line.Substring(0, equals)]=line.Substring(equals+1);
					}
				}
			}
			return prefs;
		}
	}
	
	public static class Application {
		/// <summary>
		/// The menu stops playing on Quit or on a level load: the game's scenes are not part of
		/// this project.
		/// </summary>
		public static bool isPlaying=true;
		public static int loadedLevel { get { return 0; } }
		
		public static void OpenURL (string url) {
			Console.WriteLine("open URL: "+url);
		}
		public static void Quit () {
			Console.WriteLine("quit");
			isPlaying=false;
		}
		public static void LoadLevel (int index) {
			Console.WriteLine("load level: "+index);
			isPlaying=false;
		}
	}
}
