// Stand-in for Android.Runtime.ResourceIdManager of Mono.Android: hands the app's resource ids to the
// libraries: calls Resource.UpdateIdValues of the app (the device does at each start).
using System.Linq;
using System.Reflection;
using Stubs;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
            var resource = Device.TypesOf(Device.AppAssembly).FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static) != null);
            resource?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        }
    }
}
