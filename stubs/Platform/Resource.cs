// Stand-in for the resource designer class that the Android build generates: this library
// uses no Android resource, so it is empty.
namespace _Microsoft.Android.Resource.Designer
{
    public class Resource
    {
    }
}
