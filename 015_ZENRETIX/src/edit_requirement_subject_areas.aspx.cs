/*
 * Maintains the subject areas whose credit requirements apply to one graduation year, shown in a
 * grid filtered by the graduation-year dropdown. Each handler that changes data sends SQL directly
 * to the subject-areas table and then calls LoadGrid, which requeries the selected year, rebinds
 * the grid and refreshes both update panels. Adding binds a one-row blank table in edit mode and
 * later inserts that row. Deleting takes two postbacks: the row index is kept in view state while
 * a modal popup asks for confirmation, and the popup's button performs the delete plus cleanup in
 * related tables. An empty year that is not the current calendar year is offered an import that
 * copies another year's subject areas.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PrireTia;
using BririVio;
using InfoCaptureData;
using GalmeNia;
using TelmeLio;
using System.Data;

public class edit_requirement_subject_areas : System.Web.UI.Page
{
    /// <summary>
    /// Assigned at the start of every Page_Load, so it is already set when postback event handlers
    /// run later in the page lifecycle.
    /// </summary>
    string tableName;

    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_top;
    protected Label Label1;
    protected DropDownList ddlGradYear;
    protected PlaceHolder ph_import;
    protected Button btnImport;
    protected DropDownList ddlImportYears;
    protected Button btn_print;
    protected progress ucProgress;
    protected UpdatePanel update_panel_grid;
    protected LinkButton lb_add;
    protected Panel pnl_subject_areas;
    protected HtmlGenericControl pnl_div_ask_user_continue;
    protected UpdatePanel update_panel_ask_user_continue;
    protected AjaxControlToolkit.ModalPopupExtender mpe_ask_user_continue;
    protected Button btn_ask_user_continue_dummy;
    protected Label lbl_ask_user_continue_1;
    protected Label lbl_ask_user_continue_2;
    protected Button btn_continue;
    protected Button btn_close;
    protected LinkButton lb_submit_add;
    protected LinkButton lb_cancel_add;
    protected GridView gv_subject_areas;
        
    /// <summary>
    /// Holds the grid row chosen for deletion across the postback between the confirmation popup
    /// and its continue button; reading it before gv_subject_area_RowDeleting has stored a value
    /// fails on the unboxing cast.
    /// </summary>
    public int pRowIndex
    {
        get { return (int)ViewState["pRowIndex"]; }
        set { ViewState["pRowIndex"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        tableName = "creditrequirements_subjectareas";

        // Setup runs only on the first request; on postbacks the dropdown contents and grid rows
        // come back from view state.
        if (!IsPostBack)
        {

            // Only the not-in-district path continues on to the privilege check and the loading of
            // years and grid.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here leaves the in-district panel shown with nothing loaded.
                return;
            }

            if (!CurrentUserSettings.GetCurrentUserPriv(PrivilegeType.AdminSchoolManageCreditRequirements))
            {
                // Response.Redirect with a single argument ends the response, so unauthorised
                // users never reach the loading below.
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
                        
            // Must come before LoadGrid, which reads ddlGradYear.SelectedItem.
            LoadGradYear();

            LoadGrid();
        }
    }
    protected void ddlGradYear_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clears any edit row so that an index from the previous year's rows is not applied to the
        // new year's rows.
        gv_subject_areas.EditIndex = -1;
        LoadGrid();
    }
    protected void LoadGrid()
    {
        string gradyear = ddlGradYear.SelectedItem.Value;
        // int.Parse makes a non-numeric dropdown value throw before any query runs.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select AutoSequenceId,GraduationYear,SubjectId,SubjectName,CreditsRequired From " + tableName + " Where GraduationYear=" + int.Parse(gradyear).ToString() + " Order By SubjectID, SubjectName;");

        // Import is offered only for a year with no rows that is also not the current calendar
        // year; if the current year is Y, an empty Y shows no import while an empty Y+1 does.
        if (dt.Rows.Count == 0 && DateTime.Now.Year != int.Parse(gradyear))
        {
            DataTable dtImport = LoadGraduationYearsImport();
            ddlImportYears.DataSource = dtImport;
            ddlImportYears.DataBind();
            this.btnImport.Enabled = true;
            this.ddlImportYears.Visible = true;

            // Runs after the DataBind above because it searches the freshly bound import items.
            DetermineDefaultSelectedSourceImportGraduationYear();           
        }
        else
        {
            this.btnImport.Enabled = false;
            this.ddlImportYears.Visible = false;
        }

        this.gv_subject_areas.DataSource = dt;
        this.gv_subject_areas.DataBind();

        // Both regions are refreshed so that import controls and grid appear together in the
        // asynchronous response.
        update_panel_top.Update();
        update_panel_grid.Update();
    }
    protected void gv_subject_area_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_subject_areas.EditIndex = e.NewEditIndex;
        // The grid is rebound first so the row renders its edit template; only then can
        // FindControl locate the text box in that row.
        LoadGrid();

        TextBox txtSubjectName = (TextBox)gv_subject_areas.Rows[e.NewEditIndex].FindControl("txtSubjectName");
        txtSubjectName.Focus();

    }
    protected void LoadGradYear()
    {
       
        DataTable gyears = new DataTable();

        gyears = PrireTia.Common.LoadGraduationYears();

        // Text and value both come from the GradYear column, so the value LoadGrid parses is the
        // displayed year.
        ddlGradYear.DataTextField = "GradYear"; // the Field to be displayed
        ddlGradYear.DataValueField = "GradYear"; // the field to be used as the value.
        ddlGradYear.DataSource = gyears;
        ddlGradYear.DataBind();
    }
    protected void gv_subject_area_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // The edited row is taken from EditIndex; the hidden field keeps the subject ID as it was
        // before editing, so a change can be detected.
        GridViewRow rowData = gv_subject_areas.Rows[gv_subject_areas.EditIndex];
        TextBox txtSubjId = (TextBox)rowData.FindControl("txtSubjectId");
        TextBox txtSubjName = (TextBox)rowData.FindControl("txtSubjectName");
        HiddenField hdnOrigSubjId = (HiddenField)rowData.FindControl("hdnSubjectID");
        Label lblAutoId = (Label)rowData.FindControl("lblAutoSequenceID");
        string OrigSubjId = hdnOrigSubjId.Value.Trim();
        string SubjNewId = txtSubjId.Text.Trim();

        // If the Subject ID was changed, check for duplicate
        if (OrigSubjId.Equals(SubjNewId) || !CheckForDuplicateSubID(txtSubjId.Text.Trim()))
        {
            // Reached when the ID is unchanged or the new ID is absent from the selected year; the
            // row is located by its AutoSequenceID, and long.Parse throws if the label is not
            // numeric.
            DataAccess.RunNonQueryTransaction("Update " + tableName + " Set SubjectID='" + Common_thread_safe.StringCleaner(txtSubjId.Text) + "' , SubjectName='" + Common_thread_safe.StringCleaner(txtSubjName.Text) + "' Where AutoSequenceID='" + long.Parse(lblAutoId.Text).ToString() + "';");
        }
        else
        {
            // On a duplicate nothing is written, and the edit is dropped because the code below
            // leaves edit mode in both branches.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SubjectAreaIdExists", "<script language='javascript'>alert('Subject ID already exists for this Graduation Year.  Enter a unique Subject ID.'); </script>", false);
        }

        // Edit mode ends whether or not the update ran.
        gv_subject_areas.EditIndex = -1;
        LoadGrid();
    }
    protected void gv_subject_area_RowCancelEditing(object sender, GridViewCancelEditEventArgs e)
    {
        // Blanks the second column's header before the grid returns to display mode.
        gv_subject_areas.Columns[1].HeaderText = "";
        this.gv_subject_areas.EditIndex = -1;
        this.LoadGrid();
    }
    protected void gv_subject_area_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // No deletion happens here; the row index is saved and the popup opens, and
        // btn_delete_verified_subject_area does the work after the user continues.
        pRowIndex = e.RowIndex;
        
        mpe_ask_user_continue.Show();
    }
    protected void btn_delete_verified_subject_area(object sender, EventArgs e)
    {
        string additional_Credit_Requirements_Sub_Groups_Table = "creditrequirements_subgroups";
        string additional_Credit_Requirements_Courses_Table = "creditrequirements_courses";
        // The courses table name is resolved for the current year and building.
        string primary_scheduling_prefs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses"); ;

        // pRowIndex indexes the grid rows as bound when the popup was shown.
        GridViewRow rowData = gv_subject_areas.Rows[pRowIndex];
        Label lblAutoId = (Label)rowData.FindControl("lblAutoSequenceID");

        string autoId = long.Parse(lblAutoId.Text).ToString();

        // Year and subject ID are read before the delete because the row is gone afterwards and
        // both values key the cleanup.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GraduationYear,SubjectId FROM " + tableName + " WHERE AutoSequenceID='" + autoId + "';");

        DataAccess.RunNonQueryTransaction("Delete from " + tableName + " Where AutoSequenceID=" + autoId + ";");

        // Cleanup of related tables runs only when exactly one row was found; otherwise only the
        // subject-area delete runs.
        if (dt.Rows.Count == 1)
        {
            string subjectId = Common_thread_safe.StringCleaner(Convert.ToString(dt.Rows[0]["SubjectId"]));
            string addit_sub_deleteStatement = "DELETE FROM " + additional_Credit_Requirements_Sub_Groups_Table + " WHERE GraduationYear='" + Convert.ToInt16(dt.Rows[0]["GraduationYear"]).ToString() + "' AND SubjectId='" + subjectId + "';";
            string addit_cred_deleteStatement = "DELETE FROM " + additional_Credit_Requirements_Courses_Table + " WHERE GraduationYear='" + Convert.ToInt16(dt.Rows[0]["GraduationYear"]).ToString() + "' AND SubjectId='" + subjectId + "';";
            // Courses whose primary subject area equals this ID are reset to '0'; this statement
            // matches on the subject ID alone.
            string prim_scheduleStatement = "UPDATE " + primary_scheduling_prefs_table + " SET PrimarySubjectArea = '0' WHERE PrimarySubjectArea = '" + subjectId + "';";

            // The three statements are joined and sent in one call.
            DataAccess.RunNonQueryTransaction(addit_sub_deleteStatement + addit_cred_deleteStatement + prim_scheduleStatement);
        }

        gv_subject_areas.EditIndex = -1;
        LoadGrid();
    }
    //Adds a new subject area blank row to the table to be added by user
    protected void lb_add_Click(object sender, EventArgs e)
    {
        // The grid is bound to this blank table rather than to database rows, so only the
        // placeholder row is shown.
        DataTable dt = this.CreateOneRowDataTable();

        // Row 0 renders in edit mode, and the generated edit and delete buttons are hidden so they
        // cannot act on the placeholder row.
        this.gv_subject_areas.EditIndex = 0;
        this.gv_subject_areas.AutoGenerateDeleteButton = false;
        this.gv_subject_areas.AutoGenerateEditButton = false;
        lb_add.Visible = false;
        lb_cancel_add.Visible = true;
        lb_submit_add.Visible = true;
        gv_subject_areas.DataSource = dt;
        gv_subject_areas.DataBind();


        TextBox txtSubjectId = (TextBox)gv_subject_areas.Rows[0].FindControl("txtSubjectId");
        txtSubjectId.Focus();

        update_panel_grid.Update();
    }
    //Submits the new subject area the user has added
    protected void lb_submit_add_Click(object sender, EventArgs e)
    {
        // Row 0 is the placeholder row bound by lb_add_Click and restored from view state on this
        // postback.
        GridViewRow rowData = gv_subject_areas.Rows[0];
        TextBox txtSubjectID = (TextBox)rowData.FindControl("txtSubjectID");
        TextBox txtSubjectName = (TextBox)rowData.FindControl("txtSubjectName");
        string gradYear = ddlGradYear.SelectedItem.Value;
        string subjectID = txtSubjectID.Text.Trim();
        string subjectName = txtSubjectName.Text;

        //Checks for same subject area id
        if (!CheckForDuplicateSubID(subjectID))
        {

            string SQL = "INSERT INTO " + tableName + " (SubjectID, SubjectName, GraduationYear) VALUES ";
            // The graduation year comes from the dropdown, not from the row; text values pass
            // through StringCleaner before being quoted.
            SQL += "('" + Common_thread_safe.StringCleaner(subjectID) + "', '" + Common_thread_safe.StringCleaner(subjectName) + "'," + int.Parse(gradYear).ToString() + ");";

            DataAccess.RunNonQueryTransaction(SQL);

            // Restores the normal grid controls, the same steps as lb_cancel_add_Click.
            this.gv_subject_areas.EditIndex = -1;
            this.lb_add.Visible = true;
            this.lb_cancel_add.Visible = false;
            this.lb_submit_add.Visible = false;
            this.gv_subject_areas.AutoGenerateEditButton = true;
            this.gv_subject_areas.AutoGenerateDeleteButton = true;
            this.gv_subject_areas.EditIndex = -1;
            LoadGrid();

            update_panel_grid.Update();
        }
        else
        {
            // On a duplicate the grid stays in add mode so the user can change the ID.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SubjectAreaIdExists", "<script language='javascript'>alert('Subject ID already exists for this Graduation Year.  Enter a unique Subject ID.'); </script>", false);
        }
    }
    //Verifies there are no subject area id duplicates.
    protected bool CheckForDuplicateSubID(string subjectID)
    {
        string gradYear = ddlGradYear.SelectedItem.Value;
        // The year comes from the dropdown rather than from the caller, and every row of that year
        // is fetched and compared in memory.
        DataTable gvSubject_id = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select * From " + tableName + " Where GraduationYear=" + int.Parse(gradYear).ToString() + ";");

        bool SubjectIDExists = false;

        foreach (DataRow dr in gvSubject_id.Rows)
        {
            // Exact, case-sensitive comparison: "MATH" and "math" are not duplicates, and callers
            // pass a trimmed ID.
            if (subjectID == dr["SubjectID"].ToString())
            {
                SubjectIDExists = true;
                break;
            }
        }
        return SubjectIDExists;
    }
    //Cancels the add new credit requirement.
    protected void lb_cancel_add_Click(object sender, EventArgs e)
    {
        // Nothing is written; the toolbar is reverted and LoadGrid rebinds from the database,
        // which discards the placeholder row.
        this.lb_add.Visible = true;
        this.lb_cancel_add.Visible = false;
        this.lb_submit_add.Visible = false;
        this.gv_subject_areas.AutoGenerateEditButton = true;
        this.gv_subject_areas.AutoGenerateDeleteButton = true;
        this.gv_subject_areas.EditIndex = -1;
        LoadGrid();

        update_panel_grid.Update();
    }
    //Creates new datatable
    protected DataTable CreateOneRowDataTable()
    {
        DataTable dt = new DataTable();
        DataRow dr;

        dt.Clear();

        dt.Columns.Add("AutoSequenceID", typeof(string));
        dt.Columns.Add("SubjectID", typeof(string));
        dt.Columns.Add("SubjectName", typeof(string));

        dr = dt.NewRow();
 
        // Empty strings make the edit template open with blank fields.
        dr["AutoSequenceID"] = "";
        dr["SubjectID"] = "";
        dr["SubjectName"] = "";

        dt.Rows.Add(dr);

        return dt;
    }
    //Imports the subject areas from the seleted year
    protected void btnImport_Click(object sender, EventArgs e)
    {
        // The source year chosen for the copy; the target is the year in ddlGradYear.
        int ddlItem = int.Parse(ddlImportYears.SelectedItem.Value);
        DataTable dtImport = new DataTable();
        dtImport = DataAccess.RunSqlQuerywithDataTable("Select * From " + tableName + " Where GraduationYear=" + ddlItem.ToString() + ";");

        if (dtImport.Rows.Count > 0)
        {
            foreach (DataRow dr in dtImport.Rows)
            {
                // Copies each row's SubjectID and SubjectName; CreditsRequired is not copied.
                InsertIntoNewYear(dr);
            }
            // Once the year has rows, LoadGrid disables the import controls.
            LoadGrid();
        }
        else
        {
            LoadGrid();
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportSubjectAreas", "<script language='javascript'>alert('No Records exist to import from that year.'); </script>", false);
        }
    }
    // Does the INSERT for the Import
    protected void InsertIntoNewYear(DataRow dataRow)
    {
        // Execute SQL                  
        DataAccess.RunNonQueryTransaction("Insert Into " + tableName + " (GraduationYear, SubjectID, SubjectName) Values " +
          " (" + int.Parse(ddlGradYear.SelectedItem.Value).ToString() + ", '" + Common_thread_safe.StringCleaner(dataRow["SubjectID"].ToString()) + "' ," +
            "'" + Common_thread_safe.StringCleaner(dataRow["SubjectName"].ToString()) + "');");          
    }
    //Finds the graduation years available to import
    protected DataTable LoadGraduationYearsImport()
    {
        // This local hides the field of the same name and holds the same table name.
        string tableName = "creditrequirements_subjectareas";
        // Lists each year that has at least one subject area; the selected year is empty when this
        // runs, so it never appears.
        DataTable dtImportGraduationYears = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GraduationYear AS ImportYear FROM " + tableName + " GROUP BY GraduationYear;");
        return dtImportGraduationYears;
    }
    // Gets the default selected year in the dll
    protected void DetermineDefaultSelectedSourceImportGraduationYear()
    {
        int currentYear = Convert.ToInt32(ddlGradYear.SelectedItem.Value);
        int ddIndex = 0;

        // Looks for the year directly before the selected one.
        for (ddIndex = 0; ddIndex < ddlImportYears.Items.Count; ddIndex++)
        {
            if (Convert.ToInt32(ddlImportYears.Items[ddIndex].Value) == currentYear - 1)
            {
                ddlImportYears.SelectedIndex = ddIndex;
                break;
            }
        }

        // Year was not in list, use default last item.
        if (ddIndex == ddlImportYears.Items.Count)
        {
            ddlImportYears.SelectedIndex = ddlImportYears.Items.Count - 1;
        }
    }
}
