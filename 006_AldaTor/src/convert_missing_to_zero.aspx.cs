/*
 * Lets a teacher pick course sections and a cutoff date, then turns missing-score codes and absent
 * score rows into zero scores. On first load, Page_Load turns away substitutes without gradebook
 * access and office users, fills the warning text and date box, wires the client-side select-all
 * handlers, and binds the section list through LoadTeacherCourseSections. On execute,
 * btn_execute_Click builds an OR clause from the selected list values and queries per-student rows
 * whose score is null or one of four codes. It then collects INSERT statements for absent rows and
 * UPDATE statements for coded rows, runs both in one transaction call and reports the row count.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Xml.Linq;
using System.Collections.Generic;
using AldaTor;
using GalmeNia;
using TelmeLio;
using ZENRETIXSystemUtilityClassLibrary;

public class convert_missing_to_zero : System.Web.UI.Page
{
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected PlaceHolder ph_warnings;
    protected Label lbl_header1;
    protected Label lbl_header2;
    protected Label lbl_header3;
    protected PlaceHolder ph_course;
    protected CheckBox cb_select_all;
    protected ListBox lbox_courses;
    protected Label lbl_courses_none;
    protected Label lbl_date;
    protected TextBox txt_date;
    protected ImageButton img_btn1;
    protected CalendarExtender CalendarExtender1;
    protected Button btn_execute;
    protected PlaceHolder ph_success;
    protected Label lbl_success_missing_scores;

    protected void Page_Load(object sender, EventArgs e)
    {
        
        // Setup runs only on the first request, so on postbacks the user's list selection and
        // typed date are not reset by rebinding.
        if (!IsPostBack)        
        {
            // only allow teachers and admins to access this page
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) || Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                // && binds tighter than ||, so any nonzero OfficeUserID redirects whatever the
                // substitute values are; a substitute is redirected only when gradebook access is
                // false.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // set up date
            string date_for_str_to_dt = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            // The term description is used only in the warning text of lbl_header2.
            string term_code_desc = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));

            // set up controls
            this.lbl_header1.Text = "WARNING!  This action is irreversible.";
            this.lbl_header2.Text = "This option finds missing scores (./LX/LI/M/MI) in " + term_code_desc + " up through the date entered in the box and converts them to zeros.";
            this.lbl_header3.Text = "For instance, use this option after the last day you will accept late or make-up work.";

            // The default cutoff is today as month/day/year with no zero padding, the form later
            // handed to ReformatDateForMySQL.
            this.txt_date.Text = date_for_str_to_dt;            

            String lbox_check_all_box_clientid = this.cb_select_all.ClientID.ToString();
            String lbox_courses_clientid = lbox_courses.ClientID.ToString();
            // Both handlers receive the rendered ClientIDs, because the ids in the HTML can differ
            // from the server IDs inside naming containers.
            this.cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + lbox_check_all_box_clientid + "' , '" + lbox_courses_clientid + "');");
            lbox_courses.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lbox_courses_clientid + "' , '" + lbox_check_all_box_clientid + "');");
            this.LoadTeacherCourseSections();
            
            this.ph_success.Visible = false;
        }
    }

    protected void btn_execute_Click(object sender, EventArgs e)
    {
        // Hiding the panel first means a click that returns early, with no section selected, shows
        // no stale success message.
        this.ph_success.Visible = false;

        // database table names
        string categoriesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        // All four table names come from the same helper, and the query below joins all four.
        string assignmentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string scoresTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

        //grading term codes
        string gradingTermCodes = ScheduleUtils_thread_safe.GetCurrentTermList(Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode")));

        // selected courses and sections
        string MySqlDateFormat = Common_thread_safe.ReformatDateForMySQL(this.txt_date.Text);
        MySqlDateFormat = MySql.Data.MySqlClient.MySqlHelper.EscapeString(MySqlDateFormat ?? "");
        // The clause starts as "AND (" and each selected section appends "(...) OR ", so an
        // unchanged string below means nothing was selected.
        string coursesSectionsClause = "AND (";

        for (int i = 0; i < this.lbox_courses.Items.Count; i++)
        {
            if (this.lbox_courses.Items[i].Selected)
            {
                string lboxValue = this.lbox_courses.Items[i].Value;
                // Values are split at the first X and first Y, e.g. "101X2Y7" gives xPos 3, yPos
                // 5, course 101 and section Substring(4, 1) = 2; text after Y is ignored. A value
                // lacking X or Y makes Substring or Convert throw.
                int xPos = lboxValue.IndexOf("X");
                int xPosPlusOne = xPos + 1;
                int yPos = lboxValue.IndexOf("Y");
                int course = Convert.ToInt32(lboxValue.Substring(0, xPos));
                int section = Convert.ToInt32(lboxValue.Substring(xPosPlusOne, (yPos - xPosPlusOne)));
                // The teacher is looked up per section, so the clause matches that section's
                // teacher rather than the logged-in user.
                int teacher = Gradebook.GetCourseSectionTeacherNumber(course, section);
                coursesSectionsClause += "(cat.CourseNumber = " + course.ToString() + " AND cat.SectionID = " + section.ToString() + " AND cat.TeacherNumber = " + teacher.ToString() + ") OR ";
            }
        }

        // nothing selected, nothing to convert
        if (coursesSectionsClause == "AND (")
        {
            return;
        }

        // Drops the trailing "OR ", e.g. "AND ((a) OR (b) OR " becomes "AND ((a) OR (b) " before
        // ") " closes it.
        coursesSectionsClause = coursesSectionsClause.Remove(coursesSectionsClause.Length - 3, 3);
        // The fragments that follow, "UNION " and the final AND, start with no leading space.
        coursesSectionsClause += ") "; // space is essential to the query below!  remove it and it breaks.

        // The first SELECT pairs every student in the section with each regular-category
        // assignment dated on or before the cutoff, or undated. The second covers
        // single-assignment categories, whose score sits at AssignmentID 0 and which use the
        // category date. IFNULL supplies 0 when no score row exists. UNION drops rows repeated
        // across both halves.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT g.StuRefNum , g.GradesID , g.CourseNumber , g.SectionID , cat.CategoryID , ass.AssignmentID , s.ScoresID , s.Score " +
            "FROM " + gradesTablename + " g " +
            "JOIN " + categoriesTablename + " cat " +
            "    ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
            "JOIN " + assignmentsTablename + " ass " +
            "	 ON cat.CategoryID = ass.CategoryID " +
            "LEFT JOIN " + scoresTablename + " s " +
            "	 ON ass.CategoryID = s.CategoryID AND ass.AssignmentID = s.AssignmentID " +
            "    AND g.StuRefNum = s.StuRefNum  " +
            "WHERE " +
            "    (ass.AssignmentDate <= '" + MySqlDateFormat + "' OR ass.AssignmentDate IS NULL) " +
            "    AND cat.GradeTermCode IN (" + gradingTermCodes + ") " +
            "    AND cat.IsSingleAssignmentCategory = 0 " +
            "    AND (s.Score IS NULL OR s.Score IN (99998 , 99997 , 99996 , 99995)) " +
            coursesSectionsClause +

            "UNION " +

            "SELECT DISTINCT g.StuRefNum , g.GradesID , g.CourseNumber , g.SectionID , cat.CategoryID , IFNULL(s.AssignmentID , 0) AS AssignmentID , s.ScoresID , s.Score " +
            "FROM " + gradesTablename + " g " +
            "JOIN " + categoriesTablename + " cat " +
            "    ON g.CourseNumber = cat.CourseNumber And g.SectionID = cat.SectionID " +
            "LEFT JOIN " + scoresTablename + " s " +
            "	 ON cat.CategoryID = s.CategoryID AND s.AssignmentID = 0 " +
            "    AND g.StuRefNum = s.StuRefNum " +
            "WHERE " +
            "    (cat.CategoryDate <= '" + MySqlDateFormat + "' OR cat.CategoryDate IS NULL) " +
            "    AND cat.GradeTermCode IN (" + gradingTermCodes + ") " +
            "    AND (s.Score IS NULL OR s.Score IN (99998 , 99997 , 99996 , 99995)) " +
            coursesSectionsClause +
            "    AND cat.IsSingleAssignmentCategory = 1;"
                );

        // 99998=LX		99997=LI		99996=M		99995=MI

        string SQLrunBuilderConvertToZeroExisting = "";
        // Two separate batches are kept; in the final string all inserts come before all updates.
        string SQLrunBuilderInsertAsIsZero = "";

        // iterate through the data to see if we need to insert or update

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
            int categoryID = Convert.ToInt32(dt.Rows[i]["CategoryID"]);
            int assignmentID = Convert.ToInt32(dt.Rows[i]["AssignmentID"]);
            // A missing score row from the LEFT JOIN arrives as DBNull, which Convert.ToString
            // turns into "", and that is how the branch below detects it.
            string scoresID = Convert.ToString(dt.Rows[i]["ScoresID"]);
            string score = Convert.ToString(dt.Rows[i]["Score"]);

            if (scoresID == "")  // no record exists, need to insert and put in zero
            {
                // Each insert stores score 0.0 with the note, keyed by the student, category and
                // assignment from the row.
                SQLrunBuilderInsertAsIsZero += "INSERT INTO " + scoresTablename + " (StuRefNum, CategoryID, AssignmentID, Score, ScoreNote) VALUES (" + stuRefNum.ToString() + ", " + categoryID.ToString() + ", " + assignmentID.ToString() + ", 0.0, 'Converted from missing to zero.');";
            }
            else
            {
                // Only rows with an existing score reach here; the query already limited them to
                // the four codes, and this check repeats that filter so only coded scores get an
                // UPDATE.
                double queryScore = Convert.ToDouble(score);
                // only convert the missing scores, don't touch the actual scores
                if (queryScore == 99998 || queryScore == 99997 || queryScore == 99996 || queryScore == 99995)
                {
                    // The update is keyed by ScoresID alone, converted to an integer before being
                    // put into the text.
                    SQLrunBuilderConvertToZeroExisting += "UPDATE " + scoresTablename + " SET Score = 0.0, ScoreNote = 'Converted from missing to zero.' WHERE ScoresID = " + Convert.ToInt32(scoresID).ToString() + ";";
                }
            }            
        }

        if (SQLrunBuilderInsertAsIsZero != "" || SQLrunBuilderConvertToZeroExisting != "")
        {
            // No call is made when no row produced a statement.
            DataAccess.RunNonQueryTransaction(SQLrunBuilderInsertAsIsZero + SQLrunBuilderConvertToZeroExisting);
        }

        // success message
        this.ph_success.Visible = true;
        // The count is every row returned; given the query filter, each one was inserted or
        // updated.
        this.lbl_success_missing_scores.Text = dt.Rows.Count.ToString() + " missing score records converted to zero.";
        // The update panel is refreshed explicitly so the success panel and label render in the
        // partial-page response.
        this.update_panel_main.Update();
                

    }

    protected void cb_select_all_CheckedChanged(object sender, EventArgs e)
    {
        // required by SelectAllListBox() JavaScript function
    }

    protected void LoadTeacherCourseSections()
    {
        // retrieve list of sections they teach
        int teacherNum = Gradebook.GetCurrentTeacherNum();
        bool IsIncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool IsLimitByCurrentTerm = true;
        int currTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        // A term code of 0 turns off limiting the list to the current term.
        if (currTermCode == 0) { IsLimitByCurrentTerm = false; }
        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacherNum, IsLimitByCurrentTerm, currTermCode, IsIncludeExamsInCourseMenus, 0);

        // This marks the freshly loaded rows Unchanged. Delete on a row still in the Added state
        // removes it at once, which would shift indexes inside the loop below.
        dt.AcceptChanges();

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int primaryTeacherNum = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
            int teacher2gradeaccess = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);
            // Drops rows where the user is not the primary teacher and Teacher2GradebookAccess
            // equals 1. Deleted rows stay in Rows until the next AcceptChanges, so the index loop
            // visits every row.
            if (teacherNum != primaryTeacherNum && teacher2gradeaccess == 1)
            {
                dt.Rows[i].Delete();
            }
        }

        // Commits the deletions, so the Count check and the binding see only the rows that remain.
        dt.AcceptChanges();

        if (dt.Rows.Count != 0)
        {
            // teacher has courses
            this.lbl_courses_none.Visible = false;
            this.lbox_courses.Visible = true;
            this.lbox_courses.DataSource = dt;
            // The value field supplies the strings that btn_execute_Click splits at X and Y.
            this.lbox_courses.DataValueField = "CourseNumberSection";
            this.lbox_courses.DataTextField = "CourseSectionName";
            this.lbox_courses.DataBind();
            // Every section starts selected, with the checkbox checked to match.
            this.cb_select_all.Checked = true;
            for (short i = 0; i < this.lbox_courses.Items.Count; i++)
            {
                this.lbox_courses.Items[i].Selected = true; // select all the items if there are any to select
            }
        }
        else
        {
            // teacher has no courses
            this.lbl_courses_none.Visible = true;
            // With the list hidden nothing can be selected, so execute returns early.
            this.lbox_courses.Visible = false;
        }
    }
}
