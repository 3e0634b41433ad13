// Replacement for the XamBasePacket library's view-model base, storage services, effects, helpers
// and exceptions, written for this build from how the app calls them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using XamBasePacket.Bases;
using XamBasePacket.Interfaces.Storage;

namespace XamBasePacket.Bases
{
    public abstract class ViewModelBase : BindableBase, INavigationAware, IInitialize, IInitializeAsync, IDestructible
    {
        bool _isBusy;
        string _title;
        string _lastError;
        string _errorText;

        public bool IsBusy { get => _isBusy; set => SetProperty(ref _isBusy, value); }
        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public string LastError { get => _lastError; protected set => SetProperty(ref _lastError, value); }
        public string ErrorText { get => _errorText; set => SetProperty(ref _errorText, value); }

        public virtual void ShowLoader() => IsBusy = true;
        public virtual void HideLoader() => IsBusy = false;

        // Records the error; derived view models decide how to show it to the user.
        public virtual void DisplayError(Exception ex, string errorMessage = null, bool displayError = true)
        {
            LastError = errorMessage ?? ex?.Message;
            Debug.WriteLine($"[{GetType().Name}] error: {LastError} {ex}");
        }

        public virtual void Initialize(INavigationParameters parameters) { }
        public virtual Task InitializeAsync(INavigationParameters parameters) => Task.CompletedTask;
        public virtual void OnNavigatedFrom(INavigationParameters parameters) { }
        public virtual void OnNavigatedTo(INavigationParameters parameters) { }
        public virtual void Destroy() { }
    }
}

namespace XamBasePacket.Interfaces.Storage
{
    public interface IStorageService
    {
        T Get<T>(string key, T defaultValue = default);
        void Set<T>(string key, T value);
        void Remove(string key);
        bool ContainsKey(string key);
    }

    public interface ISecureStorageService
    {
        Task<string> GetAsync(string key);
        Task SetAsync(string key, string value);
        bool Remove(string key);
    }
}

namespace XamBasePacket.Services.Storage
{
    // Key-value settings kept as JSON in a file under the app data folder.
    public class StorageService : IStorageService
    {
        static readonly object Gate = new object();
        readonly string _path;

        public StorageService() : this(Path.Combine(FileSystem.AppDataDirectory, "storage.json")) { }
        public StorageService(string path) { _path = path; }

        JObject Load() => File.Exists(_path) ? JObject.Parse(File.ReadAllText(_path)) : new JObject();

        public T Get<T>(string key, T defaultValue = default)
        {
            lock (Gate)
            {
                var token = Load()[key];
                if (token == null) return defaultValue;
                try { return token.ToObject<T>(); } catch (Exception) { return defaultValue; }
            }
        }

        public void Set<T>(string key, T value)
        {
            lock (Gate)
            {
                var o = Load();
                o[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                File.WriteAllText(_path, o.ToString(Formatting.Indented));
            }
        }

        public void Remove(string key)
        {
            lock (Gate) { var o = Load(); if (o.Remove(key)) File.WriteAllText(_path, o.ToString(Formatting.Indented)); }
        }

        public bool ContainsKey(string key) { lock (Gate) return Load().ContainsKey(key); }
    }

    public class SecureStorageService : ISecureStorageService
    {
        public Task<string> GetAsync(string key) => SecureStorage.GetAsync(key);
        public Task SetAsync(string key, string value) => SecureStorage.SetAsync(key, value);
        public bool Remove(string key) => SecureStorage.Remove(key);
    }
}

namespace XamBasePacket.Effects
{
    public class GradientBackgroundEffect : RoutingEffect
    {
        public GradientBackgroundEffect() : base("XamBasePacket.GradientBackgroundEffect") { }
    }

    // Attached gradient/border settings; On adds or removes the platform effect on the view.
    public static class GradientBackground
    {
        public enum Orientation { LeftRight, RightLeft, TopToBottom, TopBottom, TrBl, ToBottom, BottomToTop, TopLeftBottomRight, BottomRightTopLeft, TopRightBottomLeft, BottomLeftTopRight, Vertical, Horizontal }
        public enum BorderType { None, Solid, Dashed }

        public static readonly BindableProperty OnProperty = BindableProperty.CreateAttached("On", typeof(bool), typeof(GradientBackground), false, propertyChanged: OnChanged);
        public static readonly BindableProperty FromColorProperty = BindableProperty.CreateAttached("FromColor", typeof(Color), typeof(GradientBackground), Color.Default);
        public static readonly BindableProperty ToColorProperty = BindableProperty.CreateAttached("ToColor", typeof(Color), typeof(GradientBackground), Color.Default);
        public static readonly BindableProperty GradientOrientationProperty = BindableProperty.CreateAttached("GradientOrientation", typeof(Orientation), typeof(GradientBackground), Orientation.LeftRight);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.CreateAttached("CornerRadius", typeof(int), typeof(GradientBackground), 0);
        public static readonly BindableProperty BorderTypeProperty = BindableProperty.CreateAttached("BorderType", typeof(BorderType), typeof(GradientBackground), BorderType.None);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.CreateAttached("BorderWidth", typeof(double), typeof(GradientBackground), 0d);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.CreateAttached("BorderColor", typeof(Color), typeof(GradientBackground), Color.Default);

