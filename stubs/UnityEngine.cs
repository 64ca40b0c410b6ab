// Stand-in for Unity's engine, which is not rebuilt: the members the scripts use, and SendMessage.
// The Java bridge can't be crossed here: each Java object made and call is logged and kept in Calls.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public string name;

        public void SendMessage(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.ContainsKey(key) ? (int)values[key] : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.ContainsKey(key) ? (string)values[key] : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public class AndroidJavaObject
    {
        // Each entry: the class, the method ("new" for a construction), then the arguments.
        public static readonly List<string> Calls = new List<string>();

        string className;

        AndroidJavaObject() { }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Call("new", args);
        }

        // Stands for a Java static field, such as the activity.
        internal static AndroidJavaObject Field(string name) => new AndroidJavaObject { className = name };

        public void Call(string methodName, params object[] args)
        {
            var call = new List<object> { className, methodName };
            call.AddRange(args);
            Calls.Add(string.Join(" ", call));
            Debug.Log("Java: " + Calls[Calls.Count - 1]);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }

        public override string ToString() => className;
    }

    public class AndroidJavaClass
    {
        string className;

        public AndroidJavaClass(string className) => this.className = className;

        public T GetStatic<T>(string fieldName) => (T)(object)AndroidJavaObject.Field(className + "." + fieldName);
    }
}
