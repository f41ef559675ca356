/*
 * Code-behind for a page where a student's schedule and grade rows are edited in a grid. The row
 * data-bound handler is shared by gv_main and gv_main_midterm. For each data row it either sets up
 * a blank entry row or a saved course row, attaches client scripts that copy dropdown choices into
 * hidden fields, binds the section and lock lists, and shows only the grade columns that the row's
 * grading scheme and term code call for. Rows are handled in index order, and the handler reads
 * and styles the row just before the current one, so separator borders depend on that order. State
 * carried across rows and requests sits in the hdn_empty_row_counter and hdn_sort_schedule_by
 * hidden fields and in the Session keys "GradingSchemes", "schoolSpecsYear" and "currUserObject".
 * The delete handler removes the stored record behind the clicked row, writes a log line, raises a
 * SIF or RalvoBex event depending on licensing, then reloads the grades and refreshes the update
 * panels.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using Microsoft.Win32;
using ZENRETIX;
using TelmeLio;


public partial class edit_schedules_grades : System.Web.UI.Page
{
    #region Protected Control Handlers and Helper Functions

    /// <summary>
    /// Runs once per grid row while either grid binds. Header and footer rows skip the body, but
    /// they still write the empty-row counter back at the end.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The grid id decides which grid's previous row gets the border and whether the exam
        // column is forced off at the end.
        string gv_id = ((GridView)sender).ID;
        bool thisIsAYearCourse = false;
        // The counter lives in a hidden field, so its count of blank entry rows carries from one
        // row event to the next. Both it and the sort mode must parse as integers or Convert
        // throws.
        int num_empty_rows = Convert.ToInt32(hdn_empty_row_counter.Value);
        // The sort mode picks which Figure function the border check below uses (0 to 3). Only
        // mode 0 also applies the warning style to the course controls.
        int sortMode = Convert.ToInt32(hdn_sort_schedule_by.Value);

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // A sequence id of 0 marks a row with no stored record, which is handled as a blank
            // entry row below. The label text must be numeric.
            int autoSequenceId = Convert.ToInt32(((Label)e.Row.FindControl("lbl_autosequence_id")).Text);

            HiddenField hdn_course_num = (HiddenField)e.Row.FindControl("hdn_ddl_courses_Value");
            DropDownList ddl_courseNum = (DropDownList)e.Row.FindControl("ddl_courses");
            Label lbl_courseNum = (Label)e.Row.FindControl("lbl_course_number");
            Label lbl_courseNumDisplay = (Label)e.Row.FindControl("lbl_course_number_display");            
            Label lbl_courseName = (Label)e.Row.FindControl("lbl_course_name");
            Label lbl_coursetermtype = (Label)e.Row.FindControl("lbl_course_term_type");
            Label lbl_section_term_code = (Label)e.Row.FindControl("lbl_course_section_term_code");
            Label lbl_section_period = (Label)e.Row.FindControl("lbl_course_section_period");
            Label lbl_section_id = (Label)e.Row.FindControl("lbl_course_section_id");

            PlaceHolder ph = (PlaceHolder)e.Row.FindControl("ph_RepeatingCourse");
            Label lbl_RepeatingStudent = (Label)e.Row.FindControl("lbl_Repeating_StudentName");
            Label lbl_RepeatingCourse = (Label)e.Row.FindControl("lbl_RepeatingCourseName");

            // The repeating-course notice is cleared first, so blank entry rows never show it.
            // Saved rows set it again further down.
            ph.Visible = false;
            lbl_RepeatingStudent.Text = "";
            lbl_RepeatingCourse.Text = "";

            DropDownList ddl_lock = (DropDownList)e.Row.FindControl("ddl_section_lock");
            HiddenField hdn_sectionLock = (HiddenField)e.Row.FindControl("hdn_ddl_section_lock_Value");
            // Each client script receives the ClientID of a hidden field, so the value chosen in
            // the browser is copied into a field that posts back separately from the dropdown
            // itself.
            ddl_lock.Attributes.Add("OnChange", "javascript:SetHidden_LockValue('" + hdn_sectionLock.ClientID + "', this)");
            Label lbl_lock = (Label)e.Row.FindControl("lbl_section_lock");

            DropDownList ddl_section = (DropDownList)e.Row.FindControl("ddl_section");
            string course_num = lbl_courseNum.Text;
            // An empty course number becomes "0" so the Int16 conversion below does not throw. The
            // section id label has no such guard and must hold a number in Int16 range.
            if (course_num == "") { course_num = "0"; }
            IsCourseSectionFull(Convert.ToInt16(course_num), Convert.ToInt16(lbl_section_id.Text));
            HiddenField hdn_section = (HiddenField)e.Row.FindControl("hdn_ddl_section_Value");
            // The section script also gets the row's course number, taken from the label at bind
            // time, and the client id of the course hidden field.
            ddl_section.Attributes.Add("OnChange", "javascript:SetHidden_SectionValue('" + hdn_section.ClientID + "', this, '" + lbl_courseNum.Text + "', '" + hdn_course_num.ClientID + "')");
            Label lbl_stuRefNum = (Label)e.Row.FindControl("lbl_sturefnum");
            Label lbl_gradingSchemeId = (Label)e.Row.FindControl("lbl_grading_scheme_id");
            
            // buildDropdown is called with the course dropdown's client id on both hover and
            // focus, so it runs before the user can open the list by mouse or keyboard.
            ddl_courseNum.Attributes.Add("onmouseover", "javascript:buildDropdown('" + ddl_courseNum.ClientID + "')");
            ddl_courseNum.Attributes.Add("onfocus", "javascript:buildDropdown('" + ddl_courseNum.ClientID + "')");
            // The course-change script receives the section and lock dropdowns and their hidden
            // fields, so one client call can reach all four of the row's related controls.
            ddl_courseNum.Attributes.Add("OnChange", "javascript:SetHidden_CourseNum('" + hdn_course_num.ClientID + "', this, '" + ddl_section.ClientID + "', '" + ddl_lock.ClientID + "', '" + hdn_section.ClientID + "', '" + hdn_sectionLock.ClientID + "')");           
            
            // There is one hidden field per grade column plus the comment. The matching dropdowns
            // below each get a SetHidden_GradeValue handler pointing at their own field.
            HiddenField hdn_yearGrade = (HiddenField)e.Row.FindControl("hdn_year_grade_Value");
            HiddenField hdn_examGrade = (HiddenField)e.Row.FindControl("hdn_exam_grade_Value");
            HiddenField hdn_sem1Grade = (HiddenField)e.Row.FindControl("hdn_sem1_grade_Value");
            HiddenField hdn_sem2Grade = (HiddenField)e.Row.FindControl("hdn_sem2_grade_Value");
            HiddenField hdn_qtr1Grade = (HiddenField)e.Row.FindControl("hdn_qtr1_grade_Value");
            HiddenField hdn_qtr2Grade = (HiddenField)e.Row.FindControl("hdn_qtr2_grade_Value");
            HiddenField hdn_qtr3Grade = (HiddenField)e.Row.FindControl("hdn_qtr3_grade_Value");
            HiddenField hdn_qtr4Grade = (HiddenField)e.Row.FindControl("hdn_qtr4_grade_Value");
            HiddenField hdn_tri1Grade = (HiddenField)e.Row.FindControl("hdn_tri1_grade_Value");
            HiddenField hdn_tri2Grade = (HiddenField)e.Row.FindControl("hdn_tri2_grade_Value");
            HiddenField hdn_tri3Grade = (HiddenField)e.Row.FindControl("hdn_tri3_grade_Value");
            HiddenField hdn_hex1Grade = (HiddenField)e.Row.FindControl("hdn_hex1_grade_Value");
            HiddenField hdn_hex2Grade = (HiddenField)e.Row.FindControl("hdn_hex2_grade_Value");
            HiddenField hdn_hex3Grade = (HiddenField)e.Row.FindControl("hdn_hex3_grade_Value");
            HiddenField hdn_hex4Grade = (HiddenField)e.Row.FindControl("hdn_hex4_grade_Value");
            HiddenField hdn_hex5Grade = (HiddenField)e.Row.FindControl("hdn_hex5_grade_Value");
            HiddenField hdn_hex6Grade = (HiddenField)e.Row.FindControl("hdn_hex6_grade_Value");
            HiddenField hdn_summerGrade = (HiddenField)e.Row.FindControl("hdn_summer_grade_Value");
            HiddenField hdn_comment = (HiddenField)e.Row.FindControl("hdn_comment_grade_Value");
            
            DropDownList ddl_yearGrade = (DropDownList)e.Row.FindControl("ddl_year_grade");
            ddl_yearGrade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_yearGrade.ClientID + "', this)");
            DropDownList ddl_examGrade = (DropDownList)e.Row.FindControl("ddl_exam_grade");
            ddl_examGrade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_examGrade.ClientID + "', this)");
            DropDownList ddl_sem1Grade = (DropDownList)e.Row.FindControl("ddl_sem1_grade");
            ddl_sem1Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_sem1Grade.ClientID + "', this)");
            DropDownList ddl_sem2Grade = (DropDownList)e.Row.FindControl("ddl_sem2_grade");
            ddl_sem2Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_sem2Grade.ClientID + "', this)");
            DropDownList ddl_qtr1Grade = (DropDownList)e.Row.FindControl("ddl_qtr1_grade");
            ddl_qtr1Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_qtr1Grade.ClientID + "', this)");
            DropDownList ddl_qtr2Grade = (DropDownList)e.Row.FindControl("ddl_qtr2_grade");
            ddl_qtr2Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_qtr2Grade.ClientID + "', this)");
            DropDownList ddl_qtr3Grade = (DropDownList)e.Row.FindControl("ddl_qtr3_grade");
            ddl_qtr3Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_qtr3Grade.ClientID + "', this)");
            DropDownList ddl_qtr4Grade = (DropDownList)e.Row.FindControl("ddl_qtr4_grade");
            ddl_qtr4Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_qtr4Grade.ClientID + "', this)");
            DropDownList ddl_tri1Grade = (DropDownList)e.Row.FindControl("ddl_tri1_grade");
            ddl_tri1Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_tri1Grade.ClientID + "', this)");
            DropDownList ddl_tri2Grade = (DropDownList)e.Row.FindControl("ddl_tri2_grade");
            ddl_tri2Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_tri2Grade.ClientID + "', this)");
            DropDownList ddl_tri3Grade = (DropDownList)e.Row.FindControl("ddl_tri3_grade");
            ddl_tri3Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_tri3Grade.ClientID + "', this)");
            DropDownList ddl_hex1Grade = (DropDownList)e.Row.FindControl("ddl_hex1_grade");
            ddl_hex1Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_hex1Grade.ClientID + "', this)");
            DropDownList ddl_hex2Grade = (DropDownList)e.Row.FindControl("ddl_hex2_grade");
            ddl_hex2Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_hex2Grade.ClientID + "', this)");
            DropDownList ddl_hex3Grade = (DropDownList)e.Row.FindControl("ddl_hex3_grade");
            ddl_hex3Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_hex3Grade.ClientID + "', this)");
            DropDownList ddl_hex4Grade = (DropDownList)e.Row.FindControl("ddl_hex4_grade");
            ddl_hex4Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_hex4Grade.ClientID + "', this)");
            DropDownList ddl_hex5Grade = (DropDownList)e.Row.FindControl("ddl_hex5_grade");
            ddl_hex5Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_hex5Grade.ClientID + "', this)");
            DropDownList ddl_hex6Grade = (DropDownList)e.Row.FindControl("ddl_hex6_grade");
            ddl_hex6Grade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_hex6Grade.ClientID + "', this)");
            DropDownList ddl_summerGrade = (DropDownList)e.Row.FindControl("ddl_summer_grade");
            ddl_summerGrade.Attributes.Add("OnChange", "javascript:SetHidden_GradeValue('" + hdn_summerGrade.ClientID + "', this)");
            // The comment dropdown uses SetHidden_CommentValue rather than the grade handler, but
            // it follows the same pattern of dropdown to hidden field.
            DropDownList ddl_quickComment = (DropDownList)e.Row.FindControl("ddl_comment");
            ddl_quickComment.Attributes.Add("OnChange", "javascript:SetHidden_CommentValue('" + hdn_comment.ClientID + "',this)");
            
            // Only the checkbox is toggled per row below. The link button is looked up but its
            // visibility is left as the markup sets it.
            LinkButton lb_delete = (LinkButton)e.Row.FindControl("lb_delete");
            CheckBox cb_delete = (CheckBox)e.Row.FindControl("cb_delete");

            // Every saved row and every blank row takes exactly one of these two branches. The
            // midterm exam override after them applies to both.
            if (autoSequenceId == 0)
            {
                // Only the first blank entry row, while the counter is still 0, marks the row
                // above it. This draws a single border between stored records and the blank rows.
                // RowIndex must be above 0 because row 0 has no previous row.
                if (num_empty_rows == 0 && e.Row.RowIndex > 0)
                {
                    if (gv_id == "gv_main_midterm")
                    {
                        gv_main_midterm.Rows[e.Row.RowIndex - 1].CssClass = "borderline";
                        foreach (TableCell c in gv_main_midterm.Rows[e.Row.RowIndex - 1].Cells) { c.CssClass = "borderline"; }
                    }
                    else
                    {
                        gv_main.Rows[e.Row.RowIndex - 1].CssClass = "borderline";
                        foreach (TableCell c in gv_main.Rows[e.Row.RowIndex - 1].Cells) { c.CssClass = "borderline"; }
                    }
                }

                
                // A blank entry row shows the course dropdown instead of the course labels and
                // cannot be ticked for deletion. Its course, section, period, term and term-type
                // labels are reset to "0".
                cb_delete.Visible = false;
                ddl_courseNum.Visible = true;
                lbl_courseNumDisplay.Visible = false;
                lbl_courseName.Visible = false;
                lbl_courseNum.Text = "0";
                lbl_section_id.Text = "0";
                lbl_section_period.Text = "0";
                lbl_section_term_code.Text = "0";
                lbl_coursetermtype.Text = "0";

                // The lock and section dropdowns stay visible here, but this branch does not
                // data-bind them.
                ddl_lock.Visible = true;
                ddl_section.Visible = true;
                // ASP.NET does not render invisible controls, so a blank entry row sends no grade
                // hidden values back. Every grade dropdown and the comment dropdown are hidden as
                // well.
                hdn_yearGrade.Visible = false;
                hdn_examGrade.Visible = false;
                hdn_sem1Grade.Visible = false;
                hdn_sem2Grade.Visible = false;
                hdn_qtr1Grade.Visible = false; 
                hdn_qtr2Grade.Visible = false; 
                hdn_qtr3Grade.Visible = false; 
                hdn_qtr4Grade.Visible = false; 
                hdn_tri1Grade.Visible = false; 
                hdn_tri2Grade.Visible = false; 
                hdn_tri3Grade.Visible = false; 
                hdn_hex1Grade.Visible = false; 
                hdn_hex2Grade.Visible = false; 
                hdn_hex3Grade.Visible = false; 
                hdn_hex4Grade.Visible = false; 
                hdn_hex5Grade.Visible = false; 
                hdn_hex6Grade.Visible = false;
                hdn_summerGrade.Visible = false;

                ddl_yearGrade.Visible = false; 
                ddl_examGrade.Visible = false; 
                ddl_sem1Grade.Visible = false; 
                ddl_sem2Grade.Visible = false; 
                ddl_qtr1Grade.Visible = false; 
                ddl_qtr2Grade.Visible = false; 
                ddl_qtr3Grade.Visible = false; 
                ddl_qtr4Grade.Visible = false; 
                ddl_tri1Grade.Visible = false; 
                ddl_tri2Grade.Visible = false; 
                ddl_tri3Grade.Visible = false;
                ddl_hex1Grade.Visible = false; 
                ddl_hex2Grade.Visible = false; 
                ddl_hex3Grade.Visible = false; 
                ddl_hex4Grade.Visible = false; 
                ddl_hex5Grade.Visible = false; 
                ddl_hex6Grade.Visible = false;
                ddl_summerGrade.Visible = false;
                ddl_quickComment.Visible = false;

                // Counting this row stops later blank entry rows from drawing another border.
                num_empty_rows++;
            }
            else
            {
                // A saved row shows the course as read-only labels and offers the delete checkbox.
                cb_delete.Visible = true;
                ddl_courseNum.Visible = false;
                lbl_courseNumDisplay.Visible = true;                
                lbl_courseName.Visible = true;

                // The course number label must be numeric here. It feeds the repeating check, the
                // withdrawn check and both dropdown loaders.
                int course_num_val = Convert.ToInt32(lbl_courseNum.Text);
                int builtSchoolYear;

                //appears that they are using this schoolspecs year variable for other stuff, anyway, that is the current year, so I'm gonna increment it by one to get the correct school year
                //and I'm going to wrap the main db call in a if statement just incase we do not actually have a session var
                if (!(Session["schoolSpecsYear"]==null))
                {
                    // The year passed on is the session value plus one, for example 14 becomes 15.
                    // When the session entry is missing it is "0".
                    builtSchoolYear = Convert.ToInt32(Session["schoolSpecsYear"]) + 1;
                }
                else
                {
                    builtSchoolYear = 0;
                }
                string repeating_studentName_course = "";
                // The check fills the ref string. When it returns true, the placeholder shows the
                // student name from the page label together with that string.
                if (ScheduleUtils.CheckForStudentRepeatingCourse(Convert.ToInt64(lbl_stuRefNum.Text), course_num_val, builtSchoolYear.ToString(), ref repeating_studentName_course))
                {
                    ph.Visible = true;
                    lbl_RepeatingStudent.Text = lbl_student_name_data.Text;
                    lbl_RepeatingCourse.Text = repeating_studentName_course;
                }
                else
                {
                    ph.Visible = false;
                    lbl_RepeatingStudent.Text = "";
                    lbl_RepeatingCourse.Text = "";
                }

                // The term code drives both the grade-column switch and the border logic below,
                // and must be numeric.
                int term = Convert.ToInt32(lbl_section_term_code.Text);

                // A withdrawn course is flagged by appending "**" to the displayed course name.
                if (CheckIfCourseWithdrawn(course_num_val.ToString(), lbl_section_id.Text, lbl_student_id_data.Text))
                {
                    lbl_courseName.Text += "**";
                }

                //highlights the course when its term does not line up with the previous row's semester
                int priorCourseTernCode = 999;

                if (sortMode == 0)
                {
                    //IF its not the first loop through, then grab the term code from the previous row
                    if (e.Row.RowIndex > 0)
                    {
                        // Reads the term code label of the row above, which must hold a number.
                        priorCourseTernCode = Convert.ToInt32(((Label)gv_main.Rows[e.Row.RowIndex - 1].FindControl("lbl_course_section_term_code")).Text);
                    }
                    // The current term code is compared with FigureSemFromTerm of the prior code.
                    // A mismatch switches the course controls to the warning style, and on row 0
                    // the comparison uses 999.
                    if (term == FigureSemFromTerm(priorCourseTernCode))
                    {
                        ddl_courseNum.CssClass = "courseWidth";
                        if (lbl_courseNumDisplay.Visible)
                        {
                            lbl_courseNumDisplay.CssClass = "courseWidth";
                        }
                    }
                    else
                    {
                        ddl_courseNum.CssClass = "courseWidthWarning";
                        if (lbl_courseNumDisplay.Visible)
                        {
                            lbl_courseNumDisplay.CssClass = "courseWidthWarning";
                        }
                    }
                }



                

                // The lock list is loaded for this course and section and then set to the stored
                // lock. After DataBind, setting a SelectedValue that is not among the loaded items
                // makes ASP.NET throw, so the stored value must be one the loader returns.
                ddl_lock.DataSource = LoadSectionLocks(course_num_val, lbl_section_id.Text);
                ddl_lock.DataTextField = "SectionLockText";
                ddl_lock.DataValueField = "SectionLockValue";
                ddl_lock.DataBind();
                ddl_lock.SelectedValue = lbl_lock.Text;
                // The hidden field is seeded with the same stored value, so a postback with no
                // client change still carries it.
                hdn_sectionLock.Value = lbl_lock.Text;

                // The same rule holds for sections: the list loaded for this course must contain
                // the stored section id.
                DataTable dt = LoadCourseSections(course_num_val);
                ddl_section.DataSource = dt;
                ddl_section.DataTextField = "SectionText";
                ddl_section.DataValueField = "SectionID";
                ddl_section.DataBind();
                ddl_section.SelectedValue = lbl_section_id.Text;
                hdn_section.Value = lbl_section_id.Text;
                
                // The scheme id selects the branch of the switch below. An id not listed there
                // falls to the default branch.
                int thisRowGradingSchemeId = Convert.ToInt32(lbl_gradingSchemeId.Text);

                DataTable gradingSchemeChecker;
                // Grading schemes are loaded only when Session has none, so later rows and later
                // requests reuse the stored table.
                if (Session["GradingSchemes"] == null)
                {
                    gradingSchemeChecker = LoadGradingSchemes();
                    Session["GradingSchemes"] = gradingSchemeChecker;
                }
                gradingSchemeChecker = (DataTable)Session["GradingSchemes"];
                // For most schemes, the year-course flag decides whether the exam column goes with
                // term code 2 or the year column goes with term code 3.
                thisIsAYearCourse = Convert.ToBoolean(IsThisAYearCourse(gradingSchemeChecker, thisRowGradingSchemeId));

                // All grade dropdowns start hidden, so each case below only has to turn the needed
                // ones on.
                ddl_yearGrade.Visible = false;
                ddl_examGrade.Visible = false;
                ddl_sem1Grade.Visible = false; 
                ddl_sem2Grade.Visible = false; 
                ddl_qtr1Grade.Visible = false; 
                ddl_qtr2Grade.Visible = false; 
                ddl_qtr3Grade.Visible = false; 
                ddl_qtr4Grade.Visible = false; 
                ddl_tri1Grade.Visible = false; 
                ddl_tri2Grade.Visible = false; 
                ddl_tri3Grade.Visible = false; 
                ddl_hex1Grade.Visible = false; 
                ddl_hex2Grade.Visible = false; 
                ddl_hex3Grade.Visible = false; 
                ddl_hex4Grade.Visible = false; 
                ddl_hex5Grade.Visible = false; 
                ddl_hex6Grade.Visible = false;
                ddl_summerGrade.Visible = false;

                // Show appropriate grade columns based on grading scheme
                // Note: various hidden fields are used to store the current values and are
                // required for display and saving to the db. See SaveData control routine
                if (Convert.ToInt32(hdn_section.Value) == 0)
                {
                    ddl_quickComment.Visible = false;
                    ddl_examGrade.Visible = false;
                }
                else
                {
                    // Each scheme picks columns by term code. A term code not listed in a scheme's
                    // inner switch shows only what that scheme sets after the inner switch, such
                    // as the comment. Example for scheme 1 on a year course: term 2 shows qtr1,
                    // qtr2 and sem1 without exam, and term 3 shows qtr3, qtr4, sem2, exam and
                    // year, with the comment in both.
                    switch (thisRowGradingSchemeId)
                    {
                        case 1:     // "S1-EXAM-E"
                        case 2:     // "S1-EXAM-I"
                            switch (term)
                            {
                                case 2:
                                    ddl_qtr1Grade.Visible = true;
                                    ddl_qtr2Grade.Visible = true;
                                    ddl_sem1Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_qtr3Grade.Visible = true;
                                    ddl_qtr4Grade.Visible = true;
                                    ddl_sem2Grade.Visible = true;
                                    ddl_examGrade.Visible = true;
                                    if (thisIsAYearCourse) { ddl_yearGrade.Visible = true; };
                                    break;
                            }
                            ddl_quickComment.Visible = true;
                            break;
                        // These cases match schemes 1 and 2 except that no semester column is
                        // shown.
                        case 3:     // "S2-EXAM-E"
                        case 4:     // "S2-EXAM-I"
                            switch (term)
                            {
                                case 2:
                                    ddl_qtr1Grade.Visible = true;
                                    ddl_qtr2Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_qtr3Grade.Visible = true;
                                    ddl_qtr4Grade.Visible = true;
                                    ddl_examGrade.Visible = true;
                                    if (thisIsAYearCourse) { ddl_yearGrade.Visible = true; };
                                    break;
                            }
                            ddl_quickComment.Visible = true;
                            break;
                        // Term code 2 shows the three tri columns, while term code 3 shows hex4 to
                        // hex6. The semester column follows the term.
                        case 5:     // "S1-Q1-S1"
                        case 6:     // "S1-Q1-S2" 
                            switch (term)
                            { 
                                case 2:
                                    ddl_tri1Grade.Visible = true;
                                    ddl_tri2Grade.Visible = true;
                                    ddl_tri3Grade.Visible = true;
                                    ddl_sem1Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_hex4Grade.Visible = true;
                                    ddl_hex5Grade.Visible = true;
                                    ddl_hex6Grade.Visible = true;
                                    ddl_sem2Grade.Visible = true;
                                    ddl_examGrade.Visible = true;
                                    if (thisIsAYearCourse) { ddl_yearGrade.Visible = true; };
                                    break;
                            }
                            ddl_quickComment.Visible = true;
                            break;
                        case 7:     // "S2-Q2-S1"
                        case 8:     // "S2-Q2-S2"
                            switch (term)
                            {
                                case 2:
                                    ddl_tri1Grade.Visible = true;
                                    ddl_tri2Grade.Visible = true;
                                    ddl_tri3Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_hex4Grade.Visible = true;
                                    ddl_hex5Grade.Visible = true;
                                    ddl_hex6Grade.Visible = true;
                                    ddl_examGrade.Visible = true;
                                    if (thisIsAYearCourse) { ddl_yearGrade.Visible = true; };
                                    break;
                            }
                            ddl_quickComment.Visible = true;
                            break;
                        // Only the semester, exam, year and comment columns are involved here,
                        // with no period columns.
                        case 9: // "Q1-S1-NOEXAM"
                        case 10: // "Q2-S2-NOEXAM"
                            switch (term)
                            {
                                case 2:
                                    ddl_sem1Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_sem2Grade.Visible = true;
                                    ddl_examGrade.Visible = true;
                                    if (thisIsAYearCourse) { ddl_yearGrade.Visible = true; };
                                    break;
                            } 
                            ddl_quickComment.Visible = true;
                            break;
                        // Scheme 11 ignores the term code and always shows exam, year and comment.
                        case 11: // "Q?-S?-NoTerm-NoExam"
                            ddl_examGrade.Visible = true;  
                            ddl_yearGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 12: // "S1-SEM-E"
                            switch (term)
                            {
                                case 2:
                                    ddl_qtr1Grade.Visible = true;
                                    ddl_qtr2Grade.Visible = true;
                                    ddl_sem1Grade.Visible = true;
                                    break;
                                case 3:
                                    ddl_qtr3Grade.Visible = true;
                                    ddl_qtr4Grade.Visible = true;
                                    ddl_sem2Grade.Visible = true;
                                    break;
                            }
                            // Schemes 12 and 13 show the exam column for every term code, unlike
                            // schemes 1 to 4, where it depends on the year-course flag.
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 13: // "S2-SEM-E"
                            switch (term)
                            {
                                case 2:
                                    ddl_qtr1Grade.Visible = true; 
                                    ddl_qtr2Grade.Visible = true; 
                                    break;
                                case 3:
                                    ddl_qtr3Grade.Visible = true; 
                                    ddl_qtr4Grade.Visible = true; 
                                    break;
                            }
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        // Schemes 14 to 17 split the hex columns by term the same way. Only 14 and
                        // 15 add the semester column, and all four always show exam.
                        case 14: // "S1-J-S1"
                        case 15: // "S1-J-S2"
                            switch (term)
                            {
                                case 2:
                                    ddl_hex1Grade.Visible = true; 
                                    ddl_hex2Grade.Visible = true; 
                                    ddl_hex3Grade.Visible = true; 
                                    ddl_sem1Grade.Visible = true;
                                    break;
                                case 3:
                                    ddl_hex4Grade.Visible = true; 
                                    ddl_hex5Grade.Visible = true; 
                                    ddl_hex6Grade.Visible = true; 
                                    ddl_sem2Grade.Visible = true;
                                    break;
                            }
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 16: // "S2-J-S1"
                        case 17: // "S2-J-S2"
                            switch (term)
                            {
                                case 2:
                                    ddl_hex1Grade.Visible = true; 
                                    ddl_hex2Grade.Visible = true; 
                                    ddl_hex3Grade.Visible = true; 
                                    break;
                                case 3:
                                    ddl_hex4Grade.Visible = true; 
                                    ddl_hex5Grade.Visible = true; 
                                    ddl_hex6Grade.Visible = true; 
                                    break;
                            }
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        // Schemes 18 to 20 each show a small set of columns per term code and
                        // always show exam and comment.
                        case 18: // "S1-P-E"
                            switch (term)
                            {
                                case 2:
                                    ddl_sem1Grade.Visible = true;
                                    break;
                                case 3:
                                    ddl_sem2Grade.Visible = true; 
                                    break;
                            }
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 19: // "S1-PER-E"
                            switch (term)
                            {
                                case 2:
                                    ddl_qtr1Grade.Visible = true;
                                    ddl_qtr2Grade.Visible = true; 
                                    break;
                                case 3:
                                    ddl_qtr3Grade.Visible = true;
                                    ddl_qtr4Grade.Visible = true; 
                                    break;
                            }
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 20: // "S1-P-NOEXAM"
                            switch (term)
                            {
                                case 2:
                                    ddl_tri1Grade.Visible = true;
                                    break;
                                case 3:
                                    ddl_tri2Grade.Visible = true;
                                    break;
                            }
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 21: // "S1-PER-NOEXAM"
                            // Scheme 21 uses term codes 4 through 9, each turning on one hex
                            // column; for example, term 6 shows hex3. Codes 2 and 3 turn on no
                            // period column here.
                            switch (term)
                            {
                                case 4:
                                    ddl_hex1Grade.Visible = true;
                                    break;
                                case 5:
                                    ddl_hex2Grade.Visible = true;
                                    break;
                                case 6:
                                    ddl_hex3Grade.Visible = true;
                                    break;
                                case 7:
                                    ddl_hex4Grade.Visible = true;
                                    break;
                                case 8:
                                    ddl_hex5Grade.Visible = true;
                                    break;
                                case 9:
                                    ddl_hex6Grade.Visible = true;
                                    break;
                            }
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 22: // "S1-P-S1"
                        case 23: // "S1-P-S2"
                            switch (term)
                            {
                                case 2:
                                    ddl_hex1Grade.Visible = true;
                                    ddl_hex2Grade.Visible = true;
                                    ddl_hex3Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_hex4Grade.Visible = true;
                                    ddl_hex5Grade.Visible = true;
                                    ddl_hex6Grade.Visible = true;
                                    ddl_examGrade.Visible = true;
                                    if (thisIsAYearCourse) { ddl_yearGrade.Visible = true; };
                                    break;
                            }
                            ddl_quickComment.Visible = true;
                            break;
                        // These cases follow the pattern of schemes 22 and 23 but show only two
                        // hex columns per term.
                        case 24: // "S1-PER-S1
                        case 25: // "S1-PER-S2"
                            switch (term)
                            {
                                case 2:
                                    ddl_hex1Grade.Visible = true;
                                    ddl_hex2Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_hex4Grade.Visible = true;
                                    ddl_hex5Grade.Visible = true;
                                    ddl_examGrade.Visible = true;
                                    if (thisIsAYearCourse) { ddl_yearGrade.Visible = true; };
                                    break;
                            }
                            ddl_quickComment.Visible = true;
                            break;
                        case 26: // "S1-PER-NPM1"
                        case 27: // "S1-PER-NPM2"
                            switch (term)
                            {
                                case 2:
                                    ddl_hex1Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                                case 3:
                                    ddl_hex4Grade.Visible = true;
                                    if (!thisIsAYearCourse) { ddl_examGrade.Visible = true; };
                                    break;
                            }
                            // After the inner switch the exam column is shown for every term code,
                            // whatever the year-course flag.
                            ddl_examGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 28: // "Q?-S?-NoTerm-NoExam-Per"
                            ddl_examGrade.Visible = true;
                            ddl_yearGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        case 29: // "N/A"
                            // Scheme 29 shows only the summer column and the comment.
                            ddl_summerGrade.Visible = true;
                            ddl_quickComment.Visible = true;
                            break;
                        // An unknown scheme id shows nothing. The grade dropdowns were already
                        // hidden above, and exam and comment are hidden here too.
                        default:
                            ddl_examGrade.Visible = false;
                            ddl_quickComment.Visible = false;
                            break;
                    }
                }

                // if user is sorting by semester
                // and term does not match semester
                // set border color
                if (term != priorCourseTernCode)
                {
                    bool set_border = false;
                    if (sortMode == 0)
                    {
                        set_border = !(FigureSemFromTerm(priorCourseTernCode) == FigureSemFromTerm(term));
                    }

                    if (sortMode == 1)
                    {
                        set_border = !(FigureTriFromTerm(priorCourseTernCode) == FigureTriFromTerm(term));
                    }

                    if (sortMode == 2)
                    {
                        set_border = !(FigureQtrFromTerm(priorCourseTernCode) == FigureQtrFromTerm(term));
                    }

                    if (sortMode == 3)
                    {
                        set_border = !(FigureHexFromTerm(priorCourseTernCode) == FigureHexFromTerm(term));
                    }


                    // Row 0 never draws a border, even when its term differs from 999. Otherwise
                    // the row above and each of its cells get the borderline class.
                    if (set_border && e.Row.RowIndex > 0)
                    {
                        if (gv_id == "gv_main_midterm")
                        {
                            gv_main_midterm.Rows[e.Row.RowIndex - 1].CssClass = "borderline";
                            foreach (TableCell c in gv_main_midterm.Rows[e.Row.RowIndex - 1].Cells) { c.CssClass = "borderline"; }
                        }
                        else
                        {
                            gv_main.Rows[e.Row.RowIndex - 1].CssClass = "borderline";
                            foreach (TableCell c in gv_main.Rows[e.Row.RowIndex - 1].Cells) { c.CssClass = "borderline"; }
                        }
                    }
                }
                
            }

            // The midterm grid never shows the exam column. This overrides whatever the scheme
            // switch chose, for blank and saved rows alike.
            if (gv_id == "gv_main_midterm")
            {
                ddl_examGrade.Visible = false;
            }
        }

        // Written back after every row event, including header and footer rows, so the next row
        // event sees the updated count.
        hdn_empty_row_counter.Value = num_empty_rows.ToString();
        // Refreshes the data update panel so the restyled rows reach the browser on a partial
        // postback.
        update_panel_data.Update();
    }

    /// <summary>
    /// Deletes the stored record behind the clicked row's delete link, then logs it, raises an
    /// external event and reloads the grades.
    /// </summary>
    protected void lb_delete_Click(object sender, EventArgs e)
    {
        // The table name comes from the ScheduleGrades definition for the year. The current user
        // object must be in Session, or reading UserName throws.
        string tablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string studentNameData = lbl_student_name_data.Text;

        // The link's naming container is its GridViewRow, which gives access to that row's labels.
        GridViewRow gridViewRow = (GridViewRow)((LinkButton)sender).NamingContainer;

        // All four values are parsed to numbers before going into the statement, and all four must
        // match for a record to be deleted.
        int autoSequenceId = Convert.ToInt32(((Label)gridViewRow.FindControl("lbl_autosequence_id")).Text);
        long stuRefNum = Convert.ToInt64(((Label)gridViewRow.FindControl("lbl_sturefnum")).Text);
        int courseNum = Convert.ToInt32(((Label)gridViewRow.FindControl("lbl_course_number")).Text);
        int sectionId = Convert.ToInt32(((Label)gridViewRow.FindControl("lbl_course_section_id")).Text);

        TelmeLio.DataAccess.RunNonQueryTransaction(
                "DELETE FROM " + tablename + 
                " WHERE AutoSequenceID = " + autoSequenceId.ToString() + 
                " AND StuRefNum = " + stuRefNum.ToString() + 
                " AND Courses = " + courseNum.ToString() + 
                " AND Sections = " + sectionId.ToString() + ";"
            );

        // The log line records the student name, reference number, course, section id and the user
        // who deleted it.
        string logTextPath = SqlGenericFunctions.BuildGeneralLogPath();
        SqlGenericFunctions.WriteToErrorLogFile(logTextPath, "Schedule grades record has been deleted for student: " + studentNameData + "(StuRefNum=" + stuRefNum.ToString() + "), Course#: " + courseNum.ToString() + ", SectionID: " + sectionId.ToString() + " by user: " + userName + ".");

        // SIF is checked first. A client enabled for both SIF and RalvoBex real-time therefore only
        // gets the SIF event.
        if (Lic_Specs.IsSIFEnabledClient())
        {
            // Insert Sif Event
            PrireTia.Common.Insert_SIF_Student_Schedule_Event(stuRefNum.ToString(), "UPDATE", "StudentSectionEnrollment", "A", "Update Student Schedule Record");
        }
        else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
        {
            // A new connection is built from the shared connection string and handed to both
            // RalvoBex helpers below.
            MySqlConnection mysqlconnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            Int16 iSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
            // Worked example: a session year ending in 07 gives "0708", the last two digits of
            // that year followed by those of the next year.
            string schoolYear = String.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear+1) % 100);
            string studentfilternum = stuRefNum.ToString();
            string stateLicenseType = Lic_Specs.CurrentBuildingSpecs().lic_State;
            // The state student id is looked up for that school year and the building's state
            // licence before the RalvoBex event is logged.
            string stateStudentID = DalmeVia.Utilities.GetStateIdFromRefNum(mysqlconnection, studentfilternum, schoolYear, stateLicenseType);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(mysqlconnection,
                                                                   "DELETE",
                                                                   "StudentSectionAssociationAll",
                                                                   true,
                                                                   stateStudentID,
                                                                   studentfilternum,
                                                                   userName,
                                                                   schoolYear,
                                                                   "Edit Student Schedules and Grades (Delete Section) : ");
        }

        // The grades are reloaded, and both the data panel and the GPA panel are refreshed after
        // the delete.
        LoadStudentGrades();
        update_panel_data.Update();
        update_panel_gpa_calc.Update();
    }
    #endregion
}
