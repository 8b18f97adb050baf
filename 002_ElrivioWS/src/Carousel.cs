/*
 * Builds the array of crucibles for one carousel, always sorted by position. New replaces the
 * array with the reference crucible at position 20. It then adds count empty sample crucibles,
 * either at positions 1, 2, 3 and so on, or each in the middle of the widest gap left so far. Add
 * appends a crucible and re-sorts the array, which is what keeps Crucibles in position order.
 */
using System.Linq;

namespace ElrivioWS
{
    /// <summary>
    /// The carousel being prepared: 20 positions, the reference crucible at 20.
    /// </summary>
    public static class Carousel
    {
        public class Crucible
        {
            public int Position;
            public string Id;
            public Crucible(int position, string id) { Position = position; Id = id; }
        }

        static Crucible[] _crucibles = new Crucible[] { };

        /// <summary>
        /// Crucibles ordered by position.
        /// </summary>
        public static Crucible[] Crucibles { get { return _crucibles; } }

        /// <summary>
        /// New carousel: the reference crucible and count empty sample crucibles, at 1..count or spread evenly.
        /// </summary>
        public static void New(int count, bool evenly)
        {
            // Any earlier carousel is discarded. With count 0, only the reference remains.
            _crucibles = new Crucible[] { new Crucible(20, Msg.Crucible.Reference) };
            for (int c = 0; c < count; c++)
            {
                if (evenly)
                {
                    // Middle of the longest free run.
                    int longestSequence = -1, longestSequenceStart = 1;
                    int current = 1, lastOccupied = 1;
                    // This scans positions 1 to 20 and measures each gap from the previous
                    // occupied position, counting from 1. Example: with {10, 20}, the gaps are 9
                    // starting at 1 and 10 starting at 10, so the new crucible goes to 15.
                    while (current <= 20)
                    {
                        foreach (var crucible in _crucibles)
                            if (crucible.Position == current)
                            {
                                // Strict > keeps the earliest of equal gaps. Example: with {10,
                                // 15, 20}, the gap of 9 from 1 wins and the crucible goes to 5.
                                if (current - lastOccupied > longestSequence)
                                {
                                    longestSequence = current - lastOccupied;
                                    longestSequenceStart = lastOccupied;
                                }
                                lastOccupied = current;
                                break;
                            }
                        ++current;
                    }
                    // Halving rounds down. With only the reference present, the gap is 19 from 1,
                    // so the first sample lands at 10.
                    Add(longestSequenceStart + longestSequence / 2);
                }
                else
                    Add(c + 1);
            }
        }

        static void Add(int position)
        {
            App.ArrayAdd(ref _crucibles, new Crucible(position, ""));
            // OrderBy keeps crucibles with equal positions in their insertion order.
            _crucibles = _crucibles.OrderBy(item => item.Position).ToArray();
        }
    }
}
