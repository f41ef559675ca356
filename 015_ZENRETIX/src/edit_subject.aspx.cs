/*
 * Lets a user view, add, rename, re-key and delete subject areas, with every table name resolved
 * through SqlTableDefinitions.GetYearAndBuildingNumTablename. On first load, Page_Load sets which
 * controls are enabled from the user's privileges and fills the list box from the subject area
 * table. Whenever a list entry becomes selected, FindDependents checks the related tables and sets
 * the browser-side prompt on the delete button. Add and Edit open an edit panel; btn_save turns it
 * into an INSERT, or into UPDATEs that rewrite the subject area ID across the related tables when
 * the ID changes. The list box selection is shared state between the handlers: a SelectedIndex of
 * -1 marks add mode, and each successful save or delete reloads the list and selects its first
 * row.
 */
using System;
using System.Data;
using System.Web.UI;


public partial class edit_subject : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the value survives postbacks. It reads as false until Page_Load assigns
    /// it on the first request, and no other method writes it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (this.ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (bool)this.ViewState["edit_allowed"];
        }
        set
        {
            this.ViewState["edit_allowed"] = value;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Only when LoggedIntoDistrict returns false does the method go on to the privilege
            // checks and the list load below. When it returns true, the method shows
            // pnl_indistrict and returns at once.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                return;
            }

            // Edit allowed
            this.edit_allowed = CurrentUserSettings.GetCurrentUserPriv(13);
            // A user without the privilege sees the read-only label, and the add and edit buttons
            // are hidden.
            if (this.edit_allowed == false)
            {
                this.lbl_Read_Only.Visible = true;
            }
            this.btn_add.Visible = this.edit_allowed;
            this.btn_edit.Visible = this.edit_allowed;

            // The delete button's visibility comes from separate settings, not from edit_allowed.
            // It is shown for UserID -1 or when AdministratorPriv or StandardsPriv equals 1.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1 || CurrentUserSettings.GetCurrentUserSettings().StandardsPriv == 1)
            {
                this.btn_delete.Visible = true;
            }
            else
            {
                this.btn_delete.Visible = false;
            }
            // The textboxes are disabled as well as given the read-only style below, so a
            // read-only user cannot type into the edit fields.
            this.lbox_subjects.Enabled = this.edit_allowed;
            this.btn_save.Visible = this.edit_allowed;
            this.btn_cancel.Visible = this.edit_allowed;
            this.txt_subject_area_id.Enabled = this.edit_allowed;
            this.txt_subject_area_name.Enabled = this.edit_allowed;

            if (this.edit_allowed == false)
            {
                this.txt_subject_area_id.CssClass = "textbox_readonly";
                this.txt_subject_area_name.CssClass = "textbox_readonly";
            }

            this.LoadSubjectAreas();
        }
    }

    /// <summary>
    /// Binds the list box to every subject area ordered by ID and resets the selection to the first
    /// row. An empty table leaves nothing selected, so edit and delete are disabled because both
    /// handlers read the current selection.
    /// </summary>
    protected void LoadSubjectAreas()
    {
        string subject_area_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        // The display text joins ID and Name with " - "; btn_edit_OnClick relies on that separator
        // to recover the name. For example, ID MA and Name Math give the text "MA - Math" with the
        // value "MA".
        string selstr = "SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + subject_area_tn + " ORDER BY ID;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selstr);
        this.lbox_subjects.DataTextField = "Name";
        this.lbox_subjects.DataValueField = "ID";
        this.lbox_subjects.DataSource = dt;
        this.lbox_subjects.DataBind();

        // Selecting row 0 in code does not raise SelectedIndexChanged. FindDependents is therefore
        // called directly so the delete prompt matches the first subject area.
        if (dt.Rows.Count > 0)
        {
            this.lbox_subjects.SelectedIndex = 0;
            this.btn_edit.Enabled = true;
            this.btn_delete.Enabled = true;
            this.FindDependents();

        }
        else
        {
            this.btn_edit.Enabled = false;
            this.btn_delete.Enabled = false;
        }
    }

    /// <summary>
    /// Enters add mode by clearing the fields and the list selection.
    /// </summary>
    protected void btn_add_OnClick(Object sender, EventArgs e)
    {
        this.pnl_edit.Visible = true;
        this.btn_edit.Enabled = false;
        this.btn_delete.Enabled = false;
        this.txt_subject_area_name.Text = "";
        this.txt_subject_area_id.Text = "";
        // Setting SelectedIndex to -1 is what makes btn_save_OnClick choose the INSERT path, and
        // it also makes SelectedValue empty there.
        this.lbox_subjects.SelectedIndex = -1;
        this.txt_subject_area_id.Focus();
    }

    /// <summary>
    /// Enters edit mode for the selected entry. The ID comes from the item value and the name is
    /// cut out of the display text built in LoadSubjectAreas.
    /// </summary>
    protected void btn_edit_OnClick(Object sender, EventArgs e)
    {
        this.pnl_edit.Visible = true;
        this.txt_subject_area_id.Text = this.lbox_subjects.SelectedItem.Value;

        // Only the first " - " is searched for, so a name that itself contains " - " is kept
        // whole. For "MA - Math", dashpos is 2 and Substring(5) yields "Math".
        int dashpos = this.lbox_subjects.SelectedItem.Text.IndexOf(" - ", 0);
        this.txt_subject_area_name.Text = this.lbox_subjects.SelectedItem.Text.Substring(dashpos + 3);


        this.txt_subject_area_name.Focus();
    }

    /// <summary>
    /// Deletes the selected subject area together with rows that carry its ID in the related
    /// tables. The browser-side prompt set by FindDependents runs before this postback.
    /// </summary>
    protected void btn_delete_OnClick(Object sender, EventArgs e)
    {
        this.pnl_edit.Visible = false;
        // The ID is passed through StringCleaner before it is placed inside the quoted SQL
        // literals below.
        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(this.lbox_subjects.SelectedValue);

        string subject_area_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standards_instances_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string standardresults_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string standardresultscalc_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string benchmark_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");

        string benchmark_instances_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string benchmarkresults_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string benchmarkresultscalc_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string resdefs_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        string incoming_result_acceptance_tn_bm= SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string incoming_result_acceptance_tn_st = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");
        
          // Dont need to delete any incoming standards/benchmark results

        string gb_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        string gb_bm_calculation_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string gb_bm_results = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string gb_st_results = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string gb_comp_bm = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

    


        // Each statement ends with a semicolon so the statements can be joined into one batch.
        // Every one matches on the same cleaned ID.
        string deletestr1 = "DELETE FROM " + subject_area_tn + " WHERE ID = '" + subject_area_id + "';";
        string deletestr2 = "DELETE FROM " + standards_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr3 = "DELETE FROM " + standards_instances_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr4 = "DELETE FROM " + standardresults_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr5 = "DELETE FROM " + standardresultscalc_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr6 = "DELETE FROM " + benchmark_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr7 = "DELETE FROM " + benchmark_instances_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr8 = "DELETE FROM " + benchmarkresults_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr9 = "DELETE FROM " + benchmarkresultscalc_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        string deletestr10 = "DELETE FROM " + resdefs_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
  
    string deletestr21 = "DELETE FROM " + incoming_result_acceptance_tn_bm + " WHERE SubjectAreaID = '" + subject_area_id + "';";
    string deletestr22 = "DELETE FROM " + incoming_result_acceptance_tn_st + " WHERE SubjectAreaID = '" + subject_area_id + "';";
   
    // Gradebook assignments are not deleted. Their subject area, standard, benchmark group,
    // benchmark and instance links are set to NULL, so the assignments remain.
    string deletestr25 = "UPDATE " + gb_assignments + " SET SubjectAreaID = NULL, StandardID = NULL, BenchmarkGroupID = NULL, BenchmarkID = NULL, InstanceID = NULL WHERE SubjectAreaID = '" + subject_area_id + "';";
    string deletestr26 = "DELETE FROM " + gb_bm_calculation_tn + " WHERE SubjectAreaID = '" + subject_area_id + "';";
    string deletestr27 = "DELETE FROM " + gb_bm_results + " WHERE SubjectAreaID = '" + subject_area_id + "';";
    string deletestr28 = "DELETE FROM " + gb_st_results + " WHERE SubjectAreaID = '" + subject_area_id + "';";

   
    // Competency benchmark rows are kept in the same way. Their links and EndOfTermDate are set to
    // NULL.
    string deletestr29 = "UPDATE " + gb_comp_bm + " SET SubjectAreaID_SB = NULL, StandardID_SB = NULL, BenchmarkGroupID_SB = NULL, BenchmarkID_SB = NULL, EndOfTermDate = NULL WHERE SubjectAreaID_SB = '" + subject_area_id + "';";

        // All statements go to RunNonQueryTransaction as one string. The two gradebook UPDATEs are
        // placed after the gradebook deletes, and gradebook_competency_benchmarks is updated last.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            deletestr1 + 
            deletestr2 + 
            deletestr3 + 
            deletestr4 + 
            deletestr5 + 
            deletestr6 + 
            deletestr7 +
            deletestr8 + 
            deletestr9 + 
            deletestr10 + 
            deletestr21 +
            deletestr22 +
            deletestr26 +
            deletestr27 +
            deletestr28 +
            deletestr25 +
            deletestr29
            );

        // Reloading the list drops the deleted entry and selects the first remaining one, which
        // also refreshes the delete prompt.
        this.LoadSubjectAreas();
    }

    /// <summary>
    /// Saves the edit panel. It either inserts a new subject area or updates the selected one, and
    /// it carries an ID change over to every related table in the batch.
    /// </summary>
    protected void btn_save_OnClick(Object sender, EventArgs e)
    {
        string subject_area_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standard_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string benchmark_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string benchmarkresults_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string benchmarkresultscalc_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string standardresults_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string standardresultscalc_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string resdefs_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string incoming_result_bm = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string incoming_result_st = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResults");
        string gb_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gb_bm_calculation_tn = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string gb_bm_results = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string gb_st_results = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string gb_comp_bm = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        // The previous ID comes from the list selection, which is empty in add mode because
        // btn_add_OnClick sets SelectedIndex to -1.
        string pre_subject_area_id = this.lbox_subjects.SelectedValue;
        string subject_area_id = this.txt_subject_area_id.Text.Trim();
        string subject_area_name = this.txt_subject_area_name.Text.Trim();

        pre_subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(pre_subject_area_id);
        subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(subject_area_id);
        subject_area_name = GalmeNia.Common_thread_safe.StringCleaner(subject_area_name);

        string savestr = "";
        // The path is chosen from the list selection, not from the textbox contents.
        bool modify = (this.lbox_subjects.SelectedIndex > -1);

        try
        {
            // The duplicate check runs only when the ID differs from the selected one, so renaming
            // an entry without changing its ID passes. Adding "MA" while "MA" is already listed
            // compares "" to "MA", finds the item and shows the alert without saving.
            if ((subject_area_id != pre_subject_area_id) && (this.lbox_subjects.Items.FindByValue(subject_area_id) != null))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                return;
            }
            else if (modify)
            {
                // The name is updated by the old ID first. The statement that changes the ID comes
                // later in the batch, so the old ID must still match here.
                savestr = "UPDATE " + subject_area_tn + " SET Name = '" + subject_area_name + "' WHERE ID = '" + pre_subject_area_id + "';";

                // When the ID changes, the subject area row and the SubjectAreaID column of each
                // listed table are rewritten from the old value to the new one. In
                // gradebook_competency_benchmarks the column used is SubjectAreaID_SB.
                if (subject_area_id != pre_subject_area_id)
                {

                    //Database does not automatically update for the ID.

                    savestr += "UPDATE " + subject_area_tn + " SET ID = '" + subject_area_id + "' WHERE ID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + resdefs_tn + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + standards_table + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + standard_instances_table + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + standardresultscalc_tn + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +
                        "UPDATE " + standardresults_tn + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + benchmark_table + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + benchmark_instances_table + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + benchmarkresultscalc_tn + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +
                        "UPDATE " + benchmarkresults_tn + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + incoming_result_bm + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + incoming_result_st + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +

                        "UPDATE " + gb_assignments + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +
                        "UPDATE " + gb_bm_calculation_tn + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +
                        "UPDATE " + gb_bm_results + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +
                        "UPDATE " + gb_st_results + " SET SubjectAreaID = '" + subject_area_id + "' WHERE SubjectAreaID = '" + pre_subject_area_id + "';" +
                        "UPDATE " + gb_comp_bm + " SET SubjectAreaID_SB = '" + subject_area_id + "' WHERE SubjectAreaID_SB = '" + pre_subject_area_id + "';"
                        ;

                }
                // The name update and any ID rewrites are sent together as one batch.
                TelmeLio.DataAccess.RunNonQueryTransaction(savestr);
            }
            else
            {
                // In add mode a new row is inserted using the ID and name taken from the
                // textboxes.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + subject_area_tn + "(ID, Name) VALUES ('" + subject_area_id + "', '" + subject_area_name + "');");
            }
        }
        catch
        {
            // Any exception from the code in the try block ends up here. The edit panel stays open
            // and the list is not reloaded.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoItemCreatedScript", "<script language='javascript'>alert('No Item Created.'); </script>", false);
            return;
        }
        // This point is reached only on success. Reloading the list selects its first row again
        // instead of the entry just saved.
        this.pnl_edit.Visible = false;
        this.LoadSubjectAreas();
    }

    /// <summary>
    /// Leaves the edit panel without saving. It re-enables the buttons that btn_add_OnClick
    /// disabled and restores the default selection.
    /// </summary>
    protected void btn_cancel_OnClick(Object sender, EventArgs e)
    {
        this.pnl_edit.Visible = false;
        this.btn_add.Enabled = true;
        this.btn_edit.Enabled = true;
        this.btn_delete.Enabled = true;
        if (this.lbox_subjects.Items.Count > 0)
        {
            this.lbox_subjects.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Builds a comma-joined list of the related tables that hold rows for the selected ID. That
    /// list decides whether the delete button's browser-side script asks for confirmation or blocks
    /// the postback.
    /// </summary>
    protected void FindDependents()
    {
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standard_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string benchmark_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string resdefs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string benchmarkscores_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string benchmarkscorescalc_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string standardscores_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string standardscorescalc_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");

        string gradebookassignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebookbmcalculation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string gradebookbmresults_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string gradebookstresults_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string gbcompbenchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string gbcompresdefs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");


        string dependents_list = "";
        DataTable dt = new DataTable();

        string subject_area_id = this.lbox_subjects.SelectedValue;
        subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(subject_area_id);

        // Each check below follows the same pattern: it selects matching rows, and a row count
        // above zero adds that table's label followed by a comma.
        string dependentstr = "SELECT SubjectAreaID FROM " + standards_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Standards,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + standard_instances_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Standard Instances,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + standardscores_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Standard Results,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + standardscorescalc_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Standard Calculated Results,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + benchmark_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Benchmarks,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + benchmark_instances_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Benchmark Instances,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + benchmarkscores_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Benchmark Results,";
        }
        dependentstr = "SELECT SubjectAreaID FROM " + benchmarkscorescalc_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Benchmark Calculated Results,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + resdefs_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Result Definitions,";
        }

        // The assignment check selects AssignmentID, but it matches on SubjectAreaID like the
        // other checks.
        dependentstr = "SELECT AssignmentID FROM " + gradebookassignments_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Gradebook Assignments,";
        }

        dependentstr = "SELECT SubjectAreaID FROM " + gradebookbmresults_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Gradebook Benchmark Results,";
        }
        dependentstr = "SELECT SubjectAreaID FROM " + gradebookstresults_table + " WHERE SubjectAreaID = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Gradebook Standard Results,";
        }

        // The competency table is matched on SubjectAreaID_SB, the same column that
        // btn_delete_OnClick and btn_save_OnClick use for this table.
        dependentstr = "SELECT SubjectAreaID FROM " + gbcompbenchmarks_table + " WHERE SubjectAreaID_SB = '" + subject_area_id + "';";
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(dependentstr);
        if (dt.Rows.Count > 0)
        {
            dependents_list += "Gradebook Competency Benchmarks,";
        }


        if (dependents_list != "")
        {
            // Drops the trailing comma. For example, "Standards,Benchmarks," becomes
            // "Standards,Benchmarks", with no space after each comma.
            dependents_list = dependents_list.Remove(dependents_list.Length - 1, 1);
        }

        if (dependents_list != "")
        {
            // Only UserID -1 or AdministratorPriv 1 may delete a subject area that has dependents,
            // after confirming. The confirm returns false on Cancel, which stops the postback.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
            {
                this.btn_delete.OnClientClick = "return confirm('There are dependent Standard and Benchmark definitions associated with this Subject Area (" + dependents_list + ").  They will be deleted as well.  Do you wish to continue?');";
            }
            else
            {
                // Other users, including those shown the button through StandardsPriv, get an
                // alert, and return false always cancels the postback.
                this.btn_delete.OnClientClick = "alert('There are dependent Standard and Benchmark definitions associated with this Subject Area (" + dependents_list + "). You must remove the dependents first.'); return false;";
            }
        }
        else
        {
            // Without dependents every user who can see the button gets a plain confirmation.
            this.btn_delete.OnClientClick = "return confirm('This Subject Area will be permanently deleted.  Do you wish to continue?');";
        }
    }

    /// <summary>
    /// Hides any open edit panel, re-enables the buttons, and recomputes the delete prompt for the
    /// newly selected subject area.
    /// </summary>
    protected void lbox_subjects_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        this.pnl_edit.Visible = false;
        this.btn_add.Enabled = true;
        this.btn_edit.Enabled = true;
        this.btn_delete.Enabled = true;
        this.FindDependents();
    }


}
