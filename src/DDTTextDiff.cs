using System;
using System.Collections;
using System.Collections.Generic;

namespace ObjecTEXT
{
    /// <summary>
    /// The lines of a text split on "\n", as the diff engine reads them.
    /// </summary>
    public class DiffTextLines : IDiffList
    {
        string[] Lines;

        public DiffTextLines(string Text)
        {
            Lines = Text.Split('\n');
        }

        public int Count()
        {
            return Lines.Length;
        }

        public IComparable GetByIndex(int index)
        {
            return Lines[index];
        }
    }

    /// <summary>
    /// Line diff of two texts. The unchanged lines are a longest common subsequence of the two
    /// line lists; between two unchanged runs, m source lines against n destination lines give a
    /// Replace of min(m, n) and a DeleteSource or AddDestination of the rest. The spans come in
    /// text order and cover every line of both texts once.
    /// </summary>
    public class DDTTextDiff
    {
        public ArrayList CompareText(string source, string destination)
        {
            return Compare(new DiffTextLines(source), new DiffTextLines(destination));
        }

        private ArrayList Compare(IDiffList source, IDiffList dest)
        {
            // Each distinct line gets a number, so the table below compares ints, not strings.
            Dictionary<IComparable, int> ids = new Dictionary<IComparable, int>();
            int[] s = Number(source, ids);
            int[] d = Number(dest, ids);
            int m = s.Length, n = d.Length;

            DiffStatus[] sStatus = new DiffStatus[m];
            DiffStatus[] dStatus = new DiffStatus[n];
            for (int i = 0; i < m; i++) sStatus[i] = DiffStatus.NoMatch;
            for (int j = 0; j < n; j++) dStatus[j] = DiffStatus.NoMatch;

            // Equal lines at both ends match as they stand; only the middle needs the table.
            int head = 0;
            while (head < m && head < n && s[head] == d[head])
                sStatus[head] = dStatus[head++] = DiffStatus.Matched;
            int tail = 0;
            while (tail < m - head && tail < n - head && s[m - 1 - tail] == d[n - 1 - tail])
            {
                sStatus[m - 1 - tail] = dStatus[n - 1 - tail] = DiffStatus.Matched;
                tail++;
            }

            // lcs[i * w + j] is the length of the longest common subsequence of the middle source
            // lines from i and the middle destination lines from j.
            int ms = m - head - tail, ns = n - head - tail, w = ns + 1;
            int[] lcs = new int[(ms + 1) * w];
            for (int i = ms - 1; i >= 0; i--)
                for (int j = ns - 1; j >= 0; j--)
                    lcs[i * w + j] = s[head + i] == d[head + j] ? lcs[(i + 1) * w + j + 1] + 1
                                   : Math.Max(lcs[(i + 1) * w + j], lcs[i * w + j + 1]);

            for (int i = 0, j = 0; i < ms && j < ns; )
            {
                if (s[head + i] == d[head + j])
                {
                    sStatus[head + i++] = DiffStatus.Matched;
                    dStatus[head + j++] = DiffStatus.Matched;
                }
                else if (lcs[(i + 1) * w + j] >= lcs[i * w + j + 1])
                    i++;
                else
                    j++;
            }

            return BuildSpans(sStatus, dStatus);
        }

        private static int[] Number(IDiffList list, Dictionary<IComparable, int> ids)
        {
            int[] result = new int[list.Count()];
            for (int i = 0; i < result.Length; i++)
            {
                IComparable item = list.GetByIndex(i);
                if (!ids.TryGetValue(item, out result[i]))
                    ids.Add(item, result[i] = ids.Count);
            }
            return result;
        }

        /// <summary>
        /// The matched lines of both sides pair off in order, so the next matched source line always
        /// faces the next matched destination line.
        /// </summary>
        private static ArrayList BuildSpans(DiffStatus[] sStatus, DiffStatus[] dStatus)
        {
            ArrayList spans = new ArrayList();
            int i = 0, j = 0;
            while (i < sStatus.Length || j < dStatus.Length)
            {
                int a = 0, b = 0;
                while (i + a < sStatus.Length && j + a < dStatus.Length
                       && sStatus[i + a] == DiffStatus.Matched && dStatus[j + a] == DiffStatus.Matched)
                    a++;
                if (a > 0)
                {
                    spans.Add(new DiffResultSpan(DiffResultSpanStatus.NoChange, i, j, a));
                    i += a;
                    j += a;
                    continue;
                }

                while (i + a < sStatus.Length && sStatus[i + a] != DiffStatus.Matched) a++;
                while (j + b < dStatus.Length && dStatus[j + b] != DiffStatus.Matched) b++;
                int r = Math.Min(a, b);
                if (r > 0)
                    spans.Add(new DiffResultSpan(DiffResultSpanStatus.Replace, i, j, r));
                if (a > r)
                    spans.Add(new DiffResultSpan(DiffResultSpanStatus.DeleteSource, i + r, j + r, a - r));
                if (b > r)
                    spans.Add(new DiffResultSpan(DiffResultSpanStatus.AddDestination, i + r, j + r, b - r));
                i += a;
                j += b;
            }
            return spans;
        }
    }
}
