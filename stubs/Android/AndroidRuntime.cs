// Stand-in for the Android platform (Mono.Android / Java.Interop), written for this build: Android.Runtime's JNI
// helpers over the in-process peer registry of JavaInterop.cs (no Java VM), plus the marshal delegate types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public interface IJavaObject : IDisposable, IJavaPeerable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType) { }
    }

    public struct JValue
    {
        internal readonly long Bits;
        public JValue(bool value) { Bits = value ? 1 : 0; }
        public JValue(int value) { Bits = value; }
        public JValue(long value) { Bits = value; }
        public JValue(double value) { Bits = BitConverter.DoubleToInt64Bits(value); }
        public JValue(IntPtr value) { Bits = (long)value; }
        public JValue(IJavaObject value) { Bits = value == null ? 0 : (long)value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, unlike Mono.Android, whose wrapper catches an exception
        /// thrown in a callback so it does not cross into Java; here such an exception reaches the
        /// caller directly.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr NewString(string value) => value == null ? IntPtr.Zero : JavaSide.NewHandle(value);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = JavaSide.FromHandle(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef) JavaSide.Release(handle);
            return o?.ToString();
        }

        public static IntPtr ToLocalJniHandle(object value) => JavaSide.ToHandle(value);
        public static void DeleteLocalRef(IntPtr handle) => JavaSide.Release(handle);
        /// <summary>
        /// Returns the same handle, and DeleteGlobalRef does nothing, unlike JNI, where a global
        /// reference is a separate handle that lives until deleted; here a later DeleteLocalRef on
        /// the original drops a plain value for both.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static void DeleteGlobalRef(IntPtr handle) { }

        public static IntPtr GetObjectClass(IntPtr handle) => JavaSide.ClassHandle(JavaSide.JavaTypeOf(JavaSide.FromHandle(handle)));
        public static string GetClassNameFromInstance(IntPtr handle) => JavaSide.JavaTypeOf(JavaSide.FromHandle(handle)).Replace('/', '.');
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => JavaSide.FromHandle(klass) is JniType t && JavaSide.IsInstanceOf(JavaSide.FromHandle(handle), t.Name);
        public static string GetJniName(Type type)
            => type.GetCustomAttributes(typeof(RegisterAttribute), false).OfType<RegisterAttribute>().FirstOrDefault()?.Name ?? type.FullName.Replace('.', '/');

        /// <summary>
        /// The class handle is ignored and an id is made for any name and signature, so a wrong
        /// name does not fail here as JNI's NoSuchMethodError would; the error shows only when the
        /// call finds no handler registered for it.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => JavaSide.MethodId(name, signature);

        static object Call(IntPtr self, IntPtr methodId, JValue* args)
        {
            var key = JavaSide.MethodKey(methodId);
            return JavaSide.Invoke(null, key, JavaSide.FromHandle(self), true, JavaSide.Args(key, args));
        }
        public static void CallVoidMethod(IntPtr self, IntPtr methodId) => Call(self, methodId, null);
        public static void CallVoidMethod(IntPtr self, IntPtr methodId, JValue* args) => Call(self, methodId, args);
        public static bool CallBooleanMethod(IntPtr self, IntPtr methodId) => JavaSide.As<bool>(Call(self, methodId, null));
        public static bool CallBooleanMethod(IntPtr self, IntPtr methodId, JValue* args) => JavaSide.As<bool>(Call(self, methodId, args));
        public static int CallIntMethod(IntPtr self, IntPtr methodId) => JavaSide.As<int>(Call(self, methodId, null));
        public static int CallIntMethod(IntPtr self, IntPtr methodId, JValue* args) => JavaSide.As<int>(Call(self, methodId, args));
        public static long CallLongMethod(IntPtr self, IntPtr methodId) => JavaSide.As<long>(Call(self, methodId, null));
        public static double CallDoubleMethod(IntPtr self, IntPtr methodId) => JavaSide.As<double>(Call(self, methodId, null));
        public static double CallDoubleMethod(IntPtr self, IntPtr methodId, JValue* args) => JavaSide.As<double>(Call(self, methodId, args));
        public static IntPtr CallObjectMethod(IntPtr self, IntPtr methodId) => JavaSide.ToHandle(Call(self, methodId, null));
        public static IntPtr CallObjectMethod(IntPtr self, IntPtr methodId, JValue* args) => JavaSide.ToHandle(Call(self, methodId, args));

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : JavaSide.NewHandle(array);
        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var o = JavaSide.FromHandle(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef) JavaSide.Release(handle);
            if (o == null || o is Array a && a.GetType().GetElementType() == elementType) return (Array)o;
            var src = ((IEnumerable)o).Cast<object>().ToArray();
            var r = Array.CreateInstance(elementType, src.Length);
            for (int i = 0; i < src.Length; i++) r.SetValue(Convert.ChangeType(src[i], elementType), i);
            return r;
        }
        public static void CopyArray<T>(IntPtr source, T[] destination)
        {
            if (source != IntPtr.Zero && destination != null && JavaSide.FromHandle(source) is T[] s && !ReferenceEquals(s, destination)) Array.Copy(s, destination, Math.Min(s.Length, destination.Length));
        }
        public static void CopyArray<T>(T[] source, IntPtr destination)
        {
            if (destination != IntPtr.Zero && source != null && JavaSide.FromHandle(destination) is T[] d && !ReferenceEquals(source, d)) Array.Copy(source, d, Math.Min(source.Length, d.Length));
        }
    }

    internal static class Collections
    {
        public static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = JavaSide.FromHandle(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef) JavaSide.Release(handle);
            return o;
        }
        public static T Item<T>(object o) => o is T t ? t : o == null ? default : (T)Java.Lang.Object.GetObject(JavaSide.ToHandle(o), JniHandleOwnership.DoNotTransfer, typeof(T));
    }

    public class JavaList : List<object>
    {
        public JavaList() { }
        public JavaList(IEnumerable items) : base(items.Cast<object>()) { }
        /// <summary>
        /// Mono.Android wraps the Java list in a new JavaList; here a stored object that already is
        /// an IList comes back as that same instance, so changes through the result change the
        /// object behind the handle.
        /// </summary>
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.Take(handle, transfer) switch { null => null, IList l => l, IEnumerable e => new JavaList(e), var x => throw new InvalidCastException(x.GetType() + " is not a list") };
        public static IntPtr ToLocalJniHandle(IList items) => items == null ? IntPtr.Zero : JavaSide.NewHandle(items);
    }

    public class JavaList<T> : List<T>
    {
        public JavaList() { }
        public JavaList(IEnumerable<T> items) : base(items) { }
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.Take(handle, transfer) switch { null => null, IList<T> l => l, IEnumerable e => new JavaList<T>(e.Cast<object>().Select(Collections.Item<T>)), var x => throw new InvalidCastException(x.GetType() + " is not a list") };
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JavaSide.NewHandle(items);
    }

    public class JavaCollection<T> : List<T>
    {
        public JavaCollection(IEnumerable<T> items) : base(items) { }
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.Take(handle, transfer) switch { null => null, ICollection<T> l => l, IEnumerable e => new JavaCollection<T>(e.Cast<object>().Select(Collections.Item<T>)), var x => throw new InvalidCastException(x.GetType() + " is not a collection") };
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JavaSide.NewHandle(items);
    }

    public class JavaSet : HashSet<object>
    {
        public JavaSet(IEnumerable items) : base(items.Cast<object>()) { }
        public static ICollection FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.Take(handle, transfer) switch { null => null, ICollection l => l, IEnumerable e => new JavaList(e), var x => throw new InvalidCastException(x.GetType() + " is not a set") };
        public static IntPtr ToLocalJniHandle(ICollection items) => items == null ? IntPtr.Zero : JavaSide.NewHandle(items);
    }

    public class JavaSet<T> : HashSet<T>
    {
        public JavaSet(IEnumerable<T> items) : base(items) { }
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
            => Collections.Take(handle, transfer) switch { null => null, ICollection<T> l => l, IEnumerable e => new JavaSet<T>(e.Cast<object>().Select(Collections.Item<T>)), var x => throw new InvalidCastException(x.GetType() + " is not a set") };
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JavaSide.NewHandle(items);
    }

    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public JavaDictionary() { }
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = Collections.Take(handle, transfer);
            if (o == null || o is IDictionary<K, V>) return (IDictionary<K, V>)o;
            var r = new JavaDictionary<K, V>();
            foreach (DictionaryEntry e in (IDictionary)o) r[Collections.Item<K>(e.Key)] = Collections.Item<V>(e.Value);
            return r;
        }
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => items == null ? IntPtr.Zero : JavaSide.NewHandle(items);
    }

    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = Collections.Take(handle, transfer);
            return o == null ? null : o as IList<T> ?? ((IEnumerable)o).Cast<object>().Select(Collections.Item<T>).ToArray();
        }
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JavaSide.NewHandle(items);
    }

    /// <summary>Resource ids are fixed at build time here; there is nothing to update.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

