// Stand-in for the Unity engine: only what these scripts call, and what a host needs to play
// Unity's part (components on a GameObject, SendMessage, frames).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public GameObject gameObject;
	}

	public class GameObject
	{
		public string name;
		List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		// Adds the component and calls its Awake, if it has one.
		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : MonoBehaviour
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Calls the parameterless method of that name, public or not, on every component.
		public void SendMessage (string methodName)
		{
			if (components.ToArray ().Count (component => Call (component, methodName)) == 0)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		static bool Call (MonoBehaviour component, string methodName)
		{
			var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
				Frame.Guard (() => method.Invoke (component, null));
			return method != null;
		}
	}

	// The SDK stand-ins answer on a later frame: a frame delivers what was queued before it began.
	public static class Frame
	{
		static List<Action> queue;

		public static void Later (Action answer)
		{
			(queue ??= new List<Action> ()).Add (answer);
		}

		public static void Run ()
		{
			var answers = queue ?? new List<Action> ();
			queue = null;
			foreach (var answer in answers)
				Guard (answer);
		}

		// As in Unity, an exception thrown by a script is printed and the program goes on.
		public static void Guard (Action call)
		{
			try {
				call ();
			} catch (Exception e) {
				Console.WriteLine (e.InnerException ?? e);
			}
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum ScreenOrientation
	{
		AutoRotation
	}

	public static class Screen
	{
		public static int width, height;
		public static ScreenOrientation orientation;
	}

	// Finds the stand-in class of that full name in stubs/, as the bridge finds a Java class.
	public class AndroidJavaClass
	{
		Type type;

		public AndroidJavaClass (string className)
		{
			type = typeof (AndroidJavaClass).Assembly.GetType (className) ?? throw new Exception ("java.lang.ClassNotFoundException: " + className);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return Wrap<T> (type.GetMethod (methodName).Invoke (null, args));
		}

		public T GetStatic<T> (string fieldName)
		{
			return Wrap<T> (type.GetField (fieldName).GetValue (null));
		}

		static T Wrap<T> (object value)
		{
			return (T)(typeof (T) == typeof (AndroidJavaObject) ? new AndroidJavaObject (value) : value);
		}
	}

	public class AndroidJavaObject
	{
		public readonly object instance;

		internal AndroidJavaObject (object instance)
		{
			this.instance = instance;
		}
	}
}

namespace UnityEngine.UI
{
	// The label on the screen: setting its text prints it.
	public class Text
	{
		string shown;

		public string text {
			get { return shown; }
			set {
				shown = value;
				Console.WriteLine (value);
			}
		}
	}
}
