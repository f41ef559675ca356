/*
 * Builds and runs two MySQL queries that return period-level attendance rows for students of one
 * building and school year: one for all qualifying students on a given day, one for a single
 * student across days or on one day. Both resolve year- and building-specific table names through
 * SqlTableDefinitions_Thread_Safe. Each joins period attendance to students, day names and
 * kindergarten groups, plus one copy of the attendance code table and one of the reasons table for
 * each of ten period slots. The finished SQL and the caller's connection then go to
 * DataAccess_thread_safe.RunSqlQuerywithDataTable. Numeric values that arrive as strings pass
 * through SqlIntegerLiteral before being placed in the SQL text.
 */
using System.Data;
using System.Globalization;

using SolviVex;
using DalmeVia;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        /// <summary>
        /// Returns one row per period attendance record on day day_number, for students of building
        /// bldgNum flagged for attendance and state reporting. DisplayGrade shows 'Adult' for grade
        /// 98, the kindergarten group description for grade 0 (NULL if no group matches), and
        /// otherwise the grade number as text. A day_number that does not parse as an integer
        /// becomes NULL in the SQL, so a.DayNum = NULL matches nothing and the table comes back
        /// empty.
        /// </summary>
        public static DataTable GetPeriodAttendanceForDayData_NE(string day_number, int bldgNum, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {

            // Students and DayNames are resolved by year only, while PeriodAttendance and
            // SysInfo_Reasons are resolved by year and building. A call with a different bldgNum
            // therefore reads different attendance and reason tables but the same students table.
            string sqlTableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            string sqlTablePeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, bldgNum);

            string sqlTableDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            // The kindergarten group and attendance code tables use fixed names with no year or
            // building part.
            string sqlTableStaticKindergartenGroups = "static_kindergartengroups";

            string sqlTableStaticAttendanceAmPmCodes = "static_attendanceampmcodes"; 

            string sqlTableSysInfoReasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, bldgNum);

            // In this verbatim string '''' is the SQL literal for a single apostrophe, so last
            // names sort with apostrophes removed; O'Brien is compared as OBrien.
            string orderBy = @"ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";

            string monthOfTheDay = string.Empty;

            // getStateIDColumn supplies the SQL expression selected as StateId and, through
            // monthOfTheDay, a fragment spliced in after the last join and before WHERE. Whatever
            // it puts there must be valid SQL at that position.
            string stateIDColumnName = DalmeVia.Utilities.getStateIDColumn("NE", out monthOfTheDay);

            // Slot PerNN joins alias number NN+1 in both the code and reasons tables and fills
            // NN_code_desc and NN_descriptor; Per03, for example, reads x4 and res4. A code of '0'
            // shows as "." with an empty descriptor. The filter keeps a record only if some slot's
            // code matched a code row and is not 0, since an unmatched code gives NULL, which
            // fails <> 0. Because WHERE tests columns of s, records with no matching student are
            // dropped even though students is LEFT JOINed.
            DataTable attendanceTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(
$"SELECT s.StudentID \n" +
$", s.StuRefNum \n" +
$", {stateIDColumnName} as StateId \n" +
$", s.BuildingNumber \n" +
$", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day \n" +
$", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM \n" +
$", s.Grade \n" +
$", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade \n" +
$", IF(x1.AmPmCode='0',\".\",x1.AmPmDescription) AS 0_code_desc \n" +
$", IF(x2.AmPmCode='0',\".\",x2.AmPmDescription) AS 1_code_desc \n" +
$", IF(x3.AmPmCode='0',\".\",x3.AmPmDescription) AS 2_code_desc \n" +
$", IF(x4.AmPmCode='0',\".\",x4.AmPmDescription) AS 3_code_desc \n" +
$", IF(x5.AmPmCode='0',\".\",x5.AmPmDescription) AS 4_code_desc \n" +
$", IF(x6.AmPmCode='0',\".\",x6.AmPmDescription) AS 5_code_desc \n" +
$", IF(x7.AmPmCode='0',\".\",x7.AmPmDescription) AS 6_code_desc \n" +
$", IF(x8.AmPmCode='0',\".\",x8.AmPmDescription) AS 7_code_desc \n" +
$", IF(x9.AmPmCode='0',\".\",x9.AmPmDescription) AS 8_code_desc \n" +
$", IF(x10.AmPmCode='0',\".\",x10.AmPmDescription) AS 9_code_desc \n" +
$", IF(x1.AmPmCode='0',\"\",CAST(res1.Descriptor AS CHAR)) AS 0_descriptor \n" +
$", IF(x2.AmPmCode='0',\"\",CAST(res2.Descriptor AS CHAR)) AS 1_descriptor \n" +
$", IF(x3.AmPmCode='0',\"\",CAST(res3.Descriptor AS CHAR)) AS 2_descriptor \n" +
$", IF(x4.AmPmCode='0',\"\",CAST(res4.Descriptor AS CHAR)) AS 3_descriptor \n" +
$", IF(x5.AmPmCode='0',\"\",CAST(res5.Descriptor AS CHAR)) AS 4_descriptor \n" +
$", IF(x6.AmPmCode='0',\"\",CAST(res6.Descriptor AS CHAR)) AS 5_descriptor \n" +
$", IF(x7.AmPmCode='0',\"\",CAST(res7.Descriptor AS CHAR)) AS 6_descriptor \n" +
$", IF(x8.AmPmCode='0',\"\",CAST(res8.Descriptor AS CHAR)) AS 7_descriptor \n" +
$", IF(x9.AmPmCode='0',\"\",CAST(res9.Descriptor AS CHAR)) AS 8_descriptor \n" +
$", IF(x10.AmPmCode='0',\"\",CAST(res10.Descriptor AS CHAR)) AS 9_descriptor \n" +       
$"FROM {sqlTablePeriodAttendance} a \n" +
$"LEFT JOIN {sqlTableStudents} s ON a.StuRefNum = s.StuRefNum \n" +
$"LEFT JOIN {sqlTableStaticKindergartenGroups} x ON s.KindergartenGroup = x.KindergartenGroupType \n" +
$"LEFT JOIN {sqlTableDayNames} d ON a.DayNum = d.DayNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res1 ON a.Per00Reason = res1.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res2 ON a.Per01Reason = res2.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res3 ON a.Per02Reason = res3.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res4 ON a.Per03Reason = res4.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res5 ON a.Per04Reason = res5.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res6 ON a.Per05Reason = res6.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res7 ON a.Per06Reason = res7.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res8 ON a.Per07Reason = res8.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res9 ON a.Per08Reason = res9.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res10 ON a.Per09Reason = res10.LineNumber \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x1 ON a.Per00AttendCode = x1.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x2 ON a.Per01AttendCode = x2.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x3 ON a.Per02AttendCode = x3.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x4 ON a.Per03AttendCode = x4.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x5 ON a.Per04AttendCode = x5.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x6 ON a.Per05AttendCode = x6.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x7 ON a.Per06AttendCode = x7.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x8 ON a.Per07AttendCode = x8.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x9 ON a.Per08AttendCode = x9.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x10 ON a.Per09AttendCode = x10.AmPmCode \n" +
$"{monthOfTheDay} " +
$"WHERE a.DayNum = {SqlIntegerLiteral(day_number)} \n" +
$"AND (x1.AmPmCode <> 0   \n" +
$"OR x2.AmPmCode <> 0 \n" +
$"OR x3.AmPmCode <> 0 \n"+
$"OR x4.AmPmCode <> 0 \n"+
$"OR x5.AmPmCode <> 0 \n"+
$"OR x6.AmPmCode <> 0 \n"+
$"OR x7.AmPmCode <> 0 \n"+
$"OR x8.AmPmCode <> 0 \n"+
$"OR x9.AmPmCode <> 0 \n"+
$"OR x10.AmPmCode <> 0) \n" +
$"AND s.DbBuildingNumber = {bldgNum} \n" +
$"AND s.IncludeInAttendance = 1 \n" +
$"AND s.IsIncludeInStateReporting = 1 \n" +
$"{orderBy}",
    myConnection);

            return attendanceTable;
        }

        /// <summary>
        /// Returns the same per-period columns for one student, plus DayNum, DbBuildingNumber,
        /// DayDate and SchoolId, ordered by day number. When day_number is null or empty, all days
        /// are returned; otherwise only that day is returned. A non-numeric StuRefNum becomes NULL
        /// in the SQL and yields no rows.
        /// </summary>
        public static DataTable GetPeriodAttendanceForAStudent_NE(string StuRefNum, int bldgNum, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, string day_number=null)
        {
            
            string sqlTableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            string sqlTablePeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, bldgNum);

            string sqlTableDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            string sqlTableStaticKindergartenGroups = "static_kindergartengroups";
            
            string sqlTableStaticAttendanceAmPmCodes = "static_attendanceampmcodes";

            string sqlTableSysInfoReasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, bldgNum);

            // static_buildings is year-named here and is joined with an inner JOIN on the
            // student's BuildingNumber. A student whose building has no row in it therefore
            // produces no rows, and SchoolId falls back to 0 only when the matched row's SchoolId
            // is NULL.
            string sqlTableStaticBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            string monthOfTheDay = string.Empty;

            string stateIDColumnName = DalmeVia.Utilities.getStateIDColumn("NE", out monthOfTheDay);

            string day_number_add = "";

            // A non-empty day_number that fails to parse still adds the filter, as a.DayNum =
            // NULL, which matches nothing; it does not fall back to returning all days.
            if (!string.IsNullOrEmpty(day_number))
            {
                day_number_add = $" AND a.DayNum = {SqlIntegerLiteral(day_number)} ";
            }

            // The day fragment is spliced between the building test and the period-code test; it
            // starts with AND, so it only works after an existing WHERE condition. Pieces without
            // \n still join into valid SQL because each carries its own separating space or comma.
            string sql_statement = "" +
