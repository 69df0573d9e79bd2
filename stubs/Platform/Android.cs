// Stand-in for the Android host (Mono.Android's Android.Content.Context, Android.App.Activity and
// Android.OS.Bundle), which only exists on a device: plain types that let the library's code run.
namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}
