/*
 * Holds a package's name and the directory it resolves to.
 */
namespace BeeBuildProgramCommon.Data
{
    public class PackageInfo
    {
        public string Name;
        public string ResolvedPath;
    }
}
