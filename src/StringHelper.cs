/*
 * Splits text into words that each start at a run of capitals, and joins them with single spaces.
 */
using System;
using System.Text.RegularExpressions;

namespace Synedor.PDE.LanguageDSL
{
    public class StringHelper
    {
        public static string BreakUpper(string text)
        {
            // "DomainClassName" gives "Domain Class Name"; a capital run stays whole, so "XMLFile"
            // is one word.
            MatchCollection mc = Regex.Matches(text, @"(\P{Lu}+)|(\p{Lu}+\P{Lu}*)");
            string temp = "";
            for (int i = 0; i < mc.Count; i++)
            {
                temp = temp + " " + mc[i].ToString();
            }
            return temp.Trim();
        }
    }
}
