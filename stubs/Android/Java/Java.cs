// Stand-in for the Java bridge of Mono.Android: Java.Lang.Object/String/ICharSequence,
// Java.Interop's [Export], and Android.Runtime's JavaCast, JniHandleOwnership and ResourceIdManager.
using System;

namespace Java.Lang
{
    /// <summary>
    /// Base of every "Java" object. A .NET value converted to it (e.g. an int set as a view's Tag)
    /// is wrapped, and two wrappers of equal values are equal, as boxed Java values are.
    /// </summary>
    public class Object
    {
        internal readonly object Value;

        public Object() { }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

        internal Object(object value) { Value = value; }

        public override bool Equals(object obj)
        {
            if (Value == null)
                return ReferenceEquals(this, obj);
            return obj is Object other && Equals(Value, other.Value);
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? base.GetHashCode();
        }

        public override string ToString()
        {
            return Value?.ToString() ?? GetType().FullName;
        }

        public static implicit operator Object(int value) { return new Object(value); }
        public static implicit operator Object(string value) { return value == null ? null : new String(value); }

        /// <summary>Wraps any .NET value as a Java object (Java objects are returned as they are).</summary>
        internal static Object From(object value)
        {
            return value == null ? null : value as Object ?? (value is string s ? new String(s) : new Object(value));
        }
    }

    public interface ICharSequence
    {
        string ToString();
    }

    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(value ?? "") { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
}

namespace Java.Interop
{
    /// <summary>Makes a method callable by name from Java, e.g. from a layout's android:onClick.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public static class Extensions
    {
        /// <summary>Casts like Java: a wrong type throws InvalidCastException.</summary>
        public static T JavaCast<T>(this Java.Lang.Object instance) where T : class
        {
            if (instance == null)
                return null;
            if (instance is T t)
                return t;
            throw new InvalidCastException(instance.GetType().FullName + " cannot be cast to " + typeof(T).FullName);
        }
    }

    /// <summary>On a phone this patches resource ids of libraries; the stand-in's ids are the app's own.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
