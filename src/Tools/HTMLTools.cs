/*
 * Cuts text out of a page by ordinal search; for example, Between("<b>12</b>", "<b>", "</b>")
 * finds the start at 0, moves to 3, finds the end at 5 and returns "12".
 */
using System;

namespace NationalBasketballAssociationTools.Tools
{
    public class HTMLTools
    {
        /// <summary>
        /// 取出 text 中第一个 start 与其后第一个 end 之间的文本；找不到任一个时返回空字符串
        /// </summary>
        public static string Between(string text, string start, string end)
        {
            int i = text.IndexOf(start, StringComparison.Ordinal);
            if (i < 0)
            {
                return "";
            }
            i += start.Length;
            int j = text.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? "" : text.Substring(i, j - i);
        }
    }
}
