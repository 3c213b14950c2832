// Stand-in for the one call of Boo's runtime (Boo.Lang, not served here) that objetivos makes:
// UnityScript's "+" on a string and another value, which joins the two as text.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(object lhs, object rhs) => "" + lhs + rhs;
    }
}
