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
            var update = Device.TypesOf(Device.AppAssembly).Where(t => t.Name == "Resource")
                .Select(t => t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)).FirstOrDefault(m => m != null);
            update?.Invoke(null, null);
        }
    }
}
