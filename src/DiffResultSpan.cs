using System;

namespace ObjecTEXT
{
    /// <summary>
    /// One run of lines in the result of DDTTextDiff: Length lines from SourceIndex in the source
    /// and, where Status says so, from DestIndex in the destination.
    /// </summary>
    public class DiffResultSpan
    {
        public DiffResultSpanStatus Status { get; private set; }
        public int SourceIndex { get; private set; }
        public int DestIndex { get; private set; }
        public int Length { get; private set; }

        public DiffResultSpan(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
        {
            Status = status;
            SourceIndex = sourceIndex;
            DestIndex = destIndex;
            Length = length;
        }
    }
}
