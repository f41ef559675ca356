/*
 * Copies each student's prior-year career and technical education pathways into current-year
 * Program History rows, skipping pathways the student already has this year. Page_Load runs only
 * on first load: it checks the admin privilege and whether first and last school days are set,
 * fills the effective date from the first school day or disables the inputs when it can't, then
 * shows when the import last ran. btn_import_Click runs ImportProgramHistoryPriorYear, which reads
 * the date boxes and checkbox, inserts rows, fills the summary repeaters and saves a preference
 * row that SetLastCompletedLabel reads back. The school year comes from Session["schoolSpecsYear"]
 * throughout.
 */
using AjaxControlToolkit;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.Common;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;


public partial class WI_Import_ProgramHistory : System.Web.UI.Page
{
    string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    protected System.Web.UI.WebControls.Panel pnl_normal;
    protected System.Web.UI.UpdatePanel update_panel_import;
    protected System.Web.UI.WebControls.PlaceHolder ph_import;
    protected System.Web.UI.WebControls.Label lbl_last_completed;
    protected System.Web.UI.WebControls.Label lbl_instructions;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Label lbl_prerun_check;
    protected System.Web.UI.WebControls.Label lbl_summary_no_records_changed;
    protected System.Web.UI.WebControls.Label lbl_initial_message;
    protected System.Web.UI.WebControls.Label lbl_date_description;
    protected System.Web.UI.WebControls.PlaceHolder ph_effective_dates;
    protected System.Web.UI.WebControls.Label lbl_effective_date;
    protected System.Web.UI.WebControls.TextBox txt_effective_date;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Label lbl_end_date;
    protected System.Web.UI.WebControls.TextBox txt_end_date;
    protected System.Web.UI.WebControls.ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.Label lbl_no_date_set;
    protected System.Web.UI.WebControls.Label lbl_checkboxes;
    protected System.Web.UI.WebControls.CheckBox cb_career_and_technical_education;
    protected System.Web.UI.WebControls.Button btn_import;
    protected System.Web.UI.WebControls.PlaceHolder ph_summary;
    protected System.Web.UI.WebControls.Button bn_summary_print;
    protected System.Web.UI.WebControls.Button bn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Label lbl_effective_date_in_summary;
    protected System.Web.UI.WebControls.Label lbl_program_history_records_created;
    protected System.Web.UI.WebControls.Label lbl_program_history_records_existed;
    protected System.Web.UI.WebControls.Label lbl_program_history_records_exited;
    protected System.Web.UI.WebControls.Label lbl_record_types_specified;
    protected System.Web.UI.WebControls.Label lbl_records_created;
    protected System.Web.UI.WebControls.Repeater rpt_records_created;
    protected System.Web.UI.WebControls.Label lbl_records_existed;
    protected System.Web.UI.WebControls.Repeater rpt_records_existed;
    protected progress ucProgress;

    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup happens only on the first request; postbacks keep the control states set here
        // through view state.
        if (!Page.IsPostBack)
        {
            //// Verify we are Admin
            if (!CurrentUserSettings.GetCurrentUserPriv((int)SolviVex.DataAccess_thread_safe.Modules.AdminPopsRequirements))
            { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }

            // Start from an enabled button and hidden hint; the checks below can only disable or
            // reveal, never re-enable.
            lbl_date_description.Text = "Please specify First and Last Day of School on Attendance-Calendar-Days before importing Program History data from prior year.";
            lbl_date_description.Visible = false;
            btn_import.Enabled = true;
            btn_import.ForeColor = Color.Black;

            // checkDaysSet already shows the hint label on failure; the alert adds a popup for the
            // same condition.
            bool dateSetCheck = checkDaysSet();
            if (!dateSetCheck)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); </script>", false);
            }
            // When no begin date can be found, every input is disabled so the import cannot run
            // without an effective date.
            bool dateSet = SetDefaultBeginDate();
            if (!dateSet)
            {
                lbl_date_description.Visible = true;
                btn_import.Enabled = false;
                btn_import.ForeColor = Color.Gray;

                cb_career_and_technical_education.Enabled = false;
                img_btn1.Enabled = false;
                img_btn2.Enabled = false;
                CalendarExtender1.Enabled = false;
                CalendarExtender2.Enabled = false;
                txt_effective_date.Enabled = false;
                txt_end_date.Enabled = false;
            }

            // For years after 2022, missing first or last day numbers also block the import even
            // if a begin date was found. For example, 2023 with an unset last day is disabled,
            // while 2022 depends only on SetDefaultBeginDate.
            Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            ph_effective_dates.Visible = true;
            if (schoolYear > 2022 && !dateSetCheck)
                btn_import.Enabled = false;

            // Shows the date and user of an earlier run this school year, if any.
            SetLastCompletedLabel();

            update_panel_import.Update();
        }
    }

    /// <summary>
    /// Fills txt_effective_date with the calendar date of the first school day and returns true
    /// only when that succeeded. Otherwise it leaves the box untouched and shows the hint label.
    /// </summary>
    protected bool SetDefaultBeginDate()
    {
        bool dateSet = false;
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the year suffix from the last two digits of this year and the next, concatenated:
        // 2023 gives "23" + "24" = "2324".
        string aSchoolYear = (schoolYear % 100).ToString() + ((schoolYear % 100) + 1).ToString();
        DataTable dtDays = PrireTia.Common.LoadDays();

        string tableSysInfo_AdminInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", aSchoolYear, 0);
        // Only the first row of the admin info table is read; an empty table makes Rows[0] throw.
        Int16 firstSchoolDayNumber = Convert.ToInt16(DataAccess.RunSqlQuerywithDataTable(
            @"SELECT " +
            @"FirstSchoolDayNumber, LastSchoolDayNumber " +
            @"FROM " + tableSysInfo_AdminInfo + ";"
            ).Rows[0]["FirstSchoolDayNumber"]);
        // A day number of 0 means the first school day has not been set.
        if (firstSchoolDayNumber != 0)
        {
            // Looks the day number up in the loaded days table; if no row has that DayNumber,
            // indexing [0] throws.
            string myBeginDate = dtDays.Select("DayNumber=" + firstSchoolDayNumber.ToString())[0]["DayDate"].ToString();
            if (myBeginDate != "")
            {
                txt_effective_date.Text = myBeginDate;
                txt_effective_date.Visible = true;

                dateSet = true;
            }
            else
            { 
                lbl_date_description.Visible = true;
            }
        }
        else
        {
            lbl_date_description.Visible = true;
        }
        return dateSet;
    }

    /// <summary>
    /// Runs the whole import on the import button's postback.
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e)
    {
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        
        DataTable dtChangesForUse = new DataTable();
        DataColumn column = new DataColumn();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        dtChangesForUse.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        dtChangesForUse.Columns.Add(column);

        DataTable dtChangedRecords = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        dtChangedRecords.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        dtChangedRecords.Columns.Add(column);

        DataTable dtUnchanged = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        dtUnchanged.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        dtUnchanged.Columns.Add(column);

        DataTable dtDeleted = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        dtDeleted.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        dtDeleted.Columns.Add(column);

        // ImportProgramHistoryPriorYear reads the inputs, does the inserts and fills the summary
        // controls itself; the update afterwards refreshes the import panel for the partial
        // postback.
        ImportProgramHistoryPriorYear();


        update_panel_import.Update();

    }

    /// <summary>
    /// Copies each student's prior-year CTE pathways forward as new Program History rows for the
    /// current year. Rows are inserted only for pathways the student lacks this year, and the run
    /// is recorded as a preference. It returns early with a message when no effective date is
    /// entered, and it inserts nothing unless the CTE checkbox is checked.
    /// </summary>
    protected void ImportProgramHistoryPriorYear()
    {
        Int16 thisYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string thisYearString = thisYear.ToString();
        // Prior-year rows are found by YearAsOfFall one below the session year, e.g. 2023 reads
        // 2022.
        string lastYearString = (thisYear - 1).ToString();

        // Counters
        int RowCount = 0;
        // Counts of inserted rows and of prior-year pathways already present this year; both feed
        // the summary labels.
        int created = 0;
        int existed = 0;

        // Tables
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableStudents_lastyear = SqlTableDefinitions.GetALastYearTablename("Students");
        // The table is not split by year; each query selects its year through YearAsOfFall.
        string tableProgramHistory = "ProgramHistory";
        string viewCareerPathways = "static_programs_cte_careerPathway_ralvobex_wi";

        // Effective Date
        var EffectiveDate = txt_effective_date.Text.ToString();
        string EffectiveDateEntered = "";
        // An empty effective date stops the import before any query runs, because every inserted
        // row needs a begin date.
        if (EffectiveDate != "" && EffectiveDate != null)
        {
            lbl_no_date_set.Text = "";
            update_panel_import.Update();
            // Rebuilds the slash-separated date as last part, first part padded to two digits,
            // then middle part padded, joined by dashes: 8/29/2023 gives 2023-08-29.
            int interOne = EffectiveDate.IndexOf('/');
            int interTwo = EffectiveDate.LastIndexOf('/');
            string strMonth = EffectiveDate.Substring((interTwo + 1));
            string strDay = EffectiveDate.Substring((interOne + 1), (interTwo - (interOne + 1)));
            string strYear = EffectiveDate.Substring(0, interOne);
            EffectiveDateEntered = strMonth.ToString() + "-" + strYear.ToString().PadLeft(2, '0') + "-" + strDay.ToString().PadLeft(2, '0');
            EffectiveDateEntered = Common_thread_safe.ReformatDateTimeForMySQL(EffectiveDateEntered);
            // Escaped and wrapped in single quotes so it drops into the INSERT as a string
            // literal.
            EffectiveDateEntered = "'" + MySqlHelper.EscapeString(EffectiveDateEntered) + "'";
        }
        else
        {
            lbl_no_date_set.Text = "Please specify the effective date for these new Program History records.";
            update_panel_import.Update();
            return;
        }
        // The end date is optional and parsed the same way as the effective date.
        var EndDate = txt_end_date.Text.ToString();
        string EndDateEntered = "";
        if (EndDate != "" && EndDate != null)
        {
            int interOne = EndDate.IndexOf('/');
            int interTwo = EndDate.LastIndexOf('/');
            string strMonth = EndDate.Substring((interTwo + 1));
            string strDay = EndDate.Substring((interOne + 1), (interTwo - (interOne + 1)));
            string strYear = EndDate.Substring(0, interOne);
            EndDateEntered = strMonth.ToString() + "-" + strYear.ToString().PadLeft(2, '0') + "-" + strDay.ToString().PadLeft(2, '0');
            EndDateEntered = Common_thread_safe.ReformatDateTimeForMySQL(EndDateEntered);
        }
        if (EndDateEntered != "")
        {
            EndDateEntered = "'" + MySqlHelper.EscapeString(EndDateEntered) + "'"; ;
        }
        else
        {
            // Left unquoted so the INSERT writes SQL NULL for EndDate.
            EndDateEntered = "null";
        }
        // Students

        DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable
            (@"SELECT StuRefNum, LastName , FirstName , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF  " +
            @"FROM " + tableStudents +
            @" ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName");

        // This year's Program History rows for current students, used only to test whether a
        // student already has a given pathway this year.
        DataTable dtThisYearPH = DataAccess.RunSqlQuerywithDataTable
            (@"SELECT ph.StuRefNum, ph.AutoSequenceID, ph.ProgramCode, " +
            @"Date_Format(ph.BeginDate, '%Y/%m/%d') AS BeginDateSort , Date_Format(ph.BeginDate, '%m/%d/%Y') AS BeginDate , " +
            @"Date_Format(ph.EndDate, '%m/%d/%Y') AS EndDate , ph.CareerPathway , " +
            @"CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  " +
            @"FROM " + tableProgramHistory + " ph " +
            @"JOIN " + tableStudents + " s  " +
            @"ON s.StuRefNum = ph.StuRefNum  " +
            @"WHERE YearAsOfFall=" + thisYear.ToString() + " ORDER BY ph.StuRefNum, ph.AutoSequenceID DESC;"
            );

        string whereClause = "";
        if (cb_career_and_technical_education.Checked)
        {
            whereClause = " WHERE php.Type IN (";
            if (cb_career_and_technical_education.Checked) { whereClause = whereClause + "'CTE',"; }
        }
        if (whereClause != "")
        {
            whereClause = whereClause.Substring(0, (whereClause.Length) - 1) + ") ";
        }

        // Last year's CTE rows with a begin date, limited to students in this year's table and to
        // pathways that have a description for this year in the pathway view, since both are inner
        // joins. Grouping by student, program code and pathway leaves one row per student and
        // pathway.
        DataTable dtLastYearPH = DataAccess.RunSqlQuerywithDataTable
            (@"SELECT ph.StuRefNum, ph.AutoSequenceID, ph.ProgramCode, " +
            @"Date_Format(ph.BeginDate, '%Y/%m/%d') AS BeginDateSort , Date_Format(ph.BeginDate, '%m/%d/%Y') AS BeginDate , " +
            @"Date_Format(ph.EndDate, '%m/%d/%Y') AS EndDate , ph.CareerPathway , path.CareerPathwayDescription , " +
            @"ph.iaccode , ph.programarea1 , ph.programarea2 , ph.programarea3 , " +
            @"CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  " +
            @"FROM " + tableProgramHistory + " ph " +
            @"JOIN " + tableStudents + " s  " +
            @"ON s.StuRefNum = ph.StuRefNum  " +
            @"JOIN " + viewCareerPathways + " path " +
            @" ON path.CareerPathwayTypeId = ph.CareerPathway " +
            @" AND path.YearAsOfFall = " + thisYear.ToString() +
            @" WHERE ph.YearAsOfFall=" + lastYearString + 
            @" AND ph.BeginDate IS NOT NULL AND ph.ProgramCode = 'CTE' " +
            @" GROUP BY ph.StuRefNum, ph.ProgramCode, ph.CareerPathway " +
            @" ORDER BY s.LastName, s.FirstName, ph.StuRefNum, ph.AutoSequenceID DESC;"
            );


        
        // Created
        DataTable dtChangesCreated = new DataTable();
        // Display tables for the summary: FULL_NAME holds the student's "Last, First Middle" name
        // and CHANGED the pathway text.
        DataColumn column = new DataColumn();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        dtChangesCreated.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        dtChangesCreated.Columns.Add(column);


        // Existed
        DataTable dtChangesExisted = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        dtChangesExisted.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        dtChangesExisted.Columns.Add(column);

        // Exited
        DataTable dtChangesExited = new DataTable();
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FULL_NAME";
        dtChangesExited.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CHANGED";
        dtChangesExited.Columns.Add(column);

        string StuRefNumCurrent = "";
        string StuWhereClause = "";
        string FullNameLF = "";

        // Loop through students
        for (int i = 0; i < dtStudents.Rows.Count; i++)
        {
            // Every student is visited, but nothing is inserted or counted unless the CTE box is
            // checked. Otherwise both counters stay 0 and the page reports that no records needed
            // updating.
            RowCount = RowCount + 1;
            StuRefNumCurrent = dtStudents.Rows[i]["StuRefNum"].ToString();
            FullNameLF = dtStudents.Rows[i]["FullNameLF"].ToString();

            if (cb_career_and_technical_education.Checked)
            {
                string CareerPathwayCurrent = "";
                string CareerPathwayDescriptionCurrent = "";
                string IacCode = "";
                string progarea1 = "";
                string progarea2 = "";
                string progarea3 = "";

                // The filter uses StuRefNum unquoted, so it compares it as a number against the
                // DataTable column.
                StuWhereClause = "StuRefNum = " + StuRefNumCurrent;
                foreach (DataRow dr in dtLastYearPH.Select(StuWhereClause))
                {
                    CareerPathwayCurrent = dr["CareerPathway"].ToString();
                    CareerPathwayDescriptionCurrent = dr["CareerPathwayDescription"].ToString();

                    // Matches this year's rows by student and pathway, doubling single quotes for
                    // the filter syntax. A student who had pathway X last year gets a new X row
                    // only if no X row exists for them this year.
                    string trendCheck = "StuRefNum = " + StuRefNumCurrent + " AND CareerPathway = '" + CareerPathwayCurrent.Replace("'", "''") + "'";
                    if (dtThisYearPH.Select(trendCheck).Length == 0)
                    {
                        IacCode = dr["IacCode"].ToString();
                        progarea1 = dr["ProgramArea1"].ToString();
                        progarea2 = dr["ProgramArea2"].ToString();
                        progarea3 = dr["ProgramArea3"].ToString();

                        // Each new row gets YearAsOfFall set to this year, ProgramCode 'CTE', last
                        // year's pathway and program area fields, the entered begin date, and the
                        // end date or NULL. dtThisYearPH is not refreshed after inserting; repeats
                        // in one run are avoided because the prior-year query already groups by
                        // student and pathway.
                        DataAccess.RunNonQueryTransaction(
                            "INSERT INTO " + tableProgramHistory +
                            " SET YearAsOfFall = " + thisYear.ToString() +
                            ", StuRefNum = " + StuRefNumCurrent +
                            ", ProgramCode = 'CTE', CareerPathway = '" + MySqlHelper.EscapeString(CareerPathwayCurrent) +
                            "' , IacCode = '" + MySqlHelper.EscapeString(IacCode) +
                            "' , ProgramArea1 = '" + MySqlHelper.EscapeString(progarea1) +
                            "' , ProgramArea2 = '" + MySqlHelper.EscapeString(progarea2) +
                            "' , ProgramArea3 = '" + MySqlHelper.EscapeString(progarea3) +
                            "' , BeginDate = " + EffectiveDateEntered +
                            ", EndDate = " + EndDateEntered +
                            ", UpdateDate = Now();");

                        // use to display on result grid
                        DataRow dr1 = dtChangesCreated.NewRow();
                        dr1["FULL_NAME"] = FullNameLF;
                        dr1["CHANGED"] = "CE Pathway: " + CareerPathwayDescriptionCurrent;
                        dtChangesCreated.Rows.Add(dr1);
                        created = created + 1;
                    }
                    else
                    {
                        // The pathway is already on this year's record, so it is listed as
                        // existing instead of being inserted.
                        existed = existed + 1;

                        System.Data.DataRow dr2 = dtChangesExisted.NewRow();
                        dr2["FULL_NAME"] = FullNameLF;
                        dr2["CHANGED"] = "CE Pathway: " + CareerPathwayDescriptionCurrent;
                        dtChangesExisted.Rows.Add(dr2);
                    }
                }

            }
        }
        // Summary labels show the date value as it went into SQL and the two counts.
        string resultDateForSummary = "Program Begin Date used Program History records: " + EffectiveDateEntered;
        lbl_effective_date_in_summary.Text = resultDateForSummary;
        string resultCreated = "Program History records added: " + created.ToString();
        lbl_program_history_records_created.Text = resultCreated;
        string resultExisted = "Program History records that already existed (not imported): " + existed.ToString();
        lbl_program_history_records_existed.Text = resultExisted;

        // Both result tables are re-sorted by the full name string before binding to the
        // repeaters.
        DataView dv = dtChangesCreated.AsDataView();
        dv.Sort = "FULL_NAME Asc";
        dtChangesCreated = dv.ToTable();
        DataView dv2 = dtChangesExisted.AsDataView();
        dv2.Sort = "FULL_NAME Asc";
        dtChangesExisted = dv2.ToTable();

        // The summary view and the run record appear only when at least one prior-year pathway was
        // found.
        if (created > 0 || existed > 0)
        {
            ph_summary.Visible = true;
            ph_import.Visible = false;

            // Each repeater and its heading are shown only when its list has rows, but both are
            // bound either way.
            lbl_records_created.Visible = (created > 0) ? true : false;
            rpt_records_created.Visible = (created > 0) ? true : false;
            rpt_records_created.DataSource = dtChangesCreated;
            rpt_records_created.DataBind();

            lbl_records_existed.Visible = (existed > 0) ? true : false;
            rpt_records_existed.Visible = (existed > 0) ? true : false;
            rpt_records_existed.DataSource = dtChangesExisted;
            rpt_records_existed.DataBind();

            MySqlConnection schoolCon = new MySqlConnection(DataAccess.ConnectionString());
            string AuthUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            // The key includes the school year, e.g. WI_Import_ProgramHistory_Prior_Year2023;
            // SetLastCompletedLabel looks up the same key.
            string preferenceKey = "WI_Import_ProgramHistory_Prior_Year" + thisYear.ToString();
            // The stored value is today's date in short date format, with the current user's name
            // alongside; SetLastCompletedLabel shows both.
            string AuthDate = string.Format("{0:d}", DateTime.Now); ;
            string updateDate = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            Common_thread_safe.SaveKeyValueToPreference(thisYear, -1, preferenceKey, AuthDate, AuthUser, updateDate, schoolCon);
            // The connection is opened for the preference save and closed right after.
            schoolCon.Close();

        }
        else
        {
            // Nothing matched, so the page stays on the import view and swaps the initial message
            // for this one.
            lbl_summary_no_records_changed.Text = "No records required updating.";
            lbl_summary_no_records_changed.Visible = true;
            lbl_initial_message.Visible = false;
            update_panel_import.Update();
        }
    }
    /// <summary>
    /// Returns from the summary to the import view, keeps the import button disabled so it cannot
    /// run again from this page, and reloads the last-run label, which now reflects the saved
    /// preference.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
        btn_import.Enabled = false;
        SetLastCompletedLabel();
    }

    /// <summary>
    /// Returns false and shows the hint label when either the first or the last school day number
    /// is 0, i.e. not set. bMonth holds the first day number and bDay the last.
    /// </summary>
    private bool checkDaysSet()
    {

        Int16 bMonth = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        int bDay = PrireTia.Common.GetLastDayOfSchool_DayNumber();
        if (bMonth == 0 || bDay == 0)
        {
            lbl_date_description.Text = "You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.";
            lbl_date_description.Visible = true;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Shows the date and user of an earlier run for this session year and returns whether a record
    /// was found. When no preference row exists, the label is left as it was.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        MySqlConnection schoolCon = new MySqlConnection(DataAccess.ConnectionString());
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string tablePreferences = "Preferences";

        // The key must match the one written after a successful import, including the school year
        // suffix.
        DataTable dtLast = DataAccess_thread_safe.RunSqlQuerywithDataTable
        (
            "SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value FROM " + tablePreferences + "  pref " +
            "WHERE  pref.PreferenceKey = 'WI_Import_ProgramHistory_Prior_Year" + schoolYear.ToString() + "';", schoolCon
        );
        schoolCon.Close();
        if (dtLast.Rows.Count > 0)
        {
            // Only the first matching preference row is shown.
            lbl_last_completed.Text = "Update Program History from prior year has been run for this school year on " + dtLast.Rows[0]["Value"].ToString() + " by the user " + dtLast.Rows[0]["UpdateUsername"].ToString();
            lbl_last_completed.Visible = true;
            return true;
        }
        return false;
    }
}
