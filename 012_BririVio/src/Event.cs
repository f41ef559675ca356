/*
 * Builds store event objects from database rows for display. LoadGeneralStoreEventByID runs a
 * one-row query that joins the event with its category, subcategory and optional location, and
 * passes the row to the DataRow constructor. It then loads the event's ticket tiers and condenses
 * their prices into PriceRange. The constructor turns raw date columns into display strings and an
 * image URL. Both loaders parse the ID as a long first, so only that number reaches the SQL text.
 */
using IxlaRex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

[Serializable]
public class Event : GeneralStoreItem
{
    public string TypeID { get; set; }
    public string Description { get; set; }
    public string EventImage { get; set; } //URL not File Path
    public string Capacity { get; set; }
    public string StartDate { get; set; }
    public string EndDate { get; set; }
    public string FormattedDateRange { get; set; }
    public string Room { get; set; }
    public string LocationName { get; set; }
    public string LocationAddress1 { get; set; }
    public string LocationAddress2 { get; set; }
    public string LocationCityStateZip { get; set; } //format: city, state zip
    public string StartTime { get; set; }
    public string EndTime { get; set; }
    public string PriceRange { get; set; }
    public List<EventTicketTier> TicketTiers { get; set; }

    public Event() 
    {
        TypeID = string.Empty;
        Description = string.Empty;
        EventImage = string.Empty;
        Capacity = string.Empty;
        StartDate = string.Empty;
        EndDate = string.Empty;
        FormattedDateRange = string.Empty;
        Room = string.Empty;
        LocationName = string.Empty;
        LocationAddress1 = string.Empty;
        LocationAddress2 = string.Empty;
        LocationCityStateZip = string.Empty;
        StartTime = string.Empty;
        EndTime = string.Empty;
        PriceRange = string.Empty;
        TicketTiers = new List<EventTicketTier> ();
    }

    /// <summary>
    /// Maps a LoadGeneralStoreEventByID row by column name. It does not chain to the parameterless
    /// constructor, so StartDate, EndDate, StartTime, EndTime and PriceRange stay null unless they
    /// are set below or by the loader.
    /// </summary>
    public Event(DataRow row)
    {
        ItemID = row.GetStringSafe("EventID");
        CategoryID = row.GetStringSafe("CategoryID");
        CategoryName = row.GetStringSafe("CategoryName");
        SubcategoryID = row.GetStringSafe("CategorySubID");
        SubcategoryName = row.GetStringSafe("CategorySubName");
        GenderID = row.GetStringSafe("GenderID");
        TypeID = row.GetStringSafe("TypeID");
        Name = row.GetStringSafe("EventName");
        Description = row.GetStringSafe("EventDescription");
        // The image comes from a web-service endpoint keyed by the event ID, not from the
        // EventImage column.
        EventImage = "GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=" + ItemID;
        Capacity = row.GetStringSafe("Capacity");
        string format1 = "", format2 = "";
        // A DBNull date becomes an empty string, which fails TryParse and leaves the date
        // properties unset.
        if (DateTime.TryParse(row["StartDate"]?.ToString(), out DateTime startDate))
        {
            StartDate = startDate.ToString("MM/dd/yyyy");
            format1 = startDate.ToString("MMM d");
            // Lower-cased so a time shows as 7:30 pm rather than 7:30 PM.
            StartTime = startDate.ToString("h:mm tt").ToLower();
        }
        if (DateTime.TryParse(row["EndDate"]?.ToString(), out DateTime endDate))
        {
            EndDate = endDate.ToString("MM/dd/yyyy");
            format2 = endDate.ToString("MMM d");
            EndTime = endDate.ToString("h:mm tt").ToLower();
        }
        // An unparsed end date leaves endDate at its default DateTime.MinValue, so only the
        // start's short form is shown. A same-day event shows one short form; the day comparison
        // ignores times, so a morning-to-evening event shows a single day. Otherwise the two forms
        // are joined with a hyphen.
        if(endDate == DateTime.MinValue)
        {
            FormattedDateRange = format1;
        }
        else if (startDate.Date == endDate.Date)
        {
            FormattedDateRange = format2;
        }
        else
        {
            FormattedDateRange = format1 + " - " + format2;
        }
        Room = row.GetStringSafe("RoomNumber");
        LocationName = row.GetStringSafe("Title");
        LocationAddress1 = row.GetStringSafe("Address1");
        LocationAddress2 = row.GetStringSafe("Address2");
        // The two trims remove separators left by empty parts. With all three parts empty, the
        // trims reduce the text to nothing. A city with no state or zip ends as just the city.
        LocationCityStateZip = (row.GetStringSafe("City") + ", " + row.GetStringSafe("State") + " " + row.GetStringSafe("Zip")).Trim().Trim(',');
        TicketTiers = new List<EventTicketTier>();
    }

