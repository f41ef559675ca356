/*
 * Builds the header strip shown at the top of pages: the school name, a school-year range such as
 * "2023-2024" with a background colour, the current calendar date with a school-day count, and a
 * warning listing terms that have no start or end date. Everything runs in Page_Load, and only on
 * the first request of a page, not on postbacks. The day text is computed once per session and
 * cached under the session key "MassagedDayNumber", so later page loads skip the database work.
 * The missing-term warning is built only when the user is signed into a single building, not into
 * the district. GetYearColor supplies the year label's background colour.
 */
using RalraTo;
using PrireTia;
using TelmeLio;
using System.Drawing;
using System.Web;
using System.Data;
using SolviVex;
using MySql.Data.MySqlClient;
using System;

namespace ZENRETIX
{
public partial class material_header_info : System.Web.UI.UserControl
{
    #region OnPageLoad
    /// <summary>
    /// Reads the session key "schoolSpecsYear" as the active school year and sends results to the
    /// labels declared in the designer partial. The day label and the term-date warning are filled
    /// by two independent blocks. The first reads or fills the session cache. The second runs
    /// queries on every first load, and its result is never cached.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Limits the work to the first render of the page. On a postback none of these labels is
        // recomputed here, so the queries below don't run again for button clicks or other events
        // in the same page.
        if (!Page.IsPostBack)
        {
            //---------------------- School Name-------------
            lbl_school_name.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            //-----------------------------------------------

            //---------------------- School Year and DayNumber-------------
            lbl_school_year.Text = System.Convert.ToInt16(Context.Session["schoolSpecsYear"]) + "-" + (System.Convert.ToInt16(Context.Session["schoolSpecsYear"]) + 1);

            // A missing or empty cache entry triggers the full recount. Once a value is stored,
            // later first loads in the same session take the else branch and show the stored text.
            // The key doesn't include the date or year, so the first stored text is the one shown
            // for the rest of the session.
            if (Session["MassagedDayNumber"] == null || Session["MassagedDayNumber"].ToString() == "")
            {
                //Need to loop all students on the day to see if day should be counted as 1 or .5                
                var conn = new MySqlConnection(DataAccess.ConnectionString());
                // Convert.ToInt16 turns a null session value into 0. With year 0 the range check
                // below fails, no attendance counts are run, and minAttendedDays stays 0. A
                // non-numeric value or one outside the Int16 range throws instead.
                short schoolSpecsYear = System.Convert.ToInt16(Context.Session["schoolSpecsYear"]);
                // Builds a four-digit year key from the last two digits of this year and the next.
                // For example, 2023 gives 23 and 24, so the key is "2324". 2009 gives "0910"
                // because {0:00} pads to two digits. The key selects year-specific tables and
                // building lists below.
                string yearString = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
                // Today's date is formatted as month/day/year with no zero padding, so 5 March
                // 2024 becomes "3/5/2024". This string and the flag false go to
                // Common.FindClosestDayNumber. The result is later used both as a text argument
                // for the attendance counts and inside the DataTable filter on DayNumber.
                var todaysDayNumber = Common.FindClosestDayNumber((string.Format("{0}", DateTime.Now.Date.Month) + "/" + string.Format("{0}", DateTime.Now.Date.Day) + "/" + string.Format("{0}", DateTime.Now.Date.Year)), false);

                // Resolves the Students table for the computed year key. The name is concatenated
                // straight into the SQL on the next line, so it must be a valid table identifier.
                var StudentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearString);
                // Lists each distinct building and grade pair that has students in grades 0 to 12.
                // The loops below filter this one result in memory per building, so the students
                // table is queried only once, whatever the number of buildings.
                var gradesInUse = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber, Grade FROM " + StudentTableName + @" " + "WHERE Grade >= 0 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;", conn);

                // Running result of the grade loops. It starts at 0 and is only ever raised, so it
                // ends up as the largest day count found for any grade and building. It stays 0 if
                // no grade rows match or the year check fails.
                int minAttendedDays = 0;
                // The term argument for every day-count call below is fixed at "1".
                string termNumberString = "1";
                // Guards the attendance counting against an unset or out-of-range year. A year of
                // 0, which is what a missing session value converts to, skips straight to the
                // calendar lookup with a count of 0.
                if (schoolSpecsYear > 0 && schoolSpecsYear <= 9999)
                {
                    // A district login walks every building returned for the year. A building
                    // login counts only the building the user is signed into. Both paths feed the
                    // same running maximum.
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        // Loads the building list for the computed year key. Each row must supply
                        // BuildingNumber and BuildingName, which are read by column name below.
                        var bldgDt = Lic_Specs.GetBuildings(yearString);
                        var bldgCount = bldgDt.Rows.Count;
                        // The loop runs once per building row. A district with no buildings leaves
                        // minAttendedDays at 0.
                        for (var x = 0; x < bldgDt.Rows.Count; x++)
                        {
                            // BuildingNumber is converted to Int16. The same value builds the
                            // filter string and is passed to the attendance helpers.
                            var bldgnumber = System.Convert.ToInt16(bldgDt.Rows[x]["BuildingNumber"]);
                            // Produces a display name such as "North (3)". Nothing below in this
                            // method reads it.
                            var bldgname = string.Concat(System.Convert.ToString(bldgDt.Rows[x]["BuildingName"]), @" (", bldgnumber, @")");
                            // Loads this building's special-attendance data for the year once. The
                            // same array is then reused for every grade counted in the inner loop
                            // instead of being read per grade.
                            var aSpecialAttArray = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(bldgnumber, yearString, conn);
                            // A DataTable.Select expression. Building 3 gives "DbBuildingNumber =
                            // 3", which matches the grade rows for that building from the grades
                            // query.
                            var filter = @"DbBuildingNumber = " + bldgnumber;

                            // Picks only the grades that actually have students in this building.
                            // A building with no students yields an empty array, and the inner
                            // loop does nothing.
                            DataRow[] usedGradesInBuilding = gradesInUse.Select(filter);
                            // Each grade is counted on its own, because the count depends on grade
                            // and building together.
                            foreach (DataRow usedGrade in usedGradesInBuilding)
                            {
                                // Asks for the number of days counted for this grade and building
                                // in term "1", up to today's day number, using the preloaded
                                // special-attendance array. The helper's name says half days count
                                // as whole days.
                                var iterationMinCount = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(System.Convert.ToInt16(usedGrade["Grade"]), (short)0, bldgnumber, yearString, termNumberString, todaysDayNumber.ToString(), aSpecialAttArray, conn);
                                // Keeps the larger value. For example, if grade 3 returns 41 and
                                // grade 9 returns 43, the shown school day is 43.
                                if (iterationMinCount > minAttendedDays)
                                {
                                    minAttendedDays = iterationMinCount;
                                }
                            }                            
                        }                        
                    }
                    else
                    {
                        // For a building login the building number comes from the current license
                        // specs rather than a building list. It is an int here but must still
                        // match the DbBuildingNumber values in the grades result.
                        int iterationBldgNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

                        // Same per-building preload as in the district branch, done once before
                        // looping over the grades.
                        var aSpecialAttArray = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(iterationBldgNumber, yearString, conn);
                        var filter = @"DbBuildingNumber = " + iterationBldgNumber;

                        // Filters the one grades result down to the signed-in building.
                        DataRow[] usedGradesInBuilding = gradesInUse.Select(filter);
                        foreach (DataRow usedGrade in usedGradesInBuilding)
                        {
                            // Same count as the district path, for the single building. The
                            // running maximum logic is identical.
                            var iterationMinCount = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(System.Convert.ToInt16(usedGrade["Grade"]), (short)0, iterationBldgNumber, yearString, termNumberString, todaysDayNumber.ToString(), aSpecialAttArray, conn);
                            if (iterationMinCount > minAttendedDays)
                            {
                                minAttendedDays = iterationMinCount;
                            }
                        }
                    }
                }


