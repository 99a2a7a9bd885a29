// Plain stand-in for a device (not rebuilt): the Android bridge. A Java object is its class name and
// the values it was made with; the UI thread runs a runnable at once, and a toast's show is reported.
using System.Linq;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable ();

	public class AndroidJavaObject
	{
		readonly string className;
		readonly object[] args;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			this.args = args;
		}

		public void Call (string methodName, params object[] args)
		{
			if (methodName == "runOnUiThread") {
				((AndroidJavaRunnable)args [0]) ();
			} else if (methodName == "show") {
				Engine.Report ("[toast " + string.Join (" ", this.args.OfType<AndroidJavaObject> ().Where (arg => arg.className == "java.lang.String").Select (text => text.args [0])) + "]");
			}
		}

		public T Call<T> (string methodName, params object[] args)
		{
			return Make<T> (className + "." + methodName, args);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return Make<T> (className, args);
		}

		public T GetStatic<T> (string fieldName)
		{
			return Make<T> (className + "." + fieldName);
		}

		static T Make<T> (string className, params object[] args)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject (className, args) : default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
