// Stand-in for the Android platform (Mono.Android / Java.Interop), written for this build. There is no Java VM:
// handles index an in-process peer registry, and JNI member calls dispatch to handlers a simulated Java side
// registers with JavaSide.Register(javaType, "name.(signature)R", handler).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Java.Interop
{
    /// <summary>
    /// Only two members in this stub; the Java.Interop interface also carries the identity hash
    /// code, peer state and dispose notifications.
    /// </summary>
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }
    public enum JniObjectReferenceOptions { None, Copy, CopyAndDispose, CopyAndDoNotRegister }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local) { Handle = handle; Type = type; }
        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    public struct JniArgumentValue
    {
        internal readonly long Bits;
        public JniArgumentValue(bool value) { Bits = value ? 1 : 0; }
        public JniArgumentValue(sbyte value) { Bits = value; }
        public JniArgumentValue(char value) { Bits = value; }
        public JniArgumentValue(short value) { Bits = value; }
        public JniArgumentValue(int value) { Bits = value; }
        public JniArgumentValue(long value) { Bits = value; }
        /// <summary>
        /// Stored as a double's bits, unlike the float field of Java.Interop; JavaSide.FromBits
        /// narrows it back for an 'F' parameter.
        /// </summary>
        public JniArgumentValue(float value) { Bits = BitConverter.DoubleToInt64Bits(value); }
        public JniArgumentValue(double value) { Bits = BitConverter.DoubleToInt64Bits(value); }
        public JniArgumentValue(IntPtr value) { Bits = (long)value; }
        public JniArgumentValue(JniObjectReference value) { Bits = (long)value.Handle; }
        public JniArgumentValue(IJavaPeerable value) { Bits = value == null ? 0 : (long)value.PeerReference.Handle; }
    }

    public delegate object JavaMember(object self, object[] args);

    // An object that exists only on the simulated Java side (no C# peer yet).
    public sealed class JavaInstance
    {
        public JavaInstance(string javaType) { JavaType = javaType; }
        public string JavaType { get; }
        public override string ToString() => JavaType + "@java";
    }

    public sealed class JniType
    {
        internal JniType(string name, IntPtr handle) { Name = name; PeerReference = new JniObjectReference(handle, JniObjectReferenceType.Global); }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    internal sealed class JniMethodId
    {
        public string Name, Signature;
    }

    public static class JavaSide
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JavaMember> handlers = new Dictionary<string, JavaMember>();
        static readonly Dictionary<string, JniType> classes = new Dictionary<string, JniType>();
        static readonly Dictionary<string, IntPtr> methodIds = new Dictionary<string, IntPtr>();
        static readonly Dictionary<string, object> staticFields = new Dictionary<string, object>();
        static readonly ConditionalWeakTable<object, Dictionary<string, object>> fields = new ConditionalWeakTable<object, Dictionary<string, object>>();
        static long next = 0x10000;

        public static void Register(string javaType, string member, JavaMember handler) { lock (gate) handlers[javaType + "|" + member] = handler; }
        public static void Register(string javaType, string member, Func<object, object[], object> handler) => Register(javaType, member, new JavaMember(handler));
        public static void Register(string javaType, string member, Action<object, object[]> handler) => Register(javaType, member, new JavaMember((s, a) => { handler(s, a); return null; }));
        public static bool Unregister(string javaType, string member) { lock (gate) return handlers.Remove(javaType + "|" + member); }
        public static bool IsRegistered(string javaType, string member) { lock (gate) return handlers.ContainsKey(javaType + "|" + member); }
        public static void Reset() { lock (gate) { handlers.Clear(); staticFields.Clear(); } }

        // A Java-only object; Java.Lang.Object.GetObject<T> on its handle makes the C# peer.
        public static IntPtr NewObject(string javaType) => NewHandle(new JavaInstance(javaType));
        public static T NewPeer<T>(string javaType) where T : class => Java.Lang.Object.GetObject<T>(NewObject(javaType), Android.Runtime.JniHandleOwnership.TransferLocalRef);

        public static IntPtr NewHandle(object value)
        {
            lock (gate) { var h = new IntPtr(++next); table[h] = value; return h; }
        }

        public static IntPtr ToHandle(object value)
        {
            switch (value)
            {
                case null: return IntPtr.Zero;
                case IntPtr p: return p;
                case Java.Lang.Object o: return o.EnsureHandle();
                case IJavaPeerable j when j.PeerReference.IsValid: return j.PeerReference.Handle;
                default: return NewHandle(value);
            }
        }

        public static object FromHandle(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (gate) return table.TryGetValue(handle, out var o) ? o : throw new Java.Lang.Throwable("invalid handle 0x" + handle.ToString("x"));
        }

        internal static bool TryGet(IntPtr handle, out object value) { lock (gate) return table.TryGetValue(handle, out value); }

        internal static void Bind(IntPtr handle, object peer)
        {
            if (handle == IntPtr.Zero) return;
            lock (gate)
            {
                table.TryGetValue(handle, out var old);
                if (old != null && !(old is JavaInstance)) return;
                table[handle] = peer;
                if (old != null && fields.TryGetValue(old, out var f)) { fields.Remove(old); fields.AddOrUpdate(peer, f); }
            }
        }

        // Drops a handle that stands for a plain value (string, array, list); peers keep theirs.
        public static void Release(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return;
            lock (gate)
                if (table.TryGetValue(handle, out var o) && !(o is IJavaPeerable || o is JavaInstance || o is JniType || o is JniMethodId))
                    table.Remove(handle);
        }

        internal static void Forget(IntPtr handle, object peer)
        {
            lock (gate) if (table.TryGetValue(handle, out var o) && ReferenceEquals(o, peer)) table.Remove(handle);
        }

        public static IntPtr ClassHandle(string javaType)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(javaType, out var t))
                {
                    var h = new IntPtr(++next);
                    classes[javaType] = t = new JniType(javaType, h);
                    table[h] = t;
                }
                return t.PeerReference.Handle;
            }
        }

        internal static JniType Class(string javaType) => (JniType)FromHandle(ClassHandle(javaType));

        internal static IntPtr MethodId(string name, string signature)
        {
            lock (gate)
            {
                var key = name + "." + signature;
                if (!methodIds.TryGetValue(key, out var h)) { h = new IntPtr(++next); table[h] = new JniMethodId { Name = name, Signature = signature }; methodIds[key] = h; }
                return h;
            }
        }

        internal static string MethodKey(IntPtr methodId) => FromHandle(methodId) is JniMethodId m ? m.Name + "." + m.Signature : throw new Java.Lang.Throwable("invalid method id");

        // Java type names of an object: its own, then those of its base classes and interfaces.
        public static IEnumerable<string> JavaTypesOf(object self)
        {
            if (self is JavaInstance ji) { if (ji.JavaType != null) yield return ji.JavaType; yield break; }
            if (self == null) yield break;
            for (var t = self.GetType(); t != null; t = t.BaseType)
            {
                var r = t.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false);
                if (r != null) yield return r.Name;
            }
            foreach (var i in self.GetType().GetInterfaces())
            {
                var r = i.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false);
                if (r != null) yield return r.Name;
            }
            if (self is string) yield return "java/lang/String";
        }

        public static string JavaTypeOf(object self) => JavaTypesOf(self).FirstOrDefault() ?? "java/lang/Object";

        internal static bool IsInstanceOf(object self, string javaType) => javaType == "java/lang/Object" || JavaTypesOf(self).Contains(javaType);

        static JavaMember Find(IEnumerable<string> types, string member)
        {
            lock (gate)
                foreach (var t in types)
                    if (t != null && handlers.TryGetValue(t + "|" + member, out var h)) return h;
            return null;
        }

        public static object Invoke(string declaringType, string member, object self, bool isVirtual, object[] args)
        {
            IEnumerable<string> types = new[] { declaringType };
            if (isVirtual && self != null) types = JavaTypesOf(self).Concat(types);
            var h = Find(types, member);
            if (h == null)
                throw new Java.Lang.Throwable("no Java side for " + (declaringType ?? JavaTypeOf(self)) + "." + member);
            return h(self, args);
        }

        internal static object InvokeCtor(string declaringType, string signature, object self, object[] args)
        {
            var h = Find(new[] { JavaTypeOf(self), declaringType }, "<init>." + signature);
            return h?.Invoke(self, args);
        }

        // Calls the C# member that carries [Register(name, signature)] on target: a Java-to-C# callback.
        public static object Call(object target, string name, string signature, params object[] args)
        {
            var types = new[] { target.GetType() }.Concat(target.GetType().GetInterfaces());
            foreach (var t in types)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var r = m.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false);
                    if (r != null && r.Name == name && r.Signature == signature)
                    {
                        var impl = t.IsInterface ? target.GetType().GetInterfaceMap(t).TargetMethods[Array.IndexOf(target.GetType().GetInterfaceMap(t).InterfaceMethods, m)] : m;
                        try { return impl.Invoke(target, args); }
                        catch (TargetInvocationException e) when (e.InnerException != null) { throw e.InnerException; }
                    }
                }
            foreach (var p in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                foreach (var acc in new[] { p.GetMethod, p.SetMethod })
                {
                    var r = p.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false);
                    var ra = acc?.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false);
                    if (ra != null && ra.Name == name && ra.Signature == signature) return acc.Invoke(target, args);
                    if (acc == p.GetMethod && r != null && r.Name == name && r.Signature == signature) return acc.Invoke(target, args);
                }
            }
            throw new Java.Lang.Throwable("no C# member " + name + signature + " on " + target.GetType().FullName);
        }

        // Parameter type codes of "name.(…)R" or "(…)R": 'L' for references and arrays.
        internal static char[] ParameterCodes(string encoded, out char returnCode)
        {
            int i = encoded.IndexOf('(');
            var codes = new List<char>();
            returnCode = 'V';
            if (i < 0) return codes.ToArray();
            i++;
            while (i < encoded.Length && encoded[i] != ')')
            {
                codes.Add(SkipType(encoded, ref i));
            }
            i++;
            if (i < encoded.Length) { int j = i; returnCode = SkipType(encoded, ref j); }
            return codes.ToArray();
        }

        static char SkipType(string s, ref int i)
        {
            char c = s[i];
            if (c == '[') { i++; SkipType(s, ref i); return 'L'; }
            if (c == 'L') { i = s.IndexOf(';', i) + 1; return 'L'; }
            i++;
            return c;
        }

        internal static object FromBits(long bits, char code)
        {
            switch (code)
            {
                case 'Z': return bits != 0;
                case 'B': return (sbyte)bits;
                case 'C': return (char)bits;
                case 'S': return (short)bits;
                case 'I': return (int)bits;
                case 'J': return bits;
                case 'F': return (float)BitConverter.Int64BitsToDouble(bits);
                case 'D': return BitConverter.Int64BitsToDouble(bits);
                default: return FromHandle(new IntPtr(bits));
            }
        }

        internal static unsafe object[] Args(string encoded, JniArgumentValue* args)
        {
            var codes = ParameterCodes(encoded, out _);
            var r = new object[codes.Length];
            for (int i = 0; i < codes.Length; i++) r[i] = args == null ? null : FromBits(args[i].Bits, codes[i]);
            return r;
        }

        internal static unsafe object[] Args(string encoded, Android.Runtime.JValue* args)
        {
            var codes = ParameterCodes(encoded, out _);
            var r = new object[codes.Length];
            for (int i = 0; i < codes.Length; i++) r[i] = args == null ? null : FromBits(args[i].Bits, codes[i]);
            return r;
        }

        internal static T As<T>(object value) => value == null ? default : value is T t ? t : (T)Convert.ChangeType(value, typeof(T));

        static Dictionary<string, object> FieldsOf(object self) => fields.GetValue(self ?? throw new Java.Lang.Throwable("field access on null"), _ => new Dictionary<string, object>());

        static string FieldName(string encoded) { int i = encoded.IndexOf('.'); return i < 0 ? encoded : encoded.Substring(0, i); }

        internal static object GetField(string declaringType, string encoded, object self, bool isStatic)
        {
            lock (gate)
            {
                if (isStatic ? staticFields.TryGetValue(declaringType + "|" + FieldName(encoded), out var v) : FieldsOf(self).TryGetValue(FieldName(encoded), out v)) return v;
            }
            var h = Find(isStatic ? new[] { declaringType } : JavaTypesOf(self).Append(declaringType), encoded);
            return h?.Invoke(self, Array.Empty<object>());
        }

        internal static void SetField(string declaringType, string encoded, object self, bool isStatic, object value)
        {
            lock (gate)
            {
                if (isStatic) staticFields[declaringType + "|" + FieldName(encoded)] = value;
                else FieldsOf(self)[FieldName(encoded)] = value;
            }
        }

        public static object GetFieldValue(object self, string name) { lock (gate) return FieldsOf(self).TryGetValue(name, out var v) ? v : null; }
        public static void SetFieldValue(object self, string name, object value) { lock (gate) FieldsOf(self)[name] = value; }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }
        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => JavaSide.Class(JniPeerTypeName);
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }
    }

    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers m;
        internal JniInstanceMethods(JniPeerMembers members) { m = members; }

        /// <summary>
        /// Unlike JNI, which calls the Java method, this runs a handler from JavaSide.Register: a
        /// virtual call searches the Java types registered on self's class, its bases and
        /// interfaces before this peer type, while a nonvirtual one looks only at this peer type;
        /// with no handler it throws Java.Lang.Throwable.
        /// </summary>
        object Call(string id, IJavaPeerable self, JniArgumentValue* args, bool isVirtual) => JavaSide.Invoke(m.JniPeerTypeName, id, self, isVirtual, JavaSide.Args(id, args));
        JniObjectReference Ref(object value) => new JniObjectReference(JavaSide.ToHandle(value));

        /// <summary>
        /// Ignores the signature, declaring type and arguments and only makes a Java-only instance
        /// of this peer type; no Java constructor runs here, unlike JNI's object creation.
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            => new JniObjectReference(JavaSide.NewObject(m.JniPeerTypeName));
        /// <summary>
        /// Runs the "&lt;init&gt;." handler for the signature registered on the first Java type of
        /// self or on this peer type, and silently does nothing when none is registered.
        /// </summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            => JavaSide.InvokeCtor(m.JniPeerTypeName, constructorSignature, self, JavaSide.Args(constructorSignature, parameters));

        public void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args, true);
        public bool InvokeVirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<bool>(Call(id, self, args, true));
        public int InvokeVirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<int>(Call(id, self, args, true));
        public long InvokeVirtualInt64Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<long>(Call(id, self, args, true));
        public float InvokeVirtualSingleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<float>(Call(id, self, args, true));
        public double InvokeVirtualDoubleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<double>(Call(id, self, args, true));
        /// <summary>
        /// Returns a handle into the JavaSide registry; a result that is not a peer gets a new
        /// handle on each call.
        /// </summary>
        public JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Ref(Call(id, self, args, true));

        public void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args, false);
        public bool InvokeNonvirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<bool>(Call(id, self, args, false));
        public int InvokeNonvirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<int>(Call(id, self, args, false));
        public long InvokeNonvirtualInt64Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<long>(Call(id, self, args, false));
        public double InvokeNonvirtualDoubleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<double>(Call(id, self, args, false));
        public JniObjectReference InvokeNonvirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Ref(Call(id, self, args, false));

        public void InvokeAbstractVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args, true);
        public bool InvokeAbstractBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<bool>(Call(id, self, args, true));
        public int InvokeAbstractInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<int>(Call(id, self, args, true));
        public long InvokeAbstractInt64Method(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<long>(Call(id, self, args, true));
        public double InvokeAbstractDoubleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => JavaSide.As<double>(Call(id, self, args, true));
        public JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Ref(Call(id, self, args, true));
    }

    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers m;
        internal JniStaticMethods(JniPeerMembers members) { m = members; }
        /// <summary>
        /// Static calls look only at handlers registered on this peer type, with a null self.
        /// </summary>
        object Call(string id, JniArgumentValue* args) => JavaSide.Invoke(m.JniPeerTypeName, id, null, false, JavaSide.Args(id, args));

        public void InvokeVoidMethod(string id, JniArgumentValue* args) => Call(id, args);
        public bool InvokeBooleanMethod(string id, JniArgumentValue* args) => JavaSide.As<bool>(Call(id, args));
        public int InvokeInt32Method(string id, JniArgumentValue* args) => JavaSide.As<int>(Call(id, args));
        public long InvokeInt64Method(string id, JniArgumentValue* args) => JavaSide.As<long>(Call(id, args));
        public double InvokeDoubleMethod(string id, JniArgumentValue* args) => JavaSide.As<double>(Call(id, args));
        public JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* args) => new JniObjectReference(JavaSide.ToHandle(Call(id, args)));
    }

    public sealed class JniInstanceFields
    {
        readonly JniPeerMembers m;
        internal JniInstanceFields(JniPeerMembers members) { m = members; }
        /// <summary>
        /// Reads a value set earlier on this object through SetValue, kept in a side table rather
        /// than a Java field; failing that it runs a handler registered under the field id on
        /// self's Java types or this peer type, and with neither it yields null, which the typed
        /// getters turn into 0, false or an invalid reference.
        /// </summary>
        object Get(string id, IJavaPeerable self) => JavaSide.GetField(m.JniPeerTypeName, id, self, false);
        void Set(string id, IJavaPeerable self, object value) => JavaSide.SetField(m.JniPeerTypeName, id, self, false, value);

        public bool GetBooleanValue(string id, IJavaPeerable self) => JavaSide.As<bool>(Get(id, self));
        public int GetInt32Value(string id, IJavaPeerable self) => JavaSide.As<int>(Get(id, self));
        public long GetInt64Value(string id, IJavaPeerable self) => JavaSide.As<long>(Get(id, self));
        public float GetSingleValue(string id, IJavaPeerable self) => JavaSide.As<float>(Get(id, self));
        public double GetDoubleValue(string id, IJavaPeerable self) => JavaSide.As<double>(Get(id, self));
        public JniObjectReference GetObjectValue(string id, IJavaPeerable self) => new JniObjectReference(JavaSide.ToHandle(Get(id, self)));

        public void SetValue(string id, IJavaPeerable self, bool value) => Set(id, self, value);
        public void SetValue(string id, IJavaPeerable self, int value) => Set(id, self, value);
        public void SetValue(string id, IJavaPeerable self, long value) => Set(id, self, value);
        public void SetValue(string id, IJavaPeerable self, float value) => Set(id, self, value);
        public void SetValue(string id, IJavaPeerable self, double value) => Set(id, self, value);
        /// <summary>
        /// Stores the object behind the handle, not the handle itself, so an unknown nonzero handle
        /// throws Java.Lang.Throwable here.
        /// </summary>
        public void SetValue(string id, IJavaPeerable self, JniObjectReference value) => Set(id, self, JavaSide.FromHandle(value.Handle));
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers m;
        internal JniStaticFields(JniPeerMembers members) { m = members; }
        /// <summary>
        /// Static values are kept per peer type name and field name and are cleared by
        /// JavaSide.Reset, unlike Java statics, which live with the loaded class.
        /// </summary>
        object Get(string id) => JavaSide.GetField(m.JniPeerTypeName, id, null, true);
        void Set(string id, object value) => JavaSide.SetField(m.JniPeerTypeName, id, null, true, value);

        public bool GetBooleanValue(string id) => JavaSide.As<bool>(Get(id));
        public int GetInt32Value(string id) => JavaSide.As<int>(Get(id));
        public long GetInt64Value(string id) => JavaSide.As<long>(Get(id));
        public double GetDoubleValue(string id) => JavaSide.As<double>(Get(id));
        public JniObjectReference GetObjectValue(string id) => new JniObjectReference(JavaSide.ToHandle(Get(id)));

        public void SetValue(string id, bool value) => Set(id, value);
        public void SetValue(string id, int value) => Set(id, value);
        public void SetValue(string id, long value) => Set(id, value);
        public void SetValue(string id, double value) => Set(id, value);
        public void SetValue(string id, JniObjectReference value) => Set(id, JavaSide.FromHandle(value.Handle));
    }
}