                //Determine the DayNumber based on the Buildings First Day and the day the student is signed in.                
                var mDt = Common.LoadDays();
                // An empty calendar means no school days have been defined. That case shows a red
                // setup message instead of a date.
                if (mDt.Rows.Count > 0)
                {
                    // Finds the calendar row whose DayNumber equals today's computed day number.
                    // If FindClosestDayNumber returned a value with no matching row, the result is
                    // empty.
                    DataRow[] btmp1DrArr = mDt.Select("DayNumber = " + todaysDayNumber);

                    // When no row matches, the label is blanked and nothing is stored in the
                    // session, so the whole count runs again on the next page load.
                    if (btmp1DrArr.Length > 0)
                    {
                        // Combines the calendar's DayDate text with the day count, separated by
                        // three spaces, for example a date followed by "   School Day 43". DayDate
                        // is used exactly as ToString renders it.
                        var masagedDayNumber = btmp1DrArr[0]["DayDate"].ToString() + "   School Day " + minAttendedDays;
                        lbl_day.Text = masagedDayNumber;
                        // Caches the text, so later loads in this session show it without querying
                        // again.
                        Session["MassagedDayNumber"] = masagedDayNumber;
                    }
                    else lbl_day.Text = "";
                }
                else
                {
                    // Shown when the days table has no rows. The text points users to where the
                    // calendar days are set up.
                    lbl_day.Text = "District Calendar First/Last Days need to be defined at:  Attendance->Calendar->Days";
                    lbl_day.CssClass = "label_red";
                    // The setup message is cached too, so the calendar stays unchecked until the
                    // session entry is cleared. The cached-branch path sets only the text, not the
                    // red style.
                    Session["MassagedDayNumber"] = lbl_day.Text;
                }                
            }
            else
            {
                // Cached path: reuses the stored text without any database access.
                lbl_day.Text = Session["MassagedDayNumber"].ToString();
            }

