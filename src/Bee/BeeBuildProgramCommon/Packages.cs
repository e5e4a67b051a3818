/*
 * Maps project paths of the form "Packages/<name>/..." to registered package data, using two
 * static tables keyed by package name that Initialize fills. Resolve rewrites such paths onto each
 * package's resolved location, and PackageInfoForPath returns the package's info.
 */
using System.Collections.Generic;
using NiceIO;

namespace BeeBuildProgramCommon
{
    public static class Packages
    {
        static readonly Dictionary<NPath, NPath> m_VirtualPackages = new Dictionary<NPath, NPath>();
        /// <summary>
        /// Equals 9, the index where the package name starts.
        /// </summary>
        static readonly int k_Start = "Packages/".Length;
        private static readonly Dictionary<string, BeeBuildProgramCommon.Data.PackageInfo> m_PackageInfos = new Dictionary<string, BeeBuildProgramCommon.Data.PackageInfo>();

        /// <summary>
        /// Must run before any lookup; a repeated name keeps the last entry.
        /// </summary>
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

            // Throws KeyNotFoundException for a "Packages/" path whose package was never
            // registered.
            return m_PackageInfos[packageName];
        }

        static string PackageNameFromPath(string path)
        {
            if (!path.StartsWith("Packages/"))
                return null;

            // Example: "Packages/com.a/Editor/x.cs" gives end 14 and name "com.a"; without a
            // further slash the rest of the path is the name.
            int end = path.IndexOf('/', k_Start);
            if (end < 0)
                end = path.Length;
            return path.Substring(k_Start, end - k_Start);
        }

        public static NPath Resolve(string path)
        {
            if (!path.StartsWith("Packages/"))
                return path;

            int end = path.IndexOf('/', k_Start);
            if (end < 0)
                end = path.Length;
            var package = path.Substring(k_Start, end - k_Start);
            if (m_VirtualPackages.TryGetValue(package, out var packagePath))
                return end == path.Length ? packagePath : packagePath.Combine(path.Substring(end + 1));
            return path;
        }
    }
}
