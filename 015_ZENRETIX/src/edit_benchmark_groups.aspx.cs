/*
 * Backs a web page where benchmark groups, each an ID and a name in a year-and-building-specific
 * table, are listed, added, renamed, re-keyed and deleted. Page_Load sets permissions and fills
 * the list box once. The button and selection handlers then reuse the list box's selected value as
 * the key for every SQL statement. When an ID changes, saving rewrites the group and then the
 * matching BenchmarkGroupID columns in related tables. Deleting removes or nulls dependent rows in
 * one batch. FindDependents runs after each load or selection to set the delete button's browser
 * prompt.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;
using GalmeNia;

public partial class edit_benchmark_groups : System.Web.UI.Page
{
    /// <summary>
    /// Runs setup only on the first request; on postbacks the control states set here come back
    /// from view state, so event handlers do not repeat these checks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            #region District?
            // When LoggedIntoDistrict() is true, the in-district panel is shown and the method
            // returns at once, so the permission setup and LoadBenchmarkGroups below run only when
            // it is false.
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
            #endregion

            #region Check Allowed
            // The result is stored in the edit_allowed view-state property, so it is kept across
            // later postbacks of this page.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(13);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            btn_add.Visible = edit_allowed;
            btn_edit.Visible = edit_allowed;

            // Delete visibility is decided apart from edit_allowed: a UserID of -1,
            // AdministratorPriv 1 or StandardsPriv 1 shows it, even when the read-only label is
            // shown.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1 || CurrentUserSettings.GetCurrentUserSettings().StandardsPriv == 1)
            {
                btn_delete.Visible = true;
            }
            else
            {
                btn_delete.Visible = false;
            }

            lbox_benchmark_groups.Enabled = edit_allowed;
            btn_save.Visible = edit_allowed;
            btn_cancel.Visible = edit_allowed;
            txt_benchmark_group_id.Enabled = edit_allowed;
            txt_benchmark_group_name.Enabled = edit_allowed;

            // Disabled text boxes also get the read-only style so they look different, not just
            // greyed out.
            if (edit_allowed == false)
            {
                txt_benchmark_group_id.CssClass = "textbox_readonly";
                txt_benchmark_group_name.CssClass = "textbox_readonly";
            }
            #endregion

            // Filling the list box here also selects the first row and sets the delete prompt
            // through FindDependents.
            LoadBenchmarkGroups();
        }
    }

    /// <summary>
    /// Rebinds the list box from the group table, ordered by ID, and puts it back into a default
    /// state.
    /// </summary>
    protected void LoadBenchmarkGroups()
    {
        string strTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        // Each item's text is "ID - Name" while its value is the bare ID; btn_edit_OnClick depends
        // on this " - " separator to split the name back out.
        var dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + strTable + " ORDER BY ID;");
        lbox_benchmark_groups.DataTextField = "Name";
        lbox_benchmark_groups.DataValueField = "ID";
        lbox_benchmark_groups.DataSource = dtResults;
        lbox_benchmark_groups.DataBind();

        // With at least one row, the first group is selected and FindDependents builds its delete
        // prompt. With an empty table, edit and delete are disabled, because both act on
        // SelectedValue.
        if (dtResults.Rows.Count > 0)
        {
            lbox_benchmark_groups.SelectedIndex = 0;
            btn_edit.Enabled = true;
            btn_delete.Enabled = true;
            FindDependents();
        }
        else
        {
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }
    }

    /// <summary>
    /// Starts an add: the cleared selection makes btn_save_OnClick treat the next save as an
    /// insert, not an update.
    /// </summary>
    protected void btn_add_OnClick(object sender, System.EventArgs e)
    {
        //show edit panel.
        pnl_edit.Visible = true;
        // Edit and delete are disabled while adding, because there is no selected group for them
        // to act on.
        btn_edit.Enabled = false;
        btn_delete.Enabled = false;

        //clear the fields.
        txt_benchmark_group_name.Text = "";
        // Empty text boxes keep values left over from an earlier edit out of the new row.
        txt_benchmark_group_id.Text = "";

        //deselect everything from the list.
        lbox_benchmark_groups.SelectedIndex = -1;

        // Focus goes to the ID box because a new group needs its key typed first.
        txt_benchmark_group_id.Focus();
    }

    /// <summary>
    /// Copies the selected group into the edit boxes. The selection stays in place, so the later
    /// save runs as an update keyed by the original ID.
    /// </summary>
    protected void btn_edit_OnClick(object sender, System.EventArgs e)
    {
        // Nothing to edit when no item is selected, for example right after btn_add_OnClick set
        // SelectedIndex to -1.
        if (lbox_benchmark_groups.SelectedItem == null)
        {
            return;
        }

        //show edit panel.
        pnl_edit.Visible = true;

        //load the fields.
        txt_benchmark_group_id.Text = lbox_benchmark_groups.SelectedItem.Value;
        // Strips the "ID - " prefix built by LoadBenchmarkGroups: for "4 - Reading", IndexOf(" -
        // ") is 1, plus 3 gives 4, so the name is "Reading". The first " - " is used, so a name
        // that itself holds " - " keeps it.
        txt_benchmark_group_name.Text = lbox_benchmark_groups.SelectedItem.Text.Substring(lbox_benchmark_groups.SelectedItem.Text.IndexOf(" - ", 0) + 3);

        txt_benchmark_group_name.Focus();
    }

    /// <summary>
    /// Deletes the selected group. Any confirm or alert in the browser comes first, from the
    /// OnClientClick that FindDependents set.
    /// </summary>
    protected void btn_delete_OnClick(object sender, System.EventArgs e)
    {
        // The edit panel is hidden so no half-edited values stay visible for a group that is about
        // to be removed.
        pnl_edit.Visible = false;

        //delete this benchmark group
        string strSubjectAreaID = Common_thread_safe.StringCleaner(lbox_benchmark_groups.SelectedValue);

        string strLocalSB_BenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string strLocalSB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string strLocalSB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string strLocalSB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string strLocalSB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string strLocalIncoming_BenchmarkResultsAcceptance = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string strLocalIncoming_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string strLocalIncoming_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsCalculated");
        string strLocalGradebook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string strLocalGradebook_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string strLocalGradebook_Competency_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        // Each statement is keyed on the cleaned selected value. Rows with that BenchmarkGroupID
        // are deleted from benchmark, instance, result, calculated result, acceptance and
        // gradebook result tables.
        string DeleteCommand = "DELETE FROM " + strLocalSB_BenchmarkGroups + " WHERE ID = '" + strSubjectAreaID + "';";
        string DeleteCommand2 = "DELETE FROM " + strLocalSB_Benchmarks + " WHERE BenchmarkGroupID = '" + strSubjectAreaID + "';";
        string DeleteCommand3 = "DELETE FROM " + strLocalSB_BenchmarkInstances + " WHERE BenchmarkGroupID = '" + strSubjectAreaID + "';";
        string DeleteCommand4 = "DELETE FROM " + strLocalSB_BenchmarkResults + " WHERE BenchmarkGroupID = '" + strSubjectAreaID + "';";
        string DeleteCommand5 = "DELETE FROM " + strLocalSB_BenchmarkResultsCalculated + " WHERE BenchmarkGroupID = '" + strSubjectAreaID + "';";
        string DeleteCommand9 = "DELETE FROM " + strLocalIncoming_BenchmarkResultsAcceptance + " WHERE BenchmarkGroupID = '" + strSubjectAreaID + "';";
        string DeleteCommand10 = "DELETE FROM " + strLocalGradebook_SB_BenchmarkResults + " WHERE BenchmarkGroupID = '" + strSubjectAreaID + "';";

        // Gradebook assignments and competency benchmarks are kept, but their subject area,
        // standard, group, benchmark and instance or end-of-term links are set to NULL. This way
        // they no longer point at the removed group.
        string UpdateCommand1 = "UPDATE " + strLocalGradebook_Assignments + " SET SubjectAreaID = NULL, StandardID = NULL, BenchmarkGroupID = NULL, BenchmarkID = NULL, InstanceID = NULL WHERE BenchmarkGroupID = '" + strSubjectAreaID + "';";
        string UpdateCommand2 = "UPDATE " + strLocalGradebook_Competency_Benchmarks + " SET SubjectAreaID_SB = NULL, StandardID_SB = NULL, BenchmarkGroupID_SB = NULL, BenchmarkID_SB = NULL, EndOfTermDate = NULL WHERE BenchmarkGroupID_SB = '" + strSubjectAreaID + "';";

        // All statements are joined into one string and passed to RunNonQueryTransaction in a
        // single call, group row first and the two UPDATEs last.
        TelmeLio.DataAccess.RunNonQueryTransaction(DeleteCommand + DeleteCommand2 + DeleteCommand3 + DeleteCommand4 + DeleteCommand5 + DeleteCommand9 + DeleteCommand10 + UpdateCommand2 + UpdateCommand1);

        // Reloading rebinds the list without the removed group, reselects the first row and
        // recomputes the delete prompt.
        LoadBenchmarkGroups();
    }

    /// <summary>
    /// Saves the edit panel either as an insert or as an update. Duplicate IDs are rejected against
    /// the values already in the list box, not against the database.
    /// </summary>
    protected void btn_save_OnClick(object sender, System.EventArgs e)
    {
        string strLocalSB_BenchmarkGroups = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string strLocalSB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string strLocalSB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string strLocalSB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string strLocalSB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string strLocalIncoming_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResults");
        string strLocalGradebook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string strLocalGradebook_SB_BenchmarkCalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string strLocalGradebook_SB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string strLocalGradebook_Competency_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        // SelectedValue is the ID before editing. It is an empty string when nothing is selected,
        // which is the add case.
        string strOriginalID = lbox_benchmark_groups.SelectedValue;
        string strNewID = txt_benchmark_group_id.Text.Trim();
        string strNewName = txt_benchmark_group_name.Text.Trim();

        //clean inputs
        strOriginalID = Common_thread_safe.StringCleaner(strOriginalID);
        strNewID = Common_thread_safe.StringCleaner(strNewID);
        strNewName = Common_thread_safe.StringCleaner(strNewName);

        string strQuery = "";

        // Mode comes from the selection alone: btn_add_OnClick sets SelectedIndex to -1 for adds,
        // and btn_edit_OnClick keeps it for edits.
        bool bEditMode = lbox_benchmark_groups.SelectedIndex > -1;

        try
        {
            //make sure ID is not replicated.
            if (strNewID != strOriginalID && lbox_benchmark_groups.Items.FindByValue(strNewID) != null)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
                return;
            }
            
                // In edit mode the name is updated first, still under the original ID. The ID
                // change, if any, is then appended to the same batch.
                if (bEditMode)//we are editting an existing entry
                {
                    //Edit the current entry
                    strQuery = "UPDATE " + strLocalSB_BenchmarkGroups + " SET Name = '" + strNewName + "' WHERE ID = '" + strOriginalID + "';";

                    // When the ID changes, for example from "3" to "7", the group row is re-keyed.
                    // Every listed table's BenchmarkGroupID, or BenchmarkGroupID_SB, equal to "3"
                    // is set to "7" in the same batch, so those rows keep pointing at the group.
                    if (strNewID != strOriginalID)
                    {
                        strQuery += "UPDATE " + strLocalSB_BenchmarkGroups + " SET ID = '" + strNewID + "' WHERE ID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalSB_Benchmarks + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalSB_BenchmarkInstances + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalSB_BenchmarkResultsCalculated + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalSB_BenchmarkResults + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalIncoming_BenchmarkResults + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalGradebook_Assignments + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalGradebook_SB_BenchmarkCalculation + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalGradebook_SB_BenchmarkResults + " SET BenchmarkGroupID = '" + strNewID + "' WHERE BenchmarkGroupID = '" + strOriginalID + "';" +
                            "UPDATE " + strLocalGradebook_Competency_Benchmarks + " SET BenchmarkGroupID_SB = '" + strNewID + "' WHERE BenchmarkGroupID_SB = '" + strOriginalID + "';";


                    }
                    // The name update and any re-keying statements run together in one
                    // RunNonQueryTransaction call.
                    TelmeLio.DataAccess.RunNonQueryTransaction(strQuery);
                }
                else//we are adding a new entry
                {
                    //Add row
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + strLocalSB_BenchmarkGroups + "(ID, Name) VALUES ('" + strNewID + "', '" + strNewName + "');");
                }
            
        }
        catch
        {
            // Any exception from the checks or the SQL shows a generic alert and returns early.
            // The edit panel stays open with the user's values, and the list is not reloaded.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoItemCreatedScript", "<script language='javascript'>alert('No Item Created.'); </script>", false);
            return;
        }

        // Only a successful save hides the panel and rebinds the list; the rebind resets the
        // selection to the first group.
        pnl_edit.Visible = false;

        //Reload the list of benchmark groups
        LoadBenchmarkGroups();
    }

    /// <summary>
    /// Closes the edit panel and re-enables the buttons that adding had disabled. Their visibility,
    /// set from permissions in Page_Load, is unchanged.
    /// </summary>
    protected void btn_cancel_OnClick(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;

        // Selecting index 0 only when items exist avoids an out-of-range selection on an empty
        // list.
        if (lbox_benchmark_groups.Items.Count > 0)
        {
            lbox_benchmark_groups.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Returns true as soon as any of four tables has a row whose SubjectAreaID equals the cleaned
    /// argument, checking them in the order shown. It returns false if none do.
    /// </summary>
    protected bool DetectGroup(string benchmarkGroupID)
    {
        //find the tables.
        string strLocalSB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string strLocalSB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string strLocalSB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string strLocalSB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");

        //clean parameters
        benchmarkGroupID = Common_thread_safe.StringCleaner(benchmarkGroupID);

        //find dependents.
        var Results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalSB_Benchmarks + " WHERE SubjectAreaID = '" + benchmarkGroupID + "';");
        if (Results.Rows.Count > 0)
        {
            return true;
        }

        Results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalSB_BenchmarkInstances + " WHERE SubjectAreaID = '" + benchmarkGroupID + "';");
        if (Results.Rows.Count > 0)
        {
            return true;
        }


        Results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalSB_BenchmarkResults + " WHERE SubjectAreaID = '" + benchmarkGroupID + "';");
        if (Results.Rows.Count > 0)
        {
            return true;
        }


        Results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalSB_BenchmarkResultsCalculated + " WHERE SubjectAreaID = '" + benchmarkGroupID + "';");
        if (Results.Rows.Count > 0)
        {
            return true;
        }


        //no dependents.
        return false;
    }

    /// <summary>
    /// used to find dependents on the object and customize the error message.
    /// </summary>
    protected void FindDependents()
    {
        //find the tables.
        string strLocalSB_Benchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string strLocalSB_BenchmarkInstances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string strLocalSB_BenchmarkResults = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string strLocalSB_BenchmarkResultsCalculated = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        // The variable holds the Gradebook_SB_BenchmarkResults table name, which is labelled
        // "Gradebook Benchmark Results" in the prompt below.
        string strLocalBenchmarksHistory_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string strLocalGradebook_Assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        string dependentString = "";
        DataTable dtResults;

        //get the id of the selected row.
        string strBenchmarkGroupId = lbox_benchmark_groups.SelectedValue;

        //clean parameters
        strBenchmarkGroupId = Common_thread_safe.StringCleaner(strBenchmarkGroupId);

        //find dependents.
        dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BenchmarkGroupID FROM " + strLocalSB_Benchmarks + " WHERE BenchmarkGroupID = '" + strBenchmarkGroupId + "';");
        if (dtResults.Rows.Count > 0)
        {
            dependentString += "Benchmarks,";
        }

        dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalSB_BenchmarkInstances + " WHERE BenchmarkGroupID = '" + strBenchmarkGroupId + "';");
        if (dtResults.Rows.Count > 0)
        {
            dependentString += "Benchmark Instances,";
        }

        dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalSB_BenchmarkResults + " WHERE BenchmarkGroupID = '" + strBenchmarkGroupId + "';");
        if (dtResults.Rows.Count > 0)
        {
            dependentString += "Benchmark Results,";
        }


        dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalSB_BenchmarkResultsCalculated + " WHERE BenchmarkGroupID = '" + strBenchmarkGroupId + "';");
        if (dtResults.Rows.Count > 0)
        {
            dependentString += "Benchmark Calculated Results,";
        }

        dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID FROM " + strLocalGradebook_Assignments + " WHERE BenchmarkGroupID = '" + strBenchmarkGroupId + "';");
        if (dtResults.Rows.Count > 0)
        {
            dependentString += "Gradebook Assignments,";
        }

        dtResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + strLocalBenchmarksHistory_Assignments + " WHERE BenchmarkGroupID = '" + strBenchmarkGroupId + "';");
        if (dtResults.Rows.Count > 0)
        {
            dependentString += "Gradebook Benchmark Results,";
        }

        // Drops the final comma: "Benchmarks,Gradebook Assignments," becomes "Benchmarks,Gradebook
        // Assignments".
        if (dependentString != "")
        {
            dependentString = dependentString.Remove(dependentString.Length - 1, 1);
        }

        if (dependentString != "")
        {
            // With dependents, only a UserID of -1 or AdministratorPriv 1 gets a confirm dialog
            // that lets the delete post back. Everyone else gets an alert followed by return
            // false, so the click never reaches btn_delete_OnClick.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
            {
                btn_delete.OnClientClick = "return confirm('There are dependent Standard and Benchmark definitions associated with this Benchmark Group (" + dependentString + ").  They will be deleted as well.  Do you wish to continue?');";
            }
            else
            {
                btn_delete.OnClientClick = "alert('There are dependent Standard and Benchmark definitions associated with this Benchmark Group (" + dependentString + "). You must remove the dependents first.'); return false;";
            }
        }
        else
        {
            // Without dependents, every user who can see the button gets a plain confirm before
            // the delete posts back.
            btn_delete.OnClientClick = "return confirm('This Benchmark Group will be permanently deleted.  Do you wish to continue?');";
        }
    }

    /// <summary>
    /// Changing the selection cancels any open edit and re-enables the buttons. It also rebuilds
    /// the delete prompt, which depends on the newly selected group's dependents.
    /// </summary>
    protected void lbox_benchmark_groups_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        pnl_edit.Visible = false;
        btn_add.Enabled = true;
        btn_edit.Enabled = true;
        btn_delete.Enabled = true;

        //if this item has dependents warn the user if they wish to delete this item.
        FindDependents();

    }

    #region Page Properties
    /// <summary>
    /// Kept in ViewState so the value set on the first load is still there on postbacks. It reads
    /// as false when never set.
    /// </summary>
    public Boolean edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (Boolean)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }
    #endregion
}
