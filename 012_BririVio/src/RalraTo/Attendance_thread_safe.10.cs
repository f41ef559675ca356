/*
 * Converts per-period attendance into day-level totals for each building of a school year, and
 * also unfolds each day into one row per period. For every building with schedule info, it loads
 * day rows through GetPeriodAttendance, adds total columns, queries the student's scheduled
 * sections, and walks periods 0 through SchoolPeriods. Along the way it counts absent, tardy and
 * present periods against the reportable period list. Day rows and period rows go into two
 * DataSets, are merged across buildings, and each loses the columns that belong to the other
 * shape. The day table is returned; the period table leaves through dt_PeriodAttendancePivoted.
 */
using System;
using SolviVex;
using Telerik.Web.UI;
using System.Data;
using System.Linq;
using System.Web.Security;
using System.Collections.Generic;
using System.Diagnostics;
using RalraTo;
using MySql.Data.MySqlClient;

namespace RalraTo
{
    public partial class Attendance_thread_safe
    {
        /// <summary>
        /// Returns one row per student day with absence, tardy and presence totals and their
        /// proportions, and sets dt_PeriodAttendancePivoted to one row per student, day and period.
        /// A state of "NE" adds the descriptor columns to the copy and removal steps.
        /// onlyNegativeEvents keeps only tardy or absent period rows. A stuRefNum_filter that is
        /// not null or empty narrows both the attendance load and the section query to one student.
        /// </summary>
        public static DataTable DailyAttendanceEvents_CalculatedFromPeriodAttendance(MySqlConnection myConnection, string yearXXYY, out DataTable dt_PeriodAttendancePivoted, string state=null, bool onlyNegativeEvents = true, string stuRefNum_filter=null)
        {
            // Stays empty and is only handed out when no building produces attendance rows, so
            // callers then get a table with no columns and no rows.
            DataTable dt_prepivot = new DataTable();  //non-pivoted datatable for use inside function only

            //set up a "stop watch" to time the process
            Stopwatch stopWatch = Stopwatch.StartNew();

            // yearXXYY holds two two-digit years: for "2324" the first value is 2024 and the
            // second 2023. The string must be at least four digits long, or Substring and
            // Convert.ToInt16 throw. The second value picks the course number padding width used
            // in the section RefId keys below.
            short ak_curSchoolYear1 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            short ak_curSchoolYear2 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

            // One table per building is added to each set: the day table here and the per-period
            // table in the Inverted set. They are filled together at the same point, so both sets
            // always hold the same number of tables.
            DataSet dsDistrictAttPivoted = new DataSet();
            DataSet dsDistrictAttPivoted_Inverted = new DataSet();

            // Passed to GetPeriodAttendance and reused to gate the copying of per-period RefId
            // columns onto period rows and their removal from both result tables at the end.
            bool sifEnabled = Lic_Specs_thread_safe.IsSIFEnabledClient(yearXXYY, myConnection);

            string static_GradingSchemesDetail = "static_GradingSchemesDetail";
            // Year-scoped table names; the building-scoped names are built inside the building
            // loop.
            string tablename_SIF_RefIDs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SIF_RefIds", yearXXYY);
            string tablename_Buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
            string tablename_DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string tableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);

            // DbBuildingNumber is preferred over BuildingNumber, and DISTINCT folds buildings that
            // map to the same number so no number repeats. With no rows the building loop does
            // nothing and the empty fallback at the end is returned.
            DataTable dtDistrictBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber"
                                + " FROM " + tablename_Buildings + " b;", myConnection);
            int ak_numBuildings = dtDistrictBuildings.Rows.Count;

