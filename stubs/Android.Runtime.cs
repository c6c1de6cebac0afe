// Stand-in for Mono.Android's Android.Runtime (and an empty Android.Graphics): no Android here.
// AppResources finds the app's Resource class, as Xamarin names it in Resource.designer.cs, and
// the resource files that the app ships beside its assembly.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    internal static class AppResources
    {
        static Type Kind(Assembly app, string kind) =>
            app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName).GetNestedType(kind);

        // The name of resource id in Resource.<kind>, such as "azamiop" in Resource.Raw.
        public static string Name(Assembly app, string kind, int id) =>
            Kind(app, kind).GetFields().FirstOrDefault(f => (int)f.GetRawConstantValue() == id)?.Name;

        public static int Id(Assembly app, string kind, string name) =>
            (int)Kind(app, kind).GetField(name).GetRawConstantValue();

        // The file Resources/<folder>/<name>.*, or null where there is none.
        public static string File(Assembly app, string folder, string name)
        {
            var dir = Path.Combine(Path.GetDirectoryName(app.Location), "Resources", folder);
            return name == null || !Directory.Exists(dir) ? null : Directory.GetFiles(dir, name + ".*").FirstOrDefault();
        }
    }
}

namespace Android.Graphics
{
    // Nothing of Android.Graphics is called; this type only gives the namespace to `using`.
    internal static class GraphicsNamespace { }
}
