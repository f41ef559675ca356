/*
 * Models one date on a calendar together with the events on that date. It points to its calendar
 * through a RalvoBexCalendarReference instead of embedding a RalvoBexCalendar, and ToJson gives an
 * indented JSON view with nulls left out.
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
    /// RalvoBexCalendarDate
    /// </summary>
    [DataContract]
    public partial class RalvoBexCalendarDate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCalendarDate" /> class.
        /// </summary>
        public RalvoBexCalendarDate() { }

        /// <summary>
        /// The events list is stored as the reference passed, not copied, so edits to the caller's
        /// list after construction show in this object.
        /// </summary>
        public RalvoBexCalendarDate(string id = default, List<RalvoBexCalendarDateCalendarEvent> calendarEvents = default, DateTime? date = default, RalvoBexCalendarReference calendarReference = default)
        {
            this.Id = id;
            this.CalendarEvents = calendarEvents;
            this.Date = date;
            this.CalendarReference = calendarReference;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "calendarEvents", EmitDefaultValue = false)]
        public List<RalvoBexCalendarDateCalendarEvent> CalendarEvents { get; set; }

        /// <summary>
        /// Date passes through SwaggerDateConverter, and a null Date is omitted.
        /// </summary>
        [DataMember(Name = "date", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? Date { get; set; }

        [DataMember(Name = "calendarReference", EmitDefaultValue = false)]
        public RalvoBexCalendarReference CalendarReference { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
