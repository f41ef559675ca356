/*
 * Builds the teacher's home page in a gradebook web app. On the first request it fills the yearly
 * message, the school year, the teacher name and the default term from session values. It then
 * decides which grade-import notices to show and opens a popup of added or dropped students.
 * CheckForGrades_GA reads the grade-acceptance settings, gates on acceptance type and date window,
 * and queries for this teacher's courses that have no accepted submission yet. LoadNotifications
 * turns a session DataTable into a parent/child DataSet, and rpt_courses_ItemDataBound uses that
 * relation to fill each course's nested student repeater.
 */
using System;

using System.Data;
using System.Net.Mail;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

using PrireTia;
using GalmeNia;
using TelmeLio;
using AldaTor;
using BririVio;

public partial class home : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request. Postbacks such as the link-button click skip it
        // and do not rebind anything.
        if (!Page.IsPostBack)
        {
            DefaultScreenMsg.MainMessage mm = DefaultScreenMsg.GetYearMessage("Teacher");

            // The header and message are assigned as InnerHtml, so any markup they contain renders
            // as HTML rather than text.
            MessageHeaderDiv.InnerHtml = mm.Header;
            MainMessageDiv.InnerHtml = mm.Message;

            //Populate headers
            lbl_school_year.Text = Convert.ToInt32(Gradebook.GetSessionObj("schoolSpecsYear")).ToString() + "-" + (Convert.ToInt32(Gradebook.GetSessionObj("schoolSpecsYear")) + 1).ToString();
            lbl_teacher_name.Text = Gradebook.GetSessionObj("TeacherName").ToString();
            // All three import notices start hidden so that only the ones CheckForGrades_GA turns
            // on are shown.
            ph_grades_GA.Visible = false;
            ph_grades_midterm_GA.Visible = false;
            ph_sb_GA.Visible = false;
            CheckForGrades_GA();
            lbl_default_term.Text = Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();

            // The notes block shows only when the session school year is 2013 or later; for
            // example, 2012 hides it.
            ph_x1314_notes.Visible = Convert.ToInt16(Gradebook.GetSessionObj("schoolSpecsYear")) >= 2013;

            // Runs last, after the headers and notices are set, because it may open the modal
            // popup over the page.
            LoadNotifications();

        }
    }

    /// <summary>
    /// Shows the import notices when grade acceptance is enabled and this teacher still has
    /// matching courses. Acceptance is enabled by type and date window, and the courses are those
    /// with gradebook data but no incoming acceptance row. If there is no settings row, or the type
    /// is not 2 or 3, nothing is queried and every notice stays hidden.
    /// </summary>
    protected void CheckForGrades_GA()
    {
        string TBL_INCOMING_GRADES = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance");
        string TBL_COURSES = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string TBL_COURSE_SECTIONS = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string TBL_GRADES = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string TBL_GA_SETTINGS = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings");
        int TeacherNumber = Gradebook.GetCurrentTeacherNum();
        string GradeType = Gradebook.GetGradeAcceptanceGrades();
        // Only the first settings row is used. DATE_FORMAT returns the dates as month/day/year
        // text, which the By Date case parses back into DateTime values.
        DataTable dtGA = DataAccess.RunSqlQuerywithDataTable("SELECT AcceptanceType , DATE_FORMAT(FromDate, '%m/%d/%Y') AS FromDate , DATE_FORMAT(ToDate, '%m/%d/%Y') AS ToDate , IsGrades , IsGradesMidterm , IsGradesSB FROM " + TBL_GA_SETTINGS + ";");
        bool IsGrades = false;
        bool IsGradesMidterm = false;
        bool IsGradesSB = false;
        bool ContinueTeacherCheck = false;

        // With an empty settings table all flags stay false and ContinueTeacherCheck stays false.
        if (dtGA.Rows.Count > 0)
        {
            IsGrades = Convert.ToBoolean(dtGA.Rows[0]["IsGrades"]);
            IsGradesMidterm = Convert.ToBoolean(dtGA.Rows[0]["IsGradesMidterm"]);
            IsGradesSB = Convert.ToBoolean(dtGA.Rows[0]["IsGradesSB"]);

            // Check the Acceptance Type
            int AcceptanceType = Convert.ToInt32(dtGA.Rows[0]["AcceptanceType"]);

            // Type 1 blocks everything. Type 2 continues whenever any grade kind is enabled. Type
            // 3 also needs today inside the window, and both ends count. For example, with
            // FromDate 03/01 and ToDate 03/15, today 03/15 passes. It passes regardless of the
            // clock time because Today is taken as the date alone.
            switch (AcceptanceType)
            {
                case 1: //None
                    ContinueTeacherCheck = false;
                    break;
                case 2: //Always
                    if (IsGrades || IsGradesMidterm || IsGradesSB)
                        ContinueTeacherCheck = true;
                    else
                        ContinueTeacherCheck = false;
                    break;

                case 3: //By Date
                    DateTime Today = DateTime.Now.Date;
                    DateTime FromDate = Convert.ToDateTime(dtGA.Rows[0]["FromDate"]);
                    DateTime ToDate = Convert.ToDateTime(dtGA.Rows[0]["ToDate"]);
                    if((IsGrades || IsGradesMidterm || IsGradesSB) && Today >= FromDate && Today <= ToDate)
                        ContinueTeacherCheck = true;
                    else
                        ContinueTeacherCheck = false;
                    break;

                // Any other type leaves ContinueTeacherCheck false.
                default:
                    break;
            }
        }

        //Check if Teacher has any course
        if (ContinueTeacherCheck)
        {
            if (IsGrades || IsGradesMidterm)
            {
              
                // If both IsGrades and IsGradesMidterm are true, the midterm filter is assigned
                // second and is the one used in the subquery.
                string where_text = "";
                if (IsGrades)
                    where_text = "WHERE i2.IsGradesMidterm = 0 ";
                if (IsGradesMidterm)
                    where_text = "WHERE i2.IsGradesMidterm = 1 ";
                DataTable dt_pending_courses = new DataTable();
                // An empty scheme list skips the query, leaving dt_pending_courses as an empty
                // table, so no grade notice appears.
                string GradingSchemeIDs = Common.GetGradeAcceptanceGradingSchemeIDs();
                if (GradingSchemeIDs != "")
                {

                    // Lists each distinct course name and period the teacher teaches with
                    // gradebook grades in the selected grading schemes. "Teaches" means main
                    // teacher, or first additional teacher with Teacher2GradebookAccess = 2. A
                    // course is excluded when any of its sections already has an incoming
                    // acceptance row of the chosen midterm kind. The exclusion matches on course
                    // number only, so one accepted section removes every section of that course.
                    dt_pending_courses = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT "
                        + "c.CourseName , "
                        + "cs.Period "
                        + "FROM " + TBL_COURSE_SECTIONS + " cs "
                        + "JOIN " + TBL_COURSES + " c ON cs.CourseNum = c.CourseNum "
                        + "JOIN " + TBL_GRADES + " g ON g.CourseNumber = cs.CourseNum AND g.SectionID = cs.SectionID "
                        + "WHERE c.CourseNum NOT IN (SELECT DISTINCT "
                            + "i2.CourseNumber "
                            + "FROM " + TBL_INCOMING_GRADES + " i2 "
                            + "JOIN " + TBL_COURSE_SECTIONS + " cs2 ON i2.CourseNumber = cs2.CourseNum AND i2.SectionID = cs2.SectionID "
                            + "JOIN " + TBL_COURSES + " c2 ON c2.CourseNum = cs2.CourseNum "
                            + "JOIN " + TBL_GRADES + " g2 ON g2.CourseNumber = cs2.CourseNum AND g2.SectionID = cs2.SectionID "
                            + where_text
                            + "AND (cs2.Teacher = " + TeacherNumber + " OR (cs2.AdditionalTeacher1 = " + TeacherNumber + " AND cs2.Teacher2GradebookAccess = 2)) "
                            + "AND c2.GradingSchemeID IN (" + GradingSchemeIDs + ")"
                        + ") "
                        + "AND (cs.Teacher = " + TeacherNumber + " OR (cs.AdditionalTeacher1 = " + TeacherNumber + " AND cs.Teacher2GradebookAccess = 2)) "
                        + "AND c.GradingSchemeID IN (" + GradingSchemeIDs + ");");

                }
                // Any pending row shows both enabled notices. GradeType is inserted into each
                // label text.
                if (dt_pending_courses.Rows.Count > 0)
                {
                    if (IsGrades)
                    {
                        ph_grades_GA.Visible = true;
                        lbl_grades_GA.Text = "Import Grades: " + GradeType + " for All Courses to Office.";
                    }
                        
                    if (IsGradesMidterm)
                    {
                        ph_grades_midterm_GA.Visible = true;
                        lbl_grades_midterm_GA.Text = "Import Midterm Grades: " + GradeType + " for All Courses to Office.";
                    }
                }
            }
                
            // Runs independently of the grades block above, so a standards-based notice can appear
            // alongside grade notices.
            if (IsGradesSB)
            {

                string TBL_INCOMING_STANDARDS_GRADES = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");
                string TBL_SB_STANDARDS_GRADES = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
                string TBL_INCOMING_BENCHMARKS_GRADES = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
                string TBL_SB_BENCHMARKS_GRADES = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");

                DataTable dtStandards = new DataTable();
                DataTable dtBenchmarks = new DataTable();

                // TermSelected is placed directly inside SQL IN (...) lists, so it must already be
                // a comma-separated list of term values. If it is empty, both queries are skipped
                // and no notice appears.
                string TermSelected = Common.GetGradeAcceptanceAssessmentTermsSB();

                if (TermSelected != "")
                {
                    // Returns distinct standard instances keyed as subject-standard-instance in
                    // the selected terms for this teacher's courses. A result's course number
                    // comes from StandardInstanceID via SQL SUBSTRING(…, 2, 4), the second through
                    // fifth characters. For example, an ID whose characters 2–5 are 1234 maps to
                    // course 1234. A course is excluded when an incoming row matches a result on
                    // every key field plus date, teacher and term.
                    dtStandards = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                        "CONCAT(sr.SubjectAreaID, '-', sr.StandardID, '-', sr.StandardInstanceID) AS Instance " +    
                        "FROM " + TBL_SB_STANDARDS_GRADES + " sr " +
                        "JOIN " + TBL_COURSE_SECTIONS + " cs ON cs.CourseNum = SUBSTRING(sr.StandardInstanceID, 2, 4) AND cs.Teacher = sr.TeacherNumber " +
                        "WHERE cs.CourseNum NOT IN " +
                        "(SELECT DISTINCT " +
                        "cs2.CourseNum " +
                        "FROM " + TBL_INCOMING_STANDARDS_GRADES + " i2 " +
                        "JOIN " + TBL_SB_STANDARDS_GRADES + " sb ON " +
                        "i2.SubjectAreaID = sb.SubjectAreaID " +
                        "AND i2.StandardID = sb.StandardID " +
                        "AND i2.StandardInstanceID = sb.StandardInstanceID " +
                        "AND i2.Date = sb.Date " +
                        "AND i2.TeacherNumber = sb.TeacherNumber " +
                        "AND i2.Term = sb.Term " +
                        "JOIN " + TBL_COURSE_SECTIONS + " cs2 ON cs2.CourseNum  = SUBSTRING(i2.StandardInstanceID, 2, 4) AND cs2.Teacher = i2.TeacherNumber " +
                        "WHERE i2.Term IN (" + TermSelected + ") " +
                        "AND (i2.TeacherNumber = " + TeacherNumber + " OR (cs2.AdditionalTeacher1 = " + TeacherNumber + " AND cs2.Teacher2GradebookAccess = 2))) " +
                         "AND sr.Term IN (" + TermSelected + ") " +
                        "AND (cs.Teacher = " + TeacherNumber + " OR (cs.AdditionalTeacher1 = " + TeacherNumber + " AND cs.Teacher2GradebookAccess = 2));");

                    // Same pattern for benchmarks. The instance key adds benchmark group,
                    // benchmark and benchmark instance, and the course number is cut from
                    // BenchmarkInstanceID.
                    dtBenchmarks = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                        "CONCAT(br.SubjectAreaID, '-', br.StandardID, '-', br.BenchmarkGroupID, '-',  br.BenchmarkID, '-', br.BenchmarkInstanceID) AS Instance " +  
                        "FROM " + TBL_SB_BENCHMARKS_GRADES + " br " +
                        "JOIN " + TBL_COURSE_SECTIONS + " cs ON cs.CourseNum = SUBSTRING(br.BenchmarkInstanceID, 2, 4) AND cs.Teacher = br.TeacherNumber " +
                        "WHERE cs.CourseNum NOT IN " +
                        "(SELECT DISTINCT " +
                        "cs2.CourseNum " +
                        "FROM " + TBL_INCOMING_BENCHMARKS_GRADES + " i2 " +
                        "JOIN " + TBL_SB_BENCHMARKS_GRADES + " sb ON " +
                        "i2.SubjectAreaID = sb.SubjectAreaID " +
                        "AND i2.StandardID = sb.StandardID " +
                        "AND i2.BenchmarkGroupID = sb.BenchmarkGroupID " +
                        "AND i2.BenchmarkID = sb.BenchmarkID " +
                        "AND i2.BenchmarkInstanceID = sb.BenchmarkInstanceID " +
                        "AND i2.Date = sb.Date " +
                        "AND i2.TeacherNumber = sb.TeacherNumber " +
                        "AND i2.Term = sb.Term " +
                        "JOIN " + TBL_COURSE_SECTIONS + " cs2 ON cs2.CourseNum  = SUBSTRING(i2.BenchmarkInstanceID, 2, 4) AND cs2.Teacher = i2.TeacherNumber " +
                        "WHERE i2.Term IN (" + TermSelected + ") " +
                        "AND (i2.TeacherNumber = " + TeacherNumber + " OR (cs2.AdditionalTeacher1 = " + TeacherNumber + " AND cs2.Teacher2GradebookAccess = 2))) " +
                        "AND br.Term IN (" + TermSelected + ") " +
                        "AND (cs.Teacher = " + TeacherNumber + " OR (cs.AdditionalTeacher1 = " + TeacherNumber + " AND cs.Teacher2GradebookAccess = 2));");

                }
                // Either a pending standard or a pending benchmark is enough to show the single
                // standards-based notice.
                if (dtStandards.Rows.Count > 0 || dtBenchmarks.Rows.Count > 0)
                {
                    ph_sb_GA.Visible = true;
                    lbl_sb_GA.Text = "Import Standards/Benchmarks Grades: " + GradeType + " for All Courses to Office.";
                }
            }
        }

    }

    /// <summary>
    /// Fills and opens the added/dropped students popup from the table stored in session under
    /// dt_student_output. A null or empty table hides the popup and leaves the link button hidden.
    /// </summary>
    protected void LoadNotifications()
    {

        DataTable dt_student_output = (DataTable)Session["dt_student_output"];
        lb_students.Visible = false;

        if (dt_student_output != null)
        {
            if (dt_student_output.Rows.Count > 0)
            {
                DataTable dt_unique_courses;
                DataTable dt_unique_students;
                // Each copy keeps the session table itself out of the DataSet built below. The
                // distinct rows form the parent list with one entry per course section and status.
                dt_unique_courses = Common_thread_safe.SelectDistinct(dt_student_output.Copy(), "CourseNumber", "SectionID", "CourseSectionTeacherNumber", "CourseName", "TermCode", "Period", "Status");
                dt_unique_courses.DefaultView.Sort = "TermCode, Period, CourseName";
                // ToTable materializes the sorted order, so the parent table and the repeater both
                // see courses ordered by term, then period, then name.
                dt_unique_courses = dt_unique_courses.DefaultView.ToTable();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt_unique_courses);
                // The full student table becomes the child table, linked to the parents on
                // CourseNumber, SectionID and Status.
                ds.Tables.Add(dt_student_output.Copy());
                DataColumn[] keyColumns = new DataColumn[3];
                keyColumns[2] = ds.Tables[0].Columns["Status"];
                keyColumns[1] = ds.Tables[0].Columns["SectionID"];
                keyColumns[0] = ds.Tables[0].Columns["CourseNumber"];
                DataColumn[] foreignKeyColumns = new DataColumn[3];
                foreignKeyColumns[2] = ds.Tables[1].Columns["Status"];
                foreignKeyColumns[1] = ds.Tables[1].Columns["SectionID"];
                foreignKeyColumns[0] = ds.Tables[1].Columns["CourseNumber"];
                // By default this constructor also creates constraints. These make the three
                // parent columns unique together and require each child combination to exist in
                // the parent.
                DataRelation dr = new DataRelation("CourseNumberSectionIDStatus", keyColumns, foreignKeyColumns);
                ds.Relations.Add(dr);

                rpt_courses.DataSource = ds.Tables[0].DefaultView;
                rpt_courses.DataBind();

                dt_unique_students = Common_thread_safe.SelectDistinct(dt_student_output.Copy(), "StudentName");

                lb_students.Text = "Added/Dropped students since last login.";
                lb_students.Visible = true;

                update_panel_new_students.Update();

                // Opens the modal as soon as the page renders, so the list appears right after
                // login.
                mpe_students.Show();

            }
            else
                mpe_students.Hide();
        }
        else
            mpe_students.Hide();
    }

    /// <summary>
    /// Header and footer items have no data item, so only item and alternating rows bind their
    /// inner repeater. CreateChildView follows the relation to give just the students whose course
    /// number, section and status match that course row.
    /// </summary>
    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_students = (Repeater)e.Item.FindControl("rpt_students");
            rpt_students.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseNumberSectionIDStatus");
            rpt_students.DataBind();
        }

    }

    /// <summary>
    /// Reopens the popup after it has been closed; Page_Load does not rebind on this postback.
    /// </summary>
    protected void lb_students_Click(object sender, EventArgs e)
    {
        mpe_students.Show();
    }

}
