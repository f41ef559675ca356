using System;
using System.Data;
using System.Linq;
using TelmeLio;

namespace QuaneNia
{
    /// <summary>
    /// These are methods for obtaining calendar/day information.  This is for:
    /// a)first school day of buildings
    /// b)last school day of building
    /// c)first school day of year of district
    /// d)last school day of year of district.
    /// </summary>
    public class Calendar
    {
        /// <summary>
        /// Public sub-method to get the date of the last day of the requested year. (intended for teachers)
        /// </summary>
        /// <param name="DbBuildingNumber"></param>
        /// <param name="yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static string GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(MySql.Data.MySqlClient.MySqlConnection myConnection, int DbBuildingNumber, string yearXXYY, string gradeName)
        {
            // yearXXYY goes into the SQL text unquoted, both as a literal and as part of the table
            // name, so it must be digits only.
            RequireNumericYear(yearXXYY);
            // Stays "" when the district has no end-of-year setting or no day qualifies. Callers
            // must handle the empty string.
            var strReturnDate = "";
            //Obtain date end of year from district settings
            var strDateendofyear = GetEndOfYearDayNumberForDistrict(myConnection, yearXXYY);
            //Step 1) set the current date
            if (strDateendofyear != "")
            {
                // The override table name has no year suffix; each row carries its own YearXXYY.
                var FullSpecialAttTablename = "SysInfo_SpecialAtt";
                var FullDayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
                //AttCode of 3 - Closed, is a non student/teacher day, everything else is a student/teacher date (like regular or in-service)
                //AttCode of 4 - Half day - is where students leave school early but teachers do not
                var sqlstringdate = "SELECT d.DayNumber FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                    + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                    + " ON (sa.DayNumber = d.DayNumber AND sa.YearXXYY = " + yearXXYY + " AND sa.DbBuildingNumber = " + DbBuildingNumber + " AND GradeGroup = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(gradeName ?? "") + "')"
                    + "WHERE (sa.AttCode<>3 OR sa.AttCode IS NULL) AND d.DayNumber<=" + strDateendofyear + " AND d.DayDate IS NOT NULL ORDER BY d.DayNumber Desc LIMIT 1;";

                // Walks back from the district's last day number and takes the latest dated day
                // that this grade group has not overridden to closed (3). Only the override code
                // is tested here, so a district-closed day with no override can still be returned.
                DataTable dt_date1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstringdate, myConnection);
                if (dt_date1.Rows.Count > 0)
                {
                    // DayNumber comes back as text so callers can compare it with the other string
                    // day numbers.
                    strReturnDate = Convert.ToString(dt_date1.Rows[0]["DayNumber"]);
                }
            }
            // A null gradeName matches only override rows whose GradeGroup is "", so days with
            // group-specific overrides are treated as open.
            return strReturnDate;
        }

