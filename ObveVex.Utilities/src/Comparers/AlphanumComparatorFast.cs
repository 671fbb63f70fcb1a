using System;
using System.Collections.Generic;

namespace ObveVex.Utilities.Comparers
{
    /// <summary>
    /// Natural order of the items' texts: runs of digits compare as numbers ("View 2" before
    /// "View 10"), other runs as text.
    /// </summary>
    public class AlphanumComparatorFast<T> : IComparer<T>
    {
        private readonly StringComparison _comparison;

        /// <summary>Compares text runs ignoring case or not.</summary>
        public AlphanumComparatorFast(bool ignoreCase)
        {
            _comparison = ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
        }

        /// <summary>Compares the texts (ToString) of the items.</summary>
        public int Compare(T x, T y)
        {
            var a = x?.ToString() ?? "";
            var b = y?.ToString() ?? "";
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                var runA = NextRun(a, ref i);
                var runB = NextRun(b, ref j);
                var result = char.IsDigit(runA[0]) && char.IsDigit(runB[0])
                    ? CompareNumbers(runA, runB)
                    : string.Compare(runA, runB, _comparison);
                if (result != 0)
                {
                    return result;
                }
            }

            return (a.Length - i).CompareTo(b.Length - j);
        }

        private static string NextRun(string text, ref int index)
        {
            var start = index;
            var digits = char.IsDigit(text[index]);
            while (index < text.Length && char.IsDigit(text[index]) == digits)
            {
                index++;
            }

            return text.Substring(start, index - start);
        }

        private static int CompareNumbers(string a, string b)
        {
            a = a.TrimStart('0');
            b = b.TrimStart('0');
            return a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
        }
    }
}
