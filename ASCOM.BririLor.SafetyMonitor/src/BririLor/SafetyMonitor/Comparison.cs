namespace ASCOM.BririLor.SafetyMonitor
{
    /// <summary>
    /// How a reading is compared with its limit. The setup dialog shows each name split at its
    /// capitals ("Greater Than").
    /// </summary>
    public enum ComparisonOperator
    {
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        Equal,
        NotEqual
    }

    /// <summary>
    /// One check's rule: Compare is true, meaning safe, when the reading stands to the limit as
    /// Sign says.
    /// </summary>
    public class Comparison
    {
        public ComparisonOperator Sign { get; set; }

        public bool Compare(double value, int limit)
        {
            switch (Sign)
            {
                case ComparisonOperator.GreaterThan: return value > limit;
                case ComparisonOperator.GreaterThanOrEqual: return value >= limit;
                case ComparisonOperator.LessThan: return value < limit;
                case ComparisonOperator.LessThanOrEqual: return value <= limit;
                case ComparisonOperator.Equal: return value == limit;
                default: return value != limit;
            }
        }
    }
}
