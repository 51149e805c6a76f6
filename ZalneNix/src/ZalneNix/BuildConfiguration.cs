/*
 * Holds the static build type; PROD makes Logger skip its exception file.
 */
namespace ZalneNix
{
    public class BuildConfiguration
    {
        public BuildConfiguration()
        {
        }
        public static BuildType buildType = BuildType.PROD;
    }
}
