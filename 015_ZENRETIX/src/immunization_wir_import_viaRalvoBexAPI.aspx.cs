/*
 * Imports student immunization records from the Wisconsin Immunization Registry through the vendor
 * integration, for one student or for a whole grade. On first load the page checks certification,
 * admin privilege and the integration settings, then fills the student picker and the
 * recent-events list. The update button starts a background worker. The worker calls the import
 * and writes a dozen result tables into the session, and GetProgress reports the worker's progress
 * from that same session object. The post handler then reads those session tables back, shows each
 * non-empty section and keeps a report dataset in view state. The print button turns that dataset
 * into a landscape PDF. The session keys and the view state dataset are the only links between
 * these steps, so the steps must run in that order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using ZENRETIX;
using RalraTo;
using GarlaVik;
using GalmeNia;
using TelmeLio;
using SolviVex;
using ZENRETIXLicensed;
using ZENRETIXProgramDetailLogging;
using ZENRETIXState;
using ZENRETIXState_thread_safe;
using DalmeVia;
using NorleTro;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ListItem = System.Web.UI.WebControls.ListItem;

public partial class immunization_wir_import_viaRalvoBexAPI : System.Web.UI.Page
{
    /// <summary>
    /// Integer identifiers for the vaccine groups, numbered 1 through 11 with no gaps.
    /// </summary>
    const int k_icg_DTP = 1;
    const int k_icg_DTPTd = 2;
    const int k_icg_Tdap = 3;
    const int k_icg_Polio = 4;
    const int k_icg_MMR = 5;
    const int k_icg_HepB = 6;
    const int k_icg_Hib = 7;
    const int k_icg_Var = 8;
    const int k_icg_Men = 9;
    const int k_icg_Pneu = 10;
    const int k_icg_H1N1 = 11;

    /// <summary>
    /// Selectors for the whichString argument of MassageStringForPermittedCharactersOnly; any other
    /// value falls to the default branch there, which behaves like k_xml_permitted for the allowed
    /// set.
    /// </summary>
    const int k_xml_permitted = 1;
    const int k_alpha_dash_apostrophe = 2;
    const int k_alphanumeric = 3;
    const int k_numeric = 4;
    const int k_custom = 5;

    /// <summary>
    /// The report dataset is kept in view state so it survives the round trip between the post
    /// handler that builds it and the later print postback; reading it before that handler runs
    /// returns null, which btn_summary_print_Click checks for.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    /// <summary>
    /// Runs on every request but does its real work only on the first GET. It reads the school year
    /// from the session, sets up the ScriptManager, and then, when it is not a postback, checks
    /// access and settings before loading students and events.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Get a schoolspecsyear in integer form  (2014)
        Int16 currentspecsyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
      
        // Deal with talking with the background worker
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // Registering the cancel and print buttons as full postback controls is needed because
        // PrintPDF writes a PDF straight into the response, which a partial (async) postback
        // inside an update panel cannot deliver.
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // The async postback timeout is in seconds and comes from a preference, defaulting to 900
        // (15 minutes). This keeps a long import postback from timing out; a non-numeric
        // preference value would make Convert.ToInt32 throw.
        scriptManager.AsyncPostBackTimeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));


        // If this is the initial call
        if (!Page.IsPostBack)
        {
            //Hide / Display controls based upon certification
            pnl_precertification.Visible = !Certification.IsWisconsinCertified(currentspecsyear);
            // The two panels are set to opposite values from the same certification check, so
            // exactly one of the pre-certification notice and the controls shows at this point.
            pnl_controls.Visible = Certification.IsWisconsinCertified(currentspecsyear);

            //If not an admin
            if (!CurrentUserSettings.GetCurrentUserPriv(5))
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            // Enables the student picker; the privilege check above is on privilege number 5, and
            // Response.Redirect with one argument ends the response, so non-admins never reach
            // this line.
            wc_students.Enabled = true;

            // Check for district info
            // Connect to mysql, retrieve settings and store on page.

            string yy = string.Format("{0:00}{1:00}", (currentspecsyear % 100), ((currentspecsyear + 1) % 100));
            // Builds the four-digit school-year suffix from two two-digit parts. For example 2014
            // gives 14 and 2015 % 100 = 15, so yy is "1415"; for 2099 it gives "9900". The suffix
            // selects the year-specific Integrations table.
            string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yy);
            // VendorID 5 selects the RalvoBex integration row. Only the first enabled row is read.
            string query = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tablename + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";";
            // A missing row leaves all five strings empty, so an absent or disabled integration
            // falls into the missing-settings branch below, just like a row with blank fields.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
            string Temp_Txt = "";
            string Temp_Txt1 = "";
            String ClientKey = "";
            String ClientSecret = "";
            string profile = "";
            bool isSpecialEdEnabled = false;

            // Only row 0 is read even if several rows match.
            if (dt.Rows.Count > 0) {
                Temp_Txt = dt.Rows[0]["ApiUrl"].ToString();
                Temp_Txt1 = dt.Rows[0]["OauthUrl"].ToString();
                ClientKey = dt.Rows[0]["ClientKey"].ToString();
                ClientSecret = dt.Rows[0]["ClientSecret"].ToString();
                profile = dt.Rows[0]["Profile"].ToString();
                isSpecialEdEnabled = Convert.ToBoolean(dt.Rows[0]["IsSpecialEdEnabled"]);
            }

            //Done if any of the key settings are missing
            if (Temp_Txt == "" || Temp_Txt1 == "" || ClientKey == "" || ClientSecret == "" || profile == "")
            {
                // Any blank value among the API URL, OAuth URL, client key, client secret and
                // profile stops the load here. The settings notice is shown, the controls are
                // hidden, and no students or events are loaded.
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = false;
                return;
            }
            else
            {
                // This assignment overrides the certification-based visibility set above, so with
                // complete settings the controls show whatever the certification result was.
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            // Only the profile is carried forward, in a hidden field that survives postbacks. The
            // key, secret and URLs are read here only for the completeness check.
            hdn_profile.Value = profile;


            // Display the apporopriate button and select list controls
            string strSelectedValue = rbl_selection.SelectedValue;
            // Shows either the grade drop-down or the student picker, depending on the radio
            // selection; with no selection, both stay hidden.
            ph_grade_level.Visible = strSelectedValue == "G";
            ph_single_student.Visible = strSelectedValue == "S";

            // Initialize student by using LOADSTUDENTS
            string return_value = LoadStudents();

            // by default this is a '0' however when the page runs from the UPSERT page the studentid is sent over.
            string studentid = "0";
            // A student id left in the session by another page is reused here; with no session
            // value the sentinel "0" means the first loaded student is used instead.
            if ( Session["studentID"] == null )
            {
                studentid = "0";
            }
            else
            {
                studentid = Session["studentID"].ToString();
            }

            // when running the upsert this if path is taken.
            if (studentid == "0")
            {
                // Falls back to the first StudentID returned by LoadStudents, or "" when no
                // students were found.
                wc_students.SelectedValue = return_value;
            }
            else
            {
                // when running from UPSERT account will be coming in here.
                wc_students.SelectedValue = studentid;

                // The code treats an empty SelectedValue after the assignment as the session
                // student not being found among the loaded items, and then switches to the first
                // student.
                if (wc_students.SelectedValue == "") // if the upsert student is not found it show the first student id.
                {
                    wc_students.SelectedValue = return_value;
                }
            }

            // Fills the name and state id labels for the chosen student. btn_update_bkg_Click
            // later reads the state id from that label rather than querying again.
            SetStudentNameFromStudentID(wc_students.SelectedValue);

            // Writing the final choice back to the session keeps wc_students_SelectedIndexChanged
            // able to restore it when the picker is cleared.
            Session["studentID"] = wc_students.SelectedValue;

            // The detail-level preference ("Summary" by default) is kept in a hidden field.
            // ProcessDetailTableForReporting and the repeater ItemDataBound handler both read it
            // later.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0,-1,"RalvoBexReportDetailLevel", "Summary", myConnection);

            // Loads the event history last, using the same connection that was used for the
            // settings query.
            LoadRalvoBexEvents(myConnection);
        }
    } // Page_Load

    // ---------------------------------------------------------------------------------------------------
    // Set Student Name by using Student ID #
    // ---------------------------------------------------------------------------------------------------
    protected void SetStudentNameFromStudentID(string student_number)
    {
        // Fills lbl_student_name and lbl_stateId for one student id. The state id column
        // expression and any building join come from a helper keyed by "WI", which returns the
        // column and sets BuildingSepSubselect by reference. That join text is placed after the
        // alias s in the query.
        string this_year_students_db = SqlTableDefinitions.GetAYearTablename("Students");
        String BuildingSepSubselect = "";
        string StateID_column = Utilities.getStateIDColumn("WI", ref BuildingSepSubselect);
        lbl_student_name.Text = "";

        // Get the building to build the StuRefNum
        if (student_number != "")
        {
            long studentIdNumber;
            // A non-numeric id clears both labels and stops here. Only the parsed long is put into
            // the SQL text, so the raw string never reaches the query.
            if (!long.TryParse(student_number, out studentIdNumber))
            {
                lbl_stateId.Text = "";
                return;
            }

            //Get the student's name and build the child's name and StuRefNumber
            DataTable dt_student_name = DataAccess.RunSqlQuerywithDataTable("Select s.Grade , s.LastName , s.FirstName , " + StateID_column + " AS StateId  FROM " + this_year_students_db + " s " + BuildingSepSubselect + " WHERE s.StudentID = " + studentIdNumber.ToString() + ";");
            // The student id is compared as a number. The state id column is aliased StateId so
            // the label code can read it by a fixed name.
            if (dt_student_name.Rows.Count > 0)
            {
                // Label format is "Last, First  Grade: G", with two spaces before Grade;
                // btn_update_bkg_Click copies this text into the summary header.
                lbl_student_name.Text = dt_student_name.Rows[0]["LastName"].ToString() + ", " + dt_student_name.Rows[0]["FirstName"].ToString() + "  Grade: "+ dt_student_name.Rows[0]["Grade"].ToString();
                lbl_stateId.Text = dt_student_name.Rows[0]["StateId"].ToString();
            }
            else
            {
                lbl_student_name.Text = "";
                lbl_stateId.Text = "";
            }
        }
        else
        {
            // For an empty id only the name is cleared; lbl_stateId keeps whatever value it
            // already had.
            lbl_student_name.Text = "";
        }
    } // SetStudentName

    // ---------------------------------------------------------------------------------------------------
    // Load Students
    // ---------------------------------------------------------------------------------------------------
    protected string LoadStudents ()
    {
        // Returns the id of the first student in the default list, or "" when there is none.
        // Because str is set to "All" just above, the switch takes its All branch. That branch
        // loads permanent, active and inactive students at district or building scope, depending
        // on the login.
        string str = "All";

        DataTable dt;

        Boolean permanent = true;
        Boolean active = true;
        Boolean inactive = true;

        switch (str)
        {
            case "All":
                active = true;
                inactive = true;
                // District logins see students across the district; building logins see only their
                // building.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(permanent, active, inactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(permanent, active, inactive);
                }
                // When the normal list is empty, the fallback is the grade "98" list with the
                // active flag false, so an empty school can still offer that group.
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                active = true;
                inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(permanent, active, inactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(permanent, active, inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                if (dt.Rows.Count == 0)
                {
                    active = true;
                    inactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict (permanent, active, inactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding (permanent, active, inactive);
                    }
                }
                break;
            case "All Inactive":
                active = false;
                inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(permanent, active, inactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(permanent, active, inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                if (dt.Rows.Count == 0)
                {
                    active = true;
                    inactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(permanent, active, inactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(permanent, active, inactive);
                    }
                }
                break;
            case "Adults":
                active = true;
                dt = Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                active = true;
                dt = Student.LoadStudentNamesByGrade(str, active);
                break;
        }

        // The controls update panel is forced to refresh so the new data is rendered on async
        // postbacks, too.
        update_panel_controls.Visible = true;
        update_panel_controls.Update();

        // Only the first row's StudentID is returned; ordering is whatever the Student loader
        // produced.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        return "";
   } // LoadStudents


    // ---------------------------------------------------------------------------------------------------
    // Load Students
    // ---------------------------------------------------------------------------------------------------
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        // Returns a table for the picker's load-on-demand request, filtered by the typed
        // expression and capped by the limit clause. The grade argument picks the same active and
        // inactive combinations as the parameterless overload. Any value other than the four named
        // cases is treated as a grade code and loaded through LoadStudentNamesByGrade.
        DataTable dt = new DataTable();

        Boolean permanent = true;
        Boolean active = true;
        Boolean inactive = true;

        switch (grade)
        {
            case "All":
                active = true;
                inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict (permanent, limit, expression, active, inactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding (permanent, limit, expression, active, inactive);
                }
                // With a filter expression an empty result is normal, for example when typed text
                // matches nobody. In that case the grade "98" list is returned in its place.
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                active = true;
                inactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                        dt = Student.LoadStudentNamesDistrict (permanent, limit, expression, active, inactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(permanent, limit, expression, active, inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                active = false;
                inactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(permanent, limit, expression, active, inactive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(permanent, limit, expression, active, inactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "Adults":
                active = true;
                dt = Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                active = true;
                // The default branch passes the grade string straight through with active true,
                // for example "5" loads active grade-5 students.
                dt = Student.LoadStudentNamesByGrade(grade, active);
                break;
        }

        return dt;
    } // LoadStudents

    // ---------------------------------------------------------------------------------------------------
    // Method to enable combo box
    // ---------------------------------------------------------------------------------------------------
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Builds the clause "LIMIT 150", so at most 150 matches are offered per request.
        string sql_limit = "LIMIT ";
        const short initialLimit = 150;
        sql_limit += initialLimit.ToString();

        // e.Text is the text typed into the combo box; it is cleaned before it becomes the filter
        // expression, and the scope is always "All".
        DataTable dt = LoadStudents(sql_limit, Common_thread_safe.StringCleaner(e.Text),"All");
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";

        wc_students.DataSource = dt;
        wc_students.DataBind();
    } // wc_student_ItemsRequested

    // ---------------------------------------------------------------------------------------------------
    // Method to enable combo box
    // ---------------------------------------------------------------------------------------------------
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // A non-empty selection becomes the remembered student, and the typed text is cleared from
        // the box.
        string p = wc_students.SelectedValue;
        if (p != "")
        {
            Session["studentID"] = p;
            wc_students.Text = "";
            wc_students.Focus();
        }
        else
        {
            // An empty selection restores the id saved in the session, which Page_Load or an
            // earlier selection wrote.
            wc_students.SelectedValue = Session["studentID"].ToString(); ;
            wc_students.Focus();
        }

        SetStudentNameFromStudentID(wc_students.SelectedValue);

        wc_students.Focus();
    } // wc_student_SelectedIndexChanged

    /// <summary>
    /// Obsolete with error set to true, so any reference to this member fails to compile; the body
    /// only exists to satisfy the signature. The same holds for every member in this class marked
    /// this way.
    /// </summary>
    [Obsolete("Moved to Ralvobex_wi_V6V3", true)]
    protected DataTable createOutputDT()
    {
        return new DataTable();
    }

    [Obsolete("Moved to Ralvobex_wi_V6V3", true)]
    protected DataTable createOutputDetailDT()
    {
        return new DataTable();
    }

    [Obsolete("Moved to Ralvobex_wi_V6V3", true)]
    protected DataTable createImmunizationDT()
    {
        return new DataTable();
    }
    
    // ---------------------------------------------------------------------------------------------------
    // UPDATE BUTTON
    // ---------------------------------------------------------------------------------------------------
    protected void btn_update_bkg_Click(object sender, EventArgs e)
    {
        // Starts one import run. It clears every result section from a previous run, then decides
        // the scope. Single-student mode passes the state id and an empty grade, grade mode passes
        // the grade and an empty state id. The import itself runs on a background worker, and this
        // handler returns right away.
        string WIR_Profile = hdn_profile.Value ; 

        //Define the gradelevel column value
        string gradelevel = "";
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short currentspecsyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yy = string.Format("{0:00}{1:00}", (currentspecsyear % 100), ((currentspecsyear + 1) % 100));

        string UpdateUser = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        int buildingindex = Lic_Specs.GetABuildingSpecsByIndex(0);

        string stateId = "";

        //Definitions
        lbl_created_records.Visible = false;
        // Clearing the data sources and rebinding empties each repeater, so stale rows from an
        // earlier run never show next to new ones.
        rpt_created_records.DataSource = null;
        rpt_created_records.DataBind();

        lbl_combo_vaccine_conflicts.Visible = false;
        rpt_combo_vaccine_conflicts.DataSource = null;
        rpt_combo_vaccine_conflicts.DataBind();

        lbl_multiple_vaccine_code_matches.Visible = false;
        rpt_multiple_vaccine_code_matches.DataSource = null;
        rpt_multiple_vaccine_code_matches.DataBind();

        lbl_duplicate_records.Visible = false;
        rpt_duplicate_records.DataSource = null;
        rpt_duplicate_records.DataBind();

        lbl_unknown_vaccinations.Visible = false;
        rpt_unknown_vaccinations.DataSource = null;
        rpt_unknown_vaccinations.DataBind();

        lbl_unknown_wir_vaccinations_defs_in_zenretix.Visible = false;
        rpt_unknown_wir_vaccinations_defs_in_zenretix.DataSource = null;
        rpt_unknown_wir_vaccinations_defs_in_zenretix.DataBind();


        lbl_errors.Visible = false;
        rpt_errors.DataSource = null;
        rpt_errors.DataBind();


        lbl_records_updated.Visible = false;
        rpt_records_updated.DataSource = null;
        rpt_records_updated.DataBind();

        //set up the grade level
        if (rbl_selection.SelectedValue == "S")
        {
            // The summary header reuses the name label text, in the "Last, First  Grade: G" form.
            lbl_summary_header.Text = lbl_student_name.Text;
            string student_id = wc_students.SelectedValue;

            // Instead of grabbing the value using the query we can get the value from the list which is already known when the user 
            // is already selecting the page.  The query can stall the page.
            stateId = lbl_stateId.Text;
        }
        else
        {
            // The grade value is the list item value, 0 through 12 as filled by LoadGradeLevels.
            lbl_summary_header.Text = "Grade: " + ddl_grade_level.SelectedValue;
            gradelevel = ddl_grade_level.SelectedValue;

        }


        // The worker's DoWork delegate is the static worker_The_Task, which must not touch page
        // controls, because the page object is gone by the time it runs.
        GarlaVik.BackgroundWorker_DoubleProgress thread1 = new GarlaVik.BackgroundWorker_DoubleProgress();
        thread1.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // The worker is stored in the session under a fixed key so the static GetProgress page
        // method can find it on later requests.
        Session["RalvoBexWorkerThread"] = thread1;

        // The argument order here is the order worker_The_Task unpacks, by position: grade,
        // connection, year as Int16, session, user, state id. The session object is passed in
        // explicitly because HttpContext.Current is not available on a background thread.
        thread1.RunWorker(gradelevel, myConnection, currentspecsyear, HttpContext.Current.Session, UpdateUser, stateId);

        // The hidden field is set to "1" to mark that a run has started.
        hdn_check_progress.Value = "1";

        // Both progress bars are reset to 0 of 100 before any progress is reported.
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;


         } // btn_update_bkg_Click

    // ---------------------------------------------------------------------------------------------------
    // WORKER THEAD
    // ---------------------------------------------------------------------------------------------------

    static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref Object result, params object[] arguments)
    {
        // Arguments are unpacked by position, so changing the RunWorker call requires matching
        // changes here.
        string gradelevel = arguments[0].ToString();
        MySqlConnection myConnection = (MySqlConnection)arguments[1];
        // This is an unboxing cast, so it works only because the caller passes a short; passing an
        // int would throw InvalidCastException.
        Int16 currentspecsyear = (Int16)arguments[2];
        // This is the requesting user's session, and it is the only route by which results get
        // back to the page.
        System.Web.SessionState.HttpSessionState mySession = (System.Web.SessionState.HttpSessionState)arguments[3];
        string UpdateUser = (string)arguments[4];
        string susetstateId = arguments[5].ToString();
        // Same four-digit year suffix as on the page, for example 2014 gives "1415"; the import
        // uses it to pick year tables.
        string yy = string.Format("{0:00}{1:00}", (currentspecsyear % 100), ((currentspecsyear + 1) % 100));

        System.Collections.Generic.List<string> stuRefNameList = new System.Collections.Generic.List<string>();
        // In single-student mode the list holds the one state id; in grade mode it is empty, and
        // the grade string selects the students instead.
        if (!string.IsNullOrEmpty((string)arguments[5])) {
            stuRefNameList.Add((string) arguments[5]);
        }

        //Definitions
        bool errors_found = false;

        // A default CancellationToken never signals cancellation, so once the import starts it
        // runs to completion.
        System.Threading.CancellationToken cancel = new System.Threading.CancellationToken();

        //Prepare the Error Log
        DataTable dt_ralvobex_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // The log begins with four header rows: the title, a blank row, "Grades: " plus the grade
        // (empty in single-student mode) and another blank row. The import appends its own rows
        // after these.
        DataRow dr_temp = dt_ralvobex_log.NewRow();
        dr_temp["ERROR"] = "WISEdata Import Wisconsin Immunization Registry";
        dt_ralvobex_log.Rows.Add(dr_temp);
        dr_temp = dt_ralvobex_log.NewRow();
        dr_temp["ERROR"] = "";
        dt_ralvobex_log.Rows.Add(dr_temp);
        dr_temp = dt_ralvobex_log.NewRow();
        dr_temp["ERROR"] = "Grades: " + gradelevel;
        dt_ralvobex_log.Rows.Add(dr_temp);
        dr_temp = dt_ralvobex_log.NewRow();
        dr_temp["ERROR"] = "";
        dt_ralvobex_log.Rows.Add(dr_temp);


        //Output tables used to format output
        DataTable dt_combo_vaccine_conflicts = ralvobex_wi.WIR_createOutputDT();
        // Each result category gets its own table, built from the import helper's shared schema.
        // The three student-matching tables use the detail schema, and all the others use the
        // output schema.
        DataTable dt_multiple_vaccine_code_matches = ralvobex_wi.WIR_createOutputDT();
        DataTable dt_created_records = ralvobex_wi.WIR_createOutputDT();
        DataTable dt_duplicate_records = ralvobex_wi.WIR_createOutputDT();
        DataTable dt_errors = ralvobex_wi.WIR_createOutputDT();
        DataTable dt_records_updated = ralvobex_wi.WIR_createOutputDT();
        DataTable dt_unknown_students_in_wisedata = ralvobex_wi.WIR_createOutputDetailDT();
        DataTable dt_multiple_match_students_in_wir = ralvobex_wi.WIR_createOutputDetailDT();
        DataTable dt_no_match_students_in_wir = ralvobex_wi.WIR_createOutputDetailDT();
        DataTable dt_undefined_vaccinations_in_zenretix = ralvobex_wi.WIR_createOutputDT();
        DataTable dt_unknown_vaccinations = ralvobex_wi.WIR_createOutputDT();

        //Initialize a table of students by stuRefNums
        bool student_immun_records_found = false;

        // The import fills the tables through ref parameters and reports progress through
        // progressmsg and progress2. Here progressmsg and progress2 are this method's own ref
        // parameters, so the worker sees each update. The grade string and the state id list
        // together select the students, and the final -1 is passed through as given.
        student_immun_records_found = ralvobex_wi.updateFrom_WIR(myConnection, yy, UpdateUser, ref dt_combo_vaccine_conflicts, ref dt_multiple_vaccine_code_matches, ref dt_created_records, ref dt_duplicate_records, ref dt_errors, ref dt_records_updated, ref dt_unknown_students_in_wisedata, ref dt_multiple_match_students_in_wir, ref dt_no_match_students_in_wir, ref dt_undefined_vaccinations_in_zenretix, ref dt_unknown_vaccinations, ref dt_ralvobex_log, errors_found, ref progressmsg, ref progress2, cancel , gradelevel, stuRefNameList, -1);

        // The session keys written here must match, one for one, the keys
        // btn_WIR_Import_post_bkg_Click reads; a mismatch leaves that handler with a null table.
        mySession["ralvobex_ImportWIR_dt_detail"] = dt_ralvobex_log;
        mySession["ralvobex_ImportWIR_dt_combo_vaccine_conflicts"] = dt_combo_vaccine_conflicts;
        mySession["ralvobex_ImportWIR_dt_multiple_vaccine_code_matches"] = dt_multiple_vaccine_code_matches;
        mySession["ralvobex_ImportWIR_dt_created_records"] = dt_created_records;
        mySession["ralvobex_ImportWIR_dt_duplicate_records"] = dt_duplicate_records;
        mySession["ralvobex_ImportWIR_dt_errors"] = dt_errors;
        mySession["ralvobex_ImportWIR_dt_records_updated"] = dt_records_updated;
        mySession["ralvobex_ImportWIR_dt_unknown_students_in_wisedata"] = dt_unknown_students_in_wisedata;
        mySession["ralvobex_ImportWIR_dt_multiple_match_students_in_wir"] = dt_multiple_match_students_in_wir;
        mySession["ralvobex_ImportWIR_dt_no_match_students_in_wir"] = dt_no_match_students_in_wir;
        mySession["ralvobex_ImportWIR_dt_undefined_vaccinations_in_zenretix"] = dt_undefined_vaccinations_in_zenretix;
        mySession["ralvobex_ImportWIR_dt_unknown_vaccinations"] = dt_unknown_vaccinations;
    } // worker_The_Task


    // ---------------------------------------------------------------------------------------------------
    // SELECTING A GRADE LEVEL OR SINGLE STUDENT
    // ---------------------------------------------------------------------------------------------------
    protected void rbl_selection_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Display the apporopriate button and select list controls
        string strSelectedValue = rbl_selection.SelectedValue;


        // Switches which selector is visible, then prepares the matching data, so the form is
        // ready without a reload.
        ph_grade_level.Visible = strSelectedValue == "G";
        ph_single_student.Visible = strSelectedValue == "S";
  
        // Switching options
        if (strSelectedValue == "S")
        {
            // Initialize student by using LoadStudents
            string return_value = LoadStudents();
            
            // by default this is a '0' however when the page runs from the UPSERT page the studentid is sent over.
            string studentid = "0";
            if ( Session["studentID"] == null )
            {
                studentid = "0";
            }
            else
            {
                studentid = Session["studentID"].ToString();
            }

            // when running the upsert this if path is taken.
            if (studentid == "0")
            {
                // Same choice as in Page_Load: use the session student when found, otherwise the
                // first loaded student.
                wc_students.SelectedValue = return_value;
            }
            else
            {
                // when running from UPSERT account will be coming in here.
                wc_students.SelectedValue = studentid;

                if (wc_students.SelectedValue == "") // if the upsert student is not found it show the first student id.
                {
                    wc_students.SelectedValue = return_value;
                }
            }
            
            SetStudentNameFromStudentID(wc_students.SelectedValue);

            Session["studentID"] = wc_students.SelectedValue;
        }

        // Change grade level options
        else
        {
            
            // Leaving single-student mode clears both labels, so no stale state id is carried into
            // a grade run.
            lbl_student_name.Text = "";
            lbl_stateId.Text = "";
            LoadGradeLevels();
        }
    } // rbl_selection_OnSelectedIndexChanged

    // ---------------------------------------------------------------------------------------------------
    // Load Grade Levels
    // ---------------------------------------------------------------------------------------------------
    protected void LoadGradeLevels()
    {
        // Appends grades 0 through 12, each with its number as the value, and selects the first.
        // Items are added, not replaced, so the list grows on each call.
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

        ddl_grade_level.SelectedIndex = 0;
    }

    // ---------------------------------------------------------------------------------------------------
    // returns  value the value of the data_profile column for the specified student based upon the value
    // of the Type value -- Auto means it will pick med or health records     ( need to revisit ).
    // ---------------------------------------------------------------------------------------------------
    [Obsolete("Moved to ralvobex_wi_V3", true)]
    protected bool updateFrom_WIR(DataTable dt_Summary, DataTable dt_combo_vaccine_conflicts, DataTable dt_multiple_vaccine_code_matches, DataTable dt_created_records, DataTable dt_duplicate_records, DataTable dt_errors, DataTable dt_records_updated, DataTable dt_unknown_students_in_wisedata, DataTable dt_multiple_match_students_in_wir, DataTable dt_no_match_students_in_wir, bool errors_found)
    {
        return errors_found;
    } // UpdateFrom_WIR


    // ---------------------------------------------------------------------------------------------------
    // Determines if a the prospective immunization has a conflict, ex. an xml containing DTP or Td and a
    // record already exists with DTP-Tdap, Tdap or Td immunizations.
    // ---------------------------------------------------------------------------------------------------
    protected bool ImmunHasFamilyDuplicateAlreadyParsed(ref DataTable dt_immun, string in_subselect_family, string cpt_code, string cvx_code, string trade_name, string vaccine_group, out string subselect_family)
    {
        // Reports whether dt_immun already holds a record in the same vaccine family and returns
        // the filter it used. The filter is in_subselect_family with a VaccineGroup condition
        // appended. For example, "StuRefNum = '12'" with HepB becomes "StuRefNum = '12' AND
        // VaccineGroup = 'HepB'". Groups not listed leave the filter empty and return false.
        bool conflict_duplicate_found =false;
        subselect_family = "";

        // This is put in place specifically for immunizations that are sort of the same, but are defined per the date
        // in the next clause.
        switch (vaccine_group)
        {
            case "DTP/aP":
            case "Td/Tdap":
                // The DTP and tetanus groups count as one family: an incoming "DTP/aP" or
                // "Td/Tdap" matches existing rows whose group is either 'DTP/aP' or 'Tdap/Td'.
                subselect_family = in_subselect_family + " AND (VaccineGroup = 'DTP/aP' OR VaccineGroup = 'Tdap/Td')";
                if (dt_immun.Select(subselect_family).Length > 0)
                    conflict_duplicate_found = true;
                break;

            // Search for the vaccine by group
            case "Ig-RSV" :
            case "Rabies" :
            case "TBTest" :
            case "Ig-HBIg":
            case "Measles":
            case "Meningo":
            case "Rubella":
            case "Tetanus":
            case "Typhoid":
            case "BCG":
            case "Hib":
            case "HPV":
            case "MMR":
            case "Diphtheria":
            case "HepA":
            case "HepB":
            case "Ig":
            case "Influenza-seasnl":
            case "Influenza-H1N1":
            case "Mumps":
            case "Polio":
            case "PneumoConjugate":
            case "PneumoPoly 23":
            case "Rotavirus":
            case "Varicella":
            case "Yellow Fever":
                // The group name is placed inside single quotes in a DataTable.Select expression,
                // so it must match the stored VaccineGroup exactly.
                subselect_family = in_subselect_family + " AND VaccineGroup = '" + vaccine_group + "'";
                if (dt_immun.Select(subselect_family).Length > 0)
                    conflict_duplicate_found = true;
                break;
        }

        // True as soon as Select returns at least one row; the matching rows themselves are not
        // returned.
        return conflict_duplicate_found;
    } // ImmunHasFamilyDuplicateAlreadyParsed

    // example use  gettype =  GetImmunizationType(ref dt_vaccine_defs, vaccineRecords[k]["CVXCode"].ToString() + "-" + vaccineRecords[k]["CPTCode"].ToString(), ref current_filter);
    [Obsolete("moved to ralvobex_wi_V6v3", true)]
    protected string GetImmunizationType(ref DataTable dt_vaccine_codes_wir, string subselect_wirCodes)
    {
        return "";
    }

    // insert into immun list so the tags can be sorted in order by type after everything is read in.
    [Obsolete("moved to ralvobex_wi_V6v3", true)]
    protected int GetPriorityFromVaccineGroup(string vaccine_group)
    {
        return k_icg_Pneu;
    }

    // special case (not for dtp, but for MMR & Var combo)
    [Obsolete("Not referenced???", true)]
    protected bool IsSpecialMmrvUpdateNeeded(string stuRefNum, string immun_type, string year, string month, string date)
    {
        return false;
    }

    // A particular examination of the data search used to handle the COMPLETED_MMR & TD_EXP_MMR records within the IIS
    //   Those tags will lead to skipping the record so we have this delcared to handle that particular case
    [Obsolete("Moved to Ralvobex_wi_V6V3", true)]
    protected bool CheckForDuplicate_IISComboVaccine(string immun_groups_string, string partial_search_string, DataTable dt_interesting_immuns, DataTable dt_immun_group_membership)
    {
        return true;
    }
    
    // A particular examination of the data search used to handle the COMPLETED determination of MMR & Var records when
    //   an XML may have provided the records as seperate entries. Data may already exist with the particular group defined.
    [Obsolete("Moved to Ralvobex_wi_V6V3", true)] 
    protected bool CheckForDuplicate_ComboToSplit(int immun_type_from_combo, string partial_search_string, DataTable dt_interesting_immuns, DataTable dt_immun_group_membership)
    {
        return true;
    }

    [Obsolete("Moved to Ralvobex_wi_V6V3", true)] 
    protected string GetImmunDescriptionFromCode(DataTable dt_immunization_codes, string immun_code)
    {
        return "";
    }

    // A function to determine the immunization group (ex. MMR) from the immunization code, which is returned (ex. 3)
    [Obsolete("Moved to Ralvobex_wi_V6V3", true)] 
    protected string GetImmunizationFamilyFromType(DataTable immun_codes, string new_immun_type)
    {
        return "";
    }

    // ---------------------------------------------------------------------------------------------------
    // CANCEL BUTTON ON SUMMARY SCREEN
    // ---------------------------------------------------------------------------------------------------
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        // Returns from the results view to the input controls without clearing any results.
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    } // btn_cancel_summary_Click


    // ---------------------------------------------------------------------------------------------------
    // method to Cleans a string copy of any non-xml friendly characters
    // ---------------------------------------------------------------------------------------------------
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str, int whichString)
    {
        // Returns a cleaned copy of the string. It trims the input, filters the characters by the
        // chosen mode, and then, for every mode except k_custom, replaces the five XML special
        // characters with entities. For example, "O'Brien<3" in mode k_alpha_dash_apostrophe
        // becomes "O'Brien  " after filtering, and "O&apos;Brien  " after encoding.
        string permittedchars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'`~!@#$%^&*()-_=+[{]}|;:,<.>/? \\\"";
        string permittedchars_ichild = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ'- ";
        string dash_apostrophe = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789 ";
        string NumbersOnly = "0123456789";
        string Custom = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'-_;:,<.>/ ";
        string validchars = "";

        // The first switch only chooses the allowed character set; the second switch inside the
        // loop decides what is done with characters that fall outside it.
        switch (whichString)
        {
            case k_xml_permitted:
                validchars = permittedchars;
                break;

            case k_alpha_dash_apostrophe:
                validchars = permittedchars_ichild;
                break;

            case k_alphanumeric:
                validchars = dash_apostrophe;
                break;

            case k_numeric:
                validchars = NumbersOnly;
                break;

            case k_custom:
                validchars = Custom;
                break;

            default:
                validchars = permittedchars;
                break;
        }

        // Trimming happens before filtering, so spaces created by replacing disallowed characters
        // at either end are kept.
        TempStr_str = TempStr_str.Trim();

        char[] TempStrArray = TempStr_str.ToCharArray();
        String TempStrArray_new="";

        for (int i = 0; i < TempStrArray.Length; i++)
        {
            // Despite its name, NOT_fnd is true when the character is allowed.
            Boolean NOT_fnd = validchars.Contains(TempStrArray[i].ToString());

            switch (whichString)
            {
                case k_xml_permitted:
                case k_alpha_dash_apostrophe:
                case k_alphanumeric:
                    if (NOT_fnd == false)
                        TempStrArray[i] = ' ';
                    break;
                case k_numeric:
                    // The numeric mode drops other characters instead of replacing them with
                    // spaces, for example "(608) 555-1234" becomes "6085551234".
                    if (NOT_fnd == true)
                        TempStrArray_new += TempStrArray[i].ToString();
                    break;
            }
            
        }

        // Only the numeric mode builds a shorter array; the other modes keep the original length,
        // with spaces in place of disallowed characters.
        if (whichString == k_numeric)
            TempStrArray = TempStrArray_new.ToCharArray();


        TempStr_str = "";

        // Special encodings
        if (whichString != k_custom)
        { 
            // ASCII bytes are used for the comparisons, but each output character is taken from
            // the char array, so the output keeps the original characters.
            byte[] buf = System.Text.Encoding.ASCII.GetBytes(TempStrArray);

            for (int x = 0; x < TempStrArray.Length; x++)
            {
                // Each quote, ampersand, apostrophe, less-than and greater-than becomes its XML
                // entity; the ampersand is handled per character, so no entity gets encoded twice.
                if (buf[x] == '"')
                    TempStr_str += "&quot;";
                else if (buf[x] == '&')
                    TempStr_str += "&amp;";
                else if (buf[x] == '\'')
                    TempStr_str += "&apos;";
                else if (buf[x] == '<')
                    TempStr_str += "&lt;";
                else if (buf[x] == '>')
                    TempStr_str += "&gt;";
                else
                    TempStr_str += TempStrArray[x].ToString();
            }
        }

        return TempStr_str;
    } // MassageStringForPermittedCharactersOnly


    // ---------------------------------------------------------------------------------------------------
    // WEB METHODS
    // ---------------------------------------------------------------------------------------------------
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        // A static page method callable from client script; it reads the worker stored by
        // btn_update_bkg_Click from the caller's session and returns a snapshot of both progress
        // values and the message.
        BackgroundWorker_DoubleProgress myThread = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new DoubleProgress { progress = myThread.Progress, progressmsg = myThread.ProgressMsg, progress2 = myThread.Progress2 };
    } 

    // ---------------------------------------------------------------------------------------------------
    // DOUBLE PROGRESS BAR
    // ---------------------------------------------------------------------------------------------------
    public class DoubleProgress
    {
        /// <summary>
        /// The public field names become the keys of the serialized result GetProgress returns.
        /// </summary>
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    // ---------------------------------------------------------------------------------------------------
    // LOAD RALVOBEX EVENTS
    // ---------------------------------------------------------------------------------------------------
    protected void LoadRalvoBexEvents(MySqlConnection myConnection)
    {
        // Binds the repeater to the most recent immunization events for the current spring year,
        // at most 1000 rows. Rows are ordered newest first, then by event type descending.
        string table1 = "RalvoBex_Events";
        string yy = Session["currentSQLYear"].ToString();
        // The spring year comes from the last two digits of the four-digit SQL year, for example
        // "1415" gives "20" + "15" = "2015"; yy must be at least four characters long.
        string yyyy = "20" + yy.Substring(2,2);
        string Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yy);

        // The LEFT JOIN keeps events whose StuRefNum has no student row. Detail shows GradeLevel
        // when it is present and the student's "last, first" otherwise. UpdateDateSort uses a
        // year-first format so that the text sort follows time order.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, evt.StuRefNum, Status, HttpCode, CommentWhenProcessed, UpdateUser , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , Date_Format(evt.UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , Date_Format(evt.UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort , IFNULL(GradeLevel, CONCAT(s.lastname, ', ', s.firstname ) ) AS Detail  FROM " + table1 + " evt  LEFT JOIN " + Students + " s ON s.sturefnum = evt.sturefnum  WHERE ResourceType = 'Immunizations' AND YearAsOfSpring = " + yyyy + " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType LIMIT 1000;", myConnection);

        rpt_ralvobex_events.DataSource = dt;
        rpt_ralvobex_events.DataBind();

        // Refreshes the update panel so the event list is redrawn even when this runs on a partial
        // postback.
        update_panel_controls.Update();
    }

    [Obsolete("moved to ralvobex_wi_V6v3", true)]
    protected void MakeOrUpdateRecords_WIR_new(DataTable ImmunRecords, DataTable dt_Summary, DataTable dt_created_records, DataTable dt_combo_vaccine_conflicts, DataTable dt_multiple_vaccine_code_matches, DataTable dt_duplicate_records, DataTable dt_errors, DataTable dt_records_updated, DataTable dt_unknown_students_in_wisedata, int unknown_students_found, int unknown_student_immun_recs)
    {
        return;
    } // MakeOrUpdateRecords_WIR


    // ---------------------------------------------------------------------------------------------------
    // RUN FUNCTION ON DONE
    // ---------------------------------------------------------------------------------------------------
    protected void btn_WIR_Import_post_bkg_Click(object sender, EventArgs e)
    {
        // Shows the results of a finished run. It reads every table the worker put in the session,
        // shows only the sections that have rows and builds the summary and the print dataset.
        // Then it switches to the summary panel. It must run after the worker has written its
        // results, because missing session entries are null.
        string WIR_Profile = hdn_profile.Value;

        // These keys are the ones worker_The_Task writes; the detail log already includes the four
        // header rows the worker added.
        DataTable dt_ralvobex_log = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_detail"];
        DataTable dt_combo_vaccine_conflicts = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_combo_vaccine_conflicts"];
        DataTable dt_multiple_vaccine_code_matches = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_multiple_vaccine_code_matches"];
        DataTable dt_created_records = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_created_records"];
        DataTable dt_duplicate_records = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_duplicate_records"];
        DataTable dt_errors = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_errors"];
        DataTable dt_records_updated = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_records_updated"];
        DataTable dt_unknown_students_in_wisedata = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_unknown_students_in_wisedata"];
        DataTable dt_multiple_match_students_in_wir = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_multiple_match_students_in_wir"];
        DataTable dt_no_match_students_in_wir = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_no_match_students_in_wir"];
        DataTable dt_unknown_vaccinations = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_unknown_vaccinations"];
        DataTable dt_undefined_vaccinations_in_zenretix = (DataTable)HttpContext.Current.Session["ralvobex_ImportWIR_dt_undefined_vaccinations_in_zenretix"];

        lbl_summary.Visible = true;
        rpt_summary.Visible = true;


        //unknwn students to data
        if (dt_unknown_students_in_wisedata.Rows.Count > 0)
        {
            // Each section follows the same rule: label and repeater are shown and bound only when
            // the table has rows, and hidden otherwise.
            lbl_unknown_students_in_wisedata.Visible = true;
            rpt_unknown_students_in_wisedata.Visible = true;
            rpt_unknown_students_in_wisedata.DataSource = dt_unknown_students_in_wisedata;
            rpt_unknown_students_in_wisedata.DataBind();
        }
        else
        {
            lbl_unknown_students_in_wisedata.Visible = false;
            rpt_unknown_students_in_wisedata.Visible = false;
        }


        //Students with multiple matches
        if (dt_multiple_match_students_in_wir.Rows.Count > 0)
        {
            lbl_multiple_match_students_in_wir.Visible = true;
            rpt_multiple_match_students_in_wir.Visible = true;
            rpt_multiple_match_students_in_wir.DataSource = dt_multiple_match_students_in_wir;
            rpt_multiple_match_students_in_wir.DataBind();
        }
        else
        {
            lbl_multiple_match_students_in_wir.Visible = false;
            rpt_multiple_match_students_in_wir.Visible = false;
        }

        //Students with no match
        if (dt_no_match_students_in_wir.Rows.Count > 0)
        {
            lbl_no_match_students_in_wir.Visible = true;
            rpt_no_match_students_in_wir.Visible = true;
            rpt_no_match_students_in_wir.DataSource = dt_no_match_students_in_wir;
            rpt_no_match_students_in_wir.DataBind();
        }
        else
        {
            lbl_no_match_students_in_wir.Visible = false;
            rpt_no_match_students_in_wir.Visible = false;
        }

        //putting out to a pdf
        DataSet ds1 = new DataSet();
        Int16 currentspecsyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yy = string.Format("{0:00}{1:00}", (currentspecsyear % 100), ((currentspecsyear + 1) % 100));

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        DataTable dt_ralvobex_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Builds the summary table and fills ds1 from the detail log, at the detail level chosen
        // by the stored preference ("Summary" or "Detail"). PrintPDF later reads ds1's first table
        // as the detail and its second table as the summary.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,"", ref dt_ralvobex_log , ref dt_ralvobex_summary , ref ds1, yy, "Send");
        // Saving the dataset to view state is what lets the later print postback work; without it,
        // the print handler finds no data.
        ds_pdfData = ds1;


        /*** EXCEPTIONS *****/

        dt_combo_vaccine_conflicts = new DataView(dt_combo_vaccine_conflicts).ToTable();
        // The ToTable copy is sorted through its DefaultView, and binding a DataTable uses that
        // default view, so the repeater shows rows ordered by the ERROR text.
        dt_combo_vaccine_conflicts.DefaultView.Sort = "ERROR";

        if (dt_combo_vaccine_conflicts.Rows.Count > 0)
        {
            lbl_combo_vaccine_conflicts.Visible = true;
            rpt_combo_vaccine_conflicts.Visible = true;
            rpt_combo_vaccine_conflicts.DataSource = dt_combo_vaccine_conflicts;
            rpt_combo_vaccine_conflicts.DataBind();
        }
        else
        {
            lbl_combo_vaccine_conflicts.Visible = false;
            rpt_combo_vaccine_conflicts.Visible = false;
        }

        dt_multiple_vaccine_code_matches = new DataView(dt_multiple_vaccine_code_matches).ToTable();
        dt_multiple_vaccine_code_matches.DefaultView.Sort = "ERROR";

        if (dt_multiple_vaccine_code_matches.Rows.Count > 0)
        {
            lbl_multiple_vaccine_code_matches.Visible = true;
            rpt_multiple_vaccine_code_matches.Visible = true;
            rpt_multiple_vaccine_code_matches.DataSource = dt_multiple_vaccine_code_matches;
            rpt_multiple_vaccine_code_matches.DataBind();
        }
        else
        {
            lbl_multiple_vaccine_code_matches.Visible = false;
            rpt_multiple_vaccine_code_matches.Visible = false;
        }


        dt_created_records = new DataView(dt_created_records).ToTable();
        dt_created_records.DefaultView.Sort = "ERROR";

        if (dt_created_records.Rows.Count > 0)
        {
            lbl_created_records.Visible = true;
            // Only this section's label text is set here; the other labels keep their markup text.
            lbl_created_records.Text = "Immunization Records Created. ";
            rpt_created_records.Visible = true;
            rpt_created_records.DataSource = dt_created_records;
            rpt_created_records.DataBind();
        }
        else
        {
            lbl_created_records.Visible = false;
            rpt_created_records.Visible = false;
        }
         
        dt_duplicate_records = new DataView(dt_duplicate_records).ToTable();
        dt_duplicate_records.DefaultView.Sort = "ERROR";

        if (dt_duplicate_records.Rows.Count > 0)
        {
            lbl_duplicate_records.Visible = true;
            rpt_duplicate_records.Visible = true;
            rpt_duplicate_records.DataSource = dt_duplicate_records;
            rpt_duplicate_records.DataBind();
        }
        else
        {
            lbl_duplicate_records.Visible = false;
            rpt_duplicate_records.Visible = false;
        }

        if (dt_unknown_vaccinations.Rows.Count > 0)
        {
            lbl_unknown_vaccinations.Visible = true;
            rpt_unknown_vaccinations.Visible = true;
            rpt_unknown_vaccinations.DataSource = dt_unknown_vaccinations;
            rpt_unknown_vaccinations.DataBind();
        }
        else
        {
            lbl_unknown_vaccinations.Visible = false;
            rpt_unknown_vaccinations.Visible = false;
        }


        if (dt_undefined_vaccinations_in_zenretix.Rows.Count > 0)
        {
            lbl_unknown_wir_vaccinations_defs_in_zenretix.Visible = true;
            rpt_unknown_wir_vaccinations_defs_in_zenretix.Visible = true;
            rpt_unknown_wir_vaccinations_defs_in_zenretix.DataSource = dt_undefined_vaccinations_in_zenretix;
            rpt_unknown_wir_vaccinations_defs_in_zenretix.DataBind();
        }
        else
        {
            lbl_unknown_wir_vaccinations_defs_in_zenretix.Visible = false;
            rpt_unknown_wir_vaccinations_defs_in_zenretix.Visible = false;
        }

        //Errors
        if (dt_errors.Rows.Count > 0)
        {
            lbl_errors.Visible = true;
            rpt_errors.Visible = true;
            rpt_errors.DataSource = dt_errors;
            rpt_errors.DataBind();
        }
        else
        {
            lbl_errors.Visible = false;
            rpt_errors.Visible = false;
        }


        //updated records & errors
        if (dt_records_updated.Rows.Count > 0)
        {
            lbl_records_updated.Visible = true;
            rpt_records_updated.Visible = true;
            rpt_records_updated.DataSource = dt_records_updated;
            rpt_records_updated.DataBind();
        }
        else
        {
            lbl_records_updated.Visible = false;
            rpt_records_updated.Visible = false;
        }
   
        // the messages
        rpt_summary.DataSource = dt_ralvobex_summary;
        // The summary repeater gets the table built by ProcessDetailTableForReporting, while the
        // detail repeater gets the full log, header rows included.
        rpt_summary.DataBind();

        rpt_detail.DataSource = dt_ralvobex_log;
        rpt_detail.DataBind();

        // Switching panels hides the input controls until the cancel button on the summary brings
        // them back.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;


        // Reloading the events shows the events from this run in the history list.
        LoadRalvoBexEvents(myConnection);
        // Both update panels are refreshed explicitly so the summary and the main area change
        // together on an async postback.
        this.update_panel_summary.Update();
        this.up_Main.Update();
    } // btn_WIR_Import_post_bkg_Click


    protected void rpt_ralvobex_message_detail_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // In "Detail" mode each row shows three extra columns (resource type, JSON sent and
        // timestamp); in any other mode they keep their markup visibility.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
            e.Item.FindControl("col_timestamp").Visible = true;
        }
    } // rpt_ralvobex_message_detail_ItemDataBound

    // Print
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        // Printing needs the dataset saved by the post handler; with none, or an empty one, the
        // user gets an alert instead of a download.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            // Because the print button is a full postback control, the script block is rendered
            // with the full page and the alert runs when it loads.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
        }
        else
        {
            PrintPDF();
        }
    } // btn_summary_print_Click

    public void PrintPDF()
    {
        // Draws the report by absolute positioning. First comes a title and the summary lines at
        // full width, then a title and one four-column row per detail record. The vertical
        // position is kept in currentdrop, measured down from the page top, and NextPDFLine and
        // NewPDFPage move it and start new pages. The finished file is sent as an attachment.
        DataTable dt_detail = ds_pdfData.Tables[0];
        DataTable dt_summary = ds_pdfData.Tables[1];

        // base font;
        float fontface = 1.2F;

        // Letter rotated is landscape, 792 by 612 points, so the usable text width from x = 50 to
        // 725 fits inside it.
        Document document = new Document(PageSize.LETTER.Rotate()); // NEW -- rotate makes it landscape!
        // iText writes to a temporary file that is read back in full after the document is closed.
        string tempfile = System.IO.Path.GetTempFileName();
        System.IO.FileStream fs = new System.IO.FileStream(tempfile, System.IO.FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fs);

        document.Open();

        Rectangle pageSize = document.PageSize;

        // Canvas:
        PdfContentByte canvas = writer.DirectContent;

        // Font object:
        Font f = FontFactory.GetFont("Arial");
        // f and f_bold are fetched separately so that making f_bold bold leaves f plain; both are
        // 8 point.
        Font f_bold = FontFactory.GetFont("Arial");
        f.Size = f_bold.Size = 8.0F;
        f_bold.SetStyle(Font.BOLD);
        Font current_font;

        // The font descent at 8 point is subtracted from every box edge so the text sits on the
        // computed line.
        Single TextDescent = f.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8.0F);

        // These are the pageinformation configurations.  The line height will determine how many
        //   lines are printed per page so this will need to be estimated when printing
        Single top = 50.0F;   // The top drop in the body of the report.  This is persistent.
        // With a 612-point page height, the last line position is 562, so each page uses drops
        // from 50 to 562.
        Single bottom = pageSize.Height - 50.0F; // Megafaux.  The lowest one will go on a page
        Single currentdrop = top; // start the topline drop tracker
        Single linespacecounter;

        int intFontSize = 8;  // Note this includes Title & Footer
        // Line height is 8 × 1.3 = 10.4 points, so a page holds about (562 − 50) / 10.4 ≈ 49
        // lines.
        linespacecounter = intFontSize * 1.3F; // Line height is the font size * 1.3 (line spacing)

        // Wrap widths are counted in characters, not points: 190 for full-width summary lines, 28
        // per detail column, and 35 for the hard break inside a single long word.
        int timestampspacing = 190; // characters per line
        int currentdropspacing = 28; // characters per line
        int wraplinespacing = 35; // useful in WORD WRAPPING for very long strings over 40 without spaces

        // These are used to determine screen lines for each list section and must be initialized
        // with the field declaration statements for the printed element.  

        currentdrop = currentdrop + linespacecounter;  // start with a new drop line
        //Calculate the top and lower boundaries;
        Single fTop = pageSize.GetTop(currentdrop + (intFontSize + 3)) - TextDescent;
        // With currentdrop at 50 + 10.4 = 60.4, fTop = 612 − 71.4 − descent and fBtm = 612 − 60.4
        // − descent, which gives a box about one line high.
        Single fBtm = pageSize.GetTop((Single)currentdrop) - TextDescent;

        // FIRST EVERYTHING GOES INTO SUMMARY PAGE.. 
        string intext = "WISEdata Update Students by Grade Level Summary";
        // The leading passed to each box is 1.2 × 8 = 9.6 points.
        AddToCanvas(canvas, intext, f_bold, 50, fTop, 725, fBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");

        NextPDFLine(ref currentdrop, linespacecounter, ref fTop, ref fBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document );

        // Each summary row sets its own color and weight from its BLUE and BOLD flags, so these
        // columns must be present as booleans.
        for (int rowCount = 0; rowCount < dt_summary.Rows.Count; rowCount++)
        {
            intext = dt_summary.Rows[rowCount]["ERROR"].ToString();
            string temptext = "";
            string textline = "";

            // Fill color is canvas state and stays in effect for later text until it is set again,
            // which is why every row sets it.
            if ((bool)dt_summary.Rows[rowCount]["BLUE"])
            {
                canvas.SetColorFill(iTextSharp.text.Color.BLUE);
            }
            else
            {
                int colorWhite = Convert.ToInt32("0xFF000000", 16);
                canvas.SetColorFill(new iTextSharp.text.Color(colorWhite));
            }
            if ((bool)dt_summary.Rows[rowCount]["BOLD"])
            {
                current_font = f_bold;
            }
            else
            {
                current_font = f;
            }

            // Only lines over 190 characters are split at spaces. A piece is printed as soon as it
            // passes 190, including the word that pushed it over. The rest is printed after the
            // loop.
            if (intext.Length > timestampspacing)
            {
                string[] Words = intext.Split(' ');
                for (int iWord = 0; iWord < Words.Length; iWord++)
                {
                    temptext = temptext + Words[iWord] + " ";
                    if (temptext.Length > timestampspacing)
                    {
                        AddToCanvas(canvas, temptext.Trim(), current_font, 50, fTop, 725, fBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                        NextPDFLine(ref currentdrop, linespacecounter, ref fTop, ref fBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        temptext = "";
                    }
                }
            }
            else
            {
                temptext = intext;
            }
            // Prints the whole line, or the remainder left after wrapping; an empty remainder
            // prints an empty box, which still takes up a line.
            AddToCanvas(canvas, temptext.Trim(), current_font, 50, fTop, 725, fBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");

            NextPDFLine(ref currentdrop, linespacecounter, ref fTop, ref fBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document );

        }

        // append all the records
        // Note each page may have more than 34 lines - must drop appropriately

        // Non-student error detail portion
        canvas.SetColorFill(new iTextSharp.text.Color(Convert.ToInt32("0xFF000000", 16)));
        // The fill color is reset before the detail title, so the title does not take the last
        // summary row's color.
        intext = "WISEdata Update Students by Grade Level - Error Detail";
        AddToCanvas(canvas, intext, f_bold, 50, fTop, 725, fBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
        NextPDFLine(ref currentdrop, linespacecounter, ref fTop, ref fBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document );

        for (int reportRows = 0; reportRows < dt_detail.Rows.Count; reportRows++)
        {
            // The four columns of a record all start at the same drop. Each column moves these
            // local copies down as it wraps, and then the copies are reset from currentdrop for
            // the next column.
            Single localcurrentdrop;
            Single localfTop;
            Single localfBtm;
            localcurrentdrop = currentdrop;
            localfTop = fTop;
            localfBtm = fBtm;

            // The x bounds of the four columns, as left and right pairs: 50–215, 220–385, 390–555
            // and 560–725.
            int[] words = new int[8] { 50, 215, 220, 385, 390, 555, 560, 725 };

            int[] stringlength = new int[4];
            // Estimated wrapped lines per column are the length divided by 23 (28 − 5), for
            // example a 100-character message gives 4. The largest of the four decides how far the
            // record moves down. JSON line breaks are removed before counting.
            stringlength[0] = dt_detail.Rows[reportRows]["ERROR_STU"].ToString().Length / (currentdropspacing - 5);
            stringlength[1] = dt_detail.Rows[reportRows]["ERROR"].ToString().Length / (currentdropspacing - 5);
            stringlength[2] = dt_detail.Rows[reportRows]["RESOURCE_TYPE"].ToString().Length / (currentdropspacing - 5);
            stringlength[3] = dt_detail.Rows[reportRows]["JSON_SENT"].ToString().Replace("\r\n", "").Replace("\r", "").Replace("\n", "").Length / (currentdropspacing - 5);

            // If the tallest column would reach the bottom margin, a new page is started before
            // the record, so a record is not split between pages by this check.
            if (currentdrop + linespacecounter * stringlength.Max() >= bottom)  // NEW FOR TABLE BECAUSE THE TABLE NEEDS THAT
            {
                NewPDFPage(ref currentdrop, linespacecounter, ref fTop, ref fBtm, TextDescent, intFontSize, top, pageSize, document);
                localcurrentdrop = currentdrop;
                localfTop = fTop;
                localfBtm = fBtm;
            }
            intext = dt_detail.Rows[reportRows]["ERROR_STU"].ToString();

            string temptext="";
            string textline="";

            if ((bool)dt_detail.Rows[reportRows]["BLUE"])
            {
                canvas.SetColorFill(iTextSharp.text.Color.BLUE);
            }
            else
            {
                int colorWhite = Convert.ToInt32("0xFF000000", 16);
                canvas.SetColorFill(new iTextSharp.text.Color(colorWhite));
            }
            if ((bool)dt_detail.Rows[reportRows]["BOLD"])
            {
                current_font = f_bold;
            }
            else
            {
                current_font = f;
            }

            // Columns wrap at 28 characters. When adding a word pushes the piece past 28, the text
            // before that word is printed and the word begins the next piece.
            if (intext.Length > currentdropspacing)
            {
                string[] Words = intext.Split(' ');
                for (int iWord = 0; iWord < Words.Length; iWord++)
                {
                    temptext = temptext + Words[iWord] + " ";
                    if (temptext.Length > currentdropspacing)
                    {
                        // This prints textline, the text gathered before the word that crossed the
                        // limit; that word is carried into the next piece.
                        AddToCanvas(canvas, textline.Trim(), current_font, words[0], localfTop, words[1], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                        NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        // A word that starts a new piece and is longer than 35 characters is cut
                        // into 34-character chunks, each with a trailing hyphen. For example, a
                        // 50-character token prints 34 characters plus "-", and the other 16 stay
                        // in textline.
                        textline = temptext = Words[iWord] + " ";
                        while (textline.Length > wraplinespacing)
                        {
                            string templongstringtext = textline.Substring(0, wraplinespacing - 1) + "-";
                            textline = textline.Substring(wraplinespacing - 1);
                            AddToCanvas(canvas, templongstringtext.Trim(), current_font, words[0], localfTop, words[1], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                            NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        }
                    }
                    else
                    {
                        textline = textline + Words[iWord] + " ";
                    }
                }
            }
            else
            {
                textline = intext;
            }
            // Prints the last piece at the column's current local position.
            AddToCanvas(canvas, textline.Trim(), current_font, words[0], localfTop, words[1], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");

            // Resetting to the record's starting drop puts the next column level with this one
            // instead of below it.
            localcurrentdrop = currentdrop;
            localfTop = fTop;
            localfBtm = fBtm;

            intext = dt_detail.Rows[reportRows]["ERROR"].ToString();
            temptext = "";  textline="";

            if (intext.Length > currentdropspacing)
            {
                string[] Words = intext.Split(' ');
                for (int iWord = 0; iWord < Words.Length; iWord++)
                {
                    temptext = temptext + Words[iWord] + " ";
                    if (temptext.Length > currentdropspacing)
                    {
                        AddToCanvas(canvas, textline.Trim(), current_font, words[2], localfTop, words[3], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                        NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        textline = temptext = Words[iWord] + " ";
                        while (textline.Length > wraplinespacing)
                        {
                            string templongstringtext = textline.Substring(0, wraplinespacing - 1) + "-";
                            textline = textline.Substring(wraplinespacing - 1);
                            AddToCanvas(canvas, templongstringtext.Trim(), current_font, words[2], localfTop, words[3], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                            NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        }
                    }
                    else
                    {
                        textline = textline + Words[iWord] + " ";
                    }
                }
            }
            else
            {
                textline = intext;
            }

            AddToCanvas(canvas, textline.Trim(), f, words[2], localfTop, words[3], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");

            localcurrentdrop = currentdrop;
            localfTop = fTop;
            localfBtm = fBtm;

            intext = dt_detail.Rows[reportRows]["RESOURCE_TYPE"].ToString();
            temptext =""; textline="";

            if (intext.Length > currentdropspacing)
            {
                string[] Words = intext.Split(' ');
                for (int iWord = 0; iWord < Words.Length; iWord++)
                {
                    temptext = temptext + Words[iWord] + " ";
                    if (temptext.Length > currentdropspacing)
                    {
                        AddToCanvas(canvas, textline.Trim(), current_font, words[4], localfTop, words[5], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                        NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        textline = temptext = Words[iWord] + " ";
                        while (textline.Length > wraplinespacing)
                        {
                            string templongstringtext = textline.Substring(0, wraplinespacing - 1) + "-";
                            textline = textline.Substring(wraplinespacing - 1);
                            AddToCanvas(canvas, templongstringtext.Trim(), current_font, words[4], localfTop, words[5], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                            NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        }
                    }
                    else
                    {
                        textline = textline + Words[iWord] + " ";
                    }
                }
            }
            else
            {
                textline = intext;
            }
            AddToCanvas(canvas, textline.Trim(), current_font, words[4], localfTop, words[5], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");

            localcurrentdrop = currentdrop;
            localfTop = fTop;
            localfBtm = fBtm;

            // Line breaks are removed from the JSON before it is wrapped, the same way as in the
            // length estimate above.
            intext = dt_detail.Rows[reportRows]["JSON_SENT"].ToString().Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
            temptext =""; textline="";

            if (intext.Length > currentdropspacing)
            {
                string[] Words = intext.Split(' ');
                for (int iWord = 0; iWord < Words.Length; iWord++)
                {
                    temptext = temptext + Words[iWord] + " ";
                    if (temptext.Length > currentdropspacing)
                    {
                        AddToCanvas(canvas, textline.Trim(), current_font, words[6], localfTop, words[7], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                        NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        textline = temptext = Words[iWord] + " ";
                        while (textline.Length > wraplinespacing)
                        {
                            string templongstringtext = textline.Substring(0, wraplinespacing - 1) + "-";
                            textline = textline.Substring(wraplinespacing - 1);
                            AddToCanvas(canvas, templongstringtext.Trim(), current_font, words[6], localfTop, words[7], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");
                            NextPDFLine(ref localcurrentdrop, linespacecounter, ref localfTop, ref localfBtm, TextDescent, (short)intFontSize, bottom, top, pageSize, document);
                        }
                    }
                    else
                    {
                        textline = textline + Words[iWord] + " ";
                    }
                }
            }
            else
            {
                textline = intext;
            }
            AddToCanvas(canvas, textline.Trim(), current_font, words[6], localfTop, words[7], localfBtm, fontface * (Single)Convert.ToDouble(intFontSize), "Default");

            // After all four columns are drawn, the shared drop moves down by the tallest column's
            // estimate plus two lines. For example, an estimate of 4 moves it 6 × 10.4 = 62.4
            // points, which leaves a gap before the next record.
            for (int page_spacing = 0; page_spacing < stringlength.Max() + 2; page_spacing++)
            {
                NextPDFLine(ref currentdrop, linespacecounter, ref fTop, ref fBtm, TextDescent, intFontSize, bottom, top, pageSize, document);
            }
        }

        // done, necessary close command
        document.Close();
        // document.Close finishes the PDF and, with iText's default settings, also closes the file
        // stream, so the full file can be read back here.
        Byte[] bytes = File.ReadAllBytes(tempfile);

        // The buffered response is cleared first so that no page markup is mixed into the PDF
        // bytes.
        Response.Clear();
        Response.Buffer = true;
        Response.AppendHeader("content-disposition", "attachment;filename=" + "ErrorReport" + ".pdf");
        Response.ContentType = "application/pdf";
        Response.BinaryWrite(bytes);
        Response.Flush();
        // Response.End stops the page here, so no HTML is rendered after the PDF.
        Response.End();
    } // PrintPDF


    protected void AddToCanvas(PdfContentByte canvas, string theText, Font font, float lft, float top, float rgt, float btm, float leading, string strAlign)
    {
        // Draws one piece of text in a rectangle from lft to rgt and between top and btm, with the
        // given leading and alignment; text that does not fit in the box is not drawn.
        ColumnText ct = new ColumnText(canvas);
        ct.SetSimpleColumn(new Phrase(theText, font),
            lft,
            top,
            rgt,
            btm,
            leading, GetElementAlignment(strAlign));
        ct.Go();
    } // AddToCanvas

    protected static int GetElementAlignment(string fontAlignment)
    {
        // Converts an alignment name to iText's numeric alignment values: "Right" gives 2 and
        // "Center" gives 1. Any other name, including "Default", gives 0 (left).
        switch (fontAlignment)
        {
            case "Right":
                return 2;
            case "Center":
                return 1;
            default:
                return 0;
        }
    } // GetElementAlignment


    // handle the progress of the page down until the new page is made then reset everything back to the top
    protected void NextPDFLine(ref Single currdrop, Single linespc, ref Single fTop, ref Single fBtm, Single descent, int fontsize, Single bottom, Single top, Rectangle pageSize, Document document)
    {
        // Moves the drop down one line and recomputes the box. For example, from 60.4 it moves to
        // 70.8 and the box moves down by the same amount.
        currdrop += linespc;
        fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
        fBtm = pageSize.GetTop((Single)currdrop) - descent;
        // Once the drop reaches the bottom margin, for example 557.2 + 10.4 = 567.6 ≥ 562, a new
        // page is started and the drop goes back to the top. The caller's variables are updated
        // through the ref parameters.
        if (currdrop >= bottom)
        {
            NewPDFPage(ref currdrop, linespc, ref fTop, ref fBtm, descent, fontsize, top, pageSize, document);
        }
    }

    // create a new page and return to the top for drops
    protected void  NewPDFPage(ref Single currdrop, Single linespc, ref Single fTop, ref Single fBtm, Single descent, int fontsize, Single top, Rectangle pageSize, Document document)
    {
        // Starts a page and places the drop one line below the top margin, at 50 + 10.4 = 60.4, so
        // the first line on every page sits where the first line of the report did.
        currdrop = top;
        document.NewPage();
        currdrop += linespc;
        fTop = pageSize.GetTop(currdrop + (fontsize + 3)) - descent;
        fBtm = pageSize.GetTop((Single)currdrop) - descent;
    }
}
