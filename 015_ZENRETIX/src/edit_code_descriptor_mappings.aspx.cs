/*
 * Lets a user map local code names to descriptor code values for one code set at a time, in
 * mapping tables named for the school year held in the session. Page_Load fills the code-set
 * dropdown once. Its selection decides which of two grids is shown, and every grid handler rereads
 * it before rebinding from LoadCodeDesciptorMappings_forOneDescriptorType after each change. Grade
 * level and language descriptors use gv_existing_code_defs, where only the descriptor value can be
 * edited and saves are upserts; other sets use gv_code_defs, which also allows adding, renaming
 * and deleting rows. The edit_allowed ViewState flag gates the add button and the editable grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using RenteRio;
using static ralvobex_zenretix;

public class edit_code_descriptor_mappings : System.Web.UI.Page
{
    protected Label lbl_Read_Only;
    protected HiddenField hdn_concurrency_grid_row;
    protected progress ucProgress;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_main;
    protected Label lbl_code_types;
    protected DropDownList ddl_code_types;
    protected Button btn_add_code_descriptor_mapping;
    protected GridView gv_code_defs;
    protected GridView gv_existing_code_defs;
    protected UpdatePanel update_panel_QuickLinks;
    protected LinkButton lb_copy_default_codes;

    #region View State Variables

    /// <summary>
    /// Kept in ViewState so the permission survives postbacks. It reads as false until something
    /// assigns it, so by default the add button and gv_code_defs come out disabled.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        // The dropdown is filled only on the first request. On postbacks its items and selection
        // come back from ViewState, which the selection and grid handlers depend on.
        if (!Page.IsPostBack)
        {

            btn_add_code_descriptor_mapping.Enabled = edit_allowed;
            LoadCodeTypes();
        }
    }

    protected void btn_add_code_descriptor_mapping_Click(object sender, EventArgs e)
    {
        // Inserts an empty mapping row, then rebinds gv_code_defs so the new row shows up for the
        // user to edit.
        AddCodeDescriptorMapping();

        // "EntryTypeDescriptors" is the fallback code set whenever the dropdown control is absent;
        // the same fallback recurs in each handler below.
        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }
        gv_code_defs.DataSource = ralvobex_zenretix.LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_code_defs.DataBind();
    }

    /// <summary>
    /// Adds a row with an empty code name and an empty code value. The data element comes from the
    /// dropdown's display text and the object name from its value, so the new row belongs to the
    /// set currently selected.
    /// </summary>
    protected void AddCodeDescriptorMapping()
    {
        MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the two-digit start and end years of the school year: a session year of 2023
        // gives 23 and 24, so "2324", and 2099 gives "9900" because the end year wraps through the
        // modulo. A missing session value converts to 0 and yields "0001".
        string yearCode = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string code_descriptor_mapping_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearCode);

        string codeType = "EntryTypeDescriptors";
        string dataElement = "Attendance_AddCodes";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
            dataElement = ddl_code_types.SelectedItem.Text;
        }

        // Only marks the panel for refresh in this partial postback; the panel renders later,
        // after the caller has rebound the grid.
        update_panel_main.Update();


        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + code_descriptor_mapping_table +
            " (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES ( '" + MySqlHelper.EscapeString(dataElement) + "', '', '" + MySqlHelper.EscapeString(codeType) + "', '');", thisConnection);
    }

    protected void ddl_code_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
            // The prompt row inserted by LoadCodeTypes has this value, so choosing it hides both
            // grids and leaves the add button as it was.
            if (codeType == "Select a Codeset to Map")
            {
                gv_code_defs.Visible = false;
                gv_existing_code_defs.Visible = false;
            }
            else
            {
                // Enum.Parse throws ArgumentException when the selected value is not a member name
                // of RalvoBexMappedObjectNames, so each code set offered by the dropdown needs a
                // matching enum member.
                object oRalvoBexMappedObjectName = Enum.Parse(typeof(RalvoBexMappedObjectNames), codeType);
                if (oRalvoBexMappedObjectName is RalvoBexMappedObjectNames)
                {
                    RalvoBexMappedObjectNames var = (RalvoBexMappedObjectNames)oRalvoBexMappedObjectName;
                    switch (var)
                    {
                        // These two sets are shown in gv_existing_code_defs with adding disabled;
                        // their rows can only be remapped to a descriptor through that grid's
                        // upsert, not added with the button.
                        case RalvoBexMappedObjectNames.gradeLevelDescriptors:
                        case RalvoBexMappedObjectNames.languageDescriptors:
                            gv_code_defs.Visible = false;
                            gv_existing_code_defs.Visible = true;
                            btn_add_code_descriptor_mapping.Enabled = false;
                            gv_existing_code_defs.DataSource = ralvobex_zenretix.LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
                            gv_existing_code_defs.DataBind();
                            break;
                        // All other sets go to gv_code_defs, and adding is allowed there only if
                        // edit_allowed is set.
                        default:
                            gv_code_defs.Visible = true;
                            gv_existing_code_defs.Visible = false;
                            btn_add_code_descriptor_mapping.Enabled = edit_allowed;
                            gv_code_defs.DataSource = ralvobex_zenretix.LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
                            gv_code_defs.DataBind();
                            break;
                    }
                }
                else
                {
                    gv_code_defs.Visible = true;
                    gv_existing_code_defs.Visible = false;
                    btn_add_code_descriptor_mapping.Enabled = edit_allowed;
                    gv_code_defs.DataSource = ralvobex_zenretix.LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
                    gv_code_defs.DataBind();
                }
            }
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the code-set dropdown from the sets mapped for the first building's state and the
    /// session year.
    /// </summary>
    protected void LoadCodeTypes()
    {
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable dtCodeTypes = ralvobex_zenretix.GetMappedCodeSets(state, schoolYear, thisConnection);

        // The returned table must have Text and Value columns, since assigning to an unknown
        // column throws. The prompt row goes first so that no real code set is selected initially.
        DataRow dr = dtCodeTypes.NewRow();
        dr["Text"] = "Select a Codeset to Map";
        dr["Value"] = "Select a Codeset to Map";
        dtCodeTypes.Rows.InsertAt(dr, 0);
        // AcceptChanges marks the inserted row as unchanged in the in-memory table; it writes
        // nothing to the database.
        dtCodeTypes.AcceptChanges();
        ddl_code_types.DataTextField = "Text";
        ddl_code_types.DataValueField = "Value";
        ddl_code_types.DataSource = dtCodeTypes;
        ddl_code_types.DataBind();

        // With the prompt row just inserted the count is at least one, so the prompt is what ends
        // up selected.
        if (dtCodeTypes.Rows.Count > 0)
        {
            ddl_code_types.SelectedIndex = 0;
        }

        update_panel_main.Update();

    }

    /// <summary>
    /// Puts one gv_code_defs row into edit mode: the code name becomes editable and the descriptor
    /// text box is swapped for a dropdown of descriptor values.
    /// </summary>
    protected void gv_code_defs_RowEditing(object sender, GridViewEditEventArgs e)
    {
        MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        // EditIndex must be set before DataBind so the row renders with its edit template. It is
        // set again afterwards and then used to pick the freshly bound row.
        this.gv_code_defs.EditIndex = e.NewEditIndex;

        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }
        gv_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_code_defs.DataBind();

        this.gv_code_defs.EditIndex = e.NewEditIndex;

        GridViewRow row = this.gv_code_defs.Rows[this.gv_code_defs.EditIndex];

        ((TextBox)row.FindControl("txt_descriptor")).Visible = false;
        // lbl_object_name holds this row's code set, which selects which descriptors are loaded;
        // lbl_descriptor holds the value currently mapped.
        string codeSet = ((Label)row.FindControl("lbl_object_name")).Text;
        string existingCodeValue = ((Label)row.FindControl("lbl_descriptor")).Text;
        DropDownList ddl_descriptor = (DropDownList)row.FindControl("ddl_descriptor");

        RalvoBexControls.LoadDescriptorDDL(ddl_descriptor, codeSet, yearCode, thisConnection, null, "LongerShortDescription", "codeValue", "-", null, null);

        // Preselects the currently mapped value, so saving without touching the dropdown keeps it.
        ddl_descriptor.SelectedValue = existingCodeValue;
        ddl_descriptor.Visible = true;

        // Turning ReadOnly off and adding a groove border makes the name field look and act
        // editable; cancelling restores the read-only, borderless state.
        TextBox codeNameControl = (TextBox)row.FindControl("txt_code_name");
        codeNameControl.ReadOnly = false;
        codeNameControl.BorderStyle = BorderStyle.Groove;
        codeNameControl.Focus();

        update_panel_main.Update();

    }
    /// <summary>
    /// Leaves edit mode without saving. The name box gets back the original text kept in
    /// txt_hid_code_orig, then the grid is rebound with EditIndex -1 so every row shows its read
    /// template.
    /// </summary>
    protected void gv_code_defs_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = this.gv_code_defs.Rows[e.RowIndex];
        ((DropDownList)row.FindControl("ddl_descriptor")).Visible = false;

        TextBox txt_hid_code_orig = ((TextBox)row.FindControl("txt_hid_code_orig"));
        TextBox codeNameControl = (TextBox)row.FindControl("txt_code_name");
        codeNameControl.Text = txt_hid_code_orig.Text;
        codeNameControl.BorderStyle = BorderStyle.None;
        codeNameControl.ReadOnly = true;

        this.gv_code_defs.EditIndex = -1;

        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }
        gv_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_code_defs.DataBind();


        update_panel_main.Update();

    }

    /// <summary>
    /// Deletes a mapping row unless its number is found in the table that records use of that code
    /// set.
    /// </summary>
    protected void gv_code_defs_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string code_descriptor_mapping_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearCode);

        // txt_code_number holds the row's AutoSequenceID; Convert.ToInt32 throws FormatException
        // if it is not numeric text.
        int codeNumber = Convert.ToInt32(((TextBox)gv_code_defs.Rows[e.RowIndex].FindControl("txt_code_number")).Text);

        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }

        // The same number serves as the row key for the delete and as the code looked up in the
        // usage table by CodeIsInUseForThisYear.
        bool boolInUse = CodeIsInUseForThisYear(codeNumber, codeType);

        if (!boolInUse)
        {
            string deleteQuerry = "DELETE FROM " + code_descriptor_mapping_table + " WHERE AutoSequenceID = " + codeNumber.ToString() + ";";

            try
            {
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(deleteQuerry, thisConnection);

                this.gv_code_defs.EditIndex = -1;
                gv_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
                gv_code_defs.DataBind();
            }
            catch
            {
                // Any exception from the delete or the rebind lands here, and the user gets a
                // browser alert that points to the error log.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "DeleteCodeDescriptorMapping_Error", "<script language='javascript'>alert('There was an error while trying to delete this Code Descriptor Mapping row.  Please see error log file.'); </script>", false);
            }
        }
        else
        {
            // Codes already used this year are refused with an alert registered for the partial
            // postback, and the grid is not rebound.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "DeleteCodeDescriptorMapping_AlreadyInUse", "<script language='javascript'>alert('This code is already in use for this year.  Contact zenretix support if you need immediate options, otherwise you may be able to delete this code for next year.'); </script>", false);
            return;
        }
    }

    /// <summary>
    /// Reports whether any row of the usage table for the given code set holds the number. Only
    /// entry, exit-withdraw and residency-status sets have a usage table; any other set returns
    /// false, so its rows can always be deleted.
    /// </summary>
    protected bool CodeIsInUseForThisYear(int code_number, string descriptorType)
    {
        string tableName = "";
        string columnName = "";

        switch (descriptorType)
        {
            case "EntryTypeDescriptors":
                // The attendance and enrollment history tables are resolved by year through
                // SqlTableDefinitions, while residency history uses a fixed table name.
                tableName = SqlTableDefinitions.GetAYearTablename("Attendance");
                columnName = "AddCode";
                break;

            case "ExitWithdrawTypeDescriptors":
                tableName = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
                columnName = "ExitCode";
                break;

            case "ResidencyStatusDescriptors":
                tableName = "student_residency_history";
                columnName = "zenretixResidencyStatus";
                break;
        }

        if (tableName == "" || columnName == "")
        {
            return (false);
        }

        MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // For example, code 7 for entry types selects AddCode from the attendance year table where
        // AddCode = 7; one matching row is enough to report the code as in use.
        string strQuery = "SELECT " + columnName + " FROM " + tableName + " WHERE " + columnName + " = " + code_number.ToString() + ";";

        return (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strQuery, thisConnection).Rows.Count > 0);
    }

    /// <summary>
    /// Saves a renamed code and its chosen descriptor value for a gv_code_defs row, then leaves
    /// edit mode.
    /// </summary>
    protected void gv_code_defs_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // The row is fetched before the rebind below, so later reads come from this row's
        // controls, which carry the values the user posted rather than freshly bound ones.
        GridViewRow gvr = this.gv_code_defs.Rows[e.RowIndex];
        this.gv_code_defs.EditIndex = e.RowIndex;

        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }
        gv_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_code_defs.DataBind();

        this.gv_code_defs.EditIndex = e.RowIndex;

        TextBox oTxtCode = (TextBox)gvr.FindControl("txt_code_number");
        TextBox codeNameControl = (TextBox)gvr.FindControl("txt_code_name");

        ((TextBox)gvr.FindControl("txt_descriptor")).Visible = true;
        DropDownList oDdlCode = (DropDownList)gvr.FindControl("ddl_descriptor");
        oDdlCode.Visible = false;
        // Read after hiding: Visible only affects rendering, so the posted selection is still
        // available.
        string dropDownValue = oDdlCode.SelectedValue;


        string codeName = "";
        // Names are cut to their first 100 characters; a 130-character name keeps characters 0 to
        // 99.
        if (codeNameControl.Text.Length > 100)
        {
            codeName = codeNameControl.Text.Remove(100);
        }
        else
        {
            codeName = codeNameControl.Text;
        }

        MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string code_descriptor_mapping_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearCode);

        // Only zenretix_CodeName and ralvobex_codeValue change; the row is matched by the
        // AutoSequenceID text from txt_code_number.
        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + code_descriptor_mapping_table + "  SET zenretix_CodeName = '" +

                                                            GalmeNia.Common_thread_safe.StringCleaner(codeName) +

                                                            "' , ralvobex_codeValue = '" + MySqlHelper.EscapeString(dropDownValue) +
                                                                                                                    "' WHERE AutoSequenceID = '" + MySqlHelper.EscapeString(oTxtCode.Text) + "';", thisConnection);
        this.gv_code_defs.EditIndex = -1;

        oDdlCode.Visible = false;
        gv_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_code_defs.DataBind();

        update_panel_main.Update();

    }

    /// <summary>
    /// Edit mode for the grade level and language grid. Unlike gv_code_defs, the code name stays
    /// read-only, and only the descriptor dropdown is editable and focused.
    /// </summary>
    protected void gv_existing_code_defs_RowEditing(object sender, GridViewEditEventArgs e)
    {
        MySqlConnection thisConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        this.gv_existing_code_defs.EditIndex = e.NewEditIndex;

        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }
        gv_existing_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_existing_code_defs.DataBind();

        this.gv_existing_code_defs.EditIndex = e.NewEditIndex;

        GridViewRow row = this.gv_existing_code_defs.Rows[this.gv_existing_code_defs.EditIndex];

        ((TextBox)row.FindControl("txt_descriptor")).Visible = false;
        string codeSet = ((Label)row.FindControl("lbl_object_name")).Text;
        string existingCodeValue = ((Label)row.FindControl("lbl_descriptor")).Text;
        DropDownList ddl_descriptor = (DropDownList)row.FindControl("ddl_descriptor");

        RalvoBexControls.LoadDescriptorDDL(ddl_descriptor, codeSet, yearCode, thisConnection, null, "LongerShortDescription", "codeValue", "-", null, null);

        TextBox codeNameControl = (TextBox)row.FindControl("txt_code_name");
        codeNameControl.ReadOnly = true;
        codeNameControl.BorderStyle = BorderStyle.None;


        ddl_descriptor.SelectedValue = existingCodeValue;
        ddl_descriptor.Visible = true;
        ddl_descriptor.Focus();

        update_panel_main.Update();

    }

    /// <summary>
    /// Follows the same cancel steps as gv_code_defs_RowCancelingEdit, applied to
    /// gv_existing_code_defs.
    /// </summary>
    protected void gv_existing_code_defs_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = this.gv_existing_code_defs.Rows[e.RowIndex];
        ((DropDownList)row.FindControl("ddl_descriptor")).Visible = false;

        TextBox txt_hid_code_orig = ((TextBox)row.FindControl("txt_hid_code_orig"));
        TextBox codeNameControl = (TextBox)row.FindControl("txt_code_name");
        codeNameControl.Text = txt_hid_code_orig.Text;
        codeNameControl.BorderStyle = BorderStyle.None;
        codeNameControl.ReadOnly = true;



        this.gv_existing_code_defs.EditIndex = -1;


        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }
        gv_existing_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_existing_code_defs.DataBind();


        update_panel_main.Update();


    }

    /// <summary>
    /// Saves the chosen descriptor for a grade level or language row as an upsert, then rebinds the
    /// grid with no row in edit mode.
    /// </summary>
    protected void gv_existing_code_defs_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        GridViewRow gvr = this.gv_existing_code_defs.Rows[e.RowIndex];
        this.gv_existing_code_defs.EditIndex = e.RowIndex;

        string codeType = "EntryTypeDescriptors";
        if (ddl_code_types != null)
        {
            codeType = ddl_code_types.SelectedValue;
        }
        gv_existing_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_existing_code_defs.DataBind();

        this.gv_existing_code_defs.EditIndex = e.RowIndex;

        // codeType2 and dataElement are read from the same dropdown as codeType, so both rebinds
        // below load the same set.
        string codeType2 = "EntryTypeDescriptors";
        string dataElement = "Attendance_AddCodes";
        if (ddl_code_types != null)
        {
            codeType2 = ddl_code_types.SelectedValue;
            dataElement = ddl_code_types.SelectedItem.Text;
        }


        // txt_key supplies the code name that the upsert writes, so a row with no mapping yet is
        // created under that name.
        TextBox oTxtKey = (TextBox)gvr.FindControl("txt_key");

        ((TextBox)gvr.FindControl("txt_descriptor")).Visible = true;
        DropDownList oDdl = (DropDownList)gvr.FindControl("ddl_descriptor");
        oDdl.Visible = false;
        string dropDownValue = oDdl.SelectedValue;


        // Parsed as in ddl_code_types_SelectedIndexChanged; a value that is not an enum member
        // throws before anything is saved.
        object oRalvoBexMappedObjectName = Enum.Parse(typeof(RalvoBexMappedObjectNames), codeType2);
        if (oRalvoBexMappedObjectName is RalvoBexMappedObjectNames)
        {
            RalvoBexMappedObjectNames var = (RalvoBexMappedObjectNames)oRalvoBexMappedObjectName;
            switch (var)
            {
                case RalvoBexMappedObjectNames.gradeLevelDescriptors:
                case RalvoBexMappedObjectNames.languageDescriptors:
                    gv_code_defs.Visible = false;
                    gv_existing_code_defs.Visible = true;
                    btn_add_code_descriptor_mapping.Enabled = false;

                    string code_descriptor_mapping_table_getRow = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearCode);

                    // Values go in as parameters. When the insert collides with a unique key, only
                    // ralvobex_codeValue is overwritten, and the stored name and data element
                    // stay.
                    MySqlCommand oCommand = new MySqlCommand("INSERT INTO " + code_descriptor_mapping_table_getRow +

                                                            @" (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) VALUES(@p1, @p2, @p3, @p4) ON DUPLICATE KEY UPDATE ralvobex_codeValue = @p4;");


                    oCommand.Parameters.AddWithValue("@p1", dataElement);
                    oCommand.Parameters.AddWithValue("@p2", oTxtKey.Text.ToString());
                    oCommand.Parameters.AddWithValue("@p3", codeType2);
                    oCommand.Parameters.AddWithValue("@p4", dropDownValue);

                    TelmeLio.DataAccess.SendMySQLCommand(oCommand);
                    break;

                // For any other set nothing is saved; only the grid visibility and the add button
                // are reset.
                default:
                    btn_add_code_descriptor_mapping.Enabled = edit_allowed;
                    gv_code_defs.Visible = true;
                    gv_existing_code_defs.Visible = false;
                    break;
            }
        }
        else
        {
            btn_add_code_descriptor_mapping.Enabled = edit_allowed;
            gv_code_defs.Visible = true;
            gv_existing_code_defs.Visible = false;
        }


        gv_existing_code_defs.DataSource = LoadCodeDesciptorMappings_forOneDescriptorType(codeType2);
        gv_existing_code_defs.DataBind();


        // Setting EditIndex to -1 before the final rebind returns every row to its read template.
        this.gv_existing_code_defs.EditIndex = -1;

        oDdl.Visible = false;

        gv_existing_code_defs.DataSource = ralvobex_zenretix.LoadCodeDesciptorMappings_forOneDescriptorType(codeType);
        gv_existing_code_defs.DataBind();


        update_panel_main.Update();

    }

    /// <summary>
    /// Runs before the sender grid renders. It enables gv_code_defs according to edit_allowed and
    /// colours red each row whose hidden txt_valid field reads "0".
    /// </summary>
    protected void gv_existing_code_defs_PreRender(object sender, EventArgs e)
    {

        gv_code_defs.Enabled = edit_allowed;

        foreach (GridViewRow gvr in ((GridView)sender).Rows)
        {
            if (((TextBox)gvr.FindControl("txt_valid")).Text == "0")
            {
                gvr.BackColor = System.Drawing.Color.Red;
            }
        }
    }

    /// <summary>
    /// Seeds the year's mapping table with each descriptor not yet mapped, one code set at a time,
    /// without rebinding either grid.
    /// </summary>
    protected void lb_copy_default_codes_Click(object sender, EventArgs e)
    {
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearCode = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string ralvobex_descriptors_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearCode);
        string code_descriptor_mapping_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearCode);

        foreach (object value in Enum.GetValues(typeof(ZenretixMappedDetaElementCodeSets)))
        {
            // Both names come from the same underlying value, so each member of
            // ZenretixMappedDetaElementCodeSets is paired with the RalvoBexMappedObjectNames
            // member of equal numeric value. Enum.GetName returns null when there is no such
            // member, and null concatenates as an empty name.
            string sTelmeLioElement = Enum.GetName(typeof(ZenretixMappedDetaElementCodeSets), value);
            string sRalvoBexObjectName = Enum.GetName(typeof(RalvoBexMappedObjectNames), value);

            // The LEFT JOIN with AutoSequenceID IS NULL keeps only descriptors whose object name
            // and code value have no mapping row, and INSERT IGNORE skips any row that would still
            // break a unique key. Each descriptor's description becomes the default code name.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT IGNORE INTO " + code_descriptor_mapping_table +
                @" (zenretix_DataElement, zenretix_CodeName, ralvobex_objectName, ralvobex_codeValue) 
                    SELECT '" + sTelmeLioElement + @"'
                         , description
                         , objectName
                         , codeValue
                      FROM " + ralvobex_descriptors_table + @" edt 
                      LEFT JOIN " + code_descriptor_mapping_table + @" cdmt2 ON (cdmt2.ralvobex_objectName = edt.objectName AND cdmt2.ralvobex_codeValue = edt.codeValue) 
                     WHERE edt.objectName = '" + sRalvoBexObjectName + @"' 
                       AND cdmt2.AutoSequenceID IS NULL;");
        }
    }
}
