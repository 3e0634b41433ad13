// Stand-in for the Android platform (Mono.Android / Java.Interop), written for this build: the java.lang / java.io /
// java.util types the bindings use, as C# peers held in the in-process registry of JavaInterop.cs.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        public Object() { handle = JavaSide.NewHandle(this); }
        public Object(IntPtr handle, JniHandleOwnership transfer) { if (handle != IntPtr.Zero) SetHandle(handle, transfer); }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle, JniObjectReferenceType.Global);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => typeof(Object);

        internal IntPtr EnsureHandle()
        {
            if (handle == IntPtr.Zero) handle = JavaSide.NewHandle(this);
            return handle;
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JavaSide.Bind(value, this);
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing)
        {
            if (handle == IntPtr.Zero) return;
            JavaSide.Forget(handle, this);
            handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class => (T)GetObject(handle, transfer, typeof(T));

        public static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            var o = JavaSide.FromHandle(handle);
            if (o == null || type.IsInstanceOfType(o))
            {
                if (transfer == JniHandleOwnership.TransferLocalRef) JavaSide.Release(handle);
                return o;
            }
            if (!(o is JavaInstance || o is IJavaPeerable))
            {
                var conv = type.GetConstructor(new[] { o.GetType() });
                if (conv != null) { if (transfer == JniHandleOwnership.TransferLocalRef) JavaSide.Release(handle); return conv.Invoke(new[] { o }); }
                throw new InvalidCastException("Unable to convert " + o.GetType().FullName + " to " + type.FullName);
            }
            var peer = PeerType(type);
            var ctor = peer.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                ?? throw new InvalidCastException("no peer constructor (IntPtr, JniHandleOwnership) on " + peer.FullName);
            try { return ctor.Invoke(new object[] { handle, transfer }); }
            catch (TargetInvocationException e) when (e.InnerException != null) { throw e.InnerException; }
        }

        static Type PeerType(Type type)
        {
            if (!type.IsInterface && !type.IsAbstract) return type;
            var r = type.GetCustomAttribute<RegisterAttribute>(false);
            var name = !string.IsNullOrEmpty(r?.Connector) ? r.Connector.Split(',')[0].Trim() : type.FullName + "Invoker";
            return type.Assembly.GetType(name) ?? type.Assembly.GetType(type.FullName + "Invoker")
                ?? throw new InvalidCastException("no invoker for " + type.FullName);
        }

        /// <summary>
        /// The string is the C# type's full name, then "@", then the handle in hex. Java's
        /// Object.toString gives the Java class name, then "@", then the hash code in hex.
        /// </summary>
        public override string ToString() => GetType().FullName + "@" + handle.ToString("x");
    }

    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        Object peer;
        public Throwable() : this((string)null) { }
        public Throwable(string message) : base(message) { peer = new Object(); JavaSide.SetFieldValue(peer, "message", message); }
        public Throwable(string message, System.Exception inner) : base(message, inner) { peer = new Object(); }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) : base("Java exception") { peer = new Object(handle, transfer); }
        public IntPtr Handle => peer.Handle;
        public JniObjectReference PeerReference => peer.PeerReference;
        public virtual JniPeerMembers JniPeerMembers => peer.JniPeerMembers;
        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => typeof(Throwable);
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { peer.Dispose(); peer = new Object(value, transfer); }
        public void Dispose() => peer.Dispose();
        // Generated code casts a Throwable to Java.Lang.Object to read its handle.
        public static explicit operator Object(Throwable value) => value?.peer;
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        protected Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        protected RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public abstract class Number : Object
    {
        protected Number() { }
        protected Number(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public abstract long LongValue();
        public abstract double DoubleValue();
        public int IntValue() => (int)LongValue();
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Number
    {
        readonly long value;
        public Long(long value) { this.value = value; }
        internal Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public static implicit operator long(Long v) => v.value;
        public static explicit operator Long(long v) => new Long(v);
        public override string ToString() => value.ToString();
        public override bool Equals(object o) => o is Long l && l.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        internal Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public static implicit operator int(Integer v) => v.value;
        public static explicit operator Integer(int v) => new Integer(v);
        public override string ToString() => value.ToString();
        public override bool Equals(object o) => o is Integer l && l.value == value;
        public override int GetHashCode() => value;
    }

    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Number
    {
        readonly double value;
        public Double(double value) { this.value = value; }
        internal Double(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override long LongValue() => (long)value;
        public override double DoubleValue() => value;
        public static implicit operator double(Double v) => v.value;
        public static explicit operator Double(double v) => new Double(v);
        /// <summary>
        /// A whole value such as 1.0 prints as "1" here, while Java's Double.toString gives "1.0".
        /// </summary>
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public override bool Equals(object o) => o is Double l && l.value.Equals(value);
        public override int GetHashCode() => value.GetHashCode();
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        internal Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public bool BooleanValue() => value;
        public static implicit operator bool(Boolean v) => v.value;
        public static explicit operator Boolean(bool v) => new Boolean(v);
        public override string ToString() => value ? "true" : "false";
        public override bool Equals(object o) => o is Boolean l && l.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public Class(string name) { Name = name; }
        public string Name { get; }
        public Type Type { get; private set; }
        public static Class FromType(Type type) => new Class(type.FullName) { Type = type };
    }

    public class IllegalStateException : RuntimeException { public IllegalStateException() { } public IllegalStateException(string message) : base(message) { } }
    public class IllegalArgumentException : RuntimeException { public IllegalArgumentException() { } public IllegalArgumentException(string message) : base(message) { } }
    public class SecurityException : RuntimeException { public SecurityException() { } public SecurityException(string message) : base(message) { } }
}

namespace Java.IO
{
    [Register("java/io/Serializable", "", "")]
    public interface ISerializable : IJavaObject { }

    public class File : Java.Lang.Object
    {
        /// <summary>
        /// Path.GetFullPath resolves "." and ".." segments when the object is built. Java's
        /// getAbsolutePath keeps those segments, and only getCanonicalPath removes them.
        /// </summary>
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public string AbsolutePath { get; }
    }

    public class IOException : Java.Lang.Exception { public IOException() { } public IOException(string message) : base(message) { } }
    public class FileNotFoundException : IOException { public FileNotFoundException() { } public FileNotFoundException(string message) : base(message) { } }
}

namespace Java.Util.Concurrent
{
    [Register("java/util/concurrent/ExecutorService", "", "Java.Util.Concurrent.ExecutorServiceInvoker")]
    public interface IExecutorService : IJavaObject { }

    internal sealed class ExecutorServiceInvoker : Java.Lang.Object, IExecutorService
    {
        public ExecutorServiceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Util
{
    [Register("java/util/UUID", DoNotGenerateAcw = true)]
    public sealed class UUID : Java.Lang.Object
    {
        internal UUID(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override string ToString() => JavaSide.Invoke("java/util/UUID", "toString.()Ljava/lang/String;", this, true, Array.Empty<object>())?.ToString();
    }
}
