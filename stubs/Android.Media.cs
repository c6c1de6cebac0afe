// Stand-in for Mono.Android's Android.Media: there is no sound device here, so a player keeps its
// state and prints a line when it starts, stops, is released or changes its volume.
using System;
using System.Globalization;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
    public class MediaPlayer
    {
        readonly string track;

        MediaPlayer(string track) { this.track = track; }

        public bool Looping { get; set; }
        public bool IsPlaying { get; private set; }

        // Finds Resources/raw/<name>.* by the id's name in Resource.Raw; null where there is none.
        public static MediaPlayer Create(Context context, int resid)
        {
            var app = context.GetType().Assembly;
            var name = AppResources.Name(app, "Raw", resid);
            return AppResources.File(app, "raw", name) == null ? null : new MediaPlayer(name);
        }

        public void Start()
        {
            IsPlaying = true;
            Console.WriteLine($"♪ {track}: start{(Looping ? ", looping" : ", once")}");
        }

        public void Stop()
        {
            IsPlaying = false;
            Console.WriteLine($"♪ {track}: stop");
        }

        public void Release()
        {
            IsPlaying = false;
            Console.WriteLine($"♪ {track}: release");
        }

        public void SetVolume(float leftVolume, float rightVolume) =>
            Console.WriteLine($"♪ {track}: volume {leftVolume.ToString(CultureInfo.InvariantCulture)}");
    }
}
