/*
 * Code-behind for a student user control. It fills the password-rule hints from the application
 * security settings, and handles inline editing of early-education rows in a Telerik grid. Grid
 * commands reach rlv_early_education_ItemCommand, which sends Edit, Delete, Update and Cancel to
 * the matching steps. The editing step copies the stored values, kept as text in each row's
 * textboxes, into dropdowns and checkboxes. The update step reads those controls back into one
 * UPDATE statement keyed on pStuRefNum and the row's sequence ID, then reloads the grid through
 * LoadStudentEarlyEducationData(false).
 */
using ZENRETIXSecurity;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using static ZENRETIXSecurity.Audit;
using GalmeNia;
using MySql.Data.MySqlClient;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Loads one settings set, selected by the argument 4, and writes its minimum counts in two
    /// places: hidden fields that carry the raw numbers in the page, and labels that spell the
    /// rules out for the user. Each character-class label is either filled with its count or
    /// hidden, so a rule whose minimum is 0 shows nothing. The method returns nothing; its only
    /// effect is on these controls, so it must run before the page renders for the user to see the
    /// result.
    /// </summary>
    protected void LoadStudentAppSecuritySettings()
    {
        LoginSecurity.AppSecuritySettings LoadAppSecuritySettings;
        LoadAppSecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings(4);

        // The hidden fields receive plain integer text, such as "8", with no markup, unlike the
        // labels below.
        hdn_MinPasswordLength.Value = LoadAppSecuritySettings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = LoadAppSecuritySettings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = LoadAppSecuritySettings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = LoadAppSecuritySettings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = LoadAppSecuritySettings.MinUpperCaseCharacters.ToString();

        // With MinPasswordLength 8, the label reads "&#9679 Minimum 8 characters in length". The
        // entity text is concatenated as is and rendered by the browser.
        lbl_passwordLengthMessage.Text = "&#9679 Minimum " + LoadAppSecuritySettings.MinPasswordLength.ToString() + " characters in length";
        Boolean foundUpperLowerCharacters = false;
        // Both upper and lower minimums must be above zero for either label to show. With upper 1
        // and lower 0, both labels are hidden, and this branch does not set the flag.
        if (LoadAppSecuritySettings.MinLowerCaseCharacters > 0 &&
            LoadAppSecuritySettings.MinUpperCaseCharacters > 0)
        {
            lbl_passwordUpperMessage.Text = "- " + LoadAppSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            lbl_passwordLowerMessage.Text = "- " + LoadAppSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            foundUpperLowerCharacters = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_passwordLowerMessage.Visible = false;
        }

        // The numeric label is handled on its own, so it can show even when the upper/lower pair
        // is hidden.
        if (LoadAppSecuritySettings.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text = "- " + LoadAppSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
            foundUpperLowerCharacters = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
        }

        // The symbol rule follows the same pattern: shown with its count when the count is above
        // zero, hidden otherwise.
        if (LoadAppSecuritySettings.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text = "- " + LoadAppSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
            foundUpperLowerCharacters = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
        }

        // With every class minimum at 0 (or only one of upper/lower set) and the other two at 0,
        // the flag stays false and the extra message is hidden as well.
        if (foundUpperLowerCharacters)
        {
            lbl_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Prepares a grid item that is in edit mode. For each field, the row holds the stored value as
    /// text in a textbox, and this method moves it into the editing control. A dropdown is bound
    /// first and then given that value. A checkbox is set from the text parsed as a Boolean. If a
    /// stored code is not among a dropdown's items, the SelectedValue assignment throws, so the
    /// lookup tables must contain every code already saved in the rows. It finishes by asking the
    /// students update panel to re-render.
    /// </summary>
    protected void rlv_early_educationRowEditing(GridItem row)
    {
        int gPos = row.ItemIndex;

        string recordType = ((TextBox)row.FindControl("txt_record_type")).Text;
        DropDownList ddlRecordType = ((DropDownList)row.FindControl("ddl_record_type"));
        // This list is not bound here, so it selects from the items it already holds. The stored
        // record type must match one of their values exactly.
        ddlRecordType.SelectedValue = recordType;


        string fundingSourcePathway = ((TextBox)row.FindControl("txt_funding_source_pathway")).Text;
        DropDownList ddlFundingSourcePathway = ((DropDownList)row.FindControl("ddl_funding_source_pathway"));
        ddlFundingSourcePathway.SelectedValue = fundingSourcePathway;

        TextBox txt_registration_date = (TextBox)row.FindControl("txt_registration_date");

        // dt is reused for every lookup below. Each list is bound to the table fetched just before
        // it, so the loads and binds must stay paired in this order.
        DataTable dt = LoadEarlyEducationProgramNames();
        
        string programName = ((TextBox)row.FindControl("txt_program_name")).Text;
        DropDownList ddlProgramName = ((DropDownList)row.FindControl("ddl_program_name"));
        ddlProgramName.DataValueField = "ProgramCode";
        ddlProgramName.DataTextField = "ProgramName";
        ddlProgramName.DataSource = dt;
        ddlProgramName.DataBind();
        // SelectedValue is set after DataBind because the items only exist once the list is bound.
        ddlProgramName.SelectedValue = programName;

        string countClasses = ((TextBox)row.FindControl("txt_count_of_classes")).Text;
        DropDownList ddlCountClasses = ((DropDownList)row.FindControl("ddl_count_of_classes"));
        ddlCountClasses.DataValueField = "DayNumber";
        ddlCountClasses.DataTextField = "DayName";
        // Adds the choices 0 through 99, each with the same text and value. The stored count must
        // be one of these strings, such as "5" (not "05"), or the selection fails.
        for (int i = 0; i < 100; i++)
        {
            ddlCountClasses.Items.Insert(i, new ListItem(i.ToString(), i.ToString()));
        }
        ddlCountClasses.SelectedValue = countClasses;

        dt = LoadEarlyEducationFeeStatus();

        string feeStatus = ((TextBox)row.FindControl("txt_fee_status")).Text;
        DropDownList ddlFeeStatus = ((DropDownList)row.FindControl("ddl_fee_status"));
        ddlFeeStatus.DataValueField = "FeeCode";
        ddlFeeStatus.DataTextField = "FeeName";
        ddlFeeStatus.DataSource = dt;
        ddlFeeStatus.DataBind();
        ddlFeeStatus.SelectedValue = feeStatus;

        TextBox txt_countyofresidence = (TextBox)row.FindControl("txt_county_of_residence");

        TextBox txt_mckinney_vento_homeless = (TextBox)row.FindControl("txt_mckinney_vento_homeless");
        CheckBox cb_mckinney_vento_homeless = (CheckBox)row.FindControl("cb_mckinney_vento_homeless");
        // Convert.ToBoolean accepts "True" or "False" in any letter case. An empty string throws
        // FormatException, so the hidden textbox must always hold one of those words. The same
        // rule holds for every checkbox pair below.
        cb_mckinney_vento_homeless.Checked = Convert.ToBoolean(txt_mckinney_vento_homeless.Text);

        TextBox txt_immunizations_up_to_date = (TextBox)row.FindControl("txt_immunizations_up_to_date");
        CheckBox cb_immunizations_up_to_date = (CheckBox)row.FindControl("cb_immunizations_up_to_date");
        cb_immunizations_up_to_date.Checked = Convert.ToBoolean(txt_immunizations_up_to_date.Text);

        TextBox txt_special_needs = (TextBox)row.FindControl("txt_special_needs");
        CheckBox cb_special_needs = (CheckBox)row.FindControl("cb_special_needs");
        cb_special_needs.Checked = Convert.ToBoolean(txt_special_needs.Text);

        TextBox txt_funding_source_parent_fee = (TextBox)row.FindControl("txt_funding_source_parent_fee");
        CheckBox cb_funding_source_parent_fee = (CheckBox)row.FindControl("cb_funding_source_parent_fee");
        cb_funding_source_parent_fee.Checked = Convert.ToBoolean(txt_funding_source_parent_fee.Text);

        TextBox txt_funding_source_sr = (TextBox)row.FindControl("txt_funding_source_sr");
        CheckBox cb_funding_source_sr = (CheckBox)row.FindControl("cb_funding_source_sr");
        cb_funding_source_sr.Checked = Convert.ToBoolean(txt_funding_source_sr.Text);

        TextBox txt_funding_source_ecfe = (TextBox)row.FindControl("txt_funding_source_ecfe");
        CheckBox cb_funding_source_ecfe = (CheckBox)row.FindControl("cb_funding_source_ecfe");
        cb_funding_source_ecfe.Checked = Convert.ToBoolean(txt_funding_source_ecfe.Text);

        TextBox txt_funding_source_ecse = (TextBox)row.FindControl("txt_funding_source_ecse");
        CheckBox cb_funding_source_ecse = (CheckBox)row.FindControl("cb_funding_source_ecse");
        cb_funding_source_ecse.Checked = Convert.ToBoolean(txt_funding_source_ecse.Text);

        TextBox txt_funding_source_head_start = (TextBox)row.FindControl("txt_funding_source_head_start");
        CheckBox cb_funding_source_head_start = (CheckBox)row.FindControl("cb_funding_source_head_start");
        cb_funding_source_head_start.Checked = Convert.ToBoolean(txt_funding_source_head_start.Text);

        TextBox txt_funding_source_early_head_start = (TextBox)row.FindControl("txt_funding_source_early_head_start");
        CheckBox cb_funding_source_early_head_start = (CheckBox)row.FindControl("cb_funding_source_early_head_start");
        cb_funding_source_early_head_start.Checked = Convert.ToBoolean(txt_funding_source_early_head_start.Text);

        TextBox txt_funding_source_title1 = (TextBox)row.FindControl("txt_funding_source_title1");
        CheckBox cb_funding_source_title1 = (CheckBox)row.FindControl("cb_funding_source_title1");
        cb_funding_source_title1.Checked = Convert.ToBoolean(txt_funding_source_title1.Text);

        TextBox txt_funding_source_non_dhs_funded_childcare = (TextBox)row.FindControl("txt_funding_source_non_dhs_funded_childcare");
        CheckBox cb_funding_source_non_dhs_funded_childcare = (CheckBox)row.FindControl("cb_funding_source_non_dhs_funded_childcare");
        cb_funding_source_non_dhs_funded_childcare.Checked = Convert.ToBoolean(txt_funding_source_non_dhs_funded_childcare.Text);

        TextBox txt_funding_source_other_district = (TextBox)row.FindControl("txt_funding_source_other_district");
        CheckBox cb_funding_source_other_district = (CheckBox)row.FindControl("cb_funding_source_other_district");
        cb_funding_source_other_district.Checked = Convert.ToBoolean(txt_funding_source_other_district.Text);

        TextBox txt_funding_source_other_county = (TextBox)row.FindControl("txt_funding_source_other_county");
        CheckBox cb_funding_source_other_county = (CheckBox)row.FindControl("cb_funding_source_other_county");
        cb_funding_source_other_county.Checked = Convert.ToBoolean(txt_funding_source_other_county.Text);

        TextBox txt_funding_source_community_scholarship = (TextBox)row.FindControl("txt_funding_source_community_scholarship");
        CheckBox cb_funding_source_community_scholarship = (CheckBox)row.FindControl("cb_funding_source_community_scholarship");
        cb_funding_source_community_scholarship.Checked = Convert.ToBoolean(txt_funding_source_community_scholarship.Text);

        TextBox txt_funding_source_private_foundation_grant = (TextBox)row.FindControl("txt_funding_source_private_foundation_grant");
        CheckBox cb_funding_source_private_foundation_grant = (CheckBox)row.FindControl("cb_funding_source_private_foundation_grant");
        cb_funding_source_private_foundation_grant.Checked = Convert.ToBoolean(txt_funding_source_private_foundation_grant.Text);

        TextBox txt_rp1_receive_interpretive_assistance = (TextBox)row.FindControl("txt_rp1_receive_interpretive_assistance");
        CheckBox cb_rp1_receive_interpretive_assistance = (CheckBox)row.FindControl("cb_rp1_receive_interpretive_assistance");
        cb_rp1_receive_interpretive_assistance.Checked = Convert.ToBoolean(txt_rp1_receive_interpretive_assistance.Text);

        TextBox txt_rp2_receive_interpretive_assistance = (TextBox)row.FindControl("txt_rp2_receive_interpretive_assistance");
        CheckBox cb_rp2_receive_interpretive_assistance = (CheckBox)row.FindControl("cb_rp2_receive_interpretive_assistance");
        cb_rp2_receive_interpretive_assistance.Checked = Convert.ToBoolean(txt_rp2_receive_interpretive_assistance.Text);

        TextBox txt_rp1_lastname = (TextBox)row.FindControl("txt_rp1_last_name");
        TextBox txt_rp1_firstname = (TextBox)row.FindControl("txt_rp1_first_name");
        TextBox txt_rp1_dateofbirth = (TextBox)row.FindControl("txt_rp1_date_of_birth");
        TextBox txt_rp1_numpeopleinhousehold = (TextBox)row.FindControl("txt_rp1_num_people_in_household");

        // The relationship, education, employment and participation tables are loaded once for the
        // first registering person and again for the second. Each dropdown gets its own fetched
        // table and is bound in the same way.
        dt = LoadSIFRelationshipToStudent();

        string rp1Type = ((TextBox)row.FindControl("txt_rp1_type")).Text;
        DropDownList ddlRp1Type = ((DropDownList)row.FindControl("ddl_rp1_type"));
        ddlRp1Type.DataValueField = "TypeCode";
        ddlRp1Type.DataTextField = "TypeName";
        ddlRp1Type.DataSource = dt;
        ddlRp1Type.DataBind();
        ddlRp1Type.SelectedValue = rp1Type;


        dt = LoadSIFEducationBackground();

        string rp1EducationBackground = ((TextBox)row.FindControl("txt_rp1_education_background")).Text;
        DropDownList ddlRp1EducationBackground = ((DropDownList)row.FindControl("ddl_rp1_education_background"));
        ddlRp1EducationBackground.DataValueField = "BackgroundCode";
        ddlRp1EducationBackground.DataTextField = "BackgroundName";
        ddlRp1EducationBackground.DataSource = dt;
        ddlRp1EducationBackground.DataBind();
        ddlRp1EducationBackground.SelectedValue = rp1EducationBackground;

        dt = LoadEmploymentStatus();

        string rp1EmploymentStatus = ((TextBox)row.FindControl("txt_rp1_employment_status")).Text;
        DropDownList ddlRp1EmploymentStatus = ((DropDownList)row.FindControl("ddl_rp1_employment_status"));
        ddlRp1EmploymentStatus.DataValueField = "EmploymentCode";
        ddlRp1EmploymentStatus.DataTextField = "EmploymentName";
        ddlRp1EmploymentStatus.DataSource = dt;
        ddlRp1EmploymentStatus.DataBind();
        ddlRp1EmploymentStatus.SelectedValue = rp1EmploymentStatus;

        dt = LoadClassroomParticipation();

        string rp1ClassroomParticipationType = ((TextBox)row.FindControl("txt_rp1_classroom_participation_type")).Text;
        DropDownList ddlRp1ClassroomParticipationType = ((DropDownList)row.FindControl("ddl_rp1_classroom_participation_type"));
        ddlRp1ClassroomParticipationType.DataValueField = "ParticipationCode";
        ddlRp1ClassroomParticipationType.DataTextField = "ParticipationName";
        ddlRp1ClassroomParticipationType.DataSource = dt;
        ddlRp1ClassroomParticipationType.DataBind();
        ddlRp1ClassroomParticipationType.SelectedValue = rp1ClassroomParticipationType;

        TextBox txt_rp2_lastname = (TextBox)row.FindControl("txt_rp2_last_name");
        TextBox txt_rp2_firstname = (TextBox)row.FindControl("txt_rp2_first_name");
        TextBox txt_rp2_dateofbirth = (TextBox)row.FindControl("txt_rp2_date_of_birth");
        TextBox txt_rp2_numpeopleinhousehold = (TextBox)row.FindControl("txt_rp2_num_people_in_household");

        dt = LoadSIFRelationshipToStudent();

        string rp2Type = ((TextBox)row.FindControl("txt_rp2_type")).Text;
        DropDownList ddlRp2Type = ((DropDownList)row.FindControl("ddl_rp2_type"));
        ddlRp2Type.DataValueField = "TypeCode";
        ddlRp2Type.DataTextField = "TypeName";
        ddlRp2Type.DataSource = dt;
        ddlRp2Type.DataBind();
        ddlRp2Type.SelectedValue = rp2Type;


        dt = LoadSIFEducationBackground();

        string rp2EducationBackground = ((TextBox)row.FindControl("txt_rp2_education_background")).Text;
        DropDownList ddlRp2EducationBackground = ((DropDownList)row.FindControl("ddl_rp2_education_background"));
        ddlRp2EducationBackground.DataValueField = "BackgroundCode";
        ddlRp2EducationBackground.DataTextField = "BackgroundName";
        ddlRp2EducationBackground.DataSource = dt;
        ddlRp2EducationBackground.DataBind();
        ddlRp2EducationBackground.SelectedValue = rp2EducationBackground;

        dt = LoadEmploymentStatus();

        string rp2EmploymentStatus = ((TextBox)row.FindControl("txt_rp2_employment_status")).Text;
        DropDownList ddlRp2EmploymentStatus = ((DropDownList)row.FindControl("ddl_rp2_employment_status"));
        ddlRp2EmploymentStatus.DataValueField = "EmploymentCode";
        ddlRp2EmploymentStatus.DataTextField = "EmploymentName";
        ddlRp2EmploymentStatus.DataSource = dt;
        ddlRp2EmploymentStatus.DataBind();
        ddlRp2EmploymentStatus.SelectedValue = rp2EmploymentStatus;

        dt = LoadClassroomParticipation();

        string rp2ClassroomParticipationType = ((TextBox)row.FindControl("txt_rp2_classroom_participation_type")).Text;
        DropDownList ddlRp2ClassroomParticipationType = ((DropDownList)row.FindControl("ddl_rp2_classroom_participation_type"));
        ddlRp2ClassroomParticipationType.DataValueField = "ParticipationCode";
        ddlRp2ClassroomParticipationType.DataTextField = "ParticipationName";
        ddlRp2ClassroomParticipationType.DataSource = dt;
        ddlRp2ClassroomParticipationType.DataBind();
        ddlRp2ClassroomParticipationType.SelectedValue = rp2ClassroomParticipationType;

        // The dropdowns and checkboxes changed above only reach the browser when this panel
        // re-renders.
        update_panel_students.Update();
    }

    /// <summary>
    /// Saves the edited early-education row. It reads every editing control in the grid item and
    /// escapes text values with MySqlHelper.EscapeString. It turns dates into either a quoted
    /// reformatted value or the bare word NULL. It writes checkboxes through bool.ToString(),
    /// giving True or False, which MySQL reads as 1 or 0. A single UPDATE then sets all columns
    /// plus UpdateDate, and the grid data is reloaded so it shows what was stored.
    /// </summary>
    protected void rlv_early_educationRowUpdating(GridItem row)
    {
        string sYear = SqlTableDefinitions.GetAYearTablename("Students");
        string sTable = "earlyeducation_mn";

        int gPos = row.ItemIndex;
        int gRowCount = rlv_early_education.Items.Count;

        // The label text is parsed to an int and turned back to text, so the WHERE clause gets
        // normalized digits. For example, "0042" becomes "42". Non-numeric text throws
        // FormatException before any statement is sent.
        string AutoSequenceID = Convert.ToInt32(((Label)row.FindControl("lbl_SequenceID")).Text).ToString();

        string recordtype = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_record_type")).SelectedValue);
        string registrationdate = ((TextBox)row.FindControl("txt_registration_date")).Text;

        // An empty registration date becomes the unquoted SQL NULL. Any other text is passed
        // through ReformatDateForMySQL, escaped and wrapped in quotes. If the reformatter returns
        // null, the ?? turns it into an empty quoted string. Unlike the birth dates below,
        // "00/00/0000" is not treated as empty here.
        if (registrationdate != "")
        {
            registrationdate = Common_thread_safe.ReformatDateForMySQL(registrationdate);
            registrationdate = "'" + MySqlHelper.EscapeString(registrationdate ?? "") + "'";
        }
        else
        {
            registrationdate = "NULL";
        }

        string programname = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_program_name")).SelectedValue);

        string schoolinfo_id = ((DropDownList)row.FindControl("ddl_school_info")).SelectedValue;

        // The selected value comes from the 0–99 list built while editing, so it fits an Int16. An
        // empty selection throws FormatException.
        int countofclasses = Convert.ToInt16(((DropDownList)row.FindControl("ddl_count_of_classes")).SelectedValue);
        string feestatus = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_fee_status")).SelectedValue);

        // County of residence is read from a free-text box rather than a dropdown, so only
        // escaping is applied to it.
        string countyofresidence = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_county_of_residence")).Text);

        // Checkbox states are kept as Booleans and become the words True or False when the
        // statement is built.
        Boolean mckinneyventohomeless = ((CheckBox)row.FindControl("cb_mckinney_vento_homeless")).Checked;
        Boolean immunizationsuptodate = ((CheckBox)row.FindControl("cb_immunizations_up_to_date")).Checked;
        Boolean specialneeds = ((CheckBox)row.FindControl("cb_special_needs")).Checked;

        string fundsourcepathway = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_funding_source_pathway")).SelectedValue);

        Boolean fundsourceparentfee = ((CheckBox)row.FindControl("cb_funding_source_parent_fee")).Checked;
        Boolean fundsourcesr = ((CheckBox)row.FindControl("cb_funding_source_sr")).Checked;
        Boolean fundsourceecfe = ((CheckBox)row.FindControl("cb_funding_source_ecfe")).Checked;
        Boolean fundsourceecse = ((CheckBox)row.FindControl("cb_funding_source_ecse")).Checked;
        Boolean fundsourceheadstart = ((CheckBox)row.FindControl("cb_funding_source_head_start")).Checked;
        Boolean fundsourceearlyheadstart = ((CheckBox)row.FindControl("cb_funding_source_early_head_start")).Checked;
        Boolean fundsourcetitile1 = ((CheckBox)row.FindControl("cb_funding_source_title1")).Checked;
        Boolean fundsourcenondhsfunded = ((CheckBox)row.FindControl("cb_funding_source_non_dhs_funded_childcare")).Checked;
        Boolean fundsourceotherdistrict = ((CheckBox)row.FindControl("cb_funding_source_other_district")).Checked;
        Boolean fundsourceothercounty = ((CheckBox)row.FindControl("cb_funding_source_other_county")).Checked;
        Boolean fundsourcecommunityscholarship = ((CheckBox)row.FindControl("cb_funding_source_community_scholarship")).Checked;
        Boolean fundsourceprivatefoundationgrant = ((CheckBox)row.FindControl("cb_funding_source_private_foundation_grant")).Checked;

        string rp1lastname = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp1_last_name")).Text);
        string rp1firstname = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp1_first_name")).Text);
        string rp1dateofbirth = ((TextBox)row.FindControl("txt_rp1_date_of_birth")).Text;

        // Both an empty box and the all-zero "00/00/0000" text are stored as NULL. Any other value
        // is reformatted and quoted, as with the registration date.
        if (rp1dateofbirth != "" && rp1dateofbirth != "00/00/0000")
        {
            rp1dateofbirth = Common_thread_safe.ReformatDateForMySQL(rp1dateofbirth);
            rp1dateofbirth = "'" + MySqlHelper.EscapeString(rp1dateofbirth ?? "") + "'";
        }
        else
        {
            rp1dateofbirth = "NULL";
        }

        string rp1type = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp1_type")).SelectedValue);
        string rp1educationbackground = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp1_education_background")).SelectedValue);
        string rp1employmentstatus = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp1_employment_status")).SelectedValue);
        // Household income and the number of people are taken as raw text and written as quoted
        // strings, with no numeric parsing. Non-numeric text therefore does not stop the update
        // here.
        string rp1householdincome = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp1_household_income")).Text);
        string rp1numpeopleinhousehold = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp1_num_people_in_household")).Text);
        Boolean rp1receiveintepretassit = ((CheckBox)row.FindControl("cb_rp1_receive_interpretive_assistance")).Checked;
        string rp1classroomparticipationtype = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp1_classroom_participation_type")).SelectedValue);

        string rp2lastname = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp2_last_name")).Text);
        string rp2firstname = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp2_first_name")).Text);
        string rp2dateofbirth = ((TextBox)row.FindControl("txt_rp2_date_of_birth")).Text;

        // The second registering person's birth date follows the same rules as the first: empty or
        // "00/00/0000" gives NULL, anything else is reformatted and quoted.
        if (rp2dateofbirth != "" && rp2dateofbirth != "00/00/0000")
        {
            rp2dateofbirth = Common_thread_safe.ReformatDateForMySQL(rp2dateofbirth);
            rp2dateofbirth = "'" + MySqlHelper.EscapeString(rp2dateofbirth ?? "") + "'";
        }
        else
        {
            rp2dateofbirth = "NULL";
        }

        string rp2type = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp2_type")).SelectedValue);
        string rp2educationbackground = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp2_education_background")).SelectedValue);
        string rp2employmentstatus = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp2_employment_status")).SelectedValue);
        string rp2householdincome = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp2_household_income")).Text);
        string rp2numpeopleinhousehold = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp2_num_people_in_household")).Text);
        Boolean rp2receiveintepretassit = ((CheckBox)row.FindControl("cb_rp2_receive_interpretive_assistance")).Checked;
        string rp2classroomparticipationtype = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp2_classroom_participation_type")).SelectedValue);

        // String columns are wrapped in single quotes around escaped values. Dates are inserted
        // already quoted or as NULL. The count and the Booleans go in unquoted. The WHERE clause
        // matches both the student reference number and the sequence ID, so it targets one row of
        // that student. The statement is passed as one string to
        // TelmeLio.DataAccess.RunNonQueryTransaction, and its return value is not used here.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + sTable + " SET " +
                                                  "RecordType = '" + recordtype + "' " +
                                                  ", RegistrationDate = " + registrationdate + " " + //can be null
                                                  ", ProgramName = '" + programname + "' " +
                                                  ", CountOfClasses = " + countofclasses.ToString() + " " +
                                                  ", FeeStatus = '" + feestatus + "' " +
                                                  ", CountyOfResidence = '" + countyofresidence + "' " +
                                                  ", McKinneyVentoHomeless = " + mckinneyventohomeless.ToString() + " " +
                                                  ", ImmunizationsUpToDate = " + immunizationsuptodate.ToString() + " " +
                                                  ", SpecialNeeds = " + specialneeds.ToString() + " " +
                                                  ", FundingSource_Pathway = '" + fundsourcepathway + "' " +
                                                  ", FundingSource_ParentFee = " + fundsourceparentfee.ToString() + " " +
                                                  ", FundingSource_SR = " + fundsourcesr.ToString() + " " +
                                                  ", FundingSource_ECFE = " + fundsourceecfe.ToString() + " " +
                                                  ", FundingSource_ECSE = " + fundsourceecse.ToString() + " " +
                                                  ", FundingSource_HeadStart = " + fundsourceheadstart.ToString() + " " +
                                                  ", FundingSource_EarlyHeadStart = " + fundsourceearlyheadstart.ToString() + " " +
                                                  ", FundingSource_Title1 = " + fundsourcetitile1.ToString() + " " +
                                                  ", FundingSource_NonDHSFundedChildcare = " + fundsourcenondhsfunded.ToString() + " " +
                                                  ", FundingSource_OtherDistrict = " + fundsourceotherdistrict.ToString() + " " +
                                                  ", FundingSource_OtherCounty = " + fundsourceothercounty.ToString() + " " +
                                                  ", FundingSource_CommunityScholarship = " + fundsourcecommunityscholarship.ToString() + " " +
                                                  ", FundingSource_PrivateFoundationGrant = " + fundsourceprivatefoundationgrant.ToString() + " " +
                                                  ", RegisteringPerson1_LastName = '" + rp1lastname + "' " +
                                                  ", RegisteringPerson1_FirstName = '" + rp1firstname + "' " +
                                                  ", RegisteringPerson1_DateOfBirth = " + rp1dateofbirth + " " + //can be null
                                                  ", RegisteringPerson1_Type = '" + rp1type + "' " +
                                                  ", RegisteringPerson1_EducationBackground = '" + rp1educationbackground + "' " +
                                                  ", RegisteringPerson1_EmploymentStatus = '" + rp1employmentstatus + "' " +
                                                  ", RegisteringPerson1_HouseholdIncome = '" + rp1householdincome + "' " +
                                                  ", RegisteringPerson1_NumPeopleInHousehold = '" + rp1numpeopleinhousehold + "' " +
                                                  ", RegisteringPerson1_ReceiveInterpretAssist = " + rp1receiveintepretassit.ToString() + " " +
                                                  ", RegisteringPerson1_ClassroomParticipationType = '" + rp1classroomparticipationtype + "' " +
                                                  ", RegisteringPerson2_LastName = '" + rp2lastname + "' " +
                                                  ", RegisteringPerson2_FirstName = '" + rp2firstname + "' " +
                                                  ", RegisteringPerson2_DateOfBirth = " + rp2dateofbirth + " " + //can be null
                                                  ", RegisteringPerson2_Type = '" + rp2type + "' " +
                                                  ", RegisteringPerson2_EducationBackground = '" + rp2educationbackground + "' " +
                                                  ", RegisteringPerson2_EmploymentStatus = '" + rp2employmentstatus + "' " +
                                                  ", RegisteringPerson2_HouseholdIncome = '" + rp2householdincome + "' " +
                                                  ", RegisteringPerson2_NumPeopleInHousehold = '" + rp2numpeopleinhousehold + "' " +
                                                  ", RegisteringPerson2_ReceiveInterpretAssist = " + rp2receiveintepretassit.ToString() + " " +
                                                  ", RegisteringPerson2_ClassroomParticipationType = '" + rp2classroomparticipationtype + "' " +
                                                  ", UpdateDate = Now() " +
                                                  "WHERE " +
                                                  "StuRefNum = " + pStuRefNum + " " + 
                                                  "AND AutoSequenceID = " + AutoSequenceID + ";");

        // Reloading after the write makes the grid's data come from the table again, so the row
        // shows the saved values.
        LoadStudentEarlyEducationData(false);

        // The panel is refreshed last, after the reload, so the re-rendered grid holds the new
        // data.
        update_panel_students.Update();
    }

    /// <summary>
    /// Deletes one early-education row for the current student. The sequence ID comes from the
    /// row's lbl_SequenceID control, read here as a HiddenField. The cast requires the control with
    /// that ID in the row to be of that type.
    /// </summary>
    protected void rlv_early_educationRowDelete(GridItem row)
    {
        string sTable = "earlyeducation_mn";
        // Convert.ToInt32 throws on an empty or non-numeric Value, so nothing is deleted when the
        // ID cannot be read.
        int earlyeducationId = Convert.ToInt32(((HiddenField)row.FindControl("lbl_SequenceID")).Value);
        // The DELETE matches both StuRefNum and AutoSequenceID, so it removes one row of this
        // student.
        int result = TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + sTable + " WHERE StuRefNum = " + pStuRefNum + " AND AutoSequenceID = " + earlyeducationId.ToString() + ";");
        // The grid data is reloaded so the deleted row disappears from the list. No update panel
        // refresh is requested in this path.
        LoadStudentEarlyEducationData(false);
    }

    /// <summary>
    /// Handles the grid's item commands by name. The comparisons are exact and case-sensitive, and
    /// any other command name is ignored. Delete and Update pass the clicked item straight to the
    /// matching method. Edit and Cancel reload the data and rebind the grid.
    /// </summary>
    protected void rlv_early_education_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The data is reloaded before the item is put into edit mode, so the edit form is
            // built over current rows.
            LoadStudentEarlyEducationData(false);
            e.Item.Edit = true;
            // The edit flag is set both on the event item and on the MasterTableView item at the
            // same index, so it holds on the item the grid renders after rebinding.
            this.rlv_early_education.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            // Auto table layout lets the columns size to the wider edit controls.
            rlv_early_education.MasterTableView.TableLayout = GridTableLayout.Auto;
            // The table view and the grid are both rebound so the item at this index is re-created
            // in edit mode with its edit template.
            rlv_early_education.MasterTableView.Rebind();
            rlv_early_education.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            // The event item is passed on as a GridItem, and rlv_early_educationRowDelete reads
            // its sequence ID from it.
            GridItem row = (GridItem)e.Item;
            rlv_early_educationRowDelete(row);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            // The Update command carries the item in edit mode, whose dropdowns and checkboxes
            // hold the values that rlv_early_educationRowUpdating reads.
            GridItem row = (GridItem)e.Item;
            rlv_early_educationRowUpdating(row);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel saves nothing. It reloads the data and rebinds the grid, discarding the
            // values typed into the edit controls.
            LoadStudentEarlyEducationData(false);
            rlv_early_education.Rebind();
        }
    }

}
