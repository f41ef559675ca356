// Stand-in for Ical.Net 2.x: Calendar.LoadFromStream reads iCalendar (RFC 5545) text: folded
// lines are joined, each VCALENDAR becomes a Calendar and each VEVENT in it a CalendarEvent
// with its summary, location, description, start and end.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Ical.Net.CalendarComponents;
using Ical.Net.DataTypes;
using Ical.Net.Interfaces;
using Ical.Net.Interfaces.Components;

namespace Ical.Net
{
    public class CalendarCollection : List<ICalendar>, IICalendarCollection
    {
    }

    public class Calendar : ICalendar
    {
        public IList<IEvent> Events { get; } = new List<IEvent>();

        public static IICalendarCollection LoadFromStream(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                return Load(reader);
            }
        }

        private static IICalendarCollection Load(TextReader reader)
        {
            var calendars = new CalendarCollection();
            Calendar calendar = null;
            CalendarEvent calendarEvent = null;
            int nestedComponents = 0;
            foreach (string line in UnfoldedLines(reader))
            {
                var property = ContentLine.Parse(line);
                if (property == null)
                {
                    continue;
                }
                if (property.Name == "BEGIN")
                {
                    string component = property.Value.ToUpperInvariant();
                    if (component == "VCALENDAR" && calendar == null)
                    {
                        calendar = new Calendar();
                    }
                    else if (component == "VEVENT" && calendar != null && calendarEvent == null)
                    {
                        calendarEvent = new CalendarEvent();
                    }
                    else
                    {
                        // Alarms, time zones and the like inside are skipped.
                        nestedComponents++;
                    }
                }
                else if (property.Name == "END")
                {
                    if (nestedComponents > 0)
                    {
                        nestedComponents--;
                    }
                    else if (calendarEvent != null)
                    {
                        calendar.Events.Add(calendarEvent);
                        calendarEvent = null;
                    }
                    else if (calendar != null)
                    {
                        calendars.Add(calendar);
                        calendar = null;
                    }
                }
                else if (calendarEvent != null && nestedComponents == 0)
                {
                    // Only SUMMARY, LOCATION, DESCRIPTION, DTSTART, DTEND and DURATION are kept by
                    // SetProperty; RRULE, EXDATE, UID and every other property are dropped, so a
                    // recurring event loads as one event at its DTSTART, whereas Ical.Net keeps
                    // the recurrence rules on the event.
                    calendarEvent.SetProperty(property);
                }
            }
            return calendars;
        }

        // RFC 5545 3.1: a line starting with a space or tab continues the one before it.
        private static IEnumerable<string> UnfoldedLines(TextReader reader)
        {
            StringBuilder current = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                {
                    current?.Append(line, 1, line.Length - 1);
                    continue;
                }
                if (current != null)
                {
                    yield return current.ToString();
                }
                current = new StringBuilder(line);
            }
            if (current != null)
            {
                yield return current.ToString();
            }
        }
    }

    /// <summary>One content line: NAME;PARAM=VALUE;...:VALUE.</summary>
    internal class ContentLine
    {
        public string Name;
        public Dictionary<string, string> Parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Value;

        public static ContentLine Parse(string line)
        {
            int colon = -1;
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"') quoted = !quoted;
                else if (line[i] == ':' && !quoted) { colon = i; break; }
            }
            if (colon <= 0)
            {
                return null;
            }
            var result = new ContentLine { Value = line.Substring(colon + 1) };
            string[] parts = line.Substring(0, colon).Split(';');
            result.Name = parts[0].Trim().ToUpperInvariant();
            for (int i = 1; i < parts.Length; i++)
            {
                int equals = parts[i].IndexOf('=');
                if (equals > 0)
                {
                    result.Parameters[parts[i].Substring(0, equals).Trim()] = parts[i].Substring(equals + 1).Trim('"');
                }
            }
            return result;
        }

        // RFC 5545 3.3.11: \\, \; \, and \n (or \N) in TEXT values.
        public string TextValue
        {
            get
            {
                var text = new StringBuilder();
                for (int i = 0; i < Value.Length; i++)
                {
                    if (Value[i] == '\\' && i + 1 < Value.Length)
                    {
                        char next = Value[++i];
                        text.Append(next == 'n' || next == 'N' ? '\n' : next);
                    }
                    else
                    {
                        text.Append(Value[i]);
                    }
                }
                return text.ToString();
            }
        }
    }
}

namespace Ical.Net.CalendarComponents
{
    using Ical.Net.Interfaces.DataTypes;

    public class CalendarEvent : IEvent
    {
        private TimeSpan? duration;
        private IDateTime end;

        public string Summary { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public IDateTime Start { get; set; }

        /// <summary>DTEND; without it, DTSTART plus DURATION, or the next day for an all-day event
        /// (RFC 5545 3.6.1).</summary>
        public IDateTime DtEnd
        {
            get
            {
                if (end != null || Start == null)
                {
                    return end;
                }
                if (duration.HasValue)
                {
                    return new CalDateTime(Start.Value + duration.Value, Start.HasTime, Start.IsUniversalTime, Start.TzId);
                }
                return IsAllDay ? new CalDateTime(Start.Value.AddDays(1), false, false, Start.TzId) : Start;
            }
            set { end = value; }
        }

        public bool IsAllDay
        {
            get { return Start != null && !Start.HasTime; }
        }

        internal void SetProperty(ContentLine property)
        {
            switch (property.Name)
            {
                case "SUMMARY":
                    Summary = property.TextValue;
                    break;
                case "LOCATION":
                    Location = property.TextValue;
                    break;
                case "DESCRIPTION":
                    Description = property.TextValue;
                    break;
                case "DTSTART":
                    Start = CalDateTime.Parse(property.Value, property.Parameters);
                    break;
                case "DTEND":
                    end = CalDateTime.Parse(property.Value, property.Parameters);
                    break;
                case "DURATION":
                    duration = ParseDuration(property.Value);
                    break;
            }
        }

        // RFC 5545 3.3.6: [+/-]P[nW][nD][T[nH][nM][nS]].
        private static TimeSpan? ParseDuration(string value)
        {
            var match = System.Text.RegularExpressions.Regex.Match(value.Trim(),
                @"^([+-])?P(?:(\d+)W)?(?:(\d+)D)?(?:T(?:(\d+)H)?(?:(\d+)M)?(?:(\d+)S)?)?$");
            if (!match.Success)
            {
                return null;
            }
            Func<int, int> part = i => match.Groups[i].Success ? int.Parse(match.Groups[i].Value, CultureInfo.InvariantCulture) : 0;
            var span = new TimeSpan(part(2) * 7 + part(3), part(4), part(5), part(6));
            return match.Groups[1].Value == "-" ? span.Negate() : span;
        }
    }
}
