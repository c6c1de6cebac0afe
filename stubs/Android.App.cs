// Stand-in for Mono.Android's Android.App: no Android here. The host (example/ or a test) creates
// the activity and calls PerformCreate, and the launcher calls PerformDestroy after Finish, as
// Android's lifecycle does.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        public Window Window { get; } = new Window();
        public bool IsFinishing { get; private set; }

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        public void PerformDestroy() => OnDestroy();

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnDestroy() { }

        public virtual void OnBackPressed() => Finish();

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        public void SetContentView(int layoutResID) => Window.DecorView = LayoutInflater.Inflate(GetType().Assembly, layoutResID);

        public T FindViewById<T>(int id) where T : View => (T)Window.DecorView?.FindViewById(id);

        // The UI thread is this activity's lock: the host takes it for each tap, so a timer's
        // action never interleaves with one.
        public void RunOnUiThread(Action action)
        {
            lock (this) action();
        }

        public void Finish() => IsFinishing = true;
    }
}
