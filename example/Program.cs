// The Android host's part, for the stand-in in stubs/: starts the activity that carries
// [Activity(MainLauncher = true)], prints the screen as text and passes on what is typed.
//   ID       taps the shown view with that id, such as button1, btnMain2 or txtAzamiMain
//   ID=TEXT  types TEXT into that EditText
//   back     presses the back button
//   (empty)  shows the screen again: the timers change it
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;
using azami1986;

static class Program
{
    static readonly Dictionary<string, int> Ids = Constants(typeof(Resource.Id));
    static readonly Dictionary<int, string> Drawables = Constants(typeof(Resource.Drawable)).ToDictionary(p => p.Value, p => p.Key);

    static Dictionary<string, int> Constants(Type type) =>
        type.GetFields().ToDictionary(f => f.Name, f => (int)f.GetRawConstantValue());

    static void Main()
    {
        var type = typeof(Resource).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        var activity = (Activity)Activator.CreateInstance(type);
        lock (activity)
        {
            activity.PerformCreate(null);
            if (activity.Window.Attributes.Flags.HasFlag(WindowManagerFlags.KeepScreenOn)) Console.WriteLine("(the screen is kept on)");
            Print(activity);
        }
        string line;
        while (!activity.IsFinishing && (line = Console.ReadLine()) != null)
        {
            lock (activity)
            {
                line = line.Trim();
                if (line == "back") activity.OnBackPressed();
                else if (line.Length > 0) Input(activity, line);
                if (activity.IsFinishing)
                {
                    activity.PerformDestroy();
                    Console.WriteLine("(the activity has finished)");
                }
                else Print(activity);
            }
        }
    }

    static void Input(Activity activity, string line)
    {
        var equals = line.IndexOf('=');
        var id = equals < 0 ? line : line.Substring(0, equals);
        var view = Ids.TryGetValue(id, out var value) ? Shown(activity).SelectMany(f => f.Views).FirstOrDefault(v => v.Id == value) : null;
        if (view == null) Console.WriteLine($"(no view {id} is shown)");
        else if (equals < 0) view.PerformClick();
        else if (view is EditText edit) edit.Text = line.Substring(equals + 1);
        else Console.WriteLine($"({id} takes no text)");
    }

    // The top-level frames from the top down, to the first one that is visible and fully opaque,
    // each with its visible views in layout order.
    static IEnumerable<(View Frame, List<View> Views)> Shown(Activity activity)
    {
        var root = (ViewGroup)activity.Window.DecorView;
        for (var i = root.ChildCount - 1; i >= 0; i--)
        {
            var frame = root.GetChildAt(i);
            if (frame.Visibility != ViewStates.Visible) continue;
            yield return (frame, Visible(frame).Skip(1).ToList());
            if (frame.Alpha >= 1.0f) yield break;
        }
    }

    static IEnumerable<View> Visible(View view)
    {
        if (view.Visibility != ViewStates.Visible) yield break;
        yield return view;
        if (view is ViewGroup group)
            for (var i = 0; i < group.ChildCount; i++)
                foreach (var child in Visible(group.GetChildAt(i))) yield return child;
    }

    static void Print(Activity activity)
    {
        Console.WriteLine(new string('-', 40));
        foreach (var (frame, views) in Shown(activity))
        {
            Console.WriteLine($"== {Name(frame)}{(frame.Alpha < 1.0f ? $" (alpha {frame.Alpha:0.0})" : "")} ==");
            foreach (var view in views)
            {
                var text = view switch
                {
                    Button button => $"[{Name(button)}] {button.Text}",
                    TextView textView => $"{Name(textView)}: {textView.Text}",
                    ImageView image when image.ImageResource != 0 => $"{Name(image)}: <{Drawables[image.ImageResource]}>",
                    _ => null,
                };
                if (text != null) Console.WriteLine(text.Replace("\n", "\n    "));
            }
        }
    }

    static string Name(View view) => Ids.First(p => p.Value == view.Id).Key;
}