        public static bool GetOn(BindableObject v) => (bool)v.GetValue(OnProperty);
        public static void SetOn(BindableObject v, bool value) => v.SetValue(OnProperty, value);
        public static Color GetFromColor(BindableObject v) => (Color)v.GetValue(FromColorProperty);
        public static void SetFromColor(BindableObject v, Color value) => v.SetValue(FromColorProperty, value);
        public static Color GetToColor(BindableObject v) => (Color)v.GetValue(ToColorProperty);
        public static void SetToColor(BindableObject v, Color value) => v.SetValue(ToColorProperty, value);
        public static Orientation GetGradientOrientation(BindableObject v) => (Orientation)v.GetValue(GradientOrientationProperty);
        public static void SetGradientOrientation(BindableObject v, Orientation value) => v.SetValue(GradientOrientationProperty, value);
        public static int GetCornerRadius(BindableObject v) => (int)v.GetValue(CornerRadiusProperty);
        public static void SetCornerRadius(BindableObject v, int value) => v.SetValue(CornerRadiusProperty, value);
        public static BorderType GetBorderType(BindableObject v) => (BorderType)v.GetValue(BorderTypeProperty);
        public static void SetBorderType(BindableObject v, BorderType value) => v.SetValue(BorderTypeProperty, value);
        public static double GetBorderWidth(BindableObject v) => (double)v.GetValue(BorderWidthProperty);
        public static void SetBorderWidth(BindableObject v, double value) => v.SetValue(BorderWidthProperty, value);
        public static Color GetBorderColor(BindableObject v) => (Color)v.GetValue(BorderColorProperty);
        public static void SetBorderColor(BindableObject v, Color value) => v.SetValue(BorderColorProperty, value);

        static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Element element)) return;
            var existing = default(Effect);
            foreach (var e in element.Effects) if (e is GradientBackgroundEffect) { existing = e; break; }
            if ((bool)newValue && existing == null) element.Effects.Add(new GradientBackgroundEffect());
            else if (!(bool)newValue && existing != null) element.Effects.Remove(existing);
        }
    }
}

namespace XamBasePacket.Exceptions
{
    public class NoInternetException : Exception
    {
        public NoInternetException() : base("No internet connection") { }
        public NoInternetException(string message, Exception inner = null) : base(message, inner) { }
    }
}

namespace XamBasePacket.Helpers
{
    public static class PermissionsHelper
    {
        public class PermissionParameters
        {
            public string ErrorMessage { get; set; }
            public IPageDialogService PageDialogService { get; set; }
        }

        // Checks the permission, requests it on the main thread when needed, and shows the error when refused.
        public static async Task<bool> PermissionsRequest<TPermission>(PermissionParameters parameters) where TPermission : Permissions.BasePermission, new()
        {
            var status = await Permissions.CheckStatusAsync<TPermission>();
            if (status != PermissionStatus.Granted)
                status = await MainThread.InvokeOnMainThreadAsync(Permissions.RequestAsync<TPermission>);
            if (status == PermissionStatus.Granted) return true;
            if (parameters?.PageDialogService != null && parameters.ErrorMessage != null)
                await MainThread.InvokeOnMainThreadAsync(() => parameters.PageDialogService.DisplayAlertAsync(null, parameters.ErrorMessage, "OK"));
            return false;
        }
    }

    public static class TaskWrapperHelper
    {
        // Shows the loader while the call runs; an exception is reported and turned into a failed response.
        public static async Task<IResponse<T>> WrapWithExceptionHandling<T>(Task<IResponse<T>> task, ViewModelBase viewModel)
        {
            try { viewModel?.ShowLoader(); return await task; }
            catch (Exception ex) { viewModel?.DisplayError(ex); return new Response<T>(ex); }
            finally { viewModel?.HideLoader(); }
        }

        // Reports a failed response through the view model and passes the response on.
        public static async Task<IResponse<T>> WrapTaskWithApiResponse<T>(this Task<IResponse<T>> task, ViewModelBase viewModel)
        {
            var response = await task;
            if (response != null && !response.IsSuccess) viewModel?.DisplayError(response.Error, response.ErrorMessage, false);
            return response;
        }
    }
}
