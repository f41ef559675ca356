// Stand-in for Ical.Net 2.x: an iCalendar DATE or DATE-TIME value. ToString gives the local
// value followed by its time zone: "UTC" for times ending in Z, else the TZID parameter.
using System;
using System.Collections.Generic;
using System.Globalization;
using Ical.Net.Interfaces.DataTypes;

namespace Ical.Net.DataTypes
{
    /// <summary>
    /// Ical.Net's CalDateTime also offers conversions such as AsUtc and comparison operators; this
    /// stub keeps only Value, HasTime, IsUniversalTime and TzId.
    /// </summary>
    public class CalDateTime : IDateTime
    {
        public CalDateTime(DateTime value, bool hasTime, bool isUniversalTime, string tzId)
        {
            Value = value;
            HasTime = hasTime;
            IsUniversalTime = isUniversalTime;
            TzId = isUniversalTime ? "UTC" : tzId;
        }

        public DateTime Value { get; private set; }
        public bool HasTime { get; private set; }
        public bool IsUniversalTime { get; private set; }
        public string TzId { get; private set; }

        internal static CalDateTime Parse(string value, IDictionary<string, string> parameters)
        {
            value = value.Trim();
            parameters.TryGetValue("TZID", out string tzId);
            bool utc = value.EndsWith("Z", StringComparison.OrdinalIgnoreCase);
            if (value.Length == 8)
            {
                var date = DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
                return new CalDateTime(date, false, false, tzId);
            }
            var dateTime = DateTime.ParseExact(utc ? value.Substring(0, value.Length - 1) : value, "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            return new CalDateTime(utc ? DateTime.SpecifyKind(dateTime, DateTimeKind.Utc) : dateTime, true, utc, tzId);
        }

        public override string ToString()
        {
            string zone = string.IsNullOrWhiteSpace(TzId) ? string.Empty : " " + TzId;
            return (HasTime ? Value.ToString() : Value.ToShortDateString()) + zone;
        }
    }
}
