// Stand-in for the phone: Unity's bridge to Android's Java classes. No Java runs; each call is
// printed with its arguments, an object made with arguments is described with them, and an object
// handed to a call (the intent to startActivity) is printed with every call made on it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string description;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            description = args.Length == 0 ? className : className + Text(args);
        }

        public void Call(string methodName, params object[] args) => Record(methodName, args);

        /// <summary>Returns the object itself, as the intent's builder methods do.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return (T)(object)this;
        }

        /// <summary>Returns a new object describing the call.</summary>
        public T CallStatic<T>(string methodName, params object[] args) =>
            (T)(object)new AndroidJavaObject(Record(methodName, args));

        /// <summary>A string field gives "class.FIELD"; any other, an object describing it.</summary>
        public T GetStatic<T>(string fieldName) =>
            (T)(typeof(T) == typeof(string) ? description + "." + fieldName : (object)new AndroidJavaObject(description + "." + fieldName));

        string Record(string methodName, object[] args)
        {
            string call = methodName + Text(args);
            calls.Add(call);
            Console.WriteLine("[phone] " + description + "." + call);
            foreach (AndroidJavaObject sent in args.OfType<AndroidJavaObject>().Where(o => o.calls.Count > 0))
            {
                Console.WriteLine("[phone]   " + sent + " with " + string.Join(", ", sent.calls));
            }
            return description + "." + call;
        }

        static string Text(object[] args) => "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a)) + ")";

        public override string ToString() => description;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
