/*
 * Loads one community education class from the database with a single joined query and copies its
 * columns into properties. It then derives display text from that data: a city/state/zip line, a
 * grade or age range string and an image URL. LoadGeneralStoreCommunityEdItem and the iCalendar
 * export both call BuildGeneralStoreCommunityEdItem first. They then fetch sections through
 * GeneralStore_Community_Ed_Section and copy the class price onto each section, since sections
 * carry no price of their own. The export turns the class dates of the first section into an
 * iCalendar text with one event per date, escaping text values through EscapeIcs. The static table
 * names are shared by the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using TelmeLio;
using System.Text;

namespace IxlaRex
{
    /// <summary>
    /// Most properties hold database values as text, produced by ToString, rather than as typed
    /// numbers or dates.
    /// </summary>
    public class GeneralStore_Community_Ed : GeneralStoreItem
    {
        public string ClassImage { get; set; }
        public string ClassDescription { get; set; }
        public string InstructorName { get; set; }
        public string InstructorEmail { get; set; }
        public string Room { get; set; }
        public string EventLocationTitle { get; set; }
        public string EventLocationAddress { get; set; }
        public string EventLocationAddress2 { get; set; }
        public string EventLocationCityStateZip { get; set; }
        public string ClassPrice { get; set; }
        public bool IsAllowCancellation { get; set; }
        public bool HasCancellationFee { get; set; }
        public string CancellationFee { get; set; }
        public string CancellationDeadline { get; set; }
        public string CancellationPolicy { get; set; }
        public byte[] LiabilityWaiver { get; set; }
        public string ClassIncludes { get; set; }
        public string ItemsNeeded { get; set; }
        public string ClassNeeds { get; set; }
        public bool IsGradeRange { get; set; }
        public string MinGrade { get; set; }
        public string MaxGrade { get; set; }
        public string ClassRange { get; set; }
        public string MinAge { get; set; }
        public string MaxAge { get; set; }
        public string LastRegistrationDate { get; set; }
        public bool IsDisplayed { get; set; }
        /// <summary>
        /// Only the five-argument constructor creates this list. An item made by the parameterless
        /// constructor has null here until LoadGeneralStoreCommunityEdItem or the iCalendar export
        /// assigns it.
        /// </summary>
        public List<GeneralStore_Community_Ed_Section> ClassSections { get; set; }

        /// <summary>
        /// These table names are interpolated directly into the SQL text built in
        /// BuildGeneralStoreCommunityEdItem.
        /// </summary>
        private static string GeneralStore_Community_Ed_Table = "generalstore_community_education";
        private static string GeneralStore_Community_Ed_Instructors_Table = "generalstore_community_education_instructors";
        private static string GeneralStore_Community_Ed_Loactions = "generalstore_community_education_locations";
        private static string Generalstore_Categories = "generalstore_categories";
        private static string Generalstore_Categories_Sub = "generalstore_categories_sub";

        /// <summary>
        /// Passes identity data to the base class and creates an empty section list. The display
        /// properties of this class are left at null.
        /// </summary>
        public GeneralStore_Community_Ed(string id, string name, string category, string genderID = null, string subcategoryID = null) : base(id, name, category, genderID, subcategoryID)
        {
            ClassSections = new List<GeneralStore_Community_Ed_Section>();
        }

        /// <summary>
        /// Sets every text property to an empty string, the waiver to an empty array, and both
        /// IsGradeRange and IsDisplayed to true. BuildGeneralStoreCommunityEdItem returns this
        /// default object when the ID does not parse or no row matches, so callers get an empty
        /// item rather than null.
        /// </summary>
        public GeneralStore_Community_Ed() : base(string.Empty, string.Empty, string.Empty)
        {
            ClassImage = string.Empty;
            ClassDescription = string.Empty;
            InstructorName = string.Empty;
            InstructorEmail = string.Empty;
            Room = string.Empty;
            EventLocationTitle = string.Empty;
            EventLocationAddress = string.Empty;
            EventLocationAddress2 = string.Empty;
            EventLocationCityStateZip = string.Empty;
            ClassPrice = string.Empty;
            IsAllowCancellation = false;
            HasCancellationFee = false;
            CancellationFee = string.Empty;
            CancellationDeadline = string.Empty;
            CancellationPolicy = string.Empty;
            LiabilityWaiver = new byte[0];
            ClassIncludes = string.Empty;
            ClassNeeds = string.Empty;
            ClassRange = string.Empty;
            IsGradeRange = true;
            MinGrade = string.Empty;
            MaxGrade = string.Empty;
            MinAge = string.Empty;
            MaxAge = string.Empty;
            LastRegistrationDate = string.Empty;
            IsDisplayed = true;
            ItemsNeeded = string.Empty;
        }
        /// <summary>
        /// Maps at most one database row onto a new item and computes the derived display fields.
        /// It does not load sections; callers that need sections assign ClassSections afterwards.
        /// </summary>
        public static GeneralStore_Community_Ed BuildGeneralStoreCommunityEdItem(string CommunityEducationID)
        {
            GeneralStore_Community_Ed generalStore_Community_Ed = new GeneralStore_Community_Ed();

            // A non-numeric ID such as "abc" returns the default item without running any query.
            // Only the parsed long value, not the raw string, is interpolated into the WHERE
            // clause.
            if (!long.TryParse(CommunityEducationID, out long communityEducationIdValue))
            {
                return generalStore_Community_Ed;
            }

            // The category and subcategory joins are inner joins, so a class without matching rows
            // in both tables returns no row and yields the default item. Instructor and location
            // are left joins, so their columns come back as DBNull when missing. COALESCE turns a
            // null cancellation fee into 0.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable($@" SELECT 
				ce.CommunityEducationID,
				cat.CategoryID,
				cat.CategoryName,
				sub.CategorySubID,
				sub.CategorySubName,
				ce.GenderID,
				ce.CommunityEducationName,
				ce.CommunityEducationDescription,
				ce.CommunityEducationImage,
				ce.Fee,
				ce.IsAllowCancellation,
				ce.HasCancellationFee,
				COALESCE(ce.CancellationFee, 0) AS CancellationFee,
				ce.CancellationDeadline,
				ce.CancellationPolicy,
				ce.ItemsIncluded,
				ce.ItemsNeeded,
				ce.IsGradeRange,
				ce.MinGrade,
				ce.MaxGrade,
				ce.MinAge,
				ce.MaxAge,
				ce.LastRegistrationDate,
				ce.LiabilityWaiver,
				ce.IsDisplayed,
				ce.RoomNumber,
				cel.Title AS LocationTitle,
				cel.Address1,
				cel.Address2,
				cel.City,
				cel.State,
				cel.Zip,
				CONCAT(cei.FirstName, ' ', cei.LastName) AS InstructorName,
				cei.Email
				FROM
					{GeneralStore_Community_Ed_Table} ce
				JOIN {Generalstore_Categories} cat on ce.CategoryID = cat.CategoryID 
				JOIN {Generalstore_Categories_Sub} sub ON ce.CategorySubID = sub.CategorySubID 
				LEFT JOIN
					{GeneralStore_Community_Ed_Instructors_Table} cei ON ce.InstructorID = cei.InstructorID
				LEFT JOIN
					{GeneralStore_Community_Ed_Loactions} cel ON ce.LocationID = cel.LocationID
				WHERE
					ce.CommunityEducationID = {communityEducationIdValue};");

            // The WHERE clause filters on a single CommunityEducationID, and only the first row is
            // read.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // DBNull.ToString returns an empty string, so null columns arrive as "" rather
                // than null in every string property below.
                generalStore_Community_Ed.ItemID = dr["CommunityEducationID"]?.ToString();
                generalStore_Community_Ed.Name = dr["CommunityEducationName"]?.ToString();
                generalStore_Community_Ed.CategoryID = dr["CategoryID"]?.ToString();
                generalStore_Community_Ed.CategoryName = dr["CategoryName"]?.ToString();
                generalStore_Community_Ed.SubcategoryID = dr["CategorySubID"]?.ToString();
                generalStore_Community_Ed.SubcategoryName = dr["CategorySubName"]?.ToString();
                generalStore_Community_Ed.GenderID = dr["GenderID"]?.ToString();
                // The URL is built from ItemID and the 900×900 Full size. It includes the current
                // tick count, so each build produces a different URL.
                generalStore_Community_Ed.ClassImage = $@"GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id={generalStore_Community_Ed.ItemID}&width={ProductImageSizes.Full.Width}&height={ProductImageSizes.Full.Height}&t={DateTime.Now.Ticks}";
                generalStore_Community_Ed.ClassDescription = dr["CommunityEducationDescription"]?.ToString();
                generalStore_Community_Ed.InstructorName = dr["InstructorName"]?.ToString();
                generalStore_Community_Ed.Room = dr["RoomNumber"]?.ToString();
                generalStore_Community_Ed.EventLocationTitle = dr["LocationTitle"]?.ToString();
                generalStore_Community_Ed.EventLocationAddress = dr["Address1"]?.ToString();
                generalStore_Community_Ed.EventLocationAddress2 = dr["Address2"]?.ToString();
                var city = dr["City"]?.ToString();
                var state = dr["State"]?.ToString();
                var zip = dr["Zip"]?.ToString();
                // With city "Springfield", state "IL" and zip "62701" this gives "Springfield, IL
                // 62701". If all three are empty, ", " is trimmed to "," and then to "". A city
                // alone, "Springfield,  ", becomes "Springfield".
                generalStore_Community_Ed.EventLocationCityStateZip = $"{city}, {state} {zip}".Trim().Trim(new[] { ',' });
                generalStore_Community_Ed.ClassPrice = dr["Fee"]?.ToString();
                // These are direct casts, so a DBNull in either column throws
                // InvalidCastException.
                generalStore_Community_Ed.IsAllowCancellation = (bool)dr["IsAllowCancellation"];
                generalStore_Community_Ed.HasCancellationFee = (bool)dr["HasCancellationFee"];
                generalStore_Community_Ed.CancellationFee = dr["CancellationFee"]?.ToString() ?? "";
                generalStore_Community_Ed.CancellationDeadline = dr["CancellationDeadline"]?.ToString() ?? "";
                generalStore_Community_Ed.ClassIncludes = dr["ItemsIncluded"]?.ToString();
                generalStore_Community_Ed.ItemsNeeded = dr["ItemsNeeded"]?.ToString();
                generalStore_Community_Ed.MinAge = dr["MinAge"]?.ToString();
                generalStore_Community_Ed.MaxAge = dr["MaxAge"]?.ToString();
                generalStore_Community_Ed.MinGrade = dr["MinGrade"]?.ToString();
                generalStore_Community_Ed.MaxGrade = dr["MaxGrade"]?.ToString();

                // Calculate Class Range (Grade vs Age)
                bool hasMinGrade = !string.IsNullOrWhiteSpace(generalStore_Community_Ed.MinGrade);
                // The flags are taken before the normalization below, so a MinGrade of "0" still
                // counts as present.
                bool hasMaxGrade = !string.IsNullOrWhiteSpace(generalStore_Community_Ed.MaxGrade);
                bool hasMinAge = !string.IsNullOrWhiteSpace(generalStore_Community_Ed.MinAge);
                bool hasMaxAge = !string.IsNullOrWhiteSpace(generalStore_Community_Ed.MaxAge);

                // Grade data takes priority: if either grade is set, the ages are ignored for
                // ClassRange.
                if (hasMinGrade || hasMaxGrade)
                {
                    // --- Normalize Grades ---
                    if (generalStore_Community_Ed.MinGrade == "0" || generalStore_Community_Ed.MinGrade == null)
                    {
                        // A grade of "0" is shown as kindergarten. For example, MinGrade "0" with
                        // MaxGrade "5" becomes "Grade K - 5".
                        generalStore_Community_Ed.MinGrade = "K";
                    }

                    // The equality test below runs after this step, so "0" and "0" both become "K"
                    // and give "Grade K".
                    if (generalStore_Community_Ed.MaxGrade == "0")
                    {
                        generalStore_Community_Ed.MaxGrade = "K";
                    }
                    else if (generalStore_Community_Ed.MaxGrade == null)
                    {
                        generalStore_Community_Ed.MaxGrade = "12";
                    }

                    if (hasMinGrade && hasMaxGrade)
                    {
                        if (generalStore_Community_Ed.MinGrade == generalStore_Community_Ed.MaxGrade)
                        {
                            generalStore_Community_Ed.ClassRange = $"Grade {generalStore_Community_Ed.MinGrade}";
                        }
                        else
                        {
                            generalStore_Community_Ed.ClassRange = $"Grade {generalStore_Community_Ed.MinGrade} - {generalStore_Community_Ed.MaxGrade}";
                        }
                    }
                    else if (hasMinGrade && !hasMaxGrade)
                    {
                        // For example, MinGrade "3" with no MaxGrade gives "Grade 3 and up".
                        generalStore_Community_Ed.ClassRange = $"Grade {generalStore_Community_Ed.MinGrade} and up";
                    }
                    else
                    {
                        generalStore_Community_Ed.ClassRange = $"Grade {generalStore_Community_Ed.MinGrade} and under";
                    }

                    // Records that ClassRange describes grades; the age branch sets this to false.
                    generalStore_Community_Ed.IsGradeRange = true;
                }
                else if (hasMinAge || hasMaxAge)
                {
                    if (hasMinAge && hasMaxAge)
                    {
                        // Equality is checked before the zero test, so MinAge "8" with MaxAge "8"
                        // gives "Age 8". MinAge "0" with MaxAge "5" gives "Age 5 and under", and
                        // MinAge "6" with MaxAge "10" gives "Age 6 - 10".
                        if (generalStore_Community_Ed.MinAge == generalStore_Community_Ed.MaxAge)
                        {
                            generalStore_Community_Ed.ClassRange = $"Age {generalStore_Community_Ed.MinAge}";
                        }
                        else if (generalStore_Community_Ed.MinAge == "0")
                        {
                            generalStore_Community_Ed.ClassRange = $"Age {generalStore_Community_Ed.MaxAge} and under";
                        }
                        else
                        {
                            generalStore_Community_Ed.ClassRange = $"Age {generalStore_Community_Ed.MinAge} - {generalStore_Community_Ed.MaxAge}";
                        }
                    }
                    else if (hasMinAge && !hasMaxAge)
                    {
                        // A minimum of "0" with no maximum is shown as "All ages". For example,
                        // MinAge "7" alone gives "Age 7 and up".
                        if (generalStore_Community_Ed.MinAge == "0")
                        {
                            generalStore_Community_Ed.ClassRange = $"All ages";
                        }
                        else
                        {
                            generalStore_Community_Ed.ClassRange = $"Age {generalStore_Community_Ed.MinAge} and up";
                        }
                    }
                    else
                    {
                        generalStore_Community_Ed.ClassRange = $"Age {generalStore_Community_Ed.MaxAge} and under";
                    }

                    generalStore_Community_Ed.IsGradeRange = false;
                }
                else
                {
                    // With no grade or age data, ClassRange is empty and IsGradeRange keeps the
                    // constructor's value of true.
                    generalStore_Community_Ed.ClassRange = string.Empty;
                }

                generalStore_Community_Ed.CancellationPolicy = dr["CancellationPolicy"]?.ToString();
                // The waiver is never null: a missing value becomes an empty array.
                generalStore_Community_Ed.LiabilityWaiver = dr["LiabilityWaiver"] != DBNull.Value ? (byte[])dr["LiabilityWaiver"] : new byte[0];
            }

            return generalStore_Community_Ed;
        }
        /// <summary>
        /// Combines the row-to-object mapping with a section load limited to current and future
        /// sessions. This is the variant that fills ClassSections.
        /// </summary>
        public static GeneralStore_Community_Ed LoadGeneralStoreCommunityEdItem(string CommunityEducationID)
        {
            GeneralStore_Community_Ed generalStore_Community_Ed = BuildGeneralStoreCommunityEdItem(CommunityEducationID);

            generalStore_Community_Ed.ClassSections = loadAllCommunity_Ed_Sessions(generalStore_Community_Ed, currentAndFutureSessionsOnly: true);

            return generalStore_Community_Ed;
        }
        public static List<GeneralStore_Community_Ed_Section> loadAllCommunity_Ed_Sessions(GeneralStore_Community_Ed generalStore_Community_Ed, bool currentAndFutureSessionsOnly = false)
        {
            // The null argument is passed as the session filter, so every section of the item is
            // requested, subject only to the currentAndFutureSessionsOnly flag.
            var sections = GeneralStore_Community_Ed_Section.LoadSectionsForCommunityEdItem(generalStore_Community_Ed.ItemID, null, currentAndFutureSessionsOnly);

            foreach (var section in sections)
            {
                // Price is stored on the class, not on each section, so it is copied onto every
                // section after loading.
                section.ClassPrice = generalStore_Community_Ed.ClassPrice;
            }

            return sections;
        }

        /// <summary>
        /// Produces an iCalendar text for one class. The item and its sections are loaded
        /// separately here, with the given sessionID as the filter and without the
        /// current-and-future restriction.
        /// </summary>
        public static string CreateCommunityEdClassSessionIcalStringForExport(string communityEdID, string sessionID)
        {
            GeneralStore_Community_Ed item = GeneralStore_Community_Ed.BuildGeneralStoreCommunityEdItem(communityEdID);
            List<GeneralStore_Community_Ed_Section> sections = GeneralStore_Community_Ed_Section.LoadSectionsForCommunityEdItem(communityEdID, sessionID, false);

            // Apply ClassPrice to each section
            foreach (var section in sections)
            {
                section.ClassPrice = item.ClassPrice;
            }

            item.ClassSections = sections;

            StringBuilder sb = new StringBuilder();
            // Header lines for an iCalendar (RFC 5545) calendar object. The calendar name comes
            // from ClassDescription rather than Name.
            sb.AppendLine("BEGIN:VCALENDAR");
            sb.AppendLine("VERSION:2.0");
            sb.AppendLine("PRODID:-//YourOrg//CommunityEd//EN");
            sb.AppendLine("CALSCALE:GREGORIAN");
            sb.AppendLine($"X-WR-CALNAME:{EscapeIcs(item.ClassDescription)}");

            // Only the first returned section is exported. If there is no section or it has no
            // dates, the output is just the calendar header and footer.
            var section1 = item.ClassSections.FirstOrDefault();
            if (section1 != null && section1.ClassDates != null)
            {
                foreach (DateTime date in section1.ClassDates)
                {
                    // The section times are parsed once per date, and a date is skipped unless
                    // both times parse. "14:30" parses as a TimeSpan. "2:30 PM" fails that parse
                    // but succeeds as a DateTime, whose TimeOfDay gives 14:30.
                    bool hasValidTimes = false;

                    TimeSpan startTime = TimeSpan.Zero;
                    TimeSpan endTime = TimeSpan.Zero;

                    // Try parsing as TimeSpan first
                    if (TimeSpan.TryParse(section1.SectionStartTime, out startTime) &&
                        TimeSpan.TryParse(section1.SectionEndTime, out endTime))
                    {
                        hasValidTimes = true;
                    }
                    else
                    {
                        // Try parsing as DateTime if TimeSpan failed
                        if (DateTime.TryParse(section1.SectionStartTime, out DateTime startDT) &&
                            DateTime.TryParse(section1.SectionEndTime, out DateTime endDT))
                        {
                            startTime = startDT.TimeOfDay;
                            endTime = endDT.TimeOfDay;
                            hasValidTimes = true;
                        }
                    }

                    if (hasValidTimes)
                    {
                        // Adding the time of day to the date keeps the date's Kind.
                        // ToUniversalTime treats an Unspecified value as local time before
                        // converting it to the Z-suffixed UTC form.
                        DateTime fullStart = date.Date + startTime;
                        DateTime fullEnd = date.Date + endTime;

                        string dtStart = fullStart.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'");
                        string dtEnd = fullEnd.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'");
                        string dtStamp = DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'");
                        // The UID depends only on the section ID and the date, so re-exporting the
                        // same date gives the same UID. DTSTAMP changes on every export.
                        string uid = $"{section1.SectionID}-{date:yyyyMMdd}@yourdomain.com";

                        sb.AppendLine("BEGIN:VEVENT");
                        sb.AppendLine($"UID:{uid}");
                        sb.AppendLine($"DTSTAMP:{dtStamp}");
                        sb.AppendLine($"DTSTART:{dtStart}");
                        sb.AppendLine($"DTEND:{dtEnd}");
                        sb.AppendLine($"SUMMARY:{EscapeIcs(item.ClassDescription)}");

                        // Build description
                        string description =
                             $"Instructor: {item.InstructorName}\\n" +
                             $"Email: {item.InstructorEmail}\\n" +
                             $"Price: {item.ClassPrice}\\n" +
                             (!string.IsNullOrEmpty(item.CancellationPolicy) ? $"Policy: {item.CancellationPolicy}\\n" : "") +
                             (!string.IsNullOrEmpty(item.ClassIncludes) ? $"Includes: {item.ClassIncludes}\\n" : "") +
                             (!string.IsNullOrEmpty(item.ItemsNeeded) ? $"Items Needed: {item.ItemsNeeded}\\n" : "") +
                             (!string.IsNullOrEmpty(item.ClassNeeds) ? $"Class Needs: {item.ClassNeeds}\\n" : "");

                        // The policy, includes, items-needed and class-needs lines are added only
                        // when that property is non-empty. Instructor, email and price are always
                        // present.
                        sb.AppendLine($"DESCRIPTION:{EscapeIcs(description)}");

                        // Build location
                        string location = $"{item.EventLocationAddress} {item.EventLocationAddress2} {item.EventLocationCityStateZip}";
                        // The three address parts are joined with single spaces. EscapeIcs then
                        // escapes the commas coming from the city/state line.
                        sb.AppendLine($"LOCATION:{EscapeIcs(location)}");

                        sb.AppendLine("END:VEVENT");
                    }
                }
            }

            // The closing line is always written, so the result is a well-formed calendar even
            // when it contains no events.
            sb.AppendLine("END:VCALENDAR");

            return sb.ToString();
        }
        /// <summary>
        /// Returns "" for null or empty input. Backslashes are doubled first so that the
        /// backslashes added by the later replacements are not doubled again. For example, "a,b;c"
        /// becomes "a\,b\;c". CRLF is replaced before a bare LF so that a Windows line break turns
        /// into a single \n.
        /// </summary>
        private static string EscapeIcs(string input)
        {
            if (string.IsNullOrEmpty(input)) return string.Empty;

            return input.Replace("\\", "\\\\")
                        .Replace(";", "\\;")
                        .Replace(",", "\\,")
                        .Replace("\r\n", "\\n")
                        .Replace("\n", "\\n");
        }
    }
}
