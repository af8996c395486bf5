/*
 * Holds a calendar date at midnight and writes and reads it as yyyy-MM-dd in the invariant
 * culture, the form APIController puts into the dateOfBirth query parameter.
 */
using System;
using System.Globalization;

namespace labGate.Core.Components
{
    /// <summary>
    /// A date without a time of day, written as yyyy-MM-dd.
    /// </summary>
    public struct DateZero
    {
        private const string Format = "yyyy-MM-dd";

        public DateZero(int year, int month, int day)
        {
            // An impossible date such as (2023, 2, 30) throws ArgumentOutOfRangeException.
            Date = new DateTime(year, month, day);
        }

        public DateTime Date { get; }

        public static DateZero Parse(string text)
        {
            // Any other layout throws FormatException; "1980-03-07" gives a date that ToString
            // writes back unchanged.
            var date = DateTime.ParseExact(text, Format, CultureInfo.InvariantCulture);
            return new DateZero(date.Year, date.Month, date.Day);
        }

        public override string ToString()
        {
            // A default DateZero writes 0001-01-01.
            return Date.ToString(Format, CultureInfo.InvariantCulture);
        }
    }
}
