/*
 * Runs two background jobs for the web application. The first is an endless worker loop that sends
 * attendance alerts. Every five minutes it reads each building's enabled notification rules from
 * MySQL. For students whose absences match a rule, it queues text or phone calls to their
 * emergency numbers and emails an HTML report of who was and was not messaged. The second job is a
 * single pass that charges enabled recurring lunch payments, either when a family balance drops
 * below a threshold or on a set day of the month. Both jobs use one shared MySqlConnection and
 * resolve the current school year through Common_thread_safe.GetCurrentYearVars. Both sleep for a
 * week when no data exists for that year, and both send exceptions to
 * WriteToErrorLogFileNoSession.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Diagnostics;
using ZENRETIX;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Hangfire;
using ZENRETIXClassExtensions;
using ZENRETIXEncryption_thread_safe;
using Google.Apis.Auth.OAuth2;

using PushSharp.Apple;
using PushSharp.Core;

using Ical.Net;
using Ical.Net.DataTypes;
using System.Net.Mail;
using HtmlAgilityPack;
using System.Configuration.Provider;
using Google.Apis.Classroom.v1.Data;
using System.Threading;

using System.Security.Permissions;
using GalmeNia;
using SqlGenericFunctions_thread_safe;


namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Worker body that never returns. It reports its state through the ref result argument,
        /// and arguments must carry the MySqlConnection at index 0. The progress argument is not
        /// touched here. Each pass finds today's school day number, walks every building returned
        /// by the SMTP-filtered building list, and fires each enabled alert rule at most once per
        /// day within its send window. Progress is persisted by updating LastSentDate before any
        /// calls are queued.
        /// </summary>
        static void worker_RunAttendanceAlertTask(ref int progress, ref object result, params object[] arguments)
        {

            // The cast throws InvalidCastException if the first argument is not a MySqlConnection,
            // and IndexOutOfRangeException if no argument was passed. Both happen outside the try
            // block, so they escape the worker entirely.
            MySqlConnection myDbConnection = (MySqlConnection)arguments[0];

            // Each normal pass ends with the five-minute sleep at the bottom. Exceptions inside
            // the pass are caught and logged, so the loop keeps going after a failure.
            while (true)
            {

                // Because result is passed by ref, the caller sees this status change. It
                // alternates with the "Sleeping until ..." text written before each sleep.
                result = "Running";



                // While a database update is flagged, the pass does no work at all and only
                // performs the five-minute sleep before checking the flag again.
                if (Global_Updating.DbUpdateRequired)
                {
                    // do not run when updating is true, bail out here


                }
                else
                {
                    // Everything from reading the year to sending report emails is in this one try
                    // block. An exception in any building or rule abandons the rest of that pass,
                    // including later buildings, until the next iteration.
                    try
                    {
                        // These are the sender labels attached to generated message IDs and queued
                        // calls. sender_first_name is declared but is not passed anywhere below.
                        string sender_name = "Background Alert";
                        string sender_first_name = "ZENRETIX_Alert";
                        // Stays -1 unless today's date resolves to a school day number.
                        int dayNum = -1;
                        string currentYearFallYear = "";
                        Int16 currentYearFallYearAsInt = 0;

                        // Fills both out parameters from the database: the fall year as a string,
                        // which builds the year-specific table names, and as an Int16 for the
                        // existence check and client-year text.
                        Common_thread_safe.GetCurrentYearVars(out currentYearFallYear, out currentYearFallYearAsInt, myDbConnection);
                        string curDistrictYear = currentYearFallYear;

                        // An empty year string jumps straight to the next loop iteration. The
                        // continue bypasses the five-minute sleep at the bottom, so the next pass
                        // starts immediately.
                        if (curDistrictYear == "")
                        {
                            continue;
                        }





                        // Builds a range label from the numeric fall year. A fall year Y gives the
                        // text "Y-(Y+1)", and this label is passed to email sending and
                        // communication logging.
                        string curDistrictClientYear = currentYearFallYearAsInt + "-" + (currentYearFallYearAsInt + 1);

                        // When no data exists for the current year, control goes to the else
                        // branch, which sleeps for a week before the normal five-minute sleep.
                        if ((SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(currentYearFallYearAsInt, myDbConnection)))
                        {

                            // Students and day-name tables are year-specific, while contacts,
                            // contact phones and the student-contact reference tables use fixed
                            // names shared across years.
                            string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename(MySQL_Tables.Students, curDistrictYear);
                            string contactsTablename = MySQL_Tables.Contacts;
                            string contPhonesTable = MySQL_Tables.ContactsPhones;
                            string StuConRefTable = MySQL_Tables.StuContactRef;
                            string dayNameDNTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename(MySQL_Tables.DayNames, curDistrictYear);
                            Int16 loadUtilityProgress = 0;
                            // Here the year-and-building table name is built with 0, where the
                            // per-building calls below pass a real building number. This
                            // admin-info table supplies the time zone used for every building in
                            // this pass.
                            string tzTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(MySQL_Tables.SysInfo_AdminInfo, curDistrictYear, loadUtilityProgress);
                            string sqlString1 = "SELECT TimeZoneValue, TimeZoneText FROM " + tzTable + ";";
                            DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString1, myDbConnection);
                            // Only the first row is read. An empty result makes Rows[0] throw, and
                            // the catch logs it. The TimeZoneText value must be an identifier that
                            // TimeZoneInfo.FindSystemTimeZoneById accepts, otherwise the
                            // conversions further down throw.
                            string districtTimeZone = dt.Rows[0]["TimeZoneText"].ToString();
                            // Month, day and year are joined without zero padding. For example,
                            // month 3 and day 7 give "3/7/" followed by the four-digit year. The
                            // same string is used for the day lookup and the report email subject.
                            string todaysDateString = DateTime.Now.Date.Month.ToString() + @"/" + DateTime.Now.Date.Day.ToString() + @"/" + DateTime.Now.Date.Year.ToString();
                            // A result of -1 skips every building for this pass, so no alerts are
                            // sent on dates that have no school day number.
                            dayNum = Global.FindTodaysDayNumber(todaysDateString, curDistrictYear, myDbConnection);
                            if (dayNum != -1)
                            {






                                // The building list is read first and then replaced by the result
                                // of BuildingsWithSMTPsettings. Only rows in the returned table
                                // are processed below.
                                DataTable buildingRows = Lic_Specs_thread_safe.GetBuildings(curDistrictYear, myDbConnection);
                                buildingRows = GalmeNia.Common_thread_safe.BuildingsWithSMTPsettings(buildingRows, curDistrictYear, myDbConnection);




                                // An empty building table skips straight to the five-minute sleep.
                                if (buildingRows.Rows.Count > 0)
                                {
                                    for (short loopControl = 0; loopControl < buildingRows.Rows.Count; loopControl++)
                                    {
                                        // The building number is kept both as an int for
                                        // table-name building and as text for the call queue,
                                        // which receives it as a string.
                                        int buildingnum = Convert.ToInt32(buildingRows.Rows[loopControl]["BuildingNumber"]);
                                        string buildingnumr = buildingRows.Rows[loopControl]["BuildingNumber"].ToString();
                                        string buildingName = buildingRows.Rows[loopControl]["BuildingName"].ToString();
                                        // BuildingClientNumber is read into HS_MS_flg. Its only
                                        // use is the comparison with 1145 when the message text
                                        // lists periods.
                                        int HS_MS_flg = Convert.ToInt32(buildingRows.Rows[loopControl]["BuildingClientNumber"]);

                                        // Both the notification rules and the period attendance
                                        // data are stored in tables named per year and per
                                        // building number.
                                        string notificationTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(MySQL_Tables.messagecenter_attend_notification, curDistrictYear, buildingnum);
                                        string periodAttendanceBuildingTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(MySQL_Tables.PeriodAttendance, curDistrictYear, buildingnum);

                                        // This repeats the year-data check already passed above.
                                        // It is kept per building, and a false result skips only
                                        // this building.
                                        if ((SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(currentYearFallYearAsInt, myDbConnection)))
                                        {

                                            // Runs once per building before that building's alert
                                            // rules are read.
                                            LoadAttendanceReasons(curDistrictYear, buildingnum, myDbConnection);

                                            //Create list of user's that need to be notified
                                            //Valid Email address
                                            string alertEmailReplyAddress = "";
                                            string fromEmailAddress = "";
                                            Int16 totalPeriods = 0;
                                            // Reads per-building mail settings and the period
                                            // count. If the table has no rows, both addresses stay
                                            // empty and totalPeriods stays 0. The report email
                                            // then fails the from-address check and is logged as
                                            // an error instead of being sent.
                                            string buildingAdminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(MySQL_Tables.SysInfo_AdminInfo, curDistrictYear, buildingnum);
                                            string sqlString3 = "SELECT SchoolPeriods , AlertReplyToEmailAddress , SendFromEmailAddress FROM " + buildingAdminInfoTable + ";";
                                            DataTable dt2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString3, myDbConnection);
                                            if (dt2.Rows.Count > 0)
                                            {

                                                alertEmailReplyAddress = dt2.Rows[0]["AlertReplyToEmailAddress"].ToString();
                                                fromEmailAddress = dt2.Rows[0]["SendFromEmailAddress"].ToString();
                                                // An invalid reply-to address falls back to the
                                                // sending address, so replies go to the sender.
                                                if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(alertEmailReplyAddress))
                                                {
                                                    alertEmailReplyAddress = fromEmailAddress;
                                                }
                                                // Convert.ToInt16 throws on a null or out-of-range
                                                // SchoolPeriods value, and the pass then ends in the
                                                // catch block.
                                                totalPeriods = Convert.ToInt16(dt2.Rows[0]["SchoolPeriods"]);
                                            }





                                            // DATE_FORMAT with '%l:%i %p' returns SendTime as text
                                            // such as "7:05 AM", with an unpadded 12-hour clock.
                                            // That text is parsed back into a DateTime below.
                                            string sqlString2 = "SELECT AttendanceMessageID, IsEnabled, ReportEmail, excused_unexcused, DATE_FORMAT(SendTime, '%l:%i %p') AS SendTime, AttendanceCode, Message, LastSentDate FROM " + notificationTablename + ";";
                                            DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString2, myDbConnection);
                                            // Each row is one alert rule. It has an attendance
                                            // reason code, an excused/unexcused filter, a send
                                            // time, a message body and the addresses that receive
                                            // the report.
                                            foreach (DataRow recRow in dt1.Rows)
                                            {
                                                bool isEnabled = Convert.ToBoolean(recRow["IsEnabled"]);
                                                if (isEnabled)
                                                {
                                                    // AttendanceMessageID is converted to Int16 before
                                                    // being stored in an int. Values above 32767 throw
                                                    // OverflowException.
                                                    int attendMessID = Convert.ToInt16(recRow["AttendanceMessageID"]);
                                                    // A rule whose LastSentDate is today or later is
                                                    // skipped. This limits each rule to one firing per
                                                    // calendar day by server date. A null LastSentDate
                                                    // converts through an empty string and throws.
                                                    DateTime lastSentDate = Convert.ToDateTime(recRow["LastSentDate"].ToString());

                                                    if (lastSentDate.Date < DateTime.Today)
                                                    {
                                                        string reportEmail = recRow["ReportEmail"].ToString();
                                                        string messageCenterMessage = recRow["Message"].ToString();
                                                        // Parsing a time-only string such as "7:05 AM" gives
                                                        // that time on today's server date.
                                                        DateTime sendTime = Convert.ToDateTime(recRow["SendTime"].ToString());

                                                        // The DateTime parsed from text has an unspecified
                                                        // kind. TimeZoneInfo.ConvertTime treats that as
                                                        // local server time and shifts it into the district
                                                        // zone.
                                                        sendTime = TimeZoneInfo.ConvertTime(sendTime, TimeZoneInfo.FindSystemTimeZoneById(districtTimeZone));



                                                        // The window closes at 17:00 on the server's current
                                                        // date. The value is built from year-month-day text,
                                                        // with no time-zone conversion applied.
                                                        DateTime closingTime = Convert.ToDateTime(DateTime.Now.Date.Year.ToString() + "-" + DateTime.Now.Date.Month.ToString() + "-" + DateTime.Now.Date.Day.ToString() + " " + "17:00:00");

                                                        // The current server time is shifted into the
                                                        // district zone so that it can be compared with the
                                                        // converted send time.
                                                        DateTime nowTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(districtTimeZone));

                                                        // The rule fires only within the window. For
                                                        // example, with a send time of 9:00 and the 17:00
                                                        // close, a pass at 8:55 skips the rule and a pass at
                                                        // 9:02 fires it. Because passes are five minutes
                                                        // apart, a rule fires on the first pass after its
                                                        // send time.
                                                        if (nowTime >= sendTime
                                                                && nowTime <= closingTime)
                                                        {




                                                            // The rule is stamped as sent before any query or
                                                            // call runs. If the queries, calls or emails later
                                                            // fail in this pass, the LastSentDate check still
                                                            // prevents a second attempt the same day.
                                                            string reportSql = @"UPDATE " + notificationTablename + " SET LastSentDate = NOW() WHERE AttendanceMessageID = " + attendMessID + ";";
                                                            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(reportSql, myDbConnection);
                                                            // This reason code is compared with every
                                                            // PerNNReason column in the attendance filter.
                                                            int attendCode = Convert.ToInt16(recRow["AttendanceCode"]);
                                                            string excuseAllOption = "1,2";
                                                            string excused_unexcused = recRow["excused_unexcused"].ToString();
                                                            // Maps the rule's filter to the attendance codes to
                                                            // match. "E" selects code 1, "UE" selects code 2,
                                                            // and "EU", any other value or an empty value
                                                            // selects both codes.
                                                            switch (excused_unexcused)
                                                            {
                                                                case "E":
                                                                    excuseAllOption = "1";

                                                                    break;
                                                                case "UE":
                                                                    excuseAllOption = "2";

                                                                    break;
                                                                case "EU":
                                                                    excuseAllOption = "1,2";

                                                                    break;
                                                                default:
                                                                    excuseAllOption = "1,2";

                                                                    break;

                                                            }


                                                            // Builds one OR clause per period, 00 through 09.
                                                            // Each IN test is paired with its own reason test,
                                                            // and because SQL binds AND tighter than OR, each
                                                            // pair stays grouped. For example, excuseAllOption
                                                            // "2" with reason 4 produces "Per03AttendCode IN (2)
                                                            // AND Per03Reason = 4" for period 3. The outer
                                                            // parentheses keep the ORs from escaping the WHERE
                                                            // clause.
                                                            string sqlAddition = "AND (Per00AttendCode IN (" + excuseAllOption + ") AND Per00Reason = " + attendCode +
                                                                              " OR Per01AttendCode IN  (" + excuseAllOption + ") AND Per01Reason = " + attendCode +
                                                                              " OR Per02AttendCode IN  (" + excuseAllOption + ") AND Per02Reason = " + attendCode +
                                                                               " OR Per03AttendCode IN  (" + excuseAllOption + ") AND Per03Reason = " + attendCode +
                                                                              " OR Per04AttendCode IN  (" + excuseAllOption + ") AND Per04Reason = " + attendCode +
                                                                              " OR Per05AttendCode IN  (" + excuseAllOption + ") AND Per05Reason = " + attendCode +
                                                                              " OR Per06AttendCode IN  (" + excuseAllOption + ") AND Per06Reason = " + attendCode +
                                                                              " OR Per07AttendCode IN  (" + excuseAllOption + ") AND Per07Reason = " + attendCode +
                                                                              " OR Per08AttendCode IN  (" + excuseAllOption + ") AND Per08Reason = " + attendCode +
                                                                              " OR Per09AttendCode IN  (" + excuseAllOption + ") AND Per09Reason = " + attendCode + ") ";


                                                            // select attendnance where daynum = todaysDayNum and attendCode = attedCode and building = buildingnum
                                                            string attendanceQureyString = "SELECT pa.DayNum , d.DayDate , pa.Per00AttendCode , pa.Per01AttendCode , pa.Per02AttendCode , pa.Per03AttendCode , pa.Per04AttendCode , pa.Per05AttendCode , pa.Per06AttendCode , pa.Per07AttendCode , pa.Per08AttendCode , pa.Per09AttendCode , pa.Per00Reason , pa.Per01Reason , pa.Per02Reason , pa.Per03Reason , pa.Per04Reason , pa.Per05Reason , pa.Per06Reason , pa.Per07Reason , pa.Per08Reason , pa.Per09Reason , pa.UpdateDate , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , CONCAT(IFNULL(con.FirstName, ''), ' ', IFNULL(con.LastName, '')) AS ContactName , s.StuRefNum , con.FamRefNum FROM " + periodAttendanceBuildingTable + " pa" +
                                                                                            " JOIN " + dayNameDNTable + " d" +
                                                                                                " ON pa.DayNum = d.DayNumber" +
                                                                                            " JOIN " + studentTableName + " s" +
                                                                                                " ON s.StuRefNum = pa.StuRefNum" +
                                                                                            " JOIN " + StuConRefTable + " scr" +
                                                                                                " ON s.StuRefNum = scr.StuRefNum" +
                                                                                            " JOIN " + contactsTablename + " con" +
                                                                                                " ON con.FamRefNum = scr.FamRefNum" +
                                                                                            " WHERE d.DayNumber = " + dayNum + " " +
                                                                                            sqlAddition +
                                                                                            "AND s.dbBuildingNumber = " + buildingnum +
                                                                                            " AND scr.RecordType = 1" +
                                                                                            " AND scr.IsIncludeInMailings = 1" +
                                                                                            " ORDER BY pa.UpdateDate ASC;";




                                                            // The query returns one row per student and mailing
                                                            // contact pair for today's day number in this
                                                            // building. It uses reference records with
                                                            // RecordType 1 and IsIncludeInMailings set, ordered
                                                            // by the attendance update time. A student with two
                                                            // such contacts therefore appears twice, and each
                                                            // contact gets their own calls.
                                                            DataTable attendanceTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(attendanceQureyString, myDbConnection);
                                                            // If nothing matched, no report email is sent for
                                                            // this rule, even though LastSentDate has already
                                                            // been stamped.
                                                            if (attendanceTable.Rows.Count > 0)
                                                            {
                                                                // Three columns are added to the query result before
                                                                // cloning so that the sent and not-sent tables
                                                                // include PhoneNum, CallSent and Reason alongside
                                                                // the query columns.
                                                                DataColumn myDataColumn;
                                                                myDataColumn = new DataColumn();
                                                                myDataColumn.DataType = System.Type.GetType("System.String");
                                                                myDataColumn.ColumnName = "PhoneNum";
                                                                attendanceTable.Columns.Add(myDataColumn);

                                                                myDataColumn = new DataColumn();
                                                                myDataColumn.DataType = System.Type.GetType("System.Boolean");
                                                                myDataColumn.ColumnName = "CallSent";
                                                                attendanceTable.Columns.Add(myDataColumn);

                                                                myDataColumn = new DataColumn();
                                                                myDataColumn.DataType = System.Type.GetType("System.String");
                                                                myDataColumn.ColumnName = "Reason";
                                                                attendanceTable.Columns.Add(myDataColumn);

                                                                // DataTable.Clone copies only the schema, so both
                                                                // outcome tables start empty with identical columns.
                                                                // They collect one row per phone attempt, or one row
                                                                // per contact when the contact has no emergency
                                                                // phone.
                                                                DataTable sentTable = attendanceTable.Clone();
                                                                DataTable notSentTable = attendanceTable.Clone();
                                                                // Builds the spoken or texted message for each
                                                                // student and contact row, then queues one call per
                                                                // emergency phone number.
                                                                for (int tableRow = 0; tableRow < attendanceTable.Rows.Count; tableRow++)
                                                                {
                                                                    string contactFamRefNum = attendanceTable.Rows[tableRow]["FamRefNum"].ToString();
                                                                    string contactName = attendanceTable.Rows[tableRow]["ContactName"].ToString();
                                                                    string studentName = attendanceTable.Rows[tableRow]["StudentName"].ToString();
                                                                    string date = attendanceTable.Rows[tableRow]["DayDate"].ToString();

                                                                    // Convert.ToInt32 throws on a DBNull period code,
                                                                    // which ends the pass in the catch block.
                                                                    int per0AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per00AttendCode"]);
                                                                    int per1AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per01AttendCode"]);
                                                                    int per2AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per02AttendCode"]);
                                                                    int per3AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per03AttendCode"]);
                                                                    int per4AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per04AttendCode"]);
                                                                    int per5AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per05AttendCode"]);
                                                                    int per6AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per06AttendCode"]);
                                                                    int per7AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per07AttendCode"]);
                                                                    int per8AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per08AttendCode"]);
                                                                    int per9AttCode = Convert.ToInt32(attendanceTable.Rows[tableRow]["Per09AttendCode"]);
                                                                    // The reason placed in the message text is the
                                                                    // Per00Reason value, whichever period actually
                                                                    // matched the rule.
                                                                    string reason = attendanceTable.Rows[tableRow]["Per00Reason"].ToString();
                                                                    // Example: a student with code 2 in periods 1 and 3
                                                                    // gets the text "On <DayDate> your student <name>
                                                                    // was marked absent during period 1, period 3, for
                                                                    // <reason>. ". The trailing comma after the last
                                                                    // period is kept.
                                                                    string mesg = "On " + date + " your student " + studentName + " was marked absent during " ;
                                                                    //Add in Periods
                                                                    if (totalPeriods >= 0)
                                                                    {
                                                                        // When BuildingClientNumber equals 1145, period 0 is
                                                                        // never listed, even when its code is 1 or 2.
                                                                        // Periods 1 through 9 are listed for every building.
                                                                        if (HS_MS_flg != 1145)
                                                                        {
                                                                            if (per0AttCode == 1 || per0AttCode == 2)
                                                                            {
                                                                                mesg += "period 0, ";
                                                                            }
                                                                        }
                                                                        // Codes 1 and 2 are the values the excused and
                                                                        // unexcused filter can select. A period is listed if
                                                                        // it has either code, whether or not its reason
                                                                        // matches the rule.
                                                                        if (per1AttCode == 1 || per1AttCode == 2)
                                                                        {
                                                                            mesg += "period 1, ";
                                                                        }
                                                                        if (per2AttCode == 1 || per2AttCode == 2)
                                                                        {
                                                                            mesg += "period 2, ";
                                                                        }
                                                                        if (per3AttCode == 1 || per3AttCode == 2)
                                                                        {
                                                                            mesg += "period 3, ";
                                                                        }
                                                                        if (per4AttCode == 1 || per4AttCode == 2)
                                                                        {
                                                                            mesg += "period 4, ";
                                                                        }
                                                                        if (per5AttCode == 1 || per5AttCode == 2)
                                                                        {
                                                                            mesg += "period 5, ";
                                                                        }
                                                                        if (per6AttCode == 1 || per6AttCode == 2)
                                                                        {
                                                                            mesg += "period 6, ";
                                                                        }
                                                                        if (per7AttCode == 1 || per7AttCode == 2)
                                                                        {
                                                                            mesg += "period 7, ";
                                                                        }
                                                                        if (per8AttCode == 1 || per8AttCode == 2)
                                                                        {
                                                                            mesg += "period 8, ";
                                                                        }
                                                                        if (per9AttCode == 1 || per9AttCode == 2)
                                                                        {
                                                                            mesg += "period 9, ";
                                                                        }
                                                                        // This sentence is appended only inside the
                                                                        // totalPeriods check. totalPeriods is an Int16 that
                                                                        // starts at 0 and is only reassigned from the
                                                                        // database, so for non-negative values the period
                                                                        // list and reason are included.
                                                                        mesg += "for " + reason + ". ";
                                                                    }



                                                                    // The generated absence sentence comes first,
                                                                    // followed by the rule's own configured message
                                                                    // text.
                                                                    string notificationMessage = mesg + messageCenterMessage;
                                                                    DateTime thisTime = System.DateTime.Now;
                                                                    // The "H" format gives an unpadded 24-hour hour. For
                                                                    // example, 9:05:07 a.m. becomes "...-dd 9:05:07".
                                                                    // This value is passed to the queue as the deadline
                                                                    // string.
                                                                    string drop_deadline_ymdhis = thisTime.ToString("yyyy-MM-dd H:mm:ss");

                                                                    // Selects the distinct emergency numbers for this
                                                                    // contact's FamRefNum together with the contact's
                                                                    // message language. DISTINCT removes duplicate rows
                                                                    // of the same number and language.
                                                                    string phoneNumbersQuerystring = "SELECT DISTINCT c.FamRefNum , cp.Number AS PhoneNum , c.MessageCenterLang" +
                                                                       " FROM " + contPhonesTable + " cp" +
                                                                           " JOIN " + contactsTablename + " c" +
                                                                               " ON c.FamRefNum = cp.FamRefNum" +
                                                                       " WHERE (cp.FamRefNum = " + contactFamRefNum + "" +
                                                                       " AND IsEmergency = 1);";
                                                                    DataTable phoneTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(phoneNumbersQuerystring, myDbConnection);
                                                                    if (phoneTable.Rows.Count > 0)
                                                                    {
                                                                        // Every message ID generated for this contact is
                                                                        // told the total number of emergency numbers it will
                                                                        // be sent to.
                                                                        int numOfCallsToSend = phoneTable.Rows.Count;
                                                                        foreach (DataRow drow in phoneTable.Rows)
                                                                        {
                                                                            Int32 messageId = 0;
                                                                            // The language is taken from the first phone row.
                                                                            // For any value other than "en-US", the text is also
                                                                            // passed through GoogleTranslation.TranslateText. A
                                                                            // new message ID is generated for each phone number.
                                                                            if (phoneTable.Rows[0]["MessageCenterLang"].ToString().Equals("en-US"))
                                                                            {
                                                                                messageId = PhoneSMS.GenerateMessageID(curDistrictYear, notificationMessage, "", sender_name, buildingName, ZENRETIX.PhoneSMS.MessageTypeTextPhoneCall, numOfCallsToSend, myDbConnection);
                                                                            }
                                                                            else
                                                                            {
                                                                                string translatedMessage = GoogleTranslation.TranslateText(notificationMessage.Trim(), phoneTable.Rows[0]["MessageCenterLang"].ToString());
                                                                                messageId = PhoneSMS.GenerateMessageID(curDistrictYear, notificationMessage, "", sender_name, buildingName, ZENRETIX.PhoneSMS.MessageTypeTextPhoneCall, numOfCallsToSend, myDbConnection);
                                                                            }

                                                                            string curphonenum = drow["PhoneNum"].ToString();
                                                                            // The number is normalized first. Only results of
                                                                            // exactly 10 characters are queued, and anything
                                                                            // else is recorded as not sent with the formatted
                                                                            // value shown in the report.
                                                                            curphonenum = PhoneSMS.FormatPhoneNumber(curphonenum);
                                                                            if (curphonenum.Length == 10)
                                                                            {
                                                                                // A true return records the number as queued. A
                                                                                // false return records it as an error, and
                                                                                // processing continues with the next number.
                                                                                bool result2 = PhoneSMS.SendTextCallsToQueue(curphonenum, contactFamRefNum.ToString(), contactName, "", "", buildingnumr, curDistrictYear, drop_deadline_ymdhis, sender_name, messageId, messageId, myDbConnection);
                                                                                if (result2)
                                                                                {
                                                                                    DataRow newRow = sentTable.NewRow();
                                                                                    newRow["StudentName"] = studentName;
                                                                                    newRow["ContactName"] = contactName;
                                                                                    newRow["FamRefNum"] = contactFamRefNum;
                                                                                    newRow["PhoneNum"] = curphonenum;
                                                                                    newRow["CallSent"] = true;
                                                                                    newRow["Reason"] = "queued";
                                                                                    sentTable.Rows.Add(newRow);
                                                                                }
                                                                                else
                                                                                {
                                                                                    DataRow newRow = notSentTable.NewRow();
                                                                                    newRow["StudentName"] = studentName;
                                                                                    newRow["ContactName"] = contactName;
                                                                                    newRow["FamRefNum"] = contactFamRefNum;
                                                                                    newRow["PhoneNum"] = curphonenum;
                                                                                    newRow["CallSent"] = false;
                                                                                    newRow["Reason"] = "error";
                                                                                    notSentTable.Rows.Add(newRow);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                DataRow newRow = notSentTable.NewRow();
                                                                                newRow["StudentName"] = studentName;
                                                                                newRow["ContactName"] = contactName;
                                                                                newRow["FamRefNum"] = contactFamRefNum;
                                                                                newRow["PhoneNum"] = curphonenum;
                                                                                newRow["CallSent"] = false;
                                                                                newRow["Reason"] = "Phone number not valid";
                                                                                notSentTable.Rows.Add(newRow);
                                                                            }

                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A contact with no emergency numbers still appears
                                                                        // in the report as not messaged, with an empty phone
                                                                        // column.
                                                                        DataRow newRow = notSentTable.NewRow();
                                                                        newRow["StudentName"] = studentName;
                                                                        newRow["ContactName"] = contactName;
                                                                        newRow["FamRefNum"] = contactFamRefNum;
                                                                        newRow["PhoneNum"] = "";
                                                                        newRow["CallSent"] = false;
                                                                        newRow["Reason"] = "No valid Phone number";
                                                                        notSentTable.Rows.Add(newRow);
                                                                    }


                                                                }







                                                                // The report body starts with the not-messaged
                                                                // section: a caption, column headings for Student,
                                                                // Contact, Phone # and Status, and divider rows.
                                                                string notSentTableHTML = "<table border='0' cellspacing='5' cellpadding='0' width='500px'>" +
                                                                                                "<tbody>" +
                                                                                                "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "<hr>" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "<span id = 'lbl_not_sent' class='data'>Listed names were NOT Messaged.</span>" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "&nbsp;" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td class='label'>" +
                                                                                                 "Student" +
                                                                                                 "</td>" +
                                                                                                 "<td class='label'>" +
                                                                                                 "Contact" +
                                                                                                 "</td>" +
                                                                                                 "<td class='label'>" +
                                                                                                  "Phone #" +
                                                                                                 "</td>" +
                                                                                                 "<td class='label'>" +
                                                                                                  "Status" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "<hr>" +
                                                                                                "</td>" +
                                                                                                "</tr>";
                                                                // Adds one HTML row per failed attempt. The cell
                                                                // values are inserted as they are, without HTML
                                                                // encoding.
                                                                for (int tableRow = 0; tableRow < notSentTable.Rows.Count; tableRow++)
                                                                {
                                                                    notSentTableHTML += "<tr>";
                                                                    notSentTableHTML += "<td class='label'>" + notSentTable.Rows[tableRow]["StudentName"].ToString() + " </td>" +
                                                                                        "<td class='label'>" + notSentTable.Rows[tableRow]["ContactName"].ToString() + " </td>" +
                                                                                        "<td class='label'>" + notSentTable.Rows[tableRow]["PhoneNum"].ToString() + " </td>" +
                                                                                        "<td class='label'>" + notSentTable.Rows[tableRow]["Reason"].ToString() + " </td>" +
                                                                                        "</tr>";
                                                                }










                                                                // The same string continues with the messaged
                                                                // section, which has the same heading layout as the
                                                                // first section.
                                                                notSentTableHTML += "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "<hr>" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "<span id = 'lbl_not_sent' class='data'>Listed names were Messaged.</span>" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "&nbsp;" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td class='label'>" +
                                                                                                 "Student" +
                                                                                                 "</td>" +
                                                                                                 "<td class='label'>" +
                                                                                                 "Contact" +
                                                                                                 "</td>" +
                                                                                                 "<td class='label'>" +
                                                                                                  "Phone #" +
                                                                                                 "</td>" +
                                                                                                 "<td class='label'>" +
                                                                                                  "Status" +
                                                                                                "</td>" +
                                                                                                "</tr>" +
                                                                                                "<tr>" +
                                                                                                "<td colspan = '5'>" +
                                                                                                "<hr>" +
                                                                                                "</td>" +
                                                                                                "</tr>";
                                                                // Adds one row per successfully queued call. The
                                                                // Status cell for these rows holds "queued".
                                                                for (int tableRow = 0; tableRow < sentTable.Rows.Count; tableRow++)
                                                                {
                                                                    notSentTableHTML += "<tr>";
                                                                    notSentTableHTML += "<td class='label'>" + sentTable.Rows[tableRow]["StudentName"].ToString() + " </td>" +
                                                                                        "<td class='label'>" + sentTable.Rows[tableRow]["ContactName"].ToString() + " </td>" +
                                                                                        "<td class='label'>" + sentTable.Rows[tableRow]["PhoneNum"].ToString() + " </td>" +
                                                                                        "<td class='label'>" + sentTable.Rows[tableRow]["Reason"].ToString() + " </td>" +
                                                                                        "</tr>";
                                                                }






                                                                // Closes the table. Both sections have been built in
                                                                // this one string, even if one of them has no rows.
                                                                notSentTableHTML += "</tbody>" +
                                                                                    "</table>";



                                                                //Send Report email to every reportEmail email
                                                                string emailErrors = "";
                                                                bool isHtml = true;
                                                                // The subject uses the unpadded month/day/year
                                                                // string built at the start of the pass.
                                                                string emailSubject = "Attendance Notification Report for " + todaysDateString;
                                                                // One MailMessage is reused for every report
                                                                // recipient. To and ReplyToList are cleared before
                                                                // each send so that recipients do not build up
                                                                // across iterations.
                                                                MailMessage msg = new MailMessage();
                                                                // ReportEmail is a comma-separated list. Each entry
                                                                // is checked separately, and entries that fail
                                                                // validation are skipped without a log entry.
                                                                if (reportEmail != "")
                                                                {
                                                                    string[] emailSplits = reportEmail.Split(',');
                                                                    foreach (string extraEmail in emailSplits)
                                                                    {
                                                                        string t = extraEmail.ToString();
                                                                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(t.Trim()))
                                                                        {
                                                                            // The sending address is validated for every
                                                                            // recipient. If it is invalid, each valid recipient
                                                                            // causes its own error-log entry and no email is
                                                                            // sent.
                                                                            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(fromEmailAddress))
                                                                            {
                                                                                msg.To.Clear();
                                                                                msg.ReplyToList.Clear();
                                                                                msg.To.Add(t);
                                                                                // The From address is created from the building's
                                                                                // SendFromEmailAddress. The reply-to is either the
                                                                                // configured address or the sending address it fell
                                                                                // back to.
                                                                                msg.From = new MailAddress(fromEmailAddress);
                                                                                msg.ReplyToList.Add(alertEmailReplyAddress);
                                                                                msg.Subject = emailSubject;
                                                                                msg.Body = notSentTableHTML;
                                                                                msg.IsBodyHtml = isHtml;
                                                                                msg.Priority = MailPriority.Normal;

                                                                                // Sends the email through the building's own mail
                                                                                // settings for this year, and adds any error text to
                                                                                // emailErrors.
                                                                                bool result2 = GalmeNia.Common_thread_safe.SendEmailByBuildingYear(msg, curDistrictYear, curDistrictClientYear, buildingnum, myDbConnection, ref emailErrors);

                                                                                // The logged copy adds the subject in a one-cell
                                                                                // table above the report body.
                                                                                string bodyHtmlForLog = "<table><tr><td>" + emailSubject + "</td></tr></table></br>" + notSentTableHTML;
                                                                                // Every send attempt is written to the communication
                                                                                // log whether or not it succeeded. The building
                                                                                // number is padded to three digits, so building 7 is
                                                                                // logged as "007".
                                                                                SqlGenericFunctions_thread_safe.WriteToExternalCommunicationDetailLogTable((Int16)Communications_Types.email, buildingnum.ToString().PadLeft(3, '0'), curDistrictClientYear, bodyHtmlForLog, (Int16)Communication_Sender_Id.ZENRETIX, Modules.Background_Alerts, myDbConnection);
                                                                                if (result2 == false)
                                                                                {
                                                                                    // A failed send is also recorded in the exception
                                                                                    // log file for this database.
                                                                                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myDbConnection.Database), "The email Attendance Notification Report failed.", myDbConnection.Database);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // This entry is written once for each valid
                                                                                // recipient when the configured sending address does
                                                                                // not pass validation.
                                                                                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myDbConnection.Database), "The email Attendance Notification Report failed. Due to an invalid email address in the send_from_email value", myDbConnection.Database);

                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }


                                        }
                                    }
                                }



                            }


                        }
                        else
                        {
                            //no school Data exists for this year, sleep for about a week
                            result = "Sleeping until " + DateTime.Now.AddMilliseconds(604800000).ToString("f");
                            Thread.Sleep(604800000);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Collects the exception's message, source, target site and stack trace
                        // into one text block and writes it to the exception log path for this
                        // database. The loop then continues to the five-minute sleep.
                        string orgSource = ex.Source;
                        string orgMessage = ex.Message;
                        string orgStackTrace = ex.StackTrace;
                        string orgTargetSite = Convert.ToString(ex.TargetSite);

                        string errorcheck = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                          orgMessage, orgSource, orgTargetSite, orgStackTrace);

                        WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myDbConnection.Database), errorcheck, myDbConnection.Database);
                    }
                }
                // 300000 ms is five minutes. Every pass reaches this sleep except those cut short
                // by the continue above, and after the one-week sleep this sleep still follows.
                result = "Sleeping until " + DateTime.Now.AddMilliseconds(300000).ToString("f");
                Thread.Sleep(300000);
            }
        }















        //=========================================================
        // New Recurring Lunch Payment 
        public static void RecurringLunchPaymentsTask(object result, MySqlConnection myConnection)
        {
            // Performs a single pass over enabled recurring lunch payments for the current fall
            // year. Balance-based records are charged when the family balance is below the
            // threshold. Date-based records are charged on their day of the month, once per day.
            // Any exception in the pass is logged, and the method then returns. The result
            // parameter is passed by value, so the status texts assigned inside stay local to this
            // call.
            try
            {
                {
                    // Loads the online payment settings for the Lunch payment type. These settings
                    // supply the on/off switches and the private key used in the development-mode
                    // check.
                    OnlinePayments.ZENRETIXPayments.PaymentSettings paymentSettings = OnlinePayments.ZENRETIXPayments.LoadPaymentSettings(myConnection, (int)OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.Lunch);

                    bool isLunchPaymentsEnabled = Convert.ToBoolean(paymentSettings.IsEnabled);
                    bool isLunchAutoPaymentsEnabled = Convert.ToBoolean(paymentSettings.AllowRecurringPayments);

                    // Recurring charges run only when both lunch payments and recurring payments
                    // are enabled. If either is off, the method does nothing.
                    if ((isLunchPaymentsEnabled) && (isLunchAutoPaymentsEnabled))
                    {
                        string config_PrivateKey = paymentSettings.private_key;
                        string curDistrictYear = "";
                        Int16 iCurrentDistrictYearValue = 0;
                        Common_thread_safe.GetCurrentYearVars(out curDistrictYear, out iCurrentDistrictYearValue, myConnection);
                        string currSchoolYear = curDistrictYear;
                        // An empty current year ends the pass without charging anyone.
                        if (currSchoolYear =="")
                        {
                            return;
                        }
                        // For a fall year value Y this produces the text "Y-(Y+1)". In this method
                        // the value is computed but not passed to any call.
                        string curDistrictClientYear = iCurrentDistrictYearValue.ToString() + "-" + (iCurrentDistrictYearValue + 1).ToString();

                        if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(iCurrentDistrictYearValue, myConnection))
                        {
                            Int16 paymentType = 0;
                            // Recurring records live in one fixed table for all years. PaymentType
                            // 0 limits the query to records of that type, and the same value is
                            // later passed as text to ChargeCustomer.
                            string autoRechargeTableName = "Onlinepayments_Lunch_Recurring";

                            // Selects only enabled records for the current fall year. Amounts in
                            // this table are read as hundredths and divided by 100 below.
                            string sqlAllAutoLunch = "SELECT AutoSequenceID, IsEnabled, FamRefNum, YearAsOfFall, PaymentType, CustomerPaymentID, PaymentMethodID, RecurringType, RechargeDay, RechargeBalance, DepositAmount, ChargeAmount, LastChargedDate FROM " + autoRechargeTableName + " WHERE YearAsOfFall =" + iCurrentDistrictYearValue + " AND PaymentType = " + paymentType + " AND IsEnabled = 1;";
                            DataTable isAutoLunch = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlAllAutoLunch, myConnection);

                            //bail out here if in debug mode
                            System.Web.Configuration.CompilationSection box = (System.Web.Configuration.CompilationSection)System.Configuration.ConfigurationManager.GetSection("system.web/compilation");

                            // A debug build that is not marked as a release skips all charges when
                            // the private key does not contain "test_". It reports how many
                            // records were found and returns. IsRelease must exist in appSettings,
                            // because a missing key makes ToString throw, and that exception is
                            // logged.
                            if ((System.Configuration.ConfigurationManager.AppSettings["IsRelease"].ToString() == "0") && (box.Debug) && (!config_PrivateKey.Contains("test_")))
                            {
                                result = "in Dev Mode: Skipping " + isAutoLunch.Rows.Count.ToString() + " Recurring Lunch Payments found.";
                                return;
                            }



                            if (isAutoLunch.Rows.Count > 0)
                            {
                                // Each record is handled on its own. A failed charge or a missing
                                // balance row does not stop later records, but any exception ends
                                // the whole pass.
                                foreach (DataRow row in isAutoLunch.Rows)
                                {
                                    // The table names depend only on the year, so they are the
                                    // same for every record.
                                    string tableBalances = SqlTableDefinitions_Thread_Safe.GetAYearTablename(MySQL_Tables.FamilyLunchBalance_View, curDistrictYear);
                                    string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename(MySQL_Tables.Students, curDistrictYear);
                                    string tableContacts = MySQL_Tables.Contacts;
                                    string tableStudentContacts = MySQL_Tables.StuContactRef;

                                    string famRefNum = row["FamRefNum"].ToString();
                                    string rechargeID = row["CustomerPaymentID"].ToString();
                                    string paymentMethodID = row["PaymentMethodID"].ToString();
                                    // Stored amounts are in hundredths. For example, a
                                    // DepositAmount of 2500 becomes the string "25", and 1250
                                    // becomes "12.5". These strings are what ChargeCustomer
                                    // receives.
                                    string depositAmount = (Convert.ToDouble(row["DepositAmount"]) / 100).ToString();
                                    string chargeAmount = (Convert.ToDouble(row["ChargeAmount"]) / 100).ToString();
                                    // Convert.ToInt16 throws OverflowException for AutoSequenceID
                                    // values above 32767, which ends the pass in the catch block.
                                    Int16 uniqueBalID = Convert.ToInt16(row["AutoSequenceID"]);

                                    // Finds the family's contact name and up to eight email
                                    // addresses through reference records with RecordType 7 that
                                    // link to member students. The LEFT JOIN with IFNULL yields a
                                    // balance of 0 when the balance view has no row for the
                                    // family.
                                    string sqlBalances = "SELECT DISTINCT v.FamRefNum , IFNULL(v.Balance, 0) AS Balance , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.Email AS ContactEmail1 , c.Email2 AS ContactEmail2 , c.Email3 AS ContactEmail3 , c.Email4 AS ContactEmail4 , c.Email5 AS ContactEmail5 , c.Email6 AS ContactEmail6 , c.Email7 AS ContactEmail7 , c.Email8 AS ContactEmail8 FROM " + tableContacts + " c JOIN " + tableStudentContacts + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 JOIN " + tableStudents + " s ON scr.StuRefNum = s.StuRefNum AND s.IsMember = 1 LEFT JOIN " + tableBalances + " v ON c.FamRefNum = v.FamRefNum WHERE c.FamRefNum=" + row["FamRefNum"].ToString() + ";";
                                    DataTable dtBalances = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlBalances, myConnection);



                                    // A family without such a contact and member-student link is
                                    // skipped without charging and without a notice.
                                    if (dtBalances.Rows.Count > 0)
                                    {
                                        string ContactName = dtBalances.Rows[0]["ContactName"].ToString();

                                        // RecurringType 0 means charging is driven by the balance.
                                        // Any other value falls to the day-of-month branch.
                                        if (Convert.ToInt16(row["RecurringType"]) == 0)
                                        {
                                            //Parent balance Based
                                            double currentParentBal = Convert.ToDouble(dtBalances.Rows[0]["Balance"]);
                                            // The recharge threshold is also stored in hundredths.
                                            // For example, 1000 becomes 10.0 and is compared with
                                            // the balance as read.
                                            double rechargeParentBal = (Convert.ToDouble(row["RechargeBalance"]) / 100);
                                            if (currentParentBal < rechargeParentBal)
                                            {
                                                // A charge is made only if the deposit would lift
                                                // the balance above the threshold. For example, a
                                                // balance of 4 with a threshold of 10 and a deposit
                                                // of 25 gives 29, which is above 10, so the card is
                                                // charged. With a deposit of 5 the total is 9, so
                                                // recurring payments are stopped instead.
                                                if ((currentParentBal + Convert.ToDouble(depositAmount)) > rechargeParentBal)
                                                {
                                                    OnlinePayments.ZENRETIXPayments.ChargeReturnObject chargeResult = new OnlinePayments.ZENRETIXPayments.ChargeReturnObject();
                                                    // Charges the saved customer and payment method for
                                                    // this family. Only a statusCode of exactly "OK"
                                                    // counts as success.
                                                    chargeResult = OnlinePayments.ZENRETIXPayments.ChargeCustomer(rechargeID, chargeAmount, depositAmount, paymentMethodID, paymentType.ToString(), famRefNum, "", "", ContactName, curDistrictYear, "", "", "", myConnection);
                                                    if (chargeResult.statusCode == "OK")
                                                    {
                                                        //Update recurring billing table
                                                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE Onlinepayments_Lunch_Recurring SET LastChargedDate = NOW() WHERE AutoSequenceID = " + uniqueBalID + ";", myConnection);

                                                        //sendemail or log auto payment success
                                                        //Email Confirmation                                                      
                                                        EmailAutoPaymentConfirmation(dtBalances.Rows[0], depositAmount, curDistrictYear, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.Lunch), myConnection);

                                                    }
                                                    else
                                                    {
                                                        // A failed charge leaves LastChargedDate unchanged
                                                        // and passes the gateway status code to the failure
                                                        // email.
                                                        EmailAutoPaymentFailure(dtBalances.Rows[0], depositAmount, uniqueBalID, curDistrictYear, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.Lunch), chargeResult.statusCode, myConnection);
                                                    }

                                                }
                                                else
                                                {
                                                    //stop futher recharges since Balance + recharge amount will not get them to the recharge balance.
                                                    //Stop Auto Payments
                                                    //Send Email to notify them
                                                    StopAutoLunchPayments(dtBalances.Rows[0], currentParentBal, depositAmount, uniqueBalID, curDistrictYear, myConnection);
                                                }

                                            }
                                        }
                                        else
                                        {
                                            //Date Based
                                            Int16 rechargeDay = Convert.ToInt16(row["RechargeDay"]);
                                            // Convert.ToDateTime on the text of a null
                                            // LastChargedDate throws, which ends the pass in the
                                            // catch block.
                                            DateTime lastChargedDate = Convert.ToDateTime(row["LastChargedDate"].ToString());

                                            DateTime todaysDate = DateTime.Now;
                                            // A charge is made when today's day of the month
                                            // equals RechargeDay and no successful charge has been
                                            // recorded today. For example, a RechargeDay of 15
                                            // charges on the 15th only. A day number that a month
                                            // lacks, such as 31, never matches in that month.
                                            if ((todaysDate.Day == rechargeDay) && (lastChargedDate.Date < DateTime.Today))
                                            {
                                                OnlinePayments.ZENRETIXPayments.ChargeReturnObject chargeResult = new OnlinePayments.ZENRETIXPayments.ChargeReturnObject();
                                                // This is the same charge call as in the
                                                // balance-based branch, using this record's saved
                                                // payment details and deposit amount.
                                                chargeResult = OnlinePayments.ZENRETIXPayments.ChargeCustomer(rechargeID, chargeAmount, depositAmount, paymentMethodID, paymentType.ToString(), famRefNum, "", "", ContactName, curDistrictYear, "", "", "", myConnection);
                                                if (chargeResult.statusCode == "OK")
                                                {
                                                    //Update recurring billing table
                                                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(@"UPDATE Onlinepayments_Lunch_Recurring SET LastChargedDate = NOW() WHERE AutoSequenceID = " + uniqueBalID + ";", myConnection);

                                                    //sendemail or log auto payment success
                                                    //Email Confirmation                                                      
                                                    EmailAutoPaymentConfirmation(dtBalances.Rows[0], depositAmount, curDistrictYear, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.Lunch), myConnection);
                                                }
                                                else
                                                {
                                                    // Because LastChargedDate stays unchanged after a
                                                    // failure, a later pass on the same recharge day
                                                    // will attempt the charge again.
                                                    EmailAutoPaymentFailure(dtBalances.Rows[0], depositAmount, uniqueBalID, curDistrictYear, Convert.ToInt16(OnlinePayments.ZENRETIXPayments.OnlinePaymentTypes.Lunch), chargeResult.statusCode, myConnection);
                                                }
                                            }
                                        }
                                    }
                                }

                            }







                        }
                        else
                        {
                            //no school Data exists for this year, sleep for about a week
                            result = "Sleeping until " + DateTime.Now.AddMilliseconds(604800000).ToString("f");
                            // 604800000 ms is seven days. This call blocks the calling thread for
                            // that long before the method returns.
                            System.Threading.Thread.Sleep(604800000);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including those from the payment, email and configuration calls,
                // is formatted into one text block with its message, source, target site and stack
                // trace, and written to this database's exception log. The pass then ends.
                string orgSource = ex.Source;
                string orgMessage = ex.Message;
                string orgStackTrace = ex.StackTrace;
                string orgTargetSite = Convert.ToString(ex.TargetSite);

                string errorcheck = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                  orgMessage, orgSource, orgTargetSite, orgStackTrace);

                WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), errorcheck, myConnection.Database);


            }
        }






    }
}
