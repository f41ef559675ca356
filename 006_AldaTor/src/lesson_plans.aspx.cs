/*
 * Runs a teacher's lesson-plan page. It lists the teacher's course sections for a chosen term,
 * loads the dated plans of the selected sections into a second list, and lets the teacher add,
 * edit, delete, copy, search by date range and export them, building SQL against a per-year,
 * per-building lesson-plan table. Course and plan identities pass between handlers only as
 * list-item values: course, X, section, Y, term, plus Z and the plan date for plans. The handlers
 * therefore re-parse these values and look up the teacher number from course and section.
 * LoadLessonPlans is the shared refresh step that most handlers end with, and for office users
 * DisableControls switches the editing buttons off again afterwards.
 */
using PrireTia;
using TelmeLio;
using BririVio;
using Telerik.Web.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using static Teacher.EBOARD.zenretix_eboard;
using static AldaTor.Gradebook;
using static ICM.CategoryWeightFunctions;
using static GradebookOverview.InsertCategories;
using static AldaTor.Gradebook_Database;
using static PrireTia.Common;
using static ZENRETIXClassLibrary.PowerSchoolUtilities;
using System.Web.UI.HtmlControls;

public class lesson_plans : System.Web.UI.Page
{
    /// <summary>
    /// Today's date as month/day/year without leading zeros, built once per page instance. It is
    /// the fallback next plan date and the default end of the search range.
    /// </summary>
    string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected Panel pnl_courses_loaded_NOT;
    protected Label lbl_run_office_to_teacher;
    protected Panel pnl_courses_loaded;
    protected UpdatePanel update_panel_main;
    protected HiddenField hdn_course_number;
    protected HiddenField hdn_course_section_id;
    protected HiddenField hdn_grade_term_code;
    protected AjaxControlToolkit.ModalPopupExtender mpe_new;
    protected AjaxControlToolkit.ModalPopupExtender mpe_edit;
    protected AjaxControlToolkit.ModalPopupExtender mpe_copy;
    protected Label lbl_course_number;
    protected Label lbl_lesson_plans;
    protected Label lbl_course_Term;
    protected DropDownList ddl_CourseTerm;
    /// <summary>
    /// Each item value is expected as course number, X, section ID, Y, grade term code, and the
    /// handlers split it at the first X and the first Y.
    /// </summary>
    protected ListBox lbox_courses;
    /// <summary>
    /// Item values extend the course value with Z and the plan's date text, built in
    /// GetLessonPlanData. Item text is the section name, a spaced hyphen, then the formatted plan
    /// date.
    /// </summary>
    protected ListBox lbox_plans;
    protected Button btn_new;
    protected Button btn_edit;
    protected Button btn_delete;
    protected Button btn_copy;
    protected Label lbl_lesson_plan_from_date;
    protected TextBox txt_lesson_plan_from_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_lesson_plan_to_date;
    protected TextBox txt_lesson_plan_to_date;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button btn_search;
    protected Button btn_print;
    protected Button btn_export;
    protected HtmlGenericControl pnl_new;
    protected UpdatePanel update_panel_new;
    protected Label lbl_course_name_new;
    protected Label lbl_course_name_new_data;
    protected Label lbl_lesson_plan_date_new;
    protected TextBox txt_lesson_plan_date_new;
    protected ImageButton img_btn1_new;
    protected AjaxControlToolkit.CalendarExtender cal_extender1_new;
    protected Label lbl_lesson_plan_text_new;
    protected RadEditor rad_txt_lesson_plan_text_new;
    protected Button btn_ok_new;
    protected Button btn_close_new;
    protected HtmlGenericControl pnl_edit;
    protected UpdatePanel update_panel_edit;
    protected Label lbl_course_name_edit;
    protected Label lbl_course_name_edit_data;
    protected Label lbl_lesson_plan_date_edit;
    protected TextBox txt_lesson_plan_date_edit;
    protected ImageButton img_btn1_edit;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender3;
    /// <summary>
    /// Holds the stored date of the plan being edited, filled when a plan is selected.
    /// btn_ok_edit_Click uses it to find the row to update and to tell whether the date changed.
    /// </summary>
    protected TextBox txt_lesson_plan_date_original;
    protected Label lbl_lesson_plan_text_edit;
    protected RadEditor rad_txt_lesson_plan_text_edit;
    protected Button btn_ok_edit;
    protected Button btn_close_edit;
    protected HtmlGenericControl pnl_copy;
    protected UpdatePanel update_panel_copy;
    protected Label lbl_header;
    protected CheckBox cb_select_all;
    protected ListBox lbox_courses_copy;
    protected Button btn_ok_copy;
    protected Button btn_close_copy;
    protected Teacher.progress ucProgress;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Label lbl_header1;
    protected Label lbl_header2;
    protected Repeater rpt_courses;
    protected global::System.Web.UI.UpdatePanel up_QuickLinks;