        /// <summary>
        /// Public sub-method to get the date of the last day of the requested year.
        /// </summary>
        /// <param name="DbBuildingNumber"></param>
        /// <param name="yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static string GetLastSchoolDayOfYearDayNumberForBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, int DbBuildingNumber, string yearXXYY)
        {
            // yearXXYY is spliced into the SQL unquoted, so it must be digits only.
            RequireNumericYear(yearXXYY);
            var strReturnDate = "";
            //Obtain date end of year from district settings
            var strDateendofyear = Calendar.GetEndOfYearDayNumberForDistrict(myConnection, yearXXYY);
            //Step 1) set the current date
            if (strDateendofyear != "")
            {


                // The effective code is the override when one exists and otherwise the district
                // code in DayNames.
                var FullDayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

                // and/or kindergarten grade

                var FullStudentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

                // This table has no year suffix and is joined to the year's student rows by
                // KindergartenGroup.
                var FullGroupTablename = "static_kindergartengroups";  // does not change from year to year

                // Builds the building's active grade list: nonzero grades padded to two characters
                // (5 becomes "05") to match GradeGroup values such as '05', and grade 0 students
                // listed under their kindergarten group description. Grade 98 and non-members are
                // left out. A day counts if any listed grade has an effective code other than 3.
                // The latest such day at or before the district end is returned. With no
                // qualifying students the join yields nothing and "" is returned.
                var sqlstringdate = "SELECT IFNULL(sa.AttCode, d.AttCode) AS AttCode " +
                    ", d.DayNumber FROM " + FullDayNamesTablename + " d " +
                    "JOIN " +
                    "	(SELECT DISTINCT LPAD(CAST(Grade AS CHAR), 2, '0') AS Grade " +
                    "	FROM " + FullStudentTablename + 
                    "	WHERE DbBuildingNumber = "+ DbBuildingNumber + 
                    "		AND Grade<> 98 " +
                    "		AND Grade<> 0 " + 
                    "		AND IsMember = 1 " + 
                    "		AND IncludeInAttendance = 1 " + 
                    "	UNION " + 
                    "	SELECT DISTINCT KindergartenGroupTypeDescription AS Grade " + 
                    "	FROM " + FullStudentTablename +" s " +
                    "	JOIN " +  FullGroupTablename + " x " + 
                    " ON s.KindergartenGroup = x.KindergartenGroupType " +
                    "	WHERE DbBuildingNumber = " + DbBuildingNumber + 
                    "		AND IsMember = 1 " + 
                    "		AND IncludeInAttendance = 1 " + 
                    "		AND s.Grade = 0" +
	                "	) v " + 
                    "LEFT JOIN SysInfo_SpecialAtt sa " +
                    "ON(sa.DayNumber = d.DayNumber " +
                    "		AND sa.YearXXYY = " + yearXXYY +
                    "		AND sa.DbBuildingNumber = "+ DbBuildingNumber + 
                    "		AND sa.GradeGroup = v.grade) " +
                    "WHERE ( IFNULL(sa.AttCode, d.AttCode) <> 3 " +	//attcode = closed
                    "OR IFNULL(sa.AttCode, d.AttCode) IS NULL) " +
                    "AND d.DayNumber <= " + strDateendofyear + " " +
                    "AND d.DayDate IS NOT NULL ORDER BY d.DayNumber DESC LIMIT 1; ";

                // Only DayNumber is read; the AttCode column is selected but not used here.
                DataTable dt_date1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstringdate, myConnection);
                if (dt_date1.Rows.Count > 0)
                {
                    strReturnDate = Convert.ToString(dt_date1.Rows[0]["DayNumber"]);
                }
            }
            return strReturnDate;
        }

