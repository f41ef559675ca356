/*
 * Lets a user view and edit the grade value table of the current year and building in a Telerik
 * RadGrid. The grid is reloaded from the database on nearly every step, and one row at a time is
 * put into edit mode through item commands. On Update, ItemUpdated first checks whether the grade
 * is already assigned in ScheduleGrades: blanking a used grade is refused, and renaming a used
 * grade opens a confirmation popup instead of saving. Otherwise DoUpdate_RowUpdating writes the
 * row, using the formatted UpdateDate as an optimistic concurrency token.
 */
using ZENRETIX.Global;
using TelmeLio;
using GalmeNia;
using System;
using System.Data;
using ReadOnlyClass;
using System.Web;
using ZENRETIXEncryptionV5;
using HtmlAgilityPack;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Drawing;

/// <summary>
/// Code-behind page; the protected fields are the controls declared in the page markup, and editing
/// state is kept in ViewState so it survives postbacks.
/// </summary>
public class grade_values : System.Web.UI.Page
{
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Label lbl_Read_Only;
    protected UpdatePanel update_panel_removal;
    protected HiddenField hdn_concurrency;
    protected HtmlGenericControl pnl_div_ask_user_continue;
    protected UpdatePanel update_panel_ask_user_continue;
    protected AjaxControlToolkit.ModalPopupExtender mpe_ask_user_continue;
    protected Button btn_ask_user_continue_dummy;
    protected Label lbl_ask_user_continue_1;
    protected Label lbl_ask_user_continue_2;
    protected Label lbl_ask_user_continue_number_of_students;
    protected Label lbl_ask_user_continue_3;
    protected Button btn_cancel;
    protected UpdatePanel update_panel_grade_values;
    protected RadGrid rgv_grade_values;
    protected UpdatePanel update_panel_QuickLinks;
    protected PlaceHolder ph_mccc_student_file;
    protected LinkButton lb_mccc_student_file;

    /// <summary>
    /// Returns false when the ViewState slot was never set, so a missing value acts as no edit
    /// right.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
                return false;
            else
                return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// Holds the grade name as it was when the row entered edit mode; ItemDataBound sets it and
    /// ItemUpdated compares the new name against it to detect a rename.
    /// </summary>
    protected string grade_value_before_editing
    {
        get
        {
            return (string)ViewState["grade_value_before_editing"];
        }
        set
        {
            ViewState["grade_value_before_editing"] = value;
        }
    }

    protected int current_row_index_editing
    {
        get
        {
            return (int)ViewState["current_row_index_editing"];
        }
        set
        {
            ViewState["current_row_index_editing"] = value;
        }
    }

