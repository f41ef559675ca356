using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

using PrireTia;
using MySql.Data.MySqlClient;


using Telerik.Web.UI;

/// <summary>
/// student data
/// </summary>
public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    private string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;


    private string contacts_table_name = "Contacts";
    private string student_contact_ref_table_name = "StuContactRef";
    private string student_contact_ref_other_table_name = "StuContactRefOther";
    private string static_contact_types_table_name = "static_contacttypes";
    private string static_enrollment_entry_codes_table_name = "Static_AttendanceAddCodes_WI";
    private string static_enrollment_exit_codes_table_name = "Static_AttendanceDropCodes_WI";
    
    /// <summary>
    /// table holding the residency history of the student
    /// </summary>
    protected string table_StudentResidencyHistory = "student_residency_history";


    /// <summary>
    /// event handler for request of new ralvobex state id
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_create_new_wiseid_Click(object sender, EventArgs e)
    {
        //clear the display
        ClearIdentityRepeater();

        //make sure we have min fields, and give user feedback if not
        //also there is no point in even trying to work
        if (txt_birth_date.Text.Trim().Length == 0 ||
            txt_first_name.Text.Trim().Length == 0 ||
            txt_last_name.Text.Trim().Length == 0 ||
            ddl_gender.SelectedValue.Trim().Length == 0
            )
        {
            // Validation runs before any database or service work. The first two alerts share the
            // key "EmptyFields", and both return right after registering it.
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "EmptyFields", "<script language='javascript'>alert('Please enter a first name, last name, birthdate, and gender before searching for a WISEid.'); </script>", false);
            return;
        }

        //check for wisconsin search key
        if (this.pWISEidSearchKey == null)
        {
            // A missing search key stops the request before any settings are loaded, and a generic
            // error is shown.
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "EmptyFields", "<script language='javascript'>alert('An error occurred creating a WISEid.'); </script>", false);
            return;
        }


        //set true/false
        bool is_hispanic_RalvoBexValue = (ddl_hispanic.SelectedValue == "2");

        List<DormeRel.Sdk.Models.Identities.ParentGuardianName> parents_list = new List<DormeRel.Sdk.Models.Identities.ParentGuardianName>();
        //get up to two parent/guardian records (needed for new wiseid)
        DataTable contacts_DT = NorleTro.Student.LoadStudentContacts(pStuRefNum);

        // Only RecordType "1" rows become guardians. Rows are taken in table order until two are
        // collected, so any further qualifying contacts are ignored.
        for (int i = 0; i < contacts_DT.Rows.Count; i++)
        {
            DataRow contacts_DR = contacts_DT.Rows[i];
            if (contacts_DR["RecordType"].ToString() == "1")
            {
                // Names are cut down to letters, hyphen, apostrophe, period and space before being
                // sent. A name made only of other characters becomes an empty string but is still
                // added.
                string first_name = MassageNameStringForPermittedCharactersOnly(contacts_DR["FirstName"].ToString());
                string last_name = MassageNameStringForPermittedCharactersOnly(contacts_DR["LastName"].ToString());
                parents_list.Add(new DormeRel.Sdk.Models.Identities.ParentGuardianName()
                {
                    FirstName = first_name,
                    LastSurname = last_name,
                    TypeDescription = DormeRel.Sdk.Models.Identities.ParentGuardianName.TypeDescriptionEnum.Guardian  //4
                });
                //only first two needed
                if (parents_list.Count >= 2) break;
            }
        }

        //connection object
        MySqlConnection local_MSQLConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        //year
        short autoSchoolYear_short = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the four-character school year key from the session's starting year, such as 2023
        // giving "2324" and 2099 giving "9900". The modulo keeps each half at two digits, so a
        // century rollover still yields four characters.
        string RalvoBex_10digityear = string.Format("{0:00}{1:00}", autoSchoolYear_short % 100, (autoSchoolYear_short + 1) % 100);
        // The integration settings are stored per school year, so the year key chosen above
        // selects which table the vendor settings are read from.
        string table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", RalvoBex_10digityear);

        //check to see if we have records for this school year
        DataTable setupDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + table_name + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", local_MSQLConn);

        //initialize variables
        string urlOathKeySecret = "";
        string urlAPI = "";
        string clientKey = "";
        string clientSecret = "";
        string apiProfile = "";

        // When no enabled row matches for vendor 5, every setting stays an empty string and the
        // check below stops with the settings prompt.
        if (setupDT.Rows.Count > 0)
        {
            urlAPI = setupDT.Rows[0]["ApiUrl"].ToString();
            urlOathKeySecret = setupDT.Rows[0]["OauthUrl"].ToString();
            clientKey = setupDT.Rows[0]["ClientKey"].ToString();
            clientSecret = setupDT.Rows[0]["ClientSecret"].ToString();
            apiProfile = setupDT.Rows[0]["Profile"].ToString();
        }

        //verify that we have the token values that we need
        if (urlAPI == "" || urlOathKeySecret == "" || clientKey == "" || clientSecret == "" || apiProfile == "")
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('Please set your RalvoBex Settings on the Administrator Options page.'); </script>", false);
            return;
        }


        //get the configuration
        DormeRel.Sdk.Client.Configuration configuration;
        // A null configuration is the only failure signal checked here. Any cause, including a
        // failed token request, reaches the user as the authorization alert.
        configuration = configuration = ralvobex_wi_configuration.GetOpenAPIConfiguration(local_MSQLConn, RalvoBex_10digityear, ralvobex_wi_configuration.apiModes.identity);

        if (configuration == null)
        {
            ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        //get dataTable to store RalvoBex API Error messages for logging
        DataTable RalvoBexErrorLogDT = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable RalvoBexErrorReportDT = IxteZa.Reporting.createRalvoBexErrorLogDT();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - IdentitiesSearch", ref RalvoBexErrorLogDT, true);

        //check for min data



        if (parents_list.Count == 0)
        {

            // The minimum-data checks are an else-if chain, so only the first missing item is
            // reported per click. The student must have a guardian, then an ethnicity choice, then
            // at least one race.
            DataRow new_row = RalvoBexErrorLogDT.NewRow();
            new_row["ERROR"] = "No parent/guardian for this student, required for creating a state ID.";
            RalvoBexErrorLogDT.Rows.Add(new_row);

        }

        else if (ddl_hispanic.SelectedValue == "0")
        {
            DataRow new_row = RalvoBexErrorLogDT.NewRow();
            new_row["ERROR"] = "No ethnicity (Hispanic/Latino) for this student, required for creating a state ID.";
            RalvoBexErrorLogDT.Rows.Add(new_row);
        }
        else if (cb_american_indian.Checked == false && cb_asian.Checked == false &&
            cb_black.Checked == false && cb_pacific.Checked == false &&
            cb_white.Checked == false)
        {
            DataRow new_row = RalvoBexErrorLogDT.NewRow();
            new_row["ERROR"] = "No race (Black, White, Asian...) for this student, required for creating a state ID.  You must select at least one race for this student.";
            RalvoBexErrorLogDT.Rows.Add(new_row);

        }
        //make the request
        else
        {

            // Errors from the identity call are collected in the detail table. The summary table
            // only holds the minimum-data messages and the summary heading line.
            string bestStateId = ralvobex_wi.RequestNewStateId(configuration, RalvoBexErrorReportDT, this.pWISEidSearchKey, //the key from the wisconsin ralvobex portal    
                                                            txt_student_id.Text,
                                                            txt_last_name.Text,
                                                            txt_first_name.Text,
                                                            ddl_gender.SelectedValue,
                                                            txt_birth_date.Text,
                                                            cb_asian.Checked,
                                                            cb_black.Checked,
                                                            cb_american_indian.Checked,
                                                            cb_pacific.Checked,
                                                            cb_white.Checked,
                                                            is_hispanic_RalvoBexValue,
                                                            GalmeNia.Common_thread_safe.GetLeaId(local_MSQLConn, RalvoBex_10digityear),
                                                            parents_list,
                                                            txt_suffix_name.Text,
                                                            txt_middle_name.Text,
                                                            txt_birth_place.Text,
                                                            ddl_birth_country.SelectedValue,
                                                            ddl_birth_state.SelectedValue,
                                                            rcb_birth_county.Text,
                                                            txt_email.Text,
                                                            cb_multiple_birth.Checked,
                                                            DormeRel.Sdk.Models.Identities.Local.TypeDescriptionEnum.RalvoBexCreatedNewId
                                                            );

            // On a usable ID the dialog closes and the method returns early, so the error
            // repeaters below are never bound on success.
            if (bestStateId != null && bestStateId != "")
            {
                //clean it up         
                bestStateId = MassageWISEidStringForPermittedCharactersOnly(bestStateId);
                // The returned ID is kept to digits only, so "  12-34 " would be shown as "1234".
                txt_state_id.Text = bestStateId;
                update_panel_students.Update();

                // The key "WISEid" differs from the alert keys, so this script block is registered
                // separately from any alert on the same button.
                ScriptManager.RegisterClientScriptBlock(btn_get_state_id, btn_get_state_id.GetType(), "WISEid", "<script language='javascript'>Close_IdentityDlg();</script>", false);
                return;
            }

        }


        //fill in the summary and detail repeaters
        lbl_working.Visible = false;
        rpt_summary.DataSource = RalvoBexErrorLogDT;
        rpt_summary.DataBind();

        // Each repeater is shown only when its table has rows. The summary table always holds at
        // least the heading line added before the checks.
        rpt_summary.Visible = (RalvoBexErrorLogDT.Rows.Count > 0);

        rpt_detail.DataSource = RalvoBexErrorReportDT;
        rpt_detail.DataBind();
        rpt_detail.Visible = (RalvoBexErrorReportDT.Rows.Count > 0);
    }

    /// <summary>
    /// function call to parse the text for certain characters
    /// </summary>
    /// <param name="TempStr_str"></param>
    /// <returns></returns>
    protected string MassageNameStringForPermittedCharactersOnly(string TempStr_str)
    {
        string new_str = "";

        //first trim it
        TempStr_str = TempStr_str.Trim();

        char[] Temparray;

        Temparray = TempStr_str.ToCharArray();

        //a-zA-Z
        string permitted_chars = @"abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ-'. ";

        // The output is built one character at a time. A "/" becomes the text "AND", so "Mary/Jo
        // O'Neil" becomes "MaryANDJo O'Neil". Digits and other symbols are dropped.
        for (int i = 0; i < Temparray.Length; i++)
        {
            if (Temparray[i].ToString() == "/")
            {
                new_str = new_str + "AND";
            }
            else if (permitted_chars.Contains(Temparray[i].ToString()))
            {
                new_str = new_str + Temparray[i].ToString();
            }
        }

        return new_str;
    }

    /// <summary>
    /// function to hold only the wiseid-wanted characters
    /// </summary>
    /// <param name="TempStr_str"></param>
    /// <returns></returns>
    protected string MassageWISEidStringForPermittedCharactersOnly(string TempStr_str)
    {
        string new_str = "";

        //first trim it
        TempStr_str = TempStr_str.Trim();

        char[] Temparray;

        Temparray = TempStr_str.ToCharArray();

        //0-9
        string permitted_chars = @"0123456789";

        // Only digits are copied here, except that "/" is replaced by the text "AND".
        for (int i = 0; i < Temparray.Length; i++)
        {
            if (Temparray[i].ToString() == "/")
            {
                new_str = new_str + "AND";
            }
            else if (permitted_chars.Contains(Temparray[i].ToString()))
            {
                new_str = new_str + Temparray[i].ToString();
            }
        }

        return new_str;
    }



    /// <summary>
    /// clear the identity repeater
    /// </summary>
    protected void ClearIdentityRepeater()
    {
        // Clearing all three repeaters, hiding the no-results label, showing the working label and
        // disabling the create button resets the dialog before each new request.
        rpt_identity_matches.DataSource = null;
        rpt_identity_matches.DataBind();

        rpt_summary.DataSource = null;
        rpt_summary.DataBind();

        rpt_detail.DataSource = null;
        rpt_detail.DataBind();

        lbl_working.Visible = true;
        lbl_no_results.Visible = false;
        btn_create_new_wiseid.Enabled = false;
        lbl_search_status.Text = "";
    }



    /// <summary>
    /// Check whether the teacher comment differs from the stored one
    /// </summary>
    /// <param name="pstuRefNum"></param>
    /// <param name="NewTeacherComment"></param>
    protected bool CheckForNewTeacherComment(string pstuRefNum, string NewTeacherComment)
    {
        string local_string;

        //first check the database
        MySqlCommand cmd = new MySqlCommand("SELECT TeacherComments FROM " + this.student_contact_ref_other_table_name + " WHERE StuRefNum = @StuRefNum;");
        cmd.Parameters.AddWithValue("@StuRefNum", pStuRefNum);
        DataTable dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

        // The stored value is wrapped in single quotes before comparing, so the new comment is
        // expected in that quoted form. An incoming value of "NULL" always counts as unchanged.
        local_string = dt.Rows[0]["TeacherComments"].ToString();

        //massage the incoming comments
        local_string = "'" + local_string + "'";

        if (local_string.Equals(NewTeacherComment))
        {
            return false;
        }

        if (NewTeacherComment.Equals("NULL"))
        {
            return false;
        }

        return true;
    }




    protected void LoadServiceHoursForStudent()
    {

    }




    /// <summary>
    /// change text box when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_record_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string ddl_value = local_ddl.SelectedItem.Value;

        //find the correct TextBoxes in the current container
        TextBox local_txt_box = (TextBox)((RadListViewEditableItem)local_ddl.NamingContainer).FindControl("txt_record_type");

        //set the textbox to equal the dropdown
        local_txt_box.Text = local_ddl.SelectedValue;

    }



    /// <summary>
    /// check that the first and last school days are set
    /// </summary>
    private bool checkDaysSet()
    {
        short first = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        int last = PrireTia.Common.GetLastDayOfSchool_DayNumber();
        // A zero day number for either end of the school year counts as not set.
        if (first == 0 || last == 0)
        {
            return false;
        }

        return true;
    }




    protected void rlv_Enrollment_ItemCreated(object sender, RadListViewItemEventArgs e)
    {
        // Descriptors are loaded only for items in edit mode. The status dropdown is not present
        // in display items.
        if (e.Item is RadListViewEditableItem && e.Item.IsInEditMode)
        {
            RadListViewEditableItem item = (RadListViewEditableItem)e.Item;
            // This uses the same two-digit year key as the identity request, so the residency
            // descriptors match that school year.
            short autoSchoolYear_short = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string RalvoBex_10digityear = string.Format("{0:00}{1:00}", autoSchoolYear_short % 100, (autoSchoolYear_short + 1) % 100);
            MySqlConnection local_mysql_conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            RenteRio.RalvoBexControls.LoadDescriptorDDL((DropDownList)item.FindControl("ddl_residency_status"), "ResidencyStatusDescriptors", RalvoBex_10digityear, local_mysql_conn);
        }
    }


    /// <summary>
    /// update grid data
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void rg_residence_history_ItemCommand(object sender, GridCommandEventArgs e)
    {
        MySqlConnection localMySqlConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string cmdName = e.CommandName;
        switch (cmdName)
        {
            case "Edit":

                break;
            case "Page":

                break;
                

            case "Sort":

                break;
            case "Update":
                GridEditableItem updateItem = ((GridEditableItem)e.Item);
                Hashtable newValues = new System.Collections.Hashtable();
                updateItem.ExtractValues(newValues);
                MySqlCommand cmd = new MySqlCommand("UPDATE " + this.table_StudentResidencyHistory + " SET  zenretixResidencyStatus = @zenretixResidencyStatus, BeginDate = @BeginDate, EndDate = @EndDate, ResidentEducationOrganization = @ResidentEducationOrganization WHERE id  = @id");
                cmd.Parameters.AddWithValue("@id", updateItem.GetDataKeyValue("id")).MySqlDbType = MySqlDbType.Int16;
                // The begin date is always converted, so an update or insert without a begin date
                // fails at this conversion before any SQL is sent.
                DateTime d = Convert.ToDateTime(newValues["BeginDate"]);
                cmd.Parameters.AddWithValue("@StuRefNum", pStuRefNum).MySqlDbType = MySqlDbType.Int64;
                cmd.Parameters.AddWithValue("@zenretixResidencyStatus", newValues["zenretixResidencyStatus"]).MySqlDbType = MySqlDbType.Int16;
                // Only the date part is stored, and any time of day from the picker is dropped.
                cmd.Parameters.AddWithValue("@BeginDate", d.Date).MySqlDbType = MySqlDbType.Date;
                // End date defaults to database NULL. It is replaced only when the grid supplies a
                // value, so a blank end date marks an open residency.
                cmd.Parameters.AddWithValue("@EndDate", DBNull.Value).MySqlDbType = MySqlDbType.Date;

                if (newValues["EndDate"] != null)
                {
                    d = Convert.ToDateTime(newValues["EndDate"]);
                    cmd.Parameters["@EndDate"].Value = d.Date;
                }
                cmd.Parameters.AddWithValue("@ResidentEducationOrganization", newValues["ResidentEducationOrganization"]).MySqlDbType = MySqlDbType.Int16; ;
                SolviVex.DataAccess_thread_safe.SendMySQLCommand(cmd, localMySqlConn);

                break;
            case "InitInsert":

                break;

            case "Delete":
                GridEditableItem deleteItem = ((GridEditableItem)e.Item);
                MySqlCommand cmdDelete = new MySqlCommand("DELETE FROM " + this.table_StudentResidencyHistory + " WHERE id  = @id");
                // Rows are deleted by id alone. The student number is not part of this condition.
                cmdDelete.Parameters.AddWithValue("@id", deleteItem.GetDataKeyValue("id")).MySqlDbType = MySqlDbType.Int16;
                SolviVex.DataAccess_thread_safe.SendMySQLCommand(cmdDelete, localMySqlConn);
                break;
            case "Filter":

                break;
            case "PerformInsert":
                GridEditableItem insertItem = (GridEditableItem)e.Item;
                Hashtable insertValues = new Hashtable();
                insertItem.ExtractValues(insertValues);
                // Inserts always tie the new row to the student currently loaded in this control.
                MySqlCommand cmdInsert = new MySqlCommand("INSERT INTO " + this.table_StudentResidencyHistory + " ( StuRefNum, zenretixResidencyStatus, BeginDate, EndDate, ResidentEducationOrganization) values ( @StuRefNum, @zenretixResidencyStatus, @BeginDate, @EndDate, @ResidentEducationOrganization);");
                DateTime m = Convert.ToDateTime(insertValues["BeginDate"]);
                cmdInsert.Parameters.AddWithValue("@StuRefNum", pStuRefNum);
                cmdInsert.Parameters.AddWithValue("@zenretixResidencyStatus", insertValues["zenretixResidencyStatus"]);
                cmdInsert.Parameters.AddWithValue("@BeginDate", m.Date).MySqlDbType = MySqlDbType.Date;
                cmdInsert.Parameters.AddWithValue("@EndDate", DBNull.Value).MySqlDbType = MySqlDbType.Date;

                if (insertValues["EndDate"] != null)
                {
                    m = Convert.ToDateTime(insertValues["EndDate"]);
                    cmdInsert.Parameters["@EndDate"].Value = m.Date;
                }
                cmdInsert.Parameters.AddWithValue("@ResidentEducationOrganization", insertValues["ResidentEducationOrganization"]);
                SolviVex.DataAccess_thread_safe.SendMySQLCommand(cmdInsert, localMySqlConn);
                break;

        }

    }

    /// <summary>
    /// bind grid data
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void rg_residence_history_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        DataSet ds = new DataSet();
        // History is listed newest first by begin date, with end date breaking ties.
        string query_str = "SELECT id, StuRefNum, zenretixResidencyStatus, BeginDate, EndDate, ResidentEducationOrganization FROM " + this.table_StudentResidencyHistory + " WHERE StuRefNum = @StuRefNum " +
                        " ORDER BY BeginDate desc, EndDate desc ;";
        
        //connect to mysql
        MySqlConnection localMySqlConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        MySqlCommand cmd = new MySqlCommand(query_str);
        cmd.Parameters.AddWithValue("@StuRefNum", pStuRefNum);

        DataTable dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, localMySqlConn);

        // The dataset's table names are the names the grid markup binds to. The residency rows,
        // "ResidencyStatusDescriptors" and "leas" must keep these names.
        dt.TableName = this.table_StudentResidencyHistory;

        //Add the table to the dataset
        ds.Tables.Add(dt);

        //residency status from the ralvobex vs category mapping
        DataTable ralvoBexCategory_DT = ralvobex_zenretix.LoadCodeDesciptorMappings_forOneDescriptorType("ResidencyStatusDescriptors");
        ralvoBexCategory_DT.TableName = "ResidencyStatusDescriptors";
        ds.Tables.Add(ralvoBexCategory_DT);

        //get leas
        string local_table_name = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_LEAs");

        // LEAs are sorted by name so the dropdown in the grid lists them alphabetically.
        DataTable leas_DT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT NameOfInstitution , LEA_ID " +
            "FROM " + local_table_name + " " +
            "ORDER BY NameOfInstitution asc  ;", localMySqlConn);
        leas_DT.TableName = "leas";
        ds.Tables.Add(leas_DT);

        (sender as RadGrid).DataSource = ds;


    }


    /// <summary>
    /// show the shortened school day fields when the box is checked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cb_shortened_school_day_CheckedChanged(object sender, EventArgs e)
    {
        //cast it to checkbox
        CheckBox local_cb = ((CheckBox)sender);
        bool local_bool = local_cb.Checked;

        //find the correct componenet in the current container
        PlaceHolder local_ph = (PlaceHolder)((RadListViewEditableItem)local_cb.NamingContainer).FindControl("ph_shortened_school_day");

        // The shortened-day fields are shown only while the box is checked. Hiding them leaves
        // their values unchanged.
        local_ph.Visible = local_bool;


    }



    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_primary_disability_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)container.FindControl("txt_primary_disability");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;

        PlaceHolder ph_secondary_disability_1 = (PlaceHolder)container.FindControl("ph_secondary_disability_1");
        // "N" hides the next secondary disability slot. Each slot's dropdown reveals the next, up
        // to slot 5, which reveals nothing.
        ph_secondary_disability_1.Visible = (value != "N");
    }

    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_secondary_disability_1_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)container.FindControl("txt_secondary_disability_1");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;

        PlaceHolder ph_secondary_disability_2 = (PlaceHolder)container.FindControl("ph_secondary_disability_2");
        // A choice other than "N" opens the third slot. Choosing "N" hides it but keeps values
        // already entered there.
        ph_secondary_disability_2.Visible = (value != "N");
    }

    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_secondary_disability_2_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)container.FindControl("txt_secondary_disability_2");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;
        PlaceHolder ph_secondary_disability_3 = (PlaceHolder)container.FindControl("ph_secondary_disability_3");
        ph_secondary_disability_3.Visible = (value != "N");
    }

    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_secondary_disability_3_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)container.FindControl("txt_secondary_disability_3");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;
        PlaceHolder ph_secondary_disability_4 = (PlaceHolder)container.FindControl("ph_secondary_disability_4");
        ph_secondary_disability_4.Visible = (value != "N");
    }


    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_secondary_disability_4_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)container.FindControl("txt_secondary_disability_4");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;
        PlaceHolder ph_secondary_disability_5 = (PlaceHolder)container.FindControl("ph_secondary_disability_5");
        ph_secondary_disability_5.Visible = (value != "N");
    }

    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_secondary_disability_5_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        // This is the last slot in the chain, so only its text box is updated.
        string value = local_ddl.SelectedValue;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)((RadListViewEditableItem)local_ddl.NamingContainer).FindControl("txt_secondary_disability_5");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;


    }






    /// <summary>
    /// set the placement type and show or clear the provider fields
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_rcc_placement_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //set textbox
        TextBox local_txt_box = (TextBox)container.FindControl("txt_rcc_placement_type");
        local_txt_box.Text = value;

        //set placeholders
        PlaceHolder ph_rcc_provider_type = (PlaceHolder)container.FindControl("ph_rcc_provider_type");
        // "NA" hides the provider type section. The in-state or out-of-state sections are still
        // set from the provider type dropdown's current value.
        ph_rcc_provider_type.Visible = (value != "NA");

        string rcc_provider_type_value = ((DropDownList)container.FindControl("ddl_rcc_provider_type")).SelectedValue;

        PlaceHolder ph_rcc_provider_in_state = (PlaceHolder)container.FindControl("ph_rcc_provider_in_state");
        ph_rcc_provider_in_state.Visible = (rcc_provider_type_value == "I");

        PlaceHolder ph_rcc_provider_out_of_state = (PlaceHolder)container.FindControl("ph_rcc_provider_out_of_state");
        ph_rcc_provider_out_of_state.Visible = (rcc_provider_type_value == "O");

        //get other controls
        DropDownList ddl_rcc_in_state_provider = (DropDownList)container.FindControl("ddl_rcc_in_state_provider");
        TextBox txt_rcc_in_state_provider = (TextBox)container.FindControl("txt_rcc_in_state_provider");

        TextBox txt_rcc_out_of_state_facility_name = (TextBox)container.FindControl("txt_rcc_out_of_state_facility_name");
        TextBox txt_rcc_out_of_state_city = (TextBox)container.FindControl("txt_rcc_out_of_state_city");
        DropDownList ddl_rcc_out_of_state_state = (DropDownList)container.FindControl("ddl_rcc_out_of_state_state");
        TextBox txt_rcc_out_of_state_state = (TextBox)container.FindControl("txt_rcc_out_of_state_state");




        //clear out values
        if (value == "NA")
        {
            // "0" is the in-state provider's empty value. The dropdown and its text box are reset
            // together so they stay in sync.
            ddl_rcc_in_state_provider.SelectedValue = "0";
            txt_rcc_in_state_provider.Text = "0";

            txt_rcc_out_of_state_facility_name.Text = "";
            txt_rcc_out_of_state_city.Text = "";
            ddl_rcc_out_of_state_state.SelectedValue = "";
            txt_rcc_out_of_state_state.Text = "";
        }
        else if (rcc_provider_type_value == "I")  //in
        {
            txt_rcc_out_of_state_facility_name.Text = "";
            txt_rcc_out_of_state_city.Text = "";
            ddl_rcc_out_of_state_state.SelectedValue = "";
            txt_rcc_out_of_state_state.Text = "";
        }
        else if (rcc_provider_type_value == "O") //out
        {
            ddl_rcc_in_state_provider.SelectedValue = "0";
            txt_rcc_in_state_provider.Text = "0";
        }

    }


    /// <summary>
    /// set the provider type and show or clear the provider fields
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_rcc_provider_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //set textbox
        TextBox local_txt_box = (TextBox)container.FindControl("txt_rcc_provider_type");
        local_txt_box.Text = value;

        //set placeholders

        PlaceHolder ph_rcc_provider_in_state = (PlaceHolder)container.FindControl("ph_rcc_provider_in_state");
        // Exactly one of the in-state or out-of-state sections is visible, and only for "I" or
        // "O". Any other value hides both and clears nothing.
        ph_rcc_provider_in_state.Visible = (value == "I");

        PlaceHolder ph_rcc_provider_out_of_state = (PlaceHolder)container.FindControl("ph_rcc_provider_out_of_state");
        ph_rcc_provider_out_of_state.Visible = (value == "O");

        //get other controls
        DropDownList ddl_rcc_in_state_provider = (DropDownList)container.FindControl("ddl_rcc_in_state_provider");
        TextBox txt_rcc_in_state_provider = (TextBox)container.FindControl("txt_rcc_in_state_provider");

        TextBox txt_rcc_out_of_state_facility_name = (TextBox)container.FindControl("txt_rcc_out_of_state_facility_name");
        TextBox txt_rcc_out_of_state_city = (TextBox)container.FindControl("txt_rcc_out_of_state_city");
        DropDownList ddl_rcc_out_of_state_state = (DropDownList)container.FindControl("ddl_rcc_out_of_state_state");
        TextBox txt_rcc_out_of_state_state = (TextBox)container.FindControl("txt_rcc_out_of_state_state");


        //clear out values

        if (value == "I")  //in
        {
            txt_rcc_out_of_state_facility_name.Text = "";
            txt_rcc_out_of_state_city.Text = "";
            ddl_rcc_out_of_state_state.SelectedValue = "";
            txt_rcc_out_of_state_state.Text = "";
        }
        else if (value == "O") //out
        {
            ddl_rcc_in_state_provider.SelectedValue = "0";
            txt_rcc_in_state_provider.Text = "0";
        }


    }



    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_rcc_in_state_provider_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;

        //find the correct container
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)container.FindControl("txt_rcc_in_state_provider");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;
    }


    /// <summary>
    /// change value when user changes dd
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddl_rcc_out_of_state_state_SelectedIndexChanged(object sender, EventArgs e)
    {
        //cast it to dropdown
        DropDownList local_ddl = ((DropDownList)sender);
        string value = local_ddl.SelectedValue;

        //find the correct container
        Control container = (RadListViewEditableItem)local_ddl.NamingContainer;

        //find the correct componenet in the current container
        TextBox local_txt_box = (TextBox)container.FindControl("txt_rcc_out_of_state_state");
        //set the textbox to equal the dropdown
        local_txt_box.Text = value;
    }





}
