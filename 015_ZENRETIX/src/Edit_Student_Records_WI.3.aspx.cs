/*
 * Code-behind for a page that lets staff view, add, edit and delete a student's discipline records
 * and the incident numbers, actions and terms attached to them. When the FormView `fv_main` binds,
 * `fv_main_DataBound` fills its drop-downs from year- and building-specific tables and wires
 * client-side validators onto its text boxes. Buttons in the form raise `fv_main_ItemCommand`,
 * which switches the form between read-only, edit and insert modes and saves, cancels or deletes.
 * It also disables or re-enables the two record list boxes and sets or clears the upload key in
 * `lbl_file_key` that pending file uploads are grouped under. Shared state includes the page
 * properties `pStuRefNum` and `pStuRecNumDisc`, the `isEditing` flag, the hidden field
 * `hdn_is_finished`, and the session entries "schoolSpecsYear" and "currUserObject".
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TelmeLio;
using Telerik.Web.UI;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Web.Services;
using System.Web.Configuration;
using RalvoBex.Ods.Sdk.SystemDescriptors;
using RalvoBex.Ods.Sdk.Populators;
using ZENRETIX._Web.Code.Hangfire;
using ZENRETIX._Web.Code.Library.API.Ralvobex4.Training;
using BririVio;
using Encryption;
using RestSharp;
using RalvoBex.Ods.Sdk.Models.Resources;
using RalvoBex.Ods.Sdk.Models.Resources.ValueSetConstant;
using RalvoBex.Ods.Sdk.Models.ComplexTypes;
using System.Net.Http;
using System.Net.Http.Headers;

public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page
{
    /// <summary>
    /// Turns a string into a quoted SQL literal for the string-built queries below: the value is
    /// escaped with MySqlHelper.EscapeString and wrapped in single quotes, and null is treated as
    /// empty, giving ''.
    /// </summary>
    private static string SqlQuotedValue(string value)
    {
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }

    #region 'LoadActionList'

    /// <summary>
    /// Fills the action list for one action slot of a record. It builds one UNION query from up to
    /// three sources: the state action table, any PBIS custom actions already stored on this
    /// record, and the consequences table. The result is bound to whichever of `rcb` and `ddl` is
    /// not null, and the code stored on the record is then selected. `consequenceNum` picks the
    /// column, so 2 reads ConsequenceCode2.
    /// </summary>
    protected void LoadActionList(RadComboBox rcb, DropDownList ddl, string stuRefNum, int recordNum, int consequenceNum, string filterString)
    {
        // Both table names are resolved per school year and building, so the same query text
        // targets a different physical table for each building and year.
        string cName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        string dName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        //Get actions and settings for currently logged in user's district/building.
        short _schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The state of the first building spec decides which action table and column names the
        // helper returns.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string action_table_name = "";
        string action_recnum = "";
        string action_name = "";
        string action_rec_filter = "";
        string action_name_w_asterisks = "";

        // The helper fills the ref strings with the table name, key column, display column and
        // WHERE filter that the queries below splice in as raw SQL text.
        TelveRen.Discipline.GetActionTableAndFieldNames(state, _schoolSpecsYear, ref action_table_name, ref action_recnum, ref action_name, ref action_rec_filter, ref action_name_w_asterisks, "");

        //Get the PBIS actions that may be stored as custom actions on this record.
        string actionCode = "PBIS";
        string custom_actions_table_name = "";
        string custom_action_recnum = "";
        string custom_action_name = "";
        string custom_action_name_w_asterisks = "";
        string custom_action_rec_filter = "";

        TelveRen.Discipline.GetActionTableAndFieldNames(actionCode, _schoolSpecsYear, ref custom_actions_table_name, ref custom_action_recnum, ref custom_action_name, ref custom_action_name_w_asterisks, ref custom_action_rec_filter, "");

        // The filter is escaped because it is pasted inside LIKE '%...%' patterns; an empty filter
        // gives '%%', which matches every non-NULL text.
        string filter = MySqlHelper.EscapeString(filterString ?? "");

        DataTable actionTable;
        DataTable dtDiscRec;
        DataTable dt;

        // Reads the distinct ConsequenceCodeN values of this record, keeping only rows whose join
        // to the custom action table finds a match; an empty result means no custom branch is
        // added below.
        dtDiscRec = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT d.ConsequenceCode" + consequenceNum.ToString() + " " +
                                                        "FROM " + dName + " d " +
                                                        "JOIN " + custom_actions_table_name + " act ON d.ConsequenceCode1 = act." + custom_action_recnum + " " +
                                                        "WHERE d.StuRefNum = " + SqlQuotedValue(stuRefNum) + " AND d.AutoSequenceID = " + recordNum.ToString() + ";");

        string union_custom_actions_string = "";

        // Only when stored custom codes exist is a third UNION branch built, so a PBIS action
        // saved on the record can still be shown and selected.
        if (dtDiscRec.Rows.Count > 0)
        {
            // Custom action text is prefixed with '^'. The Vvalue/Vtext aliases do not matter to
            // the caller, because a UNION takes its column names from its first SELECT, so every
            // row comes back as dvalue/dtext.
            union_custom_actions_string = "UNION SELECT " + custom_action_recnum + " AS Vvalue , " +
                                          "(CONCAT('^', " + custom_action_name + ")) AS Vtext " +
                                          "FROM " + custom_actions_table_name + " ";
            union_custom_actions_string += "WHERE " + custom_action_recnum + " IN (";

            // Builds a comma-separated IN list from the fetched codes, unquoted; for example,
            // codes 12 and 15 give "IN (12, 15)".
            for (int i = 0; i < dtDiscRec.Rows.Count; i++)
            {
                string custom_action_code = dtDiscRec.Rows[i]["ConsequenceCode" + consequenceNum.ToString()].ToString();
                if (i == 0)
                {
                    union_custom_actions_string += custom_action_code;
                }
                else
                {
                    union_custom_actions_string += ", " + custom_action_code;
                }
            }
            // The custom table's own filter text follows the IN list, and the text filter is
            // applied afterwards through HAVING on the alias.
            union_custom_actions_string += ") " + custom_action_rec_filter + " ";
            union_custom_actions_string += "HAVING Vtext LIKE '%" + filter + "%' ";
        }

        // Row 0 of the state action table keeps its plain name, and every other action is prefixed
        // with '*', which the alerts in this page describe as the state-reportable mark. Non-empty
        // consequences are appended. UNION drops duplicate rows across the branches.
        actionTable = DataAccess.RunSqlQuerywithDataTable("SELECT " + action_recnum + " AS dvalue , " +
                                                          "(CASE WHEN " + action_recnum + " = 0 THEN " + action_name + " ELSE (CONCAT('*', " + action_name + ")) END) AS dtext " +
                                                          "FROM " + action_table_name + " " + action_rec_filter + " " +
                                                          "HAVING dtext LIKE '%" + filter + "%' " +
                                                          union_custom_actions_string +
                                                          "UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + cName + " WHERE Consequence <> '' " +
                                                          "HAVING dtext LIKE '%" + filter + "%';");

        // Either control may be passed as null, so each one is bound only when present, using the
        // same table and field names.
        if (rcb != null)
        {
            rcb.DataTextField = "dtext";
            rcb.DataValueField = "dvalue";
            rcb.DataSource = actionTable;
            rcb.DataBind();
        }
        if (ddl != null)
        {
            ddl.DataTextField = "dtext";
            ddl.DataValueField = "dvalue";
            ddl.DataSource = actionTable;
            ddl.DataBind();
        }

        // Reads the code stored on the record to preselect it. When no row matches, for example a
        // new record passed as -1, both controls fall back to "0".
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT ConsequenceCode" + consequenceNum.ToString() +
                                                     " FROM " + dName + " WHERE StuRefNum = " + SqlQuotedValue(stuRefNum) + " AND AutoSequenceID = " + recordNum.ToString() + ";");
        if (dt.Rows.Count > 0)
        {
            string selectedActionCode = dt.Rows[0]["ConsequenceCode" + consequenceNum.ToString()].ToString();
            if (rcb != null)
            {
                rcb.SelectedValue = selectedActionCode;
            }
            if (ddl != null)
            {
                ddl.SelectedValue = selectedActionCode;
            }
        }
        else
        {
            if (rcb != null)
            {
                rcb.SelectedValue = "0";
            }
            if (ddl != null)
            {
                ddl.SelectedValue = "0";
            }
        }
    }

    #endregion 'LoadActionList'

    /// <summary>
    /// Binds the modified-term codes to the drop-down and preselects the ModifiedTerm column of the
    /// given record, or "" when the record is not found. The selection is set before DataBind, and
    /// a ListControl keeps such a pending value and applies it once the items are bound.
    /// </summary>
    protected void LoadModifiedTermList1(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        // Local Variable Definitions
        string mtName = "static_modifiedtermcodes_wi";
        string dName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable modifiedTermTable;

        // Code Execution
        modifiedTermTable = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode AS dvalue , TermDescription AS dtext " +
                                                             "FROM " + mtName + " ;");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = modifiedTermTable;

        // check to see if this is an existing student ...
        DataTable dt;
        dt =
            DataAccess.RunSqlQuerywithDataTable("SELECT ModifiedTerm FROM " + dName + " " +
                                                "WHERE StuRefNum = " + SqlQuotedValue(StuRefNum) + " AND AutoSequenceID = " +
                                                RecordNum.ToString() + ";");
        if (dt.Rows.Count > 0)
        {
            string termCode = dt.Rows[0]["ModifiedTerm"].ToString();
            ddl.SelectedValue = termCode;
        }
        else
        {
            ddl.SelectedValue = "";
        }
        ddl.DataBind();
    }

    /// <summary>
    /// Same as LoadModifiedTermList1, except that the stored selection comes from the ModifiedTerm2
    /// column.
    /// </summary>
    protected void LoadModifiedTermList2(DropDownList ddl, string StuRefNum, int RecordNum)
    {
        // Local Variable Definitions
        string mtName = "static_modifiedtermcodes_wi";
        string dName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        DataTable modifiedTermTable;

        // Code Execution
        modifiedTermTable = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode AS dvalue , TermDescription AS dtext " +
                                                             "FROM " + mtName + " ;");

        ddl.DataTextField = "dtext";
        ddl.DataValueField = "dvalue";
        ddl.DataSource = modifiedTermTable;

        // check to see if this is an existing student ...
        DataTable dt;
        dt =
            DataAccess.RunSqlQuerywithDataTable("SELECT ModifiedTerm2 FROM " + dName + " " +
                                                "WHERE StuRefNum = " + SqlQuotedValue(StuRefNum) + " AND AutoSequenceID = " +
                                                RecordNum.ToString() + ";");
        if (dt.Rows.Count > 0)
        {
            string termCode = dt.Rows[0]["ModifiedTerm2"].ToString();
            ddl.SelectedValue = termCode;
        }
        else
        {
            ddl.SelectedValue = "";
        }
        ddl.DataBind();
    }

    /// <summary>
    /// Handles a change of the incident-number drop-down. "-1" asks for a new incident number, a
    /// positive value picks an existing incident, and an empty value means the record has no
    /// incident number. Each check runs in order, and the first failure shows an alert and resets
    /// the drop-down to its first item.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        // The sibling controls are found through the drop-down's NamingContainer, which is the
        // FormView row it is rendered in.
        FormView fvRow = (FormView)ddl.NamingContainer;

        TextBox txtreferredby = (TextBox)fvRow.FindControl("txt_referred_by");
        RadComboBox rcbreferredby = (RadComboBox)fvRow.FindControl("wc_teachers");
        TextBox txt = (TextBox)fvRow.FindControl("txt_behavior_incident_number");
        DropDownList ddltxt = (DropDownList)fvRow.FindControl("ddl_behavior_incident_number");
        RadComboBox behavior = (RadComboBox)fvRow.FindControl("rcb_problem_behavior");
        RadComboBox action1 = (RadComboBox)fvRow.FindControl("rcb_action1");
        DropDownList perp_or_victim = (DropDownList)fvRow.FindControl("ddl_perpetrator_or_victim");
        TextBox date = (TextBox)fvRow.FindControl("txt_date");
        TextBox time = (TextBox)fvRow.FindControl("txt_time");
        TextBox removaldate = (TextBox)fvRow.FindControl("txt_removal_date_1");
        TextBox removalLength = (TextBox)fvRow.FindControl("txt_removal_length_1");
        TextBox actualRemovalLength = (TextBox)fvRow.FindControl("txt_actual_removal_length_1");

        string val = ddl.SelectedItem.Value;
        // This value is fixed to "P", so every perpetrator-only condition below holds and all of
        // the checks apply.
        string getperp_or_victim = "P";
        string getbehavior = behavior.SelectedValue;
        string getaction = action1.SelectedValue;
        string getremovaldate = removaldate.Text;
        string getremovalLength = removalLength.Text;
        string getActualRemovalLength = actualRemovalLength.Text;

        string districtState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // Order of the checks for a new number: the behavior must be state-reportable, then Action
        // 1 must be reportable, then Action 1 needs an assigned date, a removal length and an
        // actual removal length.
        if (val == "-1") //yet to be assigned new incident id (New Incident ID)
        {
            if (TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(getbehavior, districtState) == false && getperp_or_victim == "P") // only assign incident id for perpetrators.
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
                ddl.SelectedIndex = 0;
            }
            else if (TelveRen.Discipline.IsStateReportableDisciplineAction(getaction, districtState) == false && getperp_or_victim == "P") // only assign incident id for perpetrators.
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
                ddl.SelectedIndex = 0;
            }
            else if (String.IsNullOrEmpty(getremovaldate.Trim()) && getperp_or_victim == "P") // only assign incident id for perpetrators.
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
                ddl.SelectedIndex = 0;
            }
            else if (String.IsNullOrEmpty(getremovalLength.Trim()) && getperp_or_victim == "P") // only assign incident id for perpetrators.
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                ddl.SelectedIndex = 0;
            }
            else if (String.IsNullOrEmpty(getActualRemovalLength.Trim()) && getperp_or_victim == "P") // only assign incident id for perpetrators.
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Actual Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                ddl.SelectedIndex = 0;
            }
            else
            {
                // All checks passed: the next free number goes into the text box. A second call,
                // which also takes the state, supplies the number shown and valued in the new list
                // item.
                short _schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);
                MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                string incidentNumber = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(conn, _schoolSpecsYear);
           
                txt.Text = incidentNumber;

                // If the user changes the months in the session dropdown, we need to reflect the new first available incident id.
                string filterIncidentNumber = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(conn, _schoolSpecsYear, districtState);

                
                // The new item is appended at the old count, so selecting that index selects it;
                // with 3 existing items, the new one lands at index 3.
                int cur_itemcount = ddltxt.Items.Count;
                
                ddltxt.Items.Add(new ListItem(filterIncidentNumber + " " + date.Text + " " + time.Text + " " + lbl_student_name_data.Text + " " + (getperp_or_victim == "P" ? getbehavior : ""), filterIncidentNumber));
                ddltxt.SelectedIndex = cur_itemcount;
            }
        }
        else if (!String.IsNullOrEmpty(val))
        {
            // Convert.ToInt32 needs a numeric value here. A value of "0" or below passes through
            // without any change.
            if (Convert.ToInt32(val) > 0) //selected an existing incident id
            {
                string txtDate = date.Text;
                //check if this date matches the date on the selected incident id
          
                if(TelveRen.Discipline.IncidentDateMatchesDisciplineRecordDate(ddl.SelectedItem.Text, txtDate) == false)
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "datesDontMatch", "<script language='javascript'>alert('Date of incident selected is different from the date of this discipline record.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if (TelveRen.Discipline.IsStateReportableDisciplineProblemBehavior(getbehavior, districtState) == false && getperp_or_victim == "P") // only assign incident id for perpetrators.
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "notStateReportableBehavior", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Problem Behavior.  State-reportable problem behaviors are marked with an asterisk.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if (TelveRen.Discipline.IsStateReportableDisciplineAction(getaction, districtState) == false && getperp_or_victim == "P") // only assign incident id for perpetrators.
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "notStateReportableAction", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please select a state-reportable Action 1.  State-reportable actions are marked with an asterisk.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if (String.IsNullOrEmpty(getremovaldate.Trim()) && getperp_or_victim == "P") // only assign incident id for perpetrators.
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Action Assigned Date for Action 1 if you want to make this record state-reportable.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if (String.IsNullOrEmpty(getremovalLength.Trim()) && getperp_or_victim == "P") // only assign incident id for perpetrators.
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter a Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else if (String.IsNullOrEmpty(getActualRemovalLength.Trim()) && getperp_or_victim == "P") // only assign incident id for perpetrators.
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "perpNeedsActionDate", "<script language='javascript'>alert('Incident IDs are only assigned for state-reportable discipline incidents. Please enter an Actual Removal Length for Action 1 if you want to make this record state-reportable.'); </script>", false);
                    ddl.SelectedIndex = 0;
                }
                else
                {
                    // On success the chosen incident number is copied into the text box that holds
                    // the value for the record.
                    txt.Text = val;
                }
            }
        }
        else //blank incident id: does not apply to this discipline incident id
        {
            // With no incident, the stored number is cleared, the referred-by text box is
            // re-enabled and whitened, and the teacher combo is cleared.
            txt.Text = "";
            txtreferredby.Enabled = true;
            txtreferredby.BackColor = Color.White;
           
            rcbreferredby.SelectedIndex = -1;
            rcbreferredby.Text = "";
        }
    }

    /// <summary>
    /// Each change of the past-year view option is persisted straight away.
    /// </summary>
    protected void ddl_past_year_view_options_SelectedIndexChanged(object sender, EventArgs e)
    {

        SavePastYearsDisciplineRecordViewSettings();
    }

    /// <summary>
    /// Starts a new record. An upload key of user, student and current time is built, for example
    /// "user_123_&lt;date and time text&gt;"; the time text follows the server culture. The
    /// pending-upload and pending-removal lists are emptied, and the record lists are locked until
    /// the form is saved or cancelled.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        isEditing = true;
        string stuRefNum = pStuRefNum;

        // set upload key and clear-out upload and delete lists
        string dateID = Convert.ToString(DateTime.Now);
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string key = user + "_" + stuRefNum + "_" + dateID;
        lbl_file_key.Text  = key;
        rpt_pending_files.DataSource = null;
        rpt_pending_files.DataBind();
        rpt_remove_files.DataSource = null;
        rpt_remove_files.DataBind();
        up_upload_file.Update();

        // Adding a "disabled" attribute with an empty value renders the list box disabled; the
        // save and cancel branches of fv_main_ItemCommand remove it again.
        lbox_discpRecs.Attributes.Add("disabled", "");
        lbox_draft_discpRecs.Attributes.Add("disabled", "");
        lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
        lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
        btn_email_selected.Visible = false;
        // Clears the highlight in the record lists, since the new record has no row yet.
        HighlightRecordFromDisciplineList(kSelectNothing);

        update_panel_student_info.Update();
    }

    /// <summary>
    /// Backs the visibility of the insert button after a save or cancel.
    /// </summary>
    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Converts server time into the district time zone named by pDistrictTimeZoneText;
    /// FindSystemTimeZoneById throws TimeZoneNotFoundException if that id is not known on the
    /// server.
    /// </summary>
    protected string CurrDateTime()
    {
        DateTime datetime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return datetime.ToShortDateString() + " " + datetime.ToShortTimeString();
    }

    protected string CurrDate()
    {
        // Uses the server clock directly, without the district time-zone conversion applied in
        // CurrDateTime and CurrTime.
        return DateTime.Now.ToShortDateString();
    }

    protected string CurrTime()
    {
        DateTime datetime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        // 24-hour format, so 2:05 PM gives "14:05".
        return datetime.ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    protected string CurrUserName()
    {
        return ((CurrentUserSettings)Session["currUserObject"]).UserName;
    }

    


    /// <summary>
    /// Runs each time the FormView binds, in every mode except the empty-data row. It loads all the
    /// lookup lists for the current record and attaches the client-side handlers.
    /// </summary>
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        FormViewRow InsertRow = fv_main.Row;
        if (InsertRow.RowType != DataControlRowType.EmptyDataRow)
        {
            string recno1 = ((TextBox)InsertRow.FindControl("txt_recordnumber")).Text;
            // An empty record number, as in a new form, stays -1, so the loaders find no stored
            // values and fall back to their defaults. Convert.ToInt16 throws OverflowException for
            // numbers above 32767.
            int recno = -1;
            if (recno1.Length > 0)
            {
                recno = Convert.ToInt16(recno1);
            }
            DropDownList ddlbehavior = (DropDownList)InsertRow.FindControl("ddl_problem_behavior");
            RadComboBox rcbbehavior = (RadComboBox)InsertRow.FindControl("rcb_problem_behavior");
            LoadBehaviorList(rcbbehavior, ddlbehavior, pStuRefNum, recno, "");

            DropDownList ddlAction1 = (DropDownList)InsertRow.FindControl("ddl_action1");
            RadComboBox rcbAction1 = (RadComboBox)InsertRow.FindControl("rcb_action1");
            LoadActionList(rcbAction1, ddlAction1, pStuRefNum, recno, 1, "");

            DropDownList ddlAction2 = (DropDownList)InsertRow.FindControl("ddl_action2");
            RadComboBox rcbAction2 = (RadComboBox)InsertRow.FindControl("rcb_action2");
            LoadActionList(rcbAction2, ddlAction2, pStuRefNum, recno, 2, "");

            DropDownList ddlWeapon = (DropDownList)InsertRow.FindControl("ddl_weapon");
            LoadWeaponTypeList(ddlWeapon, pStuRefNum, recno);

            DropDownList ddlincidentnumber = (DropDownList)InsertRow.FindControl("ddl_behavior_incident_number");
            TextBox txtincidentnumber = (TextBox)InsertRow.FindControl("txt_behavior_incident_number");
            // The incident list is loaded first, and then the number saved on the record is
            // selected in it. If that value is not among the items, the setter throws and the
            // selection falls back to "0".
            LoadBehaviorIncidents(ddlincidentnumber);
            try
            {
                ddlincidentnumber.SelectedValue = txtincidentnumber.Text.ToString();
            }
            catch
            {
                ddlincidentnumber.SelectedValue = "0";
            }

            DropDownList ddlincidentLocation = (DropDownList)InsertRow.FindControl("ddl_incident_location");
            LoadIncidentLocationList(ddlincidentLocation, pStuRefNum, recno);

            DropDownList ddlModifiedTerm1 = (DropDownList)InsertRow.FindControl("ddl_modified_term_1");
            LoadModifiedTermList1(ddlModifiedTerm1, pStuRefNum, recno);

            DropDownList ddlModifiedTerm2 = (DropDownList)InsertRow.FindControl("ddl_modified_term_2");
            LoadModifiedTermList2(ddlModifiedTerm2, pStuRefNum, recno);

            Button btnDelete = (Button)InsertRow.FindControl("btn_delete");
            if (btnDelete != null)
            {
                // The confirm dialog returns false on Cancel, which stops the postback so no
                // delete runs.
                btnDelete.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
            }

            TextBox txtreferredby = (TextBox)InsertRow.FindControl("txt_referred_by");
            // Typing in referred-by runs a client function on each key press, and focus runs one
            // that takes the box's rendered ClientID.
            txtreferredby.Attributes.Add("onKeyUp", "EnableOrDisableDropDown()");
            txtreferredby.Attributes.Add("onFocus", "SetCursorToEnd('" + txtreferredby.ClientID + "')");

            TextBox removaldate1 = (TextBox)fv_main.Row.FindControl("txt_removal_date_1");
            TextBox removaldate2 = (TextBox)fv_main.Row.FindControl("txt_removal_date_2");
            TextBox actioncompleteddate1 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date_1");
            TextBox actioncompleteddate2 = (TextBox)fv_main.Row.FindControl("txt_action_completed_date_2");

            // The validators are given each box's ClientID so the client script can reach the
            // rendered element on blur.
            removaldate1.Attributes.Add("onblur", "return ValidateCustomData('" + removaldate1.ClientID.ToString() + "');");
            removaldate2.Attributes.Add("onblur", "return ValidateCustomData('" + removaldate2.ClientID.ToString() + "');");
            actioncompleteddate1.Attributes.Add("onblur", "return ValidateCustomData('" + actioncompleteddate1.ClientID.ToString() + "');");
            actioncompleteddate2.Attributes.Add("onblur", "return ValidateCustomData('" + actioncompleteddate2.ClientID.ToString() + "');");

            TextBox removalLength1 = (TextBox)fv_main.Row.FindControl("txt_removal_length_1");
            TextBox actualRemovalLength1 = (TextBox)fv_main.Row.FindControl("txt_actual_removal_length_1");
            TextBox removalLength2 = (TextBox)fv_main.Row.FindControl("txt_removal_length_2");
            TextBox actualRemovalLength2 = (TextBox)fv_main.Row.FindControl("txt_actual_removal_length_2");

            removalLength1.Attributes.Add("onblur", "return ValidateLengthInDays('" + removalLength1.ClientID.ToString() + "');");
            actualRemovalLength1.Attributes.Add("onblur", "return ValidateLengthInDays('" + actualRemovalLength1.ClientID.ToString() + "');");
            removalLength2.Attributes.Add("onblur", "return ValidateLengthInDays('" + removalLength2.ClientID.ToString() + "');");
            actualRemovalLength2.Attributes.Add("onblur", "return ValidateLengthInDays('" + actualRemovalLength2.ClientID.ToString() + "');");

            TextBox comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
            TextBox comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");
            comment1.Attributes.Add("onkeyup", "return CheckCommentLength('" + comment1.ClientID.ToString() + "');");
            comment2.Attributes.Add("onkeyup", "return CheckCommentLength('" + comment2.ClientID.ToString() + "');");
        }
    }

    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {
        // Refreshes the detail panel so that the mode switch is sent in the partial-page response.
        update_panel_incident_detail.Update();
    }

    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        // The insert and email buttons stay hidden while the form is in edit or insert mode.
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
            btn_email_selected.Visible = false;
        }
    }

    
    /// <summary>
    /// Dispatches the form's buttons by command name. The student and record number are read from
    /// the row's text boxes before the switch, and the record number must parse as a number. After
    /// every command, the print button is registered for full postbacks and the finish flag is
    /// reset.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        string stu = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        int rnum = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);

        // set upload key
        string dateID = Convert.ToString(DateTime.Now);
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string key = user + "_" + stu + "_" + dateID;

        // volatile check
        bool confirmVolatileChange = false;
        // A "1" in hdn_is_finished is passed to UpdateStudentDiscipline as confirmation of a
        // change to a finished record; it is reset to "0" at the end of every command.
        if (hdn_is_finished.Value == "1")
        {
            confirmVolatileChange = true;
        }

        switch (e.CommandName)
        {
            // Edit locks the record lists, issues a fresh upload key and reloads the record in
            // edit mode.
            case "EditData":
                lbox_discpRecs.Attributes.Add("disabled", "");
                lbox_draft_discpRecs.Attributes.Add("disabled", "");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

                fv_main.ChangeMode(FormViewMode.Edit);
                lbl_file_key.Text = key;
                btn_insert.Visible = false;
                btn_email_selected.Visible = false;
                isEditing = true;
                
                LoadStudentDiscipline(stu, rnum);
                break;
            // Delete drops any pending file changes and the upload key before the record is
            // deleted.
            case "DeleteData":
                ClearfileChanges();
                lbl_file_key.Text = "";
                isEditing = false;

                DeleteStudentDisciplineRec(stu, rnum);
                break;

            // Save after editing: the saved record number returned by UpdateStudentDiscipline is
            // the one the pending files are attached to and the one highlighted in the list.
            case "UpdateEdit":

                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                int savedRnum = UpdateStudentDiscipline(stu, rnum, confirmVolatileChange);

                fv_main.ChangeMode(FormViewMode.ReadOnly);

                InsertFilesFromPending(savedRnum);

                lbl_file_key.Text =  "";
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;

                LoadStudentDiscipline(stu, rnum);
                HighlightRecordFromDisciplineList(savedRnum);
                break;

            case "CancelEdit":

                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                fv_main.ChangeMode(FormViewMode.ReadOnly); // set grid to read-only
                ClearfileChanges(); // remove any pending-changes
                lbl_file_key.Text = ""; // Reset upload key                

                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;
                                
                // Prefers the selection in the draft list. Convert.ToInt16 throws on an empty
                // selection, and the catch then uses the main list instead.
                try
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
                }
                catch
                {
                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                }

                LoadStudentDiscipline(stu, pStuRecNumDisc);
                break;

            // Save after inserting: rnum is replaced by the number returned for the new record, so
            // the uploaded files, the reload and the highlight all refer to it.
            case "UpdateInsert":

                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
                lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";

                rnum = UpdateStudentDiscipline(stu, rnum, confirmVolatileChange);
                InsertFilesFromPending(rnum); // save uploaded files

                lbl_file_key.Text = ""; // reset upload key
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;

                LoadStudentDiscipline(stu, rnum);
                HighlightRecordFromDisciplineList(rnum);
                break;

            // Cancelling an insert reopens the first draft record if any, else the first main
            // record, else reloads rnum; each branch ends with its own break.
            case "CancelInsert":

                lbox_discpRecs.Attributes.Remove("disabled");
                lbox_draft_discpRecs.Attributes.Remove("disabled");
                lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
                lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";

                fv_main.ChangeMode(FormViewMode.ReadOnly); // set grid to read-only
                ClearfileChanges(); // remove any pending-changes
                lbl_file_key.Text = ""; // Reset upload key                

                btn_insert.Visible = EditAllowed();
                btn_email_selected.Visible = true;
                isEditing = false;

                //Go to the first record if one exists.
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);
                    pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);                     
                    LoadStudentDiscipline(stu, pStuRecNumDisc);
                    break;
                }
                else if (lbox_discpRecs.Items.Count > 0)
                {
                    HighlightRecordFromDisciplineList(kSelectFirstRecord);

                    // If highlighting left the main list without a selection, the first item is
                    // chosen so that the conversion below has a value.
                    if (lbox_discpRecs.SelectedValue == "") { lbox_discpRecs.SelectedIndex = 0; }

                    pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
                    LoadStudentDiscipline(stu, pStuRecNumDisc);
                    break;
                }
                else
                {
                    LoadStudentDiscipline(stu, rnum);  
                    break;
                }
              
            default:
                break;
        }

        // Registering the print button with the ScriptManager makes clicking it cause a full
        // postback instead of an asynchronous one.
        if (fv_main.FindControl("btn_print") != null)
        {
            ScriptManager sm = ScriptManager.GetCurrent(this.Page);
            sm.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }

        hdn_is_finished.Value = "0";
    }

    #region 'manage student discipline'

    /// <summary>
    /// Deletes one discipline record together with the communication rows whose DisciplineID equals
    /// the record number. Both DELETE statements are concatenated into one call to
    /// RunNonQueryTransaction. The record list is then reloaded and the detail panel refreshed.
    /// </summary>
    protected void DeleteStudentDisciplineRec(string snum, int rnum)
    {
        // Local Variable Definitions
        string ddName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string dcName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // Code Execution
        string ddQuery = "DELETE FROM " + ddName + " " + 
                         "WHERE StuRefNum = " + SqlQuotedValue(snum) + " AND AutoSequenceID=" + rnum.ToString() + ";";

        // Remove all delivery records for this discipline record.
        string dcQuery = "DELETE FROM " + dcName + " " +
                         "WHERE DisciplineID = " + rnum.ToString() + ";";

        DataAccess.RunNonQueryTransaction(ddQuery + dcQuery);
        LoadDisciplineList(snum);
        update_panel_incident_detail.Update();
    }

    #endregion 'manage student discipline'

}
