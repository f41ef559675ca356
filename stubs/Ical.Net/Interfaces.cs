// Stand-in for Ical.Net 2.x: the interfaces the code reads a loaded calendar through.
using System;
using System.Collections.Generic;
using Ical.Net.Interfaces.Components;
using Ical.Net.Interfaces.DataTypes;

namespace Ical.Net.Interfaces
{
    public interface ICalendar
    {
        IList<IEvent> Events { get; }
    }

    public interface IICalendarCollection : IList<ICalendar>
    {
    }
}

namespace Ical.Net.Interfaces.Components
{
    public interface IEvent
    {
        string Summary { get; }
        string Location { get; }
        string Description { get; }
        IDateTime Start { get; }
        IDateTime DtEnd { get; }
        bool IsAllDay { get; }
    }
}

namespace Ical.Net.Interfaces.DataTypes
{
    public interface IDateTime
    {
        DateTime Value { get; }
        bool HasTime { get; }
        bool IsUniversalTime { get; }
        string TzId { get; }
    }
}
