/*
 * Builds the data behind parent lunch-balance, attendance and missing-score alerts by running
 * MySQL queries against tables whose names are resolved per school year, and for some per
 * building, through SqlTableDefinitions_Thread_Safe before each query. The two AlertData methods
 * return raw joined rows carrying contact names and up to eight email columns for every matching
 * family. The AlertEvent methods narrow to one family, and for attendance and scores to one
 * student, and return rows shaped as dashboard events with Title, StartDate, EndDate, Detail and
 * an EventType taken from ParentDashBoardEvents. Every query runs on the caller's MySqlConnection
 * through SolviVex.DataAccess_thread_safe, and no state is kept between calls. The attendance and
 * missing-score event methods read the student-family alert configuration first and query the
 * day's records only when a matching flag is set, so a missing configuration yields an empty table
 * that still has the full column set.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace CallaVio
{
    public partial class ParentCommon
    {
        /// <summary>
        /// Returns the low-balance event for one family: a row appears only when the family's
        /// balance, with a missing balance counted as 0, is below the configured Amount divided by
        /// 100. For example, Amount 500 gives a limit of 5, so a balance of 4.20 produces a row and
        /// 5.00 does not. Because every join is inner, the family also needs a configuration row, a
        /// StuContactRef link with RecordType 7 to a student with IsMember = 1, and a row in the
        /// balance view; otherwise the table comes back empty.
        /// </summary>
        public static DataTable GetParentLunchBalanceAlertEvent(string current_school_yearXXYY, long famRefNum, MySqlConnection myConnection)
        {

            // Each of the three year tables is resolved by logical name plus the school-year code,
            // so the same query text reads a different physical table or view for each year.
            string contactsAlertConfigurationLunchBalanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationLunchBalance", current_school_yearXXYY);
            string familyLunchBalanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", current_school_yearXXYY);
            string students_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);

            string contactsTable = "Contacts";
            string stuContactRefTable = "StuContactRef";
            string AlertTitle = "Lunch Account Notice";
            string messagePrefix = "Family lunch balance: $";

            // DISTINCT collapses the duplicates that the StuContactRef and Students joins create
            // when one family links to several member students, leaving one row per family.
            // StartDate and EndDate are both the current server time, written as month/day/year
            // plus 12-hour time. Detail truncates to two decimals, so a balance of 3.456 reads
            // "Family lunch balance: $3.45". EventType is the enum's numeric value as text.
            // famRefNum is a long, so its text holds only digits and an optional minus sign.
            DataTable tableParentLunchBalanceAlert = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT v.FamRefNum , '" + AlertTitle + "' AS Title , IFNULL(v.Balance, 0) AS Balance , CAST(b.Amount/100 AS DECIMAL) AS LowBalanceLimit , DATE_FORMAT(NOW(), '%c/%e/%Y %r') AS StartDate , DATE_FORMAT(NOW(), '%c/%e/%Y %r') AS EndDate ,  CONCAT('" + messagePrefix + "', '' , TRUNCATE(IFNULL(v.Balance, 0), 2)) AS Detail , '" + Convert.ToInt16(ParentDashBoardEvents.LunchBalanceAlert).ToString() + "' AS EventType FROM " + contactsTable + " c JOIN " + contactsAlertConfigurationLunchBalanceTable + " b ON c.FamRefNum = b.FamRefNum JOIN " + stuContactRefTable + " scr ON b.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 JOIN " + students_Table + " s ON scr.StuRefNum = s.StuRefNum AND s.IsMember = 1 JOIN " + familyLunchBalanceTable + " v ON b.FamRefNum = v.FamRefNum WHERE c.famRefNum = " + famRefNum.ToString() + " AND IFNULL(v.Balance, 0)<CAST(b.Amount/100 AS DECIMAL);", myConnection);

            return tableParentLunchBalanceAlert;
        }
        /// <summary>
        /// Returns every family that has a lunch-balance configuration and a linked member student,
        /// with no comparison of balance to limit. Each row therefore carries both Balance and
        /// LowBalanceLimit, together with the contact name and the eight email columns. The name is
        /// built from IFNULL parts joined by a space, so a contact with no last name still gets a
        /// trailing space rather than a NULL name.
        /// </summary>
        public static DataTable GetParentLunchBalanceAlertData(string current_school_yearXXYY, MySqlConnection myConnection)
        {

            string contactsAlertConfigurationLunchBalanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationLunchBalance", current_school_yearXXYY);
            string familyLunchBalanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", current_school_yearXXYY);
            string students_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);

            string contactsTable = "Contacts";
            string stuContactRefTable = "StuContactRef";

            DataTable tableParentLunchBalanceAlert = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT v.FamRefNum , IFNULL(v.Balance, 0) AS Balance , CAST(b.Amount/100 AS DECIMAL) AS LowBalanceLimit , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.Email AS ContactEmail1 , c.Email2 AS ContactEmail2 , c.Email3 AS ContactEmail3 , c.Email4 AS ContactEmail4 , c.Email5 AS ContactEmail5 , c.Email6 AS ContactEmail6 , c.Email7 AS ContactEmail7 , c.Email8 AS ContactEmail8 FROM " + contactsTable + " c JOIN " + contactsAlertConfigurationLunchBalanceTable + " b ON c.FamRefNum = b.FamRefNum JOIN " + stuContactRefTable + " scr ON b.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 JOIN " + students_Table + " s ON scr.StuRefNum = s.StuRefNum AND s.IsMember = 1 JOIN " + familyLunchBalanceTable + " v ON b.FamRefNum = v.FamRefNum;", myConnection);

            return tableParentLunchBalanceAlert;
        }
        /// <summary>
        /// Builds today's attendance events for one student-family pair. The method finds today's
        /// school day number, reads how many periods the building has, checks the pair's absent and
        /// tardy alert flags, then reads the earliest-updated attendance row for today. It returns
        /// up to two rows: one listing absent periods or "Absent All Day", and one listing tardy
        /// periods. It returns an empty table when today maps to no day number, no flag is on, or
        /// no attendance row exists.
        /// </summary>
        public static DataTable GetParentAttendanceAlertEvent(long famRefNum, long stuRefNum, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {

            string contactsAlertConfigurationAttendanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationAttendance", current_school_yearXXYY);
            string periodAttendanceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", current_school_yearXXYY, bldgNum);
            string dayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", current_school_yearXXYY);
            string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string adminInfoTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", current_school_yearXXYY, bldgNum);


            // Eleven string columns are built here, in the same layout as the missing-scores table
            // below, so both kinds of event can be read the same way. Attendance rows fill only
            // StuRefNum, Title, StartDate, EndDate, Detail and EventType; Location, ContactPhone,
            // TeacherName, TeacherEmail and CourseName stay DBNull.
            DataTable tableAttendanceUpdate = new DataTable();
            DataColumn dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "StuRefNum";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "Title";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "StartDate";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "EndDate";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "Detail";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "Location";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "ContactPhone";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "TeacherName";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "TeacherEmail";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "CourseName";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "EventType";
            tableAttendanceUpdate.Columns.Add(dcStuRefNum);

            int num_periods, dayNum;
            // Both start at -1, so when no day number is found the period count is never read and
            // the empty table is returned.
            num_periods = dayNum = -1;
            // Today's date is passed as month/day/year with no leading zeros, for example 3/7 of a
            // year rather than 03/07. Only a positive result continues past the next check.
            dayNum = GalmeNia.Common_thread_safe.FindClosestDayNumber(DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(), current_school_yearXXYY, false, myConnection);
            if (dayNum > 0)
            {
                // Only SchoolPeriods is used from this query. Reading Rows[0] assumes the
                // building's admin table has at least one row, since an empty result throws here.
                num_periods = Convert.ToInt32(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolPeriods , AlertCheckGradeEmailDelay , AlertCheckAttendanceEmailDelay , IsAlertGradeEmailOncePerDay , IsScheduleCheck FROM " + adminInfoTable + ";", myConnection).Rows[0]["SchoolPeriods"]);
                // IFNULL turns each unset flag into 0, so the Convert.ToBoolean calls below read
                // false instead of meeting DBNull.
                DataTable tableContactAttendanceAlerts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum , FamRefNum , IFNULL(IsAbsentExcCheck, 0) AS IsAbsentExcCheck , IFNULL(IsAbsentUnexCheck, 0) AS IsAbsentUnexCheck , IFNULL(IsTardyExcCheck, 0) AS IsTardyExcCheck , IFNULL(IsTardyUnexCheck, 0) AS IsTardyUnexCheck FROM " + contactsAlertConfigurationAttendanceTable + " WHERE StuRefNum = " + stuRefNum.ToString() + " AND FamRefNum = " + famRefNum.ToString() + ";", myConnection);

                bool isAbsentEmail, isTardyEmail;
                isAbsentEmail = isTardyEmail = false;
                // With no configuration row for this exact student and family, both flags stay
                // false and the method returns the empty table. The excused and unexcused variants
                // are OR'd together, so either one turns on the whole absent or tardy alert.
                if (tableContactAttendanceAlerts.Rows.Count > 0)
                {
                    if (Convert.ToBoolean(tableContactAttendanceAlerts.Rows[0]["IsAbsentExcCheck"]) || Convert.ToBoolean(tableContactAttendanceAlerts.Rows[0]["IsAbsentUnexCheck"]))
                    {
                        isAbsentEmail = true;
                    }

                    if (Convert.ToBoolean(tableContactAttendanceAlerts.Rows[0]["IsTardyExcCheck"]) || Convert.ToBoolean(tableContactAttendanceAlerts.Rows[0]["IsTardyUnexCheck"]))
                    {
                        isTardyEmail = true;
                    }
                }

                if (isTardyEmail || isAbsentEmail)
                {
                    // Ordering by UpdateDate ascending and reading only Rows[0] below means that
                    // if several rows exist for today, the earliest-updated one decides the event.
                    // DayDate is kept as stored and later used as the event's start and end.
                    DataTable tableNewAttendance = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT pa.DayNum , d.DayDate , pa.Per00AttendCode , pa.Per01AttendCode , pa.Per02AttendCode , pa.Per03AttendCode , pa.Per04AttendCode , pa.Per05AttendCode , pa.Per06AttendCode , pa.Per07AttendCode , pa.Per08AttendCode , pa.Per09AttendCode , pa.Per00Reason , pa.Per01Reason , pa.Per02Reason , pa.Per03Reason , pa.Per04Reason , pa.Per05Reason , pa.Per06Reason , pa.Per07Reason , pa.Per08Reason , pa.Per09Reason , DATE_FORMAT(pa.UpdateDate, '%c/%e/%Y %r') AS DateTime , pa.UpdateDate , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + periodAttendanceTable + " pa JOIN " + dayNamesTable + " d ON pa.DayNum = d.DayNumber JOIN " + studentsTable + " s ON s.StuRefNum = pa.StuRefNum WHERE pa.DayNum =" + dayNum.ToString() + " AND s.StuRefNum = " + stuRefNum.ToString() + " ORDER BY pa.UpdateDate ASC;", myConnection);

                    if (tableNewAttendance.Rows.Count > 0)
                    {
                        string dayDate = tableNewAttendance.Rows[0]["DayDate"].ToString();
                        // All ten code columns must hold values here, because Convert.ToInt32
                        // throws on DBNull.
                        int attendCode00 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per00AttendCode"]);
                        int attendCode01 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per01AttendCode"]);
                        int attendCode02 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per02AttendCode"]);
                        int attendCode03 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per03AttendCode"]);
                        int attendCode04 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per04AttendCode"]);
                        int attendCode05 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per05AttendCode"]);
                        int attendCode06 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per06AttendCode"]);
                        int attendCode07 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per07AttendCode"]);
                        int attendCode08 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per08AttendCode"]);
                        int attendCode09 = Convert.ToInt32(tableNewAttendance.Rows[0]["Per09AttendCode"]);

                        string tardyStr, absentStr;
                        tardyStr = absentStr = "";
                        int absentCount = 0;

                        // Each period's block runs only when the building's SchoolPeriods is at
                        // least that period number, so codes recorded beyond the configured count
                        // are ignored. Codes 3 or 4 add the period to the tardy list and codes 1
                        // or 2 add it to the absent list, each only when the matching alert flag
                        // is on. The leading space in the period 0 tardy entry is removed by the
                        // trim further down.
                        if (num_periods >= 0)
                        {
                            if (isTardyEmail && (attendCode00 == 3 || attendCode00 == 4))
                            {
                                tardyStr += " 0, ";
                            }
                            if (isAbsentEmail && (attendCode00 == 1 || attendCode00 == 2))
                            {
                                absentStr += "0, ";

                            }
                        }

                        // Periods 1 through 9 repeat one pattern, and each absence they record
                        // also raises absentCount, which chooses the wording of the absent detail
                        // below.
                        if (num_periods >= 1)
                        {
                            if (isTardyEmail && (attendCode01 == 3 || attendCode01 == 4))
                            {
                                tardyStr += "1, ";
                            }
                            if (isAbsentEmail && (attendCode01 == 1 || attendCode01 == 2))
                            {
                                absentStr += "1, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 2)
                        {
                            if (isTardyEmail && (attendCode02 == 3 || attendCode02 == 4))
                            {
                                tardyStr += "2, ";
                            }
                            if (isAbsentEmail && (attendCode02 == 1 || attendCode02 == 2))
                            {
                                absentStr += "2, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 3)
                        {
                            if (isTardyEmail && (attendCode03 == 3 || attendCode03 == 4))
                            {
                                tardyStr += "3, ";
                            }
                            if (isAbsentEmail && (attendCode03 == 1 || attendCode03 == 2))
                            {
                                absentStr += "3, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 4)
                        {
                            if (isTardyEmail && (attendCode04 == 3 || attendCode04 == 4))
                            {
                                tardyStr += "4, ";
                            }
                            if (isAbsentEmail && (attendCode04 == 1 || attendCode04 == 2))
                            {
                                absentStr += "4, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 5)
                        {
                            if (isTardyEmail && (attendCode05 == 3 || attendCode05 == 4))
                            {
                                tardyStr += "5, ";
                            }
                            if (isAbsentEmail && (attendCode05 == 1 || attendCode05 == 2))
                            {
                                absentStr += "5, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 6)
                        {
                            if (isTardyEmail && (attendCode06 == 3 || attendCode06 == 4))
                            {
                                tardyStr += "6, ";
                            }
                            if (isAbsentEmail && (attendCode06 == 1 || attendCode06 == 2))
                            {
                                absentStr += "6, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 7)
                        {
                            if (isTardyEmail && (attendCode07 == 3 || attendCode07 == 4))
                            {
                                tardyStr += "7, ";
                            }
                            if (isAbsentEmail && (attendCode07 == 1 || attendCode07 == 2))
                            {
                                absentStr += "7, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 8)
                        {
                            if (isTardyEmail && (attendCode08 == 3 || attendCode08 == 4))
                            {
                                tardyStr += "8, ";
                            }
                            if (isAbsentEmail && (attendCode08 == 1 || attendCode08 == 2))
                            {
                                absentStr += "8, ";
                                absentCount++;
                            }
                        }

                        if (num_periods >= 9)
                        {
                            if (isTardyEmail && (attendCode09 == 3 || attendCode09 == 4))
                            {
                                tardyStr += "9, ";
                            }
                            if (isAbsentEmail && (attendCode09 == 1 || attendCode09 == 2))
                            {
                                absentStr += "9, ";
                                absentCount++;
                            }
                        }

                        // Trimming spaces and commas from both ends removes the trailing
                        // separator, so "2, 5, " becomes "2, 5". The tardy list gets the same
                        // treatment, so an empty list stays empty and adds no row.
                        absentStr = absentStr.Trim(' ', ',', '/');
                        tardyStr = tardyStr.Trim(' ', ',', '/');
                        // With 6 periods and absences recorded in periods 1 through 6, absentCount
                        // is 6, which is at least 6, so the detail becomes "Absent All Day".
                        // Absences in periods 2 and 5 give a count of 2 and "Absent during:
                        // Periods 2, 5". A single absence in period 4 gives "Absent during: Period
                        // 4".
                        if (absentCount >= num_periods)
                        {
                            absentStr = "Absent All Day";
                        }
                        else if (absentCount > 0)
                        {
                            if (absentCount > 1)
                            {
                                absentStr = "Absent during: Periods " + absentStr;
                            }
                            else
                            {
                                absentStr = "Absent during: Period " + absentStr;
                            }
                        }

                        // The absent row is added only when the alert is on and some text was
                        // built. Its start and end are both the day's DayDate.
                        if(isAbsentEmail && absentStr != "")
                        {
                            string Title = "Attendance Update";

                            DataRow dr = tableAttendanceUpdate.NewRow();
                            dr["StuRefNum"] = stuRefNum.ToString();
                            dr["Title"] = Title;
                            dr["StartDate"] = dayDate;
                            dr["EndDate"] = dayDate;
                            dr["Detail"] = absentStr;
                            dr["EventType"] = Convert.ToInt16(ParentDashBoardEvents.AttendanceAlert).ToString();
                            tableAttendanceUpdate.Rows.Add(dr);
                        }

                        // The tardy row is separate from the absent row, so one student can get
                        // two rows for the same day. Detail places the period list after a newline
                        // and carriage return, for example "Tardy during:\n\r1, 3".
                        if (isTardyEmail && tardyStr != "")
                        {
                            string Title = "Attendance Update";

                            DataRow dr = tableAttendanceUpdate.NewRow();
                            dr["StuRefNum"] = stuRefNum.ToString();
                            dr["Title"] = Title;
                            dr["StartDate"] = dayDate;
                            dr["EndDate"] = dayDate;
                            dr["Detail"] = "Tardy during:\n\r" + tardyStr;
                            dr["EventType"] = Convert.ToInt16(ParentDashBoardEvents.AttendanceAlert).ToString();
                            tableAttendanceUpdate.Rows.Add(dr);
                        }
                    }
                }
            }
            return tableAttendanceUpdate;
        }
        /// <summary>
        /// Returns every attendance row in one building updated inside a time window, joined to
        /// each contact whose StuContactRef link has RecordType 1 and IsIncludeInMailings = 1 and
        /// who has an attendance-alert configuration for that student. A row comes back for each
        /// attendance record and contact pair. The four flags are returned as they are, so rows
        /// appear even when every flag is 0.
        /// </summary>
        public static DataTable GetParentAttendanceAlertData(string alert_date_attend, string start_of_work_time, int attendance_email_delay, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {

            string contactsAlertConfigurationAttendanceTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationAttendance", current_school_yearXXYY);
            string periodAttendanceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", current_school_yearXXYY,bldgNum);
            string dayNamesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", current_school_yearXXYY);
            string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);

            string contactsTable = "Contacts";
            string stuContactRefTable = "StuContactRef";

            // A null argument becomes an empty string. Both values are passed through
            // MySqlHelper.EscapeString because they are placed inside single quotes in the query
            // text below.
            string safeAlertDate = MySqlHelper.EscapeString(alert_date_attend ?? "");
            string safeStartOfWorkTime = MySqlHelper.EscapeString(start_of_work_time ?? "");

            // An update is included when it is strictly later than the alert date and strictly
            // earlier than the start-of-work time minus the delay. For example, a start of 8:00
            // with a 15-minute delay admits updates up to, but not at, 7:45. The integer delay is
            // placed directly after INTERVAL as a number of minutes.
            DataTable tableNewAttendance = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT pa.DayNum , d.DayDate , pa.Per00AttendCode , pa.Per01AttendCode , pa.Per02AttendCode , pa.Per03AttendCode , pa.Per04AttendCode , pa.Per05AttendCode , pa.Per06AttendCode , pa.Per07AttendCode , pa.Per08AttendCode , pa.Per09AttendCode , pa.Per00Reason , pa.Per01Reason , pa.Per02Reason , pa.Per03Reason , pa.Per04Reason , pa.Per05Reason , pa.Per06Reason , pa.Per07Reason , pa.Per08Reason , pa.Per09Reason , pa.UpdateDate , s.FirstName AS StudentFirstName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , CONCAT(IFNULL(con.FirstName, ''), ' ', IFNULL(con.LastName, '')) AS ContactName , con.Email AS ContactEmail1 , con.Email2 AS ContactEmail2 , con.Email3 AS ContactEmail3 , con.Email4 AS ContactEmail4 , con.Email5 AS ContactEmail5 , con.Email6 AS ContactEmail6 , con.Email7 AS ContactEmail7 , con.Email8 AS ContactEmail8 , a.StuRefNum , a.FamRefNum , IFNULL(IsAbsentExcCheck, 0) AS IsAbsentExcCheck , IFNULL(IsAbsentUnexCheck, 0) AS IsAbsentUnexCheck , IFNULL(IsTardyExcCheck, 0) AS IsTardyExcCheck , IFNULL(IsTardyUnexCheck, 0) AS IsTardyUnexCheck FROM " + periodAttendanceTable + " pa JOIN " + dayNamesTable + " d ON pa.DayNum = d.DayNumber JOIN " + studentsTable + " s ON s.StuRefNum = pa.StuRefNum JOIN " + stuContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + contactsTable + " con ON con.FamRefNum = scr.FamRefNum JOIN " + contactsAlertConfigurationAttendanceTable + " a ON a.StuRefNum = pa.StuRefNum AND a.FamRefNum = con.FamRefNum WHERE pa.UpdateDate > '" + safeAlertDate + "' AND pa.UpdateDate < DATE_SUB('" + safeStartOfWorkTime + "', INTERVAL " + attendance_email_delay.ToString() + " MINUTE) AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 ORDER BY pa.UpdateDate ASC;", myConnection);
            return tableNewAttendance;
        }
        /// <summary>
        /// Builds one "Score Update" event for each missing-score record of one student that was
        /// updated today or later, but only when that student-family pair has IsMissingScoresCheck
        /// set. Unlike the attendance rows, these fill TeacherName, TeacherEmail and CourseName.
        /// </summary>
        public static DataTable GetParentMissingScoresAlertEvent(long famRefNum, long stuRefNum, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {

            string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string sectionsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string coursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string contactsAlertConfigurationMissingScoresTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactsAlertConfigurationMissingScores", current_school_yearXXYY);
            string missingScoresTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", current_school_yearXXYY, bldgNum);

            string contactsTable = "Contacts";
            string stuContactRefTable = "StuContactRef";
            string stuContactRef_OtherFamiliesTable = "StuContactRefOther";
            string coursesTermsTable = "Static_Terms";
            string gradeTermsTable = "static_gradebook_gradeterms";

            // Same eleven-column string layout as the attendance event table. Location and
            // ContactPhone are never filled here.
            DataTable tableParentMissingScoresAlert = new DataTable();
            DataColumn dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "StuRefNum";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "Title";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "StartDate";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "EndDate";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "Detail";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "Location";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "ContactPhone";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "TeacherName";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "TeacherEmail";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "CourseName";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);
            dcStuRefNum = new DataColumn();
            dcStuRefNum.DataType = Type.GetType("System.String");
            dcStuRefNum.ColumnName = "EventType";
            tableParentMissingScoresAlert.Columns.Add(dcStuRefNum);

            // A missing configuration row leaves isEmail false and returns the empty table. When
            // the row exists, IsMissingScoresCheck must hold a value, since it is read without
            // IFNULL and Convert.ToBoolean throws on DBNull.
            DataTable tableMissingScoresAlert = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT StuRefNum , FamRefNum , IsMissingScoresCheck FROM " + contactsAlertConfigurationMissingScoresTable + " WHERE StuRefNum = " + stuRefNum.ToString() + " AND FamRefNum = " + famRefNum.ToString() + ";", myConnection);

            bool isEmail = false;
            if (tableMissingScoresAlert.Rows.Count > 0)
            {
                isEmail = Convert.ToBoolean(tableMissingScoresAlert.Rows[0]["IsMissingScoresCheck"]);
            }

            if (isEmail)
            {
                // Only scores stored as 'M' or 'MI' are selected, and DATE(UpdateDate) >=
                // DATE(NOW()) keeps today's updates and any later-dated ones. Every join is inner,
                // so a record drops out unless its section, course, term, teacher, grade term,
                // StuContactRefOther row and a mailing contact with RecordType 1 all exist. A
                // record repeats once for each such contact row of this family.
                DataTable tableNewMissingScores = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.AssignmentName , Date_Format(p.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , p.AssignmentWeight , p.AssignmentPoints , p.AssignmentScore , p.StuRefNum , Date_Format(p.PublishDate, '%m/%d/%Y') AS PublishDate , DATE_FORMAT(p.UpdateDate, '%c/%e/%Y %r') AS DateTime , p.UpdateDate , crs.CourseName , cs.TermCode , x.TermCodeDesc , cs.Period , t.Teacher , t.Email AS TeacherEmail , s.FirstName AS StudentFirstName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , CONCAT(IFNULL(con.FirstName, ''), ' ', IFNULL(con.LastName, '')) AS ContactName FROM " + missingScoresTable + " p JOIN " + sectionsTable + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID JOIN " + coursesTable + " crs ON crs.CourseNum = cs.CourseNum JOIN " + coursesTermsTable + " x ON cs.TermCode = x.TermCode JOIN " + teacherTable + " t ON t.TeacherNumber = cs.Teacher JOIN " + students + " s ON s.StuRefNum = p.StuRefNum JOIN " + stuContactRef_OtherFamiliesTable + " scro ON s.StuRefNum = scro.StuRefNum JOIN " + stuContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + contactsTable + " con ON con.FamRefNum = scr.FamRefNum JOIN " + gradeTermsTable + " x2 ON p.GradeTermCode = x2.GradeTermCode WHERE DATE(p.UpdateDate) >= DATE(NOW()) AND p.AssignmentScore IN ('M', 'MI') AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 AND s.StuRefNum = " + stuRefNum.ToString() + " AND con.FamRefNum = " + famRefNum.ToString() + " ORDER BY p.UpdateDate ASC;", myConnection);

                // Each returned row becomes its own event, so duplicates from the joins carry
                // through as duplicate events. StartDate and EndDate are both the formatted update
                // time.
                for (int iLoop = 0; iLoop < tableNewMissingScores.Rows.Count; iLoop++)
                {
                    string teacherName = tableNewMissingScores.Rows[iLoop]["Teacher"].ToString();
                    string teacherEmail = tableNewMissingScores.Rows[iLoop]["TeacherEmail"].ToString();
                    string courseName = tableNewMissingScores.Rows[iLoop]["CourseName"].ToString();
                    string assignName = tableNewMissingScores.Rows[iLoop]["AssignmentName"].ToString();
                    string assignDate = tableNewMissingScores.Rows[iLoop]["AssignmentDate"].ToString();
                    string assignPoints = tableNewMissingScores.Rows[iLoop]["AssignmentPoints"].ToString();
                    string updateDate = tableNewMissingScores.Rows[iLoop]["DateTime"].ToString();

                    string Title = "Score Update";
                    // For AssignmentName "Lab 3" and AssignmentPoints 20, the detail reads "Lab 3
                    // due on " followed by the month/day/year date, then " and had 20 possible
                    // points."
                    string msgStr = assignName + " due on " + assignDate + " and had " + assignPoints + " possible points.";


                    DataRow dr = tableParentMissingScoresAlert.NewRow();
                    dr["StuRefNum"] = stuRefNum.ToString();
                    dr["Title"] = Title;
                    dr["StartDate"] = updateDate;
                    dr["EndDate"] = updateDate;
                    dr["Detail"] = msgStr;
                    dr["TeacherName"] = teacherName;
                    dr["TeacherEmail"] = teacherEmail;
                    dr["CourseName"] = courseName;
                    dr["EventType"] = Convert.ToInt16(ParentDashBoardEvents.MissingScoresAlert).ToString();
                    tableParentMissingScoresAlert.Rows.Add(dr);
                }
            }
            return tableParentMissingScoresAlert;
        }
    }
}
