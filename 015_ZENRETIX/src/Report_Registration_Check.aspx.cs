/*
 * Lists students in a grade range by one of two reports: those whose weighted scheduled credits
 * fall below an entered minimum, or those scheduled into a flagged course that is already on their
 * transcript. When rlb_select is 1, the search runs ReportByCredits; any other value runs
 * StudentsRepeatingCourse. rlb_select_SelectedIndexChanged swaps the matching input areas. Both
 * reports bind a repeater through a sorted DefaultView and enable printing only when rows exist.
 * Credit weights are scaled by 1000 to whole numbers while summing, and RegisteredFor and
 * RegisteredLimit turn them back into three-decimal text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public partial class report_registration_check : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Users logged into a district get the district panel and return at once, so for them
        // privileges are not checked and the grade lists are not filled.
        if (!this.IsPostBack)
        {
            // Check if user is NOT logged into a district
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Display panel for non-district users (ie. show only my school information on the website)
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                // Defaults to the credits report and shows its inputs.
                rlb_select.SelectedValue = "1";
                pl_by_Credits.Visible = true;
            }
            else
            { 
                // Display panel for district users (ie. show information for ALL district schools on the website)
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }


            CurrentUserSettings.GetCurrentUserPriv(2);

            LoadGrades();
        }

    }

    /// <summary>
    /// Both lists are bound to one grade table, with "from" on its first grade and "to" on its
    /// last, so the default range covers every grade.
    /// </summary>
    protected void LoadGrades()
    {

        DataTable dt = NorleTro.Student.LoadGradesBuilding();

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "Grade";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "Grade";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }
    /// <summary>
    /// Value 1 runs the credits report; every other value runs the repeated-course report.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        if (Convert.ToInt16(rlb_select.SelectedValue) == 1)
        {
            ReportByCredits();
        }
        else 
        {
            StudentsRepeatingCourse();
        }
    }
    /// <summary>
    /// Finds scheduled courses flagged IsFlagWhenRepeated whose course number already appears on
    /// the student's transcript, for any transcript year up to the session year.
    /// </summary>
    protected void StudentsRepeatingCourse()
    {
        string sTablename_Students_withYear = SqlTableDefinitions.GetAYearTablename("Students");
        string sTablename_ScheduleGrades_withYear = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sTablename_Courses_withBuildingNumber = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sTablename_TranscriptStudents_withBuildingNumber = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
        string sTablename_TranscriptCourses_withBuildingNumber = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

        string grade_f = ddl_grade_from.SelectedValue;
        string grade_t = ddl_grade_to.SelectedValue;
        // ObveNo Integration - School_Specs.Year, default is end of the school year
        int year_end = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);  // 2017
        // The test ts.Year < PS_year_end keeps transcript years up to and including year_end.
        int PS_year_end = year_end + 1; // 2018

        // Grade bounds go through SqlNumber, so a non-integer bound becomes NULL and the range
        // matches nothing.
        string sql_where = ("AND s.Grade BETWEEN " + (SqlNumber(grade_f) + (" AND " + (SqlNumber(grade_t) + "  "))));

        string sql_HONORS_query;

        // DISTINCT collapses rows that repeat the same student, course display, name and year.
        sql_HONORS_query =
            "SELECT DISTINCT sg.StuRefNum"
            + " , CONCAT(s.LastName, ', ', s.FirstName, ' ', "
            + "IFNULL(s.MiddleName, '')) AS FullName ";
        sql_HONORS_query += 
            ", s.LastName , s.FirstName , s.MiddleName , s.Grade ";

        // ObveNo Integration - TranscriptsCourses is changed to CourseNumDisplay
        // master course number is what was entered when the transcripts were set up
        // transcript course number is what appears on the transcript
        if (year_end >= 2021)
        {
            sql_HONORS_query += ", tc.UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            sql_HONORS_query += ", tc.CourseNum AS CourseNumDisplay ";
        }
        // The WHERE tests on s and c columns drop rows where either left join found no match. As a
        // result, a course is kept only when its course record has the flag and its name equals
        // the transcript course name.
        sql_HONORS_query +=
            ", tc.CourseName, ts.Year "
            + "FROM " + sTablename_ScheduleGrades_withYear + " sg "
            + "JOIN " + sTablename_TranscriptStudents_withBuildingNumber + " ts "
            + "ON ts.StuRefNum = sg.StuRefNum "
            + "AND ts.CourseNum = sg.Courses "
            + "JOIN " + sTablename_TranscriptCourses_withBuildingNumber + " tc "
            + "ON tc.CourseNum = ts.CourseNum "
            + "AND tc.Year = ts.Year "

            + "LEFT JOIN " + sTablename_Courses_withBuildingNumber + " c "
            + "ON sg.Courses = c.CourseNum "
            + "AND c.CourseName = tc.CourseName "
            + "LEFT JOIN " + sTablename_Students_withYear + " s "
            + "ON sg.StuRefNum = s.StuRefNum "
            + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number
            + " AND s.IsMember = 1 "
            + "AND s.LastName <> '' "
            + "AND s.FirstName <> '' "
            + "AND ts.Year < " + PS_year_end.ToString() + " "
            + "AND c.IsFlagWhenRepeated = 1 "
            + sql_where
            + "ORDER BY ts.Year DESC, sg.StuRefNum, sg.Courses;";
        
        DataTable pDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_HONORS_query);

        // Sort Order Decision
        if (rbl_sort_order.SelectedValue == "1")
        {
            // by name
            pDataTable.DefaultView.Sort = "LastName, FirstName, MiddleName";
        }
        else
        {
            // by grade
            pDataTable.DefaultView.Sort = "Grade, LastName, FirstName, MiddleName";
        }

        rpt_students_Repeating.DataSource = pDataTable.DefaultView;
        rpt_students_Repeating.DataBind();

        if (pDataTable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        update_panel_data.Update();
        update_panel_search.Update();
    }
    /// <summary>
    /// Returns the text re-printed as a long, or "NULL" when it does not parse, so only a number or
    /// NULL reaches the SQL.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        if (long.TryParse(value, out number))
        {
            return number.ToString();
        }
        return "NULL";
    }
    /// <summary>
    /// Turns an end year into a school-year label, for example "2018" into "2017-2018"; text that
    /// is not a number throws a FormatException.
    /// </summary>
    protected string LoadYears(string endYear)
    {
        return ((Convert.ToInt32(endYear) - 1).ToString() + "-" + Convert.ToInt32(endYear).ToString());
    }
    /// <summary>
    /// Sums each student's scheduled course weights, adjusted for semester and trimester rows, then
    /// lists the students whose total is below txt_minval.
    /// </summary>
    protected void ReportByCredits()
    {
        string sTablename_Students_withYear = SqlTableDefinitions.GetAYearTablename("Students");
        string sTablename_ScheduleGrades_withYear = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sTablename_Courses_withBuildingNumber = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string grade_f = ddl_grade_from.SelectedValue;
        string grade_t = ddl_grade_to.SelectedValue;

        string sql_select = "";
        string sql_where = "";
        string sql_order_by = "";
        DateTime rDate = System.DateTime.Now;
        string RptDate = rDate.Date.ToString("yyyy-MM-dd");

        // Scales the entered minimum by 1000 and truncates it to match the query's Weight*1000, so
        // 5.5 becomes 5500.
        long lMinVal = (long)(Convert.ToDouble(txt_minval.Text) * 1000);

        sql_where = ("AND s.Grade BETWEEN " + (SqlNumber(grade_f) + (" AND " + (SqlNumber(grade_t) + "  "))));
        sql_order_by = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // Registered starts at 0 and later receives the student's summed weight; students with no
        // schedule rows keep 0.
        DataTable pStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, s.LastName, s.FirstName, s.MiddleName"
            + " , 0 AS Registered, s.Grade,"
            + " CONCAT(s.LastName, ', ', s.FirstName, ' ', "
            + "	IFNULL(s.MiddleName, '')) AS FullName "
            + " FROM " + sTablename_Students_withYear + " s "
            + " WHERE s.IsMember = 1 "
            + " AND s.DbBuildingNumber = "
            + Lic_Specs.CurrentBuildingSpecs().lic_Number
            + " AND s.LastName <> '' "
            + " AND s.FirstName <> '' "
            + sql_where
            + sql_order_by
        );

        // Rows come ordered by student and then course, which the loop relies on to spot a change
        // of student and consecutive rows of the same course.
        DataTable pScheduleGrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "SELECT sg.StuRefNum, sg.Courses"
        + ", sg.SectionLock, (c.Weight*1000) AS Weight"
        + ", c.CourseTermType"
        + ", 0 AS ModWeight"
        + " FROM " + sTablename_ScheduleGrades_withYear + " sg "
        + " LEFT JOIN " + sTablename_Courses_withBuildingNumber + " c "
        + "	ON sg.Courses=c.CourseNum "
        + "	LEFT JOIN " + sTablename_Students_withYear + " s "
        + "	ON sg.StuRefNum=s.StuRefNum "
        + "WHERE s.DbBuildingNumber = "
        + Lic_Specs.CurrentBuildingSpecs().lic_Number
        + " AND s.IsMember = 1 "
        + " AND s.LastName <> '' "
        + " AND s.FirstName <> '' "
        + sql_where
        + "ORDER BY sg.StuRefNum, sg.Courses;");

        // The first row always counts as a change of student; the sum is still zero then, so
        // whatever the filter matches keeps Registered at 0.
        string prevStudRefNum = "null";
        string raw_StuRefNum = "";

        int prevCourses = 0;
        int raw_Courses = 0;

        int raw_semesterType = 0; // whenever the course is semester, you need to count 1/2 of the
                                  // weight of the course

        int raw_SectionLock = 0;

        int courseWeight = 0;
        double modWeight = 0;

        double sumOfGradesPerStudent = 0d;

        bool firstinDuble = false;

        foreach (DataRow scheduleRow_source in pScheduleGrades.Rows)
        {
            raw_StuRefNum = scheduleRow_source["StuRefNum"].ToString();
            raw_Courses = Convert.ToInt32(scheduleRow_source["Courses"].ToString());
            raw_semesterType = Convert.ToInt32(scheduleRow_source["CourseTermType"].ToString());
            raw_SectionLock = Convert.ToInt32(scheduleRow_source["SectionLock"].ToString());

            courseWeight = Convert.ToInt32(scheduleRow_source["Weight"].ToString());

            modWeight = 0d;

            // On a change of student, the finished sum goes to the previous student's row, found
            // through RowFilter.
            if (!prevStudRefNum.Equals(raw_StuRefNum)) // different studentRefNum
            {
                // reset prev semester
                prevCourses = 0;

                // store student's summed grade
                pStudents.DefaultView.RowFilter = "StuRefNum=" + prevStudRefNum;
                DataView x = pStudents.DefaultView;

                if (x.Count > 0)
                {
                    for (int i = 0; i < x.Count; i++)
                    {
                        x[i]["Registered"] = sumOfGradesPerStudent;
                    }
                }

                // reset the sum
                sumOfGradesPerStudent = 0d;
            }

            /* Start of == Dual Credit Modification == */
            if (prevCourses != raw_Courses)
            {
                // reset flags || meaning, reached a pairing
                firstinDuble = false;
            }

            // Starts from the full weight, which applies unless one of the cases below changes it.
            modWeight = courseWeight;

            /* school specific tweaks */

            if (raw_SectionLock > 0)
            { // student passed
                // Each locked row counts its share, so a locked term-type-1 course of weight 1000
                // on two rows adds 500 + 500; other term types keep the full weight.
                if (raw_semesterType == 1) // semester course, we cut by 1/2 for passed courses
                {
                    modWeight = Convert.ToDouble(courseWeight) / 2;
                }
                else if (raw_semesterType == 17) // trimester course, we cut by 1/3 for passed courses
                {
                    modWeight = Convert.ToDouble(courseWeight) / 3;

                }
            }
            else
            {
                // An unlocked semester or trimester row that repeats the course just seen counts 0
                // after the first unlocked row: weight 1000 on two unlocked rows adds 1000 + 0.
                // Locked rows never set firstinDuble.
                if ((prevCourses == raw_Courses) && firstinDuble) // if dual record
                {
                    if (raw_semesterType == 1 || raw_semesterType == 17)
                    {
                        // set modWeight to 0
                        modWeight = 0;
                    }
                }

                // whether true or not (student passed or failed), the next semester-pair will be set to 0
                firstinDuble = true;
            }

            /* End of == Dual Credit Modification == */

            scheduleRow_source["ModWeight"] = modWeight;

            sumOfGradesPerStudent = sumOfGradesPerStudent + modWeight;

            prevStudRefNum = raw_StuRefNum;

            prevCourses = raw_Courses;
        }

        // run once to set the final student
        prevCourses = 0;

        // The last student never reaches a change of student inside the loop, so that student's
        // sum is written here.
        pStudents.DefaultView.RowFilter = "StuRefNum=" + prevStudRefNum;
        DataView dsv_sumOfGrades_PerStudent = pStudents.DefaultView;

        if (dsv_sumOfGrades_PerStudent.Count > 0)
        {
            for (int i = 0; i < dsv_sumOfGrades_PerStudent.Count; i++)
            {
                dsv_sumOfGrades_PerStudent[i]["Registered"] = sumOfGradesPerStudent;
            }
        }

        // reset the sum
        sumOfGradesPerStudent = 0d;

        // Keeps students below the scaled minimum: with a minimum of 6, a total of 5500 is listed
        // and a total of 6000 is not.
        pStudents.DefaultView.RowFilter = "Registered<" + lMinVal;
        if (rbl_sort_order.SelectedValue == "1")
        {
            // by name
            pStudents.DefaultView.Sort = "LastName, FirstName, MiddleName";
        }
        else
        {
            // by grade
            pStudents.DefaultView.Sort = "Grade, LastName, FirstName, MiddleName";
        }

        rpt_students.DataSource = pStudents.DefaultView;
        rpt_students.DataBind();

        if (pStudents.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        update_panel_data.Update();
        update_panel_search.Update();
    }
    /// <summary>
    /// Turns a scaled total back into credits with three decimals, so 5500 becomes "5.500".
    /// </summary>
    protected string RegisteredFor(object regcount)
    {
        return (Convert.ToDouble(regcount.ToString()) / 1000).ToString("F3");
    }
    /// <summary>
    /// Shows the entered minimum with the same three-decimal format that RegisteredFor uses.
    /// </summary>
    protected string RegisteredLimit()
    {
        return Convert.ToDouble(txt_minval.Text).ToString("F3");
    }
    /// <summary>
    /// Value 1 shows the credit inputs and results area; any other value shows the repeated-course
    /// area. Both update panels refresh in either case.
    /// </summary>
    protected void rlb_select_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt16(rlb_select.SelectedValue) == 1)
        {
            pl_by_Credits.Visible = true;

            phl_credits.Visible = true;
            phl_Repeating.Visible = false;

            update_panel_search.Update();
            update_panel_data.Update();
        }
        else
        {
            pl_by_Credits.Visible = false;

            phl_credits.Visible = false;
            phl_Repeating.Visible = true;

            update_panel_search.Update();
            update_panel_data.Update();
        }
    }
}