    /// <summary>
    /// Does all setup on the first load only. It blocks substitutes without gradebook access, picks
    /// the term, loads the sections and selects the first one; later postbacks keep these controls
    /// through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered as a full postback control so an export click isn't sent as an asynchronous
        // update-panel postback, which lets the export write its own response.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if (!IsPostBack)
        {
            // disallow if teacher is a substitute for this school with no Secondary Access
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                // Convert turns missing session values into 0 and false, so only a set, positive
                // substitute number without the access flag leads to this redirect.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Terms must be bound first, because LoadTeacherCourseSections reads the drop-down's
            // selected value as an integer.
            LoadCurrentTerms();

            // A non-empty selection means at least one term was bound. Only then is the teacher's
            // default term looked up and selected.
            if (!String.IsNullOrEmpty(ddl_CourseTerm.SelectedValue))
            {
                // Same month/day/year form as todays_date, which LoadDefaultTermCode parses with
                // Convert.ToDateTime.
                String todaysDateString = (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());
                int defaultTermCode = LoadDefaultTermCode(todaysDateString);

                ddl_CourseTerm.SelectedValue = defaultTermCode.ToString();
            }

            // Fills both the course list and the copy-target list for the selected term.
            LoadTeacherCourseSections();

            // If the term has no sections, only the not-loaded panel is shown and the rest of the
            // setup is skipped.
            if (lbox_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;

                // The search range defaults to the first of the current month through today.
                txt_lesson_plan_from_date.Text = DateTime.Now.Date.Month.ToString() + "/" + "01" + "/" + DateTime.Now.Date.Year.ToString();
                txt_lesson_plan_to_date.Text = todays_date;

                String lpNewControlClientId = txt_lesson_plan_date_new.ClientID.ToString();
                // The value IsRequiredDate returns decides whether the click posts back, so a
                // false result keeps the dialog from submitting.
                btn_ok_new.Attributes.Add("onclick", "return IsRequiredDate('" + lpNewControlClientId + "');");

                String lpEditControlClientId = txt_lesson_plan_date_edit.ClientID.ToString();
                btn_ok_edit.Attributes.Add("onclick", "return IsRequiredDate('" + lpEditControlClientId + "');");

                // Date filters start disabled, and LoadLessonPlans enables them again when it
                // finds at least one plan.
                lbl_lesson_plan_from_date.Enabled = false;
                txt_lesson_plan_from_date.Enabled = false;
                img_btn1.Enabled = false;
                CalendarExtender1.Enabled = false;

                lbl_lesson_plan_to_date.Enabled = false;
                txt_lesson_plan_to_date.Enabled = false;
                img_btn2.Enabled = false;
                CalendarExtender2.Enabled = false;
                btn_search.Enabled = false;
                btn_print.Enabled = false;

                // Selecting the first section gives LoadLessonPlans exactly one selected course,
                // so it can fill in the new-plan dialog's course name and proposed date.
                lbox_courses.SelectedIndex = 0;
                LoadLessonPlans();

                // The select-all checkbox and the copy list are wired to client scripts through
                // their rendered client IDs.
                String lboxSelectAllClientId = cb_select_all.ClientID.ToString();
                String lboxCoursesClientId = lbox_courses_copy.ClientID.ToString();
                cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + lboxSelectAllClientId + "' , '" + lboxCoursesClientId + "');");
                lbox_courses_copy.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lboxCoursesClientId + "' , '" + lboxSelectAllClientId + "');");
                // The copy dialog starts with no target sections chosen.
                cb_select_all.Checked = false;
                lbox_courses_copy.SelectedIndex = -1;

                // Repeats the exactly-one-selection rule from LoadLessonPlans for the new-plan
                // button.
                if (lbox_courses.GetSelectedIndices().Length == 1)
                {
                    btn_new.Enabled = true;
                }
                else
                {
                    btn_new.Enabled = false;
                }

