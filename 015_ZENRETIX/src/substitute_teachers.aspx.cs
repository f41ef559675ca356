/*
 * Maintains substitute-teacher records: a picker and previous/next buttons choose a substitute,
 * whose contact details, login, building access and teacher schedules are loaded into editable
 * controls and saved back with SQL built as strings against year tables. Values that must survive
 * postbacks live in ViewState properties set during the first load: building, current substitute
 * number, privilege flags and district time zone. Page_Load fixes the building and privileges,
 * then LoadSubstituteInfo fills the form and calls LoadSubstituteSchedules for the grid. Saves
 * compare a displayed UpdateDate string with a freshly read one to detect concurrent edits, and
 * times are shifted between the configured system zone and the district zone.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using GalmeNia;
using TalveLia;
using PrireTia;
using TelmeLio;
using BririVio;
using LoginSecurity;
using Telerik.Web.UI;

public partial class substitute_teachers : System.Web.UI.Page
{
    /// <summary>
    /// Stored in ViewState so the value computed on the first load survives postbacks, and false
    /// when never set. Page_Load sets it true when any of the four item privileges equals 1, and
    /// shows the read-only label when it is false.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null) { return false; }
            else { return (bool)ViewState["edit_allowed"]; }
        }
        set { ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// Set in Page_Load to true whenever pw_priv is anything other than 3, and false before it has
    /// been set.
    /// </summary>
    public bool pw_priv_Allowed
    {
        // This is the flag for whether the current user can see Passwords.
        get
        {
            if (ViewState["pw_priv_Allowed"] == null) { return false; }
            else { return (bool)ViewState["pw_priv_Allowed"]; }
        }
        set { ViewState["pw_priv_Allowed"] = value; }
    }

    /// <summary>
    /// Defaults to 3 when unset. LoadSubstituteInfo and the export decrypt passwords for 1 or 2,
    /// while btn_update_Click writes a new password only when the value is exactly 1.
    /// </summary>
    public int pw_priv
    {
        // 1 View - 2 Edit - 3 None
        get
        {
            if (ViewState["pw_priv"] == null) { return 3; }
            else { return (int)ViewState["pw_priv"]; }
        }
        set { ViewState["pw_priv"] = value; }
    }

    /// <summary>
    /// Scopes the building access checks, the teacher list and the building-link inserts and
    /// deletes. It is fixed from the license when logged into one building, or taken from the
    /// building dropdown when logged into the district.
    /// </summary>
    public int p_building_number
    {
        // 0 is All Buildings
        get
        {
            if (ViewState["p_building_number"] == null) { return 0; }
            else { return (int)ViewState["p_building_number"]; }
        }
        set { ViewState["p_building_number"] = value; }
    }


    /// <summary>
    /// Kept as a string because it is spliced straight into SQL WHERE clauses, so it must hold a
    /// number. It defaults to "0", and an empty string means no substitute was found. Every load
    /// and every schedule insert, delete and update is keyed on this value.
    /// </summary>
    public string pSubstituteNumber
    {
        get
        {
            if (ViewState["pSubstituteNumber"] == null) { return "0"; }
            else { return (string)ViewState["pSubstituteNumber"]; }
        }
        set { ViewState["pSubstituteNumber"] = value; }
    }

    /// <summary>
    /// Used as the target zone in MySQL CONVERT_TZ calls, so it must be a zone MySQL accepts; it is
    /// empty when never loaded.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get { string strValue = (string)ViewState["pDistrictTimeZoneValue"]; return (strValue == null) ? string.Empty : strValue; }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }

    /// <summary>
    /// Passed to TimeZoneInfo.FindSystemTimeZoneById when schedules are saved, so it must be a
    /// system time zone ID; an unknown ID makes that lookup throw.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get { string strValue = (string)ViewState["pDistrictTimeZoneText"]; return (strValue == null) ? string.Empty : strValue; }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }



    /// <summary>
    /// Setup runs only on the first request, not on postbacks, but the substitutes update panel is
    /// refreshed on every request, partial postbacks included.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button for full postbacks lets its click skip the partial
        // UpdatePanel response, so the export handler can produce a whole response of its own.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_export);

        if (!Page.IsPostBack)
        {
            int myBuildingNumber = 0;
            // Building number 0 selects the admin table that holds the district time zone. Rows[0]
            // assumes that table has at least one row.
            string year_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", myBuildingNumber);
            DataTable dtAdmin = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + year_table_name + ";");
            this.pDistrictTimeZoneValue = dtAdmin.Rows[0]["TimeZoneValue"].ToString();
            this.pDistrictTimeZoneText = dtAdmin.Rows[0]["TimeZoneText"].ToString();

            //First, see if we are only logged into a single building -OR- if we are logged into the district. 
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // A single-building login hides the building chooser and takes the building number
                // from the current license specs.
                ph_building.Visible = false;
                p_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            }
            else
            {
                //We are logged into the district so we need to populate the Buildings Dropdown List.
                ph_building.Visible = true;
                DropDownList ddlBuildings = (DropDownList)this.FindControl("ctl00$ContentPlaceHolder_main$ddl_buildings");
                int num_of_buildings = Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
                // Index 0 is skipped and entries 1 through count minus 1 are appended. With a
                // session count of 4, the buildings at indexes 1, 2 and 3 are added.
                for (int i = 1; i < num_of_buildings; i++)
                {
                    ddlBuildings.Items.Add(
                            new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                                         Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number)
                                         );
                }
                //Need to set the index to the index that is selected from the changebuilding page.
                ddlBuildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
                // The selected item's value becomes the building number that every later query
                // uses.
                p_building_number = Convert.ToInt32(ddlBuildings.SelectedValue);
            }

            #region Load the Item Access privileges.
            CurrentUserSettings myCurrUserObject;
            myCurrUserObject = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
            // Response.Redirect with its default arguments ends the response, so a missing session
            // object sends the user to the time-out page instead of continuing.
            if (myCurrUserObject == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }

            // A value of 3 in all four privileges means no access, so the user is redirected. Any
            // other combination lets the page load, and a 1 in any one of them grants editing.
            if (myCurrUserObject.AttendancePriv == 3 && myCurrUserObject.SchedulesPriv == 3 &&
                myCurrUserObject.GradesPriv == 3 && myCurrUserObject.PeriodAttendancePriv == 3)
            {
                // They have no privileges, bounce them from the page.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            else
            {
                edit_allowed = ((myCurrUserObject.AttendancePriv == 1 || myCurrUserObject.SchedulesPriv == 1 ||
                                 myCurrUserObject.GradesPriv == 1 || myCurrUserObject.PeriodAttendancePriv == 1));
                if (!edit_allowed) { lbl_Read_Only.Visible = true; } // This means that the current user can only view.
                // Copied from the session user so later postbacks can read it from ViewState
                // without the session object.
                pw_priv = myCurrUserObject.PasswordsPriv;
                if (pw_priv == 3) { pw_priv_Allowed = false; }
                else { pw_priv_Allowed = true; }
                // The first substitute is chosen on load. An empty result leaves the picker
                // unselected and disables the editing panel, so no record is shown.
                pSubstituteNumber = LoadFirstSubstitute();
                wc_substitutes.SelectedValue = pSubstituteNumber;
                if (wc_substitutes.SelectedValue != "")
                {
                    LoadSubstituteInfo();
                    pnl_substitutes.Enabled = true;
                }
                else
                {
                    pnl_substitutes.Enabled = false;
                }
            }
            #endregion
            // Runs after the privilege block, so the password rule labels are filled on every
            // first load whichever substitute was found.
            LoadAppSecuritySettings();

        }
        update_panel_substitutes.Update();

    }

    // Set the security for password.
    protected void LoadAppSecuritySettings()
    {
        // Rules are read for the teacher portal application ID. ValidatePassword and AESEncryption
        // in btn_update_Click use the same ID, so the rules shown match the check applied on save.
        LoginSecurity.AppSecuritySettings mySecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings(
                                                                                    (int)Security.AppSecurityIDs.TeacherPortal);
        // The numeric minimums are copied into hidden fields as strings so the page can read them
        // outside server code.
        hdn_MinPasswordLength.Value = mySecuritySettings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = mySecuritySettings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = mySecuritySettings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = mySecuritySettings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = mySecuritySettings.MinUpperCaseCharacters.ToString();

        // Starts with an HTML numeric entity for a bullet, followed by the minimum. A minimum of 8
        // gives the text "Minimum 8 characters in length" after the bullet.
        lbl_passwordLengthMessage.Text = "&#9679 Minimum " + mySecuritySettings.MinPasswordLength.ToString() + " characters in length";
        bool hasExtraSecurity = false;
        // The uppercase and lowercase lines are shown only as a pair. If either minimum is 0 both
        // labels are hidden, so 2 uppercase with 0 lowercase hides both.
        if (mySecuritySettings.MinLowerCaseCharacters > 0 && mySecuritySettings.MinUpperCaseCharacters > 0)
        {
            lbl_passwordUpperMessage.Text = "- " + mySecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            lbl_passwordLowerMessage.Text = "- " + mySecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            hasExtraSecurity = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_passwordLowerMessage.Visible = false;
        }
        // Each remaining rule gets its own line only when its minimum is above 0, and then marks
        // the password as having extra requirements.
        if (mySecuritySettings.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text = "- " + mySecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
            hasExtraSecurity = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
        }
        if (mySecuritySettings.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text = "- " + mySecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
            hasExtraSecurity = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
        }

        // The extra-requirements label appears when at least one of the case pair, the numeric
        // rule or the symbol rule was shown.
        if (hasExtraSecurity)
        {
            lbl_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
        }
    }




    /// <summary>
    /// Loads the substitute identified by pSubstituteNumber into the form, then refreshes the
    /// schedule grid. It assumes the query returns a row, because every field is read from
    /// dt.Rows[0].
    /// </summary>
    protected void LoadSubstituteInfo()
    {

        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
        string dbtb_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string PhoneTypeDB = "static_phonetypes";
        // Stored dates are treated as being in this configured zone and are converted to the
        // district zone for display.
        string system_timezone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        LoadTeachers("");
        // Phone types must be bound before the phone type dropdowns get their SelectedValue below.
        LoadPhoneTypes();

        DataTable dt;
        bool pw_can_view = false;
        // Both view (1) and edit (2) may read the decrypted password.
        if (pw_priv == 1 || pw_priv == 2) { pw_can_view = true; }

        string sql = "SELECT s.SubstituteNumber , s.Username ";
        if (pw_can_view)
        {
            // If this is a district administrator, load the password decrypted.
            sql = sql + ", s.TeacherPassword ";
        }
        else
        {
            // If this isn't a district administrator (so they shouldn't see the password, load a bunch of *'s
            sql = sql + ", (CASE WHEN s.TeacherPassword = '' THEN s.TeacherPassword ELSE '*********' END) AS TeacherPassword ";
            // Without password rights the box is disabled, so the masked text cannot be edited or
            // posted back as a new password.
            txt_password.Enabled = false;
        }
        //When returning a secure version of password, make sure you retrieve the TeacherPasswordMask column to check against.
        sql = sql + ", (CASE WHEN s.TeacherPassword = '' THEN s.TeacherPassword ELSE '*********' END) AS TeacherPasswordMask , s.FirstName , s.LastName , s.Address , s.Address2 , s.City , s.State , s.Zip , s.EmailAddress , s.PhoneNumber1 , IFNULL(s.PhoneType1, 0) AS PhoneType1 , pt1.PhoneTypeDescription AS PhoneTypeDescription1 , s.IsSMS1 , s.IsEmergency1 , s.IsStudentRelated1 , s.IsGeneralInfo1 , s.SMS_Gateway1 , s.PhoneNumber2 , IFNULL(s.PhoneType2, 0) AS PhoneType2 , pt2.PhoneTypeDescription AS PhoneTypeDescription2 , s.IsSMS2 , s.IsEmergency2 , s.IsStudentRelated2 , s.IsGeneralInfo2 , s.SMS_Gateway2 , s.UpdateUsername , s.Notes , DATE_FORMAT(CONVERT_TZ(s.UpdateDate, '" + system_timezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate ";
        //Additionally, check to see if the user has access to the selected building.
        sql = sql + ", (CASE WHEN sb.BuildingNumber IS NOT NULL THEN 1 ELSE 0 END) AS HasAccess ";
        sql = sql + " FROM " + dbtb_Substitutes + " s ";
        // HasAccess comes from this LEFT JOIN, which is limited to the current building. A
        // substitute with no link row for that building gets NULL and so 0, and a linked one gets
        // 1.
        sql = sql + " LEFT JOIN " + dbtb_Substitutes_Buildings + " sb ON s.SubstituteNumber = sb.SubstituteNumber AND sb.BuildingNumber = " + p_building_number.ToString() + " ";
        // Phone types are LEFT JOINed twice under two aliases so each phone gets its own
        // description, and a NULL type still returns the substitute.
        sql = sql + " LEFT JOIN " + PhoneTypeDB + " pt1 ON s.PhoneType1 = pt1.PhoneType ";
        sql = sql + " LEFT JOIN " + PhoneTypeDB + " pt2 ON s.PhoneType2 = pt2.PhoneType ";
        // pSubstituteNumber is spliced in as is, so it must hold a number here.
        sql = sql + " WHERE s.SubstituteNumber = " + pSubstituteNumber + ";";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // HasAccess is 0 or 1, which Convert.ToBoolean maps onto the access checkbox.
        cb_access.Checked = Convert.ToBoolean(dt.Rows[0]["HasAccess"]);
        lbl_substitute_number_data.Text = dt.Rows[0]["SubstituteNumber"].ToString();
        txt_lastname.Text = dt.Rows[0]["LastName"].ToString();
        txt_firstname.Text = dt.Rows[0]["FirstName"].ToString();
        txt_username.Text = dt.Rows[0]["Username"].ToString();
        txt_notes.Text = dt.Rows[0]["Notes"].ToString();




        string tpass = "";
        if (pw_can_view)
        {
            // Decrypt password.
            string givenPass = dt.Rows[0]["TeacherPassword"].ToString();
            // An empty stored password stays empty; only non-empty values are decrypted with the
            // teacher portal key ID.
            if (givenPass != "")
            {
                tpass = AESEncryption.DecryptPassword(givenPass, (Int16)AESEncryption.AppAESIDs.TeacherPortal);
            }
        }
        else
        {
            // Here the column holds either an empty string or the fixed run of asterisks produced
            // by the query's CASE.
            tpass = dt.Rows[0]["TeacherPassword"].ToString();
        }
        txt_password.Text = tpass;





        txt_email.Text = dt.Rows[0]["EmailAddress"].ToString();
        txt_address.Text = dt.Rows[0]["Address"].ToString();
        txt_address2.Text = dt.Rows[0]["Address2"].ToString();
        txt_city.Text = dt.Rows[0]["City"].ToString();
        txt_state.Text = dt.Rows[0]["State"].ToString();
        txt_zip.Text = dt.Rows[0]["Zip"].ToString();
        txt_phone1.Text = dt.Rows[0]["PhoneNumber1"].ToString();
        // PhoneType1 was coalesced to 0 in SQL, so a substitute with no type selects the "0" item.
        // The phone type list must contain every stored value, because DropDownList throws when
        // SelectedValue is not one of its items.
        ddl_phone_type1.SelectedValue = dt.Rows[0]["PhoneType1"].ToString();
        // Flag columns go through Convert.ToBoolean, so they must hold 0/1 values rather than
        // NULL, which would throw.
        cb_phone_IsSMS_1.Checked = Convert.ToBoolean(dt.Rows[0]["IsSMS1"]);
        cb_phone_IsEmergency_1.Checked = Convert.ToBoolean(dt.Rows[0]["IsEmergency1"]);
        cb_phone_IsStudentRelated_1.Checked = Convert.ToBoolean(dt.Rows[0]["IsStudentRelated1"]);
        cb_phone_IsGeneralInfo_1.Checked = Convert.ToBoolean(dt.Rows[0]["IsGeneralInfo1"]);
        txt_phone2.Text = dt.Rows[0]["PhoneNumber2"].ToString();
        ddl_phone_type2.SelectedValue = dt.Rows[0]["PhoneType2"].ToString();
        cb_phone_IsSMS_2.Checked = Convert.ToBoolean(dt.Rows[0]["IsSMS2"]);
        cb_phone_IsEmergency_2.Checked = Convert.ToBoolean(dt.Rows[0]["IsEmergency2"]);
        cb_phone_IsStudentRelated_2.Checked = Convert.ToBoolean(dt.Rows[0]["IsStudentRelated2"]);
        cb_phone_IsGeneralInfo_2.Checked = Convert.ToBoolean(dt.Rows[0]["IsGeneralInfo2"]);
        // This formatted string is the concurrency token. btn_update_Click reads it back and
        // compares it with a fresh query that uses the same format.
        txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();

        update_panel_substitutes.Update();

        LoadSubstituteSchedules();
    }

    /// <summary>
    /// Binds gv_schedules to every schedule row of the current substitute, with the teacher name
    /// joined in. Access flags are rendered as the text Yes or No, which gv_schedules_RowEditing
    /// turns back into checkboxes.
    /// </summary>
    protected void LoadSubstituteSchedules()
    {
        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
        string dbtb_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string system_timezone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        DataTable dt;
        // The inner JOIN on schedules gives a substitute with no schedules an empty grid. The
        // teacher LEFT JOIN keeps rows whose teacher number has no match, with a NULL name. Times
        // and UpdateDate are converted to the district zone, and UpdateDate uses the same format
        // as the check in gv_schedules_RowUpdating.
        string sql = "SELECT st.AutoSequenceID , s.SubstituteNumber , IFNULL(st.TeacherNumber, 0) AS TeacherNumber , t.Teacher AS TeacherName , DATE_FORMAT(st.StartDate, '%c/%e/%Y') AS StartDate , DATE_FORMAT(CONVERT_TZ(st.StartDate, '" + system_timezone_default + "', '" + pDistrictTimeZoneValue + "'), '%l:%i %p') AS StartTime , DATE_FORMAT(st.EndDate, '%c/%e/%Y') AS EndDate , DATE_FORMAT(CONVERT_TZ(st.EndDate, '" + system_timezone_default + "', '" + pDistrictTimeZoneValue + "'), '%l:%i %p') AS EndTime , (CASE WHEN st.IsGradebookAccess = 1 THEN 'Yes' ELSE 'No' END) AS IsGradebookAccess , (CASE WHEN st.IsAttendanceAccess = 1 THEN 'Yes' ELSE 'No' END) AS IsAttendanceAccess , st.UpdateUsername , DATE_FORMAT(CONVERT_TZ(st.UpdateDate, '" + system_timezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate FROM " + dbtb_Substitutes + " s JOIN " + dbtb_Substitutes_Teachers + " st ON s.SubstituteNumber = st.SubstituteNumber LEFT JOIN " + dbtb_teachers + " t ON t.TeacherNumber = st.TeacherNumber WHERE s.SubstituteNumber = " + pSubstituteNumber + " ORDER BY st.StartDate, st.EndDate;";

        dt = DataAccess.RunSqlQuerywithDataTable(sql);
        gv_schedules.DataSource = dt;
        gv_schedules.DataBind();

        // The schedule grid sits in its own update panel, so that panel is refreshed explicitly
        // after rebinding.
        update_panel_schedule.Update();
    }


    /// <summary>
    /// Saves the form back to the current substitute. The steps run in order: gather and quote the
    /// inputs, resolve SMS gateways, compare UpdateDate for concurrency, validate the username and
    /// password, write the record and the building link together, then write the encrypted password
    /// if allowed, and reload.
    /// </summary>
    protected void btn_update_Click(object sender, EventArgs e)
    {
        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");

        string firstname = txt_firstname.Text;
        string lastname = txt_lastname.Text;
        string username = txt_username.Text;
        string password = txt_password.Text;
        string email = txt_email.Text;
        // The session user object is assumed present; its UserName is stamped into UpdateUsername.
        string adminUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The UPDATE and building statements take the number from the label, while the concurrency
        // query uses pSubstituteNumber. LoadSubstituteInfo sets both from the same record.
        int sub_num = Convert.ToInt32(lbl_substitute_number_data.Text);
        string updatedate = txt_update_date.Text;

        bool has_priv = cb_access.Checked;

        string address = txt_address.Text;
        string address2 = txt_address2.Text;
        string city = txt_city.Text;
        string state = txt_state.Text;
        string zip = txt_zip.Text;

        // Notes are cleaned here, before the concurrency check, and are only wrapped in quotes
        // later.
        string notes = Common_thread_safe.StringCleaner(txt_notes.Text);

        int phone_type_1 = Convert.ToInt32(ddl_phone_type1.SelectedValue);
        string phone1 = txt_phone1.Text.Trim();
        // Text values become SQL literals in place. A non-empty phone turns into a quoted string
        // and an empty one into the bare word NULL, so the UPDATE can splice them in without
        // further quoting.
        if (phone1 != "") { phone1 = "'" + Common_thread_safe.StringCleaner(phone1) + "'"; }
        else { phone1 = "NULL"; }
        int phone_IsSMS1 = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
        string phone_SMSGateway1 = hdn_phone_SMSGateway_1.Value.ToString();
        // When SMS is ticked, the gateway is looked up again from the phone number. A result that
        // is not a valid email address switches SMS off and stores NULL, so an unsupported carrier
        // saves IsSMS1 = 0.
        if (Convert.ToBoolean(phone_IsSMS1))
        {
            // Now, check if this is a valid carrier, if so set the SMSGateway appropriately.
            string errorString;
            string myPhone = BririVio.PhoneSMS.FormatPhoneNumber(phone1);
            string smsGateway = PhoneSMS.GetPhoneSMSGateway(myPhone, out errorString);
            if (Common_thread_safe.IsValidEmailAddress(smsGateway))
            {
                // We are good to go!
                phone_SMSGateway1 = "'" + smsGateway + "'";
            }
            else
            {
                // This means that either the phone number is invalid or we can't send SMS to this carrier.
                // So, turn off SMS for this phone and clear the gateway.
                phone_IsSMS1 = 0;
                phone_SMSGateway1 = "NULL";
            }
        }
        else
        {
            phone_SMSGateway1 = "NULL";
        }
        int phone_IsEmergency1 = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
        int phone_IsStudentRelated1 = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
        int phone_IsGeneralInfo1 = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);

        int phone_type_2 = Convert.ToInt32(ddl_phone_type2.SelectedValue);
        string phone2 = txt_phone2.Text.Trim();
        if (phone2 != "") { phone2 = "'" + Common_thread_safe.StringCleaner(phone2) + "'"; }
        else { phone2 = "NULL"; }
        int phone_IsSMS2 = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
        string phone_SMSGateway2 = hdn_phone_SMSGateway_2.Value.ToString();
        // Same gateway rules as phone 1, applied to the second phone's checkbox and number.
        if (Convert.ToBoolean(phone_IsSMS2))
        {
            // Now, check if this is a valid carrier, if so set the SMSGateway appropriately.
            string errorString;
            string myPhone = BririVio.PhoneSMS.FormatPhoneNumber(phone2);
            string smsGateway = PhoneSMS.GetPhoneSMSGateway(myPhone, out errorString);
            if (Common_thread_safe.IsValidEmailAddress(smsGateway))
            {
                // We are good to go!
                phone_SMSGateway2 = "'" + smsGateway + "'";
            }
            else
            {
                // This means that either the phone number is invalid or we can't send SMS to this carrier.
                // So, turn off SMS for this phone and clear the gateway.
                phone_IsSMS2 = 0;
                phone_SMSGateway2 = "NULL";
            }
        }
        else
        {
            phone_SMSGateway2 = "NULL";
        }
        int phone_IsEmergency2 = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
        int phone_IsStudentRelated2 = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
        int phone_IsGeneralInfo2 = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);

        bool access = cb_access.Checked;

        string system_timezone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Reads the stored UpdateDate in exactly the display format so the two strings can be
        // compared directly.
        string sqlCurr = "SELECT DATE_FORMAT(CONVERT_TZ(UpdateDate, '" + system_timezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate FROM " + dbtb_Substitutes + " WHERE SubstituteNumber = " + pSubstituteNumber + ";";
        string currUpdateDate = DataAccess.RunSqlQuerywithDataTable(sqlCurr).Rows[0]["UpdateDate"].ToString();

        #region Update the record.

        // Optimistic concurrency: the save goes ahead only if the row is unchanged since the form
        // was loaded. If another save has moved UpdateDate on, the strings differ and the else
        // branch alerts and reloads the stored data in place of this user's edits.
        if (updatedate == currUpdateDate)
        {
            // Username is cleaned but not quoted, because the UPDATE adds its quotes itself. First
            // and last names are always written as strings, while empty address, email and notes
            // fields become NULL.
            username = Common_thread_safe.StringCleaner(username);
            firstname = "'" + Common_thread_safe.StringCleaner(firstname) + "'";
            lastname = "'" + Common_thread_safe.StringCleaner(lastname) + "'";
            if (address.Length > 0) { address = "'" + Common_thread_safe.StringCleaner(address) + "'"; }
            else { address = "NULL"; }
            if (address2.Length > 0) { address2 = "'" + Common_thread_safe.StringCleaner(address2) + "'"; }
            else { address2 = "NULL"; }
            if (city.Length > 0) { city = "'" + Common_thread_safe.StringCleaner(city) + "'"; }
            else { city = "NULL"; }
            if (state.Length > 0) { state = "'" + Common_thread_safe.StringCleaner(state) + "'"; }
            else { state = "NULL"; }
            if (zip.Length > 0) { zip = "'" + Common_thread_safe.StringCleaner(zip) + "'"; }
            else { zip = "NULL"; }

            if (email.Length > 0) { email = "'" + Common_thread_safe.StringCleaner(email) + "'"; }
            else { email = "NULL"; }
            if (notes.Length > 0) { notes = "'" + notes + "'"; }
            else { notes = "NULL"; }

            // Both checks are skipped for a blank username, and the password is then cleared, so a
            // record without a login stores an empty password when pw_priv allows writing it.
            if (username != "")
            {
                // Looks for another substitute with the same username. Excluding sub_num lets a
                // record keep its own name.
                string strSqlUsername = "SELECT SubstituteNumber FROM " + dbtb_Substitutes + " WHERE Username = '" + username + "' AND SubstituteNumber <> " + sub_num.ToString() + ";";
                DataTable dt_username_check = DataAccess.RunSqlQuerywithDataTable(strSqlUsername);
                if (dt_username_check.Rows.Count > 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertDuplicateUsername", "<script language='javascript'>alert('The username entered already exists.'); </script>", false);
                    txt_username.Focus();
                    return;
                }

                // Validation uses the same teacher portal rules that LoadAppSecuritySettings
                // displays.
                if (!Security.ValidatePassword(password, (int)Security.AppSecurityIDs.TeacherPortal))
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "passwordStrengthScript", "<script language='javascript'>alert('Password does not meet recommended strength. Minimum 6 characters in length, Uppercase Letters, Lowercase Letters, and Number'); </script>", false);
                    txt_password.Focus();
                    return;
                }
            }
            else { password = ""; }


            // UpdateDate is set to NOW(), which changes the concurrency token, so a second user's
            // older form fails the comparison above.
            string dbSql = "UPDATE " + dbtb_Substitutes +
                           " SET UserName = '" + username + "'" +
                              ", FirstName = " + firstname +
                              ", LastName = " + lastname +
                              ", Address = " + address +
                              ", Address2 = " + address2 +
                              ", City = " + city +
                              ", State = " + state +
                              ", Zip = " + zip +
                              ", EmailAddress = " + email +
                              ", PhoneNumber1 = " + phone1 +
                              ", PhoneType1 = " + phone_type_1.ToString() +
                              ", IsSMS1 = " + phone_IsSMS1.ToString() +
                              ", IsEmergency1 = " + phone_IsEmergency1.ToString() +
                              ", IsStudentRelated1 = " + phone_IsStudentRelated1.ToString() +
                              ", IsGeneralInfo1 = " + phone_IsGeneralInfo1.ToString() +
                              ", SMS_Gateway1 = " + phone_SMSGateway1 +
                              ", PhoneNumber2 = " + phone2 +
                              ", PhoneType2 = " + phone_type_2.ToString() +
                              ", IsSMS2 = " + phone_IsSMS2.ToString() +
                              ", IsEmergency2 = " + phone_IsEmergency2.ToString() +
                              ", IsStudentRelated2 = " + phone_IsStudentRelated2.ToString() +
                              ", IsGeneralInfo2 = " + phone_IsGeneralInfo2.ToString() +
                              ", SMS_Gateway2 = " + phone_SMSGateway2 +
                              ", Notes = " + notes +
                              ", UpdateUsername = '" + adminUsername + "'" +
                              ", UpdateDate = NOW() WHERE SubstituteNumber = " + sub_num.ToString() + ";";

            //Test check to see if this user has access to any building
            string dbSql_substitutecheck = "SELECT SubstituteNumber , BuildingNumber FROM " + dbtb_Substitutes_Buildings +
                                               " WHERE SubstituteNumber = " + sub_num.ToString() + " " +
                                               "AND BuildingNumber = " + p_building_number.ToString() + ";";
            // The existing link for this building decides which statement, if any, is appended.
            // Unchecked access deletes the link, checked access with no link inserts one, and
            // checked access with an existing link appends nothing, leaving dbsql_db empty.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(dbSql_substitutecheck);
            string dbsql_db = "";
            if (!has_priv)
            {
                dbsql_db = "DELETE FROM " + dbtb_Substitutes_Buildings +
                           " WHERE SubstituteNumber = " + sub_num.ToString() + " AND BuildingNumber = " + p_building_number.ToString() + ";";
            }
            else if (dt.Rows.Count == 0)
            {
                dbsql_db = "INSERT INTO " + dbtb_Substitutes_Buildings + " (SubstituteNumber, BuildingNumber) VALUES (" + sub_num.ToString() + ", " + p_building_number.ToString() + ")";
            }
            //Execute the transaction.
            DataAccess.RunNonQueryTransaction(dbSql + dbsql_db);

            // The password is written in a separate statement and only when pw_priv is 1. An empty
            // password is stored as an empty string, which the display CASE and the add-substitute
            // search both treat as no password.
            if (pw_priv == 1)
            {
                string secure_password;
                if (password != "")
                {
                    secure_password = "'" + AESEncryption.EcryptPassword(password, (Int16)AESEncryption.AppAESIDs.TeacherPortal) + "'";
                }
                else
                {
                    secure_password = "''";
                }
                DataAccess.RunNonQueryTransaction("UPDATE " + dbtb_Substitutes + " SET TeacherPassword = " + secure_password + " WHERE SubstituteNumber = " + sub_num.ToString() + ";");
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // Reloading replaces the user's unsaved edits with the current stored values and a new
            // UpdateDate token.
            LoadSubstituteInfo();
            return;
        }
        #endregion


        // Reloads after a successful save so the form holds the new UpdateDate, which the next
        // save compares against.
        LoadSubstituteInfo();
        update_panel_substitutes.Update();
    }
    /// <summary>
    /// Builds a CSV of every substitute joined to their schedules and hands it to the shared
    /// exporter through Session values.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The file name, delimiter, data table and header row count are passed through Session, so
        // all of them must be set before Common.ExportFile_To_Text is called at the end.
        Session["ExportFileName"] = "SubstituteTeachers.csv";
        Session["ExportFileDelimiter"] = ",";

        // Create and run the SQL Query.
        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
        string dbtb_Substitutes_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
        string dbtb_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string PhoneTypeDB = "static_phonetypes";
        bool pw_can_view = false;
        if (pw_priv == 1 || pw_priv == 2) { pw_can_view = true; }
        string system_timezone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        string sql = "SELECT s.SubstituteNumber , s.Username ";
        if (pw_can_view)
        {
            // If this is a district administrator, load the password decrypted.
            sql = sql + ", s.TeacherPassword ";
        }
        else
        {
            // Without password rights an empty placeholder column is selected, so the loop below
            // can still overwrite TeacherPassword in every row.
            sql = sql + ", '' AS TeacherPassword ";
        }
        sql = sql + ", s.FirstName , s.LastName , s.Address , s.Address2 , s.City , s.State , s.Zip , s.EmailAddress , s.PhoneNumber1 , pt1.PhoneTypeDescription AS PhoneTypeDescription1 , s.IsSMS1 , s.IsEmergency1 , s.IsStudentRelated1 , s.IsGeneralInfo1 , s.PhoneNumber2 , pt2.PhoneTypeDescription AS PhoneTypeDescription2 , s.IsSMS2 , s.IsEmergency2 , s.IsStudentRelated2 , s.IsGeneralInfo2 , s.Notes , t.Teacher AS TeacherName , st.IsGradebookAccess , st.IsAttendanceAccess ";

        //Additionally, check to see if the user has access to the selected building.
        sql = sql + ", (CASE WHEN sb.BuildingNumber IS NOT NULL THEN 1 ELSE 0 END) AS HasAccess ";
        // No WHERE clause is applied, so every substitute row is exported, including cleared ones.
        sql = sql + " FROM " + dbtb_Substitutes + " s ";
        sql = sql + " LEFT JOIN " + dbtb_Substitutes_Buildings + " sb ON s.SubstituteNumber = sb.SubstituteNumber AND sb.BuildingNumber = " + p_building_number.ToString() + " ";
        // LEFT JOINing schedules produces one row per schedule. A substitute with three schedules
        // appears three times, and one with none appears once with empty teacher and access
        // columns.
        sql = sql + " LEFT JOIN " + dbtb_Substitutes_Teachers + " st ON st.SubstituteNumber = s.SubstituteNumber ";
        sql = sql + " LEFT JOIN " + dbtb_Teachers + " t ON st.TeacherNumber = t.TeacherNumber ";
        sql = sql + " LEFT JOIN " + PhoneTypeDB + " pt1 ON s.PhoneType1 = pt1.PhoneType ";
        sql = sql + " LEFT JOIN " + PhoneTypeDB + " pt2 ON s.PhoneType2 = pt2.PhoneType ;";


        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // Process data from database to export, Transform Encrypted Password.
        for (int x = 0; x < dt.Rows.Count; x++)
        {
            // Every row is rewritten: decrypted when allowed and non-empty, or replaced by eight
            // asterisks otherwise. A blank password still exports as asterisks for a user without
            // rights.
            if (pw_can_view)
            {
                // Decrypt password.
                string givenPass = dt.Rows[x]["TeacherPassword"].ToString();
                if (givenPass != "")
                {
                    string tpass = AESEncryption.DecryptPassword(givenPass, (Int16)AESEncryption.AppAESIDs.TeacherPortal);
                    dt.Rows[x]["TeacherPassword"] = tpass;
                }
            }
            else
            {
                dt.Rows[x]["TeacherPassword"] = "********";
            }
        }


        Session["ExportFileDataTable"] = dt;
        // The header row count is passed as the string "0" along with the table.
        Session["ExportFileHeaderRowCount"] = "0";
        Common.ExportFile_To_Text();

    }
    #region LoadData Functions
    /// <summary>
    /// Switching building picks the first substitute again and reloads it. HasAccess and the
    /// teacher list follow the new building because p_building_number is updated first.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        //The dll load function will reload all of the areas of the page.
        p_building_number = Convert.ToInt32(ddl_buildings.SelectedValue);
        pSubstituteNumber = LoadFirstSubstitute();
        wc_substitutes.SelectedValue = pSubstituteNumber;
        if (wc_substitutes.SelectedValue != "")
        {
            LoadSubstituteInfo();
        }

    }
    /// <summary>
    /// Returns the lowest non-zero SubstituteNumber as a string, or an empty string when there is
    /// none; callers treat the empty string as nothing to show.
    /// </summary>
    protected string LoadFirstSubstitute()
    {
        DataTable dt = new DataTable();
        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
        // Number 0 is excluded, so that row never becomes the initial selection.
        string sql = "SELECT s.SubstituteNumber , CONCAT(s.Lastname, ', ', s.FirstName) AS Substitute , s.FirstName , s.LastName " +
                     "FROM " + dbtb_Substitutes + " s LEFT JOIN " + dbtb_Substitutes_Buildings + " sb " +
                         "ON s.SubstituteNumber = sb.SubstituteNumber " +
                     "WHERE s.SubstituteNumber <> 0 ";
        sql = sql + "ORDER BY SubstituteNumber;";

        dt = DataAccess.RunSqlQuerywithDataTable(sql);

        if (dt.Rows.Count > 0) { return dt.Rows[0]["SubstituteNumber"].ToString(); }
        return "";
    }

    /// <summary>
    /// One phone type table feeds both phone dropdowns. It must expose Value and Text columns,
    /// which become each item's value and label.
    /// </summary>
    protected void LoadPhoneTypes()
    {
        DataTable dt = Contact.LoadPhoneTypes();
        ddl_phone_type1.DataValueField = "Value";
        ddl_phone_type1.DataTextField = "Text";
        ddl_phone_type1.DataSource = dt;
        ddl_phone_type1.DataBind();

        ddl_phone_type2.DataValueField = "Value";
        ddl_phone_type2.DataTextField = "Text";
        ddl_phone_type2.DataSource = dt;
        ddl_phone_type2.DataBind();
    }
    /// <summary>
    /// Returns teachers linked to the current building who have a non-blank name, without
    /// duplicates, ordered by sort order, then name, then number.
    /// </summary>
    protected DataTable LoadTeachers(string expression)
    {
        // Necessary for Telerik ComboBox.
        DataTable dt = new DataTable();
        string dbtb_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string dbtb_Teachers_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        // The expression argument is spliced between the join and the WHERE, so it can only be an
        // extra join clause or empty; every caller here passes an empty string. Because the WHERE
        // tests tb.BuildingNumber, teachers with no building row are dropped despite the LEFT
        // JOIN.
        string sql = "SELECT DISTINCT t.TeacherNumber , t.Teacher " +
             "FROM " + dbtb_Teachers + " t LEFT JOIN " + dbtb_Teachers_Buildings + " tb " +
                 "ON t.TeacherNumber = tb.TeacherNumber " +
             expression +
             " WHERE Teacher IS NOT NULL AND Teacher <> '' AND tb.BuildingNumber = " + p_building_number.ToString();
        sql = sql + " ORDER BY t.SortOrder, t.LastName, t.FirstName, t.TeacherNumber;";

        dt = DataAccess.RunSqlQuerywithDataTable(sql);

        return dt;

    }
    /// <summary>
    /// Searches substitutes by first name, last name or number, returning exact matches combined
    /// with substring matches.
    /// </summary>
    protected DataTable LoadSubstitutes(string limit, string filterString)
    {
        DataTable dt = new DataTable();
        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");

        // The limit argument is used as given only when a filter is present. With no filter, a
        // non-empty limit becomes 500 and an empty one becomes 100000. The picker's "LIMIT 150"
        // with blank text yields up to 500 rows and with typed text stays 150, while the previous
        // and next buttons pass two empty strings.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            // Return a Sample.
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }
        filterString = Common_thread_safe.StringCleaner(filterString);
        // expression1 wraps the filter in % for substring matching. expression2 uses it bare, so
        // it matches only exactly unless the text carries its own wildcards. With an empty filter,
        // expression1 becomes LIKE '%%', which matches any non-NULL value.
        string expression1 = "AND (s.FirstName LIKE '%" + filterString + "%' OR s.LastName LIKE '%" + filterString + "%' OR s.SubstituteNumber LIKE '%" + filterString + "%') ";
        string expression2 = "AND (s.FirstName LIKE '" + filterString + "' OR s.LastName LIKE '" + filterString + "' OR s.SubstituteNumber LIKE '" + filterString + "') ";
        string sql = "SELECT s.SubstituteNumber , CONCAT(s.Lastname, ', ', s.FirstName) AS Substitute , s.FirstName , s.LastName " +
                     "FROM " + dbtb_Substitutes + " s LEFT JOIN " + dbtb_Substitutes_Buildings + " sb " +
                         "ON s.SubstituteNumber = sb.SubstituteNumber " +
                     "WHERE s.SubstituteNumber <> 0 " + expression2;
        // UNION drops rows found by both halves, and the trailing ORDER BY and LIMIT apply to the
        // combined result.
        sql = sql + "UNION ";
        sql = sql + "SELECT s.SubstituteNumber , CONCAT(s.Lastname, ', ', s.FirstName) AS Substitute , s.FirstName , s.LastName " +
                     "FROM " + dbtb_Substitutes + " s LEFT JOIN " + dbtb_Substitutes_Buildings + " sb " +
                         "ON s.SubstituteNumber = sb.SubstituteNumber " +
                     "WHERE s.SubstituteNumber <> 0 " + expression1 +
                     "ORDER BY SubstituteNumber " + limit + ";";
        dt = DataAccess.RunSqlQuerywithDataTable(sql);

        return dt;
    }
    #endregion

    #region Telerik Functions




    /// <summary>
    /// Called when the combo box asks for items as the user types. The typed text is cleaned here
    /// and again inside LoadSubstitutes, and the "Lastname, FirstName" text is bound with the
    /// number as the item value.
    /// </summary>
    protected void wc_substitutes_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";
        DataTable dt = LoadSubstitutes(limit, Common_thread_safe.StringCleaner(e.Text));
        wc_substitutes.DataTextField = "Substitute";
        wc_substitutes.DataValueField = "SubstituteNumber";
        wc_substitutes.DataSource = dt;
        wc_substitutes.DataBind();
    }

    protected void wc_substitutes_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Convert.ToInt64 round-trips the picked value so only a numeric string is kept. With
        // nothing picked, the number currently shown in the label is reloaded instead.
        if (wc_substitutes.SelectedValue != "") { pSubstituteNumber = Convert.ToInt64(wc_substitutes.SelectedValue).ToString(); }
        else { pSubstituteNumber = lbl_substitute_number_data.Text; }
        // The combo text is cleared after each selection.
        wc_substitutes.Text = "";
        LoadSubstituteInfo();
        wc_substitutes.Focus();
    }


    #endregion


    /// <summary>
    /// Moves to the substitute before the current one in the full number-ordered list, wrapping
    /// from the first entry to the last.
    /// </summary>
    protected void btn_previous_substitute_Click(object sender, EventArgs e)
    {
        DataTable dt;
        dt = LoadSubstitutes("", "");
        int max_index = dt.Rows.Count - 1;
        int num = 0;
        string calc_num = "";
        // Linear search for the current number. If it is not in the list, num stays 0 and the move
        // starts from the first entry.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            calc_num = dt.Rows[i]["SubstituteNumber"].ToString();
            if (pSubstituteNumber == calc_num)
            {
                num = i;
                break;
            }
        }


        string next_number = "";
        // With numbers 5, 7 and 9, the button picks 5 from 7 and wraps from 5 to 9.
        if (num == 0)
        {
            next_number = dt.Rows[max_index]["SubstituteNumber"].ToString();
        }
        else
        {
            next_number = dt.Rows[num - 1]["SubstituteNumber"].ToString();
        }
        wc_substitutes.SelectedValue = next_number;
        pSubstituteNumber = next_number;

        LoadSubstituteInfo();
        wc_substitutes.Focus();
    }

    /// <summary>
    /// Mirror of the previous button: steps forward through the same list and wraps from the last
    /// entry back to the first.
    /// </summary>
    protected void btn_next_substitute_Click(object sender, EventArgs e)
    {
        DataTable dt;
        dt = LoadSubstitutes("", "");
        int max_index = dt.Rows.Count - 1;
        int num = 0;
        string calc_num = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            calc_num = dt.Rows[i]["SubstituteNumber"].ToString();
            if (pSubstituteNumber == calc_num)
            {
                num = i;
                break;
            }
        }


        string next_number = "";
        // With 5, 7 and 9, the button picks 9 from 7 and wraps from 9 to 5. A current number not
        // in the list also starts from index 0, so it picks 7.
        if (num == max_index)
        {
            next_number = dt.Rows[0]["SubstituteNumber"].ToString();
        }
        else
        {
            next_number = dt.Rows[num + 1]["SubstituteNumber"].ToString();
        }
        wc_substitutes.SelectedValue = next_number;
        pSubstituteNumber = next_number;

        LoadSubstituteInfo();
        wc_substitutes.Focus();
    }


    /// <summary>
    /// Shared CheckedChanged handler for both SMS checkboxes, told apart by control ID. Unticking
    /// does nothing. Ticking looks up a gateway for the matching phone and stores it in that
    /// phone's hidden field, or unticks the box and shows the lookup's error.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        // This checks to make sure that the teacher has allowed SMS, and the program has found acceptable SMS gateway.
        CheckBox checkBox = (CheckBox)sender;
        string errorString;
        if (checkBox.Checked)
        {
            string phControlName = checkBox.ID.ToString();
            if (phControlName == "cb_phone_IsSMS_1")
            {
                string phone = PhoneSMS.FormatPhoneNumber(txt_phone1.Text);
                string smsGateway = PhoneSMS.GetPhoneSMSGateway(phone, out errorString);
                if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                {
                    hdn_phone_SMSGateway_1.Value = smsGateway;
                }
                else
                {
                    checkBox.Checked = false;
                    // The script registers a load handler that removes itself after it runs, so
                    // the alert opens once after this partial postback. OpenAlertWindow must exist
                    // on the client page.
                    string scriptString = "function f(){OpenAlertWindow('" + errorString + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", scriptString, true);
                    return;
                }
            }
            else if (phControlName == "cb_phone_IsSMS_2")
            {
                string phone = PhoneSMS.FormatPhoneNumber(txt_phone2.Text);
                string smsGateway = PhoneSMS.GetPhoneSMSGateway(phone, out errorString);
                if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                {
                    hdn_phone_SMSGateway_2.Value = smsGateway;
                }
                else
                {
                    checkBox.Checked = false;
                    string scriptString = "function f(){OpenAlertWindow('" + errorString + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", scriptString, true);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Builds the single template row for the add-schedule grid: teacher "0", today's date for both
    /// ends, 8:00 AM to 4:00 PM, and both access flags true.
    /// </summary>
    protected DataTable CreateOneRowDataTable()
    {
        // Built from numeric parts, so it has no leading zeros: month 3, day 7 gives "3/7/"
        // followed by the four-digit year.
        string date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("TeacherNumber", typeof(string));
        dt.Columns.Add("StartDate", typeof(string));
        dt.Columns.Add("StartTime", typeof(string));
        dt.Columns.Add("EndDate", typeof(string));
        dt.Columns.Add("EndTime", typeof(string));
        dt.Columns.Add("IsGradebookAccess", typeof(bool));
        dt.Columns.Add("IsAttendanceAccess", typeof(bool));
        dt.Rows.Add("0", date, "8:00 AM", date, "4:00 PM", true, true);
        return dt;
    }
    /// <summary>
    /// Switches the schedule area into add mode. The normal grid is hidden, and the one-row add
    /// grid is shown with save and cancel links.
    /// </summary>
    protected void lb_add_row_OnClick(object sender, EventArgs e)
    {
        lb_add_row.Visible = false;
        lb_cancel_add.Visible = true;
        lb_save_add.Visible = true;
        gv_schedules_add.Visible = true;
        gv_schedules.Visible = false;
        DataTable dt = CreateOneRowDataTable();
        gv_schedules_add.DataSource = dt;
        gv_schedules_add.DataBind();

        // The teacher dropdown lives in the grid's template, so it can only be found and bound
        // after DataBind has created row 0.
        DropDownList ddl_teacher = (DropDownList)gv_schedules_add.Rows[0].FindControl("ddl_teachers");
        string expression = "";
        ddl_teacher.DataSource = LoadTeachers(expression);
        ddl_teacher.DataTextField = "Teacher";
        ddl_teacher.DataValueField = "TeacherNumber";
        ddl_teacher.DataBind();

        // Each date and time box gets an onchange handler carrying its own ClientID, because
        // template controls render with generated IDs.
        TextBox txt_start_date = (TextBox)gv_schedules_add.Rows[0].FindControl("txt_start_date");
        string sd_id = txt_start_date.ClientID.ToString();
        txt_start_date.Attributes.Add("onchange", "return IsRequiredDate('" + sd_id + "');");
        TextBox txt_start_time = (TextBox)gv_schedules_add.Rows[0].FindControl("txt_start_time");
        string st_id = txt_start_time.ClientID.ToString();
        txt_start_time.Attributes.Add("onchange", "return ValidateTime('" + st_id + "');");

        TextBox txt_end_date = (TextBox)gv_schedules_add.Rows[0].FindControl("txt_end_date");
        string ed_id = txt_end_date.ClientID.ToString();
        txt_end_date.Attributes.Add("onchange", "return IsRequiredDate('" + ed_id + "');");
        TextBox txt_end_time = (TextBox)gv_schedules_add.Rows[0].FindControl("txt_end_time");
        string et_id = txt_end_time.ClientID.ToString();
        txt_end_time.Attributes.Add("onchange", "return ValidateTime('" + et_id + "');");
    }

    /// <summary>
    /// Reverses the add-mode visibility changes without touching the database.
    /// </summary>
    protected void lb_cancel_add_OnClick(object sender, EventArgs e)
    {
        lb_add_row.Visible = true;
        lb_cancel_add.Visible = false;
        lb_save_add.Visible = false;
        gv_schedules_add.Visible = false;
        gv_schedules.Visible = true;
    }
    /// <summary>
    /// Inserts one schedule row for the current substitute from row 0 of the add grid, converting
    /// district-local times to server-local time first. Any exception while parsing or saving is
    /// caught, and its message is shown in an alert.
    /// </summary>
    protected void lb_save_add_OnClick(object sender, EventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        GridViewRow dr = gv_schedules_add.Rows[0];
        try
        {
            int teacherNumber = Convert.ToInt32(((DropDownList)dr.FindControl("ddl_teachers")).SelectedValue);

            string startDate = ((TextBox)dr.FindControl("txt_start_date")).Text;
            string startTime = ((TextBox)dr.FindControl("txt_start_time")).Text;
            // A blank date becomes the SQL word NULL. A time is appended only when both date and
            // time are present, so date text with "2:30 PM" becomes that date followed by "
            // 14:30:00".
            string startDateString = "";
            if (startDate.Length > 0) { startDateString = startDate; }
            else { startDateString = "NULL"; }
            startTime = startTime.Trim();
            string startTimeString = "";
            DateTime districtStartDate = DateTime.Now;
            if (startTime != "" && startDateString != "NULL")
            {
                startTimeString = Convert.ToDateTime(startTime).ToString("HH:mm:ss");
                startDateString = startDateString + " " + startTimeString;
            }
            // The combined text is read as district time, converted to the server's local zone,
            // reformatted for MySQL and quoted. An ID unknown to FindSystemTimeZoneById throws and
            // lands in the catch below.
            if (startDateString != "NULL")
            {
                districtStartDate = Convert.ToDateTime(startDateString);
                districtStartDate = TimeZoneInfo.ConvertTime(districtStartDate, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
                startDateString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(districtStartDate.ToString()) + "'";
            }

            string endDate = ((TextBox)dr.FindControl("txt_end_date")).Text;
            string endTime = ((TextBox)dr.FindControl("txt_end_time")).Text;
            string endDateString = "";
            if (endDate.Length > 0) { endDateString = endDate; }
            else { endDateString = "NULL"; }
            endTime = endTime.Trim();
            string endTimeString = "";
            DateTime districtEndDate = DateTime.Now;
            if (endTime != "" && endDateString != "NULL")
            {
                endTimeString = Convert.ToDateTime(endTime).ToString("HH:mm:ss");
                endDateString = endDateString + " " + endTimeString;
            }
            if (endDateString != "NULL")
            {
                districtEndDate = Convert.ToDateTime(endDateString);
                districtEndDate = TimeZoneInfo.ConvertTime(districtEndDate, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
                endDateString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(districtEndDate.ToString()) + "'";
            }

            // A blank date leaves its comparison value at DateTime.Now. A blank end against a
            // future start therefore fails this check, while two blanks pass.
            if (districtEndDate < districtStartDate)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The end date and time must be after the start date and time.'); </script>", false);
                return;
            }

            // Checkbox states become 0 or 1 for the integer access columns.
            int gradebook_access = Convert.ToInt32(((CheckBox)dr.FindControl("cb_gradebook_access")).Checked);
            int attendance_access = Convert.ToInt32(((CheckBox)dr.FindControl("cb_attendance_access")).Checked);


            //NOTE: We don't need to check for duplicates before inserting a new entry.
            string sql_insert = "INSERT INTO " + table_name + " " +
                                "(SubstituteNumber, TeacherNumber, StartDate, EndDate, IsGradebookAccess, IsAttendanceAccess, UpdateUsername, UpdateDate) " +
                                "VALUES (" + pSubstituteNumber + "," + teacherNumber + "," + startDateString + "," + endDateString + "," + gradebook_access + 
                                "," + attendance_access + ",'" + username + "', NOW());";
            // Values are spliced in as they are: the dates are already quoted or NULL, the numbers
            // are integers, and the username is quoted in the statement.
            DataAccess.RunNonQueryTransaction(sql_insert);

            // After a successful insert, the grid reloads and the page returns to view mode. After
            // an exception, the add grid stays open with its entries.
            LoadSubstituteSchedules();
            lb_add_row.Visible = true;
            lb_cancel_add.Visible = false;
            lb_save_add.Visible = false;
            gv_schedules_add.Visible = false;
            gv_schedules.Visible = true;
        }
        catch (Exception ex)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error saving the record. " + ex.Message + "'); </script>", false);
        }
    }

    /// <summary>
    /// Puts a schedule row into edit mode and fills its template controls from the values held in
    /// that row.
    /// </summary>
    protected void gv_schedules_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The grid must be rebound after EditIndex is set, so the edit template controls exist
        // before they are looked up below.
        gv_schedules.EditIndex = e.NewEditIndex;
        LoadSubstituteSchedules();

        // Need to recreate the DropDownLists in order to save them.
        GridViewRow dr = gv_schedules.Rows[gv_schedules.EditIndex];
        DropDownList ddl_teacher = (DropDownList)dr.FindControl("ddl_teachers");
        ddl_teacher.DataSource = LoadTeachers("");
        ddl_teacher.DataTextField = "Teacher";
        ddl_teacher.DataValueField = "TeacherNumber";
        ddl_teacher.DataBind();
        TextBox txt_teacher_number = (TextBox)dr.FindControl("txt_teacher_number");
        // The stored teacher number is reselected in the newly bound list of building teachers;
        // DropDownList throws if that number is not one of its items.
        ddl_teacher.SelectedValue = txt_teacher_number.Text;

        TextBox txt_start_date = (TextBox)dr.FindControl("txt_start_date");
        string sd_id = txt_start_date.ClientID.ToString();
        txt_start_date.Attributes.Add("onchange", "return IsRequiredDate('" + sd_id + "');");
        TextBox txt_start_time = (TextBox)dr.FindControl("txt_start_time");
        string st_id = txt_start_time.ClientID.ToString();
        txt_start_time.Attributes.Add("onchange", "return ValidateTime('" + st_id + "');");

        TextBox txt_end_date = (TextBox)dr.FindControl("txt_end_date");
        string ed_id = txt_end_date.ClientID.ToString();
        txt_end_date.Attributes.Add("onchange", "return IsRequiredDate('" + ed_id + "');");
        TextBox txt_end_time = (TextBox)dr.FindControl("txt_end_time");
        string et_id = txt_end_time.ClientID.ToString();
        txt_end_time.Attributes.Add("onchange", "return ValidateTime('" + et_id + "');");

        CheckBox cb_gradebook_access = (CheckBox)dr.FindControl("cb_gradebook_access");
        TextBox txt_gradebook_access = (TextBox)dr.FindControl("txt_gradebook_access");
        bool new_value = false;
        // The grid shows access as the text Yes or No, so any other text leaves the checkbox
        // unchecked.
        if (txt_gradebook_access.Text == "Yes") { new_value = true; }
        cb_gradebook_access.Checked = new_value;

        CheckBox cb_attendance_access = (CheckBox)dr.FindControl("cb_attendance_access");
        TextBox txt_attendance_access = (TextBox)dr.FindControl("txt_attendance_access");
        new_value = false;
        if (txt_attendance_access.Text == "Yes") { new_value = true; }
        cb_attendance_access.Checked = new_value;
    }

    /// <summary>
    /// Leaves edit mode by resetting EditIndex to -1 and rebinding, which drops the row's unsaved
    /// edits.
    /// </summary>
    protected void gv_schedules_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow dr = gv_schedules.Rows[gv_schedules.EditIndex];

        gv_schedules.EditIndex = -1;
        LoadSubstituteSchedules();
    }

    /// <summary>
    /// Deletes a schedule by its sequence ID, also matching the current substitute and the row's
    /// teacher number, so the row must belong to both.
    /// </summary>
    protected void gv_schedules_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
        GridViewRow dr = gv_schedules.Rows[e.RowIndex];

        int teacherNumber = Convert.ToInt32(((TextBox)dr.FindControl("txt_teacher_number")).Text);

        // Converting through Int64 keeps only a numeric ID in the SQL; non-numeric text throws
        // before any delete runs.
        string sequence_id = Convert.ToInt64(((TextBox)dr.FindControl("txt_sequence_id")).Text).ToString();

        string sql = "DELETE FROM " + table_name + " WHERE  AutoSequenceID = " + sequence_id + " AND SubstituteNumber = " + pSubstituteNumber +
                     " AND TeacherNumber = " + teacherNumber + ";";
        DataAccess.RunNonQueryTransaction(sql);
        LoadSubstituteSchedules();
    }

    /// <summary>
    /// Saves an edited schedule row with the same date handling as lb_save_add, plus an UpdateDate
    /// concurrency check.
    /// </summary>
    protected void gv_schedules_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        GridViewRow dr = gv_schedules.Rows[e.RowIndex];
        long rowIndex = dr.RowIndex;

        // Holds -1 unless this update finds a concurrent change, in which case it receives the
        // refused row's index.
        hdn_concurrency_schedules.Value = "-1";

        string sequence_id = Convert.ToInt64(((TextBox)dr.FindControl("txt_sequence_id")).Text).ToString();

        int new_teacherNumber = Convert.ToInt32(((DropDownList)dr.FindControl("ddl_teachers")).SelectedValue);
        // The WHERE clauses use the original teacher number rather than the newly selected one,
        // because the edit may change TeacherNumber. Moving a schedule from teacher 12 to 15 still
        // finds the row stored under 12.
        string original_teacherNumber = Convert.ToInt64(((TextBox)dr.FindControl("txt_teacher_number_original")).Text).ToString();

        string startDate = ((TextBox)dr.FindControl("txt_start_date")).Text;
        string startTime = ((TextBox)dr.FindControl("txt_start_time")).Text;
        string startDateString = "";
        if (startDate.Length > 0) { startDateString = startDate; }
        else { startDateString = "NULL"; }
        startTime = startTime.Trim();
        string startTimeString = "";
        DateTime districtStartDate = DateTime.Now;
        if (startTime != "" && startDateString != "NULL")
        {
            DateTime tempDate = Convert.ToDateTime(startTime);
            startTimeString = tempDate.ToString("HH:mm:ss");
            startDateString = startDateString + " " + startTimeString;
        }
        if (startDateString != "NULL")
        {
            districtStartDate = Convert.ToDateTime(startDateString);
            districtStartDate = TimeZoneInfo.ConvertTime(districtStartDate, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
            startDateString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(districtStartDate.ToString()) + "'";
        }

        string endDate = ((TextBox)dr.FindControl("txt_end_date")).Text;
        string endTime = ((TextBox)dr.FindControl("txt_end_time")).Text;
        string endDateString = "";
        if (endDate.Length > 0) { endDateString = endDate; }
        else { endDateString = "NULL"; }
        endTime = endTime.Trim();
        string endTimeString = "";
        DateTime districtEndDate = DateTime.Now;
        if (endTime != "" && endDateString != "NULL")
        {
            endTimeString = Convert.ToDateTime(endTime).ToString("HH:mm:ss");
            endDateString = endDateString + " " + endTimeString;
        }
        if (endDateString != "NULL")
        {
            districtEndDate = Convert.ToDateTime(endDateString);
            districtEndDate = TimeZoneInfo.ConvertTime(districtEndDate, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);
            endDateString = "'" + Common_thread_safe.ReformatDateTimeForMySQL(districtEndDate.ToString()) + "'";
        }
        // Same rule as the add path: blank dates fall back to DateTime.Now, so a blank end against
        // a future start is rejected and the row stays in edit mode.
        if (districtEndDate < districtStartDate)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The end date and time must be after the start date and time.'); </script>", false);
            return;
        }

        int gradebook_access = Convert.ToInt32(((CheckBox)dr.FindControl("cb_gradebook_access")).Checked);
        int attendance_access = Convert.ToInt32(((CheckBox)dr.FindControl("cb_attendance_access")).Checked);

        #region Update the record.
        string updatedate = ((TextBox)dr.FindControl("txt_update_date")).Text;
        string system_timezone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // Reads the row's current UpdateDate, formatted exactly as the grid shows it. The UPDATE
        // runs only when that string equals the one held in the row's update date box.
        string sqlCheckDate = "SELECT DATE_FORMAT(CONVERT_TZ(UpdateDate, '" + system_timezone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') " +
                             "AS UpdateDate FROM " + table_name + " WHERE AutoSequenceID = " + sequence_id + " AND SubstituteNumber = " + pSubstituteNumber +
                             " AND TeacherNumber = " + original_teacherNumber + ";";

        if (updatedate == DataAccess.RunSqlQuerywithDataTable(sqlCheckDate).Rows[0]["UpdateDate"].ToString())
        {
            #region Update the Substitute Teacher Record.
            string dbSql = "UPDATE " + table_name + " SET TeacherNumber = " + new_teacherNumber.ToString() + " , StartDate = " + startDateString +
                           " , EndDate = " + endDateString + " , IsGradebookAccess = " + gradebook_access.ToString() + " , IsAttendanceAccess = " + attendance_access.ToString() + 
                           " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + sequence_id + 
                           " AND SubstituteNumber = " + pSubstituteNumber +
                           " AND TeacherNumber = " + original_teacherNumber + ";";
            //Execute the transaction.
            DataAccess.RunNonQueryTransaction(dbSql);
            #endregion
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_schedules.Value = rowIndex.ToString();
            // On conflict the edit is abandoned: the grid leaves edit mode and reloads the stored
            // values.
            gv_schedules.EditIndex = -1;
            LoadSubstituteSchedules();
            return;
        }
        #endregion


        // Leaving edit mode and rebinding shows the saved values together with the new UpdateDate
        // token.
        gv_schedules.EditIndex = -1;
        LoadSubstituteSchedules();

    }
    /// <summary>
    /// Inserts no row. It picks the lowest-numbered substitute whose username, password, email and
    /// names are all NULL or empty, and loads it. Blank records, such as those cleared by
    /// btn_remove_substitute_Click, are reused this way and become new substitutes once saved.
    /// </summary>
    protected void btn_add_substitute_Click(object sender, EventArgs e)
    {
        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");

        // MIN over the blank records returns a single row even when none match, with a NULL number
        // that becomes an empty string.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT MIN(SubstituteNumber) AS SubstituteNumber " +
            "FROM " + dbtb_Substitutes + " " +
                "WHERE (Username IS NULL OR Username = '') " +
                "AND (TeacherPassword IS NULL OR TeacherPassword = '') " +
                "AND (EmailAddress IS NULL OR EmailAddress = '') " +
                "AND (FirstName IS NULL OR FirstName = '') " +
                "AND (LastName IS NULL OR LastName = '') ;" );
        pSubstituteNumber = dt.Rows[0]["SubstituteNumber"].ToString();
        LoadSubstituteInfo();
    }

    /// <summary>
    /// Removes a substitute by blanking its record rather than deleting it, then drops its link to
    /// the current building, deletes all of its schedules and reloads the now-empty record.
    /// </summary>
    protected void btn_remove_substitute_Click(object sender, EventArgs e)
    {
        string dbtb_Substitutes = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes");
        string dbtb_Substitutes_Buildings = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Buildings");
        string dbtb_Substitutes_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Substitutes_Teachers");
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The number comes from the label, which LoadSubstituteInfo set from the current record.
        string subNumber = lbl_substitute_number_data.Text;
        //This will delete all data associated with this substitute
        string sql1 = "UPDATE " + dbtb_Substitutes +
               " SET Username = NULL" +
                  ", TeacherPassword = NULL" +
                  ", FirstName = NULL" +
                  ", LastName = NULL" +
                  ", Address = NULL" +
                  ", Address2 = NULL" +
                  ", City = NULL" +
                  ", State = NULL" +
                  ", Zip = NULL" +
                  ", EmailAddress = NULL" +
                  ", PhoneNumber1 = NULL" +
                  ", PhoneType1 = NULL" +
                  ", IsSMS1 = 0" +
                  ", IsEmergency1 = 0" +
                  ", IsStudentRelated1 = 0" +
                  ", IsGeneralInfo1 = 0" +
                  ", SMS_Gateway1 = NULL" +
                  ", PhoneNumber2 = NULL" +
                  ", PhoneType2 = NULL" +
                  ", IsSMS2 = 0" +
                  ", IsEmergency2 = 0" +
                  ", IsStudentRelated2 = 0" +
                  ", IsGeneralInfo2 = 0" +
                  ", SMS_Gateway2 = NULL" +
                  ", UpdateUsername = '" + username + "' " +
                  ", UpdateDate = NOW() WHERE SubstituteNumber = " + subNumber + ";";

        // Only the link for the current building is deleted; links to other buildings stay.
        string sql2 = "DELETE FROM " + dbtb_Substitutes_Buildings +
                           " WHERE SubstituteNumber = " + subNumber + " AND BuildingNumber = " + p_building_number.ToString() + ";";

        // Every schedule of this substitute is deleted, whatever building its teacher belongs to.
        string sql3 = "DELETE FROM " + dbtb_Substitutes_Teachers +
                           " WHERE SubstituteNumber = " + subNumber + ";";

        // The three statements are concatenated and passed in a single call.
        DataAccess.RunNonQueryTransaction(sql1 + sql2 + sql3);
        // The record reloads with blank login, name and email fields, which makes it a candidate
        // for btn_add_substitute_Click.
        LoadSubstituteInfo();
    }
}
