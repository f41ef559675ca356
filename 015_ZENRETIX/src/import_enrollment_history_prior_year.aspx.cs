/*
 * Copies each student's end-of-prior-year enrollment history into the current school year's
 * enrollment history, student flags and attendance last-location records. On first load, Page_Load
 * checks certification, privilege, calendar days and prior-year tables, writes the explanatory
 * text and decides whether the import button is enabled. e_UpdateTable then walks every current
 * student and compares the latest prior-year enrollment row with the current-year row. A rule
 * branch picked by the session school year builds per-student UPDATE statements and a list of
 * changed fields. Afterwards it shows a summary, stores the run date under a preference key that
 * SetLastCompletedLabel reads to block another run, and writes a log line.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

using System.Web.UI;
using System.Drawing;

using RalraTo;
using PrireTia;
using TelmeLio;
using DalmeVia;
using NorleTro;
using CalroLin;

using MySql.Data.MySqlClient;
using ZENRETIXSecure;
using GalmeNia;


public partial class easier_import_enrollment_history_prior_year : System.Web.UI.Page
{
    /// <summary>
    /// Month, day and four-digit year joined with slashes, with no zero padding, taken once when
    /// the page object is built.
    /// </summary>
    private string todays_date = System.DateTime.Now.Month.ToString() + "/" + System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Year.ToString();

    // declaration of webcontrols for proper intellisense
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;

    /// <summary>
    /// Page_Load shows the pre-certification panel and hides the normal panel when the year is not
    /// certified or has reached the year limit, and then stops further setup.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_iowa_precertification;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Panel pnl_normal;

    protected System.Web.UI.UpdatePanel update_panel_import;

    /// <summary>
    /// ph_import holds the import form and ph_summary holds the results; e_UpdateTable hides the
    /// first and shows the second, and the cancel handler swaps them back.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_import;
    protected System.Web.UI.WebControls.Label lbl_last_completed;
    protected System.Web.UI.WebControls.Label lbl_too_late_in_year;

    protected System.Web.UI.WebControls.Label lbl_initial_message;
    protected System.Web.UI.WebControls.Label lbl_date_description;
    
    protected System.Web.UI.WebControls.Label lbl_prerun_check;
    protected System.Web.UI.WebControls.Label lbl_summary_no_records_changed;
    /// <summary>
    /// Hidden; LoadDays fills it with the first school day's date, reformatted for MySQL, and the
    /// import writes that text, with '/' turned into '-', as ExitDate for exited students.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_effective_date;
    /// <summary>
    /// Hidden helper list bound to the calendar day table; only its first item is read to find the
    /// first school day.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_select_search;
    protected System.Web.UI.WebControls.Button btn_import;

    /// <summary>
    /// Summary area that e_UpdateTable fills and makes visible after an import run.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected System.Web.UI.WebControls.Button bn_summary_print;
    protected System.Web.UI.WebControls.Button bn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    
    /// <summary>
    /// Each label gets one sentence built from the counters in e_UpdateTable, such as "... for 12
    /// of 340 students".
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_student_data_change_summary;
    protected System.Web.UI.WebControls.Label lbl_enrollment_history_change_summary;
    protected System.Web.UI.WebControls.Label lbl_attendance_change_summary;

    /// <summary>
    /// Filled only by the rule branch for the 2020 to 2022 school years, which records students
    /// whose tuitioned-out accountable school differs between years but does not copy that value.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_student_tuitionedOutAccountableSchool_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;

    protected System.Web.UI.WebControls.Label lbl_student_tuitionedOutAccountableSchool;
    protected System.Web.UI.WebControls.Repeater rpt_student_tuitionedOutAccountableSchool;


    
    protected System.Web.UI.UpdatePanel update_panel_import_enrollment_history;
    /// <summary>
    /// Bound by BuildDetailsList to a one-column table of fixed description lines.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_details;
    protected progress ucProgress;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;
    /// <summary>
    /// Shown only when the building's state-reporting code read in Page_Load equals 4.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder pnl_details;
    protected System.Web.UI.WebControls.LinkButton lb_details;

    /// <summary>
    /// All setup runs only on the first request; postbacks, including the import click, skip this
    /// block, so labels and button state set here persist through view state.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Read before the postback test, but used only at the end to decide whether the details
        // panel is visible.
        int stateCode = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        if (Page.IsPostBack != true)

        {
            // The school year comes from session as a short; every year calculation and rule
            // branch on this page starts from this value.
            short yr = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;

                return;
            }

            // check if already certified
            if (!DalmeVia.Certification.IsIowaCertified(yr))
            {
                pnl_iowa_precertification.Visible = true;
                pnl_normal.Visible = false;
                return;
            }
            // but check if we have encountered a new year before pressing Certification
            if (yr >= 2027)
            {
                pnl_iowa_precertification.Visible = true;
                pnl_normal.Visible = false;
                return;
            }
            
            // Users without the state-reporting privilege are sent away; Response.Redirect ends
            // the current response, so nothing below runs for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(Privilege.PV_D_StateRpt))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // For yr = 2023 this gives current_yr 2024, prior_yr 2022 and prior_yr_end 2023, so
            // the texts read "2023/2024" and "2022/2023".
            int current_yr = yr + 1;
            int prior_yr = yr - 1;
            int prior_yr_end = prior_yr + 1;

            string cur_year_desc = yr.ToString() + "/" + current_yr.ToString();
            string prev_year_desc = prior_yr.ToString() + "/" + prior_yr_end.ToString();

            // Warns that the import overwrites the current year's history; it is appended to the
            // count message below or shown alone when no records exist.
            string description = "This process updates/overwrites the " + cur_year_desc + " enrollment history for each student with the most recent information from the end of the " + prev_year_desc + " school year. This is typically done before making edits in the enrollment history for the " + cur_year_desc + " school year. Proceed?";

            // GetAYearTablename resolves table names for the year in use, so these queries read
            // the current year's copies of the tables.
            string tableEnrollmentHistoryV3 = TelmeLio.SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            string tableStudents = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");
            
            // Each branch registers at most one alert, and the branches never overlap, so the
            // shared script key "concurrencyScript" is registered only once per request.
            bool dayNamesDefined = checkDaysSet();
            if (!dayNamesDefined)
            {
                if (yr == 2022) //special alert for easiest year
                {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import. Please Note: this import should not be done more than once.'); </script>", false);
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); </script>", false);
                }
            }
            else
            {
                if (yr == 2022)  //special alert for easiest year
                {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('Please Note: this import should not be done more than once.'); </script>", false);
                }
            }


            
            lbl_date_description.Text = "First Day and last day of school are not defined. This may be edited Attendance: Day: Day Names (must be in district).";
            lbl_date_description.Visible = false;

            lbl_prerun_check.Text = "";
            lbl_prerun_check.Visible = false;
            // Counts every enrollment history row for the current year, not distinct students, so
            // a student with two records is counted twice.
            System.Data.DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tableEnrollmentHistoryV3 + ";");
            
            // The WHERE filter on the joined student column drops enrollment rows that have no
            // matching student, so the count covers only rows whose student is flagged for state
            // reporting.
            System.Data.DataTable dt_sr = DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum,s.IsIncludeInStateReporting  FROM " + tableEnrollmentHistoryV3 + " e  LEFT JOIN " + tableStudents + " s  ON e.StuRefNum = s.StuRefNum  WHERE IsIncludeInStateReporting = 1 ;");
            // With rows present the message prefixes the two counts, for example "350 Enrollment
            // History records exist for the year 2023/2024 with 320 of them checked for State
            // Reporting.", followed by the description.
            if (dt1.Rows.Count > 0)
            {
                lbl_initial_message.Text = dt1.Rows.Count.ToString() + " Enrollment History records exist for the year " + cur_year_desc + " with " + dt_sr.Rows.Count.ToString() + " of them checked for State Reporting. " + description;
                lbl_initial_message.Visible = true;
            }
            else
            {
                lbl_initial_message.Text = description;
                lbl_initial_message.Visible = true;
            }

            // The button starts enabled and black; each failed check below greys it out and
            // disables it.
            btn_import.Enabled = true;
            btn_import.ForeColor = Color.Black;

            // LoadDays also fills txt_effective_date, which the import later needs as the exit
            // date, so it must run before the button can be used.
            bool days_loaded_succesfully = LoadDays();

            if (!days_loaded_succesfully)
            {
                lbl_date_description.Visible = true;
                btn_import.Enabled = false;
                btn_import.ForeColor = Color.Gray;
            }

            // The label is passed by ref so DataReadyForImport can write the reason directly; it
            // is made visible only when a prior-year table is missing.
            if (!DataReadyForImport(ref lbl_prerun_check))
            {
                lbl_prerun_check.Visible = true;
                btn_import.Enabled = false;
                btn_import.ForeColor = Color.Gray;
            }


            

            // The final Enabled value needs the day names set, the first day parsed, and
            // SetLastCompletedLabel returning false. That call also shows the last-run or too-late
            // label as a side effect.
            if (yr > 2022)
            {
                btn_import.Enabled = dayNamesDefined && days_loaded_succesfully && !SetLastCompletedLabel();
            }
            else
            {
                btn_import.Enabled = dayNamesDefined && days_loaded_succesfully && !SetLastCompletedLabel();
            }

            // The details grid is always bound, but its panel is shown only for state code 4.
            BuildDetailsList();
            pnl_details.Visible = (stateCode == 4);
        }


    }

    /// <summary>
    /// Builds an in-memory table with a single string column, "Description", one row per line of
    /// help text, and binds it to gv_details; the empty rows act as spacer lines in the grid.
    /// </summary>
    protected void BuildDetailsList()
    {
        Lic_Specs.CurrentBuildingSpecs();

        System.Data.DataTable dt = new System.Data.DataTable();

        System.Data.DataColumn dc = new System.Data.DataColumn();
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Description";
        dt.Columns.Add(dc);

        // These lines are fixed text; the rules the import applies are in e_UpdateTable, so a rule
        // change there needs a matching change here.
        dt.Rows.Add("Import Enrollment History from Prior Year does the following:");
        dt.Rows.Add("");
        dt.Rows.Add("Prerequisites:");
        dt.Rows.Add("Must wait for the certified build each year, typically available in early or mid summer.");
        dt.Rows.Add("Only for students who are checked for State Reporting in the current year.");
        dt.Rows.Add("Make sure that all students have a default enrollment history record before attempting this process.  The easiest way to generate these default records is to edit the Day Names for Day 1.");
        dt.Rows.Add("");
        dt.Rows.Add("Actions:");
        dt.Rows.Add("If active student's building number changed between years then Entry Type is 01821, else is 01835.");
        dt.Rows.Add("If active student's IEP Level is different between years, the IEP level from the prior year will be brought into the current year.");
        dt.Rows.Add("If student's foster care setting is different between years, the foster care setting from the prior year will be brought into the current year.");
        dt.Rows.Add("If student's resident district setting is different between years, the resident district setting from the prior year will be brought into the current year.");
        dt.Rows.Add("If student's resident county setting is different between years, the resident county setting from the prior year will be brought into the current year.");
        
        dt.Rows.Add("If student's exit code from prior year was not set, the following data will be brought forward from the prior year: Entry Code, FTE, Accountable District, Nonpublic School Number.");
        dt.Rows.Add("If student's exit code from the prior year was set, and the student has not already been exited from the current year:");

        dt.Rows.Add("A. if exit code from prior year is 2, 3, 10, or 11 then the following data will be brought forward from the prior year: Entry Code, Exit Code, Destination Location, Destination Code. Also the Last Location Code and Exit date are set so that no attendance is calculated for this student in SRI.  Also the student's Active and Attendance checkboxes will be unchecked in the current year.");
        dt.Rows.Add("B. if exit code from prior year is 1, 4, 6, 7, 8, 13, 14, 30, or 31 then the student's Active, Attendance, and State Reporting checkboxes will be unchecked in the current year.");
        dt.Rows.Add("C. if exit code from prior year is 5, 9, or 29 then the following data will be brought forward from the prior year: Entry Code, FTE.  Also student's Active, Attendance, and State Reporting checkboxes will be checked in the current year.");

        // The grid shows the table exactly as built, one line per row, in insertion order.
        gv_details.DataSource = dt;
        gv_details.DataBind();
    }

    /// <summary>
    /// Returns true only when the first calendar day yields a usable date in txt_effective_date. On
    /// false, lbl_date_description is shown and the caller disables the import.
    /// </summary>
    protected bool LoadDays()
    {
        bool days_loaded_succesfully = false;

        // The table is expected to carry DayNumber and DayName columns, which become the list's
        // value and text fields.
        System.Data.DataTable dt_days = PrireTia.Common.LoadDays();

        lbox_select_search.DataValueField = "DayNumber";
        lbox_select_search.DataTextField = "DayName";
        lbox_select_search.Items.Clear();
        lbox_select_search.DataSource = dt_days;
        lbox_select_search.DataBind();
        // Forces the first row as the selection; the effective date always comes from that first
        // day, whatever it is.
        lbox_select_search.SelectedIndex = 0;
        lbox_select_search.Visible = false;

        txt_effective_date.Visible = false;

        string cur_day_text = "";
        try
        {
            // An empty day table leaves no selected item, so reading Text throws and the catch
            // returns false without touching the date box.
            cur_day_text = lbox_select_search.SelectedItem.Text;
        }
        catch
        {
            return false;
        }
        // A day name of one character or less carries no date, so the date-description label is
        // shown and the method returns false.
        if (cur_day_text.Length > 1)
        {
            // The date is taken after the first dash when the dash is near the start: a dash at
            // index 6 gives a start of 8, skipping the dash and the following space. A dash at
            // index 10 or later leaves the start at 0.
            int ii = cur_day_text.IndexOf("-");
            int jj = 0;
            if (ii < 10) { jj = ii + 2; }
            // Exactly 10 characters are taken from the computed start, so a name shorter than
            // start plus 10 makes Substring throw, and that is outside the try.
            txt_effective_date.Text = Common_thread_safe.ReformatDateForMySQL(cur_day_text.Substring(jj, 10));
            days_loaded_succesfully = true;
        }
        else
        {
            lbl_date_description.Visible = true;
        }

        return days_loaded_succesfully;

    }



    /// <summary>
    /// Checks that last year's Students and EnrollmentHistoryV3 tables exist, in that order, and
    /// stops at the first missing one with its own message.
    /// </summary>
    protected bool DataReadyForImport(ref System.Web.UI.WebControls.Label errorMessage)
    {
        // GetALastYearTablename resolves the prior-year copies of the tables that e_UpdateTable
        // reads.
        string tableStudentsLastYear = TelmeLio.SqlTableDefinitions.GetALastYearTablename("Students");
        string tableEnrollmentHistoryV3LastYear = TelmeLio.SqlTableDefinitions.GetALastYearTablename("EnrollmentHistoryV3");

        if (!SqlGenericFunctions.TableExists(tableStudentsLastYear))
        {
            errorMessage.Text = "Unable to import Enrollment History because there is no Student data for last year.";
            return false;
        }
        if (!SqlGenericFunctions.TableExists(tableEnrollmentHistoryV3LastYear))
        {
            errorMessage.Text = "Unable to import Enrollment History because there is no Enrollment History data for last year.";
            return false;
        }
        return true;
    }


    /// <summary>
    /// Runs the import. It loads all current students and both years' enrollment histories once.
    /// Then, for each student with rows in both years, it decides the updates, runs up to four
    /// UPDATE statements and adds a summary row, before showing the summary and saving the run
    /// marker.
    /// </summary>
    protected void e_UpdateTable(object sender, System.EventArgs e)
    {
        // The user name is stored on attendance updates and in the run-completed preference, and
        // it is passed to Student.LoadEnrollmentRecord_IA.
        string username_uid = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // c_count counts every student visited, e_count the enrollment history updates, t_count
        // the student flag updates and a_count the last-location updates; all four feed the
        // summary sentences.
        int c_count = 0;
        int e_count = 0;
        int t_count = 0;
        int a_count = 0;

        // Current-year tables receive the updates; only the Students and EnrollmentHistoryV3
        // tables from last year are read.
        string tableStudents = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");
        string tableStudentsLastYear = TelmeLio.SqlTableDefinitions.GetALastYearTablename("Students");
        string tableAttLastLocation = TelmeLio.SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string tableEnrollmentHistoryV3 = TelmeLio.SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

        // yr1 picks the rule branch below, and yr2 (yr1 + 1) is the year under which the run
        // marker is stored.
        int yr1 = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int yr2 = yr1 + 1;

        // One connection is shared by the per-student building lookups, the nonpublic-school check
        // and the preference save, and it is closed at the end of the method.
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        // Two-digit year code: yr1 = 2023 gives 23 and 24, so "2324". It is passed to the building
        // lookup and the nonpublic-school check.
        string a_year_code = String.Format("{0:00}{1:00}", (yr1 % 100), (yr1 + 1) % 100);

        // Students are processed in order of last name with apostrophes removed, then first and
        // middle name; FullNameLF is the name shown in the summary rows.
        DataTable dt_student = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , BuildingNumber , IsIncludeInStateReporting , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF  FROM " + tableStudents + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName");
        // Sorted by student and then by SequenceID descending, so the first row selected for a
        // student is that student's highest-sequence current-year record.
        DataTable dt_eh_current = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName, e.ResidentDistrict, e.ResidentCounty, e.FTE, e.EntryCode, e.ReceivedEducationalService, e.ExitCode, e.EntryDate, e.ExitDate, e.EntryType, e.DestinationLocation, e.DestinationCode, e.SchoolOfOrigin, e.FosterCare, e.AccountableDistrict, e.NonPublicSchoolNumber, e.IepLevel, e.TuitionedOutAccountableSchool," +
            " s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            " FROM " + tableEnrollmentHistoryV3 + " e" +
            " LEFT JOIN " + tableStudents + " s " +
            " ON s.StuRefNum = e.StuRefNum " +
            " ORDER BY e.StuRefNum, e.SequenceID DESC;");

        string tableEnrollmentHistoryV3LastYear = TelmeLio.SqlTableDefinitions.GetALastYearTablename("EnrollmentHistoryV3");
        // Same shape as the current-year query plus SpecialEdLevel and IepValue from last year's
        // Students table; the descending sort makes the first match the student's last prior-year
        // record.
        DataTable dt_eh_prior = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName, e.ResidentDistrict, e.ResidentCounty, e.FTE, e.EntryCode, e.ReceivedEducationalService, e.ExitCode, e.EntryDate, e.ExitDate, e.EntryType, e.DestinationLocation, e.DestinationCode, e.SchoolOfOrigin, e.FosterCare, e.AccountableDistrict, e.NonPublicSchoolNumber, e.IepLevel, e.TuitionedOutAccountableSchool," +
            " s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber, s.SpecialEdLevel, s.IepValue , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
            " FROM " + tableEnrollmentHistoryV3LastYear + " e" +
            " LEFT JOIN " + tableStudentsLastYear + " s " +
            " ON s.StuRefNum = e.StuRefNum " +
            " ORDER BY e.StuRefNum, e.SequenceID DESC;");



        // Two string columns, FULL_NAME and CHANGED; one row is added per student whose
        // changed-field list is not empty.
        System.Data.DataTable dt_data_changes = new System.Data.DataTable();

        System.Data.DataColumn dc = new System.Data.DataColumn();
        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_data_changes.Columns.Add(dc);

        dc = new System.Data.DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_data_changes.Columns.Add(dc);

        // Clone copies the column layout but no rows, so the discrepancy table reuses the same two
        // columns.
        System.Data.DataTable dt_tuitionedOutAccountableSchool_discrepancy = dt_data_changes.Clone();

        string cur_stu_refnum = "";
        string cur_building = "";

        // Each student in the current-year table is processed independently; the updates run as
        // separate statements, so work finished for earlier students stays in place if a later one
        // fails.
        for (int j1 = 0; j1 < dt_student.Rows.Count; j1++)
        {
            // Counted before any existence check, so students skipped for missing records still
            // raise the "of N students" total.
            c_count++;
            string full_name = "";

            cur_stu_refnum = dt_student.Rows[j1]["StuRefNum"].ToString();
            cur_building = dt_student.Rows[j1]["BuildingNumber"].ToString();
            full_name = dt_student.Rows[j1]["FullNameLF"].ToString();

            // StuRefNum is put into the DataTable filter as written, with no quotes, so the filter
            // compares it as a number.
            string selstr = "StuRefNum = " + cur_stu_refnum;
            // A student with no prior-year enrollment rows gets an empty array here and is skipped
            // below.
            System.Data.DataRow[] foundRow_prior_year = dt_eh_prior.Select(selstr);

            // Loaded for every student, even one later skipped; only its first row is used, as the
            // source of the current-year field values compared below.
            System.Data.DataTable dt_eh2 = Student.LoadEnrollmentRecord_IA(cur_stu_refnum, true, username_uid);
            // Matching current-year rows come from the joined query; the first one supplies the
            // student flags and the SequenceID that the UPDATE targets.
            System.Data.DataRow[] foundRow_most_recent_year = dt_eh_current.Select(selstr);

            // Students without a prior-year record are left untouched and get no summary row.
            if (foundRow_prior_year.Length > 0)
            {
                // Despite its name, dr_current holds the prior-year row, the last record of the
                // previous year.
                System.Data.DataRow dr_current = foundRow_prior_year[0];

                string residentdistrict_prior = dr_current["ResidentDistrict"].ToString().Trim();
                string residentcounty_prior = dr_current["ResidentCounty"].ToString().Trim();
                string fte_prior = dr_current["FTE"].ToString().Trim();
                // A blank prior FTE is carried forward as "100".
                if ((fte_prior == null) || (fte_prior == "")) fte_prior = "100";
                string entrycode_prior = dr_current["EntryCode"].ToString();
                // The prior building is looked up through the shared connection with the year
                // code; most branches use it only for the nonpublic-school test.
                string building_prior = Student.GetBuildingNumberFromStuRefNum(conn, cur_stu_refnum, a_year_code);
                // An entry code of "1" becomes "81" when the prior building is a nonpublic school;
                // this remap is applied before any branch compares or copies the entry code.
                if (Iowa.IsIowaNonpublicSchool(building_prior) && entrycode_prior == "1") entrycode_prior = "81";
                // From yr1 = 2017 on, prior entry codes "17" and "30" are carried as "11".
                if (yr1 >= 2017)
                {
                    if (entrycode_prior == "17" || entrycode_prior == "30") entrycode_prior = "11";
                }
                string exitcode_prior = dr_current["ExitCode"].ToString();
                int exitcode_prior_int = 0;
                // An empty exit code leaves exitcode_prior_int at 0; a non-empty code must be
                // numeric, because Convert.ToInt32 throws otherwise.
                if ((exitcode_prior != null) && (exitcode_prior.Length > 0)) exitcode_prior_int = System.Convert.ToInt32(exitcode_prior);

                // Text values placed inside quoted SQL literals are passed through
                // MySqlHelper.EscapeString first.
                string destinationlocation_prior = MySqlHelper.EscapeString(dr_current["DestinationLocation"].ToString().Trim());
                string destinationcode_prior = dr_current["DestinationCode"].ToString();

                string schooloforigin_prior = dr_current["SchoolOfOrigin"].ToString();
                string fostercare_prior = dr_current["FosterCare"].ToString();
                string accountabledistrict_prior = MySqlHelper.EscapeString(dr_current["AccountableDistrict"].ToString().Trim());
                string nonpublicschoolnumber_prior = MySqlHelper.EscapeString(dr_current["NonPublicSchoolNumber"].ToString().Trim());

                // SpecialEdLevel comes from last year's Students table; only the 2014 branch uses
                // it, as the IEP level source.
                string iepvalue_prior = MySqlHelper.EscapeString(dr_current["SpecialEdLevel"].ToString());
                string ieplevel_prior = MySqlHelper.EscapeString(dr_current["IepLevel"].ToString());

                string entrytype_prior = dr_current["EntryType"].ToString();
                string tuitionedOutAccountableSchool_prior = dr_current["TuitionedOutAccountableSchool"].ToString();

                // These flags start as the prior values in string form; the exit-code cases below
                // overwrite them with "0" or "1" before they are written to the current Students
                // table.
                string isincludeinstatereporting_prior = dr_current["IsIncludeInStateReporting"].ToString();
                string includeinattendance_prior = dr_current["IncludeInAttendance"].ToString();
                string ismember_prior = dr_current["IsMember"].ToString();
                string building_number_prior = dr_current["BuildingNumber"].ToString();
                string iep_transition_prior = dr_current["IepValue"].ToString();

                // Both start empty; last_location_code_update_val is set only in the exit cases
                // that also set update_attendance_record.
                string last_location_code_update_val = "";
                string entrytype_update_val = "";

                // Without a current-year enrollment row nothing is compared or written for this
                // student.
                if (foundRow_most_recent_year.Length > 0)
                {
                    // The current field values come from the first row returned by
                    // Student.LoadEnrollmentRecord_IA, not from the joined query, while the flags
                    // below come from the joined query.
                    System.Data.DataRow dr_most_recent = dt_eh2.Rows[0];

                    string residentdistrict_current = dr_most_recent["ResidentDistrict"].ToString();
                    string residentcounty_current = dr_most_recent["ResidentCounty"].ToString();
                    string entrycode_current = dr_most_recent["EntryCode"].ToString();
                    string destinationlocation_current = MySqlHelper.EscapeString(dr_most_recent["DestinationLocation"].ToString());
                    string destinationcode_current = dr_most_recent["DestinationCode"].ToString();
                    string schooloforigin_current = dr_most_recent["SchoolOfOrigin"].ToString();
                    string fostercare_current = dr_most_recent["FosterCare"].ToString();
                    string exitcode_current = dr_most_recent["ExitCode"].ToString();
                    string ieplevel_current = MySqlHelper.EscapeString(dr_most_recent["IepLevel"].ToString());
                    string entrytype_current = dr_most_recent["EntryType"].ToString();
                    string tuitionedOutAccountableSchool_current = dr_most_recent["TuitionedOutAccountableSchool"].ToString();

                    // Current-year membership, attendance and state-reporting flags decide which
                    // exit-code actions apply.
                    bool isincludeinstatereporting_current = System.Convert.ToBoolean(foundRow_most_recent_year[0]["IsIncludeInStateReporting"]);
                    bool includeinattendance_current = System.Convert.ToBoolean(foundRow_most_recent_year[0]["IncludeInAttendance"]);
                    bool ismember_current = System.Convert.ToBoolean(foundRow_most_recent_year[0]["IsMember"]);
                    // The UPDATE at the end targets only this SequenceID, the student's highest
                    // current-year record.
                    int sequence_id_current = System.Convert.ToInt32(foundRow_most_recent_year[0]["SequenceID"]);

                    // changed_fields collects names each ending in ", ", and the three flags
                    // decide which of the UPDATE statements run after the branch.
                    string changed_fields = "";
                    bool update_current_year = false;
                    bool update_state_flags = false;
                    bool update_attendance_record = false;

                    // Holds only ", Column = value" fragments; the final UPDATE puts them after a
                    // no-op assignment.
                    System.Text.StringBuilder eh_update_query = new System.Text.StringBuilder();

                    // Exactly one branch runs, chosen by yr1; a year not listed in any branch
                    // leaves every flag false, so the student gets no update and no summary row.
                    if (yr1 == 2026)
                    {
                        // ismember_prior is the prior-year IsMember value as text, so the entry
                        // type is recalculated only when that text is "True".
                        if (ismember_prior == "True")
                        {
                            if (building_number_prior == cur_building)
                            {
                                entrytype_update_val = "01835"; //continuation student
                            }
                            else if (CalroLin.Iowa_thread_safe.IsIowaNonpublicSchool(conn, a_year_code, cur_building))
                            {
                                // In this branch the nonpublic test runs on the student's current
                                // building through the shared connection; the older branches test
                                // the prior building instead.
                                entrytype_update_val = "01827"; //non public schools = other district student
                            }
                            else
                            {
                                entrytype_update_val = "01821"; //transfer within district
                            }

                            // The entry type is written only when it differs, so a student already
                            // marked 01835 adds nothing here.
                            if (entrytype_current != entrytype_update_val)
                            {
                                changed_fields += "EntryType, ";
                                update_current_year = true;
                                eh_update_query.Append(", EntryType = \'" + entrytype_update_val + "\'");
                            }
                        }

                        // The IEP level is copied only for prior-year members and only when the
                        // escaped values differ.
                        if (ismember_prior == "True" && ieplevel_current != ieplevel_prior)
                        {
                            changed_fields += "IepLevel, ";
                            update_current_year = true;
                            eh_update_query.Append(", IepLevel = \'" + ieplevel_prior + "\'");
                        }

                        // A difference marks the field changed and forces the update. When the
                        // prior value is empty, no SET fragment is added, so the column keeps its
                        // current value even though it is listed in the summary.
                        if (schooloforigin_current != schooloforigin_prior)
                        {
                            changed_fields += "SchoolOfOrigin, ";
                            update_current_year = true;
                            if ((schooloforigin_prior != null) && (schooloforigin_prior.Length > 0))
                                eh_update_query.Append(", SchoolOfOrigin = " + schooloforigin_prior);
                        }

                        // Same pattern as SchoolOfOrigin: the value is written unquoted, and an
                        // empty prior value only marks the field as changed.
                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        // Resident district and county follow the same pattern; the prior values
                        // were trimmed, the current ones were not, so trailing spaces alone count
                        // as a difference.
                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        // A prior exit code of "0" means the student finished the year enrolled:
                        // when the entry codes differ, the entry code, FTE and any non-empty
                        // accountable district and nonpublic school number are copied. An empty
                        // code takes neither path.
                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            // FTE and the two district fields are copied only with a differing
                            // entry code; a matching entry code leaves all of them as they are.
                            if (entrycode_prior != entrycode_current)
                            {
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = \'" + accountabledistrict_prior + "\'");
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = \'" + nonpublicschoolnumber_prior + "\'");

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            // Exit carry-over applies only while the current-year record has no
                            // exit code, empty or "0", so a student already exited this year is
                            // not changed.
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                // It applies only when the highest current-year SequenceID is
                                // below 2, so students with later current-year records are left
                                // alone.
                                if (sequence_id_current < 2)
                                {
                                    // Three groups of exit codes: the first copies the exit into
                                    // the current year, the second clears all three flags, the
                                    // third restores them; codes not listed change nothing.
                                    switch (exitcode_prior_int)
                                    {
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                            {
                                                // Each field is copied only when it differs and the
                                                // prior value is non-empty, and only the copied ones
                                                // are listed; the entry, exit and destination codes
                                                // go unquoted, the destination location quoted.
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                // The exit date is always the first school day from
                                                // txt_effective_date, with '/' replaced by '-', and
                                                // it is written even when no other field differed.
                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                // In this branch exit code 2 also clears state
                                                // reporting; the flag update then writes "0" for
                                                // IsIncludeInStateReporting.
                                                if (exitcode_prior_int == 2)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    update_state_flags = true;
                                                }

                                                // Membership and attendance are cleared only if at
                                                // least one of them is currently on; when neither
                                                // is, the flags keep their prior values and only the
                                                // state-reporting change, if any, is written.
                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                // The prior exit code becomes the student's
                                                // attendance last-location code, and this happens
                                                // for every code in the group.
                                                last_location_code_update_val = exitcode_prior;
                                                changed_fields += "LastLocation, ";
                                                update_attendance_record = true;

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                        case 30:
                                        case 31:
                                        case 32:
                                            {
                                                // These codes clear state reporting, membership and
                                                // attendance together, but only when at least one of
                                                // the three is currently set; no enrollment field is
                                                // changed.
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                // These codes copy the entry code and FTE and turn
                                                // on all three flags, but only when the student is
                                                // already in state reporting and the entry codes
                                                // differ.
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }
                    else if ((yr1 == 2025) || (yr1 == 2024) || (yr1 == 2023))
                    {
                        // Branch for yr1 2023 to 2025: the same rules as the 2026 branch, except
                        // that the nonpublic-school test uses the prior building looked up earlier
                        // instead of the current building.
                        if (ismember_prior == "True")
                        {
                            if (building_number_prior == cur_building)
                            {
                                entrytype_update_val = "01835"; //continuation student
                            }
                            else if (Iowa.IsIowaNonpublicSchool(building_prior))
                            {
                                entrytype_update_val = "01827"; //non public schools = other district student
                            }
                            else
                            {
                                entrytype_update_val = "01821"; //transfer within district
                            }

                            if (entrytype_current != entrytype_update_val)
                            {
                                changed_fields += "EntryType, ";
                                update_current_year = true;
                                eh_update_query.Append(", EntryType = \'" + entrytype_update_val + "\'");
                            }
                        }

                        if (ismember_prior == "True" && ieplevel_current != ieplevel_prior)
                        {
                            changed_fields += "IepLevel, ";
                            update_current_year = true;
                            eh_update_query.Append(", IepLevel = \'" + ieplevel_prior + "\'");
                        }

                        if (schooloforigin_current != schooloforigin_prior)
                        {
                            changed_fields += "SchoolOfOrigin, ";
                            update_current_year = true;
                            if ((schooloforigin_prior != null) && (schooloforigin_prior.Length > 0))
                                eh_update_query.Append(", SchoolOfOrigin = " + schooloforigin_prior);
                        }

                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            if (entrycode_prior != entrycode_current)
                            {
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = \'" + accountabledistrict_prior + "\'");
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = \'" + nonpublicschoolnumber_prior + "\'");

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                if (sequence_id_current < 2)
                                {
                                    switch (exitcode_prior_int)
                                    {
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                            {
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                if (exitcode_prior_int == 2)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    update_state_flags = true;
                                                }

                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                last_location_code_update_val = exitcode_prior;
                                                changed_fields += "LastLocation, ";
                                                update_attendance_record = true;

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                        case 30:
                                        case 31:
                                        case 32:
                                            {
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }
                    else if ((yr1 == 2022) || (yr1 == 2021) || (yr1 == 2020))
                    {
                        // Branch for yr1 2020 to 2022: differs in the entry code remap, the
                        // tuitioned-out check, exit code 2 keeping state reporting, and exit code
                        // 32 applying only in 2022.
                        if (ismember_prior == "True")
                        {
                            if (building_number_prior == cur_building)
                            {
                                entrytype_update_val = "01835"; //continuation student
                            }
                            else if (Iowa.IsIowaNonpublicSchool(building_prior))
                            {
                                entrytype_update_val = "01827"; //non public schools = other district student
                            }
                            else
                            {
                                entrytype_update_val = "01821"; //transfer within district
                            }

                            if (entrytype_current != entrytype_update_val)
                            {
                                changed_fields += "EntryType, ";
                                update_current_year = true;
                                eh_update_query.Append(", EntryType = \'" + entrytype_update_val + "\'");
                            }
                        }

                        if (ismember_prior == "True" && ieplevel_current != ieplevel_prior)
                        {
                            changed_fields += "IepLevel, ";
                            update_current_year = true;
                            eh_update_query.Append(", IepLevel = \'" + ieplevel_prior + "\'");
                        }

                        if (schooloforigin_current != schooloforigin_prior)
                        {
                            changed_fields += "SchoolOfOrigin, ";
                            update_current_year = true;
                            if ((schooloforigin_prior != null) && (schooloforigin_prior.Length > 0))
                                eh_update_query.Append(", SchoolOfOrigin = " + schooloforigin_prior);
                        }

                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            if (entrycode_prior != entrycode_current)
                            {
                                // Before copying, prior entry code "22" is written as "13" and
                                // "23" as "14"; the comparison above used the original value.
                                if (entrycode_prior == "22")
                                {
                                    entrycode_prior = "13";
                                }
                                else if (entrycode_prior == "23")
                                {
                                    entrycode_prior = "14";
                                }
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = \'" + accountabledistrict_prior + "\'");
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = \'" + nonpublicschoolnumber_prior + "\'");

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                if (sequence_id_current < 2)
                                {
                                    switch (exitcode_prior_int)
                                    {
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                            {
                                                // A differing tuitioned-out accountable school is
                                                // not copied; the student's name and prior value go
                                                // into the discrepancy table shown at the end of the
                                                // summary.
                                                if (tuitionedOutAccountableSchool_current != tuitionedOutAccountableSchool_prior)
                                                {
                                                    DataRow dr_add = dt_tuitionedOutAccountableSchool_discrepancy.NewRow();
                                                    dr_add["FULL_NAME"] = full_name;
                                                    dr_add["CHANGED"] = tuitionedOutAccountableSchool_prior;
                                                    dt_tuitionedOutAccountableSchool_discrepancy.Rows.Add(dr_add);
                                                }

                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                // Unlike the newer branches, exit code 2 here does
                                                // not clear state reporting; only membership and
                                                // attendance are cleared, and only if one of them is
                                                // on.
                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                last_location_code_update_val = exitcode_prior;
                                                changed_fields += "LastLocation, ";
                                                update_attendance_record = true;

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                        case 30:
                                        case 31:
                                        case 32:
                                            {
                                                // Code 32 takes this group's action only when yr1 is
                                                // 2022; for 2020 and 2021 it breaks out and the
                                                // student's flags stay as they are.
                                                if (exitcode_prior_int == 32 && yr1 != 2022)
                                                {
                                                    break;
                                                }
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }
                    else if ((yr1 == 2019) || (yr1 == 2018) || (yr1 == 2017) || (yr1 == 2016))
                    {
                        // Branch for yr1 2016 to 2019: entry type has no nonpublic case, so it is
                        // 01835 in the same building and 01821 otherwise, and exit code 32 falls
                        // to default.
                        if (ismember_prior == "True")
                        {
                            if (building_number_prior == cur_building)
                            {
                                entrytype_update_val = "01835"; //continuation student
                            }
                            else
                            {
                                entrytype_update_val = "01821"; //transfer within district
                            }

                            if (entrytype_current != entrytype_update_val)
                            {
                                changed_fields += "EntryType, ";
                                update_current_year = true;
                                eh_update_query.Append(", EntryType = \'" + entrytype_update_val + "\'");
                            }
                        }

                        if (ismember_prior == "True" && ieplevel_current != ieplevel_prior)
                        {
                            changed_fields += "IepLevel, ";
                            update_current_year = true;
                            eh_update_query.Append(", IepLevel = \'" + ieplevel_prior + "\'");
                        }

                        // SchoolOfOrigin is compared and copied only for 2018 and 2019; for 2016
                        // and 2017 it is ignored.
                        if ((yr1 == 2019 || yr1 == 2018) && schooloforigin_current != schooloforigin_prior)
                        {
                            changed_fields += "SchoolOfOrigin, ";
                            update_current_year = true;
                            if ((schooloforigin_prior != null) && (schooloforigin_prior.Length > 0))
                                eh_update_query.Append(", SchoolOfOrigin = " + schooloforigin_prior);
                        }

                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            if (entrycode_prior != entrycode_current)
                            {
                                // The 22 to 13 and 23 to 14 entry code remap applies only for 2018
                                // and 2019 in this branch.
                                if (yr1 == 2019 || yr1 == 2018)
                                {
                                    if (entrycode_prior == "22")
                                    {
                                        entrycode_prior = "13";
                                    }
                                    else if (entrycode_prior == "23")
                                    {
                                        entrycode_prior = "14";
                                    }
                                }
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = \'" + accountabledistrict_prior + "\'");
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = \'" + nonpublicschoolnumber_prior + "\'");

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                if (sequence_id_current < 2)
                                {
                                    switch (exitcode_prior_int)
                                    {
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                            {
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                last_location_code_update_val = exitcode_prior;
                                                changed_fields += "LastLocation, ";
                                                update_attendance_record = true;

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                        case 30:
                                        case 31:
                                            {
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }
                    else if (yr1 == 2015)
                    {
                        // Branch for yr1 2015: no SchoolOfOrigin handling, and last-location
                        // updates happen only when membership or attendance is being cleared.
                        if (ismember_prior == "True")
                        {
                            if (building_number_prior == cur_building)
                            {
                                entrytype_update_val = "01835"; //continuation student
                            }
                            else
                            {
                                entrytype_update_val = "01821"; //transfer within district
                            }

                            if (entrytype_current != entrytype_update_val)
                            {
                                changed_fields += "EntryType, ";
                                update_current_year = true;
                                eh_update_query.Append(", EntryType = \'" + entrytype_update_val + "\'");
                            }
                        }

                        // For prior members with matching IEP levels, a prior IepValue of "4"
                        // forces IepLevel to '0'; when the levels differ the prior level is copied
                        // and the IepValue test is skipped.
                        if (ismember_prior == "True")
                        {
                            if (ieplevel_current != ieplevel_prior)
                            {
                                changed_fields += "IepLevel, ";
                                update_current_year = true;
                                eh_update_query.Append(", IepLevel = \'" + ieplevel_prior + "\'");
                            }
                            else
                            {
                                //codify IEP Transition Disability
                                if (iep_transition_prior == "4")
                                {
                                    changed_fields += "IepLevel, ";
                                    update_current_year = true;
                                    eh_update_query.Append(", IepLevel = \'" + "0" + "\'");
                                }
                            }
                        }

                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            if (entrycode_prior != entrycode_current)
                            {
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = \'" + accountabledistrict_prior + "\'");
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = \'" + nonpublicschoolnumber_prior + "\'");

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                if (sequence_id_current < 2)
                                {
                                    switch (exitcode_prior_int)
                                    {
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                            {
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;

                                                    // Here the last-location update sits inside the
                                                    // membership test, so a student with neither flag on
                                                    // gets the exit copied but no attendance change.
                                                    last_location_code_update_val = exitcode_prior;
                                                    changed_fields += "LastLocation, ";
                                                    update_attendance_record = true;
                                                }

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                        case 30:
                                        case 31:
                                            {
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }
                    else if (yr1 == 2014)
                    {
                        // Branch for yr1 2014: no SchoolOfOrigin, an IEP level taken from
                        // SpecialEdLevel, exit code 12 skipped, and a clean-up of student fields
                        // after the update.
                        if (ismember_prior == "True")
                        {
                            if (building_number_prior == cur_building)
                            {
                                entrytype_update_val = "01835"; //continuation student
                            }
                            else
                            {
                                entrytype_update_val = "01821"; //transfer within district
                            }

                            if (entrytype_current != entrytype_update_val)
                            {
                                changed_fields += "EntryType, ";
                                update_current_year = true;
                                eh_update_query.Append(", EntryType = \'" + entrytype_update_val + "\'");
                            }
                        }

                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        // The IEP level comes from last year's SpecialEdLevel, is compared with
                        // the current IepLevel, and is written unquoted; a prior value of "0" is
                        // never copied, and membership is not checked.
                        if (ieplevel_current != iepvalue_prior && iepvalue_prior != "0" && iepvalue_prior != null)
                        {
                            changed_fields += "IepLevel, ";
                            update_current_year = true;
                            eh_update_query.Append(", IepLevel = " + iepvalue_prior);
                        }

                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            if (entrycode_prior != entrycode_current)
                            {
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = \'" + accountabledistrict_prior + "\'");
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = \'" + nonpublicschoolnumber_prior + "\'");

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                if (sequence_id_current < 2)
                                {
                                    switch (exitcode_prior_int)
                                    {
                                        // Exit code 12 is matched first and breaks with no change,
                                        // so those students keep their current-year record as it
                                        // is.
                                        case 12:
                                            {
                                                break;      //don't import enrollment for legacy 12s
                                            }
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                            {
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;

                                                    last_location_code_update_val = exitcode_prior;
                                                    changed_fields += "LastLocation, ";
                                                    update_attendance_record = true;
                                                }

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                            {
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }
                    else if ((yr1 == 2013) || (yr1 == 2012))
                    {
                        // Branch for yr1 2012 and 2013: the entry type is set only in 2013 and
                        // exit code 27 gets its own handling.
                        if (yr1 == 2013 && ismember_prior == "True")
                        {
                            if (building_number_prior == cur_building)
                            {
                                entrytype_update_val = "01835"; //continuation student
                            }
                            else
                            {
                                entrytype_update_val = "01821"; //transfer within district
                            }

                            // The entry type is written for every prior member without comparing
                            // it with the current value, so each of them is listed and updated.
                            changed_fields += "EntryType, ";
                            update_current_year = true;
                            eh_update_query.Append(", EntryType = \'" + entrytype_update_val + "\'");
                        }

                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            if (entrycode_prior != entrycode_current)
                            {
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = " + accountabledistrict_prior);
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = " + nonpublicschoolnumber_prior);

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                if (sequence_id_current < 2)
                                {
                                    switch (exitcode_prior_int)
                                    {
                                        // Code 27 copies only a differing entry code, sets
                                        // DestinationLocation to '0', clears DestinationCode and
                                        // sets the exit date. It then clears membership and
                                        // attendance and writes the last location, without testing
                                        // the current flags.
                                        case 27: //special case for 27, 30, 31 switch before year 2013
                                            {
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }

                                                if (destinationlocation_current != "0") { eh_update_query.Append(", DestinationLocation = \'0\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != null) { eh_update_query.Append(", DestinationCode = null"); changed_fields += "DestinationCode, "; }
                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                ismember_prior = "0";
                                                changed_fields += "IsMember, ";
                                                includeinattendance_prior = "0";
                                                changed_fields += "IncludeInAttendance, ";
                                                update_state_flags = true;

                                                last_location_code_update_val = exitcode_prior;
                                                changed_fields += "LastLocation, ";
                                                update_attendance_record = true;
                                                break;
                                            }
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                            {
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;

                                                    last_location_code_update_val = exitcode_prior;
                                                    changed_fields += "LastLocation, ";
                                                    update_attendance_record = true;
                                                }

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                            {
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }
                    else if (yr1 == 2011)
                    {
                        // Branch for yr1 2011: no entry type or IEP handling, and code 27 is
                        // treated like 2, 3, 10 and 11.
                        if (fostercare_current != fostercare_prior)
                        {
                            changed_fields += "FosterCare, ";
                            update_current_year = true;
                            if ((fostercare_prior != null) && (fostercare_prior.Length > 0))
                                eh_update_query.Append(", FosterCare = " + fostercare_prior);
                        }

                        if (residentdistrict_current != residentdistrict_prior)
                        {
                            changed_fields += "ResidentDistrict, ";
                            update_current_year = true;
                            if ((residentdistrict_prior != null) && (residentdistrict_prior.Length > 0))
                                eh_update_query.Append(", ResidentDistrict = " + residentdistrict_prior);
                        }

                        if (residentcounty_current != residentcounty_prior)
                        {
                            changed_fields += "ResidentCounty, ";
                            update_current_year = true;
                            if ((residentcounty_prior != null) && (residentcounty_prior.Length > 0))
                                eh_update_query.Append(", ResidentCounty = " + residentcounty_prior);
                        }

                        if (exitcode_prior == null || exitcode_prior == "0")
                        {
                            if (entrycode_prior != entrycode_current)
                            {
                                changed_fields += "EntryCode, ";
                                eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                eh_update_query.Append(", FTE = " + fte_prior);
                                if ((accountabledistrict_prior != null) && (accountabledistrict_prior != ""))
                                    eh_update_query.Append(", AccountableDistrict = " + accountabledistrict_prior);
                                if ((nonpublicschoolnumber_prior != null) && (nonpublicschoolnumber_prior != ""))
                                    eh_update_query.Append(", NonPublicSchoolNumber = " + nonpublicschoolnumber_prior);

                                update_current_year = true;
                            }
                        }
                        else if (exitcode_prior_int > 0)
                        {
                            if (exitcode_current == "0" || exitcode_current.Length < 1)
                            {
                                if (sequence_id_current < 2)
                                {
                                    switch (exitcode_prior_int)
                                    {
                                        case 2:
                                        case 3:
                                        case 10:
                                        case 11:
                                        // Code 27 shares the first group's actions, copying
                                        // differing exit fields and the exit date.
                                        case 27:
                                            {
                                                if (entrycode_current != entrycode_prior && entrycode_prior != null && entrycode_prior.Length > 0) { eh_update_query.Append(", EntryCode = " + entrycode_prior); changed_fields += "EntryCode, "; }
                                                if (exitcode_current != exitcode_prior && exitcode_prior != null && exitcode_prior.Length > 0) { eh_update_query.Append(", ExitCode = " + exitcode_prior); changed_fields += "ExitCode, "; }
                                                if (destinationlocation_current != destinationlocation_prior && destinationlocation_prior != null && destinationlocation_prior.Length > 0) { eh_update_query.Append(", DestinationLocation = \'" + destinationlocation_prior + "\'"); changed_fields += "DestinationLocation, "; }
                                                if (destinationcode_current != destinationcode_prior && destinationcode_prior != null && destinationcode_prior.Length > 0) { eh_update_query.Append(", DestinationCode = " + destinationcode_prior); changed_fields += "DestinationCode, "; }

                                                string dte = txt_effective_date.Text;
                                                dte = dte.Replace('/', '-');
                                                eh_update_query.Append(", ExitDate = \'" + dte + "\'");

                                                update_current_year = true;

                                                if (includeinattendance_current || ismember_current)
                                                {
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;

                                                    last_location_code_update_val = exitcode_prior;
                                                    changed_fields += "LastLocation, ";
                                                    update_attendance_record = true;
                                                }

                                                break;
                                            }
                                        case 1:
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 13:
                                        case 14:
                                            {
                                                if (isincludeinstatereporting_current || includeinattendance_current || ismember_current)
                                                {
                                                    isincludeinstatereporting_prior = "0";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "0";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "0";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        case 5:
                                        case 9:
                                        case 29:
                                            {
                                                if (isincludeinstatereporting_current && entrycode_current != entrycode_prior)
                                                {
                                                    eh_update_query.Append(", EntryCode = " + entrycode_prior);
                                                    changed_fields += "EntryCode, ";
                                                    eh_update_query.Append(", FTE = " + fte_prior);
                                                    changed_fields += "FTE, ";

                                                    update_current_year = true;

                                                    isincludeinstatereporting_prior = "1";
                                                    changed_fields += "IsIncludeInStateReporting, ";
                                                    ismember_prior = "1";
                                                    changed_fields += "IsMember, ";
                                                    includeinattendance_prior = "1";
                                                    changed_fields += "IncludeInAttendance, ";
                                                    update_state_flags = true;
                                                }
                                                break;
                                            }
                                        default: break;
                                    }
                                }
                            }
                        }
                    }

                    //finalize Enrollment History update
                    if (update_current_year)
                    {
                        // Counted once per student whose history is updated, however many fields
                        // changed.
                        e_count++;
                        // SequenceID=SequenceID is a no-op assignment that gives every appended
                        // fragment, each starting with a comma, a valid place to follow; the WHERE
                        // targets only the highest current-year record.
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableEnrollmentHistoryV3 + " SET " +
                            " SequenceID=SequenceID" + eh_update_query.ToString() +
                            " WHERE StuRefNum = " + cur_stu_refnum + " AND SequenceID = " + sequence_id_current.ToString() + " ;");
                    }

                    if (update_state_flags)
                    {
                        // All three flags are written together: values changed by the exit cases
                        // plus, for the rest, the prior-year values as read, so this statement can
                        // also copy prior-year flags the switch left alone.
                        t_count++;
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableStudents + " SET IsMember = " +
                            ismember_prior + ", IncludeInAttendance = " + includeinattendance_prior + ", IsIncludeInStateReporting = " + isincludeinstatereporting_prior + " WHERE StuRefNum = " + cur_stu_refnum + " ;");
                    }

                    // For yr1 2014 this reset runs for every student with records in both years,
                    // whether or not anything else changed, and it does not add to any counter or
                    // the changed-field list.
                    if (yr1 == 2014)
                    {
                        //clear out data not used in 2014-15
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableStudents + " SET " + 
                            " IA_d0305_SupplementalServices  = 99, EarlyInterveningServices = 0, StudentOptionTransfer = 99, Homeless = 99, UnaccompaniedYouth = 99, HomelessServedThroughMcKinneyVento = 99, ReasonNoAssessment_ELDA = 99, ReasonNoAssessment_Math = 99, ReasonNoAssessment_Reading = 99, ReasonNoAssessment_Science = 99," +
                            " PreschoolProgramOneType = 99, PreschoolProgramOneHours = 0.0, PreschoolProgramOneSession = null, PreschoolProgramTwoType = 99, PreschoolProgramTwoHours = 0.0, PreschoolProgramTwoSession = null," +
                            " PkFundedBy_CDCC = 0, PkFundedBy_Empowerment = 0, PkFundedBy_HeadStart = 0, PkFundedBy_Other = 0, PkFundedBy_Parent = 0, PkFundedBy_SWVPP = 0, PkFundedBy_Title1 = 0" +
                            " WHERE StuRefNum = " + cur_stu_refnum + " ;");
                    }



                    // Only the exit-copy cases set this flag, so the last-location row is touched
                    // only for students whose exit was carried forward.
                    if (update_attendance_record)
                    {
                        // Makes sure a last-location row exists before the UPDATE, which would
                        // otherwise match no row for a student without one.
                        Attendance.EnsureRecordExists_AttendanceLastLocation(cur_stu_refnum, username_uid);
                        a_count++;
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tableAttLastLocation + " SET LastLocation = " + last_location_code_update_val + " , UpdateUsername = \'" + MySqlHelper.EscapeString(username_uid) + "\' , UpdateDate = NOW()" + " WHERE StuRefNum = " + cur_stu_refnum + ";");
                    }

                    // Every entry ends with ", ", so any non-empty list is longer than 2 and
                    // yields a summary row listing the changed fields, trailing separator
                    // included.
                    if (changed_fields.Length > 2)
                    {
                        DataRow dr_add3 = dt_data_changes.NewRow();
                        dr_add3["FULL_NAME"] = full_name;
                        dr_add3["CHANGED"] = changed_fields;
                        dt_data_changes.Rows.Add(dr_add3);
                    }
                }
            }
        }

        // Each sentence reports its counter against c_count, which includes students skipped for
        // missing records.
        string stu_text = "Active, Attendence, and / or State Reporting flags were updated for " + t_count.ToString() + " of " + c_count.ToString() + " students.";
        string eh_text = " Enrollment History records were updated for " + e_count.ToString() + " of " + c_count.ToString() + " students.";
        string att_text = " Attendance (Last Location Code) was updated for " + a_count.ToString() + " of " + c_count.ToString() + " students.";

        string stu_discrepancy_text = "";

        // The discrepancy sentence stays empty unless the 2020 to 2022 branch recorded at least
        // one student.
        if (dt_tuitionedOutAccountableSchool_discrepancy.Rows.Count > 0)
        {
            stu_discrepancy_text = " NOT UPDATED: Tuitioned Out Accountable School was different but not imported for " + dt_tuitionedOutAccountableSchool_discrepancy.Rows.Count.ToString() + " of " + c_count.ToString() + " students.  For a detailed list see section at the end of this summary.";
        }



        lbl_student_data_change_summary.Text = stu_text;
        lbl_enrollment_history_change_summary.Text = eh_text;
        lbl_attendance_change_summary.Text = att_text;



        lbl_student_tuitionedOutAccountableSchool_summary.Text = stu_discrepancy_text;
        lbl_student_tuitionedOutAccountableSchool.Visible = dt_tuitionedOutAccountableSchool_discrepancy.Rows.Count > 0;
        // The changed-field rows and the discrepancy rows go to separate repeaters, each in the
        // same order the students were processed.
        rpt_summary.DataSource = dt_data_changes;
        rpt_summary.DataBind();

        rpt_student_tuitionedOutAccountableSchool.DataSource = dt_tuitionedOutAccountableSchool_discrepancy;
        rpt_student_tuitionedOutAccountableSchool.DataBind();

        // Swaps the form for the summary; the summary's cancel button swaps them back.
        ph_summary.Visible = true;
        ph_import.Visible = false;


        // d_0 is the short date string saved as the run marker's value, which
        // SetLastCompletedLabel later shows as the last run; d_1 is the same moment reformatted
        // for MySQL.
        string d_0 = String.Format("{0:d}", System.DateTime.Now);
        string d_1 = Common_thread_safe.ReformatDateTimeForMySQL(System.DateTime.Now.ToString());


        // Years before 2024 use the "easier_" key name; SetLastCompletedLabel reads the same two
        // names split at the same year, so both places must change together.
        if (yr1 < 2024)
        {
            Common_thread_safe.SaveKeyValueToPreference(yr2, -1, "easier_import_enrollment_history_prior_year", d_0, username_uid, d_1, conn);
        }
        else
        {
            Common_thread_safe.SaveKeyValueToPreference(yr2, -1, "import_enrollment_history_prior_year", d_0, username_uid, d_1, conn);
        }



        // The shared connection is closed only after the preference save, because that save uses
        // it.
        conn.Close();


        // yr1 = 2023 gives "23-24" in the log line, which reports only the enrollment history
        // count.
        string cur_year_code = String.Format("{0:00}-{1:00}", (yr1 % 100), (yr1 + 1) % 100);
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Enrollment History updated in " + cur_year_code + " for " + e_count.ToString() + " students.");
    }

    /// <summary>
    /// Goes back to the import form and re-runs SetLastCompletedLabel, which, after a successful
    /// import, finds the new marker, shows the last-run text and disables the button.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, System.EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
        SetLastCompletedLabel();
    }

    /// <summary>
    /// Returns true when the import must not run: either a run marker exists for yr2, or the cutoff
    /// date has passed without an override. Only the marker case disables the button here; the
    /// caller handles the other.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        int yr1 = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int yr2 = yr1 + 1;

        lbl_too_late_in_year.Visible = false;

        MySql.Data.MySqlClient.MySqlConnection mainConn = new MySqlConnection(DataAccess.ConnectionString());

        string last_completed_user = "";

        // An override value stored under yr2 lifts the cutoff below; only the last_completed_user
        // output of the next call is shown, so this call's user output is overwritten.
        string override_export_step =
            Common_thread_safe.LoadKeyValueFromPreference(yr2, -1, "allow_enrollment_history_import_after_oct15", "", mainConn, ref last_completed_user);

        string last_completed = "";

        // The key name switches at yr1 2024, matching the key e_UpdateTable saves under.
        if (yr1 < 2024)
        {
            last_completed = Common_thread_safe.LoadKeyValueFromPreference(yr2, -1, "easier_import_enrollment_history_prior_year", "", mainConn, ref last_completed_user);
        }
        else
        {
            last_completed = Common_thread_safe.LoadKeyValueFromPreference(yr2, -1, "import_enrollment_history_prior_year", "", mainConn, ref last_completed_user);
        }




        // Any stored marker means the import already ran for this year; the label names the stored
        // date and user, and the cutoff check is skipped.
        if (!string.IsNullOrEmpty(last_completed))
        {
            lbl_last_completed.Text = "Update Enrollment History from Prior Year has been run for this school year on " + last_completed + " by the user " + last_completed_user;
            lbl_last_completed.Visible = true;
            btn_import.Enabled = false;
            return true;
        }
        // From the date built from yr1, month 10, day 15, onward, the too-late label shows unless
        // an override value is stored; the button is not disabled here, since Page_Load uses the
        // returned true.
        if (DateTime.Today >= new DateTime(yr1, 10, 15) && string.IsNullOrEmpty(override_export_step))
        {
            lbl_too_late_in_year.Visible = true;
            return true;
        }


        return false;
    }

    /// <summary>
    /// Returns false and shows the calendar message in lbl_last_completed when either the first or
    /// the last school day number is 0, meaning not set.
    /// </summary>
    private bool checkDaysSet()
    {
        short day_1 = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        int day_last = PrireTia.Common.GetLastDayOfSchool_DayNumber();
        // Either missing day blocks the import; Page_Load also uses this result to choose which
        // alert to register.
        if (day_1 == 0 || day_last == 0)
        {
            lbl_last_completed.Text = "You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.";
            lbl_last_completed.Visible = true;
            return false;
        }
        return true;
    }
}
