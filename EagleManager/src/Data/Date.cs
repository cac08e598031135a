using System.Globalization;
using EagleManager.Contracts.Services;

namespace EagleManager.Data
{
    /// <summary>
    /// A calendar date shown in the chosen order; a Date made without a value shows "-".
    /// </summary>
    public class Date
    {
        public Date(DateFormat format)
        {
            Format = format;
        }

        public Date(DateTime value, DateFormat format) : this(format)
        {
            Value = value;
        }

        public DateTime? Value { get; }

        public DateFormat Format { get; }

        /// <summary>
        /// 5 March 2024 shows as 05/03/2024 (DayMonthYear) or 03/05/2024 (MonthDayYear).
        /// </summary>
        public override string ToString()
        {
            if (Value is not DateTime value) return "-";
            return value.ToString(Format == DateFormat.MonthDayYear ? "MM/dd/yyyy" : "dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
