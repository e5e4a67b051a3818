// Stand-in for the NiceIO library's NPath: only what Packages uses.
namespace NiceIO
{
    public record NPath(string Path)
    {
        public static implicit operator NPath(string path) => new NPath(path);
        public NPath Combine(string append) => Path + "/" + append;
        public override string ToString() => Path;
    }
}
