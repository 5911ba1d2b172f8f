// Stands in for the Boo.Lang runtime (the package is not served): string concatenation only.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
    }
}
