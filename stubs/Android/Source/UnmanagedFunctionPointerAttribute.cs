// Stand-in for the Android platform, written for this build: QuabeLia.BoundBeacon's generated marshal callbacks carry
// [UnmanagedFunctionPointer(typeof(_JniMarshal_…))], a shape the .NET attribute (CallingConvention) lacks.
// Compiled into QuabeLia.BoundBeacon itself (not into Mono.Android, where it would clash with the .NET type), so there it
// takes the place of the .NET attribute (warning CS0436); nothing reads it.
namespace System.Runtime.InteropServices
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Delegate, AllowMultiple = false)]
    internal sealed class UnmanagedFunctionPointerAttribute : Attribute
    {
        public UnmanagedFunctionPointerAttribute(Type marshalDelegateType) { MarshalDelegateType = marshalDelegateType; }
        public Type MarshalDelegateType { get; }
    }
}
