// Stand-in for Unity's Android bridge (no Android device here): only what the density script
// asks of it. getMetrics fills densityDpi from Screen.dpi.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) { }

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)(object)new AndroidJavaObject(methodName);
		}

		public void Call(string methodName, params object[] args)
		{
			if (methodName == "getMetrics") ((AndroidJavaObject)args[0]).fields["densityDpi"] = (int)Screen.dpi;
		}

		public T Get<T>(string fieldName) { return (T)fields[fieldName]; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(fieldName); }
	}
}
