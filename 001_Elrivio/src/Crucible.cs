using System;

namespace Elrivio
{
    // SKELETON: compile-only signatures, replaced by the real class.
    public class Crucible
    {
        public double[] Weights;
        public double[] PointWeight;
        public int[] PointTime;
        public double[] PointTemperature;
        public bool[] PointPurge;
        public bool[] PointStability;
        public int Position;
        public string Id;
        public int Group;
        public bool Junk;
        public double WeightCrucible;
        public double WeightLid;
        public double[] Results;
        public bool MarkStable;
        public bool MarkLiquidStable;
        public string[] Attributes = new string[10];
        public Crucible() { }
        public Crucible(int position, string id) { Position = position; Id = id; }
        public bool IsRef { get { return Position == 20; } }
        public bool IsEmpty { get { return Weights == null || Weights.Length == 0; } }
        public string GetToolTip { get { return ""; } }
        public static Crucible InPosition(Crucible[] crucibles, int position) { return null; }
        public static bool GroupExists(Crucible[] crucibles, int group) { return false; }
    }
}