$"SELECT s.StudentID \n" +
$", s.StuRefNum \n" +
$", {stateIDColumnName} as StateId \n" +
$", s.BuildingNumber \n" +
$", CONCAT(SUBSTRING(DayName(d.DayDate),1,3), ' ', DATE_FORMAT(d.DayDate, '%m/%d/%Y')) AS Day \n" +
$", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM \n" +
$", s.Grade \n" +
$", CAST((CASE WHEN s.Grade = 98 THEN 'Adult' WHEN s.Grade = 0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade \n" +
$", IF(x1.AmPmCode='0',\".\",x1.AmPmDescription) AS 0_code_desc \n" +
$", IF(x2.AmPmCode='0',\".\",x2.AmPmDescription) AS 1_code_desc \n" +
$", IF(x3.AmPmCode='0',\".\",x3.AmPmDescription) AS 2_code_desc \n" +
$", IF(x4.AmPmCode='0',\".\",x4.AmPmDescription) AS 3_code_desc \n" +
$", IF(x5.AmPmCode='0',\".\",x5.AmPmDescription) AS 4_code_desc \n" +
$", IF(x6.AmPmCode='0',\".\",x6.AmPmDescription) AS 5_code_desc \n" +
$", IF(x7.AmPmCode='0',\".\",x7.AmPmDescription) AS 6_code_desc \n" +
$", IF(x8.AmPmCode='0',\".\",x8.AmPmDescription) AS 7_code_desc \n" +
$", IF(x9.AmPmCode='0',\".\",x9.AmPmDescription) AS 8_code_desc \n" +
$", IF(x10.AmPmCode='0',\".\",x10.AmPmDescription) AS 9_code_desc \n" +
$", IF(x1.AmPmCode='0',\"\",CAST(res1.Descriptor AS CHAR)) AS 0_descriptor \n" +
$", IF(x2.AmPmCode='0',\"\",CAST(res2.Descriptor AS CHAR)) AS 1_descriptor \n" +
$", IF(x3.AmPmCode='0',\"\",CAST(res3.Descriptor AS CHAR)) AS 2_descriptor \n" +
$", IF(x4.AmPmCode='0',\"\",CAST(res4.Descriptor AS CHAR)) AS 3_descriptor \n" +
$", IF(x5.AmPmCode='0',\"\",CAST(res5.Descriptor AS CHAR)) AS 4_descriptor \n" +
$", IF(x6.AmPmCode='0',\"\",CAST(res6.Descriptor AS CHAR)) AS 5_descriptor \n" +
$", IF(x7.AmPmCode='0',\"\",CAST(res7.Descriptor AS CHAR)) AS 6_descriptor \n" +
$", IF(x8.AmPmCode='0',\"\",CAST(res8.Descriptor AS CHAR)) AS 7_descriptor \n" +
$", IF(x9.AmPmCode='0',\"\",CAST(res9.Descriptor AS CHAR)) AS 8_descriptor \n" +
$", IF(x10.AmPmCode='0',\"\",CAST(res10.Descriptor AS CHAR)) AS 9_descriptor "+
$",a.DayNum"+
$",s.DbBuildingNumber"+
$",d.DayDate"+
$",IFNULL(sb.SchoolId, 0) AS SchoolId "+
$"FROM {sqlTablePeriodAttendance} a \n" +
$"LEFT JOIN {sqlTableStudents} s  ON a.StuRefNum = s.StuRefNum \n" +
$"LEFT JOIN {sqlTableStaticKindergartenGroups} x  ON s.KindergartenGroup = x.KindergartenGroupType \n" +
$"LEFT JOIN {sqlTableDayNames} d ON a.DayNum = d.DayNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res1 ON a.Per00Reason = res1.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res2 ON a.Per01Reason = res2.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res3 ON a.Per02Reason = res3.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res4 ON a.Per03Reason = res4.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res5 ON a.Per04Reason = res5.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res6 ON a.Per05Reason = res6.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res7 ON a.Per06Reason = res7.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res8 ON a.Per07Reason = res8.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res9 ON a.Per08Reason = res9.LineNumber \n" +
$"LEFT JOIN {sqlTableSysInfoReasons} res10 ON a.Per09Reason = res10.LineNumber \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x1 ON a.Per00AttendCode = x1.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x2 ON a.Per01AttendCode = x2.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x3 ON a.Per02AttendCode = x3.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x4 ON a.Per03AttendCode = x4.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x5 ON a.Per04AttendCode = x5.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x6 ON a.Per05AttendCode = x6.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x7 ON a.Per06AttendCode = x7.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x8 ON a.Per07AttendCode = x8.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x9 ON a.Per08AttendCode = x9.AmPmCode \n" +
$"LEFT JOIN {sqlTableStaticAttendanceAmPmCodes} x10 ON a.Per09AttendCode = x10.AmPmCode \n" +
$"JOIN {sqlTableStaticBuildings} sb ON sb.BuildingNumber = s.BuildingNumber \n"+
$"{monthOfTheDay} " +
$"WHERE s.StuRefNum  = {SqlIntegerLiteral(StuRefNum)} \n" +
$"AND s.DbBuildingNumber = {bldgNum} \n"+
$" {day_number_add} "+
$"AND (x1.AmPmCode <> 0 \n" +
$"OR x2.AmPmCode <> 0  \n" +
$"OR x3.AmPmCode <> 0  \n" +
$"OR x4.AmPmCode <> 0 \n" +
$"OR x5.AmPmCode <> 0 \n" +
$"OR x6.AmPmCode <> 0  \n" +
$"OR x7.AmPmCode <> 0 \n" +
$"OR x8.AmPmCode <> 0 \n" +
$"OR x9.AmPmCode <> 0  \n" +
$"OR x10.AmPmCode <> 0)  \n" +
$"AND s.IncludeInAttendance = 1  \n" +
$"AND s.IsIncludeInStateReporting = 1  \n" +
$"ORDER BY a.DayNum;";

            // The table from RunSqlQuerywithDataTable is returned as is, with no further filtering
            // or reshaping here.
            DataTable attendanceTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_statement, myConnection);

            return attendanceTable;
        }

        /// <summary>
        /// Renders a string as an SQL integer literal. Text accepted by long.TryParse under
        /// NumberStyles.Integer and the invariant culture is written back in invariant form, so "
        /// 42 " becomes 42 and "+7" becomes 7. Anything else, including null, empty or out-of-range
        /// text, becomes the SQL keyword NULL. Only digits, a leading minus sign, or NULL can reach
        /// the query text from this value.
        /// </summary>
        private static string SqlIntegerLiteral(string value)
        {
            long number;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)
                ? number.ToString(CultureInfo.InvariantCulture)
                : "NULL";
        }
    }
}
