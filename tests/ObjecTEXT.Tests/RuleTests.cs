/*
 * Checks the program's helper rules directly, without opening any window. The diff tests turn each
 * span list into a compact string through Spans, or walk the spans checking that they tile both
 * texts in order. The file-name test changes the shared Properties.Settings.Default values and the
 * shared log, so its finally block reloads the settings and clears the log for the tests that
 * follow.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace ObjecTEXT.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: the line diff behind the Merge window, the checksum behind
    /// "=" and "C", and the file names of Split, Export and the merge tool.
    /// </summary>
    public class RuleTests
    {
        static string Spans(string source, string destination)
        {
            // Each span becomes "Status:SourceIndex,DestIndex,Length", joined with spaces, so a
            // whole diff is checked with one string comparison.
            return string.Join(" ", new DDTTextDiff().CompareText(source, destination).Cast<DiffResultSpan>()
                .Select(s => s.Status + ":" + s.SourceIndex + "," + s.DestIndex + "," + s.Length));
        }

        [Fact]
        public void DiffPairsChangedLinesAndLeavesTheRestDeletedOrAdded()
        {
            Assert.Equal("NoChange:0,0,2 Replace:2,2,1 NoChange:3,3,2", Spans("a\nb\nc\nd\ne", "a\nb\nX\nd\ne"));
            Assert.Equal("NoChange:0,0,1 Replace:1,1,1 DeleteSource:2,2,2 NoChange:4,2,1", Spans("a\nb\nc\nd\ne", "a\nX\ne"));
            // "b" pairs with "x" as a Replace, "y" and "w" are added at destination index 1, and
            // "z" then matches at source 1 and destination 3; an added span carries the source
            // position it sits at.
            Assert.Equal("Replace:0,0,1 AddDestination:1,1,2 NoChange:1,3,1", Spans("b\nz", "x\ny\nw\nz"));
            Assert.Equal("NoChange:0,0,3", Spans("a\nb\nc", "a\nb\nc"));
        }

        [Fact]
        public void DiffKeepsALongestCommonRunOfLinesAndCoversBothTexts()
        {
            // "b c d" is the longest common part; the moved "a" is removed at the top and added at the end.
            Assert.Equal("DeleteSource:0,0,1 NoChange:1,0,3 AddDestination:4,3,1", Spans("a\nb\nc\nd", "b\nc\nd\na"));

            // A fixed seed makes the 200 random cases the same on every run, and drawing lines
            // from only four values makes repeated and shared lines common.
            var random = new Random(7);
            for (int n = 0; n < 200; n++)
            {
                string[] s = Enumerable.Range(0, random.Next(12)).Select(i => "l" + random.Next(4)).ToArray();
                string[] d = Enumerable.Range(0, random.Next(12)).Select(i => "l" + random.Next(4)).ToArray();
                // si and di are the next line each text's spans must start at, so gaps or overlaps
                // fail at once.
                int si = 0, di = 0;
                foreach (DiffResultSpan span in new DDTTextDiff().CompareText(string.Join("\n", s), string.Join("\n", d)))
                {
                    if (span.Status != DiffResultSpanStatus.AddDestination) { Assert.Equal(si, span.SourceIndex); si += span.Length; }
                    if (span.Status != DiffResultSpanStatus.DeleteSource) { Assert.Equal(di, span.DestIndex); di += span.Length; }
                    // Matched spans must hold equal lines; DefaultIfEmpty lets a span over an
                    // empty text compare as one empty line.
                    if (span.Status == DiffResultSpanStatus.NoChange)
                        Assert.Equal(s.Skip(span.SourceIndex).Take(span.Length).DefaultIfEmpty(""), d.Skip(span.DestIndex).Take(span.Length).DefaultIfEmpty(""));
                }
                // Joining an empty array gives "", which the diff counts as one line, hence at
                // least 1.
                Assert.Equal(Math.Max(s.Length, 1), si);
                Assert.Equal(Math.Max(d.Length, 1), di);
            }
        }

        [Fact]
        public void Crc32GivesTheStandardCheckValue()
        {
            Assert.Equal(unchecked((int)0xCBF43926), CRC32.Compute("123456789"));
            // Texts differing in one character must give different checksums.
            Assert.NotEqual(CRC32.Compute("a|b"), CRC32.Compute("a|c"));
        }

        [Fact]
        public void FileNamesFollowTheSuffixAndNamingSettings()
        {
            // A unique temporary folder keeps this test's files apart from other runs.
            string folder = Path.Combine(Path.GetTempPath(), "objectext-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Properties.Settings.Default.UseSuffix = true;
                Properties.Settings.Default.OverwriteExisting = false;
                Properties.Settings.Default.MSNaming = true;
                Properties.Settings.Default.UseTmpFolder = true;
                Properties.Settings.Default.BaseSuffix = "";

                // Merge files fall back to "_base" when the suffix is empty.
                string merged = CommonFuncs.WriteObjectToFile("dd Table 18", new[] { "x" }, true);
                string joined = CommonFuncs.WriteObjectToFile("join", new[] { "x" }, false);
                File.Delete(merged);
                File.Delete(joined);
                // With UseTmpFolder set, the merge file lands directly in the temporary path under
                // the short "TAB18" name.
                Assert.Equal(Path.GetTempPath() + "TAB18_base.TXT", merged);
                Assert.EndsWith("_OT.TXT", joined);

                // Export and Split leave the name bare when only the base file is loaded.
                CommonFuncs.WriteObjectToFileByPath(folder, "Page", "21", new[] { "one" }, true, true);
                Assert.Equal(new[] { "one" }, File.ReadAllLines(Path.Combine(folder, "PAG21.TXT")));

                // An existing file is kept and logged unless OverwriteExisting is set.
                CommonFuncs.ClearLog();
                // An empty string is returned instead of a path, and exactly one log entry is
                // added.
                Assert.Equal("", CommonFuncs.WriteObjectToFileByPath(folder, "Page", "21", new[] { "two" }, true, true));
                Assert.Single(CommonFuncs.GetLog());
                Properties.Settings.Default.OverwriteExisting = true;
                CommonFuncs.WriteObjectToFileByPath(folder, "Page", "21", new[] { "two" }, true, true);
                Assert.Equal(new[] { "two" }, File.ReadAllLines(Path.Combine(folder, "PAG21.TXT")));
            }
            finally
            {
                // Reload discards the in-memory setting changes above, so later tests see the
                // stored values.
                Properties.Settings.Default.Reload();
                CommonFuncs.ClearLog();
                Directory.Delete(folder, true);
            }
        }
    }
}
