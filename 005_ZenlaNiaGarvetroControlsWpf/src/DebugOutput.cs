/*
 * Both Attach overloads have no observable effect, except that the generic one reads obj's runtime
 * type, so a null obj throws.
 */
using System.Runtime.CompilerServices;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
    public static class DebugOutput
    {
        public static void Attach<T>(T obj, [CallerMemberName] string target = null)
        {
            var type = obj.GetType();
        }

        public static void Attach([CallerMemberName] string target = null, string function = "")
        {
        }
    }
}
