/*
 * ASP.NET code-behind page that lists, creates, edits and deletes non-licensed staff rows in a
 * MySQL table whose name depends on the current year and building. The first request checks the
 * district login and the user's privilege, then binds the name list. The list drives LoadStaff,
 * which fills the detail fields. The new, update and delete handlers each run one SQL statement
 * and then rebind the list through LoadStaffNames, which uses curRecNum to pick the row to show.
 * The ethnicity flags are stored as 1 for unchecked and 2 for checked, and the two converters at
 * the end translate them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using AjaxControlToolkit;
using MySql.Data.MySqlClient;

using TelmeLio;
using ZENRETIXStatic;
using GalmeNia;

public partial class STAR_Nonlicensed_Staff : System.Web.UI.Page
{


    /// <summary>
    /// Gates the UpdateDate comparison in btn_update_Click: any nonzero value runs the check and
    /// zero skips it. It starts at 1 and no shown code changes it.
    /// </summary>
    private int concurrency_check_flag = 1;


    /// <summary>
    /// Row id that LoadStaffNames should select after rebinding. It is an instance field, so each
    /// request starts it at null. Convert.ToInt16(null) returns 0, so a fresh request behaves like
    /// "0" and selects the first row.
    /// </summary>
    private string curRecNum;

    /// <summary>
    /// Kept in ViewState so the permission read on the first request survives postbacks. It reads
    /// false until it is set.
    /// </summary>
    public bool edit_allowed
    {
        set
        {
            ViewState["edit_allowed"] = value;
        }
        get
        {
            if (ViewState["edit_allowed"] != null)
            {
                return (bool)ViewState["edit_allowed"];
            }
            return false;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {


        // Permissions, styling and the list are set up only on the first request. Later postbacks
        // rely on view state to keep control states and list items.
        if (!Page.IsPostBack)
        {

     
            //enable panels depending on the connection
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // Without a district login only the "not in district" panel shows, and the list is
                // never loaded.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }
            // Privilege 7 decides editability. The result is stored through the property so that
            // later postbacks can read it.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);


            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            btn_new_staff.Visible = edit_allowed;
            btn_delete.Visible = edit_allowed;
            btn_update.Visible = edit_allowed;
            txt_StaffL_Name.Enabled = edit_allowed;
            txt_staffF_Name.Enabled = edit_allowed;
            txt_middle_name.Enabled = edit_allowed;
            txt_soc_sec.Enabled = edit_allowed;
            txt_birth.Enabled = edit_allowed;
            txt_ethnicity.Enabled = edit_allowed;
            txt_gender.Enabled = edit_allowed;
            txt_full_part_time.Enabled = edit_allowed;
            txt_new_lic_staff.Enabled = edit_allowed;
            txt_employ_class.Enabled = edit_allowed;
            txt_hours_per_week.Enabled = edit_allowed;
            txt_Dist_of_cont_type.Enabled = edit_allowed;
            txt_sch_num_of_assign.Enabled = edit_allowed;
            txt_update_date.Enabled = edit_allowed;
            cb_hispanic.Enabled = edit_allowed;
            cb_american_indian.Enabled = edit_allowed;
            cb_asian.Enabled = edit_allowed;
            cb_black.Enabled = edit_allowed;
            cb_pacific.Enabled = edit_allowed;
            cb_white.Enabled = edit_allowed;

            // Read-only styling is applied only when editing is denied. The CssClass values
            // persist through view state.
            if (!edit_allowed)
            {
                txt_StaffL_Name.CssClass = "textbox_readonly";
                txt_staffF_Name.CssClass = "textbox_readonly";
                txt_middle_name.CssClass = "textbox_readonly";
                txt_soc_sec.CssClass = "textbox_readonly";
                txt_birth.CssClass = "textbox_readonly";
                txt_ethnicity.CssClass = "textbox_readonly";
                txt_gender.CssClass = "textbox_readonly";
                txt_full_part_time.CssClass = "textbox_readonly";
                txt_new_lic_staff.CssClass = "textbox_readonly";
                txt_employ_class.CssClass = "textbox_readonly";
                txt_hours_per_week.CssClass = "textbox_readonly";
                txt_Dist_of_cont_type.CssClass = "textbox_readonly";
                txt_sch_num_of_assign.CssClass = "textbox_readonly";
            }

            //javascript to search list
            string clientid_ctrl_find = txt_find.ClientID.ToString();
            // ClientID is the rendered id, which can differ from the server id inside naming
            // containers. The client-side ListBoxFind function therefore needs these ids to find
            // both elements.
            string clientid_ctrl_listbox = lbox_staff_names.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + clientid_ctrl_find + "' , '" + clientid_ctrl_listbox + "');");

            // Binding the list also loads the first row's details, because curRecNum is still null
            // at this point.
            LoadStaffNames();

            btn_delete.Enabled = edit_allowed;
            btn_delete.Enabled = edit_allowed;
            btn_new_staff.Enabled = edit_allowed;
        }
    }

    //----
    protected void LoadStaffNames()
    {
        // The table name is resolved per call, so every query on this page targets the current
        // year and building table.
        string dynamicTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Nonlicensed");

        DataTable dt_staffNames = new DataTable();
        // FullName becomes "Last, First" for display, while AutoSequenceID becomes each item's
        // value. The ordering by last and then first name fixes which row sits at index 0.
        dt_staffNames = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , StaffLastName , StaffFirstName , CONCAT(StaffLastName, ', ', StaffFirstName) AS FullName FROM " + dynamicTablename + " ORDER BY StaffLastName, StaffFirstName;");

        int recordCount = dt_staffNames.Rows.Count;

        lbox_staff_names.DataTextField = "FullName";
        lbox_staff_names.DataValueField = "AutoSequenceID";
        lbox_staff_names.DataSource = dt_staffNames;
        lbox_staff_names.DataBind();

        if (recordCount > 0)
        {
            // With a positive curRecNum, only the list selection is restored and the detail fields
            // are not reloaded. With 0 or null, the first row is selected and loaded.
            if (Convert.ToInt16(curRecNum) > 0)
            {
                for (int i = 0; i < dt_staffNames.Rows.Count; ++i)
                {
                    for (int j = 0; j < lbox_staff_names.Items.Count; ++j)
                    {
                        if (Convert.ToInt16(lbox_staff_names.Items[j].Value) == Convert.ToInt16(curRecNum))
                        {
                            // Marks every list item whose value equals curRecNum. For example,
                            // after updating row 42, the item with value 42 becomes selected.
                            lbox_staff_names.Items[j].Selected = true;
                        }
                    }
                }
            }
            else
            {
                lbox_staff_names.SelectedIndex = 0;
                LoadStaff(Convert.ToInt16(lbox_staff_names.SelectedValue));
            }
        }
        else
        {
            // An empty table clears and disables the detail fields.
            LoadStaff(0);
        }

        // Refreshes the partial-render region that holds the list, so the rebinding reaches the
        // browser on async postbacks.
        update_panel_staff_list.Update();
    }
    //----
    protected void lbox_staff_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // Convert.ToInt16 limits the ids this page handles to at most 32767.
        int curRecNum = Convert.ToInt16(lbox_staff_names.SelectedValue);
        LoadStaff(curRecNum);
        lbox_staff_names.Focus();
    }

    protected void btn_new_staff_Click(object sender, EventArgs e)
    {
        string dynamicTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Nonlicensed");

        Int64 distNum = Int64.Parse(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);
        Int64 distType = Int64.Parse(Lic_Specs.CurrentBuildingSpecs().lic_DistType);

        // Creates a placeholder row with empty names and fixed default codes. The district number
        // and type come from the current building specs, and Int64.Parse throws if either is not
        // numeric. The White flag defaults to 2, so LoadStaff shows that box checked for a new
        // row.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + dynamicTablename + " (StaffLastName, StaffFirstName, StaffMiddleName, SSN, Gender, EthnicityNum, NewNonLicStaffNum, FullOrPartTime, EmployClassNum, HrsPerWkNum, DistOfContrNum, DistContrTypNum, SchlOfAssignNum, EthnicityHispanic, EthnicityIndian, EthnicityAsian, EthnicityBlack, EthnicityPacificIslander, EthnicityWhite, UpdateDate) " +
            "VALUES ('', '', '', '', 'F', 5, 0, 'F', 0, 0, " + distNum.ToString() + ", " + distType.ToString() + ", 0, 1, 1, 1, 1, 1, 2, NOW());");

        // Setting "0" makes LoadStaffNames select and load index 0. Because the new row's names
        // are empty strings, it sorts ahead of any row with a non-empty last name.
        curRecNum = "0";



        LoadStaffNames();
    }

    /// <summary>
    /// Fills the detail fields and enables them for a positive id. Any id of 0 or less clears and
    /// disables them. It ends by refreshing both detail update panels.
    /// </summary>
    protected void LoadStaff(int staffRecNum)
    {
        if (staffRecNum > 0)
        {
            string dynamicTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Nonlicensed");
            string dynamicTableName_StudentAssignCodes = "Static_StarNonlicensedStaffAssignmentCodes";
            // The LEFT JOIN keeps the staff row even when EmployClassNum matches no assignment
            // code. In that case Description is null. Birthdate is formatted as mm/dd/yyyy for the
            // text box.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StaffLastName, s.StaffFirstName, s.StaffMiddleName, s.SSN, s.Gender, s.EthnicityNum, s.NewNonLicStaffNum, s.EmployClassNum, nsac.Description, s.HrsPerWkNum, s.DistOfContrNum, s.DistContrTypNum, s.SchlOfAssignNum, s.FullOrPartTime, s.EthnicityHispanic, s.EthnicityIndian, s.EthnicityAsian, s.EthnicityBlack, s.EthnicityPacificIslander, s.EthnicityWhite, DATE_FORMAT(s.Birthdate, '%m/%d/%Y') AS BirthDate , s.UpdateDate " +
                                            "FROM " + dynamicTablename + " s " +
                                            "LEFT JOIN " + dynamicTableName_StudentAssignCodes + " nsac ON s.EmployClassNum = nsac.Code " +
                                            "WHERE s.AutoSequenceID = " + staffRecNum.ToString() + ";");
            // Reads Rows[0] directly, so the id must exist in the table.
            txt_StaffL_Name.Text = dt.Rows[0]["StaffLastName"].ToString();
            txt_StaffL_Name.Enabled = true;
            txt_staffF_Name.Text = dt.Rows[0]["StaffFirstName"].ToString();
            txt_staffF_Name.Enabled = true;
            txt_middle_name.Text = dt.Rows[0]["StaffMiddleName"].ToString();
            txt_middle_name.Enabled = true;
            txt_soc_sec.Text = dt.Rows[0]["SSN"].ToString();
            txt_soc_sec.Enabled = true;
            txt_birth.Text = dt.Rows[0]["BirthDate"].ToString();
            txt_birth.Enabled = true;
            txt_ethnicity.Text = dt.Rows[0]["EthnicityNum"].ToString();
            txt_ethnicity.Enabled = true;
            txt_gender.Text = dt.Rows[0]["Gender"].ToString();
            txt_gender.Enabled = true;
            txt_full_part_time.Text = dt.Rows[0]["FullOrPartTime"].ToString();
            txt_full_part_time.Enabled = true;
            txt_new_lic_staff.Text = dt.Rows[0]["NewNonLicStaffNum"].ToString();
            txt_new_lic_staff.Enabled = true;
            txt_employ_class.Text = dt.Rows[0]["EmployClassNum"].ToString();
            txt_employ_class.Enabled = true;
            // GetAssignmentDescription reads txt_employ_class.Text, so it must run after that text
            // box is filled on the previous line.
            lbl_employ_class_description.Text = GetAssignmentDescription();
            txt_hours_per_week.Text = dt.Rows[0]["HrsPerWkNum"].ToString();
            txt_hours_per_week.Enabled = true;
            txt_Dist_of_cont.Text = dt.Rows[0]["DistOfContrNum"].ToString();
            txt_Dist_of_cont.Enabled = true;
            txt_Dist_of_cont_type.Text = dt.Rows[0]["DistContrTypNum"].ToString();
            txt_Dist_of_cont_type.Enabled = true;
            txt_sch_num_of_assign.Text = dt.Rows[0]["SchlOfAssignNum"].ToString();
            txt_sch_num_of_assign.Enabled = true;

            // The checkboxes are checked only when the stored flag is 2. See
            // Convert_SQLTo_MN_Boolean.
            cb_hispanic.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityHispanic");
            cb_american_indian.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityIndian");
            cb_asian.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityAsian");
            cb_black.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityBlack");
            cb_pacific.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityPacificIslander");
            cb_white.Checked = Convert_SQLTo_MN_Boolean(dt.Rows[0], "EthnicityWhite");

            cb_hispanic.Enabled = true;
            cb_american_indian.Enabled = true;
            cb_asian.Enabled = true;
            cb_black.Enabled = true;
            cb_pacific.Enabled = true;
            cb_white.Enabled = true;

            // UpdateDate is kept as text in the form. btn_update_Click compares it with the stored
            // value to detect edits made since this load.
            txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();
            cb_white.Enabled = true;
            btn_update.Enabled = true;
            btn_delete.Enabled = true;
        }
        else// reset all
        {
            txt_StaffL_Name.Text = "";
            txt_StaffL_Name.Enabled = false;
            txt_staffF_Name.Text = "";
            txt_staffF_Name.Enabled = false;
            txt_middle_name.Text = "";
            txt_middle_name.Enabled = false;
            txt_soc_sec.Text = "";
            txt_soc_sec.Enabled = false;
            txt_birth.Text = "";
            txt_birth.Enabled = false;
            txt_ethnicity.Text = "";
            txt_ethnicity.Enabled = false;
            txt_gender.Text = "";
            txt_gender.Enabled = false;
            txt_full_part_time.Text = "";
            txt_full_part_time.Enabled = false;
            txt_new_lic_staff.Text = "";
            txt_new_lic_staff.Enabled = false;
            txt_employ_class.Text = "";
            txt_employ_class.Enabled = false;
            txt_hours_per_week.Text = "";
            txt_hours_per_week.Enabled = false;
            txt_Dist_of_cont.Text = "";
            txt_Dist_of_cont.Enabled = false;
            txt_Dist_of_cont_type.Text = "";
            txt_Dist_of_cont_type.Enabled = false;
            txt_sch_num_of_assign.Text = "";
            txt_sch_num_of_assign.Enabled = false;


            cb_hispanic.Checked = false;
            cb_hispanic.Enabled = false;
            cb_american_indian.Checked = false;
            cb_american_indian.Enabled = false;
            cb_asian.Checked = false;
            cb_asian.Enabled = false;
            cb_black.Checked = false;
            cb_black.Enabled = false;
            cb_pacific.Checked = false;
            cb_pacific.Enabled = false;
            cb_white.Checked = false;
            cb_white.Enabled = false;
            btn_update.Enabled = false;
            btn_delete.Enabled = false;
        }

        update_panel_staff_info_left.Update();
        update_panel_staff_info_right.Update();
    }

    /// <summary>
    /// After the delete, "0" makes LoadStaffNames select the first remaining row, or clear the form
    /// when none remain.
    /// </summary>
    protected void DeleteStaffRec(int rnum)
    {
        string dynamicTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Nonlicensed");

        DataAccess.RunNonQueryTransaction("DELETE FROM " + dynamicTablename + " WHERE AutoSequenceID=" + rnum.ToString() + ";");
        curRecNum = "0";
        LoadStaffNames();

        update_panel_staff_info_left.Update();
        update_panel_staff_info_right.Update();
    }

 

    //----
    protected void txt_employ_class_textChanged(object sender, EventArgs e)
    {
        lbl_employ_class_description.Text = GetAssignmentDescription();
        update_panel_staff_info_left.Update();
    }

    /// <summary>
    /// Looks up the description for the code currently typed in txt_employ_class. It returns an
    /// empty string when no code matches, including when the box is empty.
    /// </summary>
    protected string GetAssignmentDescription()
    {
        string dynamicTableName_StudentAssignCodes = "Static_StarNonlicensedStaffAssignmentCodes";
        string retVal = "";
        string assignCode = txt_employ_class.Text;
        // The code is escaped with MySqlHelper.EscapeString before it is placed inside the quoted
        // literal.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT Code, Description  FROM " + dynamicTableName_StudentAssignCodes + " " +
                                    "WHERE Code = '" + MySqlHelper.EscapeString(assignCode) + "';");

        if (dt.Rows.Count > 0)
        {
            retVal = dt.Rows[0]["Description"].ToString();
        }
        return retVal;
    }



    /// <summary>
    /// Saves the form into the selected row after an optimistic concurrency check. It then rebinds
    /// the list with that row still selected.
    /// </summary>
    protected void btn_update_Click(object sender, EventArgs e)
    {
        string dynamicTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Nonlicensed");

        // Round-tripping through Convert.ToInt64 makes the id a plain integer string before it
        // goes into the SQL. A selected item is required, because an empty SelectedValue does not
        // parse.
        string staffRecNum = Convert.ToInt64(lbox_staff_names.SelectedValue).ToString();
        string fldDateUpdate = txt_update_date.Text;

        if (concurrency_check_flag != 0)
        {
            DataTable dt_concurrency_check = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate " +
                                                                                    "FROM " + dynamicTablename + " " +
                                                                                    "WHERE AutoSequenceID = " + staffRecNum + ";");
            // Both sides of the comparison come from DataRow ToString on the same column, so they
            // share one format. Any later save on the server changes UpdateDate through NOW() and
            // so breaks equality.
            string serverDateUpdate = dt_concurrency_check.Rows[0]["UpdateDate"].ToString();

            if (fldDateUpdate.CompareTo(serverDateUpdate) != 0)
            {
                // On a mismatch the user is alerted and the row is reloaded from the database.
                // This discards the form's edits and their UpdateDate, and nothing is written.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                LoadStaff(Convert.ToInt16(staffRecNum));
                return;
            }
        }

        
        string txtBirth = txt_birth.Text;
        txtBirth = txtBirth.Trim();
        // A blank birth date is written as an unquoted SQL NULL. Any other value is reformatted
        // for MySQL, escaped and quoted.
        if (txtBirth != "")
        {
            txtBirth = Common_thread_safe.ReformatDateForMySQL(txtBirth);
            txtBirth = "'" + MySqlHelper.EscapeString(txtBirth) + "'";
        }
        else
        {
            txtBirth = "NULL";
        }

        // Each checkbox becomes 2 when checked and 1 when not, the same encoding that
        // Convert_SQLTo_MN_Boolean reads back.
        Int16 cbHispanicValue = Convert_MN_Boolean_To_SQL(cb_hispanic.Checked, "EthnicityHispanic");
        Int16 cbAmIndian = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
        Int16 cbAsian = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
        Int16 cbBlack = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
        Int16 cbPacific = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
        Int16 cbWhite = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");
        // The names pass through StringCleaner, while the other text fields pass through
        // MySqlHelper.EscapeString.
        string last_name_string_cleaned = Common_thread_safe.StringCleaner(txt_StaffL_Name.Text);
        string first_name_string_cleaned = Common_thread_safe.StringCleaner(txt_staffF_Name.Text);
        string middle_name_string_cleaned = Common_thread_safe.StringCleaner(txt_middle_name.Text);
        // Setting UpdateDate to NOW() on every save is what lets the next concurrency check detect
        // this change.
        DataAccess.RunNonQueryTransaction("UPDATE " + dynamicTablename + " SET StaffLastName='" + last_name_string_cleaned + "', StaffFirstName='" + first_name_string_cleaned + "', StaffMiddleName='" + middle_name_string_cleaned + "', SSN='" + MySqlHelper.EscapeString(txt_soc_sec.Text) + "', Gender='" + MySqlHelper.EscapeString(txt_gender.Text) + "', Birthdate=" + txtBirth + ", EthnicityNum='" + MySqlHelper.EscapeString(txt_ethnicity.Text) + "', NewNonLicStaffNum='" + MySqlHelper.EscapeString(txt_new_lic_staff.Text) + "', FullOrPartTime='" + MySqlHelper.EscapeString(txt_full_part_time.Text) + "', EmployClassNum='" + MySqlHelper.EscapeString(txt_employ_class.Text) + "', HrsPerWkNum='" + MySqlHelper.EscapeString(txt_hours_per_week.Text) + "', DistOfContrNum='" + MySqlHelper.EscapeString(txt_Dist_of_cont.Text) + "', DistContrTypNum='" + MySqlHelper.EscapeString(txt_Dist_of_cont_type.Text) + "', SchlOfAssignNum='" + MySqlHelper.EscapeString(txt_sch_num_of_assign.Text) + "', EthnicityHispanic='" + cbHispanicValue.ToString() + "', EthnicityIndian='" + cbAmIndian.ToString() + "', EthnicityAsian='" + cbAsian.ToString() + "', EthnicityBlack='" + cbBlack.ToString() + "', EthnicityPacificIslander='" + cbPacific.ToString() + "', EthnicityWhite='" + cbWhite.ToString() + "', UpdateDate=NOW()  WHERE AutoSequenceID=" + staffRecNum + ";");
        // Keeps the saved row selected after LoadStaffNames rebinds the list.
        curRecNum = staffRecNum;
        LoadStaffNames();
    }

    protected void btn_delete_Click(object sender, EventArgs e)
    {
        // DeleteStaffRec reloads the list and selects the first remaining row afterwards.
        DeleteStaffRec(Convert.ToInt16(lbox_staff_names.SelectedValue));
    }





    //convert a SQL boolean to a ZENRETIX Boolean
    protected bool Convert_SQLTo_MN_Boolean(DataRow dr_students, string raceFieldName)
    {
        // handle boolean checkboxes (ethnicity is an enum not a checkbox)
        if (raceFieldName == "EthnicityHispanic" ||
            raceFieldName == "EthnicityIndian" ||
            raceFieldName == "EthnicityAsian" ||
            raceFieldName == "EthnicityBlack" ||
            raceFieldName == "EthnicityPacificIslander" ||
            raceFieldName == "EthnicityWhite" )
        {
            // The mapping is 0 to false, 1 to false, 2 to true, and any other value to false. Only
            // 2 checks the box.
            Int16 checkBoxValue = Convert.ToInt16(dr_students[raceFieldName]);
            if (checkBoxValue == 0)
            {
                return false;
            }
            else if (checkBoxValue == 1)
            {
                return false;
            }
            else if (checkBoxValue == 2)
            {
                return true;
            }
            else
            {
                return false;
            }


        }
        else
        {
            // Field names outside the six ethnicity flags raise a programmer prompt and return
            // false.
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return false;
        }
    }

    //convert a bool to a SQL boolean
    protected Int16 Convert_MN_Boolean_To_SQL(bool checkBoxValue  , string raceFieldName)
    {
        // handle boolean checkboxes (ethnicity is an enum not a checkbox)
        if (raceFieldName == "EthnicityHispanic" ||
            raceFieldName == "EthnicityIndian" ||
            raceFieldName == "EthnicityAsian" ||
            raceFieldName == "EthnicityBlack" ||
            raceFieldName == "EthnicityPacificIslander" ||
            raceFieldName == "EthnicityWhite")
        {
            // The inverse of the reader: false is stored as 1 and true as 2. A checked box
            // therefore round-trips as 2 and reloads as checked.
            if (checkBoxValue == false)
            {
                return 1;
            }
            else if (checkBoxValue == true)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
        else
        {
            // Any field name outside the six ethnicity flags triggers the programmer prompt and
            // returns 0.
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return 0;
        }
    }
}
