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

        // Reads the file named by the url; "file://", "jar:file://" and "!/assets" are dropped first.
        public WWW(string url)
        {
            string path = url;
            if (path.StartsWith("jar:file://")) path = path.Substring("jar:file://".Length);
            else if (path.StartsWith("file://")) path = path.Substring("file://".Length);
            path = path.Replace("!/assets", "");
            if (File.Exists(path)) text = File.ReadAllText(path);
            else if (File.Exists(url)) text = File.ReadAllText(url);
        }
    }
}
