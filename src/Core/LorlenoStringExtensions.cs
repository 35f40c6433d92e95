namespace GaltaTra.Core;

public static class LorlenoStringExtensions
{
    public static bool IsNullOrEmpty(this string str)
    {
        return string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// Gets first <paramref name="len"/> chars of a string
    /// </summary>
    /// <param name="str">The string to get first chars from</param>
    /// <param name="len">Count of chars to get</param>
    /// <returns>First chars of the given string</returns>
    public static string Left(this string str, int len)
    {
        // A null str throws. A len longer than the string returns it whole, and a negative len
        // throws from Substring.
        if (str.Length < len)
        {
            return str;
        }

        return str.Substring(0, len);
    }

    public static string RemovePostFix(this string str, params string[] postFixes)
    {
        return RemovePostFix(str, StringComparison.Ordinal, postFixes);
    }

    /// <summary>
    /// Null or empty input returns null, not empty. Only the first postfix that matches, in array
    /// order, is removed, and only once. Example: "a.txt.bak" with (".bak", ".txt") gives "a.txt".
    /// </summary>
    public static string RemovePostFix(this string str, StringComparison comparisonType, params string[] postFixes)
    {
        if (str.IsNullOrEmpty())
        {
            return null;
        }

        if (postFixes.IsNullOrEmpty())
        {
            return str;
        }

        foreach (var postFix in postFixes)
        {
            if (str.EndsWith(postFix, comparisonType))
            {
                return str.Left(str.Length - postFix.Length);
            }
        }

        return str;
    }

    /// <summary>
    /// Ensures that given string starts with given start
    /// If it doesn't start, concatenates <see cref="start"/> to <paramref name="str"/>
    /// </summary>
    /// <param name="str">The string</param>
    /// <param name="start">Expected start of the <see cref="str"/></param>
    /// <param name="comparisonType">String comparison type</param>
    /// <returns>Modified string or the same string if it already starts with given <paramref name="start"/>.</returns>
    public static string EnsureStartsWith(this string str, string start, StringComparison comparisonType = StringComparison.InvariantCultureIgnoreCase)
    {
        return str.StartsWith(start, comparisonType) ? str : start + str;
    }

    /// <summary>
    /// Ensures that given string ends with given end
    /// If it doesn't end, concatenates <see cref="end"/> with <paramref name="str"/>
    /// </summary>
    /// <param name="str">The string</param>
    /// <param name="end">Expected end of the <see cref="str"/></param>
    /// <param name="comparisonType">String comparison type</param>
    /// <returns>Modified string or the same string if it already ends with given <paramref name="end"/>.</returns>
    public static string EnsureEndsWith(this string str, string end, StringComparison comparisonType = StringComparison.InvariantCultureIgnoreCase)
    {
        // A null str throws. As above, the default comparison ignores case.
        return str.EndsWith(end, comparisonType) ? str : str + end;
    }
}
