/*
 * Supports special-education records in four ways. It checks event dates against a July-to-June
 * year window and decides whether a student's history covers a date. It loads lookup tables for
 * dropdowns as Value/Text rows, filtered by year, state and integration flags. It also moves
 * stored begin or end dates when a calendar day is renumbered. Several methods take the fall year
 * from the session key schoolSpecsYear and open their own connection, while those that accept a
 * year or connection use the caller's.
 */
using System;
using System.Data;
using System.Web.SessionState;

using MySql.Data.MySqlClient;

using System.Web;
using System.Globalization;


using SolviVex;




namespace QualaRix
{
    public class SpecialEducation
    {
        public SpecialEducation() { }

        /// <summary>
        /// yearXXYY needs at least four characters, two per year, or Substring throws.
        /// DateTime.Parse uses the current culture, which must read these literals as month first.
        /// </summary>
        public static bool IsValidIDEAEventDate(string in_date_str, string yearXXYY)
        {
            bool is_valid = false;

            DateTime seldFYearStart = DateTime.Parse("07/01/20" + yearXXYY.Substring(0, 2)); //13/14 -> 07/01/2013
            DateTime seldFYearEnd = DateTime.Parse("06/30/20" + yearXXYY.Substring(2, 2));   //13/14 -> 06/30/2014

            // A null or empty date is never valid. A non-empty string that cannot be parsed throws
            // FormatException rather than returning false.
            if (!string.IsNullOrEmpty(in_date_str))
            {
                DateTime inDate = DateTime.Parse(in_date_str);
                // Both bounds are inclusive and seldFYearEnd is midnight, so an input on the last
                // day that carries a later time of day compares after the end and is rejected.
                if (DateTime.Compare(inDate, seldFYearStart) >= 0
                    && DateTime.Compare(inDate, seldFYearEnd) <= 0)
                {
                    is_valid = true;
                }
            }
            return is_valid;
        }

        public static bool StudentIsSpecialEdOnDate(string stu_ref_num, string the_date)
        {
            string msg_stu_table = "SpecialEdHistory";
            short school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            bool myResult = false;
            // the_date is parsed before the reference-number check, so an unparseable date throws
            // even when stu_ref_num is empty.
            DateTime theDate = Convert.ToDateTime(the_date);

            if (!string.IsNullOrEmpty(stu_ref_num))
            {
                // DATE_FORMAT returns year-first strings for DateTime.Parse. A NULL date comes
                // back as DBNull, whose ToString is an empty string, which the checks below treat
                // as missing.
                DataTable specEdTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID" +
                                                                           " , DATE_FORMAT(SpecialEdBeginDate, '%Y/%m/%d') AS SpecialEdBeginDate" +
                                                                           " , DATE_FORMAT(SpecialEdEndDate, '%Y/%m/%d') AS SpecialEdEndDate" +
                                                                           " , StuRefNum " +
                                                                           " FROM " + msg_stu_table + " WHERE YearAsOfFall = " + school_year_as_of_fall.ToString() +
                                                                           " AND (RecordType = '' OR RecordType = 'SSEPA') " + //ZENRETIX-5926 check against valid record type as well
                                                                           " AND StuRefNum = " + NumericSqlValue(stu_ref_num) + " ORDER BY AutoSequenceID;", myConnection);

                // Every row is checked and none stops the loop, so the result is true when any one
                // row covers the date.
                for (int x = 0; x < specEdTable.Rows.Count; x++)
                {
                    DateTime BeginDate = new DateTime();
                    string my_SpecialEdBeginDate = specEdTable.Rows[x]["SpecialEdBeginDate"].ToString();
                    // An empty begin date leaves BeginDate at DateTime.MinValue, so every date
                    // passes the lower bound.
                    if (my_SpecialEdBeginDate != "")
                    {
                        BeginDate = DateTime.Parse(my_SpecialEdBeginDate);
                    }

                    DateTime EndDate = new DateTime();
                    string my_SpecialEdEndDate = specEdTable.Rows[x]["SpecialEdEndDate"].ToString();
                    if (my_SpecialEdEndDate != "")
                    {
                        EndDate = DateTime.Parse(my_SpecialEdEndDate);
                    }

                    if (DateTime.Compare(theDate, BeginDate) >= 0)
                    {
                        // An empty end date makes the record open-ended; otherwise both bounds are
                        // inclusive. A row with no end date gives true for any date on or after
                        // its start.
                        if (DateTime.Compare(theDate, EndDate) <= 0 || (my_SpecialEdEndDate == "") )
                        {
                            myResult = true;
                        }
                    }
                }
            }

