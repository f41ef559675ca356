/*
 * Handles the commands from the two discipline incident forms, fv_main and fv_main_classic, and
 * writes discipline and removal records to MySQL through TelmeLio.DataAccess. Each ItemCommand
 * handler reads the student reference and record number from the form row. It then switches the
 * form between read-only and edit modes and locks or unlocks the two record list boxes. On save it
 * calls an update method, and the record number that method returns drives InsertFilesFromPending,
 * LoadStudentDiscipline and HighlightRecordFromDisciplineList. The update methods insert when the
 * record number is zero or less; otherwise they update, after an optional timestamp check.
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
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using GalmeNia;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{

    #region Page Events

    // Begin fv_main_Edit_Student_Records_MN_ItemCommand
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // Retrieve the new values we entered that will be updated in the database.
        //**************************
        //NOTE:     There is no need to try and retrieve the changed values here. The data soruce engine will include and parameters that you explicitly defined in the sql statement in GridView defintion.
        //          Instead we want to retrieve some specific values that the data source does not need to know about.
        //**************************
        string pStuRefNum = ((TextBox)this.fv_main.Row.FindControl("txt_sturefnum")).Text;
        // The record number is parsed with Convert.ToInt16, so the text must be a whole number
        // from -32768 to 32767. Empty or non-numeric text throws FormatException and larger values
        // throw OverflowException, before any command branch runs.
        int pStuRecNumDisc = Convert.ToInt16(((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text);

        string current_date_and_time = Convert.ToString(System.DateTime.Now);
        string current_user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The key joins the user name, the student reference and the current time as formatted by
        // the server culture, separated by underscores, for example user1_S100_ followed by the
        // time text. In this handler only the EditData branch stores it in lbl_file_key; every
        // other branch clears the label.
        string file_key = current_user_name + "_" + pStuRefNum + "_" + current_date_and_time;

        bool isFinished = false;
        // Only the exact text "1" in hdn_is_finished counts as finished. Anything else, including
        // an empty value, saves the record as unfinished.
        if (hdn_is_finished.Value == "1")
        {
            isFinished = true;
        }

        // This is assigned only in the two save branches. It holds the number returned by
        // UpdateStudentDiscipline: the new identity after an insert, or the existing number after
        // an update or a concurrency conflict.
        int new_record_num_disc;

        // Based on the type of command, perform an action
        switch (e.CommandName)
        {
            // Disables both record lists so the user cannot switch records mid-edit, puts the form
            // into Edit mode and hides the insert and email buttons. It then reloads the same
            // record with isEditing set to true.
            case "EditData":
                // Right now the state of the form is preview so we want to switch to edit mode on the current record that was selected.
                lbox_discpRecs.Attributes.Add("disabled", "");
                lbox_draft_discpRecs.Attributes.Add("disabled", "");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                fv_main.ChangeMode(FormViewMode.Edit);
                lbl_file_key.Text = file_key;

                btn_insert.Visible = false;
                btn_email_selected.Visible = false;

                // Bind this edit or else empty fields will show as empty despite the fact we want to present the combo box with the correct selected text.
                isEditing = true;
                LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
                break;
            // Pending file changes and the file key are cleared before the delete.
            // DeleteStudentDisciplineRec itself reloads the side list and refreshes the incident
            // panel.
            case "DeleteData":
                ClearfileChanges();
                lbl_file_key.Text = "";
                isEditing = false;
                DeleteStudentDisciplineRec(pStuRefNum, pStuRecNumDisc);
                break;
            // Order matters here. UpdateStudentDiscipline returns the record number, and only then
            // can InsertFilesFromPending attach staged files to it and
            // HighlightRecordFromDisciplineList select it in the list that the save has just
            // reloaded. On a timestamp conflict the update writes nothing but still returns the
            // existing number, which flows through the same steps.
            case "UpdateEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                new_record_num_disc = UpdateStudentDiscipline(pStuRefNum, pStuRecNumDisc, isFinished);
                InsertFilesFromPending(new_record_num_disc);
                lbl_file_key.Text = "";

                // The insert button shows only when EditAllowed() is true and the view drop-down
                // is "Full"; the email button depends on the view alone.
                btn_insert.Visible = (EditAllowed() && ddl_view.SelectedValue == "Full");
                btn_email_selected.Visible = (ddl_view.SelectedValue == "Full");
                isEditing = false;
                LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
                HighlightRecordFromDisciplineList(new_record_num_disc);
                break;
            // Nothing is saved. Staged file changes are discarded, the lists are unlocked and the
            // form returns to read-only.
            case "CancelEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";

                btn_insert.Visible = (EditAllowed() && ddl_view.SelectedValue == "Full");
                btn_email_selected.Visible = (ddl_view.SelectedValue == "Full");
                isEditing = false;
                // Chooses which record to redisplay, and a draft list selection wins. When no
                // draft is selected its SelectedValue is an empty string, so Convert.ToInt16
                // throws FormatException and the catch falls back to the main list. For example,
                // with no draft selected and the main list on "42", record 42 is reloaded.
                try
                {
                    this.pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                }
                catch
                {
                    this.pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                }
                LoadStudentDiscipline(pStuRefNum, this.pStuRecNumDisc);
                break;
            // Saves a new record; the insert path runs when the form's record number is zero or
            // less. It then reloads and highlights using the returned identity, not the number
            // read from the form.
            case "UpdateInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                new_record_num_disc = UpdateStudentDiscipline(pStuRefNum, pStuRecNumDisc, isFinished);
                InsertFilesFromPending(new_record_num_disc);
                lbl_file_key.Text = "";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = (EditAllowed() && ddl_view.SelectedValue == "Full");
                btn_email_selected.Visible = (ddl_view.SelectedValue == "Full");
                isEditing = false;
                LoadStudentDiscipline(pStuRefNum, new_record_num_disc);
                HighlightRecordFromDisciplineList(new_record_num_disc);
                break;
            // Discards the new record and picks one to show. That is the first draft record if any
            // drafts exist, otherwise the first main record, otherwise the number read from the
            // form.
            case "CancelInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";

                btn_insert.Visible = (EditAllowed() && ddl_view.SelectedValue == "Full");
                btn_email_selected.Visible = (ddl_view.SelectedValue == "Full");
                isEditing = false;
                
                if(lbox_draft_discpRecs.Items.Count > 0)
                {
                    // kSelectFirstRecord is passed so the top entry gets highlighted; the selected
                    // value is then read back as the record number to load.
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    this.pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                    LoadStudentDiscipline(pStuRefNum, this.pStuRecNumDisc);
                }
                else if(lbox_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    if(lbox_discpRecs.SelectedValue == ""){
                        // If the side list was sleceted but no text indicating selection, manually highlight the top item since HighlightRecordFromDisciplineList should of had made it the literal top item in the side list.  
                        lbox_discpRecs.SelectedIndex = 0;
                    }
                    // When the main list has entries, the forced index 0 above makes SelectedValue
                    // non-empty, so this conversion has a value to parse.
                    this.pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                    LoadStudentDiscipline(pStuRefNum, this.pStuRecNumDisc);
                }
                else {
                    // Both lists are empty, so there is no entry to select and the number read
                    // from the form is reloaded.
                    LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
                }
                break;
        }

        // Registering btn_print as a postback control makes it do a full page postback instead of
        // an asynchronous partial update. FindControl returns null when the current template has
        // no such button, and registration is then skipped.
        if (fv_main.FindControl("btn_print") != null) {
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
        // The flag is reset after every command, so the next postback is treated as unfinished
        // unless the field is set to "1" again.
        hdn_is_finished.Value = "0";

    }
    // END fv_main_Edit_Student_Records_MN_ItemCommand

    // Begin fv_main_classic_Edit_Student_Records_MN_ItemCommand
    protected void fv_main_classic_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        // Retrieve the new values we entered that will be updated in the database.
        //*************************
        //NOTE:     There is no need to try and retrieve the changed values here. The data soruce engine will include and parameters that you explicitly defined in the sql statement in GridView defintion.
        //          Instead we want to retrieve some specific values that the data source does not need to know about.
        //**************************

        string pStuRefNum = ((TextBox)this.fv_main_classic.Row.FindControl("txt_sturefnum")).Text;
        // Follows the same steps and the same Int16 limits as fv_main_ItemCommand, but for
        // fv_main_classic. It saves through UpdateStudentDiscipline_Classic, and its insert and
        // email buttons show only when the view drop-down is "Classic".
        int pStuRecNumDisc = Convert.ToInt16(((TextBox)this.fv_main_classic.Row.FindControl("txt_recordnumber")).Text);

        string current_date_and_time = Convert.ToString(System.DateTime.Now);
        string current_user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string file_key = current_user_name + "_" + pStuRefNum + "_" + current_date_and_time;

        bool isFinished = false;
        if (hdn_is_finished.Value == "1")
        {
            isFinished = true;
        }

        int new_record_num_disc;
        // Based on the type of command, perform an action
        switch (e.CommandName)
        {
            case "EditData":
                // Right now the state of the form is preview so we want to switch to edit mode on the current record that was selected.
                lbox_discpRecs.Attributes.Add("disabled", "");
                lbox_draft_discpRecs.Attributes.Add("disabled", "");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                fv_main_classic.ChangeMode(FormViewMode.Edit);

                btn_insert_classic.Visible = false;
                btn_email_selected_classic.Visible = false;
                isEditing = true;

                // Bind this edit or else empty fields will show as empty despite the fact we want to present the combo box with the correct selected text.
                LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
                break;
            case "DeleteData":
                ClearfileChanges();
                lbl_file_key.Text = "";
                DeleteStudentDisciplineRec(pStuRefNum, pStuRecNumDisc);
                isEditing = false;
                break;
            case "UpdateEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                // The number read from the form is reloaded after the save, while the returned
                // number is the one highlighted in the side list.
                new_record_num_disc = UpdateStudentDiscipline_Classic(pStuRefNum, pStuRecNumDisc, isFinished);
                InsertFilesFromPending(new_record_num_disc);
                lbl_file_key.Text = "";
                fv_main_classic.ChangeMode(FormViewMode.ReadOnly);
                btn_insert_classic.Visible = (EditAllowed() && ddl_view.SelectedValue == "Classic");
                btn_email_selected_classic.Visible = (ddl_view.SelectedValue == "Classic");
                isEditing = false;
                LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
                HighlightRecordFromDisciplineList(new_record_num_disc);
                break;
            case "CancelEdit":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                ClearfileChanges();
                lbl_file_key.Text = "";
                fv_main_classic.ChangeMode(FormViewMode.ReadOnly);
                btn_insert_classic.Visible = (EditAllowed() && ddl_view.SelectedValue == "Classic");
                btn_email_selected_classic.Visible = (ddl_view.SelectedValue == "Classic");
                isEditing = false;
                try
                {
                    this.pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                }
                catch
                {
                    this.pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                }
                LoadStudentDiscipline(pStuRefNum, this.pStuRecNumDisc);
                break;
            case "UpdateInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                new_record_num_disc = UpdateStudentDiscipline_Classic(pStuRefNum, pStuRecNumDisc, isFinished);
                InsertFilesFromPending(new_record_num_disc);
                lbl_file_key.Text = "";
                fv_main_classic.ChangeMode(FormViewMode.ReadOnly);
                btn_insert_classic.Visible = (EditAllowed() && ddl_view.SelectedValue == "Classic");
                btn_email_selected_classic.Visible = (ddl_view.SelectedValue == "Classic");
                isEditing = false;
                LoadStudentDiscipline(pStuRefNum, new_record_num_disc);
                HighlightRecordFromDisciplineList(new_record_num_disc);
                break;
            case "CancelInsert":
                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                fv_main_classic.ChangeMode(FormViewMode.ReadOnly);
                ClearfileChanges();
                lbl_file_key.Text = "";
                btn_insert_classic.Visible = (EditAllowed() && ddl_view.SelectedValue == "Classic");
                btn_email_selected_classic.Visible = (ddl_view.SelectedValue == "Classic");
                isEditing = false;
                // Only the main list's count is tested here. When it has entries, a draft
                // selection is still preferred through the same try/catch fallback once
                // kSelectFirstRecord has highlighted the top entry.
                if(lbox_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    try
                    {
                        this.pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                    }
                    catch
                    {
                        this.pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                    }
                    LoadStudentDiscipline(pStuRefNum, this.pStuRecNumDisc);
                }
                else {
                    // With an empty main list, the number read from the form is reloaded
                    // unchanged.
                    LoadStudentDiscipline(pStuRefNum, pStuRecNumDisc);
                }
                break;
        }

        if (fv_main_classic.FindControl("btn_print") != null) {
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(fv_main_classic.FindControl("btn_print"));
        }
        hdn_is_finished.Value = "0";

    }
    // END fv_main_classic_Edit_Student_Records_MN_ItemCommand
    #endregion

    #region Page Functions


    protected void DeleteStudentDisciplineRec(string snum, int rnum)
    {
        // Both table names are resolved at run time through SqlTableDefinitions rather than
        // written into the SQL text.
        string disc_tb = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string comm_tb = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // The student reference is escaped and quoted, while rnum is an int and goes in as bare
        // digits.
        string del_disc_str = "DELETE FROM " + disc_tb + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(snum) + "' AND AutoSequenceID = " + rnum.ToString() + ";";
        // Communication rows are matched on DisciplineID alone, using the same number as the
        // discipline row's AutoSequenceID.
        string del_comm_str = "DELETE FROM " + comm_tb + " WHERE DisciplineID = " + rnum.ToString() + ";";

        // Both DELETE statements are concatenated into one batch and passed together to
        // RunNonQueryTransaction.
        TelmeLio.DataAccess.RunNonQueryTransaction(del_disc_str + del_comm_str);

        // A DELETE DisciplineIncident event is recorded through Insert_SIF_Event only for students
        // for which IsInterestingSifStudent returns true.
        if (PrireTia.Common.IsInterestingSifStudent(snum))
        {
            PrireTia.Common.Insert_SIF_Event(snum, "DELETE", "DisciplineIncident", "A", "Delete Incident.");
        }


        // Reloading the list and then calling Update on update_panel_incident_detail refreshes the
        // incident area within the current partial postback.
        LoadDisciplineList(snum);
        update_panel_incident_detail.Update();

    }


    protected void DeleteStudentRemovalRec(string snum, int rnum)
    {

        // The schoolSpecsYear session value decides whether the removal side list is reloaded
        // after the delete, which happens only for years before 2015.
        Int16 local_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string removal_tb = SqlTableDefinitions.GetAYearTablename("Removals");

        string delete_record = "DELETE FROM " + removal_tb + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(snum) + "' AND AutoSequenceID = " + rnum.ToString() + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(delete_record);

        if (local_year < 2015)
        {
            LoadRemovalList(snum);
        }

        // The detail then reloads whatever entry is still selected in lbox_RemovalRecs, but only
        // if the list has items.
        if (this.lbox_RemovalRecs.Items.Count > 0)
        {
            LoadStudentRemoval(snum, Convert.ToInt16(this.lbox_RemovalRecs.SelectedValue));
        }

        update_panel_Removal_detail.Update();
    }

    // Begin UpdateStudentRemoval
    protected int UpdateStudentRemoval(string snum, int rnum)
    {
        // Inserts a new removal when rnum is zero or less and otherwise updates the existing row.
        // It then reselects the record in lbox_RemovalRecs, reloads the detail and returns the
        // record number.
        Int16 local_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string current_user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string removal_tb = SqlTableDefinitions.GetAYearTablename("Removals");

        // Gather values from form fields.
        TextBox txt_date = (TextBox)this.fv_Removals.Row.FindControl("txt_date_removal");

        int autonum;
        TextBox txt_removal_length = (TextBox)this.fv_Removals.Row.FindControl("txt_removal_length");
        // Each form value is escaped with MySqlHelper.EscapeString as it is read, so it can sit
        // between single quotes in the SQL below. The record number and update date text are read
        // raw and escaped where they are used.
        string txt_removal_length_val = MySqlHelper.EscapeString(txt_removal_length.Text);
        string ddl_removal_type_val = MySqlHelper.EscapeString(((DropDownList)this.fv_Removals.Row.FindControl("ddl_removal_type")).SelectedValue);
        string ddl_removal_reason_val = MySqlHelper.EscapeString(((DropDownList)this.fv_Removals.Row.FindControl("ddl_removal_reason")).SelectedValue);
        string ddl_weapon_type_val = MySqlHelper.EscapeString(((DropDownList)this.fv_Removals.Row.FindControl("ddl_removal_weapon")).SelectedValue);
        // Convert.ToInt16 on the checkbox's bool gives 1 when checked and 0 when not, and this is
        // written quoted into IsUnSafeChoice.
        short cb_unsafe_val = Convert.ToInt16(((CheckBox)this.fv_Removals.Row.FindControl("cb_Unsafe")).Checked);
        string txt_behavior_incident_number = MySqlHelper.EscapeString(((TextBox)this.fv_Removals.Row.FindControl("txt_behavior_incident_number")).Text);
        string txt_recordnumber = ((TextBox)this.fv_Removals.Row.FindControl("txt_recordnumber_removal")).Text;
        // This holds the UpdateDate text captured when the form was bound, and it is the baseline
        // for the concurrency comparison below.
        string txt_update_date = ((TextBox)this.fv_Removals.Row.FindControl("txt_update_date_removal")).Text;

        // Reformat it to a char value.
        string formatted_date_removal = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_date.Text));

        // If record number is zero or less, then we want to perform an insert.
        if (rnum <= 0)
        {
            // RunInsertTranReturnIdentity returns the new row's identity, which becomes autonum;
            // UpdateDate is set by the server with NOW().
            autonum = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + removal_tb + " (StuRefNum, RemovalDate, BehaviorIncidentNumber, Type, Reason, LengthInDays, WeaponType, IsUnSafeChoice, UpdateUsername , UpdateDate)  VALUES ('" + MySqlHelper.EscapeString(snum) + "' , '" + formatted_date_removal + "' , '" + txt_behavior_incident_number + "' , '" + ddl_removal_type_val + "' , '" + ddl_removal_reason_val + "' , '" + txt_removal_length_val + "' , '" + ddl_weapon_type_val + "' , '" + cb_unsafe_val.ToString() + "' , '" + MySqlHelper.EscapeString(current_user_name) + "' , NOW()); ");
        }
        else
        {
            // Check concurrency.
            if (concurrency_check_flag != 0)
            {
                // When concurrency_check_flag is nonzero, the stored UpdateDate is read back and
                // compared as text with the form's copy. Any difference, such as the form holding
                // a time one second older than the database, means another save happened after
                // this form loaded.
                DataTable pre_update_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + removal_tb + " WHERE StuRefNum='" + MySqlHelper.EscapeString(pStuRefNum) + "' AND AutoSequenceID='" + MySqlHelper.EscapeString(txt_recordnumber) + "';");
                string cur_last_save_timestamp = pre_update_datatable.Rows[0]["UpdateDate"].ToString();

                if (txt_update_date.CompareTo(cur_last_save_timestamp) != 0)
                {
                    // On a conflict the user gets an alert, the detail is reloaded with the stored
                    // values, and the existing record number is returned without writing.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    this.LoadStudentRemoval(pStuRefNum, Convert.ToInt16(txt_recordnumber));
                    return Convert.ToInt32(txt_recordnumber);
                }
            }

            // UpdateDate is reset to NOW() on every update, so the next comparison sees the new
            // timestamp.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + removal_tb + " SET RemovalDate='" + formatted_date_removal + "' , BehaviorIncidentNumber='" + txt_behavior_incident_number + "' , Type='" + ddl_removal_type_val + "' , Reason='" + ddl_removal_reason_val + "' , LengthInDays='" + txt_removal_length_val + "' , WeaponType='" + ddl_weapon_type_val + "' , IsUnSafeChoice='" + cb_unsafe_val.ToString() + "' , UpdateUsername = '" + MySqlHelper.EscapeString(current_user_name) + "' , UpdateDate=NOW() WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum) + "' AND AutoSequenceID = '" + MySqlHelper.EscapeString(txt_recordnumber) + "';");
            autonum = Convert.ToInt32(txt_recordnumber);
        }

        if (local_year < 2015)
        {
            // Reload the side list.
            LoadRemovalList(snum);
        }
        // The last entry is selected first, then the loop moves the selection to the entry whose
        // value equals autonum; if none matches, the last entry stays selected. For example, with
        // values 5, 9 and 12 and an autonum of 9, index 1 is selected.
        this.lbox_RemovalRecs.SelectedIndex = (this.lbox_RemovalRecs.Items.Count - 1);

        // Reload the side list and select the newly added item only because the removal form will have changed
        for (Int16 x = 0; x < lbox_RemovalRecs.Items.Count; x++)
        {
            if (Convert.ToInt32(lbox_RemovalRecs.Items[x].Value) == autonum)
            {
                lbox_RemovalRecs.SelectedIndex = x;
                break;
            }
        }

        // Reload a this detailed removal record.
        LoadStudentRemoval(snum, Convert.ToInt16(lbox_RemovalRecs.SelectedValue));
        // The Update call sends the reloaded removal detail to the browser within the partial
        // postback.
        update_panel_Removal_detail.Update();
        return autonum;
    }
    // End UpdateStudentRemoval


    // Begin UpdateStudentDiscipline
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        // Builds one INSERT or UPDATE for the discipline table from fv_main's controls. It returns
        // the new identity on insert, and the form's AutoSequenceID on update or on a concurrency
        // conflict.
        string disc_tb = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string current_user_name = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        
        // Gather values from form fields.
        TextBox txt_date = (TextBox)this.fv_main.FindControl("txt_date");
        // Controls are looked up with fv_main.FindControl, so fv_main must be showing the template
        // that contains them when this runs. The comment boxes are looked up on fv_main.Row
        // instead.
        TextBox txt_time = (TextBox)this.fv_main.FindControl("txt_time");
        TextBox txt_BehaviorIncidentNumber = (TextBox)this.fv_main.FindControl("txt_behavior_incident_number");
        TextBox txt_ReportingPerson = (TextBox)this.fv_main.FindControl("txt_referred_by");
        DropDownList ddl_incident_location = (DropDownList)this.fv_main.FindControl("ddl_incident_location");
        DropDownList ddl_instructional_format = (DropDownList)this.fv_main.FindControl("ddl_instructional_format");
        TextBox txt_location_by = (TextBox)this.fv_main.FindControl("txt_location_by");
        Telerik.Web.UI.RadComboBox rcb_problem_behavior = (Telerik.Web.UI.RadComboBox)this.fv_main.FindControl("rcb_problem_behavior");
        DropDownList ddl_severity = (DropDownList)this.fv_main.FindControl("ddl_severity");
        DropDownList ddl_weapon = (DropDownList)this.fv_main.FindControl("ddl_weapon");
        DropDownList ddl_motivation = (DropDownList)this.fv_main.FindControl("ddl_motivation");
        Telerik.Web.UI.RadComboBox rcb_action1 = (Telerik.Web.UI.RadComboBox)this.fv_main.FindControl("rcb_action1");
        Telerik.Web.UI.RadComboBox rcb_action2 = (Telerik.Web.UI.RadComboBox)this.fv_main.FindControl("rcb_action2");
        DropDownList ddl_seclusion_restraint = (DropDownList)this.fv_main.FindControl("ddl_seclusion_restraint");
        DropDownList ddl_expulsion_zero_tolerance = (DropDownList)this.fv_main.FindControl("ddl_expulsion_zero_tolerance");
        DropDownList ddl_unsafe_choice = (DropDownList)this.fv_main.FindControl("ddl_unsafe_choice");
        TextBox txt_removal_length = (TextBox)this.fv_main.FindControl("txt_removal_length");
        TextBox txt_removal_date = (TextBox)this.fv_main.FindControl("txt_removal_date");
        TextBox txt_action_completed_date = (TextBox)this.fv_main.FindControl("txt_action_completed_date");
        // Second set of fields
        DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)this.fv_main.FindControl("ddl_expulsion_zero_tolerance2");
        // The second removal fields mirror the first set and go to the columns whose names end in
        // 2.
        TextBox txt_removal_length2 = (TextBox)this.fv_main.FindControl("txt_removal_length2");
        TextBox txt_removal_date2 = (TextBox)this.fv_main.FindControl("txt_removal_date2");
        TextBox txt_action_completed_date2 = (TextBox)this.fv_main.FindControl("txt_action_completed_date2");
        // Comments
        TextBox txt_comment1 = (TextBox)this.fv_main.Row.FindControl("txt_comment1");
        TextBox txt_comment2 = (TextBox)this.fv_main.Row.FindControl("txt_comment2");

        // Reformat it to a char value.
        string formatted_date_and_time = txt_date.Text;
        string txt_time_text = txt_time.Text;
        txt_time_text = txt_time_text.Trim();
        string standard_time = "";
        // Will be used in SQL statement. 
        if (formatted_date_and_time != "")
        {
            formatted_date_and_time = formatted_date_and_time;
            if (txt_time_text != "")
            {
                // When a time is entered, it is normalized to 24-hour text ("2:30 PM" becomes
                // "14:30:00") and appended to the date. The result is converted from the time zone
                // named by pDistrictTimeZoneText to the server's local zone, then formatted for
                // MySQL, escaped and quoted.
                DateTime my_time_for_sql = Convert.ToDateTime(txt_time_text);
                standard_time = my_time_for_sql.ToString("HH:mm:ss");
                formatted_date_and_time = formatted_date_and_time + " " + standard_time;
                formatted_date_and_time = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(formatted_date_and_time), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                formatted_date_and_time = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateTimeForMySQL(formatted_date_and_time)) + "'";
            }
            else
            {
                // Without a time only the date is reformatted, so no time of day from the form is
                // stored.
                formatted_date_and_time = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(formatted_date_and_time)) + "'";
            }
        }
        else
        {
            // An empty date is written as the bare SQL keyword NULL, so DateAndTime is cleared
            // rather than set to an empty string.
            formatted_date_and_time = "NULL";
        }

        // Free-text fields go through Common_thread_safe.StringCleaner and are then quoted
        // directly, while list selections go through MySqlHelper.EscapeString.
        string et_ReportingPerson = txt_ReportingPerson.Text.Trim();
        et_ReportingPerson = Common_thread_safe.StringCleaner(et_ReportingPerson);
        string et_tlb_location_by = txt_location_by.Text;
        et_tlb_location_by = Common_thread_safe.StringCleaner(et_tlb_location_by);
        string rc_behavior = MySqlHelper.EscapeString(rcb_problem_behavior.SelectedValue);
        // The display texts of the behavior and location selections are kept for the notification
        // e-mail, while the SQL stores the selected values.
        string rc_behavior_text = rcb_problem_behavior.SelectedItem.Text;
        string rc_action1 = MySqlHelper.EscapeString(rcb_action1.SelectedValue);
        string rc_action2 = MySqlHelper.EscapeString(rcb_action2.SelectedValue);
        string txt_comment1_val = txt_comment1.Text;
        txt_comment1_val = Common_thread_safe.StringCleaner(txt_comment1_val);
        string txt_comment2_val = txt_comment2.Text;
        txt_comment2_val = Common_thread_safe.StringCleaner(txt_comment2_val);

        // pAutoSeqID is the record number as text from the form and identifies the row in the
        // concurrency query and the UPDATE. rnum only decides between insert and update.
        string pAutoSeqID = ((TextBox)this.fv_main.Row.FindControl("txt_recordnumber")).Text;

        string ors_removal_date;
        // Every optional date follows the same pattern: non-empty text is reformatted, escaped and
        // quoted, and empty text becomes a bare NULL.
        if (txt_removal_date.Text.Length > 0)
        {
            ors_removal_date = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_removal_date.Text)) + "'";
        }
        else
        {
            ors_removal_date = "NULL";
        }

        string ors_removal_date2;
        if (txt_removal_date2.Text.Length > 0)
        {
            ors_removal_date2 = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_removal_date2.Text)) + "'";
        }
        else
        {
            ors_removal_date2 = "NULL";
        }

        string ors_txt_removal_length = MySqlHelper.EscapeString(txt_removal_length.Text);
        // A blank removal length is stored as "0" rather than an empty string, so an empty
        // txt_removal_length writes LengthInDays='0'.
        if (ors_txt_removal_length == "") { ors_txt_removal_length = "0"; }

        string ors_txt_removal_length2 = MySqlHelper.EscapeString(txt_removal_length2.Text);
        if (ors_txt_removal_length2 == "") { ors_txt_removal_length2 = "0"; }

        string weapon_type_selv = MySqlHelper.EscapeString(ddl_weapon.SelectedValue);
        string unsafe_choice_selv = MySqlHelper.EscapeString(ddl_unsafe_choice.SelectedValue);
        string txt_BehaviorIncidentNumber_text = txt_BehaviorIncidentNumber.Text;
        txt_BehaviorIncidentNumber_text = Common_thread_safe.StringCleaner(txt_BehaviorIncidentNumber_text);

        string ddl_Location_SelV = MySqlHelper.EscapeString(ddl_incident_location.SelectedValue);
        string ddl_Location_SelV_Text = ddl_incident_location.SelectedItem.Text;

        string ddl_instructional_format_SelV = MySqlHelper.EscapeString(ddl_instructional_format.SelectedValue);

        string ddl_Severity_SelV = MySqlHelper.EscapeString(ddl_severity.SelectedValue);
        string ddl_motivation_SelV = MySqlHelper.EscapeString(ddl_motivation.SelectedValue);
        string ddl_seclusion_restraint_SelV = MySqlHelper.EscapeString(ddl_seclusion_restraint.SelectedValue);
        string ddl_expulsion_zero_tolerance_SelV = MySqlHelper.EscapeString(ddl_expulsion_zero_tolerance.SelectedValue);
        string ddl_expulsion_zero_tolerance2_SelV = MySqlHelper.EscapeString(ddl_expulsion_zero_tolerance2.SelectedValue);

        string txt_action_completed_date_text;
        if (txt_action_completed_date.Text.Length > 0)
        {
            txt_action_completed_date_text = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date.Text)) + "'";
        }
        else
        {
            txt_action_completed_date_text = "NULL";
        }

        string txt_action_completed_date_text2;
        if (txt_action_completed_date2.Text.Length > 0)
        {
            txt_action_completed_date_text2 = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date2.Text)) + "'";
        }
        else
        {
            txt_action_completed_date_text2 = "NULL";
        }

        int autonum;
        // The UpdateDate text captured when the form was bound; it is used only by the concurrency
        // check on the update path.
        string pUpdateDate = ((TextBox)this.fv_main.Row.FindControl("txt_update_date")).Text;
        // If record number is zero or less, then we want to perform an insert.
        if (rnum <= 0)
        {
            // The bool isFinished is concatenated as True or False, which MySQL reads as 1 or 0.
            // RunInsertTranReturnIdentity returns the new row's identity as autonum.
            autonum = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + disc_tb + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, IncidentLocation , InstructionalFormat , ReportingPerson, Comment1, Comment2, RemovalDate, Removal2Date, BehaviorIncidentNumber, LengthInDays, LengthInDaysRemoval2, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, ExpulsionZeroTolerance2, ActionCompletedDate, ActionCompletedDate2, IsFinished, UpdateDate)  VALUES ('" + MySqlHelper.EscapeString(snum) + "' , '" + rc_behavior + "' , '" + rc_action1 + "' , '" + rc_action2 + "' , " + formatted_date_and_time + " , '" + et_tlb_location_by + "' , '" + ddl_Location_SelV + "' , '" + ddl_instructional_format_SelV + "' , '" + et_ReportingPerson + "' , '" + txt_comment1_val + "' , '" + txt_comment2_val + "' , " + ors_removal_date + " , " + ors_removal_date2 + " , '" + txt_BehaviorIncidentNumber_text + "' , '" + ors_txt_removal_length + "' , '" + ors_txt_removal_length2 + "' , '" + weapon_type_selv + "' , '" + unsafe_choice_selv + "' , '" + ddl_Severity_SelV + "' , '" + ddl_motivation_SelV + "' , '" + ddl_seclusion_restraint_SelV + "' , '" + ddl_expulsion_zero_tolerance_SelV + "' , '" + ddl_expulsion_zero_tolerance2_SelV + "' , " + txt_action_completed_date_text + " , " + txt_action_completed_date_text2 + " , " + isFinished + ", NOW()); ");

            //SMTP - send email if this is a finished save
            if (isFinished)
            {
                // Only a finished insert calls EmailOfficeUsers, passing raw form text, display
                // texts and the new number. Unfinished inserts and every update send no e-mail.
                EmailOfficeUsers(snum, txt_ReportingPerson.Text, txt_date.Text, txt_time_text, rc_behavior_text, ddl_Location_SelV_Text, txt_comment1.Text, autonum);
                
                // SIF CODE for insert
                if (PrireTia.Common.IsInterestingSifStudent(snum))
                {
                    PrireTia.Common.Insert_SIF_Event(snum, "ADD", "DisciplineIncident", "A", "New Incident.");
                }
            }
        }
        else
        {
            // Check concurrency.
            if (concurrency_check_flag != 0)
            {
                // This is the same text comparison of UpdateDate as in UpdateStudentRemoval. A
                // mismatch alerts the user, reloads the stored record and returns its number
                // without updating.
                DataTable pre_update_datatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + disc_tb + " WHERE StuRefNum='" + MySqlHelper.EscapeString(pStuRefNum) + "' AND AutoSequenceID='" + MySqlHelper.EscapeString(pAutoSeqID) + "';");
                string cur_last_save_timestamp = pre_update_datatable.Rows[0]["UpdateDate"].ToString();

                if (pUpdateDate.CompareTo(cur_last_save_timestamp) != 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    this.LoadStudentDiscipline(pStuRefNum, Convert.ToInt16(pAutoSeqID));
                    return Convert.ToInt32(pAutoSeqID);
                }
            }


            // All columns are rewritten from the form in one statement. IsFinished takes whichever
            // value this save carries, and UpdateDate=NOW() refreshes the baseline for the next
            // concurrency check.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + disc_tb + " SET DateAndTime=" + formatted_date_and_time + " , ViolationCode='" + rc_behavior + "' , ConsequenceCode1='" + rc_action1 + "' , ConsequenceCode2='" + rc_action2 + "' , Locations='" + et_tlb_location_by + "' , IncidentLocation='" + ddl_Location_SelV + "' , InstructionalFormat='" + ddl_instructional_format_SelV + "' , ReportingPerson='" + et_ReportingPerson + "' , Comment1='" + txt_comment1_val + "' , Comment2='" + txt_comment2_val + "' , RemovalDate=" + ors_removal_date + " , Removal2Date=" + ors_removal_date2 + " , BehaviorIncidentNumber='" + txt_BehaviorIncidentNumber_text + "' , LengthInDays='" + ors_txt_removal_length + "' , LengthInDaysRemoval2='" + ors_txt_removal_length2 + "' , WeaponType='" + weapon_type_selv + "' , UnSafeChoice='" + unsafe_choice_selv + "' , Severity='" + ddl_Severity_SelV + "' , Motivation='" + ddl_motivation_SelV + "' , SeclusionRestraint='" + ddl_seclusion_restraint_SelV + "' , ExpulsionZeroTolerance='" + ddl_expulsion_zero_tolerance_SelV + "' , ExpulsionZeroTolerance2='" + ddl_expulsion_zero_tolerance2_SelV + "' , ActionCompletedDate=" + txt_action_completed_date_text + " , ActionCompletedDate2=" + txt_action_completed_date_text2 + " , IsFinished = " + isFinished + " , UpdateDate=NOW()  WHERE StuRefNum='" + MySqlHelper.EscapeString(pStuRefNum) + "'  AND AutoSequenceID='" + MySqlHelper.EscapeString(pAutoSeqID) + "';");


            // An update returns the form's AutoSequenceID, so the caller highlights the same
            // record it edited.
            autonum = Convert.ToInt32(pAutoSeqID);
            // SIF CODE for update
            if ((PrireTia.Common.IsInterestingSifStudent(pStuRefNum)) && (isFinished == true))
            {
                // An UPDATE event is raised only when the saved record is finished and the student
                // passes IsInterestingSifStudent.
                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "UPDATE", "DisciplineIncident", "A", "Update Incident.");
            }

        }

        string current_sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();
        // The list is reloaded after either path, so the caller's
        // HighlightRecordFromDisciplineList can find the returned number among the refreshed
        // entries.
        LoadDisciplineList(snum);
        update_panel_incident_detail.Update();

        return autonum;

    }
    // End UpdateStudentDiscipline
    #endregion
}
