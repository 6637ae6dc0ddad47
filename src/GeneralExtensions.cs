/*
 * Provides string helpers for generating script. One lowercases the first letter of every word;
 * the other renders any value as an escaped, single-quoted literal.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace MVCnExt.Web.UI.Ext
{
    public static class GeneralExtensions
    {
        public static string ToExtString(this Object source)
        {
            // Group 1 captures each word's first character and group 2 the rest. "Hello World"
            // becomes "hello world", and a one-letter word leaves group 2 empty.
            var p = new Regex(@"\b(\w)(\w+)?\b", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            var evaluator = new MatchEvaluator(ReplaceM);
            return p.Replace(source.ToString(), evaluator);
        }

        /// <summary>
        /// Quotes the value as a script string literal and escapes quotes, backslash, control
        /// characters, angle brackets, ampersand and U+2028/U+2029; null gives ''.
        /// </summary>
        internal static string ToJsString(this Object source)
        {
            StringBuilder sb = new StringBuilder("'");
            foreach (char c in Convert.ToString(source))
            {
                if (c == '\'' || c == '"' || c == '\\' || c < ' ' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.Append('\'').ToString();
        }

        public static string ReplaceM(Match m)
        {
            string key;
            string value = m.Groups[2].Value;
            key = m.Groups[1].Value.ToLower();
            return key + value;
        }

    }

}
