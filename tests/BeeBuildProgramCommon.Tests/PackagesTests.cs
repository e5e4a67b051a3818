/*
 * Checks that Packages maps Packages/<name> paths onto a registered package's resolved directory
 * and finds the owning PackageInfo, leaving other paths unchanged; each test calls Initialize
 * before querying.
 */
using BeeBuildProgramCommon.Data;
using Xunit;

namespace BeeBuildProgramCommon.Tests
{
    public class PackagesTests
    {
        /// <summary>
        /// Shared so that Assert.Same can check the lookup returns this exact instance.
        /// </summary>
        static readonly PackageInfo s_Info = new PackageInfo { Name = "com.a", ResolvedPath = "/cache/com.a" };

        [Fact]
        public void ResolvesVirtualPaths()
        {
            Packages.Initialize(new[] { s_Info });
            Assert.Equal("/cache/com.a/Editor/A.cs", Packages.Resolve("Packages/com.a/Editor/A.cs").ToString());
            Assert.Equal("/cache/com.a", Packages.Resolve("Packages/com.a").ToString());
            Assert.Equal("Assets/B.cs", Packages.Resolve("Assets/B.cs").ToString());
            // com.b was never registered, so its path passes through unchanged.
            Assert.Equal("Packages/com.b/C.cs", Packages.Resolve("Packages/com.b/C.cs").ToString());
        }

        [Fact]
        public void FindsPackageOfSourceFile()
        {
            Packages.Initialize(new[] { s_Info });
            Assert.Same(s_Info, Packages.PackageInfoForPath("Packages/com.a/A.cs"));
            Assert.Same(s_Info, Packages.PackageInfoForPath("Packages/com.a"));
            Assert.Null(Packages.PackageInfoForPath("Assets/A.cs"));
        }
    }
}
