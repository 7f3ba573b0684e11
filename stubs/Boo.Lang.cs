// Stand-in for the Boo runtime (Boo.Lang), which the registry does not serve: the one string join
// that the compiled Boo scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition (string lhs, string rhs) { return lhs + rhs; }
    }
}
