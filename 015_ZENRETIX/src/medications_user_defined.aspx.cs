/*
 * Lists the rows of the medications_user_defined table in a GridView and lets the user add, edit
 * and delete them through postback handlers. Each handler builds a SQL string, runs it through
 * DataAccess, then calls LoadMedicationsUserDefined, which queries the table again in the order
 * chosen by ddl_sort and rebinds gv_medications inside update_panel_medications. Adding uses a
 * separate grid, gv_medications_add, seeded with one blank row. The add, cancel and save handlers
 * toggle visibility so that only one of the two grids, with its own buttons, is shown at a time.
 * Edit state lives in gv_medications.EditIndex, where -1 means no row is being edited.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;

public partial class medications_user_defined : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binds only on the first request; on postbacks the event handlers rebind whenever the
        // data or the edit row changes.
        if (!Page.IsPostBack)
        {
            LoadMedicationsUserDefined();
        }
    }

    protected void LoadMedicationsUserDefined()
    {
        string strSQL;
        string strSortBy;
        DataTable dt;
        string strdbUME = "medications_user_defined";
        strSortBy = GetSQLOrderBy();

        // The aliases rename the columns in the returned table. With ddl_sort on "A" this gives
        // "... FROM medications_user_defined ORDER BY ProductName;", while an empty sort string
        // leaves no ORDER BY, so the database decides the order.
        strSQL = "SELECT AutoSequenceID, ZenretixId, ProductName as MedicationName, ProductStrength as Strength FROM " + strdbUME + " " + strSortBy + ";";
        dt = DataAccess.RunSqlQuerywithDataTable(strSQL);

        gv_medications.DataSource = dt;
        gv_medications.DataBind();
        // Asks the UpdatePanel to render again so the rebound grid is sent back on a partial
        // postback.
        update_panel_medications.Update();
    }

    // one row with empty strings to seed the default GridView to get the Style (color) correct
    protected DataTable CreateOneRowDataTable()
    {
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("MedicationNumber", typeof(string));
        dt.Columns.Add("MedicationName", typeof(string));
        dt.Columns.Add("Strength", typeof(string));
        // A single row of three empty strings makes the add grid render exactly one row of
        // template controls, which lb_save_add_OnClick later reads as Rows[0].
        dt.Rows.Add("", "", "");
        return dt;
    }

    // Add Medication

    protected void lb_add_row_OnClick(object sender, EventArgs e)
    {
        // Hides the list and the sort controls while the add grid is showing, and
        // lb_cancel_add_OnClick reverses every one of these settings.
        lb_add_row.Visible = false;
        lb_cancel_add.Visible = true;
        lb_save_add.Visible = true;
        gv_medications_add.Visible = true;
        gv_medications.Visible = false;
        lbl_sort.Visible = false;
        ddl_sort.Visible = false;

        DataTable dt;
        dt = CreateOneRowDataTable();

        gv_medications_add.DataSource = dt;
        gv_medications_add.DataBind();
    }

    protected void lb_cancel_add_OnClick(object sender, EventArgs e)
    {
        lb_add_row.Visible = true;
        lb_cancel_add.Visible = false;
        lb_save_add.Visible = false;
        gv_medications_add.Visible = false;
        gv_medications.Visible = true;
        ddl_sort.Visible = true;
        lbl_sort.Visible = true;
    }

    protected void lb_save_add_OnClick(object sender, EventArgs e)
    {
        string medication_name;

        string strdbUME = "medications_user_defined";

        // Reads only the first row, the blank one bound in lb_add_row_OnClick.
        GridViewRow row = gv_medications_add.Rows[0];
        medication_name = ((TextBox)row.FindControl("txt_medication_name")).Text;
        medication_name = GalmeNia.Common_thread_safe.StringCleaner(medication_name);

        TextBox txt_strength = (TextBox)row.FindControl("txt_strength");

        // If the session holds no object under "currUserObject", the cast gives null and reading
        // UserName throws.
        string CurrentUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The check runs on the cleaned name. When it is empty an alert is shown and add mode
        // stays open.
        if (medication_name != "")
        {
            string strStrengthForUpdate = txt_strength.Text;
            // An empty strength becomes the unquoted SQL NULL, and any other value becomes a
            // quoted literal, so "5 mg" becomes '5 mg'.
            if (strStrengthForUpdate == "")
            {
                strStrengthForUpdate = "NULL";
            }
            else
            {
                strStrengthForUpdate = "'" + GalmeNia.Common_thread_safe.StringCleaner(strStrengthForUpdate) + "'";
            }
            // Now() is evaluated by the database, not by the web server.
            DataAccess.RunNonQueryTransaction("INSERT INTO " + strdbUME + " (ProductName, ProductStrength, EditedBy, UpdateDate) VALUES ('" + medication_name + "', " + strStrengthForUpdate + ", '" + GalmeNia.Common_thread_safe.StringCleaner(CurrentUser) + "', Now());");
            
            // Rebinds so the new row appears, then puts back the list view.
            LoadMedicationsUserDefined();
            lb_add_row.Visible = true;
            lb_cancel_add.Visible = false;
            lb_save_add.Visible = false;
            ddl_sort.Visible = true;
            lbl_sort.Visible = true;
            gv_medications_add.Visible = false;
            gv_medications.Visible = true;
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript2", "<script language='javascript'>alert('Please enter a medication name.'); </script>", false);
        }
    }

    // Edit Medication

    protected void gv_medications_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Setting EditIndex before rebinding makes that row render with its edit template, so the
        // text boxes looked up below exist only after this rebind.
        gv_medications.EditIndex = e.NewEditIndex;
        LoadMedicationsUserDefined();

        GridViewRow row_edit = gv_medications.Rows[gv_medications.EditIndex];
        TextBox txt_medication_name = (TextBox)row_edit.FindControl("txt_medication_name");
        string clientid = txt_medication_name.ClientID.ToString();
        // Attaches client-side onblur handlers that receive each text box's rendered client id.
        txt_medication_name.Attributes.Add("onblur", "return ValidateText('" + clientid + "');");
        txt_medication_name.Focus();

        TextBox txt_strength = (TextBox)row_edit.FindControl("txt_strength");
        string clientid_strength = txt_strength.ClientID.ToString();
        txt_strength.Attributes.Add("onblur", "return ValidateStrength('" + clientid_strength + "');");
    }

    protected void gv_medications_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_medications.Rows[gv_medications.EditIndex];
        // -1 takes the grid out of edit mode, and the rebind then discards the typed values.
        gv_medications.EditIndex = -1;
        LoadMedicationsUserDefined();
    }

    protected void gv_medications_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string strdbUME = "medications_user_defined";
        // The student medications table name comes from SqlTableDefinitions.GetAYearTablename.
        string strdbSM = SqlTableDefinitions.GetAYearTablename("student_medications");

        string strMedicationNumberToDelete = ((TextBox)gv_medications.Rows[e.RowIndex].FindControl("txt_medication_number")).Text;
        int intMedicationNumberToDelete;
        // A number that does not parse as an integer ends the delete silently.
        if (!int.TryParse(strMedicationNumberToDelete, out intMedicationNumberToDelete))
        {
            return;
        }
        // Student rows that are not marked deleted are matched by comparing ProductNdc with the ID
        // cast to text, and any returned row blocks the delete.
        int intCountResult = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sm2.ProductNdc as ProductNdc FROM " + strdbSM + " sm2 JOIN " + strdbUME + " udm ON CAST(udm.AutoSequenceID AS char) = sm2.ProductNdc WHERE sm2.IsBeenDeleted = 0 AND udm.AutoSequenceID = " + intMedicationNumberToDelete.ToString() + ";").Rows.Count;

        if (intCountResult == 0)
        {
            DataAccess.RunNonQueryTransaction("DELETE FROM " + strdbUME + " WHERE AutoSequenceID = " + intMedicationNumberToDelete.ToString() + ";");
            LoadMedicationsUserDefined();
        }
        else
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript2", "<script language='javascript'>alert('Unable to delete. There are " + intCountResult.ToString() + " students that are currently using this medication.'); </script>", false);
        }
    }

    protected void gv_medications_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string strdbUME = "medications_user_defined";

        GridViewRow row = gv_medications.Rows[e.RowIndex];
        int rownumber = row.RowIndex;

        string strMedicationNumer = ((TextBox)row.FindControl("txt_medication_number")).Text;
        int intMedicationNumber;
        // A number that does not parse returns at once, so the row stays in edit mode.
        if (!int.TryParse(strMedicationNumer, out intMedicationNumber))
        {
            return;
        }
        string strMedicationName = ((TextBox)row.FindControl("txt_medication_name")).Text;
        strMedicationName = GalmeNia.Common_thread_safe.StringCleaner(strMedicationName);

        // The strength is always written quoted below, so an empty box saves an empty string
        // rather than the NULL the add path stores.
        string strMedicationStrength = GalmeNia.Common_thread_safe.StringCleaner(((TextBox)row.FindControl("txt_strength")).Text);
        string CurrentUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        DataAccess.RunNonQueryTransaction("UPDATE " + strdbUME + " SET ProductName = '" + strMedicationName + "' , ProductStrength = '" + strMedicationStrength + "' , EditedBy = '" + GalmeNia.Common_thread_safe.StringCleaner(CurrentUser) + "' , UpdateDate = Now() WHERE AutoSequenceID = " + intMedicationNumber.ToString() + ";");

        // Leaves edit mode only after the update has run.
        gv_medications.EditIndex = -1;
        LoadMedicationsUserDefined();
    }


    protected string GetSQLOrderBy()
    {
        string strOrderBy;
        // "A" sorts by name and "S" by strength, while "D" and any other value give an empty
        // clause.
        switch (ddl_sort.SelectedValue)
        {
            case "A":
                { 
                    strOrderBy = "ORDER BY ProductName";
                    break;
                }
            case "S":
                {
                    strOrderBy = "ORDER BY ProductStrength";
                    break;
                }
            case "D":
                {
                    strOrderBy = "";
                    break;
                }
            default:
                {
                    strOrderBy = "";
                    break;
                }
        }
        return strOrderBy;
    }
    protected void ddl_sort_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebinds in the new order and leaves EditIndex as it is.
        LoadMedicationsUserDefined();
    }
}
