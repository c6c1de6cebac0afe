using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Android.Content;
using Android.Views;
using Android.Widget;
using Xunit;

// ANDROID_DATA and the console are the process's own, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace azami1986.Tests
{
    // One player's device: a fresh data folder, the console's lines (music and toasts), and the
    // activity launched as the launcher launches it.
    sealed class Game : IDisposable
    {
        readonly string data = Directory.CreateTempSubdirectory("azami").FullName;
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;

        public Game()
        {
            Environment.SetEnvironmentVariable("ANDROID_DATA", data);
            Console.SetOut(TextWriter.Synchronized(output));
            Launch();
        }

        public MainActivity Activity { get; private set; }
        public string Output => output.ToString();

        // A new launch, after the last activity is destroyed as Android destroys it.
        public void Launch()
        {
            Activity?.PerformDestroy();
            Activity = new MainActivity();
            Activity.PerformCreate(null);
        }

        public string Text(int id) => Activity.FindViewById<TextView>(id).Text;
        public bool Shown(int id) => Activity.FindViewById<View>(id).Visibility == ViewStates.Visible;
        public int Image(int id) => Activity.FindViewById<ImageView>(id).ImageResource;
        public string Saved(string key) => Activity.GetSharedPreferences("AZAMI", FileCreationMode.Private).GetString(key, null);

        public void Type(string name) => Activity.FindViewById<EditText>(Resource.Id.txtYourName).Text = name;

        public void Tap(int id, int times = 1)
        {
            for (var i = 0; i < times; i++) Activity.FindViewById<View>(id).PerformClick();
        }

        // From the title, with the name in the field, through the eight prologue pages.
        public void ToSceneOne()
        {
            Tap(Resource.Id.button1);
            Tap(Resource.Id.btnTsugiHe, 8);
        }

        // From scene 1 along the main path to the choice at scene 5, 41, 44 or 72.
        public void ToChoice(int scene)
        {
            Tap(Resource.Id.btnMain2, 4);
            if (scene == 5) return;
            Tap(Resource.Id.btnMain1);
            Tap(Resource.Id.btnMain2, 35);
            if (scene == 41) return;
            Tap(Resource.Id.btnMain2, 3);
            if (scene == 44) return;
            Tap(Resource.Id.btnMain2, 28);
        }

        // From scene 1 the wrong way at scene 5, through 500 to the game over at 503.
        public void ToFirstGameOver()
        {
            ToChoice(5);
            Tap(Resource.Id.btnMain2, 4);
        }

        // Waits on the real timer; false where the condition has not come within three seconds.
        public static bool Within3s(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > 3000) return false;
                Thread.Sleep(10);
            }
            return true;
        }

        public void Dispose()
        {
            Activity.PerformDestroy();
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("ANDROID_DATA", null);
            Directory.Delete(data, true);
        }
    }
}
