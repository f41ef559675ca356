/*
 * Reads general store catalog and configuration data from MySQL into DataTables: community
 * education courses with their sessions, meeting dates and forms; product-list rows for courses,
 * fundraisers, events and inventory items; and categories, course types, FAQs and store settings.
 * Its methods are static and keep no state of their own. Most build a SQL string and run it
 * through DataAccess.RunSqlQuerywithDataTable, but LoadGeneralStoreSettings uses
 * DataAccess_thread_safe on a connection the caller supplies. String IDs are escaped with
 * MySqlHelper.EscapeString and quoted, while the product-list loaders splice in caller-built
 * filter, sort, limit and offset clauses as given. LoadCommunityEducationsForProductList reworks
 * its rows in C#, calling the two upcoming-session helpers once per row to fill Date and deriving
 * Tag from age or grade limits.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using System.Net.Mail;
using Telerik.Web.UI;
using RestSharp;
using Twilio.Rest.Api.V2010.Account;

namespace IxlaRex
{
    public partial class GeneralStore
    {
        public partial class Detail
        {
            /// <summary>
            /// Returns the community education courses with their gender name, sub-category name,
            /// session count and a computed Status, optionally only those with IsDisplayed = 1.
            /// When includeImages is false the image column is still present but holds an empty
            /// string, so callers reading CommunityEducationImage get the same columns either way.
            /// </summary>
            public static DataTable LoadCommunityEducations(bool showIsDisplayedOnly, bool includeImages = true)
            {
                string store_community_education_tbl = "generalstore_community_education",
                    store_gender_tbl = "generalstore_gender",
                    store_categories_sub_tbl = "generalstore_categories_sub",
                    store_community_education_sessions_tbl = "generalstore_community_education_sessions";

                // The LEFT JOIN to sessions yields one row per session for each course, and
                // DISTINCT folds those copies back to one row because no selected column comes
                // from s. NumberOfSessions is a correlated subquery, so that join does not affect
                // it. Status is decided in order: IsDisplayed = 0 gives Hidden, a
                // LastRegistrationDate of today or later gives Live, an earlier one gives Closed,
                // and a NULL date fails both comparisons and falls to Hidden.
                string sql = "SELECT DISTINCT ce.CommunityEducationID , ce.CategoryID , ce.TypeID , ce.GenderID , ce.CategorySubID , " +
                    "ce.CommunityEducationName , ce.CommunityEducationDescription " + 
                    (includeImages ? ", IFNULL(ce.CommunityEducationImage,'') AS CommunityEducationImage " : ", '' AS CommunityEducationImage ") +
                    ", ce.LocationID , ce.InstructorID , ce.ItemsIncluded , ce.ItemsNeeded , ce.MinGrade , ce.MaxGrade , ce.MinAge , ce.MaxAge , " +
                    "ce.Fee , DATE_FORMAT(ce.LastRegistrationDate, '%m/%d/%Y') AS LastRegistrationDate , ce.HasClassReminders , ce.IsAllowCancellation , ce.CancellationDeadline , " +
                    "ce.CancellationDeadlineDays , ce.HasCancellationFee , ce.CancellationFee , ce.FeeDeadline , ce.FeeDeadlineDays , ce.RefundMethod , " +
                    "IFNULL(ce.LiabilityWaiver,'') AS LiabilityWaiver , ce.RoomNumber , ce.CreationDate , ce.IsDisplayed , ce.SortOrder , " +
                    "(CASE WHEN ce.IsDisplayed = 0 THEN 'Hidden' WHEN ce.LastRegistrationDate >= CURDATE() THEN 'Live' WHEN ce.LastRegistrationDate < CURDATE() THEN 'Closed' ELSE 'Hidden' END) AS Status , " +
                    "g.GenderName , cs.CategorySubName , (SELECT COUNT(*) FROM " + store_community_education_sessions_tbl  + " WHERE CommunityEducationID = ce.CommunityEducationID ) AS NumberOfSessions " +
                    "FROM " + store_community_education_tbl + " ce " +
                    "LEFT JOIN " + store_gender_tbl + " g ON ce.GenderID = g.GenderID " +
                    "LEFT JOIN " + store_categories_sub_tbl  + " cs ON ce.CategorySubID = cs.CategorySubID AND ce.CategoryID = cs.CategoryID " +
                    "LEFT JOIN " + store_community_education_sessions_tbl + " s ON ce.CommunityEducationID = s.CommunityEducationID ";

                // The statement has no other WHERE, so this condition opens the clause after all
                // the joins.
                if (showIsDisplayedOnly)
                {
                    sql += "WHERE ce.IsDisplayed = 1 ";
                }

                // Displayed courses sort ahead of hidden ones, then alphabetically by name within
                // each group.
                sql += "ORDER BY IsDisplayed DESC, ce.CommunityEducationName;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            // Description: A function to load the forms for a particular community ed.
            // ex call: DataTable dt_forms = LoadFormsForCommunityEducation( "2236", true );
            public static DataTable LoadFormsForCommunityEducation(string communityEducationID, bool showIsDisplayedOnly )
            {
                // Forms are matched on the escaped, quoted course ID and sorted by FormName. A
                // NULL Form body is returned as an empty string.
                return DataAccess.RunSqlQuerywithDataTable("SELECT FormID " +
                    ", CommunityEducationID " +
                    ", FormName " +
                    ", IFNULL(Form,'') AS Form " +
                    ", UpdateUserName " +
                    ", UpdateDate " +
                    "FROM generalstore_community_education_forms " +
                    "WHERE CommunityEducationID = '" + MySqlHelper.EscapeString(communityEducationID ?? "") + "' " +
                    "ORDER BY FormName ; "
                    );
            } // End Function


            /// <summary>
            /// Lists the sessions of one course, with both the raw day flags and display strings
            /// built in SQL. The time columns are shifted from SystemTimeZone to
            /// DistrictTimeZoneValue with CONVERT_TZ. The date-only columns (StartDate, EndDate,
            /// StartEndDateRange, ProductListStartDate, ProductListEndDate) format the stored
            /// values without that conversion.
            /// </summary>
            public static DataTable LoadSessionsForCommunityEducation(string communityEducationID, bool showIsDisplayedOnly, string SystemTimeZone, string DistrictTimeZoneValue )
            {
                string store_community_education_sessions_tbl = "generalstore_community_education_sessions";

                // Both zone strings are spliced inside quotes several times below, so they are
                // escaped once up front. A null is replaced by an empty string before escaping.
                SystemTimeZone = MySqlHelper.EscapeString(SystemTimeZone ?? "");
                DistrictTimeZoneValue = MySqlHelper.EscapeString(DistrictTimeZoneValue ?? "");

                // Days always keeps its six single-space separators whatever flags are set. For
                // example, a session on Monday and Wednesday only gives ' M  W   '.
                // StartEndTimeRange puts the lowercase am/pm only after the end time, e.g.
                // '09:00-10:30 am'. StartDateTime and EndDateTime use month/day/year plus a
                // 24-hour hour and minute.
                string sql = "SELECT SessionID , SessionNumber , Capacity , HasWaitList , IsSunday , IsMonday , IsTuesday , IsWednesday , IsThursday , IsFriday , IsSaturday ," +
                    "CONCAT(IF (IsSunday=1, 'Su', ''), ' ', IF (IsMonday=1, 'M', ''), ' ', IF (IsTuesday=1, 'Tu', ''), ' ', IF (IsWednesday=1, 'W', ''), ' ', IF (IsThursday=1, 'Th', ''), ' ', IF (IsFriday=1, 'F', ''), ' ', IF (IsSaturday=1, 'Sa', '')) AS Days ," +
                    "DATE_FORMAT(StartDate, '%m/%d/%Y') AS StartDate , DATE_FORMAT(EndDate, '%m/%d/%Y') AS EndDate ," +
                    "CONCAT(DATE_FORMAT(StartDate, '%b %e'), '-', DATE_FORMAT(EndDate, '%b %e')) AS StartEndDateRange," +
                    "CONCAT(DATE_FORMAT(CONVERT_TZ(StartDate, '" + SystemTimeZone + "', '" + DistrictTimeZoneValue + "'), '%h:%i'), '-' , LOWER(DATE_FORMAT(CONVERT_TZ(EndDate, '" + SystemTimeZone + "', '" + DistrictTimeZoneValue + "'), '%h:%i %p'))) AS StartEndTimeRange , " +
                    "DATE_FORMAT(CONVERT_TZ(StartDate, '" + SystemTimeZone + "', '" + DistrictTimeZoneValue + "'), '%m/%d/%Y %H:%i') AS StartDateTime , DATE_FORMAT(CONVERT_TZ(EndDate, '" + SystemTimeZone + "', '" + DistrictTimeZoneValue + "'), '%m/%d/%Y %H:%i') AS EndDateTime , " +
                    "DATE_FORMAT(StartDate, '%b %e') AS ProductListStartDate, DATE_FORMAT(EndDate, '%b %e') AS ProductListEndDate , " +
                    "IsDisplayed , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status , SortOrder " +
                    "FROM " + store_community_education_sessions_tbl + " " +
                    "WHERE CommunityEducationID = '" + MySqlHelper.EscapeString(communityEducationID ?? "") + "' ";

                // This is appended with AND because the course-ID condition has already opened the
                // WHERE clause.
                if (showIsDisplayedOnly)
                {
                    sql += "AND IsDisplayed = 1 ";
                }

                sql += "ORDER BY StartDate;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Returns the individual meeting dates of one session as month/day/year strings.
            /// sessionID is an int, so it goes into the SQL unquoted and needs no escaping.
            /// </summary>
            public static DataTable LoadCommunityEducationSessionDates(int sessionID)
            {
                string store_community_education_session_dates_tbl = "generalstore_community_education_session_dates";

                return DataAccess.RunSqlQuerywithDataTable("SELECT DateID , SessionID , DATE_FORMAT(SessionDate, '%m/%d/%Y') AS SessionDate " +
                    "FROM " + store_community_education_session_dates_tbl + " WHERE SessionID = " + sessionID.ToString() + " ORDER BY SessionDate ASC;");
            }

            public static bool IsCommunityEducationRegistrationOver(string communityEducationID)
            {
                // True only when the course exists and its LastRegistrationDate is before today.
                // An unknown ID, a NULL date or a deadline of today all give false, so
                // registration counts as open through the deadline day itself.
                return DataAccess.RunSqlQuerywithDataTable("SELECT CommunityEducationID FROM generalstore_community_education WHERE LastRegistrationDate < CURDATE() AND CommunityEducationID = '" + MySqlHelper.EscapeString(communityEducationID ?? "") + "' ; ").Rows.Count > 0;
            }

            /// <summary>
            /// Computes seats left as the session's Capacity minus the number of matching
            /// order-detail rows, with each row counting as one seat. For example, a capacity of 20
            /// with 3 matching order rows gives 17. The LEFT JOIN makes COUNT return 0 for a
            /// session with no orders, which yields the full capacity. The value is not clamped and
            /// goes below zero if order rows outnumber the capacity.
            /// </summary>
            public static int GetCommunityEducationSeatsRemaining(string communityEducationID, string sessionID)
            {
                // Stays 0 when the query returns no rows.
                int result = 0;
                System.Data.DataTable dt_capacity_summary = DataAccess.RunSqlQuerywithDataTable("SELECT Capacity - COUNT(orders.AutoSequenceID) AS QuantityRemaning " +
                        "FROM generalstore_community_education_sessions sessions " +
                        "LEFT JOIN generalstore_order_details_community_education orders ON orders.CommunityEducationID = sessions.CommunityEducationID AND orders.SessionID = sessions.SessionID " +
                        "WHERE sessions.CommunityEducationID = '" + MySqlHelper.EscapeString(communityEducationID ?? "") + "' AND sessions.SessionID = '" + MySqlHelper.EscapeString(sessionID ?? "") + "' ; ");
                if ( dt_capacity_summary.Rows.Count > 0 )
                {
                    result = Convert.ToInt32(dt_capacity_summary.Rows[0]["QuantityRemaning"] );
                }
                return result;
            }

            /// <summary>
            /// Builds the community education cards for the product list. SQL supplies IDs, the
            /// image URL, prices and default Tag and Date values, then the loop below rewrites Tag
            /// from age or grade limits and Date from upcoming sessions. filter, sort, limit and
            /// offset are inserted verbatim, so each must be a complete clause with its own keyword
            /// and spacing, or empty. filter lands after the joins and before GROUP BY.
            /// </summary>
            public static DataTable LoadCommunityEducationsForProductList(string filter, string sort, string limit, string offset, bool justBestSellers = false )
            {
                // Placeholders {0} to {2} fill the image URL with the full image width, height and
                // the current tick count; the tick count differs on each call, so the URL changes
                // every time. Placeholders {3} to {5} are table names. The inner JOIN to sessions
                // drops courses that have no sessions, and the later GROUP BY folds the
                // per-session duplicates back to one row per course.
                string query = string.Format(@"
					SELECT i.CommunityEducationID AS ItemID, 
						CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=', i.CommunityEducationID, '&width={0}&height={1}&t={2}') AS PhotoData,
						i.CategoryID,
						GenderID,
						CategorySubID,
						'All Ages' AS Tag,
						'' AS Date,
						CommunityEducationName AS ItemName,
						MinGrade,
						MaxGrade,
						MinAge,
						MaxAge,
						CONCAT('$', FORMAT(Fee, 2)) AS DisplayPrice,
						CONCAT('$', FORMAT(Fee, 2)) AS Price 
					FROM {3} i
					JOIN {4} cat ON i.CategoryID = cat.CategoryID 
					JOIN {5} s ON i.CommunityEducationID = s.CommunityEducationID ",
                    ProductImageSizes.Full.Width, ProductImageSizes.Full.Height, DateTime.Now.Ticks,
                    "generalstore_community_education", "generalstore_categories", "generalstore_community_education_sessions");

                // Best-seller mode inner-joins the five courses with the most order-detail rows,
                // so all other courses drop out.
                if (justBestSellers == true)
                {
                    query += "JOIN (SELECT CommunityEducationID FROM " +
                        "generalstore_order_details_community_education " +
                        "GROUP BY CommunityEducationID ORDER BY COUNT(CommunityEducationID) DESC " +
                        "LIMIT " + (5).ToString() +
                        " ) bs ON bs.CommunityEducationID = i.CommunityEducationID ";
                }

                // bs2 is pre-aggregated in a subquery, so its count is not multiplied by the
                // session join. TotalSold is not selected, so only the caller's filter or sort
                // text can refer to it.
                query += "LEFT JOIN (SELECT CommunityEducationID, COUNT(CommunityEducationID) AS TotalSold " +
                        "FROM generalstore_order_details_community_education " +
                        "GROUP BY CommunityEducationID " +
                    ") bs2 ON bs2.CommunityEducationID = i.CommunityEducationID " +
                    filter +
                    " GROUP BY i.CommunityEducationID, i.CommunityEducationID " +
                    sort +
                    limit +
                    offset +
                    " ; ";

                DataTable dt_comm_eds = DataAccess.RunSqlQuerywithDataTable(query);

                foreach( DataRow row in dt_comm_eds.Rows )
                {
                    // A NULL or non-numeric limit becomes -1, which the branches below treat as
                    // having no limit on that side.
                    int minAge, maxAge, minGrade, maxGrade;
                    if (!int.TryParse(row["MinAge"].ToString(), out minAge))
                    {
                        minAge = -1;
                    }
                    if (!int.TryParse(row["MaxAge"].ToString(), out maxAge))
                    {
                        maxAge = -1;
                    }
                    if (!int.TryParse(row["MinGrade"].ToString(), out minGrade))
                    {
                        minGrade = -1;
                    }
                    if (!int.TryParse(row["MaxGrade"].ToString(), out maxGrade))
                    {
                        maxGrade = -1;
                    }
                    // Age limits take precedence over grade limits, and a row with neither keeps
                    // the SQL default 'All Ages'. Traces: 6 and 10 give 'Age 6 - 10'; 6 and 6 give
                    // 'Age 6'; no minimum, or a minimum of 0, with a maximum of 5 gives 'Age 5 and
                    // under'; 21 with no maximum gives 'Age 21 and up'.
                    if (minAge != -1 || maxAge != -1)
                    {
                        row["Tag"] = "Age ";
                        if (minAge == maxAge)
                        {
                            row["Tag"] += minAge.ToString();
                        }
                        else if (minAge == -1 && maxAge != -1)
                        {
                            // under 6
                            row["Tag"] += maxAge.ToString() + " and under";
                        }
                        else if (minAge == 0 && maxAge != -1)
                        {
                            // under 6
                            row["Tag"] += maxAge.ToString() + " and under";
                        }
                        else if (minAge != -1 && maxAge != -1)
                        {
                            // 6-10
                            row["Tag"] += minAge.ToString() + " - " + maxAge.ToString();
                        }
                        else if (minAge != -1 && maxAge == -1)
                        {
                            // A minimum of 0 with no maximum replaces the whole tag with 'All
                            // ages' instead of appending to 'Age '.
                            if (minAge == 0)
                            {
                                row["Tag"] = "All ages";
                            }
                            else
                            {
                                // 21 and up
                                row["Tag"] += minAge.ToString() + " and up";
                            }
                        }
                    }
                    else if (minGrade != -1 || maxGrade != -1)
                    {
                        // Grade traces: 7 and 9 give 'Grade 7 - 9'; 9 with no minimum gives 'Grade
                        // 9 and under'; 7 with no maximum is capped at twelfth grade as 'Grade 7 -
                        // 12'.
                        row["Tag"] = "Grade ";
                        if (minGrade == maxGrade)
                        {
                            row["Tag"] += minGrade.ToString();
                        }
                        else if (minGrade != -1 && maxGrade != -1)
                        {
                            // 7 - 9
                            row["Tag"] += minGrade.ToString() + " - " + maxGrade.ToString();
                        }
                        else if (minGrade == -1 && maxGrade != -1)
                        {
                            // under 9
                            row["Tag"] += maxGrade.ToString() + " and under";
                        }
                        else if (minGrade != -1 && maxGrade == -1)
                        {
                            // 7 - 12
                            row["Tag"] += minGrade.ToString() + " - 12";
                        }
                        // 0 = Kindergarten
                        if (row["Tag"].ToString().Contains("Grade 0"))
                        {
                            // Grade 0 is shown as K, so a minimum of 0 and a maximum of 5 becomes
                            // 'Grade K - 5'. A tag like 'Grade 10 - 12' is untouched because the
                            // match needs 'Grade ' followed directly by 0.
                            row["Tag"] = row["Tag"].ToString().Replace("Grade 0", "Grade K");
                        }
                    }
                    // Two extra queries run for every row, and both look only at sessions that
                    // start after today. Row 0 of the first is the earliest upcoming start, and
                    // row 0 of the second is the latest end among those sessions.
                    DataTable dt_comm_eds_starts = LoadStartSessionsForCommunityEducationProductList(row["ItemID"].ToString());
                    DataTable dt_comm_eds_ends = LoadEndSessionsForCommunityEducationProductList(row["ItemID"].ToString());
                    string startDate = "", endDate = "";
                    if (dt_comm_eds_starts.Rows.Count > 0)
                    {
                        startDate = dt_comm_eds_starts.Rows[0]["ProductListStartDate"].ToString();
                    }
                    if (dt_comm_eds_ends.Rows.Count > 0)
                    {
                        endDate = dt_comm_eds_ends.Rows[0]["ProductListEndDate"].ToString();
                    }
                    // With no upcoming sessions, both strings are empty and Date becomes empty.
                    // When the earliest start and latest end format to the same month and day,
                    // that value appears once; otherwise Date is the start and end joined by ' -
                    // '.
                    if (startDate == endDate)
                    {
                        row["Date"] = startDate;
                    }
                    else
                    {
                        row["Date"] = startDate + " - " + endDate;
                    }
                }

                return dt_comm_eds;
            }



            public static DataTable LoadStartSessionsForCommunityEducationProductList(string communityEducationID)
            {
                // Returns upcoming session starts for one course as an abbreviated month and day,
                // earliest first.
                return DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(StartDate, '%b %e') AS ProductListStartDate FROM generalstore_community_education_sessions WHERE CommunityEducationID = '" + MySqlHelper.EscapeString(communityEducationID ?? "") + "' AND StartDate > CURDATE() ORDER BY StartDate;");
            }

            public static DataTable LoadEndSessionsForCommunityEducationProductList(string communityEducationID)
            {
                // Uses the same upcoming sessions as the start helper, because it also filters on
                // StartDate rather than EndDate. End dates come latest first, so row 0 is the last
                // day of the final upcoming session.
                return DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(EndDate, '%b %e') AS ProductListEndDate FROM generalstore_community_education_sessions WHERE CommunityEducationID = '" + MySqlHelper.EscapeString(communityEducationID ?? "") + "' AND StartDate > CURDATE() ORDER BY EndDate DESC;");
            }





            /// <summary>
            /// Builds the fundraiser cards in one query. Tag is 'Ending soon' when EndDate falls
            /// between today and 30 days ahead; otherwise it is 'Goal met' when the non-refunded
            /// total reaches GoalAmount. Percent is capped at 100, so 750 raised toward a 500 goal
            /// gives 150, reported as 100. filter, sort, limit and offset are spliced in verbatim,
            /// as in the other product-list loaders.
            /// </summary>
            public static DataTable LoadFundraisersForProductList(string filter, string sort, string limit, string offset, bool justBestSellers = false)
            {
                // odf totals custom donations plus product prices per fundraiser in a subquery and
                // excludes rows with the Refunded status. Because it is pre-aggregated, the fp
                // join does not repeat the sum once per product. COALESCE turns a fundraiser with
                // no orders into 0 raised. Price shows the single product price, or a 'min - max'
                // range when the fundraiser's products differ in price.
                return DataAccess.RunSqlQuerywithDataTable("SELECT i.FundraiserID AS ItemID" +
                    ", CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=', i.FundraiserID, '&width=" + ProductImageSizes.Full.Width.ToString() + "&height=" + ProductImageSizes.Full.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString() + "') AS PhotoData" +
                    ", i.CategoryID" +
                    ", CategorySubID" +
                    ", CASE " +
                      "WHEN EndDate <= DATE_ADD(CURDATE(), INTERVAL 30 DAY) AND EndDate >= CURDATE() THEN 'Ending soon' " +
                      "WHEN COALESCE(odf.TotalRaised, 0) >= i.GoalAmount THEN 'Goal met' " +
                      "ELSE '' " +
                     "END AS Tag " +
                    ", CONCAT('Ends ', DATE_FORMAT(`EndDate`, '%b %e')) AS Date" +
                    ", FundraiserName AS ItemName" +
                    ", LEAST((COALESCE(odf.TotalRaised, 0) / i.GoalAmount) * 100, 100) AS Percent " +
                    ", CONCAT('$', FORMAT(COALESCE(odf.TotalRaised, 0), 2),  ' raised') AS DisplayPrice" +
                    ", CASE WHEN MIN(fp.Price) = MAX(fp.Price) THEN CONCAT('$', MIN(fp.Price)) ELSE CONCAT('$', MIN(fp.Price),' - $', MAX(fp.Price)) END AS Price " +
                    " FROM generalstore_fundraiser i" +
                    " LEFT JOIN generalstore_fundraiser_products fp ON i.FundraiserID = fp.FundraiserID " +
                    " LEFT JOIN generalstore_categories cat ON i.CategoryID = cat.CategoryID" +
                    " LEFT JOIN (SELECT " +
					"FundraiserID, " +
					"SUM(COALESCE(CustomDonationPrice, 0) + COALESCE(TotalProductPrice, 0)) AS TotalRaised " +    
                " FROM generalstore_order_details_fundraisers " + 
				" WHERE Status NOT IN (" + ((int)GeneralStore.Detail.GeneralStoreStatus.Refunded).ToString() + ") " +
				" GROUP BY FundraiserID) odf " +
                " ON i.FundraiserID = odf.FundraiserID " +
                    filter +
                    " GROUP BY i.FundraiserID " +
                    sort +
                    limit +
                    offset +
                    " ; "
                    );
            }

            /// <summary>
            /// Builds the event cards. Date reads as the month and day, then the start time, plus '
            /// - ' and the end time when EndDate is set. Times are lowercase 12-hour with no
            /// leading zero, e.g. '6:30 pm - 8:00 pm'. DisplayPrice and Price are identical: one
            /// ticket price, or a 'min - max' range across the ticket tiers, both with two
            /// decimals. A constant column holding the Events category value follows the row's own
            /// CategoryID under the same alias.
            /// </summary>
            public static DataTable LoadEventsForProductList(string filter, string sort, string limit, string offset, bool justBestSellers = false )
            {
                return DataAccess.RunSqlQuerywithDataTable(
                    "SELECT i.EventID AS ItemID" +
                    ", CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=', i.EventID, '&width=" + ProductImageSizes.Full.Width.ToString() + "&height=" + ProductImageSizes.Full.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString() + "') AS PhotoData" +
                    ", i.CategoryID" +
                    ", " + Convert.ToInt32( Detail.GeneralStoreCategories.Events ).ToString() + " AS CategoryID" +
                    ", CategorySubID" +
                    ", COUNT(ode.EventID) AS TicketsSold" +
                    ", '' AS Tag" +
                    ", CASE WHEN EndDate IS NOT NULL THEN CONCAT(DATE_FORMAT(StartDate, '%b %e'), ' | ', LOWER(DATE_FORMAT(StartDate, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(EndDate, '%l:%i %p'))) ELSE CONCAT(DATE_FORMAT(StartDate, '%b %e'), ' | ', LOWER(DATE_FORMAT(StartDate, '%l:%i %p'))) END AS Date" +
                    ", EventName AS ItemName" +
                    ", CASE WHEN MIN(ticket.Price) = MAX(ticket.Price) THEN CONCAT('$', FORMAT(MIN(ticket.Price),2)) ELSE CONCAT('$', FORMAT(MIN(ticket.Price),2),' - $', FORMAT(MAX(ticket.Price),2)) END AS DisplayPrice " +
                    ", CASE WHEN MIN(ticket.Price) = MAX(ticket.Price) THEN CONCAT('$', FORMAT(MIN(ticket.Price),2)) ELSE CONCAT('$', FORMAT(MIN(ticket.Price),2),' - $', FORMAT(MAX(ticket.Price),2)) END AS Price " +
                    " FROM generalstore_event i" +
                    " LEFT JOIN generalstore_categories cat ON i.CategoryID = cat.CategoryID " +
                    " LEFT JOIN " +
                    " generalstore_event_ticket_tiers ticket ON i.EventID = ticket.EventID " +
                    " LEFT JOIN " +
                    " generalstore_order_details_events ode ON i.EventID = ode.EventID " +
                    filter +
                    "GROUP BY ItemID, ode.EventID " +
                    sort +
                    limit +
                    offset +
                    " ; "
                    );
            }

            /// <summary>
            /// Lists community education types by name, optionally only displayed ones, with Status
            /// text of Available or Hidden.
            /// </summary>
            public static DataTable LoadCommunityEducationTypes( bool ShowDisplayedOnly)
            {
                string store_community_education_types_tbl = "generalstore_community_education_types";

                string sql = "SELECT TypeID , TypeName , IsDisplayed , SortOrder , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM " + store_community_education_types_tbl + " ";

                if ( ShowDisplayedOnly )
                {
                    sql += "WHERE IsDisplayed = 1 ";
                }

                sql += "ORDER BY TypeName;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Combines the two flags into a single WHERE clause. Both true gives IsDisplayed = 1
            /// AND IsShownOnHomepage = 1. Only the homepage flag gives WHERE IsShownOnHomepage = 1,
            /// only the display flag gives WHERE IsDisplayed = 1, and neither adds no WHERE.
            /// </summary>
            public static DataTable LoadCategories(bool ShowDisplayedOnly, bool showShownOnHomepageOnly)
            {
                string sql = "SELECT CategoryID , CategoryName , CategoryDescription , IFNULL(CategoryImage, '') AS CategoryImage , CreationDate , IsDisplayed , IsShownOnHomepage ," +
                    "CASE WHEN IsDisplayed = 1 THEN 'Yes' ELSE 'No' END AS CategoryDisplayText ,CASE WHEN IsShownOnHomepage = 1 THEN 'Yes' ELSE 'No' END AS CategoryFeaturedOnHomepageText , SortOrder " +
                    ", (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM generalstore_categories ";

                if (ShowDisplayedOnly)
                {
                    sql += " WHERE IsDisplayed = 1 ";
                }

                // The combined case must be tested before the plain homepage case; otherwise a
                // second WHERE would follow the first.
                if (ShowDisplayedOnly && showShownOnHomepageOnly)
                {
                    sql += " AND IsShownOnHomepage = 1 ";
                }
                else if (showShownOnHomepageOnly)
                {
                    sql += " WHERE IsShownOnHomepage = 1 ";
                }

                // Rows are ordered by SortOrder, and at equal SortOrder displayed categories come
                // first.
                sql += "ORDER BY SortOrder, IsDisplayed DESC;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Returns the same columns as LoadCategories but only for the Apparel and Accessories
            /// categories. That restriction always opens the WHERE clause, so each optional flag
            /// appends its condition with AND independently.
            /// </summary>
            public static DataTable LoadCategoriesPhaseOne(bool ShowDisplayedOnly, bool showShownOnHomepageOnly)
            {
                string sql = "SELECT CategoryID , CategoryName , CategoryDescription , IFNULL(CategoryImage,'') AS CategoryImage , CreationDate , " +
                    "IsDisplayed , IsShownOnHomepage , " +
                    "CASE WHEN IsDisplayed = 1 THEN 'Yes' ELSE 'No' END AS CategoryDisplayText , " +
                    "CASE WHEN IsShownOnHomepage = 1 THEN 'Yes' ELSE 'No' END AS CategoryFeaturedOnHomepageText , " +
                    "SortOrder, (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM generalstore_categories " +
                    "WHERE CategoryID IN (" + Convert.ToInt32(Detail.GeneralStoreCategories.Apparel).ToString() + 
					", " + Convert.ToInt32(Detail.GeneralStoreCategories.Accessories).ToString() + ") ";

                if (ShowDisplayedOnly)
                {
                    sql += "AND IsDisplayed = 1 ";
                }

                if (showShownOnHomepageOnly)
                {
                    sql += " AND IsShownOnHomepage = 1 ";
                }

                sql += "ORDER BY SortOrder, IsDisplayed DESC;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }


            public static string GetCategoryID(DataTable dt_categories, string categoryName)
            {
                // Finds a category's ID by exact name in an already-loaded table using a
                // DataTable.Select filter expression. Single quotes in the name are doubled so a
                // name like Kids' Gear stays one string literal. Select returns an array, so a
                // name with no match makes [0] throw IndexOutOfRangeException, and with duplicate
                // names the first match wins.
                return dt_categories.Select("CategoryName = '" + (categoryName ?? "").Replace("'", "''") + "'")[0]["CategoryID"].ToString();
            }

            /// <summary>
            /// Reads the settings record on the caller's connection, substituting a default primary
            /// color and 0 for NULL homepage flags. When the table is empty, it inserts a record
            /// with the store disabled and the current time, then calls itself to read that record
            /// back on the same connection.
            /// </summary>
            public static DataTable LoadGeneralStoreSettings( MySqlConnection myConnection )
            {
                string tbl_settings = "generalstore_settings";

                DataTable dt_settings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsEnabled , Logo , MessageDisplayed , IFNULL(PrimaryColor,'#FF7417') AS PrimaryColor , BannerText , " +
                    "Facebook_URL , X_URL , Instagram_URL , YouTube_URL , " +
                    "SchoolName , SchoolAddress , SchoolAddress2 , SchoolCity , SchoolState , SchoolZip , SchoolPhone , School_URL , IsUsePickupLocation , PickupAddress , PickupAddress2 , " +
                        "PickupCity , PickupState , PickupZip , PickupPhone , PickupBuilding , PickupRoom , PickupHours , " +
                    "EmailGeneral , EmailProducts , EmailCommunityEd , EmailEvents , EmailFundraisers , ReturnsAndExchanges , OrderPickup , " +
                    "MissionStatement , HomePageImage , HomePageTitle , HomePageButtonText , HomePageShopNowURL , HomePageShopNowAlignment , HomePageFeaturedTitle , " +
                    "HomePageFeaturedBody , HomePageFeaturedButtonText , HomePageFeaturedShopNowURL , HomePageFeaturedItemsURL , " +
                    "IFNULL(HomePageShowCollections, 0) AS HomePageShowCollections , IFNULL(HomePageShowApparel, 0) AS HomePageShowApparel , IFNULL(HomePageShowAccessories, 0) AS HomePageShowAccessories , " +
                    "IFNULL(HomePageShowCommunityEd, 0) AS HomePageShowCommunityEd , IFNULL(HomePageShowFundraisers, 0) AS HomePageShowFundraisers , " +
                    "IFNULL(HomePageShowEvents, 0) AS HomePageShowEvents , UpdateUserName , UpdateDate " +
                    "FROM " + tbl_settings + ";", myConnection );

                if ( dt_settings.Rows.Count == 0 )
                {
                    // No settings - But we need them, so add a record for our store.
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tbl_settings + " SET IsEnabled=0,UpdateDate=NOW();", myConnection );
                    dt_settings = LoadGeneralStoreSettings( myConnection );
                }

                return dt_settings;
            }


            public static bool IsStoreOpen()
            {
                // No reason to get any data other than if the store is open or not.
                DataTable dt_store_settings = DataAccess.RunSqlQuerywithDataTable("SELECT IsEnabled FROM generalstore_settings LIMIT 1;");
                // The store counts as open only when a settings row exists, its IsEnabled is true
                // and ZENRETIXPayments.GetIsEnabled(3) returns true. Because && short-circuits,
                // the row is never indexed when the table is empty, and the payment check runs
                // only after the first two pass.
                return dt_store_settings.Rows.Count > 0 && Convert.ToBoolean(dt_store_settings.Rows[0]["IsEnabled"]) && OnlinePayments.ZENRETIXPayments.GetIsEnabled(3);
            }


            /// <summary>
            /// Builds pickup details from row 0 of a settings table such as the one
            /// LoadGeneralStoreSettings returns, so the table needs at least one row. Building,
            /// Room and Hours always come from the Pickup columns. The address lines, the 'City,
            /// State Zip' line and the formatted phone come from the School columns when
            /// IsUsePickupLocation is false, and from the Pickup columns when it is true.
            /// </summary>
            public static PickupLocationData GetPickupLocationData( DataTable dt_settings )
            {
                PickupLocationData pickupLocationData = new PickupLocationData();
                pickupLocationData.Building = dt_settings.Rows[0]["PickupBuilding"].ToString().Trim();
                pickupLocationData.Room = dt_settings.Rows[0]["PickupRoom"].ToString().Trim();
                pickupLocationData.Hours = dt_settings.Rows[0]["PickupHours"].ToString().Trim();

                if (Convert.ToBoolean(dt_settings.Rows[0]["IsUsePickupLocation"]) == false)
                {
                    pickupLocationData.AddressLine1 = dt_settings.Rows[0]["SchoolAddress"].ToString();
                    pickupLocationData.AddressLine2 = dt_settings.Rows[0]["SchoolAddress2"].ToString().Trim();
                    pickupLocationData.CSZ = dt_settings.Rows[0]["SchoolCity"].ToString() + ", " + dt_settings.Rows[0]["SchoolState"].ToString() + " " + dt_settings.Rows[0]["SchoolZip"].ToString();
                    string formattedPhone = EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt_settings.Rows[0]["SchoolPhone"].ToString());
                    pickupLocationData.Phone = formattedPhone;
                }
                else
                {
                    pickupLocationData.AddressLine1 = dt_settings.Rows[0]["PickupAddress"].ToString();
                    pickupLocationData.AddressLine2 = dt_settings.Rows[0]["PickupAddress2"].ToString().Trim();
                    pickupLocationData.CSZ = dt_settings.Rows[0]["PickupCity"].ToString() + ", " + dt_settings.Rows[0]["PickupState"].ToString() + " " + dt_settings.Rows[0]["PickupZip"].ToString();
                    string formattedPhone = EvroVex.Material_UI_Helpers.FormatPhoneNumber(dt_settings.Rows[0]["PickupPhone"].ToString());
                    pickupLocationData.Phone = formattedPhone;
                }
                return pickupLocationData;
            }

            public static DataTable LoadFrequentlyAskedQuestions()
            {
                string tbl_gsfaq = "generalstore_faqs";

                // Returns every FAQ ordered by SortOrder, with no display filter.
                string sql = "SELECT QuestionID, Question , Answer , IsRequired , SortOrder FROM " + tbl_gsfaq + " ORDER BY SortOrder ; ";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Loads inventory items with price statistics across their pricing rows. The inner
            /// joins keep only items with at least one pricing row whose color and category exist.
            /// daysAsNewArrival is compared with the item's age in days: with 30, an item created
            /// 10 days ago gets IsNewArrival 1 and one created 31 days ago gets 0. filter, sort,
            /// limit and offset are spliced in verbatim, with filter placed before GROUP BY.
            /// </summary>
            public static DataTable LoadProducts(int daysAsNewArrival, string filter, string sort, string limit, string offset, bool includeSoldOutItems, bool justBestSellers = false )
            {
                // A sale price of 0 or less counts as no sale: MinSalePrice skips it, and the sort
                // prices use the regular price instead. For example, variants at 20 and 25 with a
                // sale price of 15 on the second give MinPrice 20, MaxPrice 25, MinSalePrice 15,
                // MinSortPrice 15 and MaxSortPrice 25. IsSoldOut is 1 when the summed Quantity is
                // 0, negative or NULL. Price, DisplayPrice, Tag, Date, IsBestSeller and
                // IsAlmostGone are constant blanks or zeros here, so the table already has those
                // columns.
                string sql = "SELECT DISTINCT i.CategoryID, i.ItemID, CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreItemImage?id=', i.ItemID, '&width="+ ProductImageSizes.Full.Width.ToString() + "&height=" + ProductImageSizes.Full.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString() +  "') AS PhotoData," +
                "i.ItemName, MIN(p.Price) AS MinPrice, MAX(p.Price) AS MaxPrice, '' AS Price, " +
                "MIN(CASE WHEN p.SalePrice > 0 THEN p.SalePrice ELSE NULL END) AS MinSalePrice, MAX(p.SalePrice) AS MaxSalePrice, LEAST(MIN(p.Price), MIN(CASE WHEN p.SalePrice > 0 THEN p.SalePrice ELSE p.Price END)) AS MinSortPrice, GREATEST(MAX(p.Price), MAX(CASE WHEN p.SalePrice > 0 THEN p.SalePrice ELSE p.Price END)) AS MaxSortPrice, '' AS DisplayPrice, '' AS Tag, CASE WHEN SUM(Quantity) > 0 THEN 0 ELSE 1 END AS IsSoldOut, CASE WHEN MAX(p.SalePrice) > 0.00 THEN 1 ELSE 0 END AS IsSale, 0 AS IsBestSeller, 0 AS IsAlmostGone, '' AS Date, CASE WHEN DATEDIFF(CURDATE(), i.CreationDate) <= " + daysAsNewArrival.ToString() + " THEN 1 ELSE 0 END AS IsNewArrival " +
                "FROM generalstore_inventory_items i " +
                "JOIN generalstore_item_pricing p ON i.ItemID = p.ItemID " +                                
                " JOIN  generalstore_categories cat ON i.CategoryID = cat.CategoryID " +
                 " JOIN generalstore_colors color ON color.ColorID = p.ColorID ";
                if (justBestSellers)
                {
                    // Best-seller mode inner-joins the five items with the highest total Quantity
                    // among order details flagged IsItem = 1.
                    sql += "JOIN (SELECT ItemID FROM generalstore_order_details WHERE IsItem = 1 GROUP BY ItemID ORDER BY SUM(Quantity) DESC " +
					"LIMIT " + (5).ToString() + " ) bs ON bs.ItemID = i.ItemID ";
                }
                // TotalSold comes from a pre-aggregated subquery, so the pricing and color join
                // rows do not multiply it. It is not selected, so only the caller's filter or sort
                // text can use it.
                sql += " LEFT JOIN (SELECT ItemID, SUM(Quantity) AS TotalSold FROM generalstore_order_details WHERE IsItem = 1 GROUP BY ItemID " +
                ") bs2 ON bs2.ItemID = i.ItemID " +
                 filter +
                " GROUP BY i.ItemID, i.ItemName ";

                // HAVING runs after grouping, so sold-out status is judged on Quantity summed
                // across all of the item's pricing rows. It has to sit between GROUP BY and the
                // caller's sort clause.
                if (!includeSoldOutItems)
                {
                    sql += "HAVING IsSoldOut = 0 ";
                }

                sql += sort +
                limit +
                offset +
                ";";

                DataTable dt_products = DataAccess.RunSqlQuerywithDataTable(sql);

                // The table is passed by ref to FleshOutProductDataTableDetails, and the method
                // returns whatever that call leaves in dt_products.
                FleshOutProductDataTableDetails( ref dt_products );

                return dt_products;
            }
        }
    }
}
