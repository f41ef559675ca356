/*
 * Deletes one student's data from WISEdata through the RalvoBex API, with the student identified
 * by WISEid and by local reference number. On first load the page checks privilege and
 * certification and reads the enabled RalvoBex integration row for the session's school year. It
 * also restores the last WISEid and reference number from user preferences. The student combo box,
 * the WISEid box and the reference-number box each fill the others and the name labels through
 * lookups, and the delete button is enabled only while a WISEid is present. The delete handler
 * gets an API configuration and calls one delete helper per resource type, each into its own log
 * table, then logs an event for each when a reference number is known. It then merges the logs and
 * binds them to the summary and detail repeaters.
 */
using System;
using System.IO;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;

using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using SolviVex;
using GalmeNia;
using DalmeVia;
using NorleTro;
using IxteZa;
using PrinoTec;
using Telerik.Web.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MelbeLix.Sdk.Client.Api;
using MelbeLix.Sdk.Client.Client;
using MelbeLix.Sdk.Client.Model;
using RalvoBex.MN.Sdk.Client.Api;
using RalvoBex.MN.Sdk.Client.Client;
using RalvoBex.MN.Sdk.Client.Model;
using DormeRel.Sdk.Client.Api;
using DormeRel.Sdk.Client.Client;
using DormeRel.Sdk.Client.Model;


/// <summary>
/// Code-behind for the WISEdata Delete Student page. Its state between postbacks lives in control
/// values, ViewState and the session's schoolSpecsYear, not in instance fields.
/// </summary>
public class WI_WISEdata_DeleteStudent : System.Web.UI.Page {
	
	protected global::progress Progress1;
	/// <summary>
	/// Holds the RalvoBex report detail level loaded on first load; being a posted field it
	/// survives postbacks, so the delete handler and the detail repeater's ItemDataBound both read
	/// the same value.
	/// </summary>
	protected global::System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
	protected global::System.Web.UI.WebControls.Panel pnl_precertification;
	protected global::System.Web.UI.WebControls.Label Label3;
	protected global::System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
	protected global::System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
	protected global::System.Web.UI.WebControls.Panel pnl_controls;
	protected global::System.Web.UI.UpdatePanel update_panel_export_info;
	protected global::System.Web.UI.WebControls.HiddenField hdn_sturefnum;
	protected global::System.Web.UI.WebControls.Label lbl_ralvobex_update_settings;
	protected global::System.Web.UI.WebControls.Label lbl_ralvobex_delete_student;
	protected global::Telerik.Web.UI.RadComboBox wc_students;
	protected global::System.Web.UI.WebControls.Label lbl_state_id;
	/// <summary>
	/// WISEid entered or filled from the combo box; its emptiness alone decides whether the delete
	/// button is enabled.
	/// </summary>
	protected global::System.Web.UI.WebControls.TextBox txt_state_id;
	protected global::System.Web.UI.WebControls.Label lbl_student_name_for_state_id;
	protected global::System.Web.UI.WebControls.Label lbl_stu_ref_num;
	/// <summary>
	/// Local student reference number; it is kept in step with txt_state_id by the two TextChanged
	/// handlers.
	/// </summary>
	protected global::System.Web.UI.WebControls.TextBox txt_stu_ref_num;
	/// <summary>
	/// Building number looked up from the reference number for the current school year; it is shown
	/// only, and no shown code reads it back.
	/// </summary>
	protected global::System.Web.UI.WebControls.TextBox txt_database_building_number;
	protected global::System.Web.UI.WebControls.Label lbl_student_name_for_stuRefNum;
	protected global::System.Web.UI.WebControls.Button btn_ralvobex_delete_student;
	protected global::System.Web.UI.WebControls.Panel pnl_summary;
	protected global::System.Web.UI.UpdatePanel update_panel_student;
	protected global::System.Web.UI.WebControls.Button btn_summary_print;
	protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
	protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
	protected global::System.Web.UI.WebControls.Label lbl_summary;
	protected global::System.Web.UI.WebControls.Repeater rpt_summary;
	protected global::System.Web.UI.WebControls.Label lbl_detail;
	protected global::System.Web.UI.WebControls.Repeater rpt_detail;
	protected global::System.Web.UI.WebControls.Label lbl_ssa;
	protected global::System.Web.UI.WebControls.Repeater rpt_ssa;
	protected global::System.Web.UI.WebControls.Label lbl_ssawe;
	protected global::System.Web.UI.WebControls.Repeater rpt_ssawe;
	protected global::System.Web.UI.WebControls.Label lbl_seoa;
	protected global::System.Web.UI.WebControls.Repeater rpt_seoa;
	protected global::System.Web.UI.WebControls.Label lbl_seora;
	protected global::System.Web.UI.WebControls.Repeater rpt_seora;
	protected global::System.Web.UI.WebControls.Label lbl_sar;
	protected global::System.Web.UI.WebControls.Repeater rpt_sar;
	protected global::System.Web.UI.WebControls.Label lbl_ssepea;
	protected global::System.Web.UI.WebControls.Repeater rpt_ssepea;
	protected global::System.Web.UI.WebControls.Label lbl_ssepa;
	protected global::System.Web.UI.WebControls.Repeater rpt_ssepa;
	protected global::System.Web.UI.WebControls.Label lbl_spa;
	protected global::System.Web.UI.WebControls.Repeater rpt_spa;
	protected global::System.Web.UI.WebControls.Label lbl_stuHomelessProgAssoc;
	protected global::System.Web.UI.WebControls.Repeater rpt_stuHomelessProgAssoc;
	protected global::System.Web.UI.WebControls.Label lbl_stuCteProgAssoc;
	protected global::System.Web.UI.WebControls.Repeater rpt_stuCteProgAssoc;
	protected global::System.Web.UI.WebControls.Label lbl_stuSLIPA;
	protected global::System.Web.UI.WebControls.Repeater rpt_stuSLIPA;
	protected global::System.Web.UI.WebControls.Label lbl_stuSSFSPA;
	protected global::System.Web.UI.WebControls.Repeater rpt_stuSSFSPA;
	protected global::System.Web.UI.WebControls.Label lbl_stuSectAssoc;
	protected global::System.Web.UI.WebControls.Repeater rpt_stuSectAssoc;
	protected global::System.Web.UI.WebControls.Label lbl_student_grades;
	protected global::System.Web.UI.WebControls.Repeater rpt_student_grades;
	protected global::System.Web.UI.WebControls.Label lbl_stuDiscIncidentAssoc;
	protected global::System.Web.UI.WebControls.Repeater rpt_stuDiscIncidentAssoc;
	protected global::System.Web.UI.WebControls.Label lbl_stuDiscAction;
	protected global::System.Web.UI.WebControls.Repeater rpt_stuDiscAction;

