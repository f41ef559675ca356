/*
 * Lets a user pick a behavior incident, view its discipline rows in a grid, and list, edit, save
 * and delete the victim rows recorded for it. On the first request, Page_Load checks privileges,
 * stores the district time zone and the edit flag in ViewState, and then builds the incident
 * drop-down. A query is built for each building and joined with UNION, and incident times are
 * converted into that stored time zone. Choosing an incident calls LoadDisciplineIncident and
 * LoadVictims. Every victim-list command then writes to discipline_victims and reloads through
 * LoadVictims. Each victim row's drop-downs are filled from year-specific lookup tables in
 * ItemCreated, and their selection is set in ItemDataBound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using TelmeLio;
using SolviVex;
using TelveRen;
using PrireTia;
using GalmeNia;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Configuration;
using System.Web.UI.WebControls;
using System.Linq;
using Telerik.Web.UI;

public partial class Discipline_Edit_Incident : System.Web.UI.Page
{
    #region Properties
    /// <summary>
    /// Kept in ViewState so it survives postbacks, and returns an empty string when never set;
    /// LoadBehaviorIncidents_ddl uses it as the target zone of CONVERT_TZ, so it must be assigned
    /// before that method runs.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string value = (string)ViewState["pDistrictTimeZoneValue"];
            if (value != null)
                return value;
            return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Same ViewState pattern as the value property: an unset entry reads back as an empty string
    /// rather than null.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string value = (string)ViewState["pDistrictTimeZoneText"];
            if (value != null)
                return value;
            return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    /// <summary>
    /// A missing ViewState entry reads as false, so any request that never set the flag is treated
    /// as read-only.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// Unlike edit_allowed this getter has no default, so the property must be assigned before it
    /// is read; unboxing a missing entry throws.
    /// </summary>
    public bool isEditing
    {
        get { return (bool)ViewState["isEditing"]; }
        set { ViewState["isEditing"] = value; }
    }
    #endregion

    #region Event Handlers
    /// <summary>
    /// The first request does the privilege checks and one-time loading; postbacks only restore
    /// panel and button state from the drop-down selection.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(Page);
        if (!Page.IsPostBack)
        {
            // Export and print stay disabled until a real incident is chosen; the first drop-down
            // item is a placeholder.
            btn_Export.Enabled = false;
            btn_summary_print.Enabled = false;

            //## Privilege check start
            if (CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv == 3)
            {
                // Response.Redirect with one argument ends the response, so a privilege level of 3
                // in either setting stops the page before anything below loads.
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            //## 2015.03.10 - New Privilege for State Reporting.
            if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv == 3)
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            //## Privilege check end

            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);
            // The privilege result goes into ViewState so EditAllowed can read it on later
            // postbacks; without it the read-only label is shown.
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            // Building number 0 is passed to the tablename helper to reach the admin-info table
            // that holds the time zone.
            var bNum = 0;
            var adminInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", bNum);
            var sqlGetTimeZone = "SELECT TimeZoneValue, TimeZoneText FROM " + adminInfoTablename + ";";
            var dt = DataAccess.RunSqlQuerywithDataTable(sqlGetTimeZone);

            // Only the first row is read, so the table must hold at least one row; a DBNull cell
            // is not null and becomes an empty string through ToString.
            if (dt.Rows[0]["TimeZoneValue"] != null)
                this.pDistrictTimeZoneValue = dt.Rows[0]["TimeZoneValue"].ToString();

            if (dt.Rows[0]["TimeZoneText"] != null)
                this.pDistrictTimeZoneText = dt.Rows[0]["TimeZoneText"].ToString();

            // This must follow the time-zone assignment, because the drop-down query converts each
            // incident time into pDistrictTimeZoneValue.
            LoadBehaviorIncidents_ddl(ddl_behavior_incident_number);
            ph_victims.Visible = false;
        }
        else
        {
            // This fixes the null reference error.  
            // When the page loads with the following if statement not there,
            // the error doesn't cause a crash and the code seems to work.
            // However, after searching a couple of times,
            // the null reference exception ends the page.
            if (ddl_behavior_incident_number.SelectedIndex > 0)
            {
                pnl_discipline_incidents.Visible = true;
                btn_Export.Enabled = true;
                btn_summary_print.Enabled = true;
            }
            else
            {
                btn_Export.Enabled = false;
                btn_summary_print.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Hands the export to Common.ExportFile_To_Text through four Session keys, which must all be
    /// set before the call; null is passed where LoadDisciplineIncident passes the selected
    /// incident number.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable dt = Discipline.LoadDisciplineIncidents_District(conn, year, null);
        Session["ExportFileName"] = "DisciplineIncidents_forDistrict.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileDataTable"] = dt;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        Common.ExportFile_To_Text();
    }

    #endregion

    #region Procedures
    /// <summary>
    /// Builds one SELECT for each licensed building, joins them with UNION, sorts the combined
    /// result newest first and binds it with a placeholder at index 0. For example, with buildings
    /// numbered 0, 101 and 102 and a user in building 102, only the 102 query is kept.
    /// </summary>
    protected void LoadBehaviorIncidents_ddl(DropDownList ddl_behavior_incident_number)
    {
        List<string> strList = new List<string>();

        // The session value must be a boxed Int16; the direct cast throws for any other boxed
        // type.
        Int16 numOfZENRETIXBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        for (Int16 ctbldg = 0; ctbldg < numOfZENRETIXBuildings; ctbldg++)
        {
            string bldgNum = Lic_Specs.GetABuildingSpecsByIndex(ctbldg).lic_Number;
            // lic_Number must parse as an integer; building number 0 is skipped by the check
            // below.
            Int32 bNum = Convert.ToInt32(bldgNum);
            string bldgName = Lic_Specs.GetABuildingSpecsByIndex(ctbldg).lic_Name;
            string bldgNameClean = Common_thread_safe.StringCleaner(bldgName.ToString());
            if (bNum != 0)
            {
                string disciplineIncidentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", bNum);
                string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
                Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                // The state always comes from the building at index 0, not from the building being
                // looped over.
                string currentState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

                string behaviorTableName = "", behaviorPk = "", behaviorDescription = "", behaviorMuleTableName = "";
                string minBehaviorPk = "", behaviorMulePk = "";
                // The helper fills the behavior table and field names through ref parameters;
                // minBehaviorPk is appended straight after the WHERE condition, so its text
                // becomes part of the filter.
                Discipline.GetBehaviorTableAndFieldNames(currentState, year, ref behaviorTableName, ref behaviorPk, ref behaviorDescription, ref behaviorMuleTableName, ref minBehaviorPk, ref behaviorMulePk, "");

                // The configured server time zone is the source zone for CONVERT_TZ, and the
                // district zone is the target.
                string serverTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                // Description joins the incident number, the converted time formatted as
                // month/day/two-digit-year and 24-hour hour:minute, and the reporting person with
                // single spaces; GROUP BY gives one row per incident number in each building.
                string sqlPerBldg =
                    "SELECT d.BehaviorIncidentNumber , " +
                    "CONCAT_WS(' ', d.BehaviorIncidentNumber, DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + serverTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), d.ReportingPerson) AS Description, " +
                    "d.DateAndTime  " +
                    "FROM " + disciplineIncidentsTablename +
                    " d  JOIN " + studentsTablename +
                    " s ON s.StuRefNum = d.StuRefNum " +
                    " LEFT JOIN " + behaviorTableName + " b" +
                    " ON b." + behaviorPk + " = d.ViolationCode " +
                    " WHERE d.BehaviorIncidentNumber != '' " +
                    minBehaviorPk +
                    "  GROUP BY d.BehaviorIncidentNumber ";

                // A building's query is kept when the user is logged into the district, or when it
                // is the building the user is in.
                if (Lic_Specs.LoggedIntoDistrict() == true || (Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number) == bNum))
                {
                    strList.Add(sqlPerBldg);
                }

            } //eof : if (bNum != 0)
        } //eof : for

        DataTable dt;
        // The ORDER BY applies to the whole UNION, which is why each part also selects
        // DateAndTime; UNION also drops rows that are exactly identical across buildings.
        dt = DataAccess.RunSqlQuerywithDataTable(string.Join(" UNION ", strList) + " ORDER BY DateAndTime DESC;");

        ddl_behavior_incident_number.DataTextField = "Description";
        ddl_behavior_incident_number.DataValueField = "BehaviorIncidentNumber";
        ddl_behavior_incident_number.DataSource = dt;
        // Any exception from DataBind is caught and discarded, so the placeholder item is still
        // inserted below.
        try
        {
            ddl_behavior_incident_number.DataBind();
        }
        catch (Exception ex) { }
        // The placeholder has an empty value; every handler treats SelectedIndex > 0 as meaning a
        // real incident is chosen.
        ddl_behavior_incident_number.Items.Insert(0, new ListItem("Not Specified", ""));

    }
    /// <summary>
    /// Fills the incident grid. The school-level query, filtered to the current building, is used
    /// only for MN users not logged into the district; all others get the district query. The
    /// selected value must parse as Int32, and the empty placeholder value would make
    /// Convert.ToInt32 throw.
    /// </summary>
    protected void LoadDisciplineIncident()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string currentState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        if (currentState == "MN" && (Lic_Specs.LoggedIntoDistrict() == false))
        {
            Int32 querySchool = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            DataTable dt;
            dt = Discipline.LoadDisciplineIncidents_School(conn, year, currentState, querySchool, "", Convert.ToInt32(ddl_behavior_incident_number.SelectedValue));
            gv_discipline_incidents.DataSource = dt;
        }
        else
        {
            DataTable dt;
            dt = Discipline.LoadDisciplineIncidents_District(conn, year, Convert.ToInt32(ddl_behavior_incident_number.SelectedValue));
            gv_discipline_incidents.DataSource = dt;
        }

        gv_discipline_incidents.DataBind();
        // Re-renders the grid's UpdatePanel explicitly after binding so the new rows reach the
        // browser.
        update_panel_discipline_incidents.Update();
    }
    /// <summary>
    /// Each of the three recognised FormView commands only reloads the incident grid; other command
    /// names do nothing.
    /// </summary>
    protected void fv_number_of_victims_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("EditItem"))
        {
            LoadDisciplineIncident();
        }
        else if (e.CommandName.ToString().Equals("UpdateItem"))
        {
            LoadDisciplineIncident();
        }
        else if (e.CommandName.ToString().Equals("CancelEdit"))
        {
            LoadDisciplineIncident();
        }
    }
    protected void fv_number_of_victims_ModeChanging(object sender, FormViewModeEventArgs e)
    {
    }

    /// <summary>
    /// Returns the ViewState flag; rlv_victims_PreRender uses it to enable or disable the whole
    /// victim list.
    /// </summary>
    protected bool EditAllowed()
    {
        return edit_allowed;
    }
    #endregion

    #region Victims
    /// <summary>
    /// Runs after the commands are handled: it enables the list only when editing is allowed, and
    /// passes the first item in edit mode, if any, to rlv_victims_RowEditing.
    /// </summary>
    protected void rlv_victims_PreRender(object sender, EventArgs e)
    {
        RadListView theVictimsListView = (RadListView)rlv_victims;
        theVictimsListView.Enabled = EditAllowed();

        //## Currently in Edit mode
        if (theVictimsListView.EditItems.Count > 0)
        {
            RadListViewEditableItem radItem = theVictimsListView.EditItems[0] as RadListViewEditableItem;
            rlv_victims_RowEditing(radItem);
        }

        //## Currently not in Edit mode
        if (theVictimsListView.Items.Count > 0)
        {
            for (int j = 0; j < theVictimsListView.Items.Count; j++)
            {
                RadListViewDataItem item = theVictimsListView.Items[j];
                var isInEditMode = item.IsInEditMode;
            } //eof : for
        }
    }
    /// <summary>
    /// Dispatches the victim list's commands. Edit calls LoadVictims first, because LoadVictims
    /// clears the edit indexes; marking the item as edited before it would be undone. Update saves,
    /// reloads and then shows an empty insert row at the top; Cancel only reloads, which drops edit
    /// mode.
    /// </summary>
    protected void rlv_victims_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadVictims();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_victims.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem item = (RadListViewDataItem)e.ListViewItem;
            // rlv_victims_RowDelete reloads the list itself after a successful delete, so no
            // reload follows here.
            rlv_victims_RowDelete(item);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem item = (RadListViewEditableItem)e.ListViewItem;
            rlv_victims_RowUpdating(item);
            LoadVictims();
            rlv_victims.ShowInsertItem(RadListViewInsertItemPosition.FirstItem);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadVictims();
        }
    }
    private void rlv_victims_RowEditing(RadListViewItem row)
    {
        TextBox txt_victim_name = (TextBox)row.FindControl("txt_victim_name");
    }
    /// <summary>
    /// Reads the victims for the selected incident, session year and current building. Each code is
    /// LEFT JOINed to its lookup table on both code and start year, so a row with no matching code
    /// still appears, with empty code and description.
    /// </summary>
    protected void LoadVictims()
    {
        string tablename = "discipline_victims";
        string tablenameVictims = "static_discipline_victim_type_dirs_mn";
        string tablenameCost = "static_discipline_cost_dirs_mn";
        string tablenameForce = "static_discipline_reasonable_force_agent_dirs_mn";
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String bNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Converting to Int32 and back keeps only a plain integer in the SQL text; the empty
        // placeholder value would throw here.
        string incidentNumber = Convert.ToInt32(ddl_behavior_incident_number.SelectedValue).ToString();

        string sqlVictimsByBN =
            "SELECT " +
            "AutoSequenceID, " +
            "v.YearAsOfFall, " +
            "v.BehaviorIncidentNumber, " +
            "t.VictimCode, " +
            "t.VictimDescription, " +
            "v.VictimName, " +
            "v.IsReasonableForceIncident, " +
            "f.AgentCode, " +
            "f.AgentDescription, " +
            "v.IsVictimInjured, " +
            "c.CostCode, " +
            "c.CostDescription, " +
            "v.SeriousBodilyInjury, " +
            "v.UpdateUsername, " +
            "v.UpdateDate " +
            "FROM " + tablename + " v " +

            " LEFT JOIN " + tablenameVictims + " t " +
            "ON v.VictimType = t.VictimCode AND v.YearAsOfFall = t.StartYearAsOfFall" +

            " LEFT JOIN " + tablenameCost + " c " +
            "ON v.CostToVictim = c.CostCode AND v.YearAsOfFall = c.StartYearAsOfFall" +

            " LEFT JOIN " + tablenameForce + " f " +
            "ON v.ReasonableForceAgent = f.AgentCode AND v.YearAsOfFall = f.StartYearAsOfFall" +

            " WHERE BehaviorIncidentNumber = " + incidentNumber +
            " AND YearAsOfFall = " + year.ToString() +
            " AND DbBuildingNumber = " + bNum + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlVictimsByBN);

        rlv_victims.DataSource = dt;
        rlv_victims.DataBind();
        //## 2015.04.14 - Removed previous all so that the RadioBoxButtonList doesn't duplicate
        ((System.Collections.Generic.List<int>)rlv_victims.EditIndexes).Clear();
        rlv_victims.Rebind();
    }
    /// <summary>
    /// Deletes by the row's AutoSequenceID from its hidden field; text that fails TryParse leaves
    /// the id at 0, so the DELETE then targets AutoSequenceID 0.
    /// </summary>
    private void rlv_victims_RowDelete(RadListViewDataItem dataDeleteItem)
    {
        string tablename = "discipline_victims";
        string autoSequenceId = ((HiddenField)dataDeleteItem.FindControl("hdn_victim_autosequenceid")).Value;
        int autoSequenceIdValue;
        Int32.TryParse(autoSequenceId, out autoSequenceIdValue);

        string sqlDelete =
            "DELETE FROM " + tablename +
            " WHERE AutoSequenceID = " + autoSequenceIdValue.ToString() + ";";

        try
        {
            DataAccess.RunNonQueryTransaction(sqlDelete);
            LoadVictims();
        }
        catch (Exception exa)
        {
            // On failure the database error details are read from DataAccess_thread_safe, and a
            // browser alert is registered; the list is not reloaded in this branch.
            string dbCodeMethod2 = DataAccess_thread_safe.DatabaseErrorCode;
            string dbNumberMethod2 = DataAccess_thread_safe.DatabaseErrorNumber;
            string dbMessageMethod2 = DataAccess_thread_safe.DatabaseErrorMessage;
            string dbStackTraceMethod2 = DataAccess_thread_safe.DatabaseStackTrace;
            string dbSourceMethod2 = DataAccess_thread_safe.DatabaseSource;



            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteVictim",
            "<script language='javascript'>alert('There was an error while trying to delete this Victim row.  Please see error log file.'); </script>",
            false);
        }
    }
    /// <summary>
    /// Saves one victim row with INSERT … ON DUPLICATE KEY UPDATE: when the key already exists the
    /// row is updated in place, otherwise a new row is inserted. No exception is caught here, so a
    /// database error propagates to rlv_victims_ItemCommand.
    /// </summary>
    private void rlv_victims_RowUpdating(RadListViewEditableItem row)
    {
        string tablename = "discipline_victims";
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String bNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The username and the victim name are the only values placed inside SQL quotes, so they
        // go through MySqlHelper.EscapeString; a null value becomes an empty string.
        string username = MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? "");
        string victimName = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_victim_name")).Text ?? "");
        HiddenField autoSequenceId = (HiddenField)row.FindControl("hdn_victim_autosequenceid");
        int autoIdValue;
        // An AutoSequenceID that fails to parse is sent as "0".
        string autoID = Int32.TryParse(autoSequenceId.Value, out autoIdValue) ? autoIdValue.ToString() : "0";
        // Each drop-down value is converted to Int32 and back, so a non-numeric selection throws
        // FormatException before any SQL runs.
        string victimType = Convert.ToInt32(((DropDownList)row.FindControl("ddl_victim_type")).SelectedValue).ToString();
        string incidentNumber = Convert.ToInt32(ddl_behavior_incident_number.SelectedValue).ToString();

        string reasonableForceUsed = ((CheckBox)row.FindControl("cb_reasonable_force_used")).Checked == true ? "1" : "0";
        DropDownList ddl_reasonable_force_agent = (DropDownList)row.FindControl("ddl_reasonable_force_agent");
        // When the checkbox is cleared the agent is stored as 0, whatever the drop-down shows; for
        // example, an unchecked box with agent 3 selected saves 0.
        string reasonableForceAgent = reasonableForceUsed == "0" ? "0" : Convert.ToInt32(ddl_reasonable_force_agent.SelectedValue).ToString();

        string victimWasInjured = ((CheckBox)row.FindControl("cb_victim_was_injured")).Checked == true ? "1" : "0";
        // The cost is always taken from its drop-down, even when the injured checkbox is clear.
        string victimWasInjured_Cost = Convert.ToInt32(((DropDownList)row.FindControl("ddl_cost_to_victim")).SelectedValue).ToString();
        string victimWasInjured_Serious = ((CheckBox)row.FindControl("cb_serious_bodily_injury")).Checked == true ? "1" : "0";

        string sqlUpdate =

"INSERT INTO " + tablename +
" (AutoSequenceID, YearAsOfFall, DbBuildingNumber, BehaviorIncidentNumber, VictimName, VictimType, IsReasonableForceIncident, ReasonableForceAgent, IsVictimInjured, CostToVictim, SeriousBodilyInjury, UpdateUsername, UpdateDate) " +
"VALUES( "
//################
+ autoID + ", "
+ year.ToString() + ", "
+ bNum + ", "
+ incidentNumber + ", '"
+ victimName + "', "
+ victimType + ", "
+ reasonableForceUsed + ", "
+ reasonableForceAgent + ", "
+ victimWasInjured + ", "
+ victimWasInjured_Cost + ", "
+ victimWasInjured_Serious + ", '"
+ username + "', Now()) " +
//################
" ON DUPLICATE KEY UPDATE " +
" YearAsOfFall = " + year.ToString() +
", DbBuildingNumber = " + bNum +
", BehaviorIncidentNumber = " + incidentNumber +
", VictimName = '" + victimName + "'" +
", VictimType = " + victimType +
", IsReasonableForceIncident = " + reasonableForceUsed +
", ReasonableForceAgent = " + reasonableForceAgent +
", IsVictimInjured = " + victimWasInjured +
", CostToVictim = " + victimWasInjured_Cost +
", SeriousBodilyInjury = " + victimWasInjured_Serious +
", UpdateUsername = '" + username + "'" +
", UpdateDate = Now();";

        DataAccess.RunNonQueryTransaction(sqlUpdate);
    }
    #endregion

    #region Button Clicks
    protected void btn_add_victim_Click(object sender, EventArgs e)
    {
        AddVictim();
    }
    #endregion

    #region Add New Row
    /// <summary>
    /// Only reloads the victim list; no row is written here.
    /// </summary>
    protected void AddVictim()
    {
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        LoadVictims();
    }
    #endregion

    #region Search Changing    
    /// <summary>
    /// Index 0 is the placeholder. Only a real incident loads the grid and the victims and shows
    /// their panels; otherwise both are hidden and export and print are disabled.
    /// </summary>
    protected void ddl_behavior_incident_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_behavior_incident_number.SelectedIndex > 0)
        {
            LoadDisciplineIncident();
            LoadVictims();
            pnl_discipline_incidents.Visible = true;
            ph_victims.Visible = true;
            btn_Export.Enabled = true;
            btn_summary_print.Enabled = true;
        }
        else
        {
            pnl_discipline_incidents.Visible = false;
            ph_victims.Visible = false;
            btn_Export.Enabled = false;
            btn_summary_print.Enabled = false;
        }
    }
    #endregion

    #region MN-specific Victim information
    /// <summary>
    /// FindControl on the checkbox's parent looks inside the same list item, so each victim row
    /// toggles only its own agent placeholder.
    /// </summary>
    protected void cb_reasonable_force_used_OnCheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb = (CheckBox)sender;

        // Get the "PlaceHolder" control.
        PlaceHolder placeHolderReasonableForce =
          (PlaceHolder)cb.Parent.FindControl("ph_reasonable_force_agent");

        // Show the placeholder based on whether the checkbox is checked or not.
        if (cb.Checked == true)
        {
            placeHolderReasonableForce.Visible = true;
        }
        else
            placeHolderReasonableForce.Visible = false;
    }
    /// <summary>
    /// Same per-row lookup as the reasonable-force checkbox, applied to the injury placeholder.
    /// </summary>
    protected void cb_victim_was_injured_OnCheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb = (CheckBox)sender;

        // Get the "PlaceHolder" control.
        PlaceHolder placeHolderVictimInjured =
          (PlaceHolder)cb.Parent.FindControl("ph_victim_injured");

        // Show the placeholder based on whether the checkbox is checked or not.
        if (cb.Checked == true)
        {
            placeHolderVictimInjured.Visible = true;
        }
        else
            placeHolderVictimInjured.Visible = false;



    }
    /// <summary>
    /// Fills the three drop-downs whenever an item is created, including when items are recreated
    /// on postback, so the options exist before ItemDataBound picks a value. Each item costs three
    /// lookup queries.
    /// </summary>
    protected void rlv_victims_ItemCreated(object sender, RadListViewItemEventArgs e)
    {
        RadListViewDataItem item = e.Item as RadListViewDataItem;
        DropDownList ddl_victim_type = (DropDownList)item.FindControl("ddl_victim_type");
        DropDownList ddl_cost_to_victim = (DropDownList)item.FindControl("ddl_cost_to_victim");
        DropDownList ddl_reasonable_force_agent = (DropDownList)item.FindControl("ddl_reasonable_force_agent");

        GetVictimTypeOptions(ddl_victim_type, item);
        GetCostToVictimOptions(ddl_cost_to_victim, item);
        GetReasonableForceOptions(ddl_reasonable_force_agent, item);
    }
    /// <summary>
    /// Insert items start at the first option of each drop-down; other items select the codes from
    /// their data row. Those codes must be among the options loaded in ItemCreated for the session
    /// year.
    /// </summary>
    protected void rlv_victims_ItemDataBound(object sender, RadListViewItemEventArgs e)
    {
        RadListViewDataItem item = e.Item as RadListViewDataItem;
        DropDownList ddl_victim_type = (DropDownList)item.FindControl("ddl_victim_type");
        DropDownList ddl_cost_to_victim = (DropDownList)item.FindControl("ddl_cost_to_victim");
        DropDownList ddl_reasonable_force_agent = (DropDownList)item.FindControl("ddl_reasonable_force_agent");

        DataRowView dr = (DataRowView)item.DataItem;

        // The item type is compared by its enum name string.
        if (item.ItemType.ToString() == "InsertItem")
        {
            //## Values These Dropdown lists to "not specified" for insert rows
            ddl_victim_type.SelectedIndex = 0;
            ddl_cost_to_victim.SelectedIndex = 0;
            ddl_reasonable_force_agent.SelectedIndex = 0;


        }
        else
        {
            //## Default the data for the edit mode
            ddl_victim_type.SelectedValue = dr["VictimCode"].ToString();
            ddl_cost_to_victim.SelectedValue = dr["CostCode"].ToString();
            ddl_reasonable_force_agent.SelectedValue = dr["AgentCode"].ToString();
        }
    }
    /// <summary>
    /// Loads the victim types for the session year, leaving out the one description named in the
    /// WHERE clause.
    /// </summary>
    protected void GetVictimTypeOptions(DropDownList ddl_victim_type, RadListViewDataItem item)
    {
        string tablename = "static_discipline_victim_type_dirs_mn";

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlGetVictimType = "SELECT VictimCode, VictimDescription FROM " + tablename + " WHERE StartYearAsOfFall = " + year.ToString() + " AND VictimDescription <> 'Student (MARSS information known)';";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlGetVictimType);

        ddl_victim_type.DataSource = dt;
        ddl_victim_type.DataValueField = "VictimCode";
        ddl_victim_type.DataTextField = "VictimDescription";
        ddl_victim_type.DataBind();
    }
    /// <summary>
    /// Cost options are filtered only by start year, matching the year condition LoadVictims uses
    /// in its join.
    /// </summary>
    protected void GetCostToVictimOptions(DropDownList ddl_cost_to_victim, RadListViewDataItem item)
    {
        string tablename = "static_discipline_cost_dirs_mn";

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlGetCostToVictim = "SELECT CostCode, CostDescription FROM " + tablename + " WHERE StartYearAsOfFall = " + year.ToString() + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlGetCostToVictim);

        ddl_cost_to_victim.DataSource = dt;
        ddl_cost_to_victim.DataValueField = "CostCode";
        ddl_cost_to_victim.DataTextField = "CostDescription";
        ddl_cost_to_victim.DataBind();
    }
    /// <summary>
    /// Agent options are filtered by start year in the same way; the selection saved for a row is 0
    /// whenever reasonable force is unchecked.
    /// </summary>
    protected void GetReasonableForceOptions(DropDownList ddl_reasonable_force_agent, RadListViewDataItem item)
    {
        string tablename = "static_discipline_reasonable_force_agent_dirs_mn";

        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlGetReasonableForceAgent = "SELECT AgentCode, AgentDescription FROM " + tablename + " WHERE StartYearAsOfFall = " + year.ToString() + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlGetReasonableForceAgent);

        ddl_reasonable_force_agent.DataSource = dt;
        ddl_reasonable_force_agent.DataValueField = "AgentCode";
        ddl_reasonable_force_agent.DataTextField = "AgentDescription";
        ddl_reasonable_force_agent.DataBind();
    }
    #endregion

}
