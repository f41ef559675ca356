/*
 * Lets a user maintain the standards within a subject area: pick a subject area, see its
 * standards, then add one, rename it, change its ID or delete it. Page_Load fills the subject-area
 * drop-down and then the standards list box. Changing either selection re-runs LoadStandards or
 * FindDependents, and FindDependents rewrites the delete button's client-side confirm or alert to
 * reflect rows in related tables. Add and Edit only open pnl_edit; btn_save_OnClick picks INSERT
 * or UPDATE from whether the list box has a selection, so btn_add_OnClick must clear that
 * selection first. Every write is one concatenated string of statements passed to
 * DataAccess.RunNonQueryTransaction, with table names resolved through
 * SqlTableDefinitions.GetYearAndBuildingNumTablename.
 */
using System;
using System.Data;
using AjaxControlToolkit;
using System.Data.SqlClient;

using System.Net.Mail;

using System.Web.UI;

using BririVio;

using Telerik;
using Telerik.Licensing;
using Telerik.Web.UI;
using Telerik.Web;

using TelmeLio;
using GalmeNia;

//Encoding
using System.Text;

public class edit_standard : System.Web.UI.Page
{
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    protected System.Web.UI.WebControls.Panel pnl_data;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected System.Web.UI.WebControls.Panel pnl_report_standard_bench;
    protected System.Web.UI.WebControls.Label lbl_subject_area;
    protected System.Web.UI.WebControls.DropDownList ddl_subject_area;
    protected System.Web.UI.WebControls.Label lbl_instance_label;
    protected System.Web.UI.WebControls.ListBox lbox_standards;
    protected System.Web.UI.WebControls.Button btn_add;
    protected System.Web.UI.WebControls.Button btn_edit;
    protected System.Web.UI.WebControls.Button btn_delete;
    protected System.Web.UI.WebControls.Panel pnl_edit;
    protected System.Web.UI.UpdatePanel update_panel_edit;
    protected System.Web.UI.WebControls.Label lbl_standard_id;
    protected System.Web.UI.WebControls.Label lbl_standard_name;
    protected System.Web.UI.WebControls.TextBox txt_standard_id;
    protected System.Web.UI.WebControls.TextBox txt_standard_name;
    protected System.Web.UI.WebControls.Button btn_cancel;
    protected System.Web.UI.WebControls.Button btn_save;
    protected System.Web.UI.WebControls.LinkButton lb_student_data;
    protected System.Web.UI.WebControls.LinkButton lb_report_for_day;
    protected System.Web.UI.WebControls.LinkButton lb_report_by_student;
    protected System.Web.UI.WebControls.LinkButton lb_contacts;

    //=====================================================================
    // user defined functions
    //=====================================================================

