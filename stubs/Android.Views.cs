// Stand-in for Mono.Android's Android.Views: no Android here, and nothing is drawn. Views keep
// their state, and LayoutInflater builds them from the app's layout XML.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 0x80 }

    public class WindowManagerLayoutParams
    {
        public WindowManagerFlags Flags { get; set; }
    }

    public class Window
    {
        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        // The root of the content view.
        public View DecorView { get; internal set; }

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) =>
            Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);
    }

    public class View
    {
        /// <summary>
        /// A view without android:id keeps Id 0 in this stub, unlike Android, where it gets
        /// View.NO_ID (-1).
        /// </summary>
        public int Id { get; set; }
        public ViewStates Visibility { get; set; } = ViewStates.Visible;
        public float Alpha { get; set; } = 1.0f;

        public event EventHandler Click;

        public bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public int ChildCount => children.Count;

        /// <summary>
        /// A negative index throws in this stub, unlike Android's getChildAt, which returns null
        /// for any index out of range.
        /// </summary>
        public View GetChildAt(int index) => index < children.Count ? children[index] : null;

        public void AddView(View child) => children.Add(child);

        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var child in children)
            {
                var found = child.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }
    }

    // Builds views from Resources/layout/<name>.xml: the type by element name (Android.Widget,
    // then Android.Views), android:id, android:text and android:visibility.
    static class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        public static View Inflate(Assembly app, int layoutResID) =>
            Inflate(app, XDocument.Load(AppResources.File(app, "layout", AppResources.Name(app, "Layout", layoutResID))).Root);

        static View Inflate(Assembly app, XElement element)
        {
            var stubs = typeof(View).Assembly;
            var type = stubs.GetType("Android.Widget." + element.Name.LocalName) ?? stubs.GetType("Android.Views." + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type);
            var id = (string)element.Attribute(android + "id");
            if (id != null) view.Id = AppResources.Id(app, "Id", id.Substring(id.IndexOf('/') + 1));
            var text = (string)element.Attribute(android + "text");
            if (text != null && view is TextView textView) textView.Text = text;
            var visibility = (string)element.Attribute(android + "visibility");
            if (visibility != null) view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Inflate(app, child));
            return view;
        }
    }
}
