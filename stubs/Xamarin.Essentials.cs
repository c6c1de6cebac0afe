// Stand-in for the Android side of Xamarin.Essentials, whose Platform class needs Mono.Android.
// The game asks for no permission, so there is nothing to keep.
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle) { }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}
