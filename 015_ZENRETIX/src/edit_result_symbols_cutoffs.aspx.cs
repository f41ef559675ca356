/*
 * Maintains the result definitions (ID, numeric cutoff, name) of one subject area at a time in
 * year- and building-specific tables. The subject-area dropdown drives LoadResultDefinitions,
 * which fills the list box in descending cutoff order, selects the first entry, warns when the
 * lowest cutoff is not zero, and calls FindDependents. FindDependents sets the delete button's
 * client-side prompt according to whether standard or benchmark results reference the selected
 * definition. Add and edit share one edit panel, and the list box selection tells save whether to
 * insert or update. Changing an ID is carried into the result and gradebook tables; deleting
 * removes dependents only for administrators or user ID -1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PrireTia;
using System.Data;
using System.Web.UI;
using GalmeNia;
using BririVio;
using TelmeLio;
using System.Web.UI.WebControls;


public class edit_result_symbols_cutoffs : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Label lbl_Read_Only;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Panel pnl_report_standerd_bench;
    protected Label lbl_subject_area;
    protected DropDownList ddl_subject_area;
    protected Label lbl_sort_order;
    protected ListBox lbox_results;
    protected PlaceHolder ph_no_zero_cutoff_warning;
    protected Label lbl_no_zero_cutoff_warning;
    protected Button btn_add;
    protected Button btn_edit;
    protected Button btn_delete;
    protected Panel pnl_edit;
    protected UpdatePanel update_panel_edit;
    protected Label lbl_result_ID;
    protected Label lbl_result_cutoff;
    protected Label lbl_result_name;
    protected TextBox txt_result_ID;
    protected TextBox txt_result_cutoff;
    protected TextBox txt_result_name;
    protected Button btn_cancel;
    protected Button btn_save;
    protected LinkButton lb_student_data;
    protected LinkButton lb_report_for_day;
    protected LinkButton lb_report_by_student;
    protected LinkButton lb_contacts;

    /// <summary>
    /// Persisted in view state across postbacks; reads as false when no value was stored.
    /// </summary>
    public bool edit_allowed
	{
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
		set { ViewState["edit_allowed"] = value; }
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		if (!this.Page.IsPostBack)
		{

			if (!Lic_Specs.LoggedIntoDistrict())
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			}
			else
			{
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				// Returning here leaves the in-district panel shown with nothing loaded; only the
				// other path continues.
				return;
			}

			// The privilege is read once on the first request and reused from view state
			// afterwards.
			edit_allowed = CurrentUserSettings.GetCurrentUserPriv(BririVio.PrivilegeType.EditSembols);


			if (!edit_allowed)
			{
				lbl_Read_Only.Visible = true;
				txt_result_ID.CssClass = "textbox_readonly";
				txt_result_cutoff.CssClass = "textbox_readonly";
				txt_result_name.CssClass = "textbox_readonly";
			}

			// These settings apply the privilege to the list, buttons and edit fields.
			lbox_results.Enabled = edit_allowed;
			btn_add.Visible = edit_allowed;
			btn_edit.Visible = edit_allowed;
			btn_delete.Visible = edit_allowed;

			txt_result_ID.Enabled = edit_allowed;
			txt_result_cutoff.Enabled = edit_allowed;
			txt_result_name.Enabled = edit_allowed;
			btn_cancel.Enabled = edit_allowed;
			btn_save.Enabled = edit_allowed;


			LoadSubjectAreas();
			LoadResultDefinitions();


			// Runs after the privilege settings and overrides the Enabled state of the dropdown,
			// list box and add button.
			if (ddl_subject_area.Items.Count == 0)
			{
				ddl_subject_area.Enabled = false;
				lbox_results.Enabled = false;
				btn_add.Enabled = false;
			}
			else
			{
				ddl_subject_area.Enabled = true;
				lbox_results.Enabled = true;
				btn_add.Enabled = true;
			}
		}
	}


	protected void LoadSubjectAreas()
	{
		// The subject-areas table name is resolved for the current year and building.
		string subject_areas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");

		// Display text is "ID - Name" and the value is the bare ID that LoadResultDefinitions
		// filters on.
		DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ID , CONCAT(ID, ' - ', Name) AS Name FROM " + subject_areas_table + 
                                                            " ORDER BY ID;");
		ddl_subject_area.DataTextField = "Name";
		ddl_subject_area.DataValueField = "ID";
		ddl_subject_area.DataSource = dt;
		ddl_subject_area.DataBind();
	}


	protected void LoadResultDefinitions()
	{
		string result_definitions_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

		string selected_subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);

		// TotalName looks like "ID: A, Cutoff:  90, Name: Top"; MySQL LPAD pads or cuts the cutoff
		// to exactly three characters, and btn_edit_OnClick parses exactly those three back.
		DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , Name , Cutoff ," + 
																" CONCAT('ID: ', ID, ', Cutoff: ', LPAD(CAST(Cutoff AS CHAR), 3, ' ' ), ', Name: ', Name  ) AS TotalName" +
															" FROM " + result_definitions_table +
															" WHERE SubjectAreaID = '" + selected_subject_area + "' " +
															" ORDER BY Cutoff DESC;");
		lbox_results.DataTextField = "TotalName";
		lbox_results.DataValueField = "ID";
		lbox_results.DataSource = dt;
		lbox_results.DataBind();


		// Rows are in descending cutoff order, so the last row holds the lowest cutoff: 90, 70, 50
		// shows the warning, while 90, 70, 0 hides it.
		int listbox_size = dt.Rows.Count;

		if (listbox_size > 0)
		{			
			ph_no_zero_cutoff_warning.Visible = false;

			if (Convert.ToInt32(dt.Rows[listbox_size - 1]["Cutoff"]) != 0)
			{
				ph_no_zero_cutoff_warning.Visible = true;
			}

			// Selecting the first entry gives edit, delete and FindDependents a target.
			lbox_results.SelectedIndex = 0;
			btn_edit.Enabled = true;
            btn_delete.Enabled = true;

            this.FindDependents();
		}
		else
		{
			btn_edit.Enabled = false;
			btn_delete.Enabled = false;
			// An empty list also shows the no-zero-cutoff warning.
			ph_no_zero_cutoff_warning.Visible = true;
		}
	}


	protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		LoadResultDefinitions();
	}

	protected void btn_add_OnClick(object sender, EventArgs e)
	{
		pnl_edit.Visible = true;
		btn_edit.Enabled = false;
		btn_delete.Enabled = false;

		txt_result_ID.Text = "";
		txt_result_cutoff.Text = "";
		txt_result_name.Text = "";

		// Clearing the selection is what makes btn_save_OnClick insert rather than update.
		lbox_results.SelectedIndex = -1;

		txt_result_ID.Focus();
	}

	protected void btn_edit_OnClick(object sender, EventArgs e)
	{
		pnl_edit.Visible = true;
		string str_result_name = "Name:";
		string str_result_cutoff = "Cutoff:";
		string selected_value_text = lbox_results.SelectedItem.Text;
		int pos;

		txt_result_ID.Text = lbox_results.SelectedValue;

		pos = selected_value_text.IndexOf(str_result_cutoff);
		// In "Cutoff:  90", the +1 skips the space after the colon and the next three characters "
		// 90" trim to "90".
		txt_result_cutoff.Text = selected_value_text.Substring(pos + str_result_cutoff.Length + 1, 3).Trim();

		pos = selected_value_text.IndexOf(str_result_name);
		// Everything after "Name: " to the end of the text becomes the name.
		txt_result_name.Text = selected_value_text.Substring(pos + str_result_name.Length + 1).Trim();
	}

	protected void btn_delete_OnClick(object sender, EventArgs e)
	{
		pnl_edit.Visible = false;

        string selected_subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string selected_result_id = Common_thread_safe.StringCleaner(lbox_results.SelectedValue);

		string result_definitions_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
		string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
		string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");

		string sql1 = "DELETE FROM " + result_definitions_table + 
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ID = '" + selected_result_id + "';";

        string sql2 = "DELETE FROM " + standard_results_table + 
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ResultID= '" + selected_result_id + "';";

        string sql3 = "DELETE FROM " + benchmark_results_table + 
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ResultID = '" + selected_result_id + "';";

		// Administrators or user ID -1 delete the definition along with its standard and benchmark
		// results; other users delete only the definition, and FindDependents already blocks them
		// on the client when dependents exist.
		if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 ||
			CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
		{
			DataAccess.RunNonQueryTransaction(sql1 + sql2 + sql3);
		}
		else
		{
			DataAccess.RunNonQueryTransaction(sql1);
		}

		// Reload reselects the first entry and recomputes the delete prompt.
		LoadResultDefinitions();
        
	}

	protected void btn_save_OnClick(object sender, EventArgs e)
	{
		string result_definitions_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
		string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
		string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
		string pref_bench_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
		string pref_standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
		
        string selected_subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string selected_result_id = Common_thread_safe.StringCleaner(lbox_results.SelectedValue);
        string new_result_id = Common_thread_safe.StringCleaner(txt_result_ID.Text.Trim());
		string new_result_cutoff = Common_thread_safe.StringCleaner(txt_result_cutoff.Text.Trim());
        string new_result_name = Common_thread_safe.StringCleaner(txt_result_name.Text.Trim());
		
        string sql = "";
        bool editing_result_definition;

		// A selected entry means an edit; btn_add_OnClick clears the selection, so an add reaches
		// the insert branch.
		editing_result_definition = (lbox_results.SelectedIndex > -1);

		try
		{
			// The duplicate check covers only the IDs listed for the current subject area.
			if (new_result_id != selected_result_id)
			{
				if (lbox_results.Items.FindByValue(new_result_id) != null)
				{
					ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
								"DuplicateIDEntryScript", "<script language='javascript'>alert('Duplicate ID Entry.'); </script>", false);
					return;
				}
			}

			if (editing_result_definition)
			{
				// Name and cutoff are updated under the old ID first; the ID-change statements
				// follow so that this statement still matches its row.
				sql = 
                    "UPDATE " + result_definitions_table + 
                    " SET Name = '" + new_result_name + "', Cutoff = " + decimal.Parse(new_result_cutoff, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " " +
                    " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " + 
                    " AND ID = '" + selected_result_id + "';";


				if (new_result_id != selected_result_id)
				{

					sql = sql +
                        "UPDATE " + result_definitions_table + 
                        " SET ID = '" + new_result_id + "'" +
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ID = '" + selected_result_id + "';" +

                        "UPDATE " + standard_results_table + 
                        " SET ResultID = '" + new_result_id + "'" +
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ResultID = '" + selected_result_id + "';" +

                        "UPDATE " + benchmark_results_table + 
                        " SET ResultID = '" + new_result_id + "' " +
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ResultID = '" + selected_result_id + "';";

					// The gradebook benchmark and standard result tables get the new ID too.
					sql = sql +
                        "UPDATE " + pref_bench_results_table + 
                        " SET ResultID = '" + new_result_id + "' " +
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ResultID = '" + selected_result_id + "';" +

                        "UPDATE " + pref_standard_results_table + 
                        " SET ResultID = '" + new_result_id + "' " +
                        " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                        " AND ResultID= '" + selected_result_id + "';";
				}

				// All statements are sent in one call.
				DataAccess.RunNonQueryTransaction(sql);
			}
			else    //Add new record.
			{
				DataAccess.RunNonQueryTransaction("INSERT INTO " + result_definitions_table +
                                        "(SubjectAreaID, ID, Name, Cutoff) " +
                                        "VALUES ('" + selected_subject_area_id + "', '" + new_result_id + "', '" + new_result_name + "', " + decimal.Parse(new_result_cutoff, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + ");");
			}
		}
		catch
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
									"NoItemCreatedScript", "<script language='javascript'>alert('No Item Created.'); </script>", false);
			return;
		}

		pnl_edit.Visible = false;

		LoadResultDefinitions();
        
	}

	protected void btn_cancel_OnClick(object sender, EventArgs e)
	{
		pnl_edit.Visible = false;
		btn_add.Enabled = true;
		btn_edit.Enabled = true;
		btn_delete.Enabled = true;

		// Selects the first entry so edit and delete have a target again.
		if (lbox_results.Items.Count > 0)
		{
			lbox_results.SelectedIndex = 0;
		}
	}

	protected void FindDependents()
	{
		string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
		string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");

		string delete_dependents_warning = "";

		DataTable dt;

        string selected_subject_area_id = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string selected_result_id = Common_thread_safe.StringCleaner(lbox_results.SelectedValue);

		// Each query only checks whether a referencing row exists.
		dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + standard_results_table + 
                                                " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                                                " AND ResultID = '" + selected_result_id + "';");

		if (dt.Rows.Count > 0)
		{
			delete_dependents_warning = delete_dependents_warning + "Standard Results,";
		}


		dt = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID FROM " + benchmark_results_table +
                                                " WHERE SubjectAreaID = '" + selected_subject_area_id + "' " +
                                                " AND ResultID= '" + selected_result_id + "';");

		if (dt.Rows.Count > 0)
		{
			delete_dependents_warning = delete_dependents_warning + "Benchmark Results,";
		}


		if (delete_dependents_warning != "")
		{
			// Removes the trailing comma; with both found the text is "Standard Results,Benchmark
			// Results".
			delete_dependents_warning = delete_dependents_warning.Remove(delete_dependents_warning.Length - 1, 1);
		}


		if (delete_dependents_warning != "")
		{
			if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 ||
				CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
			{
				// Administrators or user ID -1 get a confirm that lets the delete postback
				// proceed.
				btn_delete.OnClientClick = "return confirm('There are dependent Standard and Benchmark Results " + 
                    "associated with this Result Definition (" + delete_dependents_warning + 
                    ").  They will be deleted as well.  Do you wish to continue?');";
			}
			else
			{
				// Other users get an alert, and "return false" stops the postback, so
				// btn_delete_OnClick never runs for them.
				btn_delete.OnClientClick = "alert('There are dependent Standard and Benchmark Results " +
                    "associated with this Result Definition (" + delete_dependents_warning + 
                    "). You must remove the dependents first.'); return false;";
			}
		}
		else
		{
			// With no dependents, a plain confirm guards the delete.
			btn_delete.OnClientClick = "return confirm('This Result Definition will be permanently deleted.  Do you wish to continue?');";
		}


	}

	protected void lbox_results_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		// Closes the edit panel and recomputes the delete prompt for the newly selected
		// definition.
		pnl_edit.Visible = false;
		btn_add.Enabled = true;
		btn_edit.Enabled = true;
		btn_delete.Enabled = true;
        this.FindDependents();
    }

}
