/*
 * Computes school attendance data over a MySQL connection and writes some of it back. It builds
 * per-grade, per-building attendance totals and loads the state-specific add-code and drop-code
 * dropdown lists. It also supplies default add and drop codes, checks for summer-school buildings,
 * and turns per-period attendance marks into half-day AM/PM codes. The totals method first counts
 * school days per grade slot for each building from special-attendance data, then fills the
 * matching rows of a caller-supplied grade table from filtered counts over a student/day table.
 * The dropdown loaders choose a table by state through the table-name helpers and filter by the
 * school year held in the HTTP session, so they need a live request context. The AM/PM update
 * reads cutoffs and valid reasons once, then decides codes and issues an UPDATE or INSERT for each
 * student row.
 */
using SolviVex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        /// <summary>
        /// Fills the Days, Count, Member, Attend, AbsE, AbsU, AbsT, ADA, PercentAtt and ADM columns
        /// of dt_att_by_grade in place and returns that same table. For each listed building it
        /// first counts school days per grade slot inside the requested day range. It then fills
        /// every grade row of that building from dt_stu_ind_day_att. Rows whose DbBuildingNumber
        /// matches no visited building are left untouched. The begin and end day numbers must parse
        /// as Int16, or Convert throws.
        /// </summary>
        public static DataTable CalcAttendanceTotalsByGradeAndBuilding(DataTable dt_stu_ind_day_att, DataTable dt_att_by_grade, string begin_day_number, string end_day_number, string yearXXYY,
            short numOfZENRETIX_Buildings, int[] bldgs, MySql.Data.MySqlClient.MySqlConnection myConnection, bool IsSummerSchool = false)
        {
            // Day counts per grade slot for the building being processed. There are 20 slots, but
            // the grade loop writes only slots 0..18. The array is cleared at the start of each
            // building.
            double[] dbl_days = new double[20];

            Int16 int_grade_num = 0, int_kgGroup = 0;
            Int16 i_s_day_count;

            // A non-numeric or out-of-range string throws here, before any query runs.
            Int16 begin_daynumber = System.Convert.ToInt16(begin_day_number);
            Int16 end_daynumber = System.Convert.ToInt16(end_day_number);

            // Get first & last school day numbers from the sys info table.
            string tbl_SysInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);

            // Only the first row is read, so an empty result makes Rows[0] throw. This lookup
            // passes building 0 to the table-name helper, whereas the later lookups use real
            // buildings.
            DataTable dt_res = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tbl_SysInfo + ";", myConnection);
            Int16 firstDayNum = Convert.ToInt16(dt_res.Rows[0]["FirstSchoolDayNumber"]);
            Int16 lastDayNum = Convert.ToInt16(dt_res.Rows[0]["LastSchoolDayNumber"]);

            // Only the first numOfZENRETIX_Buildings entries of bldgs are visited. The count must
            // not exceed bldgs.Length, or indexing throws.
            for (int n = 0; n < numOfZENRETIX_Buildings; n++) //for each n=[0..numOfZENRETIX_Buildings-1]
            {
                int int_dbBldgNum = bldgs[n];
                if (int_dbBldgNum == 0)
                {
                    continue; //0 -> no real building
                }
                // The special-attendance tables for this building are loaded once and reused by
                // every grade and day lookup below.
                DataTable[] dt_array = InMemInit_ReadAllSpecialAtt(int_dbBldgNum,yearXXYY, myConnection);

                // Clearing the counts stops one building's day totals from adding onto the next
                // building's.
                for (Int16 i = 0; i < 20; i++)
                {
                    dbl_days[i] = 0;
                }

                // Each slot 0..18 is mapped to a grade number and kindergarten group, and that
                // pair keys the special-attendance lookups for the slot.
                for (Int16 g = 0; g < 19; g++) //'19' is the grade slot upper-bound
                {
                    ConvertGradeSlotToGradeNumberAndKgGroup(g, out int_grade_num, out int_kgGroup, myConnection);

                    if (!IsSummerSchool)
                    { // if it is not a summer school building, iterate from the beginning to the end of the school year.
                        // Every school day of the year is walked, but only days inside the
                        // requested range are scored. The effective range is therefore the overlap
                        // of [firstDayNum, lastDayNum] and [begin, end]. Example: year days 1..180
                        // and a request of 20..40 give 21 scored days.
                        for (Int16 d = firstDayNum; d <= lastDayNum; d++)
                        {
                            // Set the range of the day numbers between the start and end day numbers to get the month totals.
                            if (d >= begin_daynumber && d <= end_daynumber)
                            {
                                // A value of 0 adds a full day, 1 or 2 adds half a day, and any
                                // other value adds nothing. Example: 18 days at 0 and 2 days at 1
                                // give 18 + 2 × 0.5 = 19 days for the slot.
                                i_s_day_count = InMemGet_OneSpecialAttDayValue(int_grade_num, int_kgGroup, d, dt_array, myConnection);

                                if (i_s_day_count == 0)
                                    dbl_days[g] += 1;

                                if ((i_s_day_count == 1) || (i_s_day_count == 2))
                                    dbl_days[g] += 0.5;
                            }
                        }
                    }
                    else
                    {
                        // IAD1839: Extend the date range for summer school buildings because the start and end date 
                        //      of the summer school is outside the school start, end dates.
                        string tablename = "SysInfo_SpecialAtt";

                        // Summer-school buildings score only days outside the regular year bounds
                        // that still fall inside the requested range. These are the distinct
                        // special-attendance day numbers for this building and year with AttCode
                        // other than 3. Regular-year days are not added on this path. The query
                        // does not depend on the grade slot, so the same day list comes back for
                        // each of the 19 slots.
                        DataTable dt_vals = RunAttendanceQueryWithParameters(
                            "SELECT DISTINCT DayNumber " +
                            "FROM " + tablename + " " +
                            "WHERE " +
                                "AttCode <> 3 " +
                                "AND yearXXYY = @yearXXYY " +
                                "AND DBBuildingNumber = " + int_dbBldgNum + " " +
                                "AND DayNumber BETWEEN " + begin_daynumber + " AND " + end_daynumber + " " +
                                "AND (DayNumber < " + firstDayNum + " OR DayNumber > " + lastDayNum + ");", myConnection,
                            new MySql.Data.MySqlClient.MySqlParameter("@yearXXYY", yearXXYY));

                        // Each returned day is scored with the same full/half rule as the regular
                        // path.
                        for (int d = 0; d < dt_vals.Rows.Count; d++)
                        {
                            Int16 curr_day_number = Convert.ToInt16(dt_vals.Rows[d]["DayNumber"]);

                            i_s_day_count = InMemGet_OneSpecialAttDayValue(int_grade_num, int_kgGroup, curr_day_number, dt_array, myConnection);

                            if (i_s_day_count == 0)
                                dbl_days[g] += 1;

                            if ((i_s_day_count == 1) || (i_s_day_count == 2))
                                dbl_days[g] += 0.5;
                        } // for (int d = 0; d < dt_vals.Rows.Count; d++)
                    }// if (IsSummerSchool)
                }

                // The second pass fills every grade row that belongs to this building from the
                // slot counts and from the student/day table.
                for (int k = 0; k < dt_att_by_grade.Rows.Count; k++)
                {
                    string row_grade = dt_att_by_grade.Rows[k]["Grade"].ToString();
                    string row_gender = dt_att_by_grade.Rows[k]["Gender"].ToString();
                    string row_dsbBldgNum = dt_att_by_grade.Rows[k]["BuildingNumber"].ToString();
                    string row_dbBldgNum = dt_att_by_grade.Rows[k]["DbBuildingNumber"].ToString();

                    // DbBuildingNumber must be numeric text, or Convert throws for the row.
                    if (Convert.ToInt32(row_dbBldgNum) == int_dbBldgNum)
                    {
                        double dbl_Days = 0;
                        Int16 slotIndex = 0;
                        // The kindergarten group is reset so that a non-kindergarten row does not
                        // inherit the value left by the slot loop. Only grade 0 rows read
                        // KindergartenGroup.
                        int_kgGroup = 0;

                        int_grade_num = Convert.ToInt16(dt_att_by_grade.Rows[k]["Grade"]);

                        if (int_grade_num == 0)
                        {
                            int_kgGroup = Convert.ToInt16(dt_att_by_grade.Rows[k]["KindergartenGroup"]);
                        }

                        // This is the reverse of the earlier slot mapping. The resulting slotIndex
                        // must lie within 0..19 for the dbl_days lookup.
                        ConvertGradeNumberAndKgGroupToGradeSlot(int_grade_num, int_kgGroup, out slotIndex, myConnection);
                        dbl_Days = dbl_days[slotIndex];

                        // These filters use DataTable expression syntax, not SQL. A Gender of
                        // "Total" drops the gender condition, so that row covers every gender of
                        // the grade.
                        string filter_sec_tbl_stu = "Grade=" + row_grade;
                        if (row_gender != "Total") 
                        { filter_sec_tbl_stu += " AND Gender='" + row_gender + "'"; }
                        if (int_grade_num == 0)
                        { filter_sec_tbl_stu += " AND KindergartenGroup='" + int_kgGroup + "'"; }
                        filter_sec_tbl_stu += " AND DbBuildingNumber='"+row_dbBldgNum+"'";
                        filter_sec_tbl_stu += " AND BuildingNumber='" + row_dsbBldgNum + "'";

                        // Setting RowFilter changes the table's shared DefaultView. ToTable copies
                        // only the filtered rows, and distinct students are counted from that
                        // copy.
                        DataView dv1 = dt_stu_ind_day_att.DefaultView;
                        dv1.RowFilter = filter_sec_tbl_stu;

                        // Count is the number of distinct StuRefNum values in the
                        // grade/gender/building group, however many day rows each student has.
                        int Count = GalmeNia.Common_thread_safe.SelectDistinct(dv1.ToTable(), new string[] { "StuRefNum" }).Rows.Count;

                        // proper names are 'confirmed-member' , 'confirmed-attend' , 'confirmed-absence-excused' , 'confirmed-absence-unexcused' , 'confirmed-absence-total'
                        string filter_member = filter_sec_tbl_stu + " AND AMcode<>6 AND AMcode<>5";
                        // AM and PM halves are filtered separately, and each matching half counts
                        // as half a day below. Membership excludes codes 5 and 6, which are early
                        // dismissal and no school in the code list further down.
                        string filter_member2 = filter_sec_tbl_stu + " AND PMcode<>6 AND PMcode<>5";

                        // Attendance counts present halves (0) and tardy halves (3 and 4) as
                        // attended.
                        string filter_attend = filter_sec_tbl_stu + " AND (AMcode=0 OR AMcode=3 OR AMcode=4)";
                        string filter_attend2 = filter_sec_tbl_stu + " AND (PMcode=0 OR PMcode=3 OR PMcode=4)";

                        //attend_verify_excused
                        string filter_absE = filter_sec_tbl_stu + " AND AMcode = 1";
                        string filter_absE2 = filter_sec_tbl_stu + " AND PMcode = 1";
                        //attend_verify_unexcused
                        string filter_absU = filter_sec_tbl_stu + " AND AMcode = 2";
                        string filter_absU2 = filter_sec_tbl_stu + " AND PMcode = 2";

                        // Each Select runs over the whole table with its own filter expression,
                        // independent of the DefaultView filter set above.
                        DataRow[] drow_filter_member = dt_stu_ind_day_att.Select(filter_member);
                        DataRow[] drow_filter_member2 = dt_stu_ind_day_att.Select(filter_member2);
                        DataRow[] drow_filter_attend = dt_stu_ind_day_att.Select(filter_attend);
                        DataRow[] drow_filter_attend2 = dt_stu_ind_day_att.Select(filter_attend2);
                        DataRow[] drow_filter_absE = dt_stu_ind_day_att.Select(filter_absE);
                        DataRow[] drow_filter_absE2 = dt_stu_ind_day_att.Select(filter_absE2);
                        DataRow[] drow_filter_absU = dt_stu_ind_day_att.Select(filter_absU);
                        DataRow[] drow_filter_absU2 = dt_stu_ind_day_att.Select(filter_absU2);

                        double count_drow_filter_member = drow_filter_member.Length;
                        double count_drow_filter_member2 = drow_filter_member2.Length;
                        double count_drow_filter_attend = drow_filter_attend.Length;
                        double count_drow_filter_attend2 = drow_filter_attend2.Length;
                        double count_drow_filter_absE = drow_filter_absE.Length;
                        double count_drow_filter_absE2 = drow_filter_absE2.Length;
                        double count_drow_filter_absU = drow_filter_absU.Length;
                        double count_drow_filter_absU2 = drow_filter_absU2.Length;

                        // The two halves are combined into day units. Example: 10 AM member rows
                        // and 9 PM member rows give (10 + 9) / 2 = 9.5 member days.
                        double dbl_Member = (count_drow_filter_member + count_drow_filter_member2) / 2;
                        double dbl_Attend = (count_drow_filter_attend + count_drow_filter_attend2) / 2;
                        double dbl_AbsE = (count_drow_filter_absE + count_drow_filter_absE2) / 2;
                        double dbl_AbsU = (count_drow_filter_absU + count_drow_filter_absU2) / 2;

                        dt_att_by_grade.Rows[k]["Days"] = dbl_Days;
                        dt_att_by_grade.Rows[k]["Count"] = Count;
                        dt_att_by_grade.Rows[k]["Member"] = dbl_Member;
                        dt_att_by_grade.Rows[k]["Attend"] = dbl_Attend;
                        dt_att_by_grade.Rows[k]["AbsE"] = dbl_AbsE;
                        dt_att_by_grade.Rows[k]["AbsU"] = dbl_AbsU;
                        // The total absence is the sum of the excused and unexcused half-day
                        // averages.
                        dt_att_by_grade.Rows[k]["AbsT"] = dbl_AbsE + dbl_AbsU;

                        // ADA is attended days per school day, and a day count of zero stores 0
                        // instead of dividing by zero. Example: Attend 95 and Days 19 give ADA 5.
                        if (dbl_Days == 0)
                        {
                            dt_att_by_grade.Rows[k]["ADA"] = 0;
                        }
                        else
                        {
                            dt_att_by_grade.Rows[k]["ADA"] = (dbl_Attend / dbl_Days);
                        }

                        // PercentAtt is attended days as a percentage of member days. Example:
                        // Attend 95 and Member 100 give 95.
                        if (dbl_Member == 0)
                        {
                            dt_att_by_grade.Rows[k]["PercentAtt"] = 0;
                        }
                        else
                        {
                            dt_att_by_grade.Rows[k]["PercentAtt"] = (100.0 * dbl_Attend / dbl_Member);
                        }

                        // ADM is member days per school day. Example: Member 100 and Days 19 give
                        // about 5.26.
                        if (dbl_Days == 0)
                        {
                            dt_att_by_grade.Rows[k]["ADM"] = 0;
                        }
                        else
                        {
                            dt_att_by_grade.Rows[k]["ADM"] = (dbl_Member / dbl_Days);
                        }
                    }
                }
            }

            // This is the same table instance the caller passed in, now updated.
            return dt_att_by_grade;
        }

        // Enrollment Types

        /// <summary>
        /// Loads the enrollment types. The "Choice" profile only
        /// gets the enrollment type with the code 'P'.
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable LoadEnrollmentTypes(string profile, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            string static_enrollmenttype_tablename = "static_enrollmenttypes_ralvobex_wi";
            string switch_statement = "SELECT EnrollmentTypeCode AS Value, EnrollmentTypeDescription AS Text FROM " + static_enrollmenttype_tablename + ";";

            // Only the exact, case-sensitive profile "Choice" is narrowed to code 'P'. Every other
            // profile, including null, gets all enrollment types.
            if (profile == "Choice")
            {
                switch_statement = "SELECT EnrollmentTypeCode AS Value, EnrollmentTypeDescription AS Text " +
                    "FROM " + static_enrollmenttype_tablename + " " +
                    "WHERE EnrollmentTypeCode = 'P';";
            }

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(switch_statement, myConnection);
        }

        // Dropdowns :: attendance-atd-w-att-day.aspx
        public static DataTable LoadAttendanceEventCategoryDescriptors(
            string excused_or_unexcused_codes, Int16 school_year_as_of_fall, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            string table_name = "static_AttendanceEventCategoryDescriptor_NE";

            // The input is a comma-separated list. Each item is trimmed of spaces and surrounding
            // quotes and bound as its own parameter @code0, @code1 and so on. Example: "'E', 'U'"
            // gives @code0 = E and @code1 = U. A null or empty input gives a single empty-string
            // parameter, so the IN list matches only an empty ExcusedOrUnexcused value.
            string[] codes = (excused_or_unexcused_codes ?? "").Split(',');
            string[] code_names = new string[codes.Length];
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[codes.Length];
            for (int i = 0; i < codes.Length; i++)
            {
                code_names[i] = "@code" + i;
                parameters[i] = new MySql.Data.MySqlClient.MySqlParameter(code_names[i], codes[i].Trim().Trim('\'', '"'));
            }

            // Only descriptors whose start/end year range contains school_year_as_of_fall are
            // returned, and a NULL bound is treated as open-ended.
            string str_query = "SELECT Code AS Value, CONCAT(Code,' - ', Description) AS Text" +
                                (
                                " FROM " + table_name +
                                " WHERE ExcusedOrUnexcused IN (" + string.Join(", ", code_names) + ")" +
                                " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ")" +
                                " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ");"
                                );

            return RunAttendanceQueryWithParameters(str_query, myConnection, parameters);
        }

        /// <summary>
        /// Runs a parameterized SELECT on the caller's connection and returns all rows in a new
        /// DataTable. The command and adapter are disposed, while the connection is not. The
        /// adapter's Fill opens a closed connection for the call and closes it again.
        /// </summary>
        private static DataTable RunAttendanceQueryWithParameters(string sql, MySql.Data.MySqlClient.MySqlConnection myConnection,
            params MySql.Data.MySqlClient.MySqlParameter[] parameters)
        {
            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, myConnection))
            {
                cmd.Parameters.AddRange(parameters);
                using (MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                {
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    return dt;
                }
            }
        }

        // Dropdowns :: attendance-atd-w-stu-day.aspx
        // IADT-7243

        /// <summary>
        /// Used to specify which state specific table to use for the add codes.
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string GetAttendanceAddCodesTableNameByState(string state)
        {
            string tablename = "";

            // The match is exact and case-sensitive. Any unlisted state, null included, falls back
            // to the _XX table.
            switch (state)
            {
                case "IA":
                    tablename = "static_enrollmententrycodes_ia";
                    break;
                case "MN":
                    tablename = "Static_AttendanceAddCodes_MN";
                    break;
                case "ND":
                    tablename = "Static_AttendanceAddCodes_ND";
                    break;
                case "NE":
                    tablename = "Static_AttendanceAddCodes_NE";
                    break;
                case "WI":
                    tablename = "Static_AttendanceAddCodes_WI";
                    break;
                default:
                    tablename = "Static_AttendanceAddCodes_XX";
                    break;
            }

            return tablename;
        }

        /// <summary>
        /// Finds the building by DbBuildingNumber in the year's static buildings table and returns
        /// its HasSummerSchool flag. No match returns false, and with several matches only the
        /// first row is used. A DBNull flag makes Convert.ToBoolean throw.
        /// </summary>
        public static bool IsSummerSchoolAttendanceBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, string dbBldgNum_str, string yearXXYY)
        {
            //IADT-8171
            string table_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT " +
                "sb.BuildingNumber " +
                ", sb.DbBuildingNumber " +
                ", sb.BuildingName " +
                ", sb.HasSummerSchool " +
                "FROM " + table_buildings + " sb " +
                "WHERE sb.DbBuildingNumber = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(dbBldgNum_str ?? "") + "' " +
                ";", myConnection);
            bool is_summer_school = false;

            //if there is a summer school buidling
            if (dt_buildings.Rows.Count > 0)
            {
                //Get the summer school flag from the table.
                is_summer_school = Convert.ToBoolean(dt_buildings.Rows[0]["HasSummerSchool"]);
            }
            return is_summer_school;
        }

        /// <summary>
        /// Returns true when the year's static buildings table has at least one row with
        /// HasSummerSchool = 1.
        /// </summary>
        public static bool IsSummerSchoolAttendanceInAtLeastOneBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY)
        {
            //IADT-8171
            string table_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT " +
                "sb.BuildingNumber " +
                ", sb.DbBuildingNumber " +
                ", sb.BuildingName " +
                ", sb.HasSummerSchool " +
                "FROM " + table_buildings + " sb " +
                                "WHERE sb.HasSummerSchool = 1 " +
                ";", myConnection);

            //if there is a summer school buidling
            return dt_buildings.Rows.Count > 0;
        }

        /// <summary>
        /// Builds a state-specific query for the add-code dropdown that returns Value/Text columns.
        /// The MN branch instead uses lower-case aliases and adds a Description column. The school
        /// year comes from the current HTTP session, so a request context is required. A missing
        /// session value converts to 0, which leaves only rows with a NULL StartYearAsOfFall.
        /// </summary>
        public static DataTable LoadAttendanceAddCodesByState(string state, bool includeNullCodes, bool includeReentryCodes,
            MySql.Data.MySqlClient.MySqlConnection myConnection)
        {

            string tablename = "";
            string where_clause = "";
            string str_query = "";

            Int16 school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            tablename = GetAttendanceAddCodesTableNameByState(state);

            // The IA branch drops entry code 0 and filters by school year. It ignores both include
            // flags.
            if (state == "IA")
            {
                where_clause = " WHERE EnrollmentEntryCode <> 0 ";

                string school_year_filter = " AND (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ") " +
                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ") ";

                // The CASE expression maps a NULL code to an empty string, so the dropdown still
                // gets a blank value for that row.
                str_query = "SELECT (CASE WHEN EnrollmentEntryCode IS NULL THEN '' ELSE CAST(EnrollmentEntryCode AS CHAR) END) AS Value, EnrollmentEntryCodeDescription AS Text " +
                    "FROM " + tablename + " " +
                    where_clause + school_year_filter +
                    "ORDER BY RowOrder ASC;";
            }
            else if (state == "MN")
            {
                string school_year_filter = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ") " +
                    "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ")";

                string reentry_filter = "";

                // The MN branch removes code 24 unless reentry codes are requested, and it never
                // applies includeNullCodes.
                if (!includeReentryCodes)
                {
                    // Ralsavio uses code 24 as the reentry code. includeNullCodes is not applied
                    // for this state.
                    reentry_filter = " AND Code <> 24 ";
                }

                str_query = "SELECT Code as value, CAST(CONCAT(Code,'-',Title) AS CHAR) AS text, Description FROM " + tablename + " " + school_year_filter + " " + reentry_filter + ";";
            }
            else
            {
                // When includeReentryCodes is false, NE drops code 103 and WI drops code 24. ND
                // and any other state start with no condition and get no school-year filter.
                switch (state)
                {
                    case "NE":
                        if (!includeReentryCodes)
                            where_clause = "WHERE AddCode <> 103";
                        break;
                    case "WI":
                        if (!includeReentryCodes)
                        {
                            where_clause = "WHERE AddCode <> 24";
                        }
                        break;
                    case "ND":
                        break;
                }

                // When null codes are excluded, the NOT NULL condition is either ANDed on or
                // becomes the whole clause. When null codes are included and a clause exists, NULL
                // rows are ORed back in, because a row with a NULL code fails a <> test. Example:
                // NE without reentry codes but with nulls gives WHERE AddCode <> 103 OR AddCode IS
                // NULL. When nulls are included and there is no clause, no filter is applied at
                // all.
                if (!includeNullCodes)
                {
                    if (where_clause.Length > 0)
                    {
                        where_clause += " AND AddCode IS NOT NULL";
                    }
                    else
                    {
                        where_clause = "WHERE AddCode IS NOT NULL";
                    }
                }
                else if (includeNullCodes && where_clause.Length > 0)
                {
                    //IATD-6994 Need to show the blank entry code so the added student can be preserved.
                    where_clause += " OR AddCode IS NULL";
                }
                str_query = "SELECT (CASE WHEN AddCode IS NULL THEN '' ELSE CAST(AddCode AS CHAR) END) AS Value, AddCodeDesc AS Text " +
                    "FROM " + tablename + " " + where_clause + " " +
                    "ORDER BY RowOrder ASC;";
            }

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(str_query, myConnection);
        }

        // Dropdowns :: attendance-atd-w-stu-day.aspx

        /// <summary>
        /// Used to specify which state specific table to use for the drop codes.
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string GetAttendanceDropCodesTableNameByState(string state)
        {
            string tablename = "";

            switch (state)
            {
                case "IA":
                    tablename = "static_enrollmentexitcodes_ia";
                    break;
                case "MN":
                    tablename = "Static_AttendanceDropCodes_MN";
                    break;
                case "ND":
                    tablename = "Static_AttendanceDropCodes_ND";
                    break;
                case "NE":
                    tablename = "Static_AttendanceDropCodes_NE";
                    break;
                case "WI":
                    tablename = "Static_AttendanceDropCodes_WI";
                    break;
                default:
                    tablename = "Static_AttendanceDropCodes_XX";
                    break;
            }

            return tablename;
        }

        /// <summary>
        /// Builds the drop-code dropdown query per state; unlike add codes, there is no reentry
        /// option. IA ignores includeNullCodes. MN, NE and WI append IS NOT NULL after the
        /// school-year filter when nulls are excluded. Any other state skips the year filter
        /// entirely. The school year is read from the HTTP session, as in the add-code loader.
        /// </summary>
        public static DataTable LoadAttendanceDropCodesByState(string state, bool includeNullCodes, MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            string tablename = "";
            string where_clause = "";
            string str_query = "";

            Int16 school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            tablename = GetAttendanceDropCodesTableNameByState(state);

            if (state == "IA")
            {
                string school_year_filter = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ") " +
                    " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ") ";

                str_query = "SELECT (CASE WHEN EnrollmentExitCode IS NULL THEN '' ELSE CAST(EnrollmentExitCode AS CHAR) END) AS Value, EnrollmentExitCodeDescription AS Text " +
                    "FROM " + tablename + " " + school_year_filter +
                    " ORDER BY RowOrder ASC;";
            }
            else if (state == "MN")
            {
                string school_year_filter = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ") " +
                " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ") ";


                string nullCodesFilter = "";
                // Unlike the add codes, Ralsavio drop codes honor includeNullCodes.
                if (!includeNullCodes)
                {
                    nullCodesFilter = " AND Code IS NOT NULL";
                }

                str_query = "SELECT Code as value, CAST(CONCAT(Code,'-',Title) AS CHAR) AS text, Description " +
                    " FROM " + tablename + " " + school_year_filter + " " + nullCodesFilter + "  ORDER BY RowOrder ASC;";
            }
            else if (state == "NE")
            {
                string school_year_filter = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ") " +
                " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ") ";

                if (!includeNullCodes)
                {
                    where_clause = " AND DropCode IS NOT NULL ";
                }

                // NE joins the code and description with a space. In MySQL, CONCAT with a NULL
                // DropCode yields NULL Text for that row.
                str_query = "SELECT (CASE WHEN DropCode IS NULL THEN '' ELSE CAST(DropCode AS CHAR) END) AS Value, CONCAT(DropCode, ' ', DropCodeDesc) AS Text " +
                    "FROM " + tablename + " " + school_year_filter + where_clause +
                    "ORDER BY RowOrder ASC;";
            }
            else if (state == "WI")
            {
                string school_year_filter = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ") " +
                " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ") ";

                if (!includeNullCodes)
                {
                    where_clause = " AND DropCode IS NOT NULL ";
                }

                // WI shows only the description in Text; the code appears only in Value.
                str_query = "SELECT (CASE WHEN DropCode IS NULL THEN '' ELSE CAST(DropCode AS CHAR) END) AS Value, DropCodeDesc AS Text " +
                    "FROM " + tablename + " " + school_year_filter + where_clause +
                    "ORDER BY RowOrder ASC;";

            }
            else
            {
                // Other states, ND among them, get no school-year filter. The WHERE clause appears
                // only when null codes are excluded.
                if (!includeNullCodes)
                {
                    where_clause = "WHERE DropCode IS NOT NULL";
                }

                str_query = "SELECT (CASE WHEN DropCode IS NULL THEN '' ELSE CAST(DropCode AS CHAR) END) AS Value, DropCodeDesc AS Text " +
                    "FROM " + tablename + " " + where_clause + " " +
                    "ORDER BY RowOrder ASC;";
            }

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(str_query, myConnection);
        }

        // Dropdowns :: attendance-atd-w-stu-day.aspx
        /// <summary>
        /// Loads the drop codes of the state's table for the current school
        /// year, with text that has first the code and then the description. This
        /// is what the drop student page in Nebraska needs to display a pull-down
        /// with the drop code followed by the description.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="includeNullCodes"></param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable LoadAttendanceDropCodes_Nebraska_DropStudentPage(string state, bool includeNullCodes,
            MySql.Data.MySqlClient.MySqlConnection myConnection)
        {
            string tablename = "";
            string where_clause = "";

            tablename = GetAttendanceDropCodesTableNameByState(state);

            Int16 school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            string school_year_filter = " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + school_year_as_of_fall + ") " +
            " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + school_year_as_of_fall + ") ";

            if (!includeNullCodes)
            {
                where_clause = " AND DropCode IS NOT NULL ";
            }


            // Text joins the code and description with a hyphen, unlike the space used by the NE
            // branch of the general drop-code loader. Any state is accepted, with the table taken
            // from the drop-code name helper.
            string str_query =
                "SELECT (CASE WHEN DropCode IS NULL THEN '' ELSE CAST(DropCode AS CHAR) END) AS Value, Concat(DropCode, '-', DropCodeDesc) AS Text " +
                "FROM " + tablename + " " + school_year_filter + where_clause +
                "ORDER BY RowOrder ASC;";

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(str_query, myConnection);
        }

        // IADT-7243 some states need a default add code
        public static string GetDefaultAddCode(string state, Int16 school_year_as_of_fall)
        {
            string default_add_code = "";

            // Returns a fixed code string per state. Only MN depends on the school year: "14"
            // before the year in the comparison and "4" from then on. Unlisted states, and null,
            // get "14".
            switch (state)
            {
                case "IA":
                    default_add_code = "1";
                    break;
                case "MN":
                    // Ralsavio switched its default add code from the 2019 fall school year on.
                    default_add_code = school_year_as_of_fall >= 2019 ? "4" : "14";
                    break;
                case "WI":
                    default_add_code = "14";
                    break;
                case "NE":
                    default_add_code = "102";
                    break;
                case "ND":
                    default_add_code = "1";
                    break;
                default:
                    default_add_code = "14";
                    break;
            }

            return default_add_code;
        }

        public static string GetDefaultDropCode(string state, Int16 school_year_as_of_fall)
        {
            string default_drop_code = "";

            // Only NE depends on the school year: "201" before the year in the comparison and
            // "213" from then on. Unlisted states, and null, get "4".
            switch (state)
            {
                case "IA":
                    default_drop_code = "1";
                    break;
                case "MN":
                    default_drop_code = "4";
                    break;
                case "WI":
                    default_drop_code = "50";
                    break;
                case "NE":
                    default_drop_code = (school_year_as_of_fall < 2021) ? "201" : "213";
                    break;
                case "ND":
                    default_drop_code = "4";
                    break;
                default:
                    default_drop_code = "4";
                    break;
            }

            return default_drop_code;
        }
        /// <summary>
        /// Returns the IsValidReason flag of the first dt_isValid row whose LineNumber, as text,
        /// equals reason. A reason with no matching row counts as true. The comparison is exact
        /// text, so "03" does not match a LineNumber of 3. Example: the filler reason "0" with no
        /// line-0 row returns true.
        /// </summary>
        public static bool ReasonCountsInConversion(string reason,  DataTable dt_isValid)
        {
            bool reason_counts = true;

            //  IADT-8715
            for (int j = dt_isValid.Rows.Count, k = 0; k < j; k++)
            {
                // A DBNull IsValidReason in the matching row makes Convert.ToBoolean throw.
                if (Convert.ToString(dt_isValid.Rows[k]["LineNumber"]) == reason)
                {
                    if (!(Convert.ToBoolean(dt_isValid.Rows[k]["IsValidReason"])))
                        return false;
                    return true;
                }
            }

            return reason_counts; // IADT-8715 
        }

        /// <summary>
        /// Turns per-period attendance marks in dt_student_table into AM/PM half-day codes and
        /// writes them to the year's attendance table, one student-day row at a time. Each row
        /// needs DayNumber, Grade, StuRefNum, 0_code_desc..9_code_desc and 0_reason..9_reason. An
        /// existing record with early dismissal in either half is left unchanged. A missing record
        /// is inserted only when at least one code is nonzero.
        /// </summary>
        public static void UpdateAMPM_Default(DataTable dt_student_table, string login_user, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, int dbBldgNum)
        {
            //Queries
            string tablename_att = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance", yearXXYY);
            string tablename_dates = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string tablename_c = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, dbBldgNum);
            string tablename_r = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
            string tablename_ampm = "static_attendanceampmcodes";
            string tablename_reasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, dbBldgNum);
            string query = "";
            // The user name is escaped once here, then concatenated into every UPDATE or INSERT
            // string below.
            string escaped_login_user = MySql.Data.MySqlClient.MySqlHelper.EscapeString(login_user ?? "");

            string stu_ref = "";
            string am_code = "";
            string pm_code = "";

            string max_day_number = "";
            int num_of_days = 0;
            int half_day = 0;
            int full_day = 0;
            int day_period = 0;

            DataRow current_drow = null;
            int total_num_of_rows = dt_student_table.Rows.Count;

            if (total_num_of_rows < 1)
            { // If there are no rows to update, exit the function.
                return;
            }

            // This is a starting value only; the loop replaces it with each row's own DayNumber.
            max_day_number = Convert.ToString(dt_student_table.Rows[0]["DayNumber"]);

            //Get built-in school periods value from Year::\SysInfo_AdminInfo Table 
            DataTable dt_sysInfo_admin = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + tablename_r + " r ", myConnection);

            if (dt_sysInfo_admin.Rows.Count > 0)
            {
                // num_of_days is SchoolPeriods + 1 and bounds both period loops below. It must not
                // exceed 10, or the ten-slot arrays index out of range. With an empty admin table
                // it stays 0, so no period is examined and every row gets codes "0"/"0".
                num_of_days = Convert.ToInt32(dt_sysInfo_admin.Rows[0].ItemArray.GetValue(0).ToString()) + 1;
            }

            // Get the Reasons Codes.
            DataTable dt_valid_reasons = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber, IsValidReason, Reasons FROM " + tablename_reasons + " ORDER BY LineNumber;", myConnection);

            // The per-grade cutoff rows are loaded once and matched against each student's Grade
            // inside the loop.
            DataTable dt_cutoffs = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tablename_c + " c ", myConnection);

            for (int i = 0; i < total_num_of_rows; i++)
            {
                // Populate the DataRow to have selected rows as it continues.
                if (dt_student_table.Rows.Count > 0)
                {
                    current_drow = dt_student_table.Rows[i];
                    // The DayNumber of the current row is the day whose record is read and written
                    // below.
                    max_day_number = Convert.ToInt32(current_drow["DayNumber"]).ToString();
                }

                // Fill calculation slots with the correct value from the cutoffs table
                int num_cut_offs = dt_cutoffs.Rows.Count;
                // The last cutoff row matching the student's Grade wins. With no match, half_day
                // and full_day keep the previous student's values, or 0 for the first row.
                for (int j = 0; j < num_cut_offs; j++)
                {
                    if (Convert.ToString(dt_cutoffs.Rows[j]["Grade"]) == Convert.ToString(current_drow["Grade"]))
                    {
                        half_day = Convert.ToInt16(dt_cutoffs.Rows[j]["HalfDayCutoff"]);
                        full_day = Convert.ToInt16(dt_cutoffs.Rows[j]["FullDayCutoff"]);
                    }
                }


                am_code = "";
                pm_code = "";

                string[] code_desc_arr = new string[10];
                code_desc_arr[0] = Convert.ToString(current_drow["0_code_desc"]);
                code_desc_arr[1] = Convert.ToString(current_drow["1_code_desc"]);
                code_desc_arr[2] = Convert.ToString(current_drow["2_code_desc"]);
                code_desc_arr[3] = Convert.ToString(current_drow["3_code_desc"]);
                code_desc_arr[4] = Convert.ToString(current_drow["4_code_desc"]);
                code_desc_arr[5] = Convert.ToString(current_drow["5_code_desc"]);
                code_desc_arr[6] = Convert.ToString(current_drow["6_code_desc"]);
                code_desc_arr[7] = Convert.ToString(current_drow["7_code_desc"]);
                code_desc_arr[8] = Convert.ToString(current_drow["8_code_desc"]);
                code_desc_arr[9] = Convert.ToString(current_drow["9_code_desc"]);
                // if it does not get filled in with anything, it gets "Pres" which counts as a present to the convert program.
                for (int l = 0; l <= 9; l++)
                {
                    if (code_desc_arr[l] == "")
                    {
                        code_desc_arr[l] = "Pres";
                    }
                }

                // Reasons are read per period so that each counted absence can be checked against
                // the valid-reason table.
                string[] reason_arr = new string[10];
                reason_arr[0] = Convert.ToString(current_drow["0_reason"]);
                reason_arr[1] = Convert.ToString(current_drow["1_reason"]);
                reason_arr[2] = Convert.ToString(current_drow["2_reason"]);
                reason_arr[3] = Convert.ToString(current_drow["3_reason"]);
                reason_arr[4] = Convert.ToString(current_drow["4_reason"]);
                reason_arr[5] = Convert.ToString(current_drow["5_reason"]);
                reason_arr[6] = Convert.ToString(current_drow["6_reason"]);
                reason_arr[7] = Convert.ToString(current_drow["7_reason"]);
                reason_arr[8] = Convert.ToString(current_drow["8_reason"]);
                reason_arr[9] = Convert.ToString(current_drow["9_reason"]);
                // let the convert program know that no reason has been given.
                for (int m = 0; m <= 9; m++)
                {
                    if (reason_arr[m] == "")
                    {
                        reason_arr[m] = "0";
                    }
                }


                // Start the loop to determine the am/pm codes.
                day_period = 0;
                int abs_count = 0;
                int prelim = 0;

                // Each counted absence adds its period index to day_period and increments
                // abs_count. prelim keeps the kind of the last counted absence, so a mix of
                // excused and unexcused marks takes the kind of the highest period. Tardy marks
                // are not counted here. Example: counted absences in periods 5, 6 and 7 give
                // day_period 18 and abs_count 3.
                for (int p = 0; p < num_of_days; p++)
                {
                    string temp_code = code_desc_arr[p].ToString();
                    string temp_reason = reason_arr[p].ToString();
                    switch (temp_code)
                    {
                        case "Pres":
                            break; // so the program does not get auto-populated with '0'.
                        case "Abs E":
                            // we need to count all hours of absence, so that later we divide accordingly and have the right absence mark.
                            if (ReasonCountsInConversion( temp_reason, dt_valid_reasons))
                            {
                                day_period += p;
                                abs_count++;
                                prelim = 1;
                            }
                            break;
                        case "Abs U":
                            if (ReasonCountsInConversion( temp_reason, dt_valid_reasons))
                            {
                                day_period += p;
                                abs_count++;
                                prelim = 2;
                            }
                            break;                           
                    }
                }
                // At least full_day counted periods marks both halves absent with prelim. Example:
                // with full_day 4 and abs_count 5, both codes become 1 or 2. When full_day is 0
                // and nothing is counted, prelim is still 0, so both codes are "0".
                if (abs_count >= full_day)
                {
                    am_code = prelim.ToString();
                    pm_code = prelim.ToString();
                }
                else if (abs_count >= half_day)
                {
                    // Between the two cutoffs, the mean absent period picks the half. If twice the
                    // mean exceeds num_of_days, only PM is absent; otherwise only AM is. Example:
                    // num_of_days 8 with periods 5, 6, 7 gives a mean of 6, and 12 > 8 marks PM.
                    // Periods 1 and 2 give 1.5, and 3 ≤ 8 marks AM. Subtracting 0.0001 keeps
                    // values up to that much above num_of_days on the AM side.
                    float division = 0f;
                    if (abs_count > 0)
                        division = Convert.ToSingle(day_period) / Convert.ToSingle(abs_count);
                    else
                        division = 0;

                    int half = 0;
                    if (((2 * division) - 0.0001) > num_of_days)
                    {
                        half = 2;
                    }
                    else
                    {
                        half = 1;
                    }
                    if (half == 1)
                    {
                        am_code = prelim.ToString();
                        pm_code = "0";
                    }
                    else if (half == 2)
                    {
                        am_code = "0";
                        pm_code = prelim.ToString();
                    }
                }
                else
                {
                    // IADT-7260
                    am_code = "0";
                    pm_code = "0";
                }

                // A half that is still present becomes tardy when one of its periods is marked Tdy
                // E (code 3) or Tdy U (code 4). Periods 0..half_day belong to AM and later ones to
                // PM, so half_day also serves as the split point. The first tardy found in a half
                // decides its code.
                for (int h = 0; h < num_of_days; h++)
                {
                    if ((am_code == "0") && h <= half_day)
                    {
                        if (code_desc_arr[h].ToString() == "Tdy E")
                        {
                            am_code = "3";
                        }
                        else if (code_desc_arr[h].ToString() == "Tdy U")
                        {
                            am_code = "4";
                        }
                    }
                    if ((pm_code == "0") && h > half_day)
                    {
                        if (code_desc_arr[h].ToString() == "Tdy E")
                        {
                            pm_code = "3";
                        }
                        else if (code_desc_arr[h].ToString() == "Tdy U")
                        {
                            pm_code = "4";
                        }
                    }

                }
                // Start UPDATE/INSERT procedures for the AM/PM values to attendance table in the database. 
                stu_ref = Convert.ToInt64(current_drow["StuRefNum"]).ToString();

                // Fetches the existing attendance record for this student and day. Only its AM and
                // PM codes are used below.
                query = "SELECT " +
                "a.StuRefNum   " +
                ", a.DayNumber" +
                ", d.DayDate    " +
                ", a.AMcode    " +
                ", x3.AMPMDescription AS AM_code_desc  " +
                ", a.PMcode    " +                        
                ", x4.AMPMDescription AS PM_code_desc  " +
                "FROM " + tablename_att + " a  " +
                "LEFT JOIN " + tablename_dates + " d ON a.DayNumber = d.DayNumber " +
                "LEFT JOIN " + tablename_ampm + " x3 ON x3.AmPmCode = a.AMcode " +
                "LEFT JOIN " + tablename_ampm + " x4 ON x4.AmPmCode = a.PMcode " +
                "WHERE a.StuRefNum = " + stu_ref + " AND  a.DayNumber = " + max_day_number + " ORDER BY a.DayNumber ASC;";

                DataTable dt_att = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

                /* AM/PM Codes 
                 0 - Present
                 1 - Absent,   Excused
                 2 - Absent,   Unexcused
                 3 - Tardy,    Excused
                 4 - Tardy,    Unexcused
                 5 - Early Dismissal
                 6 - No School
                 */
                string qry = "";
                bool do_it = true;
                // If a record exists, it is overwritten with the new codes, even when both are
                // "0", unless either stored half is 5. If no record exists, an insert happens only
                // when a code is nonzero, so all-present days leave no row.
                if (dt_att.Rows.Count > 0)
                {
                    // A NULL stored code makes Convert.ToInt16 throw for this row.
                    Int16 drow_AmCode = Convert.ToInt16(dt_att.Rows[0]["AmCode"]);
                    Int16 drow_PmCode = Convert.ToInt16(dt_att.Rows[0]["PmCode"]);

                    // IADT-7049: no change/update if the quick codes are Early Dismissal(5).
                    if ((drow_AmCode == 5)
                        || (drow_PmCode == 5)
                        )
                    {
                        do_it = false;
                    }
                    else 
                    { 
                        qry = "UPDATE " + tablename_att + " SET AmCode = " + am_code + ", PmCode = " + pm_code + ", UpdateUsername = '" + escaped_login_user + "', UpdateDate = NOW() WHERE StuRefNum = " + stu_ref + " AND DayNumber = " + max_day_number + ";"; 
                    }
                }
                else
                {
                    if ((am_code != "0") || (pm_code != "0"))
                    {
                        qry = "INSERT INTO " + tablename_att + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + stu_ref + ", " + max_day_number + ", " + am_code + ", " + pm_code + ", NULL, NULL, '" + escaped_login_user + "',NOW());";
                    }
                    else
                    {
                        do_it = false;                     
                    }
                }

                // qry runs only when do_it is still true, and on those paths it has always been
                // set.
                if (do_it) { DataAccess_thread_safe.RunNonQueryTransaction(qry, myConnection); }
            } // END OF THE FOR LOOP THAT CONTAINS THE AM/PM CODE LOGIC
        } // END OF UPDATE-AM/PM
    }
}
