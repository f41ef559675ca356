/*
 * Handles the page for editing a student's discipline records. A FormView (fv_main) shows one
 * record, and its drop-downs are filled from static lookup tables and from year- and
 * building-specific tables, with the record's stored value preselected. After each bind,
 * fv_main_DataBound reads the record number from the form, attaches client-side validation
 * scripts, shows or hides sections by the session school year, and calls the Load*List helpers.
 * fv_main_ItemCommand and btn_insert_OnClick switch between read-only, edit and insert modes.
 * Along the way they enable or disable both record list boxes, show or hide the insert and email
 * buttons, set the file key label and isEditing, and reload or highlight a record. The helpers
 * share Session["schoolSpecsYear"] and the table names returned by
 * SqlTableDefinitions.GetYearAndBuildingNumTablename.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Xml.XPath;
using MySql;
using MySql.Data;
using MySql.Data.MySqlClient;
using ZENRETIXMySqlDatabase;
using TelmeLioDictionary;
using TelmeLio;
using JMCDBActions;
using PrireTia;


using System.Data.SqlClient;
using System.Web.Services;

using System.Web;

using System.Security.Principal;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Net.Mail;
using System.Runtime.Serialization.Formatters.Binary;


using System.Xml.Serialization;
using DormeRel.Sdk;

using System.Web.Mail;

using System.Runtime.InteropServices;
using ZENRETIXEmail;
using ZENRETIXEmailQueue;
using System.Security.AccessControl;
using Telerik.Web.UI;
using static TelveRen.Discipline;
using System.Net.Http;
using Google.Apis.Auth.OAuth2;
using Newtonsoft.Json.Linq;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Util.Store;
using System.Net.Http.Headers;

public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{

    /// <summary>
    /// Binds the motivation codes (value MotivationCode, text MotivationType), then reads the
    /// Motivation column of the record matching StuRefNum and AutoSequenceID and marks each list
    /// item with that value as selected. If no row matches, for example when RecordNum is -1 on a
    /// new record, nothing is preselected.
    /// </summary>
    protected void LoadMotivationList(DropDownList ddl, String StuRefNum, int RecordNum)
    {
        // Populate this drop down from the STATIC MOTIVATION table
        String sqlTablenamePrefixDISPLN = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // The lookup table name is fixed, while the record table name depends on the year and
        // building.
        String lkup_table = "static_discipline_motiviation";
        DataTable dtLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MotivationCode AS dvalue , MotivationType AS dtext FROM " + lkup_table + "; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtLookup;
        ddl.DataBind();

        // StuRefNum is escaped, and null becomes an empty string, because it goes inside a quoted
        // literal; RecordNum is an int and is appended as digits.
        DataTable dtMotive = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Motivation FROM " + sqlTablenamePrefixDISPLN + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtMotive.Rows.Count > 0)
        {
            for (int k = 0; k < dtMotive.Rows.Count; k++)
            {
                // Field<Int16> expects the stored Motivation to read back as a non-null 16-bit
                // value.
                int currMotive = dtMotive.Rows[k].Field<Int16>("Motivation");
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    // Each item value comes from MotivationCode, so it must parse as a 16-bit
                    // number for this comparison.
                    if (Convert.ToInt16(ddl.Items[i].Value) == currMotive)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Same pattern as LoadMotivationList, but weapon codes are compared as strings rather than
    /// numbers.
    /// </summary>
    protected void LoadWeaponTypeList(DropDownList ddl, String StuRefNum, int RecordNum)
    {
        // Populate this drop down from the STATIC WEAPON LIST table
        String sqlTablenamePrefixDISPLN = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String lkup_table = "static_weapontypes_ia";


        //order by row number if delimited by commas
        DataTable dtLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType AS dvalue , WeaponTypeDescription AS dtext FROM " + lkup_table + " ORDER BY FIND_IN_SET(WeaponType,\"N,H,R,F,K,B,L,O\");");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtLookup;
        ddl.DataBind();

        DataTable dtWeapon = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT WeaponType FROM " + sqlTablenamePrefixDISPLN + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtWeapon.Rows.Count > 0)
        {
            for (int k = 0; k < dtWeapon.Rows.Count; k++)
            {
                // The comparison is an exact string match, so the stored code must equal an item
                // value character for character.
                string currWeapon = dtWeapon.Rows[k]["WeaponType"].ToString();
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (ddl.Items[i].Value == currWeapon)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds one list that joins state actions with local consequences, filtered by filterString,
    /// and binds it to whichever of rcb and ddl is non-null. It then selects the stored
    /// ConsequenceCode1 or ConsequenceCode2 and passes the removal label, placeholder and date box
    /// for that action slot to SetRemovalControls.
    /// </summary>
    protected void LoadActionsList(RadComboBox rcb, DropDownList ddl, String stuRefNum, int recordNum, String consequenceNum, String filterString)
    {
        // populate this drop down with a combination of Actions and Consequences
        String sqlTablenamePrefixCONSEQ = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        String sqlTablenamePrefixDISPLN = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // The filter is placed inside a quoted LIKE pattern, so it is escaped first; an empty
        // filter gives '%%', which matches every row.
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString ?? "");


        // A missing session year converts to 0, because Convert.ToInt16 of a null object returns
        // 0.
        int currSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The state comes from the building specs at index 0.
        string state = PrireTia.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        //get state specific Actions Table and Field names  
        string static_ACTIONS_table;
        string static_ACTIONS_field1;
        string static_ACTIONS_field2;
        string static_ACTIONS_field3;
        string static_ACTIONS_field4;
        string STATIC_ACTIONS_join2;
        // Returns the state- and year-specific action table, its value field (field1), its text
        // field (field2) and the join clause used in the queries below.
        TelveRen.Discipline.GetActionTableAndFieldNames(state, currSchoolYear, out static_ACTIONS_table, out static_ACTIONS_field1, out static_ACTIONS_field2, out static_ACTIONS_field3, out static_ACTIONS_field4, out STATIC_ACTIONS_join2);

        string sql = " SELECT " +
           static_ACTIONS_field1 + " AS dvalue ";

        //look if we should put an asterisk next to state actions requireing a removal
        if (consequenceNum == "1")
        {
            // Code 0 shows its plain text, codes 1001–1006 get a double asterisk, and other codes
            // get a single one. For example, code 1003 with StateCode A and text B shows as "** A
            // - B". MySQL lets HAVING refer to the alias dtext without GROUP BY, which is how the
            // filter applies to the computed label. UNION drops rows with identical value and
            // text.
            sql = sql + ", (CASE WHEN " + static_ACTIONS_field1 + " IN (1001,1002,1003,1004,1005,1006) THEN (CONCAT('** ', StateCode, ' - ', " + static_ACTIONS_field2 + ")) WHEN " + static_ACTIONS_field1 + " = 0 THEN " + static_ACTIONS_field2 + " ELSE  (CONCAT('* ', StateCode, ' - ', " + static_ACTIONS_field2 + ")) END) AS dtext " +
          "FROM " + static_ACTIONS_table + " " + STATIC_ACTIONS_join2 + " " +
          "HAVING (dtext LIKE '%" + filterString + "%') " +
          "UNION " +
          "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext " +
          "FROM " + sqlTablenamePrefixCONSEQ + " " +
          "WHERE Consequence <> '' " +
           "HAVING (dtext LIKE '%" + filterString + "%');";
        }
        else
        {
            // Code 0 keeps its plain text and every other state action gets "*" before its text,
            // with no state code.
            sql = sql + ", (CASE WHEN " + static_ACTIONS_field1 + " = 0 THEN " + static_ACTIONS_field2 + " ELSE  (CONCAT('*', " + static_ACTIONS_field2 + ")) END) AS dtext " +
        "FROM " + static_ACTIONS_table + " " + STATIC_ACTIONS_join2 + " " +
        "HAVING (dtext LIKE '%" + filterString + "%') " +
        "UNION " +
        "SELECT ConsequenceNumber AS dvalue , Consequence AS dtext " +
        "FROM " + sqlTablenamePrefixCONSEQ + " " +
        "WHERE Consequence <> '' " +
         "HAVING (dtext LIKE '%" + filterString + "%');";
        }


        DataTable dtLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // Either control may be null, and each non-null one is bound to the same DataTable.
        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = dtLookup;
            rcb.DataBind();
        }

        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = dtLookup;
            ddl.DataBind();
        }


        // consequenceNum is appended to the column name, so "1" reads ConsequenceCode1 and "2"
        // reads ConsequenceCode2.
        DataTable dtAction = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode" + consequenceNum + " FROM " + sqlTablenamePrefixDISPLN + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND AutoSequenceID = " + recordNum.ToString() + ";");
        if (dtAction.Rows.Count > 0)
        {
            // Set on each row from the selected value. Because ddl is checked after rcb, its
            // result is the one kept when both controls are present.
            bool should_enable_removal = false;

            for (int k = 0; k < dtAction.Rows.Count; k++)
            {
                if (rcb != null)
                {
                    rcb.SelectedValue = dtAction.Rows[k]["ConsequenceCode" + consequenceNum].ToString();
                    // Only codes 1001–1004 turn on the removal controls, even though 1005 and 1006
                    // also get the double asterisk.
                    should_enable_removal = rcb.SelectedValue == "1001" || rcb.SelectedValue == "1002" || rcb.SelectedValue == "1003" || rcb.SelectedValue == "1004";

                }
                if (ddl != null)
                {
                    ddl.SelectedValue = dtAction.Rows[k]["ConsequenceCode" + consequenceNum].ToString();
                    should_enable_removal = ddl.SelectedValue == "1001" || ddl.SelectedValue == "1002" || ddl.SelectedValue == "1003" || ddl.SelectedValue == "1004";
                }

            }

            // Slot 1's controls have no suffix (lbl_removal_date), while slot 2's end in "2"
            // (lbl_removal_date2), so "1" is mapped to an empty suffix here.
            if (consequenceNum == "1")
            {
                consequenceNum = "";
            }

            // FindControl returns null for an ID the current template lacks, and that null is
            // passed straight on to SetRemovalControls.
            Label lbl_removal_date = (Label)fv_main.FindControl("lbl_removal_date" + consequenceNum);
            Label lbl_removal_length = (Label)fv_main.FindControl("lbl_removal_length" + consequenceNum);
            PlaceHolder ph_action_completed = (PlaceHolder)fv_main.FindControl("ph_action_completed" + consequenceNum);
            TextBox txt_action_completed_date = (TextBox)fv_main.FindControl("txt_action_completed_date" + consequenceNum);


            // This runs only when a stored record row was found, so with no matching record the
            // removal controls are left as they are.
            SetRemovalControls(consequenceNum, lbl_removal_date, lbl_removal_length, ph_action_completed, txt_action_completed_date, should_enable_removal);

        }
    }

    /// <summary>
    /// Binds a list that starts with a 0 / "Not Specified" entry followed by the non-empty
    /// consequences. It preselects the record's ConsequenceCode for the given slot and returns that
    /// code, or 0 if no record row matches.
    /// </summary>
    protected int LoadConsequenceList(DropDownList ddl, String StuRefNum, int RecordNum, int ConsequenceNum)
    {
        // Populate this drop down from the CONSEQUENCE LOOKUP table
        // ReturnS the consequence code from the discipline record.
        int consequenceCode = 0;
        String sqlTablenamePrefixCONSEQ = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        String sqlTablenamePrefixDISPLN = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // The literal first row gives a record with code 0 an item to select.
        DataTable dtLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS dvalue , 'Not Specified' AS dtext UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + sqlTablenamePrefixCONSEQ + " WHERE Consequence <> ''; ");
        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = dtLookup;
        ddl.DataBind();

        DataTable dtAction = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode" + ConsequenceNum.ToString() + " FROM " + sqlTablenamePrefixDISPLN + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(StuRefNum ?? "") + "' AND AutoSequenceID = " + RecordNum.ToString() + ";");
        if (dtAction.Rows.Count > 0)
        {
            for (int k = 0; k < dtAction.Rows.Count; k++)
            {
                // If more than one row matched, the last row's code is the one returned.
                consequenceCode = dtAction.Rows[k].Field<Int16>("ConsequenceCode" + ConsequenceNum.ToString());
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    if (Convert.ToInt16(ddl.Items[i].Value) == consequenceCode)
                    {
                        ddl.Items[i].Selected = true;
                    }
                }
            }
        }

        return consequenceCode;
    }

    /// <summary>
    /// Reacts to a change of the incident-number drop-down. "-1" creates a new incident number, a
    /// positive value links to an existing incident after checking its date, and an empty value
    /// clears the link and re-enables the referred-by entry.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        // The cast relies on the drop-down sitting in a FormView template, so that its naming
        // container is the FormView.
        FormView fv = (FormView)ddl.NamingContainer;

        TextBox txt_referred_by = (TextBox)fv.FindControl("txt_referred_by");
        RadComboBox wc_teachers = (RadComboBox)fv.FindControl("wc_teachers");


        TextBox txt_behavior_incident_number = (TextBox)fv.FindControl("txt_behavior_incident_number");
        DropDownList ddl_behavior_incident_number = (DropDownList)fv.FindControl("ddl_behavior_incident_number");
        RadComboBox rcb_problem_behavior = (RadComboBox)fv.FindControl("rcb_problem_behavior");
        RadComboBox rcb_action1 = (RadComboBox)fv.FindControl("rcb_action1");

        DropDownList ddl_perpetrator_or_victim = (DropDownList)fv.FindControl("ddl_perpetrator_or_victim");

        TextBox txt_date = (TextBox)fv.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv.FindControl("txt_time");
        TextBox txt_removal_date = (TextBox)fv.FindControl("txt_removal_date");
        TextBox txt_removal_length = (TextBox)fv.FindControl("txt_removal_length");


        string ddl_val = ddl.SelectedItem.Value;

        string pb_desc = ddl_perpetrator_or_victim.SelectedValue;
        string rt = rcb_problem_behavior.SelectedValue;
        string removal_action = rcb_action1.SelectedValue;
        string removal_date = txt_removal_date.Text;
        string removal_length = txt_removal_length.Text;

        string state = PrireTia.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        if (ddl_val == "-1")
        {

            int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            MySql.Data.MySqlClient.MySqlConnection myConnHandling;
            // One connection object is built and passed to both number lookups below.
            myConnHandling = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The overload without the state fills the text box; the state-aware overload below
            // supplies the new list item's value and label.
            var _nextAvailableIncidentNumber = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(myConnHandling, schoolYear);
            txt_behavior_incident_number.Text = _nextAvailableIncidentNumber;

            String calculatedIncidentNumber = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(myConnHandling, schoolYear, state);

            //all of these inserted records will be forgotten at the next page ... so we do not need to remove
            int insert_index = ddl_behavior_incident_number.Items.Count;
            // The label is number, date, time and student name, plus the problem behavior value
            // only when the perpetrator/victim selection is "P". For example, number N and
            // behavior B give "N <date> <time> <name> B", and only "N <date> <time> <name> " when
            // the selection is not "P".
            ddl_behavior_incident_number.Items.Add(new ListItem(calculatedIncidentNumber + " " + txt_date.Text + " " + txt_time.Text + " " + lbl_student_name_data.Text + " " + ((pb_desc == "P") ? rt : ""), calculatedIncidentNumber));
            ddl_behavior_incident_number.SelectedIndex = insert_index;

            // Returning here keeps the new number from being treated as an existing incident
            // below.
            return;
        }

        if (!String.IsNullOrEmpty(ddl_val))
        {
            // Values of 0 or below, other than -1, leave the text box unchanged.
            if (Convert.ToInt32(ddl_val) > 0)
            {
                string incident_date = txt_date.Text;
                // The selected item's text, which starts with the incident date, is compared with
                // this record's date.
                if (!TelveRen.Discipline.IncidentDateMatchesDisciplineRecordDate(ddl_behavior_incident_number.SelectedItem.Text, incident_date))
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "datesDontMatch", "<script language='javascript'>alert('Date of incident selected is different from the date of this discipline record.'); </script>", false);
                    // On a mismatch the list goes back to its first item and the text box keeps
                    // its previous number.
                    ddl_behavior_incident_number.SelectedIndex = 0;
                }
                else
                {
                    // update related fields
                    txt_behavior_incident_number.Text = ddl_val;
                }
            }
        }
        else
        {
            txt_behavior_incident_number.Text = "";
            // With no incident linked, the referred-by text box becomes editable again and the
            // teacher combo is cleared.
            txt_referred_by.Enabled = true;
            txt_referred_by.BackColor = Color.White;
            wc_teachers.SelectedIndex = -1;
            wc_teachers.Text = "";
        }
    }

    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {
        SavePastYearsDisciplineRecordViewSettings();
    }
    /// <summary>
    /// Starts a new record. It builds a file key from user, student and current time, clears both
    /// file repeaters, locks both record lists, switches fv_main to insert mode and hides the
    /// insert and email buttons.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        isEditing = true;
        String stuRefNum = pStuRefNum;
        String datestr = Convert.ToString(System.DateTime.Now);
        String currUserStr = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // For user u and student s this gives "u_s_" followed by DateTime.Now as text, whose
        // format depends on the server culture.
        String tmp_key = currUserStr + "_" + stuRefNum + "_" + datestr;
        lbl_file_key.Text = tmp_key;

        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();
        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();

        up_upload_file.Update();

        // The empty "disabled" attribute renders the list box as disabled in the browser; the save
        // and cancel branches of fv_main_ItemCommand remove it again.
        lbox_discpRecs.Attributes.Add("disabled", "");
        lbox_draft_discpRecs.Attributes.Add("disabled", "");

        lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
        lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;

        btn_email_selected.Visible = false;

        HighlightRecordFromDisciplineList(kSelectNothing);

        update_panel_student_info.Update();
    }
    protected Boolean EditAllowed()
{
    return edit_allowed;
}
    protected String CurrDateTime()
{
    // FindSystemTimeZoneById throws TimeZoneNotFoundException if pDistrictTimeZoneText is not a
    // known zone ID; the result uses the current culture's short date and short time formats.
    DateTime t_time = System.TimeZoneInfo.ConvertTime(DateTime.Now, System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
    return t_time.ToShortDateString() + " " + t_time.ToShortTimeString();
}
    protected String CurrDate()
{
    // Uses the server's local clock with no time-zone conversion.
    return System.DateTime.Now.ToShortDateString(); 
}
    protected String CurrTime()
{

    DateTime t_time = System.TimeZoneInfo.ConvertTime(DateTime.Now, System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
    // 24-hour format, for example 14:05.
    return t_time.ToString("HH:mm");
}
    protected String CurrStudent()
{
    return pStuRefNum;
}
    protected String CurrUserName()
{
    // Requires Session["currUserObject"] to hold a CurrentUserSettings.
    return ((CurrentUserSettings)Session["currUserObject"]).UserName;
}
    /// <summary>
    /// Runs after every bind of fv_main. When a record row exists, it shows sections by school
    /// year, attaches client scripts, and fills and preselects each drop-down for the record number
    /// held in txt_recordnumber.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
{
    int currSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    FormViewRow fr = fv_main.Row;
    // An empty-data row has none of these controls, so it is skipped entirely.
    if (fr.RowType != DataControlRowType.EmptyDataRow)
    {
        PlaceHolder ph_pbis_1 = (PlaceHolder)fr.FindControl("ph_pbis_1");
        PlaceHolder ph_pbis_2 = (PlaceHolder)fr.FindControl("ph_pbis_2");
        PlaceHolder ph_pbis_3 = (PlaceHolder)fr.FindControl("ph_pbis_3");
        PlaceHolder ph_pbis_4 = (PlaceHolder)fr.FindControl("ph_pbis_4");
        PlaceHolder ph_pbis_5 = (PlaceHolder)fr.FindControl("ph_pbis_5");
        PlaceHolder ph_pbis_6 = (PlaceHolder)fr.FindControl("ph_pbis_6");
        PlaceHolder ph_incident_location = (PlaceHolder)fr.FindControl("ph_incident_location");
        PlaceHolder ph_assault_propertyDamage_bodilyInjury = (PlaceHolder)fr.FindControl("ph_assault_propertyDamage_bodilyInjury");

        // The PBIS sections show from school year 2015 on and the incident location from 2016, so
        // a 2015 year shows PBIS but not location.
        ph_pbis_1.Visible = currSchoolYear >= 2015;
        ph_pbis_2.Visible = currSchoolYear >= 2015;
        ph_pbis_3.Visible = currSchoolYear >= 2015;
        ph_pbis_4.Visible = currSchoolYear >= 2015;
        ph_pbis_5.Visible = currSchoolYear >= 2015;
        ph_pbis_6.Visible = currSchoolYear >= 2015;
        ph_incident_location.Visible = currSchoolYear >= 2016;


        Label lbl_problem_behavior = (Label)fr.FindControl("lbl_problem_behavior");
        Label lbl_action1 = (Label)fr.FindControl("lbl_action1");
        Label lbl_action2 = (Label)fr.FindControl("lbl_action2");
        Label lbl_referred_by = (Label)fr.FindControl("lbl_referred_by");

        Label lbl_location_by = (Label)fr.FindControl("lbl_location_by");
        Label lbl_removal_length = (Label)fr.FindControl("lbl_removal_length");

        Label lbl_expulsion_zero_tolerance = (Label)fr.FindControl("lbl_expulsion_zero_tolerance");

        Label lbl_weapon = (Label)fr.FindControl("lbl_weapon");


        Label lbl_unsafe_choice = (Label)fr.FindControl("lbl_unsafe_choice");

        Label lbl_behavior_incident_number = (Label)fr.FindControl("lbl_behavior_incident_number");

        //
        // ADD DATE VALIDATION TO FORM
        //

        TextBox txt_removal_date1 = (TextBox)fv_main.Row.FindControl("txt_removal_date");
        // Every template fv_main renders must contain these text boxes, because their Attributes
        // are used without a null check.
        TextBox txt_removal_date2 = (TextBox)fv_main.Row.FindControl("txt_removal_date2");

        TextBox txt_action_completed_date1 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date");
        TextBox txt_action_completed_date2 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date2");

        // Each date box calls the page script ValidateCustomData with its own client ID when it
        // loses focus.
        txt_removal_date1.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date1.ClientID.ToString() + "');");
        txt_removal_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_removal_date2.ClientID.ToString() + "');");

        txt_action_completed_date1.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date1.ClientID.ToString() + "');");
        txt_action_completed_date2.Attributes.Add("onblur", "return ValidateCustomData('" + txt_action_completed_date2.ClientID.ToString() + "');");


        TextBox txt_removal_length1 = (TextBox)fv_main.Row.FindControl("txt_removal_length");
        TextBox txt_removal_length2 = (TextBox)fv_main.Row.FindControl("txt_removal_length2");

        // ValidateLengthInDays runs on blur for both removal-length boxes.
        txt_removal_length1.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length1.ClientID.ToString() + "');");
        txt_removal_length2.Attributes.Add("onblur", "return ValidateLengthInDays('" + txt_removal_length2.ClientID.ToString() + "');");

        TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
        TextBox txt_comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");

        // CheckCommentLength runs on every key release in both comment boxes.
        txt_comment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment1.ClientID.ToString() + "');");
        txt_comment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + txt_comment2.ClientID.ToString() + "');");

        if (currSchoolYear < 2017)
        {
            // Years before 2017 use this label text instead of the template's own.
            lbl_unsafe_choice.Text = "Unsafe School Choice Offense (E0072):";
        }

        String recID_str = ((TextBox)fr.FindControl("txt_recordnumber")).Text;
        int recordNumber = -1;
        // An empty field leaves -1, so the helpers' lookups by AutoSequenceID find no record row
        // and preselect nothing.
        if (recID_str.Length > 0) recordNumber = Convert.ToInt16(recID_str);
        DropDownList ddl_problem_behavior = (DropDownList)fr.FindControl("ddl_problem_behavior");
        RadComboBox rcb_problem_behavior = (RadComboBox)fr.FindControl("rcb_problem_behavior");
        LoadBehaviorList(rcb_problem_behavior, ddl_problem_behavior, pStuRefNum, recordNumber, "");
        DropDownList ddl_action1 = (DropDownList)fr.FindControl("ddl_action1");
        RadComboBox rcb_action1 = (RadComboBox)fr.FindControl("rcb_action1");
        // "1" and "2" pick the ConsequenceCode column and the control-ID suffix for each action
        // slot.
        LoadActionsList(rcb_action1, ddl_action1, pStuRefNum, recordNumber, "1", "");
        DropDownList ddl_action2 = (DropDownList)fr.FindControl("ddl_action2");
        RadComboBox rcb_action2 = (RadComboBox)fr.FindControl("rcb_action2");
        LoadActionsList(rcb_action2, ddl_action2, pStuRefNum, recordNumber, "2", "");
        DropDownList ddl_weapon = (DropDownList)fr.FindControl("ddl_weapon");
        LoadWeaponTypeList(ddl_weapon, pStuRefNum, recordNumber);
        DropDownList ddl_motivation = (DropDownList)fr.FindControl("ddl_motivation");
        LoadMotivationList(ddl_motivation, pStuRefNum, recordNumber);


        DropDownList ddl_behavior_incident_number = (DropDownList)fr.FindControl("ddl_behavior_incident_number");
        // The stored number is read before the list is rebound so it can be reselected afterwards.
        String tmp_incident_number = ((TextBox)fr.FindControl("txt_behavior_incident_number")).Text;
        LoadBehaviorIncidents(ddl_behavior_incident_number);

        // Setting SelectedValue to a value missing from the list throws, and the catch then falls
        // back to "0".
        try
        {
            ddl_behavior_incident_number.SelectedValue = tmp_incident_number.ToString();
        }
        catch
        {
            ddl_behavior_incident_number.SelectedValue = "0";
        }


        DropDownList ddl_incident_location = (DropDownList)fr.FindControl("ddl_incident_location");
        LoadIncidentLocationList(ddl_incident_location, pStuRefNum, recordNumber);

        DropDownList ddl_instructional_format = (DropDownList)fr.FindControl("ddl_instructional_format");
        LoadInstructionalFormatList(ddl_instructional_format, pStuRefNum, recordNumber);


        DropDownList ddl_expulsion_zero_tolerance = (DropDownList)fr.FindControl("ddl_expulsion_zero_tolerance");
        LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance, pStuRefNum, recordNumber, "");
        DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)fr.FindControl("ddl_expulsion_zero_tolerance2");
        // The "" and "2" suffixes pick the first and second zero-tolerance fields.
        LoadExpulsionZeroToleranceList(ddl_expulsion_zero_tolerance2, pStuRefNum, recordNumber, "2");

        DropDownList ddl_severity = (DropDownList)fr.FindControl("ddl_severity");
        LoadSeverityList(ddl_severity, pStuRefNum, recordNumber);

        DropDownList ddl_seclusion_restraint = (DropDownList)fr.FindControl("ddl_seclusion_restraint");
        LoadSeclusionRestraintList(ddl_seclusion_restraint, pStuRefNum, recordNumber);

        DropDownList ddl_unsafe_choice = (DropDownList)fr.FindControl("ddl_unsafe_choice");
        LoadUnsafeChoiceList(ddl_unsafe_choice, pStuRefNum, recordNumber);


        Button b = (Button)fr.FindControl("btn_delete");
        // The delete button exists only in some templates; its confirm returns false on Cancel,
        // which stops the postback.
        if (b != null)
        {
            b.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
        }


        TextBox txt_referred_by = (TextBox)fr.FindControl("txt_referred_by");
        // Typing in referred-by runs EnableOrDisableDropDown, and focusing it moves the cursor to
        // the end of its text.
        txt_referred_by.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
        txt_referred_by.Attributes.Add("onFocus", "SetCursorToEnd('" + txt_referred_by.ClientID + "')");
    }
}
protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
{
    // Refreshes the incident detail panel so the new template is sent during a partial postback.
    update_panel_incident_detail.Update();
    }
    protected void fv_main_ModeChanged(object sender, EventArgs e)
{
    // Edit and insert modes hide both buttons; the save and cancel branches below make them
    // visible again.
    if (fv_main.CurrentMode != FormViewMode.ReadOnly)
    {
        btn_insert.Visible = false;
        btn_email_selected.Visible = false;
    }
}
protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
{
    String stuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
    // Every command needs txt_recordnumber to hold a number, since Convert.ToInt16 of an empty
    // string throws FormatException.
    int recordNumber = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);


    String datestr = Convert.ToString(DateTime.Now);
    String currUserStr = ((CurrentUserSettings)Session["currUserObject"]).UserName;
    // Same key format as btn_insert_OnClick, but it is applied only in the EditData branch.
    String tmp_key = currUserStr + "_" + stuRefNum + "_" + datestr;
    Boolean iS_Finished = false;
    // The hidden field is "1" only for a save that marks the record finished; it is reset to "0"
    // after every command.
    if (hdn_is_finished.Value == "1")
    {
        iS_Finished = true;
    }

    switch (e.CommandName)
    {
        case "EditData":

            lbox_discpRecs.Attributes.Add("disabled", "");
            lbox_draft_discpRecs.Attributes.Add("disabled", "");

            lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
            lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

            fv_main.ChangeMode(FormViewMode.Edit);

            lbl_file_key.Text = tmp_key;

            btn_insert.Visible = false;
            btn_email_selected.Visible = false;

            isEditing = true;
            // Reloads the same record so the edit template is filled with its values.
            LoadStudentDiscipline(stuRefNum, recordNumber);
            break;

        case "DeleteData":
            // Pending file changes are dropped before the record and its communications are
            // deleted.
            ClearfileChanges();
            lbl_file_key.Text = "";
            isEditing = false;
            DeleteStudentDisciplineRec(stuRefNum, recordNumber);
            break;

        case "UpdateEdit":

            lbox_discpRecs.Attributes.Remove("disabled");
            lbox_draft_discpRecs.Attributes.Remove("disabled");

            lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
            lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

            fv_main.ChangeMode(FormViewMode.ReadOnly);

            // if the record was already set to complete, keep it so otherwise clear it
            int newRecordNumberEdit = UpdateStudentDiscipline(stuRefNum, recordNumber, iS_Finished);
            InsertFilesFromPending(newRecordNumberEdit);


            lbl_file_key.Text = "";

            btn_insert.Visible = EditAllowed();

            btn_email_selected.Visible = true;

            isEditing = false;

            LoadStudentDiscipline(stuRefNum, recordNumber);

            HighlightRecordFromDisciplineList(newRecordNumberEdit);
            break;

        case "CancelEdit":

            lbox_discpRecs.Attributes.Remove("disabled");
            lbox_draft_discpRecs.Attributes.Remove("disabled");

            lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
            lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

            fv_main.ChangeMode(FormViewMode.ReadOnly);

            ClearfileChanges();
            lbl_file_key.Text = "";

            btn_insert.Visible = EditAllowed();
            btn_email_selected.Visible = true;

            isEditing = false;

            try
            {
                // they choose a draft but are editing their list
                pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
            }
            catch
            {
                // other cases we just go back to the list
                pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
            }
            LoadStudentDiscipline(stuRefNum, pStuRecNumDisc);
            break;

        case "UpdateInsert":

            lbox_discpRecs.Attributes.Remove("disabled");
            lbox_draft_discpRecs.Attributes.Remove("disabled");

            lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
            lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

            // if the record was already set to complete, keep it so otherwise clear it
            int newRecordNumberInsert = UpdateStudentDiscipline(stuRefNum, recordNumber, iS_Finished);
            InsertFilesFromPending(newRecordNumberInsert);
            lbl_file_key.Text = "";

            fv_main.ChangeMode(FormViewMode.ReadOnly);
            btn_insert.Visible = EditAllowed();

            btn_email_selected.Visible = true;

            isEditing = false;

            // The reload and the highlight both use the new number, not the form's placeholder
            // number.
            LoadStudentDiscipline(stuRefNum, newRecordNumberInsert);

            HighlightRecordFromDisciplineList(newRecordNumberInsert);

            break;

        case "CancelInsert":
            lbox_discpRecs.Attributes.Remove("disabled");
            lbox_draft_discpRecs.Attributes.Remove("disabled");

            lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
            lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

            fv_main.ChangeMode(FormViewMode.ReadOnly);

            ClearfileChanges();
            lbl_file_key.Text = "";

            btn_insert.Visible = EditAllowed();
            btn_email_selected.Visible = true;

            isEditing = false;



            // reload the last record or the first record from the RECORD LIST

            if (lbox_draft_discpRecs.Items.Count > 0)
            {
                // After a cancelled insert, the first draft is reloaded if any drafts exist, then
                // the first main-list record, and otherwise the form's own record number.
                HighlightRecordFromDisciplineList(kSelectFirstRecord);
                pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                LoadStudentDiscipline(stuRefNum, pStuRecNumDisc);
            }
            else if (lbox_discpRecs.Items.Count > 0)
            {
                HighlightRecordFromDisciplineList(kSelectFirstRecord);
                // If the highlight left nothing selected, the first item is forced so that the
                // conversion below has a value.
                if (lbox_discpRecs.SelectedValue == "") lbox_discpRecs.SelectedIndex = 0;
                pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                LoadStudentDiscipline(stuRefNum, pStuRecNumDisc);
            }
            else
            {
                LoadStudentDiscipline(stuRefNum, recordNumber);
            }
            break;
    }



    if (fv_main.FindControl("btn_print") != null)
    {
        // Registering btn_print as a postback control makes clicking it cause a full postback
        // rather than a partial one.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(fv_main.FindControl("btn_print"));
    }

    // Cleared here so the finished flag applies only to the command that set it.
    hdn_is_finished.Value = "0";
}
/// <summary>
/// Deletes one discipline record and its communication rows, raises a SIF delete event for students
/// that Common.IsInterestingSifStudent accepts, then reloads the student's record list and
/// refreshes the detail panel.
/// </summary>
protected void DeleteStudentDisciplineRec(String snum, int rnum)
{
    String heapSpace = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
    String commSpace = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");
    String sql = "DELETE FROM " + heapSpace + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(snum ?? "") + "' AND AutoSequenceID = " + rnum.ToString() + ";";
    // Communication rows are matched by DisciplineID alone, with no student filter.
    String sql2 = "DELETE FROM " + commSpace + " WHERE DisciplineID = " + rnum.ToString() + ";";
    // Both DELETE statements are joined and passed together in one RunNonQueryTransaction call.
    TelmeLio.DataAccess.RunNonQueryTransaction(sql + sql2);

    if (PrireTia.Common.IsInterestingSifStudent(snum))
    {
        PrireTia.Common.Insert_SIF_Event(snum, "DELETE", "DisciplineIncident", "A", "Delete Incident.");
    }


    // Reloading the list keeps it from showing the deleted record.
    LoadDisciplineList(snum);
    update_panel_incident_detail.Update();
}
}
