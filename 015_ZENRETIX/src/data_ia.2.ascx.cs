/*
 * Shows, adds, edits and deletes a student's program history rows (IRC, WBL and STEM entries) in a
 * RadListView, and loads password-rule hints, user privileges and pricing groups for the student
 * page. The school year and the specs year come from the session, and privilege fields stored by
 * LoadUserPrivs are read again by the history methods. A postback command goes through
 * rlv_program_history_ItemCommand to a row handler. The handler writes to the ProgramHistory table
 * and then calls DisplayProgramHistory to rebind the list. On each render,
 * rlv_program_history_PreRender fills the dropdowns of the one row in edit mode and sets which
 * fields each row shows for its program type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX.Server;
using NorleTro;
using SelroTro;
using TelmeLio;
using ZENRETIXSharedResources;
using System.Linq;
using ZENRETIXApplication;
using ZENRETIXEnrollment;
using Telerik.Web.UI;
using SolviVex;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    #region Program History

    /// <summary>
    /// Adds one default history row, but only while the student has fewer than five rows for the
    /// current school year. With four rows a fifth is added; with five, the alert below is shown
    /// and nothing is written.
    /// </summary>
    protected void btn_add_program_history_Click(object sender, EventArgs e)
    {
        var schoolyear = HttpContext.Current.Session["currentSQLYear"].ToString();
        System.Data.DataTable dtProgramHistory = new System.Data.DataTable();

        // The count is taken from the same query that DisplayProgramHistory binds, filtered by
        // sensitive_Privs, so the limit applies to the rows this user can see.
        dtProgramHistory = PelvoDex.ProgramHistory.GetAllRecordsForStudent(schoolyear, pStuRefNum, "IA", sensitive_Privs);

        if (dtProgramHistory.Rows.Count < 5)
        {
            PelvoDex.ProgramHistory.AddDefaultStudentProgramHistoryRecord(pStuRefNum, "IA");
            DisplayProgramHistory();
        }
        else
        {
            // Registering the script on the button itself lets the alert run after a partial
            // postback of the update panel that holds it.
            ScriptManager.RegisterClientScriptBlock(this.btn_add_program_history, this.btn_add_program_history.GetType(), "tooMuchHistory", "<script language='javascript'>alert('There is a maximum of 5 IRC records per student per school year..'); </script>", false);
        }
    }

    /// <summary>
    /// Rebinds the list from the database, takes every row out of edit mode, and sets the header,
    /// the edit and delete buttons, and the fields shown for each program type. Most handlers call
    /// this last to show the saved state.
    /// </summary>
    protected void DisplayProgramHistory()
    {
        var schoolyear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Convert.ToInt16 turns a missing session value into 0, so the STEM fields stay hidden
        // when no specs year is set.
        var schSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        System.Data.DataTable dtProgramHistory = new System.Data.DataTable();
        dtProgramHistory = PelvoDex.ProgramHistory.GetAllRecordsForStudent(schoolyear, pStuRefNum, "IA", sensitive_Privs);
        rlv_program_history.DataSource = dtProgramHistory;
        rlv_program_history.DataBind();
        // Clearing EditIndexes before Rebind is what closes an open editor after a save, cancel or
        // delete. The Edit command then reopens one row after this call.
        rlv_program_history.EditIndexes.Clear();
        rlv_program_history.Rebind();

        // A highlighted header shows that the student has at least one history row; with none, the
        // inline style is removed so the header looks like the others.
        if (dtProgramHistory.Rows.Count > 0)
        {
            //--set header style
            div_program_history_header.InnerHtml = "<span style='background:#f2d671'>Programs</span>";
        }
        else
        {
            //--make header style normal
            div_program_history_header.Style.Clear();
            div_program_history_header.InnerHtml = "Programs";
        }

        //--Disable edit functionality
        if (stateRpt_Privs == 2)
        {
            // Only when stateRpt_Privs equals 2 are the edit and delete buttons hidden; other
            // values leave them as the template renders them.
            foreach (RadListViewDataItem lvi in rlv_program_history.Items)
            {
                Control x = (Control)lvi;
                x.FindControl("btnEdit").Visible = false;
                x.FindControl("btnDelete").Visible = false;
            }
        }

        // The type test runs on the program code held in a textbox: txt_program for display rows
        // and txt_edit_program for the row being edited. Each field group shows only when the code
        // matches exactly, so a code with other casing or spaces shows none of them.
        foreach (RadListViewItem lvi in rlv_program_history.Items)
        {
            if (!lvi.IsInEditMode)
            {
                string pgrm = ((TextBox)lvi.FindControl("txt_program")).Text;

                //--IRC
                Label lbl_Head_IRC_credential = (Label)lvi.FindControl("lbl_Head_IRC_credential");
                Label lbl_IRC_credential = (Label)lvi.FindControl("lbl_IRC_credential");
                lbl_Head_IRC_credential.Visible = (pgrm == "IRC");
                lbl_IRC_credential.Visible = (pgrm == "IRC");

                //--WBL
                Label lbl_Head_WBL_experience = (Label)lvi.FindControl("lbl_Head_WBL_experience");
                Label lbl_WBL_subject_and_experience_description = (Label)lvi.FindControl("lbl_WBL_subject_and_experience_description");
                lbl_Head_WBL_experience.Visible = (pgrm == "WBL");
                lbl_WBL_subject_and_experience_description.Visible = (pgrm == "WBL");

                //--STEM
                Label lbl_Head_Edit_STEM_program = (Label)lvi.FindControl("lbl_Head_Edit_STEM_program");
                Label lbl_STEM_program = (Label)lvi.FindControl("lbl_STEM_program");
                // STEM fields need both the STEM code and a specs year of 2026 or later. For 2025
                // a STEM row shows neither its heading nor its value.
                lbl_Head_Edit_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);
                lbl_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);
            }
            else
            {
                // In edit mode the code is read from txt_edit_program, which
                // ddl_program_selectedIndexChanged keeps equal to the dropdown choice, so the
                // fields follow the newly picked program.
                string pgrm = ((TextBox)lvi.FindControl("txt_edit_program")).Text;

                //--IRC
                Label lbl_Head_Edit_IRC_credential_category = (Label)lvi.FindControl("lbl_Head_Edit_IRC_credential_category");
                DropDownList ddl_IRC_credential_category = (DropDownList)lvi.FindControl("ddl_IRC_credential_category");
                lbl_Head_Edit_IRC_credential_category.Visible = (pgrm == "IRC");
                ddl_IRC_credential_category.Visible = (pgrm == "IRC");
                Label lbl_Head_Edit_IRC_credential = (Label)lvi.FindControl("lbl_Head_Edit_IRC_credential");
                DropDownList ddl_IRC_credential = (DropDownList)lvi.FindControl("ddl_IRC_credential");
                lbl_Head_Edit_IRC_credential.Visible = (pgrm == "IRC");
                ddl_IRC_credential.Visible = (pgrm == "IRC");

                //--WBL
                Label lbl_Head_Edit_WBL_subject_area = (Label)lvi.FindControl("lbl_Head_Edit_WBL_subject_area");
                DropDownList ddl_WBL_subject_area = (DropDownList)lvi.FindControl("ddl_WBL_subject_area");
                lbl_Head_Edit_WBL_subject_area.Visible = (pgrm == "WBL");
                ddl_WBL_subject_area.Visible = (pgrm == "WBL");
                Label lbl_Head_Edit_WBL_experience = (Label)lvi.FindControl("lbl_Head_Edit_WBL_experience");
                DropDownList ddl_WBL_experience = (DropDownList)lvi.FindControl("ddl_WBL_experience");
                lbl_Head_Edit_WBL_experience.Visible = (pgrm == "WBL");
                ddl_WBL_experience.Visible = (pgrm == "WBL");

                //--STEM
                Label lbl_Head_Edit_STEM_program = (Label)lvi.FindControl("lbl_Head_Edit_STEM_program");
                DropDownList ddl_STEM_program = (DropDownList)lvi.FindControl("ddl_STEM_program");
                lbl_Head_Edit_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);
                ddl_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);
            }
        }

        // The panel is refreshed by hand, so these changes reach the browser only through this
        // call during a partial postback.
        update_panel_program_history.Update();
    }

    /// <summary>
    /// Copies the chosen program code into the row's hidden text box. The visibility logic and
    /// PreRender read that text box, not the dropdown.
    /// </summary>
    protected void ddl_program_selectedIndexChanged(object sender, EventArgs e)
    {
        var ddl_program = (DropDownList)sender;
        string val = ddl_program.SelectedValue;
        ((TextBox)((RadListViewEditableItem)ddl_program.NamingContainer).FindControl("txt_edit_program")).Text = val;
    }

    /// <summary>
    /// A new category gives a new set of credentials, so the credential list is reloaded for it and
    /// reset to 999 in both the dropdown and its text box. The loaded list must contain 999, or
    /// setting SelectedValue fails.
    /// </summary>
    protected void ddl_IRC_credential_category_selectedIndexChanged(object sender, EventArgs e)
    {
        var ddl_IRC_credential_category = (DropDownList)sender;
        string val = ddl_IRC_credential_category.SelectedValue;
        var namingItm = (RadListViewEditableItem)ddl_IRC_credential_category.NamingContainer;
        ((TextBox)namingItm.FindControl("txt_IRC_credential_category")).Text = val;

        var ddl_IRC_credential = (DropDownList)(namingItm.FindControl("ddl_IRC_credential"));
        ((TextBox)namingItm.FindControl("txt_IRC_credential")).Text = "999";
        System.Data.DataTable progIrcCredentials = NorleTro.Student.LoadProgramIrcCredentialsIA(val);
        ddl_IRC_credential.DataValueField = "Value";
        ddl_IRC_credential.DataTextField = "Text";
        ddl_IRC_credential.DataSource = progIrcCredentials;
        ddl_IRC_credential.DataBind();
        ddl_IRC_credential.SelectedValue = "999";
    }

    /// <summary>
    /// Keeps txt_IRC_credential equal to the chosen credential so RowEditing can select it again
    /// when the row rebinds.
    /// </summary>
    protected void ddl_IRC_credential_selectedIndexChanged(object sender, EventArgs e)
    {
        var ddl_IRC_credential = (DropDownList)sender;
        string val = ddl_IRC_credential.SelectedValue;
        ((TextBox)((RadListViewEditableItem)ddl_IRC_credential.NamingContainer).FindControl("txt_IRC_credential")).Text = val;
    }

    /// <summary>
    /// Dispatches the list's row commands by exact name. Any other command name does nothing here.
    /// </summary>
    protected void rlv_program_history_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Display first, so any earlier editor is closed and at most one row is in edit mode.
            // Then this row is switched to edit and rebound, and PreRender fills its dropdowns.
            DisplayProgramHistory();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_program_history.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            // Delete works on a display row and Update on an editable row, so each casts
            // e.ListViewItem to the item type that its command comes from.
            RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
            rlv_program_history_RowDelete(row);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem row = (RadListViewEditableItem)e.ListViewItem;
            rlv_program_history_RowUpdating(row);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            DisplayProgramHistory();
        }
    }

    /// <summary>
    /// Saves the edited row only if the stored UpdateDate text still matches the one shown when
    /// editing started. A match writes the row with a new UpdateDate; a mismatch alerts the user
    /// and stores the row's index in hdn_concurrency_enrollment.
    /// </summary>
    protected void rlv_program_history_RowUpdating(RadListViewEditableItem row)
    {
        var updateHistory = "ProgramHistory";

        long itemIndex = row.DataItemIndex;
        // -1 marks that this save hit no conflict; the conflict branch below replaces it with the
        // row's data index.
        hdn_concurrency_enrollment.Value = "-1";

        string dataString = ((Label)row.FindControl("lbl_SequenceID")).Text;
        var schSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string prog = ((DropDownList)row.FindControl("ddl_program")).SelectedValue;
        string ircCred = ((DropDownList)row.FindControl("ddl_IRC_credential")).SelectedValue;
        string wblSubj = ((DropDownList)row.FindControl("ddl_WBL_subject_area")).SelectedValue;
        // An unselected WBL dropdown gives an empty string, which is turned into null before the
        // value is escaped.
        if (wblSubj == "")
        {
            wblSubj = null;
        }

        string wblExp = ((DropDownList)row.FindControl("ddl_WBL_experience")).SelectedValue;
        if (wblExp == "")
        {
            wblExp = null;
        }

        string stemProgram = ((DropDownList)row.FindControl("ddl_STEM_program")).SelectedValue;
        // An empty or missing STEM choice is saved as 0.
        if (String.IsNullOrEmpty(stemProgram))
        {
            stemProgram = "0";
        }

        string currUpdate = ((TextBox)row.FindControl("txt_program_history_update_date")).Text;
        // UpdateDate is read back as text in the same MySQL format, month/day/year with time and
        // AM/PM, so it can be compared as a string with the value in
        // txt_program_history_update_date. SqlNumberOrNull turns a sequence ID that is not a
        // number into NULL, and "= NULL" matches no row.
        var checkUpdateDate = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + updateHistory + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + SqlNumberOrNull(dataString) + ";";
        DataTable dtUpdateDate = DataAccess.RunSqlQuerywithDataTable(checkUpdateDate);
        string origUpdate = dtUpdateDate.Rows[0]["UpdateDate"].ToString();

        // Equal text means no other save has changed UpdateDate since this row was loaded. A
        // single-second change is enough to send the save to the conflict branch.
        if (currUpdate == origUpdate)
        {
            // Text values pass through EscapeSqlText and numeric ones through SqlNumberOrNull. A
            // credential of 999 or any other integer is written as a number, and a non-numeric one
            // as NULL. UpdateDate=Now() gives the next concurrent editor a new value to compare
            // against.
            string sql = "UPDATE " + updateHistory +
                    " SET ProgramCode = '" + EscapeSqlText(prog) + "' , " +
                    " IrcCredential = " + SqlNumberOrNull(ircCred) + "," +
                    " WblSubject = '" + EscapeSqlText(wblSubj) + "'," +
                    " WblExperience = '" + EscapeSqlText(wblExp) + "'," +
                    " StemProgram = '" + EscapeSqlText(stemProgram) + "'," +
                    " UpdateDate=Now() " +
                    " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + SqlNumberOrNull(dataString) + ";";

            DataAccess.RunNonQueryTransaction(sql);

            // Two-digit school-year span. For a specs year of 2025 this gives 25 and 26, so
            // "2526".
            string endCurrSchYear = string.Format("{0:00}{1:00}", schSpecsYear % 100, (schSpecsYear + 1) % 100);
            // A SIF change event is queued only for students that this check reports; the other
            // students are updated with no event.
            if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum))
            {
                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Update Program History (IRC)");
            }
        }
        else
        {
            //-- record with new/current update date is not found
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
            "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

            // The conflicting row's index is kept for the page, and the list is redisplayed so the
            // user sees the other user's data. The return skips the redisplay at the end of the
            // method.
            hdn_concurrency_enrollment.Value = itemIndex.ToString();
            DisplayProgramHistory();
            return;
        }

        DisplayProgramHistory();
    }

    /// <summary>
    /// Runs before each render, after all command handlers, so the editor dropdowns are filled for
    /// whatever row is in edit mode at that point. It then repeats the field visibility that
    /// DisplayProgramHistory sets, so the result also holds on postbacks that do not call it.
    /// </summary>
    protected void rlv_program_history_PreRender(object sender, EventArgs e)
    {
        var schSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Only the first edit item is filled. The Edit command path keeps at most one row in edit
        // mode.
        if (rlv_program_history.EditItems.Count > 0)
        {
            RadListViewEditableItem row = rlv_program_history.EditItems[0] as RadListViewEditableItem;
            rlv_program_history_RowEditing(row);
        }

        foreach (RadListViewItem lvi in rlv_program_history.Items)
        {
            if (!lvi.IsInEditMode)
            {
                string pgrm = ((TextBox)lvi.FindControl("txt_program")).Text;

                //--IRC
                Label lbl_Head_IRC_credential = (Label)lvi.FindControl("lbl_Head_IRC_credential");
                Label lbl_IRC_credential = (Label)lvi.FindControl("lbl_IRC_credential");
                lbl_Head_IRC_credential.Visible = (pgrm == "IRC");
                lbl_IRC_credential.Visible = (pgrm == "IRC");

                //--WBL
                Label lbl_Head_WBL_experience = (Label)lvi.FindControl("lbl_Head_WBL_experience");
                Label lbl_WBL_subject_and_experience_description = (Label)lvi.FindControl("lbl_WBL_subject_and_experience_description");
                lbl_Head_WBL_experience.Visible = (pgrm == "WBL");
                lbl_WBL_subject_and_experience_description.Visible = (pgrm == "WBL");

                //--STEM
                Label lbl_Head_Edit_STEM_program = (Label)lvi.FindControl("lbl_Head_Edit_STEM_program");
                Label lbl_STEM_program = (Label)lvi.FindControl("lbl_STEM_program");
                lbl_Head_Edit_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);
                lbl_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);
            }
            else
            {
                string pgrm = ((TextBox)lvi.FindControl("txt_edit_program")).Text;

                //--IRC
                Label lbl_Head_Edit_IRC_credential_category = (Label)lvi.FindControl("lbl_Head_Edit_IRC_credential_category");
                DropDownList ddl_IRC_credential_category = (DropDownList)lvi.FindControl("ddl_IRC_credential_category");
                lbl_Head_Edit_IRC_credential_category.Visible = (pgrm == "IRC");
                ddl_IRC_credential_category.Visible = (pgrm == "IRC");
                Label lbl_Head_Edit_IRC_credential = (Label)lvi.FindControl("lbl_Head_Edit_IRC_credential");
                DropDownList ddl_IRC_credential = (DropDownList)lvi.FindControl("ddl_IRC_credential");
                lbl_Head_Edit_IRC_credential.Visible = (pgrm == "IRC");
                ddl_IRC_credential.Visible = (pgrm == "IRC");

                //--WBL
                Label lbl_Head_Edit_WBL_subject_area = (Label)lvi.FindControl("lbl_Head_Edit_WBL_subject_area");
                DropDownList ddl_WBL_subject_area = (DropDownList)lvi.FindControl("ddl_WBL_subject_area");
                lbl_Head_Edit_WBL_subject_area.Visible = (pgrm == "WBL");
                ddl_WBL_subject_area.Visible = (pgrm == "WBL");
                Label lbl_Head_Edit_WBL_experience = (Label)lvi.FindControl("lbl_Head_Edit_WBL_experience");
                DropDownList ddl_WBL_experience = (DropDownList)lvi.FindControl("ddl_WBL_experience");
                lbl_Head_Edit_WBL_experience.Visible = (pgrm == "WBL");
                ddl_WBL_experience.Visible = (pgrm == "WBL");

                //--STEM
                Label lbl_Head_Edit_STEM_program = (Label)lvi.FindControl("lbl_Head_Edit_STEM_program");
                DropDownList ddl_STEM_program = (DropDownList)lvi.FindControl("ddl_STEM_program");
                lbl_Head_Edit_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);
                ddl_STEM_program.Visible = (pgrm == "STEM" && schSpecsYear >= 2026);

                // The program dropdown also calls the page's ShowHideProgramHistoryItems script
                // with its client ID when it changes, alongside the server-side change handler.
                var ddl_edit_program = (DropDownList)lvi.FindControl("ddl_program");
                ddl_edit_program.Attributes.Add("onchange", "ShowHideProgramHistoryItems('" + ddl_edit_program.ClientID + "')");
            }
        }
    }

    /// <summary>
    /// Deletes the row by student and sequence ID, queues a SIF event for students that the check
    /// reports, and redisplays the list. If the delete throws, an alert is shown instead and the
    /// list is not redisplayed.
    /// </summary>
    protected void rlv_program_history_RowDelete(RadListViewDataItem row)
    {
        var tempDeleteHistory = "ProgramHistory";
        string dataString = ((Label)row.FindControl("lbl_SequenceID")).Text;
        long rowCount = rlv_program_history.Items.Count;
        // Both StuRefNum and AutoSequenceID are in the WHERE clause, so a sequence ID belonging to
        // another student deletes nothing.
        string sql = "DELETE FROM " + tempDeleteHistory + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + SqlNumberOrNull(dataString) + ";";
        try
        {
            DataAccess.RunNonQueryTransaction(sql);

            var schSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            string endCurrSchYear = string.Format("{0:00}{1:00}", schSpecsYear % 100, (schSpecsYear + 1) % 100);
            if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum))
            {
                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Update Program History (IRC)");
            }

            DisplayProgramHistory();
        }
        catch
        {
            string DatabaseErrorCode = DataAccess_thread_safe.DatabaseErrorCode;
            string DatabaseErrorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            string DatabaseErrorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            string DatabaseStackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            string DatabaseSource = DataAccess_thread_safe.DatabaseSource;


            // The alert sends the user to the error log; the exception itself does not leave this
            // method.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteHistory",
                    "<script language='javascript'>alert('There was an error while trying to delete this Program History row.  Please see error log file.'); </script>", false);
        }
    }

    /// <summary>
    /// Fills each editor dropdown from its lookup table and selects the value stored in the row's
    /// matching text box. Each stored value must be in its list, or setting SelectedValue fails.
    /// </summary>
    protected void rlv_program_history_RowEditing(RadListViewEditableItem row)
    {
        var schSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        var dataStringLbl = ((Label)row.FindControl("lbl_SequenceID")).Text;

        //--Program
        DropDownList ddl_edit_program = (DropDownList)row.FindControl("ddl_program");
        string sql_program = ((TextBox)row.FindControl("txt_edit_program")).Text;
        System.Data.DataTable programCodes = NorleTro.Student.LoadProgramCodesIA();
        ddl_edit_program.DataValueField = "Value";
        ddl_edit_program.DataTextField = "Text";
        ddl_edit_program.DataSource = programCodes;
        ddl_edit_program.DataBind();
        // Focus goes to the program dropdown, the first field a user picks in the editor.
        ddl_edit_program.SelectedValue = sql_program;
        ddl_edit_program.Focus();

        //--IRC Credential Category
        DropDownList ddl_IRC_credential_category = (DropDownList)row.FindControl("ddl_IRC_credential_category");
        string sql_IRC_credential_category = ((TextBox)row.FindControl("txt_IRC_credential_category")).Text;
        System.Data.DataTable progIrcCredentialCategories = NorleTro.Student.LoadProgramIrcCredentialCategoriesIA();
        ddl_IRC_credential_category.DataValueField = "Value";
        ddl_IRC_credential_category.DataTextField = "Text";
        ddl_IRC_credential_category.DataSource = progIrcCredentialCategories;
        ddl_IRC_credential_category.DataBind();
        ddl_IRC_credential_category.SelectedValue = sql_IRC_credential_category;

        //--IRC Credential
        DropDownList ddl_IRC_credential = (DropDownList)row.FindControl("ddl_IRC_credential");
        string sql_IRC_credential = ((TextBox)row.FindControl("txt_IRC_credential")).Text;
        // The credential list is loaded for the category read from the text box above, so the
        // credential shown belongs to the category that is selected.
        System.Data.DataTable progIrcCredentials = NorleTro.Student.LoadProgramIrcCredentialsIA(sql_IRC_credential_category);
        ddl_IRC_credential.DataValueField = "Value";
        ddl_IRC_credential.DataTextField = "Text";
        ddl_IRC_credential.DataSource = progIrcCredentials;
        ddl_IRC_credential.DataBind();
        ddl_IRC_credential.SelectedValue = sql_IRC_credential;

        //--WBL Subject
        DropDownList ddl_WBL_subject_area = (DropDownList)row.FindControl("ddl_WBL_subject_area");
        string sql_WBL_subject = ((TextBox)row.FindControl("txt_WBL_subject")).Text;
        System.Data.DataTable progWblSubjectCodes = NorleTro.Student.LoadProgramWblSubjectAreasIA();
        ddl_WBL_subject_area.DataValueField = "Value";
        ddl_WBL_subject_area.DataTextField = "Text";
        ddl_WBL_subject_area.DataSource = progWblSubjectCodes;
        ddl_WBL_subject_area.DataBind();
        ddl_WBL_subject_area.SelectedValue = sql_WBL_subject;

        //--WBL Experience
        DropDownList ddl_WBL_experience = (DropDownList)row.FindControl("ddl_WBL_experience");
        string sql_WBL_experience = ((TextBox)row.FindControl("txt_WBL_experience")).Text;
        System.Data.DataTable progWblExperienceTypeCodes = NorleTro.Student.LoadProgramWblExperiencesIA();
        ddl_WBL_experience.DataValueField = "Value";
        ddl_WBL_experience.DataTextField = "Text";
        ddl_WBL_experience.DataSource = progWblExperienceTypeCodes;
        ddl_WBL_experience.DataBind();
        ddl_WBL_experience.SelectedValue = sql_WBL_experience;

        //--STEM Program
        DropDownList ddl_STEM_program = (DropDownList)row.FindControl("ddl_STEM_program");
        TextBox txt_STEM_program = (TextBox)row.FindControl("txt_STEM_program");
        HiddenField hdn_STEM_program = (HiddenField)row.FindControl("hdn_STEM_program");
        string sql_STEM_program = txt_STEM_program.Text;
        // Unlike the other editors, the STEM value is read through a local TextBox variable; the
        // list is loaded the same way.
        System.Data.DataTable progStemProgramCodes = NorleTro.Student.LoadSTEMProgramsIA();
        ddl_STEM_program.DataValueField = "Value";
        ddl_STEM_program.DataTextField = "Text";
        ddl_STEM_program.DataSource = progStemProgramCodes;
        ddl_STEM_program.DataBind();
        ddl_STEM_program.SelectedValue = sql_STEM_program;
    }

    /// <summary>
    /// Passes null through unchanged and escapes any other text with the MySQL client's helper, for
    /// use inside single quotes in the SQL built above.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Gives a number in invariant-culture digits, or the SQL word NULL when the text is not an
    /// integer. For example, "42" gives 42, while "" or "4a" gives NULL.
    /// </summary>
    private static string SqlNumberOrNull(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";
    }

    #endregion

    #region Load/Save
    /// <summary>
    /// Copies the password rules for the settings group passed as 3 into hidden fields and builds
    /// the hint labels. A rule at zero hides its label, and the extra header shows only if some
    /// rule line is shown.
    /// </summary>
    protected void LoadContactAppSecuritySettings()
    {
        // The hidden fields expose each limit as text so the page's client side can read them.
        LoginSecurity.AppSecuritySettings gbSecurity = LoginSecurity.Security.LoadAppSecuritySettings(3);

        hdn_cMinPasswordLength.Value = gbSecurity.MinPasswordLength.ToString();
        hdn_cMinSymbolCharacters.Value = gbSecurity.MinSymbolCharacters.ToString();
        hdn_cMinimumNumericCharacters.Value = gbSecurity.MinNumericCharacters.ToString();
        hdn_cMinimumLowerCaseCharacters.Value = gbSecurity.MinLowerCaseCharacters.ToString();
        hdn_cMinimumUpperCaseCharacters.Value = gbSecurity.MinUpperCaseCharacters.ToString();

        lbl_cpasswordLengthMessage.Text = "&#9679 Minimum " + gbSecurity.MinPasswordLength.ToString() + " characters in length";

        bool extraMessage = false;

        // Upper and lower case hints show only as a pair, when both minimums are above zero. With
        // 1 upper and 0 lower, both hints are hidden and neither sets extraMessage.
        if (gbSecurity.MinLowerCaseCharacters > 0 && gbSecurity.MinUpperCaseCharacters > 0)
        {
            lbl_cpasswordUpperMessage.Text = "- " + gbSecurity.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            lbl_cpasswordLowerMessage.Text = "- " + gbSecurity.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            extraMessage = true;
        }
        else
        {
            lbl_cpasswordUpperMessage.Visible = false;
            lbl_cpasswordLowerMessage.Visible = false;
        }

        if (gbSecurity.MinNumericCharacters > 0)
        {
            lbl_cpasswordNumbersMessage.Text = "- " + gbSecurity.MinNumericCharacters.ToString() + " Numeric Characters";
            extraMessage = true;
        }
        else
        {
            lbl_cpasswordNumbersMessage.Visible = false;
        }

        if (gbSecurity.MinSymbolCharacters > 0)
        {
            lbl_cpasswordSymbolMessage.Text = "- " + gbSecurity.MinSymbolCharacters.ToString() + " Symbol Characters";
            extraMessage = true;
        }
        else
        {
            lbl_cpasswordSymbolMessage.Visible = false;
        }

        // extraMessage is true when at least one of the case, numeric or symbol hints was shown.
        // For example, with case limits 0 and numeric 2, only the numeric line and this header
        // show.
        if (extraMessage)
        {
            lbl_cpasswordExtraMessage.Visible = true;
        }
        else
        {
            lbl_cpasswordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Same steps as the contact version, but for the settings group passed as 4, and it writes to
    /// the student password fields and labels.
    /// </summary>
    protected void LoadStudentAppSecuritySettings()
    {
        LoginSecurity.AppSecuritySettings gbSecurity = LoginSecurity.Security.LoadAppSecuritySettings(4);

        hdn_MinPasswordLength.Value = gbSecurity.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = gbSecurity.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = gbSecurity.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = gbSecurity.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = gbSecurity.MinUpperCaseCharacters.ToString();

        lbl_passwordLengthMessage.Text = "&#9679 Minimum " + gbSecurity.MinPasswordLength.ToString() + " characters in length";

        bool extraMessage = false;

        if (gbSecurity.MinLowerCaseCharacters > 0 && gbSecurity.MinUpperCaseCharacters > 0)
        {
            lbl_passwordUpperMessage.Text = "- " + gbSecurity.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            lbl_passwordLowerMessage.Text = "- " + gbSecurity.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            extraMessage = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_passwordLowerMessage.Visible = false;
        }

        if (gbSecurity.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text = "- " + gbSecurity.MinNumericCharacters.ToString() + " Numeric Characters";
            extraMessage = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
        }

        if (gbSecurity.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text = "- " + gbSecurity.MinSymbolCharacters.ToString() + " Symbol Characters";
            extraMessage = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
        }

        if (extraMessage)
        {
            lbl_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Without the edit-student privilege, the top-level controls of the student panel are
    /// disabled, with set exceptions. In every case, the privilege levels that other methods read
    /// are stored.
    /// </summary>
    protected void LoadUserPrivs()
    {
        bool canEdit = CurrentUserSettings.GetCurrentUserPriv(CurrentUserSettings.PrivilegeType.EditStudentInformation);

        if (!canEdit)
        {
            //--set label as visible
            lbl_Read_Only.Visible = true;

            // Only direct children of the panel's content template are handled here; the tab
            // container's contents are handled further down.
            foreach (Control y in update_panel_students.ContentTemplateContainer.Controls)
            {
                // For each web control, the contact buttons inside update_panel_contact are hidden
                // first. Then the control is hidden if it is a new or save button, enabled if it
                // is print, contact or one of the red-cross images, and disabled otherwise. The
                // tab check that follows runs after this and can enable the control again.
                if (y is WebControl)
                {
                    //--special case for CONTACT panel
                    if (y.ID.ToString() == "panel_contact")
                    {
                        foreach (Control x in update_panel_contact.ContentTemplateContainer.Controls)
                        {
                            if (x is WebControl)
                            {
                                if (x.ID.ToString() == "btn_contact_copy" || x.ID.ToString() == "btn_contact_change" || x.ID.ToString() == "btn_contact_clear" || x.ID.ToString() == "btn_contact_edit")
                                {
                                    WebControl z = x as WebControl;
                                    z.Visible = false;
                                }
                            }
                        }
                    }

                    //--remove visible 'new/save' buttons
                    if (y.ID.ToString() == "btn_new_student" || y.ID.ToString() == "btn_save" || y.ID.ToString() == "btn_save_top" || y.ID.ToString() == "btn_sturefnum")
                    {
                        WebControl z = y as WebControl;
                        z.Visible = false;
                    }

                    //--special case that allows SEARCH/PRINT/CONTACT to be enabled
                    else if (y.ID.ToString() == "btn_print" || y.ID.ToString() == "panel_contact" || y.ID.ToString() == "img_redcross" || y.ID.ToString() == "img_redcross2")
                    {
                        WebControl z = y as WebControl;
                        z.Enabled = true;
                    }

                    //--disable everything else
                    else
                    {
                        WebControl z = y as WebControl;
                        z.Enabled = false;
                    }

                    // The tab container is enabled again so users can still switch tabs, while the
                    // controls inside its panels are disabled below.
                    if (y.ID.ToString() == "tab_container1")
                    {
                        AjaxControlToolkit.TabContainer tc1 = (AjaxControlToolkit.TabContainer)y;
                        tc1.Enabled = true;

                        // The walk goes exactly two levels below each TabPanel: its child
                        // controls, then their children. Controls nested deeper are not disabled
                        // here.
                        foreach (Object obj in tc1.Controls)
                        {
                            if (obj is AjaxControlToolkit.TabPanel)
                            {
                                AjaxControlToolkit.TabPanel tbpnl = (AjaxControlToolkit.TabPanel)obj;
                                foreach (Object obj2 in tbpnl.Controls)
                                {
                                    if (obj2 is Control)
                                    {
                                        Control ctrl = (Control)obj2;
                                        foreach (Object obj3 in ctrl.Controls)
                                        {
                                            if (obj3 is WebControl)
                                            {
                                                WebControl wctrl = obj3 as WebControl;
                                                wctrl.Enabled = false;

                                                // ddl_location_type is the one control inside the
                                                // tabs that stays enabled.
                                                if (obj3 is DropDownList && ((DropDownList)wctrl).ID == "ddl_location_type")
                                                {
                                                    ((DropDownList)wctrl).Enabled = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //--these are separate from container for editing purposes
            ddl_kindergarten_group.Enabled = false;
            // These two controls are disabled by name because the panel walk above does not reach
            // them.
            btn_preschool_data.Enabled = false;
        }

        //--store Priv variable
        StuGenData_Privs = CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv;
        // The privilege fields are stored even for users who can edit. DisplayProgramHistory reads
        // stateRpt_Privs, and the program history query is passed sensitive_Privs.
        passwords_Privs = CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv;
        stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;
        discipline_Privs = CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv;
        sensitive_Privs = CurrentUserSettings.GetCurrentUserSettings().SensitivePriv;
    }

    /// <summary>
    /// Binds the lunch pricing groups to ddl_price_group, using PricingGroupID as the value and
    /// GroupDescription as the text.
    /// </summary>
    protected void LoadPricingGroups()
    {
        DataTable dtPricingGroups = Lunch.LoadPricingGroups();

        ddl_price_group.DataValueField = "PricingGroupID";
        ddl_price_group.DataTextField = "GroupDescription";
        ddl_price_group.DataSource = dtPricingGroups;
        ddl_price_group.DataBind();
    }

    #endregion
}
