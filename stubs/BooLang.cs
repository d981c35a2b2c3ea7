// Stand-in for the Boo runtime that UnityScript compiles against: only the string
// concatenation that ScoreSystem's label calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
