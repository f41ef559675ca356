/*
 * Edits the student submission settings held in year-and-building tables, plus one setting in the
 * table for building number 0. LoadSubmissionSettings and LoadCustomFields read those tables into
 * dropdowns, checkboxes, rich-text editors and the custom-field grid. btn_save_Click reads the
 * same controls back, joins every UPDATE into one batch run as a single transaction, then calls
 * both loaders so the page shows what was stored. btn_save_district_Click writes the building-0
 * flag and, when it is turned on, zeroes the race and ethnicity settings in each building table
 * that exists. ManageRaceEthnicityControls enables or disables the race and ethnicity dropdowns
 * from the building-level demographic checkbox.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using TelmeLio;
using GalmeNia;

public partial class student_submission_settings : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, so both panels are hidden and pnl_page_move is
    /// shown again each time before any control event handler runs; a handler later in the same
    /// request can still change them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        pnl_indistrict.Visible = false;
        pnl_notindistrict.Visible = false;

        pnl_page_move.Visible = true;
    }

    /// <summary>
    /// Lists the custom fields for the current year by joining the building's field descriptions to
    /// the year listing on CustomFieldNum, keeping only rows with IsCurrentYear = 1 and ordering
    /// them by SortOrder. It does not change any other control, and btn_save_Click calls it again
    /// after saving.
    /// </summary>
    protected void LoadCustomFields()
    {
        string strCustomFieldTableDescriptions = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string strCustomFieldsTableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

        //handle populating the datagrid here
        DataTable dtCustomFields = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.ColumnName , y.IsStudentSubmission , y.IsRequiredDuringRegistration FROM " + strCustomFieldTableDescriptions + " m JOIN " + strCustomFieldsTableListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 ORDER BY y.IsCurrentYear DESC, y.SortOrder;");
        // Binding raises gv_custom_OnRowDataBound for each row, which wires up that row's two
        // checkboxes.
        gv_custom.DataSource = dtCustomFields;
        gv_custom.DataBind();
    }

    /// <summary>
    /// Fills the building-level controls from three tables: the no-argument settings table for the
    /// dropdowns and flags, the table for the building at license index 1 for the parent
    /// instructions, and the building-0 table for the demographic form flag. Every value comes from
    /// row 0 of its result, so each table is expected to hold a single settings row. It ends by
    /// refreshing update_panel_main.
    /// </summary>
    protected void LoadSubmissionSettings()
    {
        string strSysinfoStudentSubmissionSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings");
        // Index 1 of the license building list is used here; lic_Number is text, so
        // Convert.ToInt32 throws FormatException if it is not numeric.
        string strABuildingNum = ((Lic_Building)Lic_Specs.GetABuildingSpecsByIndex(1)).lic_Number;
        int intABuildingNum = Convert.ToInt32(strABuildingNum);
        string strSysinfoStudentSubmissionSettings_Main = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", intABuildingNum);

        // The unfiltered row is used for the flag columns that the longer query below does not
        // select.
        string strSQL = "SELECT * FROM " + strSysinfoStudentSubmissionSettings + ";";

        // Each setting is cast to text in SQL and parsed back with Convert.ToInt16 further down,
        // so every column must hold a whole number.
        DataTable dtStudentSubmissionSettings = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(IsFirstName AS CHAR), CAST(IsMiddleName AS CHAR), CAST(IsLastName AS CHAR), CAST(IsSuffixName AS CHAR), CAST(IsStudentID AS CHAR), CAST(IsGender AS CHAR), CAST(IsGrade AS CHAR), CAST(IsUsername AS CHAR), CAST(IsPassword AS CHAR), CAST(IsLicensePlateNumber AS CHAR), CAST(IsCellPhoneNumber AS CHAR), CAST(IsEmailAddress AS CHAR), CAST(IsEmailAddress2 AS CHAR), CAST(IsDateOfBirth AS CHAR), CAST(IsBirthPlace AS CHAR), CAST(IsBirthCountry AS CHAR), CAST(IsAdvisor AS CHAR), CAST(IsLockerNumber AS CHAR), CAST(IsLockerCombination AS CHAR), CAST(IsLastSchoolAttended AS CHAR), CAST(IsResidentDistrict AS CHAR), CAST(IsResidentCounty AS CHAR), CAST(IsRace AS CHAR), CAST(IsEthnicityPacificIslander AS CHAR), CAST(IsEthnicityHispanic AS CHAR), CAST(IsEthnicityIndian AS CHAR), CAST(IsEthnicityAsian AS CHAR), CAST(IsEthnicityBlack AS CHAR), CAST(IsEthnicityWhite AS CHAR) FROM " + strSysinfoStudentSubmissionSettings + "; ");
        DataTable dtStudentSubmissionSettings_Other = DataAccess.RunSqlQuerywithDataTable(strSQL);

        DataTable dtInstructionsForParent = DataAccess.RunSqlQuerywithDataTable("SELECT InstructionsForParent , InstructionsForParentFinish FROM " + strSysinfoStudentSubmissionSettings_Main + ";");

        // Building number 0 selects the same table that btn_save_district_Click writes and reads
        // back.
        string strDistrictSysinfoStudentSubmissionSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);
        DataTable dtShowMNDemographicDesignationForm = DataAccess.RunSqlQuerywithDataTable("SELECT ShowMNDemographicDesignationForm FROM " + strDistrictSysinfoStudentSubmissionSettings + ";");

        // These four checkboxes are cleared first, so they stay unchecked when no settings row is
        // found and the block below is skipped.
        cb_demographic_designation_form_building.Checked = false;

        cb_include_inactive_students.Checked = false;

        cb_allow_emergency_contact_edit.Checked = false;

        cb_allow_add_new_student.Checked = false;

        // Only when a settings row exists are the controls overwritten; otherwise the dropdowns
        // keep whatever selection they already had.
        if (dtStudentSubmissionSettings.Rows.Count > 0)
        {
            rad_txt_instructions_for_parents_start.Content = dtInstructionsForParent.Rows[0]["InstructionsForParent"].ToString();
            rad_txt_instructions_for_parents_finish.Content = dtInstructionsForParent.Rows[0]["InstructionsForParentFinish"].ToString();

            cb_include_inactive_students.Checked = Convert.ToBoolean(dtStudentSubmissionSettings_Other.Rows[0]["IsIncludeInactiveStudents"]);

            cb_demographic_designation_form_building.Checked = Convert.ToBoolean(dtShowMNDemographicDesignationForm.Rows[0]["ShowMNDemographicDesignationForm"]);

            cb_allow_emergency_contact_edit.Checked = Convert.ToBoolean(dtStudentSubmissionSettings_Other.Rows[0]["IsAllowEmergencyContactEdit"]);

            cb_allow_add_new_student.Checked = Convert.ToBoolean(dtStudentSubmissionSettings_Other.Rows[0]["IsAllowAddNewStudent"]);

            // First name is matched by item value, not position: a stored 1 becomes the text "1"
            // and selects the item whose Value is "1".
            ddl_first_name.SelectedValue = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsFirstName AS CHAR)"]).ToString();

            // The stored number is used as a zero-based position in the dropdown, so a stored 2
            // selects the third item. btn_save_Click saves SelectedIndex, which makes the item
            // order in the markup define what each stored number means.
            ddl_middle_name.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsMiddleName AS CHAR)"]);
            ddl_last_name.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsLastName AS CHAR)"]);
            ddl_suffix.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsSuffixName AS CHAR)"]);

            ddl_student_id.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsStudentID AS CHAR)"]);
            ddl_gender.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsGender AS CHAR)"]);
            ddl_grade.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsGrade AS CHAR)"]);

            ddl_username.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsUsername AS CHAR)"]);
            ddl_password.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsPassword AS CHAR)"]);

            ddl_license_plate_number.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsLicensePlateNumber AS CHAR)"]);
            ddl_cell_phone_number.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsCellPhoneNumber AS CHAR)"]);

            ddl_email1.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEmailAddress AS CHAR)"]);
            ddl_email2.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEmailAddress2 AS CHAR)"]);

            ddl_birth_date.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsDateOfBirth AS CHAR)"]);
            ddl_birth_place.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsBirthPlace AS CHAR)"]);
            ddl_birth_country.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsBirthCountry AS CHAR)"]);

            ddl_advisor.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsAdvisor AS CHAR)"]);
            ddl_locker_number.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsLockerNumber AS CHAR)"]);
            ddl_locker_combination.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsLockerCombination AS CHAR)"]);
            ddl_last_school_attended.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsLastSchoolAttended AS CHAR)"]);

            ddl_resident_district.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsResidentDistrict AS CHAR)"]);
            ddl_resident_county.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsResidentCounty AS CHAR)"]);

            ddl_race.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsRace AS CHAR)"]);
            ddl_pacific_islander.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEthnicityPacificIslander AS CHAR)"]);
            ddl_hispanic.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEthnicityHispanic AS CHAR)"]);
            ddl_indian.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEthnicityIndian AS CHAR)"]);
            ddl_asian.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEthnicityAsian AS CHAR)"]);
            ddl_black.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEthnicityBlack AS CHAR)"]);
            ddl_white.SelectedIndex = Convert.ToInt16(dtStudentSubmissionSettings.Rows[0]["Cast(IsEthnicityWhite AS CHAR)"]);
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Saves the building-level settings. It rebuilds the same table names as
    /// LoadSubmissionSettings, collects every control value, and builds three pieces of SQL: one
    /// UPDATE for the settings table, one for the parent instructions in the index-1 building
    /// table, and one UPDATE per custom-field grid row. All of them run in one transaction, and
    /// then both loaders run to refresh the page.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // These names are built the same way as in LoadSubmissionSettings, so the save writes to
        // the rows that the load reads.
        string strSysinfoStudentSubmissionSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings");
        string strABuildingNum = ((Lic_Building)Lic_Specs.GetABuildingSpecsByIndex(1)).lic_Number;
        int intABuildingNum = Convert.ToInt32(strABuildingNum);
        string strSysinfoStudentSubmissionSettings_Main = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", intABuildingNum);

        string strCustomFieldsTableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");

        //text boxes
        // InstructionsForParent
        // InstructionsForParentFinish
        string strInstructionsForParent = rad_txt_instructions_for_parents_start.Content;
        // After trimming, whitespace-only content counts as empty and is stored as SQL NULL. For
        // example, "  " becomes the unquoted text NULL, while "Welcome" becomes a quoted literal
        // made from the StringCleaner result.
        strInstructionsForParent = strInstructionsForParent.Trim();
        if (strInstructionsForParent != "")
        {
            strInstructionsForParent = "'" + Common_thread_safe.StringCleaner(strInstructionsForParent) + "'";
        }
        else
        {
            strInstructionsForParent = "NULL";
        }

        // The finish text follows the same trim, NULL or quoted-literal rule as the start text.
        string strInstructionsForParentFinish = rad_txt_instructions_for_parents_finish.Content;
        strInstructionsForParentFinish = strInstructionsForParentFinish.Trim();
        if (strInstructionsForParentFinish != "")
        {
            strInstructionsForParentFinish = "'" + Common_thread_safe.StringCleaner(strInstructionsForParentFinish) + "'";
        }
        else
        {
            strInstructionsForParentFinish = "NULL";
        }

        bool blnIncludeInactiveStudents = cb_include_inactive_students.Checked;

        // Dropdown positions are saved as plain integers, mirroring how LoadSubmissionSettings
        // restores them through SelectedIndex.
        int intFirstName = ddl_first_name.SelectedIndex;
        int intMiddleName = ddl_middle_name.SelectedIndex;
        int intLastName = ddl_last_name.SelectedIndex;
        int intSuffix = ddl_suffix.SelectedIndex;
        int intGender = ddl_gender.SelectedIndex;
        int intGrade = ddl_grade.SelectedIndex;
        int intLastSchoolAttended = ddl_last_school_attended.SelectedIndex;
        int intAdvisor = ddl_advisor.SelectedIndex;
        int intLockerNumber = ddl_locker_number.SelectedIndex;
        int intLockerCombination = ddl_locker_combination.SelectedIndex;
        int intEmail1 = ddl_email1.SelectedIndex;
        int intEmail2 = ddl_email2.SelectedIndex;
        int intStudentID = ddl_student_id.SelectedIndex;
        int intBirthDate = ddl_birth_date.SelectedIndex;
        int intBirthPlace = ddl_birth_place.SelectedIndex;
        int intBirthCountry = ddl_birth_country.SelectedIndex;
        int intRace = ddl_race.SelectedIndex;
        int intAsian = ddl_asian.SelectedIndex;
        int intBlack = ddl_black.SelectedIndex;
        int intHispanic = ddl_hispanic.SelectedIndex;
        int intIndian = ddl_indian.SelectedIndex;
        int intPacificIslander = ddl_pacific_islander.SelectedIndex;
        int intWhite = ddl_white.SelectedIndex;
        int intUserName = ddl_username.SelectedIndex;
        int intPassword = ddl_password.SelectedIndex;
        int intResidentDistrict = ddl_resident_district.SelectedIndex;
        int intResidentCounty = ddl_resident_county.SelectedIndex;
        int intLicensePlate = ddl_license_plate_number.SelectedIndex;
        int intCellPhone = ddl_cell_phone_number.SelectedIndex;
        bool blnAllowEmergencyContactEdit = cb_allow_emergency_contact_edit.Checked;
        bool blnAllowAddNewStudent = cb_allow_add_new_student.Checked;

        // No control feeds these five contact flags, so every save writes false to all of them.
        bool blnContactNamePrimary = false;
        bool blnContactAddressPrimary = false;
        bool blnContactPasswordPrimary = false;
        bool blnContactPhonePrimary = false;
        bool blnContactEmailPrimary = false;

        //UPDATE BUILDING TABLES
        string strUpdate = "UPDATE " + strSysinfoStudentSubmissionSettings + " SET IsFirstName = " + intFirstName + " , IsMiddleName = " + intMiddleName + " , IsLastName = " + intLastName + " , IsSuffixName = " + intSuffix + " , IsDateOfBirth = " + intBirthDate + " , IsBirthPlace = " + intBirthPlace + " , IsBirthCountry = " + intBirthCountry + " , IsLicensePlateNumber = " + intLicensePlate + " , IsCellPhoneNumber = " + intCellPhone + " , IsEmailAddress = " + intEmail1 + " , IsEmailAddress2 = " + intEmail2 + " , IsGender = " + intGender + " , IsGrade = " + intGrade + " , IsLastSchoolAttended = " + intLastSchoolAttended + " , IsStudentID = " + intStudentID + " , IsUsername = " + intUserName + " , IsPassword = " + intPassword + " , IsAdvisor = " + intAdvisor + " , IsLockerNumber = " + intLockerNumber + " , IsLockerCombination = " + intLockerCombination + " , IsRace = " + intRace + " , IsEthnicityHispanic = " + intHispanic + " , IsEthnicityIndian = " + intIndian + " , IsEthnicityAsian = " + intAsian + " , IsEthnicityBlack = " + intBlack + " , IsEthnicityPacificIslander = " + intPacificIslander + " , IsEthnicityWhite = " + intWhite + " , IsResidentDistrict = " + intResidentDistrict + " , IsResidentCounty = " + intResidentCounty + " , IsContactNamePrimary = " + blnContactNamePrimary + " , IsContactAddressPrimary = " + blnContactAddressPrimary + " , IsContactPasswordPrimary = " + blnContactPasswordPrimary + " , IsContactPhonePrimary = " + blnContactPhonePrimary + " , IsContactEmailPrimary = " + blnContactEmailPrimary + " , IsIncludeInactiveStudents = " + blnIncludeInactiveStudents + " , IsAllowEmergencyContactEdit = " + blnAllowEmergencyContactEdit + " , IsAllowAddNewStudent = " + blnAllowAddNewStudent + ";";

        //Instructions for parents - handle separate to handle NULL insert if appropriate
        string strInstructionsForParents = "UPDATE " + strSysinfoStudentSubmissionSettings_Main + " SET InstructionsForParent = " + strInstructionsForParent + " , InstructionsForParentFinish = " + strInstructionsForParentFinish + ";";

        //do the custom fields here
        string strUpdateCF = "";
        // Produces one UPDATE per visible grid row, keyed by the field number held in that row, so
        // only the custom fields shown in the grid are changed; an empty grid adds nothing to the
        // batch.
        for (int i = 0; i < gv_custom.Rows.Count; i++)
        {
            // The field number comes from a text box in the row; Convert.ToInt32 throws
            // FormatException if its text is not an integer, and the whole save stops before any
            // SQL runs.
            int intCustomFieldNumber = Convert.ToInt32(((TextBox)gv_custom.Rows[i].FindControl("txt_custom_field_number")).Text);
            bool blnIsSSChecked = ((CheckBox)gv_custom.Rows[i].FindControl("cb_is_student_submission")).Checked;
            bool blnIsRegistrationChecked = ((CheckBox)gv_custom.Rows[i].FindControl("cb_is_required_during_registration")).Checked;

            // Booleans concatenated into a string become the text True or False, so that is the
            // literal written for both columns.
            strUpdateCF += "UPDATE " + strCustomFieldsTableListing + " SET IsStudentSubmission = " + blnIsSSChecked + " , IsRequiredDuringRegistration = " + blnIsRegistrationChecked + " WHERE CustomFieldNum = " + intCustomFieldNumber + ";";
        }

        // The three parts are joined into one batch, so the settings, the instructions and the
        // custom fields are all written together in a single transaction.
        DataAccess.RunNonQueryTransaction(strUpdate + strInstructionsForParents + strUpdateCF);

        //update the page
        LoadSubmissionSettings();
        // Rebinding the grid also reruns gv_custom_OnRowDataBound, so the enabled state of each
        // checkbox matches the saved values.
        LoadCustomFields();
    }

    /// <summary>
    /// Runs for each grid row as it is bound. Header and footer rows are skipped because only data
    /// rows hold the two checkboxes looked up by ID.
    /// </summary>
    protected void gv_custom_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            CheckBox cbIsStudentSubmission = (CheckBox)e.Row.FindControl("cb_is_student_submission");
            CheckBox cbIsRequriedDuringRegistration = (CheckBox)e.Row.FindControl("cb_is_required_during_registration");

            // The client-side handler receives both rendered IDs, so a click in the browser can
            // act on the paired registration checkbox without a postback.
            cbIsStudentSubmission.Attributes.Add("onclick", "StudentSubmissionCheckBoxChange('" + cbIsStudentSubmission.ClientID.ToString() + "', '" + cbIsRequriedDuringRegistration.ClientID.ToString() + "');");

            // On render, the required-during-registration box can only be edited when the row is
            // marked for student submission; for example, an unchecked submission box renders the
            // registration box disabled.
            if (cbIsStudentSubmission.Checked)
            {
                cbIsRequriedDuringRegistration.Enabled = true;
            }
            else
            {
                cbIsRequriedDuringRegistration.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Postback handler for the building demographic checkbox; it applies the new checked state to
    /// the race and ethnicity dropdowns and then refreshes the main update panel.
    /// </summary>
    protected void cb_demographic_designation_form_OnCheckedChanged(object sender, EventArgs e)
    {
        ManageRaceEthnicityControls();

        update_panel_main.Update();
    }

    /// <summary>
    /// Disables all seven race and ethnicity dropdowns when the building demographic form box is
    /// checked and enables them otherwise. Both branches assign the same CSS class, so only the
    /// Enabled state differs.
    /// </summary>
    protected void ManageRaceEthnicityControls()
    {
        if (cb_demographic_designation_form_building.Checked)
        {
            ddl_race.Enabled = false;
            ddl_asian.Enabled = false;
            ddl_black.Enabled = false;
            ddl_hispanic.Enabled = false;
            ddl_indian.Enabled = false;
            ddl_pacific_islander.Enabled = false;
            ddl_white.Enabled = false;

            ddl_race.CssClass = "dropdownlist";
            ddl_asian.CssClass = "dropdownlist";
            ddl_black.CssClass = "dropdownlist";
            ddl_hispanic.CssClass = "dropdownlist";
            ddl_indian.CssClass = "dropdownlist";
            ddl_pacific_islander.CssClass = "dropdownlist";
            ddl_white.CssClass = "dropdownlist";
        }
        else
        {
            ddl_race.Enabled = true;
            ddl_asian.Enabled = true;
            ddl_black.Enabled = true;
            ddl_hispanic.Enabled = true;
            ddl_indian.Enabled = true;
            ddl_pacific_islander.Enabled = true;
            ddl_white.Enabled = true;

            ddl_race.CssClass = "dropdownlist";
            ddl_asian.CssClass = "dropdownlist";
            ddl_black.CssClass = "dropdownlist";
            ddl_hispanic.CssClass = "dropdownlist";
            ddl_indian.CssClass = "dropdownlist";
            ddl_pacific_islander.CssClass = "dropdownlist";
            ddl_white.CssClass = "dropdownlist";
        }
    }

    /// <summary>
    /// Writes the demographic form flag to the building-0 table. When the flag is on, it also
    /// builds an UPDATE that sets the seven race and ethnicity columns to 0 in each building's
    /// settings table. It then reads the flag back into the district checkbox, so the box shows
    /// what is stored rather than what was clicked.
    /// </summary>
    protected void btn_save_district_Click(object sender, EventArgs e)
    {
        string strDistrictSysinfoStudentSubmissionSettings = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", 0);

        bool blnShowMNDemographicDesignationForm = cb_demographic_designation_form_district.Checked;

        string strUpdateDistrict = "UPDATE " + strDistrictSysinfoStudentSubmissionSettings + " SET ShowMNDemographicDesignationForm = " + blnShowMNDemographicDesignationForm + ";";

        string strClearBuilding = "";

        if (blnShowMNDemographicDesignationForm == true)
        {
            // The session value is unboxed straight to short, so it must have been stored as a
            // short; a boxed int there would throw InvalidCastException.
            short numOfbuildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            for (short i = 0; i < numOfbuildings; i++)
            {
                // Building number 0 is skipped, so the building-0 table itself is never cleared by
                // this loop.
                int intBidToClear = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);

                if (intBidToClear != 0)
                {
                    string strDistrictSysinfoStudentSubmissionSettingsToClear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_StudentSubmissionSettings", intBidToClear);
                    
                    // Buildings that have no settings table yet are left out, so the batch never
                    // refers to a missing table.
                    if (SqlGenericFunctions.TableExists(strDistrictSysinfoStudentSubmissionSettingsToClear))
                    {
                        strClearBuilding = strClearBuilding + "UPDATE " + strDistrictSysinfoStudentSubmissionSettingsToClear + " SET IsRace = 0 , IsEthnicityHispanic = 0 , IsEthnicityIndian = 0 , IsEthnicityAsian = 0 , IsEthnicityBlack = 0 , IsEthnicityPacificIslander = 0 , IsEthnicityWhite = 0;";
                    }
                }
            }
        }

        //do not loop in this transaction due to possibility of school year switch
        DataAccess.RunNonQueryTransaction(strUpdateDistrict + strClearBuilding);

        // Reading the value back after the transaction means the checkbox reflects the committed
        // row; row 0 is read, so the table must hold a row.
        DataTable dtShowMNDemographicDesignationForm = DataAccess.RunSqlQuerywithDataTable("SELECT ShowMNDemographicDesignationForm FROM " + strDistrictSysinfoStudentSubmissionSettings + ";");
        cb_demographic_designation_form_district.Checked = Convert.ToBoolean(dtShowMNDemographicDesignationForm.Rows[0]["ShowMNDemographicDesignationForm"]);

        update_panel_main_d.Update();
    }
}
