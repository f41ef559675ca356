/*
 * Runs a background loop that works only inside a nightly time window, judged in the school's time
 * zone, and on each pass queues and sends attendance days for every school year that has data and
 * is enabled. On its first unpaused pass the worker checks that the district's license state is
 * "NE" and ends if it is not. After that, for each year from 2009 through 2026 it inserts pending
 * ('A') rows in RalvoBex_Events for weekdays not yet queued and sets sent ('P') days back to 'A'
 * when their attendance changed afterward. It then picks one pending day, sends it, and marks that
 * row 'P' or 'E'. RalvoBex_Events is the shared state: CheckForMissingTriggers and
 * CheckForModifiedAttendance write 'A' rows, NeedToReportAttendanceForADay reads them, and
 * MarkAttendanceDayAsReported closes them. Progress and a status text go back to the host through
 * the ref parameters, and each pass ends with a sleep whose length depends on what the pass found.
 */
using System;
using System.Data;
using System.Timers;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Worker body for the attendance job. arguments[0] must be a MySqlConnection, and progress
        /// and result are rewritten throughout so the host can show status. The method returns only
        /// when the state check fails; otherwise it loops forever and sleeps at the end of every
        /// pass.
        /// </summary>
        private static void worker_RunRalvoBex_NE_Attendance(ref int progress, ref object result, params object[] arguments)
        {
            // Set once the state check passes, so the license lookup runs only on the first pass
            // that is not paused for a database update.
            bool hasBeenChecked = false;
            MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];

            // Each pass sets next_check and ends in Thread.Sleep(next_check), so every branch
            // below must assign it.
            while (true)
            {
                result = "Running";
                bool foundAttendanceToProcess = false;
                progress = 1;
                result = "Entered Infinite Loop";
                // A default TimeSpan is zero; each branch below replaces it before the sleep.
                TimeSpan next_check = new TimeSpan();

                // Add a pause if the website is restarting. (Database may be updating data like NotificationRawData, & any process will bust up the mySQL connextion)
                if (!Global_Updating.DbUpdateRequired)
                {
                    if (!hasBeenChecked)
                    {
                        // DistrictIsNebraska returns false both for a state other than "NE" and
                        // when the current year's tables are missing. Either case ends the worker
                        // for good.
                        if (!DistrictIsNebraska(myConnection))
                        {
                            result = "Not a Nebraska DB - Ending Worker";
                            progress = 100;
                            return;
                        }
                        else
                        {
                            hasBeenChecked = true;
                        }
                    }

                    // Time to send Attendance Records?
                    // First get the Timeframe, which is the earliest and latest time when we will be sending data.
                    string ralvobex_ne_attendance_start_time = "19:00:00";
                    // The run window is 19:00 to 23:00. school_time must be at or after the start
                    // and before the end.
                    string ralvobex_ne_attendance_end_time = "23:00:00";
                    // Support easier testing.
                    if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "0") //value 1 for release, 0 for demo/testing server.
                    {
                        ralvobex_ne_attendance_start_time = "00:00:01";
                        ralvobex_ne_attendance_end_time = "23:59:59";
                    }

                    // Builds today's date as year-month-day text, appends the window time and
                    // parses the result, giving today's start and end instants by the server's
                    // date.
                    DateTime timeframe_start = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString() + "-" + DateTime.Now.Date.Day.ToString() + " " + ralvobex_ne_attendance_start_time);
                    DateTime timeframe_end = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString() + "-" + DateTime.Now.Date.Day.ToString() + " " + ralvobex_ne_attendance_end_time);


                    //Get local time for the school.
                    string yearXXYY = "";
                    short yearLong = 0;
                    // Fills the current year code, such as "1819", and the numeric year. They are
                    // used here only to find the admin table that holds the school's time zone.
                    GalmeNia.Common_thread_safe.GetCurrentYearVars(out yearXXYY, out yearLong, myConnection);
                    string yearString = yearXXYY;
                    int int_building_number = 0;
                    // Building number 0 is passed to get the year's SysInfo_AdminInfo table name.
                    string tablename_SysInfo_AdminInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearString, int_building_number);
                    DateTime school_time;
                    if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(yearLong, myConnection))    //No need to do this though if the year table(s) do not exist. Will cause an error which will cause this function to abort as implemented when no years exist.
                    {
                        // Reads TimeZoneText from the first row and converts the server's current
                        // time into that zone, so the window is judged by school-local clock time.
                        string school_timezone = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + tablename_SysInfo_AdminInfo + ";", myConnection).Rows[0]["TimeZoneText"].ToString();
                        // Convert the current machine time to the desired timezone
                        school_time = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(school_timezone));
                    }
                    else
                    {
                        // Without the year tables, the server's local time is compared against the
                        // window.
                        school_time = DateTime.Now;
                    }

                    // The interval is half-open: a school_time of exactly 23:00:00 falls outside
                    // the window and takes the sleep branch.
                    if (school_time >= timeframe_start && school_time < timeframe_end)  //Time to Run for School
                    {
                        //Check each year that the client has 
                        try
                        {
                            string yearXXYY_begin;
                            // Years 2009 through 2026 inclusive give 18 iterations. With
                            // progressincrement 100/17 = 5, progress rises from 1 to 91 over a
                            // full scan.
                            int minYear = 2009;
                            int maxYear = 2026;
                            int progressincrement = 100 / (maxYear - minYear); //need the int division to trunckate extra itterations.
                            for (short curYear = (short)minYear; curYear <= maxYear; curYear++) //Each Year in the district
                            {
                                if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(curYear, "", myConnection))   //If that year(s) tables are there to use for the school year functionality.
                                {
                                    // Example: curYear 2018 gives 18 and 19, each formatted as two
                                    // digits, so the result is "1819". 2009 gives "0910".
                                    yearXXYY_begin = string.Format("{0:00}{1:00}", (curYear % 100), ((curYear + 1) % 100));

                                    // Both checks must pass: the license enables RalvoBex for that
                                    // year, and at least one building has a RalvoBex attendance
                                    // setting at 1.
                                    if (Lic_Specs_thread_safe.IsRalvoBexEnabledClient(myConnection, yearXXYY_begin) && YearIsEnabledForRalvoBexAttendance(myConnection, yearXXYY_begin))
                                    {
                                        // Send Records

                                        //Check for attendance days that need added (Update StudentSectionAttendance & Update StudentSchoolAttendance)
                                        if (CheckForMissingTriggers("StudentSectionAttendance", yearXXYY_begin, myConnection))
                                        {
                                            // Queuing inserts 'A' events for school weekdays that
                                            // have none yet, for section and school attendance
                                            // separately. Any insert counts as work found.
                                            foundAttendanceToProcess = true;
                                        }

                                        if (CheckForMissingTriggers("StudentSchoolAttendance", yearXXYY_begin, myConnection))
                                        {
                                            foundAttendanceToProcess = true;
                                        }

                                        //Check for attendance days that were modified recently after we sent them. (Modified Attendance)
                                        if (CheckForModifiedAttendance("StudentSectionAttendance", yearXXYY_begin, myConnection))
                                        {
                                            // Modified-day checks set 'P' events back to 'A' when
                                            // the attendance data changed after the day was sent,
                                            // so the day is picked up and sent again.
                                            foundAttendanceToProcess = true;
                                        }

                                        if (CheckForModifiedAttendance("StudentSchoolAttendance", yearXXYY_begin, myConnection))
                                        {
                                            foundAttendanceToProcess = true;
                                        }


                                        //Ok. Now Send off the next day's attendance that contains data. If we need to do this for both Section and School, we will get to it later. Get the earliest date and go from there.
                                        int dayNum;
                                        string attendance_date = "";
                                        string resourceType;
                                        int progress2;
                                        bool reportingothersvirfilecreationData;
                                        string returnedMsg;

                                        // Receives haveRow from the lookup below. It is true
                                        // whenever a pending row was found, even when that day is
                                        // not in dt_days.
                                        reportingothersvirfilecreationData = false;

                                        // Two new error tables are passed by ref to the send call,
                                        // which fills them. The same tables go to the email call
                                        // when the send fails.
                                        System.Data.DataTable dt_errorlog = IxteZa.Reporting.createRalvoBexErrorLogDT();  //This is the error log we will use for Nebraska Attendance.
                                        System.Data.DataTable dt_errorlog_MN = IxteZa.Reporting.createRalvoBexErrorLogDT();
                                        // The year's loaded days, which the lookup uses to decide
                                        // whether the picked pending day is in the calendar.
                                        System.Data.DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY_begin, myConnection);
                                        // Descriptor cache loaded once per year and shared by ref
                                        // with whichever send call runs.
                                        System.Data.DataTable allDescriptors = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY_begin, myConnection);
                                        // Get next day that needs sent
                                        if (NeedToReportAttendanceForADay(yearXXYY_begin, myConnection, out dayNum, out attendance_date, out resourceType, out int_building_number, out reportingothersvirfilecreationData, ref dt_days))
                                        {
                                            // Send it.
                                            string int_building_numberString = int_building_number.ToString();
                                            // At most one day is sent per enabled year per pass.
                                            // The picked row is the latest pending school
                                            // attendance day or, if there is none, the latest
                                            // pending section day.
                                            bool returnValue = false;

                                            // Case-insensitive match on the ResourceType read from
                                            // the event row. A value that matches neither name
                                            // sends nothing, but the pass still counts as work
                                            // found.
                                            if (resourceType.Equals("StudentSchoolAttendance", StringComparison.OrdinalIgnoreCase))
                                            {
                                                // The send call sets returnValue. True closes the
                                                // event as 'P' and false closes it as 'E', storing
                                                // the returned message as its comment either way.
                                                returnedMsg = SendSchoolAttendanceForADay_Alt(
                                                    yearXXYY_begin, int_building_number, int_building_numberString, ref allDescriptors, myConnection, dayNum, attendance_date,
                                                    ref dt_errorlog, ref dt_errorlog_MN, out returnValue);

                                                if (returnValue == true)
                                                {
                                                    MarkAttendanceDayAsReported(yearXXYY_begin, int_building_number, myConnection, "StudentSchoolAttendance", dayNum, "P", returnedMsg);
                                                }
                                                else
                                                {
                                                    // An 'E' row is not picked up again.
                                                    // NeedToReportAttendanceForADay reads only 'A' rows,
                                                    // CheckForModifiedAttendance reopens only 'P' rows,
                                                    // and CheckForMissingTriggers skips dates that
                                                    // already have an event in any status.
                                                    MarkAttendanceDayAsReported(yearXXYY_begin, int_building_number, myConnection, "StudentSchoolAttendance", dayNum, "E", returnedMsg);

                                                    //Call the function to email the errors to the client so they know we were trying to send them attendance and had an error.
                                                    EmailErrorsToClient_Attendance(myConnection, yearXXYY_begin, attendance_date, 
                                                        ref dt_errorlog_MN, ref dt_errorlog, resourceType);
                                                }
                                            }
                                            else if (resourceType.Equals("StudentSectionAttendance", StringComparison.OrdinalIgnoreCase))
                                            {
                                                string progressmsg = "";
                                                // progress2 and progressmsg are passed by ref for
                                                // the section send to update. Their values are not
                                                // read again here.
                                                progress2 = -1;
                                                returnedMsg = SendSectionAttendanceForADay_Alt(yearXXYY_begin, int_building_number, int_building_numberString, ref allDescriptors, myConnection, dayNum.ToString(), attendance_date, 
                                                    ref dt_errorlog, ref dt_errorlog_MN, out returnValue, ref progressmsg, ref progress2);

                                                int msgLimit = 65535; //Limit of a text column in MariaDB/MySQL.
                                                if (returnedMsg.Length > msgLimit)
                                                {   //The Dataset we got back is too big for a textfield and we need to limit it to 65535. We will add a "..." if we truncate it.
                                                    // Example: a 70,000-character message keeps its
                                                    // first 65,531 characters plus "...", 65,534 in all,
                                                    // which fits the column. Only the section branch
                                                    // truncates.
                                                    returnedMsg = returnedMsg.Substring(0, msgLimit - 4) + "...";
                                                }

                                                if (returnValue == true)
                                                {
                                                    MarkAttendanceDayAsReported(yearXXYY_begin, int_building_number, myConnection, "StudentSectionAttendance", dayNum, "P", returnedMsg);
                                                }
                                                else
                                                {
                                                    MarkAttendanceDayAsReported(yearXXYY_begin, int_building_number, myConnection, "StudentSectionAttendance", dayNum, "E", returnedMsg);

                                                    //Call the function to email the errors to the client so they know we were trying to send them attendance and had an error.
                                                    EmailErrorsToClient_Attendance(myConnection, yearXXYY_begin, attendance_date, 
                                                        ref dt_errorlog_MN, ref dt_errorlog, resourceType);
                                                }

                                            }
                                            
                                            // Sending a day counts as work, so the next pass
                                            // starts after 2 seconds and can take the next pending
                                            // day.
                                            foundAttendanceToProcess = true;
                                        }
                                        else if (dayNum != 0 & reportingothersvirfilecreationData)
                                        {   //Did not have calendar but was able to find reporting other school data in the school calendar.
                                            //This should rarely happen, but we need to mark the day as processed (Success) becuase it is lumped in with other calendar days. We just won't upload it at All.
                                            MarkAttendanceDayAsReported(yearXXYY_begin, int_building_number, myConnection, resourceType, dayNum, "P", "Day number was not in the school calendar: Date " + attendance_date);
                                        }


                                    }
                                }
                                // Progress advances for every year in the range, whether or not
                                // that year's tables exist.
                                progress = progress + progressincrement;
                            }


                        }
                        catch (Exception ex)
                        {
                            // An exception ends the year scan for this pass. It is appended to the
                            // database's exception log file, and the loop goes on to the sleep
                            // below with whatever work flag was set before the failure.
                            WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n", ex.Message, ex.Source, ex.TargetSite, ex.StackTrace), myConnection.Database);
                        }

                        // Waits 2,000 ms after a pass that found work, otherwise 300,000 ms (5
                        // minutes).
                        next_check = TimeSpan.FromMilliseconds(foundAttendanceToProcess ? (double)2000 : (double)300000);
                        result = "Sleeping until " + DateTime.Now.Add(next_check).ToString("f") + (foundAttendanceToProcess ? ". I Expect to find more work." : ". I Did not find any work recently.");
                    }
                    else
                    {
                        // Outside the window, progress is reset and the wait runs until the next
                        // window start.
                        progress = 0;
                        // Time until today's start, by clock time on the server. Example: now
                        // 10:00 with a start of 19:00 gives 9 hours.
                        next_check = (timeframe_start.TimeOfDay) - (DateTime.Now.TimeOfDay);

                        if (next_check.TotalMilliseconds < 0)
                        {
                            // When the start has already passed, for example at 23:30 the
                            // difference is -4:30, adding 24 hours gives 19:30 until tomorrow's
                            // start.
                            next_check = next_check.Add(TimeSpan.FromHours(24));
                            // Keeps the span within Int32.MaxValue milliseconds, the largest
                            // finite value Thread.Sleep(TimeSpan) accepts.
                            if (next_check.TotalMilliseconds > 2147483647)
                            {
                                next_check = TimeSpan.FromMilliseconds(2147483647);
                            }
                            if (next_check.TotalMilliseconds <= 0)
                            {
                                // A non-positive span is replaced with 150,000 ms (2.5 minutes).
                                next_check = TimeSpan.FromMilliseconds((double)150000);
                            }
                        }

                        result = "Sleeping until " + DateTime.Now.Add(next_check).ToString("f") +
                            ". Currently outside of Run Window: " + ralvobex_ne_attendance_start_time + " - " + ralvobex_ne_attendance_end_time + ")";
                    }

                }
                else
                {  // !Global_Updating.DbUpdateRequired
                    // While database updates are required, the pass does no work and checks again
                    // after 150,000 ms (2.5 minutes).
                    progress = 0;
                    next_check = TimeSpan.FromMilliseconds((double)150000);
                    result = "Sleeping until DB updates finish. Next check at" + DateTime.Now.Add(next_check).ToString("f");
                }

                //Sleeping until the next school day and when the upload time is. 
                System.Threading.Thread.Sleep(next_check);
            }
        }

        /// <summary>
        /// Returns true when any row in building_settings for the spring year has either RalvoBex
        /// attendance setting at 1. It does not report which building or which setting.
        /// </summary>
        private static bool YearIsEnabledForRalvoBexAttendance(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
        {
            string settingsTableName = "building_settings";

            // Example: "1819" takes characters 2 and 3, "19", which gives "2019", the spring year
            // of that school year.
            string yearWithCentury = "20" + yearXXYY.Substring(2,2); //Building_settings stores the year as '2018' not '1819'

            string sqlSY = "SELECT bs.DbBuildingNumber" +
                " FROM " + settingsTableName + " bs" +
                " WHERE bs.YearAsOfSpring = " + yearWithCentury +
                " AND bs.SettingName IN ('RalvoBex_Building_StudentSectionAttendance','RalvoBex_Building_StudentSchoolAttendance')" +
                " AND bs.Value = 1;";
            System.Data.DataTable dtSY = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlSY, myConnection);

            if (dtSY.Rows.Count > 0)
            {   //It is enabled for some kind of attendance. Send School attendance Zip _Or_ Section attendance Zip
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the license specs for the current year and compares the first entry's lic_State to
        /// "NE". If the current year's tables are missing, the result is false.
        /// </summary>
        private static bool DistrictIsNebraska(MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            string yearXXYY = "";
            short yearLong = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out yearXXYY, out yearLong, myConnection);

            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(yearLong, "", myConnection))
            {

                short numBuildings = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] specs_hold = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                specs_hold = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numBuildings, myConnection);
                // Only element 0 is checked; other buildings' states are not consulted.
                if (specs_hold[0].lic_State == "NE")
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Same steps as DistrictIsNebraska, but the first entry's lic_State is compared to "MN".
        /// </summary>
        private static bool DistrictIsRalsavio(MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            string yearXXYY = "";
            short yearLong = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out yearXXYY, out yearLong, myConnection);

            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(yearLong, "", myConnection))
            {

                short numBuildings = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] specs_hold = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                specs_hold = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out numBuildings, myConnection);
                if (specs_hold[0].lic_State == "MN")
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// For each building, inserts a pending ('A') UPDATE event into RalvoBex_Events for every
        /// weekday in the school-day range that has no 'Bkg Process' event of this resource type.
        /// Returns true if at least one row was inserted.
        /// </summary>
        private static bool CheckForMissingTriggers(string resourceType, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            bool returnValue = false;

            string tblRalvoBexEvents = "RalvoBex_Events";
            string tableNameDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string settingsTableName = "building_settings";
            // Building number 0 gives the year's admin table, whose first and last school day
            // numbers bound the dates considered.
            string tblSysInfoAdminInfoYYYYBb = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            // Example: "1819" becomes "2019", matching the YearAsOfSpring values the query
            // compares against.
            string yearWithCentury = "20" + yearXXYY.Substring(2, 2); //Building_settings stores the year as '2018' not '1819'

            // Buildings come from the license data; each one is queried and filled separately.
            DataTable dt_Bldgs = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);

            for (short Bb = 0; Bb < dt_Bldgs.Rows.Count; Bb++)
            {
                int int_building_number = Convert.ToInt32(dt_Bldgs.Rows[Bb]["BuildingNumber"]);
                // The LEFT JOIN with "AutoSequenceID IS NULL" keeps only dates that have no
                // matching event in any status. The join to building_settings drops the building
                // unless its setting for this type is 1. The admin table join limits days to
                // FirstSchoolDayNumber through LastSchoolDayNumber.
                DataTable dtExistingRows = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    " SELECT d.DayDate" +
                        " FROM " + tableNameDayNames + " d" +
                        " LEFT JOIN " + tblRalvoBexEvents + " ralvobex ON DATE(ralvobex.AttendanceDate) = d.DayDate" +
                            " AND ralvobex.EventType='UPDATE'" +
                            " AND ralvobex.ResourceType='" + resourceType + "'" +
                            " AND ralvobex.YearAsOfSpring=" + yearWithCentury +
                            " AND ralvobex.BuildingNumber=" + int_building_number.ToString() +
                            " AND ralvobex.UpdateUser='Bkg Process'" +
                        " JOIN " + settingsTableName + " bs ON bs.YearAsOfSpring = " + yearWithCentury +
                            " AND bs.DbBuildingNumber =  " + int_building_number.ToString() +
                            " AND bs.SettingName = 'RalvoBex_Building_" + resourceType + "'" +
                            " AND bs.Value = 1" + 
                        " JOIN " + tblSysInfoAdminInfoYYYYBb + " a1" + 
                            " ON d.DayNumber >= a1.FirstSchoolDayNumber" +
                            " AND d.DayNumber <= a1.LastSchoolDayNumber" + 
                        " WHERE ralvobex.AutoSequenceID IS NULL" +
                            " AND d.DayDate IS NOT NULL" +
                        " GROUP BY d.DayDate" +
                        " ORDER BY d.DayNumber;", myConnection);
                        //Use DayDate IS NOT NULL because day number is a date that is within the year (long dayNumber), but not a real school day and actually out the the year range for the school year.


                for (short limitrow = 0; limitrow < dtExistingRows.Rows.Count; limitrow++)
                {   //Insert the row. 
                    DateTime date = Convert.ToDateTime(dtExistingRows.Rows[limitrow]["DayDate"]);
                    // Weekend dates are skipped by day-of-week name. They never get an event, so
                    // the query returns them again on every pass.
                    if ((date.DayOfWeek.ToString() != "Saturday") & (date.DayOfWeek.ToString() != "Sunday"))
                    {
                        // The DayDate text is reformatted for MySQL before it is written to
                        // AttendanceDate.
                        string attendanceDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dtExistingRows.Rows[limitrow]["DayDate"].ToString());
                        string sqlInsert =
                            " INSERT INTO " + tblRalvoBexEvents + " SET EventType = 'UPDATE'," +
                                "ResourceType = '" + resourceType + "'," +
                                "AttendanceDate = '" + attendanceDate + "'," +
                                "YearAsOfSpring = " + yearWithCentury + "," +
                                "BuildingNumber = " + int_building_number.ToString() + "," +
                                "Status = 'A'," +
                                "UpdateUser = 'Bkg Process'," +
                                "UpdateDate = NOW();";
                        // Rows are inserted one at a time. Any single insert sets the return value
                        // to true.
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlInsert, myConnection);

                        returnValue = true;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// For each building, compares the time each sent ('P') event was last updated with the
        /// latest UpdateDate of the attendance rows for that date. When the data is newer, the
        /// event is set back to 'A'. Returns true if any event was reopened.
        /// </summary>
        private static bool CheckForModifiedAttendance(string resourceType, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            bool returnValue = false;

            string tblRalvoBexEvents = "RalvoBex_Events";
            string tableNameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string tableNameDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string yearWithCentury = "20" + yearXXYY.Substring(2, 2); //Attendance stores the year as '2018' not '1819'

            DataTable dt_Bldgs = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);

            for (short Bb = 0; Bb < dt_Bldgs.Rows.Count; Bb++)
            {
                int int_building_number = Convert.ToInt32(dt_Bldgs.Rows[Bb]["BuildingNumber"]);
                // DateToReport is formatted as yyyymmdd so it matches the same format from the
                // attendance query. LastReportedTime is the event's UpdateDate, which
                // MarkAttendanceDayAsReported sets to NOW() when it closes the row.
                DataTable dtExistingRows = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT DATE_FORMAT(ralvobex.AttendanceDate,'%Y%m%d') AS DateToReport" +
                        " , ralvobex.UpdateDate AS LastReportedTime" +
                        " FROM " + tblRalvoBexEvents + " ralvobex" +
                        " WHERE ralvobex.EventType='UPDATE'" +
                        " AND ralvobex.ResourceType='" + resourceType + "'" +
                        " AND ralvobex.YearAsOfSpring=" + yearWithCentury +
                        " AND ralvobex.BuildingNumber=" + int_building_number.ToString() +
                        " AND ralvobex.UpdateUser='Bkg Process'" +
                        " AND ralvobex.Status = 'P'" +
                        " ORDER BY DateToReport;", myConnection);

                if (dtExistingRows.Rows.Count > 0)
                {
                    DataTable dt_ModifiedDates = null;

                    // Only these two resource-type strings are handled. Any other leaves
                    // dt_ModifiedDates null, and nothing is reopened.
                    if (resourceType == "StudentSectionAttendance")  //Query for modified Period Attendance
                    {
                        string tableName_PeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(
                            "PeriodAttendance", yearXXYY, int_building_number);

                        // Section data: the latest change per date across the building's
                        // PeriodAttendance table, joined to DayNames to turn day numbers into
                        // dates.
                        dt_ModifiedDates = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                "SELECT DATE_FORMAT(d.DayDate, '%Y%m%d') AS DateToReport" +
                                    " , MAX(p.UpdateDate) AS LastChangedDate" +
                                    " FROM " + tableName_PeriodAttendance + " p" +
                                    " JOIN " + tableNameDayNames + " d ON d.DayNumber = p.DayNum" +
                                    " WHERE d.DayDate IS NOT NULL" +
                                    " GROUP BY d.DayDate" +
                                    " ORDER BY d.DayDate;", myConnection);
                    }
                    else if (resourceType == "StudentSchoolAttendance")  //Query for modified Attendance
                    {
                        string tableNameAttendanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
                        // School data: the latest change per date in the year's attendance view,
                        // limited to this building's students through the Students join.
                        dt_ModifiedDates = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                "SELECT DATE_FORMAT(d.DayDate, '%Y%m%d') AS DateToReport" +
                                    " , MAX(a.UpdateDate) AS LastChangedDate" +
                                    " FROM " + tableNameAttendanceView + " a" +
                                    " JOIN " + tableNameStudents + " s" +
                                        " ON s.StuRefNum = a.StuRefNum" + 
                                        " AND s.DbBuildingNumber = " + int_building_number.ToString() +
                                    " JOIN " + tableNameDayNames + " d ON d.DayNumber = a.DayNumber" +
                                    " WHERE d.DayDate IS NOT NULL" +
                                    " GROUP BY d.DayDate" +
                                    " ORDER BY d.DayDate;", myConnection);
                    }

                    if (dt_ModifiedDates != null)
                    {
                        if (dt_ModifiedDates.Rows.Count > 0)
                        {
                            for (short p = 0; p < dtExistingRows.Rows.Count; p++)
                            {
                                string DateToReport = dtExistingRows.Rows[p]["DateToReport"].ToString();
                                DateTime LastReportedTime = Convert.ToDateTime(dtExistingRows.Rows[p]["LastReportedTime"]);

                                // DataTable.Select with the yyyymmdd string finds the attendance
                                // summary for the event's date. No match means there is no data to
                                // compare for that day.
                                DataRow[] ModifiedRows = dt_ModifiedDates.Select("DateToReport = '" + DateToReport + "'");
                                if (ModifiedRows.Length > 0)
                                {
                                    DateTime LastChangedDate = LastReportedTime;
                                    // A MySQL zero date in text form is treated as no change.
                                    // LastChangedDate then stays equal to LastReportedTime, so the
                                    // comparison below fails.
                                    if (ModifiedRows[0]["LastChangedDate"].ToString() != "0000-00-00 00:00:00")
                                    {
                                        LastChangedDate = Convert.ToDateTime(ModifiedRows[0]["LastChangedDate"]);
                                    }


                                    // Only a strictly later change reopens the day. An equal
                                    // timestamp leaves the event as 'P'.
                                    if (LastChangedDate.CompareTo(LastReportedTime) > 0)
                                    {   //The day was changed after we sent it!!! Mark it as unreported so we re-send the file

                                        // Sets every 'P' event for this building, type and date
                                        // back to 'A'.
                                        string tempUpdateNow =
                                            "UPDATE " + tblRalvoBexEvents + " SET Status='A'" +
                                            " WHERE EventType='UPDATE'" + 
                                            " AND ResourceType='" + resourceType + "'" +
                                            " AND YearAsOfSpring=" + yearWithCentury +
                                            " AND BuildingNumber=" + int_building_number.ToString() +
                                            " AND UpdateUser='Bkg Process'" +
                                            " AND Status='P'" +
                                            " AND DATE_FORMAT(AttendanceDate,'%Y%m%d')='" + DateToReport + "' ;";
                                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(tempUpdateNow, myConnection);

                                        returnValue = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return returnValue;
        }

        private static bool NeedToReportAttendanceForADay(string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, out int dayNum, out string attendance_date, out string resourceType, out int db_bldg_num, out bool haveRow, ref DataTable dt_days)
        {
            // haveRow is true when a pending row was found, and the return value is true only when
            // that row's DayNumber is also in dt_days. When nothing is found the outputs stay at 0
            // and "", which the caller's dayNum != 0 check relies on.
            bool returnValue = false;
            haveRow = false;
            dayNum = 0;
            resourceType = "";
            db_bldg_num = 0;
            attendance_date = "";

            string tblRalvoBexEvents = "RalvoBex_Events";
            string tableNameDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string settingsTableName = "building_settings";
            // Example: "1819" becomes "2019".
            string yearWithCentury = "20" + yearXXYY.Substring(2, 2); // 'Trigger_v4' stores the year as '2018' not '1819'

            // Takes the single pending ('A') school attendance event with the latest
            // AttendanceDate whose day is not after today. The building's setting for that type
            // must be 1.
            DataTable dtNextReport = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT d.DayNumber, ralvobex.ResourceType, ralvobex.BuildingNumber, ralvobex.AttendanceDate" +
                        " FROM " + tblRalvoBexEvents + " ralvobex" +
                        " JOIN " + tableNameDayNames + " d ON d.DayDate = DATE(ralvobex.AttendanceDate)" +
                        " JOIN " + settingsTableName + " bs" +
                        " ON bs.YearAsOfSpring = ralvobex.YearAsOfSpring" +
                        " AND bs.DbBuildingNumber = ralvobex.BuildingNumber" +
                        " AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance'" + 
                        " AND bs.Value = 1" + 
                        " WHERE ralvobex.EventType='UPDATE'" +
                        " AND ralvobex.ResourceType='StudentSchoolAttendance'" + //We need these as seperate files, but send them together.
                        " AND ralvobex.YearAsOfSpring=" + yearWithCentury +
                        " AND ralvobex.UpdateUser='Bkg Process'" +
                        " AND ralvobex.Status='A'" +
                        " AND DATE(d.DayDate) <= DATE(NOW())" +
                        " ORDER BY ralvobex.AttendanceDate DESC" +
                        " LIMIT 1;", myConnection);

            if (dtNextReport.Rows.Count > 0)
            {
                dayNum = Convert.ToInt32(dtNextReport.Rows[0]["DayNumber"]);
                // A row whose day is missing from dt_days gives false while haveRow is true. The
                // caller closes that row without sending it.
                if (dt_days.Select("DayNumber = " + dayNum.ToString()).Length != 0) { returnValue = true; } else { returnValue = false; }
                haveRow = true;
                attendance_date = dtNextReport.Rows[0]["AttendanceDate"].ToString();
                resourceType = dtNextReport.Rows[0]["ResourceType"].ToString();
                db_bldg_num = Convert.ToInt32(dtNextReport.Rows[0]["BuildingNumber"]);
            }
            else
            {   //Try the other resourcetype. One of them will haveRow=True and returnValue back to the Job. If We got this one we
                // Runs only when no school row was found. It is the same query for
                // StudentSectionAttendance, so school days are always drained before section days.
                dtNextReport = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT d.DayNumber, ralvobex.ResourceType, ralvobex.BuildingNumber, ralvobex.AttendanceDate" +
                        " FROM " + tblRalvoBexEvents + " ralvobex" +
                        " JOIN " + tableNameDayNames + " d ON d.DayDate = DATE(ralvobex.AttendanceDate)" +
                        " JOIN " + settingsTableName + " bs" +
                        " ON bs.YearAsOfSpring = ralvobex.YearAsOfSpring" +
                        " AND bs.DbBuildingNumber = ralvobex.BuildingNumber" +
                        " AND bs.SettingName = 'RalvoBex_Building_StudentSectionAttendance'" + 
                        " AND bs.Value = 1" + 
                        " WHERE ralvobex.EventType='UPDATE'" +
                        " AND ralvobex.ResourceType='StudentSectionAttendance'" + //We need these as seperate files, but send them together.
                        " AND ralvobex.YearAsOfSpring=" + yearWithCentury +
                        " AND ralvobex.UpdateUser='Bkg Process'" +
                        " AND ralvobex.Status='A'" +
                        " AND DATE(d.DayDate) <= DATE(NOW())" +
                        " ORDER BY ralvobex.AttendanceDate DESC" +
                        " LIMIT 1;", myConnection);

                if (dtNextReport.Rows.Count > 0)
                {
                    dayNum = Convert.ToInt32(dtNextReport.Rows[0]["DayNumber"]);
                    if (dt_days.Select("DayNumber = " + dayNum.ToString()).Length != 0) { returnValue = true; } else { returnValue = false; }
                    haveRow = true;
                    attendance_date = dtNextReport.Rows[0]["AttendanceDate"].ToString();
                    resourceType = dtNextReport.Rows[0]["ResourceType"].ToString();
                    db_bldg_num = Convert.ToInt32(dtNextReport.Rows[0]["BuildingNumber"]);
                }
            }


            return returnValue;
        }

        /// <summary>
        /// Closes the pending ('A') event for this building, type and date. It sets the given
        /// status, the escaped comment and UpdateDate=NOW(); CheckForModifiedAttendance later
        /// compares against that timestamp.
        /// </summary>
        private static void MarkAttendanceDayAsReported(string yearXXYY, int db_bldg_num, MySql.Data.MySqlClient.MySqlConnection myConnection, string resourceType, int dayNum, string status, string comment)
        {
            string tableNameDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            GalmeNia.Common_thread_safe.LoadDaysAll(yearXXYY, myConnection);
            // DayDate is read as mm/dd/yyyy text for GetDateFromDayNumber, then reformatted for
            // MySQL so it can be compared with AttendanceDate.
            DataTable dt_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT d.DayNumber" +
                    " , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate" +
                    " , CAST(CONCAT(Month(d.DayDate), '/', Day(d.DayDate), '/', Year(d.DayDate)) AS CHAR) AS DayDateString" +
                    " , CAST(CONCAT(Year(d.DayDate), '/', Month(d.DayDate), '/', Day(d.DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD" +
                    " , DATE_FORMAT(d.DayDate, '%Y%m%d') AS DayDateMARSS" +
                    " , DATE(DayDate) AS DayDateSort" +
                    " FROM " + tableNameDayNames + " d;", myConnection);
            // Events are keyed by AttendanceDate, not by day number, so dayNum is turned back into
            // a date through DayNames.
            string attendanceDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(GetDateFromDayNumber(dayNum.ToString(), dt_days));

            // Example: "1819" becomes "2019".
            string yearWithCentury = "20" + yearXXYY.Substring(2, 2); //Nebraska, then RalvoBex_Events store year as '2018' (success/fail data, not date not related stuff)
            string tblRalvoBexEvents = "RalvoBex_Events";

            // Foreign characters are stripped first; if the result is not null, it is escaped for
            // use inside the single-quoted SQL literal.
            comment = GalmeNia.Common_thread_safe.StripForeignChars(comment);
            if (comment != null)
            {
                comment = MySql.Data.MySqlClient.MySqlHelper.EscapeString(comment);
            }

            // Only rows still at 'A' are changed, so a row that is already closed keeps its first
            // status. The date must match AttendanceDate exactly.
            string sqlSQ =
                " UPDATE " + tblRalvoBexEvents +
                " SET Status='" + status + "' ,CommentWhenProcessed='" + comment + "' ,UpdateDate=NOW() " + 
                " WHERE EventType='UPDATE'" +
                " AND ResourceType='" + resourceType + "'" +
                " AND YearAsOfSpring=" + yearWithCentury +
                " AND BuildingNumber=" + db_bldg_num.ToString() +
                " AND UpdateUser='Bkg Process'" +
                " AND Status='A'" + 
                " AND AttendanceDate='" + attendanceDate +
                "' ;";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sqlSQ, myConnection);

            return;
        }

        /// <summary>
        /// Marked Obsolete with error set to true, so any call fails to compile. The body only
        /// returns an empty string.
        /// </summary>
        [Obsolete("This is an outdated (v1) ralvobex method", error: true)]
        private static string SendSectionAttendanceForADay(string yearXXYY, int db_building_number, string building_name, MySql.Data.MySqlClient.MySqlConnection myConnection, int dayNum)
        {
            return "";
        }

        /// <summary>
        /// Forwards to ralvobex_ne_attendance.ProcessStudentSchoolAttendance. dt_summary and
        /// dt_detail are the caller's two error tables, and markAsProcessed comes from the
        /// processor.
        /// </summary>
        private static string SendSchoolAttendanceForADay_Alt(string yearXXYY, int db_building_number, string building_name, 
            ref System.Data.DataTable dt_AllDescriptors, MySql.Data.MySqlClient.MySqlConnection myConnection, int dayNum, string attendance_date,
            ref System.Data.DataTable dt_summary, ref System.Data.DataTable dt_detail, out bool markAsProcessed)
        {
            return ralvobex_ne_attendance.ProcessStudentSchoolAttendance(myConnection, yearXXYY, db_building_number, dayNum, ref dt_AllDescriptors, attendance_date,
                                    ref dt_summary, ref dt_detail, out markAsProcessed);
        }

        /// <summary>
        /// Forwards to ProcessStudentSectionAttendance, passing the day number as text and the
        /// progress values by ref.
        /// </summary>
        private static string SendSectionAttendanceForADay_Alt(string yearXXYY, int db_building_number, string building_name, 
            ref System.Data.DataTable dt_AllDescriptors, MySql.Data.MySqlClient.MySqlConnection myConnection, string dayNum, string attendance_date,
            ref System.Data.DataTable dt_summary, ref System.Data.DataTable dt_detail, out bool markAsProcessed, ref string progressmsg, ref int progress2)
        {
            return ralvobex_ne_attendance.ProcessStudentSectionAttendance(myConnection, yearXXYY, db_building_number, ref dt_AllDescriptors, dayNum, attendance_date,
                                    ref dt_summary, ref dt_detail, out markAsProcessed, ref progressmsg, ref progress2);
        }

        /// <summary>
        /// Marked Obsolete with error set to true, so any call fails to compile. The body only
        /// returns an empty string.
        /// </summary>
        [Obsolete("This is an outdated (v1) ralvobex method", error: true)]
        private static string SendSchoolAttendanceForADay(string yearXXYY, int db_building_number, string building_name, MySql.Data.MySqlClient.MySqlConnection myConnection, int dayNum)
        {
            return "";
        }

        //Used for StudentSchoolAttendance and StudentSectionAttendance
        private static string GetDateFromDayNumber(string day_num, DataTable dt_days)
        {
            // Linear scan that compares DayNumber as text. If several rows match, the last one
            // wins; if none match, the result is an empty string.
            string attendance_date = "";
            for (int x = 0; x < dt_days.Rows.Count; x++)
            {
                if (dt_days.Rows[x]["DayNumber"].ToString() == day_num)
                {
                    if (dt_days.Rows[x]["DayNumber"].ToString() != null)
                    {
                        attendance_date = dt_days.Rows[x]["DayDate"].ToString();
                    }
                }
            }

            return attendance_date;
        }

    }
}