                // No plan is selected on first load, so the per-plan buttons stay off.
                btn_delete.Enabled = false;
                btn_edit.Enabled = false;
                btn_copy.Enabled = false;
            }
			// check session for office subbing, lock some stuff if so
			if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
				DisableControls();
        }
    }

    // Insufficient perms for office staff, always disable these so they can't do anything bad.
    protected void DisableControls()
    {
        btn_new.Enabled = false;
        btn_edit.Enabled = false;
        btn_copy.Enabled = false;
        btn_delete.Enabled = false;
        // Refreshes the main update panel so the disabled buttons are re-rendered during an
        // asynchronous postback.
        update_panel_main.Update();
    }

    protected static String EscapeSqlValue(String value)
    {
        // Null or empty input comes back unchanged. Otherwise MySqlHelper.EscapeString escapes
        // characters such as quotes and backslashes, so the value can sit inside a quoted SQL
        // literal.
        return String.IsNullOrEmpty(value) ? value : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Proposes the date for a new plan: one day after the date in the first plan-list item, or
    /// today when the list is empty. GetLessonPlanData sorts dates newest first within each term
    /// and section, so the first item is the newest plan of the first section in sort order.
    /// </summary>
    protected String GetNextLessonPlanDate()
    {
        DateTime nextDate;
        String nextDateString = todays_date;

        if (lbox_plans.Items.Count > 0)
        {
            nextDateString = lbox_plans.Items[0].Value;
            // The date is everything after the first Z. For a value of course X section Y term Z
            // date, begPos points just past Z and rowCount runs to the end.
            Int32 begPos = nextDateString.IndexOf("Z") + 1;
            Int32 endPos = nextDateString.Length;
            Int32 rowCount = endPos - begPos;
            nextDateString = nextDateString.Substring(begPos, rowCount);

            nextDate = new DateTime();
            // The date text comes from the database value's ToString, so Convert.ToDateTime has to
            // read it back under the same culture.
            nextDate = Convert.ToDateTime(nextDateString);
            // Adding a day rolls over month and year ends, so the last day of a month becomes day
            // 1 of the next month.
            nextDate = nextDate.AddDays(1);
            // Rebuilt without leading zeros to match todays_date.
            nextDateString = nextDate.Month.ToString() + "/" + nextDate.Day.ToString() + "/" + nextDate.Year.ToString(); 
        }

        return nextDateString;
    }

    /// <summary>
    /// Loads every plan of the selected course sections, labels each row for the plan list and
    /// sorts the result. LoadLessonPlans binds it, and btn_export_Click writes it out.
    /// </summary>
    protected DataTable GetLessonPlanData()
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        // Lookup table of the selected sections, used to put each section's display name on its
        // plan rows.
        DataTable courseSectionNamesTable = new DataTable();
        DataColumn dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CourseSectionName";
        courseSectionNamesTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "CourseNumber";
        courseSectionNamesTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "SectionID";
        courseSectionNamesTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int32");
        dc.ColumnName = "GradeTermCode";
        courseSectionNamesTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "RowValue";
        courseSectionNamesTable.Columns.Add(dc);

        DataRow dRowNames;
        // Grows into one parenthesised condition per selected section, joined by OR.
        String queryWhereClause = "";
        DataTable lessonPlanTable = new DataTable();

        // With no courses in the list, a new, column-less empty table is returned.
        if (lbox_courses.Items.Count > 0)
        {
            for (Int32 c = 0; c < lbox_courses.Items.Count; c++)
            {
                if (lbox_courses.Items[c].Selected)
                {
                    String courseSectionValue = lbox_courses.Items[c].Value;
                    String courseSectionName = lbox_courses.Items[c].Text;
                    // Splits the value at the first X and the first Y. For course 101, section 2
                    // and term 5, the value 101X2Y5 yields 101, 2 and 5.
                    Int32 startingPos = courseSectionValue.IndexOf("X");
                    Int32 secondPos = startingPos + 1;
                    Int32 thirdPos = courseSectionValue.IndexOf("Y");
                    Int32 fourthPos = thirdPos + 1;
                    Int32 endPos = courseSectionValue.Length;

                    Int32 courseNumber = Convert.ToInt32(courseSectionValue.Substring(0, startingPos));
                    Int32 sectionID = Convert.ToInt32(courseSectionValue.Substring(secondPos, thirdPos - secondPos));
                    Int32 gradeTermCode = Convert.ToInt32(courseSectionValue.Substring(fourthPos, endPos - fourthPos));

                    // The teacher number comes from the course and section, not from the session,
                    // so plans are matched under that section's teacher.
                    Int32 teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(courseNumber, sectionID);

                    queryWhereClause = queryWhereClause + "(CourseNumber = " + courseNumber.ToString() + " AND SectionID = " + sectionID.ToString() +
                                        " AND GradeTermCode = " + gradeTermCode.ToString() + " AND TeacherNumber = " +  teacherNumber.ToString() + ") OR ";

                    dRowNames = courseSectionNamesTable.NewRow();
                    dRowNames["CourseSectionName"] = courseSectionName;
                    dRowNames["CourseNumber"] = courseNumber;
                    dRowNames["SectionID"] = sectionID;
                    dRowNames["GradeTermCode"] = gradeTermCode;
                    courseSectionNamesTable.Rows.Add(dRowNames);
                }
            }

            // Courses exist but none is selected, so the empty table is returned before any query
            // runs.
            if (queryWhereClause == "")
                return lessonPlanTable;

            // Removes the final "OR " and leaves a trailing space, so for two sections the clause
            // ends as (...) OR (...) followed by a space.
            queryWhereClause = queryWhereClause.Remove(queryWhereClause.Length - 3, 3);

            // The three empty string columns are placeholders that the loop below fills with the
            // section name, the list's display text and the list value.
            lessonPlanTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                "'' AS CourseSectionNameSort , " +
                "'' AS CourseSectionName , " +
                "'' AS RowValue , " +
                "LessonPlanDate , " +
				"DATE(LessonPlanDate) AS LessonPlanDateSort  , " +
				"CONCAT(DATE_FORMAT(LessonPlanDate, '%a'), ' ', DATE_FORMAT(LessonPlanDate, '%m/%d/%Y')) AS LessonPlanDateString , " +
                "LessonPlanText , " +
                "CourseNumber , " +
                "SectionID , " +
                "GradeTermCode " +
				"FROM " +
                tableName +
                " WHERE " + queryWhereClause +
                " ORDER BY LessonPlanDate ASC;"); 

            // Each plan row is matched back to its section by course, section and term to get the
            // section's display name.
            for (Int32 l = 0; l < lessonPlanTable.Rows.Count; l++)
            {
                Int32 courseNumber = Convert.ToInt32(lessonPlanTable.Rows[l]["CourseNumber"]);
                Int32 sectionID = Convert.ToInt32(lessonPlanTable.Rows[l]["SectionID"]);
                Int32 gradeTermCode = Convert.ToInt32(lessonPlanTable.Rows[l]["GradeTermCode"]);
                String lessonPlanDate = lessonPlanTable.Rows[l]["LessonPlanDate"].ToString();
                String lessonPlanDateString = lessonPlanTable.Rows[l]["LessonPlanDateString"].ToString();
                DataRow[] findDRows = courseSectionNamesTable.Select("CourseNumber = " + courseNumber.ToString() +
                    " AND SectionID = " + sectionID.ToString() + " AND GradeTermCode = " + gradeTermCode.ToString());

                foreach (DataRow dr in findDRows)
                {
                    String courseSectionName = dr["CourseSectionName"].ToString();
                    lessonPlanTable.Rows[l]["CourseSectionNameSort"] = courseSectionName;
                    // Display text is the section name, a spaced hyphen, then the weekday and
                    // mm/dd/yyyy date. lbox_plans_SelectedIndexChanged splits on the last hyphen
                    // to recover the name.
                    lessonPlanTable.Rows[l]["CourseSectionName"] = courseSectionName + " - " + lessonPlanDateString;
                    // Packs the row's keys and raw date into one list value, which delete, edit,
                    // copy and plan selection parse back by the X, Y and Z markers.
                    lessonPlanTable.Rows[l]["RowValue"] = courseNumber.ToString() + "X" + sectionID.ToString() + "Y" + gradeTermCode.ToString() + "Z" + lessonPlanDate;
                }
            }

            DataView dv = new DataView(lessonPlanTable);
            // Sorts by term, then section name, then newest date first. GetNextLessonPlanDate
            // relies on the first row holding the newest date of the first section.
            dv.Sort = "GradeTermCode, CourseSectionNameSort, LessonPlanDateSort DESC";
            lessonPlanTable = dv.ToTable();
        }

        return lessonPlanTable;
    }

    /// <summary>
    /// Refreshes the plan list from GetLessonPlanData and resets the controls that depend on it.
    /// Most handlers call it as their last step.
    /// </summary>
    protected void LoadLessonPlans()
    {
        DataTable lessonPlanTable = GetLessonPlanData();
        lbox_plans.DataSource = lessonPlanTable;
        lbox_plans.DataValueField = "RowValue";
        lbox_plans.DataTextField = "CourseSectionName";
        lbox_plans.DataBind();

        // Date filters and search can be used only when plans exist. Print stays off in both
        // branches until btn_search_Click runs.
        if (lessonPlanTable.Rows.Count > 0)
        {
            lbl_lesson_plan_from_date.Enabled = true;
            txt_lesson_plan_from_date.Enabled = true;
            img_btn1.Enabled = true;
            CalendarExtender1.Enabled = true;

            lbl_lesson_plan_to_date.Enabled = true;
            txt_lesson_plan_to_date.Enabled = true;
            img_btn2.Enabled = true;
            CalendarExtender2.Enabled = true;
            btn_search.Enabled = true;
            btn_print.Enabled = false;
        }
        else
        {
            lbl_lesson_plan_from_date.Enabled = false;
            txt_lesson_plan_from_date.Enabled = false;
            img_btn1.Enabled = false;
            CalendarExtender1.Enabled = false;

            lbl_lesson_plan_to_date.Enabled = false;
            txt_lesson_plan_to_date.Enabled = false;
            img_btn2.Enabled = false;
            CalendarExtender2.Enabled = false;
            btn_search.Enabled = false;
            btn_print.Enabled = false;
        }

        // A new plan needs exactly one selected section, because btn_ok_new_Click reads only
        // lbox_courses.SelectedValue.
        if (lbox_courses.GetSelectedIndices().Length == 1)
        {
            String lblCourseName = lbox_courses.SelectedItem.Text;
            lbl_course_name_new_data.Text = lblCourseName;
            // Runs after the rebind above, so the proposed date follows the refreshed list.
            txt_lesson_plan_date_new.Text = GetNextLessonPlanDate();
            btn_new.Enabled = true;
        }
        else
        {
            btn_new.Enabled = false;
        }

        // The per-plan buttons follow whether the rebound list still has a selected plan.
        if (lbox_plans.SelectedIndex >= 0)
        {
            btn_delete.Enabled = true;
            btn_edit.Enabled = true;
            btn_copy.Enabled = true;
        }
        else
        {
            btn_delete.Enabled = false;
            btn_edit.Enabled = false;
            btn_copy.Enabled = false;
        }

        // Both panels are refreshed so the new-plan dialog shows the updated course name and date.
        update_panel_new.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// Deletes the selected plan. The list value is parsed into course, section, term and date, and
    /// the row matching those plus the section's teacher number is removed.
    /// </summary>
    protected void btn_delete_Click(object sender, EventArgs e)
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        String rowValue = lbox_plans.SelectedValue;
        Int32 startingPos = rowValue.IndexOf("X");
        Int32 secondPos = startingPos + 1;
        Int32 thirdPos = rowValue.IndexOf("Y");
        Int32 fourthPos = thirdPos + 1;
        // The term runs from after Y up to Z, and the date runs from after Z to the end.
        Int32 fifthPos = rowValue.IndexOf("Z");
        Int32 sixthPos = fifthPos + 1;
        Int32 endPos = rowValue.Length;
        String courseNumber = rowValue.Substring(0, startingPos);
        String sectionID = rowValue.Substring(secondPos, thirdPos - secondPos);
        String gradeTermCode = rowValue.Substring(fourthPos, fifthPos - fourthPos);
        String lessonPlanDate = rowValue.Substring(sixthPos, endPos - sixthPos);
        // Converted with ReformatDateForMySQL before it is used in the quoted date comparison.
        lessonPlanDate = Common_thread_safe.ReformatDateForMySQL(lessonPlanDate);
        Int32 teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));

        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE " +
            "FROM " + tableName +
            " WHERE TeacherNumber = " + teacherNumber.ToString() +
            " AND CourseNumber = " + courseNumber +
            " AND SectionID = " + sectionID +
            " AND GradeTermCode = " + gradeTermCode +
            " AND LessonPlanDate = '" + lessonPlanDate + "';");

        // Computed while the list still holds the deleted plan. LoadLessonPlans then recomputes it
        // from the refreshed list when exactly one section is selected.
        txt_lesson_plan_date_new.Text = GetNextLessonPlanDate();
        update_panel_new.Update();
        LoadLessonPlans();
    }

    /// <summary>
    /// Inserts a plan for the single selected section on the date typed in the new-plan dialog, and
    /// refuses a date that already has a plan for that section and teacher.
    /// </summary>
    protected void btn_ok_new_Click(object sender, EventArgs e)
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");

        String rowValue = lbox_courses.SelectedValue;
        Int32 startingPos = rowValue.IndexOf("X");
        Int32 secondPos = startingPos + 1;
        Int32 thirdPos = rowValue.IndexOf("Y");
        Int32 fourthPos = thirdPos + 1;
        Int32 endPos = rowValue.Length;
        String courseNumber = rowValue.Substring(0, startingPos);
        String sectionID = rowValue.Substring(secondPos, thirdPos - secondPos);
        String gradeTermCode = rowValue.Substring(fourthPos, endPos - fourthPos);
        Int32 teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));
        // Read before the textbox is overwritten with the next proposed date, so the typed date is
        // the one that gets stored.
        String formatLessonPlanDate = EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_lesson_plan_date_new.Text));

        txt_lesson_plan_date_new.Text = GetNextLessonPlanDate();

        // Trimmed editor content becomes a quoted literal passed through StringCleaner, and blank
        // content becomes SQL NULL, so the INSERT adds no quotes of its own around it.
        String formatLessonPlanText = rad_txt_lesson_plan_text_new.Content;
        formatLessonPlanText = formatLessonPlanText.Trim();
        if (formatLessonPlanText != "")
        {
            formatLessonPlanText = "'" + Common_thread_safe.StringCleaner(formatLessonPlanText) + "'";
        }
        else
        {
            formatLessonPlanText = "NULL";
        }

        // The editor is cleared before the duplicate check, so it ends up empty whether or not the
        // insert happens.
        rad_txt_lesson_plan_text_new.Content = "";

        DataTable checkLessonPlanDateTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
        "LessonPlanDate " +
        "FROM " + tableName +
        " WHERE TeacherNumber = " + teacherNumber.ToString() +
        " AND CourseNumber = " + courseNumber +
        " AND SectionID = " + sectionID +
        " AND GradeTermCode = " + gradeTermCode +
        " AND LessonPlanDate = '" + formatLessonPlanDate + "';");

        // A duplicate date shows an alert, refreshes the list and closes the dialog without
        // inserting anything.
        if (checkLessonPlanDateTable.Rows.Count > 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "LessonPlanDateScriptNew", "<script language='javascript'>alert('A lesson plan already exists for this date.'); </script>", false);
            LoadLessonPlans();
            mpe_new.Hide();
            return;
        }

        // VALUES is positional (teacher, course, section, term, date, text), so it depends on the
        // table's column order.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT " +
           "INTO " + tableName + " " +
           "VALUES(" + teacherNumber.ToString() + ", " + courseNumber + ", " + sectionID + ", " + gradeTermCode + ", '" + formatLessonPlanDate + "', " + formatLessonPlanText + ");");

        LoadLessonPlans();

        // The proposed next date now follows the plan just added.
        txt_lesson_plan_date_new.Text = GetNextLessonPlanDate();
        rad_txt_lesson_plan_text_new.Content = "";
        update_panel_new.Update();
        mpe_new.Hide();
    }

    /// <summary>
    /// Saves changes to the selected plan. Its date may move as long as the new date isn't already
    /// taken for the same section and teacher.
    /// </summary>
    protected void btn_ok_edit_Click(object sender, EventArgs e)
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");

        String rowValue = lbox_plans.SelectedValue;
        Int32 startingPos = rowValue.IndexOf("X");
        Int32 secondPos = startingPos + 1;
        Int32 thirdPos = rowValue.IndexOf("Y");
        Int32 fourthPos = thirdPos + 1;
        // Here the term ends at Z. The date part of the list value isn't used, because the
        // original date comes from txt_lesson_plan_date_original.
        Int32 endPos = rowValue.IndexOf("Z");
        String courseNumber = rowValue.Substring(0, startingPos);
        String sectionID = rowValue.Substring(secondPos, thirdPos - secondPos);
        String gradeTermCode = rowValue.Substring(fourthPos, endPos - fourthPos);
        String formatLessonPlanDate = EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_lesson_plan_date_edit.Text));
        String formatOrigLessonPlanDate = EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_lesson_plan_date_original.Text));
        Int32 teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));
        
        String formatLessonPlanText = rad_txt_lesson_plan_text_edit.Content;
        formatLessonPlanText = formatLessonPlanText.Trim();
        if (formatLessonPlanText != "")
        {
            formatLessonPlanText = "'" + Common_thread_safe.StringCleaner(formatLessonPlanText) + "'";
        }
        else
        {
            formatLessonPlanText = "NULL";
        }

        // Stays empty when the date is unchanged, so the check below finds no rows and a text-only
        // edit is never refused.
        DataTable checkLessonPlanDateTable = new DataTable();

        // Only a changed date is checked, since the plan's own row would otherwise match itself.
        if (formatLessonPlanDate != formatOrigLessonPlanDate)
        {
            checkLessonPlanDateTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "LessonPlanDate " +
            "FROM " + tableName +
            " WHERE TeacherNumber = " + teacherNumber.ToString() +
            " AND CourseNumber = " + courseNumber +
            " AND SectionID = " + sectionID +
            " AND GradeTermCode = " + gradeTermCode +
            " AND LessonPlanDate = '" + formatLessonPlanDate + "';");
        }

        if (checkLessonPlanDateTable.Rows.Count > 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "LessonPlanDateScriptEdit", "<script language='javascript'>alert('A lesson plan already exists for this date.'); </script>", false);
            LoadLessonPlans();
            mpe_edit.Hide();
            return;
        }

        // Keyed by the original date, so the row is found even while its date is being changed.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableName + 
            " SET LessonPlanDate = '" + formatLessonPlanDate + "' , LessonPlanText = " + formatLessonPlanText + 
            " WHERE TeacherNumber = " + teacherNumber.ToString() + 
            " AND CourseNumber = " + courseNumber +
            " AND SectionID = " + sectionID +
            " AND GradeTermCode = " + gradeTermCode +
            " AND LessonPlanDate = '" + formatOrigLessonPlanDate + "';");

        // The dialog fields are cleared for the next selection.
        txt_lesson_plan_date_edit.Text = "";
        rad_txt_lesson_plan_text_edit.Content = "";
        txt_lesson_plan_date_original.Text = "";
        LoadLessonPlans();
        mpe_edit.Hide();
    }

    /// <summary>
    /// Builds the printable view. The selected sections become parent rows, their plans within the
    /// date range become child rows, and nested repeaters bind both.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        String dateFromString = txt_lesson_plan_from_date.Text;
        String dateToString = txt_lesson_plan_to_date.Text;
        // Both ends of the range are reformatted and escaped before they go inside quotes in the
        // BETWEEN test.
        String formattedDateFromString = EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(dateFromString));
        String formattedDateToString = EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(dateToString));
        DataTable courseSectionNamesTable = new DataTable();
        DataColumn dc = new DataColumn();

        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "CourseSectionName";
        courseSectionNamesTable.Columns.Add(dc);

        dc = new DataColumn();
        // The key columns here are Int16, so each course number, section ID and term code placed
        // in them must fit in 16 bits, at most 32767.
        dc.DataType = Type.GetType("System.Int16");
        dc.ColumnName = "CourseNumber";
        courseSectionNamesTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int16");
        dc.ColumnName = "SectionID";
        courseSectionNamesTable.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.Int16");
        dc.ColumnName = "GradeTermCode";
        courseSectionNamesTable.Columns.Add(dc);

        DataRow dRowNames;
        String queryWhereClause = "";

        if (lbox_courses.Items.Count > 0)
        {
            for (Int32 c = 0; c < lbox_courses.Items.Count; c++)
            {
                if (lbox_courses.Items[c].Selected)
                {
                    String courseSectionValue = lbox_courses.Items[c].Value;
                    String courseSectionName = lbox_courses.Items[c].Text;
                    Int32 startingPos = courseSectionValue.IndexOf("X");
                    Int32 secondPos = startingPos + 1;
                    Int32 thirdPos = courseSectionValue.IndexOf("Y");
                    Int32 fourthPos = thirdPos + 1;
                    Int32 endPos = courseSectionValue.Length;
                    Int32 courseNumber = Convert.ToInt32(courseSectionValue.Substring(0, startingPos));
                    Int32 sectionID = Convert.ToInt32(courseSectionValue.Substring(secondPos, thirdPos - secondPos));
                    Int32 gradeTermCode = Convert.ToInt32(courseSectionValue.Substring(fourthPos, endPos - fourthPos));
                    Int32 teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(courseNumber, sectionID);
                    
                    // Builds the same OR-joined clause as in GetLessonPlanData.
                    queryWhereClause = queryWhereClause + "(CourseNumber = " + courseNumber.ToString() + " AND SectionID = " + sectionID.ToString() +
                                        " AND GradeTermCode = " + gradeTermCode.ToString() + " AND TeacherNumber = " + teacherNumber.ToString() + ") OR ";

                    dRowNames = courseSectionNamesTable.NewRow();
                    dRowNames["CourseSectionName"] = courseSectionName;
                    dRowNames["CourseNumber"] = courseNumber;
                    dRowNames["SectionID"] = sectionID;
                    dRowNames["GradeTermCode"] = gradeTermCode;
                    courseSectionNamesTable.Rows.Add(dRowNames);
                }
            }

            // The trailing "OR " is removed, and the query wraps the whole clause in parentheses
            // so the date test applies to every section.
            queryWhereClause = queryWhereClause.Remove(queryWhereClause.Length - 3, 3);
        }

        // The header shows the session's teacher name and the range text exactly as typed.
        lbl_header1.Text = "Lesson Plans for " + GetSessionObj("TeacherName").ToString();
        lbl_header2.Text = dateFromString + " - " + dateToString;
        // BETWEEN includes both ends of the range.
        DataTable lessonPlanTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "CourseNumber , " +
            "SectionID , " +
            "GradeTermCode , " +
            "LessonPlanDate , " +
            "CONCAT(DATE_FORMAT(LessonPlanDate, '%a'), ' ', DATE_FORMAT(LessonPlanDate, '%m/%d/%Y')) AS LessonPlanDateString , " +
            "LessonPlanText " +
            "FROM " + tableName +
            " WHERE (" + queryWhereClause + ")" + 
            " AND LessonPlanDate BETWEEN '" + formattedDateFromString + "' AND '" + formattedDateToString + "'" +
            " ORDER BY LessonPlanDate ASC;"); 

        // Both tables go into one DataSet so that a relation can link them.
        DataSet lessonPlanDs = new DataSet();
        lessonPlanDs.Tables.Add(courseSectionNamesTable);
        lessonPlanDs.Tables.Add(lessonPlanTable);

        //set table names
        lessonPlanDs.Tables[0].TableName = "Courses";
        lessonPlanDs.Tables[1].TableName = "LessonPlans";

        //parent-child relationship
        DataColumn[] parentDataColumn = { lessonPlanDs.Tables[0].Columns["CourseNumber"], lessonPlanDs.Tables[0].Columns["SectionID"], lessonPlanDs.Tables[0].Columns["GradeTermCode"] };
        DataColumn[] childDataColumn = { lessonPlanDs.Tables[1].Columns["CourseNumber"], lessonPlanDs.Tables[1].Columns["SectionID"], lessonPlanDs.Tables[1].Columns["GradeTermCode"] };
        // The relation matches course, section and term across the two tables, and
        // rpt_courses_ItemDataBound uses its name to get each section's plans.
        DataRelation relation = new DataRelation("CourseRelation", parentDataColumn, childDataColumn);
        lessonPlanDs.Relations.Add(relation);

        rpt_courses.DataSource = (lessonPlanDs.Tables["Courses"].DefaultView); ;
        rpt_courses.DataBind();

        // Print is enabled when any section was selected, even if no plans fall in the range.
        if (courseSectionNamesTable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        update_panel_data.Update();
    }

    /// <summary>
    /// Copies the selected plan's text to each section ticked in the copy dialog, on the same date,
    /// replacing any plan already there.
    /// </summary>
    protected void btn_ok_copy_Click(object sender, EventArgs e)
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        // Delete and insert statements are collected separately, so all deletes come before all
        // inserts when they run.
        String insertQranything1 = "";
        String insertQranything2 = "";

        // get preliminary stuff and deal with it
        String rowValue = lbox_plans.SelectedValue;
        Int32 startingPos = rowValue.IndexOf("X");
        Int32 secondPos = startingPos + 1;
        Int32 thirdPos = rowValue.IndexOf("Y");
        Int32 fourthPos = thirdPos + 1;
        Int32 fifthPos = rowValue.IndexOf("Z");
        Int32 sixthPos = fifthPos + 1;
        Int32 endPos = rowValue.Length;
        String courseNumber = rowValue.Substring(0, startingPos);
        String sectionID = rowValue.Substring(secondPos, thirdPos - secondPos);
        String gradeTermCode = rowValue.Substring(fourthPos, fifthPos - fourthPos);
        String lessonPlanDate = rowValue.Substring(sixthPos, endPos - sixthPos);
        lessonPlanDate = Common_thread_safe.ReformatDateForMySQL(lessonPlanDate);
        Int32 teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));

        // run query to retrieve the text to copy
        DataTable getToCopyTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "LessonPlanDate , " +
            "LessonPlanText " +
            "FROM " + tableName +
            " WHERE TeacherNumber = " + teacherNumber.ToString() +
            " AND CourseNumber = " + courseNumber +
            " AND SectionID = " + sectionID +
            " AND GradeTermCode = " + gradeTermCode +
            " AND LessonPlanDate = '" + lessonPlanDate + "';");

        // loop through chosen options to copy to
        if (lbox_courses_copy.Items.Count > 0)
        {
            for (Int32 c = 0; c < lbox_courses_copy.Items.Count; c++)
            {
                if (lbox_courses_copy.Items[c].Selected)
                {
                    String courseSectionValue = lbox_courses_copy.Items[c].Value;
                    Int32 l_startingPos = courseSectionValue.IndexOf("X");
                    Int32 l_secondPos = l_startingPos + 1;
                    Int32 l_thirdPos = courseSectionValue.IndexOf("Y");
                    Int32 l_fourthPos = l_thirdPos + 1;
                    Int32 l_endPos = courseSectionValue.Length;
                    String l_courseNumber = courseSectionValue.Substring(0, l_startingPos);
                    String l_sectionID = courseSectionValue.Substring(l_secondPos, l_thirdPos - l_secondPos);
                    String l_gradeTermCode = courseSectionValue.Substring(l_fourthPos, l_endPos - l_fourthPos);
                    Int32 l_teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(l_courseNumber), Convert.ToInt32(l_sectionID));
                    // Taken from the first result row. A NULL text becomes an empty string through
                    // ToString, so the copy stores '' rather than NULL.
                    String l_LessonPlanText = getToCopyTable.Rows[0]["LessonPlanText"].ToString();
                    // Passed through StringCleaner again because it goes directly inside quotes in
                    // the INSERT.
                    l_LessonPlanText = Common_thread_safe.StringCleaner(l_LessonPlanText);

                    // Deleting first lets the insert replace an existing plan on that date. If the
                    // source section is one of the targets, its own row is deleted and reinserted.
                    insertQranything1 = insertQranything1 + "DELETE " +
                        "FROM " + tableName +
                        " WHERE TeacherNumber = " + l_teacherNumber.ToString() +
                        " AND CourseNumber = " + l_courseNumber +
                        " AND SectionID = " + l_sectionID +
                        " AND GradeTermCode = " + l_gradeTermCode +
                        " AND LessonPlanDate = '" + lessonPlanDate + "';";

                    insertQranything2 = insertQranything2 + "INSERT " +
                        "INTO " + tableName + " " +
                        "VALUES(" + l_teacherNumber.ToString() + ", " + l_courseNumber + ", " + l_sectionID + ", " + l_gradeTermCode + ", '" + lessonPlanDate + "', '" + l_LessonPlanText + "');";
                }
            }
        }

        // All statements are passed to RunNonQueryTransaction in one call, deletes first and then
        // inserts.
        TelmeLio.DataAccess.RunNonQueryTransaction(insertQranything1 + insertQranything2);

        // The copy dialog's selections are reset for its next use.
        cb_select_all.Checked = false;
        lbox_courses_copy.SelectedIndex = -1;

        update_panel_copy.Update();
        LoadLessonPlans();
        mpe_copy.Hide();
    }

    /// <summary>
    /// Loads the teacher's sections for the selected term into both the course list and the
    /// copy-target list. It leaves out sections where someone else is the primary teacher and
    /// Teacher2GradebookAccess is 1.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int teacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();
        bool addAsterisks = true;
        int termCode = Convert.ToInt32(ddl_CourseTerm.SelectedValue);
        bool isIncludeExamsInCourseMenus = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        int allMenu = 0;

        DataTable ds = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacherNum, addAsterisks, termCode, isIncludeExamsInCourseMenus, allMenu);
        // Accepting changes first marks the rows Unchanged, so Delete below only flags them
        // instead of removing them. This keeps the row indices steady while the loop runs.
        ds.AcceptChanges();

        // remove course sections where teacher is secondary with graded FF&E permissions
        for (int i = 0; i < ds.Rows.Count; i++)
        {
            int primaryTeacher = Convert.ToInt32(ds.Rows[i]["TeacherNumber"]);
            int isSecondary = Convert.ToInt32(ds.Rows[i]["Teacher2GradebookAccess"]);

            // A row is dropped when its primary teacher is someone other than the current teacher
            // and Teacher2GradebookAccess is 1.
            if ((teacherNum != primaryTeacher) && (isSecondary == 1))
                ds.Rows[i].Delete();
        }

        // The flagged rows are removed here, before binding.
        ds.AcceptChanges();

        // Both lists share one table, so every section offered for copying is also in the course
        // list.
        lbox_courses.DataSource = ds;
        lbox_courses.DataValueField = "CourseNumberSection";
        lbox_courses.DataTextField = "CourseSectionName";
        lbox_courses.DataBind();

        lbox_courses_copy.DataSource = ds;
        lbox_courses_copy.DataValueField = "CourseNumberSection";
        lbox_courses_copy.DataTextField = "CourseSectionName";
        lbox_courses_copy.DataBind();
    }

    protected void lbox_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads plans for the new course selection. The office-user check below then turns off
        // again the buttons LoadLessonPlans may have enabled.
        LoadLessonPlans();
		// check session for office subbing, lock some stuff if so
		if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
			DisableControls();
    }

    /// <summary>
    /// Loads the selected plan into the edit dialog and enables the per-plan buttons.
    /// </summary>
    protected void lbox_plans_SelectedIndexChanged(object sender, EventArgs e)
    {
        String tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_LessonPlans");
        String lblCourseName = lbox_plans.SelectedItem.Text;
        // The last hyphen is the separator added in GetLessonPlanData, since the date after it
        // uses only slashes, so any hyphen inside the course name is kept.
        Int32 positionHyphen = lblCourseName.LastIndexOf("-");
        // Subtracting one also drops the space before the hyphen.
        lblCourseName = lblCourseName.Substring(0, positionHyphen - 1);
        lbl_course_name_edit_data.Text = lblCourseName;

        String rowValue = lbox_plans.SelectedValue;
        Int32 startingPos = rowValue.IndexOf("X");
        Int32 secondPos = startingPos + 1;
        Int32 thirdPos = rowValue.IndexOf("Y");
        Int32 fourthPos = thirdPos + 1;
        Int32 fifthPos = rowValue.IndexOf("Z");
        Int32 sixthPos = fifthPos + 1;
        Int32 endPos = rowValue.Length;
        String courseNumber = rowValue.Substring(0, startingPos);
        String sectionID = rowValue.Substring(secondPos, thirdPos - secondPos);
        String gradeTermCode = rowValue.Substring(fourthPos, fifthPos - fourthPos);
        String lessonPlanDate = rowValue.Substring(sixthPos, endPos - sixthPos);
        // The edit textbox shows the date text from the list value as it is, before reformatting.
        txt_lesson_plan_date_edit.Text = lessonPlanDate;
        lessonPlanDate = Common_thread_safe.ReformatDateForMySQL(lessonPlanDate);
        Int32 teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(sectionID));

        DataTable getToEditTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "LessonPlanDate , " +
            "LessonPlanText " +
            "FROM " + tableName +
            " WHERE TeacherNumber = " + teacherNumber.ToString() +
            " AND CourseNumber = " + courseNumber + 
            " AND SectionID = " + sectionID + 
            " AND GradeTermCode = " + gradeTermCode +
            " AND LessonPlanDate = '" + lessonPlanDate + "';");

        // Uses the first result row. The stored date's text becomes the original date on which
        // btn_ok_edit_Click keys its update.
        txt_lesson_plan_date_original.Text = getToEditTable.Rows[0]["LessonPlanDate"].ToString();
        rad_txt_lesson_plan_text_edit.Content = getToEditTable.Rows[0]["LessonPlanText"].ToString();

        btn_delete.Enabled = true;
        btn_edit.Enabled = true;
        btn_copy.Enabled = true;

        update_panel_edit.Update();
		// check session for office subbing, lock some stuff if so
		if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
			DisableControls();
    }

    /// <summary>
    /// For each course row, binds the nested plan repeater to that row's child rows through
    /// CourseRelation.
    /// </summary>
    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        // Header, footer and separator items have no data row, so only items and alternating items
        // are bound.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater rpt_child = (Repeater)e.Item.FindControl("rpt_lesson_plans");
            rpt_child.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CourseRelation");
            rpt_child.DataBind();
        }
    }

    protected void rpt_lesson_plans_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        // All plan items exist by the time the footer is bound, so a count of zero means the
        // section has no plans in the range and the no-data label is shown.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            if (rpt.Items.Count < 1)
            {
                Label lblError = (Label)e.Item.FindControl("lbl_no_data");

                lblError.Visible = true;
            }
        }
    }

    /// <summary>
    /// Exports the plans of the selected sections as a comma-separated file, without applying the
    /// search date range.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable table = GetLessonPlanData();
        // After these removals, the table keeps the display name with its date, the raw plan date
        // and the plan text.
        table.Columns.Remove("CourseSectionNameSort");
        table.Columns.Remove("RowValue");
        table.Columns.Remove("LessonPlanDateSort");
        table.Columns.Remove("LessonPlanDateString");
        table.Columns.Remove("CourseNumber");
        table.Columns.Remove("SectionID");
        table.Columns.Remove("GradeTermCode");

        for (int i = 0; i < table.Rows.Count; i++)
        {
            String qString = table.Rows[i]["LessonPlanText"].ToString();
            // Line feeds become <br> tags, so breaks inside a plan's text are kept as markup
            // instead of raw line feeds within a row.
            qString = qString.Replace("\n", "<br>");
            table.Rows[i]["LessonPlanText"] = qString;
        }

        // Export settings are passed through these session keys (no header rows, the table, the
        // file name and a comma delimiter), and ExportFile_To_Text runs once they are set.
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = table;
        Session["ExportFileName"] = "TeacherLessonPlans.csv";
        Session["ExportFileDelimiter"] = ",";
        ExportFile_To_Text();
    }

    /// <summary>
    /// Load the gradebook session's default term code.
    /// </summary>
    protected Int32 LoadDefaultTermCode(String todays_date)
    {
        // The session default is passed to LoadPreferenceTeacher as its default-value argument.
        Int32 defaultTermCode = Convert.ToInt32(GetSessionObj("DefaultTermCode"));
        int currentTeacherNum = GetCurrentTeacherNum();
        // The schema year is 2000 plus the licence fall year plus one, so a fall year of 23 gives
        // 2024. SaveDefaultTermPreference derives it the same way, so reads and writes use the
        // same key.
        int selectedSchemaYr = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        // The building number is left-padded with zeros to three characters, so 7 becomes 007.
        String settingsBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        Int32 selectedDefaultTermCode = Convert.ToInt32(PrireTia.Common.LoadPreferenceTeacher("SelectedDefaultTerm", defaultTermCode.ToString(), currentTeacherNum, settingsBuildingNumber, selectedSchemaYr));

        String dbSelectedSchemaYr = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        DataTable termsTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode, StartDate, EndDate FROM " + dbSelectedSchemaYr + ";");

        // Parsed from the month/day/year string that Page_Load passes in.
        DateTime todaysDate = Convert.ToDateTime(todays_date);

        // if there's a preference for default chosen, check it to see if we want to use that first
        bool useTodaysDate = true;
        // A preference of 0 skips straight to the date search below.
        if (selectedDefaultTermCode != 0)
        {
            DataRow[] result = termsTable.Select("TermCode = " + Convert.ToInt32(selectedDefaultTermCode));
            if (result.Length > 0)
            {
                String resultStartDate = result[0]["StartDate"].ToString();
                // A missing start date is set a year ahead and a missing end date a year back, so
                // a term without dates never contains today.
                DateTime startDate = DateTime.Now.AddYears(1);
                if (!String.IsNullOrEmpty(resultStartDate))
                {
                    startDate = Convert.ToDateTime(resultStartDate);
                }

                String resultEndDate = result[0]["EndDate"].ToString();
                DateTime endDate = DateTime.Now.AddYears(-1);
                if (!String.IsNullOrEmpty(resultEndDate))
                {
                    endDate = Convert.ToDateTime(resultEndDate);
                }

                // Both ends are inclusive, so today matches on the first and last day of the term.
                if ((DateTime.Compare(todaysDate, startDate) >= 0) && (DateTime.Compare(todaysDate, endDate) <= 0))
                {
                    useTodaysDate = false;
                }
            }
        }

        // otherwise pick the term that contains today's date
        Int32 termCode;
        // Scans the terms in query order and skips term code 1.
        if (useTodaysDate)
        {
            foreach (DataRow dr in termsTable.Rows)
            {
                String resultStartDate = dr["StartDate"].ToString();
                DateTime startDate = DateTime.Now.AddYears(1);
                if (!String.IsNullOrEmpty(resultStartDate))
                {
                    startDate = Convert.ToDateTime(resultStartDate);
                }

                String resultEndDate = dr["EndDate"].ToString();
                DateTime endDate = DateTime.Now.AddYears(-1);
                if (!String.IsNullOrEmpty(resultEndDate))
                {
                    endDate = Convert.ToDateTime(resultEndDate);
                }

                termCode = Convert.ToInt32(dr["TermCode"]);

                // don't pick the first choice of full term
                if ((DateTime.Compare(todaysDate, startDate) >= 0) && (DateTime.Compare(todaysDate, endDate) <= 0) && (termCode != 1))
                {
                    selectedDefaultTermCode = termCode;
                    // A match on term 2 or 3 is kept, but the scan goes on so a later matching
                    // term can replace it; any other match stops the scan. If terms 2 and 5 both
                    // contain today, in that order, 5 is returned.
                    if ((selectedDefaultTermCode != 2) && (selectedDefaultTermCode != 3))
                        break;
                }
            }
        }

        // If nothing matched, the preference or session default is returned unchanged, even when
        // today isn't inside that term.
        return selectedDefaultTermCode;
    }

    /// <summary>
    /// Reload data when course term drop down menu is changed.
    /// </summary>
    protected void ddl_CourseTerm_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The new choice is saved before reloading, so later visits preselect it when it contains
        // today.
        SaveDefaultTermPreference();

        LoadTeacherCourseSections();
        // The first section is selected so that plans load for a single section.
        lbox_courses.SelectedIndex = 0;
        LoadLessonPlans();
		// check session for office subbing, lock some stuff if so
		if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
			DisableControls();
    }

    /// <summary>
    /// Save preference as default terms for term code chosen.
    /// </summary>
    protected void SaveDefaultTermPreference()
    {
        int currentTeacherNum = GetCurrentTeacherNum();
        int selectedSchemaYr = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        String settingsBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        String termCodeChosen = ddl_CourseTerm.SelectedValue;

        // Stored under the same name, building number and schema year that LoadDefaultTermCode
        // reads back.
        PrireTia.Common.SavePreferenceTeacher("SelectedDefaultTerm", termCodeChosen, currentTeacherNum, settingsBuildingNumber, selectedSchemaYr);
    }

    /// <summary>
    /// Fills out the course term drop down menu with current available terms.
    /// </summary>
    protected void LoadCurrentTerms()
    {
        String dbCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        String dbCourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        String dbTermsTable = "Static_Terms";
        String sgtable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        String table = SqlTableDefinitions.GetAYearTablename("Students");
        int teacherNum = GetCurrentTeacherNum();

        // Lists the distinct terms in which the teacher is primary, or an additional teacher with
        // access 1 or 2, on a named course with at least one scheduled student in the current
        // building. Terms that are null or 0 are excluded, and the conditions on cs in WHERE make
        // the LEFT JOIN to course sections act like an inner join.
        DataTable termsTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT tc.TermCodeDesc , tc.TermCode FROM " + dbCoursesTable + " c LEFT JOIN " + dbCourseSectionsTable + " cs ON c.CourseNum = cs.CourseNum JOIN " + sgtable + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + table + " s ON s.StuRefNum = sg.StuRefNum LEFT JOIN " + dbTermsTable + " tc ON tc.TermCode = cs.TermCode WHERE (cs.Teacher = " + teacherNum.ToString() + " OR (cs.AdditionalTeacher1 = " + teacherNum.ToString() + " AND cs.Teacher2GradebookAccess IN (1,2))) AND c.CourseName <> '' AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) + " ORDER BY cs.TermCode, c.CourseNum;");
        ddl_CourseTerm.DataSource = termsTable;
        // Values are term codes, which Page_Load and LoadTeacherCourseSections read as integers.
        ddl_CourseTerm.DataValueField = "TermCode";
        ddl_CourseTerm.DataTextField = "TermCodeDesc";
        ddl_CourseTerm.DataBind();
    }
}
