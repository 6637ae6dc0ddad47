using System;
using System.Text.RegularExpressions;

namespace MVCnExt.Web.UI.Ext
{
    public static class GeneralExtensions
    {
        /// <summary>
        /// Lowercases the first character of every word: "SortDirection Asc" becomes "sortDirection
        /// asc". A null source throws.
        /// </summary>
        public static string ToExtString(this Object source)
        {
            var p = new Regex(@"\b(\w)(\w+)?\b", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            var evaluator = new MatchEvaluator(ReplaceM);
            return p.Replace(source.ToString(), evaluator);
        }

        public static string ReplaceM(Match m)
        {
            string key;
            // Group 2 is empty for one-character words, so "A" becomes "a".
            string value = m.Groups[2].Value;
            key = m.Groups[1].Value.ToLower();
            return key + value;
        }

    }

}