        /// <summary>
        /// Public sub-method to get the date of the last day of the requested year.
        /// </summary>
        /// <param name="DbBuildingNumber"></param>
        /// <param name="yearXXYY"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static MySql.Data.Types.MySqlDateTime GetLastSchoolDayOfYearDateForDbBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, int DbBuildingNumber, string yearXXYY)
        {
            // yearXXYY is spliced into the SQL unquoted, so it must be digits only.
            RequireNumericYear(yearXXYY);
            // The default MySqlDateTime is returned when no setting or day is found, so callers
            // should check it before converting.
            var mys_date1 = new MySql.Data.Types.MySqlDateTime();
            //Obtain date end of year from district settings
            var strDateendofyear = Calendar.GetEndOfYearDayNumberForDistrict(myConnection, yearXXYY);
            //Step 1) set the current date
            if (strDateendofyear != "")
            {

                var FullSpecialAttTablename = "SysInfo_SpecialAtt";
                var FullDayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

                // No GradeGroup condition is used, so every override row for the building on that
                // day is joined. A day is kept if any grade group's row is not 3, or if it has no
                // override rows at all.
                var sqlstringdate = "SELECT d.DayDate FROM " + FullDayNamesTablename + " d "
                    + " LEFT JOIN " + FullSpecialAttTablename + " sa "
                    + "	ON sa.DayNumber = d.DayNumber "
                    + "		AND sa.YearXXYY = " + yearXXYY + " "
                    + "		AND sa.DbBuildingNumber = " + DbBuildingNumber + " "
                    + "WHERE (sa.AttCode<>3 OR sa.AttCode IS NULL) "
                    + "	AND d.DayNumber <= " + strDateendofyear + " "
                    + "	AND d.DayDate IS NOT NULL "
                    + "ORDER BY d.DayNumber Desc LIMIT 1;";

                DataTable dt_date1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstringdate, myConnection);
                if (dt_date1.Rows.Count > 0)
                {
                    // The cast assumes the data layer returns DayDate as MySqlDateTime.
                    mys_date1 = (MySql.Data.Types.MySqlDateTime)(dt_date1.Rows[0]["DayDate"]);
                }
            }
            return mys_date1;
        }

        /// <summary>
        /// Reads only the first row of the building-0 admin table for the year. Returns "" when the
        /// table is empty.
        /// </summary>
        public static string GetEndOfYearDayNumberForDistrict(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
        {
            var FullAdminInfoTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            // yearXXYY is not checked here; it only shapes the table name through the helper.
            DataTable dt_endyearday = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LastSchoolDayNumber FROM " + FullAdminInfoTablename + " s;", myConnection);
            string strEndOfYear = "";
            if (dt_endyearday.Rows.Count > 0)
            {
                strEndOfYear = Convert.ToString(dt_endyearday.Rows[0]["LastSchoolDayNumber"]);
            }
            return strEndOfYear;
        }

        /// <summary>
        /// Same as the end-of-year lookup, but reads FirstSchoolDayNumber. Returns "" when no row
        /// exists.
        /// </summary>
        public static string GetStartOfYearDayNumberForDistrict(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
        {
            var FullAdminInfoTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            DataTable dt_endyearday = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.FirstSchoolDayNumber FROM " + FullAdminInfoTablename + " s;", myConnection);
            string strEndOfYear = "";
            if (dt_endyearday.Rows.Count > 0)
            {
                strEndOfYear = Convert.ToString(dt_endyearday.Rows[0]["FirstSchoolDayNumber"]);
            }
            return strEndOfYear;
        }

        /// <summary>
        /// Mirror of the building last-day lookup: searches forward from the district start and
        /// takes the earliest dated day not overridden to closed for any grade group.
        /// </summary>
        public static string GetFirstSchoolDayOfYearDayNumberForBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, int DbBuildingNumber, string yearXXYY)
        {
            // yearXXYY is spliced into the SQL unquoted, so it must be digits only.
            RequireNumericYear(yearXXYY);
            var strReturnDate = "";
            //Obtain date start of year from district settings
            var strDateStartofyear = GetStartOfYearDayNumberForDistrict(myConnection, yearXXYY);
            //Step 1) set the current date
            if (strDateStartofyear != "")
            {
                var FullSpecialAttTablename = "SysInfo_SpecialAtt";
                var FullDayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

                // Override rows of all grade groups are joined, so one group being closed does not
                // drop a day that another group keeps open.
                var sqlstringdate = "SELECT d.DayNumber FROM " + FullDayNamesTablename + " d "
                    + " LEFT JOIN " + FullSpecialAttTablename + " sa "
                    + "	ON sa.DayNumber = d.DayNumber "
                    + "		AND sa.YearXXYY = " + yearXXYY + " "
                    + "		AND sa.DbBuildingNumber = " + DbBuildingNumber + " "
                    + "WHERE (sa.AttCode<>3 OR sa.AttCode IS NULL) "
                    + "	AND d.DayNumber >= " + strDateStartofyear + " "
                    + "	AND d.DayDate IS NOT NULL "
                    + "ORDER BY d.DayNumber ASC LIMIT 1;";

                DataTable dt_date1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstringdate, myConnection);
                if (dt_date1.Rows.Count > 0)
                {
                    strReturnDate = Convert.ToString(dt_date1.Rows[0]["DayNumber"]);
                }
            }
            return strReturnDate;
        }

        /// <summary>
        /// Same search as GetFirstSchoolDayOfYearDayNumberForBuilding but returns the date. The
        /// default MySqlDateTime means nothing was found.
        /// </summary>
        public static MySql.Data.Types.MySqlDateTime GetFirstSchoolDayOfYearDateForBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, int DbBuildingNumber, string yearXXYY)
        {
            RequireNumericYear(yearXXYY);
            MySql.Data.Types.MySqlDateTime mys_date1 = new MySql.Data.Types.MySqlDateTime();
            //Obtain date start of year from district settings
            var strDateStartofyear = GetStartOfYearDayNumberForDistrict(myConnection, yearXXYY);
            //Step 1) set the current date
            if (strDateStartofyear != "")
            {

                var FullSpecialAttTablename = "SysInfo_SpecialAtt";
                var FullDayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

                var sqlstringdate = "SELECT d.DayNumber , d.DayDate FROM " + FullDayNamesTablename + " d "
                                + " LEFT JOIN " + FullSpecialAttTablename + " sa "
                                + "	ON sa.DayNumber = d.DayNumber "
                                + "		AND sa.YearXXYY = " + yearXXYY + " "
                                + "		AND sa.DbBuildingNumber = " + DbBuildingNumber + " "
                                + "WHERE (sa.AttCode<>3 OR sa.AttCode IS NULL) "
                                + "	AND d.DayNumber >= " + strDateStartofyear + " "
                                + "	AND d.DayDate IS NOT NULL "
                                + "ORDER BY d.DayNumber ASC LIMIT 1;";


                DataTable dt_date1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlstringdate, myConnection);
                if (dt_date1.Rows.Count > 0)
                {
                    // The cast assumes the data layer returns DayDate as MySqlDateTime.
                    mys_date1 = (MySql.Data.Types.MySqlDateTime)(dt_date1.Rows[0]["DayDate"]);
                }
            }
            return mys_date1;
        }

        /// <summary>
        /// Returns a string representing a day Number Passing in a day number and a datatable containing that day number and the date
        /// </summary>
        /// <param name="day_num"></param>
        /// <param name="dt_days"></param>
        /// <returns></returns>
        public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
        {
            // Returns "" when no row matches. If several rows share the day number, the last one
            // wins because the loop does not stop early.
            string day_param = "";
            for (int index_day = 0; index_day < dt_days.Rows.Count; index_day++)
            {
                if (dt_days.Rows[index_day]["DayNumber"].ToString() == day_num && dt_days.Rows[index_day]["DayNumber"].ToString() != null)
                {
                    // The date is rendered through DataRow ToString, so its format follows the
                    // current culture.
                    day_param = dt_days.Rows[index_day]["DayDate"].ToString();
                }
            }
            return day_param;
        }


        /// <summary>
        /// Find the Nth Weekday of a month. Example: Labor day is the 1st monday in September, Memorial Day is the last monday in May
        /// </summary>
        /// <param name="year">4 digit four-character representation of the year</param>
        /// <param name="month">month number starting with 1 for January</param>
        /// <param name="nth">The nth occurrence of the day you are looking for. You can use 0 to get the last day of the month.</param>
        /// <param name="day_of_the_week">What day of the week are you looking for?</param>
        /// <returns></returns>
        public static DateTime FindTheNthSpecificWeekday(int year, int month, int nth, DayOfWeek day_of_the_week)
        {
            // Checked first because the DateTime constructor would otherwise throw with a less
            // specific message.
            if (month < 1 || month > 12)
            {
                throw new ArgumentOutOfRangeException("Invalid month value.");
            }

            // nth runs from 0 to 5; 0 means the last occurrence, since a weekday occurs at most
            // five times in a month.
            if (nth < 0 || nth > 5)
            {
                throw new ArgumentOutOfRangeException("Invalid nth value.");
            }

            // Starts on the 1st and steps forward at most six days to reach the first matching
            // weekday.
            DateTime dt = new DateTime(year, month, 1);

            // Find the first instance of the day.
            while (dt.DayOfWeek != day_of_the_week)
            {
                dt = dt.AddDays(1);
            }

            // Use 0 to get the last instance of the day in the month.
            if (nth == 0)
            {
                // Moves forward by whole weeks while still in the month. For example, a first
                // match on the 3rd gives the 31st, or the 24th in a 30-day month.
                while (dt.AddDays(7).Month == month)
                {
                    dt = dt.AddDays(7);
                }
                return dt;
            }

            // Add to get the nth instance of the day.
            dt = dt.AddDays((nth - 1) * 7);

            // Make sure there is an nth instance of the day.
            if (dt.Month != month)
            {
                // A fifth occurrence can fall outside the month. For example, if the first match
                // is the 6th, then 6 + 28 = 34, which lands in the next month, so the method
                // throws.
                throw new ArgumentOutOfRangeException(string.Format(
                    "The given month has less than {0} {1}s",
                    nth, day_of_the_week));
            }

            return dt;
        }

        /// <summary>
        /// Takes as input a database building number and returns a Grade/AttCode/DayNumber data structure,
        /// that represents the effective attendance codes (after doing the various special att overriding).
        /// </summary>
        /// <returns></returns>
        public static DataTable[] GetAllEffectiveAttCodes(int DbBuildingNumber,
            string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int? p_dayNumber=null)
        {
            // yearXXYY is spliced into every query below unquoted, so it must be digits only.
            RequireNumericYear(yearXXYY);
            var strSQLquery = "";
            // One table per grade group, in fixed order. Indexes 0 to 11 are '01' to '12', 12 is
            // EC, 13 is HK, 14 to 17 are KA to KD, and 18 is KG. Callers index by position, so the
            // order must not change.
            var dt_allEffAttCodes = new DataTable[19];

            var FullSpecialAttTablename = "SysInfo_SpecialAtt";
            var FullDayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            var selectiveWhereClause = "";
            // The WHERE clause comes after the LEFT JOIN condition, so it limits the day rows
            // without dropping days that have no override. Each table then holds at most the one
            // day.
            if (p_dayNumber.HasValue)
                selectiveWhereClause = " WHERE d.DayNumber = " + p_dayNumber + ";";

            //AttCode of 3 - Closed, is a non student/teacher day, everything else is a student/teacher date (like regular or in-service)
            //AttCode of 4 - Half day - is where students leave school early but teachers do not
            //AttCode of 1 - Regular in school day.

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='01'" + selectiveWhereClause; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            // Effective code rules: a district 3 is always 3. District 1 with override 2, or
            // district 2 with override 1, becomes 3. Otherwise the override wins when present,
            // else the district code. For example, district 1 with override 4 gives 4, and
            // district 2 with no override gives 2. InstructionalDayCode defaults to 1 when there
            // is no override.
            dt_allEffAttCodes[0] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='02'" + selectiveWhereClause; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            // Same query as index 0, for grade group '02'. All nineteen queries must stay
            // identical except for the GradeGroup literal.
            dt_allEffAttCodes[1] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='03'" + selectiveWhereClause; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[2] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='04'" + selectiveWhereClause; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[3] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='05'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[4] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='06'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[5] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='07'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[6] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='08'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[7] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='09'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[8] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='10'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[9] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='11'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[10] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='12'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[11] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='EC'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            // Index 12 is the first non-numeric group. Kindergarten groups follow at 13 to 18.
            dt_allEffAttCodes[12] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='HK'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[13] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);


            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='KA'" + selectiveWhereClause; ; //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[14] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);


            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='KB'" + selectiveWhereClause;   //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[15] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);


            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='KC'" + selectiveWhereClause; ;   //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[16] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);


            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='KD'" + selectiveWhereClause;  //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent  
            dt_allEffAttCodes[17] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            strSQLquery = "SELECT d.DayNumber, "
                          + "IF(d.AttCode = 3 OR (d.AttCode = 1 AND sa.AttCode = 2) OR (d.AttCode =2 AND sa.AttCode = 1), 3, IFNULL(sa.AttCode, d.AttCode)) as Effective_attcode " // if regular or in-service... district wins
                          + ", d.AttCode as District_attcode "
                          + ", sa.AttCode as SchoolGradeGroup_attcode "
                          + ", IFNULL(sa.InstructionalDayCode,1) AS InstructionalDayCode"
                          + ", d.DayDate as Day_date, DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS PrettyDayDateStr "
                          + "FROM " + FullDayNamesTablename + " d " //uses schoolyear database for dates
                          + " LEFT JOIN " + FullSpecialAttTablename + " sa " //uses current database for SpecialAtt overrides
                          + " ON d.DayNumber = sa.DayNumber "
                          + " AND sa.YearXXYY = " + yearXXYY
                          + " AND sa.DbBuildingNumber = " + DbBuildingNumber
                          + " AND sa.GradeGroup='KG'" + selectiveWhereClause;   //NOTE: For date listboxes, did not have datanumber, we include daynumber to be consistent
            dt_allEffAttCodes[18] = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQLquery, myConnection);

            
            // Every slot is filled, so the array never holds null entries, though a table may be
            // empty.
            return dt_allEffAttCodes;

        }

        /// <summary>
        /// Guards every method that builds SQL from yearXXYY. Null, empty, or any non-digit
        /// character throws ArgumentException before a query is sent.
        /// </summary>
        private static void RequireNumericYear(string yearXXYY)
        {
            if (string.IsNullOrEmpty(yearXXYY) || !yearXXYY.All(c => c >= '0' && c <= '9'))
                throw new ArgumentException("Year must be numeric.", "yearXXYY");
        }
    }
}
