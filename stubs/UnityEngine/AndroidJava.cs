// Stand-in for the Unity engine's Android Java bridge (AndroidJavaObject, AndroidJavaClass). There is
// no Java VM: each construction, Call, CallStatic and GetStatic is logged and kept in Host.calls. A call
// that returns a value answers its type's default (0, false, null: nothing is paid, nobody is signed
// in), and one that returns a Java object answers a new stand-in object.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private string className;

		public AndroidJavaObject(string className, params object[] args) : this(className, "new", args) {}

		internal AndroidJavaObject(string className, string member, object[] args)
		{
			this.className = className;
			if (member != null)
				Host.Record(className, member, args);
		}

		public void Call(string methodName, params object[] args)
		{
			Host.Record(className, methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			Host.Record(className, methodName, args);
			return answer<ReturnType>(methodName);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Host.Record(className, methodName, args);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			Host.Record(className, methodName, args);
			return answer<ReturnType>(methodName);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			Host.Record(className, fieldName, null);
			return answer<FieldType>(fieldName);
		}

		public void Dispose() {}

		public override string ToString() { return className; }

		private ReturnType answer<ReturnType>(string member)
		{
			if (typeof(ReturnType) == typeof(AndroidJavaObject))
				return (ReturnType)(object)new AndroidJavaObject(className + "." + member, null, null);
			return default(ReturnType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, "class", null) {}
	}
}
