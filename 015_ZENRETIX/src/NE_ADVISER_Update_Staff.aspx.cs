/*
 * Lets a user with the required privilege pick one staff member, send that person's records to the
 * RalvoBex API, then review and print the outcome. Page_Load checks access and restores the last
 * chosen staff number and state id from saved preferences. It then shows the controls only when
 * all four RalvoBex connection values are present. Picking a name in the wc_staff search box, or
 * typing a staff number, fills txt_staff_num, txt_state_id and the building label;
 * btn_adviser_update_staff_Click reads those three values when it optionally deletes and then
 * re-sends the staff's associations for the matching building, logging each step. The resulting
 * report DataSet is kept in ViewState so a later print postback can use it, and
 * hdn_ralvobexReportingPreference decides both the print output and which repeater columns show.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MelbeLix.Sdk.Client;
using RestSharp;

public partial class NE_ADVISER_Update_Staff : Page
{
    /// <summary>
    /// Kept in ViewState so the value survives postbacks of this page; the getter turns a missing
    /// entry into an empty string, so callers never get null.
    /// </summary>
    public string pStuRefNum //save current ide for this page
    {

        get
        {
            String r = (string)ViewState["StuRefNum"];
            if (r != null) return r;
            return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }
    /// <summary>
    /// Report data built by btn_adviser_update_staff_Click and read by btn_summary_print_Click on a
    /// later postback, which is why it is held in ViewState. It is null before any update has run
    /// and after the cancel button clears it.
    /// </summary>
    private DataSet ds_pdfData
    {
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
        set
        {
            ViewState["ds_pdfData"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // These registrations make the three buttons cause full page postbacks rather than
        // asynchronous partial ones.
        ScriptManager ajaxManager = ScriptManager.GetCurrent(Page);
        ajaxManager.RegisterPostBackControl(btn_adviser_update_staff);
        ajaxManager.RegisterPostBackControl(btn_summary_cancel);
        ajaxManager.RegisterPostBackControl(btn_summary_print);
        // The single-argument Response.Redirect ends the response, so a user without this
        // privilege does not reach the setup below.
        if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        // Setup runs only on the first request; on postbacks the controls keep their values
        // through ViewState and the event handlers take over.
        if (!Page.IsPostBack)
        {
            //Certifed State Check
            short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            pnl_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(xxYear);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(xxYear);

            // Restores the previously chosen staff number and state id; when a state id was
            // restored, the name and building labels are rebuilt from the restored staff number so
            // the page opens ready to send.
            Load_NeRalvoBex_Prefs();
            if (txt_state_id.Text != "")
            {
                SetStaffNameFromStaffNum();
            }
            wc_staff.Enabled = true;

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            //RalvoBex Info
            string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));
            string tn_integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Only enabled integration rows for this vendor are read, and only the first row
            // returned is used below.
            DataTable dt_integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + tn_integrations + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);

            string oauthurl = "";
            string apiurl = "";
            string clientkey = "";
            string clientsecret = "";

            // With no matching row the four values stay empty, which leads into the
            // settings-missing branch below.
            if (dt_integrations.Rows.Count > 0)
            {
                apiurl = dt_integrations.Rows[0]["ApiUrl"].ToString();
                oauthurl = dt_integrations.Rows[0]["OauthUrl"].ToString();
                clientkey = dt_integrations.Rows[0]["ClientKey"].ToString();
                clientsecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
            }

            // All four RalvoBex connection values are required. If any one is blank, the controls are
            // hidden and the user is pointed to the settings page.
            if (apiurl == "" || oauthurl == "" || clientkey == "" || clientsecret == "")
            {
                lbl_adviser_update_staff_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = false;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;

                wc_staff.SelectedIndex = -1;  // since this is the first time, there is no text in the box, therefore the cbx won't fire
                // Evaluated here because a state id restored from preferences can already enable
                // the update button without any combo box event.
                EnableDisableUpdateButton();
                wc_staff.Focus();

                // Stored in a hidden field so the repeater's ItemDataBound and the print handler
                // can read the detail level on later postbacks.
                hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
            }

            // The event list is bound whether or not the settings are complete; the cancel handler
            // repeats the same call to refresh it.
            rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, yearXXYY, " 1=1 ", 0, 1000);
            rpt_ralvobex_events.DataBind();
            // Update() re-renders the update panel that holds the events list so the new binding
            // shows.
            update_panel_export_info.Update();
        }
    }
    /// <summary>
    /// The button depends only on txt_state_id having text; the staff number is checked separately
    /// by the update handler, which writes an error row instead of sending when it is empty.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        bool btn_new_potential_student_enabled = true;
        string filter_state_id = txt_state_id.Text;
        if (filter_state_id == "")
        {   btn_new_potential_student_enabled = false;   }

        btn_adviser_update_staff.Enabled = btn_new_potential_student_enabled;
    }

    /// <summary>
    /// An empty or non-numeric id is replaced by "0" before it goes into the query, so "12a", for
    /// example, becomes a lookup of StudentID 0; all matching rows of the per-year Students table
    /// are returned.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        string tn_students = SqlTableDefinitions.GetAYearTablename("Students");
        
        long parsedStudentID;
        if (StudentID == "" || !long.TryParse(StudentID, out parsedStudentID)) { StudentID = "0"; }
        
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT s.StudentID "
                + ", s.StuRefNum "
                + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " 
                + ", s.LastName "
                + ", s.FirstName "
                + ", s.MiddleName "
                + ", s.SuffixName "
                + ", s.Gender "
                + ", s.DbBuildingNumber "
                + ", s.Grade "
                + ", s.GeneralStateID "
                + " FROM " + tn_students + " s "
                + " WHERE s.StudentID = " + StudentID + ";");

        return dt;
    }

    /// <summary>
    /// Returns staff rows for the search box as the UNION of two searches over teachers joined to
    /// their buildings: the first uses the filter as a LIKE pattern without added wildcards, and
    /// the second wraps it in % so any name or number containing it matches. Names are compared in
    /// the form "Last, First*". UNION drops duplicate rows, but a teacher in two buildings still
    /// gives two rows because BuildingNumber differs. Only teachers with non-empty first and last
    /// names appear.
    /// </summary>
    public static DataTable LoadStaff(string limit, string filterString)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));
        string tn_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string tn_teachers_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        // Limit rules traced: an empty filter with any limit becomes "LIMIT 500"; an empty filter
        // with no limit becomes "LIMIT 100000"; a non-empty filter keeps the caller's limit, e.g.
        // "LIMIT 150" from wc_staff_ItemsRequested, and a non-empty filter with an empty limit has
        // no row cap.
        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        // The cleaned filter is bound once as @filterString and serves both halves of the union.
        filterString = Common_thread_safe.StringCleaner(filterString);
        string whereTeacherAppend = " AND (CONCAT(t2.LastName, ', ', t2.FirstName, '*') LIKE CONCAT('%', @filterString, '%') OR t2.TeacherNumber LIKE CONCAT('%', @filterString, '%')) ";
        string whereOneTeacherFilter = " AND (CONCAT(t1.LastName, ', ', t1.FirstName, '*') LIKE @filterString OR t1.TeacherNumber LIKE @filterString) ";

        // Teacher falls back to the staff number text when blank, so every row has a display
        // value. ORDER BY and LIMIT apply to the whole union, and quotes are stripped from
        // LastName only for sorting, so "O'Neil" sorts as "ONeil".
        MySqlCommand cmd = new MySqlCommand("SELECT t1.TeacherNumber "
                + ", (CASE WHEN t1.Teacher = '' THEN CAST(t1.TeacherNumber AS CHAR) ELSE TRIM(t1.Teacher) END) AS Teacher "
                + ", CONCAT(CAST(t1.TeacherNumber AS CHAR), ' - ', IFNULL(t1.Teacher, '')) AS TeacherAndNumber "
                + ", t1.SortOrder "
                + ", tb1.BuildingNumber "
                + ", (CASE WHEN t1.LastName='' THEN TRIM(t1.Teacher) WHEN t1.LastName IS NULL THEN TRIM(t1.Teacher) ELSE TRIM(t1.LastName) END) AS LastName "
                + ", t1.FirstName "
                + ", t1.FileFolder AS FileFolderNumber "
            + "FROM " + tn_teachers + " t1 "
            + " JOIN " + tn_teachers_buildings + " tb1 "
            + " ON t1.TeacherNumber = tb1.TeacherNumber "
            + " WHERE t1.LastName <> '' "
            + " AND t1.FirstName <> '' "
            + whereOneTeacherFilter
            + "UNION SELECT t2.TeacherNumber "
                + ", (CASE WHEN t2.Teacher = '' THEN CAST(t2.TeacherNumber AS CHAR) ELSE TRIM(t2.Teacher) END) AS Teacher "
                + ", CONCAT(CAST(t2.TeacherNumber AS CHAR), ' - ', IFNULL(t2.Teacher, '')) AS TeacherAndNumber "
                + ", t2.SortOrder "
                + ", tb2.BuildingNumber "
                + ", (CASE WHEN t2.LastName='' THEN TRIM(t2.Teacher) WHEN t2.LastName IS NULL THEN TRIM(t2.Teacher) ELSE TRIM(t2.LastName) END) AS LastName "
                + ", t2.FirstName "
                + ", t2.FileFolder AS FileFolderNumber "
            + "FROM " + tn_teachers + " t2 "
            + " JOIN " + tn_teachers_buildings + " tb2 "
            + " ON t2.TeacherNumber = tb2.TeacherNumber "
            + " WHERE t2.LastName <> '' "
            + " AND t2.FirstName <> '' "
            + whereTeacherAppend
            + "ORDER BY REPLACE(LastName, '''', ''), FirstName " + limit + ";", myConnection);
        cmd.Parameters.AddWithValue("@filterString", filterString);

        DataTable dt = new DataTable();
        using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
        {
            adapter.Fill(dt);
        }

        return dt;
    }
    /// <summary>
    /// Fired as the user types in wc_staff; binds up to 150 rows, showing Teacher and carrying
    /// TeacherNumber as the value that wc_staff_SelectedIndexChanged reads. When the typed text is
    /// empty, LoadStaff replaces the cap with 500.
    /// </summary>
    protected void wc_staff_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limitBuilder = "LIMIT ";
        DataTable dt;

        // The short is appended as text, giving "LIMIT 150".
        short modifiedNumberOfRecordsReturned = 150;
        limitBuilder += modifiedNumberOfRecordsReturned + "";
        dt = LoadStaff(limitBuilder, Common_thread_safe.StringCleaner(e.Text));

        wc_staff.DataTextField = "Teacher";
        wc_staff.DataValueField = "TeacherNumber";
        wc_staff.DataSource = dt;
        wc_staff.DataBind();
    }
    /// <summary>
    /// The selected value is a TeacherNumber; a staff member is accepted only when a state id (the
    /// FileFolder column) is found for it.
    /// </summary>
    protected void wc_staff_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
         string staffSelected = wc_staff.SelectedValue;

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));

        if (staffSelected != "")
        {
            string stateID = GetStaffStateIdFromStaffNumber(myConnection, staffSelected, yearXXYY);

            if (stateID != "")
            {   
                // Both text boxes are filled before SetStaffNameFromStaffNum, which reads
                // txt_staff_num to set the name and the building label.
                txt_staff_num.Text = staffSelected;
                txt_state_id.Text = stateID;
                SetStaffNameFromStaffNum();
                // The pick is saved as a preference, so Load_NeRalvoBex_Prefs restores it on the next
                // visit.
                Save_WiRalvoBex_Prefs();
                // Clearing the text readies the box for the next search; the chosen staff stays in
                // the text boxes.
                wc_staff.Text = "";
                wc_staff.Focus();
            }
            else
            {
                // A staff member without a state id cannot be sent, so every field is cleared and
                // EnableDisableUpdateButton below leaves the update button disabled.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>"
                + "alert('No state id for this staff.'); </script>", false);

                wc_staff.Text = "";                
                wc_staff.SelectedIndex = -1;
                txt_state_id.Text = "";
                txt_staff_num.Text = "";
                SetStaffNameFromStaffNum();
            }
        }
        else
        {
            wc_staff.Focus();
        }

        // Runs on every path so the button follows whatever txt_state_id now holds.
        EnableDisableUpdateButton();

        wc_staff.Focus();
    }
    /// <summary>
    /// A hand-edited state id only re-evaluates the button; the name and building labels are not
    /// refreshed.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));

        EnableDisableUpdateButton();
    }
    /// <summary>
    /// Typing a staff number refreshes the labels and replaces the state id with the one stored for
    /// that number, or with empty text when none is found, which disables the update button.
    /// </summary>
    protected void txt_staff_num_text_changed(object sender, EventArgs e)
    {
        SetStaffNameFromStaffNum();

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));

        Lic_Specs.CurrentBuildingSpecs();

        txt_state_id.Text = GetStaffStateIdFromStaffNumber(myConnection, txt_staff_num.Text, yearXXYY);

        EnableDisableUpdateButton();
    }
    /// <summary>
    /// Returns the FileFolder value of the first matching teacher row, which this page uses as the
    /// state id. An empty or non-numeric staff number such as "A7" returns "" without a query, and
    /// so does a number with no row.
    /// </summary>
    protected string GetStaffStateIdFromStaffNumber(MySqlConnection myConnection, string staff_num, string yearXXYY)
    {
        string stateId = "";
        string tn_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        long parsedStaffNum;
        if (staff_num != "" && long.TryParse(staff_num, out parsedStaffNum))
        {
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                "Select TeacherNumber" 
                + ", Teacher"
                + ", FirstName"
                + ", LastName"
                + ", FileFolder"
                + ", WISEid"
                + ", TeacherID"
                + ", Active " 
                + " From " + tn_teachers + " WHERE TeacherNumber = " + staff_num + ";");

            if (dt.Rows.Count > 0)
            {
                stateId = dt.Rows[0]["FileFolder"].ToString();
            }
        }
        return stateId;
    }
    /// <summary>
    /// Sets the name label, the building label and txt_staff_building from txt_staff_num. Because
    /// of the join, a teacher in several buildings returns several rows and only the first row's
    /// building is shown, and that label is the only building the update handler sends for. A
    /// missing, non-numeric or unmatched number clears all three.
    /// </summary>
    protected void SetStaffNameFromStaffNum()
    {
        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));
        string tn_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string tn_teacher_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);


        string staff_num = txt_staff_num.Text;

        long parsedStaffNum;
        if (staff_num != "" && long.TryParse(staff_num, out parsedStaffNum))
        {
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                        "Select t.TeacherNumber"
                        + ", t.Teacher"
                        + ", t.FirstName"
                        + ", t.LastName"
                        + ", t.FileFolder"
                        + ", t.WISEid"
                        + ", t.TeacherID"
                        + ", t.Active"
                        + ", tb.BuildingNumber"
                        + " From " + tn_teachers + " t " 
                        + " JOIN " + tn_teacher_buildings + " tb " 
                        + " ON t.TeacherNumber = tb.TeacherNumber " 
                        + " WHERE t.TeacherNumber = " + staff_num + ";");

            if (dt.Rows.Count > 0)
            {
               // Shown as "LastName, FirstName".
               lbl_staff_name_for_teacherNum.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString();
               lbl_staff_building_for_teacher.Text = dt.Rows[0]["BuildingNumber"].ToString();
               txt_staff_building.Text = dt.Rows[0]["BuildingNumber"].ToString();
            }
            else
            {
                lbl_staff_name_for_teacherNum.Text = "";
                lbl_staff_building_for_teacher.Text = "";
                txt_staff_building.Text = "";
            }
        }
        else
        {
            lbl_staff_name_for_teacherNum.Text = "";
            lbl_staff_building_for_teacher.Text = "";
            txt_staff_building.Text = "";
        }
    }
    /// <summary>
    /// Restores the staff number and state id chosen on an earlier visit, then reloads the report
    /// detail level into the hidden field.
    /// </summary>
    protected void Load_NeRalvoBex_Prefs()
    {
        txt_staff_num.Text = Common.LoadPreference("NebraskaRalvoBex_StaffNum", "");
        txt_state_id.Text = Common.LoadPreference("NebraskaRalvoBex_StaffStateid", "");

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
    }
    /// <summary>
    /// Stores the current text box values; on this page it is called only after a combo box pick
    /// that found a state id, not when a number is typed by hand.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        Common.SavePreference("NebraskaRalvoBex_StaffNum", txt_staff_num.Text);
        Common.SavePreference("NebraskaRalvoBex_StaffStateId", txt_state_id.Text);
    }
    /// <summary>
    /// Returns from the summary view to the controls. Clearing ds_pdfData makes a later print
    /// request show the no-data alert until another update runs. The events list is reloaded so
    /// entries logged by the update appear.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));

        rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, yearXXYY, " 1=1 ", 0, 1000);
        rpt_ralvobex_events.DataBind();
        update_panel_export_info.Update();
    }
    /// <summary>
    /// Each resource type gathers its results in its own table from createRalvoBexErrorLogDT. That
    /// table is logged right after its call and later merged into dt_details, while dt holds the
    /// summary lines.
    /// </summary>
    protected void btn_adviser_update_staff_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (xxYear % 100), ((xxYear + 1) % 100));
        string user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // Passed by ref to the send calls, so they share one descriptors table across all
        // buildings.
        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

        RestClient client = null;
        Configuration apiClientConfiguration = null;
        // Staff resources are only sent through RalvoBex version 3. Older versions stop here with an
        // alert.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            apiClientConfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Not Available in Ralvobex V2", "<script language='javascript'>"
                + "alert('Managing Staff Resources is only available using Ralvobex V3 or later.'); </script>", false);
            return;
        }
        // client is never assigned before this check, so it returns only when the RalvoBex
        // configuration comes back null.
        if (client == null && apiClientConfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>"
                + "alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dt = IxteZa.Reporting.createRalvoBexErrorLogDT(); //data for 1st paragraph of pdf report
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffInfo = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffEdOrgAssigns = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffEdOrgAssigns_deletes = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffEdOrgContactAssoc = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffSchoolAssoc = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffEdOrgContactAssocDeletes = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffSchoolAssoc_deletes = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffSections_deletes = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffSectionAssociations = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_staffCohorts_deletes = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // This local hides the ViewState property of the same name until it is stored through
        // this.ds_pdfData below.
        DataSet ds_pdfData = new DataSet();

        // The summary starts with the staff name and a blank spacer row; an error row is added
        // when no staff number is set.
        DataRow dr = dt.NewRow();
        dr["ERROR"] = "Staff: " + lbl_staff_name_for_teacherNum.Text;
        dt.Rows.Add(dr);

        dr = dt.NewRow();
        dr["ERROR"] = "";
        dt.Rows.Add(dr);

        string local_staff = txt_staff_num.Text;
        // The building label set by SetStaffNameFromStaffNum, not txt_staff_building, decides
        // which building is sent.
        string local_staff_building = lbl_staff_building_for_teacher.Text;

        if (local_staff != "")
        {
            string state_staffid = txt_state_id.Text;

            if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
            {
                // With deletes on, existing associations for the state id are removed in the order
                // below, each followed by a DELETE log entry; all deletes finish before any send
                // in this method.
                if (cb_do_deletes.Checked)
                {
                    ralvobex_ne.DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(apiClientConfiguration, ref dt_staffEdOrgContactAssocDeletes, state_staffid);
                    PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEducationOrganizationContactAssociations", false, user_name, yearXXYY, dt_staffEdOrgContactAssocDeletes);

                    ralvobex_ne.DeleteOneStaff_StaffCohortAssociations(myConnection, state_staffid, yearXXYY, apiClientConfiguration, ref dt_staffCohorts_deletes);
                    PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffCohortAssociations", false, user_name, yearXXYY, dt_staffCohorts_deletes);

                    ralvobex_ne.DeleteAllStaffSchoolAssociations_ForAStaff(state_staffid, apiClientConfiguration, ref dt_staffSchoolAssoc_deletes);
                    PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffSchoolAssociations", false, user_name, yearXXYY, dt_staffSchoolAssoc_deletes);

                    ralvobex_ne.DeleteAllStaffSectionAssociations_ForAStaff(state_staffid, apiClientConfiguration, ref dt_staffSections_deletes);
                    PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffSectionAssociations", false, user_name, yearXXYY, dt_staffSections_deletes);

                    ralvobex_ne.DeleteOneStaff_StaffEducationOrganizationAssignmentAssociations(myConnection, state_staffid, yearXXYY, apiClientConfiguration, ref dt_staffEdOrgAssigns_deletes);
                    PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEducationOrganizationAssignmentAssociations", false, user_name, yearXXYY, dt_staffEdOrgAssigns_deletes);
                }

                string tn_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
                // DbBuildingNumber falls back to BuildingNumber when null, so every building has a
                // value to compare.
                DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
                " FROM " + tn_buildings + " b;", myConnection);
                int numBldgs = dt_buildings.Rows.Count;
                // The day table is loaded once and handed to each section send.
                DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myConnection);

                for (int t = 0; t < numBldgs; t++)
                {
                    int local_bldgnum = Convert.ToInt16(dt_buildings.Rows[t]["BuildingNumber"]);
                    int loopBuilding = Convert.ToInt16(dt_buildings.Rows[t]["DbBuildingNumber"]);

                    // Traced: label "3" and a row with BuildingNumber 3 and a null
                    // DbBuildingNumber gives loopBuilding 3, and "3" equals "3", so that building
                    // is sent. An empty label matches no building, so nothing is sent but the
                    // report is still built. Within a match the sends run as assignment, contact,
                    // school, then section.
                    if (loopBuilding.ToString() == local_staff_building)
                    {
                        ralvobex_ne.SendOneStaffEdOrgAssignmentAssociations(myConnection, state_staffid, local_bldgnum, loopBuilding, yearXXYY, apiClientConfiguration, ref dt_staffEdOrgAssigns);
                        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffEducationOrganizationAssignmentAssociations", false, user_name, yearXXYY, dt_staffEdOrgAssigns);
                        // Contact associations are sent only when Is_CRDC_ReportingYear is true
                        // for the school year.
                        if (ralvobex_ne.Is_CRDC_ReportingYear(xxYear))
                        {
                            ralvobex_ne.SendOneStaffEdOrgContactAssociations(myConnection, ref descriptorsCache, state_staffid, local_bldgnum, loopBuilding, yearXXYY, apiClientConfiguration, ref dt_staffEdOrgContactAssoc);
                            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffEducationOrganizationContactAssociations", false, user_name, yearXXYY, dt_staffEdOrgContactAssoc);
                        }

                        ralvobex_ne.SendOneStaffSchoolAssociations(myConnection, state_staffid, local_bldgnum, loopBuilding, ref descriptorsCache, yearXXYY, apiClientConfiguration, ref dt_staffSchoolAssoc);
                        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffSchoolAssociations", false, user_name, yearXXYY, dt_staffSchoolAssoc);

                        ralvobex_ne.SendOneBuildingStaffSectionAssociations(myConnection, local_bldgnum, loopBuilding, ref descriptorsCache, dt_days, yearXXYY, apiClientConfiguration, ref dt_staffSectionAssociations, null, state_staffid);
                        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffSectionAssociations", false, user_name, yearXXYY, dt_staffSectionAssociations);
                    }
                }
            }
        }
        else
        {
            DataRow dr1 = dt.NewRow();
            dr1["ERROR"] = "Staff Number not set.  Please specify a staff person.";
            dt.Rows.Add(dr1);
        }
        // Merged in the listed order, which sets the row order of dt_details before reporting.
        dt_details.Merge(dt_staffInfo);
        dt_details.Merge(dt_staffEdOrgAssigns);
        dt_details.Merge(dt_staffEdOrgAssigns_deletes);
        dt_details.Merge(dt_staffEdOrgContactAssoc);
        dt_details.Merge(dt_staffEdOrgContactAssocDeletes);
        dt_details.Merge(dt_staffSchoolAssoc);
        dt_details.Merge(dt_staffSchoolAssoc_deletes);
        dt_details.Merge(dt_staffSectionAssociations);
        dt_details.Merge(dt_staffSections_deletes);

        // Read again so the report uses the current detail level even if the setting changed after
        // the page loaded.
        hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        // Fills ds_pdfData by ref from the detail and summary tables at the chosen detail level;
        // dt_details and dt are also passed by ref, so they can change before binding.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "ADVISER Update Staff", ref dt_details, ref dt, ref ds_pdfData, yearXXYY, "Send");

        // this. selects the ViewState property, so the print button can find the data on its own
        // postback.
        this.ds_pdfData = ds_pdfData;

        
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        rpt_summary.DataSource = dt; // privately scoped dt;
        rpt_summary.DataBind();

        //Summary
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }
    /// <summary>
    /// Returns 0 for a non-numeric reference number such as "12x" and when no student row matches;
    /// otherwise returns the student's DbBuildingNumber from the per-year Students table.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short dbBuildingNumber = 0;
        long parsedStuRefNum;
        if (!long.TryParse(stuRefNum, out parsedStuRefNum))
        {
            return dbBuildingNumber;
        }
        string tn_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum " +
            ", s.DbBuildingNumber " +
            " FROM " + tn_students + " s " +
            " WHERE s.StuRefNum=" + stuRefNum + ";", myConnection);

        if (dt.Rows.Count > 0)
        {
            dbBuildingNumber = Convert.ToInt16(dt.Rows[0]["DbBuildingNumber"]);
        }
        return dbBuildingNumber;
    }
    /// <summary>
    /// Overload that creates a connection object and delegates to the version below.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }
    /// <summary>
    /// Reads the SchoolData table for the given year and building and returns the YearCapture value
    /// of its first row as text, or "" when the table has no rows.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string tn_school_data = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT s.LineNumber" +
            ",  s.YearCapture " +
            "FROM " + tn_school_data + " s;", myConnection);

        string yearCapture = "";

        if (dt.Rows.Count > 0)
        {
            yearCapture = Convert.ToString(dt.Rows[0]["YearCapture"]);
        }
        return yearCapture;
    }
    /// <summary>
    /// Scans every row without stopping and compares DayNumber as text, so when several rows match,
    /// the last one's DayDate wins, and "05" does not match a DayNumber of 5. For example, day_num
    /// "5" returns the DayDate of the last row whose DayNumber reads "5"; the result is "" when
    /// nothing matches.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string day_date = "";

        for (int t = 0; t < dt_days.Rows.Count; t++)
        {
            if (dt_days.Rows[t]["DayNumber"].ToString() == day_num && dt_days.Rows[t]["DayNumber"].ToString() != null)
            {
                day_date = dt_days.Rows[t]["DayDate"].ToString();
            }
        }
        return day_date;
    }

    /// <summary>
    /// The resource type, JSON sent and timestamp columns show only when the detail level is
    /// exactly "Detail"; "Summary", "OnlyJSON" or an empty value hide them.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Control trb_resource_type = e.Item.FindControl("col_resource_type");
        Control trb_json_sent = e.Item.FindControl("col_json_sent");
        Control trb_time_stamp = e.Item.FindControl("col_time_stamp");

        trb_resource_type.Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        trb_json_sent.Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        trb_time_stamp.Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
    }
    /// <summary>
    /// Needs the report stored by the update handler on an earlier postback; without it an alert is
    /// shown and nothing is produced. The detail level selects PrintDetailPDF, PrintSummaryPDF or
    /// CreateDetailJSONFile, and any other value, including empty, shows an alert. The lic_Name of
    /// building specs index 0 is passed to both print calls.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short xxYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {//oh-oh, show an error message!
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>"
                + "alert('No data found to print'); </script>", false);
            return;
        }
        string fnPrefix = "ADVISER_Update_Staff_";
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, xxYear,
            fnPrefix + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, xxYear,
            fnPrefix + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, this.Session, xxYear, fnPrefix);
            return;
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>"
                + "alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    } //:btn_summary_print
}
