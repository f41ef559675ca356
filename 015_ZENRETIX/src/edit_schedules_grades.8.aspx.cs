/*
 * Handles editing, cancelling and saving in a grid of a student's section details and overrides,
 * and bulk deletes of checked schedule rows. Editing a row loads the section's program choices
 * (only for fall years before 2026) and attaches client-side number and date checks. It also fills
 * the default term-date link buttons through SetTermDatesForWithdrawLinkButtons, whose hidden
 * fields then decide whether the date boxes are enabled. The default-date link buttons copy their
 * date into an edit box and set hidden save flags to "0"; RowUpdating writes only when both flags
 * are "0". Saving updates the ScheduleGrades row and then replaces the student's program rows for
 * that section. Deleting removes each checked row from the main or midterm grid and raises one SIF
 * or RalvoBex event per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using Telerik.Web.UI;
using AjaxControlToolkit;

public partial class edit_schedules_grades : Page
{
    #region EventHandler
    /// <summary>
    /// Puts the clicked row into edit mode and prepares its editors. EditIndex must be set first
    /// because the row and the term code are both read at that index. The term code comes from a
    /// fresh LoadStudentSectionDetailsAndOverrides result, so that table's row order must match the
    /// grid's.
    /// </summary>
    protected void gv_student_section_details_and_overrides_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_student_section_details_and_overrides.EditIndex = e.NewEditIndex;

        string term_code = LoadStudentSectionDetailsAndOverrides().Rows[gv_student_section_details_and_overrides.EditIndex]["TermCode"].ToString();

        GridViewRow row = gv_student_section_details_and_overrides.Rows[gv_student_section_details_and_overrides.EditIndex];
        string course_number = ((Label)row.FindControl("lbl_course_num")).Text;
        string section_number = ((Label)row.FindControl("lbl_section_id")).Text;

        short yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the two-digit academic cycle from the fall year, each part taken mod 100. For
        // example, 2024 gives "2425" and 2099 gives "9900".
        string academicCycle = string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);
        short building = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        MySqlConnection dbCon = new MySqlConnection(DataAccess.ConnectionString());

        string filterQueryString = "";
        string programsFilter = null; string programsSectionCode = null;
        // Returns the program lookup rows that feed the combo box. Through out parameters it also
        // returns a filter list used below to limit the student's saved program rows.
        DataTable lkup_programs = ZENRETIXSchoolWI.ralvobex_wi.LoadProgramsForOneCourseSection(course_number, section_number, academicCycle, building, dbCon, out programsFilter, out programsSectionCode);


        // A non-empty filter restricts the saved-program query to ProgramCode values in that list.
        if (programsFilter.Length > 0)
        {
            filterQueryString = $" AND ProgramCode IN ({programsFilter})";
        }
        // Program selection is loaded only for fall years before 2026. OnRowDataBound uses the
        // same 2026 cutoff for its column visibility.
        if (yearAsOfFall < 2026)
        {
            string targetTable = "studentSectionPrograms";
            long studentID = Convert.ToInt64(((Label)row.FindControl("lbl_stu_ref_num")).Text);
            string building_filter = "";
            // building_filter stays empty here, so saved rows match on year, student, course and
            // section only.
            DataTable programs = DataAccess.RunSqlQuerywithDataTable($"SELECT * FROM {targetTable} ssp  WHERE ssp.YearAsOfFall = {yearAsOfFall} AND ssp.StuRefNum = {studentID} AND ssp.CourseNum = '{MySqlHelper.EscapeString(course_number)}' AND ssp.SectionID = '{MySqlHelper.EscapeString(section_number)}'{building_filter}{filterQueryString};");

            RadComboBox rcb_programs = (RadComboBox)row.FindControl("rcb_programs");
            rcb_programs.Dispose();
            rcb_programs.DataTextField = "text";
            rcb_programs.DataValueField = "value";
            rcb_programs.DataSource = lkup_programs;
            rcb_programs.DataBind();

            // An item is ticked when the student already has a saved row with that ProgramCode.
            // Every other item is unticked.
            foreach (RadComboBoxItem item in rcb_programs.Items)
            {
                string val = item.Value;
                DataRow[] match = programs.Select($"ProgramCode='{val}'");
                item.Checked = match.Length > 0;
            }
        }

        // Both credit override boxes run IsDoubleNotRequiredTextBox on blur. The script addresses
        // each box by its rendered ClientID, which carries the grid's prefix.
        TextBox txt_credits_attempted_override = (TextBox)row.FindControl("txt_credits_attempted_override");
        var clientid_attempted = txt_credits_attempted_override.ClientID.ToString();
        txt_credits_attempted_override.Attributes.Add("onblur", $"return IsDoubleNotRequiredTextBox('{clientid_attempted}');");

        TextBox txt_credits_earned_override = (TextBox)row.FindControl("txt_credits_earned_override");
        var clientid_earned = txt_credits_earned_override.ClientID.ToString();
        txt_credits_earned_override.Attributes.Add("onblur", $"return IsDoubleNotRequiredTextBox('{clientid_earned}');");

        TextBox txt_course_start_date = (TextBox)row.FindControl("txt_course_start_date");
        var clientid_start = txt_course_start_date.ClientID.ToString();
        TextBox txt_course_end_date = (TextBox)row.FindControl("txt_course_end_date");
        var clientid_end = txt_course_end_date.ClientID.ToString();
        // Both date boxes call MakeSureDate with both IDs, so the pair is checked together
        // whichever box loses focus.
        txt_course_end_date.Attributes.Add("onblur", $"return MakeSureDate('{clientid_start}', '{clientid_end}');");
        txt_course_start_date.Attributes.Add("onblur", $"return MakeSureDate('{clientid_start}', '{clientid_end}');");

        LinkButton lb_start_date = (LinkButton)row.FindControl("lb_term_start_date");
        LinkButton lb_end_date = (LinkButton)row.FindControl("lb_term_end_date");
        // This call must run before the check below. It fills hdn_term_start_date and
        // hdn_term_end_date, or blanks both when the term code has no dates row.
        SetTermDatesForWithdrawLinkButtons(lb_start_date, lb_end_date, term_code);

        // Both hidden fields empty means no term dates were found, so both course date boxes are
        // locked.
        if (hdn_term_start_date.Value == "" && hdn_term_end_date.Value == "")
        {
            txt_course_end_date.Enabled = false;
            txt_course_start_date.Enabled = false;
        }

        txt_credits_earned_override.Focus();
    }

    /// <summary>
    /// Runs for each bound row and sets column 6 visible only for WI buildings whose fall year is
    /// before 2026. Each run gives the same result, so repeating it per row is harmless.
    /// </summary>
    protected void gv_student_section_details_and_overrides_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        short yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        GridView gv = (GridView)sender;
        string gvId = gv.ID;
        var stateProgram_column = gv.Columns[6];

        bool show_state_specific_column = state == "WI" && yearAsOfFall < 2026;

        stateProgram_column.Visible = show_state_specific_column;

        var rowType = e.Row.RowType;
    }

    /// <summary>
    /// Leaves edit mode by resetting EditIndex to -1, then rebinds the grid from
    /// LoadStudentSectionDetailsAndOverrides.
    /// </summary>
    protected void gv_student_section_details_and_overrides_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_student_section_details_and_overrides.Rows[gv_student_section_details_and_overrides.EditIndex];
        gv_student_section_details_and_overrides.EditIndex = -1;
        LoadStudentSectionDetailsAndOverrides();
    }

    /// <summary>
    /// Saves the edited row only when both hidden save flags are "0"; otherwise it shows an
    /// invalid-date alert and stays in edit mode. Inputs become SQL literals first: numbers go
    /// through ToSqlNumberOrNull, text and dates are quoted and escaped, and empty boxes become
    /// NULL.
    /// </summary>
    protected void gv_student_section_details_and_overrides_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (hdn_can_save_start.Value == "0" && hdn_can_save_end.Value == "0")
        {
            string targetTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string targetTable2 = "studentSectionPrograms";
            string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            short yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            GridViewRow row = gv_student_section_details_and_overrides.Rows[e.RowIndex];
            int rowIndex = row.RowIndex;
            int autosequenceID = Convert.ToInt32(((Label)row.FindControl("lbl_auto_sequence_id")).Text);
            long studentID = Convert.ToInt64(((Label)row.FindControl("lbl_stu_ref_num")).Text);
            string course_number = ((Label)row.FindControl("lbl_course_num")).Text;
            string section_number = ((Label)row.FindControl("lbl_section_id")).Text;
            string attempted_credit = ((TextBox)row.FindControl("txt_credits_attempted_override")).Text.Trim();
            // For example, "2.5" stays 2.5, while "" or "abc" becomes NULL and clears the
            // override.
            attempted_credit = ToSqlNumberOrNull(attempted_credit);

            string earned_credit = ((TextBox)row.FindControl("txt_credits_earned_override")).Text.Trim();
            earned_credit = ToSqlNumberOrNull(earned_credit);

            string pagugmid = ((TextBox)row.FindControl("txt_college_grade_earned")).Text.Trim();
            if (pagugmid != "")
            {
                pagugmid = "'" + MySqlHelper.EscapeString(pagugmid) + "'";
            }
            else
            {
                pagugmid = "NULL";
            }

            string credits = ((TextBox)row.FindControl("txt_college_credit_earned")).Text.Trim();
            credits = ToSqlNumberOrNull(credits);

            string start_date = ((TextBox)row.FindControl("txt_course_start_date")).Text.Trim();
            if (start_date != "")
            {
                // Dates are reformatted for MySQL before quoting, and an empty box sets FromDate
                // to NULL.
                start_date = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(start_date)) + "'";
            }
            else
            {
                start_date = "NULL";
            }

            string end_date = ((TextBox)row.FindControl("txt_course_end_date")).Text.Trim();
            if (end_date != "")
            {
                end_date = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(end_date)) + "'";
            }
            else
            {
                end_date = "NULL";
            }

            // The second span's dates follow the same empty-to-NULL rule as the first span's.
            string start_date2 = ((TextBox)row.FindControl("txt_course_start_date_span2")).Text.Trim();
            if (start_date2 != "")
            {
                start_date2 = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(start_date2)) + "'";
            }
            else
            {
                start_date2 = "NULL";
            }

            string end_date2 = ((TextBox)row.FindControl("txt_course_end_date_span2")).Text.Trim();
            if (end_date2 != "")
            {
                end_date2 = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(end_date2)) + "'";
            }
            else
            {
                end_date2 = "NULL";
            }

            // Only the first span counts here. Filling both of its dates is treated as a
            // withdrawal and the user is told so, but the update still runs.
            if (start_date != "NULL" && end_date != "NULL")
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "script", "alert('By entering both a start and end date, you have withdrawn the student from this course.')", true);
            }

            // The row is found by AutoSequenceId alone, and UpdateUsername and UpdateDate record
            // who changed it and when.
            DataAccess.RunNonQueryTransaction($"UPDATE {targetTable} SET CreditsAttemptedOverride = {attempted_credit}, CreditsEarnedOverride = {earned_credit}, CollegeCreditEarned = {credits}, CollegeGradeEarned = {pagugmid}, FromDate = {start_date}, ToDate = {end_date}, FromDate2 = {start_date2}, ToDate2 = {end_date2}, UpdateUsername = '{Common_thread_safe.StringCleaner(username)}', UpdateDate = NOW() WHERE AutoSequenceId = {autosequenceID};");

            short building = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            string building_filter = "";
            // From 2026 on, program rows are also keyed by building, so the delete is limited to
            // the current building. For earlier years it matches every building.
            if (yearAsOfFall >= 2026)
            {
                building_filter = " AND DbBuildingNumber = " + building;
            }
            // Program links are replaced rather than compared. Every row for this year, student,
            // course and section is removed, then each ticked item is inserted again.
            DataAccess.RunNonQueryTransaction($"DELETE FROM {targetTable2} WHERE YearAsOfFall = {yearAsOfFall} AND StuRefNum = {studentID} AND CourseNum = '{MySqlHelper.EscapeString(course_number)}' AND SectionID = '{MySqlHelper.EscapeString(section_number)}'{building_filter};");

            RadComboBox rcb_programs = (RadComboBox)row.FindControl("rcb_programs");
            foreach (RadComboBoxItem items in rcb_programs.Items)
            {
                string program = items.Value.Trim();
                // The "NA" and empty values are skipped so they never become stored program codes.
                // Each insert carries the current building number whatever the year.
                if (program != "NA" && program != "" && items.Checked)
                {
                    DataAccess.RunNonQueryTransaction($"INSERT INTO {targetTable2} (YearAsOfFall, StuRefNum, DbBuildingNumber, CourseNum, SectionID, ProgramCode) VALUES  ({yearAsOfFall}, {studentID}, {building}, '{MySqlHelper.EscapeString(course_number)}', '{MySqlHelper.EscapeString(section_number)}', '{MySqlHelper.EscapeString(program)}');");
                }
            }

            // Leaves edit mode and rebinds so the grid shows the saved values.
            gv_student_section_details_and_overrides.EditIndex = -1;
            LoadStudentSectionDetailsAndOverrides();
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "script", "alert('Enter a valid date.')", true);
        }
    }
    #endregion

    #region CustomMethods
    /// <summary>
    /// Turns user text into a SQL numeric literal or the word NULL. Parsing and printing both use
    /// the invariant culture, so "1.5" reads the same on any server locale and is written with a
    /// dot. Blanks, non-numbers and "1,5" give NULL.
    /// </summary>
    private static string ToSqlNumberOrNull(string value)
    {
        double number;
        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "NULL";
    }

    /// <summary>
    /// Reports a section as withdrawn when the first matching schedule row has both FromDate and
    /// ToDate set. The student is matched by StudentID through the students table, and null
    /// arguments are searched as empty strings. No row, or either date empty, gives false.
    /// </summary>
    protected bool CheckIfCourseWithdrawn(string courseID, string sectionID, string studentID)
    {
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        bool withdrawn = false;
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable($"SELECT sg.ToDate, sg.FromDate FROM {scheduleGradesTable} sg JOIN {studentsTable} s ON s.StuRefNum = sg.StuRefNum WHERE s.StudentID = '{MySqlHelper.EscapeString(studentID ?? "")}' AND sg.Courses = '{MySqlHelper.EscapeString(courseID ?? "")}' AND Sections = '{MySqlHelper.EscapeString(sectionID ?? "")}'; ");

        if (dt2.Rows.Count != 0)
        {
            string start_date = dt2.Rows[0]["FromDate"].ToString();
            string end_date = dt2.Rows[0]["ToDate"].ToString();

            if (!string.IsNullOrEmpty(start_date) && !string.IsNullOrEmpty(end_date))
            {
                withdrawn = true;
            }
        }
        return withdrawn;
    }
    /// <summary>
    /// Loads every term's dates, picks the row for term_code in memory, and fills the two link
    /// buttons and hidden fields. Each link's text is "&lt;b&gt;Default to " followed by the date
    /// and "&lt;/b&gt;"; the click handlers below cut the date back out of that text.
    /// </summary>
    protected void SetTermDatesForWithdrawLinkButtons(LinkButton lb_start, LinkButton lb_end, string term_code)
    {
        string targetTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string targetTable2 = "Static_Terms";

        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable($"SELECT td.TermCode AS TermCode , DATE_FORMAT(td.StartDate, '%m/%d/%Y') AS TermStartDate , DATE_FORMAT(td.EndDate, '%m/%d/%Y') AS TermEndDate " +
            $"FROM {targetTable} td JOIN {targetTable2} s ON td.TermCode = s.TermCode " +
            "ORDER BY td.TermCode DESC;");
        // A term code missing from the join returns no row, which leads to the else branch.
        DataRow[] found_row = dt2.Select($"TermCode = '{term_code}'");

        string today = DateTime.Today.ToString("MM/dd/yyy");

        if (found_row.Length != 0)
        {
            string end_date = found_row[0]["TermEndDate"].ToString();
            string start_date = found_row[0]["TermStartDate"].ToString();

            hdn_term_start_date.Value = start_date;
            hdn_term_end_date.Value = end_date;

            if (!string.IsNullOrEmpty(end_date))
            {
                // The end default is the day before the stored term end; for example, a term
                // ending 06/10/2024 offers 06/09/2024.
                DateTime end_date2 = (Convert.ToDateTime(end_date)).AddDays(-1);
                hdn_term_end_date.Value = end_date2.ToString("MM/dd/yyy");
                lb_end.Text = "<b>Default to " + end_date2.ToString("MM/dd/yyy") + "</b>";
            }
            else
            {
                // A term row without an end date falls back to today for both the hidden field and
                // the button.
                hdn_term_end_date.Value = today;
                lb_end.Text = "<b>Default to " + today + "</b>";
            }

            if (!string.IsNullOrEmpty(start_date))
            {
                lb_start.Text = "<b>Default to " + start_date + "</b>";
            }
            else
            {
                hdn_term_start_date.Value = today;
                lb_start.Text = "<b>Default to " + today + "</b>";
            }
        }
        else
        {
            // With no matching term, both hidden fields are blanked and both buttons hidden.
            // RowEditing reads the blank fields as its cue to disable the date boxes.
            hdn_term_end_date.Value = "";
            hdn_term_start_date.Value = "";
            lb_start.Visible = false;
            lb_end.Visible = false;
        }
    }

    /// <summary>
    /// Copies the button's date into the first span's start box. After "&lt;/b&gt;" is removed, the
    /// 14 characters of "&lt;b&gt;Default to " are skipped, leaving just the date. Setting
    /// hdn_can_save_start to "0" is one of the two flags RowUpdating needs.
    /// </summary>
    protected void lb_default_term_date_start_Click(object sender, EventArgs e)
    {
        GridViewRow row = gv_student_section_details_and_overrides.Rows[gv_student_section_details_and_overrides.EditIndex];
        LinkButton lb = (LinkButton)sender;
        TextBox txt = (TextBox)row.FindControl("txt_course_start_date");
        string text = lb.Text;
        text = text.Replace("</b>", "");
        string date = text.Substring(14, text.Length - 14);
        txt.Text = date;

        hdn_can_save_start.Value = "0";
    }

    /// <summary>
    /// Uses the same slicing as the start handler but fills the second span's start box, and it
    /// sets hdn_can_save_end to "0".
    /// </summary>
    protected void lb_default_term_date_start_span2_Click(object sender, EventArgs e)
    {
        GridViewRow row = gv_student_section_details_and_overrides.Rows[gv_student_section_details_and_overrides.EditIndex];
        LinkButton lb = (LinkButton)sender;
        TextBox txt = (TextBox)row.FindControl("txt_course_start_date_span2");
        string text = lb.Text;
        text = text.Replace("</b>", "");
        string date = text.Substring(14, text.Length - 14);
        txt.Text = date;

        hdn_can_save_end.Value = "0";
    }

    /// <summary>
    /// Fills the second span's end box using the same slicing, and sets hdn_can_save_start to "0".
    /// </summary>
    protected void lb_default_term_date_end_span2_Click(object sender, EventArgs e)
    {
        GridViewRow row = gv_student_section_details_and_overrides.Rows[gv_student_section_details_and_overrides.EditIndex];
        LinkButton lb = (LinkButton)sender;
        TextBox txt = (TextBox)row.FindControl("txt_course_end_date_span2");
        string text = lb.Text;
        text = text.Replace("</b>", "");
        string date = text.Substring(14, text.Length - 14);
        txt.Text = date;
        hdn_can_save_start.Value = "0";
    }

    /// <summary>
    /// Fills the first span's end box using the same slicing, and sets hdn_can_save_end to "0".
    /// </summary>
    protected void lb_default_term_date_end_Click(object sender, EventArgs e)
    {
        GridViewRow row = gv_student_section_details_and_overrides.Rows[gv_student_section_details_and_overrides.EditIndex];
        LinkButton lb = (LinkButton)sender;
        TextBox txt = (TextBox)row.FindControl("txt_course_end_date");
        string text = lb.Text;
        text = text.Replace("</b>", "");
        string date = text.Substring(14, text.Length - 14);
        txt.Text = date;

        hdn_can_save_end.Value = "0";
    }

    /// <summary>
    /// Tells whether adding one more student would exceed the section's capacity. Course 0 returns
    /// false without a query. Only member students of the current building are counted, and a
    /// section with no enrolled rows returns no group and counts as not full. With capacity 30, 30
    /// enrolled gives 31 &gt; 30 (full), while 29 gives 30 &gt; 30 (not full).
    /// </summary>
    protected bool IsCourseSectionFull(int course_number, int course_section_id)
    {
        bool isFull = false;
        if (course_number != 0)
        {
            string scheduleGradeTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string courseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

            DataTable courseSeats = DataAccess.RunSqlQuerywithDataTable($"SELECT sg.Courses , sg.Sections , cs.Capacity , COUNT(sg.StuRefNum) AS StudentCount FROM" +
                $" {scheduleGradeTable} sg JOIN {courseSectionTable} cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID JOIN {studentsTable} s ON" +
                $" s.StuRefNum = sg.StuRefNum WHERE s.DbBuildingNumber = {Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number)} AND s.IsMember > 0 AND " +
                $"{course_number} = cs.CourseNum AND {course_section_id} = cs.SectionID GROUP BY sg.Courses, sg.Sections, cs.capacity;");

            if (courseSeats.Rows.Count > 0)
            {
                if (Convert.ToUInt16(courseSeats.Rows[0]["StudentCount"]) + 1 > Convert.ToUInt16(courseSeats.Rows[0]["Capacity"]))
                {
                    isFull = true;
                }
            }
        }
        return isFull;
    }

    public partial class CourseSections
    {
        public int Id { get; set; }
        public string SeactionText { get; set; }
        /// <summary>
        /// Builds the section list for a course id, and an id of zero or below returns an empty
        /// list without loading anything. Each SectionID is parsed with Convert.ToInt16, so it must
        /// be a whole number in the short range.
        /// </summary>
        public List<CourseSections> FetchCourseSections(int id)
        {
            List<CourseSections> sections = new List<CourseSections>();
            if (id > 0)
            {
                sections = LoadCourseSections(id).Rows.Cast<DataRow>().Select(row => new CourseSections()
                {
                    Id = Convert.ToInt16(row["SectionID"].ToString()),
                    SeactionText = row["SectionText"].ToString(),
                }).ToList();
            }
            return sections;
        }
    }
    #endregion

    #region ControlEvent
    /// <summary>
    /// Deletes every checked row from the active grid: the midterm grid when cb_midterms is
    /// checked, otherwise the main grid. Each row is removed by AutoSequenceID together with
    /// StuRefNum, course and section, then logged with the student and user names. One sync event
    /// follows per row, and grades are reloaded once at the end.
    /// </summary>
    protected void btn_delete_course_Click(object sender, EventArgs e)
    {
        string targetTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string studentName = lbl_student_name_data.Text;

        if (!cb_midterms.Checked)
        {
            for (int i = 0; i < gv_main.Rows.Count; i++)
            {
                if (((CheckBox)gv_main.Rows[i].FindControl("cb_delete")).Checked)
                {
                    int autosequence_id = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_autosequence_id")).Text);
                    long stuRefNum = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);
                    int course_number = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_course_number")).Text);
                    int course_section_id = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_course_section_id")).Text);

                    DataAccess.RunNonQueryTransaction($"DELETE FROM {targetTable} WHERE AutoSequenceID = {autosequence_id} AND StuRefNum = {stuRefNum} AND Courses = {course_number} AND Sections = {course_section_id};");
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Schedule grades record has been deleted for student: " + studentName + "(StuRefNum=" + stuRefNum + "), Course#: " + course_number + ", SectionID: " + course_section_id + " by user: " + username + ".");

                    // SIF takes precedence. RalvoBex real-time events are sent only for clients
                    // without SIF enabled.
                    if (Lic_Specs.IsSIFEnabledClient())
                    {
                        PrireTia.Common.Insert_SIF_Student_Schedule_Event(stuRefNum.ToString(), "UPDATE", "StudentSectionEnrollment", "A", "Update Student Schedule Record");
                    }
                    else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
                    {
                        MySqlConnection dbCon = new MySqlConnection(DataAccess.ConnectionString());

                        short yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                        // The academic cycle is built as in RowEditing (2024 gives "2425") and is
                        // used to look up the student's state ID for the event.
                        string academicCycle = string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);

                        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

                        string ralvoBexStudentId = DalmeVia.Utilities.GetStateIdFromRefNum(dbCon, stuRefNum.ToString(), academicCycle, state);

                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(dbCon, "DELETE", "StudentSectionAssociationAll", true, ralvoBexStudentId, stuRefNum.ToString(), username, academicCycle, "Edit Student Schedules and Grades (Delete Section) : ");
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < gv_main_midterm.Rows.Count; i++)
            {
                if (((CheckBox)gv_main_midterm.Rows[i].FindControl("cb_delete")).Checked)
                {
                    int autosequence_id = Convert.ToInt32(((Label)gv_main_midterm.Rows[i].FindControl("lbl_autosequence_id")).Text);
                    long stuRefNum = Convert.ToInt64(((Label)gv_main_midterm.Rows[i].FindControl("lbl_sturefnum")).Text);
                    int course_number = Convert.ToInt32(((Label)gv_main_midterm.Rows[i].FindControl("lbl_course_number")).Text);
                    int course_section_id = Convert.ToInt32(((Label)gv_main_midterm.Rows[i].FindControl("lbl_course_section_id")).Text);

                    // The midterm grid uses the same four-key delete and log entry as the main
                    // grid.
                    DataAccess.RunNonQueryTransaction($"DELETE FROM {targetTable} WHERE AutoSequenceID = {autosequence_id} AND StuRefNum = {stuRefNum} AND Courses = {course_number} AND Sections = {course_section_id};");
                    SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Schedule grades record has been deleted for student: " + studentName + "(StuRefNum=" + stuRefNum + "), Course#: " + course_number + ", SectionID: " + course_section_id + " by user: " + username + ".");

                    // Same precedence as the main grid: the SIF event comes first, and RalvoBex
                    // real-time runs only when SIF is off.
                    if (Lic_Specs.IsSIFEnabledClient())
                    {
                        PrireTia.Common.Insert_SIF_Student_Schedule_Event(stuRefNum.ToString(), "UPDATE", "StudentSectionEnrollment", "A", "Update Student Schedule Record");
                    }
                    else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
                    {
                        MySqlConnection dbCon = new MySqlConnection(DataAccess.ConnectionString());
                        short yearAsOfFall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                        string academicCycle = string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);

                        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

                        string ralvoBexStudentId = DalmeVia.Utilities.GetStateIdFromRefNum(dbCon, stuRefNum.ToString(), academicCycle, state);

                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(dbCon, "DELETE", "StudentSectionAssociationAll", true, ralvoBexStudentId, stuRefNum.ToString(), username, academicCycle, "Edit Student Schedules and Grades (Delete Section) : ");
                    }
                }
            }
        }
        // Reloads after all deletes so removed sections disappear, then refreshes the data and GPA
        // panels explicitly so both re-render.
        LoadStudentGrades();

        update_panel_data.Update();
        update_panel_gpa_calc.Update();
    }
    #endregion
}
