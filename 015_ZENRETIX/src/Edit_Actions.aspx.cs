/*
 * Shows a district's disciplinary actions as two grids: a read-only list of predefined actions for
 * the building's state and school year, and an editable list of consequences for the current year
 * and building. On the first request it checks district login and the editing privilege, keeps
 * that privilege in view state, and fills the grids. The edit, cancel and update handlers each set
 * EditIndex and then rebind through LoadConsequences. Updates compare the row's original text with
 * the database value and refuse to write on a mismatch, marking the row through a hidden field.
 * Row binding hides the delete link for consequences that discipline records already use.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using TelveRen;


public partial class Discipline_Edit_Actions : System.Web.UI.Page
{
    /// <summary>
    /// Kept in view state because Page_Load sets it only on the first request, so later postbacks
    /// must read the stored value; a missing entry reads as false, which denies editing by default.
    /// </summary>
    public bool edit_allowed
    {
        set
        {
            ViewState["edit_allowed"] = value;
        }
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
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Exactly one of the two panels is shown, depending on whether a district login is
            // present.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;


                edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);   //   Disc privilege
                if (!edit_allowed)
                {
                    lbl_Read_Only.Visible = true;
                }


                // For this one client number the predefined-actions section is hidden and
                // LoadActionsTaken is never called; every other client gets both grids.
                if (Lic_Specs.GetClientNumAsLong() == 7187)
                {
                    this.lbl_predefined.Visible = false;
                    this.pnl_predefined.Visible = false;

                    // Set before LoadConsequences binds the grid, so the rows are built with or
                    // without the edit column to match the privilege.
                    gv_Consequences.AutoGenerateEditButton = EditAllowed();
                    LoadConsequences();
                }
                else
                {
                    this.lbl_predefined.Visible = true;
                    this.pnl_predefined.Visible = true;

                    gv_Consequences.AutoGenerateEditButton = EditAllowed();
                    LoadConsequences();

                    LoadActionsTaken();
                }
            }
        }
    }


    protected void LoadActionsTaken()
    {
        // The state code comes from the building at index 0, and the school year comes from the
        // session.
        Buildings building = Lic_Specs.GetABuildingSpecsByIndex(0);
        string state_code = building.lic_State.ToString();

        short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string action_table = "";
        string field_num = "";
        string field_desc = "";
        string where_state = "";
        string order_by = "";
        string from_string = "";

        // The ref arguments receive the action table, column names, state filter and ordering used
        // to build the query below.
        Discipline.GetActionTableAndFieldNames(state_code, school_year, ref action_table, ref field_num, ref field_desc, ref where_state, ref order_by, from_string);

        // where_state is appended straight after the table name, so when it is not empty it must
        // bring its own leading space and WHERE keyword.
        DataTable dt_actions = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT " + field_num + " , " + field_desc + " AS ActionDescription " +
                " FROM " + action_table + where_state + " ORDER BY " + field_desc + " ASC;"
            );

        this.gv_predefined.DataSource = dt_actions;
        this.gv_predefined.DataBind();

        // The grid sits inside an update panel, so the panel is refreshed explicitly to send the
        // new rows on a partial postback.
        this.update_panel_predefined.Update();
    }


    protected void LoadConsequences()
    {
        string consequence_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string discipline_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // Each correlated subquery counts the discipline rows that use this consequence as code 1
        // or as code 2. RowDataBound reads these two counts to decide whether the delete link is
        // shown.
        DataTable dt_actions =
            DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT ConsequenceNumber , Consequence , " +
                "(SELECT COUNT(*) FROM " + discipline_table + " WHERE ConsequenceCode1 = ConsequenceNumber) AS ConsequenceCode1Count , " +
                "(SELECT COUNT(*) FROM " + discipline_table + " WHERE ConsequenceCode2 = ConsequenceNumber) AS ConsequenceCode2Count " +
                "FROM " + consequence_table + " WHERE ConsequenceNumber > 0 ORDER BY ConsequenceNumber;"
            );

        this.gv_Consequences.DataSource = dt_actions;
        this.gv_Consequences.DataBind();

        // The hidden field holds -1 when there is no conflict, or the index of the conflicting
        // row; for example "2" paints the third row red after rebinding.
        int concurrency_index = Convert.ToInt16(this.hdn_concurrency_grid_row.Value);

        if (concurrency_index >= 0)
        {
            this.gv_Consequences.Rows[concurrency_index].BackColor = System.Drawing.Color.Red;
        }

        this.update_panel_Consequences.Update();
    }


    protected bool EditAllowed()
    {
        return edit_allowed;
    }


    protected void gv_Consequences_RowEditing(object sender, GridViewEditEventArgs e)
    {
        if (!EditAllowed())
        {
            e.Cancel = true;
            return;
        }

        // The grid must be rebound after EditIndex changes so the chosen row renders its edit
        // template, which is what makes txt_Consequences findable for focus.
        this.gv_Consequences.EditIndex = e.NewEditIndex;

        LoadConsequences();

        TextBox txt_edit = (TextBox)this.gv_Consequences.Rows[this.gv_Consequences.EditIndex].FindControl("txt_Consequences");
        txt_edit.Focus();
    }


    protected void gv_Consequences_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // An EditIndex of -1 takes the grid out of edit mode before rebinding.
        this.gv_Consequences.EditIndex = -1;

        this.LoadConsequences();
    }


    protected void gv_Consequences_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (!EditAllowed())
        {
            e.Cancel = true;
            return;
        }

        //   grid row being updated;
        GridViewRow edit_row = this.gv_Consequences.Rows[e.RowIndex];

        // Saved before any rebinding so that a conflict can mark this same row afterwards.
        long grid_row_index = edit_row.RowIndex;

        //   reset concurrency_index
        this.hdn_concurrency_grid_row.Value = "-1";

        //   Get ID for the picklist code
        string consequence_number = Convert.ToInt64(((TextBox)edit_row.FindControl("ctl00$txt_Consequences_number")).Text).ToString();
        // The original text is the value the row showed when editing began; comparing it with the
        // stored value detects a change made by someone else in the meantime.
        string current_consequence = ((TextBox)edit_row.FindControl("ctl00$txt_Consequences")).Text;
        string orignial_consequence = ((TextBox)edit_row.FindControl("ctl00$txt_Consequences_original")).Text;

        string consequence_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");

        //   Check for concurrency before making update
        {
            // The consequence number was round-tripped through Convert.ToInt64 above, so only an
            // integer's digits reach this query, and non-numeric text throws.
            DataTable dt_concurrency = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT ConsequenceNumber , Consequence FROM " + consequence_table +
                " WHERE ConsequenceNumber = " + consequence_number + ";"
            );

            string bd_consequence = dt_concurrency.Rows[0]["Consequence"].ToString();
            // Example: the original text is "Detention" but the database now holds "Detention
            // 1hr", so the alert is shown, the row index is stored, and the update is skipped.
            if (orignial_consequence == bd_consequence)
            {
                //   No concurrency issue:  update and proceed
                DataAccess.RunNonQueryTransaction
                (
                    "UPDATE " + consequence_table +
                    " SET Consequence = '" + MySqlHelper.EscapeString(current_consequence) + "' WHERE ConsequenceNumber = " + consequence_number + ";"
                );
            }
            else
            {
                //   Concurrency issue detected, stop and alert user to check entry
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

                //   mark the row so it is shown with a red background after reload
                this.hdn_concurrency_grid_row.Value = grid_row_index.ToString();

                //   Reload
                this.gv_Consequences.EditIndex = -1;
                this.LoadConsequences();

                //   Return; Concurrency issue; No update this time
                return;
            }
        }

        //   Reload
        this.gv_Consequences.EditIndex = -1;
        // On success the grid leaves edit mode and is rebound, so the saved text is shown and the
        // hidden field, reset to -1 above, leaves no row red.
        this.LoadConsequences();

        this.update_panel_Consequences.Update();
    }


    protected void btn_print_Click(object sender, EventArgs e)
    {

    }


    protected void gv_Consequences_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows carry no count labels, so only data rows are inspected.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // These labels are bound to the two subquery count columns; a count above zero means
            // at least one discipline record refers to this consequence.
            int count_code_1 = Convert.ToInt32(((Label)e.Row.FindControl("lbl_ConsequenceCode1Count")).Text);
            int count_code_2 = Convert.ToInt32(((Label)e.Row.FindControl("lbl_ConsequenceCode2Count")).Text);
            // The delete link is taken as the first control in the first cell of the row.
            LinkButton delete_link = (LinkButton)e.Row.Cells[0].Controls[0];

            if (count_code_1 > 0 || count_code_2 > 0)
            {
                //   This consequence code has been used. Do not allow modification;
                //    Hide delete button
                delete_link.Visible = false;
            }
            else
            {
                //   Should be unused; allow delete
                delete_link.Visible = true;
            }
        }
    }
}
