// Stand-in for the Android platform (Mono.Android), written for this build: the android.os types the bindings use, as peers in the in-process registry of JavaInterop.cs.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    [Register("android/os/Parcel", DoNotGenerateAcw = true)]
    public sealed class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Flags]
    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    [Register("android/os/Parcelable", "", "")]
    public interface IParcelable : IJavaObject
    {
        [Register("describeContents", "()I", "")]
        int DescribeContents();
        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    [Register("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
    public interface IParcelableCreator : IJavaObject
    {
        [Register("createFromParcel", "(Landroid/os/Parcel;)Ljava/lang/Object;", "")]
        Java.Lang.Object CreateFromParcel(Parcel source);
    }

    internal sealed class IParcelableCreatorInvoker : Java.Lang.Object, IParcelableCreator
    {
        public IParcelableCreatorInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        /// <summary>
        /// Mono.Android calls createFromParcel through JNI; this stub instead runs the handler
        /// registered with JavaSide for this peer's registered types or for Parcelable$Creator, and
        /// throws Java.Lang.Throwable when there is none.
        /// </summary>
        public Java.Lang.Object CreateFromParcel(Parcel source)
            => JavaSide.Invoke("android/os/Parcelable$Creator", "createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;", this, true, new object[] { source }) as Java.Lang.Object;
    }

    [Register("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
    public interface IBinder : IJavaObject { }

    internal sealed class IBinderInvoker : Java.Lang.Object, IBinder
    {
        public IBinderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/os/Binder", DoNotGenerateAcw = true)]
    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder() { }
        protected Binder(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        protected Handler(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