    /// <summary>
    /// Runs its setup only on the first request; postbacks rely on the grid and ViewState state
    /// already in place.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //
            // Determine whether or not we're logged in
            //
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            {
                // The privilege result goes into ViewState through edit_allowed; when it is false,
                // the read-only label is made visible.
                edit_allowed = CurrentUserSettings.GetCurrentUserPriv(3);
                if (!edit_allowed)
                {
                    lbl_Read_Only.Visible = true;
                }

                LoadGradeValues();

                string building_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

                // The quick link to the student file is shown only for buildings whose licence
                // state is MN.
                ph_mccc_student_file.Visible = building_state == "MN";
            }
        }
    }

    /// <summary>
    /// Rebinds the grid from the database and clears any edit indexes, so every caller gets a fresh
    /// grid with no row in edit mode.
    /// </summary>
    protected void LoadGradeValues()
    {
        Int16 state_reporting_enabled = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        string grade_value_tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // Rows with LineNumber 0 are excluded. The CASE columns turn the flags into the strings
        // 'True' and 'False', the text Convert.ToBoolean accepts. UpdateDate is formatted with the
        // same Date_Format pattern that DoUpdate_RowUpdating uses, so the two strings can be
        // compared exactly.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber , TRIM(Name) AS Name , Value , IsCredit , (CASE WHEN IsCredit = 1 THEN 'True' ELSE 'False' END) AS IsCreditDesc , IsInGPA , (CASE WHEN IsInGPA = 1 THEN 'True' ELSE 'False' END) AS IsInGPADesc , RaisedValue , LoweredValue , StateReportingGrade , Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + grade_value_tbl + " WHERE LineNumber <> 0;");
        rgv_grade_values.DataSource = dt;
        rgv_grade_values.DataBind();
        rgv_grade_values.EditIndexes.Clear();
        rgv_grade_values.Rebind();
        // The column at index 10 is shown only when lic_StateRpting equals 1; the index follows
        // the column order in the markup, so reordering columns changes which column this hides.
        rgv_grade_values.Columns[10].Visible = (state_reporting_enabled == 1);
    }

    /// <summary>
    /// Dispatches on the command name. Edit and Cancel reload the grid first and then flip the Edit
    /// flag on the clicked row by its index, so at most one row is in edit mode after the rebind.
    /// </summary>
    protected void rgv_grade_values_ItemCommand(Object source, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadGradeValues();
            // The edit column is hidden while a row is being edited, so no second row can be
            // opened at the same time.
            rgv_grade_values.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_grade_values.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rgv_grade_values.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_grade_values.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            // Update is handled by ItemUpdated, which does the validation and the save.
            rgv_grade_values_ItemUpdated(e, e.Item);
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadGradeValues();
            rgv_grade_values.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_grade_values.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
            rgv_grade_values.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_grade_values.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Does the same as the Edit branch of ItemCommand: reload, hide the edit column, and put the
    /// given row into edit mode.
    /// </summary>
    protected void rgv_grade_values_BatchEditCommand(object sender, GridBatchEditingEventArgs e)
    {
        LoadGradeValues();
        rgv_grade_values.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
        rgv_grade_values.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
        rgv_grade_values.MasterTableView.TableLayout = GridTableLayout.Auto;
        rgv_grade_values.MasterTableView.Rebind();
    }

    /// <summary>
    /// Runs for each bound row. Edit-mode rows get their Update and Cancel buttons, their controls
    /// filled from hidden text boxes, and client-side checks; other data rows have those buttons
    /// hidden.
    /// </summary>
    protected void rgv_grade_values_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem itemRow = (GridEditableItem)e.Item;

            ((LinkButton)itemRow["UpdateCommandColumn"].Controls[0]).Visible = true;
            ((LinkButton)itemRow["CancelCommandColumn"].Controls[0]).Visible = true;
            
            int line_number = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_line_number")).Text);
            TextBox tb_grade_name = (TextBox)itemRow.FindControl("txt_grade_name");
            TextBox tb_grade_regular = (TextBox)itemRow.FindControl("txt_regular_value");
            TextBox tb_grade_raised = (TextBox)itemRow.FindControl("txt_raised_value");
            TextBox tb_grade_lowered = (TextBox)itemRow.FindControl("txt_lowered_value");
            CheckBox cb_cumulative_gpa = (CheckBox)itemRow.FindControl("cb_cumulative_gpa");
            CheckBox cb_graduate_credit = (CheckBox)itemRow.FindControl("cb_graduate_credit");
            TextBox tb_cumulative_gpa = (TextBox)itemRow.FindControl("txt_cumulative_gpa");
            TextBox tb_graduate_credit = (TextBox)itemRow.FindControl("txt_graduate_credit");

            // The state reporting list must be bound before its SelectedValue is set from the
            // hidden text box.
            LoadStateReportingGrades(sender, e.Item);

            DropDownList ddl_state_reporting_grade = (DropDownList)itemRow.FindControl("ddl_state_reporting_grade");
            string state_reporting_grade = ((TextBox)itemRow.FindControl("txt_state_reporting_grade")).Text;

            ddl_state_reporting_grade.SelectedValue = state_reporting_grade;

            // The hidden boxes hold 'True' or 'False' text, which is turned back into the checkbox
            // states here.
            cb_cumulative_gpa.Checked = Convert.ToBoolean(tb_cumulative_gpa.Text);
            cb_graduate_credit.Checked = Convert.ToBoolean(tb_graduate_credit.Text);

            if (line_number == 1)
            {
                tb_grade_regular.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
                tb_grade_regular.BorderStyle = BorderStyle.None;
                tb_grade_regular.Enabled = false;
                tb_grade_raised.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
                tb_grade_raised.BorderStyle = BorderStyle.None;
                tb_grade_raised.Enabled = false;
                tb_grade_lowered.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
                tb_grade_lowered.BorderStyle = BorderStyle.None;
                tb_grade_lowered.Enabled = false;
                cb_cumulative_gpa.Enabled = false;
                cb_graduate_credit.Enabled = false;
            }

            String tb_grade_regular_clientID = tb_grade_regular.ClientID.ToString();
            String tb_grade_raised_clientID = tb_grade_raised.ClientID.ToString();
            String tb_grade_lowered_clientID = tb_grade_lowered.ClientID.ToString();

            // Each value box calls the client function validateValue on blur with its own rendered
            // ClientID, so the script can find the box inside the grid's generated markup.
            tb_grade_regular.Attributes.Add("onblur", "return validateValue('" + tb_grade_regular_clientID + "');");
            tb_grade_raised.Attributes.Add("onblur", "return validateValue('" + tb_grade_raised_clientID + "');");
            tb_grade_lowered.Attributes.Add("onblur", "return validateValue('" + tb_grade_lowered_clientID + "');");

            // The name at bind time is captured here, and ItemUpdated later uses it to tell
            // whether the user renamed the grade.
            grade_value_before_editing = tb_grade_name.Text;
            tb_grade_name.Focus();
        } else if (e.Item is GridDataItem && !e.Item.IsInEditMode)
        {
            GridDataItem itemRow = e.Item as GridDataItem;

            ((LinkButton)((GridEditableItem)itemRow)["UpdateCommandColumn"].Controls[0]).Visible = false;
            ((LinkButton)((GridEditableItem)itemRow)["CancelCommandColumn"].Controls[0]).Visible = false;
        }
    }

    /// <summary>
    /// Validates and saves the edited row, and always ends by reloading the grid with the edit
    /// column shown again. Two checks can stop the save: a blank name on a grade that is in use, or
    /// a rename of a grade that students already hold.
    /// </summary>
    protected void rgv_grade_values_ItemUpdated(GridCommandEventArgs e, GridItem itemRow)
    {
        string new_grade_name = ((TextBox)itemRow.FindControl("txt_grade_name")).Text;
        int line_number = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_line_number")).Text);

        // Determine if values are being stored for a grade set to blank to ensure we update the appropriate tables.
        string schedgrd_tbl = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string student_tbl = SqlTableDefinitions.GetAYearTablename("Students");
        int dataentry_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Blanking a name is allowed only when no ScheduleGrades row in this building uses the
        // line number in any of the 34 grade columns (17 regular periods plus their Mid variants).
        if (new_grade_name.Trim().Length == 0)
        {
            DataTable dt_grades_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Count(*) AS RecCount  FROM " + schedgrd_tbl + " sg INNER JOIN " + student_tbl + " stu ON stu.StuRefNum=sg.StuRefNum WHERE stu.DbBuildingNumber='" + dataentry_building_number.ToString() +

                "' AND ( " +
                " ExamGrade=" + line_number.ToString() +
                " OR YearGrade=" + line_number.ToString() +
                " OR Qtr1Grade=" + line_number.ToString() +
                " OR Qtr2Grade=" + line_number.ToString() +
                " OR Qtr3Grade=" + line_number.ToString() +
                " OR Qtr4Grade=" + line_number.ToString() +
                " OR Sem1Grade=" + line_number.ToString() +
                " OR Sem2Grade=" + line_number.ToString() +
                " OR Tri1Grade=" + line_number.ToString() +
                " OR Tri2Grade=" + line_number.ToString() +
                " OR Tri3Grade=" + line_number.ToString() +
                " OR Hex1Grade=" + line_number.ToString() +
                " OR Hex2Grade=" + line_number.ToString() +
                " OR Hex3Grade=" + line_number.ToString() +
                " OR Hex4Grade=" + line_number.ToString() +
                " OR Hex5Grade=" + line_number.ToString() +
                " OR Hex6Grade=" + line_number.ToString() +

                " OR ExamGradeMid=" + line_number.ToString() +
                " OR YearGradeMid=" + line_number.ToString() +
                " OR Qtr1GradeMid=" + line_number.ToString() +
                " OR Qtr2GradeMid=" + line_number.ToString() +
                " OR Qtr3GradeMid=" + line_number.ToString() +
                " OR Qtr4GradeMid=" + line_number.ToString() +
                " OR Sem1GradeMid=" + line_number.ToString() +
                " OR Sem2GradeMid=" + line_number.ToString() +
                " OR Tri1GradeMid=" + line_number.ToString() +
                " OR Tri2GradeMid=" + line_number.ToString() +
                " OR Tri3GradeMid=" + line_number.ToString() +
                " OR Hex1GradeMid=" + line_number.ToString() +
                " OR Hex2GradeMid=" + line_number.ToString() +
                " OR Hex3GradeMid=" + line_number.ToString() +
                " OR Hex4GradeMid=" + line_number.ToString() +
                " OR Hex5GradeMid=" + line_number.ToString() +
                " OR Hex6GradeMid=" + line_number.ToString() +
                ");");

            int grades_check_rec_count = 0;

            // Handle the result set, if there is a row.
            if (dt_grades_check.Rows.Count > 0)
            {
                grades_check_rec_count = Convert.ToInt32(dt_grades_check.Rows[0]["RecCount"].ToString());
            }

            // When the count is above zero, an alert is shown and the method returns before any
            // update, leaving the stored row unchanged.
            if (grades_check_rec_count > 0)
            {
                // Display JavaScript
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "gradeInUseScript", "<script language='javascript'>alert('You cannot blank out/remove a grade value that has been assigned or is in use.'); </script>", false);

                LoadGradeValues();

                return;
            }
        }

        //
        // The user wants to change the Grade Value Name, but first we need to check and see if this grade is already being used 
        // by any students. They could already have existing grades.
        //
        short number_of_students_with_grade;
        bool do_update = true;

        if (((grade_value_before_editing.Trim()).CompareTo("") != 0) && (new_grade_name.Trim()).CompareTo((grade_value_before_editing.Trim())) != 0 && GradeNameBeingChangedForExistingGrades(line_number, out number_of_students_with_grade))
        {
            lbl_ask_user_continue_number_of_students.Text = number_of_students_with_grade.ToString();
            mpe_ask_user_continue.Show();
            do_update = false;
        } 

        // The remembered name is cleared before saving, so a later postback does not see a stale
        // name as a rename.
        if (do_update)
        {
            grade_value_before_editing = "";

            //
            // Update
            //
            DoUpdate_RowUpdating(itemRow);
        }

        // The grid reloads whether the row was saved, refused or left waiting on the popup, and
        // the update panel is refreshed so the partial postback shows the result.
        LoadGradeValues();
        rgv_grade_values.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rgv_grade_values.MasterTableView.Rebind();
        rgv_grade_values.MasterTableView.TableLayout = GridTableLayout.Auto;
        update_panel_grade_values.Update();
    }

    //
    // Errors for: Grade Name for Existing Grades
    // BEGIN
    //
    protected void btn_continue_update(Object sender, EventArgs e)
    {
    }

    protected void btn_cancel_update(Object sender, EventArgs e)
    {
    }
    //
    // Errors for: Grade Name for Existing Grades
    // END
    //

    protected void DoUpdate_RowUpdating(GridItem itemRow)
    {
        // Reads the edited controls, compares the row's UpdateDate with the value shown when the
        // grid was bound, and writes the row only if they match.
        string grade_value_tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");

        Int16 state_reporting_enabled = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        //
        // Set Concurrency to NO
        //
        hdn_concurrency.Value = "-1";

        int line_number = Convert.ToInt32(((TextBox)itemRow.FindControl("txt_line_number")).Text);
        string tb_grade_name_str = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_grade_name")).Text);
        double tb_grade_regular_dbl = Convert.ToDouble(((TextBox)itemRow.FindControl("txt_regular_value")).Text);
        double tb_grade_raised_dbl = Convert.ToDouble(((TextBox)itemRow.FindControl("txt_raised_value")).Text);
        double tb_grade_lowered_dbl = Convert.ToDouble(((TextBox)itemRow.FindControl("txt_lowered_value")).Text);
        bool cb_cumulative_gpa_bool = ((CheckBox)itemRow.FindControl("cb_cumulative_gpa")).Checked;
        bool cb_graduate_credit_bool = ((CheckBox)itemRow.FindControl("cb_graduate_credit")).Checked;

        // The state reporting grade is read from the dropdown only when state reporting is
        // enabled; otherwise an empty string is stored.
        string state_reporting_grade = "";
        if (state_reporting_enabled == 1)
        {
            state_reporting_grade = ((DropDownList)itemRow.FindControl("ddl_state_reporting_grade")).SelectedValue;
        }

        //
        // Concurrency: Get the original Update Time.
        //
        string original_update_time = ((TextBox)itemRow.FindControl("txt_update_date")).Text;

        //
        // Pull the current Update Time from the record to test for Concurrency.
        //
        string current_update_time = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + grade_value_tbl + " WHERE LineNumber = " + line_number.ToString() + ";").Rows[0]["UpdateDate"].ToString();

        // Equal strings mean no one has saved this row since the grid was bound. The UPDATE sets
        // UpdateDate to Now(), so the next editor holding the old value falls into the else branch
        // and sees an alert instead of overwriting. The bool values go in as True or False, which
        // MySQL reads as boolean literals.
        if (original_update_time == current_update_time)
        {
            //
            // Update
            //
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + grade_value_tbl + " SET Name = '" + tb_grade_name_str + "' , Value = " + tb_grade_regular_dbl.ToString() + " , IsCredit = " + cb_graduate_credit_bool.ToString() + " , IsInGPA = " + cb_cumulative_gpa_bool.ToString() + " , RaisedValue = " + tb_grade_raised_dbl.ToString() + " , LoweredValue = " + tb_grade_lowered_dbl.ToString() + " , StateReportingGrade = '" + state_reporting_grade + "' , UpdateDate = Now() WHERE LineNumber = " + line_number.ToString() + ";");
        }
        else
        {
            //
            // Display JavaScript; do not update.
            //
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

            LoadGradeValues();

            return;
        }

        LoadGradeValues();
    }

    /// <summary>
    /// Returns true and the number of distinct students when any ScheduleGrades row in this
    /// building holds the line number in any regular or Mid grade column; otherwise it returns
    /// false and 0.
    /// </summary>
    protected bool GradeNameBeingChangedForExistingGrades(int line_number, out short number_of_students_with_grade)
    {
        //
        // Determine if any students exist with this grade.
        //
        string schedgrd_tbl = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string student_tbl = SqlTableDefinitions.GetAYearTablename("Students");
        int dataentry_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        number_of_students_with_grade = 0;

        // GROUP BY stu.StuRefNum gives one row per student, so the row count is the student count,
        // not the count of grade records.
        DataTable dt_grades_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT stu.StuRefNum FROM " + schedgrd_tbl + " sg INNER JOIN " + student_tbl + " stu ON stu.StuRefNum=sg.StuRefNum WHERE stu.DbBuildingNumber='" + dataentry_building_number.ToString() +

            "' AND ( " +
            " ExamGrade=" + line_number.ToString() +
            " OR YearGrade=" + line_number.ToString() +
            " OR Qtr1Grade=" + line_number.ToString() +
            " OR Qtr2Grade=" + line_number.ToString() +
            " OR Qtr3Grade=" + line_number.ToString() +
            " OR Qtr4Grade=" + line_number.ToString() +
            " OR Sem1Grade=" + line_number.ToString() +
            " OR Sem2Grade=" + line_number.ToString() +
            " OR Tri1Grade=" + line_number.ToString() +
            " OR Tri2Grade=" + line_number.ToString() +
            " OR Tri3Grade=" + line_number.ToString() +
            " OR Hex1Grade=" + line_number.ToString() +
            " OR Hex2Grade=" + line_number.ToString() +
            " OR Hex3Grade=" + line_number.ToString() +
            " OR Hex4Grade=" + line_number.ToString() +
            " OR Hex5Grade=" + line_number.ToString() +
            " OR Hex6Grade=" + line_number.ToString() +

            " OR ExamGradeMid=" + line_number.ToString() +
            " OR YearGradeMid=" + line_number.ToString() +
            " OR Qtr1GradeMid=" + line_number.ToString() +
            " OR Qtr2GradeMid=" + line_number.ToString() +
            " OR Qtr3GradeMid=" + line_number.ToString() +
            " OR Qtr4GradeMid=" + line_number.ToString() +
            " OR Sem1GradeMid=" + line_number.ToString() +
            " OR Sem2GradeMid=" + line_number.ToString() +
            " OR Tri1GradeMid=" + line_number.ToString() +
            " OR Tri2GradeMid=" + line_number.ToString() +
            " OR Tri3GradeMid=" + line_number.ToString() +
            " OR Hex1GradeMid=" + line_number.ToString() +
            " OR Hex2GradeMid=" + line_number.ToString() +
            " OR Hex3GradeMid=" + line_number.ToString() +
            " OR Hex4GradeMid=" + line_number.ToString() +
            " OR Hex5GradeMid=" + line_number.ToString() +
            " OR Hex6GradeMid=" + line_number.ToString() +
            ") GROUP BY stu.StuRefNum;");

        //
        // One row per student holding this grade.
        //
        if (dt_grades_check.Rows.Count > 0)
        {
            // Convert.ToInt16 throws an OverflowException above 32767 rows.
            number_of_students_with_grade = Convert.ToInt16(dt_grades_check.Rows.Count);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Fills the state reporting dropdown of the given row with Grade as the value and Description
    /// as the text, but only when lic_StateRpting equals 1; otherwise the list is left unbound.
    /// </summary>
    protected void LoadStateReportingGrades(Object sender, GridItem itemRow)
    {
        //
        // Get State Reporting Grades
        //
        Int16 state_reporting_enabled = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
        DropDownList ddl_state_reporting = (DropDownList)itemRow.FindControl("ddl_state_reporting_grade");

        if (state_reporting_enabled == 1)
        {
            //
            // Ralsavio
            //
            string state_grades_tbl = "static_GradeValues_MN";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Grade,Description FROM " + state_grades_tbl + ";");

            //
            // Set drop down to values
            //
            ddl_state_reporting.DataTextField = "Description";
            ddl_state_reporting.DataValueField = "Grade";
            ddl_state_reporting.DataSource = dt;
            ddl_state_reporting.DataBind();
        }

    }
}
