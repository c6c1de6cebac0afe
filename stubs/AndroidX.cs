// Stand-in for AndroidX's AppCompat: no Android here.
namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity { }
}
