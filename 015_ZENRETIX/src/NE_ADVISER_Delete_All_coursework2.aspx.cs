/*
 * Lets a user holding privilege 7 wipe the session year's course-related records from the RalvoBex
 * exchange and then print the results. The first load checks certification, the year, the vendor 5
 * integration settings and the report detail preference. It then hides the delete button behind a
 * password prompt, and a correct password reveals that button. The delete click builds an API
 * configuration, checks the school calendar, runs eight delete-all calls in a fixed order and logs
 * each one. It merges their rows into one detail table, shows summary and detail repeaters and
 * keeps a DataSet in view state for the print button. Static helpers look up a student's building
 * number, a building's YearCapture value and a date for a day number.
 */
using AjaxControlToolkit;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Model;
using GalmeNia;
using SolviVex;
using PrinoTec;
using IxteZa;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataAccess = TelmeLio.DataAccess;
using Security = LoginSecurity.Security;

/// <summary>
/// Deletes every course-related record for the session school year from the state RalvoBex exchange,
/// then shows and prints a report of the results.
/// </summary>
public class NE_ADVISER_Delete_All_Coursework : System.Web.UI.Page
{
    protected progress Progress1;
    /// <summary>
    /// Holds the detail-level preference read on first load; as a hidden field it survives
    /// postbacks, and both the repeater column visibility and the print output depend on it.
    /// </summary>
    protected HiddenField hdn_ralvobexReportingPreference;
    protected Panel pnl_nebraska_precertification;
    protected Label Label3;
    protected Panel pnl_controls;
    protected UpdatePanel update_panel_main;
    protected ModalPopupExtender mpe_import;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_import_password;
    protected Label lbl_call;
    protected TextBox txt_import_password;
    protected Button btn_ok_import_password;
    protected Button btn_close_import_password;
    protected Label lbl_adviser_delete_all_courses;
    protected Label lbl_adviser_update_settings_note;
    protected Label lbl_adviser_update_settings_note0;
    protected Label lbl_adviser_update_settings_note1;
    protected Label lbl_adviser_update_settings_note2;
    protected Label lbl_adviser_update_settings_note3;
    protected Button btn_adviser_delete_all_coursework;
    protected Button btn_import_password;
    protected Panel pnl_summary;
    protected UpdatePanel update_panel_student;
    protected Button btn_summary_print;
    protected Button btn_summary_cancel;
    protected Panel pnl_summary_detail;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_details;
    protected Repeater rpt_details;


  /// <summary>
  /// Returns an empty string, never null, when nothing has been stored in view state yet.
  /// </summary>
  public string pCourseNumber
  {
    get
    {
      var stuCse = (string)ViewState["pCourseNumber"];
            return stuCse ?? String.Empty;
        }
    set
    {
      ViewState["pCourseNumber"] = value;
    }
  }

  /// <summary>
  /// Null until a delete run stores its report DataSet; cleared again by the cancel button.
  /// </summary>
  private DataSet ds_pdfData
  {
        get { return (DataSet)ViewState["ds_pdfData"]; }
    set { ViewState["ds_pdfData"] = value; }
  }

  protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // These buttons must be registered on every request so that their clicks cause full
        // postbacks instead of partial UpdatePanel updates.
        scriptManager.RegisterPostBackControl(this.btn_adviser_delete_all_coursework);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            return;
        }
        if (!Page.IsPostBack)
        {
            // A missing session value converts to 0, which then fails the 2020 check below.
            short defaultYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            var certificationError = DalmeVia.Certification.IsNebraskaCertified(defaultYear);
            // When IsNebraskaCertified returns true, the controls panel is shown and the
            // precertification panel hidden; false does the reverse.
            pnl_nebraska_precertification.Visible = !certificationError;
            pnl_controls.Visible = certificationError;

            var myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Two-digit start and end years, e.g. 2023 gives "2324" and 2099 gives "9900", since
            // 2100 % 100 is 0.
            var yearXXYY = string.Format("{0:00}{1:00}", Convert.ToInt16(defaultYear % 100), Convert.ToInt16((defaultYear + 1) % 100));


            if (defaultYear < 2020)
            {
                ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "NoAuth", @"<script language='javascript'>alert('This option is only available starting with the 2020-2021 school year.'); </script>", false);
                // Returning here skips the settings lookup, the preference load and
                // SetImportPassword.
                return;
            }

            string tableIntName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            DataTable dtIntegrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + tableIntName + " WHERE IsEnabled=1 AND VendorID=5;", myConnection);
            String strApiUrl = "";
            String strOauthUrl = "";
            String strClientKey = "";
            String strClientSecret = "";
            // Only the first enabled vendor 5 row is read; with no row all four values stay empty
            // and the check below hides the controls.
            if (dtIntegrations.Rows.Count > 0)
            {
                strApiUrl = dtIntegrations.Rows[0]["ApiUrl"].ToString();
                strOauthUrl = dtIntegrations.Rows[0]["OauthUrl"].ToString();
                strClientKey = dtIntegrations.Rows[0]["ClientKey"].ToString();
                strClientSecret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
            }
            if ((strApiUrl == "") || (strOauthUrl == "") || (strClientKey == "") || (strClientSecret == ""))
            {
            
                lbl_adviser_update_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);

          SetImportPassword();
        }
    }

    /// <summary>
    /// set the import password and update controls
    /// </summary>
    protected void SetImportPassword()
    {
        // Called on first load so the delete button starts hidden until
        // btn_ok_import_password_Click accepts a password.
        btn_adviser_delete_all_coursework.Visible = false;
        btn_import_password.Visible = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// evaluate and activate the import control if the password succeeds
    /// </summary>
    protected void btn_ok_import_password_Click(object sender, EventArgs e)
    {
        string pass = txt_import_password.Text;
        string hashPass = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.Lic_Specs.GetClientNumAsLong());
        // The entered text and the hash computed from the client number are compared
        // case-insensitively.
        if (pass.ToUpper() == hashPass.ToUpper())
        {
            btn_adviser_delete_all_coursework.Visible = true;
            btn_adviser_delete_all_coursework.Enabled = true;
            btn_import_password.Visible = false;
            update_panel_main.Update();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(update_panel_main, this.GetType(), "IncorrectPasswordScript", @"<script language='javascript'>alert('Incorrect password.');</script>", false);
                    // Reopens the password popup so the user can try again.
                    mpe_import.Show();
        }

    }
 
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
    pnl_controls.Visible = true;
    pnl_summary.Visible = false;
    // With the DataSet cleared, a later print click hits the no-data alert.
    ds_pdfData = null; //Clear the dataset.
  }

  protected void btn_adviser_delete_all_coursework_Click(object sender, EventArgs e)
  {
    // setup stuff
    var myConnection = new MySqlConnection(DataAccess.ConnectionString());

    Int16 defaultYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    string yearXXYY = string.Format("{0:00}{1:00}", Convert.ToInt16(defaultYear % 100), Convert.ToInt16((defaultYear + 1) % 100));

    //7.26.2023: With the change from EF.Sdk.Client.Nebraska.Version5 to EF.Sdk.Client.Nebraska.Version6, we now use common ralvobex_zenretix.UseRalvoBexVersion3
    string currentUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
    // The configuration is built from the session year; a missing session year gives 0 and
    // yearXXYY "0001".
    Configuration ralvobex_config = null;
    // The configuration is only built when the year uses RalvoBex version 3; otherwise it stays null
    // and the run stops below.
    if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
    {
        ralvobex_config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
    }

    if (ralvobex_config == null)
    {
      // Nothing has been deleted or logged yet when this exit is taken.
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", @"<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
      return;
    }

    //ADVISER Delete All Coursework.  Preparatory for a reimport from old system.
    DataTable dtSummary_ADC = Reporting.createRalvoBexErrorLogDT();
    // All these tables come from the same factory, so each shares the error-log schema and Merge
    // can append their rows into dtDetail.
    DataTable dtStaffSectionAssociations_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtStudentSectionAssociations_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtCourseTranscripts_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtStudentAcademicRecords_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtGrades_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtSections_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtCourseOfferings_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtAttendanceEvents_ADC = Reporting.createRalvoBexErrorLogDT();
    DataTable dtDetail = Reporting.createRalvoBexErrorLogDT();
    DataSet ds_ADC = new DataSet(); //this is for printing

    Reporting.addLineToSummary("ADVISER Delete All Coursework", ref dtSummary_ADC, true);

    bool isOkToProceed = false; //set only when both first and last day numbers are defined

    //Look for first/last day of school days
    string lic_tblName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
    DataTable dtLicenseSpec_Admin = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + lic_tblName + ";", myConnection);
    // With no admin row the flag stays false; if both day numbers are 0, only the first-day
    // message is added because of the else-if.
    if (dtLicenseSpec_Admin.Rows.Count > 0)
    {
        isOkToProceed = true;
        if (Convert.ToInt16(dtLicenseSpec_Admin.Rows[0]["FirstSchoolDayNumber"]) == 0)
        {
            Reporting.addLineToSummary("ADVISER Delete All Coursework: First Day of School is not defined.  This may be edited on Attendance > Calendar > Days.", ref dtSummary_ADC, true);
            isOkToProceed = false;
        }
        else if (Convert.ToInt16(dtLicenseSpec_Admin.Rows[0]["LastSchoolDayNumber"]) == 0)
        {
            Reporting.addLineToSummary("ADVISER Delete All Coursework: Last Day of School is not defined.  This may be edited on Attendance > Calendar > Days.", ref dtSummary_ADC, true);
            isOkToProceed = false;
        }
    }


    // The deletes run in this fixed order, and each runs and is logged whatever the previous one
    // put in its table.
    if (isOkToProceed)
    {
        ralvobex_ne.DeleteAllCourseTranscripts(ralvobex_config, ref dtCourseTranscripts_ADC);
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "CourseTranscripts", false, currentUser, yearXXYY, dtCourseTranscripts_ADC);
        dtDetail.Merge(dtCourseTranscripts_ADC);

        ralvobex_ne.DeleteAllStudentAcademicRecords(ralvobex_config, ref dtStudentAcademicRecords_ADC);
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentAcademicRecords", false, currentUser, yearXXYY, dtStudentAcademicRecords_ADC);
        dtDetail.Merge(dtStudentAcademicRecords_ADC);

        ralvobex_ne.DeleteAllStudentSectionAttendanceEvents(ralvobex_config, ref dtAttendanceEvents_ADC);
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSectionAttendanceEvents", false, currentUser, yearXXYY, dtAttendanceEvents_ADC);
        dtDetail.Merge(dtAttendanceEvents_ADC);

        ralvobex_ne.DeleteAllGrades(ralvobex_config, ref dtGrades_ADC);
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Grades", false, currentUser, yearXXYY, dtGrades_ADC);
        dtDetail.Merge(dtGrades_ADC);

        ralvobex_ne.DeleteAllStudentSectionAssociations(ralvobex_config, ref dtStudentSectionAssociations_ADC);
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSectionAssociations", false, currentUser, yearXXYY, dtStudentSectionAssociations_ADC);
        dtDetail.Merge(dtStudentSectionAssociations_ADC);

        ralvobex_ne.DeleteAllStaffSectionAssociations(ralvobex_config, ref dtStaffSectionAssociations_ADC);
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StaffSectionAssociations", false, currentUser, yearXXYY, dtStaffSectionAssociations_ADC);
        dtDetail.Merge(dtStaffSectionAssociations_ADC);

        ralvobex_ne.DeleteAllSections(ralvobex_config, ref dtSections_ADC);
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Sections", false, currentUser, yearXXYY, dtSections_ADC);
        dtDetail.Merge(dtSections_ADC);

        ralvobex_ne.DeleteAllCourseOfferings(ralvobex_config, ref dtCourseOfferings_ADC);
        // Course offering results are logged under the resource name "Course".
        RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Course", false, currentUser, yearXXYY, dtCourseOfferings_ADC);
        dtDetail.Merge(dtCourseOfferings_ADC);
    }


    //End of ADVISER Delete All Coursework


    Reporting.ProcessDetailTableForReporting("Detail", "ADVISER Delete All Coursework", ref dtDetail, ref dtSummary_ADC, ref ds_ADC, yearXXYY, "Send"); //Send to RalvoBexMessages database.

        //Load the data set.
        ds_pdfData = ds_ADC;

        rpt_summary.DataSource = dtSummary_ADC;
        rpt_summary.DataBind();

        // The details label and repeater show only when at least one delete call added rows.
        lbl_details.Visible = dtDetail.Rows.Count > 0;
        rpt_details.Visible = dtDetail.Rows.Count > 0;
        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    /// <summary>
    /// Returns 0 when the reference number does not parse as a long (e.g. "12A") or no student row
    /// matches; parsing first keeps only a number in the SQL text.
    /// </summary>
    public static Int16 GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {

        Int16 ret_num = 0; //Default to zero

        long refNum;
        if (!long.TryParse(stuRefNum, out refNum))
        {
            return ret_num;
        }

        string studentData_tblName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);


        DataTable dtStudents = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.DbBuildingNumber " +
                        " FROM " + studentData_tblName + " s " +
                        " WHERE s.StuRefNum=" + refNum.ToString() + ";", myConnection);

        if (dtStudents.Rows.Count > 0)
        {
            ret_num = Convert.ToInt16(dtStudents.Rows[0]["DbBuildingNumber"]);
        }

        return ret_num;
    }

    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {

        // Opens a new connection and hands off to the overload below.
        MySqlConnection myConn = new MySqlConnection(DataAccess.ConnectionString()); //Open a connection.

        return GetEndOfYearDayNumberForBuilding(myConn, db_bldgNum, yearXXYY);

    }


  /// <summary>
  /// Reads YearCapture from the first row of the building's SysInfo_SchoolData table, whatever
  /// order the query returns; an empty table gives "".
  /// </summary>
  public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
  {
        string schoolData_tblName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        DataTable dtSchoolData = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber,  s.YearCapture " +
                        " FROM " + schoolData_tblName + " s " +
                        ";", myConnection);

        string ret_key_value = "";
        if (dtSchoolData.Rows.Count > 0)
        {
          ret_key_value = Convert.ToString(dtSchoolData.Rows[0]["YearCapture"]);
        }

    return ret_key_value;
  }


    /// <summary>
    /// Compares DayNumber as text, so "5" matches a stored 5 but "05" does not; the loop never
    /// breaks, so the last matching row's DayDate wins, and no match gives "".
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        //Return the date from the DayDate given the DayNumber.

        string ret_date = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num)
            {
                if (dt_days.Rows[i]["DayNumber"].ToString() != null){ //If the day number one we are looking for.
                    ret_date = dt_days.Rows[i]["DayDate"].ToString(); //Set the date.
                }
            }
        }

        return ret_date; //we are returning the date derived from the valid day number.
    }

    protected void rpt_ralvobex_message_detail_ItemDataBound(Object Sender, RepeaterItemEventArgs e)
    {
        //hide some columns depending on the level of detail the client wants. 

        e.Item.FindControl("col_resource_type").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        // Any preference other than "Detail", including "Summary" and "OnlyJSON", hides all three
        // columns.
        e.Item.FindControl("col_json_sent").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_time_stamp").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
    }

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
    Int16 defaultYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    // Covers a print before any run and after cancel, when the view-state DataSet is null.
    if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
    {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", @"<script language='javascript'>alert('No data found to print'); </script>", false);
      return;
        }

        string name = "ADVISER_Delete_All_Course_Work_";
    
        // Detail and Summary each print a PDF with the building name at index 0 and a suffix
        // naming the report type. OnlyJSON writes a JSON file with the base name, and any other
        // stored value only raises an alert.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, defaultYear, name + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, defaultYear, name + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            Reporting.CreateDetailJSONFile(ds_pdfData, Session, defaultYear, name);
        }
        else
        {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", @"<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
    }
  }
}
