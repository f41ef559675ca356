/*
 * Lists the predefined visit-log actions as a read-only grid, and lets users view, edit, delete
 * and add their own user-defined actions in a second grid. On the first request, Page_Load checks
 * the district login, stores the user's edit privilege in ViewState and binds both grids. Later
 * postbacks are handled by the grid and link-button events, and each one rebinds the user-defined
 * grid from the database. Edits save only if the stored description still matches the value the
 * row had when editing began. Deletes are refused while a visit-log action row still refers to the
 * action. New rows are entered in a separate one-row grid and get the next ActionID after the
 * current maximum.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using System.Security.Cryptography;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;


using DormeRel.Sdk;

public partial class visit_log_actions : System.Web.UI.Page
{

    /// <summary>
    /// These two panels are toggled together by the district check in Page_Load, so only one of
    /// them is shown at a time.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;

    protected System.Web.UI.WebControls.Panel pnl_notindistrict;


    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    protected System.Web.UI.WebControls.Button btn_print;




    protected System.Web.UI.WebControls.Label lbl_predefined;
    protected System.Web.UI.WebControls.Panel pnl_predefined;
    protected System.Web.UI.UpdatePanel update_panel_predefined;
    protected System.Web.UI.WebControls.GridView gv_predefined;


    protected System.Web.UI.WebControls.Label lbl_user_defined;
    protected System.Web.UI.UpdatePanel update_panel_user_defined;
    protected System.Web.UI.WebControls.LinkButton lb_add_row;
    protected System.Web.UI.WebControls.LinkButton lb_save_add;
    protected System.Web.UI.WebControls.LinkButton lb_cancel_add;
    protected System.Web.UI.WebControls.Panel pnl_user_defined;

    protected System.Web.UI.WebControls.Panel pnl_add;
    protected System.Web.UI.WebControls.GridView gv_user_defined_add;

    /// <summary>
    /// Holds "-1" after an update attempt, or the grid row index of the row whose update was
    /// refused because the stored description had changed.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row;
    protected System.Web.UI.WebControls.GridView gv_user_defined;



    /// <summary>
    /// Kept in ViewState so the privilege survives postbacks without being looked up again; reads
    /// as false until Page_Load has stored a value.
    /// </summary>
    public Boolean edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (Boolean)ViewState["edit_allowed"];
            }
        }
        set { ViewState["edit_allowed"] = value; }
    }








    protected void Page_Load(object sender, EventArgs e)
    {

        // Only the first request sets up the page; on postbacks the event handlers rebind what
        // they change.
        if (!this.Page.IsPostBack)
        {
            // Check for district.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                // Returning here leaves both grids unbound, so the page shows only the
                // not-in-district panel.
                return;
                // No more processing if not in district.
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            // Set user's edit privileges.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(5);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            //Generated edit button
            gv_user_defined.AutoGenerateEditButton = EditAllowed();

            // The edit button setting is applied before binding, so the generated Edit column is
            // present when the rows render.
            LoadPreDefined();
            LoadUserDefined();



        }


    }


    protected void LoadPreDefined()
    {
        String tablename = "static_healthvisitlogactions";

        String sqlText = "SELECT ActionID " +
            ", ActionDescription " +
            " FROM " + tablename +
            " ORDER BY ActionDescription ASC;";

        DataTable PreDefinedActions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText);

        gv_predefined.DataSource = PreDefinedActions;
        gv_predefined.DataBind();
        // The grid sits in an update panel, so this refresh is needed for a partial postback to
        // show the new data.
        update_panel_predefined.Update();
    }


    protected void LoadUserDefined()
    {
        String tablename = "HealthVisitLogActions_UserDefined";

        String sqlText = "SELECT ActionID " +
            ", ActionDescription " +
            " FROM " + tablename +
            " ORDER BY ActionDescription ASC;";

        DataTable UserDefinedActions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText);

        gv_user_defined.DataSource = UserDefinedActions;
        gv_user_defined.DataBind();
        update_panel_user_defined.Update();
    }


    /// <summary>
    /// EditIndex must be set before rebinding, because the edit template and its txt_description
    /// box exist only after DataBind renders that row in edit mode.
    /// </summary>
    protected void gv_user_defined_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        gv_user_defined.EditIndex = e.NewEditIndex;
        LoadUserDefined();

        TextBox txt_description;
        txt_description = (TextBox)gv_user_defined.Rows[gv_user_defined.EditIndex].FindControl("txt_description");
        txt_description.Focus();
    }

    protected void gv_user_defined_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        // An EditIndex of -1 means no row is in edit mode.
        gv_user_defined.EditIndex = -1;  //not in edit mode
        // Reload the templates.
        LoadUserDefined();
    }

    /// <summary>
    /// The new text is saved only if the description stored now equals txt_description_original,
    /// the value captured when editing started.
    /// </summary>
    protected void gv_user_defined_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        String tablename = "HealthVisitLogActions_UserDefined";

        GridViewRow row;
        row = gv_user_defined.Rows[e.RowIndex];

        long row_index = row.RowIndex;
        // Reset on every update attempt; it is set to a row index further down only when the check
        // finds a mismatch.
        hdn_concurrency_grid_row.Value = "-1";

        Label lbl_action_id;
        String v_action_id;
        lbl_action_id = (Label)row.FindControl("lbl_action_id");
        v_action_id = lbl_action_id.Text;


        TextBox txt_description;
        String v_description;
        txt_description = (TextBox)row.FindControl("txt_description");
        v_description = txt_description.Text;
        v_description = v_description.Trim();


        TextBox txt_description_original;
        String v_description_original;
        txt_description_original = (TextBox)row.FindControl("txt_description_original");
        v_description_original = txt_description_original.Text;
        // Use this for concurrency checking when updating.


        // Lookup current row in database to check concurrency.
        String sqlText;
        DataTable base_table;
        DataRow base_row;

        String v_description_DB;

        sqlText = "SELECT ActionID " +
       ", ActionDescription " +
       " FROM " + tablename +
       " WHERE ActionID = " + v_action_id +
        ";";

        base_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText);
        // Reads the first result row, so the action must still exist in the table.
        base_row = base_table.Rows[0];

        v_description_DB = base_row["ActionDescription"].ToString();

        // Example: if editing began on "Call parent" and the stored value is still "Call parent",
        // the update runs. If another user has since saved "Phone parent", the values differ, so
        // an alert is shown and the grid is rebound with the newer text.
        if (v_description_original == v_description_DB)
        {
            // This call only registers an alert when a predefined action looks similar; the update
            // below still runs.
            CheckForDuplicateAction(GalmeNia.Common_thread_safe.StringCleaner(v_description));

            sqlText = "UPDATE " + tablename +
                              " SET ActionDescription = " + "'" + GalmeNia.Common_thread_safe.StringCleaner(v_description) + "'" +
                              " WHERE ActionID = " + v_action_id +
                              ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlText);

        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

            // Records which row hit the conflict before edit mode is cleared.
            hdn_concurrency_grid_row.Value = row_index.ToString();
            gv_user_defined.EditIndex = -1;
            LoadUserDefined();
            return; // No more processing.
        }


        // Leaving edit mode and rebinding shows the saved value as plain text.
        gv_user_defined.EditIndex = -1;
        LoadUserDefined();
        update_panel_user_defined.Update();
    }

    protected void gv_user_defined_RowDeleting(Object sender, GridViewDeleteEventArgs e)
    {
        String tablename = "HealthVisitLogActions_UserDefined";

        GridViewRow row;
        row = gv_user_defined.Rows[e.RowIndex];

        Label lbl_action_id;
        String v_action_id;
        lbl_action_id = (Label)row.FindControl("lbl_action_id");
        v_action_id = lbl_action_id.Text;


        // Check to see if this action is being used in visit_log_actions

        String sqlText;

        String tablename2;
        // The referencing table's name comes from GetAYearTablename rather than being fixed like
        // the others.
        tablename2 = SqlTableDefinitions.GetAYearTablename("VisitLog_Actions");
        
        sqlText = "SELECT `Action`" +
            " FROM " + tablename2 +
            " WHERE `Action` = " + v_action_id +
             ";";
        // Any single referencing row blocks the delete; the grid is rebound and nothing is
        // removed.
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText).Rows.Count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteScript",
                "<script language='javascript'>alert('Cannot delete: This action is still being used.'); </script>", false);
            LoadUserDefined();
            return;
        }


        // Reached only when no visit-log action row refers to this ActionID.
        sqlText = "DELETE FROM " + tablename +
                " WHERE ActionID = " + v_action_id +
                 ";";

        TelmeLio.DataAccess.RunNonQueryTransaction(sqlText);


        LoadUserDefined();


    }



    /// <summary>
    /// Gives the add grid one row with an empty description, so there is a row it can render in
    /// edit mode.
    /// </summary>
    protected DataTable CreateOneRowDataTable()
    {
        // Return a DataTable with the needed column and one empty row.
        DataTable newTable = new DataTable();
        newTable.Clear();
        newTable.Columns.Add("ActionDescription", typeof(String));

        newTable.Rows.Add(new object[] { "" });

        return newTable;
    }


    /// <summary>
    /// Switches to add mode by hiding the main grid and the add link and showing the add grid with
    /// its save and cancel links.
    /// </summary>
    protected void lb_add_row_OnClick(Object sender, EventArgs e)
    {
        lb_add_row.Visible = false;
        lb_cancel_add.Visible = true;
        lb_save_add.Visible = true;
        gv_user_defined_add.Visible = true;
        gv_user_defined.Visible = false;

        DataTable gv_user_defined_add_DataTable = CreateOneRowDataTable();

        // With EditIndex 0 and a one-row source, the only row renders its edit template, which
        // provides txt_description.
        gv_user_defined_add.EditIndex = 0;
        gv_user_defined_add.DataSource = gv_user_defined_add_DataTable;
        gv_user_defined_add.DataBind();

        TextBox txt_description;
        txt_description = (TextBox)gv_user_defined_add.Rows[0].FindControl("txt_description");
        txt_description.Focus();

    }

    /// <summary>
    /// Returns to the list view without saving anything.
    /// </summary>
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
        String tablename = "HealthVisitLogActions_UserDefined";

        TextBox txt_description;
        txt_description = (TextBox)gv_user_defined_add.Rows[0].FindControl("txt_description");

        String v_description;
        v_description = txt_description.Text;
        v_description = v_description.Trim();
        // Trimming and StringCleaner run before the empty check, so the check and the insert both
        // use the processed text.
        v_description = GalmeNia.Common_thread_safe.StringCleaner(v_description);


        // Casts the session object to CurrentUserSettings; its UserName is stored in
        // UpdateUsername on the new row.
        String v_upd_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        // Validate: Never allow an empty description.
        if (v_description != "")
        {

            // Check for duplicate.
            CheckForDuplicateAction(v_description);


            // Get maximum ActionID
            String sqlText;

            sqlText = "SELECT MAX(ActionID) AS MaxActionID" +
               " FROM " + tablename +
               ";";

            // MAX over an empty table returns NULL, and a DBNull value converts to an empty string
            // here, which selects the starting ID.
            string a_max = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText).Rows[0]["MaxActionID"].ToString();
            int v_action_id = 0;

            // Example: with no rows the first ID is 1000; if the current maximum is 1004, the new
            // ID is 1005.
            if (a_max == "")
            {
                v_action_id = 1000;
            }
            else
            {
                v_action_id = Convert.ToInt32(a_max);
                v_action_id += 1;
            }

            // UpdateDate is set by the database with NOW() rather than by the server clock.
            sqlText =
            "INSERT INTO " + tablename +
            " (ActionID, ActionDescription, UpdateUsername, UpdateDate)" +
             " VALUES (" + v_action_id.ToString() + ",'" + v_description + "', '" + GalmeNia.Common_thread_safe.StringCleaner(v_upd_user) +
              "', " + "NOW());";

            TelmeLio.DataAccess.RunNonQueryTransaction(sqlText);

            // After the insert, the list is rebound and the page returns to the normal view.
            LoadUserDefined();

            lb_add_row.Visible = true;
            lb_cancel_add.Visible = false;
            lb_save_add.Visible = false;
            gv_user_defined_add.Visible = false;
            gv_user_defined.Visible = true;
        }
        else
        {//Tell user they must enter something
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript2",
                "<script language='javascript'>alert('Please enter an Action.'); </script>", false);
            txt_description.Focus();
        }//End else
    }


    /// <summary>
    /// Compares only against the predefined table. The LIKE pattern wraps the text in wildcards, so
    /// entering "Call" matches a predefined "Call parent". A match registers an alert but does not
    /// stop the caller.
    /// </summary>
    protected void CheckForDuplicateAction(String description)
    {
        String tablename = "static_healthvisitlogactions";

        String sqlText;
        sqlText = "SELECT ActionID" +
            " FROM " + tablename +
             " WHERE ActionDescription LIKE '%" + description + "%';";

        

        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlText).Rows.Count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateActionScript",
                "<script language='javascript'>alert('This Action is similiar to a Predefined Action.'); </script>", false);
        }
    }



    /// <summary>
    /// Returns the ViewState-backed privilege; Page_Load uses it to decide whether the user-defined
    /// grid gets an Edit button.
    /// </summary>
    protected Boolean EditAllowed()
    {
        return edit_allowed;
    }

}
