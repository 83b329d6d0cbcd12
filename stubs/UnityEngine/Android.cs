// Stand-in for the Android device behind Unity's AndroidJavaClass and AndroidJavaObject: no Java
// runs; each object keeps the calls made on it, and AndroidJavaObject.calls keeps them all in
// order, so a run can see the intent that was built and started.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static readonly List<string> calls = new List<string>();
        public readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public override string ToString()
        {
            return className;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        // A Java builder call answers its own object, as Intent's setters do.
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return this is T self ? self : default(T);
        }

        // A static field answers its own full name, or a Java object of that name.
        public T GetStatic<T>(string fieldName)
        {
            string full = className + "." + fieldName;
            return (T)(typeof(T) == typeof(string) ? (object)full : new AndroidJavaObject(full));
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)new AndroidJavaObject(className);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
