/*
 * Lets a district user view the fixed list of health visit log reasons and maintain a separate
 * list of user-defined ones. The first request checks the district login, keeps the edit privilege
 * in view state and binds both grids; later postbacks rebind only the user-defined grid. An edit
 * is saved only if the database still holds the text the row was bound with. A delete is refused
 * while a year table references the reason, and an addition goes through a one-row grid whose save
 * assigns the next ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class visit_log_reasons : System.Web.UI.Page
{
    //
    //To check if user is allowed to edit
    //
    public bool edit_allowed
    {
        // Reads false when nothing has been stored yet. Because the value lives in view state, the
        // flag set on the first request is still available on every postback, when Page_Load skips
        // its setup.
        get { if (ViewState["edit_allowed"] == null) { return false; } else { return (bool)ViewState["edit_allowed"]; } }
        set { ViewState["edit_allowed"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // When the user is not logged into a district, only the notice panel is shown and
            // nothing is loaded.
            if (!Lic_Specs.LoggedIntoDistrict())
            {////Not in district
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else { pnl_notindistrict.Visible = false; pnl_indistrict.Visible = true; }

            // GetCurrentUserPriv(5) decides editing; a false result shows the read-only label and
            // leaves the user-defined grid without its generated Edit button.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(5);

            if (!edit_allowed) { lbl_Read_Only.Visible = true; }

            //
            //Turn on Edit button(auto generated) if edit_allowed
            //
            gv_user_defined.AutoGenerateEditButton = EditAllowed();
            //
            //Load databases
            //
            LoadPreDefined();
            // Both grids are bound only on the first request; afterwards the handlers below rebind
            // just the user-defined grid, and the predefined grid is not queried again.
            LoadUserDefined();
        }
    }
    protected void LoadPreDefined()
    {
        ////
        ////Read in Predefined Reasons
        ////
        string sa_reasons = "static_healthvisitlogreasons";
        DataTable dt_reasons = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonID , ReasonDescription" +
            " FROM " + sa_reasons + " ORDER BY " + "ReasonDescription ASC;");
        gv_predefined.DataSource = dt_reasons;
        gv_predefined.DataBind();
        update_panel_predefined.Update();
    }
    protected void LoadUserDefined()
    {
        //
        //Read in User Defined Reasons
        //
        string sa_reasons_user = "HealthVisitLogReasons_UserDefined";
        DataTable dt_reasons_user = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonID , ReasonDescription" +
            " FROM " + sa_reasons_user + " ORDER BY " + "ReasonDescription ASC;");
        gv_user_defined.DataSource = dt_reasons_user;
        gv_user_defined.DataBind();
        update_panel_user_defined.Update();
    }
    protected void gv_user_defined_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // EditIndex must be set before rebinding so the chosen row renders with its text box; only
        // then can FindControl locate txt_description to give it focus.
        gv_user_defined.EditIndex = e.NewEditIndex; LoadUserDefined();
        TextBox t1 = (TextBox)gv_user_defined.Rows[gv_user_defined.EditIndex].FindControl("txt_description");
        t1.Focus();
    }
    /// <summary>
    /// Setting EditIndex to -1 leaves edit mode, and the rebind redraws every row as read-only.
    /// </summary>
    protected void gv_user_defined_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) { gv_user_defined.EditIndex = -1; LoadUserDefined(); }
    /// <summary>
    /// Saves an edited description only if the database still holds the value the row was bound
    /// with.
    /// </summary>
    protected void gv_user_defined_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string sa_reasons_user = "HealthVisitLogReasons_UserDefined";

        //Get the row that got updated.
        GridViewRow updated_row = gv_user_defined.Rows[e.RowIndex];
        long rowIndex = updated_row.RowIndex;
        // The hidden field holds -1 unless the concurrency check below fails, in which case it
        // receives the clashing row's index.
        hdn_concurrency_grid_row.Value = "-1";

        string reasonID = ((Label)updated_row.FindControl("lbl_reason_id")).Text;
        //Get TextBoxes.
        string description_text = ((TextBox)updated_row.FindControl("txt_description")).Text;
        description_text = description_text.Trim();
        // txt_description_original carries the description as it was when the row was bound,
        // giving the baseline for the concurrency check.
        string description_original = ((TextBox)updated_row.FindControl("txt_description_original")).Text;

        //get db copy of orignial
        string db_description_original = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ReasonID , ReasonDescription" +
            " FROM " + sa_reasons_user + " WHERE ReasonID = " + reasonID + ";").Rows[0]["ReasonDescription"].ToString();

        // Example: the row was bound showing 'Flu', and another user then saved 'Influenza'. The
        // database now differs from the baseline, so the update is skipped and the alert path runs
        // instead.
        if (description_original == db_description_original)
        {
            //
            //Update SQL database with approp info and normalize strings
            //
            CheckForDuplicateReason(GalmeNia.Common_thread_safe.StringCleaner(description_text));
            // The same cleaned text is checked and then written. The duplicate check only alerts,
            // so the update goes ahead even when a similar predefined reason exists.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + sa_reasons_user + " SET "
                + "ReasonDescription = '" + GalmeNia.Common_thread_safe.StringCleaner(description_text) +
                "' WHERE ReasonID = " + reasonID + ";");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                 "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_grid_row.Value = rowIndex.ToString();
            gv_user_defined.EditIndex = -1;
            LoadUserDefined();
            return;
        }

        gv_user_defined.EditIndex = -1;
        LoadUserDefined(); update_panel_user_defined.Update();
    }
    protected void gv_user_defined_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string sa_reasons_user = "HealthVisitLogReasons_UserDefined";
        GridViewRow deleted_row = gv_user_defined.Rows[e.RowIndex];
        string reasonID = ((Label)deleted_row.FindControl("lbl_reason_id")).Text;

        //Check student table if reason is being used
        string student_table = SqlTableDefinitions.GetAYearTablename("VisitLog_Reasons");

        // Any row in the year-specific visit log table that references this ReasonID blocks the
        // delete; only that one table is checked.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Reason"
            + " FROM " + student_table + " WHERE Reason = " + reasonID + ";");

        if (dt.Rows.Count > 0)
        {////Reason is being used
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript",
                 "<script language='javascript'>alert('Cannot delete: This reason is still being used.'); </script>", false);
            LoadUserDefined();
            return;
        }
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + sa_reasons_user + " WHERE ReasonID = " + reasonID + ";");
        LoadUserDefined();
    }
    /// <summary>
    /// Supplies a single row with an empty description so the add grid renders exactly one row,
    /// which EditIndex 0 then shows in edit mode for typing a new reason.
    /// </summary>
    protected DataTable CreateOneRowDataTable()
    {
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("ReasonDescription", typeof(string));
        dt.Rows.Add(new object[] { "" });
        return dt;
    }
    protected void lb_add_row_OnClick(Object sender, EventArgs e)
    {
        //Set controls to make add happen
        lb_add_row.Visible = false;
        lb_cancel_add.Visible = true;
        lb_save_add.Visible = true;
        gv_user_defined_add.Visible = true;
        gv_user_defined.Visible = false;

        DataTable dt = CreateOneRowDataTable();
        gv_user_defined_add.EditIndex = 0;
        gv_user_defined_add.DataSource = dt;
        gv_user_defined_add.DataBind();
        TextBox t1 = (TextBox)gv_user_defined_add.Rows[0].FindControl("txt_description");
        t1.Focus();
    }
    protected void lb_cancel_add_OnClick(Object sender, EventArgs e)
    {
        lb_add_row.Visible = true;
        lb_cancel_add.Visible = false;
        lb_save_add.Visible = false;
        gv_user_defined_add.Visible = false;
        gv_user_defined.Visible = true;
    }
    protected void lb_save_add_OnClick(Object sender, EventArgs e)
    {
        string sa_reasons_user = "HealthVisitLogReasons_UserDefined";

        TextBox description_text = (TextBox)gv_user_defined_add.Rows[0].FindControl("txt_description");
        //
        //Trim the string
        //
        string description_tosave = description_text.Text;
        description_tosave = description_tosave.Trim();
        // The empty check below runs on the trimmed and cleaned text, so input made only of spaces
        // counts as empty.
        description_tosave = GalmeNia.Common_thread_safe.StringCleaner(description_tosave);

        // The username comes from the user settings object kept in session under currUserObject
        // and is recorded with the insert.
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        //check to see that it is not empty
        if (description_tosave != "")
        {
            //
            //check if is a predefined
            //
            CheckForDuplicateReason(description_tosave);

            //get Max for PK
            string max_id = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MAX(" + "ReasonID" + ")" +
                " AS " + "MaxReasonID" + " FROM " + sa_reasons_user + ";").Rows[0]["MaxReasonID"].ToString();
            int id = 0;
            // MAX over an empty table yields a DBNull, which converts to an empty string, so the
            // first user-defined reason gets ID 1000. Otherwise the maximum plus one is used; for
            // example, 1007 gives 1008.
            if (max_id == "")
            {
                id = 1000;
            }
            else
            {
                id = Convert.ToInt32(max_id);
                ++id;
            }

            //do insert
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + sa_reasons_user
                + " (" + "ReasonID" + ", ReasonDescription, UpdateUsername, UpdateDate) VALUES " + "(" + id.ToString()
                + ",'" + description_tosave + "', '" + GalmeNia.Common_thread_safe.StringCleaner(username) + "', NOW());");

            //reload
            LoadUserDefined();
            //Set controls back to add non-visible
            lb_add_row.Visible = true;
            lb_cancel_add.Visible = false;
            lb_save_add.Visible = false;
            gv_user_defined_add.Visible = false;
            gv_user_defined.Visible = true;
        }
        else
        {////Has No reason
            // An empty reason keeps the add grid open and refocuses its text box so the user can
            // type one.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript2",
                 "<script language='javascript'>alert('Please enter a Reason.'); </script>", false);
            description_text.Focus();
        }
    }
    /// <summary>
    /// Warns when the text occurs anywhere inside a predefined description: LIKE '%text%' makes
    /// 'ache' match 'Headache'. It only registers a browser alert and returns nothing, so callers
    /// carry on saving.
    /// </summary>
    protected void CheckForDuplicateReason(string description)
    {
        string static_reasons_table = "static_healthvisitlogreasons";
        //check to see if is a predefined
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + "ReasonID" + " FROM "
            + static_reasons_table + " WHERE " + "ReasonDescription" + " LIKE "
            + "'%" + description + "%';");

        if (dt.Rows.Count > 0)
        {////is a predefined
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateReasonScript",
                 "<script language='javascript'>alert('This Reason is similiar to a Predefined Reason.'); </script>", false);
        }
    }
    protected bool EditAllowed() { return edit_allowed; }
}
