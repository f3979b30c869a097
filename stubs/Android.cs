// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject) and for the game's
// Android activity, which serves ads and billing. Each call is logged and kept in Calls; the
// activity never calls back, so it pays no coins and unlocks no level.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public static readonly List<string> Calls = new List<string>();

        public void Call(string methodName)
        {
            Debug.Log("Android activity: " + methodName);
            Calls.Add(methodName);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        // The only static field read is currentActivity.
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() => new T();
    }
}
