/*
 * Uploads the students of one grade, or of all grades, to the RalvoBex MN service and shows the
 * outcome. Page_Load checks privilege 7, reads the enabled integration row and the first and last
 * school day, and fills the grade list and event history. The upload click starts worker_The_Task
 * on a background worker held in session, and GetProgress reads progress from that worker. For
 * each eligible student the worker sends the student, deletes and resends associations, and
 * removes stale school associations. It collects outcome rows in DataTables stored in session
 * under fixed keys, which the post click reads back to bind the summary and keep report data in
 * ViewState for printing.
 */
using Ical.Net.Serialization;
using GarlaVik;
using ZENRETIXSharedCode;
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class MN_RalvoBex_UpdateGrade : System.Web.UI.Page
{
    /// <summary>
    /// Keeps the report data set in ViewState so btn_summary_print_Click can reach it on a later
    /// postback. It is null until btn_mn_ralvobex_update_grade_bkg_post_Click sets it, and the
    /// cancel handler sets it back to null. The print handler treats a null value, or a data set
    /// with zero tables, as nothing to print.
    /// </summary>
    private DataSet ds_pdfData { get { return (DataSet)ViewState["ds_pdfData"]; } set { ViewState["ds_pdfData"] = value; } }

    /// <summary>
    /// On every request this registers the two summary buttons, sets the async postback timeout and
    /// checks privilege 7. Only on the first request does it read the integration settings, fill
    /// the grade list and event history, and validate the school's first and last day numbers. It
    /// hides the upload controls when the settings or day numbers are missing.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Need this for PDF print
        ScriptManager scriptMan = ScriptManager.GetCurrent(Page);
        // RegisterPostBackControl makes each button cause a full postback even when it sits inside
        // an update panel. The cancel button is registered the same way as the print button.
        scriptMan.RegisterPostBackControl(btn_summary_cancel);
        scriptMan.RegisterPostBackControl(btn_summary_print);

        // Set the max timeout from the admin option in preference
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The preference is read as text with "900" as the default and converted with
        // Convert.ToInt32, so a stored value that is not a whole number throws on every request.
        // AsyncPostBackTimeout is in seconds, so the default allows 900 seconds for one partial
        // postback, which covers the upload click that starts the worker.
        int async_postback_timeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));
        scriptMan.AsyncPostBackTimeout = async_postback_timeout;

        // The privilege check runs on postbacks as well as on the first request. Response.Redirect
        // with only a URL ends the response, so nothing below runs for a user without privilege 7.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            // The session holds the fall year, which is turned into a four-digit year code. For
            // example, 2024 gives 24 and 25, so "2425". For 2099 the code is "9900", because (2099
            // + 1) % 100 is 0.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string xx_yy_year = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
            // The Integrations table name carries the year code, so each school year reads its own
            // integration settings.
            string integrationsTableName_withYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", xx_yy_year);

            // Get the API info in Integrations table
            DataTable dt_Integrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus " +
                                                                                                          ", IsSpecialEdEnabled, IsMcccEnabled " +
                                                                                                          "FROM " + integrationsTableName_withYear +
                                                                                                          " WHERE IsEnabled=1 AND VendorID=" + Convert.ToInt32(PrireTia.Common.Vendors.RalvoBex).ToString() + ";", myConnection);

            // With no row, the special education flag stays false and the MCCC flag stays the text
            // "0". The worker's MCCC and special education delete steps then stay off, because
            // they run only on the exact text "True".
            string apiURL = "";
            string oAuthURL = "";
            string clientKey = "";
            string clientSecret = "";
            string ralvobexStatus = "0";
            bool ralvobex_ssepa_enabled = false;
            string ralvobex_mccc_enabled = "0";

            // With no enabled RalvoBex row, the values stay blank and the check below hides the
            // controls.
            if (dt_Integrations.Rows.Count > 0)
            {
                // Only the first returned row is read. The query already limits rows to
                // IsEnabled=1 and the RalvoBex vendor ID, which is the enum member converted to an
                // int, so any further rows are ignored.
                apiURL = dt_Integrations.Rows[0]["ApiUrl"].ToString();
                oAuthURL = dt_Integrations.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_Integrations.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_Integrations.Rows[0]["ClientSecret"].ToString();
                ralvobexStatus = dt_Integrations.Rows[0]["ImplementationStatus"].ToString();
                // Convert.ToBoolean turns the column into a bool. Its "True" or "False" text is
                // stored in a hidden field later, and the worker compares that text with "True".
                ralvobex_ssepa_enabled = Convert.ToBoolean(dt_Integrations.Rows[0]["IsSpecialEdEnabled"]);
                // IsMcccEnabled is kept as the column's text form through ToString. The worker
                // runs the MCCC grade and section steps only when this text equals "True". The
                // post-click handler parses the same hidden value with Convert.ToBoolean.
                ralvobex_mccc_enabled = dt_Integrations.Rows[0]["IsMcccEnabled"].ToString();
            }
            // The hidden fields carry these flags from the first request to the upload click, so
            // the click does not query the Integrations table again.
            hdn_ralvobex_mccc_enabled.Value = ralvobex_mccc_enabled;

            // The panel is made visible first so the checks below can hide it. If any of the four
            // connection values is blank, the note names the settings page and the upload controls
            // stay hidden.
            pnl_controls.Visible = true;

            if (apiURL == "" || oAuthURL == "" || clientKey == "" || clientSecret == "")
            {
                lbl_mn_ralvobex_update_grade_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

        
            // bool.ToString gives "True" or "False", which matches the exact "True" comparison in
            // worker_The_Task for the special education delete.
            hdn_ralvobex_ssepa_enabled.Value = ralvobex_ssepa_enabled.ToString();
            hdn_ralvobex_mccc_enabled.Value = ralvobex_mccc_enabled.ToString();


            // The grade list and the event history are loaded before the day check, so they are
            // filled even when that check returns early.
            LoadGradeLevels();
            LoadRalvoBexEvents(myConnection);


            // The admin info table name carries the year code and building number 0, so the first
            // and last day come from that one table.
            string sysInfo_adminInfo_tablename_withYearBuildingNumber = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", xx_yy_year, 0);

            //first and last days required
            DataTable dtDays = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber" +
                                                                                                   " FROM " + sysInfo_adminInfo_tablename_withYearBuildingNumber + ";", myConnection);
            // With no admin info row, nothing is reported here and loading goes on.
            // worker_The_Task handles that same case by adding a "First Day of School" error row
            // to its summary.
            if (dtDays.Rows.Count > 0)
            {
                short FirstSchoolDayNumber = Convert.ToInt16(dtDays.Rows[0]["FirstSchoolDayNumber"]);
                short LastSchoolDayNumber = Convert.ToInt16(dtDays.Rows[0]["LastSchoolDayNumber"]);

                // A day number of 0 in either column means that day is not set. The message label
                // is shown and the controls are hidden. The return also skips loading the
                // reporting preference, so the hidden preference field is not set on this request.
                if (FirstSchoolDayNumber == 0 || LastSchoolDayNumber == 0)
                {
                    lbl_message.Text = "RalvoBex Process - Update Students by Grade Level: First and/or Last Day of School" +
                                       " is not defined. This may be edited Attendance > Day > Day Names (must be in district).";
                    pnl_controls.Visible = false;
                    lbl_message.Visible = true;
                    return;
                }
            }

            // The reporting detail level defaults to "Summary" and is kept in a hidden field. The
            // report builder, the print switch and the repeater ItemDataBound handler all read it,
            // and print accepts only "Detail", "Summary" or "OnlyJSON".
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        }
    }

    /// <summary>
    /// Goes back from the summary view to the upload controls and drops the stored report data. A
    /// print after cancelling therefore finds nothing and shows the no-data alert.
    /// </summary>
    protected void btn_cancel_summary_Click(Object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }


    protected void btn_mn_ralvobex_update_grade_Click(object sender, EventArgs e)
    {        

    } // CLICK

    /// <summary>
    /// Holds the values GetProgress returns to the browser. progress is the whole-number percentage
    /// of students begun. progressmsg names the current student and step. progress2 grows by 5 for
    /// each step finished on the current student and restarts at 0 for the next student.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    /// <summary>
    /// Reads the flags and grade kept on the page, builds the SDK configuration for the year and
    /// starts worker_The_Task on a background worker stored in session. It then resets both
    /// progress bars. The handler returns once the worker is started; results come back through
    /// session and are shown by btn_mn_ralvobex_update_grade_bkg_post_Click.
    /// </summary>
    protected void btn_mn_ralvobex_update_grade_bkg_Click(object sender, EventArgs e)
    {
        // Both flags come from hidden fields set on the first request, as text, and are passed to
        // the worker unchanged.
        string ralvobex_ssepa_enabled = hdn_ralvobex_ssepa_enabled.Value;
        string ralvobex_mccc_enabled = hdn_ralvobex_mccc_enabled.Value;
        // The selected value is a grade number from "0" to "12", or "A" for all grades, as filled
        // by LoadGradeLevels.
        string grade_level = ddl_grade_level.SelectedValue;


        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Uses the same fall-year to year-code conversion as Page_Load. The short itself is also
        // passed, and the worker repeats the conversion from it.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string xx_yy_year = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        // The session's user object is cast directly. Its name is later written into every
        // per-student and grade-level event entry.
        string currUserName = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        // The client number is passed to the worker, which forwards it to the school, organization
        // and early education association sends.
        int schoolNum_long = Lic_Specs.GetClientNumAsLong();
        string stateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // Setup Rest Client and Configuration and AccessToken ///////////////////////////////////////
        RestSharp.RestClient client = null;
        
        // The SDK configuration is built from the connection and the year code. A null result
        // leads to the alert below about obtaining an authorization token.
        RalvoBex.MN.Sdk.Client.Configuration config_mn = ralvobex_mn.GetClientWithSchoolYear(myConnection, xx_yy_year);

        // client is set to null just above, so this test passes only when config_mn is null. In
        // that case the alert script is registered and no worker is started.
        if (client==null && config_mn==null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }   

        /////////////////  Create Student Records /////////////////////////////
        var myBkgrndWrkr = new GarlaVik.BackgroundWorker_DoubleProgress();
        // worker_The_Task is attached as the work method. The worker is kept in session under
        // "RalvoBexWorkerThread" so the static GetProgress method can find it on later requests.
        myBkgrndWrkr.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // The array passed to RunWorker next must keep the order of the casts at the start of
        // worker_The_Task. Index 2 is unboxed with (short), so it must stay a boxed short. Index 3
        // passes the session object itself, which the worker writes its result tables into.
        Session["RalvoBexWorkerThread"] = myBkgrndWrkr;

        // Start the background worker.
        myBkgrndWrkr.RunWorker(new object[] { grade_level, myConnection, schoolSpecsYear, HttpContext.Current.Session, client, config_mn
                                                            ,currUserName , ralvobex_ssepa_enabled, ralvobex_mccc_enabled, schoolNum_long, stateCode });

        // The hidden check flag is set to "1" and both bars to 0 of 100 after RunWorker has
        // returned, so they only shape the page sent back by this postback.
        hdn_check_progress.Value = "1";

        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;

    }

    /// <summary>
    /// Runs on the background worker and does the whole upload for the chosen grade. For each
    /// state-reported student with a usable state ID, it sends the student and deletes its program
    /// associations. Then, for every record sharing that state ID, it sends school, organization
    /// and program associations. Last, it deletes school associations the service still holds but
    /// this run did not send. Outcome rows go into per-resource DataTables, which are stored in the
    /// passed session and logged as grade-level events.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref Object result, params Object[] arguments)
    {
        string grade_level                                      = arguments[0].ToString();
        MySql.Data.MySqlClient.MySqlConnection myConnection     = (MySql.Data.MySqlClient.MySqlConnection)arguments[1];
        // The value is unboxed with (short), so the caller must box a short; a boxed int here
        // throws InvalidCastException.
        short schoolSpecsYear                                   = (short)arguments[2];
        string xx_yy_year                                       = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        // Results are written through this session reference at the end, not through
        // HttpContext.Current.
        System.Web.SessionState.HttpSessionState session        = (System.Web.SessionState.HttpSessionState)arguments[3];
        var client                                              = (RestSharp.RestClient) arguments[4];
        var config_mn                                           = (RalvoBex.MN.Sdk.Client.Configuration)arguments[5];
        string currUserName                                     = (string)arguments[6];
        // Both flags are compared below as exact text with "True".
        string ralvobex_ssepa_enabled_s                             = arguments[7].ToString();
        string ralvobex_mccc_enabled_s                              = arguments[8].ToString();
        // The client number is converted back with Convert.ToInt32, which accepts any numeric box.
        int schoolNum                                           = Convert.ToInt32(arguments[9]);
        string stateCode                                        = arguments[10].ToString(); 
                
        // This check is made once per run. The MCCC grade and section steps run only when the MCCC
        // flag is "True" and this start-of-year preparation check returns true.
        bool is_mccc_startYearPrep_done = DalmeVia.Utilities.StartYearPrepDoneForMCCC((int)schoolSpecsYear, myConnection);


        // Every result table comes from createRalvoBexErrorLogDT, so all of them share one schema
        // with ERROR_STU, ERROR, ERROR_CODE and IS_ERROR. That shared schema is what lets the
        // post-click handler merge them. dt_summary holds run-level problems: missing day
        // settings, blank state IDs and buildings without a school ID.
        DataTable dt_summary            = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // dt_student_summary receives the student sends and the shared-state-ID error rows for
        // students judged to be different people.
        DataTable dt_student_summary    = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ssa_summary        = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_ssa_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_seoa_summary       = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_seoa_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_student_grades_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_student_grades_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_stu_sect_assoc_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_stu_sect_assoc_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();


        // Each program association type has a send table and a delete table. The matching SendOne
        // and DeleteOne calls fill them through ref, and the tables accumulate across all students
        // in the run.
        DataTable dt_S21CPA_summary     = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_S21CPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SADSISPA_summary   = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SADSISPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SCEISPA_summary    = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SCEISPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SECSPA_summary     = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SECSPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        
        DataTable dt_SEEPA_summary      = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SEEPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // The student-parent association delete runs for every processed student. The parent send
        // and the student-parent association send run only where early education records exist.
        DataTable dt_delete_StudentParentAssociation_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_StudentParentAssociation_summary        = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Parent_summary                          = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SGTPA_summary      = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SGTPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SHPA_summary       = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SHPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SLIPA_summary      = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SLIPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SNODPA_summary     = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SNODPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SPSEOCPA_summary   = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SPSEOCPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SPSEOPA_summary    = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SPSEOPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SSAAPPA_summary    = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SSAAPPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SSFSPA_summary     = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SSFSPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SS504PA_summary    = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SS504PA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_SSEPA_summary      = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_SSEPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_STIPA_summary      = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_delete_STIPA_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();

        string firstLine_of_summary = "";

        //////////////////////////////////////////////////////
        /// input parms          
        //    -grade (use 'A' for All Grades)
        //      grade id picked from grades
        //      -db connection/connection string
        //      -fall school year(2 digit year)
        //      -session state
        //      -RalvoBex client
        //      -Configuration
        //      -current user
        //      -if ssepa is enabled
        //      -if mccc is enabled
        //      -schoolNum
        // output parms
        //      -dataTables with errors
        //      -datatables with records sent

        
        firstLine_of_summary = "MN RalvoBex - Update Students by Grade Level <BR>Grades: " + grade_level;

        // The day check is repeated on the worker. Each failing case adds one row to dt_summary
        // instead of stopping, and all student processing sits inside the case where both day
        // numbers are non-zero.
        string sysInfo_adminInfo_tablename_withYearBuildingNumber = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", xx_yy_year, 0);

        //first and last days required
        DataTable dtDays = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber" +
                                                                                               " FROM " + sysInfo_adminInfo_tablename_withYearBuildingNumber + ";", myConnection);
        if (dtDays.Rows.Count > 0)
        {
            short FirstSchoolDayNumber = Convert.ToInt16(dtDays.Rows[0]["FirstSchoolDayNumber"]);
            short LastSchoolDayNumber = Convert.ToInt16(dtDays.Rows[0]["LastSchoolDayNumber"]);

            if (FirstSchoolDayNumber != 0)
            {
                if (LastSchoolDayNumber != 0)
                {
                    // The Students table name carries the year code. StuContactRefOther and
                    // static_kindergartengroups have no year suffix, so they are shared across
                    // years.
                    string studentsTableName_withYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", xx_yy_year);
                    string stuContactRefOtherTablename_withYear = "StuContactRefOther";
                    string static_kindergartengroupsTablename_withouYear = "static_kindergartengroups"; //no year

                    //////////////////  DataTable of Students/////////////////////////
                    // To make sure this is a student, who could have same state ID as another student.
                    // We get list of students with grades and student ID from the Students table
                    // Then we check the StuContactRef table for the same state ID (MarssAlternateID) to identify students sharing a state ID
                    // When there are students with the same state ID but are not the same student, they may not be accessed by this process.  

                    string grade_level_where_Clause = "";
                    // With "A" no grade filter is added. Otherwise the value is parsed: "5" gives
                    // " AND s.Grade=5 ", and text that is not a whole number becomes -1, giving "
                    // AND s.Grade=-1 ". Both queries below use the same clause.
                    if (grade_level != "A")
                    {
                        int grade_level_num;
                        if (!int.TryParse(grade_level, out grade_level_num))
                        {
                            grade_level_num = -1;
                        }
                        grade_level_where_Clause = " AND s.Grade=" + grade_level_num.ToString() + " ";
                    }
                    // Selects the students to process: only those marked for state reporting and
                    // not in grade 98. The GROUP BY on state ID and the three names merges rows
                    // for the same named person under one state ID, so each person is handled
                    // once. Grade 0 shows the kindergarten group description, and other grades a
                    // two-digit padded number, so 5 becomes "05". Gender maps 'M' to Male and
                    // anything else to Female.
                    DataTable dt_studentList = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "Select s.StuRefNum " +
                        ", s.IsMember " +
                        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                        ", s.BuildingNumber " +
                        ", s.DbBuildingNumber " +
                        ", s.Grade " +
                        ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE " +
                           "LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName" +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                        ", s.LastName " +
                        ", s.FirstName " +
                        ", IFNULL(s.MiddleName, '') AS MiddleName " +
                        ", IFNULL(s.SuffixName, '') AS SuffixName " +
                        ", s.StudentID AS LocalId " +
                        ", (CASE WHEN s.Gender = 'M' THEN 'Male'" +
                            " ELSE 'Female'" +
                            " END) AS Gender " +
                        ", scro.MarssAlternateID AS StateId " +
                        ", scro.MarssAlternateID " +
                        " From " + studentsTableName_withYear + " s " +
                        " LEFT JOIN " + stuContactRefOtherTablename_withYear + " scro ON scro.StuRefNum = s.StuRefNum " +
                        " LEFT JOIN " + static_kindergartengroupsTablename_withouYear + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                        " WHERE s.IsIncludeInStateReporting = 1 " +
                        " AND s.Grade!=98 " + 
                        grade_level_where_Clause +
                        " GROUP BY scro.MarssAlternateID, s.LastName, s.FirstName, s.MiddleName " +
                        " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", myConnection);

                    // This datatable is for all students, even those with exits(we need them to see if they are clones of another student)
                    DataTable dt_allstudentsEnrolled = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "Select s.StuRefNum " +
                        ", s.IsMember " +
                        ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                        ", s.BuildingNumber " +
                        ", s.DbBuildingNumber " +
                        ", s.Grade " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                        ", CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, '')) AS LegalName " +
                        ", s.StudentID AS LocalId " +
                        ", (CASE WHEN s.Gender = 'M' THEN 'Male'" +
                            " ELSE 'Female'" +
                            " END) AS Gender " +
                        ", scro.MarssAlternateID AS StateId " +
                        ", scro.MarssAlternateID " +
                        " From " + studentsTableName_withYear + " s " +
                        " LEFT JOIN " + stuContactRefOtherTablename_withYear + " scro ON scro.StuRefNum = s.StuRefNum " +
                        " WHERE s.IsIncludeInStateReporting = 1" +
                        " AND s.Grade!=98 " + 
                        grade_level_where_Clause +
                        " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", myConnection);


                    // With an empty student list nothing is sent. The empty tables are still
                    // stored in session, and the grade-level events are still logged below.
                    if (dt_studentList.Rows.Count > 0)
                    {
                        for (short i = 0; i < dt_studentList.Rows.Count; i++)
                        {
                            // The overall bar shows the share of students begun. With 40 students,
                            // index 10 gives 100*10/40 = 25. Integer division keeps the value
                            // whole, and it tops out at (n-1)*100/n, so it stays below 100 inside
                            // the loop.
                            progress = (100 * i) / dt_studentList.Rows.Count;
                            progress2 = 0;

                            // The state ID comes from the left join on StuContactRefOther. A
                            // student with no matching row gets DBNull, and ToString on DBNull
                            // gives an empty string.
                            string state_ID = dt_studentList.Rows[i]["StateId"].ToString();
                            string lastName = dt_studentList.Rows[i]["LastName"].ToString();
                            string firstName = dt_studentList.Rows[i]["FirstName"].ToString();
                            string fullName = dt_studentList.Rows[i]["FullName"].ToString();
                            string currGradeDesc = dt_studentList.Rows[i]["GradeName"].ToString();


                            // A blank or whitespace-only state ID skips every send for this
                            // student and adds a dt_summary row that names the student.
                            if (state_ID.Trim() != "")
                            {
                                // Collects every enrolled record with this exact state ID,
                                // including the current student's own record. Both queries share
                                // the same filters, so the result has at least one row, which
                                // CopyToDataTable needs because it throws on an empty selection.
                                DataTable dt_samestateidstudentList = dt_allstudentsEnrolled.Select("MarssAlternateID='" + state_ID + "'").CopyToDataTable();

                                // GetClonedStudentStatus decides whether the records sharing the
                                // ID are the same person. The error text below says different
                                // students are told apart by name, legal name and birth date.
                                bool are_the_students_clones = ralvobex_zenretix.GetClonedStudentStatus(dt_samestateidstudentList);  

                                // Processing goes ahead when only one record has this ID, or when
                                // several have it and they are judged the same student. Several
                                // records judged to be different people fall to the else branch,
                                // and nothing is sent for any of them.
                                if ((dt_samestateidstudentList.Rows.Count > 1 && are_the_students_clones == true) || dt_samestateidstudentList.Rows.Count == 1)
                                {
                                    // Student //////////////////////////////
                                    string stu_ref_num = dt_studentList.Rows[i]["StuRefNum"].ToString();

                                    // If the student has early education records for this fall
                                    // year, parents are sent first. The result is logged at once
                                    // as a per-student UPDATE Parent event, passing the whole
                                    // dt_Parent_summary accumulated so far.
                                    if (StudentHasEarlyEdStudentRecords(myConnection, stu_ref_num, schoolSpecsYear))
                                    {
                                        progressmsg = lastName + ", " + firstName + " Send Student Early Education Parents";

                                        ralvobex_mn.SendOneStudentEarlyEducation_Parents(myConnection, fullName, state_ID, stu_ref_num, xx_yy_year, config_mn,
                                           ref dt_Parent_summary);
                                        progress2 = progress2 + 5;
                                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "Parent"
                                        , false, state_ID, currUserName, xx_yy_year, dt_Parent_summary, stu_ref_num);
                                    }                                    

                            
                                    // The student record is sent once per state ID, before any
                                    // association delete or send, using the StuRefNum from the
                                    // dt_studentList row.
                                    progressmsg = lastName + ", " + firstName + " Send Student";
                                    ralvobex_mn.SendOneStudent(myConnection, stu_ref_num, xx_yy_year, config_mn, ref dt_student_summary);
                                    progress2 = progress2 + 5;

                                    // MCCC grades and section associations are deleted only when
                                    // the MCCC flag is "True" and start-of-year preparation is
                                    // done. The matching sends inside the per-record loop use the
                                    // same test.
                                    if (ralvobex_mccc_enabled_s == "True" && is_mccc_startYearPrep_done)                                // FOR MCCC ONLY
                                    {
                                        progressmsg = lastName + ", " + firstName + " Delete Grades";
                                        ralvobex_mn.DeleteOneStudentGrades(myConnection, state_ID, fullName, xx_yy_year, config_mn, ref dt_delete_student_grades_summary);
                                        progress2 = progress2 + 5;

                                        progressmsg = lastName + ", " + firstName + " Delete StudentSectionAssociation";

                                        ralvobex_mn.DeleteOneStudentSectionAssociations(myConnection,  state_ID,  fullName,  xx_yy_year,  config_mn, ref dt_delete_stu_sect_assoc_summary);

                                        progress2 = progress2 + 5;
                                    }

                                    // The deletes from here through SEOA clear the program
                                    // associations for this state ID before the per-record loop
                                    // sends them again. Each delete writes to its own delete table
                                    // and adds 5 to progress2.
                                    progressmsg = lastName + ", " + firstName + " Delete 21st Century Learning Center Grant PA";

                                    ralvobex_mn.DeleteOneStudent21stCenturyLearningCenterGrantProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn, 
                                        ref dt_delete_S21CPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete ADSIS PA";
                                    ralvobex_mn.DeleteOneStudentADSISProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SADSISPA_summary);
                                    progress2 = progress2 + 5;


                                    progressmsg = lastName + ", " + firstName + " Delete CEIS PA";

                                    ralvobex_mn.DeleteOneStudentCEISProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SCEISPA_summary);

                                    progress2 = progress2 + 5;


                                    progressmsg = lastName + ", " + firstName + " Delete Early Childhood Screening PA";

                                    ralvobex_mn.DeleteOneStudentEarlyChildhoodScreeningProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SECSPA_summary);

                                    progress2 = progress2 + 5;


                                    progressmsg = lastName + ", " + firstName + " Delete Student Early Education Student Parent Associations";

                                    ralvobex_mn.DeleteOneStudentEarlyEducation_StudentParentAssociation(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_StudentParentAssociation_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete Student Early Education Program Associations";

                                    ralvobex_mn.DeleteOneStudentEarlyEducationProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SEEPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete Gifted And Talented PA";

                                    ralvobex_mn.DeleteOneStudentGiftedTalentedProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SGTPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete Homeless PA";

                                    ralvobex_mn.DeleteOneStudentHomelessProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SHPA_summary);
                                    progress2 = progress2 + 5;


                                    progressmsg = lastName + ", " + firstName + " Delete SLIPA";

                                    ralvobex_mn.DeleteOneStudentLanguageInstructionProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SLIPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete PSEO Concurrent PA";

                                    ralvobex_mn.DeleteOneStudentPSEOConcurrentProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SPSEOCPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete PSEO PA";

                                    ralvobex_mn.DeleteOneStudentPSEOProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SPSEOPA_summary);
                                    progress2 = progress2 + 5;


                                    progressmsg = lastName + ", " + firstName + " Delete SAAP PA";

                                    ralvobex_mn.DeleteOneStudentSAAPProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SSAAPPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete SSFSPA";

                                    ralvobex_mn.DeleteOneStudentSchoolFoodServiceProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SSFSPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete Section 504 PA";

                                    ralvobex_mn.DeleteOneStudentSection504PlanProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_SS504PA_summary);
                                    progress2 = progress2 + 5;

                                    // The special education program association delete runs only
                                    // when the special education flag text is "True".
                                    if (ralvobex_ssepa_enabled_s == "True")
                                    {
                                        progressmsg = lastName + ", " + firstName + " Delete SSEPA";

                                        ralvobex_mn.DeleteOneStudentSpecialEducationProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                            ref dt_delete_SSEPA_summary);
                                        progress2 = progress2 + 5;
                                    }

                                    progressmsg = lastName + ", " + firstName + " Delete Tile I Part A PA";

                                    ralvobex_mn.DeleteOneStudentTitleIPartAProgramAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_STIPA_summary);
                                    progress2 = progress2 + 5;

                                    progressmsg = lastName + ", " + firstName + " Delete SEOA";

                                    // The education organization associations are deleted last,
                                    // after all program association deletes.
                                    ralvobex_mn.DeleteOneStudentEducationOrganizationAssociations(myConnection, state_ID, fullName, xx_yy_year, config_mn,
                                        ref dt_delete_seoa_summary);
                                    progress2 = progress2 + 5;

                                    //SSA ////////////////////////////////////////////////////////////
                                    DataTable dt_q_FACT_MN_CLONES_FOR_SSA = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                                    // dt_q_FACT_MN_CLONES_FOR_SSA receives every school
                                    // association the service holds for this state ID, and
                                    // dt_keep_send_ref_Ids collects those this run sends. The
                                    // cleanup after the loop reads EntryDate and School_Id from
                                    // the held list.
                                    DataTable dt_keep_send_ref_Ids = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();

                                    // The held list is fetched before any school association is
                                    // sent, so it reflects what the service had before this
                                    // student's sends.
                                    ralvobex_mn.GetAllStudentSchoolAssociationsForAStudentAsDataTable(myConnection, state_ID, xx_yy_year, config_mn, ref dt_q_FACT_MN_CLONES_FOR_SSA); // Q_FACT_MN_CLONES_FOR_SSA to find extra ones to delete.
                                    
                                    // Every record sharing the state ID is sent, each with its own
                                    // StuRefNum and building numbers. fullName and stu_ref_num are
                                    // overwritten here, so after the loop they hold the last
                                    // record's values, and the SSA delete and its event log entry
                                    // use those.
                                    for (int j = 0; j < dt_samestateidstudentList.Rows.Count; j++)
                                    {
                                        //record student for later deletion 
                                        fullName = dt_samestateidstudentList.Rows[j]["FullName"].ToString();
                                        stu_ref_num = dt_samestateidstudentList.Rows[j]["StuRefNum"].ToString();
                                        // The building and database building numbers are read both
                                        // as int and as text, because the send methods take one
                                        // form or the other. Convert.ToInt32 throws on a null
                                        // column.
                                        int dbBldgNum = Convert.ToInt32(dt_samestateidstudentList.Rows[j]["DbBuildingNumber"]);
                                        string dbBldgNum_s = dt_samestateidstudentList.Rows[j]["DbBuildingNumber"].ToString(); ;
                                        int bldg_num = Convert.ToInt32(dt_samestateidstudentList.Rows[j]["BuildingNumber"]);
                                        string bldg_num_s = dt_samestateidstudentList.Rows[j]["BuildingNumber"].ToString();


                                        // A building whose school ID text is empty gets a
                                        // dt_summary error row instead of any send for this
                                        // record.
                                        if (GalmeNia.Common_thread_safe.GetSchoolId(bldg_num.ToString(), myConnection, xx_yy_year).ToString() != "")
                                        {
                                            progressmsg = lastName + ", " + firstName + " Send SSA";

                                            // Each school association send returns the reference
                                            // IDs it produced in a fresh table. That table is
                                            // merged into the keep list, which decides which held
                                            // associations survive the cleanup.
                                            DataTable dt_q_FACT_MN_CLONES_FOR_SSA_item_NA = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();

                                            ralvobex_mn.SendOneStudentSchoolAssociations_ReturnDataTable(myConnection, stu_ref_num, state_ID, bldg_num_s, dbBldgNum_s, xx_yy_year, schoolNum, 
                                                                                                     config_mn, ref dt_ssa_summary, 
                                                                                                     ref dt_q_FACT_MN_CLONES_FOR_SSA_item_NA);
                                            progress2 = progress2 + 5;
                                            dt_keep_send_ref_Ids.Merge(dt_q_FACT_MN_CLONES_FOR_SSA_item_NA);


                                            // Uses the same MCCC test as the deletes above.
                                            // Section associations are sent before grades, and the
                                            // section send also gets the current grade description
                                            // from the dt_studentList row.
                                            if (ralvobex_mccc_enabled_s == "True" && is_mccc_startYearPrep_done)                                   // FOR MCCC ONLY
                                            {
                                                progressmsg = lastName + ", " + firstName + " Send Student Section Association";
                                                ralvobex_mn.SendOneStudentSectionAssociation(myConnection, state_ID, stu_ref_num, fullName, bldg_num_s, dbBldgNum_s,
                                                xx_yy_year, true, config_mn, ref dt_stu_sect_assoc_summary, schoolNum, currGradeDesc, "");


                                                progressmsg = lastName + ", " + firstName + " Send Grades";
                                                ralvobex_mn.SendOneStudentGrades(myConnection, state_ID, stu_ref_num, fullName, bldg_num_s, dbBldgNum_s,
                                                xx_yy_year, config_mn, ref dt_student_grades_summary, "");
                                            }
                                            

                                            //SEOA ////////////////////////////////////////////////////////////
                                            progressmsg = lastName + ", " + firstName + " Send SEOA";
                                            // The SEOA send takes both building numbers as ints
                                            // and receives the client number, while most program
                                            // sends take the database building number as text.
                                            ralvobex_mn.SendOneStudentEducationOrganizationAssociation(myConnection, bldg_num, dbBldgNum, state_ID, stu_ref_num, xx_yy_year, schoolNum, config_mn, ref dt_seoa_summary);
                                            progress2 = progress2 + 5;

                                            progressmsg = lastName + ", " + firstName + " Send 21st Century Learning Grant PA";
                                            ralvobex_mn.SendOneStudent21stCenturyLearningCenterGrantProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_S21CPA_summary);
                                            progress2 = progress2 + 5;

                                            //ADSIS student program assoc
                                            progressmsg = lastName + ", " + firstName + " Send ADSIS PA";
                                            ralvobex_mn.SendOneStudentADSISProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SADSISPA_summary);
                                            progress2 = progress2 + 5;

                                            // CEIS
                                            progressmsg = lastName + ", " + firstName + " Send CEIS PA";
                                            ralvobex_mn.SendOneStudentCEISProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SCEISPA_summary);
                                            progress2 = progress2 + 5;

                                            // Early Childhood Screening
                                            progressmsg = lastName + ", " + firstName + " Send Early Childhood Screening PA";
                                            ralvobex_mn.SendOneStudentEarlyChildhoodScreeningProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SECSPA_summary);
                                            progress2 = progress2 + 5;

                                            //EE SEEPA
                                            progressmsg = lastName + ", " + firstName + " Send Student Early Education Program Association";
                                            // The early education program send gets the building
                                            // number as text converted from the int, plus the full
                                            // name and the client number.
                                            ralvobex_mn.SendOneStudentEarlyEducationProgramAssociations(myConnection, fullName, state_ID, stu_ref_num, bldg_num.ToString(), dbBldgNum_s, xx_yy_year, schoolNum, config_mn,
                                                ref dt_SEEPA_summary);
                                            progress2 = progress2 + 5;

                                            //EE Parent Assoc
                                        if (StudentHasEarlyEdStudentRecords(myConnection, stu_ref_num, schoolSpecsYear))
                                        { 
                                            progressmsg = lastName + ", " + firstName + " Send Student Early Education Student Parent Associations";                                            
                                            ralvobex_mn.SendOneStudentEarlyEducation_StudentParentAssociations(myConnection, fullName, state_ID, stu_ref_num,
                                            xx_yy_year, config_mn, ref dt_StudentParentAssociation_summary);
                                            progress2 = progress2 + 5;
                                        }
                                            //GATP
                                            progressmsg = lastName + ", " + firstName + " Send Gifted and Talented PA";
                                            ralvobex_mn.SendOneStudentGiftedTalentedProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SGTPA_summary);
                                            progress2 = progress2 + 5;

                                            //homeless
                                            progressmsg = lastName + ", " + firstName + " Send Homeless PA";
                                            ralvobex_mn.SendOneStudentHomelessProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SHPA_summary);
                                            progress2 = progress2 + 5;

                                            //SLIPA
                                            progressmsg = lastName + ", " + firstName + " Send SLIPA";
                                            ralvobex_mn.SendOneStudentLanguageInstructionProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SLIPA_summary);
                                            progress2 = progress2 + 5;

                                            // PSEO Concurrent
                                            progressmsg = lastName + ", " + firstName + " Send PSEO Concurrent PA";
                                            ralvobex_mn.SendOneStudentPSEOConcurrentProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SPSEOCPA_summary);
                                            progress2 = progress2 + 5;

                                            // PSEO
                                            progressmsg = lastName + ", " + firstName + " Send PSEO PA";
                                            ralvobex_mn.SendOneStudentPSEOProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SPSEOPA_summary);
                                            progress2 = progress2 + 5;

                                            // SAAP
                                            progressmsg = lastName + ", " + firstName + " Send SAAP PA";
                                            ralvobex_mn.SendOneStudentSAAPProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SSAAPPA_summary);
                                            progress2 = progress2 + 5;

                                            //SSFSPA
                                            progressmsg = lastName + ", " + firstName + " Send SSFSPA";
                                            ralvobex_mn.SendOneStudentSchoolFoodServiceProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SSFSPA_summary);
                                            progress2 = progress2 + 5;

                                            // 504
                                            progressmsg = lastName + ", " + firstName + " Send Section 504 PA";
                                            ralvobex_mn.SendOneStudentSection504PlanProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_SS504PA_summary);
                                            progress2 = progress2 + 5;

                                            // SSEPA
                                            progressmsg = lastName + ", " + firstName + " Send SSEPA";
                                            // The special education send reads from special
                                            // education history and takes the client number
                                            // instead of a building number.
                                            ralvobex_mn.SendOneStudentSpecialEducationProgramAssociations_fromSpecialEdHistory(myConnection, state_ID, stu_ref_num, xx_yy_year, schoolNum, config_mn,
                                                ref dt_SSEPA_summary);
                                            progress2 = progress2 + 5;

                                            //TitleIPaartA
                                            progressmsg = lastName + ", " + firstName + " Send Tile I Part A PA";
                                            ralvobex_mn.SendOneStudentTitleIPartAProgramAssociations(myConnection, state_ID, stu_ref_num, dbBldgNum_s, xx_yy_year, config_mn,
                                                ref dt_STIPA_summary);
                                            progress2 = progress2 + 5;
                                        }
                                        else
                                        {
                                            // Code "000" with IS_ERROR "Y" marks a row produced by
                                            // this process, not by the service. fullName here is
                                            // the current record's name.
                                            DataRow dr_summary = dt_summary.NewRow();
                                            dr_summary["ERROR_STU"] = "Student " + fullName;
                                            dr_summary["ERROR"] = "RalvoBex Process - Update Students by Grade Level: Building " + bldg_num.ToString() +
                                                " does not have a school ID.  Please check with zenretix support.";
                                            dr_summary["ERROR_CODE"] = "000";
                                            dr_summary["IS_ERROR"] = "Y";
                                            dt_summary.Rows.Add(dr_summary);
                                        }
                                    }

                                    // Cleanup: each held association whose EntryDate matches none
                                    // of the sent ones is queued for deletion. For example, with
                                    // held entry dates A and B and only A sent, B's reference ID
                                    // is looked up and added to this table.
                                    DataTable dt_deleteSSAs = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();

                                    for (int j = 0; j < dt_q_FACT_MN_CLONES_FOR_SSA.Rows.Count; j++)
                                    {
                                        string row_EntryDate = dt_q_FACT_MN_CLONES_FOR_SSA.Rows[j]["EntryDate"].ToString();
                                        string filterExpressionCheck = "EntryDate = '" + row_EntryDate + "'";

                                        // Matching uses the EntryDate text only. The school ID is
                                        // read only to look up the reference ID.
                                        if (dt_keep_send_ref_Ids.Select(filterExpressionCheck).Length == 0)
                                        {
                                            string schoolId = dt_q_FACT_MN_CLONES_FOR_SSA.Rows[j]["School_Id"].ToString();
                                            // The reference ID is looked up by school, state ID
                                            // and entry date, because the held list is matched by
                                            // entry date.
                                            string ref_Id = ralvobex_mn.GetOneStudentSchoolAssociationReferenceIdFromEntryDate(myConnection, schoolId, state_ID, row_EntryDate, xx_yy_year, config_mn);

                                            DataRow dr_deleteRefId = dt_deleteSSAs.NewRow();
                                            dr_deleteRefId["EntryDate"] = row_EntryDate;
                                            dr_deleteRefId["Ref_Id"] = ref_Id;
                                            dt_deleteSSAs.Rows.Add(dr_deleteRefId);
                                        }
                                    }

                                    // All queued reference IDs are passed in one call, and the
                                    // table is passed even when nothing was queued. The
                                    // per-student SSA DELETE event below logs the whole delete
                                    // table accumulated so far.
                                    ralvobex_mn.DeleteOneStudentSchoolAssociations_ByReferenceIDs(myConnection, fullName, ref dt_deleteSSAs, xx_yy_year, config_mn, ref dt_delete_ssa_summary);

                                    // Update eventLog
                                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSA", false
                                        , state_ID, currUserName, xx_yy_year, dt_delete_ssa_summary, stu_ref_num);
                                }
                                else
                                {
                                    // SameStateID clones
                                    // student has clones; we don't send student data.
                                    string same_state_id_list_fakes = ralvobex_zenretix.GetFakeCloneNames(dt_samestateidstudentList);

                                    //Update summary
                                    DataRow dr_studentSummary2 = dt_student_summary.NewRow();
                                    // The name list is built from all records sharing the ID, so
                                    // every student in the group produces the same ERROR_STU text.
                                    dr_studentSummary2["ERROR_STU"] = "Students: " + same_state_id_list_fakes;
                                    dr_studentSummary2["ERROR"] = "Students listed here have the same state ID (MARSS ID) but are different students, based on name(first, middle, last), legal name (first, middle, last) and birth date.  " +
                                        "Only one student can have this state ID.  Please correct the state ID for all students listed here.  Once corrected you may use " +
                                         "Ralsavio - RalvoBex - Update Student to submit their data.";
                                    dr_studentSummary2["ERROR_CODE"] = "000";
                                    dr_studentSummary2["IS_ERROR"] = "Y";

                                    // Every student in the group reaches this branch with the same
                                    // name list. The Select on ERROR_STU keeps just one row per
                                    // group.
                                    if (dt_student_summary.Select("ERROR_STU = 'Students: " + same_state_id_list_fakes + "'").Length == 0)
                                    {
                                        dt_student_summary.Rows.Add(dr_studentSummary2);
                                    }

                                }
                            }
                            else
                            {
                                // blank StateID
                                // Update summary
                                DataRow dr_studentSummary = dt_summary.NewRow();
                                // This row sets only ERROR and leaves ERROR_STU, ERROR_CODE and
                                // IS_ERROR empty, unlike the school ID error row.
                                dr_studentSummary["ERROR"] = "RalvoBex Process - Update Students by Grade Level: Student " + lastName + ", " +
                                     firstName + " does not have a state id but is specified to be included in state reporting.";
                                dt_summary.Rows.Add(dr_studentSummary);
                            }

                        }
                        
                    }
                }
                else
                {
                    //error LastSchoolDayNumber
                    DataRow dr_errorSummary = dt_summary.NewRow();
                    // A last day number of 0 adds this one row, and no students are processed.
                    dr_errorSummary["ERROR"] = "RalvoBex Process - Update Students by Grade Level: Last Day of School" +
                                               " is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                    dt_summary.Rows.Add(dr_errorSummary);
                }
            }
            else
            {
                //error FirstSchoolDayNumber
                DataRow dr_errorSummary = dt_summary.NewRow();
                // A first day number of 0 adds this row without checking the last day.
                dr_errorSummary["ERROR"] = "RalvoBex Process - Update Students by Grade Level: First Day of School" +
                                           " is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                dt_summary.Rows.Add(dr_errorSummary);
            }
        }
        else
        {
            //error no day records
            DataRow dr_errorSummary = dt_summary.NewRow();
            // No admin info row gets the same first-day message as a first day of 0.
            dr_errorSummary["ERROR"] = "RalvoBex Process - Update Students by Grade Level: First Day of School" +
                                       " is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
            dt_summary.Rows.Add(dr_errorSummary);
        }

        
        // Each results table is stored under a fixed key. btn_mn_ralvobex_update_grade_bkg_post_Click
        // reads the same keys, so the two lists must stay in step.
        session["MN_RALVOBEX_UpdateGrade_dt_summary"]                       = dt_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_student_summary"]               = dt_student_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_ssa_summary"]                   = dt_ssa_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_ssa_summary"]            = dt_delete_ssa_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_seoa_summary"]                  = dt_seoa_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_seoa_summary"]           = dt_delete_seoa_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_student_grades_summary"]        = dt_student_grades_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_student_grades_summary"] = dt_delete_student_grades_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_stu_sect_assoc_summary"]        = dt_stu_sect_assoc_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_stu_sect_assoc_summary"] = dt_delete_stu_sect_assoc_summary;

        session["MN_RALVOBEX_UpdateGrade_dt_S21CPA_summary"]                = dt_S21CPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_S21CPA_summary"]         = dt_delete_S21CPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SADSISPA_summary"]              = dt_SADSISPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SADSISPA_summary"]       = dt_delete_SADSISPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SCEISPA_summary"]               = dt_SCEISPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SCEISPA_summary"]        = dt_delete_SCEISPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SECSPA_summary"]                = dt_SECSPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SECSPA_summary"]         = dt_delete_SECSPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SEEPA_summary"]                 = dt_SEEPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SEEPA_summary"]          = dt_delete_SEEPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_StudentParentAssociation_summary"]         = dt_delete_StudentParentAssociation_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_StudentParentAssociation_summary"]                = dt_StudentParentAssociation_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_Parent_summary"]                                   = dt_Parent_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SGTPA_summary"]                 = dt_SGTPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SGTPA_summary"]          = dt_delete_SGTPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SHPA_summary"]                  = dt_SHPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SHPA_summary"]           = dt_delete_SHPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SLIPA_summary"]                 = dt_SLIPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SLIPA_summary"]          = dt_delete_SLIPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SNODPA_summary"]                = dt_SNODPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SNODPA_summary"]         = dt_delete_SNODPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SPSEOCPA_summary"]              = dt_SPSEOCPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SPSEOCPA_summary"]       = dt_delete_SPSEOCPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SPSEOPA_summary"]               = dt_SPSEOPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SPSEOPA_summary"]        = dt_delete_SPSEOPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SSAAPPA_summary"]               = dt_SSAAPPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SSAAPPA_summary"]        = dt_delete_SSAAPPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SSFSPA_summary"]                = dt_SSFSPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SSFSPA_summary"]         = dt_delete_SSFSPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SS504PA_summary"]               = dt_SS504PA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SS504PA_summary"]        = dt_delete_SS504PA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_SSEPA_summary"]                 = dt_SSEPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_SSEPA_summary"]          = dt_delete_SSEPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_STIPA_summary"]                 = dt_STIPA_summary;
        session["MN_RALVOBEX_UpdateGrade_dt_delete_STIPA_summary"]          = dt_delete_STIPA_summary;

        // The heading line, which includes the grade value such as "5" or "A", is stored with the
        // tables for the report builder.
        session["MN_RALVOBEX_UpdateGrade_firstLine_of_summary"]             = firstLine_of_summary;

        ////////////////// assumes we need delete and send for the in-scope data types the same day
        string school_year = "20" + xx_yy_year.Substring(2, 2);           

        // Student
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "Student", false, grade_level, currUserName, xx_yy_year, dt_student_summary);
        // Grade-level events are logged after the session tables are stored, one entry per
        // resource type, each with its whole table and the grade value. The program association
        // deletes come first, then the grades, section, organization and school association
        // deletes, then every UPDATE.
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "S21CPA", false, grade_level, currUserName, xx_yy_year, dt_delete_S21CPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SADSISPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SADSISPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SCEISPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SCEISPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SECSPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SECSPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SEEPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SEEPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "StudentParentAssociation", false, grade_level, currUserName, xx_yy_year, dt_delete_StudentParentAssociation_summary);

        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SGTPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SGTPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SHPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SHPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SLIPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SLIPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SNODPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SNODPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SPSEOCPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SPSEOCPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SPSEOPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SPSEOPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SSAAPPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SSAAPPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SSFSPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SSFSPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SS504PA", false, grade_level, currUserName, xx_yy_year, dt_delete_SS504PA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SSEPA", false, grade_level, currUserName, xx_yy_year, dt_delete_SSEPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "STIPA", false, grade_level, currUserName, xx_yy_year, dt_delete_STIPA_summary);

        // The grades and section association deletes are logged even when MCCC is off; their
        // tables are then empty.
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "Grades", false, grade_level, currUserName, xx_yy_year, dt_delete_student_grades_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "StudentSectionAssociation", false, grade_level, currUserName, xx_yy_year, dt_delete_stu_sect_assoc_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SEOA", false, grade_level, currUserName, xx_yy_year, dt_delete_seoa_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "DELETE", "SSA", false, grade_level, currUserName, xx_yy_year, dt_delete_ssa_summary);

        // The UPDATE events follow all the deletes. School and organization associations come
        // first, then sections, grades and each program association type.
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SSA", false, grade_level, currUserName, xx_yy_year, dt_ssa_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SEOA", false, grade_level, currUserName, xx_yy_year, dt_seoa_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "StudentSectionAssociation", false, grade_level, currUserName, xx_yy_year, dt_stu_sect_assoc_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "Grades", false, grade_level, currUserName, xx_yy_year, dt_student_grades_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "S21CPA", false, grade_level, currUserName, xx_yy_year, dt_S21CPA_summary);

        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SADSISPA", false, grade_level, currUserName, xx_yy_year, dt_SADSISPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SCEISPA", false, grade_level, currUserName, xx_yy_year, dt_SCEISPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SECSPA", false, grade_level, currUserName, xx_yy_year, dt_SECSPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SEEPA", false, grade_level, currUserName, xx_yy_year, dt_SEEPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "Parent", false, grade_level, currUserName, xx_yy_year, dt_Parent_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "StudentParentAssociation", false, grade_level, currUserName, xx_yy_year, dt_StudentParentAssociation_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SGTPA", false, grade_level, currUserName, xx_yy_year, dt_SGTPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SHPA", false, grade_level, currUserName, xx_yy_year, dt_SHPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SLIPA", false, grade_level, currUserName, xx_yy_year, dt_SLIPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SNODPA", false, grade_level, currUserName, xx_yy_year, dt_SNODPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SPSEOCPA", false, grade_level, currUserName, xx_yy_year, dt_SPSEOCPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SPSEOPA", false, grade_level, currUserName, xx_yy_year, dt_SPSEOPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SSAAPPA", false, grade_level, currUserName, xx_yy_year, dt_SSAAPPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SSFSPA", false, grade_level, currUserName, xx_yy_year, dt_SSFSPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SS504PA", false, grade_level, currUserName, xx_yy_year, dt_SS504PA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "SSEPA", false, grade_level, currUserName, xx_yy_year, dt_SSEPA_summary);
        PrinoTec.RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "STIPA", false, grade_level, currUserName, xx_yy_year, dt_STIPA_summary);

    }

    /// <summary>
    /// The browser calls this page method while the worker runs. It reads the worker stored under
    /// "RalvoBexWorkerThread" in the caller's session and copies the worker's Progress, ProgressMsg
    /// and Progress2 into a new DoubleProgress.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress() {
        var myBkgrndWrkr = (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new DoubleProgress() {
            progress  = myBkgrndWrkr.Progress,
            progressmsg  = myBkgrndWrkr.ProgressMsg,
            progress2  = myBkgrndWrkr.Progress2 };
    }

    /// <summary>
    /// Binds up to 1000 grade-level RalvoBex events for the current spring year to the events
    /// repeater, newest first, and then refreshes its update panel. It is called on the first
    /// request and again after results are shown.
    /// </summary>
    protected void LoadRalvoBexEvents(MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        string ralvobex_events_tablename = "RalvoBex_Events";
        string currentSQLYear_asString = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Puts "20" in front of the third and fourth characters of currentSQLYear. For the text
        // "2425" this gives "2025", which the query compares with YearAsOfSpring.
        string spring_year = "20" + currentSQLYear_asString.Substring(2, 2);
        // GradeLevel IS NOT NULL keeps grade-level events and drops per-student ones.
        // UpdateDateSort puts the year first and uses 24-hour time, so sorting that text
        // descending puts the newest first, which the month-first display text would not do.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, Status" +
                                                                                   ", HttpCode, CommentWhenProcessed, UpdateUser " +
                                                                                   ", Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate " +
                                                                                   ", Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate " +
                                                                                   ", Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
                                                                                   " FROM " + ralvobex_events_tablename +
                                                                                   " WHERE GradeLevel IS NOT NULL" +
                                                                                   " AND YearAsOfSpring = " + spring_year +
                                                                                   " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType " +
                                                                                   " LIMIT 1000; ", myConnection);

        rpt_ralvobex_events.DataSource = dt;
        rpt_ralvobex_events.DataBind();

        // Calling Update on the export panel sends the rebound events repeater back in a partial
        // postback.
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Copies only the rows whose ERROR_CODE passes IsHttpError into a new table with the same
    /// schema. It keeps ERROR and ERROR_STU and leaves the other columns empty. An empty input
    /// gives an empty table.
    /// </summary>
    protected DataTable RecordOnlyErrors(DataTable dt)
    {
        // Create a Record Only Data Table
        DataTable dt_errorRecordOnly = IxteZa.Reporting.createRalvoBexErrorLogDT();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (PrinoTec.RalvoBexEvents.IsHttpError(dt.Rows[i]["ERROR_CODE"].ToString()))
            {
                DataRow dr = dt_errorRecordOnly.NewRow();
                dr["ERROR"] = dt.Rows[i]["ERROR"].ToString();
                dr["ERROR_STU"] = dt.Rows[i]["ERROR_STU"].ToString();
                dt_errorRecordOnly.Rows.Add(dr);
            }
        }
        return dt_errorRecordOnly;
    }


    /// <summary>
    /// Runs after the worker has finished. It reads every result table from session, merges them
    /// into one table, and lets ProcessDetailTableForReporting build the summary and report data.
    /// It then binds both repeaters, switches to the summary panel and reloads the event history.
    /// </summary>
    protected void btn_mn_ralvobex_update_grade_bkg_post_Click(object sender, EventArgs e)
    {
        // These keys must match the keys worker_The_Task writes into the session.
        DataTable dt_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_summary"];
        DataTable dt_student_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_student_summary"];
        DataTable dt_ssa_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_ssa_summary"];
        DataTable dt_delete_ssa_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_ssa_summary"];
        DataTable dt_seoa_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_seoa_summary"];
        DataTable dt_delete_seoa_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_seoa_summary"];
        DataTable dt_student_grades_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_student_grades_summary"];
        DataTable dt_delete_student_grades_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_student_grades_summary"];
        DataTable dt_stu_sect_assoc_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_stu_sect_assoc_summary"];
        DataTable dt_delete_stu_sect_assoc_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_stu_sect_assoc_summary"];

        DataTable dt_S21CPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_S21CPA_summary"];
        DataTable dt_delete_S21CPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_S21CPA_summary"];
        DataTable dt_SADSISPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SADSISPA_summary"];
        DataTable dt_delete_SADSISPA_Summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SADSISPA_summary"];
        DataTable dt_SCEISPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SCEISPA_summary"];
        DataTable dt_delete_SCEISPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SCEISPA_summary"];
        DataTable dt_SECSPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SECSPA_summary"];
        DataTable dt_delete_SECSPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SECSPA_summary"];
        DataTable dt_SEEPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SEEPA_summary"];
        DataTable dt_delete_SEEPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SEEPA_summary"];

        DataTable dt_Parent_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_Parent_summary"];
        DataTable dt_StudentParentAssociation_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_StudentParentAssociation_summary"];
        DataTable dt_delete_StudentParentAssociation_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_StudentParentAssociation_summary"];
        DataTable dt_SGTPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SGTPA_summary"];
        DataTable dt_delete_SGTPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SGTPA_summary"];
        DataTable dt_SHPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SHPA_summary"];
        DataTable dt_delete_SHPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SHPA_summary"];
        DataTable dt_SLIPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SLIPA_summary"];
        DataTable dt_delete_SLIPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SLIPA_summary"];
        DataTable dt_SNODPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SNODPA_summary"];
        DataTable dt_delete_SNODPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SNODPA_summary"];
        DataTable dt_SPSEOCPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SPSEOCPA_summary"];
        DataTable dt_delete_SPSEOCPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SPSEOCPA_summary"];
        DataTable dt_SPSEOPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SPSEOPA_summary"];
        DataTable dt_delete_SPSEOPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SPSEOPA_summary"];
        DataTable dt_SSAAPPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SSAAPPA_summary"];
        DataTable dt_delete_SSAAPPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SSAAPPA_summary"];
        DataTable dt_SSFSPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SSFSPA_summary"];
        DataTable dt_delete_SSFSPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SSFSPA_summary"];
        DataTable dt_SS504PA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SS504PA_summary"];
        DataTable dt_delete_SS504PA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SS504PA_summary"];
        DataTable dt_SSEPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_SSEPA_summary"];
        DataTable dt_delete_SSEPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_SSEPA_summary"];
        DataTable dt_STIPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_STIPA_summary"];
        DataTable dt_delete_STIPA_summary = (DataTable)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_dt_delete_STIPA_summary"];

        string firstLine_of_summary = (string)HttpContext.Current.Session["MN_RALVOBEX_UpdateGrade_firstLine_of_summary"];

        

        // Set up Error only report
        DataTable dt_errorRecordOnly = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // ProcessDetailTableForReporting fills this data set, which is then kept in ViewState for
        // the print handler.
        DataSet ds_forPDFArchaic = new DataSet();

        ///merge across
        dt_errorRecordOnly.Merge(dt_student_summary);

        // All rows of each result table are merged into dt_errorRecordOnly, one table after
        // another. dt_summary is kept separate and passed on by ref.
        dt_errorRecordOnly.Merge(dt_ssa_summary);
        dt_errorRecordOnly.Merge(dt_delete_ssa_summary);

        dt_errorRecordOnly.Merge(dt_seoa_summary);
        dt_errorRecordOnly.Merge(dt_delete_seoa_summary);

        // The grades and section association tables are merged only when the MCCC hidden field
        // parses as true. Convert.ToBoolean accepts only "True" or "False" text, in any letter
        // case.
        if (Convert.ToBoolean(hdn_ralvobex_mccc_enabled.Value))
        {
            dt_errorRecordOnly.Merge(dt_delete_student_grades_summary);
            dt_errorRecordOnly.Merge(dt_student_grades_summary);
            dt_errorRecordOnly.Merge(dt_delete_stu_sect_assoc_summary);
            dt_errorRecordOnly.Merge(dt_stu_sect_assoc_summary);
        }

        dt_errorRecordOnly.Merge(dt_delete_S21CPA_summary);
        dt_errorRecordOnly.Merge(dt_S21CPA_summary);

        dt_errorRecordOnly.Merge(dt_delete_SCEISPA_summary);
        dt_errorRecordOnly.Merge(dt_SCEISPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SADSISPA_Summary);
        dt_errorRecordOnly.Merge(dt_SADSISPA_summary);

        dt_errorRecordOnly.Merge(dt_SECSPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SECSPA_summary);

        dt_errorRecordOnly.Merge(dt_SEEPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SEEPA_summary);
        dt_errorRecordOnly.Merge(dt_Parent_summary);
        dt_errorRecordOnly.Merge(dt_delete_StudentParentAssociation_summary);
        dt_errorRecordOnly.Merge(dt_StudentParentAssociation_summary);

        dt_errorRecordOnly.Merge(dt_delete_SGTPA_summary);
        dt_errorRecordOnly.Merge(dt_SGTPA_summary);
        dt_errorRecordOnly.Merge(dt_SHPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SHPA_summary);

        dt_errorRecordOnly.Merge(dt_SLIPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SLIPA_summary);
        dt_errorRecordOnly.Merge(dt_SNODPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SNODPA_summary);

        dt_errorRecordOnly.Merge(dt_SPSEOCPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SPSEOCPA_summary);
        dt_errorRecordOnly.Merge(dt_SPSEOPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SPSEOPA_summary);

        dt_errorRecordOnly.Merge(dt_SSAAPPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SSAAPPA_summary);
        dt_errorRecordOnly.Merge(dt_SSFSPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SSFSPA_summary);

        dt_errorRecordOnly.Merge(dt_SS504PA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SS504PA_summary);
        dt_errorRecordOnly.Merge(dt_SSEPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_SSEPA_summary);

        dt_errorRecordOnly.Merge(dt_STIPA_summary);
        dt_errorRecordOnly.Merge(dt_delete_STIPA_summary);


        // Create Tables for Repeaters
        string currentSQLYear_asString = HttpContext.Current.Session["currentSQLYear"].ToString();
        // This connection is used only to reload the event history below.
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        
        // Both tables and the data set are passed by ref. The repeaters below bind whatever the
        // call leaves in the tables, and the data set it fills is what the print handler later
        // uses.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, firstLine_of_summary, ref dt_errorRecordOnly, 
                                 ref dt_summary, ref ds_forPDFArchaic, currentSQLYear_asString, "Send");

        ds_pdfData = ds_forPDFArchaic;

        // Bind Repeaters
        rpt_summary.DataSource = dt_summary;
        // rpt_summary shows dt_summary as the report builder left it, and rpt_errors shows the
        // merged table.
        rpt_summary.DataBind();

        rpt_errors.DataSource = dt_errorRecordOnly;
        rpt_errors.DataBind();

        // Switching panels hides the upload controls. The cancel handler switches them back.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;


        LoadRalvoBexEvents(myConnection);

        // Both update panels are refreshed so the new panel visibility and repeater data reach the
        // browser when this runs as a partial postback.
        update_panel_student.Update();
        up_Main.Update();
    }

    /// <summary>
    /// Returns true when earlyeducation_mn has at least one row for this StuRefNum and fall year.
    /// The joins add name and state ID columns, but only the row count decides the result. The Year
    /// column is compared with the fall year itself, such as 2024, not the four-digit code.
    /// </summary>
    private static bool StudentHasEarlyEdStudentRecords(MySql.Data.MySqlClient.MySqlConnection myConnection
                                                        , string stu_ref_num, short school_year_as_of_fall)
    {
        bool retBool = false;

        // Builds the year code only to name the Students table, for example 2024 gives "2425".
        string xx_yy_year = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);
        string earlyeducation_tablename = "earlyeducation_mn";
        string studentsTableName_withYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", xx_yy_year);
        string stuContactRefOtherTablename = "StuContactRefOther";

        DataTable dt_Services = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ees.AutoSequenceID " +
                                                           ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                           ", scro.MarssAlternateID AS StateId " +
                                                           ", ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName" +
                                                           " FROM " + earlyeducation_tablename + " ees " +
                                                           " LEFT JOIN " + studentsTableName_withYear + " s " +
                                                           " ON s.StuRefNum = ees.StuRefNum " +
                                                           " LEFT JOIN " + stuContactRefOtherTablename + " scro " +
                                                           " ON s.StuRefNum = scro.StuRefNum " +
                                                           " WHERE ees.StuRefNum = " + stu_ref_num + 
                                                           " AND Year = " + school_year_as_of_fall.ToString() + ";", myConnection);
        if (dt_Services.Rows.Count > 0)
        {
            retBool = true;
        }

        return retBool;
    }

    /// <summary>
    /// Scans every row and returns the DayDate text of the last row whose DayNumber text equals
    /// day_num, or "" when none match. Day numbers are compared as strings, so "5" does not match
    /// "05".
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, System.Data.DataTable dt_days)
    {
        string retStr = "";

        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                retStr = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return retStr;
    }

    /// <summary>
    /// Adds grades 0 to 12 and "A" for all grades, and selects Grade 0. Page_Load calls it only on
    /// the first request, so postbacks do not append the items again.
    /// </summary>
    protected void LoadGradeLevels()
    {
        ddl_grade_level.Items.Add(new ListItem("Grade 0", "0"));
        ddl_grade_level.Items.Add(new ListItem("Grade 1", "1"));
        ddl_grade_level.Items.Add(new ListItem("Grade 2", "2"));
        ddl_grade_level.Items.Add(new ListItem("Grade 3", "3"));
        ddl_grade_level.Items.Add(new ListItem("Grade 4", "4"));
        ddl_grade_level.Items.Add(new ListItem("Grade 5", "5"));
        ddl_grade_level.Items.Add(new ListItem("Grade 6", "6"));
        ddl_grade_level.Items.Add(new ListItem("Grade 7", "7"));
        ddl_grade_level.Items.Add(new ListItem("Grade 8", "8"));
        ddl_grade_level.Items.Add(new ListItem("Grade 9", "9"));
        ddl_grade_level.Items.Add(new ListItem("Grade 10", "10"));
        ddl_grade_level.Items.Add(new ListItem("Grade 11", "11"));
        ddl_grade_level.Items.Add(new ListItem("Grade 12", "12"));
        ddl_grade_level.Items.Add(new ListItem("All Grades", "A"));
        ddl_grade_level.SelectedIndex = 0;
        
    }

    /// <summary>
    /// Only the "Detail" level makes the extra timing, JSON, retry and status columns of each
    /// repeater item visible. For any other level they keep the visibility set in the page markup.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //Reporting
        // For "Sum" doesn't allow modification of items in the Repeater html 
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
            e.Item.FindControl("col_timestamp").Visible = true;

            e.Item.FindControl("col_API_RunDuration").Visible = true;
            e.Item.FindControl("col_ZENRETIX_RunDurationp").Visible = true;
            e.Item.FindControl("col_RetriesInvoked").Visible = true;
            e.Item.FindControl("col_HttpStatusCodes").Visible = true;
        }
    } // end rpt ItemDataBound


    /// <summary>
    /// Uses the report data kept in ViewState and the detail level to produce the output. The
    /// summary and error label texts and the first building's name go into the PDFs, and each file
    /// name starts with the fixed prefix followed by the report kind.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        // The fall year from session is passed to each kind of output.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The data is null before any upload results have been shown on this page, or after
        // cancel.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        string fileNameBegining = "MN_RalvoBex_Update_Grade_";
        // The level must be exactly "Detail", "Summary" or "OnlyJSON". Any other value, including
        // an empty one, shows an alert asking to set the level.
        switch (hdn_ralvobexReportingPreference.Value)
        {
            case "Detail":
                IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_errors.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolYear, fileNameBegining + "Detail_Report");
                break;
            case "Summary":
                IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_errors.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolYear, fileNameBegining + "Summary_Report");
                break;
            case "OnlyJSON":
                // The JSON export receives the session and only the file name prefix, with no
                // report kind added.
                IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolYear, fileNameBegining);
                break;
            default:
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
                break;
        }

    }   
} // end Partial Class