    /// <summary>
    /// ViewState-backed value that returns an empty string, not null, when nothing has been stored
    /// yet.
    /// </summary>
    public string pStuRefNum {
        get {
            object tmp = ViewState["StuRefNum"];
            if (tmp != null) {
                return (string)tmp;
            }
            else {
                return string.Empty;
            }
        }
        set {
            ViewState["StuRefNum"] = value;
        }
    }
    
    /// <summary>
    /// DataSet kept in ViewState; the getter returns null until assigned, and
    /// btn_cancel_summary_Click sets it back to null.
    /// </summary>
    private DataSet ds_pdfData {
        get {
            return (DataSet)ViewState["ds_pdfData"];
        }
        set {
            ViewState["ds_pdfData"] = value;
        }
    }

    /// <summary>
    /// Runs on every request: the privilege check applies to postbacks too, while panel setup,
    /// preference loading and combo box loading happen only on the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        ScriptManager scriptMan = ScriptManager.GetCurrent(this.Page);
        // These three buttons sit in UpdatePanels, and registering them forces a full postback, so
        // their handlers can swap whole panels and render repeaters outside the partial-update
        // region.
        scriptMan.RegisterPostBackControl(btn_ralvobex_delete_student);
        scriptMan.RegisterPostBackControl(btn_summary_cancel);
        scriptMan.RegisterPostBackControl(btn_summary_print);
        