            // The missing-term-date check runs only for a building login, because it reads the
            // signed-in building's term dates and course grading schemes. District logins hide the
            // warning in the else branch.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Unlike the counting block above, these table names come from the non-thread-safe
                // helpers, which take no year key argument.
                var buildingTerms = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

                // Loads every term row for the building. Each switch case below filters this one
                // table in memory rather than querying again.
                var dtTerms = DataAccess.RunSqlQuerywithDataTable(@"SELECT TermCode, StartDate, EndDate FROM " + buildingTerms + ";");

                var studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
                var scheduleGradesTableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                var coursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
                var courseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

                // Collects the distinct grading scheme IDs used by courses that this building's
                // students are scheduled into. The chain goes student, then schedule grade, then
                // course section (matching course number and section), then course. Only IDs 1 to
                // 28 are returned, and BETWEEN excludes NULL, so the Convert.ToInt32 below never
                // sees DBNull.
                var gradingSchemeIDs = DataAccess.RunSqlQuerywithDataTable(
                    @"SELECT DISTINCT c.GradingSchemeID " +
                    @"FROM " + studentTableName + @" s " +
                    @"JOIN " + scheduleGradesTableName + @" sg ON s.StuRefNum = sg.StuRefNum " +
                    @"JOIN " + courseSectionsTableName + @" cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    @"JOIN " + coursesTableName + @" c ON c.CourseNum = cs.CourseNum " +
                    @"WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + @" " +
                    @"AND c.GradingSchemeID BETWEEN 1 AND 28;");

                // One slot per term label, all starting empty. Each is assigned rather than
                // appended, so a term that several schemes require still appears only once in the
                // final message.
                string qtr1Msg = "";
                string qtr2Msg = "";
                string qtr3Msg = "";
                string qtr4Msg = "";
                string sem1Msg = "";
                string sem2Msg = "";
                string tri1Msg = "";
                string tri2Msg = "";
                string tri3Msg = "";
                string hex1Msg = "";
                string hex2Msg = "";
                string hex3Msg = "";
                string hex4Msg = "";
                string hex5Msg = "";
                string hex6Msg = "";
                string summerMsg = "";
                string yearMsg = "";

