/*
 * Lets a user copy selected Nebraska enrollment-history fields from the prior school year's
 * records into the current year's records, normally once per year. Page_Load gates the page on
 * certification, user privilege 7, a defined first school day and the presence of last year's
 * tables, then decides whether the import button is enabled. The import handler loads current-year
 * students plus current and last-year enrollment history into DataTables, matches them per student
 * by StuRefNum, builds an UPDATE of the differing fields according to the selected year and last
 * year's exit code, and lists the changes in a summary repeater. It then records the run as a
 * preference, which SetLastCompletedLabel reads on every load, after an import and on cancel to
 * block a second run. Each handler reads the selected year from the "schoolSpecsYear" session
 * value.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXSchool;
using BririVio;
using NorleTro;
using DalmeVia;
using DalmeVia_NE;
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class NE_import_enrollment_history_prior_year : System.Web.UI.Page
{
    /// <summary>
    /// Built in the constructor as month/day/year with no zero padding, e.g. 3/7/2024.
    /// </summary>
    private string todays_date;

    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Panel pnl_precertification;
    protected Label Label2;
    protected Panel pnl_normal;
    protected UpdatePanel update_panel_import;
    protected PlaceHolder ph_import;
    protected Label lbl_last_completed;
    protected Label lbl_too_late_in_year;
    protected Label lbl_initial_message;
    protected Label lbl_first_school_day_message;
    protected Label lbl_importer_details;
    protected Label lbl_date_description;
    protected Label lbl_prerun_check;
    protected Label lbl_summary_no_records_changed;
    protected TextBox txt_effective_date;
    protected ListBox lbox_select_search;
    protected PlaceHolder ph_not_available;
    protected Label lbl_not_available;
    protected PlaceHolder ph_import_fromLastYearEnrollmentHistory;
    protected Button btn_import;
    protected PlaceHolder ph_summary;
    protected Button bn_summary_print;
    protected Button bn_summary_cancel;
    protected Panel pnl_summary;
    protected Label lbl_summary;
    protected Label lbl_dropped_students;
    protected Label lbl_enrollment_history_change_summary;
    protected Repeater rpt_summary;
    protected UpdatePanel update_panel_import_enrollment_history;
    protected GridView gv_details;
    protected progress ucProgress;
    protected UpdatePanel update_panel_QuickLinks;
    protected PlaceHolder pnl_details;
    protected LinkButton lb_details;

    public NE_import_enrollment_history_prior_year()
    {
        DateTime today = DateTime.Now.Date;
        todays_date = today.Month.ToString() + "/" + today.Day.ToString() + "/" + today.Year.ToString();
    }

        /// <summary>
        /// All setup runs only on the first request; on postbacks the controls keep the state set
        /// here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, but used only at the end, where a value of 6 shows the
            // details panel.
            int lic_StateRpting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

            if (!Page.IsPostBack)
            {
                // Convert.ToInt16 turns a missing session value into 0.
                short selected_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;

            // The page stops here only when both checks fail; either readiness check passing lets
            // it continue. This gate runs before the privilege check, so an unprivileged user on
            // an unready year sees the precertification panel rather than being redirected.
            if (!Certification.IsNebraskaCertified(selected_school_year)
                && !Certification.IsNebraskaAttendanceAndEnrollmentHistoryReady(selected_school_year))
            {
                //display message that this process cannot be run prior to certification.
                pnl_precertification.Visible = true;
                pnl_normal.Visible = false;
                return;
            }
            //check privs
                if (!CurrentUserSettings.GetCurrentUserPriv(7))
                {
                    // Redirect ends the current response, so nothing below runs for users without
                    // privilege 7.
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }

            // Worked example for selected year 2023: plus one is 2024, minus one is 2022, and
            // minus two is computed from minus one plus one, giving 2023, so the message reads
            // "end of the 2022/2023 school year".
            int schoolYearPlusOne = selected_school_year + 1;
            int schoolYearMinusOne = selected_school_year - 1;
            int schoolYearMinusTwo = schoolYearMinusOne + 1;

            string first_day_not_set_message = @"First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";

            string continue_message = "This process updates/overwrites the " + selected_school_year.ToString() + "/" + schoolYearPlusOne.ToString() +
                                        " enrollment history for each student with the most recent information from the end of the " + schoolYearMinusOne.ToString() + "/" + schoolYearMinusTwo.ToString() +
                                        " school year. This is typically done before making edits in the enrollment history for the " + selected_school_year.ToString() +
                                        "/" + schoolYearPlusOne.ToString() + " school year. Proceed?";

            string tablename_enrollment_history = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");
            string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
            string sysinfo_school = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
            // Takes the first row of the admin-info table, so that table must hold at least one
            // row; a FirstSchoolDayNumber of 0 means the first day has not been set.
            int num_day_firstschool = Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysinfo_school + ";").Rows[0]["FirstSchoolDayNumber"]);

            bool dayPassesInspection = true;
            // An unset first day shows the label and a browser alert, and clears
            // dayPassesInspection, which later keeps the import button disabled.
            if (num_day_firstschool == 0)
            {
                lbl_first_school_day_message.Text = first_day_not_set_message;
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); </script>", false);
                dayPassesInspection = false;
            }

            lbl_prerun_check.Text = "";
            lbl_prerun_check.Visible = false;

            // Counts every current-year enrollment-history record, not distinct students, so a
            // student with several records is counted several times.
            DataTable dtCount = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tablename_enrollment_history + ";");
            // Same count limited to records whose student row is flagged for state reporting; used
            // only in the message below.
            DataTable dtCount2 = DataAccess.RunSqlQuerywithDataTable(@"SELECT e.StuRefNum,s.IsIncludeInStateReporting "
                                                                        + " FROM " + tablename_enrollment_history + " e "
                                                                        + " LEFT JOIN " + tablename_students + " s "
                                                                        + " ON e.StuRefNum = s.StuRefNum "
                                                                        + " WHERE IsIncludeInStateReporting = 1 ;");


            // With existing records the prompt is prefixed with the counts, e.g. "120 Enrollment
            // History records exist for the year 2023/2024 with 95 of them checked for State
            // Reporting." plus the continue message.
            if (dtCount.Rows.Count > 0)
            {
                //button and label stuff
                lbl_initial_message.Text = dtCount.Rows.Count.ToString() + " Enrollment History records exist for the year " + selected_school_year.ToString() + "/" + schoolYearPlusOne.ToString()
                                            + " with " + dtCount2.Rows.Count.ToString() + " of them checked for State Reporting. " + continue_message;
                lbl_initial_message.Visible = true;

                lbl_importer_details.Visible = true;
                lbl_importer_details.Text = "This process will only import data from the prior year if the prior year's enrollment history has no exit code or an exit code of 299 End of School Year.";
            }
            else
            {
                lbl_initial_message.Text = continue_message;
                lbl_initial_message.Visible = true;                

                lbl_importer_details.Visible = false;
                lbl_importer_details.Text = "";
            }

            // True only when the first day in the day list yields an effective date.
            bool dateIsReady = LoadDays();

            // True when the import is already recorded for this year, or when it is too late in
            // the year without an override.
            bool importerHasBeenRun = SetLastCompletedLabel(); //this also sets whether importer has been run, or cannot be run because it is too late in the year.

            // Years up to 2019 get the not-available panel; later years get the import panel.
            ph_not_available.Visible = (selected_school_year <= 2019);
            ph_import_fromLastYearEnrollmentHistory.Visible = selected_school_year > 2019;

            if (selected_school_year > 2019)
            {
                // The button needs all four conditions: a first school day, no recorded run or
                // lateness block, an effective date and both of last year's tables present.
                btn_import.Enabled = dayPassesInspection && !importerHasBeenRun && dateIsReady && DataReadyForImport(ref lbl_prerun_check);

                btn_import.ForeColor = System.Drawing.Color.Black;

                lbl_date_description.Visible = !dateIsReady;

                // DataReadyForImport fills lbl_prerun_check's text when it fails, so the label is
                // shown only with that reason.
                lbl_prerun_check.Visible = !DataReadyForImport(ref lbl_prerun_check); //uses the value set inside the called function.

                //make button appear grayed out, if it's not working
                if ((!dateIsReady || !DataReadyForImport(ref lbl_prerun_check)))
                {
                    // The button is grayed only for a missing date or missing last-year data; a
                    // disabled button for the other reasons keeps black text.
                    btn_import.ForeColor = System.Drawing.Color.Gray;
                }
            }



            // Called again after the button logic; when a run is recorded it disables the button
            // itself, so a prior run always ends with the button off, including for years up to
            // 2019.
            SetLastCompletedLabel();
            BuildDetailsList();

            // The details link and list are shown only when the building's state-reporting setting
            // is 6.
            pnl_details.Visible = (lic_StateRpting == 6);
        }
    }

    /// <summary>
    /// Builds a one-column table of fixed help text, with empty strings as spacer rows, and binds
    /// it to gv_details.
    /// </summary>
    protected void BuildDetailsList()
    {
        DataTable dt_details = new DataTable();
        DataColumn col_details = new DataColumn();
        col_details = new DataColumn();
        col_details.DataType = System.Type.GetType("System.String");

        col_details.ColumnName = "Description";
        dt_details.Columns.Add(col_details);

        dt_details.Rows.Add(new object[] { "Import Enrollment History from Prior Year does the following:" });
        dt_details.Rows.Add(new object[] { "" });
        dt_details.Rows.Add(new object[] { "Prerequisites:" });
        dt_details.Rows.Add(new object[] { "Must wait for the certified build each year, typically available in early or mid summer." });
        dt_details.Rows.Add(new object[] { "Only for students who are checked for State Reporting in the current year." });
        dt_details.Rows.Add(new object[] { "Make sure that all students have a default enrollment history record before attempting this process.  Editing the First Day of School for the district will generate the default enrollment history records." });
        dt_details.Rows.Add(new object[] { "" });
        dt_details.Rows.Add(new object[] { "Actions:" });
        dt_details.Rows.Add(new object[] { "If student's exit code from prior year was not set, the following data will be brought forward from the prior year: Entry Code, ResidencyStatus, DistrictOfResidence, SchoolOrResidence, FTE." });

        gv_details.DataSource = dt_details;
        gv_details.DataBind();
    }


    /// <summary>
    /// Binds the day list (DayNumber as value, DayName as text), selects its first entry and turns
    /// that entry's text into the hidden effective-date textbox; returns true only when that
    /// worked.
    /// </summary>
    protected bool LoadDays()
    {
        bool effectiveDateIsAccepted = false;

        DataTable dt = Common.LoadDays();

        lbox_select_search.DataValueField = "DayNumber";
        lbox_select_search.DataTextField = "DayName";
        lbox_select_search.Items.Clear();
        lbox_select_search.DataSource = dt;
        lbox_select_search.DataBind();

        // The first day in the list is treated as the effective date; the list and textbox stay
        // hidden, so the user never changes it.
        lbox_select_search.SelectedIndex = 0;
        lbox_select_search.Visible = false;
        txt_effective_date.Visible = false;


        //the .Length check on selected_day prevents a crash if the first day is not yet set in the calender
        string selected_day = "";

        try
        {
            // With no selected item SelectedItem is null and this throws; the catch turns that
            // into a false result.
            selected_day = lbox_select_search.SelectedItem.Text;
        }
        catch
        {
            //this should be unreachable, because the first day should was already checked for calander errors and a warning was posted.

            return false;
        }

        // The text needs at least ten characters, because its first ten are taken as the date and
        // reformatted for MySQL.
        if (selected_day.Length > 1)
        {
            //strip the day number and date portion, rearrange the date as yyyy/mm/dd, put it into the effective date textbox
            txt_effective_date.Text = Common_thread_safe.ReformatDateForMySQL(selected_day.Substring(0, 10));

            effectiveDateIsAccepted = true;
        }
        else //else show days not appearing? This should be unreachable now because days should be in mysql on the first day of school.
        {
            // Shows the date description when the first entry's text is a single character or
            // empty.
            lbl_date_description.Visible = true;
        }

        return effectiveDateIsAccepted;
    }

    /// <summary>
    /// Checks that last year's Students table exists, then last year's EnrollmentHistory_NE table;
    /// the first missing one writes its reason into errorMessage and returns false.
    /// </summary>
    protected bool DataReadyForImport(ref Label errorMessage)
    {
        string tablename_student_last_year = SqlTableDefinitions.GetALastYearTablename("Students");
        string tablename_enrollment_history = SqlTableDefinitions.GetALastYearTablename("EnrollmentHistory_NE");

        //return false is unable to import because prior year has not been certified
        if (!SqlGenericFunctions.TableExists(tablename_student_last_year))
        {
            errorMessage.Text = "Unable to import Enrollment History because there is no Student data for last year.";
            return false;
        }
        if (!SqlGenericFunctions.TableExists(tablename_enrollment_history))
        {
            errorMessage.Text = "Unable to import Enrollment History because there is no Enrollment History data for last year.";
            return false;
        }

        return true;
    }


    /// <summary>
    /// Runs the import. Only students who have both a last-year and a current-year record are
    /// compared, and only the latest current-year record of each student is updated.
    /// </summary>
    protected void ImportEnrollmentHistory_FromLastYearEnrollmentHistory(Object sender, System.EventArgs e)
    {
        // The current user's name is passed to the per-student enrollment loader and saved with
        // the preference that records this run.
        string UserObjInfo = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        int studentCount = 0;
        int processCount = 0;

        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_lastyear_students = SqlTableDefinitions.GetALastYearTablename("Students");
        string tablename_enrollment_history = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");


        int selected_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int schoolYearPlusOne = selected_school_year + 1;

        // Every current-year student except grade 98, in name order; this table drives the loop
        // and the "of N students" total.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , BuildingNumber , DbBuildingNumber , IsIncludeInStateReporting "
                                                            + " , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF "
                                                            + " FROM " + tablename_students + " WHERE Grade != 98 "
                                                            + " ORDER BY LastName, FirstName ");

        // Current-year records sorted by descending SequenceID within each student; Select without
        // a sort keeps this load order, so the first match below is the student's highest
        // SequenceID.
        DataTable dt_now = DataAccess.RunSqlQuerywithDataTable(@"SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName, e.EntryCode, e.ExitCode, e.EntryDate, e.ExitDate, e.FTE, e.ResidencyStatus, e.DistrictOfResidence, e.SchoolOfResidence, e.CreationDate, e.UpdateDate, s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber, s.DbBuildingNumber,
	                                            CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF
                                                FROM " + tablename_enrollment_history + @" e
                                                LEFT JOIN " + tablename_students + @" s 
                                                    ON s.StuRefNum = e.StuRefNum 
                                                WHERE s.Grade != 98 
                                                ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;"
                                                );

        string tablename_eh_lastyear = SqlTableDefinitions.GetALastYearTablename("EnrollmentHistory_NE");

        // Last year's records with the same ordering, so the first match is the student's latest
        // prior-year record.
        DataTable dt_last = DataAccess.RunSqlQuerywithDataTable(@"SELECT e.StuRefNum, e.SequenceID, s.LastName, s.FirstName, 
                                                e.EntryCode, e.ExitCode, e.EntryDate, e.ExitDate, e.FTE, e.ResidencyStatus, e.DistrictOfResidence, e.SchoolOfResidence, s.IsIncludeInStateReporting, s.IncludeInAttendance, s.IsMember, s.BuildingNumber, s.SpecialEdLevel, s.IepValue , 
CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF
                                                FROM " + tablename_eh_lastyear + @" e
                                                LEFT JOIN " + tablename_lastyear_students + @" s 
                                                    ON s.StuRefNum = e.StuRefNum 
                                                WHERE s.Grade != 98 
                                                ORDER BY s.LastName, s.FirstName, e.SequenceID DESC;");

        //Table for change details
        System.Data.DataTable dt_changes = new System.Data.DataTable();
        // Two string columns, FULL_NAME and CHANGED, one row per changed student, bound to the
        // summary repeater.
        System.Data.DataColumn cols = new System.Data.DataColumn();
        cols = new System.Data.DataColumn();
        cols.DataType = System.Type.GetType("System.String");

        cols.ColumnName = "FULL_NAME";
        dt_changes.Columns.Add(cols);

        cols = new System.Data.DataColumn();
        cols.DataType = System.Type.GetType("System.String");

        cols.ColumnName = "CHANGED";
        dt_changes.Columns.Add(cols);


        string stu_refnum;
        string building_number;
        string dbbuilding_number;
        string fullname;

        // Declared outside the loop but reassigned whenever a current-year record is found, and
        // read only in that branch.
        string residency_currentyear = "";
        string district_currentyear = "";
        string school_currentyear = "";
        string fte_currentyear = "";



        for (int student_count = 0; student_count < dt.Rows.Count; student_count++)
        {
            // Counts every student in dt, including those later skipped for lack of records.
            studentCount += 1;

            //Get data from Students table
            stu_refnum = dt.Rows[student_count]["StuRefNum"].ToString();
            building_number = dt.Rows[student_count]["BuildingNumber"].ToString();
            dbbuilding_number = dt.Rows[student_count]["DbBuildingNumber"].ToString();
            fullname = dt.Rows[student_count]["FullNameLF"].ToString();

            //Get data from last year of Enrollment history 
            string last_year_select_EH = "StuRefNum = " + stu_refnum;
            // The filter puts StuRefNum in unquoted, so it relies on the value being numeric.
            DataRow[] foundEHLastYear = dt_last.Select(last_year_select_EH);

            // Called for each student before the lookup below; dt_now was queried before the loop,
            // so anything this call writes is not seen by this run's comparisons.
            NorleTro.Student.LoadEnrollmentRecord_NE(stu_refnum, dbbuilding_number, true, UserObjInfo);


            //Get data from current year of Enrollment history 
            string current_year_select_EH = "StuRefNum = " + stu_refnum;
            DataRow[] foundEHCurrentYear = dt_now.Select(current_year_select_EH);






            // Students without a last-year record are skipped and produce no update and no summary
            // row.
            if (foundEHLastYear.Length != 0)
            {
                DataRow foundRowEHLastYear = foundEHLastYear[0];
                string entry_code_lastyear = foundRowEHLastYear["EntryCode"].ToString();

                string exit_code_lastyear = foundRowEHLastYear["ExitCode"].ToString();
                int exit_code_number = 0;
                if (exit_code_lastyear != null && exit_code_lastyear.Length > 0)
                {
                    // A non-empty exit code that is not a whole number makes Convert.ToInt32
                    // throw, which ends the import.
                    exit_code_number = Convert.ToInt32(exit_code_lastyear);
                }

                string residency_lastyear = foundRowEHLastYear["ResidencyStatus"].ToString();
                string district_lastyear = foundRowEHLastYear["DistrictOfResidence"].ToString();
                string school_lastyear = foundRowEHLastYear["SchoolOfResidence"].ToString();
                string fte_lastyear = foundRowEHLastYear["FTE"].ToString();


                // Students without a current-year record are skipped as well.
                if (foundEHCurrentYear.Length != 0)
                {
                    DataRow foundRowEHCurrentYear = foundEHCurrentYear[0];
                    string entry_code_currentyear = foundRowEHCurrentYear["EntryCode"].ToString();

                    string exit_code_currentyear = foundRowEHCurrentYear["ExitCode"].ToString();

                    residency_currentyear = foundRowEHCurrentYear["ResidencyStatus"].ToString();
                    district_currentyear = foundRowEHCurrentYear["DistrictOfResidence"].ToString();
                    school_currentyear = foundRowEHCurrentYear["SchoolOfResidence"].ToString();
                    fte_currentyear = foundRowEHCurrentYear["FTE"].ToString();



                    string creation_date_currentyear = foundRowEHCurrentYear["CreationDate"].ToString();
                    string update_date_currentyear = foundRowEHCurrentYear["UpdateDate"].ToString();

                    // The SequenceID of the student's latest current-year record, used with
                    // StuRefNum to target exactly one row in the UPDATE.
                    int sequence_id = Convert.ToInt32(foundEHCurrentYear[0]["SequenceID"]);


                    string stuname_updated_cols = "";
                    bool need_to_update = false;

                    StringBuilder builder = new StringBuilder();

                    // The copy rules depend on the selected year. From 2021, only residency,
                    // district, school and FTE are copied; EntryCode is not.
                    if (selected_school_year >= 2021)
                    {
                        // Last year's record qualifies when its exit code is empty, "0" or "299";
                        // e.g. an exit code of "200" copies nothing.
                        if (string.IsNullOrEmpty(exit_code_lastyear) || exit_code_lastyear == "0" || exit_code_lastyear == "299")
                        {
                            // Values are compared as their ToString text, and each difference
                            // appends both a column name for the summary and a ", column =
                            // 'value'" fragment for the SET clause.
                            if (residency_lastyear != residency_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "ResidencyStatus, ";
                                builder.Append(", ResidencyStatus = '" + MySqlHelper.EscapeString(residency_lastyear) + "'");
                                need_to_update = true;
                            }
                            if (district_lastyear != district_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "DistrictOfResidence, ";
                                builder.Append(", DistrictOfResidence = '" + MySqlHelper.EscapeString(district_lastyear) + "'");
                                need_to_update = true;
                            }
                            // A blank prior-year school of residence never replaces the current
                            // value.
                            if (school_lastyear != school_currentyear && school_lastyear.Trim() != "")//don't overwrite with blank
                            {
                                stuname_updated_cols = stuname_updated_cols + "SchoolOfResidence, ";
                                builder.Append(", SchoolOfResidence = '" + MySqlHelper.EscapeString(school_lastyear) + "'");
                                need_to_update = true;
                            }
                            if (fte_lastyear != fte_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "FTE, ";
                                builder.Append(", FTE = '" + MySqlHelper.EscapeString(fte_lastyear) + "'");
                                need_to_update = true;
                            }
                        }
                    }
                    else if (selected_school_year == 2020)
                    {
                        if (exit_code_lastyear == null || exit_code_lastyear == "0" || exit_code_lastyear == "299")
                        {
                            if (entry_code_lastyear != entry_code_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "EntryCode, ";
                                builder.Append(", EntryCode = '" + MySqlHelper.EscapeString(entry_code_lastyear) + "'");
                                need_to_update = true;
                            }
                            if (residency_lastyear != residency_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "ResidencyStatus, ";
                                builder.Append(", ResidencyStatus = '" + MySqlHelper.EscapeString(residency_lastyear) + "'");
                                need_to_update = true;
                            }
                            if (district_lastyear != district_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "DistrictOfResidence, ";
                                builder.Append(", DistrictOfResidence = '" + MySqlHelper.EscapeString(district_lastyear) + "'");
                                need_to_update = true;
                            }
                            if (school_lastyear != school_currentyear && school_lastyear.Trim() != "")//don't overwrite with blank
                            {
                                stuname_updated_cols = stuname_updated_cols + "SchoolOfResidence, ";
                                builder.Append(", SchoolOfResidence = '" + MySqlHelper.EscapeString(school_lastyear) + "'");
                                need_to_update = true;
                            }
                            if (fte_lastyear != fte_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "FTE, ";
                                builder.Append(", FTE = '" + MySqlHelper.EscapeString(fte_lastyear) + "'");
                                need_to_update = true;
                            }
                        }
                    }
                    else if (selected_school_year == 2019)
                    {
                        if (exit_code_lastyear == null || exit_code_lastyear == "0")
                        {
                            if (entry_code_lastyear != entry_code_currentyear)
                            {
                                stuname_updated_cols = stuname_updated_cols + "EntryCode, ";
                                builder.Append(", EntryCode = '" + MySqlHelper.EscapeString(entry_code_lastyear) + "'");
                                need_to_update = true;
                            }
                        }
                    }

                    //update current year enrollment records with last year's enrollment history records


                    if (need_to_update)
                    {
                        // processCount counts students whose record was actually updated, which is
                        // the first number in the summary.
                        processCount += 1;

                        // "SequenceID=SequenceID" is a no-op assignment that lets each appended
                        // fragment begin with a comma; e.g. a builder of ", FTE = '1'" gives "SET
                        // SequenceID=SequenceID, FTE = '1' WHERE StuRefNum = '...' AND SequenceID
                        // = 3".
                        DataAccess.RunNonQueryTransaction("UPDATE " + tablename_enrollment_history + @" SET  SequenceID=SequenceID"
                                                                + builder.ToString()
                                                                + @" WHERE StuRefNum = '" + MySqlHelper.EscapeString(stu_refnum) + @"' AND SequenceID = " + sequence_id.ToString() + @" ;"
                                                                );

                    }


                        // The column list is non-empty exactly when an update was sent, and keeps
                        // its trailing separator, e.g. "ResidencyStatus, FTE, ".
                        if (stuname_updated_cols.Length > 2)
                        {
                            System.Data.DataRow changed = dt_changes.NewRow();
                            changed["FULL_NAME"] = fullname;
                            changed["CHANGED"] = stuname_updated_cols;
                            dt_changes.Rows.Add(changed);
                        }
                }
            }
        }

        // One connection is shared by the dropped-student update and the preference save, then
        // closed after both.
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // Two-digit year pair with no separator, e.g. 2023 gives "2324".
        string year_two_to_three = string.Format("{0:00}{1:00}", selected_school_year % 100, (selected_school_year + 1) % 100);
        BririVio.EnrollmentHistory_thread_safe.UpdatePreviouslyDroppedStudents(conn, year_two_to_three);

        //final summary
        string summaryText = " Enrollment History records were updated for " + processCount.ToString() + " of " + studentCount.ToString() + " students.";

        lbl_enrollment_history_change_summary.Text = summaryText;
        rpt_summary.DataSource = dt_changes;
        rpt_summary.DataBind();

        ph_summary.Visible = true;
        ph_import.Visible = false;

        //log run to preferences table
        string last_completed = System.DateTime.Now.ToString("d");

        string dateTimeImporterRan = Common_thread_safe.ReformatDateTimeForMySQL(System.DateTime.Now.ToString());

        // Before 2024 the key includes the year and is saved under the selected year; from 2024 a
        // fixed key is saved under the following year.
        if (selected_school_year < 2024)
        {
            Common_thread_safe.SaveKeyValueToPreference(selected_school_year, -1, "NE_import_enrollment_history_prior_year" + selected_school_year.ToString(), last_completed, UserObjInfo, dateTimeImporterRan, conn);
        }
        else
        {
            Common_thread_safe.SaveKeyValueToPreference(schoolYearPlusOne, -1, "import_enrollment_history_prior_year", last_completed, UserObjInfo, dateTimeImporterRan, conn);
        }


        conn.Close();

        // Refreshes the last-run label and disables the import button now that the run is
        // recorded.
        SetLastCompletedLabel();

        // Hyphenated year pair for the log, e.g. 2023 gives "23-24".
        string year_two_to_three_string = string.Format("{0:00}-{1:00}", selected_school_year % 100, (selected_school_year + 1) % 100);
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Enrollment History updated in " + year_two_to_three_string + " for " + processCount.ToString()
                                                                            + " students.");
    }
    /// <summary>
    /// Returns from the summary to the import view; the button stays disabled until a full page
    /// load recomputes it.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;

        btn_import.Enabled = false;
        SetLastCompletedLabel();
    }

    /// <summary>
    /// Reads the late-import override and the last-run date, both stored under the year after the
    /// selected one. It returns true and disables the button when a run is recorded. It also
    /// returns true when today is on or after October 15 of the selected year and no override is
    /// set, e.g. selected year 2024 with today 2024-11-01. Otherwise it returns false.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        //return a value based on whether importer was run. This is used to disable the button so that it cannot be accidentally pressed twice.
        //set this to true only when run and there is data in the Preferences table.

        int selected_school_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int schoolYearPlusOne = selected_school_year + 1;

        lbl_too_late_in_year.Visible = false;


        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        string preference_last_modified_by = "";
        string allowEnrollmentHistoryUpdateIfTooLate = "";

        // Any non-empty value for this key lifts the October 15 cutoff.
        allowEnrollmentHistoryUpdateIfTooLate = Common_thread_safe.LoadKeyValueFromPreference(schoolYearPlusOne, -1, "allow_enrollment_history_import_after_oct15", "", conn, ref preference_last_modified_by);



        string date_importer_last_run = "";
        // The key choice matches the one the import handler uses when saving: a per-year key
        // before 2024, a fixed key from 2024 on.
        if (selected_school_year < 2024)
        {
            date_importer_last_run = Common_thread_safe.LoadKeyValueFromPreference(schoolYearPlusOne, -1, "NE_import_enrollment_history_prior_year" + selected_school_year.ToString(), "", conn, ref preference_last_modified_by);
        }
        else
        {
            date_importer_last_run = Common_thread_safe.LoadKeyValueFromPreference(schoolYearPlusOne, -1, "import_enrollment_history_prior_year", "", conn, ref preference_last_modified_by);

        }

        if (!string.IsNullOrEmpty(date_importer_last_run))
        {
            // The ref argument holds the user who last modified the preference read most recently,
            // i.e. the last-run entry.
            lbl_last_completed.Text = "Update Enrollment History from Prior Year has been run for this school year on " + date_importer_last_run + " by the user " + preference_last_modified_by;
            lbl_last_completed.Visible = true;
            btn_import.Enabled = false;
            return true;
        }
        else if (DateTime.Today >= new DateTime(selected_school_year, 10, 15) && string.IsNullOrEmpty(allowEnrollmentHistoryUpdateIfTooLate))
        {
            // This branch shows the too-late label but leaves the button alone; callers use the
            // true result to disable it.
            lbl_too_late_in_year.Visible = true;
            return true;
        }
        else
        {
            // Not yet run and not past the cutoff, or past it with the override set.
            return false;
        }
    }
}
