using System;

namespace Elrivio
{
    /// <summary>
    /// Crucible on the carousel: its position, identification, weights and the points measured
    /// during an analysis. Weights are in grams. Saved with XmlSerializer in results and in
    /// Settings/crucibles.xml.
    /// </summary>
    public class Crucible
    {
        /// <summary>
        /// Sample weight, then the weight at the end of each stage.
        /// </summary>
        public double[] Weights;

        /// <summary>
        /// Points measured during the analysis: weight, time from the start (s), temperature,
        /// purge and balance stability.
        /// </summary>
        public double[] PointWeight;
        public int[] PointTime;
        public double[] PointTemperature;
        public bool[] PointPurge;
        public bool[] PointStability;

        /// <summary>
        /// Carousel position, 1 to 20 (20 is the reference).
        /// </summary>
        public int Position;
        public string Id;

        /// <summary>
        /// Group of results, 0 to 9.
        /// </summary>
        public int Group;
        public bool Junk;

        /// <summary>
        /// Empty crucible and lid weights, 0 while not weighed.
        /// </summary>
        public double WeightCrucible;
        public double WeightLid;

        public double[] Results;
        public bool MarkStable;
        public bool MarkLiquidStable;

        /// <summary>
        /// LIMS attributes attribute0..attribute9.
        /// </summary>
        public string[] Attributes = new string[10];

        /// <summary>
        /// For XmlSerializer.
        /// </summary>
        public Crucible() { }

        public Crucible(int position, string id)
        {
            Position = position;
            Id = id;
        }

        /// <summary>
        /// True for the reference crucible.
        /// </summary>
        public bool IsRef { get { return Position == 20; } }

        /// <summary>
        /// True while there is no sample weight.
        /// </summary>
        public bool IsEmpty { get { return Weights == null || Weights.Length == 0; } }

        /// <summary>
        /// Hover text of the crucible on the carousel.
        /// </summary>
        public string GetToolTip
        {
            get
            {
                string tip = string.Format("{0} {1}\n{2} {3}", Msg.Crucible.Position, Position, Msg.Crucible.Id, Id);
                if (!IsRef) tip += string.Format("\n{0} {1}", Msg.Crucible.Group, Group);
                if (WeightCrucible != 0) tip += string.Format("\n{0} {1}", Msg.Crucible.WeightCrucible, App.Str4(WeightCrucible));
                if (WeightLid != 0) tip += string.Format("\n{0} {1}", Msg.Crucible.WeightLid, App.Str4(WeightLid));
                tip += "\n" + (IsEmpty ? Msg.Crucible.Empty : string.Format("{0} {1}", Msg.Crucible.WeightSample, App.Str4(Weights[0])));
                return tip;
            }
        }

        /// <summary>
        /// Crucible at the position, or null.
        /// </summary>
        public static Crucible InPosition(Crucible[] crucibles, int position)
        {
            if (crucibles == null) return null;
            foreach (Crucible crucible in crucibles)
                if (crucible.Position == position) return crucible;
            return null;
        }

        /// <summary>
        /// True when a crucible other than the reference belongs to the group.
        /// </summary>
        public static bool GroupExists(Crucible[] crucibles, int group)
        {
            if (crucibles == null) return false;
            foreach (Crucible crucible in crucibles)
                if (!crucible.IsRef && crucible.Group == group) return true;
            return false;
        }
    }
}
