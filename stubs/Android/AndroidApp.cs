// Stand-in for the Android platform (Mono.Android), written for this build: the android.app types the bindings use, as peers in the in-process registry of JavaInterop.cs.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
}

namespace Android.App.Job
{
    [Register("android/app/job/JobParameters", DoNotGenerateAcw = true)]
    public sealed class JobParameters : Java.Lang.Object
    {
        internal JobParameters(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("android/app/job/JobService", DoNotGenerateAcw = true)]
    public abstract class JobService : Service
    {
        protected JobService() { }
        protected JobService(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public sealed override IBinder OnBind(Intent intent) => null;
        [Register("onStartJob", "(Landroid/app/job/JobParameters;)Z", "")]
        public abstract bool OnStartJob(JobParameters @params);
        [Register("onStopJob", "(Landroid/app/job/JobParameters;)Z", "")]
        public abstract bool OnStopJob(JobParameters @params);
    }
}
