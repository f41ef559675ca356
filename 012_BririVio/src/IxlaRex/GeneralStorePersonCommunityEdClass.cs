/*
 * Turns one class-registration row into display strings. Every column goes through the safe
 * DataRow readers, so a missing or NULL column becomes empty text or false rather than an error.
 * Only the address line, the date and time texts and the age or grade range are derived; the other
 * values are copied as read.
 */
using System;
using System.Data;

namespace IxlaRex
{
    /// <summary>
    /// One community education class a store family member is registered or waitlisted for, read
    /// from a row of the classes queries (session, class, instructor and location columns).
    /// </summary>
    [Serializable]
    public class GeneralStorePersonCommunityEdClass
    {
        public string CommunityEducationID { get; set; }
        public string CommunityEducationName { get; set; }
        public string SessionID { get; set; }
        public string InstructorName { get; set; }
        public string instructorEmail { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string CityStateZip { get; set; }
        public string ItemsNeeded { get; set; }
        public string RemovedSessionDatesFormatted { get; set; }
        public string SectionDatesFormatted { get; set; }
        public string ClassDays { get; set; }
        public string SessionStartTime { get; set; }
        public string SessionEndTime { get; set; }
        public string ClassRange { get; set; }
        public bool IsWaitlisted { get; set; }

        public GeneralStorePersonCommunityEdClass(DataRow row)
        {
            CommunityEducationID = row.GetStringSafe("CommunityEducationID");
            CommunityEducationName = row.GetStringSafe("CommunityEducationName");
            SessionID = row.GetStringSafe("SessionID");
            InstructorName = row.GetStringSafe("InstructorName");
            // The instructor's address comes from a column named simply "Email".
            instructorEmail = row.GetStringSafe("Email");
            Address1 = row.GetStringSafe("Address1");
            Address2 = row.GetStringSafe("Address2");
            // State and zip are joined with a space and trimmed. With only a zip, just the zip
            // remains; with neither, the part is "". The comma goes in only when both the city and
            // this part are non-empty. Otherwise the two are joined directly, so a city alone
            // stays as it is.
            string state = (row.GetStringSafe("State") + " " + row.GetStringSafe("Zip")).Trim();
            string city = row.GetStringSafe("City");
            CityStateZip = city != "" && state != "" ? city + ", " + state : city + state;
            ItemsNeeded = row.GetStringSafe("ItemsNeeded");
            RemovedSessionDatesFormatted = row.GetStringSafe("RemovedSessionDatesFormatted");
            ClassDays = row.GetStringSafe("DaysOfWeek");
            IsWaitlisted = row.GetBoolSafe("IsWaitlisted");

            DateTime? start = row.GetDateTimeSafe("StartDate");
            DateTime? end = row.GetDateTimeSafe("EndDate");
            // The text is set only when both ends parse. The year appears once, after the end date
            // (month and day, dash, month, day and year).
            SectionDatesFormatted = start.HasValue && end.HasValue ? start.Value.ToString("MMM d") + " - " + end.Value.ToString("MMM d, yyyy") : "";
            // A time of exactly midnight counts as no time, so date-only values leave the time
            // text empty. Other times use the 12-hour form such as "6:30 PM".
            SessionStartTime = start.HasValue && start.Value.TimeOfDay != TimeSpan.Zero ? start.Value.ToString("h:mm tt") : "";
            SessionEndTime = end.HasValue && end.Value.TimeOfDay != TimeSpan.Zero ? end.Value.ToString("h:mm tt") : "";

            // Grade range ("Grades 3-5") when the class is limited by grade, else age range.
            bool byGrade = row.GetBoolSafe("IsGradeRange");
            string min = row.GetStringSafe(byGrade ? "MinGrade" : "MinAge");
            string max = row.GetStringSafe(byGrade ? "MaxGrade" : "MaxAge");
            // Both ends empty gives "All Ages", and equal ends give one number: by age, min 10 and
            // max 10 gives "Ages 10". Different ends are joined with a dash: by grade, min 1 and
            // max 2 gives "Grades 1-2".
            ClassRange = min == "" && max == "" ? "All Ages" : (byGrade ? "Grades " : "Ages ") + (min == max ? min : min + "-" + max);
        }
    }
}
