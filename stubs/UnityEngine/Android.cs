// Stand-in for Unity's UnityEngine.AndroidJavaObject and AndroidJavaClass: no Java here; each
// Call, CallStatic and GetStatic goes to the hook Engine.JavaCall(java class, method or field,
// args), which the player program wires to the channel stand-in (stubs/Plugins). A constructor
// call goes to it as method "<init>"; GetStatic passes the field's name and no args.
// A result asked for as an AndroidJavaObject may be one, or a string naming the Java class of the
// object returned; with no hook (or a null answer) it is an object of class "<class>.<member>".
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) : this(className)
		{
			Hand("<init>", args);
		}
		protected AndroidJavaObject(string className) { this.className = className; }

		object Hand(string member, object[] args) => Engine.JavaCall?.Invoke(className, member, args ?? new object[0]);

		T As<T>(string member, object r)
		{
			if (typeof(T) == typeof(AndroidJavaObject) && !(r is AndroidJavaObject))
				r = new AndroidJavaObject(r as string ?? className + "." + member);
			return r == null ? default : r is T t ? t : (T)Convert.ChangeType(r, typeof(T));
		}

		public void Call(string methodName, params object[] args) => Hand(methodName, args);
		public void CallStatic(string methodName, params object[] args) => Hand(methodName, args);
		public T GetStatic<T>(string fieldName) => As<T>(fieldName, Hand(fieldName, null));

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
