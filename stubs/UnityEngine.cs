// Stand-in for the Unity engine: only the members that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		// There are no scene loads here, so there is nothing to keep the object across.
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component>();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Awake runs even on an inactive object, unlike Unity, which waits until the object is
			// active.
			Call(component, "Awake");
			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray()) {
				Call(component, methodName);
			}
		}

		static void Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method is skipped silently, unlike Unity's SendMessage, which by default
			// logs an error when no receiver is found.
			if (method != null) {
				method.Invoke(component, null);
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines("PlayerPrefs.txt", values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}

namespace UnityEngine.Advertisements
{
	public class Advertisement
	{
	}
}
