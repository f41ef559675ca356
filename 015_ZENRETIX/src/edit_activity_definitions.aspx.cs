/*
 * Drives a web page for viewing and editing activity definitions, each made of three parts. The
 * first is a main record (code, name, type, transcript flag, rSchoolToday link), the second a
 * per-school-year record (advisor, three dates, active and state-reportable flags, fee), and the
 * third a grid of coach/advisor links stored in year-named tables. The current activity's key
 * lives in ViewState as pActivityID, and LoadActivityByID, LoadYearDataTable, LoadActivityCoachAdv
 * and the save and delete handlers all build their SQL from it. Navigation (combo box,
 * previous/next, add, delete) sets pActivityID and then calls LoadActivityData, which fills the
 * main fields and cascades into LoadYearActivityData and the coach grid for the year chosen in
 * ddl_school_year. Saving goes through InsertUpdateActivity, where hdn_ActivityId "0" means a new
 * activity, and the rSchoolToday import runs on a GarlaVik worker kept in Session that the
 * GetProgressrSchoolToday web method polls.
 */
using Ical.Net.DataTypes;
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class edit_activity_definitions : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// Whether the user may add activities, kept in ViewState so it survives postbacks; it reads
    /// false until Page_Load sets it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            { return false; }
            else
            { return (bool)ViewState["edit_allowed"]; }
        }
        set
        { ViewState["edit_allowed"] = value; }
    }
    /// <summary>
    /// Key of the activity on screen, kept as a string in ViewState. It reads "0" until set, and
    /// "0" also marks a new, unsaved activity; it becomes "" when LoadFirstActivity finds no
    /// activities.
    /// </summary>
    public string pActivityID
    {
        get
        {
            if (ViewState["pActivityID"] == null)
            { return "0"; }
            else
            { return (string)ViewState["pActivityID"]; }
        }
        set
        { ViewState["pActivityID"] = value; }
    }
    #endregion

    #region Load/Save Functions
    /// <summary>
    /// All setup runs only on the first request; later postbacks depend on ViewState and control
    /// state to keep the screen as it was.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);

        if (!Page.IsPostBack)
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
            // Privilege 10 decides edit rights; without it the read-only label shows and
            // btn_add_main is hidden.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(10);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            btn_add_main.Visible = edit_allowed;

            // The session's school year is passed, together with
            // RalraTo.Attendance_thread_safe.FIRST_YEAR_FOR_ACTIVITIES, to LoadSchoolYears to
            // build the year list, and is then made its selected value.
            short activity_year = Convert.ToInt16(Session["schoolSpecsYear"]);
            DataTable dt = GalmeNia.Common_thread_safe.LoadSchoolYears(activity_year, RalraTo.Attendance_thread_safe.FIRST_YEAR_FOR_ACTIVITIES);
            ddl_school_year.DataTextField = "text";
            ddl_school_year.DataValueField = "value";
            ddl_school_year.DataSource = dt;
            ddl_school_year.DataBind();
            ddl_school_year.SelectedValue = activity_year.ToString();

            // The state code of the building at index 0 decides which fields appear: the
            // state-reportable cohort block only for "NE", and the activity-type label and
            // dropdown only for "WI".
            string pState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

            ph_sr_cohort.Visible = (pState == "NE");
            lbl_activity_type.Visible = (pState == "WI");
            ddl_activity_type.Visible = (pState == "WI");

            // The activity with the first ActivityCode is shown on entry. With no activities this
            // is "", so LoadActivityData finds no row and disables the editing controls, and the
            // rSchoolToday check below is skipped.
            pActivityID = LoadFirstActivity();
            wc_Activities.SelectedValue = pActivityID;
            LoadActivityData();
            if (wc_Activities.SelectedValue != "")
            {
                CheckIfrSchoolTodayOn();
            }
        }
    }
    #endregion

    #region Load Activities Save Screen and Activities Coach Save Screen Functions
    /// <summary>
    /// Fills the screen from the activity named by pActivityID, so callers must set pActivityID
    /// first. When a row is found, it copies the main fields, keeps the original code, name and
    /// transcript flag in hidden fields, and loads the year data for whatever year ddl_school_year
    /// already shows. When no row is found (no activities, or a key that no longer exists), it
    /// disables the editing controls instead and leaves their text as it was.
    /// </summary>
    protected void LoadActivityData()
    {
        DataTable dt_activity = LoadActivityByID();
        if (dt_activity.Rows.Count > 0)
        {
            // hdn_ActivityId is the key that InsertUpdateActivity and btn_delete_Click read back
            // on later postbacks, so it must be refreshed here with every load.
            hdn_ActivityId.Value = dt_activity.Rows[0]["AutoSequenceID"].ToString();
            hdn_orig_Code.Value = dt_activity.Rows[0]["ActivityCode"].ToString();
            hdn_orig_ActivityName.Value = dt_activity.Rows[0]["ActivityName"].ToString();
            hdn_orig_ActivityOnTrans.Value = dt_activity.Rows[0]["IsOnTranscript"].ToString();
            txt_activity_Code.Text = dt_activity.Rows[0]["ActivityCode"].ToString();
            txt_activity_name.Text = dt_activity.Rows[0]["ActivityName"].ToString();
            // txt_activity_type keeps the stored type code so that the "WI" dropdown can be
            // pointed at it after binding.
            txt_activity_type.Text = dt_activity.Rows[0]["ActivityType"].ToString();
            chk_IsOnTranscript.Checked = Convert.ToBoolean(dt_activity.Rows[0]["IsOnTranscript"]);
            txt_rschool_link.Text = dt_activity.Rows[0]["rSchoolTodayLink"].ToString();

            string activity_type = txt_activity_type.Text;
            // The type list is rebound on each load, so the selection must be set after DataBind,
            // as it is below.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
            {
                DataTable activity_types = NorleTro.Student.LoadActivityTypes();
                ddl_activity_type.DataTextField = "text";
                ddl_activity_type.DataValueField = "value";
                ddl_activity_type.DataSource = activity_types;
                ddl_activity_type.DataBind();
                ddl_activity_type.SelectedValue = activity_type;
            }
            // Year data follows the year already selected, so switching activities keeps the year
            // the user was looking at.
            LoadYearActivityData(ddl_school_year.SelectedValue);

            ddl_school_year.Enabled = true;
            btn_add_main.Enabled = true;//can add new activity, which will also require selecting yearly data
            // Turns the grid's add button back on, since btn_add_main_Click and the grid's edit
            // commands hide it.
            rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_CoachAdvisor.MasterTableView.Rebind();
            btn_delete.Enabled = true;
            btn_print_main.Enabled = false;
        }
        else
        {
            btn_previous_Activity.Enabled = false;
            btn_next_Activity.Enabled = false;
            txt_activity_Code.Enabled = false;
            txt_activity_name.Enabled = false;
            chk_IsOnTranscript.Enabled = false;
            btn_delete.Enabled = false;
            txt_advisor.Enabled = false;
            txt_physical_date.Enabled = false;
            CalendarExtender1.Enabled = false;
            txt_permission_date.Enabled = false;
            CalendarExtender2.Enabled = false;
            txt_Concussion_Awareness_date.Enabled = false;
            CalendarExtender3.Enabled = false;
            cb_active.Enabled = false;
            cb_sr_cohort.Enabled = false;
            ddl_ActivityFeeID.Enabled = false;
            ddl_school_year.Enabled = false;
            btn_Save.Enabled = false;
            btn_print_main.Enabled = false;
        }
        // Both update panels are refreshed explicitly so that the changes reach the browser on
        // partial postbacks.
        update_panel_main.Update();
        update_panel_Activity.Update();
    }

    /// <summary>
    /// Fills the per-year fields for the current activity and the given four-digit year string
    /// (such as "2023"), then rebinds the coach grid for that year. LoadYearDataTable returns a row
    /// whenever the activity exists, even with no data for the year. If it returns none, the year
    /// fields keep their previous values, but the grid is still reloaded.
    /// </summary>
    public void LoadYearActivityData(string schoolYear)
    {
        DataTable dt_yearActivity = LoadYearDataTable(schoolYear);

        if (dt_yearActivity.Rows.Count > 0)
        {
            txt_advisor.Text = dt_yearActivity.Rows[0]["Advisor"].ToString();
            // The query already formats the date columns as mm/dd/yyyy; a missing date arrives as
            // DBNull, whose ToString is "".
            txt_physical_date.Text = dt_yearActivity.Rows[0]["PhysicalDate"].ToString();
            txt_permission_date.Text = dt_yearActivity.Rows[0]["ParentPermDate"].ToString();
            txt_Concussion_Awareness_date.Text = dt_yearActivity.Rows[0]["ConcussionAwareDate"].ToString();
            txt_active.Text = dt_yearActivity.Rows[0]["IsActive"].ToString();
            txt_sr_cohort.Text = dt_yearActivity.Rows[0]["IsStateReportableCohort"].ToString();
            /*Javascript for date formatting */
            String physical_date = txt_physical_date.ClientID.ToString();
            String permission_date = txt_permission_date.ClientID.ToString();
            String Concussion_Awareness_date = txt_Concussion_Awareness_date.ClientID.ToString();
            // Each box passes its own ClientID to the client-side IsDate function, so the check
            // runs on the element that lost focus.
            txt_physical_date.Attributes.Add("onblur", "return IsDate('" + physical_date + "');");
            txt_permission_date.Attributes.Add("onblur", "return IsDate('" + permission_date + "');");
            txt_Concussion_Awareness_date.Attributes.Add("onblur", "return IsDate('" + Concussion_Awareness_date + "');");

            // The flags come back as 0 or 1, because IFNULL turns a missing year row into 0. They
            // are converted to Int16 before bool: "1" becomes 1, then true.
            cb_active.Checked = Convert.ToBoolean(Convert.ToInt16(dt_yearActivity.Rows[0]["IsActive"].ToString()));
            cb_sr_cohort.Checked = Convert.ToBoolean(Convert.ToInt16(dt_yearActivity.Rows[0]["IsStateReportableCohort"].ToString()));
            // Fees must be bound before the selection is set. A year row without a fee has
            // ActivityFeeID 0 through IFNULL and selects the "-" entry whose value is "0".
            LoadActivitiesFees();
            ddl_ActivityFeeID.SelectedValue = dt_yearActivity.Rows[0]["ActivityFeeID"].ToString();
        }
        
        // The year must be numeric for Convert.ToInt16; the grid's link tables are named from it.
        LoadActivityCoachAdv(Convert.ToInt16(schoolYear), false);
        update_panel_Year_activity.Update();
    }

    /// <summary>
    /// Returns the main row for pActivityID, joined to static_activitytypes_WI for the type
    /// description. The LEFT JOIN keeps activities whose type has no match. The key is escaped and
    /// placed in quotes.
    /// </summary>
    public DataTable LoadActivityByID()
    {
        string activities_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activity_types = "static_activitytypes_WI";
        string select = "SELECT ad.AutoSequenceID " +
                                    ", ad.ActivityCode " +
                                    ", ad.ActivityName " +
                                    ", ad.ActivityType " +
                                    ", ad.IsOnTranscript " +
                                    ", at.ActivityTypeDescription " +
                                    ", ad.rSchoolTodayLink " +
                                    ", Date_Format(ad.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate ";
        string from = "FROM " + activities_defs + " ad " +
                                " LEFT JOIN " + activity_types + " at " +
                                " ON ad.ActivityType = at.ActivityTypeCode ";
        string where = "WHERE ad.AutoSequenceID= '" + MySqlHelper.EscapeString(pActivityID) + "'";
        string order_by = "ORDER BY ActivityCode;";
        string sqlCode = select + from + where + order_by;

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCode);
    }

    /// <summary>
    /// Returns the main activity row for pActivityID with that year's specific data attached by a
    /// LEFT JOIN. An activity without data for the year still yields a row, with the flags and fee
    /// as 0 and the advisor and dates empty.
    /// </summary>
    protected DataTable LoadYearDataTable(string school_year)
    {
        string activities_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activities_defs_year = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");

        // Carry-forward copy: it runs only when the requested year is the session's school year
        // and no activity has year-specific rows for it yet. For session year 2024 with nothing
        // stored, every 2023 row is inserted as 2024 with each date moved one year ahead. A single
        // row for the year is enough to skip the copy on later loads.
        if (school_year == Session["schoolSpecsYear"].ToString() &&
            CountYearSpecificRecsForAYear(school_year) == 0)//no year data for this year yet. Please copy from previous year
        {
            int last_year = Convert.ToInt16(Session["schoolSpecsYear"]) - 1;
            if (CountYearSpecificRecsForAYear(last_year.ToString()) > 0)
            {
                // The copy's column list has no ActivityFeeID. SchoolYear comes from school_year
                // and UpdateDate from NOW() on each copied row.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + activities_defs_year +
                                " (ActivityCodeSequenceID, Advisor, SchoolYear, PhysicalDate, ParentPermDate, ConcussionAwareDate,  IsActive, IsStateReportableCohort, UpdateDate) " +
                                "SELECT ActivityCodeSequenceID, Advisor, " + school_year +
                                    ", DATE_ADD(PhysicalDate,INTERVAL 1 YEAR)" +
                                    ", DATE_ADD(ParentPermDate,INTERVAL 1 YEAR)" +
                                    ",  DATE_ADD(ConcussionAwareDate,INTERVAL 1 YEAR)" +
                                    ", IsActive, IsStateReportableCohort, NOW() " +
                                "FROM " + activities_defs_year + " WHERE SchoolYear=" + last_year.ToString() + ";");
            }
        }

        // SPACE(3) reserves a blank 'Active Status' column, and IsActiveDesc turns the flag into
        // the text 'True' or 'False'.
        string select = "SELECT a1.AutoSequenceID" +
                                ", a1.ActivityCode" +
                                ", a1.ActivityName" +
                                ", IFNULL(a2.IsStateReportableCohort, 0) AS IsStateReportableCohort" +
                                ", IFNULL(a2.IsActive, 0) AS IsActive" +
                                ", SPACE(3) AS 'Active Status'" +
                                ", a2.Advisor" +
                                ", a2.SchoolYear " +
                                ", Date_Format(a2.PhysicalDate, '%m/%d/%Y') AS PhysicalDate" +
                                ", Date_Format(a2.ParentPermDate, '%m/%d/%Y') AS ParentPermDate" +
                                ", Date_Format(a2.ConcussionAwareDate, '%m/%d/%Y') AS ConcussionAwareDate" +
                                ", Date_Format(a2.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
                                ", (CASE WHEN a2.IsActive = 1 THEN 'True' ELSE 'False' END) AS IsActiveDesc " +
                                ", IFNULL( a2.ActivityFeeID, 0) AS ActivityFeeID ";
        string from = "FROM " + activities_defs + " a1 " +
                                "LEFT JOIN " + activities_defs_year +
                                " a2 ON a1.AutoSequenceID = a2.ActivityCodeSequenceID AND a2.SchoolYear = " + school_year;
        string where = " WHERE a1.AutoSequenceID= '" + MySqlHelper.EscapeString(pActivityID) + "'";
        string order_by = " ORDER BY a2.SchoolYear DESC, a1.ActivityName;";
        string sqlCode = select + from + where + order_by;

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCode);
    }

    /// <summary>
    /// Returns the AutoSequenceID of the first activity by ActivityCode (MySQL sorts NULL codes
    /// first in ascending order), or "" when the main table is empty. Page_Load and
    /// btn_delete_Click use it to choose what to show.
    /// </summary>
    protected string LoadFirstActivity()
    {
        string activities_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activity_types = "static_activitytypes_WI";
        string select = "SELECT ad.AutoSequenceID " +
                                    ", ad.ActivityCode " +
                                    ", ad.ActivityName " +
                                    ", ad.ActivityType " +
                                    ", at.ActivityTypeDescription " +
                                    ", Date_Format(ad.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate ";
        string from = "FROM " + activities_defs + " ad " +
                                " LEFT JOIN " + activity_types + " at " +
                                " ON ad.ActivityType = at.ActivityTypeCode ";
        string order_by = "ORDER BY ActivityCode;";
        string sqlCode = select + from + order_by;

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCode);
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["AutoSequenceID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Saves the screen. pActivityID is taken from hdn_ActivityId: a value above 0 updates that
    /// activity, and "0" inserts a new one. Each path first looks for another activity with the
    /// same name; if one exists, it shows a browser alert and writes nothing. Values are first
    /// turned into SQL literals, with an empty code, advisor or date becoming NULL and the others
    /// quoted.
    /// </summary>
    protected void InsertUpdateActivity()
    {
        string activities_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activity_types = "static_activitytypes_WI";
        string activities_defs_year = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");

        pActivityID = hdn_ActivityId.Value;
        string actvityCode = txt_activity_Code.Text.Trim();
        // The name passes through StringCleaner before both the duplicate check and the writes, so
        // the check compares the cleaned form.
        string activityName = GalmeNia.Common_thread_safe.StringCleaner(txt_activity_name.Text.Trim());
        int isOnTranscript = Convert.ToInt16(chk_IsOnTranscript.Checked);
        string rSchoolTodayLink = txt_rschool_link.Text.Trim();
        // The link is kept only if System.Uri accepts it as an absolute URI. An empty box or text
        // without a scheme throws and is stored as "".
        try
        {
            Uri valid_url = new Uri(rSchoolTodayLink);
        }
        catch
        {
            rSchoolTodayLink = "";
        }
        rSchoolTodayLink = MySqlHelper.EscapeString(rSchoolTodayLink);

        // Outside "WI" the type is stored as an empty string, since the dropdown is hidden there.
        string activityType = "";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            activityType = MySqlHelper.EscapeString(ddl_activity_type.SelectedValue);
        }

        string year = ddl_school_year.SelectedValue;
        string txt_advisorValue = txt_advisor.Text;
        string txt_PhysicalValue = txt_physical_date.Text;
        string txt_permissionValue = txt_permission_date.Text;
        string txt_Concussion_AwarenessValue = txt_Concussion_Awareness_date.Text;
        int isActive = Convert.ToInt32(cb_active.Checked);
        int isStateReportable = Convert.ToInt32(cb_sr_cohort.Checked);
        // The fee comes from ddl_ActivityFeeID, whose "-" entry yields "0", and it goes into the
        // SQL unquoted.
        string actFeeID = ddl_ActivityFeeID.SelectedValue;

        actvityCode = actvityCode.Trim();
        if (actvityCode != "")
        {
            actvityCode = "'" + MySqlHelper.EscapeString(actvityCode) + "'";
        }
        else
        {
            actvityCode = "NULL";
        }
        txt_advisorValue = txt_advisorValue.Trim();
        if (txt_advisorValue != "")
        {
            txt_advisorValue = GalmeNia.Common_thread_safe.StringCleaner(txt_advisorValue);
            txt_advisorValue = "'" + txt_advisorValue + "'";
        }
        else
        {
            txt_advisorValue = "NULL";
        }
        // Each date is converted by ReformatDateForMySQL and quoted. An empty box becomes the
        // literal NULL, so the column is cleared rather than set to ''.
        if (txt_PhysicalValue != "")
        {
            txt_PhysicalValue = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_PhysicalValue);
            txt_PhysicalValue = "'" + txt_PhysicalValue + "'";
        }
        else
        {
            txt_PhysicalValue = "NULL";
        }
        if (txt_permissionValue != "")
        {
            txt_permissionValue = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_permissionValue);
            txt_permissionValue = "'" + txt_permissionValue + "'";
        }
        else
        {
            txt_permissionValue = "NULL";
        }
        if (txt_Concussion_AwarenessValue != "")
        {
            txt_Concussion_AwarenessValue = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_Concussion_AwarenessValue);
            txt_Concussion_AwarenessValue = "'" + txt_Concussion_AwarenessValue + "'";
        }
        else
        {
            txt_Concussion_AwarenessValue = "NULL";
        }
        // Convert.ToInt16 needs a numeric key and limits it to 32767.
        if (Convert.ToInt16(pActivityID) > 0)
        {
            // Leaving out the activity's own key lets a record be saved again under its unchanged
            // name.
            string chk_Duplicates = "SELECT * FROM " + activities_defs +
                                    " WHERE ActivityName = '" +  activityName + "'" +
                                        " AND AutoSequenceID <> '" +  pActivityID + "';";
            DataTable chk_act_name = TelmeLio.DataAccess.RunSqlQuerywithDataTable(chk_Duplicates);
            if (chk_act_name.Rows.Count > 0)
            {
                string strScript = "<script language='javascript'>" +
                  "alert('An activity named " + activityName + " already exits. Cannot have duplicate activity names.'); " +
                  "</script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", strScript, false);
            }
            else
            {//update main table
                string sql_act_defsmain_query = "UPDATE " + activities_defs +
                                                " SET ActivityCode = " + actvityCode +
                                                    ", ActivityName = '" + activityName + "'" +
                                                    ", ActivityType = '" + activityType + "'" +
                                                    ", IsOnTranscript = " + isOnTranscript + 
                                                    ", rSchoolTodayLink = '" + rSchoolTodayLink + "'" +
                                                    ", UpdateDate = Now() " +
                                                " WHERE AutoSequenceID = " + pActivityID + ";";
                // The main row and the year row are written by two separate RunNonQueryTransaction
                // calls.
                TelmeLio.DataAccess.RunNonQueryTransaction(sql_act_defsmain_query);
                //update year table this should also create a new in the year specific table if it does not exist
                string sql_delete_act_defsmain_query = "DELETE FROM " + activities_defs_year +
                                                            " WHERE ActivityCodeSequenceID ='" + pActivityID +
                                                            "' AND SchoolYear = '" + year + "';";
                string sql5 = "INSERT INTO " + activities_defs_year +
                            " (ActivityCodeSequenceID, Advisor, PhysicalDate, ParentPermDate, ConcussionAwareDate, IsActive, IsStateReportableCohort, SchoolYear, ActivityFeeID, UpdateDate) " +
                            " VALUES (" + pActivityID + ", " + txt_advisorValue + ", " + txt_PhysicalValue + ", " + txt_permissionValue + ", " + txt_Concussion_AwarenessValue + ", " + isActive + ", " + isStateReportable + ", " + year + ", " + actFeeID + ",  NOW());";

                string sql_batch = sql_delete_act_defsmain_query + sql5;
                TelmeLio.DataAccess.RunNonQueryTransaction(sql_batch);
            }
        }
        else
        {//insert into main table, set the hdn_ActivityID to the autosequenceID
            string chk_Duplicates = "SELECT * FROM " + activities_defs +
                                    " WHERE ActivityName = '" + activityName + "';";
            DataTable chk_act_name = TelmeLio.DataAccess.RunSqlQuerywithDataTable(chk_Duplicates);
            if (chk_act_name.Rows.Count <= 0)
            {
                // The INSERT returns no key, so the new AutoSequenceID is found by selecting on
                // the code and name just written; the check above makes the name unique.
                string sqld = "INSERT INTO " + activities_defs +
                            " (ActivityCode, ActivityName, ActivityType, IsOnTranscript, rSchoolTodayLink, UpdateDate) " + "VALUES (" +
                                 actvityCode + ", '" + activityName + "', '" + activityType + "', " + isOnTranscript + ", '" + rSchoolTodayLink + "', NOW());";
                TelmeLio.DataAccess.RunNonQueryTransaction(sqld);
                string sql_act_defsmain_query = "SELECT ad.AutoSequenceID " +
                                                        ", ad.ActivityCode " +
                                                        ", ad.ActivityName " +
                                                        ", ad.ActivityType " +
                                                        ", at.ActivityTypeDescription " +
                                                        ", Date_Format(ad.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                                                 "FROM " + activities_defs + " ad " +
                                                        " LEFT JOIN " + activity_types + " at " +
                                                        " ON ad.ActivityType = at.ActivityTypeCode " +
                                                    " WHERE ad.ActivityCode = " + actvityCode + 
                                                        " AND ad.ActivityName = '" + activityName + "' " +
                                                "ORDER BY ActivityCode;";
                DataTable dt_act_defsmain = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_act_defsmain_query);
                if (dt_act_defsmain.Rows.Count > 0)
                {
                    // Putting the new key into hdn_ActivityId and pActivityID lets the
                    // LoadActivityData that follows show the saved activity, and makes later saves
                    // take the update path.
                    hdn_ActivityId.Value = dt_act_defsmain.Rows[0]["AutoSequenceID"].ToString();
                    pActivityID = hdn_ActivityId.Value;

                    // With no column list, the values map to the table's columns in declared
                    // order, so this order (key, advisor, year, three dates, two flags, fee, time)
                    // must match that table.
                    string sql4 = "INSERT INTO " + activities_defs_year + 
                                  " VALUES(" + pActivityID + 
                                    ", " + txt_advisorValue + 
                                    ", " + year +
                                    ", " + txt_PhysicalValue +
                                    ", " + txt_permissionValue +
                                    ", " + txt_Concussion_AwarenessValue +
                                    ",'" + isActive +
                                    "','" + isStateReportable +
                                    "'," + actFeeID +
                                    ", Now());";
                    TelmeLio.DataAccess.RunNonQueryTransaction(sql4);
                }
                else
                {
                    // Reached when the lookup after the insert finds no row; no year row is
                    // written in that case.
                    string strScript = "<script language='javascript'>" +
                          "alert('Unable to insert new record please try to save again.'); " +
                          "</script>";
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", strScript, false);
                }
            }
            else
            {
                string strScript = "<script language='javascript'>" +
                      "alert('An activity named " + activityName + " already exits. Cannot have duplicate activity names.'); " +
                      "</script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", strScript, false);
            }
        }
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();
        DataColumn[] key_columns = new DataColumn[1];
        dt.PrimaryKey = key_columns;
        string pState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        for (int i = 1; i <= dt.Constraints.Count; i++)
        {
            string key = "Constraint" + i.ToString();
            dt.Constraints.Remove(key);
        }
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string isActive = dt.Rows[i]["IsActive"].ToString();
            if (isActive == "True")
            {
                isActive = "A";
            }
            else
            {
                isActive = "";
                dt.Rows[i]["PhysicalDate"] = "";
                dt.Rows[i]["ParentPermDate"] = "";
                dt.Rows[i]["ConcussionAwareDate"] = "";
                dt.Rows[i]["Advisor"] = "";
            }
            dt.Rows[i]["Active Status"] = isActive;
        }
        dt.Columns.Remove("ActivityCode");
        dt.Columns.Remove("SchoolYear");
        dt.Columns.Remove("UpdateDate");
        dt.Columns.Remove("IsActiveDesc");
        dt.Columns.Remove("IsActive");
        if (pState != "NE")
        {
            dt.Columns.Remove("IsStateReportableCohort");
        }
        else
        {
            dt.Columns["IsStateReportableCohort"].ColumnName = "State Reportable";
        }
        dt.Columns["AutoSequenceID"].ColumnName = "Activity ID";
        dt.Columns["Advisor"].ColumnName = "Coach or Advisor";
        dt.Columns["PhysicalDate"].ColumnName = "Physical Exam Date";
        dt.Columns["ParentPermDate"].ColumnName = "Parent Permission Date";
        dt.Columns["ConcussionAwareDate"].ColumnName = "Concussion Awareness Date";
        dt.Columns["ActivityName"].ColumnName = "Activity Name";
        // The file name, delimiter, header row count and table are placed in Session before
        // PrireTia.Common.ExportFile_To_Text is called.
        Session["ExportFileName"] = "Activity_Defs.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt;
        PrireTia.Common.ExportFile_To_Text();
    }
    /// <summary>
    /// Hides every column whose header text is exactly "Activity Type", unless the current
    /// building's state is "WI".
    /// </summary>
    protected void HideActivityType(System.Web.UI.WebControls.GridView gv)
    {
        if (Lic_Specs.CurrentBuildingSpecs().lic_State != "WI")
        {
            for (int i = 0; i < gv.Columns.Count; i++)
            {
                if (gv.Columns[i].HeaderText.Equals("Activity Type"))
                {
                    gv.Columns[i].Visible = false;
                }
            }
        }
    }
    /// <summary>
    /// Lists every activity ordered by ActivityName. It feeds both the combo box and the
    /// previous/next buttons, so stepping follows the same order as the combo list.
    /// </summary>
    protected DataTable LoadActivitiesMain()  
    {
        string activities_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activity_types = "static_activitytypes_WI";
        string select = "SELECT ad.AutoSequenceID " +
                                    ", ad.ActivityCode " +
                                    ", ad.ActivityName " +
                                    ", ad.ActivityType " +
                                    ", ad.IsOnTranscript " +
                                    ", at.ActivityTypeDescription " +
                                    ", Date_Format(ad.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate ";
        string from = "FROM " + activities_defs + " ad " +
                                " LEFT JOIN " + activity_types + " at " +
                                " ON ad.ActivityType = at.ActivityTypeCode ";
        string order_by = "ORDER BY ActivityName;";
        string sqlCode = select + from + order_by;

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCode);
    }

    /// <summary>
    /// Counts year-specific rows for the given year across all activities. school_year is placed
    /// unquoted into the SQL, so it must be numeric text. Returns 0 if the query yields no row.
    /// </summary>
    protected int CountYearSpecificRecsForAYear(string school_year)
    {
        string activities_defs_year = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");
        string sqlQuery = "SELECT COUNT(*) AS RecordCount " +
                            "FROM " + activities_defs_year + " a2 " +
                            "WHERE a2.SchoolYear = " + school_year + ";";
        DataTable dt_activitYear_rec_count = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlQuery);

        if (dt_activitYear_rec_count.Rows.Count > 0)
        {

            return Convert.ToInt32(dt_activitYear_rec_count.Rows[0]["RecordCount"]);
        }
        else
        {
            return 0;
        }
    }


    #endregion

    #region ddl_school_year Functions
    /// <summary>
    /// Changing the year reloads only the year fields and the coach grid; the main fields stay as
    /// they are.
    /// </summary>
    protected void ddl_school_year_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadYearActivityData(ddl_school_year.SelectedValue);
    }
    #endregion

    #region rgv_CoachAdvisor Grid Functions
    /// <summary>
    /// Handles the grid's commands by name, and each branch sets the page controls for the grid's
    /// mode. While a row is being edited or inserted, the add, year and save controls are disabled
    /// and the edit and delete columns hidden. This keeps the year, which names the link table,
    /// from changing until Update or Cancel runs.
    /// </summary>
    protected void rgv_CoachAdvisor_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        string year = ddl_school_year.SelectedValue;

        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The grid is rebound before the clicked row is put into edit mode, so
            // Items[e.Item.ItemIndex] refers to freshly bound rows.
            LoadActivityCoachAdv(Convert.ToInt16(year), false);

            btn_add_main.Enabled = false;
            ddl_school_year.Enabled = false;
            btn_Save.Enabled = false;

            btn_add_main.Enabled = false;
            rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

            rgv_CoachAdvisor.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rgv_CoachAdvisor.MasterTableView.Rebind();
        }
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            // Links need a saved activity, and pActivityID is "0" for one that has not been saved
            // yet.
            if (Convert.ToInt16(pActivityID) != 0)//cannot add Coach Advisor if not on an activity
            {
                // add_row true appends a blank row with key 0 for the new link.
                LoadActivityCoachAdv(Convert.ToInt16(year), true);

                btn_add_main.Enabled = false;
                ddl_school_year.Enabled = false;
                btn_Save.Enabled = false;
                btn_add_main.Enabled = false;
                rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;

                rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Fixed;
                rgv_CoachAdvisor.MasterTableView.Rebind();
            }
        }
        if (e.CommandName.ToString().Equals("Update"))
        {            
            // ItemUpdated either writes the link and rebinds the grid, or alerts and cancels the
            // event when the input is rejected.
            rgv_CoachAdvisor_ItemUpdated(e, e.Item);
            btn_add_main.Enabled = true;
            ddl_school_year.Enabled = true;
            btn_Save.Enabled = true;
            btn_add_main.Enabled = true;
            rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadActivityCoachAdv(Convert.ToInt16(year), false);

            btn_add_main.Enabled = true;
            ddl_school_year.Enabled = true;
            btn_Save.Enabled = true;
            btn_add_main.Enabled = true;
            rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rgv_CoachAdvisor.MasterTableView.Rebind();
        }
        if (e.CommandName.ToString().Equals("Delete"))
        {
            // The link's key is read from the grid's DataKeyValues for the clicked row under
            // "AutoSequenceID".
            string link_autoSequenceID = ((Hashtable)this.rgv_CoachAdvisor.MasterTableView.DataKeyValues[e.Item.ItemIndex])["AutoSequenceID"].ToString();

            DeleteCoachAdv(link_autoSequenceID);
            LoadActivityCoachAdv(Convert.ToInt16(year), false);

            btn_add_main.Enabled = true;
            ddl_school_year.Enabled = true;
            btn_Save.Enabled = true;
            btn_add_main.Enabled = true;
            rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rgv_CoachAdvisor.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Deletes one link row by key from the link table of the year shown in ddl_school_year.
    /// </summary>
    protected void DeleteCoachAdv(string link_autoSequenceID)
    {
        short today_year = Convert.ToInt16(ddl_school_year.SelectedValue);
        // {0:00}{1:00} takes the last two digits of the year and of the following year: 2023 gives
        // "23" + "24" = "2324", and 2099 gives "9900".
        string year_format = string.Format("{0:00}{1:00}", today_year % 100, (today_year + 1) % 100);

        string link_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", year_format);
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + link_table +
                                                       " WHERE (AutoSequenceID='" + link_autoSequenceID + "');");
    }

    /// <summary>
    /// Checks the edited row and writes it to the selected year's link table. A selection of 0 (the
    /// "-" entry) alerts and cancels. A link matching activity, coach, position, grade access and
    /// building exactly also alerts and cancels, so the same coach under another position is
    /// accepted. Otherwise a row with ItemIndex &gt;= 0 updates its link by the hidden
    /// AutoSequenceID, and a negative index inserts a new link.
    /// </summary>
    protected void rgv_CoachAdvisor_ItemUpdated(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
    {
        short today_year = Convert.ToInt16(ddl_school_year.SelectedValue);
        string year_format = string.Format("{0:00}{1:00}", today_year % 100, (today_year + 1) % 100);

        string coachAdv_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor", year_format);
        string teacherReference_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", year_format);
        string link_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", year_format);
        string buildingnum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // The building number is padded to three digits, e.g. "7" becomes "007", the same form
        // LoadActivityCoachAdv filters on.
        buildingnum = buildingnum.PadLeft(3, '0');
        string AutoSequenceID = MySqlHelper.EscapeString(((HiddenField)itemRow.FindControl("hdn_AutoSequenceID")).Value);
        HiddenField hdn_CoachAdvisorID = (HiddenField)itemRow.FindControl("hdn_CoachAdvisorID");
        short coachAdvisorID = 0;
        if (hdn_CoachAdvisorID.Value.Length > 0)
        {
            coachAdvisorID = Convert.ToInt16(hdn_CoachAdvisorID.Value);
        }
        string position = MySqlHelper.EscapeString(((TextBox)itemRow.FindControl("txt_position")).Text);
        // Checked becomes 1 and unchecked 0, and this number is what is compared and stored.
        int hasGradeAccess = Convert.ToInt16(((CheckBox)itemRow.FindControl("chk_HasGradeAccess")).Checked);
        DropDownList ddl_coachAdv = (DropDownList)itemRow.FindControl("ddl_coachAdv");
        short selectedCoachAdvisor = Convert.ToInt16(ddl_coachAdv.SelectedValue);
        if (selectedCoachAdvisor <= 0)
        {
            string strScript = "<script language='javascript'>" +
                  "alert('Please select a active Coach/Advisor'); " +
                  "</script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "passwordStrengthScript", strScript, false);
            Event.Canceled = true;
        }
        else
        {
            string sql_query_duplicate_link = "SELECT * " +
                                              "FROM " + link_table + "  " +
                                              "WHERE ActivityID = '" + MySqlHelper.EscapeString(pActivityID) + "' " + 
                                                "AND CoachAdvisorID = '" + selectedCoachAdvisor + "' " +
                                                "AND Position='" + position + "' " +
                                                "AND HasGradeAccess='" + hasGradeAccess + "' " +
                                                "AND BuildingNum='" + buildingnum + "'";
            DataTable dt_duplicate_links = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_query_duplicate_link);
            if (dt_duplicate_links.Rows.Count > 0)
            {
                string strScript = "<script language='javascript'>" +
                  "alert('The selected Coach/Advisor is already attached to this activity.'); " +
                  "</script>";
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Duplicate", strScript, false);
                Event.Canceled = true;
                return;
            }
            else if (itemRow.ItemIndex >= 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + link_table + 
                                                               " SET CoachAdvisorID= '" + selectedCoachAdvisor + "', " +
                                                                       "Position='" + position + "', " +
                                                                       "HasGradeAccess='" + hasGradeAccess + "', " +
                                                                       "BuildingNum='" + buildingnum + "' " +
                                                           "WHERE(AutoSequenceID='" + AutoSequenceID + "');");
            }
            else
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + link_table + " " +
                                                        "(ActivityID, CoachAdvisorID, Position, HasGradeAccess, BuildingNum) " +
                                                        "VALUES ('" + MySqlHelper.EscapeString(pActivityID) + "', " +
                                                                "'" + selectedCoachAdvisor + "', " +
                                                                "'" + position + "', " +
                                                                "'" + hasGradeAccess + "', " +
                                                                "'" + buildingnum + "');");
            }
            // Reloads from the database so the grid shows the saved link with no row left in edit
            // mode.
            LoadActivityCoachAdv(today_year, false);
            rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_CoachAdvisor.MasterTableView.Rebind();
            rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Fixed;
        }
    }

    /// <summary>
    /// Prepares a row entering edit mode. It fills ddl_coachAdv with every coach/advisor and
    /// selects the row's current one, or "-" for a new row, whose hidden key is set to "0". It sets
    /// the grade-access box from a hidden field in which only "1" means checked.
    /// </summary>
    protected void rgv_CoachAdvisor_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem editedItem = e.Item as GridEditableItem;
            HiddenField hdn_CoachAdvisorID = (HiddenField)editedItem.FindControl("hdn_CoachAdvisorID");
            short coachAdvisorID = 0;
            if (hdn_CoachAdvisorID.Value.Length > 0)
            {
                coachAdvisorID = Convert.ToInt16(hdn_CoachAdvisorID.Value);
            }
            else
            {
                hdn_CoachAdvisorID.Value = "0";
            }
            DropDownList ddl_coachAdv = (DropDownList)editedItem.FindControl("ddl_coachAdv");
            ddl_coachAdv.DataTextField = "coachAdvName";
            ddl_coachAdv.DataValueField = "CoachAdvisorID";
            // The list is bound each time a row opens, so it reflects the coaches stored at that
            // moment.
            ddl_coachAdv.DataSource = LoadCoachAdvisors();
            ddl_coachAdv.DataBind();
            if (coachAdvisorID > 0)
            {
                ddl_coachAdv.SelectedValue = coachAdvisorID.ToString();
            }
            else
            {
                ddl_coachAdv.SelectedValue = "0";
            }
            HiddenField hdn_HasGradeAccess = (HiddenField)editedItem.FindControl("hdn_HasGradeAccess");
            CheckBox chk_HasGradeAccess = (CheckBox)editedItem.FindControl("chk_HasGradeAccess");
            if (hdn_HasGradeAccess.Value == "1")
            {
                chk_HasGradeAccess.Checked = true;
            }
            else
            {
                chk_HasGradeAccess.Checked = false;
            }
        }
    }

    /// <summary>
    /// Builds the coach/advisor choice list from three UNION parts. The first is advisors with
    /// TeacherNumber 0 under their own names, and the second is advisors tied to a teacher under
    /// the teacher's names, using Teacher when LastName is empty or NULL. The third is a "-" row
    /// with key 0, selected as constants from the teacher table; UNION removes duplicates, so it
    /// adds one row as long as that table has any rows. Ordering by CoachAdvisorID puts "-" first.
    /// </summary>
    public static DataTable LoadCoachAdvisors()
    {
        string coachAdv_table = SqlTableDefinitions.GetAYearTablename("Activities_CoachAdvisor");
        string teacherReference_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string sql_query = "SELECT a.CoachAdvisorID,a.FirstName,a.LastName,a.Username,a.AdvisorPassword,a.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                            ", 	CONCAT(a.FirstName, ' ', a.LastName) AS coachAdvName " +
                            "FROM " + coachAdv_table + " a WHERE TeacherNumber=0 " +
                            "UNION " +
                            "SELECT a.CoachAdvisorID,t.FirstName, (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   " +
                                                            "WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   " +
                                                            "ELSE TRIM(t.LastName) END) AS LastName " +
                                                            ",t.Username,t.TeacherPassword,t.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                            ", 	CONCAT(t.FirstName, ' ', t.LastName) AS coachAdvName " +
                            "FROM " + coachAdv_table + " a " +
                            "JOIN " + teacherReference_table + " t ON a.TeacherNumber = t.TeacherNumber " +
                            "WHERE a.TeacherNumber <> 0 " +
                            "UNION " +
                            "SELECT 0 AS CoachAdvisorID , '' AS FirstName , '' AS LastName , '' AS Username , '' AS AdvisorPassword , '' AS Email , '' AS PhoneNumber , 0 AS TeacherNumber , '' AS UpdateDate " +
                            ", '-' AS coachAdvName " +
                            "FROM " + teacherReference_table + " ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;";
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_query);
    }

    /// <summary>
    /// Loads the links for pActivityID in the given school year and current building, binds them to
    /// rgv_CoachAdvisor, and returns the table. The year goes into the table names as two two-digit
    /// parts, e.g. 2023 becomes "2324". The first UNION part covers standalone advisors
    /// (TeacherNumber 0), and the second covers teacher-backed ones named from the teachers table.
    /// </summary>
    public DataTable LoadActivityCoachAdv(short schoolYear, bool add_row)
    {
        string year = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100); 
        string buildingnum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        buildingnum = buildingnum.PadLeft(3, '0');

        string coachAdv_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor", year);
        string link_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", year);
        string teacherReference_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", year);

        string sql = "SELECT a.CoachAdvisorID,a.FirstName,a.LastName,a.Username,a.AdvisorPassword,a.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                            ", 	CONCAT(a.FirstName, ' ', a.LastName) AS coachAdvName " +
                            ", l.AutoSequenceID , l.Position , l.HasGradeAccess " +
                            "FROM " + coachAdv_table + " a " +
                            "JOIN " + link_table + " l " +
                            "ON a.CoachAdvisorID = l.CoachAdvisorID " +
                            "WHERE TeacherNumber=0 " +
                                "AND l.ActivityID='" + MySqlHelper.EscapeString(pActivityID) + "' " +
                                "AND l.BuildingNum = '" + buildingnum + "' " +
                            "UNION " +
                            "SELECT a.CoachAdvisorID,t.FirstName, (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   " +
                                                            "WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   " +
                                                            "ELSE TRIM(t.LastName) END) AS LastName " +
                                                            ",t.Username,t.TeacherPassword,t.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate " +
                            ", 	CONCAT(t.FirstName, ' ', t.LastName) AS coachAdvName " +
                            ", l.AutoSequenceID , l.Position , l.HasGradeAccess " +
                            "FROM " + coachAdv_table + " a " +
                            "JOIN " + teacherReference_table + " t ON a.TeacherNumber = t.TeacherNumber " +
                            "JOIN " + link_table + " l " +
                            "ON a.CoachAdvisorID = l.CoachAdvisorID " +
                            "WHERE a.TeacherNumber <> 0 " +
                                "AND l.ActivityID='" + MySqlHelper.EscapeString(pActivityID) + "' " +
                                "AND l.BuildingNum = '" + buildingnum + "' " +
                            "ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        // With add_row, a blank row with keys "0" is appended and the edit and delete columns are
        // hidden, giving the insert flow a row to fill.
        if (add_row == true)
        {
            DataRow newRow = dt.NewRow();
            newRow["CoachAdvisorID"] = "0";
            newRow["FirstName"] = "";
            newRow["LastName"] = "";
            newRow["Username"] = "";
            newRow["AdvisorPassword"] = "";
            newRow["Email"] = "";
            newRow["TeacherNumber"] = "0";
            newRow["AutoSequenceID"] = "0";
            dt.Rows.Add(newRow);
            rgv_CoachAdvisor.DataSource = dt;
            rgv_CoachAdvisor.DataBind();
            rgv_CoachAdvisor.EditIndexes.Clear();
            rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Fixed;
            rgv_CoachAdvisor.MasterTableView.Rebind();
        }
        else
        {
            rgv_CoachAdvisor.DataSource = dt;
            rgv_CoachAdvisor.DataBind();
            // EditIndexes is cleared so no row stays in edit mode after the rebind.
            rgv_CoachAdvisor.EditIndexes.Clear();
            rgv_CoachAdvisor.Rebind();
        }

        return dt;
    }


    protected void btn_add_CoachAdv_Click(object sender, EventArgs e)//Add new Coach Advisor Link
    {
        string year = ddl_school_year.SelectedValue;
    }

    #endregion


    #region wc_Activities ComboBox Functions
    /// <summary>
    /// Loads the combo's items on demand, showing ActivityName with AutoSequenceID as the value,
    /// for all activities in name order.
    /// </summary>
    protected void wc_Activities_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)//Load data for wc_Activities ComboBox
    {
        DataTable dt_Activities = LoadActivitiesMain();
        wc_Activities.DataTextField = "ActivityName";
        wc_Activities.DataValueField = "AutoSequenceID";
        wc_Activities.DataSource = dt_Activities;
        wc_Activities.DataBind();
    }
    /// <summary>
    /// Sets pActivityID from the combo before loading. An empty selection still changes pActivityID
    /// but leaves the screen unchanged, and the typed text is cleared either way.
    /// </summary>
    protected void wc_Activities_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)//Load activity after selected from ComboBox
    {
        pActivityID = wc_Activities.SelectedValue;
        wc_Activities.Text = "";
        if (wc_Activities.SelectedValue != "")
        {
            LoadActivityData();
        }
        wc_Activities.Focus();
    }
    #endregion
    #region btn Actions
    /// <summary>
    /// Steps to the previous activity in LoadActivitiesMain's name order, wrapping from the first
    /// to the last: with 5 activities and the current one at index 0, the result is index 4. If
    /// pActivityID is not in the list, such as "0" for an unsaved activity, currentIdx stays 0 and
    /// the last activity is chosen. Rows are indexed directly, so at least one activity must exist.
    /// </summary>
    protected void btn_previous_Activity_Click(object sender, EventArgs e)//Load previous activity 
    {
        DataTable t = LoadActivitiesMain();
        int lastIndex = t.Rows.Count - 1;
        int currentIdx = 0;
        string currentAS = "";
        for (int i = 0; i < t.Rows.Count; i++)
        {
            currentAS = t.Rows[i]["AutoSequenceID"].ToString();
            if (pActivityID == currentAS)
            {
                currentIdx = i;
                break;
            }
        }
        string previousAutoSequenceID = "";
        if (currentIdx == 0)
        {
            previousAutoSequenceID = t.Rows[lastIndex]["AutoSequenceID"].ToString();
        }
        else
        {
            previousAutoSequenceID = t.Rows[currentIdx - 1]["AutoSequenceID"].ToString();
        }
        wc_Activities.SelectedValue = previousAutoSequenceID;
        pActivityID = previousAutoSequenceID;
        LoadActivityData();
        wc_Activities.Focus();
    }
    /// <summary>
    /// Steps to the next activity, wrapping from the last to the first: with 5 activities, index 4
    /// goes to index 0. A key that is not found leaves currentIdx at 0, so the second activity is
    /// chosen, or the first when only one exists. At least one activity must exist.
    /// </summary>
    protected void btn_next_Activity_Click(object sender, EventArgs e)//Load next activity
    {
        DataTable t = LoadActivitiesMain();
        int lastIndex = t.Rows.Count - 1;
        int currentIdx = 0;
        string currentAS = "";
        for (int i = 0; i < t.Rows.Count; i++)
        {
            currentAS = t.Rows[i]["AutoSequenceID"].ToString();
            if (pActivityID == currentAS)
            {
                currentIdx = i;
                break;
            }
        }
        string nextAutoSequenceID = "";
        if (currentIdx == lastIndex)
        {
            nextAutoSequenceID = t.Rows[0]["AutoSequenceID"].ToString();
        }
        else
        {
            nextAutoSequenceID = t.Rows[currentIdx + 1]["AutoSequenceID"].ToString();
        }
        wc_Activities.SelectedValue = nextAutoSequenceID;
        pActivityID = nextAutoSequenceID;
        LoadActivityData();
        wc_Activities.Focus();
    }

    /// <summary>
    /// Clears and enables the fields for a new activity. The hidden key and pActivityID become "0",
    /// so the next save inserts. The year is forced to the session year and locked, and the grid is
    /// reloaded for that year with its add button hidden. Delete and print are disabled.
    /// </summary>
    protected void btn_add_main_Click(object sender, EventArgs e)//New Activity 
    {
        btn_previous_Activity.Enabled = true;
        ddl_school_year.Enabled = true;
        btn_next_Activity.Enabled = true;
        txt_activity_Code.Enabled = true;
        txt_activity_name.Enabled = true;
        chk_IsOnTranscript.Enabled = true;
        btn_delete.Enabled = true;
        txt_advisor.Enabled = true;
        txt_physical_date.Enabled = true;
        CalendarExtender1.Enabled = true;
        txt_permission_date.Enabled = true;
        CalendarExtender2.Enabled = true;
        txt_Concussion_Awareness_date.Enabled = true;
        CalendarExtender3.Enabled = true;
        cb_active.Enabled = true;
        cb_sr_cohort.Enabled = true;
        ddl_ActivityFeeID.Enabled = true;
        btn_Save.Enabled = true;
        hdn_ActivityId.Value = "0";
        hdn_orig_Code.Value = "";
        hdn_orig_ActivityName.Value = "";
        txt_activity_Code.Text = "";
        txt_activity_name.Text = "";
        txt_activity_type.Text = "";
        txt_rschool_link.Text = "";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            DataTable activity_types = NorleTro.Student.LoadActivityTypes();
            ddl_activity_type.DataTextField = "text";
            ddl_activity_type.DataValueField = "value";
            ddl_activity_type.DataSource = activity_types;
            ddl_activity_type.DataBind();
        }
        txt_advisor.Text = "";
        txt_physical_date.Text = "";
        txt_permission_date.Text = "";
        txt_Concussion_Awareness_date.Text = "";
        txt_active.Text = "";
        // New activities start out active.
        cb_active.Checked = true;
        pActivityID = "0";

        int schoolyear = Convert.ToInt16(Session["schoolSpecsYear"]);
        ddl_school_year.SelectedValue = schoolyear.ToString();

        ddl_school_year.Enabled = false;
        btn_add_main.Enabled = false;
        LoadActivityCoachAdv(Convert.ToInt16(schoolyear), false);
        rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
        rgv_CoachAdvisor.MasterTableView.Rebind();
        // Rebinds the fees so that the "-" entry is first and selected by default.
        LoadActivitiesFees();
        btn_delete.Enabled = false;
        btn_print_main.Enabled = false;
        update_panel_Activity.Update();
        update_panel_Year_activity.Update();
    }

    /// <summary>
    /// Saves, then reloads by pActivityID. InsertUpdateActivity has set pActivityID, and for a new
    /// activity it holds the key found after the insert.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)//Save button
    {
        InsertUpdateActivity();
        LoadActivityData();
    }
    
    /// <summary>
    /// Removes the activity in hdn_ActivityId from the student, year-specific, reference and main
    /// tables, and removes its coach links from the link table of the selected year only. All of
    /// this goes through one RunNonQueryTransaction call, after which the first remaining activity
    /// is shown. A non-numeric hidden value parses to 0 through TryParse, so the statements then
    /// target key 0.
    /// </summary>
    protected void btn_delete_Click(object sender, EventArgs e)
    {
        string activities_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string activities_defs_year = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");
        string activities_student = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string activities_defs_ref = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsRef");

        pActivityID = hdn_ActivityId.Value;
        int activity_id;
        int.TryParse(pActivityID, out activity_id);
        string autosequence = activity_id.ToString();
        short today_year = Convert.ToInt16(ddl_school_year.SelectedValue);
        string year_format = string.Format("{0:00}{1:00}", today_year % 100, (today_year + 1) % 100);
        string link_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", year_format);

        // Dependent tables are cleared first and the main row fourth, followed by the year's link
        // rows.
        string query_str = "DELETE FROM " + activities_student + " WHERE ActivityCodeSequenceID = " + autosequence + ";" +
                            "DELETE FROM " + activities_defs_year + " WHERE ActivityCodeSequenceID = " + autosequence + ";" +
                            "DELETE FROM " + activities_defs_ref + " WHERE ActivityCodeSequenceID = " + autosequence + ";" +
                            "DELETE FROM " + activities_defs + " WHERE AutoSequenceID = " + autosequence + ";" +
                            "DELETE FROM " + link_table + " WHERE (ActivityID='" + autosequence + "');";
        TelmeLio.DataAccess.RunNonQueryTransaction(query_str);

        pActivityID = LoadFirstActivity();
        wc_Activities.SelectedValue = pActivityID;
        LoadActivityData();
    }
    #endregion
    /// <summary>
    /// Binds the fee list from GardeNix.Fees.LoadFeePrices and inserts "-" with value "0" at the
    /// top, so a year row with fee 0 has an item to select. Refreshes update_panel_main.
    /// </summary>
    protected void LoadActivitiesFees()
    {
        DataTable dt = GardeNix.Fees.LoadFeePrices();
        ddl_ActivityFeeID.DataSource = dt;
        ddl_ActivityFeeID.DataValueField = "FeeID";
        ddl_ActivityFeeID.DataTextField = "FeeName";
        ddl_ActivityFeeID.DataBind();
        ddl_ActivityFeeID.Items.Insert(0, new ListItem("-", "0"));
        update_panel_main.Update();
    }

    /// <summary>
    /// Page method polled by client script during the import. It reads the worker that
    /// rSchoolProgress stored in Session["rSchool_Progress"] and returns the worker's two progress
    /// values and message. rSchoolProgress must have run earlier in the same session for the worker
    /// to be there.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgressrSchoolToday()
    {
        GarlaVik.BackgroundWorker_DoubleProgress bw = (GarlaVik.BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["rSchool_Progress"];
        return new DoubleProgress() { progress = bw.Progress, progressmsg = bw.ProgressMsg, progress2 = bw.Progress2 };
    }
    /// <summary>
    /// Shape returned to the browser by GetProgressrSchoolToday: main progress, message text and a
    /// second progress value.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
    /// <summary>
    /// Starts the rSchoolToday import through rSchoolProgress.
    /// </summary>
    protected void btn_rSchoolToday_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        rSchoolProgress();
    }
    /// <summary>
    /// Shows the rSchoolToday import button, label and link box only when the Integrations table
    /// for Session "currentSQLYear" has an enabled row for the rSchoolToday vendor key. Page_Load
    /// calls it only when an activity is selected.
    /// </summary>
    protected void CheckIfrSchoolTodayOn()
    {
        string year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string vendorTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", year);
        string select = "SELECT VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol, FTPHost, FTPUsername, FTPPassword, IFNULL(FTPPort,0) AS FTPPort";
        string from = " FROM " + vendorTable;
        string where = " WHERE IsEnabled = 1 AND VendorID=" + ((int)ZENRETIX.Integration.Integration2.EducationSoftwareVendors.rSchoolToday).ToString() + ";";
        DataTable dtVendor = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(select + from + where, conn);
        if (dtVendor.Rows.Count != 0)
        {
            ph_rSchoolToday_import.Visible = true;
            ph_rschool_lbl.Visible = true;
            ph_rschool_txt.Visible = true;
        }
        else
        {
            ph_rSchoolToday_import.Visible = false;
            ph_rschool_lbl.Visible = false;
            ph_rschool_txt.Visible = false;
        }
    }
    /// <summary>
    /// Hands the import to a GarlaVik worker. The worker is stored in Session before RunWorker, so
    /// the polling method can find it. The arguments are positional: connection, client number,
    /// year suffix (e.g. "2324" for 2023), four-digit year and user, and worker_Run_rSchool_Sync
    /// reads indexes 0, 2 and 4. hdn_check_progress "1" and a progress bar reset to 0 of 100 reach
    /// the page through the main panel's update.
    /// </summary>
    protected void rSchoolProgress()
    {
        string user = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short today_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string year_format = string.Format("{0:00}{1:00}", today_year % 100, (today_year + 1) % 100);
        int clientNum = Lic_Specs.GetClientNumAsLong();
        GarlaVik.BackgroundWorker_DoubleProgress worker_rSchool = new GarlaVik.BackgroundWorker_DoubleProgress();

        worker_rSchool.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_rSchool_Sync);
        Session["rSchool_Progress"] = worker_rSchool;
        worker_rSchool.RunWorker(conn, clientNum, year_format, today_year, user);

        hdn_check_progress.Value = "1";
        rpb_rSchool.MaxValue = 100;
        rpb_rSchool.Value = 0;

        update_panel_main.Update();
    }
    /// <summary>
    /// Worker body. It reports progress 1 with a message and passes progress by ref to
    /// ImportrSchoolTodayData so the import can advance it. After that call returns, it sets
    /// progress to 100 with a success message. The year passed on is the suffix string such as
    /// "2324", not the four-digit year, and progress2 is left untouched.
    /// </summary>
    private static void worker_Run_rSchool_Sync(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySqlConnection conn = (MySqlConnection)arguments[0];
        string year = arguments[2].ToString();
        string user = arguments[4].ToString();

        progress = 1;
        progressmsg = "Updating iCal records...";
        ZENRETIX.Integration.rSchoolToday_Integration i = new ZENRETIX.Integration.rSchoolToday_Integration();
        i.ImportrSchoolTodayData(year, user, conn, ref progress);

        progressmsg = "Sync for iCal was successfull.";
        progress = 100;
    }
}
