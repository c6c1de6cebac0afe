// Stand-in for Mono.Android's Android.OS: no Android here.
namespace Android.OS
{
    // The saved instance state. Nothing is saved between launches but through preferences.
    public class Bundle { }
}
