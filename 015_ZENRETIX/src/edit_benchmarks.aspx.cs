/*
 * Maintains benchmark records under a chosen subject area, standard and benchmark group, reading
 * and writing tables whose names come from SqlTableDefinitions.GetYearAndBuildingNumTablename. The
 * three dropdowns cascade: a subject area change reloads standards, groups and benchmarks, and a
 * standard change reloads benchmarks. Each reload of the benchmark list selects its first row and
 * calls FindDependents, which decides what the delete button's client-side prompt says. Add and
 * edit open the edit panel, and save then builds an INSERT or UPDATE batch. Delete removes or
 * unlinks related rows, and both save and delete reload the list afterwards. The edit permission
 * is stored in ViewState because it is computed only on the first request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using System.Data;

public partial class edit_benchmarks : System.Web.UI.Page
{
    //**************************************  edit mode **************************************
    public bool edit_allowed
    {
        // Returns false when nothing has been stored yet, so any code reading the flag before
        // Page_Load sets it sees read-only mode.
        get
        {
            if (this.ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (Boolean)this.ViewState["edit_allowed"];
            }
        }
        set
        {
            // ViewState keeps the flag across postbacks; Page_Load sets it only on the first
            // request, so without this the event handlers would lose it.
            this.ViewState["edit_allowed"] = value;
        }

    }

    //**************************************  Page_Load **************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request; postbacks keep control contents through
        // ViewState and are handled by the event methods below.
        if (!Page.IsPostBack)
        {
            ////************  check for District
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

            //************  Set edit mode
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(13);
            // A user without the privilege sees the read-only label, and the two textboxes get the
            // read-only CSS class in addition to being disabled below.
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
                txt_benchmark_id.CssClass = "textbox_readonly";
                txt_benchmark_name.CssClass = "textbox_readonly";
            }
            btn_add.Visible = edit_allowed;
            btn_edit.Visible = edit_allowed;
            // Delete visibility follows its own rule, separate from edit_allowed: UserID -1,
            // AdministratorPriv 1 or StandardsPriv 1. So a user can see Delete while Add and Edit
            // stay hidden.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1 || CurrentUserSettings.GetCurrentUserSettings().StandardsPriv == 1)
            {
                btn_delete.Visible = true;
            }
            else
            {
                btn_delete.Visible = false;
            }
            // Disabling the listbox stops read-only users from changing the selection, which
            // drives FindDependents and the edit and delete targets.
            lbox_benchmarks.Enabled = edit_allowed;
            txt_benchmark_id.Enabled = edit_allowed;
            txt_benchmark_name.Enabled = edit_allowed;
            btn_cancel.Visible = edit_allowed;
            btn_save.Visible = edit_allowed;
            //************  Load Data
            LoadSubjectAreas();
            // Order matters: LoadStandards reads the subject area selection, and LoadBenchmarks
            // reads all three dropdowns. Each list must therefore be bound before the load that
            // depends on it.
            LoadStandards();
            LoadBenchmarkGroups();
            LoadBenchmarks();
            // Add needs a value in all three dropdowns because the INSERT in btn_save_OnClick
            // writes all three IDs into the new row.
            if (ddl_subject_area.Items.Count > 0 && ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0)
            {
                btn_add.Enabled = true;
            }
            else
            {
                btn_add.Enabled = false;
            }
        }
    }
    //*********************************  ddl_subject_area_OnSelectedIndexChanged  *********************************
    protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Hides any open add or edit form so its input is not saved against the newly filtered
        // lists.
        pnl_edit.Visible = false;
        LoadStandards();
        LoadBenchmarkGroups();
        LoadBenchmarks();
        // The subject area list is not checked here, since it is not reloaded; only its dependent
        // lists are.
        if (ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0)
        {
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }
    }

    //*********************************  ddl_standard_OnSelectedIndexChanged  *********************************
    protected void ddl_standard_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        pnl_edit.Visible = false;
        // Benchmark groups are not filtered by standard, so only the benchmark list needs
        // reloading.
        LoadBenchmarks();
    }

    //*********************************  LoadSubjectAreas  *********************************
    protected void LoadSubjectAreas()
    {
        string tablename_SB_SubjectAreas = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        // The display text is "ID - Name". For example, ID 3 with name Reading shows as "3 -
        // Reading". btn_edit_OnClick relies on this format to recover the name.
        string strSQLPlus = "SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + tablename_SB_SubjectAreas + " ORDER BY ID;";
        DataTable SB_dt = DataAccess.RunSqlQuerywithDataTable(strSQLPlus);
        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = SB_dt;
        ddl_subject_area.DataBind();
    }

    //*********************************  LoadStandards  *********************************
    protected void LoadStandards()
    {
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string tablename_SB_Standards = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        // Standards are filtered by the selected subject area only.
        string strSQLPlus = "SELECT SubjectAreaID , ID , CONCAT(ID, ' - ', Name) AS Name FROM " + tablename_SB_Standards + " WHERE SubjectAreaID = '" + subject_area_id + "' ORDER BY ID;";
        DataTable SB_dt = DataAccess.RunSqlQuerywithDataTable(strSQLPlus);
        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";
        ddl_standard.DataSource = SB_dt;
        ddl_standard.DataBind();
    }//end LoadStandards

    //*********************************  LoadBenchmarkGroups  *********************************
    protected void LoadBenchmarkGroups()
    {
        string subject_area_id = ddl_subject_area.SelectedValue;
        string tablename_SB_BenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        // Unlike standards, groups are not filtered by subject area, so every row of the table is
        // listed.
        string strSQLPlus = "SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + tablename_SB_BenchmarkGroups + " ORDER BY ID;";
        DataTable SB_dt = DataAccess.RunSqlQuerywithDataTable(strSQLPlus);
        ddl_benchmark_group.DataTextField = "Name";
        ddl_benchmark_group.DataValueField = "ID";
        ddl_benchmark_group.DataSource = SB_dt;
        ddl_benchmark_group.DataBind();
    }//end LoadBenchmarkGroups

    //*********************************  LoadBenchmarks  *********************************
    protected void LoadBenchmarks()
    {
        string tablename_SB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string benchmark_group_id = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        // The listbox shows only benchmarks matching all three current selections, with the same
        // "ID - Name" display text.
        string strSQLPlus = "SELECT SubjectAreaID , ID , CONCAT(ID, ' - ', Name) AS Name FROM " + tablename_SB_Benchmarks + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' ORDER BY ID;";
        DataTable SB_dt = DataAccess.RunSqlQuerywithDataTable(strSQLPlus);
        lbox_benchmarks.DataTextField = "Name";
        lbox_benchmarks.DataValueField = "ID";
        lbox_benchmarks.DataSource = SB_dt;
        lbox_benchmarks.DataBind();
        // Selecting the first row gives btn_edit and btn_delete a real selection, and lets
        // FindDependents set the delete prompt for it.
        if (SB_dt.Rows.Count > 0)
        {
            lbox_benchmarks.SelectedIndex = 0;
            btn_edit.Enabled = true;
            btn_delete.Enabled = true;
            FindDependents();
        }
        else
        {
            // With no rows there is no selected item, and btn_edit_OnClick reads SelectedItem, so
            // both buttons are disabled.
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }
    }//end LoadBenchmarks

    //*********************************  btn_add_OnClick  *********************************
    protected void btn_add_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = true;
        btn_edit.Enabled = false;
        btn_delete.Enabled = false;
        txt_benchmark_name.Text = "";
        txt_benchmark_id.Text = "";
        // An index of -1 is how btn_save_OnClick tells an add from an edit, so this must stay
        // cleared until save.
        lbox_benchmarks.SelectedIndex = -1;
        txt_benchmark_id.Focus();
    }

    //*********************************  btn_edit_OnClick  *********************************
    protected void btn_edit_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = true;
        // The item value holds the benchmark ID, and the text holds "ID - Name".
        txt_benchmark_id.Text = lbox_benchmarks.SelectedItem.Value;
        // Cuts off everything up to the first " - ". For "12 - Fractions", IndexOf returns 2, plus
        // 3 gives 5, leaving "Fractions". A name that itself contains " - " stays whole because
        // only the first occurrence is used.
        txt_benchmark_name.Text = lbox_benchmarks.SelectedItem.Text.Substring(lbox_benchmarks.SelectedItem.Text.IndexOf(" - ", 0) + 3);
        txt_benchmark_name.Focus();
    }

    //*********************************  btn_delete_OnClick  *********************************
    protected void btn_delete_OnClick(object sender, EventArgs e)
    {
        // Closes the edit form before the selected benchmark and its related rows are removed.
        pnl_edit.Visible = false;

        //***********  Get Table Names
        string tablename_SB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string tablename_SB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string tablename_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string tablename_SB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");

        string tablename_Incoming_BenchmarkResultsAcceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string tablename_Incoming_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string tablename_Incoming_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated");

        string tablename_Gradebook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string tablename_Gradebook_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");

        string tablename_GradeBook_CompetencyBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        //**********  Parameters
        string subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string benchmark_group_id = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string benchmark_id = Common_thread_safe.StringCleaner(lbox_benchmarks.SelectedValue);

        //**********  SQL Delete Commands
        string sqlStringDelete = "DELETE FROM " + tablename_SB_Benchmarks + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND ID = '" + benchmark_id + "';";
        // Related tables are matched on the same four-part key, with BenchmarkID in place of ID.
        string build_benchmarkinstances = "DELETE FROM " + tablename_SB_BenchmarkInstances + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        string build_benchmarkresults = "DELETE FROM " + tablename_SB_BenchmarkResults + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        string build_benchmarkresultscalculated = "DELETE FROM " + tablename_SB_BenchmarkResultsCalculated + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";

        string build_incoming_benchmarkresultsacceptance = "";
        string build_incoming_benchmarkresults = "";
        string build_incoming_benchmarkresultscalculated = "";
        build_incoming_benchmarkresultsacceptance = "DELETE FROM " + tablename_Incoming_BenchmarkResultsAcceptance + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";

        string build_gradebook_sb_benchmarkresults = "DELETE FROM " + tablename_Gradebook_SB_BenchmarkResults + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        // Gradebook assignments are kept rather than deleted; their benchmark columns, including
        // InstanceID, are set to NULL so they no longer point at the removed benchmark.
        string build_gradebook_assignments = "UPDATE " + tablename_Gradebook_Assignments + " SET SubjectAreaID = NULL, StandardID = NULL, BenchmarkGroupID = NULL, BenchmarkID = NULL, InstanceID = NULL WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";

        // Competency links are likewise kept, clearing the _SB key columns and EndOfTermDate.
        string build_gradebook_competencybenchmarks = "UPDATE " + tablename_GradeBook_CompetencyBenchmarks + " SET SubjectAreaID_SB = NULL, StandardID_SB = NULL, BenchmarkGroupID_SB = NULL, BenchmarkID_SB = NULL, EndOfTermDate = NULL WHERE SubjectAreaID_SB = '" + subject_area_id + "' AND StandardID_SB = '" + standard_id + "' AND BenchmarkGroupID_SB = '" + benchmark_group_id + "' AND BenchmarkID_SB = '" + benchmark_id + "';";

        // All statements are joined into one string and sent to RunNonQueryTransaction as a single
        // batch.
        DataAccess.RunNonQueryTransaction(sqlStringDelete + build_benchmarkinstances + build_benchmarkresults + build_benchmarkresultscalculated +
            build_incoming_benchmarkresultsacceptance + build_incoming_benchmarkresults + build_incoming_benchmarkresultscalculated +
            build_gradebook_sb_benchmarkresults + build_gradebook_assignments + build_gradebook_competencybenchmarks);

        // Reloading selects the first remaining benchmark, or disables Edit and Delete if none
        // remain.
        LoadBenchmarks();
    }

    //*********************************  btn_save_OnClick  *********************************
    protected void btn_save_OnClick(object sender, EventArgs e)
    {

        //***********  Get Table Names
        string tablename_SB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string tablename_SB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string tablename_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string tablename_SB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");

        string tablename_Incoming_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");

        string tablename_Gradebook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string tablename_Gradebook_SB_BenchmarkCalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string tablename_Gradebook_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");

        string tablename_GradeBook_CompetencyBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        //***********  Get parameters
        string subject_area_id = ddl_subject_area.SelectedValue;
        string standard_id = ddl_standard.SelectedValue;
        string benchmark_group_id = ddl_benchmark_group.SelectedValue;
        string benchmark_id = lbox_benchmarks.SelectedValue;
        string benchmark_id_new = txt_benchmark_id.Text.Trim();
        string benchmark_name_new = txt_benchmark_name.Text.Trim();
        //***** Clean values
        subject_area_id = Common_thread_safe.StringCleaner(subject_area_id);
        benchmark_group_id = Common_thread_safe.StringCleaner(benchmark_group_id);
        standard_id = Common_thread_safe.StringCleaner(standard_id);
        benchmark_id = Common_thread_safe.StringCleaner(benchmark_id);
        benchmark_id_new = Common_thread_safe.StringCleaner(benchmark_id_new);
        benchmark_name_new = Common_thread_safe.StringCleaner(benchmark_name_new);
        //**********  SQL Command Variable
        string sqlCommand = "";
        //**********  Determine if edit or add
        bool edit_flag = false;
        // The selection state set by btn_add_OnClick (-1) or btn_edit_OnClick (a row) decides
        // between UPDATE and INSERT.
        if (lbox_benchmarks.SelectedIndex > -1)
        {
            edit_flag = true;
        }
        try
        {
            //**********  check for an existing new id to avoid duplicate entry
            if (benchmark_id_new != benchmark_id && lbox_benchmarks.Items.FindByValue(benchmark_id_new) != null)
            {
                // ScriptManager registration lets the alert run after a partial postback inside an
                // UpdatePanel.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                return;
            }

            if (edit_flag)
            {
                //************  update 
                sqlCommand = "UPDATE " + tablename_SB_Benchmarks + " SET Name = '" + benchmark_name_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND ID = '" + benchmark_id + "';";
                // The name UPDATE above still matches the old ID, so it must come before the ID
                // change. The ID change then moves the benchmark row and every referencing table
                // from the old ID to the new one in the same batch.
                if (benchmark_id_new != benchmark_id)
                {
                    //************  change ID
                    sqlCommand = sqlCommand + "UPDATE " + tablename_SB_Benchmarks + " SET ID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND ID = '" + benchmark_id + "';" +
                        "UPDATE " + tablename_SB_BenchmarkInstances + " SET BenchmarkID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';" +
                        "UPDATE " + tablename_SB_BenchmarkResultsCalculated + " SET BenchmarkID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';" +
                        "UPDATE " + tablename_SB_BenchmarkResults + " SET BenchmarkID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';" +
                        "UPDATE " + tablename_Incoming_BenchmarkResults + " SET BenchmarkID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';" +
                        "UPDATE " + tablename_Gradebook_Assignments + " SET BenchmarkID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';" +      
                        "UPDATE " + tablename_Gradebook_SB_BenchmarkCalculation + " SET BenchmarkID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';" +
                        "UPDATE " + tablename_Gradebook_SB_BenchmarkResults + " SET BenchmarkID = '" + benchmark_id_new + "' WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';" +
                        "UPDATE " + tablename_GradeBook_CompetencyBenchmarks + " SET BenchmarkID_SB = '" + benchmark_id_new + "' WHERE SubjectAreaID_SB = '" + subject_area_id + "' AND StandardID_SB = '" + standard_id + "' AND BenchmarkGroupID_SB = '" + benchmark_group_id + "' AND BenchmarkID_SB = '" + benchmark_id + "';";
                }
                // For an edit, the name change and any ID cascade go through one call.
                DataAccess.RunNonQueryTransaction(sqlCommand);
            }
            else
            {
                //************  add new
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_SB_Benchmarks + " (SubjectAreaID, StandardID, BenchmarkGroupID, ID, Name) VALUES ('" + subject_area_id + "','" + standard_id + "', '" + benchmark_group_id + "', '" + benchmark_id_new + "', '" + benchmark_name_new + "');");
            }
        }
        catch
        {
            // Any exception from the add or edit branch lands here with the same message. The
            // method returns early, so the edit panel stays open and the list is not reloaded.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoItemCreatedScript", "<script language='javascript'>alert('No Item Created.'); </script>", false);
            return;
        }
        pnl_edit.Visible = false;
        LoadBenchmarks();
        // After a successful add, the form is reopened empty for the next entry; after an edit, it
        // stays closed.
        if (!edit_flag)
        {
            btn_add_OnClick(sender, e);
        }
    }

    //*********************************  btn_cancel_OnClick  *********************************
    protected void btn_cancel_OnClick(object sender, EventArgs e)
    {
        pnl_edit.Visible = false;
        // Restores the buttons that btn_add_OnClick disabled, and reselects the first row so Edit
        // and Delete have a target again.
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;
        if (lbox_benchmarks.Items.Count > 0)
        {
            lbox_benchmarks.SelectedIndex = 0;
        }
    }
    //*********************************  FindDependents  *********************************
    protected void FindDependents()
    {
        //***********  Get Table Names
        string tablename_SB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string tablename_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string tablename_SB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string tablename_Gradebook_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string tablename_Gradebook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        //***********  Prepare Variables
        string found_in = "";
        // One DataTable variable is reused for each dependency query; only its row count is read.
        DataTable theDataTable = new DataTable();
        string subject_area_id = ddl_subject_area.SelectedValue;
        subject_area_id = Common_thread_safe.StringCleaner(subject_area_id);
        string standard_id = ddl_standard.SelectedValue;
        standard_id = Common_thread_safe.StringCleaner(standard_id);
        string benchmark_group_id = ddl_benchmark_group.SelectedValue;
        benchmark_group_id = Common_thread_safe.StringCleaner(benchmark_group_id);
        string benchmark_id = lbox_benchmarks.SelectedValue;
        benchmark_id = Common_thread_safe.StringCleaner(benchmark_id);
        //***********  Build SQL String
        //***** Benchmark Instances
        string sqlStringbuild = "SELECT SubjectAreaID FROM " + tablename_SB_BenchmarkInstances + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        theDataTable = DataAccess.RunSqlQuerywithDataTable(sqlStringbuild);
        // Each related table that has at least one matching row adds its label plus a comma to
        // found_in.
        if (theDataTable.Rows.Count > 0)
        {
            found_in = found_in + "Benchmark Instances,";
        }
        //***** Benchmark Results
        sqlStringbuild = "SELECT SubjectAreaID FROM " + tablename_SB_BenchmarkResults + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        theDataTable = DataAccess.RunSqlQuerywithDataTable(sqlStringbuild);
        if (theDataTable.Rows.Count > 0)
        {
            found_in = found_in + "Benchmark Results,";
        }
        //***** Benchmark Results Calculated
        sqlStringbuild = "SELECT SubjectAreaID FROM " + tablename_SB_BenchmarkResultsCalculated + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        theDataTable = DataAccess.RunSqlQuerywithDataTable(sqlStringbuild);
        if (theDataTable.Rows.Count > 0)
        {
            found_in = found_in + "Benchmark Calculated Results,";
        }
        //***** Gradebook Assignments
        sqlStringbuild = "SELECT AssignmentID FROM " + tablename_Gradebook_Assignments + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        // Assignments are checked on the full four-part key, but only AssignmentID is selected
        // because only the row count matters.
        theDataTable = DataAccess.RunSqlQuerywithDataTable(sqlStringbuild);
        if (theDataTable.Rows.Count > 0)
        {
            found_in = found_in + "Gradebook Assignments,";
        }
        //***** Gradebook Benchmark Results
        sqlStringbuild = "SELECT SubjectAreaID FROM " + tablename_Gradebook_SB_BenchmarkResults + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND BenchmarkID = '" + benchmark_id + "';";
        // This check matches subject area, standard and benchmark ID only, without the benchmark
        // group.
        theDataTable = DataAccess.RunSqlQuerywithDataTable(sqlStringbuild);
        if (theDataTable.Rows.Count > 0)
        {
            found_in = found_in + "Gradebook Benchmark Results,";
        }
        

        //************  Prepare list or change OnClientClick
        if (found_in != "")
        {
            // Drops the trailing comma. For example, "Benchmark Instances,Benchmark Results,"
            // becomes "Benchmark Instances,Benchmark Results".
            found_in = found_in.Remove(found_in.Length - 1, 1);
        }
        if (found_in != "")
        {
            // When dependents exist, only UserID -1 or administrators get a confirm that can let
            // the postback through. Other users, including those who see Delete through
            // StandardsPriv, get an alert followed by return false, which cancels the click.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
            {
                btn_delete.OnClientClick = "return confirm('There are dependent Standard and Benchmark definitions associated with this Benchmark (" + found_in + ").  They will be deleted as well.  Do you wish to continue?');";
            }
            else
            {
                btn_delete.OnClientClick = "alert('There are dependent Standard and Benchmark definitions associated with this Benchmark (" + found_in + "). You must remove the dependents first.'); return false;";
            }
        }
        else
        {
            // Without dependents, any user who can see the button gets a plain confirm before the
            // delete postback.
            btn_delete.OnClientClick = "return confirm('This Benchmark will be permanently deleted.  Do you wish to continue?');";
        }
    }//end FindDependents

    //*********************************  lbox_benchmarks_OnSelectedIndexChanged  *********************************
    protected void lbox_benchmarks_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the selection drops any open edit and recomputes the delete prompt for the
        // newly selected benchmark.
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;
        FindDependents();
    }

}//end edit_benchmarks
