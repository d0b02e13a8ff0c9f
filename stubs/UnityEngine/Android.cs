// Stand-in for the Android device behind JNI: AndroidJavaClass and AndroidJavaObject call by name, through
// reflection, a small model of the current activity, its package manager and the installed packages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal object target;
		internal Type type;
		internal AndroidJavaObject (object target, Type type) { this.target = target; this.type = type; }

		const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		public T Call<T> (string methodName, params object[] args) { return Wrap<T> (type.GetMethod (methodName, Members).Invoke (target, args)); }
		public T Get<T> (string fieldName) { return Wrap<T> (type.GetField (fieldName, Members).GetValue (target)); }
		public T GetStatic<T> (string fieldName) { return Get<T> (fieldName); }
		static T Wrap<T> (object v)
		{
			if (typeof (T) == typeof (AndroidJavaObject)) return (T)(object)new AndroidJavaObject (v, v.GetType ());
			return (T)v;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		/// <summary>
		/// Only names in classes resolve; others throw KeyNotFoundException, unlike Unity, which
		/// looks the class up in the JVM.
		/// </summary>
		public AndroidJavaClass (string className) : base (null, AndroidDevice.classes[className]) { }
	}

	internal static class AndroidDevice
	{
		internal static List<string> installedPackages = new List<string> ();
		internal static Dictionary<string, Type> classes = new Dictionary<string, Type> { { "com.unity3d.player.UnityPlayer", typeof (UnityPlayer) } };

		internal class UnityPlayer { public static Activity currentActivity = new Activity (); }
		internal class Activity { public PackageManager getPackageManager () { return new PackageManager (); } }
		internal class PackageManager
		{
			/// <summary>
			/// Ignores flags and lists only installedPackages, unlike Android, which reports what
			/// the device has installed.
			/// </summary>
			public JavaList getInstalledPackages (int flags) { return new JavaList { items = installedPackages.Select (p => (object)new PackageInfo { packageName = p }).ToList () }; }
		}
		internal class JavaList
		{
			internal List<object> items;
			public int size () { return items.Count; }
			public object get (int index) { return items[index]; }
		}
		internal class PackageInfo { public string packageName; }
	}
}
