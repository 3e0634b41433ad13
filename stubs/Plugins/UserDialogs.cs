// Replacement for Acr.UserDialogs, written for this build: a headless stand-in that records the
// loading indicator state (title and whether it is shown) where a host or test can observe it.
using System;
using System.Collections.Generic;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
    }

    public class UserDialogs : IUserDialogs
    {
        private static readonly object Gate = new object();
        private static Func<object> _topResolver;

        public static IUserDialogs Instance { get; set; } = new UserDialogs();

        public static void Init(Func<object> topActivity) => _topResolver = topActivity ?? throw new ArgumentNullException(nameof(topActivity));
        public static object CurrentTop => _topResolver?.Invoke();

        public bool IsLoading { get; private set; }
        public string LoadingTitle { get; private set; }
        public List<string> LoadingHistory { get; } = new List<string>();
        public event EventHandler LoadingChanged;

        public void ShowLoading(string title = null)
        {
            lock (Gate) { IsLoading = true; LoadingTitle = title; LoadingHistory.Add(title); }
            LoadingChanged?.Invoke(this, EventArgs.Empty);
        }

        public void HideLoading()
        {
            lock (Gate) { IsLoading = false; LoadingTitle = null; }
            LoadingChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
