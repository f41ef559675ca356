/*
 * Runs an administrator's import that creates ProgramHistory rows for the school year held in
 * Session["schoolSpecsYear"], then shows a summary of rows created, rows already present and, for
 * later years, rows skipped because the program was exited. Page_Load checks privilege 7, fills
 * the default begin date from the year's first school day, and adapts instructions, checkboxes and
 * summary groups to the year. btn_import_Click picks the path by year. For 2016 and 2017 it copies
 * rows from the ProgramsFact table and from student demographic flags; from 2018 on it carries
 * open records forward from last year's ProgramHistory for the ticked program types. Every click
 * then saves a per-year preference, which SetLastCompletedLabel reads back to show who ran the
 * import and when.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Linq;
using System.Configuration;
using System.Data.SqlTypes;
using System.Globalization;
using System.Drawing;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using PrireTia;
using GalmeNia;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

/// <summary>
/// Each handler reads the school year again from Session["schoolSpecsYear"], and each import loads
/// its own DataTables. As a result, no instance field passes data between the methods apart from
/// the page controls themselves.
/// </summary>
public class NE_Import_ProgramHistory : System.Web.UI.Page
{
    string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    /// <summary>
    /// The protected fields are the controls that the handlers show, hide, enable and fill.
    /// ph_import holds the input form and ph_summary the result view. The import methods switch
    /// from the form to the summary when they produced entries, and btn_cancel_summary_Click
    /// switches back.
    /// </summary>
    protected Panel pnl_normal;
    protected UpdatePanel update_panel_import;
    protected PlaceHolder ph_import;
    protected Label lbl_last_completed;
    protected Label lbl_instructions_prior_to_2016;
    protected Label lbl_instructions_starting_2018;
    protected Label lbl_instructions_2016_2017;
    protected Label Label1;
    protected Label Label3;
    protected Label lbl_prerun_check;
    protected Label lbl_summary_no_records_changed;
    protected Label lbl_initial_message;
    protected Label lbl_date_description;
    protected PlaceHolder ph_effective_dates;
    protected Label lbl_effective_date;
    /// <summary>
    /// Holds the begin date for new rows. SetDefaultBeginDate fills it from the day table on first
    /// load, and both import paths read it on click. The prior-year path splits it on slashes as
    /// month/day/year, so a value without two slashes fails there.
    /// </summary>
    protected TextBox txt_effective_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_end_date;
    /// <summary>
    /// The end date is optional. When it is left empty, every import path writes EndDate as SQL
    /// NULL, so the rows it creates stay open.
    /// </summary>
    protected TextBox txt_end_date;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Label lbl_no_date_set;
    protected Label lbl_checkboxes;
    /// <summary>
    /// These boxes select which program types the prior-year import carries forward. In the 2016
    /// and 2017 path they only change the "Record Types Specified" text, because neither of the
    /// imports used there reads them.
    /// </summary>
    protected CheckBox cb_career_education;
    protected CheckBox cb_early_childhood;
    protected CheckBox cb_ell;
    protected CheckBox cb_gifted_and_talented;
    protected CheckBox cb_homeless;
    protected CheckBox cb_rule_18;
    protected CheckBox cb_section_504;
    protected CheckBox cb_title_i;
    protected Button btn_import;
    protected PlaceHolder ph_summary;
    protected Button bn_summary_print;
    protected Button bn_summary_cancel;
    protected Panel pnl_summary;
    protected Label lbl_summary;
    protected Label lbl_effective_date_in_summary;
    protected PlaceHolder ph_summary_pre_1819;
    protected Label lbl_program_history_records_created_from_prog_fact;
    protected Label lbl_program_history_records_created_from_stu_demo;
    protected PlaceHolder ph_summary_starting_1819;
    protected Label lbl_program_history_records_created;
    protected Label lbl_program_history_records_existed;
    protected Label lbl_program_history_records_exited;
    protected Label lbl_record_types_specified;
    protected Label lbl_records_created;
    /// <summary>
    /// The three repeaters bind to two-column tables (FULL_NAME, CHANGED) that the imports build.
    /// Each repeater and its label are shown only when the matching count is above zero.
    /// </summary>
    protected Repeater rpt_records_created;
    protected Label lbl_records_existed;
    protected Repeater rpt_records_existed;
    protected Label lbl_records_exited;
    protected Repeater rpt_records_exited;
    protected progress ucProgress;

    /// <summary>
    /// Does its setup only on the first request. Postbacks from the import button skip all of it,
    /// including the privilege check, the calendar checks and the default date lookup.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Response.Redirect with a single argument ends the current response, so a user
            // without privilege 7 never reaches the setup below.
            if (!CurrentUserSettings.GetCurrentUserPriv(7)) //If the user does not have the View-Admin Import privilege redirect them to the NotAuth page
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Convert.ToInt16 turns a null session value into 0, which falls into the before-2016
            // branches below. Every other method in the page reads the year the same way, so they
            // all agree on it.
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The message is prepared but hidden here. It is turned on by SetDefaultBeginDate or
            // by the lock-down branch below.
            lbl_date_description.Text = "Please specify First and Last Day of School on Attendance-Calendar-Days before importing Program History data from prior year.";
            lbl_date_description.Visible = false;
            btn_import.Enabled = true;
            btn_import.ForeColor = System.Drawing.Color.Black;

            // This check only raises an alert and disables nothing. Disabling the form depends on
            // SetDefaultBeginDate and, for years after 2022, on checkDaysSet.
            if (Common.GetFirstDayOfSchool_DayNumber() == 0)// If first and last day of school have not been set display an error message
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); </script>", false);
                // 2017 import, allow the process to continue, we only need it to default the file date.
            }

            // When no begin date can be found, every input is locked: the import button, all eight
            // checkboxes, both calendar pickers and both date boxes. This way the form cannot be
            // posted without an effective date in txt_effective_date.
            if (!SetDefaultBeginDate()) // If the date has not been set disable most of the page
            {
                lbl_date_description.Visible = true;
                btn_import.Enabled = false;
                btn_import.ForeColor = System.Drawing.Color.Gray;
                cb_career_education.Enabled = false;
                cb_early_childhood.Enabled = false;
                // various SPED flags must be selected one at a time due to volume
                cb_ell.Enabled = false;
                cb_gifted_and_talented.Enabled = false;
                cb_homeless.Enabled = false;
                cb_rule_18.Enabled = false;
                cb_section_504.Enabled = false;
                cb_title_i.Enabled = false;
                img_btn1.Enabled = false;
                img_btn2.Enabled = false;
                CalendarExtender1.Enabled = false;
                CalendarExtender2.Enabled = false;
                txt_effective_date.Enabled = false;
                txt_end_date.Enabled = false;
            }

            // checkDaysSet needs both the first and the last day numbers, which is stricter than
            // the first-day check above. It writes its warning into lbl_last_completed, and
            // SetLastCompletedLabel may replace that text a few steps later.
            bool status = checkDaysSet();
            if (!status)
            {
                // This alert uses the same type and key as the one above. ScriptManager registers
                // a script block only once per type and key, so when both checks fail the user
                // still sees a single alert.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); </script>", false);
            }

            // Only years after 2022 lock the button when the calendar days are not set. For
            // earlier years the button keeps the state SetDefaultBeginDate left it in. For
            // example, year 2022 with no last day set keeps the button enabled if a first-day date
            // was found.
            if ((schoolSpecsYear > 2022) && (status == false))
            {
                btn_import.Enabled = false;
            }

            // Runs after checkDaysSet, so when a previous run is recorded for this year, its
            // message replaces the calendar warning in the shared label.
            SetLastCompletedLabel();

            // The instruction labels split the years into below 2016, 2016 to 2017, and 2018 on.
            // The year 0 produced by an empty session shows the earliest set.
            lbl_instructions_prior_to_2016.Visible = (schoolSpecsYear < 2016);
            lbl_instructions_2016_2017.Visible = ((schoolSpecsYear == 2016) || (schoolSpecsYear == 2017));
            lbl_instructions_starting_2018.Visible = (schoolSpecsYear >= 2018);
            ph_effective_dates.Visible = true;
            // placeholder for summary display
            ph_summary_pre_1819.Visible = (schoolSpecsYear == 2016) || (schoolSpecsYear == 2017);
            ph_summary_starting_1819.Visible = (schoolSpecsYear >= 2018);
            // various SPED flags must be selected one at a time due to volume
            cb_ell.Visible = (schoolSpecsYear < 2018);
            cb_gifted_and_talented.Visible = (schoolSpecsYear < 2018);
            update_panel_import.Update();
        }
    }

    /// <summary>
    /// Returns true only when the year's first school day number is non-zero and that day has a
    /// non-empty DayDate in the day table. In that case the date is written into
    /// txt_effective_date. Any other outcome makes lbl_date_description visible and returns false,
    /// which leads Page_Load to lock the whole form.
    /// </summary>
    protected bool SetDefaultBeginDate()
    {
        //First day of school
        bool date_set = false;
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a year tag from the last two digits of the school year followed by that number
        // plus one. For example, 2023 gives "23" and then "2324". The addition does not wrap, so
        // 2099 gives "99100". The tag selects the year's SysInfo_AdminInfo table name.
        string year_before_last_year = (schoolSpecsYear % 100).ToString();
        string last_year = year_before_last_year + ((schoolSpecsYear % 100) + 1);
        //Get days
        System.Data.DataTable dt_days = PrireTia.Common.LoadDays();

        string sysinfo_adminInfo_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", last_year, 0);
        // Rows[0] throws when the admin table has no rows. Convert.ToInt16 throws on a DBNull
        // FirstSchoolDayNumber. So a year whose admin row is absent or incomplete fails here
        // rather than returning false.
        short first_school_day = Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysinfo_adminInfo_tablename + ";").Rows[0]["FirstSchoolDayNumber"]);

        if (first_school_day != 0)
        {
            // The filter is the day number as plain text, for example "DayNumber=12". The [0]
            // index throws if the loaded day table has no row with that number.
            string this_date = dt_days.Select("DayNumber=" + first_school_day)[0]["DayDate"].ToString();
            // An empty DayDate is treated the same as a zero day number: the hint is shown and
            // false is returned.
            if (this_date != "")
            {
                //Set begin date
                txt_effective_date.Text = this_date;
                txt_effective_date.Visible = true;
                date_set = true;
            }
            else
            {
                //if first day and last day of school are not set Display message
                lbl_date_description.Visible = true;
            }
        }
        else
        {
            //if first day and last day of school are not set Display message
            lbl_date_description.Visible = true;
        }
        return date_set;
    }

    /// <summary>
    /// Creates the summary tables, runs the import that matches the session year and binds its
    /// summary. It then records the run as a preference and refreshes the last-run label. The
    /// preference is written after every branch, including the "no import" alert and an early
    /// return from ImportProgramHistoryPriorYear when no begin date was entered.
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e)
    {
        // Get years for imports
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // These receive the out counts from the 2016/2017 imports. Both imports declare their out
        // parameters as existed first, then added. So rows_students gets the programs-fact existed
        // count, rows_existed gets its added count, and the totals below rely on that pairing.
        int rows_students = 0;
        int rows_existed = 0;
        int students_program_history_added = 0;
        int students_program_history_existed = 0;

        //---------------------------------------------------------------
        // DataTables for summary
        DataTable dt_students_created = new DataTable();
        // The 2016/2017 path fills two pairs of tables, one pair per import. Each table has the
        // string columns FULL_NAME and CHANGED, so the pairs can be merged and bound to the same
        // two repeaters.
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_students_created.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_students_created.Columns.Add(dc);

        DataTable dt_students_existed = new DataTable();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_students_existed.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_students_existed.Columns.Add(dc);

        DataTable dt_students_created_2 = new DataTable();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_students_created_2.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_students_created_2.Columns.Add(dc);

        DataTable dt_students_existed_2 = new DataTable();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "FULL_NAME";
        dt_students_existed_2.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CHANGED";
        dt_students_existed_2.Columns.Add(dc);
        //---------------------------------------------------------------

        if ((schoolSpecsYear == 2016) || (schoolSpecsYear == 2017))
        {
            // The programs-fact import runs first and performs its inserts. The demographic import
            // then loads its own ProgramHistory snapshot for its existence checks.
            ImportProgramHistoryFromProgramsFact(dt_students_created, dt_students_existed, out rows_students, out rows_existed);
            ImportProgramHistoryFromStudentDataElements(dt_students_created_2, dt_students_existed_2, out students_program_history_existed, out students_program_history_added);

            string record_types_specified_for_import_label_text = "";
            // This text only records which boxes were ticked. Neither import called above reads
            // these checkboxes, so ticking them does not change what is created for 2016 or 2017.
            if (cb_career_education.Checked || cb_early_childhood.Checked || cb_ell.Checked || cb_gifted_and_talented.Checked ||
                cb_homeless.Checked || cb_rule_18.Checked || cb_section_504.Checked || cb_title_i.Checked)
            {
                if (cb_career_education.Checked)
                {
                    record_types_specified_for_import_label_text += " Career Education,";
                }
                if (cb_early_childhood.Checked)
                {
                    record_types_specified_for_import_label_text += " Early Childhood,";
                }
               if (cb_ell.Checked)
                {
                    record_types_specified_for_import_label_text += " ELL,";
                }
                if (cb_gifted_and_talented.Checked)
                {
                    record_types_specified_for_import_label_text += " Gifted & Talented,";
                }
                if (cb_homeless.Checked)
                {
                    record_types_specified_for_import_label_text += " Homeless,";
                }
                if (cb_rule_18.Checked)
                {
                    record_types_specified_for_import_label_text += " Rule 18,";
                }
                if (cb_section_504.Checked)
                {
                    record_types_specified_for_import_label_text += " Section 504,";
                }
                if (cb_title_i.Checked)
                {
                    record_types_specified_for_import_label_text += " Title I Part A,";
                }
            }

            // "None specified" is shown when no box is ticked.
            if (record_types_specified_for_import_label_text == "")
            {
                record_types_specified_for_import_label_text = "None specified";
            }
            else
            {
                record_types_specified_for_import_label_text = record_types_specified_for_import_label_text.Substring(0, record_types_specified_for_import_label_text.Length - 1);
            }
            String record_types_specified_for_import_label = "Record Types Specified for Import: " + record_types_specified_for_import_label_text;
            lbl_record_types_specified.Text = record_types_specified_for_import_label;

            // Worked example: programs-fact adds 3 and finds 2 existing, and the demographic
            // import adds 4 and finds 1. Then total_records_added = 3 + 4 = 7 and
            // total_records_existed = 2 + 1 = 3.
            int total_records_added = rows_existed + students_program_history_added;
            int total_records_existed = rows_students + students_program_history_existed;

            // Only the combined existed total gets a label here. Each import has already set its
            // own created-count label.
            String program_history_records_existed_label = "Program History records that already existed (not imported): " + total_records_existed.ToString();
            lbl_program_history_records_existed.Text = program_history_records_existed_label;

            // combo lists into a datatable
            dt_students_existed.Merge(dt_students_existed_2);
            //--------- sorting the data table before sending it to rpt_records_created---------------
            DataView dtv_existed = dt_students_existed.AsDataView();
            // Merge on tables without a primary key appends the second table's rows. Sorting on
            // FULL_NAME then CHANGED places each student's entries from both imports next to each
            // other.
            dtv_existed.Sort = "FULL_NAME, CHANGED";
            dt_students_existed = dtv_existed.ToTable();

            dt_students_created.Merge(dt_students_created_2);
            DataView dtv_added = dt_students_created.AsDataView();
            dtv_added.Sort = "FULL_NAME, CHANGED";
            dt_students_created = dtv_added.ToTable();

            rpt_records_created.DataSource = dt_students_created;
            rpt_records_created.DataBind();

            rpt_records_existed.DataSource = dt_students_existed;
            rpt_records_existed.DataBind();

            // The summary replaces the form only when something was created or found already
            // existing. Otherwise the form stays in view and only the no-records text is set.
            if ((total_records_added > 0) || (total_records_existed > 0))
            {
                ph_summary.Visible = true;
                ph_import.Visible = false;

                lbl_records_created.Visible = (total_records_added > 0);
                rpt_records_created.Visible = (total_records_added > 0);

                lbl_records_existed.Visible = (total_records_existed > 0);
                rpt_records_existed.Visible = (total_records_existed > 0);
            }
            else
            {
                lbl_summary_no_records_changed.Text = "No records were created.";
                lbl_initial_message.Visible = false;
            }
        }
        else if (schoolSpecsYear > 2017)
        {
            // From 2018 on, the carry-forward import builds, binds and shows its own summary,
            // including the exited list.
            ImportProgramHistoryPriorYear();
        }
        else
        {
            // Years before 2016 have no import, but the preference below is still written for
            // them.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoData", "<script language='javascript'>alert('No import available for this year.'); </script>", false);
        }
        //insert last completed record
        String userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // The saved Value is the short date of the run, which SetLastCompletedLabel displays. The
        // key ends with the school year, so each year keeps one record; year 2024 uses
        // "Program_history_from_prior_year2024". The user object must be in
        // Session["currUserObject"], or the line above throws before anything is saved.
        string date = String.Format("{0:d}", DateTime.Now);
        string unformatted_todays_date = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "Program_history_from_prior_year" + schoolSpecsYear, date, userName, unformatted_todays_date, conn);
            conn.Close();
        // Re-reads the preference that was just saved, so the page shows this run straight away.
        SetLastCompletedLabel();
        update_panel_import.Update();
    }

    /// <summary>
    /// Carries last year's open ProgramHistory rows forward into the session year for each ticked
    /// program type. It adds at most one row per student and program (per pathway for career
    /// education) that is not already present this year. It needs a begin date and returns without
    /// touching the summary when none is entered. Entries are sorted into created, already
    /// existing, and exited (last year's row has an end date).
    /// </summary>
    protected void ImportProgramHistoryPriorYear()
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string thisyear = schoolSpecsYear.ToString();
        // The previous year is the school year minus one, written as text. For example, 2024 gives
        // "2023", which is matched against YearAsOfFall in last year's rows.
        short lasttime = schoolSpecsYear;
        lasttime--;
        string lastyear = lasttime.ToString();

        int rows_students = 0;
        int total_records_added = 0;
        int total_records_existed = 0;
        int exited_records = 0;

        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblStudentLY = SqlTableDefinitions.GetALastYearTablename("Students");
        string tblProgramHistory = "ProgramHistory";
        // These three static tables are LEFT JOINed to last year's rows only to supply the
        // pathway, skill and participation descriptions shown in the summary.
        string tblCEPathway = "static_programs_cte_careerPathway_ralvobex_ne";
        string tblCETech = "static_programs_cte_technicalSkillsAttainment_ralvobex_ne";
        string tblCELevel = "static_programs_cte_participationLevel_ralvobex_ne";

        //Get effective dates
        string begin_date = txt_effective_date.Text.ToString();
        string begin_date_ref = "";
        if (begin_date != "" && begin_date != null)
        {
            // Clears any earlier "please specify" message before the import runs.
            lbl_no_date_set.Text = "";
            update_panel_import.Update();
            //Get year from database date
            int pos1 = begin_date.IndexOf('/');
            // Splits a month/day/year string on its first and last slash and rebuilds it as
            // year-month-day with a two-digit month and day. For "8/5/2024", pos1 is 1 and pos2 is
            // 3, so this_year is "2024", next_year is "5" padded to "05", and this_month is "8"
            // padded to "08", giving "2024-08-05". Text without slashes makes the length negative
            // and Substring throws.
            int pos2 = begin_date.LastIndexOf('/');
            string this_year = begin_date.Substring(pos2 + 1);
            string next_year = begin_date.Substring(pos1 + 1, (pos2 - (pos1 + 1)));
            string this_month = begin_date.Substring(0, pos1);
            begin_date_ref = this_year.ToString() + '-' + this_month.ToString().PadLeft(2, '0') + '-' + next_year.ToString().PadLeft(2, '0');
            // Wrap date in single quotes for update
            begin_date_ref = Common_thread_safe.ReformatDateTimeForMySQL(begin_date_ref);
            // The escaped, single-quoted value goes straight into every INSERT below. The ?? turns
            // a null result from the reformatting helper into an empty quoted string.
            begin_date_ref = "'" + MySqlHelper.EscapeString(begin_date_ref ?? "") + "'";
        }
        else
        {
            // Without a begin date nothing is read or written. The caller still saves the run
            // preference after this return.
            lbl_no_date_set.Text = "Please specify the effective date for these new Program History records.";
            update_panel_import.Update();
            return;
        }

        string end_date = txt_end_date.Text.ToString();
        string end_date_ref = "";

        if (end_date != "" && end_date != null)
        {
            //Get year from database date
            int pos1 = end_date.IndexOf('/');
            // The end date goes through the same split-and-pad steps as the begin date, for
            // example "6/1/2025" becoming "2025-06-01" before reformatting.
            int pos2 = end_date.LastIndexOf('/');
            string this_year = end_date.Substring(pos2 + 1);
            string next_year = end_date.Substring(pos1 + 1, (pos2 - (pos1 + 1)));
            string this_month = end_date.Substring(0, pos1);
            end_date_ref = this_year.ToString() + '-' + this_month.ToString().PadLeft(2, '0') + '-' + next_year.ToString().PadLeft(2, '0');
            end_date_ref = Common_thread_safe.ReformatDateTimeForMySQL(end_date_ref);
        }

        // Wrap the date in single quotes for update
        if (end_date_ref != "" && end_date != null)
        {
            // A blank end date becomes the bare SQL null, so the rows created here stay open. Any
            // non-empty reformatted value is escaped and quoted like the begin date.
            end_date_ref = "'" + MySqlHelper.EscapeString(end_date_ref ?? "") + "'";
        }
        else
        {
            end_date_ref = "null";
        }

        //Get the most recently reported programs from students
        DataTable dt_students_thisYear = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF  FROM " + tblStudents + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName");
        // This year's ProgramHistory rows serve as the duplicate check. A last-year row is skipped
        // when this year already has one with the same student and program code, and for career
        // education also the same pathway. The table is read once, so rows inserted during this
        // run are not in it.
        DataTable dt_programHistory_fromYear = DataAccess.RunSqlQuerywithDataTable("SELECT ph.StuRefNum, ph.AutoSequenceID, ph.ProgramCode, Date_Format(ph.BeginDate, '%Y/%m/%d') AS BeginDateSort , Date_Format(ph.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(ph.EndDate, '%m/%d/%Y') AS EndDate , ph.EarlyLearningSetting , ph.TitleIService , ph.TitleIParticipant , ph.CareerPathway , ph.TechnicalSkillAttainment , ph.ProgramParticpationLevel , ph.CTEProgramCompletionIndicator, ph.PrimaryCTEProgramIndicator , ph.PrimaryNightTimeResidence , ph.UnaccompaniedYouth , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  FROM " + tblProgramHistory + " ph JOIN " + tblStudents + " s  ON s.StuRefNum = ph.StuRefNum  WHERE YearAsOfFall=" + thisyear + " ORDER BY ph.StuRefNum, ph.AutoSequenceID DESC;");

        string lastyear_programs = "";
        if ((cb_career_education.Checked || cb_early_childhood.Checked ||
            cb_homeless.Checked || cb_rule_18.Checked || cb_section_504.Checked || cb_title_i.Checked))
        {
            lastyear_programs = " WHERE php.Type IN (";
            if (cb_career_education.Checked)
            {
                lastyear_programs += "'6',";
            }
            if (cb_early_childhood.Checked)
            {
                lastyear_programs += "'14','44',";
            }
            if (cb_homeless.Checked)
            {
                lastyear_programs += "'99',";
            }
            if (cb_rule_18.Checked)
            {
                lastyear_programs += "'37',";
            }
            if (cb_section_504.Checked)
            {
                lastyear_programs += "'47',";
            }
            if (cb_title_i.Checked)
            {
                lastyear_programs += "'54',";
            }
        }
        if (lastyear_programs != "")
        {
            lastyear_programs = lastyear_programs.Substring(0, (lastyear_programs.Length - 1)) + ") ";
        }
        // Each remaining last-year group (student, program, pathway, skill, level) is a candidate.
        // BeginDateSort, in year/month/day text, lets the per-student Select sort by date, which
        // the month-first BeginDate text would not.
        DataTable dt_programHistory_lastYear = DataAccess.RunSqlQuerywithDataTable("SELECT ph.StuRefNum, ph.AutoSequenceID, ph.ProgramCode, Date_Format(ph.BeginDate, '%Y/%m/%d') AS BeginDateSort , Date_Format(ph.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(ph.EndDate, '%m/%d/%Y') AS EndDate , ph.EarlyLearningSetting , ph.TitleIService , ph.TitleIParticipant , ph.CareerPathway , cp.PathwayDescription , ph.TechnicalSkillAttainment , ts.AttainmentDescription , ph.ProgramParticpationLevel , pl.ParticipationDescription , ph.CTEProgramCompletionIndicator, ph.PrimaryCTEProgramIndicator , ph.PrimaryNightTimeResidence , ph.UnaccompaniedYouth , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  FROM " + tblProgramHistory + " ph JOIN " + tblStudents + " s  ON s.StuRefNum = ph.StuRefNum  LEFT JOIN " + tblCEPathway + " cp  ON cp.PathwayCode = ph.CareerPathway  LEFT JOIN " + tblCETech + " ts  ON ts.AttainmentCode = ph.TechnicalSkillAttainment  LEFT JOIN " + tblCELevel + " pl  ON pl.ParticipationCode = ph.ProgramParticpationLevel  WHERE YearAsOfFall=" + lastyear + " AND ph.BeginDate IS NOT NULL " + // filter out imputed from previous year
                                                                                                                                                                                                                                 " AND ph.ProgramCode != 'N' AND ph.ReasonExited = '0' " + // filter out exits & no services
                                                                                                                                                                                                                                 "GROUP BY ph.StuRefNum, ph.ProgramCode, ph.CareerPathway, ph.TechnicalSkillAttainment, ph.ProgramParticpationLevel " +
                                                                                                                                                                                                                                 " ORDER BY s.LastName, s.FirstName, ph.StuRefNum, ph.AutoSequenceID DESC;");
        // datatable to hold import results for records that were created
        DataTable dt_records_created = new DataTable();
        // The created, existed and exited tables share the FULL_NAME and CHANGED columns, so each
        // can be sorted by name and bound to its repeater the same way.
        DataColumn dcs = new DataColumn();
        dcs = new DataColumn();
        dcs.DataType = System.Type.GetType("System.String");
        dcs.ColumnName = "FULL_NAME";
        dt_records_created.Columns.Add(dcs);
        dcs = new DataColumn();
        dcs.DataType = System.Type.GetType("System.String");
        dcs.ColumnName = "CHANGED";
        dt_records_created.Columns.Add(dcs);

        // datatable to hold results of imports that were not created because this student already has this record
        DataTable dt_records_existed = new DataTable();
        DataColumn dce = new DataColumn();
        dce = new DataColumn();
        dce.DataType = System.Type.GetType("System.String");
        dce.ColumnName = "FULL_NAME";
        dt_records_existed.Columns.Add(dce);
        dce = new DataColumn();
        dce.DataType = System.Type.GetType("System.String");
        dce.ColumnName = "CHANGED";
        dt_records_existed.Columns.Add(dce);

        // datatable to hold import results of students who have exited a program in the past year.
        DataTable dt_students_exited = new DataTable();
        DataColumn dcx = new DataColumn();
        dcx = new DataColumn();
        dcx.DataType = System.Type.GetType("System.String");
        dcx.ColumnName = "FULL_NAME";
        dt_students_exited.Columns.Add(dcx);
        dcx = new DataColumn();
        dcx.DataType = System.Type.GetType("System.String");
        dcx.ColumnName = "CHANGED";
        dt_students_exited.Columns.Add(dcx);

        string stu_ref_num;
        string ref_nums_and_program_filter;
        string CareerPathway_ref;
        string TechnicalSkillAttainment_ref;
        string ProgramParticpationLevel_ref;
        string TitleIService;
        string TitleIParticipant;
        string current_early_ed_setting = "";
        string current_stu_last_first;
        string TechnicalSkillDescription;
        string ParticipationDescription;
        string CTEProgramCompletionIndicator_ref;
        string PrimaryCTEProgramIndicator_ref;
        string PathwayDescription;
        string UnaccompaniedYouth_ref;
        string PrimaryNightTimeResidence_ref;

        DataRow dr_new_row;
        // Each student is checked once for every ticked program type. The type blocks are
        // independent, so one student can add entries to the created, existed and exited lists in
        // the same pass.
        for (int i = 0; i < dt_students_thisYear.Rows.Count; i++)
        {
            rows_students += 1;

            stu_ref_num = dt_students_thisYear.Rows[i]["StuRefNum"].ToString();
            current_stu_last_first = dt_students_thisYear.Rows[i]["FullNameLF"].ToString();
            PathwayDescription = "";
            TechnicalSkillDescription = "";
            ParticipationDescription = "";
            // Resets the descriptions and the night-time residence value for each student. Career
            // education inserts therefore write an empty PrimaryNightTimeResidence, because the
            // homeless block that sets it runs later in the loop.
            PrimaryNightTimeResidence_ref = "";
            ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '6'";
            // check each student for career education if that option is checked
            if (cb_career_education.Checked)
            {
                // Career education is the only type where every matching last-year row is
                // processed rather than only the earliest, because a student can hold several
                // pathways. For example, if last year had pathways A and B and this year already
                // has A, then B is inserted and A is counted as existing.
                DataRow[] drow_records_each = dt_programHistory_lastYear.Select(ref_nums_and_program_filter, "BeginDateSort ASC");
                foreach (DataRow dr1 in drow_records_each)
                {
                    // match career pathway
                    CareerPathway_ref = dr1["CareerPathway"].ToString();
                    // Doubling single quotes keeps a pathway code that contains an apostrophe
                    // valid inside the DataTable filter expression.
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '6' AND CareerPathway = '" + CareerPathway_ref.Replace("'", "''") + "'";
                    // if the exit date from last year is blank,  the loaded record should be an open one at the end of the year
                    if (dr1["EndDate"].ToString().Trim() == "")
                    {
                        // Zero matches means the student has no row for this pathway in the
                        // session year. A new row is then built from last year's attributes plus
                        // this run's begin and end dates.
                        if (dt_programHistory_fromYear.Select(ref_nums_and_program_filter).Length == 0)
                        {
                            TechnicalSkillAttainment_ref = dr1["TechnicalSkillAttainment"].ToString();
                            TechnicalSkillDescription = dr1["AttainmentDescription"].ToString();
                            ProgramParticpationLevel_ref = dr1["ProgramParticpationLevel"].ToString();
                            ParticipationDescription = dr1["ParticipationDescription"].ToString();
                            CTEProgramCompletionIndicator_ref = dr1["CTEProgramCompletionIndicator"].ToString();
                            PrimaryCTEProgramIndicator_ref = dr1["PrimaryCTEProgramIndicator"].ToString();
                            PathwayDescription = dr1["PathwayDescription"].ToString();
                            // Text codes are escaped and single-quoted. The two indicator columns
                            // go through FormatNumericSqlValue, so a numeric or boolean value is
                            // written bare and an empty one becomes ''. The begin and end values
                            // arrive already quoted, or as null.
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + tblProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear.ToString() +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = '6'" +
                            ", CareerPathway = '" + MySqlHelper.EscapeString(CareerPathway_ref) + "' " +
                            ", TechnicalSkillAttainment = '" + MySqlHelper.EscapeString(TechnicalSkillAttainment_ref) + "' " +
                            ", ProgramParticpationLevel = '" + MySqlHelper.EscapeString(ProgramParticpationLevel_ref) + "' " +
                            ", PrimaryNightTimeResidence = '" + MySqlHelper.EscapeString(PrimaryNightTimeResidence_ref) + "' " +
                            ", PrimaryCTEProgramIndicator = " + FormatNumericSqlValue(PrimaryCTEProgramIndicator_ref) +
                            ", CTEProgramCompletionIndicator = " + FormatNumericSqlValue(CTEProgramCompletionIndicator_ref) +
                            ", BeginDate = " + begin_date_ref + ", EndDate = " + end_date_ref + ", UpdateDate = Now();");

                            dr_new_row = dt_records_created.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            // The summary text joins the three lookup descriptions. A code with no
                            // lookup match reads as an empty string from DBNull, giving text such
                            // as "CE Pathway:X; ; ".
                            dr_new_row["CHANGED"] = "CE Pathway:" + PathwayDescription + "; " + TechnicalSkillDescription + "; " + ParticipationDescription;
                            dt_records_created.Rows.Add(dr_new_row);
                            total_records_added += 1;
                        }
                        else
                        {
                            total_records_existed += 1;
                            dr_new_row = dt_records_existed.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "CE Pathway:" + PathwayDescription + "; " + TechnicalSkillDescription + "; " + ParticipationDescription;
                            dt_records_existed.Rows.Add(dr_new_row);
                        }
                    }
                    else
                        // student exited this program in the past year and will not be imported.
                    {
                        // Last year's query already drops rows with a non-zero ReasonExited, so
                        // here the end date alone marks a program as exited. These rows are listed
                        // and counted but never inserted.
                        exited_records += 1;
                        dr_new_row = dt_students_exited.NewRow();
                        dr_new_row["FULL_NAME"] = current_stu_last_first;
                        dr_new_row["CHANGED"] = "CE Pathway:" + PathwayDescription + "; " + TechnicalSkillDescription + "; " + ParticipationDescription;
                        dt_students_exited.Rows.Add(dr_new_row);
                    }
                }
            }

            if (cb_early_childhood.Checked)
            {
                // Early childhood checks two program codes in turn, '14' then '44'. For each code
                // it uses only the earliest row, which is first because of the ascending
                // BeginDateSort order.
                ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '14'";
                DataRow[] drow_records_each = dt_programHistory_lastYear.Select(ref_nums_and_program_filter, "BeginDateSort ASC");
                if (drow_records_each.Length != 0)
                {
                    // only need the exit date to determine if this record should be imported.
                    if (drow_records_each[0]["EndDate"].ToString().Trim() == "")
                    {
                        if (dt_programHistory_fromYear.Select(ref_nums_and_program_filter).Length == 0)
                        {
                            // Only the early learning setting is copied from last year's row. The
                            // other program-specific columns are not set by this insert.
                            current_early_ed_setting = drow_records_each[0]["EarlyLearningSetting"].ToString();

                            DataAccess.RunNonQueryTransaction("INSERT INTO " + tblProgramHistory + " SET " +
                                "YearAsOfFall = " + schoolSpecsYear.ToString() +
                                ", StuRefNum = " + stu_ref_num +
                                ", ProgramCode = '14'" +
                                ", EarlyLearningSetting = '" + MySqlHelper.EscapeString(current_early_ed_setting) + "' " +
                                ", BeginDate = " + begin_date_ref +
                                ", EndDate = " + end_date_ref +
                                ", UpdateDate = Now();");

                            dr_new_row = dt_records_created.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "EHS";
                            dt_records_created.Rows.Add(dr_new_row);
                            total_records_added += 1;
                        }
                        else
                        {
                            total_records_existed += 1;
                            dr_new_row = dt_records_existed.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "EHS";
                            dt_records_existed.Rows.Add(dr_new_row);
                        }
                    }
                    else
                    {
                        exited_records += 1;
                        dr_new_row = dt_students_exited.NewRow();
                        dr_new_row["FULL_NAME"] = current_stu_last_first;
                        dr_new_row["CHANGED"] = "EHS";
                        dt_students_exited.Rows.Add(dr_new_row);
                    }
                }
                // The same array variable and filter string are reused for the second code. The
                // existence check below therefore also compares against code '44'.
                ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '44'";
                drow_records_each = dt_programHistory_lastYear.Select(ref_nums_and_program_filter, "BeginDateSort ASC");
                if (drow_records_each.Length != 0)
                {
                    if (drow_records_each[0]["EndDate"].ToString().Trim() == "")
                    {
                        if (dt_programHistory_fromYear.Select(ref_nums_and_program_filter).Length == 0)
                        {
                            current_early_ed_setting = drow_records_each[0]["EarlyLearningSetting"].ToString();
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + tblProgramHistory + " SET " +
                                "YearAsOfFall = " + schoolSpecsYear.ToString() +
                                ", StuRefNum = " + stu_ref_num +
                                ", ProgramCode = '44'" +
                                ", EarlyLearningSetting = '" + MySqlHelper.EscapeString(current_early_ed_setting) + "' " +
                                ", BeginDate = " + begin_date_ref +
                                ", EndDate = " + end_date_ref +
                                ", UpdateDate = Now();");

                            dr_new_row = dt_records_created.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "PS";
                            dt_records_created.Rows.Add(dr_new_row);
                            total_records_added += 1;
                        }
                        else
                        {
                            total_records_existed += 1;
                            dr_new_row = dt_records_existed.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "PS";
                            dt_records_existed.Rows.Add(dr_new_row);
                        }
                    }
                    else
                    {
                        exited_records += 1;
                        dr_new_row = dt_students_exited.NewRow();
                        dr_new_row["FULL_NAME"] = current_stu_last_first;
                        dr_new_row["CHANGED"] = "PS";
                        dt_students_exited.Rows.Add(dr_new_row);
                    }
                }
            }

            if (cb_homeless.Checked)
            {
                // Homeless carries forward only the earliest last-year row, with the same open,
                // existing and exited rules as the other single-row types.
                ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '99'";
                DataRow[] drow_records_each = dt_programHistory_lastYear.Select(ref_nums_and_program_filter, "BeginDateSort ASC");
                if (drow_records_each.Length != 0)
                {
                    if (drow_records_each[0]["EndDate"].ToString().Trim() == "")
                    {
                        if (dt_programHistory_fromYear.Select(ref_nums_and_program_filter).Length == 0)
                        {
                            // The residence code is escaped and quoted. The unaccompanied-youth
                            // value goes through FormatNumericSqlValue, so "1" is written as 1 and
                            // an empty value as ''.
                            PrimaryNightTimeResidence_ref = drow_records_each[0]["PrimaryNightTimeResidence"].ToString();
                            UnaccompaniedYouth_ref = drow_records_each[0]["UnaccompaniedYouth"].ToString();
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + tblProgramHistory + " SET " +
                                "YearAsOfFall = " + schoolSpecsYear.ToString() +
                                ", StuRefNum = " + stu_ref_num +
                                ", ProgramCode = '99'" +
                                ", PrimaryNightTimeResidence = '" + MySqlHelper.EscapeString(PrimaryNightTimeResidence_ref) + "' " +
                                ", UnaccompaniedYouth = " + FormatNumericSqlValue(UnaccompaniedYouth_ref) +
                                ", BeginDate = " + begin_date_ref +
                                ", EndDate = " + end_date_ref +
                                ", UpdateDate = Now();");

                            dr_new_row = dt_records_created.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "Homeless";
                            dt_records_created.Rows.Add(dr_new_row);
                            total_records_added += 1;
                        }
                        else
                        {
                            total_records_existed += 1;
                            dr_new_row = dt_records_existed.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "Homeless";
                            dt_records_existed.Rows.Add(dr_new_row);
                        }
                    }
                    else
                    {
                        exited_records += 1;
                        dr_new_row = dt_students_exited.NewRow();
                        dr_new_row["FULL_NAME"] = current_stu_last_first;
                        dr_new_row["CHANGED"] = "Homeless";
                        dt_students_exited.Rows.Add(dr_new_row);
                    }
                }
            }

            if (cb_rule_18.Checked)
            {
                // Rule 18 and Section 504 inserts carry no program-specific columns, only the
                // year, student, code and dates.
                ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '37'";
                DataRow[] drow_records_each = dt_programHistory_lastYear.Select(ref_nums_and_program_filter, "BeginDateSort ASC");
                if (drow_records_each.Length != 0)
                {
                    if (drow_records_each[0]["EndDate"].ToString().Trim() == "")
                    {
                        if (dt_programHistory_fromYear.Select(ref_nums_and_program_filter).Length == 0)
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + tblProgramHistory + " SET " +
                                "YearAsOfFall = " + schoolSpecsYear.ToString() +
                                ", StuRefNum = " + stu_ref_num +
                                ", ProgramCode = '37'" +
                                ", BeginDate = " + begin_date_ref +
                                ", EndDate = " + end_date_ref +
                                ", UpdateDate = Now();");

                            dr_new_row = dt_records_created.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "Rule18";
                            dt_records_created.Rows.Add(dr_new_row);
                            total_records_added += 1;
                        }
                        else
                        {
                            total_records_existed += 1;
                            dr_new_row = dt_records_existed.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "Rule18";
                            dt_records_existed.Rows.Add(dr_new_row);
                        }
                    }
                    else
                    {
                        exited_records += 1;
                        dr_new_row = dt_students_exited.NewRow();
                        dr_new_row["FULL_NAME"] = current_stu_last_first;
                        dr_new_row["CHANGED"] = "Rule18";
                        dt_students_exited.Rows.Add(dr_new_row);
                    }
                }
            }

            if (cb_section_504.Checked)
            {
                ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '47'";
                DataRow[] drow_records_each = dt_programHistory_lastYear.Select(ref_nums_and_program_filter, "BeginDateSort ASC");
                if (drow_records_each.Length != 0)
                {
                    if (drow_records_each[0]["EndDate"].ToString().Trim() == "")
                    {
                        if (dt_programHistory_fromYear.Select(ref_nums_and_program_filter).Length == 0)
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + tblProgramHistory + " SET " +
                                "YearAsOfFall = " + schoolSpecsYear.ToString() +
                                ", StuRefNum = " + stu_ref_num +
                                ", ProgramCode = '47'" +
                                ", BeginDate = " + begin_date_ref +
                                ", EndDate = " + end_date_ref +
                                ", UpdateDate = Now();");

                            dr_new_row = dt_records_created.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "504";
                            dt_records_created.Rows.Add(dr_new_row);
                            total_records_added += 1;
                        }
                        else
                        {
                            total_records_existed += 1;
                            dr_new_row = dt_records_existed.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "504";
                            dt_records_existed.Rows.Add(dr_new_row);
                        }
                    }
                    else
                    {
                        exited_records += 1;
                        dr_new_row = dt_students_exited.NewRow();
                        dr_new_row["FULL_NAME"] = current_stu_last_first;
                        dr_new_row["CHANGED"] = "504";
                        dt_students_exited.Rows.Add(dr_new_row);
                    }
                }
            }

            if (cb_title_i.Checked)
            {
                ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";
                DataRow[] drow_records_each = dt_programHistory_lastYear.Select(ref_nums_and_program_filter, "BeginDateSort ASC");
                if (drow_records_each.Length != 0)
                {
                    if (drow_records_each[0]["EndDate"].ToString().Trim() == "")
                    {
                        if (dt_programHistory_fromYear.Select(ref_nums_and_program_filter).Length == 0)
                        {
                            TitleIService = drow_records_each[0]["TitleIService"].ToString();
                            TitleIParticipant = drow_records_each[0]["TitleIParticipant"].ToString();
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + tblProgramHistory + " SET " +
                                "YearAsOfFall = " + schoolSpecsYear.ToString() +
                                ", StuRefNum = " + stu_ref_num +
                                ", ProgramCode = '54'" +
                                ", TitleIService = '" + MySqlHelper.EscapeString(TitleIService) + "' " +
                                ", TitleIParticipant = '" + MySqlHelper.EscapeString(TitleIParticipant) + "' " +
                                ", BeginDate = " + begin_date_ref + ", EndDate = " + end_date_ref +
                                ", UpdateDate = Now();");

                            dr_new_row = dt_records_created.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "TitleI";
                            dt_records_created.Rows.Add(dr_new_row);
                            total_records_added += 1;
                        }
                        else
                        {
                            total_records_existed += 1;
                            dr_new_row = dt_records_existed.NewRow();
                            dr_new_row["FULL_NAME"] = current_stu_last_first;
                            dr_new_row["CHANGED"] = "TitleI";
                            dt_records_existed.Rows.Add(dr_new_row);
                        }
                    }
                    else
                    {
                        exited_records += 1;
                        dr_new_row = dt_students_exited.NewRow();
                        dr_new_row["FULL_NAME"] = current_stu_last_first;
                        dr_new_row["CHANGED"] = "TitleI";
                        dt_students_exited.Rows.Add(dr_new_row);
                    }
                }
            }
        }  // end of student loop

        // The summary shows begin_date_ref exactly as it was built, in the helper's MySQL format
        // and wrapped in quotes, not the text the user typed.
        string label_1text = "Program Begin Date used Program History records: " + begin_date_ref;
        lbl_effective_date_in_summary.Text = label_1text;
        string lbltext = "Program History records added: " + total_records_added.ToString();
        lbl_program_history_records_created.Text = lbltext;
        string label3text = "Program History records that already existed (not imported): " + total_records_existed.ToString();
        // The existed label text matches the one btn_import_Click sets in the 2016/2017 path, so
        // one label serves both summaries.
        lbl_program_history_records_existed.Text = label3text;
        string label4text = "Students who exited a Program in prior year (not imported): " + exited_records.ToString();
        lbl_program_history_records_exited.Text = label4text;

        //--------- sorting the data table before sending it to rpt_records_created---------------
        DataView dtvCreated = dt_records_created.AsDataView();
        // Each result table is sorted by FULL_NAME before binding, so every list reads
        // alphabetically by the displayed name.
        dtvCreated.Sort = "FULL_NAME Asc";
        dt_records_created = dtvCreated.ToTable();
        rpt_records_created.DataSource = dt_records_created;
        rpt_records_created.DataBind();
        //-----------------------------------------------------------------------------------------
        //--------- sorting the data table before sending it to rpt_records_existed---------------
        DataView dtvExisted = dt_records_existed.AsDataView();
        dtvExisted.Sort = "FULL_NAME Asc";
        dt_records_existed = dtvExisted.ToTable();
        rpt_records_existed.DataSource = dt_records_existed;
        rpt_records_existed.DataBind();
        //-----------------------------------------------------------------------------------------
        //--------- sorting the data table before sending it to rpt_records_exited---------------
        DataView dtvExited = dt_students_exited.AsDataView();
        dtvExited.Sort = "FULL_NAME Asc";
        dt_students_exited = dtvExited.ToTable();
        rpt_records_exited.DataSource = dt_students_exited;
        rpt_records_exited.DataBind();
        //-----------------------------------------------------------------------------------------

        if ((total_records_added > 0) || (total_records_existed > 0) || (exited_records > 0))
        {
            // The summary is shown when any of the three counts is above zero, and each list
            // appears with its label only when it has entries.
            ph_summary.Visible = true;
            ph_import.Visible = false;

            lbl_records_created.Visible = (total_records_added > 0);
            rpt_records_created.Visible = (total_records_added > 0);

            lbl_records_existed.Visible = (total_records_existed > 0);
            rpt_records_existed.Visible = (total_records_existed > 0);

            lbl_records_exited.Visible = (exited_records > 0);
            rpt_records_exited.Visible = (exited_records > 0);
        }
        else
        {
            // With all counts at zero, the no-records label is shown and the panel refreshed,
            // while the import form stays in view.
            lbl_summary_no_records_changed.Text = "No records required updating.";
            lbl_summary_no_records_changed.Visible = true;
            lbl_initial_message.Visible = false;
            update_panel_import.Update();
        }
    }

    protected void ImportProgramHistoryFromStudentDataElements(DataTable dt_student, DataTable dt_existed, out int students_program_history_existed_external, out int students_program_history_added_external)
    {
        // Get years for imports
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Built like SetDefaultBeginDate's tag: 2016 gives "1617", which selects that year's
        // Students table below.
        string schoolYr = ((schoolSpecsYear % 100)).ToString() + (((schoolSpecsYear % 100) + 1).ToString());

        int rows_students = 0;
        int rows_existed = 0;
        int total_records_added = 0;

        // Units
        string tableProgramHistory = "ProgramHistory";
        // Reads the year's state-reported students and a snapshot of all session-year
        // ProgramHistory rows. The snapshot is loaded once and is not refreshed after inserts, so
        // duplicate checks ignore rows created during this run.
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYr);

        // Get current Student Demographic Elements
        DataTable dt_students_thisYear = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , IsGifted , IsHas504Plan , LepPart , Has504PlanDate , MN_TitleOneParticipation , IsTitle1Math , IsTitle1Science , IsTitle1SocialStudy , IsTitle1SocialWork , IsTitle1GuidanceCounseling , IsTitle1Dental , IsTitle1EarlyChildEducation , IsTitle1VocCar , IsTitle1Other , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF  FROM " + tableStudents + " WHERE IsIncludeInStateReporting = 1 ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName");

        // Get existing program history records
        DataTable dt_programHistory = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID " +
                ", h.StuRefNum" +
                ", h.ProgramCode " +
                ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                ", h.EarlyLearningSetting " +
                ", h.TitleIService " +
                ", h.TitleIParticipant " +
                ", h.CareerPathway " +
                ", h.TechnicalSkillAttainment " +
                ", h.ProgramParticpationLevel " +
                ", h.CTEProgramCompletionIndicator " +
                ", h.PrimaryCTEProgramIndicator " +
                ", h.UnaccompaniedYouth " +
                ", h.PrimaryNightTimeResidence " +
                ", h.ReasonExited " +
                "FROM " + tableProgramHistory + " h " +
                "WHERE h.YearAsOfFall=" + schoolSpecsYear +
                " ORDER BY h.AutoSequenceID ASC;");

        //Initialize variables before looping
        string stu_ref_num = "";
        string ref_nums_and_program_filter;
        string student_name_format = "";
        bool new_IsHas504Plan = false;
        bool new_LepPart = false;
        bool new_MN_TitleOneParticipation = false;
        bool new_IsTitle1Math = false;
        bool new_IsTitle1Science = false;
        bool new_IsTitle1SocialStudy = false;
        bool new_IsTitle1SocialWork = false;
        bool new_IsTitle1GuidanceCounseling = false;
        bool new_IsTitle1Dental = false;
        bool new_IsTitle1EarlyChildEducation = false;
        bool new_IsTitle1VocCar = false;
        bool new_IsTitle1Other = false;
        // The page's effective and end dates are used for every row this import creates.
        string date_of_insert = txt_effective_date.Text;
        string end_date = txt_end_date.Text;

        //first check if required inputs are not null
        if (date_of_insert != "")
        {
            // Both dates are reformatted for MySQL, escaped and quoted once, before the loop. An
            // empty end date becomes NULL so the rows stay open.
            date_of_insert = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(date_of_insert) ?? "") + "'";

            if (end_date == "")
            {
                end_date = "NULL";
            }
            else
            {
                end_date = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(end_date) ?? "") + "'";
            }

            //Loop through Students to add Program History records
            for (int i = 0; i < dt_students_thisYear.Rows.Count; i++)
            {
                // Student Information
                rows_students += 1;

                stu_ref_num = dt_students_thisYear.Rows[i]["StuRefNum"].ToString();
                student_name_format = dt_students_thisYear.Rows[i]["FullNameLF"].ToString();

                // Check current info
                bool current_IsGifted = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsGifted"]);
                // Convert.ToBoolean throws on a NULL column, so every flag column must hold a
                // value for each state-reported student or the import stops partway through.
                new_IsHas504Plan = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsHas504Plan"]);
                new_LepPart = Convert.ToBoolean(dt_students_thisYear.Rows[i]["LepPart"]);
                new_MN_TitleOneParticipation = Convert.ToBoolean(dt_students_thisYear.Rows[i]["MN_TitleOneParticipation"]);
                new_IsTitle1Math = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1Math"]);
                new_IsTitle1Science = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1Science"]);
                new_IsTitle1SocialStudy = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1SocialStudy"]);
                new_IsTitle1SocialWork = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1SocialWork"]);
                new_IsTitle1GuidanceCounseling = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1GuidanceCounseling"]);
                new_IsTitle1Dental = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1Dental"]);
                new_IsTitle1EarlyChildEducation = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1EarlyChildEducation"]);
                new_IsTitle1VocCar = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1VocCar"]);
                new_IsTitle1Other = Convert.ToBoolean(dt_students_thisYear.Rows[i]["IsTitle1Other"]);

                // Each flag is handled on its own and matched against the snapshot by student and
                // program code only, not by dates.
                if (current_IsGifted)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '21'";

                    // The filter compares the code as text ('21'), while the INSERT writes it bare
                    // as a number. Both refer to the same program code column.
                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 21 " +
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Gifted/Talented";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Gifted/Talented";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsHas504Plan)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '47'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 47 " +
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "504";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "504";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_LepPart)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '16'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 16 " +
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "ELL/ESL";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "ELL/ESL";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }

                if (new_MN_TitleOneParticipation)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 9 " + //Type="Reading"
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Reading";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Reading";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1Math)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 8 " + //Type="Math"       
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Math";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Math";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1Science)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 10 " + //Type="Science"
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Science";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Science";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1SocialStudy)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 4 " + //Type="Civics Government"
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Civics Govt";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Civics Govt";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1SocialWork)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 11 " + //Type=Title I Social Work"
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Social Work";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Social Work";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1GuidanceCounseling)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 6 " + //Type="Guidance Counseling"
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Guidance Counseling";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Guidance Counseling";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1Dental)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                          "YearAsOfFall = " + schoolSpecsYear +
                          ", StuRefNum = " + stu_ref_num +
                          ", ProgramCode = 54 " +
                          ", TitleIService = 7 " + //Type="Health" 
                          ", BeginDate = " + date_of_insert +
                          ", EndDate = " + end_date +
                          ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Health";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Health";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }

                if (new_IsTitle1EarlyChildEducation)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 5 " + //Type="Early Childhood Education"
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Early Childhood Education";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Early Childhood Education";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1VocCar)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 5 " + //Type=Title I Vocational Career
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Vocational Career";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Vocational Career";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
                if (new_IsTitle1Other)
                {
                    ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '54'";

                    if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                    {
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = 54 " +
                            ", TitleIService = 12 " + //Type="Support Other"
                            ", BeginDate = " + date_of_insert +
                            ", EndDate = " + end_date +
                            ", UpdateDate = Now();");
                        total_records_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Support Other";
                        dt_student.Rows.Add(dr_new_row);
                    }
                    else
                    {
                        rows_existed += 1;
                        DataRow dr_new_row = dt_existed.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = "Title I Support Other";
                        dt_existed.Rows.Add(dr_new_row);
                    }
                }
            }   //End student for loop


        }

        // reporting
        string records_added_from_files = "Program History records added from Student Demographic Data: " + total_records_added.ToString();
        // Only the added count goes into this label. The existed count is returned to
        // btn_import_Click, which adds it to the programs-fact count.
        lbl_program_history_records_created_from_stu_demo.Text = records_added_from_files;

        students_program_history_existed_external = rows_existed;
        students_program_history_added_external = total_records_added;
    }

    /// <summary>
    /// For each state-reported student, turns every ProgramsFact row into a session-year
    /// ProgramHistory row unless the student already has one with the same program code. The fact's
    /// Type chooses the program code and, through the mapping helpers below, the extra CTE,
    /// early-ed or homeless columns. Rows without a begin date are skipped and counted nowhere.
    /// Counts return as existed, then added.
    /// </summary>
    protected void ImportProgramHistoryFromProgramsFact(DataTable dt_student, DataTable dt_existed, out int students_program_history_existed_external, out int students_program_history_added_external)
    {
        // Get years for imports
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Same tag as elsewhere: 2017 gives "1718", which selects that year's Students table.
        string schoolYr = ((schoolSpecsYear % 100)).ToString() + (((schoolSpecsYear % 100) + 1).ToString());

        int rows_students = 0;
        int rows_existed = 0;
        int students_program_history_added = 0;

        // Units
        string tableProgramHistory = "ProgramHistory";
        string tablePrograms = SqlTableDefinitions.GetAYearTablename("ProgramsFact");
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYr);
        // This lookup supplies the ProgramType text that appears in the summary's CHANGED column
        // for each program code.
        string tableStudentRefTables = "static_programs_ralvobex_ne";

        // Get current students, and current students partnered programs
        DataTable dt_students_thisYear = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, LastName , FirstName , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF  FROM " + tableStudents + " WHERE IsIncludeInStateReporting = 1 ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName");
        // Fact rows are joined to students only to get a name. BeginDateSort in year/month/day
        // form is what the per-student Select sorts on; as month-first text, "09/01/2024" would
        // sort before "10/01/2023".
        DataTable dt_progressFact_JOIN_thisYear = DataAccess.RunSqlQuerywithDataTable("SELECT pf.StuRefNum" +
                ", pf.SequenceID " +
                ", pf.Type " +
                ", pf.Participation " +
                ", pf.TechSkill " +
                ", Date_Format(pf.BeginDate, '%m/%d/%Y') AS BeginDate " +
                ", Date_Format(pf.BeginDate, '%Y/%m/%d') AS BeginDateSort " +
                ", Date_Format(pf.EndDate, '%m/%d/%Y') AS EndDate " +
                ", pf.SchoolCode" +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  FROM " + tablePrograms + " pf LEFT JOIN " + tableStudents + " s  ON s.StuRefNum = pf.StuRefNum  ORDER BY pf.StuRefNum, pf.SequenceID DESC;");

        // Get programs
        DataTable dt_lookUp_Programs = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tableStudentRefTables + ";");

        // Get existing program history
        DataTable dt_programHistory = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID " +
                ", h.StuRefNum" +
                ", h.ProgramCode " +
                ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                ", Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                ", h.EarlyLearningSetting " +
                ", h.TitleIService " +
                ", h.TitleIParticipant " +
                ", h.CareerPathway " +
                ", h.TechnicalSkillAttainment " +
                ", h.ProgramParticpationLevel " +
                ", h.CTEProgramCompletionIndicator " +
                ", h.PrimaryCTEProgramIndicator " +
                ", h.UnaccompaniedYouth " +
                ", h.PrimaryNightTimeResidence " +
                ", h.ReasonExited " +
                "FROM " + tableProgramHistory + " h " +
                "WHERE h.YearAsOfFall=" + schoolSpecsYear +
                " ORDER BY h.AutoSequenceID ASC;");

        //Initialize variables before looping
        string stu_ref_num = "";
        string student_name_format = "";

        string student_programs = "";
        string pf_Type = "";
        string pf_BeginDate = "";
        string pf_EndDate = "";
        string program_type = "";
        int stu_programs_length = 0;
        string pf_Participation = "";
        string pf_TechSkill = "";
        string pf_SchoolCode = "";
        string ref_nums_and_program_filter;

        string pf_ProgramCode;
        DataRow[] drow_each;

        //Loop through Students to add Program History records
        for (int i = 0; i < dt_students_thisYear.Rows.Count; i++)
        {
            // Student Information
            rows_students += 1;

            stu_ref_num = dt_students_thisYear.Rows[i]["StuRefNum"].ToString();
            student_name_format = dt_students_thisYear.Rows[i]["FullNameLF"].ToString();

            // Build string to query partnered programs' type
            student_programs = "StuRefNum = " + stu_ref_num;
            // Queries the student's reported program participation
            drow_each = dt_progressFact_JOIN_thisYear.Select(student_programs, "BeginDateSort ASC");
            // Fact rows are taken in begin-date order. The ProgramHistory snapshot was loaded
            // before the loop, so when a student has two fact rows with the same program code,
            // neither finds the other and both are inserted.
            stu_programs_length = drow_each.Length;
            for (int k = 0; k < stu_programs_length; k++)
            {
                int pf_SequenceID = Convert.ToInt32(drow_each[k]["SequenceID"]);
                pf_Type = drow_each[k]["Type"].ToString();
                pf_BeginDate = drow_each[k]["BeginDate"].ToString();
                pf_EndDate = drow_each[k]["EndDate"].ToString();
                pf_Participation = "";
                pf_TechSkill = "";

                // Only the types listed in GetProgramCodeFromProgramsFactType produce a code. Any
                // other type gives an empty string.
                pf_ProgramCode = GetProgramCodeFromProgramsFactType(pf_Type);

                // Searches for current program in the static_programs_ralvobex_ne table
                string ref_each = "ProgramCode='" + pf_ProgramCode + "'";
                DataRow[] drow_lookUpPrograms_each = dt_lookUp_Programs.Select(ref_each);
                // When the lookup finds the code, its ProgramType becomes the text listed for this
                // student in the summary.
                if (drow_lookUpPrograms_each.Length != 0)
                {
                    program_type = drow_lookUpPrograms_each[0]["ProgramType"].ToString();
                }

                // Check if program exists in ProgramHistory first
                ref_nums_and_program_filter = "StuRefNum = " + stu_ref_num + " AND ProgramCode = '" + pf_ProgramCode + "'";
                // The check matches on student and program code only. So a CTE fact row with a
                // different pathway from an existing code-6 row still counts as existing.
                if (dt_programHistory.Select(ref_nums_and_program_filter).Length == 0)
                {
                    string CareerPathway_ref = "";
                    string TechnicalSkillAttainment_ref = "";
                    string ProgramParticpationLevel_ref = "";
                    string current_early_ed_setting_ref = "";
                    string current_student_setting_ref = "";

                    // CTE Program (tech skills, participation, pathway)
                    if (IsCTE(pf_Type))
                    {
                        // CTE rows map Type to a pathway code, and Participation and TechSkill to
                        // two-digit codes, through the helper switches below.
                        pf_Participation = drow_each[k]["Participation"].ToString();
                        pf_TechSkill = drow_each[k]["TechSkill"].ToString();
                        pf_SchoolCode = drow_each[k]["SchoolCode"].ToString();

                        // Determine CE Pathway, Tech Skills, Participation
                        CareerPathway_ref = GetCareerPathwayFromProgramsFactType(pf_Type);
                        TechnicalSkillAttainment_ref = GetTechSkillsFromProgramsFactTechSkills(pf_TechSkill);
                        ProgramParticpationLevel_ref = GetParticipationLevelFromProgramsFactParticipation(pf_Participation);
                    }
                    else if (IsEarlyEd(pf_Type))
                    {   // EHS/PS Flag
                        pf_Participation = drow_each[k]["Participation"].ToString();
                        // Early-ed participation maps to a two-digit setting. An unmapped value
                        // gives "", which is written as 0 below.
                        current_early_ed_setting_ref = GetEarlyEdSettingFromProgramHistoryParticipation(pf_Participation);
                    }
                    else if (IsHomeless(pf_Type))
                    {   // FRM Setting Flag
                        pf_Participation = drow_each[k]["Participation"].ToString();
                        // The homeless participation code becomes the PrimaryNightTimeResidence
                        // value in the insert.
                        current_student_setting_ref = GetHomelessSettingFromProgramHistoryParticipation(pf_Participation);
                    }

                    // WRAP EACH VARIABLE IN QUOTES TO NOT BREAK THE QUERY WITH EMPTIES
                    if (CareerPathway_ref == "")
                    {
                        // Each optional column is written as a quoted code when it was mapped and
                        // as a bare 0 when it is empty. For example, a homeless row with
                        // participation 3002 writes CareerPathway = 0 and
                        // PrimaryNightTimeResidence = '02'.
                        CareerPathway_ref = "0";
                    }
                    else
                    {
                        CareerPathway_ref = "'" + CareerPathway_ref + "'";
                    }
                    if (TechnicalSkillAttainment_ref == "")
                    {
                        TechnicalSkillAttainment_ref = "0";
                    }
                    else
                    {
                        TechnicalSkillAttainment_ref = "'" + TechnicalSkillAttainment_ref + "'";
                    }
                    if (ProgramParticpationLevel_ref == "")
                    {
                        ProgramParticpationLevel_ref = "0";
                    }
                    else
                    {
                        ProgramParticpationLevel_ref = "'" + ProgramParticpationLevel_ref + "'";
                    }
                    if (current_early_ed_setting_ref == "")
                    {
                        current_early_ed_setting_ref = "0";
                    }
                    else
                    {
                        current_early_ed_setting_ref = "'" + current_early_ed_setting_ref + "'";
                    }
                    if (current_student_setting_ref == "")
                    {
                        current_student_setting_ref = "0";
                    }
                    else
                    {
                        current_student_setting_ref = "'" + current_student_setting_ref + "'";
                    }
                    // A fact row with no begin date is neither inserted nor counted as existing,
                    // so it appears in neither summary list.
                    if (pf_BeginDate != "")
                    {
                        // Unlike the other imports, this one keeps the fact row's own begin and
                        // end dates. The page's effective and end dates are not used here.
                        pf_BeginDate = "'" + Common_thread_safe.ReformatDateForMySQL(pf_BeginDate) + "'";

                        if (pf_EndDate == "")
                        {
                            pf_EndDate = "NULL";
                        }
                        else
                        {
                            pf_EndDate = "'" + Common_thread_safe.ReformatDateForMySQL(pf_EndDate) + "'";
                        }

                        // ProgramCode is written unquoted, for example "ProgramCode = 6". The
                        // mapped columns arrive either quoted or as a bare 0.
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + tableProgramHistory + " SET " +
                            "YearAsOfFall = " + schoolSpecsYear +
                            ", StuRefNum = " + stu_ref_num +
                            ", ProgramCode = " + pf_ProgramCode +
                            ", ProgramParticpationLevel = " + ProgramParticpationLevel_ref +
                            ", CareerPathway = " + CareerPathway_ref +
                            ", TechnicalSkillAttainment = " + TechnicalSkillAttainment_ref +
                            ", EarlyLearningSetting = " + current_early_ed_setting_ref +
                            ", PrimaryNightTimeResidence = " + current_student_setting_ref +
                            ", BeginDate = " + pf_BeginDate +
                            ", EndDate = " + pf_EndDate +
                            ", UpdateDate = Now();");
                        students_program_history_added += 1;
                        DataRow dr_new_row = dt_student.NewRow();
                        dr_new_row["FULL_NAME"] = student_name_format;
                        dr_new_row["CHANGED"] = program_type;
                        dt_student.Rows.Add(dr_new_row);
                    }
                }
                else
                {
                    rows_existed += 1;
                    DataRow dr_new_row = dt_existed.NewRow();
                    dr_new_row["FULL_NAME"] = student_name_format;
                    dr_new_row["CHANGED"] = program_type;
                    dt_existed.Rows.Add(dr_new_row);
                }
            }
        }

        string records_added_from_files = "Program History records added from Programs Fact: " + students_program_history_added.ToString();
        lbl_program_history_records_created_from_prog_fact.Text = records_added_from_files;

        // Returns the existed count first and the added count second, the order btn_import_Click
        // relies on when it sums the totals.
        students_program_history_existed_external = rows_existed;
        students_program_history_added_external = students_program_history_added;
    }

    /// <summary>
    /// True only for the exact text "301", the type GetProgramCodeFromProgramsFactType maps to
    /// program code 99. A true result makes the caller map Participation to a residence setting.
    /// </summary>
    protected bool IsHomeless(string type)
    {
        //XMLEXTRACT     =    TYPE = '301'
        //PROGRAMFACT    =	TYPE = '301'
        bool isHomeless = false;

        if (type == "301")
        {
            isHomeless = true;
        }

        return isHomeless;
    }

    /// <summary>
    /// True only for "201" and "202", the two types GetProgramCodeFromProgramsFactType maps to 44
    /// and 14. A true result makes the caller map Participation to an early learning setting.
    /// </summary>
    protected bool IsEarlyEd(string type)
    {
        //XMLEXTRACT     =    TYPE = '201' OR TYPE = '202'
        //PROGRAMFACT    =	TYPE = '201' OR TYPE = '202'
        bool isEarlyEd = false;

        if ((type == "201") || (type == "202"))
        {
            isEarlyEd = true;
        }

        return isEarlyEd;
    }

    /// <summary>
    /// Covers every value from "101" to "117", the same seventeen types that map to program code 6
    /// and to a pathway code. The comparison is on exact text, so "0101" or " 101" return false.
    /// </summary>
    protected bool IsCTE(string type)
    {
        //XMLEXTRACT     =    TYPE = '101' ... TYPE = '117'
        //PROGRAMFACT    =    TYPE = '101' ... TYPE = '117'
        bool isCTE = false;

        if ((type == "101") || (type == "111") ||
            (type == "102") || (type == "112") ||
            (type == "103") || (type == "113") ||
            (type == "104") || (type == "114") ||
            (type == "105") || (type == "115") ||
            (type == "106") || (type == "116") ||
            (type == "107") || (type == "117") ||
            (type == "108") || (type == "109") || (type == "110"))
        {
            isCTE = true;
        }

        return isCTE;
    }

    /// <summary>
    /// Maps 3001, 3002, 3003 and 3005 to 01, 02, 03 and 05. The value 3004 and any other value give
    /// "", which the caller writes as 0.
    /// </summary>
    protected string GetHomelessSettingFromProgramHistoryParticipation(string participation)
    {
        string setting = "";
        switch (participation)
        {
            case "3001":
                setting = "01";
                break;
            case "3002":
                setting = "02";
                break;
            case "3003":
                setting = "03";
                break;
            case "3005":
                setting = "05";
                break;
            default:
                setting = "";
                break;
        }

        return setting;
    }

    /// <summary>
    /// Maps 2001 through 2006 to 01 through 06. Any other value gives "", which the caller writes
    /// as EarlyLearningSetting = 0.
    /// </summary>
    protected string GetEarlyEdSettingFromProgramHistoryParticipation(string participation)
    {
        //Participation code
        string setting = "";
        switch (participation)
        {
            case "2001":
                setting = "01";
                break;
            case "2002":
                setting = "02";
                break;
            case "2003":
                setting = "03";
                break;
            case "2004":
                setting = "04";
                break;
            case "2005":
                setting = "05";
                break;
            case "2006":
                setting = "06";
                break;
            default:
                setting = "";
                break;
        }

        return setting;
    }

    /// <summary>
    /// Maps 1001 through 1004 to 01 through 04. Any other value, including 1005, gives "", which
    /// the caller writes as 0.
    /// </summary>
    protected string GetParticipationLevelFromProgramsFactParticipation(string particpation)
    {
        //CTE Participation
        //Participation Code
        string setting = "";
        switch (particpation)
        {
            case "1001":
                setting = "01";
                break;
            case "1002":
                setting = "02";
                break;
            case "1003":
                setting = "03";
                break;
            case "1004":
                setting = "04";
                break;
            default:
                setting = "";
                break;
        }

        return setting;
    }

    /// <summary>
    /// Maps 1001 through 1005 to 01 through 05, one more code than the participation mapping
    /// accepts. Any other value gives "".
    /// </summary>
    protected string GetTechSkillsFromProgramsFactTechSkills(string tech_skills_pf)
    {
        string setting = "";
        switch (tech_skills_pf)
        {
            case "1001":
                setting = "01";
                break;
            case "1002":
                setting = "02";
                break;
            case "1003":
                setting = "03";
                break;
            case "1004":
                setting = "04";
                break;
            case "1005":
                setting = "05";
                break;
            default:
                setting = "";
                break;
        }

        return setting;
    }

    /// <summary>
    /// Each of the seventeen CTE types maps to exactly one pathway code. Anything else gives "",
    /// which the caller writes as CareerPathway = 0.
    /// </summary>
    protected string GetCareerPathwayFromProgramsFactType(string type)
    {
        string cp = "";
        switch (type)
        {
            case "101":
                cp = "CEAGFNRS";
                break;
            case "102":
                cp = "CEARCCON";
                break;
            case "103":
                cp = "CEAVCOMM";
                break;
            case "104":
                cp = "CEBUSMGT";
                break;
            case "105":
                cp = "CEEDUCAT";
                break;
            case "106":
                cp = "CEFINANC";
                break;
            case "107":
                cp = "CEFOUND";
                break;
            case "108":
                cp = "CEGOVTPA";
                break;
            case "109":
                cp = "CEHEALTH";
                break;
            case "110":
                cp = "CEHSPTOR";
                break;
            case "111":
                cp = "CEHUMAN";
                break;
            case "112":
                cp = "CEINFOTE";
                break;
            case "113":
                cp = "CELPSSC";
                break;
            case "114":
                cp = "CEMANUFA";
                break;
            case "115":
                cp = "CEMARKET";
                break;
            case "116":
                cp = "CEENEG";
                break;
            case "117":
                cp = "CETDWL";
                break;
            default:
                cp = "";
                break;
        }

        return cp;
    }

    /// <summary>
    /// Groups fact types into program codes: 101 to 117 all give 6, 201 gives 44, 202 gives 14, 301
    /// gives 99 and 401 gives 37. Any other type gives "". Type 401 matches none of the Is helpers,
    /// so its optional columns are all written as 0.
    /// </summary>
    protected string GetProgramCodeFromProgramsFactType(string type)
    {
        string pc = "";
        switch (type)
        {
            case "101":
            case "102":
            case "103":
            case "104":
            case "105":
            case "106":
            case "107":
            case "108":
            case "109":
            case "110":
            case "111":
            case "112":
            case "113":
            case "114":
            case "115":
            case "116":
            case "117":
                pc = "6";
                break;
            case "201":// EHS
                pc = "44";
                break;
            case "202":// PS
                pc = "14";
                break;
            case "301":// Federal Homeless
                pc = "99";
                break;
            case "401": // Reg Ed - Rule18
                pc = "37";
                break;
            default:
                pc = "";
                break;
        }

        return pc;
    }

    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        // Only visibility changes here. The repeaters and labels keep whatever the last import
        // bound to them until the next import replaces it.
        ph_import.Visible = true;
        ph_summary.Visible = false;
    }

    // Shows when the import was last run for this school year.
    private bool SetLastCompletedLabel()
    {
        // Looks up the preference that btn_import_Click saves under the same year-suffixed key.
        // When found, it shows its Value (the short run date) and UpdateUsername. When no row
        // exists the label is left as it was, which keeps any calendar warning from checkDaysSet.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        MySqlConnection tmp_conn = new MySqlConnection(DataAccess.ConnectionString());

        //get list of settings from preference file
        string prefTableName = "Preferences";
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value FROM " + prefTableName + "  pref WHERE  pref.PreferenceKey = 'Program_history_from_prior_year" + schoolSpecsYear + "';", tmp_conn);

        tmp_conn.Close();
        if (dt.Rows.Count > 0)
        {
            lbl_last_completed.Text = "Update Program History from prior year has been run for this school year on " + dt.Rows[0]["Value"].ToString() + " by the user " + dt.Rows[0]["UpdateUsername"].ToString();
            lbl_last_completed.Visible = true;
            return true;
        }
        else
        {
            return false;
        }
    }

    // Writes a boolean or numeric column value as is; anything else is written as a quoted string literal.
    private static string FormatNumericSqlValue(string value)
    {
        // A value that parses as a boolean or an invariant-culture number is returned unchanged
        // and lands in the SQL unquoted. Anything else is escaped and single-quoted. Examples: "1"
        // stays 1, "True" stays True, "1.5e2" stays as written, "Y" becomes 'Y', and "" or null
        // become ''.
        bool flag;
        decimal number;
        if (bool.TryParse(value, out flag) || decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
        {
            return value;
        }
        return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
    }

    // Checks for dates set in Attendence - Calendar - Days.
    private bool checkDaysSet()
    {
        // gets first and last day of school from "Attendance - Calendar - Days"
        short first_day_num = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        // Both day numbers must be non-zero. If either is zero, the warning is written into
        // lbl_last_completed and false is returned, which Page_Load uses for an alert and, after
        // 2022, to disable the import button.
        int last_day_num = PrireTia.Common.GetLastDayOfSchool_DayNumber();

        // if either first_day_num or last_day_num is zero, the default day has not been set displays error
        if ((first_day_num == 0) || (last_day_num == 0))
        {
            lbl_last_completed.Text = "You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.";
            lbl_last_completed.Visible = true;
            return false;
        }
        else
        {
            return true;
        }
    }
}
