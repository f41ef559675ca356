/*
 * Holds one calendar event as a single descriptor string, used as an element of
 * RalvoBexCalendarDate.CalendarEvents. It can be built empty or with the descriptor. A null
 * descriptor leaves an empty JSON object {} for that element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexCalendarDateCalendarEvent
    /// </summary>
    [DataContract]
    public partial class RalvoBexCalendarDateCalendarEvent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCalendarDateCalendarEvent" /> class.
        /// </summary>
        public RalvoBexCalendarDateCalendarEvent() { }

        public RalvoBexCalendarDateCalendarEvent(string calendarEventDescriptor = default)
        {
            this.CalendarEventDescriptor = calendarEventDescriptor;
        }

        [DataMember(Name = "calendarEventDescriptor", EmitDefaultValue = false)]
        public string CalendarEventDescriptor { get; set; }
    }
}
