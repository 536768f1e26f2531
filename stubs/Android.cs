// Stand-in for the engine's Java bridge (AndroidJavaClass/AndroidJavaObject) as a stand-in for the
// app's Java activity: every Call is recorded and logged and answers nothing. Also WWW, which here
// reads a local file at once.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // The one activity, handed out as UnityPlayer's "currentActivity".
        static readonly AndroidJavaObject activity = new AndroidJavaObject("currentActivity");

        // Test hook: every call made on any Java object, in order (tests clear it).
        public static readonly List<(string Name, object[] Args)> Calls = new List<(string, object[])>();

        internal readonly string className;

        internal AndroidJavaObject(string className) { this.className = className; }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (fieldName == "currentActivity" && activity is FieldType a) return a;
            return default;
        }

        public void Call(string methodName, params object[] args)
        {
            Calls.Add((methodName, args));
            Debug.Log("Android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public class WWW
    {
        public bool isDone { get; } = true;
        public string text { get; } = "";

        // Reads the file at the url when it exists.
        public WWW(string url)
        {
            if (File.Exists(url)) text = File.ReadAllText(url);
        }
    }
}