            return myResult;
        }


        /// <summary>
        /// The year string goes through NumericSqlValue, so a non-numeric value yields YearAsOfFall
        /// = NULL and an empty table. Rows with a blank or NULL code are left out, and no order is
        /// requested.
        /// </summary>
        public static DataTable LoadSpecialEdDisabilities(string school_year_as_of_fall, MySqlConnection mySqlConnection)
        {
            string msg_disTableName = "Disabilities";

            DataTable myDisabilitiesTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT AutoSequenceID " +
                                                                                                                " , ParentAutoSequenceID " +
                                                                                                                " , DisabilityCode " +
                                                                                                                " , StuRefNum " +
                                                                                                                " , OrderOfDisability " +
                                                                                                                " FROM " + msg_disTableName +
                                                                                                                " WHERE YearAsOfFall = " + NumericSqlValue(school_year_as_of_fall) +
                                                                                                                " AND DisabilityCode != ''" +
                                                                                                                " AND DisabilityCode IS NOT NULL;", mySqlConnection);

            return myDisabilitiesTable;
        }


        public static DataTable LoadSpecialEdHistoryRecordTypes(string state)
        {
            DataTable theData = new DataTable();

            string myClause = "";

            short school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Builds the two-digit year pair used in year table names: 2025 gives "2526", and 2099
            // gives "9900" because both parts wrap modulo 100.
            string msg_summerYY__school_year__As_of_FallYY = string.Format("{0:00}{1:00}", (school_year_as_of_fall % 100), ((school_year_as_of_fall + 1) % 100));

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string msg_integrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", msg_summerYY__school_year__As_of_FallYY);
            DataTable integration_data = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsSpecialEdEnabled, IsIDEAEventsEnabled FROM " + msg_integrationsTablename + " WHERE VendorID=5;", myConnection);

            // Both flags stay false when the integrations table has no row for VendorID 5.
            bool special_ed_enabled = false;
            bool is_idea_event_enabled = false;
            if (integration_data.Rows.Count > 0)
            {
                special_ed_enabled = Convert.ToBoolean(integration_data.Rows[0]["IsSpecialEdEnabled"]);
                is_idea_event_enabled = Convert.ToBoolean(integration_data.Rows[0]["IsIDEAEventsEnabled"]);
            }

            // Only WI and NE load anything; any other state returns the empty, column-less
            // DataTable created at the start.
            if (state == "WI")
            {
                // With special education off, WI offers only the SEORA code; otherwise every WI or
                // stateless code valid for the year is listed.
                if (!special_ed_enabled) myClause = " AND Code = 'SEORA' ";

                string untranslated_tablename = "static_SpecialEdHistoryRecordTypes";
                // A NULL start or end year leaves that side open, and rows with no state apply to
                // every state. state is spliced into the SQL as is, and at this point it can only
                // be "WI".
                theData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code AS Value" +
                                                                      ", Description AS Text " +
                                                                      " FROM " + untranslated_tablename +
                                                                      " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") " + myClause + " AND (State = \'" + state + "\' || State IS NULL);");
            }
            else if (state == "NE")
            {
                // NE picks codes by year and flags. From 2026 with both flags on, it offers SSEPA,
                // IDEAEvent and the blank code. From 2026 with only IDEA events on, it offers just
                // IDEAEvent. In every other case, including any year before 2026, it offers just
                // SSEPA.
                if (school_year_as_of_fall >= 2026 && special_ed_enabled && is_idea_event_enabled)
                {
                    myClause = " AND Code IN ('SSEPA','IDEAEvent','') ";
                }
                else if (school_year_as_of_fall >= 2026 && is_idea_event_enabled)
                {
                    myClause = " AND Code='IDEAEvent'";
                }
                else
                {
                    myClause = " AND Code='SSEPA'";
                }
                
                
                string untranslated_tablename = "static_SpecialEdHistoryRecordTypes";
                theData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code AS Value" +
                                                                      ", Description AS Text " +
                                                                      " FROM " + untranslated_tablename +
                                                                      " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ") " + myClause + " AND (State = \'" + state + "\' || State IS NULL);");
            }

            return theData;
        }


        public static DataTable LoadSpecialEdEvaluationDelayReason()
        {
            string untranslated_tablename = "static_SpecialEdEvaluationDelayReasonDescriptors_RalvoBex_WI";
            // Delay reasons are filtered by the session's fall year with the same open-ended start
            // and end rules.
            short school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            DataTable theData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Code AS Value" +
                                                                  ", Description AS Text " +
                                                                  " FROM " + untranslated_tablename +
                                                                  " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall.ToString() + ") AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall.ToString() + ");");
            return theData;
        }


        public static DataTable LoadSpecialEdRccCommunityProviders()
        {
            string untranslated_tablename = "static_RalvoBex_CommunityProviders_WI";
            // Providers are keyed by spring year, the fall year plus one, so 2025 selects rows
            // with YearAsOfSpring 2026. The outer Convert.ToInt16 narrows the int sum back to
            // short.
            short school_year_as_of_fall = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+1);
            DataTable theData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ProviderID AS Value" +
                                                                            ", NameOfInstitution AS Text " +
                                                                            " FROM " + untranslated_tablename +
                                                                            " WHERE YearAsOfSpring = " + school_year_as_of_fall.ToString() + ";");

            // A "Not Specified" entry with value 0 is appended after the database rows, so it
            // appears last and exists only in the returned table.
            DataRow newRow = theData.NewRow();
            newRow["Value"] = "0";
            newRow["Text"] = "Not Specified";
            theData.Rows.Add(newRow);
            return theData;
        }

        /// <summary>
        /// Translates both day numbers to dates through dt_days_all, which must have DayNumber and
        /// DayDate_Dashes columns, and does nothing if either number is not found. The update is
        /// not limited to one student: every history row in the given fall year whose begin date
        /// equals the old day's date moves to the new day's date. For example, all records that
        /// began on day 10 move to the date of day 12, and each gets the user name and the current
        /// time.
        /// </summary>
        public static void UpdateStartDate(int start_daynumber_original, int start_daynumber, DataTable dt_days_all, string login_user, MySqlConnection myConnection, short school_year_as_of_fall)
        {
            string msg_stu_table = "SpecialEdHistory";
            string day_start_original = "";
            string day_start = "";


            string filter = "DayNumber = " + start_daynumber_original.ToString();
            DataRow[] foundRows = dt_days_all.Select(filter);
            if (foundRows.Length > 0)
            {
                day_start_original = foundRows[0]["DayDate_Dashes"].ToString();

                string filter1 = "DayNumber = " + start_daynumber.ToString();
                DataRow[] foundRows1 = dt_days_all.Select(filter1);
                if (foundRows1.Length > 0)
                {
                    day_start = foundRows1[0]["DayDate_Dashes"].ToString();

                    // Each string is escaped with MySqlHelper.EscapeString, and a null login_user
                    // is stored as an empty string.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + msg_stu_table + " SET SpecialEdBeginDate = '" + MySqlHelper.EscapeString(day_start) + "', UpdateUsername = '" + MySqlHelper.EscapeString(login_user ?? "") + "' , UpdateDate = Now()  WHERE YearAsOfFall = " + school_year_as_of_fall.ToString() + " AND SpecialEdBeginDate = '" + MySqlHelper.EscapeString(day_start_original) + "';", myConnection);
                }
            }
        }

        /// <summary>
        /// Same translation and bulk update as UpdateStartDate, applied to SpecialEdEndDate
        /// instead.
        /// </summary>
        public static void UpdateEndDate(int end_daynumber_original, int end_daynumber, DataTable dt_days_all, string login_user, MySqlConnection myConnection, short school_year_as_of_fall)
        {
            string msg_stu_table = "SpecialEdHistory";
            string day_end_original = "";
            string day_end = "";


            string filter = "DayNumber = " + end_daynumber_original.ToString();
            DataRow[] foundRows = dt_days_all.Select(filter);
            if (foundRows.Length > 0)
            {
                day_end_original = foundRows[0]["DayDate_Dashes"].ToString();

                string filter1 = "DayNumber = " + end_daynumber.ToString();
                DataRow[] foundRows1 = dt_days_all.Select(filter1);
                if (foundRows1.Length > 0)
                {
                    day_end = foundRows1[0]["DayDate_Dashes"].ToString();

                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + msg_stu_table + " SET SpecialEdEndDate = '" + MySqlHelper.EscapeString(day_end) + "', UpdateUsername = '" + MySqlHelper.EscapeString(login_user ?? "") + "' , UpdateDate = Now()  WHERE YearAsOfFall = " + school_year_as_of_fall.ToString() + " AND SpecialEdEndDate = '" + MySqlHelper.EscapeString(day_end_original) + "';", myConnection);
                }
            }
        }

        /// <summary>
        /// Same integer-or-NULL conversion as the other helpers of this name: "15" gives "15", and
        /// "abc" gives "NULL".
        /// </summary>
        private static string NumericSqlValue(string value)
        {
            long parsed;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
            {
                return parsed.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }
    }
}
