// Stand-in for Mono.Android's Android.Widget: no Android here, and nothing is drawn. A toast is
// printed.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup { }

    public class RelativeLayout : ViewGroup { }

    public class TextView : View
    {
        string text = "";

        public string Text
        {
            get => text;
            set => text = value ?? "";
        }
    }

    public class Button : TextView { }

    public class EditText : TextView { }

    public class ImageView : View
    {
        // The drawable's Resource id, 0 while none is set.
        public int ImageResource { get; private set; }

        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Console.WriteLine("(toast) " + text);
    }
}
