// Stand-in for the app's Java side, reached through AndroidJavaClass and AndroidJavaObject
// ("com.unity.game.Point": ads and sign-in). Nothing is shown or signed in: each call is
// recorded with its arguments in Calls, and a call that answers gives the type's default
// (isLogin answers false).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public static List<string> Calls = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            Calls.Add(methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }

        public void Dispose() { }
    }

    public sealed class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
    }
}