// JNI marshal delegate types the generated callbacks are typed with (jnienv, this/class, arguments).
#pragma warning disable CS8981
public delegate double _JniMarshal_PPD_D(IntPtr jnienv, IntPtr klass, double p0);
public delegate IntPtr _JniMarshal_PPD_L(IntPtr jnienv, IntPtr klass, double p0);
public delegate void _JniMarshal_PPD_V(IntPtr jnienv, IntPtr klass, double p0);
public delegate void _JniMarshal_PPIL_V(IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
public delegate IntPtr _JniMarshal_PPI_L(IntPtr jnienv, IntPtr klass, int p0);
public delegate void _JniMarshal_PPI_V(IntPtr jnienv, IntPtr klass, int p0);
public delegate void _JniMarshal_PPJJZ_V(IntPtr jnienv, IntPtr klass, long p0, long p1, bool p2);
public delegate void _JniMarshal_PPJ_V(IntPtr jnienv, IntPtr klass, long p0);
public delegate void _JniMarshal_PPLILJ_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, long p3);
public delegate void _JniMarshal_PPLIL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
public delegate void _JniMarshal_PPLI_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
public delegate bool _JniMarshal_PPLLL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
public delegate IntPtr _JniMarshal_PPLL_L(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate void _JniMarshal_PPLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate bool _JniMarshal_PPLL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
public delegate IntPtr _JniMarshal_PPL_L(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate bool _JniMarshal_PPL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0);
public delegate IntPtr _JniMarshal_PPZ_L(IntPtr jnienv, IntPtr klass, bool p0);
public delegate void _JniMarshal_PPZ_V(IntPtr jnienv, IntPtr klass, bool p0);
public delegate double _JniMarshal_PP_D(IntPtr jnienv, IntPtr klass);
public delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);
public delegate long _JniMarshal_PP_J(IntPtr jnienv, IntPtr klass);
public delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr klass);
public delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);
public delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr klass);
