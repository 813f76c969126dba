/*
 * Shares one pattern matching any line starting with GO, ignoring case.
 */
using System.Text.RegularExpressions;

namespace ZenlaNia.Garvetro.DbServer.Management;

internal static class Regexes
{
    public static Regex Go = new(@"^GO", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Multiline);
}
