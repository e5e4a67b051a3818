using System.Collections.Generic;
using NiceIO;

namespace BeeBuildProgramCommon
{
    public static class Packages
    {
        static readonly Dictionary<NPath, NPath> m_VirtualPackages = new Dictionary<NPath, NPath>();
        static readonly int k_Start = "Packages/".Length;
        private static readonly Dictionary<string, BeeBuildProgramCommon.Data.PackageInfo> m_PackageInfos = new Dictionary<string, BeeBuildProgramCommon.Data.PackageInfo>();

        public static void Initialize(BeeBuildProgramCommon.Data.PackageInfo[] packageInfos)
        {
            foreach (var p in packageInfos)
                m_VirtualPackages[p.Name] = p.ResolvedPath;

            foreach (var packageInfo in packageInfos)
                m_PackageInfos[packageInfo.Name] = packageInfo;
        }

        public static BeeBuildProgramCommon.Data.PackageInfo PackageInfoForPath(string assemblySourceFile)
        {
            var packageName = PackageNameFromPath(assemblySourceFile);
            if (packageName == null)
                return null;

            return m_PackageInfos[packageName];
        }

        static string PackageNameFromPath(string s)
        {
            if (!s.StartsWith("Packages/"))
                return null;

            int end = s.IndexOf('/', k_Start);
            if (end < 0)
                end = s.Length;
            return s.Substring(k_Start, end - k_Start);
        }

        public static NPath Resolve(string s)
        {
            if (!s.StartsWith("Packages/"))
                return s;

            int end = s.IndexOf('/', k_Start);
            if (end < 0)
                end = s.Length;
            var package = s.Substring(k_Start, end - k_Start);
            if (m_VirtualPackages.TryGetValue(package, out var packagePath))
                return end == s.Length ? packagePath : packagePath.Combine(s.Substring(end + 1));
            return s;
        }
    }
}
