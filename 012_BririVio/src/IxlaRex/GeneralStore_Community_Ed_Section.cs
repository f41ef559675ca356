/*
 * Loads the sessions of one community education class and expands each into its concrete meeting
 * dates. One query reads the sessions with their weekday flags and an enrollment count. Then, for
 * each session, a second query reads the dates excluded for it. The weekdays flagged between start
 * and end, less those dates, become ClassDates. The parameterless constructor starts ClassDates
 * and DatesNotMeeting empty rather than null for sections built by other code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using TelmeLio;

namespace IxlaRex
{
    /// <summary>
    /// A session (section) of a community education class: its weekdays between the start and end
    /// dates, less the dates it does not meet (generalstore_community_education_session_dates).
    /// </summary>
    [Serializable]
    public class GeneralStore_Community_Ed_Section
    {
        public string SectionID { get; set; }
        public string SessionNumber { get; set; }
        public string SectionStartTime { get; set; }
        public string SectionEndTime { get; set; }
        public List<DateTime> ClassDates { get; set; }
        public string DatesNotMeeting { get; set; }
        public string ClassSize { get; set; }
        public string EnrolledCount { get; set; }
        public bool HasWaitList { get; set; }
        public string ClassPrice { get; set; }

        public GeneralStore_Community_Ed_Section()
        {
            ClassDates = new List<DateTime>();
            DatesNotMeeting = string.Empty;
        }

        /// <summary>
        /// The displayed sessions of a class (one session when sessionID is given), oldest first;
        /// with currentAndFutureOnly, sessions that have ended are left out.
        /// </summary>
        public static List<GeneralStore_Community_Ed_Section> LoadSectionsForCommunityEdItem(string communityEdID, string sessionID, bool currentAndFutureOnly)
        {
            // The filters are appended as SQL text, but their values are bound as parameters. The
            // session filter appears only for a non-null sessionID. The end-date check compares
            // dates only, so a session ending today still counts as current. EnrolledCount counts
            // every order detail row of the session.
            var cmd = new MySqlCommand("SELECT s.SessionID, s.SessionNumber, s.Capacity, s.HasWaitList, s.StartDate, s.EndDate, " +
                "s.IsSunday, s.IsMonday, s.IsTuesday, s.IsWednesday, s.IsThursday, s.IsFriday, s.IsSaturday, " +
                "(SELECT COUNT(*) FROM generalstore_order_details_community_education o WHERE o.SessionID = s.SessionID) AS EnrolledCount " +
                "FROM generalstore_community_education_sessions s WHERE s.CommunityEducationID = @id AND s.IsDisplayed = 1" +
                (sessionID != null ? " AND s.SessionID = @session" : "") +
                (currentAndFutureOnly ? " AND DATE(s.EndDate) >= CURDATE()" : "") + " ORDER BY s.StartDate;");
            cmd.Parameters.AddWithValue("@id", communityEdID);
            if (sessionID != null) cmd.Parameters.AddWithValue("@session", sessionID);
            DataTable sessions = DataAccess.RunQueryCommandwithDataTable(cmd);

            var result = new List<GeneralStore_Community_Ed_Section>();
            foreach (DataRow row in sessions.Rows)
            {
                // One extra query per session. The removed dates are cut to their date part so
                // they compare equal to the midnight day values the loop below generates.
                var removedCmd = new MySqlCommand("SELECT SessionDate FROM generalstore_community_education_session_dates WHERE SessionID = @s ORDER BY SessionDate;");
                removedCmd.Parameters.AddWithValue("@s", row["SessionID"]);
                List<DateTime> removed = DataAccess.RunQueryCommandwithDataTable(removedCmd).Rows.Cast<DataRow>()
                    .Where(r => r["SessionDate"] != DBNull.Value).Select(r => Convert.ToDateTime(r["SessionDate"]).Date).ToList();

                // Both ends are read through GetDateTimeSafe. When either is NULL or unparseable,
                // its time text is empty and the section gets no ClassDates.
                DateTime? start = row.GetDateTimeSafe("StartDate");
                DateTime? end = row.GetDateTimeSafe("EndDate");
                var section = new GeneralStore_Community_Ed_Section
                {
                    SectionID = row.GetStringSafe("SessionID"),
                    SessionNumber = row.GetStringSafe("SessionNumber"),
                    ClassSize = row.GetStringSafe("Capacity"),
                    EnrolledCount = row.GetStringSafe("EnrolledCount"),
                    HasWaitList = row.GetBoolSafe("HasWaitList"),
                    SectionStartTime = start.HasValue ? start.Value.ToString("HH:mm") : "",
                    SectionEndTime = end.HasValue ? end.Value.ToString("HH:mm") : "",
                    DatesNotMeeting = string.Join(", ", removed.Select(d => d.ToString("MMM d")))
                };
                // The flags are ordered Sunday first, so the numeric DayOfWeek value (Sunday 0 to
                // Saturday 6) indexes the array directly.
                bool[] meets = { row.GetBoolSafe("IsSunday"), row.GetBoolSafe("IsMonday"), row.GetBoolSafe("IsTuesday"), row.GetBoolSafe("IsWednesday"),
                    row.GetBoolSafe("IsThursday"), row.GetBoolSafe("IsFriday"), row.GetBoolSafe("IsSaturday") };
                // Walks every calendar day, including both ends. For example, a Monday and
                // Wednesday session running Monday of one week to Sunday of the next, with one
                // Wednesday removed, gets 3 dates (4 meetings less 1).
                if (start.HasValue && end.HasValue)
                    for (DateTime d = start.Value.Date; d <= end.Value.Date; d = d.AddDays(1))
                        if (meets[(int)d.DayOfWeek] && !removed.Contains(d)) section.ClassDates.Add(d);
                result.Add(section);
            }
            return result;
        }
    }
}
