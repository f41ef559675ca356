/*
 * Fills the edit form of one special-education history row in a Telerik RadListView, and converts
 * race fields between stored codes and checkbox booleans. The row keeps each saved value in a
 * TextBox. The edit handler binds each DropDownList to its lookup table and then selects the value
 * from the matching TextBox. When a saved value is not among the loaded items, the handler adds a
 * "Value of '…' is Invalid." item carrying that value, so the edit still shows it and it is not
 * silently replaced. The school year in session decides which fields appear and which delay-reason
 * list is used. Whether secondary-disability slots 1 to 5 are shown depends on the slot before
 * each one.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TelmeLio;
using NorleTro;
using QualaRix;
using RenteRio;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Runs for the row being edited and works only through that row's controls via FindControl. A
    /// control id that is missing from the item template makes FindControl return null, and the
    /// cast or property access that follows then throws. Each dropdown follows the same order: find
    /// it, read the saved value, bind, then select. Selecting before DataBind would leave no items
    /// to match against.
    /// </summary>
    protected void rlv_special_ed_history_RowEditing(RadListViewEditableItem row)
    {
        // If the session key is absent, Convert.ToInt16 of null gives 0. Year 0 then hides the
        // exited-reason fields, takes the pre-2026 delay list, and builds schoolYear as "0001".
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The connection is only constructed here. It is passed to the descriptor load for the
        // out-of-state dropdown near the end, and nothing else in this method uses it.
        MySqlConnection myConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Each year is reduced to two digits with leading zeros, so the result is always four
        // characters. For example, 2099 gives 99 and 2100 % 100 = 0, which yields "9900".
        string schoolYear = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100)); // 1920

        PlaceHolder ph_special_ed_reason_exited = ((PlaceHolder)row.FindControl("ph_special_ed_reason_exited"));
        // The exited-reason fields show only for years 2018 and later. For 2017 the placeholder is
        // hidden, but its dropdown is still bound and selected further down.
        if (schoolSpecsYear >= 2018)
        {
            ph_special_ed_reason_exited.Visible = true;
        }
        else
        {
            ph_special_ed_reason_exited.Visible = false;
        }

        TextBox txt_responsibility_begin_date = ((TextBox)row.FindControl("txt_responsibility_begin_date"));

        TextBox txt_special_ed_begin_date = ((TextBox)row.FindControl("txt_special_ed_begin_date"));
        TextBox txt_special_ed_end_date = ((TextBox)row.FindControl("txt_special_ed_end_date"));

        TextBox txt_last_evaluation_date = ((TextBox)row.FindControl("txt_last_evaluation_date"));
        TextBox txt_evaluation_late_reason = ((TextBox)row.FindControl("txt_evaluation_late_reason"));
        Label lbl_evaluation_late_reason = ((Label)row.FindControl("lbl_evaluation_late_reason"));
        // Copies the displayed late-reason text into the editable box, so the edit opens with the
        // saved text instead of an empty field.
        txt_evaluation_late_reason.Text = lbl_evaluation_late_reason.Text;

        txt_special_ed_begin_date.Focus();

        DropDownList ddl_record_type = ((DropDownList)row.FindControl("ddl_record_type"));
        // The record type stored for the row. It may be empty or a code that the current list no
        // longer contains.
        string value_record_type = ((TextBox)row.FindControl("txt_record_type")).Text;

        // The record-type list depends on the state value passed in, so the same saved code can be
        // valid under one state and flagged as invalid under another.
        DataTable _records = SpecialEducation.LoadSpecialEdHistoryRecordTypes(state);

        ddl_record_type.DataValueField = "Value";
        ddl_record_type.DataTextField = "Text";
        ddl_record_type.DataSource = _records;
        ddl_record_type.DataBind();

        // DropDownList.SelectedValue throws ArgumentOutOfRangeException when no item has the given
        // value. This catch turns that failure into an added item instead of an error page.
        try
        {
            ddl_record_type.SelectedValue = value_record_type;
        }
        catch (Exception ex)
        {
            // Debug.WriteLine compiles only in DEBUG builds, so release builds record nothing
            // about the mismatch.
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            // Worked case: the saved code "Z9" is missing from the list, so an item with text
            // "Value of 'Z9' is Invalid." and value "Z9" is appended. The second SelectedValue
            // assignment then finds it and succeeds. An empty saved value is handled the same way
            // when no item has an empty value.
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_record_type + "' is Invalid.";
            li_0.Value = value_record_type;
            ddl_record_type.Items.Add(li_0);
            ddl_record_type.SelectedValue = value_record_type;
        }

        DropDownList ddl_evaluation_delay_reason = ((DropDownList)row.FindControl("ddl_evaluation_delay_reason"));
        // The saved delay reason is read for both year branches, but only one branch uses it.
        string value_evaluation_delay_reason = ((TextBox)row.FindControl("txt_evaluation_delay_reason")).Text;
        // Years before 2026 use the special-education list. From 2026 the RalvoBex
        // EvaluationDelayReasonDescriptors list is used. Only the 2026 branch selects the stored
        // value or adds it as invalid.
        if (schoolSpecsYear < 2026)
        {
            // This list is loaded without a year or connection argument.
            DataTable _evaluation_delay_reason = SpecialEducation.LoadSpecialEdEvaluationDelayReason();

            ddl_evaluation_delay_reason.DataValueField = "Value";
            ddl_evaluation_delay_reason.DataTextField = "Text";
            ddl_evaluation_delay_reason.DataSource = _evaluation_delay_reason;
            ddl_evaluation_delay_reason.DataBind();
        }
        else
        {
            //EvaluationDelayReasonDescriptors
            RalvoBexControls.LoadDescriptorDDL(ddl_evaluation_delay_reason, "EvaluationDelayReasonDescriptors");

            // In this branch, a saved value that the descriptor list lacks is kept through the
            // same invalid-item fallback as the other dropdowns.
            try
            {
                ddl_evaluation_delay_reason.SelectedValue = value_evaluation_delay_reason;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                ListItem li_0 = new ListItem();
                li_0.Text = "Value of '" + value_evaluation_delay_reason + "' is Invalid.";
                li_0.Value = value_evaluation_delay_reason;
                ddl_evaluation_delay_reason.Items.Add(li_0);
                ddl_evaluation_delay_reason.SelectedValue = value_evaluation_delay_reason;
            }

        }

        DropDownList ddl_primary_disability = ((DropDownList)row.FindControl("ddl_primary_disability"));
        string value_primary_disability = ((TextBox)row.FindControl("txt_primary_disability")).Text;

        // The disability codes come from the state of the current building's licence. The item
        // value is CodeID and the text is DisabilityDesc, so the saved value must be a CodeID.
        DataTable _primary_disability = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

        ddl_primary_disability.DataValueField = "CodeID";
        ddl_primary_disability.DataTextField = "DisabilityDesc";
        ddl_primary_disability.DataSource = _primary_disability;
        ddl_primary_disability.DataBind();

        try
        {
            ddl_primary_disability.SelectedValue = value_primary_disability;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_primary_disability + "' is Invalid.";
            li_0.Value = value_primary_disability;
            ddl_primary_disability.Items.Add(li_0);
            ddl_primary_disability.SelectedValue = value_primary_disability;
        }

        // Slot 1 is shown unless the primary disability is "N". The test is an exact,
        // case-sensitive comparison, so "n" or an empty primary still shows the slot.
        DropDownList ddl_secondary_disability_1 = ((DropDownList)row.FindControl("ddl_secondary_disability_1"));
        string value_secondary_disability_1 = ((TextBox)row.FindControl("txt_secondary_disability_1")).Text;
        ((PlaceHolder)row.FindControl("ph_secondary_disability_1")).Visible = (value_primary_disability != "N");

        // The same code table is fetched again for each of the five secondary slots, one call per
        // dropdown, instead of reusing one DataTable.
        DataTable _secondary_disability_1 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

        ddl_secondary_disability_1.DataValueField = "CodeID";
        ddl_secondary_disability_1.DataTextField = "DisabilityDesc";
        ddl_secondary_disability_1.DataSource = _secondary_disability_1;
        ddl_secondary_disability_1.DataBind();

        try
        {
            ddl_secondary_disability_1.SelectedValue = value_secondary_disability_1;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_secondary_disability_1 + "' is Invalid.";
            li_0.Value = value_secondary_disability_1;
            ddl_secondary_disability_1.Items.Add(li_0);
            ddl_secondary_disability_1.SelectedValue = value_secondary_disability_1;
        }

        // Slot 2 checks only slot 1's saved value. For example, with primary "N" and slot 1 empty,
        // slot 1 is hidden but slot 2 is shown, because "" is not "N".
        DropDownList ddl_secondary_disability_2 = ((DropDownList)row.FindControl("ddl_secondary_disability_2"));
        string value_secondary_disability_2 = ((TextBox)row.FindControl("txt_secondary_disability_2")).Text;
        ((PlaceHolder)row.FindControl("ph_secondary_disability_2")).Visible = (value_secondary_disability_1 != "N");

        DataTable _secondary_disability_2 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

        ddl_secondary_disability_2.DataValueField = "CodeID";
        ddl_secondary_disability_2.DataTextField = "DisabilityDesc";
        ddl_secondary_disability_2.DataSource = _secondary_disability_2;
        ddl_secondary_disability_2.DataBind();

        try
        {
            ddl_secondary_disability_2.SelectedValue = value_secondary_disability_2;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_secondary_disability_2 + "' is Invalid.";
            li_0.Value = value_secondary_disability_2;
            ddl_secondary_disability_2.Items.Add(li_0);
            ddl_secondary_disability_2.SelectedValue = value_secondary_disability_2;
        }

        // Slot 3 follows the same rule: it is shown unless slot 2's saved value is exactly "N".
        DropDownList ddl_secondary_disability_3 = ((DropDownList)row.FindControl("ddl_secondary_disability_3"));
        string value_secondary_disability_3 = ((TextBox)row.FindControl("txt_secondary_disability_3")).Text;
        ((PlaceHolder)row.FindControl("ph_secondary_disability_3")).Visible = (value_secondary_disability_2 != "N");

        DataTable _secondary_disability_3 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

        ddl_secondary_disability_3.DataValueField = "CodeID";
        ddl_secondary_disability_3.DataTextField = "DisabilityDesc";
        ddl_secondary_disability_3.DataSource = _secondary_disability_3;
        ddl_secondary_disability_3.DataBind();

        try
        {
            ddl_secondary_disability_3.SelectedValue = value_secondary_disability_3;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_secondary_disability_3 + "' is Invalid.";
            li_0.Value = value_secondary_disability_3;
            ddl_secondary_disability_3.Items.Add(li_0);
            ddl_secondary_disability_3.SelectedValue = value_secondary_disability_3;
        }

        // Slot 4 is shown unless slot 3's saved value is "N". Hidden slots are still bound and
        // selected, so their saved values stay in the controls.
        DropDownList ddl_secondary_disability_4 = ((DropDownList)row.FindControl("ddl_secondary_disability_4"));
        string value_secondary_disability_4 = ((TextBox)row.FindControl("txt_secondary_disability_4")).Text;
        ((PlaceHolder)row.FindControl("ph_secondary_disability_4")).Visible = (value_secondary_disability_3 != "N");

        DataTable _secondary_disability_4 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

        ddl_secondary_disability_4.DataValueField = "CodeID";
        ddl_secondary_disability_4.DataTextField = "DisabilityDesc";
        ddl_secondary_disability_4.DataSource = _secondary_disability_4;
        ddl_secondary_disability_4.DataBind();

        try
        {
            ddl_secondary_disability_4.SelectedValue = value_secondary_disability_4;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_secondary_disability_4 + "' is Invalid.";
            li_0.Value = value_secondary_disability_4;
            ddl_secondary_disability_4.Items.Add(li_0);
            ddl_secondary_disability_4.SelectedValue = value_secondary_disability_4;
        }

        // Slot 5 is the last in the chain and is shown unless slot 4's saved value is "N".
        DropDownList ddl_secondary_disability_5 = ((DropDownList)row.FindControl("ddl_secondary_disability_5"));
        string value_secondary_disability_5 = ((TextBox)row.FindControl("txt_secondary_disability_5")).Text;
        ((PlaceHolder)row.FindControl("ph_secondary_disability_5")).Visible = (value_secondary_disability_4 != "N");

        DataTable _secondary_disability_5 = Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);

        ddl_secondary_disability_5.DataValueField = "CodeID";
        ddl_secondary_disability_5.DataTextField = "DisabilityDesc";
        ddl_secondary_disability_5.DataSource = _secondary_disability_5;
        ddl_secondary_disability_5.DataBind();

        try
        {
            ddl_secondary_disability_5.SelectedValue = value_secondary_disability_5;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_secondary_disability_5 + "' is Invalid.";
            li_0.Value = value_secondary_disability_5;
            ddl_secondary_disability_5.Items.Add(li_0);
            ddl_secondary_disability_5.SelectedValue = value_secondary_disability_5;
        }

        DropDownList ddl_setting = ((DropDownList)row.FindControl("ddl_setting"));
        string value_setting = ((TextBox)row.FindControl("txt_setting")).Text;

        // The setting list comes from a Wisconsin-specific loader.
        DataTable _setting = Student.LoadSpecialEdSetting_RalvoBex_WI();

        // The column names here are lowercase "value" and "text", unlike the "Value"/"Text" used
        // by the other lookups. DataBind needs them to match the table's column names.
        ddl_setting.DataValueField = "value";
        ddl_setting.DataTextField = "text";
        ddl_setting.DataSource = _setting;
        ddl_setting.DataBind();

        try
        {
            ddl_setting.SelectedValue = value_setting;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_setting + "' is Invalid.";
            li_0.Value = value_setting;
            ddl_setting.Items.Add(li_0);
            ddl_setting.SelectedValue = value_setting;
        }

        DropDownList ddl_special_ed_reason_exited = ((DropDownList)row.FindControl("ddl_special_ed_reason_exited"));
        string value_special_ed_reason_exited = ((TextBox)row.FindControl("txt_special_ed_reason_exited")).Text;

        // The exited-reason list is bound for every year, even though its placeholder is hidden
        // before 2018.
        DataTable _special_ed_reason_exited = Student.LoadSpecialEdReasonExited_RalvoBex_WI();

        ddl_special_ed_reason_exited.DataValueField = "Value";
        ddl_special_ed_reason_exited.DataTextField = "Text";
        ddl_special_ed_reason_exited.DataSource = _special_ed_reason_exited;
        ddl_special_ed_reason_exited.DataBind();

        try
        {
            ddl_special_ed_reason_exited.SelectedValue = value_special_ed_reason_exited;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_special_ed_reason_exited + "' is Invalid.";
            li_0.Value = value_special_ed_reason_exited;
            ddl_special_ed_reason_exited.Items.Add(li_0);
            ddl_special_ed_reason_exited.SelectedValue = value_special_ed_reason_exited;
        }

        DropDownList ddl_rcc_placement_type = ((DropDownList)row.FindControl("ddl_rcc_placement_type"));
        string value_rcc_placement_type = ((TextBox)row.FindControl("txt_rcc_placement_type")).Text;

        // This method binds no data source to the placement-type dropdown, so the saved value is
        // matched only against items the control already holds. Anything else falls through to the
        // invalid-item fallback.
        try
        {
            ddl_rcc_placement_type.SelectedValue = value_rcc_placement_type;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_rcc_placement_type + "' is Invalid.";
            li_0.Value = value_rcc_placement_type;
            ddl_rcc_placement_type.Items.Add(li_0);
            ddl_rcc_placement_type.SelectedValue = value_rcc_placement_type;
        }

        DropDownList ddl_rcc_provider_type = ((DropDownList)row.FindControl("ddl_rcc_provider_type"));
        string value_rcc_provider_type = ((TextBox)row.FindControl("txt_rcc_provider_type")).Text;

        // As with placement type, the provider-type dropdown gets no items here, so the selection
        // depends on the items the control already contains.
        try
        {
            ddl_rcc_provider_type.SelectedValue = value_rcc_provider_type;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_rcc_provider_type + "' is Invalid.";
            li_0.Value = value_rcc_provider_type;
            ddl_rcc_provider_type.Items.Add(li_0);
            ddl_rcc_provider_type.SelectedValue = value_rcc_provider_type;
        }

        DropDownList ddl_rcc_in_state_provider = ((DropDownList)row.FindControl("ddl_rcc_in_state_provider"));
        string value_rcc_in_state_provider = ((TextBox)row.FindControl("txt_rcc_in_state_provider")).Text;

        // Community providers for the in-state dropdown, bound on Value/Text like the record-type
        // list.
        DataTable _rcc_in_state_provider = SpecialEducation.LoadSpecialEdRccCommunityProviders();

        ddl_rcc_in_state_provider.DataValueField = "Value";
        ddl_rcc_in_state_provider.DataTextField = "Text";
        ddl_rcc_in_state_provider.DataSource = _rcc_in_state_provider;
        ddl_rcc_in_state_provider.DataBind();

        try
        {
            ddl_rcc_in_state_provider.SelectedValue = value_rcc_in_state_provider;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_rcc_in_state_provider + "' is Invalid.";
            li_0.Value = value_rcc_in_state_provider;
            ddl_rcc_in_state_provider.Items.Add(li_0);
            ddl_rcc_in_state_provider.SelectedValue = value_rcc_in_state_provider;
        }

        DropDownList ddl_rcc_out_of_state_state = ((DropDownList)row.FindControl("ddl_rcc_out_of_state_state"));
        string value_rcc_out_of_state_state = ((TextBox)row.FindControl("txt_rcc_out_of_state_state")).Text;
        // Unlike the delay-reason descriptor load, this call passes the two-digit year pair and
        // the connection. A 2019 session year therefore loads state descriptors for "1920".
        RalvoBexControls.LoadDescriptorDDL(ddl_rcc_out_of_state_state, "StateAbbreviationDescriptors", schoolYear, myConn);
        
        try
        {
            ddl_rcc_out_of_state_state.SelectedValue = value_rcc_out_of_state_state;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            ListItem li_0 = new ListItem();
            li_0.Text = "Value of '" + value_rcc_out_of_state_state + "' is Invalid.";
            li_0.Value = value_rcc_out_of_state_state;
            ddl_rcc_out_of_state_state.Items.Add(li_0);
            ddl_rcc_out_of_state_state.SelectedValue = value_rcc_out_of_state_state;
        }
    }

    /// <summary>
    /// Reads a stored race code as a checkbox value. 2 gives true. 0, 1 and any other number give
    /// false, so an unanswered field shows as unchecked. A DBNull cell makes Convert.ToInt16 throw
    /// InvalidCastException before any of the checks run.
    /// </summary>
    protected bool Convert_SQLTo_MN_Boolean(DataRow dr_students, string raceFieldName)
    {
        // The field name must match one of the five names exactly, including case. Any other name
        // takes the else path without reading the row.
        if ((raceFieldName == "EthnicityIndian") ||
            (raceFieldName == "EthnicityAsian") ||
            (raceFieldName == "EthnicityBlack") ||
            (raceFieldName == "EthnicityPacificIslander") ||
            (raceFieldName == "EthnicityWhite"))
        {
            // The cell is converted to Int16, so a stored value outside that range throws
            // OverflowException.
            var fieldValue = Convert.ToInt16(dr_students[raceFieldName]);

            if (fieldValue == 0)
            {
                // 0 represents Unanswered
                return false;
            }
            else if (fieldValue == 1)
            {
                //1 represents No
                return false;
            }
            else if (fieldValue == 2)
            {
                //2 represents Yes
                return true;
            }
            else
            {
                return false; // Fail safe for school is better than not submitting the data
            }
        }
        else
        {
            // An unrecognised field name raises the programmer prompt and then reads as unchecked.
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return false;
        }
    }

    /// <summary>
    /// The inverse of the reader: unchecked is stored as 1 and checked as 2. Round trip: a stored 0
    /// reads as false and is written back as 1, so saving turns unanswered into No.
    /// </summary>
    protected Int16 Convert_MN_Boolean_To_SQL(bool checkBoxValue, string raceFieldName)
    {
        if ((raceFieldName == "EthnicityIndian") ||
            (raceFieldName == "EthnicityAsian") ||
            (raceFieldName == "EthnicityBlack") ||
            (raceFieldName == "EthnicityPacificIslander") ||
            (raceFieldName == "EthnicityWhite"))
        {
            if (!checkBoxValue)
            {
                // 0 represents Unanswered, but should always be 1 or 2. 
                return 1; //No
            }
            else if (checkBoxValue)
            {
                return 2; //Yes
            }
            else
            {
                return 0; // Fail safe for school is better than not submitting the data
            }
        }
        else
        {
            // For an unrecognised field name, the prompt is raised and 0 is returned, the same
            // code the reader treats as unanswered.
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return 0;
        }
    }
}
