/*
 * Lets a teacher record current-year lesson plans for one course section, either typed fresh or
 * seeded from a prior-year plan of any teacher linked to the current building. Every course list
 * carries a combined value of course number, "X", section ID, "Y" and grade term code, which each
 * handler splits apart again with IndexOf and Substring. LoadLessonPlansCurrent stores the split
 * current course in three hidden fields. The edit, copy and delete handlers read those fields
 * together with the date selected in lbox_lesson_plans_current. Selecting a current plan enables
 * the three action buttons, and each of those actions disables them again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <================== summary >;
///   - Allows the teacher to delete a lesson plan.
///   - Allows the teacher to edit a lesson plan.
///   - When a lesson plan is deleted, the current lesson plans are loaded and lesson plan date and text
///     are not cleared (this allows the current lesson plan text to be edited by the teacher).
///   - Teachers can view current and prior lesson plans.
/// <================== /summary >;

public partial class lesson_plan_import : System.Web.UI.Page
{

    /// <summary>
    /// Does its work only on the first request: it shows the teacher, fills every list, wires the
    /// client scripts and starts with the copy, delete and edit buttons disabled.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
	{
		if (!IsPostBack)
		{
            // Because && binds tighter than ||, the redirect happens for a substitute without
            // gradebook access, or for any session with a nonzero OfficeUserID. Missing session
            // values convert to 0 and false, so they do not redirect.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) || Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                // Response.Redirect with only a URL ends the response, so the loading below does
                // not run for these users.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // retrieve the current teacher number
            int intTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();

            // display the teacher number and name
            string strTeacherName = AldaTor.Gradebook.GetSessionObj("TeacherName").ToString();
            lbl_teacher_current_data.Text = intTeacherNum.ToString() + " - " + strTeacherName;

            // The order matters. LoadTeacherCourseSectionsPrior reads the teacher bound here. Each
            // lesson plan loader then reads the course dropdown that the call before it just
            // bound, which by default selects its first item. If the prior-year teacher query
            // returns no rows, SelectedValue is empty and Convert.ToInt32 on it throws
            // FormatException.
            LoadTeachersPrior();
			LoadTeacherCourseSectionsPrior();
            LoadTeacherCourseSectionsCurrent();
			LoadLessonPlansPrior();
			LoadLessonPlansCurrent();

            // add behavior to toggle all items in copy checkboxes
            string strCheckboxIDCopy = cb_select_all.ClientID.ToString();
            string strListBoxIDCopy = lbox_courses_copy.ClientID.ToString();
            // SelectAllListBox receives the rendered IDs of the checkbox and the copy list box, so
            // the browser can select or clear every copy target without a postback.
            cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + strCheckboxIDCopy + "' , '" + strListBoxIDCopy + "');");

            // add behavior to uncheck header checkbox if deselect a Copy item
            lbox_courses_copy.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + strListBoxIDCopy + "' , '" + strCheckboxIDCopy + "');");

            // add error checking for lesson plan date in edit panel
            string strLessonPlanDateEdit = txt_lesson_plan_date_edit.ClientID.ToString();
            // The onclick returns whatever IsRequiredDate returns, so a false result in the
            // browser stops the edit OK button from posting back.
            btn_ok_edit.Attributes.Add("onclick", "return IsRequiredDate('" + strLessonPlanDateEdit + "');");

            // The copy selection starts empty, so a copy only reaches sections the teacher picks.
            cb_select_all.Checked = false;
            lbox_courses_copy.SelectedIndex = -1;

            btn_copy.Enabled = false;
            btn_delete.Enabled = false;
            btn_edit.Enabled = false;
			update_panel_main.Update();

		}
    }

    /// <summary>
    /// Empties the new-plan entry fields and drops the prior-plan selection, so the prior list no
    /// longer marks a plan whose text was loaded.
    /// </summary>
    protected void btn_clear_Click(object sender, System.EventArgs e)
    {
        txt_lesson_plan_date.Text = "";
        rad_txt_lesson_plan_text.Content = "";
        lbox_lesson_plans_prior.SelectedIndex = -1;
        update_panel_main.Update();

    }

    /// <summary>
    /// Inserts a new current-year plan for the course selected in ddl_courses_current, using the
    /// date box and the editor, and refuses a second plan on the same date.
    /// </summary>
    protected void btn_save_Click(object sender, System.EventArgs e)
    {
        string strSQL = "";      // select query text
        DataTable dtblLessonPlan = new DataTable();   // select query result set

        int intTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        string strCourseGrade = ddl_courses_current.SelectedValue;
        // An empty value means the course list has no items. Nothing is saved and no message is
        // shown.
        if (strCourseGrade == "")
        {
            return;
        }
        // Example: the value "101X3Y2" has X at 3 and Y at 5. That gives course Substring(0,3) =
        // "101", section Substring(4,1) = "3" and term Substring(6,1) = "2". A value missing X or
        // Y makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
        int intIndex = strCourseGrade.IndexOf("X");
        int intIndex2 = intIndex + 1;
        int intIndex3 = strCourseGrade.IndexOf("Y");
        int intIndex4 = intIndex3 + 1;
        int intLength = strCourseGrade.Length;
        string strCourseNumber = strCourseGrade.Substring(0, intIndex);
        string strSecionID = strCourseGrade.Substring(intIndex2, intIndex3-intIndex2);
        string strGradeTermCode = strCourseGrade.Substring(intIndex4, intLength-intIndex4);
        // The same reformatted date string is used in both the duplicate check and the insert, so
        // the two compare exactly the same value.
        string strLessonPlanDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_lesson_plan_date.Text);
        string strLessonPlanTextNew = rad_txt_lesson_plan_text.Content;
        strLessonPlanTextNew = strLessonPlanTextNew.Trim();
        // The text is trimmed and then passed through StringCleaner before it is placed inside the
        // quoted SQL literal of the insert.
        strLessonPlanTextNew = GalmeNia.Common_thread_safe.StringCleaner(strLessonPlanTextNew);

        string strDBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");

        // Check if a Lesson Plan already exists for this teacher/ course/ section/ term/ date
        strSQL = "SELECT LessonPlanDate FROM " + strDBTable + " WHERE TeacherNumber = " + intTeacherNumber + " AND CourseNumber = " + strCourseNumber + " " +
                 "AND SectionID = " + strSecionID + " AND GradeTermCode = " + strGradeTermCode + " " +
                 "AND LessonPlanDate = '" + strLessonPlanDate + "';";
        // Any returned row means this teacher already has a plan for this course, section, term
        // and date.
        dtblLessonPlan = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        int intRowCount = dtblLessonPlan.Rows.Count;

        // Lesson Plan does exist - display alert
        if (intRowCount > 0)
        {
            const string strScriptLessonPlanDateNew = "<script language='javascript'>" 
                                                       +  "alert('A lesson plan already exists for this date.'); "
                                                       +  "</script>";
            Type t1 = typeof(Page);
            // The alert is registered with ScriptManager so it runs after the partial postback.
            // Returning here leaves the entered date and text in place, so the teacher can change
            // the date and save again.
            ScriptManager.RegisterClientScriptBlock(this, t1, "LessonPlanDateScriptNew",
                                                    strScriptLessonPlanDateNew, false);

            return;
        }

        // Add to the database.  The data is verified and not null to this point in the code.
        strSQL = "INSERT INTO " + strDBTable + " " +
                 "VALUES(" + intTeacherNumber + ", " + strCourseNumber + ", " + strSecionID + ", " + strGradeTermCode + ", '" + strLessonPlanDate + "', '" + strLessonPlanTextNew + "');";
        // VALUES fills the columns by position in this order: teacher, course, section, term,
        // date, text. The table's columns must follow that order. Numbers go in unquoted, while
        // the date and text go in single quotes.
        TelmeLio.DataAccess.RunNonQueryTransaction(strSQL);

        // save has completed, reload the lesson plans, clear the new edit field and update the panel
        LoadLessonPlansCurrent();
        txt_lesson_plan_date.Text = "";
        rad_txt_lesson_plan_text.Content = "";
        lbox_lesson_plans_prior.SelectedIndex = -1;
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the prior-teacher dropdown with last-year teachers joined to the current building and
    /// shows each one as "number - name". The value is TeacherNumber, which the prior-year handlers
    /// convert to int.
    /// </summary>
    protected void LoadTeachersPrior()
    {
        string strSQL = "";      // select query text
        DataTable dtblTeacher = new DataTable();           // select query result set
        string strDBTablePriorYear = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers");
        int intCurrentBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string strDBTablePriorYearBuildings = SqlTableDefinitions.GetALastYearTablename("SysInfo_Teachers_Buildings");

        // IFNULL keeps a teacher with no name from turning the whole MySQL CONCAT into NULL. The
        // order is SortOrder and then number, so the first row becomes the default prior teacher.
        strSQL = "SELECT t.TeacherNumber , CONCAT(CAST(t.TeacherNumber AS CHAR), ' - ', IFNULL(t.Teacher, '')) AS Teacher " +
                 "FROM " + strDBTablePriorYear + " t " +
                 "JOIN " + strDBTablePriorYearBuildings + " tb ON t.TeacherNumber = tb.TeacherNumber " + 
                 "WHERE tb.BuildingNumber = " + intCurrentBuildingNumber + " " +
                 "ORDER BY t.SortOrder, t.TeacherNumber;";

        dtblTeacher = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        ddl_teachers_prior.DataTextField = "Teacher";
        ddl_teachers_prior.DataValueField = "TeacherNumber";
        ddl_teachers_prior.DataSource = dtblTeacher;
        ddl_teachers_prior.DataBind();
    }

    /// <summary>
    /// Rebinds the current plans list for the selected current course and refreshes the hidden
    /// course fields. It runs after every save, edit, copy, delete and course change, so the list
    /// and the hidden fields always follow the dropdown.
    /// </summary>
    protected void LoadLessonPlansCurrent()
    {
        string strSQL = "";            // select query text
        DataTable dtblLessonPlan = new DataTable(); // select query result set

        int intTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        string strDBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        string strCourseGrade = ddl_courses_current.SelectedValue;

        // When the dropdown is empty, the list is cleared and the hidden fields keep whatever
        // values they held before.
        if (strCourseGrade != "")
        {
            int intIndex = strCourseGrade.IndexOf("X");
            int intIndex2 = intIndex + 1;
            int intIndex3 = strCourseGrade.IndexOf("Y");
            int intIndex4 = intIndex3 + 1;
            int intLength = strCourseGrade.Length;
            string strCourseNumber = strCourseGrade.Substring(0, intIndex);
            string strSecionID = strCourseGrade.Substring(intIndex2, (intIndex3 - intIndex2));
            string strGradeTermCode = strCourseGrade.Substring(intIndex4, (intLength - intIndex4));

            // save off the course, section, and term for edit and copy operations
            hdn_course_number.Value = strCourseNumber;
            hdn_course_section_id.Value = strSecionID;
            hdn_grade_term_code.Value = strGradeTermCode;

            // Query for records
            strSQL = "SELECT LessonPlanDate , CONCAT(Date_Format(LessonPlanDate, '%a'), ' ', Date_Format(LessonPlanDate, '%m/%d/%Y')) AS LessonPlanDateString , LessonPlanText FROM " + strDBTable + " " +
                        "WHERE CourseNumber = " + strCourseNumber + " AND SectionID = " + strSecionID + " " + 
                        "AND GradeTermCode = " + strGradeTermCode + " AND TeacherNumber = " + intTeacherNumber + ";";
            // LessonPlanDateString shows the weekday abbreviation followed by mm/dd/yyyy from
            // MySQL Date_Format. The value field keeps the raw LessonPlanDate, which the handlers
            // pass back through ReformatDateForMySQL. The query has no ORDER BY, so the list
            // follows the order in which rows are returned.
            dtblLessonPlan = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

            lbox_lesson_plans_current.DataTextField = "LessonPlanDateString";
            lbox_lesson_plans_current.DataValueField = "LessonPlanDate";
            lbox_lesson_plans_current.DataSource = dtblLessonPlan;
            lbox_lesson_plans_current.DataBind();
        }
        else
        {
            lbox_lesson_plans_current.Items.Clear();
        }
    }

    /// <summary>
    /// Works like LoadLessonPlansCurrent, but reads last year's table, uses the teacher chosen in
    /// ddl_teachers_prior and the course from ddl_courses_prior, and sets no hidden fields.
    /// </summary>
    protected void LoadLessonPlansPrior()
    {
        string strSQL = "";            // select query text
        DataTable dtblLessonPlan = new DataTable(); // select query result set

        int intTeacherNumber = Convert.ToInt32(ddl_teachers_prior.SelectedValue);
        string strDBTable = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_LessonPlans");
        string strCourseGrade = ddl_courses_prior.SelectedValue;

        if (strCourseGrade != "")
        {
            int intIndex = strCourseGrade.IndexOf("X");
            int intIndex2 = intIndex + 1;
            int intIndex3 = strCourseGrade.IndexOf("Y");
            int intIndex4 = intIndex3 + 1;
            int intLength = strCourseGrade.Length;
            string strCourseNumber = strCourseGrade.Substring(0, intIndex);
            string strSecionID = strCourseGrade.Substring(intIndex2, (intIndex3 - intIndex2));
            string strGradeTermCode = strCourseGrade.Substring(intIndex4, (intLength - intIndex4));

            // Query for records
            strSQL = "SELECT LessonPlanDate , CONCAT(Date_Format(LessonPlanDate, '%a'), ' ', Date_Format(LessonPlanDate, '%m/%d/%Y')) AS LessonPlanDateString , LessonPlanText FROM " + strDBTable + " " +
                        "WHERE CourseNumber = " + strCourseNumber + " AND SectionID = " + strSecionID + " " + 
                        "AND GradeTermCode = " + strGradeTermCode + " AND TeacherNumber = " + intTeacherNumber + ";";
            dtblLessonPlan = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

            lbox_lesson_plans_prior.DataTextField = "LessonPlanDateString";
            lbox_lesson_plans_prior.DataValueField = "LessonPlanDate";
            lbox_lesson_plans_prior.DataSource = dtblLessonPlan;
            lbox_lesson_plans_prior.DataBind();
        }
        else
        {
            lbox_lesson_plans_prior.Items.Clear();
        }
    }

    /// <summary>
    /// Binds one result table to both the current course dropdown and the copy list box, so every
    /// copy target is one of the teacher's own sections and uses the same X/Y value format.
    /// </summary>
    protected void LoadTeacherCourseSectionsCurrent()
    {
        int intTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        bool blnIsExamsInCourseMenu = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        Boolean blnIsActiveOnly = false;                    // retrieve courses from past term

        // retrieve the default term
        int intDefaultTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dtblCourseSection = new DataTable();
        dtblCourseSection = AldaTor.Gradebook.LoadTeacherCourseSections(intTeacherNumber,
                                                                             blnIsActiveOnly,
                                                                             intDefaultTermCode,
                                                                             blnIsExamsInCourseMenu,
                                                                             0);

        // bind the teacher course sections to the dropdownlist
        ddl_courses_current.DataSource = dtblCourseSection;
        ddl_courses_current.DataValueField = "CourseNumberSection";
        ddl_courses_current.DataTextField = "CourseSectionName";
        ddl_courses_current.DataBind();

        // bind the teacher course sections to the copy list box
        lbox_courses_copy.DataSource = dtblCourseSection;
        lbox_courses_copy.DataValueField = "CourseNumberSection";
        lbox_courses_copy.DataTextField = "CourseSectionName";
        lbox_courses_copy.DataBind();
    }

    /// <summary>
    /// Loads the course sections of the teacher chosen in ddl_teachers_prior through
    /// LoadTeacherCourseSectionsLastYear. It must run before LoadLessonPlansPrior whenever that
    /// teacher changes, because LoadLessonPlansPrior reads the course this call binds.
    /// </summary>
    protected void LoadTeacherCourseSectionsPrior()
    {
        int intTeacherNumber = Convert.ToInt32(ddl_teachers_prior.SelectedValue);
        bool blnIsExamsInCourseMenu = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        Boolean blnIsActiveOnly = false;                    // retrieve courses from past term

        // retrieve the default term
        int intDefaultTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dtblCourseSection = new DataTable();
        dtblCourseSection = AldaTor.Gradebook.LoadTeacherCourseSectionsLastYear(intTeacherNumber,
                                                                                     blnIsActiveOnly,
                                                                                     intDefaultTermCode,
                                                                                     blnIsExamsInCourseMenu);

        // bind the course sections to the dropdownlist
        ddl_courses_prior.DataSource = dtblCourseSection;
        ddl_courses_prior.DataValueField = "CourseNumberSection";
        ddl_courses_prior.DataTextField = "CourseSectionName";
        ddl_courses_prior.DataBind();
    }

    /// <summary>
    /// Reloads the prior plans for the new course and empties the entry fields, so text from
    /// another course is not left in the editor waiting to be saved.
    /// </summary>
    protected void ddl_courses_prior_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadLessonPlansPrior();
        txt_lesson_plan_date.Text = "";
        rad_txt_lesson_plan_text.Content = "";

        update_panel_main.Update();
    }

    /// <summary>
    /// Only the list and the hidden course fields change here. The new-plan date and text are kept,
    /// so they can be saved under the newly chosen course.
    /// </summary>
    protected void ddl_courses_current_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadLessonPlansCurrent();
        update_panel_main.Update();
    }

    /// <summary>
    /// Sections are rebound first because LoadLessonPlansPrior reads ddl_courses_prior, which must
    /// belong to the newly chosen teacher.
    /// </summary>
    protected void ddl_teachers_prior_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTeacherCourseSectionsPrior();
        LoadLessonPlansPrior();
        txt_lesson_plan_date.Text = "";
        rad_txt_lesson_plan_text.Content = "";

        update_panel_main.Update();
    }

    /// <summary>
    /// Copies a prior-year plan's date and text into the new-plan fields. From there,
    /// btn_save_Click can insert it into the current year under whichever current course is
    /// selected.
    /// </summary>
    protected void lbox_lesson_plans_prior_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strDBTable = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_LessonPlans");
        DataTable dtblLessonPlan = new DataTable();     // result set
        string strSQL = "";                             // query text

        int intTeacherNumber = Convert.ToInt32(ddl_teachers_prior.SelectedValue);
        string strLessonPlanDate = lbox_lesson_plans_prior.SelectedValue;
        // The date box receives the raw list value as shown, while the query uses the reformatted
        // copy.
        txt_lesson_plan_date.Text = strLessonPlanDate;
        strLessonPlanDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(strLessonPlanDate);

        string strCourseGrade = ddl_courses_prior.SelectedValue;
        int intIndex = strCourseGrade.IndexOf("X");
        int intIndex2 = intIndex + 1;
        int intIndex3 = strCourseGrade.IndexOf("Y");
        int intIndex4 = intIndex3 + 1;
        int intLength = strCourseGrade.Length;
        string strCourseNumber = strCourseGrade.Substring(0, intIndex);
        string strSecionID = strCourseGrade.Substring(intIndex2, intIndex3 - intIndex2);
        string strGradeTermCode = strCourseGrade.Substring(intIndex4, intLength - intIndex4);

        strSQL = "SELECT LessonPlanDate , LessonPlanText FROM " + strDBTable + " " + 
                    "WHERE CourseNumber = " + strCourseNumber + " AND SectionID = " + strSecionID + " " +
                    "AND GradeTermCode = " + strGradeTermCode + " AND TeacherNumber = " + intTeacherNumber + " " +
                    "AND LessonPlanDate = '" + strLessonPlanDate + "';";
        dtblLessonPlan = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        string strLessonPlanText = "";
        // If no row matches, the editor is emptied instead of keeping text from an earlier
        // selection.
        if (dtblLessonPlan.Rows.Count > 0)
        {
            strLessonPlanText = dtblLessonPlan.Rows[0]["LessonPlanText"].ToString();
        }
        rad_txt_lesson_plan_text.Content = strLessonPlanText;

        update_panel_main.Update();
    }

    /// <summary>
    /// Loads the selected current plan into the edit panel and enables copy, delete and edit.
    /// Course, section and term come from the hidden fields, so LoadLessonPlansCurrent must already
    /// have run for the course shown.
    /// </summary>
    protected void lbox_lesson_plans_current_SelectedIndexChanged(object sender, EventArgs e)
    {
        int intTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        int intCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int intSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int intTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        string strCourseNameData = ddl_courses_current.SelectedItem.Text;
        lbl_course_name_edit_data.Text = strCourseNameData;
        txt_lesson_plan_date_edit.Text = lbox_lesson_plans_current.SelectedValue;

        // calulate the date
        string strLessonPlanDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(lbox_lesson_plans_current.SelectedValue);

        // retrieve the Lesson Plan
        string strDBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        string strSQL = "SELECT LessonPlanDate , LessonPlanText FROM " + strDBTable + " " + 
                        "WHERE TeacherNumber = " + intTeacherNumber + " AND CourseNumber = " + intCourseNumber + " " + 
                        "AND SectionID = " + intSectionID + " AND GradeTermCode = " + intTermCode + " " + 
                        "AND LessonPlanDate = '" + strLessonPlanDate + "';";
        DataTable dtblLessonPlan = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        // save off the original lesson plan date to edit
        txt_lesson_plan_date_original.Text = dtblLessonPlan.Rows[0]["LessonPlanDate"].ToString();

        // save off the lesson plan text to the edit field
        rad_txt_lesson_plan_text_edit.Content = dtblLessonPlan.Rows[0]["LessonPlanText"].ToString();
        // The edit panel is a separate UpdatePanel, so it needs its own Update call for the loaded
        // date and text to reach the browser.
        update_panel_edit.Update();

        btn_copy.Enabled = true;
        btn_delete.Enabled = true;
        btn_edit.Enabled = true;
        update_panel_main.Update();

    }

    /// <summary>
    /// Saves the edit panel. It can move the plan to a new date, replace its text, or both, and it
    /// finds the row by the date still selected in lbox_lesson_plans_current.
    /// </summary>
    protected void btn_ok_edit_Click(object sender, EventArgs e)
    {
        int intTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        int intCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int intSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int intTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
        // Text goes through the same Trim and StringCleaner steps as in btn_save_Click before it
        // is placed in the UPDATE literal.
        string strLessonPlanDateNew = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_lesson_plan_date_edit.Text);

        // calculate the old lesson plan date
        string strLessonPlanDateOld = GalmeNia.Common_thread_safe.ReformatDateForMySQL(lbox_lesson_plans_current.SelectedValue);

        // clean up the new lesson plan text
        string strLessonPlanTextNew = rad_txt_lesson_plan_text_edit.Content;
        strLessonPlanTextNew = strLessonPlanTextNew.Trim();
        strLessonPlanTextNew = GalmeNia.Common_thread_safe.StringCleaner(strLessonPlanTextNew);

        string strDBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
		// The table starts empty. When the date is unchanged, no query runs, Rows.Count is 0 and
		// the update goes ahead. Checking an unchanged date would find the plan itself and block
		// the save.
		DataTable dtblLessonPlan = new DataTable();

        // if the date changed, verify this isn't another lesson plan on the new date
        if (strLessonPlanDateNew != strLessonPlanDateOld)
        {
            // Check if a Lesson Plan already exists for this teacher/ course/ section/ term/ date
            string strSQL = "SELECT LessonPlanDate FROM " + strDBTable + " WHERE TeacherNumber = " + intTeacherNumber + " " +
                            "AND CourseNumber = " + intCourseNumber + " AND SectionID = " + intSectionID + " " +
                            "AND GradeTermCode = " + intTermCode + " AND LessonPlanDate = '" + strLessonPlanDateNew + "';";
            dtblLessonPlan = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
        }

        // On a date conflict, the popup is not hidden, so the teacher can pick another date. The
        // list is reloaded, which leaves nothing selected.
        if (dtblLessonPlan.Rows.Count > 0)
        {
            const string strScriptLessonPlanDateEdit = "<script language='javascript'>" + 
                                                       "alert('A lesson plan already exists for this date.'); " + 
                                                       "</script>";
            Type t1 = typeof(Page);
            ScriptManager.RegisterClientScriptBlock(this, t1, "LessonPlanDateScriptEdit", strScriptLessonPlanDateEdit, false);
            LoadLessonPlansCurrent();
        }
        else
        {
            // WHERE matches the old date and SET writes the new one, so a single UPDATE both moves
            // the plan and rewrites its text.
            string strSQL = "UPDATE " + strDBTable + " SET LessonPlanDate = '" + strLessonPlanDateNew + "' , LessonPlanText = '" + strLessonPlanTextNew + "' " + 
                        "WHERE TeacherNumber = " + intTeacherNumber + " AND CourseNumber = " + intCourseNumber + " " + 
                        "AND SectionID = " + intSectionID + " AND GradeTermCode = " + intTermCode + " AND LessonPlanDate = '" + strLessonPlanDateOld + "';";
            TelmeLio.DataAccess.RunNonQueryTransaction(strSQL);

            txt_lesson_plan_date_edit.Text = "";
            rad_txt_lesson_plan_text_edit.Content = "";
            txt_lesson_plan_date_original.Text = "";
            LoadLessonPlansCurrent();
            // The popup closes only after a successful update, once the list shows the new date.
            mpe_edit.Hide();
        }

        // The buttons are disabled in both branches, so a plan must be selected again before the
        // next action.
        btn_copy.Enabled = false;
        btn_delete.Enabled = false;
        btn_edit.Enabled = false;
        update_panel_main.Update();
     }

    /// <summary>
    /// Copies the selected current plan to every section chosen in the copy list, on the same date,
    /// replacing any plan a target section already has for that date.
    /// </summary>
    protected void btn_ok_copy_Click(object sender, EventArgs e)
    {
        string strDBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        string strSQLDelete = "";                 // delete existing query text
        string strSQLInsert = "";                 // add new query text

        int intTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        int intCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int intSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int intTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
        string strLessonPlanDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(lbox_lesson_plans_current.SelectedValue);

        // retrieve the Lesson Plan text
        string strSQL = "SELECT LessonPlanDate , LessonPlanText FROM " + strDBTable + " " + 
                        "WHERE TeacherNumber = " + intTeacherNumber + " AND CourseNumber = " + intCourseNumber + " " + 
                        "AND SectionID = " + intSectionID + " AND GradeTermCode = " + intTermCode + " " + 
                        "AND LessonPlanDate = '" + strLessonPlanDate + "';";
        // The source row is read once. The loop below uses Rows[0], so the selected plan must
        // still exist.
        DataTable dtblLessonPlan = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);

        // figure out all course / section / term codes selected
        if (lbox_courses_copy.Items.Count > 0)
        {
            for (int i=0; i < lbox_courses_copy.Items.Count; i++)
            {
                if (lbox_courses_copy.Items[i].Selected == true)
                {
                    // The same X/Y split as elsewhere. For example, "205X1Y4" gives course "205",
                    // section "1" and term "4".
                    string strCourseGradeTermCodes = lbox_courses_copy.Items[i].Value;
                    int intIndex = strCourseGradeTermCodes.IndexOf("X");
                    int intSubIndex = intIndex + 1;
                    int intIndex2 = strCourseGradeTermCodes.IndexOf("Y");
                    int intSubIndex2 = intIndex2 + 1;
                    int intLength = strCourseGradeTermCodes.Length;
                    string strCourseNumber = strCourseGradeTermCodes.Substring(0, intIndex);
                    string strSecionID = strCourseGradeTermCodes.Substring(intSubIndex, intIndex2 - intSubIndex);
                    string strGradeTermCode = strCourseGradeTermCodes.Substring(intSubIndex2, intLength - intSubIndex2);

                    // copy the Lesson Plan text
                    string strLessonPlanText = dtblLessonPlan.Rows[0]["LessonPlanText"].ToString();
                    // The stored text goes through StringCleaner again before it is embedded in
                    // each INSERT literal, as it does on save and edit.
                    strLessonPlanText = GalmeNia.Common_thread_safe.StringCleaner(strLessonPlanText);

                    // add delete entry to the delete query string
                    strSQLDelete = strSQLDelete + "DELETE FROM " + strDBTable + " " + 
                                              "WHERE TeacherNumber = " + intTeacherNumber + " AND CourseNumber = " + strCourseNumber + " " + 
                                              "AND SectionID = " + strSecionID + " AND GradeTermCode = " + strGradeTermCode + " " + 
                                              "AND LessonPlanDate = '" + strLessonPlanDate + "';";

                    // add insert entry to the add query string
                    strSQLInsert = strSQLInsert + "INSERT INTO " + strDBTable + " VALUES(" + intTeacherNumber + ", " + strCourseNumber + ", " + strSecionID + ", " + strGradeTermCode + ", '" + strLessonPlanDate + "', '" + strLessonPlanText + "');";

                 }
            }
        }

        // All DELETE statements run before all INSERT statements in one RunNonQueryTransaction
        // call. An existing plan on that date in a target section is therefore replaced. If the
        // source section itself is selected, it is deleted and reinserted with the same text.
        TelmeLio.DataAccess.RunNonQueryTransaction(strSQLDelete + strSQLInsert);

        // copy has completed, clear it all
        cb_select_all.Checked = false;
        lbox_courses_copy.SelectedIndex = -1;
        // The copy panel is updated so the cleared checkbox and list selection reach the browser
        // before it is hidden.
        update_panel_copy.Update();
        LoadLessonPlansCurrent();

        btn_copy.Enabled = false;
        btn_delete.Enabled = false;
        btn_edit.Enabled = false;
        update_panel_main.Update();

        // The copy popup closes after the write, whether or not any sections were selected.
        mpe_copy.Hide();
    }

    /// <summary>
    /// Deletes the plan selected in the current list, found by the hidden course fields and the
    /// selected date. The new-plan date and text are left as they are.
    /// </summary>
    protected void btn_delete_Click(object sender, EventArgs e)
    {
        int intTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
        int intCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int intSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int intTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
        string strLessonPlanDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(lbox_lesson_plans_current.SelectedValue);

        string strDBTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        string strSQL = "DELETE FROM " + strDBTable + " " + 
                        "WHERE TeacherNumber = " + intTeacherNumber + " AND CourseNumber = " + intCourseNumber + " " +
                        "AND SectionID = " + intSectionID + " AND GradeTermCode = " + intTermCode + " AND LessonPlanDate = '" + strLessonPlanDate + "';";
        TelmeLio.DataAccess.RunNonQueryTransaction(strSQL);

        // Refreshes the new-entry panel so its current date and text remain shown, available to
        // edit and save again.
        update_panel_new.Update();
        
        LoadLessonPlansCurrent();

        btn_copy.Enabled = false;
        btn_delete.Enabled = false;
        btn_edit.Enabled = false;
        update_panel_main.Update();

    }

	/// <summary>
	/// Suggests a date string in month/day/year form without leading zeros. It uses today, or the
	/// day after the last plan in the current list when that list has items.
	/// </summary>
	protected string GetNextLessonPlanDate()
	{
        // default to today's date
        string strLessonPlanDate = DateTime.Now.Month.ToString() + "/" +
                                   DateTime.Now.Day.ToString() + "/" +
                                   DateTime.Now.Year.ToString();

		// use the day after the last lesson plan on the current lesson plan date list
		if (lbox_lesson_plans_current.Items.Count > 0)
		{
			// "Last" means the last item in list order, which is the order the current-plan query
			// returned its rows.
			int intLastIndex = lbox_lesson_plans_current.Items.Count-1;
			strLessonPlanDate = lbox_lesson_plans_current.Items[intLastIndex].Value;
			DateTime datLessonPlanDate;
			// Convert.ToDateTime parses the list value using the current culture, and AddDays(1)
			// rolls over months and years. Example: a last plan on month 1, day 31 becomes month
			// 2, day 1, written "2/1/" followed by the year.
			datLessonPlanDate = Convert.ToDateTime(strLessonPlanDate);
			datLessonPlanDate = datLessonPlanDate.AddDays(1);
			strLessonPlanDate = datLessonPlanDate.Month.ToString() + "/" +
                                datLessonPlanDate.Day.ToString() + "/" +
                                datLessonPlanDate.Year.ToString();
        }

		return strLessonPlanDate;
    }
}
