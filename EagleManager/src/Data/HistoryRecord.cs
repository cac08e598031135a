/*
 * Pairs a value with the moment it was recorded, printed as "time - value".
 */
namespace EagleManager.Data
{
    public readonly record struct HistoryRecord<T>(DateTime DateTime, T Value)
    {
        public override string ToString() => $"{DateTime} - {Value}";
    }
}
