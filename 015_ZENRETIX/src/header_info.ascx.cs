/*
 * Fills a header user control with the current school's name, the school year span, a "School Day"
 * line for today and a warning that lists terms whose start or end date is not set. All of the
 * work runs in Page_Load, and only on the first, non-postback load. The day line needs attendance
 * and calendar queries, so it is computed once and cached in the session under
 * "MassagedDayNumber", and later first loads in the same session reuse it. A login into the
 * district, rather than a single building, skips both the day line and the term warning. The year
 * label's background color comes from GetYearColor, keyed on the session's start year.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using System.Drawing;

using TelmeLio;
using SolviVex;

using PrireTia;
using RalraTo;

using RalvoBex.MN.Sdk;
using MelbeLix.Sdk;
using DormeRel.Sdk;

using Telerik.Web.UI;
using Telerik.Web.UI.Calendar;

using ZENRETIXLicense;

public partial class header_info : System.Web.UI.UserControl
{
    /// <summary>
    /// Reads the session value "schoolSpecsYear" several times. Convert.ToInt16 turns a missing
    /// (null) value into 0, so a session without a year shows "0-1", gets no day count (see the
    /// range check on sn) and gets the default year color.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Nothing below runs on a postback, so the labels are only assigned on the first request
        // for the page.
        if (!Page.IsPostBack)
        {
            // The school name is read from the current building's license specs on every first
            // load and is not cached in the session, unlike the day line.
            lbl_school_name.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // Builds the year span from the start year. For example, a session year of 2023 gives
            // "2023" + "-" + 2024, which is "2023-2024". The second part is an int sum, so no
            // string parsing is involved.
            lbl_school_year.Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16((HttpContext.Current.Session["schoolSpecsYear"]))+1) +"";

            // Only building logins get a day line. A district login falls to the else branch,
            // which blanks the label.
            if (!Lic_Specs.LoggedIntoDistrict()) {
                // The cache counts as empty when it is null or an empty string. In both cases the
                // full computation below runs, and a stored "" never short-circuits it.
                if (Session["MassagedDayNumber"] == null || Session["MassagedDayNumber"].ToString() == "")
                {
                    // A single connection object is created here and passed to every thread-safe
                    // helper below: the student query, the special attendance load and each
                    // per-grade count.
                    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                    // sn is the four-digit start year. It feeds the two-digit table suffix and the
                    // 1..9999 range check that follows.
                    short sn = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                    // Builds the per-year table suffix from two two-digit years. For 2023, 2023 %
                    // 100 = 23 and 2024 % 100 = 24, giving "2324". The modulo also wraps across a
                    // century: 2099 gives "9900".
                    string yr = string.Format("{0:00}{1:00}", sn % 100, (sn + 1) % 100);

                    // Passes today's date as month/day/year without leading zeros, so March 5,
                    // 2024 becomes "3/5/2024". The day number that comes back goes to every
                    // per-grade count and is also used to find the calendar row whose date is
                    // shown.
                    int low_daynum = Common.FindClosestDayNumber(DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year, false);

                    // Resolves the student table name for the suffix computed above, not for
                    // whatever year the non-thread-safe helpers would use.
                    string stu_tn = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yr);
                    // Lists each building and grade pair that has students in grades 0 through 12.
                    // GROUP BY makes each pair appear once, so the loop below runs once per grade
                    // present in a building and never counts the same grade twice.
                    DataTable dt_bldgs = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber, Grade FROM " + stu_tn + " WHERE Grade >= 0 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;", conn);
                    // Holds the running maximum of the per-grade counts. It stays 0 when the
                    // building has no students in grades 0-12 or when the year check fails, and
                    // the label then reads "School Day 0".
                    int St_Ct = 0;
                    // Passed to every count call as the string "1". Nothing in this control
                    // changes it.
                    int Eng_Ct = 1; /* Always calculate and display special engagement codes */
                    // Skips the counting for a year of 0, which is what a missing session value
                    // becomes, and for any negative value. The date lookup further down still runs
                    // either way.
                    if (sn > 0 && sn <= 9999)
                    {
                        // lic_Number is converted to int because both the DataTable filter and the
                        // attendance helpers are given a numeric building number.
                        int currentbldg = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                        // Loads the building's special attendance data for the year once, before
                        // the loop, and hands the same array to every per-grade count.
                        DataTable[] InMemTable = RalraTo.Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(currentbldg, yr, conn);
                        // This is a DataTable.Select expression, not SQL. For a building number of
                        // 101 it reads "DbBuildingNumber = 101", and it keeps only this building's
                        // rows from the result that covers all buildings.
                        string filterstring = "DbBuildingNumber = " + Convert.ToInt32(currentbldg).ToString();
                        // Visits each grade that has students in the current building. Rows for
                        // other buildings in dt_bldgs are never looked at.
                        foreach (DataRow row in dt_bldgs.Select(filterstring))
                        {
                            // Counts days for one grade of this building. The call passes the
                            // grade, 0 as the second argument, the building, the year suffix, the
                            // fixed engagement code, today's day number, the preloaded tables and
                            // the shared connection.
                            int bldg_St_Ct = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(row["Grade"]), 0, Convert.ToInt32(currentbldg), yr, Eng_Ct.ToString(), low_daynum.ToString(), InMemTable, conn);
                            // Keeps the largest count over all grades. For example, counts of 120,
                            // 121 and 119 for three grades leave St_Ct at 121. A tie changes
                            // nothing, because the value is the same.
                            if (bldg_St_Ct > St_Ct)
                            {
                                St_Ct = bldg_St_Ct;
                            }
                        }
                    }
                    // Loads the calendar days. An empty table sends the label to the red setup
                    // message instead of a date.
                    DataTable days_dt = Common.LoadDays();

                    if (days_dt.Rows.Count > 0)
                    {
                        // Finds the calendar row for today's day number. DayNumber is compared
                        // numerically inside the filter expression.
                        DataRow[] rows = days_dt.Select("DayNumber = " + low_daynum.ToString());

                        // When no row matches, the label is blanked and nothing is cached. The
                        // whole computation, attendance queries included, then runs again on the
                        // next first load in this session.
                        if (rows.Length > 0)
                        {
                            // Builds the line from the row's DayDate text as its ToString yields
                            // it, then three spaces, then "School Day" and the count. For example,
                            // a maximum of 121 ends the line with "School Day 121".
                            string Massaged = rows[0]["DayDate"].ToString() + "   School Day " + St_Ct.ToString();
                            // The label and the session get the identical string, so a later cache
                            // hit shows exactly what this load showed.
                            lbl_day.Text = Massaged;
                            // Caching here means the per-grade attendance counts run at most once
                            // per session, as long as a calendar row matched.
                            Session["MassagedDayNumber"] = Massaged;
                        }
                        else
                            lbl_day.Text = "";
                    }
                    else
                    {
                        // Reached only when the calendar holds no days at all. Both the date
                        // lookup and the count are then discarded.
                        lbl_day.Text = "District Calendar First/Last Days need to be defined at:  Attendance->Calendar->Days";
                        lbl_day.CssClass = "label_red";
                        // The setup message is cached as well. Later first loads in this session
                        // therefore show it from the cache without checking the calendar again.
                        Session["MassagedDayNumber"] = lbl_day.Text;
                    }
                }
                else
                {
                    // Cache hit: the stored text can be either a date line or the setup message.
                    // Only the text is reassigned, not the CSS class.
                    lbl_day.Text = Session["MassagedDayNumber"].ToString();
                }
            }
            else
            {
                // District logins get an empty day label and never touch the session cache.
                lbl_day.Text = "";
            }

            // The term-date check needs a current building for its tables and its student filter.
            // District logins skip it and have the placeholder hidden in the else branch.
            if (!Lic_Specs.LoggedIntoDistrict()) {
                // Resolves the term-date table for the year and building. Each row holds a numeric
                // TermCode and a StartDate and EndDate that may be null.
                string tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
                // Loads every term row once. Each scheme case below filters this in-memory table
                // instead of querying the database again.
                DataTable term_dates_dt = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode, StartDate, EndDate FROM " + tn + ";");

                // The student and schedule tables are per year only. The course and section tables
                // below are per year and building.
                string stu_tn = SqlTableDefinitions.GetAYearTablename("Students");
                string scgrds_tn = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

                string courses_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
                string crssxn_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

                // Collects each grading scheme used by a course that some student of this building
                // is scheduled into. Students join their schedule rows on StuRefNum, schedule rows
                // join sections on course number and section ID, and sections join courses.
                // DISTINCT means each scheme runs its switch case once, and only IDs 1 to 28 are
                // returned.
                DataTable grading_schemes_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID FROM " + stu_tn + " s JOIN " + scgrds_tn + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + crssxn_tn + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + courses_tn + " c ON c.CourseNum = cs.CourseNum WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " AND c.GradingSchemeID BETWEEN 1 AND 28;");

                // These arrays are reassigned inside each case. The code's labels group the term
                // codes: quarters are TermCode 4-7, semesters 2-3, trimesters 8-10, Hex terms
                // 11-16 and the full year 1.
                DataRow[] rows1;
                DataRow[] rows2;
                DataRow[] rows3;
                DataRow[] rows4;

                DataRow[] rows1Sem;
                DataRow[] rows2Sem;

                DataRow[] rows1Tri;
                DataRow[] rows2Tri;
                DataRow[] rows3Tri;

                DataRow[] rows1Hex;
                DataRow[] rows2Hex;
                DataRow[] rows3Hex;
                DataRow[] rows4Hex;
                DataRow[] rows5Hex;
                DataRow[] rows6Hex;

                // Two kinds of flag exist. A numbered flag such as "Qtr2 " marks one term missing
                // a date, while a bare group flag such as "Qtr " marks every term of that group
                // missing. Each non-empty flag ends in a space, so concatenating them separates
                // the words.
                string qtr = "";
                string qtr1 = "";
                string qtr2 = "";
                string qtr3 = "";
                string qtr4 = "";

                string sem = "";
                string sem1 = "";
                string sem2 = "";

                string tri = "";
                string tri1 = "";
                string tri2 = "";
                string tri3 = "";

                string hex = "";
                string hex1 = "";
                string hex2 = "";
                string hex3 = "";
                string hex4 = "";
                string hex5 = "";
                string hex6 = "";

                // Set to "Year " when the TermCode 1 row lacks a date.
                string full_year = "";

                string summer = "";

                // A flag only ever changes from "" to its fixed text. Several schemes that find
                // the same term missing therefore set it once, and the order in which schemes
                // arrive does not change the result.
                for (int i = 0; i < grading_schemes_dt.Rows.Count; i++)
                {
                    // The scheme ID decides which term codes to check. An ID without a case leaves
                    // every flag as it was.
                    switch (Convert.ToInt32(grading_schemes_dt.Rows[i]["GradingSchemeID"]))
                    {
                        // Scheme 1 checks the four quarters, both semesters and the full year, and
                        // flags each missing term on its own.
                        case 1:
                            // A term counts as missing only when a row with its code exists and
                            // StartDate or EndDate is null. A code with no row at all is never
                            // reported.
                            rows1 = term_dates_dt.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2 = term_dates_dt.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3 = term_dates_dt.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4 = term_dates_dt.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            // Declared inside the case, so each case that checks the full year
                            // uses its own array name (rows1FY, rows1FY3 and so on). In C#,
                            // variables declared in switch sections share one scope.
                            DataRow[] rows1FY = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            // A single missing quarter is enough to flag it. Complete quarters add
                            // nothing.
                            if (rows1.Length > 0)
                            {
                                qtr1 = "Qtr1 ";
                            }
                            if (rows2.Length > 0)
                            {
                                qtr2 = "Qtr2 ";
                            }
                            if (rows3.Length > 0)
                            {
                                qtr3 = "Qtr3 ";
                            }
                            if (rows4.Length > 0)
                            {
                                qtr4 = "Qtr4 ";
                            }
                            if (rows1Sem.Length > 0)
                            {
                                sem1 = "Sem1 ";
                            }
                            if (rows2Sem.Length > 0)
                            {
                                sem2 = "Sem2 ";
                            }

                            // Adds "Year " to the warning when the full-year row lacks a date.
                            if (rows1FY.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 2 checks quarters and semesters individually, with no full-year
                        // check.
                        case 2:
                            rows1 = term_dates_dt.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2 = term_dates_dt.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3 = term_dates_dt.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4 = term_dates_dt.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1.Length > 0)
                            {
                                qtr1 = "Qtr1 ";
                            }
                            if (rows2.Length > 0)
                            {
                                qtr2 = "Qtr2 ";
                            }
                            if (rows3.Length > 0)
                            {
                                qtr3 = "Qtr3 ";
                            }
                            if (rows4.Length > 0)
                            {
                                qtr4 = "Qtr4 ";
                            }
                            if (rows1Sem.Length > 0)
                            {
                                sem1 = "Sem1 ";
                            }
                            if (rows2Sem.Length > 0)
                            {
                                sem2 = "Sem2 ";
                            }
                            break;
                        // Scheme 3 checks quarters individually, plus the full year.
                        case 3:
                            rows1 = term_dates_dt.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2 = term_dates_dt.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3 = term_dates_dt.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4 = term_dates_dt.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            DataRow[] rows1FY3 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1.Length > 0)
                            {
                                qtr1 = "Qtr1 ";
                            }
                            if (rows2.Length > 0)
                            {
                                qtr2 = "Qtr2 ";
                            }
                            if (rows3.Length > 0)
                            {
                                qtr3 = "Qtr3 ";
                            }
                            if (rows4.Length > 0)
                            {
                                qtr4 = "Qtr4 ";
                            }

                            if (rows1FY3.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 4 checks the four quarters only, each individually.
                        case 4:
                            rows1 = term_dates_dt.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2 = term_dates_dt.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3 = term_dates_dt.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4 = term_dates_dt.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1.Length > 0)
                            {
                                qtr1 = "Qtr1 ";
                            }
                            if (rows2.Length > 0)
                            {
                                qtr2 = "Qtr2 ";
                            }
                            if (rows3.Length > 0)
                            {
                                qtr3 = "Qtr3 ";
                            }
                            if (rows4.Length > 0)
                            {
                                qtr4 = "Qtr4 ";
                            }
                            break;
                        // Scheme 5 checks the six Hex terms, both semesters and the full year,
                        // each individually.
                        case 5:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            DataRow[] rows1FY2 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            // Each Hex term 11-16 maps to its own flag, Hex1 to Hex6.
                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }
                            if (rows1Sem.Length > 0)
                            {
                                sem1 = "Sem1 ";
                            }
                            if (rows2Sem.Length > 0)
                            {
                                sem2 = "Sem2 ";
                            }

                            if (rows1FY2.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 6 checks the six Hex terms and both semesters individually,
                        // without the full year.
                        case 6:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }
                            if (rows1Sem.Length > 0)
                            {
                                sem1 = "Sem1 ";
                            }
                            if (rows2Sem.Length > 0)
                            {
                                sem2 = "Sem2 ";
                            }
                            break;
                        // Scheme 7 checks the six Hex terms individually, plus the full year.
                        case 7:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            DataRow[] rows1FY4 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }

                            if (rows1FY4.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 8 checks the six Hex terms only.
                        case 8:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }
                            break;
                        // Scheme 9 checks both semesters individually, plus the full year.
                        case 9:
                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            DataRow[] rows1FY5 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Sem.Length > 0)
                            {
                                sem1 = "Sem1 ";
                            }
                            if (rows2Sem.Length > 0)
                            {
                                sem2 = "Sem2 ";
                            }

                            if (rows1FY5.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 10 checks both semesters only.
                        case 10:
                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Sem.Length > 0)
                            {
                                sem1 = "Sem1 ";
                            }
                            if (rows2Sem.Length > 0)
                            {
                                sem2 = "Sem2 ";
                            }
                            break;
                        // Scheme 11 checks only the full year. It reuses rows1 for TermCode 1,
                        // whereas the other cases use rows1 for the first quarter.
                        case 11:
                            rows1 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 12 sets group flags only. "Qtr " is set only when all four
                        // quarter rows lack a date, and "Sem " only when both semester rows do.
                        case 12:
                            rows1 = term_dates_dt.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2 = term_dates_dt.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3 = term_dates_dt.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4 = term_dates_dt.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            // For example, if quarters 1 and 3 are missing dates but 2 and 4 are
                            // complete, this scheme adds no quarter text at all.
                            if (rows1.Length > 0 && rows2.Length > 0 && rows3.Length > 0 && rows4.Length > 0)
                            {
                                qtr = "Qtr ";
                            }

                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            // Both semester rows must exist and both must lack a date. One missing
                            // semester alone is not reported by this scheme.
                            if (rows1Sem.Length > 0 && rows2Sem.Length > 0)
                            {
                                sem = "Sem ";
                            }
                            break;
                        // Scheme 13 checks the quarter group only, the same test scheme 12 makes
                        // for quarters.
                        case 13:
                            rows1 = term_dates_dt.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2 = term_dates_dt.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3 = term_dates_dt.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4 = term_dates_dt.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1.Length > 0 && rows2.Length > 0 && rows3.Length > 0 && rows4.Length > 0)
                            {
                                qtr = "Qtr ";
                            }
                            break;
                        // Scheme 14 sets the Hex group flag, which needs all six terms missing,
                        // and the semester group flag.
                        case 14:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0 && rows2Hex.Length > 0 && rows3Hex.Length > 0 && rows4Hex.Length > 0 && rows5Hex.Length > 0 && rows6Hex.Length > 0)
                            {
                                hex = "Hex ";
                            }

                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Sem.Length > 0 && rows2Sem.Length > 0)
                            {
                                sem = "Sem ";
                            }
                            break;
                        // Scheme 15 checks the Hex group only.
                        case 15:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0 && rows2Hex.Length > 0 && rows3Hex.Length > 0 && rows4Hex.Length > 0 && rows5Hex.Length > 0 && rows6Hex.Length > 0)
                            {
                                hex = "Hex ";
                            }
                            break;
                        // Scheme 16 checks the semester group only.
                        case 16:
                            rows1Sem = term_dates_dt.Select("TermCode = 2 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Sem = term_dates_dt.Select("TermCode = 3 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Sem.Length > 0 && rows2Sem.Length > 0)
                            {
                                sem = "Sem ";
                            }
                            break;
                        // Scheme 17 checks the quarter group only, the same test as scheme 13.
                        case 17:
                            rows1 = term_dates_dt.Select("TermCode = 4 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2 = term_dates_dt.Select("TermCode = 5 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3 = term_dates_dt.Select("TermCode = 6 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4 = term_dates_dt.Select("TermCode = 7 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1.Length > 0 && rows2.Length > 0 && rows3.Length > 0 && rows4.Length > 0)
                            {
                                qtr = "Qtr ";
                            }
                            break;
                        // Scheme 18 checks the Hex group only, the same test as scheme 15.
                        case 18:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0 && rows2Hex.Length > 0 && rows3Hex.Length > 0 && rows4Hex.Length > 0 && rows5Hex.Length > 0 && rows6Hex.Length > 0)
                            {
                                hex = "Hex ";
                            }
                            break;
                        // Scheme 19 checks the Hex group only, the same test as schemes 15 and 18.
                        case 19:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0 && rows2Hex.Length > 0 && rows3Hex.Length > 0 && rows4Hex.Length > 0 && rows5Hex.Length > 0 && rows6Hex.Length > 0)
                            {
                                hex = "Hex ";
                            }
                            break;
                        // Scheme 20 sets "Tri " only when all three trimester rows, TermCode 8 to
                        // 10, lack a date.
                        case 20:
                            rows1Tri = term_dates_dt.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Tri = term_dates_dt.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Tri = term_dates_dt.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Tri.Length > 0 && rows2Tri.Length > 0 && rows3Tri.Length > 0)
                            {
                                tri = "Tri ";
                            }
                            break;
                        // Scheme 21 checks the Hex group only.
                        case 21:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0 && rows2Hex.Length > 0 && rows3Hex.Length > 0 && rows4Hex.Length > 0 && rows5Hex.Length > 0 && rows6Hex.Length > 0)
                            {
                                hex = "Hex ";
                            }
                            break;
                        // Scheme 22 checks the six Hex terms, the three trimesters and the full
                        // year, each individually.
                        case 22:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            rows1Tri = term_dates_dt.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Tri = term_dates_dt.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Tri = term_dates_dt.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            DataRow[] rows1FY6 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }

                            // Trimesters 8, 9 and 10 map to Tri1, Tri2 and Tri3.
                            if (rows1Tri.Length > 0)
                            {
                                tri1 = "Tri1 ";
                            }
                            if (rows2Tri.Length > 0)
                            {
                                tri2 = "Tri2 ";
                            }
                            if (rows3Tri.Length > 0)
                            {
                                tri3 = "Tri3 ";
                            }

                            if (rows1FY6.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 23 checks the six Hex terms and the three trimesters
                        // individually, without the full year.
                        case 23:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            rows1Tri = term_dates_dt.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Tri = term_dates_dt.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Tri = term_dates_dt.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }

                            if (rows1Tri.Length > 0)
                            {
                                tri1 = "Tri1 ";
                            }
                            if (rows2Tri.Length > 0)
                            {
                                tri2 = "Tri2 ";
                            }
                            if (rows3Tri.Length > 0)
                            {
                                tri3 = "Tri3 ";
                            }
                            break;
                        // Scheme 24 checks the six Hex terms individually, plus the full year.
                        case 24:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            DataRow[] rows1FY7 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }

                            if (rows1FY7.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 25 checks the six Hex terms only, each individually.
                        case 25:
                            rows1Hex = term_dates_dt.Select("TermCode = 11 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Hex = term_dates_dt.Select("TermCode = 12 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Hex = term_dates_dt.Select("TermCode = 13 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows4Hex = term_dates_dt.Select("TermCode = 14 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows5Hex = term_dates_dt.Select("TermCode = 15 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows6Hex = term_dates_dt.Select("TermCode = 16 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Hex.Length > 0)
                            {
                                hex1 = "Hex1 ";
                            }
                            if (rows2Hex.Length > 0)
                            {
                                hex2 = "Hex2 ";
                            }
                            if (rows3Hex.Length > 0)
                            {
                                hex3 = "Hex3 ";
                            }
                            if (rows4Hex.Length > 0)
                            {
                                hex4 = "Hex4 ";
                            }
                            if (rows5Hex.Length > 0)
                            {
                                hex5 = "Hex5 ";
                            }
                            if (rows6Hex.Length > 0)
                            {
                                hex6 = "Hex6 ";
                            }
                            break;
                        // Scheme 26 checks the three trimesters individually, plus the full year.
                        case 26:
                            rows1Tri = term_dates_dt.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Tri = term_dates_dt.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Tri = term_dates_dt.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            DataRow[] rows1FY9 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Tri.Length > 0)
                            {
                                tri1 = "Tri1 ";
                            }
                            if (rows2Tri.Length > 0)
                            {
                                tri2 = "Tri2 ";
                            }
                            if (rows3Tri.Length > 0)
                            {
                                tri3 = "Tri3 ";
                            }

                            if (rows1FY9.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                        // Scheme 27 checks the three trimesters only.
                        case 27:
                            rows1Tri = term_dates_dt.Select("TermCode = 8 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows2Tri = term_dates_dt.Select("TermCode = 9 AND (StartDate IS NULL OR EndDate IS NULL)");
                            rows3Tri = term_dates_dt.Select("TermCode = 10 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1Tri.Length > 0)
                            {
                                tri1 = "Tri1 ";
                            }
                            if (rows2Tri.Length > 0)
                            {
                                tri2 = "Tri2 ";
                            }
                            if (rows3Tri.Length > 0)
                            {
                                tri3 = "Tri3 ";
                            }
                            break;
                        case 35:
                            DataRow[] rows35 = term_dates_dt.Select("TermCode = 35 AND (StartDate IS NULL OR EndDate IS NULL)");
                            if (rows35.Length > 0)
                            {
                                summer = "Summer ";
                            }
                            break;
                        // Scheme 28 checks only the full year.
                        case 28:
                            DataRow[] rows1FY8 = term_dates_dt.Select("TermCode = 1 AND (StartDate IS NULL OR EndDate IS NULL)");

                            if (rows1FY8.Length > 0)
                            {
                                full_year = "Year ";
                            }
                            break;
                    }
                }

                // If any single quarter is flagged, the group flag is dropped so quarters are not
                // reported twice. For example, schemes 4 and 12 together with all four quarters
                // missing give "Qtr1 Qtr2 Qtr3 Qtr4 ", and "Qtr " is not added.
                if (qtr1 != "" || qtr2 != "" || qtr3 != "" || qtr4 != "")
                {
                    qtr = "";
                }

                // The same rule applies to semesters. Schemes 9 and 16 with both semesters missing
                // give "Sem1 Sem2 " and no "Sem ".
                if (sem1 != "" || sem2 != "")
                {
                    sem = "";
                }

                // "Tri " survives only when no scheme flagged an individual trimester, which is
                // the case when scheme 20 is the only trimester scheme present.
                if (tri1 != "" || tri2 != "" || tri3 != "")
                {
                    tri = "";
                }

                // Hex follows the same rule: a single flagged Hex term removes the "Hex " group
                // flag.
                if (hex1 != "" || hex2 != "" || hex3 != "" || hex4 != "" || hex5 != "" || hex6 != "")
                {
                    hex = "";
                }

                // The output order is fixed: quarters, semesters, trimesters, Hex terms, summer,
                // then the full year. For example, a missing quarter 2, semester 1 and full year
                // give "Qtr2 Sem1 Year ".
                string concat_str = qtr1 + qtr2 + qtr3 + qtr4 + qtr + sem1 + sem2 + sem + tri1 + tri2 + tri3 + tri + hex1 + hex2 + hex3 + hex4 + hex5 + hex6 + hex + summer + full_year;

                // Every flag is either empty or a word followed by a space. The trimmed text is
                // therefore non-empty exactly when at least one term was reported.
                if (concat_str.Trim().Length > 0)
                {
                    // The prefix is prepended after the check above. The trailing space left by
                    // the last flag stays in the label text.
                    concat_str = "Based on your course grading schemes the following terms are missing Start/End dates: " + concat_str;
                    // The placeholder is shown only when there is something to report.
                    ph_term_dates.Visible = true;
                    lbl_term_dates.Text = concat_str;
                }
                else
                {
                    // Clearing the text as well as hiding the placeholder keeps no earlier list in
                    // the label.
                    ph_term_dates.Visible = false;
                    lbl_term_dates.Text = "";
                }
            } else {
                // District logins never see the term warning.
                ph_term_dates.Visible = false;
                lbl_term_dates.Text = "";
            }


            // Runs for building and district logins alike, on the first load only. The string
            // returned by GetYearColor is parsed by ColorTranslator.FromHtml, so a year of 2023
            // gets the same background as 2013.
            lbl_school_year.BackColor = ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])));
        }
    }

    /// <summary>
    /// Maps a school start year to an HTML color string. Years 2009 to 2028 cycle through ten
    /// values, so each year shares its color with the year ten later, for example 2009 with 2019
    /// and 2018 with 2028.
    /// </summary>
    protected string GetYearColor(Int16 school_year)
    {
        // The switch has no default. Any other year, including the 0 that a missing session value
        // becomes, falls through to the return after it.
        switch (school_year)
        {
            // 2009 through 2018 are the first pass through the ten-value cycle.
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
            // 2019 starts the cycle again with the value used for 2009, and each later case
            // repeats the year ten before it.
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
        }
        // Returned for every year outside 2009 to 2028.
        return "#FFFFFF";
    }
}
