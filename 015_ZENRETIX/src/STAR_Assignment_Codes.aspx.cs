/*
 * Shows each course's assignment code in a grid beside a listbox of code descriptions, and lets
 * users with the edit privilege change a course's six-digit code. On first load the privilege is
 * kept in view state, then the listbox and the grid are filled. LoadAssignCodes first adds a
 * '000000' row for every course that has none, then reads the joined data, so every course has a
 * row to edit. RowEditing rebinds the grid and wires the edited text box to a client script, using
 * the listbox client ID captured in Page_Load. RowUpdating checks the inputs and compares update
 * dates to detect a change by another user before it writes and reloads.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public class STAR_Assignment_Codes : System.Web.UI.Page
{
    protected Label lbl_Read_Only;
    protected ListBox lbox_Assign_Code_Desc;
    protected Button btn_print;
    protected progress ucProgress;
    protected Panel pnl_assign_codes_data;
    protected UpdatePanel update_panel_assign_codes_data;
    protected GridView gv_assign_codes;

    /// <summary>
    /// The update-date comparison in gv_assign_codes_RowUpdating runs while this is non-zero; it
    /// starts at 1 on every request.
    /// </summary>
    private int concurrency_check_flag = 1;
    /// <summary>
    /// Page fields do not survive postbacks, so Page_Load sets this on every request before
    /// RowEditing reads it.
    /// </summary>
    private string lbox_assign_code_desc_id;

    /// <summary>
    /// Kept in view state so the first-load privilege check holds across postbacks; a missing entry
    /// reads as false.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
                return false;
            return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }


    /// <summary>
    /// Onload, decide whether the editing functionality is allowed for this user.
    /// Load the initial data into the grid.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Read only on first load; later postbacks use the view state copy.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            gv_assign_codes.AutoGenerateEditButton = edit_allowed;

            LoadAssignCodesDesc();
            LoadAssignCodes();
        }
        // Runs on every request, postback or not, so RowEditing always has the listbox's client
        // ID.
        lbox_assign_code_desc_id = lbox_Assign_Code_Desc.ClientID.ToString();
    }


    #region Control events and data loading

    /// <summary>
    /// Load assignment code descriptions to listbox
    /// </summary>
    protected void LoadAssignCodesDesc()
    {
        // Text is the padded code and value is its description, so the client side can pair a
        // typed code with its text.
        lbox_Assign_Code_Desc.DataTextField = "AssignmentCode";
        lbox_Assign_Code_Desc.DataValueField = "AssignmentCodeDescription";

        string query_assign_code_desc;

        var yearTable_a = SqlTableDefinitions.GetAYearTablename("Static_StarAssignmentCodes");
        // LPAD pads to six characters with leading zeros, e.g. code 1234 is listed as 001234,
        // matching the six-digit codes stored per course.
        query_assign_code_desc = "SELECT LPAD(AssignmentCode,6,'0') AS AssignmentCode , AssignmentCodeDescription "
            + " FROM " + yearTable_a + ";";

        DataTable assign_code_desc = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_assign_code_desc);
        lbox_Assign_Code_Desc.DataSource = assign_code_desc;
        lbox_Assign_Code_Desc.DataBind();
    }

    /// <summary>
    /// Load up course assignment codes and descriptions into the grid
    /// </summary>
    protected void LoadAssignCodes()
    {
        var tableName_c = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        var tableName_sc = SqlTableDefinitions.GetYearAndBuildingNumTablename("StarCodes");
        var yearTable_a = SqlTableDefinitions.GetAYearTablename("Static_StarAssignmentCodes");

        // Convert.ToInt16 turns a missing session value into 0, which takes the pre-2021 display
        // branch below.
        short schoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // Create a Star Code row for each course record
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tableName_sc + " SELECT crs.CourseNum,'000000',NOW() FROM " + tableName_sc + " sc RIGHT JOIN " + tableName_c + " crs ON crs.CourseNum=sc.CourseNum WHERE sc.CourseNum IS NULL;");

        string query_assign_codes;

        
        // CourseSort puts unnamed courses last via 'ZZZZZZ'; CourseNumberDisplay is an empty
        // column filled in after the query.
        query_assign_codes =
        "SELECT ac.CourseNum, " +
        "c.UserCourseID , " +
        "'' AS CourseNumberDisplay , " +
        "ac.AssignCode, " +
        "c.CourseName, " +
        "(CASE WHEN c.CourseName IS NULL OR c.CourseName='' THEN 'ZZZZZZ' ELSE c.CourseName END) AS CourseSort," +
        "(CASE WHEN dc.AssignmentCodeDescription IS NULL THEN 'Code not defined' ELSE dc.AssignmentCodeDescription END) AS AssignCodeDesc, " +
        "Date_Format(ac.UpdateDate, '%c/%e/%Y %r') AS updDate " +
        "FROM " + tableName_sc + " ";

        // LEFT JOINs keep every star code row even with no matching course or description;
        // descriptions are matched on the zero-padded code.
        query_assign_codes +=
        "ac LEFT JOIN " + tableName_c + " c ON c.CourseNum = ac.CourseNum " +
        "LEFT JOIN " + yearTable_a + " dc ON ac.AssignCode = LPAD(dc.AssignmentCode,6,'0') " +
        "ORDER BY CourseSort,ac.CourseNum;";

        DataTable assign_codes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_assign_codes);
        // Before 2021 the internal CourseNum is shown; from 2021 on, the UserCourseID is shown
        // instead.
        for (int i = 0; i < assign_codes.Rows.Count; i++)
        {
            if (schoolYear < 2021)
            {
                assign_codes.Rows[i]["CourseNumberDisplay"] = assign_codes.Rows[i]["CourseNum"].ToString();
            }
            else
            {
                assign_codes.Rows[i]["CourseNumberDisplay"] = assign_codes.Rows[i]["UserCourseID"].ToString();
            }
        }
        gv_assign_codes.DataSource = assign_codes;

        gv_assign_codes.DataBind();
        update_panel_assign_codes_data.Update();
    }

    /// <summary>
    /// Triggered when an admin attempts to edit a row to add or update a course's assignment code.
    /// </summary>
    protected void gv_assign_codes_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The edit index must be set before rebinding so the chosen row renders with its edit
        // template.
        gv_assign_codes.EditIndex = e.NewEditIndex;
        LoadAssignCodes();

        // The edit template's controls exist only after the rebind above, so they are looked up
        // here.
        GridViewRow row = gv_assign_codes.Rows[gv_assign_codes.EditIndex];
        Label lbl_assign_code_desc = (Label)row.FindControl("lbl_assign_code_desc");
        TextBox txt_assign_code_edit = (TextBox)row.FindControl("txt_assign_code");

        // attach clientside scripts to textbox, for use with the listbox control
        string txt_assign_code_edit_id = txt_assign_code_edit.ClientID.ToString();
        string lbl_assign_code_desc_id = lbl_assign_code_desc.ClientID.ToString();
        // On each key release the script gets the description label, the text box and the listbox
        // client IDs.
        txt_assign_code_edit.Attributes.Add("onkeyup", "return handleKeyEvent('" + lbl_assign_code_desc_id + "' , '" + txt_assign_code_edit_id + "', '" + this.lbox_assign_code_desc_id + "');");

        txt_assign_code_edit.Focus();
    }

    /// <summary>
    /// Triggered when an admin attempts to cancel an edit.
    /// </summary>
    protected void gv_assign_codes_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // -1 leaves edit mode; the rebind then shows all rows read-only.
        gv_assign_codes.EditIndex = -1;
        LoadAssignCodes();
    }

    /// <summary>
    /// Triggered when an admin attempts to update a course's assignment code. 
    /// </summary>
    protected void gv_assign_codes_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("StarCodes");
        GridViewRow row = gv_assign_codes.Rows[e.RowIndex];
        string course_num = ((TextBox)row.FindControl("txt_course_Number")).Text;
        string assign_code_orig = ((TextBox)row.FindControl("txt_assign_code")).Text;
        // This is the update date shown when editing began, used to detect a save made since then.
        string upd_date_orig = ((TextBox)row.FindControl("txt_UpdateDate")).Text;
        // A course number that is empty or not all digits ends the edit and reloads without
        // writing.
        if (!IsDigits(course_num))
        {
            gv_assign_codes.EditIndex = -1;
            LoadAssignCodes();
            return;
        }
        if (concurrency_check_flag != 0)
        {
            // Uses the same date format as LoadAssignCodes, so the strings match when the row is
            // unchanged.
            string query_updDate = "SELECT Date_Format(s.UpdateDate, '%c/%e/%Y %r')  AS UpdateDate FROM "
                + table_name + " s WHERE CourseNum = "
                + course_num + ";";


            DataTable table_updDate = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_updDate);
            string updDate = table_updDate.Rows[0]["UpdateDate"].ToString();

            // Any difference means the row was saved after this edit began; the edit is dropped
            // and the user is alerted.
            if (upd_date_orig.CompareTo(updDate) != 0)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                gv_assign_codes.EditIndex = -1;
                LoadAssignCodes();
                return;
            }
        }
        // For example "12345" fails the length check and "12a456" fails the digit check; the row
        // stays in edit mode so it can be corrected.
        if (assign_code_orig.Length != 6 || !IsDigits(assign_code_orig))
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "assignCodeLenth", "<script language='javascript'>alert('Assign code must be six digits.'); </script>", false);
            return;
        }

        // Setting UpdateDate to NOW() makes any other open edit of this row fail the date
        // comparison.
        string query = "UPDATE " + table_name + " SET AssignCode = '" + assign_code_orig + "' , UpdateDate = NOW() WHERE CourseNum = " + course_num + ";";

        // Edit mode is cleared before the reload so the saved row shows read-only.
        gv_assign_codes.EditIndex = -1;
        TelmeLio.DataAccess.RunNonQueryTransaction(query);
        LoadAssignCodes();
        update_panel_assign_codes_data.Update();
    }

    /// <summary>
    /// True only for a non-empty string of ASCII digits 0 to 9; null, empty, signs, spaces and
    /// other digit characters give false.
    /// </summary>
    private static bool IsDigits(string value)
    {
        if (string.IsNullOrEmpty(value))
            return false;
        foreach (char ch in value)
        {
            if (ch < '0' || ch > '9')
                return false;
        }
        return true;
    }
    #endregion
}
