/*
 * Handles the edit, cancel and save actions of a grid of course sections for the current course.
 * Editing sets the grid's edit index and rebinds through LoadCourseSections before it touches the
 * edit row's controls. It then fills the two dropdowns, restores their stored codes from hidden
 * labels, adds blur validators to two text boxes and copies hidden True/False text into
 * checkboxes. Saving compares the hidden original values with a fresh read of the stored row and
 * writes the edited values only if all seven match. Otherwise it alerts the user and records the
 * conflicting row in a hidden field. Both cancel and a finished save reset the edit index to -1
 * and rebind.
 */
using System;
using System.Data;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using TelmeLio;
using ZENRETIXFileManagement;
using BririVio;
using BririVio.Grid;
using BririVio.Course;
using BririVio.QueryHelper;

using AjaxControlToolkit;

using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class edit_course_data : System.Web.UI.Page {

    protected void gv_state_specific_sections_mn_RowEditing(object sender, GridViewEditEventArgs e) {
        // The edit index must be set before rebinding so this row is rebuilt with its edit
        // controls; otherwise the FindControl calls below would not find them.
        gv_state_specific_sections_mn.EditIndex = e.NewEditIndex;
        LoadCourseSections();
        GridViewRow row = gv_state_specific_sections_mn.Rows[gv_state_specific_sections_mn.EditIndex];
        DropDownList ddlInstructionMethod = (DropDownList)row.FindControl("ddl_instruction_method");
        DataTable dt = NorleTro.Student.LoadInstructionMethod();
        ddlInstructionMethod.DataSource = dt;
        ddlInstructionMethod.DataTextField = "MethodDescription";
        ddlInstructionMethod.DataValueField = "MethodCode";
        ddlInstructionMethod.DataBind();
        Label lblHiddenInstructionMethod = (Label)row.FindControl("lbl_instruction_method_hidden");
        // The stored code in the hidden label must be one of the codes just bound, because setting
        // SelectedValue to a value missing from the list throws.
        ddlInstructionMethod.SelectedValue = lblHiddenInstructionMethod.Text;

        DropDownList ddlInstructionalDeliveryMode = (DropDownList)row.FindControl("ddl_instructional_delivery_mode");
        DataTable dt2 = LoadInstructionalDeliveryMode();
        ddlInstructionalDeliveryMode.DataSource = dt2;
        ddlInstructionalDeliveryMode.DataTextField = "DeliveryModeDescription";
        ddlInstructionalDeliveryMode.DataValueField = "DeliveryMode";
        ddlInstructionalDeliveryMode.DataBind();
        Label lblHiddenInstructionalDeliveryMode = (Label)row.FindControl("lbl_instructional_delivery_mode_hidden");
        ddlInstructionalDeliveryMode.SelectedValue = lblHiddenInstructionalDeliveryMode.Text;

        TextBox txtInstructionMinutes = (TextBox)row.FindControl("txt_instruction_minutes");
        string textboxIDInstructionMinutes = txtInstructionMinutes.ClientID.ToString();
        // The rendered ClientID is passed so the client-side validator can locate this exact box
        // among the grid's repeated rows.
        txtInstructionMinutes.Attributes.Add("onblur", "return ValidateInstructionMinutes('" + textboxIDInstructionMinutes + "');");

        TextBox txtInstructionLanguage = (TextBox)row.FindControl("txt_instruction_language");
        string textboxIDInstructionLanguage = txtInstructionLanguage.ClientID.ToString();
        txtInstructionLanguage.Attributes.Add("onblur", "return ValidateInstructionLanguage('" + textboxIDInstructionLanguage + "');");

        TextBox txtMarkingIndicator = (TextBox)row.FindControl("txt_marking_indicator");
        CheckBox cbMarkingIndicator = (CheckBox)row.FindControl("cb_marking_indicator");
        // Convert.ToBoolean accepts "True" or "False" in any case; any other text, including an
        // empty string, throws FormatException.
        cbMarkingIndicator.Checked = Convert.ToBoolean(txtMarkingIndicator.Text);

        // This runs after the stored value is loaded, so for course level "14" it overrides that
        // value and locks the box with the tooltip's reason.
        if (ddl_course_level.SelectedValue == "14") {
            cbMarkingIndicator.Checked = false;
            cbMarkingIndicator.Enabled = false;
            cbMarkingIndicator.ToolTip = "Marking Indicator must be false for Course Level of Preschool";
        }

        TextBox txtVirtual = (TextBox)row.FindControl("txt_virtual");
        CheckBox cbVirtual = (CheckBox)row.FindControl("cb_virtual");
        cbVirtual.Checked = Convert.ToBoolean(txtVirtual.Text);

        TextBox txtFixedPeriod = (TextBox)row.FindControl("txt_fixed_period");
        CheckBox cbFixedPeriod = (CheckBox)row.FindControl("cb_fixed_period");
        cbFixedPeriod.Checked = Convert.ToBoolean(txtFixedPeriod.Text);
    }

    protected void gv_state_specific_sections_mn_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) {
        // An index of -1 leaves edit mode, and the rebind redraws every row in read-only form.
        gv_state_specific_sections_mn.EditIndex = -1;
        LoadCourseSections();
    }

    /// <summary>
    /// Wraps the value in single quotes after MySqlHelper escapes special characters; null becomes
    /// two quotes. For example, O'Neil becomes 'O\'Neil'.
    /// </summary>
    private static string SqlQuote(string value) {
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }

    protected void gv_state_specific_sections_mn_RowUpdating(object sender, GridViewUpdateEventArgs e) {
        // The table name depends on the current year and building, so the read and the update
        // below use the same table.
        var courseSectionTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courseNumber = pCourseNumber;

        GridViewRow gvrow = gv_state_specific_sections_mn.Rows[e.RowIndex];

        string sectionId = ((TextBox)gvrow.FindControl("txt_section_id")).Text;

        long row = (long)gvrow.RowIndex;
        // The hidden field is reset to -1 so it names a row only when the concurrency check below
        // fails.
        hdn_concurrency_grid_row_ralsavio_specific_sections.Value = "-1";

        string instructionMethod = ((DropDownList)gvrow.FindControl("ddl_instruction_method")).SelectedValue;
        string instructionalDeliveryMode = ((DropDownList)gvrow.FindControl("ddl_instructional_delivery_mode")).SelectedValue;
        string instructionMinutesPerTerm = ((TextBox)gvrow.FindControl("txt_instruction_minutes")).Text;
        string instructionLanguage = ((TextBox)gvrow.FindControl("txt_instruction_language")).Text;
        // Checked.ToString yields "True" or "False", which the update writes unquoted as MySQL
        // boolean literals.
        string isMarkingIndicator = ((CheckBox)gvrow.FindControl("cb_marking_indicator")).Checked.ToString();
        string isVirtual = ((CheckBox)gvrow.FindControl("cb_virtual")).Checked.ToString();
        string isFixedPeriod = ((CheckBox)gvrow.FindControl("cb_fixed_period")).Checked.ToString();

        // These hidden controls hold the values as they were when the row was bound, and serve as
        // the baseline for the concurrency check.
        string hiddenColumnInstructionMethod = ((Label)gvrow.FindControl("lbl_instruction_method_hidden")).Text;
        string hiddenColumnInstructionalDeliveryMode = ((Label)gvrow.FindControl("lbl_instructional_delivery_mode_hidden")).Text;
        string hiddenColumnInstructionMinutesPerTerm = ((Label)gvrow.FindControl("lbl_instruction_minutes_hidden")).Text;
        string hiddenColumnInstructionLanguage = ((Label)gvrow.FindControl("lbl_instruction_language_hidden")).Text;
        string hiddenColumnIsMarkingIndicator = ((TextBox)gvrow.FindControl("txt_marking_indicator")).Text;
        string hiddenColumnIsFixedPeriod = ((TextBox)gvrow.FindControl("txt_fixed_period")).Text;
        string hiddenColumnIsVirtual = ((TextBox)gvrow.FindControl("txt_virtual")).Text;

        string sqlCheck = "SELECT InstructionMethod , IsMarkingIndicator , IsFixedPeriod , IsVirtual , InstructionalDeliveryMode , InstructionMinutesPerTerm , " +
                          "InstructionLanguage " +
                          "FROM " + courseSectionTableName + " " +
                          "WHERE CourseNum = " + SqlQuote(courseNumber) + " AND SectionID = " + SqlQuote(sectionId) + ";";
        // Course number and section ID must match a stored row, and only the first returned row is
        // compared.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlCheck);
        string checkInstructionMethod = dt.Rows[0]["InstructionMethod"].ToString();
        string checkInstructionalDeliveryMode = dt.Rows[0]["InstructionalDeliveryMode"].ToString();
        string checkInstructionMinutesPerTerm = dt.Rows[0]["InstructionMinutesPerTerm"].ToString();
        string checkInstructionLanguage = dt.Rows[0]["InstructionLanguage"].ToString();
        string checkIsMarkingIndicator = dt.Rows[0]["IsMarkingIndicator"].ToString();
        string checkIsFixedPeriod = dt.Rows[0]["IsFixedPeriod"].ToString();
        string checkIsVirtual = dt.Rows[0]["IsVirtual"].ToString();

        // The checks compare text with text, so the hidden values must be formatted exactly as
        // DataRow ToString formats the stored columns, or the save is reported as a conflict.
        if (
             hiddenColumnInstructionMethod == checkInstructionMethod &&
             hiddenColumnInstructionalDeliveryMode == checkInstructionalDeliveryMode &&
             hiddenColumnInstructionMinutesPerTerm == checkInstructionMinutesPerTerm &&
             hiddenColumnInstructionLanguage == checkInstructionLanguage &&
             hiddenColumnIsMarkingIndicator == checkIsMarkingIndicator &&
             hiddenColumnIsFixedPeriod == checkIsFixedPeriod &&
             hiddenColumnIsVirtual == checkIsVirtual) { // concurrency check fields for Ralsavio only
            // The override column is written only when the minutes changed. For example, if 3000
            // becomes 2400, the flag is set to 1; if 3000 becomes "1", it is set to 0; if the
            // minutes are unchanged, the clause stays empty and the column keeps its value.
            string sqlInstructionMinutesPerTermManualOverrideClause = "";
            if (instructionMinutesPerTerm != hiddenColumnInstructionMinutesPerTerm) {
                if (instructionMinutesPerTerm == "1") {
                    sqlInstructionMinutesPerTermManualOverrideClause = ", InstructionMinutesPerTermManualOverride = 0 ";
                } else {
                    sqlInstructionMinutesPerTermManualOverrideClause = ", InstructionMinutesPerTermManualOverride = 1 ";
                }
            }

            // Text values go through SqlQuote, while the three flags are inserted bare as True or
            // False.
            string sqlUpdate = "UPDATE " + courseSectionTableName + " SET InstructionMethod = " + SqlQuote(instructionMethod) + " , InstructionalDeliveryMode = " + SqlQuote(instructionalDeliveryMode) + " " +
                                  ", InstructionMinutesPerTerm = " + SqlQuote(instructionMinutesPerTerm) + sqlInstructionMinutesPerTermManualOverrideClause + " , InstructionLanguage = " + SqlQuote(instructionLanguage) + " " +
                                  ", IsMarkingIndicator = " + isMarkingIndicator + " , IsVirtual = " + isVirtual + " , IsFixedPeriod = " + isFixedPeriod + " " +
                                  "WHERE CourseNum = " + SqlQuote(courseNumber) + " AND SectionID = " + SqlQuote(sectionId) + ";";
            try { // Success!
                DataAccess.RunNonQueryTransaction(sqlUpdate);
            } catch { // Error!
                // The return skips the reset below, so the grid is not rebound and the row stays
                // in edit mode with the user's entries.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
                return;
            }
        } else {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // The index replaces the -1 set earlier, so the rendered page carries which row had
            // the conflicting change.
            hdn_concurrency_grid_row_ralsavio_specific_sections.Value = row.ToString();
            gv_state_specific_sections_mn.EditIndex = -1;
            LoadCourseSections();
            return;
        }

        // The save succeeded, so the grid leaves edit mode and rebinds to show the stored values.
        gv_state_specific_sections_mn.EditIndex = -1;
        LoadCourseSections();
    }

    /// <summary>
    /// No per-row work is done at bind time; edit-row setup happens in the RowEditing handler
    /// instead.
    /// </summary>
    protected void gv_state_specific_sections_mn_RowDataBound(object sender, GridViewRowEventArgs e) {
    }
}