        // Without privilege 7 the request is redirected to NotAuth.aspx; Response.Redirect(string)
        // ends the response, so nothing below runs.
        if (!CurrentUserSettings.GetCurrentUserPriv(7)) {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        
        // 
        // Logic for initial page load.
        // 
        if (!Page.IsPostBack) {
            
            // A missing session year converts to 0, which would give the year string "0001" below.
            Int16 fiscalYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            
            // The two panels get opposite visibility, so exactly one of the pre-certification
            // notice and the controls shows after this step.
            pnl_precertification.Visible = !(Certification.IsWisconsinCertified(fiscalYear));
            pnl_controls.Visible = Certification.IsWisconsinCertified(fiscalYear);
            
            // Preferences are loaded before the check below so that a saved WISEid fills the name
            // labels and building number on first load.
            Load_WiRalvoBex_Prefs();
            
            if (txt_state_id.Text != "") {
                // The state-ID label comes from txt_state_id, while the other two lookups read
                // txt_stu_ref_num, which Load_WiRalvoBex_Prefs has just filled from its own
                // preference.
                SetStudentNameAndGradeFromStateId();
                SetStudentNameAndGradeFromStuRefNum();
                SetDatabaseBuildingNumberFromStateID();
            }
            
            wc_students.Enabled = true;
            
            MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());
            
            // Builds the four-digit school-year suffix from the fiscal year and the next one; for
            // example 2023 gives 23 and 24, so "2324", and 2099 gives "9900".
            string currentYear = string.Format("{0:00}{1:00}", (fiscalYear % 100), ((fiscalYear + 1) % 100) );
            string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currentYear);
            // Uses the same integration lookup as the delete handler; here it only decides whether
            // the settings note or the controls panel is shown.
            DataTable dt_integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + integrationsTableName + " WHERE IsEnabled=1 AND VendorID=" + (5).ToString() + ";", DBconn);
            string oauthUrl = "";
            string ApiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string profile = "";
            // Only the first row is read; with no row all five values stay empty and the settings
            // branch below is taken.
            if (dt_integrations.Rows.Count > 0) {
                ApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
                profile = dt_integrations.Rows[0]["Profile"].ToString();
                bool SpeudEdEnabled = Convert.ToBoolean(dt_integrations.Rows[0]["IsSpecialEdEnabled"]);
            }

            // A NULL column becomes an empty string through ToString, so NULL and blank settings
            // both count as missing and stop the page setup here.
            if (ApiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "" || profile == "") {
                this.lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                this.pnl_ralvobex_settings.Visible = true;
                this.pnl_controls.Visible = false;

                // Returning here skips loading the combo box and the report preference, so the
                // page shows only the settings note.
                return;
            }

            // Whenever all five settings are present, pnl_controls ends up visible, whatever the
            // certification check above set.
            this.pnl_controls.Visible = true;
            this.pnl_ralvobex_settings.Visible = false;
            
            LoadStudents();
            // Clears any selection so that the combo box starts empty and the user must pick a
            // student.
            wc_students.SelectedIndex = -1;
            // Sets the delete button from whatever WISEid the preferences restored.
            EnableDisableDeleteButton();
            
            // Reads the saved RalvoBexReportDetailLevel preference, with "Summary" as the default
            // argument; the value is later passed to the report processing and compared with
            // "Detail" in ItemDataBound.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", DBconn);

            wc_students.Focus();
        }
    }

    /// <summary>
    /// The button is enabled for any non-empty WISEid text; nothing here checks that the ID matches
    /// a student.
    /// </summary>
    protected void EnableDisableDeleteButton() {
        string WISEid = txt_state_id.Text;
        this.btn_ralvobex_delete_student.Enabled = (WISEid != "");
    }

    /// <summary>
    /// Loads the student name list for the district or the building, depending on how the user is
    /// logged in, and returns the first row's StudentID, or an empty string when no student is
    /// found. With grade set to "All", both active and inactive students are requested.
    /// </summary>
    protected string LoadStudents() {
        string grade = "All";
        DataTable dt = new DataTable();
        bool includeSchoolID = true;
        bool includeActive = true;
        bool includeInactive = true;
        switch(grade) {
            case "All": {
                includeActive = true;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict()) {
                    dt = Student.LoadStudentNamesDistrict(includeSchoolID, includeActive, includeInactive);
                }
                else {
                    dt = Student.LoadStudentNamesBuilding(includeSchoolID, includeActive, includeInactive);
                }
                // fetch all adults if someone uses the wrong school year.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade("98", false);

                break;
            }
            case "All Active": {
                includeActive = true;
                includeInactive = false;
                if (Lic_Specs.LoggedIntoDistrict()) {
                    dt = Student.LoadStudentNamesDistrict(includeSchoolID, includeActive, includeInactive);
                }
                else {
                    dt = Student.LoadStudentNamesBuilding(includeSchoolID, includeActive, includeInactive);
                }
                // fetch all adults if someone uses the wrong school year.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade("98", false);
                // otherwise fall back to all students.
                if (dt.Rows.Count == 0) {
                    includeActive = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict()) {
                        dt = Student.LoadStudentNamesDistrict(includeSchoolID, includeActive, includeInactive);
                    }
                    else {
                        dt = Student.LoadStudentNamesBuilding(includeSchoolID, includeActive, includeInactive);
                    }
                }
                
                break;
            }
            case "All Inactive": {
                includeActive = false;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict()) {
                    dt = Student.LoadStudentNamesDistrict(includeSchoolID, includeActive, includeInactive);
                }
                else {
                    dt = Student.LoadStudentNamesBuilding(includeSchoolID, includeActive, includeInactive);
                }
                // fetch all adults if someone uses the wrong school year.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade("98", false);
                // otherwise fall back to all students.
                if (dt.Rows.Count == 0) {
                    includeActive = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict()) {
                        dt = Student.LoadStudentNamesDistrict(includeSchoolID, includeActive, includeInactive);
                    }
                    else {
                        dt = Student.LoadStudentNamesBuilding(includeSchoolID, includeActive, includeInactive);
                    }
                }
                
                break;
            }
            // Any other grade value loads by that grade; "Adults" maps to grade "98" with the
            // active flag false.
            default: {
                includeActive = true;
                if (grade == "Adults") {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else {
                    dt = Student.LoadStudentNamesByGrade(grade, includeActive);
                }
                break;
            }
        }
        
        // Refreshes the export-info UpdatePanel so that a partial postback re-renders it.
        update_panel_export_info.Update();
        
        // Only the first row's StudentID is returned, so the order of the loaded table decides
        // which student that is.
        if (dt.Rows.Count > 0) {
            return dt.Rows[0]["StudentID"].ToString();
        }
        return("");
        
    }
    
    /// <summary>
    /// Overload used for the combo box's on-demand search: it passes a heading flag, a SQL LIMIT
    /// clause and a search expression to the name loaders and returns the whole table. Unlike the
    /// parameterless overload, the "All Active" and "All Inactive" cases here do not retry with all
    /// students when both lists come back empty.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade) {
        
        DataTable dt = new DataTable();
        bool includeHeading = true;
        bool includeActive = true;
        bool includeInactive = true;
        switch(grade) {
            case "All": {
                includeActive = true;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict()) {
                    dt = Student.LoadStudentNamesDistrict(includeHeading, limit, expression, includeActive, includeInactive);
                }
                else {
                    dt = Student.LoadStudentNamesBuilding(includeHeading, limit, expression, includeActive, includeInactive);
                }
                // fetch all adults if someone uses the wrong school year.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade("98", false);
                
                break;
            }
            case "All Active": {
                includeActive = true;
                includeInactive = false;
                if (Lic_Specs.LoggedIntoDistrict()) {
                    dt = Student.LoadStudentNamesDistrict(includeHeading, limit, expression, includeActive, includeInactive);
                }
                else {
                    dt = Student.LoadStudentNamesBuilding(includeHeading, limit, expression, includeActive, includeInactive);
                }
                // fetch all adults if someone uses the wrong school year.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade("98", false);
                
                break;
            }
            case "All Inactive": {
                includeActive = false;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict()) {
                    dt = Student.LoadStudentNamesDistrict(includeHeading, limit, expression, includeActive, includeInactive);
                }
                else {
                    dt = Student.LoadStudentNamesBuilding(includeHeading, limit, expression, includeActive, includeInactive);
                }
                // fetch all adults if someone uses the wrong school year.
                if (dt.Rows.Count == 0)
                    dt = Student.LoadStudentNamesByGrade("98", false);

                break;
            }
            default: {
                includeActive = true;
                if (grade == "Adults") {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else {
                    dt = Student.LoadStudentNamesByGrade(grade, includeActive);
                }
                break;
            }
        }
        
        return dt;
        
    }
    
    /// <summary>
    /// Fills the combo box as the user types: the typed text goes through
    /// Common_thread_safe.StringCleaner and is passed as the search expression for all students.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
        
        // Produces the clause "LIMIT 150", which caps each search at 150 students.
        string limit = "LIMIT " + ((Int16)150).ToString();
        DataTable dt = this.LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), "All");
        // The display text is the FullName column and the value is StudentID, which
        // wc_students_SelectedIndexChanged reads back as SelectedValue.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();

    }

    /// <summary>
    /// Turns a picked StudentID into a WISEid, then fills the reference number, the two name labels
    /// and the building number in that order, because each later lookup reads a text box filled by
    /// an earlier step.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e) {

        string studentID = wc_students.SelectedValue;
        MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 fiscalYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yy = string.Format("{0:00}{1:00}", (fiscalYear % 100), ((fiscalYear + 1) % 100) );
        // The license's state value is passed as the school code to the reference-number lookup.
        string schoolCode = Lic_Specs.CurrentBuildingSpecs().lic_State;

        if (studentID != "") {
            // Looks up the student's state ID with "WI" as the state; an empty result means the
            // student has no WISEid and takes the alert branch.
            string wiseID = Utilities.GetStateIdFromStudentNum(studentID, "WI");
            if (wiseID != "") {
                this.txt_state_id.Text = wiseID;
                SetStudentNameAndGradeFromStateId();
                // The reference number must be set before SetStudentNameAndGradeFromStuRefNum and
                // SetDatabaseBuildingNumberFromStateID, because both read txt_stu_ref_num.
                this.txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(DBconn, txt_state_id.Text, schoolCode, yy);
                SetStudentNameAndGradeFromStuRefNum();
                SetDatabaseBuildingNumberFromStateID();
                // Clears the combo box text so the next search starts from an empty box; the
                // chosen student stays visible through the labels.
                wc_students.Text = "";
                wc_students.Focus();
            }
            else {
                // Shows a browser alert through a registered script block and then clears both IDs
                // and both labels, so the delete button ends up disabled below.
                string js = "<script language='javascript'>alert('No state id for this student.'); </script>";
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", js, false);
                wc_students.Text = "";
                wc_students.SelectedIndex = -1;
                this.txt_state_id.Text = "";
                SetStudentNameAndGradeFromStateId();
                this.txt_stu_ref_num.Text = "";
                SetStudentNameAndGradeFromStuRefNum();
            }
        }
        else {
            wc_students.Focus();
        }
        // Runs on every path, so the button always matches the final WISEid text.
        EnableDisableDeleteButton();
        this.wc_students.Focus();
    }
    
    /// <summary>
    /// Runs when the WISEid box changes: the reference number is cleared first, so a failed lookup
    /// leaves it empty and not stale. The building number and the reference-number label are
    /// refreshed only when a reference number is found.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, System.EventArgs e) {
        this.txt_stu_ref_num.Text = "";
        SetStudentNameAndGradeFromStateId();
        MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 fiscalYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yy = string.Format("{0:00}{1:00}", (fiscalYear % 100), ((fiscalYear + 1) % 100) );
        string schoolCode = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // The reference number is found from the WISEid, the state school code and the school
        // year; for example WISEid W and fiscal year 2023 search year "2324".
        this.txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(DBconn, this.txt_state_id.Text, schoolCode, yy);
        if (this.txt_stu_ref_num.Text != "") {
            this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(DBconn, this.txt_stu_ref_num.Text, yy);
            SetStudentNameAndGradeFromStuRefNum();
        }
        EnableDisableDeleteButton();
    }
    
    /// <summary>
    /// Despite its name this reads the reference number, not the WISEid, so txt_stu_ref_num must
    /// already be filled when it is called.
    /// </summary>
    protected void SetDatabaseBuildingNumberFromStateID() {
        MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 fiscalYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yy = string.Format("{0:00}{1:00}", (fiscalYear % 100), ((fiscalYear + 1) % 100) );
        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(DBconn, this.txt_stu_ref_num.Text, yy);
    }

    /// <summary>
    /// Shows "LastName, FirstName  Grade: G" for the student whose contact record carries the
    /// entered WISEid, or clears the label when the box is empty or no row matches.
    /// </summary>
    protected void SetStudentNameAndGradeFromStateId() {
        // The student table name comes from the current school year's table set, while the contact
        // table is year-independent.
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string contactTablename = "StuContactRefOther";
        
        string wiseID = this.txt_state_id.Text;
        if (wiseID != "") {
            string sqlquery =   @"Select " +
                                "  s.Grade " +
                                ", s.LastName " +
                                ", s.FirstName " +
                                " FROM " + studentTablename + " s " +
                                " JOIN " + contactTablename + " scro ON s.StuRefNum = scro.StuRefNum " +
                                " WHERE scro.StateID = '" + MySqlHelper.EscapeString(wiseID) + "';";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlquery);
            // If several rows match, only the first one's name and grade are shown.
            if (dt.Rows.Count > 0) {
                this.lbl_student_name_for_state_id.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString() + "  Grade: " + dt.Rows[0]["Grade"].ToString();
            }
            else {
                this.lbl_student_name_for_state_id.Text = "";
            }
        }
        else {
            this.lbl_student_name_for_state_id.Text = "";
        }
    }
    
    /// <summary>
    /// Mirror of txt_state_id_text_changed for the reference-number box: it refreshes the
    /// reference-number label, then derives the WISEid and the building number from the typed
    /// number, and then refreshes the WISEid label.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, System.EventArgs e) {
        SetStudentNameAndGradeFromStuRefNum();
        MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 fiscalYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yy = string.Format("{0:00}{1:00}", (fiscalYear % 100), ((fiscalYear + 1) % 100) );
        string schoolCode = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // The WISEid is overwritten with whatever the lookup returns, so an unknown reference
        // number leaves the WISEid box holding that result and the delete button follows it.
        this.txt_state_id.Text = Utilities.GetStateIdFromRefNum(DBconn, this.txt_stu_ref_num.Text, yy, schoolCode);
        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(DBconn, this.txt_stu_ref_num.Text, yy);
        SetStudentNameAndGradeFromStateId();
        EnableDisableDeleteButton();
    }
    
    /// <summary>
    /// Shows the name and grade for the typed reference number, or clears the label when the number
    /// is empty, not a valid long, or not found.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum() {
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        
        string stuRefNum = this.txt_stu_ref_num.Text;
        long refNum;
        // Only numeric input reaches the query, and the parsed long is written into the SQL rather
        // than the raw text; for example "0042" queries StuRefNum = 42 and "12a" just clears the
        // label.
        if (stuRefNum != "" && long.TryParse(stuRefNum, out refNum)) {
            string sqlquery =   @"Select " +
                                "  s.Grade " +
                                ", s.LastName " +
                                ", s.FirstName " +
                                " FROM " + studentTablename + " s " +
                                " WHERE s.StuRefNum = " + refNum.ToString() + ";";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlquery);
            if (dt.Rows.Count > 0) {
                this.lbl_student_name_for_stuRefNum.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString() + "  Grade: " + dt.Rows[0]["Grade"].ToString();
            }
            else {
                this.lbl_student_name_for_stuRefNum.Text = "";
            }
        }
        else {
            this.lbl_student_name_for_stuRefNum.Text = "";
        }
    }
    
    protected void Load_WiRalvoBex_Prefs()
    {
        // Both values default to an empty string when no preference is saved, and an empty WISEid
        // leaves the delete button disabled.
        this.txt_stu_ref_num.Text = Common.LoadPreference("WisconsinRalvoBex_StuRefNum", "");
        this.txt_state_id.Text = Common.LoadPreference("WisconsinRalvoBex_WISEid", "");
    }
    
    /// <summary>
    /// The selected reference number and WISEid are stored as user preferences, which
    /// Load_WiRalvoBex_Prefs reads back when the page first loads.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        Common.SavePreference("WisconsinRalvoBex_StuRefNum", this.txt_stu_ref_num.Text);
        Common.SavePreference("WisconsinRalvoBex_WISEid", this.txt_state_id.Text);
    }
    
    /// <summary>
    /// Returns from the result view to the entry controls and drops the ds_pdfData DataSet, so it
    /// is no longer carried in ViewState.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e) {
        this.pnl_controls.Visible = true;
        this.pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    //
    //  Delete student logic.
    //
    
    protected void btn_ralvobex_delete_student_Click(object sender, EventArgs e) {
        
        // Runs the whole delete in one postback: it reads the settings, builds the API
        // configuration and calls each resource's delete helper in order. Each helper fills its
        // own log table, and the logs are then merged and bound to the result repeaters.
        MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 fiscalYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yy = string.Format("{0:00}{1:00}", (fiscalYear % 100), ((fiscalYear + 1) % 100) );
        // The logged-in user's name is taken from the session user object and recorded as the
        // acting staff member in each delete event.
        string staff = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        
        string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yy);
        // VendorID 5 selects the RalvoBex integration row in the Integrations table for the year.
        // Only an enabled row is read, and if there are several, only the first is used.
        string sqlQuery = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + integrationsTableName + " WHERE IsEnabled=1 AND VendorID=" + (5).ToString() + ";";
        DataTable dt_integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery, DBconn);
        string oauthUrl = "";
        string ApiUrl = "";
        string clientKey = "";
        string clientSecret = "";
        string profile = "";
        bool SpecialEdEnabled = false;
        // Special education deletes run only when IsSpecialEdEnabled is true in the same row; with
        // no row, the flag stays false.
        if (dt_integrations.Rows.Count > 0) {
            ApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
            oauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
            clientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
            clientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
            profile = dt_integrations.Rows[0]["Profile"].ToString();
            SpecialEdEnabled = Convert.ToBoolean(dt_integrations.Rows[0]["IsSpecialEdEnabled"]);
        }

        // A NULL column becomes an empty string through ToString, so NULL and blank settings both
        // count as missing here.
        if (ApiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "" || profile == "") {
            this.lbl_ralvobex_update_settings.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
            this.pnl_controls.Visible = false;
        }
        
        /// get open api configuration.
        DormeRel.Sdk.Client.Configuration oAuthConfiguration = null;
        // Builds the SDK configuration for the data management API from the stored settings and
        // the school year.
        oAuthConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(DBconn, yy, ralvobex_wi_configuration.apiModes.dataManagementApi);
        
        // A null configuration ends the handler before any log tables are made or deletes run, so
        // the user sees only the alert and the panels stay as they were.
        if (oAuthConfiguration == null) {
            string js = "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", js, false);
            return;
        }
        
        // Each resource type gets its own log table with the common RalvoBex error log layout. That
        // shared layout is what lets them be merged into one detail table later.
        DataTable dt_log_summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_studentParentAssoc = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_courseTranscript = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_studentAcademicRecord = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_StudentPrograMAssociationLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_sdiaLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_sdibaLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_disciplineAction = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_gradesLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_studentSectionAssoc = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_ssepaLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_ssepeaLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ssfspaLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_slipaLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_cteLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_stuHomelessProgAssocLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_detail = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_staffEducationOrganizationAssociationLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_seoraLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_log_ssaLog = Reporting.createRalvoBexErrorLogDT();
        // The first two summary lines name the operation and the student, using the name label
        // filled from the WISEid.
        Reporting.addLineToSummary("WISEdata Delete Student", ref dt_log_summary, true);
        Reporting.addLineToSummary("Student: " + lbl_student_name_for_state_id.Text, ref dt_log_summary, true);
        
        // save student values for logging.
        string tempStuRefNum = this.txt_stu_ref_num.Text;
        // The name label from the reference-number lookup is passed to each delete helper along
        // with the WISEid.
        string tempStuName = this.lbl_student_name_for_stuRefNum.Text;
        // Despite its name this holds the student's WISEid from txt_state_id, and every delete
        // helper receives it as the student key.
        string staffID = this.txt_state_id.Text;
        // Cleared only by the profile check below; when false, all deletes are skipped, but the
        // merge and the report still run so that the error is shown.
        bool EverythingIsPeachy = true;
        //
        // validate that we can proceed with this process.
        //
        if (profile != "Choice" && profile != "Public") {
            DataRow dr = dt_log_summary.NewRow();
            dr["ERROR"] = "Profile not set.  Please select File-Administrator Options in the RalvoBex Settings to specify the profile.";
            dt_log_summary.Rows.Add(dr);
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.SSA, "Send", ref dt_log_detail, "btn_ralvobex_delete_student_Click");
            EverythingIsPeachy = false;
        }
        
        //
        // delete student data.
        //

        if (EverythingIsPeachy) {
            
            // -----------------------------------------------------------
            //          StudentParentAssociation   ( delete )
            // -----------------------------------------------------------
            // Version 6.x: Links the Student and Parent resources together. If the local education agency assigns a number to the parent-student pair, use studentParentAssociationSourceSystemKey.
            if (fiscalYear <= 2024) {
                
                ralvobex_wi.DeleteAllStudentParentAssociations_ForAStudent_v6(staffID, oAuthConfiguration, ref dt_log_studentParentAssoc, tempStuName);
                
            }
            else {
                
                ralvobex_wi.DeleteAllStudentContactAssociations_ForAStudent(staffID, oAuthConfiguration, ref dt_log_studentParentAssoc, tempStuName);
                
            }
            
            // Events are written to the local database only when a reference number is known; the
            // API delete above runs either way.
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StudentParentAssociation", false, staffID, staff, yy, dt_log_studentParentAssoc, tempStuRefNum);

            // -----------------------------------------------------------
            //          CourseTranscript ( delete )
            // -----------------------------------------------------------
            // Stores final records of student grades (letter or numeric) for any student course taken or officially dropped within a particular session, regardless if the course is taken for credit (consistent with a transcript)
            ralvobex_wi.DeleteAllCourseTranscripts_ForAStudent(staffID, tempStuName, oAuthConfiguration, ref dt_log_courseTranscript);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StudentCourseTranscript", false, staffID, staff, yy, dt_log_courseTranscript, tempStuRefNum);

            // -----------------------------------------------------------
            //          Student Academic Records   ( delete )
            // -----------------------------------------------------------
            // Contains the cumulative academic record and attempted and completed credits for a student in a specific school.
            ralvobex_wi.DeleteAllStudentAcademicRecords_ForAStudent(staffID, oAuthConfiguration, ref dt_log_studentAcademicRecord, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StudentAcademicRecord", false, staffID, staff, yy, dt_log_studentAcademicRecord, tempStuRefNum);
                
            //
            // SDIA has been phased out beginning with 2023-24.
            //
            if (profile == "Public" && fiscalYear < 2023) {
                // -----------------------------------------------------------
                //          StudentDisciplineIncidentAssociation   ( delete )
                // -----------------------------------------------------------
                // Defines the link between the Student and a Discipline Incident. Includes data about the student, their involvement in the Discipline Incident.
                ralvobex_wi.DeleteAllStudentDisciplineIncidentAssociations_ForAStudent_v6(staffID, tempStuName, oAuthConfiguration, ref dt_log_sdiaLog);
                if (tempStuRefNum != "") 
                    RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SDIA", false, staffID, staff, yy, dt_log_sdiaLog, tempStuRefNum);
            }
            
            if (profile == "Public" && fiscalYear >= 2023) {
                // -----------------------------------------------------------
                //          StudentDisciplineIncidentBehaviorAssociation   ( delete )
                // -----------------------------------------------------------
                // Defines the link between the Student, their involvement in the Discipline Incident, and their association with a Behavior.
                ralvobex_wi.DeleteAllStudentDisciplineIncidentBehaviorAssociations_ForAStudent(staffID, tempStuName, oAuthConfiguration, ref dt_log_sdibaLog);
                if (tempStuRefNum != "") 
                    RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SDIBA", false, staffID, staff, yy, dt_log_sdibaLog, tempStuRefNum);
            }

            // -----------------------------------------------------------
            //          Discipline Action  ( delete )
            // -----------------------------------------------------------
            // Identifies a specific disciplinary sanction taken or imposed on a student as a response to an infraction or violation of school rules.
            ralvobex_wi.DeleteAllDisciplineActions_ForAStudent(staffID, oAuthConfiguration, ref dt_log_disciplineAction, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "DisciplineAction", false, staffID, staff, yy, dt_log_disciplineAction, tempStuRefNum);

            // -----------------------------------------------------------
            //          Grade  ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllGrades_ForAStudent(staffID, oAuthConfiguration, ref dt_gradesLog, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StuGrades", false, staffID, staff, yy, dt_gradesLog, tempStuRefNum);

            // -----------------------------------------------------------
            //          StudentSectionAssociation  ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllStudentSectionAssociations_ForAStudent(staffID, oAuthConfiguration, ref dt_log_studentSectionAssoc, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StuSectAssoc", false, staffID, staff, yy, dt_log_studentSectionAssoc, tempStuRefNum);

            
            // -----------------------------------------------------------
            //          StudentSpecialEducationProgramAssociation   ( delete )
            // -----------------------------------------------------------
            if (SpecialEdEnabled) {
                // Defines a student's active participation in a Special Education Program.
                ralvobex_wi.DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(staffID, tempStuName, yy, oAuthConfiguration, ref dt_log_ssepaLog);
                if (tempStuRefNum != "") 
                    RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SSEPA", false, staffID, staff, yy, dt_log_ssepaLog, tempStuRefNum);
                if (fiscalYear >= 2022) {
                    // -----------------------------------------------------------
                    //          StudentSpecialEducationProgramEligibilityAssociation ( delete )
                    // -----------------------------------------------------------
                    if (fiscalYear < 2025) {
                        ralvobex_wi.DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent_v6(staffID, tempStuName, oAuthConfiguration, ref dt_log_ssepeaLog);
                    }
                    else {
                        ralvobex_wi.DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent(staffID, tempStuName, oAuthConfiguration, ref dt_log_ssepeaLog);
                    }
                    if (tempStuRefNum != "") 
                        RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SSEPEA", false, staffID, staff, yy, dt_log_ssepeaLog, tempStuRefNum);
                }
                
            }
            else {
                // The row is added straight to the SSEPA log without the countable-row helper, and
                // it reaches the report when that log is merged below.
                DataRow dr = dt_log_ssepaLog.NewRow();
                dr["ERROR"] = "SSEPA disabled in RalvoBex Settings";
                dt_log_ssepaLog.Rows.Add(dr);
            }
                
            
            // -----------------------------------------------------------
            //          Student School Food Service Assoc ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(staffID, oAuthConfiguration, ref dt_ssfspaLog, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SSFSPA", false, staffID, staff, yy, dt_ssfspaLog, tempStuRefNum);

            // -----------------------------------------------------------
            //          Student Language Instr Prog Assoc ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(staffID, oAuthConfiguration, ref dt_slipaLog, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SLIPA", false, staffID, staff, yy, dt_slipaLog, tempStuRefNum);

            // -----------------------------------------------------------
            //          Student CTE Prog Assoc ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllStudentCTEProgramAssociations_ForAStudent(staffID, yy, oAuthConfiguration, ref dt_log_cteLog, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StuCteProgAssoc", false, staffID, staff, yy, dt_log_cteLog, tempStuRefNum);

            // -----------------------------------------------------------
            //          StudentHomelessProgramAssociation   ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllStudentHomelessProgramAssociations_ForAStudent(staffID, tempStuName, oAuthConfiguration, ref dt_stuHomelessProgAssocLog);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StuHomelessProgAssoc", false, staffID, staff, yy, dt_stuHomelessProgAssocLog, tempStuRefNum);

            // -----------------------------------------------------------
            //          StudentProgramAssociation   ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllStudentProgramAssociations_ForAStudent(staffID, tempStuName, oAuthConfiguration,ref dt_StudentPrograMAssociationLog);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "StudentProgramAssociation", false, staffID, staff, yy, dt_StudentPrograMAssociationLog, tempStuRefNum);

            // -----------------------------------------------------------
            //          StudentEducationOrganizationAssociation   ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllStudentEducationOrganizationAssociations_ForAStudent(staffID, oAuthConfiguration, ref dt_log_staffEducationOrganizationAssociationLog, tempStuName);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SEOA", false, staffID, staff, yy, dt_log_staffEducationOrganizationAssociationLog, tempStuRefNum);

            // -----------------------------------------------------------
            //          EducationOrganizationResponsibilityAssociation    ( new for 2022 )
            // -----------------------------------------------------------
            if (fiscalYear >= 2022) {
                ralvobex_wi.DeleteAllEducationOrganizationResponsibilityAssociations_ForAStudent(staffID, oAuthConfiguration, ref dt_seoraLog, tempStuName);
                if (tempStuRefNum != "") 
                    RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SEORA", false, staffID, staff, yy, dt_seoraLog, tempStuRefNum);
            }
            
            // -----------------------------------------------------------
            //          StudentSchoolAssociation   ( delete )
            // -----------------------------------------------------------
            ralvobex_wi.DeleteAllStudentSchoolAssociations_ForAStudent(staffID, tempStuName, oAuthConfiguration, ref dt_log_ssaLog);
            if (tempStuRefNum != "") 
                RalvoBexEvents.LogRalvoBexStudentEvent(DBconn, "DELETE", "SSA", false, staffID, staff, yy, dt_log_ssaLog, tempStuRefNum);
            
        }

        //
        //  merge datatables for errors.
        //
        
        dt_log_detail.Merge(dt_log_studentParentAssoc);
        dt_log_detail.Merge(dt_log_courseTranscript);
        dt_log_detail.Merge(dt_log_ssaLog);
        dt_log_detail.Merge(dt_log_staffEducationOrganizationAssociationLog);
        
        if (fiscalYear >= 2022)
            dt_log_detail.Merge(dt_seoraLog);
            
        dt_log_detail.Merge(dt_log_studentAcademicRecord);
        dt_log_detail.Merge(dt_StudentPrograMAssociationLog);
        dt_log_detail.Merge(dt_stuHomelessProgAssocLog);
        dt_log_detail.Merge(dt_log_cteLog);
        dt_log_detail.Merge(dt_log_ssepaLog);
        if (fiscalYear >= 2022)
            dt_log_detail.Merge(dt_log_ssepeaLog);
            
        dt_log_detail.Merge(dt_ssfspaLog);
        dt_log_detail.Merge(dt_slipaLog);
        dt_log_detail.Merge(dt_gradesLog);
        dt_log_detail.Merge(dt_log_studentSectionAssoc);
        dt_log_detail.Merge(dt_log_sdiaLog);
        dt_log_detail.Merge(dt_log_sdibaLog);
        dt_log_detail.Merge(dt_log_disciplineAction);
        
        //
        // process log
        //
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_log_detail, ref dt_log_summary, yy, "Send");
        
        // Both repeaters are bound in every outcome that reaches this point, including a run
        // stopped by the profile check.
        rpt_summary.DataSource = dt_log_summary;
        rpt_summary.DataBind();
        rpt_detail.DataSource = dt_log_detail;
        rpt_detail.DataBind();
        
        this.lbl_detail.Visible = true;
        this.rpt_detail.Visible = true;
        
        // Swapping the panels shows the results in place of the entry controls;
        // btn_cancel_summary_Click swaps them back.
        this.pnl_controls.Visible = false;
        this.pnl_summary.Visible = true;
        
    }
    
    /// <summary>
    /// When the saved reporting level is "Detail", shows the resource-type and JSON-sent columns in
    /// each bound detail item. At any other level they keep the visibility set in the markup.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
        
        if (hdn_ralvobexReportingPreference.Value == "Detail") {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
        }
        
    }
}