    /// <summary>
    /// Returns null for a non-numeric ID or no match. The inner joins drop an event whose category
    /// or subcategory row is missing. The left join keeps events without a location, with empty
    /// location columns.
    /// </summary>
    public static Event LoadGeneralStoreEventByID(string eventID)
    {
        if (!long.TryParse(eventID, out long id)) return null;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"SELECT 
							e.EventID,
							cat.CategoryID,
							cat.CategoryName,
							sub.CategorySubID,
							sub.CategorySubName,
							0 AS GenderID,
							e.TypeID,
							e.EventName,
							e.EventImage,
							e.EventDescription,
							e.Capacity,
							e.StartDate,
							e.EndDate,
							e.RoomNumber,
							l.Title,
							l.Address1,
							l.Address2,
							l.City,
							l.State,
							l.Zip
						FROM generalstore_event e
						JOIN generalstore_categories cat on e.CategoryID = cat.CategoryID 
						JOIN generalstore_categories_sub sub ON e.CategorySubID = sub.CategorySubID 
						LEFT JOIN generalstore_event_locations l ON e.LocationID = l.LocationID
						WHERE e.EventID = {id};");

        if (dt.Rows.Count == 0) return null;

        Event _event = new Event(dt.Rows[0]);
        _event.TicketTiers = LoadEventTicketTiersByEventID(eventID);
        // Equal prices show as one currency value and differing prices as min - max. For example,
        // tiers of 5, 10 and 20 give $5.00 - $20.00 under en-US. With no tiers the range is N/A.
        if (_event.TicketTiers != null && _event.TicketTiers.Count > 0)
        {
            double min = _event.TicketTiers.Min(t => t.Price);
            double max = _event.TicketTiers.Max(t => t.Price);

            if (min == max)
            {
                _event.PriceRange = min.ToString("C2");
            }
            else
            {
                _event.PriceRange = min.ToString("C2") + " - " + max.ToString("C2");
            }
        }
        else
        {
            _event.PriceRange = "N/A";
        }
        

        return _event;
    }

    /// <summary>
    /// Returns an empty list, not null, for a non-numeric ID or an event with no tiers; rows come
    /// in SortOrder.
    /// </summary>
    public static List<EventTicketTier> LoadEventTicketTiersByEventID(string eventID)
    {
        List<EventTicketTier> tiers = new List<EventTicketTier>();
        if (!long.TryParse(eventID, out long id)) return tiers;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($@"SELECT 
							ett.TierID,
							ett.EventID,
							ett.Name,
							ett.Price
						FROM generalstore_event_ticket_tiers ett
						WHERE ett.EventID = {id}
						ORDER BY ett.SortOrder ASC;");

        foreach (DataRow row in dt.Rows)
        {
            EventTicketTier ticket = new EventTicketTier(row);
            tiers.Add(ticket);
        }
        return tiers;
    }
}

/// <summary>
/// One priced ticket option of an event. Quantity is not read from the row and stays 0 unless a
/// caller sets it.
/// </summary>
[Serializable]
public class EventTicketTier
{
    public string EventID { get; set; }
    public string TicketTierID { get; set; }
    public string Name { get; set; }
    public double Price { get; set; }
    public int Quantity {  get; set; }

    public EventTicketTier()
    {
        TicketTierID = string.Empty;
        EventID = string.Empty;
        Name = string.Empty;
        Price = 0.0;
    }

    public EventTicketTier(DataRow row)
    {
        TicketTierID = row.GetStringSafe("TierID");
        EventID = row.GetStringSafe("EventID");
        Name = row.GetStringSafe("Name");
        Price = row.GetDoubleSafe("Price");

    }
}