                // Processes each grading scheme in use. The labels are then assembled in a fixed
                // order below, so the order in which schemes arrive doesn't affect the text.
                for (var i = 0; i < gradingSchemeIDs.Rows.Count; i++)
                {
                    // Each case picks the term codes that the scheme uses. A scheme ID with no
                    // matching case sets nothing, and the loop moves on to the next row.
                    switch (Convert.ToInt32(gradingSchemeIDs.Rows[i]["GradingSchemeID"]))
                    {
                        // Each Select finds rows for one TermCode that lack a StartDate or an
                        // EndDate. A term code with no row at all gives an empty array and is not
                        // reported. Only a row that exists with a missing date raises a flag.
                        case 1:
                            // Across the cases the code pairs TermCode 4 to 7 with the labels Qtr1
                            // to Qtr4, 2 and 3 with Sem1 and Sem2, and 1 with Year. Later cases
                            // pair 8 to 10 with Tri1 to Tri3, 11 to 16 with Hex1 to Hex6, and 35
                            // with Summer.
                            var Q1StartDates = dtTerms.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var Q2StartDates = dtTerms.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var Q3StartDates = dtTerms.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var Q4StartDates = dtTerms.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            // For example, a TermCode 4 row with a start date but a null end date
                            // makes the array non-empty, so "Qtr1 " is set. The trailing space
                            // separates labels when they are concatenated.
                            if (Q1StartDates.Length != 0)
                                qtr1Msg = @"Qtr1 ";
                            if (Q2StartDates.Length != 0)
                                qtr2Msg = @"Qtr2 ";
                            if (Q3StartDates.Length != 0)
                                qtr3Msg = @"Qtr3 ";
                            if (Q4StartDates.Length != 0)
                                qtr4Msg = @"Qtr4 ";
                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            // Inside the switch, continue jumps to the next gradingSchemeIDs row.
                            // This is what keeps a case from falling into the next one.
                            continue;

                        // Same quarter and semester checks as scheme 1, without the Year check.
                        // The arrays declared in case 1 are reused, since all cases share one
                        // switch scope.
                        case 2:
                            Q1StartDates = dtTerms.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2StartDates = dtTerms.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q3StartDates = dtTerms.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q4StartDates = dtTerms.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1StartDates.Length != 0)
                                qtr1Msg = @"Qtr1 ";
                            if (Q2StartDates.Length != 0)
                                qtr2Msg = @"Qtr2 ";
                            if (Q3StartDates.Length != 0)
                                qtr3Msg = @"Qtr3 ";
                            if (Q4StartDates.Length != 0)
                                qtr4Msg = @"Qtr4 ";
                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            continue;

                        // Quarters plus Year, with no semester check.
                        case 3:
                            Q1StartDates = dtTerms.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2StartDates = dtTerms.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q3StartDates = dtTerms.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q4StartDates = dtTerms.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1StartDates.Length != 0)
                                qtr1Msg = @"Qtr1 ";
                            if (Q2StartDates.Length != 0)
                                qtr2Msg = @"Qtr2 ";
                            if (Q3StartDates.Length != 0)
                                qtr3Msg = @"Qtr3 ";
                            if (Q4StartDates.Length != 0)
                                qtr4Msg = @"Qtr4 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        case 4:
                            Q1StartDates = dtTerms.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2StartDates = dtTerms.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q3StartDates = dtTerms.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q4StartDates = dtTerms.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1StartDates.Length != 0)
                                qtr1Msg = @"Qtr1 ";
                            if (Q2StartDates.Length != 0)
                                qtr2Msg = @"Qtr2 ";
                            if (Q3StartDates.Length != 0)
                                qtr3Msg = @"Qtr3 ";
                            if (Q4StartDates.Length != 0)
                                qtr4Msg = @"Qtr4 ";
                            continue;

                        // The first of the six-term schemes. TermCodes 11 to 16 map to Hex1 to
                        // Hex6, and this case also checks both semesters and Year.
                        case 5:
                            var H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        case 6:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            continue;

                        case 7:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        case 8:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            continue;

                        // Semesters plus Year only. Quarter and six-term slots are left alone.
                        case 9:
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        // Semesters only.
                        case 10:
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            continue;

                        // Year only. Scheme 28 below runs the same check.
                        case 11:
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        case 12:
                            Q1StartDates = dtTerms.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2StartDates = dtTerms.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q3StartDates = dtTerms.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q4StartDates = dtTerms.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1StartDates.Length != 0)
                                qtr1Msg = @"Qtr1 ";
                            if (Q2StartDates.Length != 0)
                                qtr2Msg = @"Qtr2 ";
                            if (Q3StartDates.Length != 0)
                                qtr3Msg = @"Qtr3 ";
                            if (Q4StartDates.Length != 0)
                                qtr4Msg = @"Qtr4 ";
                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            continue;

                        case 13:
                            Q1StartDates = dtTerms.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2StartDates = dtTerms.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q3StartDates = dtTerms.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q4StartDates = dtTerms.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1StartDates.Length != 0)
                                qtr1Msg = @"Qtr1 ";
                            if (Q2StartDates.Length != 0)
                                qtr2Msg = @"Qtr2 ";
                            if (Q3StartDates.Length != 0)
                                qtr3Msg = @"Qtr3 ";
                            if (Q4StartDates.Length != 0)
                                qtr4Msg = @"Qtr4 ";
                            continue;

                        case 14:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            continue;

                        case 15:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            continue;

                        case 16:
                            Q1Code = dtTerms.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2Code = dtTerms.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1Code.Length != 0)
                                sem1Msg = @"Sem1 ";
                            if (Q2Code.Length != 0)
                                sem2Msg = @"Sem2 ";
                            continue;

                        case 17:
                            Q1StartDates = dtTerms.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q2StartDates = dtTerms.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q3StartDates = dtTerms.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            Q4StartDates = dtTerms.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (Q1StartDates.Length != 0)
                                qtr1Msg = @"Qtr1 ";
                            if (Q2StartDates.Length != 0)
                                qtr2Msg = @"Qtr2 ";
                            if (Q3StartDates.Length != 0)
                                qtr3Msg = @"Qtr3 ";
                            if (Q4StartDates.Length != 0)
                                qtr4Msg = @"Qtr4 ";
                            continue;

                        case 18:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            continue;

                        case 19:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            continue;

                        // The first of the three-term schemes. TermCodes 8 to 10 map to Tri1 to
                        // Tri3.
                        case 20:
                            var T1StartDates = dtTerms.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var T2StartDates = dtTerms.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            var T3StartDates = dtTerms.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (T1StartDates.Length != 0)
                                tri1Msg = @"Tri1 ";
                            if (T2StartDates.Length != 0)
                                tri2Msg = @"Tri2 ";
                            if (T3StartDates.Length != 0)
                                tri3Msg = @"Tri3 ";
                            continue;

                        case 21:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            continue;

                        case 22:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T1StartDates = dtTerms.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T2StartDates = dtTerms.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T3StartDates = dtTerms.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            if (T1StartDates.Length != 0)
                                tri1Msg = @"Tri1 ";
                            if (T2StartDates.Length != 0)
                                tri2Msg = @"Tri2 ";
                            if (T3StartDates.Length != 0)
                                tri3Msg = @"Tri3 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        case 23:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T1StartDates = dtTerms.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T2StartDates = dtTerms.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T3StartDates = dtTerms.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            if (T1StartDates.Length != 0)
                                tri1Msg = @"Tri1 ";
                            if (T2StartDates.Length != 0)
                                tri2Msg = @"Tri2 ";
                            if (T3StartDates.Length != 0)
                                tri3Msg = @"Tri3 ";
                            continue;

                        case 24:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        case 25:
                            H1StartDates = dtTerms.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H2StartDates = dtTerms.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H3StartDates = dtTerms.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H4StartDates = dtTerms.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H5StartDates = dtTerms.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            H6StartDates = dtTerms.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (H1StartDates.Length != 0)
                                hex1Msg = @"Hex1 ";
                            if (H2StartDates.Length != 0)
                                hex2Msg = @"Hex2 ";
                            if (H3StartDates.Length != 0)
                                hex3Msg = @"Hex3 ";
                            if (H4StartDates.Length != 0)
                                hex4Msg = @"Hex4 ";
                            if (H5StartDates.Length != 0)
                                hex5Msg = @"Hex5 ";
                            if (H6StartDates.Length != 0)
                                hex6Msg = @"Hex6 ";
                            continue;

                        case 26:
                            T1StartDates = dtTerms.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T2StartDates = dtTerms.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T3StartDates = dtTerms.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (T1StartDates.Length != 0)
                                tri1Msg = @"Tri1 ";
                            if (T2StartDates.Length != 0)
                                tri2Msg = @"Tri2 ";
                            if (T3StartDates.Length != 0)
                                tri3Msg = @"Tri3 ";
                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;

                        case 27:
                            T1StartDates = dtTerms.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T2StartDates = dtTerms.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            T3StartDates = dtTerms.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (T1StartDates.Length != 0)
                                tri1Msg = @"Tri1 ";
                            if (T2StartDates.Length != 0)
                                tri2Msg = @"Tri2 ";
                            if (T3StartDates.Length != 0)
                                tri3Msg = @"Tri3 ";
                            continue;

                        // The Summer check uses TermCode 35 and is keyed to scheme ID 35. The
                        // query above limits IDs to 1 to 28.
                        case 35:
                            var SummerCode = dtTerms.Select("TermCode = 35 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (SummerCode.Length != 0)
                                summerMsg = @"Summer ";
                            continue;

                        // Year only, the same as scheme 11.
                        case 28:
                            YearCode = dtTerms.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (YearCode.Length != 0)
                                yearMsg = @"Year ";
                            continue;
                    }

                } // End gradingSchemeIDs iteration
                // Fixed order: quarters, semesters, trimesters, six-term labels, summer, year. For
                // example, Tri2 and Qtr1 flags give "Qtr1 Tri2 ". When nothing is flagged the
                // result is an empty string.
                var termMissingDateMsg = qtr1Msg + qtr2Msg + qtr3Msg + qtr4Msg + sem1Msg + sem2Msg + tri1Msg + tri2Msg + tri3Msg + hex1Msg + hex2Msg + hex3Msg + hex4Msg + hex5Msg + hex6Msg + summerMsg + yearMsg;

                // Trim is only applied for this length test. The message keeps its trailing space.
                if (termMissingDateMsg.Trim().Length > 0)
                {
                    // The prefix is added only when at least one label is present, so an empty
                    // warning never shows a bare heading.
                    termMissingDateMsg = "Based on your course grading schemes the following terms are missing Start/End dates: " + termMissingDateMsg;
                    ph_term_dates.Visible = true;
                    lbl_term_dates.Text = termMissingDateMsg;
                }
                else
                {
                    // Hides the placeholder and clears the label when every required term has both
                    // dates, or when no grading scheme matched.
                    ph_term_dates.Visible = false;
                    lbl_term_dates.Text = "";
                }
            }
            else
            {
                // District logins never show the term-date warning.
                ph_term_dates.Visible = false;
                lbl_term_dates.Text = "";
            }

            // The session year is converted again here. A missing year becomes 0 and gets the
            // default colour from GetYearColor. ColorTranslator.FromHtml turns the returned
            // "#RRGGBB" string into a Color.
            lbl_school_year.BackColor = ColorTranslator.FromHtml(GetYearColor(System.Convert.ToInt16(Context.Session["schoolSpecsYear"])));
        }
    }
    #endregion

    /// <summary>
    /// Maps a school year to an HTML colour string for the year label. The values repeat every ten
    /// years, so 2019 returns the same value as 2009, and 2023 the same as 2013. Any year outside
    /// 2009 to 2028 falls to the default.
    /// </summary>
    protected string GetYearColor(short school_year)
    {
        switch (school_year)
        {
            case 2009:
                return "#FFFF00";
            case 2010:
                return "#FAAFBA";
            case 2011:
                return "#348017";
            case 2012:
                return "#D4A017";
            case 2013:
                return "#FF6347";
            case 2014:
                return "#BA55D3";
            case 2015:
                return "#00FFFF";
            case 2016:
                return "#E9967A";
            case 2017:
                return "#4EEE94";
            case 2018:
                return "#EC7E1A";
            case 2019:
                return "#FFFF00";
            case 2020:
                return "#FAAFBA";
            case 2021:
                return "#348017";
            case 2022:
                return "#D4A017";
            case 2023:
                return "#FF6347";
            case 2024:
                return "#BA55D3";
            case 2025:
                return "#00FFFF";
            case 2026:
                return "#E9967A";
            case 2027:
                return "#4EEE94";
            case 2028:
                return "#EC7E1A";
            // Covers years before 2009, after 2028, and 0 from an unset session year.
            default:
                return "#FFFFFF";
        }
    }
}
}