    //=====================================================================
    public bool edit_allowed
    {
        // Kept in ViewState so the permission computed on the first request survives postbacks
        // without being read again. A missing entry reads as false, so until Page_Load has set it
        // the page behaves as read-only.
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    //=======================================================
    // Load
    //=======================================================
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup happens only on the first request. On postbacks the controls keep their state
        // through ViewState, and each event handler refreshes only what it changes.
        if (!this.Page.IsPostBack)
        {
            //Licensing, set up page based on license
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                // When Lic_Specs reports no district login, the not-in-district panel is shown and
                // setup continues below.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                // With a district login only the in-district panel is shown and the method returns
                // here, so none of the permission or data loading below runs on that path.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // Stores the current user's privilege for the index passed here in edit_allowed; the
            // rest of this block sets button visibility and input enabling from it.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(13);
            if (edit_allowed == false)
            {
                // Read-only users see the notice label, and the text boxes get the read-only CSS
                // class; the same boxes are also disabled a few lines below.
                lbl_Read_Only.Visible = true;
                txt_standard_id.CssClass = "textbox_readonly";
                txt_standard_name.CssClass = "textbox_readonly";
            }

            btn_add.Visible = edit_allowed;
            btn_edit.Visible = edit_allowed;
            // Delete visibility follows its own rule rather than edit_allowed: a UserID of -1,
            // AdministratorPriv of 1 or StandardsPriv of 1 shows it. FindDependents applies a
            // narrower rule, without StandardsPriv, when deciding whether a delete may cascade
            // over dependents.
            if ((CurrentUserSettings.GetCurrentUserSettings().UserID == -1) || (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1) || (CurrentUserSettings.GetCurrentUserSettings().StandardsPriv == 1))
            {
                btn_delete.Visible = true;
            }
            else
            {
                btn_delete.Visible = false;
            }
            // Editing users get an enabled list and enabled inputs; for everyone else the inputs
            // stay disabled and Cancel and Save are hidden.
            lbox_standards.Enabled = edit_allowed;
            txt_standard_id.Enabled = edit_allowed;
            txt_standard_name.Enabled = edit_allowed;
            btn_cancel.Visible = edit_allowed;
            btn_save.Visible = edit_allowed;

            // LoadSubjectAreas must run first because LoadStandards filters by
            // ddl_subject_area.SelectedValue. After binding, a drop-down with items reports its
            // first item as selected, so the first subject area's standards are shown.
            LoadSubjectAreas();
            LoadStandards();

            // With no subject areas there is nothing to add to, so the drop-down, list and add
            // button are disabled. Both branches assign lbox_standards.Enabled again, and that
            // assignment replaces the edit_allowed value set above.
            if (ddl_subject_area.Items.Count == 0)
            {
                ddl_subject_area.Enabled = false;
                lbox_standards.Enabled = false;
                btn_add.Enabled = false;
            }
            else
            {
                ddl_subject_area.Enabled = true;
                lbox_standards.Enabled = true;
                btn_add.Enabled = true;
            }
        }
    }
    //=======================================================
    // Local Functions
    //=======================================================
    protected void ddl_subject_area_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        // An open add/edit form belongs to the previous subject area, so it is hidden before the
        // list is reloaded for the new one.
        pnl_edit.Visible = false;
        LoadStandards();
    }
    //=======================================================
    protected void LoadSubjectAreas()
    {
        // Binds subject areas with the ID as the item value and "ID - Name" as the display text,
        // ordered by ID. For example, a row with ID 3 and name Math shows as "3 - Math".
        DataTable dt;

        string sqltablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + sqltablename + " ORDER BY ID;");
        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = dt;
        ddl_subject_area.DataBind();
    }
    //=======================================================
    protected void LoadStandards()
    {
        DataTable dt;
        string subjectareaID;

        // When the drop-down has no items, SelectedValue is an empty string, so the query below
        // filters on an empty SubjectAreaID.
        subjectareaID = ddl_subject_area.SelectedValue;
        subjectareaID = Common_thread_safe.StringCleaner(subjectareaID);

        string sqltablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        // Display text uses the same "ID - Name" format as the subject areas; btn_edit_OnClick
        // depends on that " - " separator to split the name back out.
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , CONCAT(ID, ' - ', Name) AS Name FROM " + sqltablename + " WHERE SubjectAreaID = '" + subjectareaID + "' ORDER BY ID;");
        lbox_standards.DataTextField = "Name";
        lbox_standards.DataValueField = "ID";
        lbox_standards.DataSource = dt;
        lbox_standards.DataBind();

        // Selecting the first standard keeps Edit and Delete pointing at a real item.
        // FindDependents must run after this selection because it reads
        // lbox_standards.SelectedValue to build the delete prompt.
        if (dt.Rows.Count > 0)
        {
            lbox_standards.SelectedIndex = 0;
            btn_edit.Enabled = true;
            btn_delete.Enabled = true;
            FindDependents();
        }
        else
        {
            // With no standards there is nothing to edit or delete. FindDependents is not called
            // here, so the delete button's client script is left as it was last set.
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }
    }
    //=======================================================
    protected void btn_add_OnClick(object sender, System.EventArgs e)
    {
        // Opens the form for a new entry. Clearing the list box selection is what makes
        // btn_save_OnClick treat the save as an INSERT. Edit and Delete stay disabled until
        // lbox_standards_OnSelectedIndexChanged or btn_cancel_OnClick enables them again.
        pnl_edit.Visible = true;
        btn_edit.Enabled = false;
        btn_delete.Enabled = false;
        txt_standard_name.Text = "";
        txt_standard_id.Text = "";
        lbox_standards.SelectedIndex = -1;
        txt_standard_id.Focus();
    }
    //=======================================================
    protected void btn_edit_OnClick(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = true;
        // Expects a selected item, which LoadStandards and btn_cancel_OnClick set whenever the
        // list has items. The item value is the bare ID.
        txt_standard_id.Text = lbox_standards.SelectedItem.Value;
        // Strips the "ID - " prefix. For the text "4.2 - Reading", IndexOf(" - ") is 3, and adding
        // the separator's length of 3 gives 6, leaving "Reading". The search stops at the first
        // separator, so this expects the ID itself to contain no " - ".
        txt_standard_name.Text = lbox_standards.SelectedItem.Text.Substring(lbox_standards.SelectedItem.Text.IndexOf(" - ", 0) + 3);
        txt_standard_name.Focus();
    }
    //=======================================================
    protected void btn_delete_OnClick(object sender, System.EventArgs e)
    {
        string SubjectAreaID;
        string StandardID;

        // The edit form is hidden first so an open edit of the standard being deleted does not
        // stay on screen.
        pnl_edit.Visible = false;

        SubjectAreaID = ddl_subject_area.SelectedValue;
        StandardID = lbox_standards.SelectedValue;

        //Make sure that the query string doesn't contain malicious code.
        SubjectAreaID = Common_thread_safe.StringCleaner(SubjectAreaID);
        StandardID = Common_thread_safe.StringCleaner(StandardID);

        string sqltablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string sqltablename2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string sqltablename3 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string sqltablename4 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string sqltablename5 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string sqltablename6 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string sqltablename7 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string sqltablename8 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string sqltablename9 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string sqltablename10 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");
        string sqltablename11 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string sqltablename12 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated");
        string sqltablename13 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults");
        string sqltablename14 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsCalculated");

        // Gradebook_Assignments is resolved so its references to the standard can be cleared below
        // rather than its rows deleted.
        string sqltablename16 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        string sqltablename17 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults"); // no longer used
        string sqltablename18 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults"); // no longer used

        string sqltablename19 = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        // The standard row and its instance, result and benchmark rows are deleted by the pair of
        // SubjectAreaID and standard ID. The standards table holds the ID in its ID column, while
        // the related tables hold it as StandardID.
        string sql = "DELETE FROM " + sqltablename + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND ID = '" + StandardID + "';";
        string sql2 = "DELETE FROM " + sqltablename2 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        string sql3 = "DELETE FROM " + sqltablename3 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        string sql4 = "DELETE FROM " + sqltablename4 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        string sql5 = "DELETE FROM " + sqltablename5 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        string sql6 = "DELETE FROM " + sqltablename6 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        string sql7 = "DELETE FROM " + sqltablename7 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        string sql8 = "DELETE FROM " + sqltablename8 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        string sql9 = "";
        string sql10 = "";
        string sql11 = "";
        string sql12 = "";
        string sql13 = "";
        string sql14 = "";
        
        // Incoming acceptance rows for this standard are removed as well.
        sql9 = "DELETE FROM " + sqltablename9 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        sql10 = "DELETE FROM " + sqltablename10 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";

        // Gradebook assignments are kept but detached: their subject area, standard, benchmark
        // group, benchmark and instance references are all set to NULL.
        string sql16 = "UPDATE " + sqltablename16 + " SET SubjectAreaID = NULL, StandardID = NULL, BenchmarkGroupID = NULL, BenchmarkID = NULL, InstanceID = NULL WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";

        // Competency benchmark rows are likewise kept, with their _SB reference columns and
        // EndOfTermDate cleared.
        string sql19 = "UPDATE " + sqltablename19 + " SET SubjectAreaID_SB = NULL, StandardID_SB = NULL, BenchmarkGroupID_SB = NULL, BenchmarkID_SB = NULL, EndOfTermDate = NULL WHERE SubjectAreaID_SB = '" + SubjectAreaID + "' AND StandardID_SB = '" + StandardID + "';";

        // All the statements go to RunNonQueryTransaction together in one call. A table with no
        // matching rows needs no special handling, because a DELETE or UPDATE that matches nothing
        // changes nothing.
        DataAccess.RunNonQueryTransaction(sql + sql2 + sql3 + sql4 + sql5 + sql6 + sql7 + sql8 + sql9 + sql10 + sql11 + sql12 + sql13 + sql14 + sql16 + sql19);

        // Reloading rebinds the list, selects the first remaining standard and recomputes the
        // delete prompt for it.
        LoadStandards();
    }
    //=======================================================
    protected void btn_save_OnClick(object sender, System.EventArgs e)
    {
        string sqltablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string sqltablename2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string sqltablename3 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string sqltablename4 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string sqltablename5 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string sqltablename6 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string sqltablename7 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string sqltablename8 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string sqltablename9 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string sqltablename10 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults");
        string sqltablename13 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string sqltablename16 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string sqltablename17 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string sqltablename18 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        string sqltablename19 = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        string SubjectAreaID;
        string StandardID;
        string StandardID_new;
        string StandardName;
        string sql = "";
        bool existing_item = false;

        // StandardID is the ID selected in the list, which is an empty string after
        // btn_add_OnClick cleared the selection. StandardID_new is what the user typed, and
        // comparing the two detects a new or changed ID.
        SubjectAreaID = ddl_subject_area.SelectedValue;
        StandardID = lbox_standards.SelectedValue;
        StandardID_new = txt_standard_id.Text.Trim();
        StandardName = txt_standard_name.Text.Trim();

        SubjectAreaID = Common_thread_safe.StringCleaner(SubjectAreaID);
        StandardID = Common_thread_safe.StringCleaner(StandardID);
        StandardID_new = Common_thread_safe.StringCleaner(StandardID_new);
        StandardName = Common_thread_safe.StringCleaner(StandardName);

        // The list selection, not the text boxes, decides between insert and update:
        // btn_add_OnClick sets SelectedIndex to -1, while btn_edit_OnClick leaves it on the item
        // being edited.
        if (lbox_standards.SelectedIndex > -1)
        {
            existing_item = true;
        }

        try
        {
            // The duplicate check runs only when the ID is new or changed. It compares against the
            // items bound to the list box, which are the standards of the selected subject area.
            // On a match an alert is registered and nothing is written, so the form stays open.
            if (StandardID_new != StandardID)
            {
                if (lbox_standards.Items.FindByValue(StandardID_new) != null)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                    return;
                }
            }

            if (existing_item == true) //update existing entry
            {
                // The name update still uses the old ID in its WHERE clause, so it must come
                // before the statement that changes the ID; in the other order it would match no
                // row.
                sql = "UPDATE " + sqltablename + " SET Name = '" + StandardName + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND ID = '" + StandardID + "';";

                // Changing the ID rewrites it in the standards table and in each related table
                // listed, so rows that reference the standard still match it afterwards. The
                // competency benchmark table is matched and updated through its _SB columns.
                if (StandardID_new != StandardID)
                {
                    sql += "UPDATE " + sqltablename + " SET ID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND ID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename2 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename8 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename7 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename3 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename4 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename6 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename5 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename13 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename9 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename10 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename13 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename16 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename17 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +
                        "UPDATE " + sqltablename18 + " SET StandardID = '" + StandardID_new + "'" + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';" +

                        "UPDATE " + sqltablename19 + " SET StandardID_SB = '" + StandardID_new + "'" + " WHERE SubjectAreaID_SB = '" + SubjectAreaID + "' AND StandardID_SB = '" + StandardID + "';";
                }

                // The name update and any ID changes are sent together in one call.
                DataAccess.RunNonQueryTransaction(sql);
            }
            else //add new entry
            {
                // A new standard is filed under the selected subject area with the typed ID and
                // name.
                sql = "INSERT INTO " + sqltablename + "(SubjectAreaID, ID, Name) VALUES ('" + SubjectAreaID + "','" + StandardID_new + "', '" + StandardName + "');";
                DataAccess.RunNonQueryTransaction(sql);
            }
        }
        catch
        {
            // Any exception from the checks or the database calls ends here with one generic
            // alert. The method returns before pnl_edit is hidden, so the user's input stays in
            // the form.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoItemCreatedScript", "<script language='javascript'>alert('No Item Created.'); </script>", false);
            return;
        }

        // On success the form closes and the list is rebound, which selects the first standard
        // rather than the one just saved.
        pnl_edit.Visible = false;
        LoadStandards();
    }
    //=======================================================
    protected void btn_cancel_OnClick(object sender, System.EventArgs e)
    {
        //cancel any modifications
        //switch back to display view
        pnl_edit.Visible = false;
        // Enables again the buttons that btn_add_OnClick disabled, and restores a selection so
        // Edit and Delete have a target when the list has items.
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;
        if (lbox_standards.Items.Count > 0)
        {
            lbox_standards.SelectedIndex = 0;
        }
    }
    //=======================================================
    protected void FindDependents()
    {
        string sql;
        string str_dependents = "";
        DataTable dt;
        string SubjectAreaID;
        string StandardID;

        string sqltablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string sqltablename2 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string sqltablename3 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string sqltablename4 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string sqltablename5 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string sqltablename6 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string sqltablename7 = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");

        string sqltablename11 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        //Check for dependent elements
        dt = new DataTable();

        // Reads the same subject area and standard selection that btn_delete_OnClick will act on,
        // so the prompt describes the item the button deletes.
        SubjectAreaID = ddl_subject_area.SelectedValue;
        SubjectAreaID = Common_thread_safe.StringCleaner(SubjectAreaID);

        StandardID = lbox_standards.SelectedValue;
        StandardID = Common_thread_safe.StringCleaner(StandardID);

        // Each query only tests whether rows exist: any row matching the subject area and standard
        // appends a label with a trailing comma to str_dependents. Only the row count is used,
        // never the selected column.
        sql = "SELECT SubjectAreaID FROM " + sqltablename + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Standard Instances,";
        }

        sql = "SELECT SubjectAreaID FROM " + sqltablename2 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Standard Results,";
        }

        sql = "SELECT SubjectAreaID FROM " + sqltablename3 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Standard Calculated Results,";
        }

        sql = "SELECT SubjectAreaID FROM " + sqltablename4 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Benchmarks,";
        }

        sql = "SELECT SubjectAreaID FROM " + sqltablename5 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Benchmark Instances,";
        }

        sql = "SELECT SubjectAreaID FROM " + sqltablename6 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Benchmark Results,";
        }

        sql = "SELECT SubjectAreaID FROM " + sqltablename7 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Benchmark Calculated Results,";
        }

        // Gradebook assignments count as dependents here, although btn_delete_OnClick clears their
        // references instead of deleting them.
        sql = "SELECT AssignmentID FROM " + sqltablename11 + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "';";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        if (dt.Rows.Count > 0)
        {
            //has dependent entries
            str_dependents = str_dependents + "Gradebook Assignments,";
        }

        if (str_dependents != "")
        {
            // For example, finding instances and benchmarks gives "Standard
            // Instances,Benchmarks,", which becomes "Standard Instances,Benchmarks".
            str_dependents = str_dependents.Remove(str_dependents.Length - 1, 1); //remove trailing comma
        }

        // The message is stored in the button's OnClientClick, so the browser shows it before any
        // postback. A declined confirm, or the "return false" on the alert path, cancels the
        // click, and btn_delete_OnClick does not run.
        if (str_dependents != "")
        {
            // Only a UserID of -1 or AdministratorPriv of 1 may delete a standard that has
            // dependents. Other users who can see the button are told to remove the dependents
            // first.
            if ((CurrentUserSettings.GetCurrentUserSettings().UserID == -1) || (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1))
            {
                btn_delete.OnClientClick = "return confirm('There are dependent Standard and Benchmark definitions associated with this Standard (" + str_dependents + ").  They will be deleted as well.  Do you wish to continue?');";
            }
            else
            {
                btn_delete.OnClientClick = "alert('There are dependent Standard and Benchmark definitions associated with this Standard (" + str_dependents + "). You must remove the dependents first.'); return false;";
            }
        }
        else
        {
            // Without dependents, every user who sees the button gets the same plain confirmation.
            btn_delete.OnClientClick = "return confirm('This Standard will be permanently deleted.  Do you wish to continue?');";
        }
    }
    //=======================================================
    protected void lbox_standards_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Choosing another standard closes any open form, enables the buttons that Add may have
        // disabled, and recomputes the delete prompt for the new selection.
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;
        FindDependents();
    }
}
