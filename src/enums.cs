/*
 * Defines the diff engine levels, the status of each result span, an internal match status, and
 * IDiffList, which gives a count and comparable items by index.
 */
using System;

namespace ObjecTEXT
{
    public enum DiffEngineLevel {
        FastImperfect,
        Medium,
        SlowPerfect
    };

    public enum DiffResultSpanStatus {
        NoChange,
        Replace,
        DeleteSource,
        AddDestination
    };

    internal enum DiffStatus {
        Matched = 1,
        NoMatch = -1,
        Unknown = -2
    }

    public interface IDiffList { 
        int Count();
        IComparable GetByIndex(int index);
    }
}
