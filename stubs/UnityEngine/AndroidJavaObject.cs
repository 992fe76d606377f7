// Stand-in of Unity's AndroidJavaObject: a Java object on Android, reached through JNI. The only
// Java class here is the one the library uses, its Android plugin's web view class, played by
// AndroidWebView beside this file; methods are found by name, as JNI finds them.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			if (className != AndroidWebView.ClassName)
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			instance = new AndroidWebView((string)args[0]);
		}

		public void Call(string methodName, params object[] args)
		{
			invoke(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)invoke(methodName, args);
		}

		object invoke(string methodName, object[] args)
		{
			var method = instance.GetType().GetMethod(methodName);
			if (method == null)
				throw new Exception("java.lang.NoSuchMethodError: " + methodName);
			try
			{
				return method.Invoke(instance, args);
			}
			catch (TargetInvocationException e)
			{
				throw new Exception(e.InnerException.Message, e.InnerException);
			}
		}

		public void Dispose()
		{
			instance = null;
		}
	}
}
