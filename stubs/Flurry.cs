// Stand-in for the Flurry analytics plug-in (an outside service not on these machines): events are
// kept and printed, nothing is sent.
using System.Collections.Generic;
using UnityEngine;

namespace Analytics
{
	/// <summary>
	/// One instance, made on first use on an object kept across scenes.
	/// </summary>
	public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>, new()
	{
		static T current;

		public static T Instance
		{
			get
			{
				if (!current)
				{
					GameObject go = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(go);
					current = go.AddComponent<T>();
				}
				return current;
			}
		}
	}

	public class Flurry : MonoSingleton<Flurry>
	{
		public readonly List<string> events = new List<string>();

		public void LogEvent(string eventName)
		{
			events.Add(eventName);
			Debug.Log("Flurry.LogEvent " + eventName);
		}
	}
}