            if (ak_numBuildings > 0)
            {
                foreach (DataRow dr_building in dtDistrictBuildings.Rows)
                {
                    // The number must be non-null for Convert.ToInt32. It selects the building's
                    // own tables, so every query inside this loop reads only that building's data.
                    int buildingNum = Convert.ToInt32(dr_building["DbBuildingNumber"]);
                    string tablename_SchedInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, buildingNum);
                    // Only the first row's SchoolPeriods is used. A building with no row in this
                    // table is skipped entirely and adds nothing to either result.
                    DataTable dtSchedInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + tablename_SchedInfo + ";", myConnection);
                    string tablename_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, buildingNum);
                    string tablename_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, buildingNum);
                    string tablename_UnitDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, buildingNum);
                    string tablename_PeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, buildingNum);
                    string tablename_CourseSectionsDays = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSectionsDays", yearXXYY, buildingNum);

                    if (dtSchedInfo.Rows.Count > 0)
                    {
                        // Upper bound of the period loop, inclusive, so a value of 7 walks periods
                        // 0 through 7, eight in all. Each of those periods needs its
                        // "{p}_code_desc" and related columns in the loaded attendance table.
                        int ak_schoolPeriodsForBuilding = Convert.ToInt16(dtSchedInfo.Rows[0]["SchoolPeriods"]);

                        // Day-level rows for the building, one per student day, with the
                        // per-period code columns side by side. The totals below are written into
                        // this table in place.
                        DataTable dt_allPeriodAttendance = GetPeriodAttendance(buildingNum, yearXXYY, myConnection, null, state, sifEnabled, onlyNegativeEvents, stuRefNum_filter);
                        // Loaded once per building and passed into each per-row lookup of the
                        // special day value.
                        DataTable[] special_attendance_day_codes = InMemInit_ReadAllSpecialAtt(buildingNum, yearXXYY, myConnection);


                        //ADD SOME COLUMNS:

                        DataColumn reportableAbsentTotal_column = new DataColumn();
                        // These columns are added before the clone below, so day rows and period
                        // rows share one schema; each result table later drops the columns that
                        // belong only to the other.
                        reportableAbsentTotal_column.DataType = System.Type.GetType("System.Double");
                        reportableAbsentTotal_column.ColumnName = "ReportableAbsentTotal";
                        dt_allPeriodAttendance.Columns.Add(reportableAbsentTotal_column);

                        DataColumn allAbsentTotal_column = new DataColumn();
                        allAbsentTotal_column.DataType = System.Type.GetType("System.Double");
                        allAbsentTotal_column.ColumnName = "AllAbsentTotal";
                        dt_allPeriodAttendance.Columns.Add(allAbsentTotal_column);

                        DataColumn tardyTotal_column = new DataColumn();
                        tardyTotal_column.DataType = System.Type.GetType("System.Double");
                        tardyTotal_column.ColumnName = "TardyTotal";
                        dt_allPeriodAttendance.Columns.Add(tardyTotal_column);

                        DataColumn presentTotal_column = new DataColumn();
                        presentTotal_column.DataType = System.Type.GetType("System.Double");
                        presentTotal_column.ColumnName = "PresentTotal";
                        dt_allPeriodAttendance.Columns.Add(presentTotal_column);

                        DataColumn col_reportable_periods_for_grade_count = new DataColumn();
                        // Filled from RalvoBex_NumPeriods before period rows are copied, so each
                        // period row carries the count as well.
                        col_reportable_periods_for_grade_count.DataType = System.Type.GetType("System.Int32");
                        col_reportable_periods_for_grade_count.ColumnName = "reportable_periods_for_grade_count";
                        dt_allPeriodAttendance.Columns.Add(col_reportable_periods_for_grade_count);

                        DataColumn col_reportable_periods_list = new DataColumn();
                        col_reportable_periods_list.DataType = System.Type.GetType("System.String");
                        col_reportable_periods_list.ColumnName = "reportable_periods_list";
                        dt_allPeriodAttendance.Columns.Add(col_reportable_periods_list);

                        DataColumn col_periods_multiple_section_list = new DataColumn();
                        // Filled only on day rows and removed from the period table at the end.
                        col_periods_multiple_section_list.DataType = System.Type.GetType("System.String");
                        col_periods_multiple_section_list.ColumnName = "periods_multiple_section_list";
                        dt_allPeriodAttendance.Columns.Add(col_periods_multiple_section_list);

                        DataColumn col_periodNum = new DataColumn();
                        // Set only on period rows; on day rows it stays empty and is removed from
                        // the returned day table.
                        col_periodNum.DataType = System.Type.GetType("System.Int32");
                        col_periodNum.ColumnName = "PeriodNum";
                        dt_allPeriodAttendance.Columns.Add(col_periodNum);
                        dt_allPeriodAttendance.AcceptChanges();

                        //save a clone of the OneBuilding struction
                        DataTable dt_OneBuildingClone = dt_allPeriodAttendance.Clone();

                        // A building whose attendance load returns no rows adds no table to either
                        // DataSet.
                        if (dt_allPeriodAttendance.Rows.Count > 0)
                        {
                            DataTable dt_termDates;
                            // Distinct grading scheme and term pairs for courses on inverted
                            // schemes with a nonzero term code. Each pair later adds UNION parts
                            // for those courses, whose section RefId keys carry an extra
                            // four-digit block suffix.
                            dt_termDates = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode "
                                                                + " FROM " + tablename_Courses + " c "
                                                                + " JOIN " + static_GradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID "
                                                                + " JOIN " + tablename_CourseSections + " cs ON cs.CourseNum = c.CourseNum WHERE cs.TermCode IS NOT NULL AND cs.TermCode <> 0  AND sgsd.IsInvertedScheme = 1 ;", myConnection);


                            //Sort correctly for Pivot table creation....sort by SecondaryKey so it's done by Teacher Period, instead of alphabetically

                            string allBuildingsPeriodSectionInfo_sql = @" SELECT cs.Period, sg.StuRefNum, IFNULL(d1.DayNumber,1) AS StartDayNum, IFNULL(d2.DayNumber,999) AS EndDayNum, cs.CourseNum , cs.SectionID , c.BlockLength , td1.TermCode, sif8.RefId AS SectionInfoRefId, cs.DaysMet, cs.BellScheduleID, sif8.SecondaryKey FROM " +
                                tablename_CourseSections + " cs  JOIN " + tableName_ScheduleGrades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + tablename_Courses + " c ON c.CourseNum = cs.CourseNum JOIN " +
                                tablename_UnitDates + @" td1 ON td1.TermCode = cs.TermCode JOIN " + tablename_UnitDates + @" td2 ON td2.TermCode = cs.TermCode LEFT JOIN " + tablename_DayNames + @" d1 ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL LEFT JOIN " +
                                tablename_DayNames + @" d2 ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL " +
                               " LEFT JOIN " + static_GradingSchemesDetail + @" sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID "+
                                " LEFT JOIN " + tablename_SIF_RefIDs + @" sif8 ON sif8.ObjectType=8 AND sif8.PrimaryKey=CONCAT(LPAD(cs.CourseNum," + ElsaVo.Courses.GetCourseNumberPadding(ak_curSchoolYear2).ToString() + @",'0'),LPAD(cs.SectionID,3,'0'))" +
                                @"  WHERE cs.TermCode IS NOT NULL"
                                + (string.IsNullOrEmpty(stuRefNum_filter) ? "" : " AND sg.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum_filter) + "'")
                                + " AND cs.TermCode <> 0  AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0  ";

                            // Collects one UNION part per block of each inverted scheme and term
                            // pair; it stays empty when dt_termDates has no rows, leaving only the
                            // base query.
                            string unionSQL = "";

                            foreach (DataRow dr_gs in dt_termDates.Rows)
                            {

                                string ak_gs = dr_gs["GradingSchemeID"].ToString();
                                string ak_te = dr_gs["TermCode"].ToString();

                                // startBlock is the first block suffix for the scheme,
                                // blockMultiplier the number of blocks per term, and
                                // divisibleBlockValue the last block number for this term. Both
                                // inner branches of each scheme compute the same values.
                                int startBlock = 0;
                                int blockMultiplier = 0;
                                int divisibleBlockValue = 0;
                                if (ak_gs == "4")
                                {
                                    // Scheme 4 gives two blocks per term starting at suffix 4:
                                    // term 2 yields divisibleBlockValue 2, blocks 1 and 2,
                                    // suffixes 4 and 5; term 3 yields 4, blocks 3 and 4, suffixes
                                    // 6 and 7.
                                    if (Convert.ToInt32(ak_te) == 2)
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    else
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    startBlock = 4;
                                }
                                else if (ak_gs == "8")
                                {
                                    // Scheme 8 gives three blocks per term starting at suffix 11:
                                    // term 3 yields (3 - 2) * 3 + 3 = 6, blocks 4 to 6, suffixes
                                    // 14, 15 and 16.
                                    if (Convert.ToInt32(ak_te) == 2)
                                    {
                                        blockMultiplier = 3;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    else
                                    {
                                        blockMultiplier = 3;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    startBlock = 11;
                                }
                                else if (ak_gs == "13")
                                {

                                    // Scheme 13 uses the same numbers as scheme 4.
                                    if (Convert.ToInt32(ak_te) == 2)
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    else
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    startBlock = 4;
                                }
                                else if (ak_gs == "15")
                                {

                                    // Scheme 15 uses the same numbers as scheme 8.
                                    if (Convert.ToInt32(ak_te) == 2)
                                    {
                                        blockMultiplier = 3;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    else
                                    {
                                        blockMultiplier = 3;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 2) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    startBlock = 11;
                                }
                                else if (ak_gs == "19")
                                {

                                    // Here terms count from 8 rather than 2, with two blocks per
                                    // term starting at suffix 11: term 9 yields (9 - 8) * 2 + 2 =
                                    // 4, blocks 3 and 4, suffixes 13 and 14.
                                    if (Convert.ToInt32(ak_te) == 8)
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 8) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    else
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 8) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    startBlock = 11;
                                }
                                else if (ak_gs == "25")
                                {

                                    // Scheme 25 uses the same numbers as scheme 19.
                                    if (Convert.ToInt32(ak_te) == 8)
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 8) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    else
                                    {
                                        blockMultiplier = 2;
                                        divisibleBlockValue = (Convert.ToInt32(ak_te) - 8) * blockMultiplier + blockMultiplier;    //how many divisible day blocks we have ahead of this TermType
                                    }
                                    startBlock = 11;
                                }
                                else
                                {
                                    // Any other inverted scheme adds no UNION part, so its
                                    // sections appear in neither query and are never matched to
                                    // period rows.
                                    continue;
                                }

                                // Runs blockMultiplier times, from divisibleBlockValue -
                                // blockMultiplier + 1 up to divisibleBlockValue. A term code below
                                // the scheme's base gives zero or negative blocks: scheme 4, term
                                // 1 runs blocks -1 and 0, suffixes 2 and 3.
                                for (int ak_block = 1 + (divisibleBlockValue - blockMultiplier); ak_block <= divisibleBlockValue; ak_block++)
                                {
                                    int curCoursePaddingCorrected = startBlock + (ak_block - 1);
                                    // Same column list as the base query, so UNION can stack the
                                    // parts. Rows are filtered by the exact scheme and term
                                    // instead of the scheme table, and the block number, padded to
                                    // four digits, is appended to the RefId key, so suffix 14
                                    // becomes 0014. UNION drops rows that are identical across
                                    // parts.
                                    string unionPartSQL = @" UNION " + @" SELECT cs.Period, sg.StuRefNum, IFNULL(d1.DayNumber,1) AS StartDayNum, IFNULL(d2.DayNumber,999) AS EndDayNum, cs.CourseNum , cs.SectionID , c.BlockLength , td1.TermCode, sif8.RefId AS SectionInfoRefId, cs.DaysMet, cs.BellScheduleID, sif8.SecondaryKey FROM " +
                                        tablename_CourseSections + " cs  JOIN " + tableName_ScheduleGrades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " +
                                        tablename_Courses + @" c ON c.CourseNum = cs.CourseNum JOIN " +
                                        tablename_UnitDates + " td1 ON td1.TermCode = cs.TermCode JOIN " + tablename_UnitDates + " td2 ON td2.TermCode = cs.TermCode " +
                                        " LEFT JOIN " + tablename_DayNames + " d1 ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL LEFT JOIN " +
                                        tablename_DayNames + " d2 ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL " +
                                        " LEFT JOIN " + tablename_SIF_RefIDs + " sif8 ON sif8.ObjectType=8 AND  sif8.PrimaryKey=CONCAT(LPAD( c.CourseNum," + ElsaVo.Courses.GetCourseNumberPadding(ak_curSchoolYear2).ToString() + @",'0'),LPAD(cs.SectionID,3,'0'),LPAD('" + curCoursePaddingCorrected.ToString() + @"',4,'0'))" +
                                        @"  WHERE cs.TermCode IS NOT NULL"
                                        + (string.IsNullOrEmpty(stuRefNum_filter) ? "" : " AND sg.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum_filter) + "'")
                                        + " AND cs.TermCode <> 0  AND c.GradingSchemeID = " + ak_gs + " AND cs.TermCode = " + ak_te + "  ";


                                    unionSQL += unionPartSQL;
                                }
                            }

                            if (unionSQL.Length > 0)
                            {
                                allBuildingsPeriodSectionInfo_sql += unionSQL;
                            }


                            // The ORDER BY applies to the whole union result, not to its last
                            // part.
                            allBuildingsPeriodSectionInfo_sql += " ORDER BY StuRefNum ASC, SecondaryKey ASC, Period ASC, StartDayNum ASC, EndDayNum ASC";


                            DataView dv = new DataView(SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(allBuildingsPeriodSectionInfo_sql, myConnection));
                            // The view's sort defines the search key that FindRows uses in the
                            // period loop; the RowFilter set for each day row narrows which rows
                            // it can return.
                            dv.Sort = "StuRefNum ASC, SecondaryKey ASC, Period ASC";

                            // Each day row is processed on its own; its totals are built in local
                            // counters and written back at the end of the iteration.
                            for (int i=0; i<dt_allPeriodAttendance.Rows.Count; i++)
                            {
                                {
                                    // RalvoBex_NumPeriods is the divisor for every proportion below. A
                                    // value of 0 makes those doubles infinite or NaN instead of
                                    // throwing.
                                    int ak_numPeriods = Convert.ToInt32(dt_allPeriodAttendance.Rows[i]["RalvoBex_NumPeriods"]);
                                    // The reportable list and count come from the loaded row and
                                    // are copied unchanged into the new columns, so day and period
                                    // rows both show which periods counted.
                                    string ak_periodsString = dt_allPeriodAttendance.Rows[i]["RalvoBex_PeriodsString"].ToString();
                                    string ak_grade = dt_allPeriodAttendance.Rows[i]["Grade"].ToString();
                                    // Grade and KindergartenGroup feed the special day lookup;
                                    // Grade must parse as a short and KindergartenGroup must be
                                    // non-null, or the conversions throw.
                                    short ak_kgGroup = Convert.ToInt16(dt_allPeriodAttendance.Rows[i]["KindergartenGroup"]);
                                    dt_allPeriodAttendance.Rows[i]["reportable_periods_list"] = ak_periodsString;
                                    dt_allPeriodAttendance.Rows[i]["reportable_periods_for_grade_count"] = ak_numPeriods;

                                    // AmCode and PmCode are read for every row but only decide
                                    // presence in the branch for rows with no period 0 code.
                                    int ak_pereAttCodeNum = Convert.ToInt16(dt_allPeriodAttendance.Rows[i]["AmCode"]);
                                    int ak_perePerAttCodeNum = Convert.ToInt16(dt_allPeriodAttendance.Rows[i]["PmCode"]);
                                    // StuRefNum and the building number feed the section lookup,
                                    // and DayNumber feeds the term range filter and the special
                                    // day lookup.
                                    string ak_debug_StuRefNum = dt_allPeriodAttendance.Rows[i]["StuRefNum"].ToString();
                                    string ak_debug_FullNameLFM = dt_allPeriodAttendance.Rows[i]["FullNameLFM"].ToString();
                                    string ak_debug_StateID = dt_allPeriodAttendance.Rows[i]["StateId"].ToString();
                                    DateTime ak_debug_EventDate = Convert.ToDateTime(dt_allPeriodAttendance.Rows[i]["DayDate"]);
                                    string ak_debug_DayName = dt_allPeriodAttendance.Rows[i]["Day"].ToString();
                                    string ak_debug_bldNum = dt_allPeriodAttendance.Rows[i]["BuildingNumber"].ToString();
                                    int dayOfYearNum = Convert.ToInt32(dt_allPeriodAttendance.Rows[i]["DayNumber"]);



                                    // Counters for this day. Absent and tardy periods in the
                                    // reportable list add 1 each, and the weighted counters add
                                    // weightForDayCalc_SchoolMinutes, which is always 1 for a
                                    // period inside the list.
                                    int AbsentPers_matchingDaily_ReportablePerList = 0;
                                    int AbsentPers_matchingDaily_All = 0;
                                    int TardyPers_matchingDaily_All = 0;
                                    int PresencePers_matchingDaily_All = 0;
                                    // Keeps every reportable absent period, including those later
                                    // treated as present because their code is not converted; it
                                    // feeds ProportionAbsentFromInstructionByPeriod.
                                    int AbsentPers_IncludedByDailyConversionMap_numPeriods = 0;
                                    int AbsentPers_matchingDaily_ReportablePerList_Excused = 0;
                                    int AbsentPers_matchingDaily_ReportablePerList_Unexcused = 0;



                                    //----------------------------------------------------------------------
                                    //SPECIAL ATTENDANCE DAY CODE...THESE IGNORE PERIOD ATTENDANCE...USED FOR DAYS WITH NO CLASSES OR BUS PROBLEMS OR EMERGENCY DRILLS
                                    //These ignore existing period attendance
                                    //It's stored as a number
                                    //0 = no overrides, just use period attendance
                                    //1 = no attendance taken / no classes held...ignore period attendance & set as present
                                    //2 = no classes, no crisis, but have this for whoever missed school...ignore period attendance and set this standardized AttCode for all periods
                                    //3 = students left during a crisis...essentially dismissal early...count all period attendance up until they left; but NOT after they left
                                    short ak_SpecailDayAttCodeValue = InMemGet_OneSpecialAttDayValue(Convert.ToInt16(ak_grade), ak_kgGroup, Convert.ToInt16(dayOfYearNum), special_attendance_day_codes, myConnection);
                                    dt_allPeriodAttendance.Rows[i]["SpecialDayAttCode"] = ak_SpecailDayAttCodeValue.ToString();
                                    //----------------------------------------------------------------------



                                    //Track which periods have multiple section data in the day so that all those numbers can be part of the weighted average
                                    //for ND, there are times there's multiple records for a period...It's ok, becaue that's what we should do...Track it and use it
                                    List<int> list_of_periods_with_multiple_sections = new List<int>();
                                    List<string> list_of_periods_AND_sections = new List<string>();


                                    // Rows with a period 0 code get the period walk; rows without
                                    // one fall back to the AM and PM codes and produce no period
                                    // rows.
                                    if (dt_allPeriodAttendance.Rows[i]["Per00AttendCode"] != DBNull.Value)
                                    {
                                        // Limits the view to the student's sections whose term
                                        // covers this day number, and the filter stays in place
                                        // for every FindRows call in the period loop. For day 40,
                                        // a section with StartDayNum 1 and EndDayNum 90 is kept,
                                        // while one spanning 91 to 180 is not.
                                        dv.RowFilter = "StuRefNum = " + ak_debug_StuRefNum + " AND StartDayNum <= " + dayOfYearNum.ToString() + " AND EndDayNum >= " + dayOfYearNum.ToString();
                                        for (int p = 0; p <= ak_schoolPeriodsForBuilding; p++)
                                        {
                                            // Each period row starts as a copy of the whole day
                                            // row, including values already written for earlier
                                            // periods, and then receives the period's own fields.
                                            // The day totals are not yet set at this point, so
                                            // those columns are empty on period rows; most are
                                            // removed from the period table at the end.
                                            DataRow newRow = dt_OneBuildingClone.NewRow();
                                            newRow.ItemArray = dt_allPeriodAttendance.Rows[i].ItemArray.Clone() as object[];

                                            newRow["PeriodNum"] = p;


                                            // Marks a reportable absent period; it drives every
                                            // weighted counter and the period's
                                            // ProportionAbsentFromInstruction.
                                            bool weight_this_period_by_sch_min_threshold = false;
                                            bool isPeriodExcused = false;
                                            bool isPeriodUnexcused = false;

                                            bool isTardyOrAbsent = false;

                                            // Starts at 1 for every period and drops to 0 only
                                            // when the period is outside the reportable list.
                                            int weightForDayCalc_SchoolMinutes = 1;

                                            // Collections of the matched sections, rebuilt for
                                            // each period.
                                            int curPeriodSectionCount = 0;
                                            List<string> list_of_coursenum_sectionid = new List<string>();
                                            List<string> list_of_sectionInfoRefId = new List<string>();


                                                // The three values are matched position by position
                                                // against StuRefNum, SecondaryKey and Period, with
                                                // period p passed as text.
                                                object[] findTheseVals_perSc = new object[] { ak_debug_StuRefNum, ak_debug_bldNum, p.ToString() };


                                                DataRowView[] findRows_IMPORTANT_IN_WHICH_STATEMENT_1_OF_2findRows = dv.FindRows(findTheseVals_perSc);
                                                if ((findRows_IMPORTANT_IN_WHICH_STATEMENT_1_OF_2findRows).Length > 0)
                                                {
                                                    foreach (DataRowView dr in findRows_IMPORTANT_IN_WHICH_STATEMENT_1_OF_2findRows)
                                                    {
                                                        // Each matching section counts once and adds its
                                                        // course and section pair, so course 120 section 3
                                                        // gives "120_3".
                                                        curPeriodSectionCount++;
                                                        list_of_periods_AND_sections.Add("(" + p.ToString() + ")" + dr["CourseNum"].ToString() + "_" + dr["SectionID"].ToString());
                                                        list_of_coursenum_sectionid.Add(dr["CourseNum"].ToString() + "_" + dr["SectionID"].ToString());
                                                        list_of_sectionInfoRefId.Add(dr["SectionInfoRefId"].ToString());
                                                    }

                                                    // Two or more sections in one period are recorded,
                                                    // so the day row shows which periods had overlapping
                                                    // sections.
                                                    if (curPeriodSectionCount > 1)
                                                    {
                                                        list_of_periods_with_multiple_sections.Add(p);
                                                    
                                                    }

                                                    // One RefId among the matched sections is picked at
                                                    // a random index from 0 to Count - 1. With no match,
                                                    // the period row keeps the PerSectionInfoRefId
                                                    // copied from the day row.
                                                    newRow["PerSectionInfoRefId"] = list_of_sectionInfoRefId.ElementAt(new Random().Next(0, list_of_sectionInfoRefId.Count));
                                                }



                                                string ak_curPerNum = p.ToString();
                                                // Column names are built from the period number, so
                                                // period 3 reads "3_code_desc" and
                                                // "3_IncludeInConversion". The IncludeInConversion
                                                // value must be non-null, since Convert.ToBoolean
                                                // throws on DBNull.
                                                string ak_curPerAttCode = dt_allPeriodAttendance.Rows[i]["" + ak_curPerNum + "_code_desc"].ToString();
                                                bool ak_curPerCode_IncludeInConversion = Convert.ToBoolean(dt_allPeriodAttendance.Rows[i]["" + ak_curPerNum + "_IncludeInConversion"]);
                                                // Only the original code column is zero-padded:
                                                // period 3 maps to "Per03AttendCode".
                                                string ak_perCode_orig="Per" + ak_curPerNum.PadLeft(2, '0') + "AttendCode";
                                                string ak_perCode_desc="" + ak_curPerNum + "_code_desc";
                                                string ak_per_descriptor="" + ak_curPerNum + "_descriptor";
                                                string ak_perReason = "" + ak_curPerNum + "_Reason";
                                                string ak_IsExemptFromTruancy= "" + ak_curPerNum + "_IsExemptFromTruancy";
                                                string ak_ak_perCodeIncludeInConversion_bool = "" + ak_curPerNum + "_IncludeInConversion";
                                                string ak_weightForDayCalc = "" + ak_curPerNum + "_weightForDayCalc";
                                                string ak_per_bld_course_section = "" + ak_curPerNum + "_bld_course_section";
                                                string ak_AttCodeInfoRef = "AttCodeInfoRef" + ak_curPerNum;
                                                string ak_PerAttRef = "PerAttRef" + ak_curPerNum;

                                                // Copies the wide per-period values into the
                                                // singular per-period columns, which turns the
                                                // copied day row into a period row.
                                                newRow["PerAttendCode"] = dt_allPeriodAttendance.Rows[i][ak_perCode_orig];
                                                newRow["per_code_desc"] = dt_allPeriodAttendance.Rows[i][ak_perCode_desc];
                                                // Descriptor columns exist only for state "NE", and
                                                // the removals at the end use the same test.
                                                if (state == "NE")
                                                    newRow["per_descriptor"] = dt_allPeriodAttendance.Rows[i][ak_per_descriptor];
                                                newRow["per_Reason"] = dt_allPeriodAttendance.Rows[i][ak_perReason];
                                                newRow["per_IsExemptFromTruancy"] = dt_allPeriodAttendance.Rows[i][ak_IsExemptFromTruancy];
                                                newRow["per_IncludeInConversion"] = dt_allPeriodAttendance.Rows[i][ak_ak_perCodeIncludeInConversion_bool];

                                                // RefId columns are copied only for SIF clients,
                                                // matching the removals gated by the same flag.
                                                if (sifEnabled)
                                                {
                                                    newRow["PerAttCodeInfoRef"] = dt_allPeriodAttendance.Rows[i][ak_AttCodeInfoRef];
                                                    newRow["PerAttRef"] = dt_allPeriodAttendance.Rows[i][ak_PerAttRef];
                                                }


                                                // Only periods named in RalvoBex_PeriodsString, or every
                                                // period when the string is "All items checked",
                                                // count toward the day. The list is split on commas
                                                // and spaces, so "1, 3" gives periods 1 and 3.
                                                if (ak_periodsString.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList().Contains(p.ToString()) || ak_periodsString == "All items checked")
                                                {
                                                    // The description prefix classifies the period:
                                                    // "Abs" counts as absent and is weighted, while
                                                    // "Tdy" counts as tardy but adds no weight. Other
                                                    // codes add nothing here.
                                                    if (ak_curPerAttCode.StartsWith("Abs"))  //THIS IS AN ABSENT
                                                    {
                                                        AbsentPers_matchingDaily_All++;
                                                        weight_this_period_by_sch_min_threshold = true;
                                                        isTardyOrAbsent = true;
                                                    }
                                                    else if (ak_curPerAttCode.StartsWith("Tdy"))  //THIS IS A TARDY
                                                    {
                                                        TardyPers_matchingDaily_All++;
                                                        isTardyOrAbsent = true;
                                                        //Tardy not available for school day calculations, but not really considered a period we can make up....so it can count as a "reportable period" in the context of the whole day
                                                    }


                                                    // The fifth character, at index 4, marks excused E
                                                    // or unexcused U. It is tested for any code but only
                                                    // counted when the period is weighted as absent.
                                                    // Codes shorter than five characters are neither.
                                                    if (ak_curPerAttCode.Length >= 5 && ak_curPerAttCode.Substring(4, 1) == "E")   //THIS IS AN EXCUSED ABSENT
                                                    {
                                                        isPeriodExcused = true;
                                                    }
                                                    else if (ak_curPerAttCode.Length >= 5 && ak_curPerAttCode.Substring(4, 1) == "U")  //THIS IS AN UNEXCUSED ABSENT
                                                    {
                                                        isPeriodUnexcused = true;
                                                    }

                                                    if (weight_this_period_by_sch_min_threshold)
                                                    {
                                                        // For a reportable absent period these add its
                                                        // weight of 1 to the excused or unexcused total.
                                                        AbsentPers_matchingDaily_ReportablePerList_Excused = AbsentPers_matchingDaily_ReportablePerList_Excused + (isPeriodExcused ? weightForDayCalc_SchoolMinutes : 0);  //used in calculation in conventional manner...essentially number of reportable periods missed
                                                        AbsentPers_matchingDaily_ReportablePerList_Unexcused = AbsentPers_matchingDaily_ReportablePerList_Unexcused + (isPeriodUnexcused ? weightForDayCalc_SchoolMinutes : 0);  //used in calculation in conventional manner...essentially number of reportable periods missed
                                                    }




                                                    // Adds the period to the reportable absent total;
                                                    // the step below may take it back when the code is
                                                    // not converted.
                                                    if (weight_this_period_by_sch_min_threshold)
                                                        AbsentPers_matchingDaily_ReportablePerList = AbsentPers_matchingDaily_ReportablePerList + weightForDayCalc_SchoolMinutes;   //used in calculation in conventional manner...essentially number of reportable periods missed


                                                    if (weight_this_period_by_sch_min_threshold)
                                                        AbsentPers_IncludedByDailyConversionMap_numPeriods = AbsentPers_IncludedByDailyConversionMap_numPeriods + weightForDayCalc_SchoolMinutes;      //all absent periods, also those not converted



                                                    // A code excluded from conversion, or a blank
                                                    // description, counts the period as present and
                                                    // takes back the reportable, excused and unexcused
                                                    // additions made above, while AllAbsentTotal and the
                                                    // by-period count keep it. Example: one absent
                                                    // period with IncludeInConversion false leaves
                                                    // AllAbsentTotal 1, ReportableAbsentTotal 0 and
                                                    // PresentTotal 1. A converted, non-blank code is not
                                                    // counted as present.
                                                    if ((!ak_curPerCode_IncludeInConversion) || (string.IsNullOrEmpty(ak_curPerAttCode)))
                                                    {
                                                        PresencePers_matchingDaily_All++;

                                                        if (weight_this_period_by_sch_min_threshold)
                                                        {
                                                            AbsentPers_matchingDaily_ReportablePerList_Excused = AbsentPers_matchingDaily_ReportablePerList_Excused - (isPeriodExcused ? weightForDayCalc_SchoolMinutes : 0);  //remove if not converted
                                                            AbsentPers_matchingDaily_ReportablePerList_Unexcused = AbsentPers_matchingDaily_ReportablePerList_Unexcused - (isPeriodUnexcused ? weightForDayCalc_SchoolMinutes : 0);  //remove if not converted
                                                        }

                                                        if (weight_this_period_by_sch_min_threshold)
                                                            AbsentPers_matchingDaily_ReportablePerList = AbsentPers_matchingDaily_ReportablePerList - weightForDayCalc_SchoolMinutes;

                                                    }
                                                }
                                                else
                                                {
                                                    // A period outside the reportable list weighs 0 and
                                                    // is never flagged absent or tardy, so it stays out
                                                    // of every counter; with onlyNegativeEvents it also
                                                    // produces no row.
                                                    weightForDayCalc_SchoolMinutes = 0;

                                                    //we could reduce attendance period count by this number, but that would be inconsistent to other computations that had the period count they used intact.  There's no way to make both 'consistent' and leave the data 'intact' in this regards without changing the amount we'd assume for a full day...just keep in mind
                                                }


                                                // The weight and section list go onto the day row's
                                                // per-period columns and onto the period row. The
                                                // day-row copies are removed from the period table
                                                // at the end but stay in the returned day table.
                                                dt_allPeriodAttendance.Rows[i]["" + ak_curPerNum + "_weightForDayCalc"] = weightForDayCalc_SchoolMinutes;
                                                newRow["Per_weightForDayCalc"] = weightForDayCalc_SchoolMinutes;


                                                dt_allPeriodAttendance.Rows[i]["" + ak_curPerNum + "_bld_course_section"] = string.Join(",", list_of_coursenum_sectionid);
                                                newRow["per_bld_course_section"] = string.Join(",", list_of_coursenum_sectionid);

                                            // For a reportable absent period this is 1 /
                                            // RalvoBex_NumPeriods, so with 8 periods each absent
                                            // period row gets 0.125; every other period row gets
                                            // 0.
                                            newRow["ProportionAbsentFromInstruction"] = ((weight_this_period_by_sch_min_threshold) ? (1.0 / ak_numPeriods * weightForDayCalc_SchoolMinutes) : 0);

                                            // With onlyNegativeEvents true, only reportable tardy
                                            // or absent periods become rows; with false, every
                                            // period from 0 through SchoolPeriods does.
                                            if (!onlyNegativeEvents || isTardyOrAbsent)
                                                dt_OneBuildingClone.Rows.Add(newRow);
                                        }
                                    }
                                    else
                                    {
                                        // Without period codes, the day counts as present only
                                        // when the special day value is 0, 1 or 2 and both AM and
                                        // PM codes are below 5. The absent and tardy totals stay 0
                                        // either way, so for a nonzero period count every
                                        // proportion for this row is 0.
                                        bool isValidState = (ak_SpecailDayAttCodeValue >= 0) && (ak_SpecailDayAttCodeValue <= 2);

                                        if ((isValidState) && ak_pereAttCodeNum < 5 && ak_perePerAttCodeNum < 5)
                                        {
                                            PresencePers_matchingDaily_All = 1;
                                        }
                                        else
                                        {
                                            PresencePers_matchingDaily_All = 0;
                                        }

                                    }


                                    // Totals for the day. Example with RalvoBex_NumPeriods 8: one
                                    // excused and one unexcused converted absence give
                                    // ReportableAbsentTotal 2, ProportionAbsentFromInstruction
                                    // 0.25, and 0.125 for each of the excused and unexcused
                                    // proportions.
                                    dt_allPeriodAttendance.Rows[i]["ReportableAbsentTotal"] = AbsentPers_matchingDaily_ReportablePerList;
                                    dt_allPeriodAttendance.Rows[i]["AllAbsentTotal"] = AbsentPers_matchingDaily_All;
                                    dt_allPeriodAttendance.Rows[i]["TardyTotal"] = TardyPers_matchingDaily_All;
                                    dt_allPeriodAttendance.Rows[i]["ProportionAbsentFromInstruction"] = (1.0 / ak_numPeriods * AbsentPers_matchingDaily_ReportablePerList);
                                    dt_allPeriodAttendance.Rows[i]["periods_multiple_section_list"] = string.Join(",", list_of_periods_with_multiple_sections);

                                    // In the period walk this is the number of reportable periods
                                    // with an excluded or blank code; in the AM and PM branch it
                                    // is 0 or 1.
                                    dt_allPeriodAttendance.Rows[i]["PresentTotal"] = PresencePers_matchingDaily_All;

                                    // The by-period proportion counts every reportable absent
                                    // period, converted or not, so it can exceed
                                    // ProportionAbsentFromInstruction. It and the two proportions
                                    // after it are 0 when their count is 0.
                                    dt_allPeriodAttendance.Rows[i]["ProportionAbsentFromInstructionByPeriod"] = ((AbsentPers_IncludedByDailyConversionMap_numPeriods > 0) ? (1.0 / ak_numPeriods * AbsentPers_IncludedByDailyConversionMap_numPeriods) : 0);
                                    dt_allPeriodAttendance.Rows[i]["DayProportionAbsentUnexcusedFromInstruction"] = ((AbsentPers_matchingDaily_ReportablePerList_Unexcused > 0) ? (1.0 / ak_numPeriods * AbsentPers_matchingDaily_ReportablePerList_Unexcused) : 0);
                                    dt_allPeriodAttendance.Rows[i]["DayProportionAbsentExcusedFromInstruction"] = ((AbsentPers_matchingDaily_ReportablePerList_Excused > 0) ? (1.0 / ak_numPeriods * AbsentPers_matchingDaily_ReportablePerList_Excused) : 0);
                                }
                            }

                            // Commits the edited day rows before the table is placed in the
                            // DataSet and merged.
                            dt_allPeriodAttendance.AcceptChanges();



                            // Each building contributes its day table and its period table side by
                            // side; only buildings that reached this point are represented.
                            dsDistrictAttPivoted.Tables.Add(dt_allPeriodAttendance);
                            dsDistrictAttPivoted_Inverted.Tables.Add(dt_OneBuildingClone);

                        }
                    }
                }
            }



            //make in-memory pivot table calculations

            if (dsDistrictAttPivoted.Tables.Count > 0)
            {
                //Copy all tables into one new one
                DataTable dt_districtPeriodAttendance_calculated_fromPeriodAttendance_pivoted2 = new DataTable();


                //MERGE all per-period tables together
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_pivoted2 = dsDistrictAttPivoted_Inverted.Tables[0].Clone();
                // Starts from the first building's period schema and merges every building's
                // period rows into it; Merge by default also adds any column a later table has
                // that the first lacks.
                foreach (DataTable districtAttPivoted in dsDistrictAttPivoted_Inverted.Tables)
                {
                    dt_districtPeriodAttendance_calculated_fromPeriodAttendance_pivoted2.Merge(districtAttPivoted);
                }


                // The out parameter receives the merged period table. The removals below shape it
                // to one row per student, day and period, with singular per-period fields.
                dt_PeriodAttendancePivoted = dt_districtPeriodAttendance_calculated_fromPeriodAttendance_pivoted2;
                // Drops the day-only totals and lists; PresentTotal and the proportions stay on
                // period rows.
                dt_PeriodAttendancePivoted.Columns.Remove("ReportableAbsentTotal");
                dt_PeriodAttendancePivoted.Columns.Remove("AllAbsentTotal");
                dt_PeriodAttendancePivoted.Columns.Remove("TardyTotal");
                dt_PeriodAttendancePivoted.Columns.Remove("reportable_periods_list");
                dt_PeriodAttendancePivoted.Columns.Remove("periods_multiple_section_list");
                // Removes the wide columns for periods 0 through 9 by fixed name. Columns.Remove
                // throws ArgumentException for a name that does not exist, so the loaded
                // attendance table must carry all ten sets regardless of SchoolPeriods.
                dt_PeriodAttendancePivoted.Columns.Remove("Per00AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per01AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per02AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per03AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per04AttendCode");
                dt_PeriodAttendancePivoted.Columns.Remove("Per05AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per06AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per07AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per08AttendCode"); dt_PeriodAttendancePivoted.Columns.Remove("Per09AttendCode");
                dt_PeriodAttendancePivoted.Columns.Remove("0_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("1_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("2_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("3_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("4_code_desc");
                dt_PeriodAttendancePivoted.Columns.Remove("5_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("6_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("7_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("8_code_desc"); dt_PeriodAttendancePivoted.Columns.Remove("9_code_desc");
                if (state == "NE")
                {
                    dt_PeriodAttendancePivoted.Columns.Remove("0_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("1_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("2_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("3_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("4_descriptor");
                    dt_PeriodAttendancePivoted.Columns.Remove("5_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("6_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("7_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("8_descriptor"); dt_PeriodAttendancePivoted.Columns.Remove("9_descriptor");
                }
                dt_PeriodAttendancePivoted.Columns.Remove("0_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("1_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("2_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("3_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("4_Reason");
                dt_PeriodAttendancePivoted.Columns.Remove("5_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("6_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("7_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("8_Reason"); dt_PeriodAttendancePivoted.Columns.Remove("9_Reason");
                dt_PeriodAttendancePivoted.Columns.Remove("0_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("1_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("2_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("3_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("4_IsExemptFromTruancy");
                dt_PeriodAttendancePivoted.Columns.Remove("5_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("6_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("7_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("8_IsExemptFromTruancy"); dt_PeriodAttendancePivoted.Columns.Remove("9_IsExemptFromTruancy");
                dt_PeriodAttendancePivoted.Columns.Remove("0_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("1_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("2_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("3_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("4_IncludeInConversion");
                dt_PeriodAttendancePivoted.Columns.Remove("5_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("6_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("7_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("8_IncludeInConversion"); dt_PeriodAttendancePivoted.Columns.Remove("9_IncludeInConversion");
                dt_PeriodAttendancePivoted.Columns.Remove("0_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("1_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("2_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("3_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("4_weightForDayCalc");
                dt_PeriodAttendancePivoted.Columns.Remove("5_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("6_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("7_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("8_weightForDayCalc"); dt_PeriodAttendancePivoted.Columns.Remove("9_weightForDayCalc");
                dt_PeriodAttendancePivoted.Columns.Remove("0_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("1_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("2_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("3_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("4_bld_course_section");
                dt_PeriodAttendancePivoted.Columns.Remove("5_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("6_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("7_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("8_bld_course_section"); dt_PeriodAttendancePivoted.Columns.Remove("9_bld_course_section");
                if (sifEnabled)
                {
                    dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef0"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef1"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef2"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef3"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef4");
                    // Under SIF, the day-level DayAttCodeInfoRef is dropped from period rows as
                    // well.
                    dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef5"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef6"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef7"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef8"); dt_PeriodAttendancePivoted.Columns.Remove("AttCodeInfoRef9"); dt_PeriodAttendancePivoted.Columns.Remove("DayAttCodeInfoRef");
                    dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef0"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef1"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef2"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef3"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef4");
                    dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef5"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef6"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef7"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef8"); dt_PeriodAttendancePivoted.Columns.Remove("PerAttRef9");
                }
                // The day's excused and unexcused proportions are dropped from period rows; the
                // returned day table keeps them.
                dt_PeriodAttendancePivoted.Columns.Remove("DayProportionAbsentUnexcusedFromInstruction");
                dt_PeriodAttendancePivoted.Columns.Remove("DayProportionAbsentExcusedFromInstruction");



                // Replaced at once by a clone of the first building's day table, into which the
                // rows of every building are then merged.
                DataTable dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted = new DataTable();


                //MERGE all DAILY tables together
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted = dsDistrictAttPivoted.Tables[0].Clone();
                foreach (DataTable dt1 in dsDistrictAttPivoted.Tables)
                {
                    dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Merge(dt1);
                }


                // Removes the singular per-period fields from the day table, leaving one row per
                // student day with the wide per-period columns and the totals.
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("PeriodNum");
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("PerAttendCode");
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("per_code_desc");
                if (state == "NE")
                    dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("per_descriptor");
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("per_Reason");
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("per_IsExemptFromTruancy");
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("per_IncludeInConversion");
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("Per_weightForDayCalc");
                dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("per_bld_course_section");

                // The SIF period RefId columns exist only when sifEnabled, so they are removed
                // under the same test.
                if (sifEnabled)
                {
                    dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("PerAttCodeInfoRef");

                    dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted.Columns.Remove("PerAttRef");
                }

                stopWatch.Stop();
                // Returns the merged day table; the period table has already been assigned to the
                // out parameter.
                return dt_districtPeriodAttendance_calculated_fromPeriodAttendance_NOTpivoted;


            }


            //set a default pivoted dt for if we fail to populate our function one...for other classes
            dt_PeriodAttendancePivoted = dt_prepivot;

            stopWatch.Stop();
            return dt_prepivot;



        }
    }
}
