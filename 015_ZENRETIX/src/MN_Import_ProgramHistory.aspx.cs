using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MySql.Data;



public partial class MN_Import_ProgramHistory : System.Web.UI.Page
{

    /// <summary>
    /// Builds todays_date from the current date as month, day and year joined by slashes, with no
    /// zero padding, so month 3 and day 5 give "3/5/" followed by the four-digit year.
    /// </summary>
    public MN_Import_ProgramHistory()
    {
        todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    }

    /// <summary>
    /// Runs the first-load setup once per visit; the import inputs it prepares (effective date,
    /// checkbox states, button state) then live in view state across the import postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip everything below, so the checkbox values a user changed are not
        // overwritten by LoadImportPrefs before btn_import_Click reads them.
        if (!Page.IsPostBack)
        {
            // A user without the privilege checked with 7 is sent to NotAuth.aspx;
            // Response.Redirect with only a URL ends the response, so the rest of the setup does
            // not run for that user.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            
            // The message starts hidden; LoadDays shows it when no first day is found, and
            // checkDaysSet replaces its text and shows it when either school day number is 0.
            lbl_date_description.Text = "Please enter a First and Last day of school in Attendance - Day - Day Names before importing Program History data from prior year.";
            lbl_date_description.Visible = false;
            // Resets the button to its usable look before the checks below can disable and gray
            // it.
            btn_import.Enabled = true;
            btn_import.ForeColor = System.Drawing.Color.Black;

            // Check to see that First and Last day of School have been set; if not, we can't do the imports, because we don't know the school
            // year dates for setting the begin and end date for the special ed history records.
            if (PrireTia.Common.GetFirstDayOfSchool_DayNumber() == 0)
            {
                // The alert is registered for the browser and does not stop the method; the
                // disabling of controls is decided separately by LoadDays and checkDaysSet below.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.'); </script>", false);
            }
          
            // When LoadDays finds no first day, every import input is disabled so no import can be
            // started without an effective date to default to.
            if (LoadDays() == false)
            {
                lbl_date_description.Visible = true;
                // Gray text matches the disabled state so the button looks unavailable.
                btn_import.Enabled = false;
                btn_import.ForeColor = System.Drawing.Color.Gray;

                cb_SpEd.Enabled = false;
                // The effective date text box, its image button and calendar extender are disabled
                // together so the date cannot be chosen by any of the three.
                txt_effective_date.Enabled = false;
                img_btn1.Enabled = false;
                CalendarExtender1.Enabled = false;
                // The end date controls get the same treatment as the effective date controls.
                txt_end_date.Enabled = false;
                img_btn2.Enabled = false;
                CalendarExtender2.Enabled = false;
                // Each program checkbox is disabled so the saved choices restored later cannot be
                // changed.
                cb_CEIS.Enabled = false;
                cb_EarlyChildhoodScreening.Enabled = false;
                cb_EconomicIndicator.Enabled = false;
                cb_ELL.Enabled = false;
                cb_GiftedTalented.Enabled = false;
                cb_Homeless.Enabled = false;
                cb_PSEO_Concurrent.Enabled = false;
                cb_SAAP.Enabled = false;
                cb_Section504.Enabled = false;
                cb_SpEd.Enabled = false;
                cb_TitleI.Enabled = false;
            }

            // Check that Ralsavio RalvoBex Implementation Status is not null or 0.  Import will only enable / be visible if Staging or Production
            string ralsavioRalvoBexImplementationStatus = PrireTia.Common.GetRalsavioRalvoBexImplementationStatus();
            // Read year from session variable being used by program.
            Int16 nYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);



            // The checkbox panel is shown only for session years 2021 and later; for example year
            // 2020 hides it and 2021 shows it.
            pnl_special_ed_history_checkboxes.Visible = nYear >= 2021;
            // The effective and end date area is shown for every year.
            ph_effective_dates.Visible = true;

            // Enabled is true only for the exact strings "Staging" or "Production"; any other
            // value, including null, gives false here.
            btn_import.Enabled = (ralsavioRalvoBexImplementationStatus == "Staging") || (ralsavioRalvoBexImplementationStatus == "Production");

            // The tooltip is set only when the status string is exactly "0"; other non-qualifying
            // values leave the tooltip unchanged.
            if (ralsavioRalvoBexImplementationStatus == "0")
            {
                btn_import.ToolTip = @"This option will be made available to you once your implementation status for Ralsavio RalvoBex is Staging or Production.";
            }

            bool daysSet = checkDaysSet();
            // This is the last assignment to Enabled on first load, so the button's final state
            // matches whether both the first and last school day numbers are non-zero.
            btn_import.Enabled = daysSet;

            // Shows when and by whom the import last completed for this year, if the preference
            // row written by btn_import_Click exists.
            SetLastCompletedLabel();

            // Restores the checkbox choices last saved, defaulting each to checked when no
            // preference exists.
            LoadImportPrefs();

            // Refresh update_panel control
            update_panel_import.Update();
        }


    }


    /// <summary>
    /// Returns true when the first row from PrireTia.Common.LoadDays has a DayDateString longer
    /// than one character, and copies that text into the effective date box as its default.
    /// </summary>
    protected bool LoadDays()
    {
        bool hasDates = false;
        // Only the first row of the returned table is read; any further rows are ignored.
        DataTable dt_Summary_Card_Totals = PrireTia.Common.LoadDays();

        string first_day_of_school = "";

        // An empty table leaves first_day_of_school as "", which fails the length check below and
        // returns false.
        if (dt_Summary_Card_Totals.Rows.Count > 0)
            first_day_of_school = dt_Summary_Card_Totals.Rows[0]["DayDateString"].ToString();


        // A length of at least 2 counts as a date; a one-character or empty value is treated as
        // missing.
        if (first_day_of_school.Length > 1)
        {
            // The first school day text becomes the default effective date that
            // ImportProgramHistoryFromMARSS parses into the begin date of new Program History
            // rows.
            txt_effective_date.Text = first_day_of_school;
            txt_effective_date.Visible = true;
            hasDates = true;
        }
        else
        {
            // No first day: the explanatory message is shown and false is returned so Page_Load
            // disables the inputs.
            lbl_date_description.Visible = true;
        }

        return hasDates;
    }

  



    /// <summary>
    /// Holds the current date text built in the constructor, in month/day/year form without zero
    /// padding.
    /// </summary>
    private string todays_date;



    /// <summary>
    /// Runs the selected imports, builds the record type summary, toggles the summary panels,
    /// records the run in a preference keyed by year, saves the checkbox choices and refreshes the
    /// update panel.
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e)
    {
        // The session year is read again here because it names the preference key written at the
        // end.
        short nYear = Convert.ToInt16( HttpContext.Current.Session["schoolSpecsYear"]);

        // Rows for records created by either import are collected here; both import methods add to
        // it and may replace it with a sorted copy through the ref parameter.
        DataTable dt_copied_from_marss = new DataTable();

        DataColumn myDataColumn;
        myDataColumn = new DataColumn();
        // Both columns are strings; the import methods write FULL_NAME and CHANGED by name, so
        // renaming a column here breaks their row assignments.
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.ColumnName = "FULL_NAME";
        dt_copied_from_marss.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.ColumnName = "CHANGED";
        dt_copied_from_marss.Columns.Add(myDataColumn);

        // Rows for program records that already existed are collected here with the same two
        // columns as the created table.
        DataTable dt_existed = new DataTable();

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.ColumnName = "FULL_NAME";
        dt_existed.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.ColumnName = "CHANGED";
        dt_existed.Columns.Add(myDataColumn);

        // The counters start at zero so that when an import is skipped its counts stay zero for
        // the summary test below.
        int students_counter=0;
        int students_program_hist_added = 0;
        int students_program_hist_existed = 0;

        int students_spec_ed_hist_added = 0;
        int students_spec_ed_hist_existed = 0;
        int students_spec_ed_hist_updated = 0;
        int st_counter = 0;

        // Program History is imported only when at least one of the ten non-special-ed boxes is
        // checked; with none checked the out counters keep their zero values.
        if (cb_CEIS.Checked ||
           cb_EarlyChildhoodScreening.Checked ||
           cb_EconomicIndicator.Checked ||
           cb_GiftedTalented.Checked ||
           cb_Homeless.Checked ||
           cb_ELL.Checked ||
           cb_PSEO_Concurrent.Checked ||
           cb_SAAP.Checked ||
           cb_Section504.Checked ||
           cb_TitleI.Checked)

            // This method imports data into Program History table
            ImportProgramHistoryFromMARSS(out students_counter, out students_program_hist_added, out students_program_hist_existed, ref dt_copied_from_marss, ref dt_existed);

        // This method imports data into Special Ed History table
        if (cb_SpEd.Checked)
            ImportSpecialEdHistoryFromMARSS(out st_counter, out students_spec_ed_hist_added, out students_spec_ed_hist_existed, out students_spec_ed_hist_updated, ref dt_copied_from_marss, ref dt_existed);

        // Update selection types label control
        string program_string = "";


        // The record type list is built only when at least one box is checked; otherwise
        // program_string stays empty and becomes "None specified".
        if (cb_SpEd.Checked || cb_CEIS.Checked || cb_EarlyChildhoodScreening.Checked || cb_EconomicIndicator.Checked || cb_GiftedTalented.Checked ||
            cb_Homeless.Checked || cb_ELL.Checked || cb_PSEO_Concurrent.Checked || cb_SAAP.Checked || cb_Section504.Checked || cb_TitleI.Checked)
        {
            // Each checked type adds a leading space and a trailing comma, so the text is trimmed
            // below.
            if (cb_SpEd.Checked)
                program_string += " Special Education,";

            if (cb_CEIS.Checked)
                program_string += " Coordinated Early Intervening Services (CEIS),";

            if (cb_EarlyChildhoodScreening.Checked)
                program_string += " Early Childhood Screening,";

            if (cb_EconomicIndicator.Checked)
                program_string += " Economic Indicator,";

            if (cb_GiftedTalented.Checked)
                program_string += " Gifted & Talented,";

            if (cb_Homeless.Checked)
                program_string += " Homeless,";

            if (cb_ELL.Checked)
                program_string += " ELL/SLIPA,";

            if (cb_PSEO_Concurrent.Checked)
                program_string += " PSEO Concurrent,";

            if (cb_SAAP.Checked)
                program_string += " SAAP (ALC, ALP, CAP),";

            if (cb_Section504.Checked)
                program_string += " Section 504,";

            if (cb_TitleI.Checked)
                program_string += " Title I Part A,";
        }

        // The trailing comma is cut off; for example Special Education and Homeless give " Special
        // Education, Homeless," which becomes " Special Education, Homeless", still with its
        // leading space.
        if (program_string == "")
            program_string = "None specified";
        else
            program_string = program_string.Substring(0, program_string.Length - 1);

        // The prefix is followed directly by the list, so the leading space from the list
        // separates it from the colon.
        string stDisplayReportList = "Record Types Specified for Import: " + program_string;
        lbl_record_types_specified.Text = stDisplayReportList;


        // The summary panel replaces the import panel when any program or special ed record was
        // added or already existed; otherwise the import panel stays and a no-change message is
        // shown.
        if ((students_program_hist_added > 0) || (students_program_hist_existed > 0) || (students_spec_ed_hist_added > 0) || (students_spec_ed_hist_existed > 0))
        {
            ph_summary.Visible = true;
            ph_import.Visible = false;
            
            // The created label and repeater show only when at least one record of either kind was
            // added.
            lbl_records_created.Visible = (students_program_hist_added > 0)   ||   (students_spec_ed_hist_added > 0);
            rpt_records_created.Visible = (students_program_hist_added > 0)   ||   (students_spec_ed_hist_added > 0);

            // The existed label and repeater show only when at least one record of either kind
            // already existed.
            lbl_records_existed.Visible = (students_program_hist_existed > 0) || (students_spec_ed_hist_existed > 0);
            rpt_records_existed.Visible = (students_program_hist_existed > 0) || (students_spec_ed_hist_existed > 0);
        }
        else
        {
            // With nothing added or found, the import panel stays visible and the initial message
            // is replaced by this text.
            lbl_summary_no_records_changed.Text = "No records required updating.";
            lbl_summary_no_records_changed.Visible = true;
            lbl_initial_message.Visible = false;
            // Explicit refresh of the update panel so the message appears after the partial
            // postback.
            update_panel_import.Update();
        }


        // "{0:d}" gives the short date pattern of the current culture; this text is the value
        // shown later by SetLastCompletedLabel as the last run date.
        string timestamp = string.Format("{0:d}", DateTime.Now);
        MySql.Data.MySqlClient.MySqlConnection conn1 = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The user name is read from the CurrentUserSettings object in session and is stored with
        // the preference as the user who ran the import.
        string update_username = ((CurrentUserSettings)Session["currUserObject"]).UserName; ;


        // The full current date and time is reformatted for the update date stored alongside the
        // preference.
        string timestamp2 = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(System.DateTime.Now.ToString());
        // The key is "mn_import_special_ed_and_program_history" followed by the year, for example
        // ending in 2023 for session year 2023; SetLastCompletedLabel reads the same key, so both
        // must change together. The write happens on every click, even when no box was checked.
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(nYear, -1, "mn_import_special_ed_and_program_history" + nYear.ToString(), timestamp, update_username, timestamp2, conn1);


        // The connection created above is closed once the preference is saved.
        conn1.Close();


        // Save import preferences
        SaveImportPrefs();

        // Refreshes the update panel so the summary or message and bound repeaters appear after
        // the partial postback.
        update_panel_import.Update();

    }  // end  btn_import_Click




    
    /// <summary>
    /// Rebuilds the year's SpecialEdHistory rows from the Marss table. Existing rows for the year
    /// are read first, then deleted, then one row is inserted per qualifying Marss row of each
    /// student included in state reporting. SchoolID and PlacingLocalEducationAgency are carried
    /// over from the first old row of a student when one exists, and a warning row is added when
    /// the student's old rows disagree on those values. Every insert adds a row to
    /// dt_copied_from_marss; the created and existed tables are then sorted and bound to the
    /// repeaters.
    /// </summary>
    protected void ImportSpecialEdHistoryFromMARSS(out int students_counter, out int students_hist_added, out int students_hist_existed, out int students_hist_updated, 
                                                                                            ref DataTable dt_copied_from_marss, ref DataTable dt_existed)

    {
        // Read year from session variable being used by program.
        Int16 nYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Two-digit year pairs are joined without padding: 2023 gives "23" and "24", so "2324";
        // 2009 gives "9" and "10", so "910". The Students and DayNames table names are built from
        // this text.
        string yearXXYY = ((Int32)(nYear % 100)).ToString() + ((Int32)(nYear % 100 + 1)).ToString();
        // The session user name is escaped with MySqlHelper.EscapeString, and a null name becomes
        // "" before escaping, because it is placed inside quotes in the insert.
        string update_username = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? "");

        string history_table_name = "SpecialEdHistory";
        // The Marss table name comes from SqlTableDefinitions.GetAYearTablename without a year
        // argument, unlike the Students and DayNames names below, which use yearXXYY.
        string marss_table_name = SqlTableDefinitions.GetAYearTablename("Marss");

        string students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string day_names_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        // Out parameters must be assigned before the method returns; they start at zero and only
        // students_counter and students_hist_added are increased below.
        students_counter = 0;
        students_hist_added = 0;
        students_hist_existed = 0;
        students_hist_updated = 0;


        // Selects students included in state reporting; the sort removes apostrophes from last
        // names, since the SQL literal '''' is a single apostrophe, so O'Brien sorts as OBrien.
        // KindergartenGroup is kept only for grade 0 and is 0 for all other grades.
        string SQL = "SELECT StuRefNum, LastName " +
                        ", FirstName " +
                        ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF " +
                        ", BuildingNumber " +
                        ", DbBuildingNumber " +
                        ", Grade " +
                        ", CASE WHEN Grade=0 THEN KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                        ", DbBuildingNumber " +
                        " FROM " + students_table_name +
                        " WHERE IsIncludeInStateReporting = 1 " +
                        " ORDER BY REPLACE(LastName, \'\'\'\', \'\'), FirstName, MiddleName";


        // The loop below walks these rows, so a Marss row whose student is not in this set never
        // gets a history row.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        // Loads every Marss row except PrimaryDisability 54 and SpecialEdEvalStatus 0, 1 or 8.
        // Begin and end day numbers are turned into dates through two left joins on DayNames, so
        // an unmatched day number yields null dates. SpecialEdServHours is divided by 10 in SQL,
        // and rows are ordered so a student's rows come newest SequenceID first.
        SQL  = "SELECT m.StuRefNum, s.BuildingNumber, m.DbBuildingNumber, m.SequenceID " +
                        ", m.ResidentDistrictNumber, m.PercentEnrolled " +
                        ", m.StatusStartDate, m.StatusEndDate " +
                        ", m.Grade, m.DistrictType, m.StateAidCategory, m.SpecialEdEvalStatus, m.SpecialEdInstrSetting " +
                        ", m.SpecialEdServHours / 10 AS SpecialEdServHours " +
                        ", m.PrimaryDisability, m.IncludeInMARSS " +
                        ", Date_Format(dn1.DayDate, '%m/%d/%Y') AS BeginDate " +
                        ", Date_Format(dn1.DayDate, '%Y/%m/%d') AS BeginDateCompare " +
                        ", Date_Format(dn2.DayDate, '%m/%d/%Y') AS EndDate " +
                        ", Date_Format(dn2.DayDate, '%Y/%m/%d') AS EndDateCompare " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                " FROM " + marss_table_name + " m " +
                " LEFT JOIN " + students_table_name + " s " +
                " ON s.StuRefNum = m.StuRefNum " +
                " LEFT JOIN " + day_names_table_name + " dn1 " +
                " ON m.StatusStartDate = dn1.DayNumber " +
                " LEFT JOIN " + day_names_table_name + " dn2 " +
                " ON m.StatusEndDate = dn2.DayNumber " +
                " WHERE m.PrimaryDisability NOT IN (54) " +
                " AND m.SpecialEdEvalStatus NOT IN (0,1,8) " +
                " ORDER BY s.LastName, s.FirstName, m.StuRefNum, m.SequenceID DESC;";


        // This table holds all qualifying Marss rows; each student's rows are picked out of it in
        // memory with DataTable.Select.
        DataTable dt_marss_matched = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        // Reads the year's existing SpecialEdHistory rows before the delete below, so their
        // SchoolID and PlacingLocalEducationAgency values can be reused for the rebuilt rows. The
        // query has no ORDER BY, so which old row comes first per student depends on the
        // database's return order.
        SQL = @"SELECT  AutoSequenceID
                                , StuRefNum
                                , DATE_FORMAT(SpecialEdBeginDate, '%m/%d/%Y') AS BeginDate
                                , DATE_FORMAT(SpecialEdBeginDate, '%Y/%m/%d') AS BeginDateCompare
                                , DATE_FORMAT(SpecialEdEndDate, '%m/%d/%Y') AS EndDate
                                , DATE_FORMAT(SpecialEdEndDate, '%Y/%m/%d') AS EndDateCompare
                                , SchoolID
                                , ServiceHours
                                , InstructionalSetting
                                , EvaluationStatus
                                , PlacingLocalEducationAgency
                                , PrimaryDisability
                FROM " + history_table_name + " WHERE YearAsOfFall = " + nYear.ToString() + ";";

        // The row count of this table is reported below as the number of records deleted.
        DataTable dt_spEd_records = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        DataColumn myDataColumn;
        DataTable dt_students_hist_updated = new DataTable();
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.ColumnName = "FULL_NAME";
        dt_students_hist_updated.Columns.Add(myDataColumn);


        string students_refnum = "";

        string students_marss_strings = ""; // String to find marss records for a given staurefnum



        string full_name = "";




        // The client number is passed to GetSchoolId_MN_Custom when a school ID is computed for
        // each Marss row.
        long nStateCode = Lic_Specs.GetClientNumAsLong();

        // One connection is shared by every LoadSchoolData and GetSchoolId_MN_Custom call in the
        // loop.
        MySql.Data.MySqlClient.MySqlConnection conn1 = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // All of the year's SpecialEdHistory rows are removed before any insert, so running the
        // import twice gives the same rows rather than duplicates; the reuse of old values relies
        // on dt_spEd_records having been read above.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + history_table_name + " WHERE YearAsOfFall = " + nYear.ToString() + ";");

        // Students are visited in the sorted order of the student query, which is also the order
        // their rows enter dt_copied_from_marss before the final sort.
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            // Counts every student visited, whether or not any Marss row matches.
            students_counter++;


            students_refnum = dt_students.Rows[i]["StuRefNum"].ToString();
            // The "Last, First Middle" name is the FULL_NAME shown in the repeaters and the text
            // AlreadyNotified searches.
            full_name = dt_students.Rows[i]["FullNameLF"].ToString();

            // This gives us the Special Education History records (possibly multiple) for the existing student
            string marss_temp_filter = "StuRefNum = " + students_refnum;


            // The filter compares StuRefNum as a number in the DataTable expression, picking this
            // student's old history rows.
            DataRow[] da_historical_matching_records = dt_spEd_records.Select(marss_temp_filter);
            // Filter for select query
            students_marss_strings = "StuRefNum = " + students_refnum;


            // The matches keep the Marss query order, newest SequenceID first.
            DataRow[] matching_records = dt_marss_matched.Select(students_marss_strings);


            // A student with no qualifying Marss row gets no special ed history row and nothing in
            // the report.
            if (matching_records.Length != 0)

            {
                // One SpecialEdHistory row is inserted for each matching Marss row, so a student
                // with three qualifying Marss rows gets three rows.
                foreach (DataRow row in matching_records)
                {


                    // BuildingNumber comes from the joined Students row, while DbBuildingNumber
                    // comes from the Marss row.
                    string bldg_number = row["BuildingNumber"].ToString();
                    // day_number holds the Marss DbBuildingNumber; it is the value passed to
                    // LoadSchoolData and GetSchoolId_MN_Custom.
                    string day_number = row["DbBuildingNumber"].ToString();
                    string grade = row["Grade"].ToString();



                    // School data is loaded once per Marss row with the shared connection and the
                    // year text.
                    DataTable dt_school_data = ralvobex_mn.LoadSchoolData(conn1, day_number, yearXXYY);


                    // The computed school ID is the fallback used when the student has no old
                    // history row.
                    Int32 nSchoolId = GalmeNia.Common_thread_safe.GetSchoolId_MN_Custom(nStateCode, day_number, bldg_number, grade, dt_school_data, conn1, yearXXYY);
                    // When the student had old rows, the first one's SchoolId replaces the
                    // computed value, so earlier manual values survive the rebuild.
                    string SchoolId = nSchoolId.ToString();

                    // If we've already got an existing record get SchoolID from there and use it instead when ready
                    if (da_historical_matching_records.Length != 0)
                        SchoolId = da_historical_matching_records[0]["SchoolId"].ToString();

                    // Without an old row the placing agency is inserted as 0; with one, the first
                    // old row's value is carried over.
                    string serving_school = "0";

                    if (da_historical_matching_records.Length != 0)
                        serving_school = da_historical_matching_records[0]["PlacingLocalEducationAgency"].ToString();


                    // The instructional setting is padded to two characters, so "3" becomes "03"
                    // while "12" stays "12".
                    string instructional_setting = row["SpecialEdInstrSetting"].ToString().PadLeft(2, '0');
                    string eval_status = row["SpecialEdEvalStatus"].ToString();
                    string disability = row["PrimaryDisability"].ToString();

                    // The value was already divided by 10 in SQL, so a stored 25 arrives as 2.5
                    // and is inserted as text.
                    string service_hours = row["SpecialEdServHours"].ToString();

                    // A Marss start day number with no DayNames match yields null, which ToString
                    // turns into "", so the row gets a null begin date.
                    string begin_date_string = row["BeginDate"].ToString();
                    // The year-first form is used only in the report text below.
                    string begin_date_sort_string = row["BeginDateCompare"].ToString();
                    if (begin_date_string != "")
                    {
                        // The month/day/year text is reformatted by ReformatDateTimeForMySQL and
                        // then wrapped in quotes for the insert; the unquoted word null is used
                        // when no date exists.
                        begin_date_string = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(begin_date_string);
                        begin_date_string = "'" + begin_date_string + "'";
                    }
                    else
                        begin_date_string = "null";

                    // The end date follows the same rules as the begin date: quoted when present
                    // and null when the day number did not match.
                    string end_date_string = row["EndDate"].ToString();
                    if (end_date_string != "")
                    {
                        end_date_string = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(end_date_string);
                        end_date_string = "'" + end_date_string + "'";
                    }
                    else
                        end_date_string = "null";

                    // Report text uses the year-first begin date form, or ends in an empty value
                    // when no begin date was found.
                    string marss_string = "Begin Date: " + begin_date_sort_string;


                    // The insert uses MySQL's INSERT ... SET form; YearAsOfFall is the session
                    // year, and dates appear either quoted or as null as prepared above.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                " SET YearAsOfFall = " + nYear.ToString() +
                                " , StuRefNum = " + students_refnum +
                                " , SpecialEdBeginDate = " + begin_date_string +
                                " , SpecialEdEndDate = " + end_date_string +
                                " , SchoolID = " + SchoolId +
                                " , PlacingLocalEducationAgency = " + serving_school +
                                " , InstructionalSetting = '" + instructional_setting + "' " +
                                " , EvaluationStatus = '" + eval_status + "' " +
                                " , PrimaryDisability = '" + disability + "' " +
                                " , ServiceHours = '" + service_hours + "' " +
                                " , UpdateUsername = '" + update_username + "' " + 
                                " , UpdateDate = Now(); "
                                );




                    /* Add copied from MARSS rows to first data table */
                    DataRow newRow = dt_copied_from_marss.NewRow();
                    // Every inserted row adds a created entry for the student, so a student with
                    // two Marss rows appears twice.
                    newRow["FULL_NAME"] = full_name;
                    // CHANGED reads "SpEd Begin Date: " followed by the year-first begin date.
                    newRow["CHANGED"] = "SpEd " + marss_string;
                    dt_copied_from_marss.Rows.Add(newRow);

                    // The checks below run only when the student had old history rows for the
                    // year.
                    if (da_historical_matching_records.Length != 0)
                    {
                        // Example: old rows with SchoolIds 101, 101 and 205 give the text "101
                        // <first begin> ; 205 <its begin>" and a count of 1, since only the 205
                        // row differs from the value taken from the first old row.
                        int school_id_count = 0;
                        string school_id_begin_date = da_historical_matching_records[0]["BeginDate"].ToString();
                        string school_id_record_string = SchoolId + " " + school_id_begin_date;
                        // The first old row is also visited, but it always equals SchoolId because
                        // SchoolId was copied from it, so it adds nothing.
                        foreach (DataRow eh_row in da_historical_matching_records)
                        {
                            string alternate_begin_date_string = eh_row["BeginDate"].ToString();
                            string alternate_school_id = eh_row["SchoolId"].ToString();

                            // The comparison is on the text values, so "101" and "0101" count as
                            // different.
                            if (SchoolId != alternate_school_id)
                            {
                                school_id_record_string += "; " + alternate_school_id + " " + alternate_begin_date_string;
                                school_id_count++;
                            }
                        }

                        // The warning is added only when at least one old row differs and
                        // AlreadyNotified finds no earlier row with the same name and text. Each
                        // of a student's Marss rows repeats this check with the same old rows, so
                        // the guard keeps the warning to one row.
                        if (school_id_count > 0)
                            if (!AlreadyNotified(dt_copied_from_marss, full_name, school_id_record_string))
                            {
                                DataRow sid_row = dt_copied_from_marss.NewRow();
                                // The name and the list of differing values are joined so the
                                // warning text itself can be found by AlreadyNotified on the next
                                // Marss row.
                                sid_row["FULL_NAME"] = full_name + "  " + school_id_record_string;
                                sid_row["CHANGED"] = "Serving School values for this student varied and may not have imported correctly.  Please review this student's special education history.";
                                dt_copied_from_marss.Rows.Add(sid_row);
                            }
                        
                        // PlacingLocalEducationAgency
                        int placing_district_count = 0;
                        // Same scheme as the school ID text, but built from the carried-over
                        // placing agency and compared against each old row's
                        // PlacingLocalEducationAgency.
                        string place_district_record_string = serving_school + " " + school_id_begin_date;
                        foreach (DataRow eh_row in da_historical_matching_records)
                        {
                            string alternate_begin_date_string = eh_row["BeginDate"].ToString();
                            string placing_district = eh_row["PlacingLocalEducationAgency"].ToString();

                            // Text comparison again; rows equal to the first old row's value are
                            // skipped.
                            if (serving_school != placing_district)
                            {
                                place_district_record_string += "; " + placing_district + " " + alternate_begin_date_string;
                                placing_district_count++;
                            }
                        }

                        // As with school IDs, the warning row is added once per student thanks to
                        // the AlreadyNotified check.
                        if (placing_district_count > 0)
                            if (!AlreadyNotified(dt_copied_from_marss, full_name, place_district_record_string))
                            {
                                DataRow ped_row = dt_copied_from_marss.NewRow();
                                ped_row["FULL_NAME"] = full_name + "  " + place_district_record_string;
                                ped_row["CHANGED"] = "Placing LEA values for this student varied and may not have imported correctly.  Please review this student's special education history.";
                                dt_copied_from_marss.Rows.Add(ped_row);
                            }

                        
                       }

                    // Counts inserted rows, not students, so it can exceed the number of students.
                    students_hist_added++;
                } // end foreach match
            }


          
        } // end for (i = 0; i < dt_students.Rows.Count; i++)

        // Reports the inserted row count on the special ed created label.
        string label_text = "Special Education History records added: " + students_hist_added.ToString();

        lbl_special_ed_history_records_created.Text = label_text;


        // The deleted count is the number of old rows read before the delete, shown on the label
        // named for updated records.
        label_text = "Special Education History records deleted: " + dt_spEd_records.Rows.Count.ToString();
        lbl_special_ed_history_records_updated.Text = label_text;

        // Now sort and re-populate the repeater controls
        DataView dv_rpt_all = dt_copied_from_marss.AsDataView();
        // Sorting by FULL_NAME places each warning row right after the student's plain rows, since
        // the warning name starts with the same name followed by two spaces.
        dv_rpt_all.Sort = "FULL_NAME Asc";
        // ToTable makes a new sorted table and the ref assignment hands it back to
        // btn_import_Click.
        dt_copied_from_marss = dv_rpt_all.ToTable();
        rpt_records_created.DataSource = dt_copied_from_marss;
        // Binding here shows both program and special ed rows, since the program import, when it
        // ran, added its rows to the same table first.
        rpt_records_created.DataBind();


        DataView dv_rpt_existed = dt_existed.AsDataView();
        dv_rpt_existed.Sort = "FULL_NAME Asc";
        // The existed table gets no rows from this method, but it is re-sorted and rebound so the
        // repeater shows program rows that already existed.
        dt_existed = dv_rpt_existed.ToTable();
        rpt_records_existed.DataSource = dt_existed;
        rpt_records_existed.DataBind();

    } // end ImportSpecialEdHistoryFromMARSS


    


    /// <summary>
    /// Returns true when any row's FULL_NAME contains both the student name and the given text,
    /// using ordinal, case-sensitive matching. For example a row "Doe, Jane  101 x; 205 y" matches
    /// name "Doe, Jane" with text "101 x; 205 y".
    /// </summary>
    protected bool AlreadyNotified(DataTable dt_copied_from_marss, string student_name, string the_string)
    {

        foreach (DataRow check_row in dt_copied_from_marss.Rows)
        {
            // Only FULL_NAME is searched, which is why the warning rows put the varying values
            // into that column.
            string checkFullName = check_row["FULL_NAME"].ToString();

            // Both parts must appear in the same row; matching one row is enough to stop the
            // search.
            if (checkFullName.Contains(student_name) && checkFullName.Contains(the_string))
                return true;
        }




        // No match in any row, or an empty table, gives false and lets the caller add its warning.
        return false;
    }




    /// <summary>
    /// Adds Program History rows for the session year from student fields and Marss rows. An
    /// effective date is required as the begin date, while the end date is optional and becomes
    /// null. For each student included in state reporting and each checked program, the student is
    /// tested for that program; when eligible, a row is inserted only if the student's history for
    /// the year has no row with that program code, otherwise it is counted as existing. Begin and
    /// end dates always come from the two text boxes, not from Marss. Labels and repeaters are
    /// filled at the end.
    /// </summary>
    protected void ImportProgramHistoryFromMARSS(out int students_counter, out int students_program_hist_added, out int students_program_hist_existed, ref DataTable dt_copied_from_marss, ref DataTable dt_existed)

    {
        // Read year from session variable being used by program.
        Int16 nYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Same two-digit year join as in the special ed import, for example 2023 gives "2324".
        string yearXXYY = ((Int32)(nYear % 100)).ToString() + ((Int32)(nYear % 100 + 1)).ToString();
        // The user name is escaped because it is placed inside quotes in each insert.
        string update_username = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? "");

        string history_table_name = "ProgramHistory";
        // As in the special ed import, the Marss table name is resolved without the year text,
        // while Students and DayNames use yearXXYY.
        string marss_table_name = SqlTableDefinitions.GetAYearTablename("Marss");
        string students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string day_names_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        // Out parameters are set before the early return below, so a missing date leaves all three
        // at zero.
        students_counter = 0;
        students_program_hist_added = 0;
        students_program_hist_existed = 0;


        // The effective date text must be in month/day/year form with two slashes.
        string begin_date_string = txt_effective_date.Text.ToString();
        string begin_date_sort_string = "";
        if (begin_date_string != "" && begin_date_string != null)
        {
            // Clears any earlier missing-date message before the import proceeds.
            lbl_no_date_set.Text = "";
            update_panel_import.Update();
            // The first and last slash positions split the text; for "9/5/YYYY" month is "9", day
            // is "5" and year is "YYYY".
            int first_pos = begin_date_string.IndexOf('/');
            int last_pos = begin_date_string.LastIndexOf('/');
            string year_string = begin_date_string.Substring(last_pos + 1);
            // The day length is the gap between the slashes; with a single slash this length is -1
            // and Substring throws ArgumentOutOfRangeException, and text with no slash fails
            // already at the month split.
            string day_string = begin_date_string.Substring(first_pos + 1, last_pos - (first_pos + 1));
            string month_string = begin_date_string.Substring(0, first_pos);
            // Month and day are padded to two digits, so "9/5/YYYY" becomes "YYYY-09-05".
            begin_date_sort_string = year_string.ToString() + "-" + month_string.ToString().PadLeft(2,'0') + "-" + day_string.ToString().PadLeft(2,'0');

            // The year-first text is then passed through ReformatDateTimeForMySQL before quoting.
            begin_date_sort_string = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(begin_date_sort_string);

            // The result is escaped and quoted once here, and the quoted text is inserted as-is
            // into every program row.
            begin_date_sort_string = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(begin_date_sort_string ?? "") + "'";

        }
        else
        {
            // Without an effective date nothing is imported: a prompt is shown, the update panel
            // is refreshed and the method returns before any query, label or repeater binding.
            lbl_no_date_set.Text = "Please specify the effective date for these new Program History records.";
            update_panel_import.Update();
            return;
        }


        // The end date is optional; it is parsed with the same slash rules as the effective date
        // when present.
        string end_date_string = txt_end_date.Text.ToString();
        string end_date_sort_string = "";
        if (end_date_string != "" && end_date_string != null)
        {

            int first_pos = end_date_string.IndexOf('/');
            int last_pos = end_date_string.LastIndexOf('/');
            string year_string = end_date_string.Substring(last_pos + 1);
            string day_string = end_date_string.Substring(first_pos + 1, last_pos - (first_pos + 1));
            string month_string = end_date_string.Substring(0, first_pos);
            // Same padding as the begin date, for example "6/1/YYYY" becomes "YYYY-06-01".
            end_date_sort_string = year_string.ToString() + "-" + month_string.ToString().PadLeft(2, '0') + "-" + day_string.ToString().PadLeft(2, '0');

            end_date_sort_string = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(end_date_sort_string);

        }

        // Only a non-empty end date is quoted; an empty one becomes the unquoted word null so
        // EndDate is stored as NULL.
        if (end_date_sort_string != "")
        {

            end_date_sort_string = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(end_date_sort_string ?? "") + "'";
        }
        else
        {
            end_date_sort_string = "null";
        }

        // Loads students included in state reporting with the fields the program tests read
        // directly: IsGifted, EllPlacementDate, IsPseoConcurrent, MN_TitleOneParticipation,
        // MN_EconomicIndicator, Grade, KindergartenGroup and DbBuildingNumber. The sort ignores
        // apostrophes in last names as in the special ed query.
        string SQL = "SELECT StuRefNum, LastName " +
                        ", FirstName " +
                        ", CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF " +
                        ", BuildingNumber " +
                        ", IsGifted " +
                        ", LepPart " +
                        ", EllPlacementDate " +
                        ", EllExitDate" +
                        ", IsPseoConcurrent " +
                        ", IsHas504Plan " +
                        ", MN_TitleOneParticipation " +
                        ", MN_EconomicIndicator " +
                        ", Grade " +
                        ", CASE WHEN Grade=0 THEN KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                        ", DbBuildingNumber " +
                        " FROM " + students_table_name +
                        " WHERE IsIncludeInStateReporting = 1 " +
                        " ORDER BY REPLACE(LastName, \'\'\'\', \'\'), FirstName, MiddleName";


        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        // Loads all Marss rows with no filter; the CEIS, early childhood screening, Homeless, SAAP
        // and Section 504 tests each pick rows from this table with their own DataTable.Select
        // filter. BeginDateSort is the year-first begin date used to order those picks.
        SQL = "SELECT m.StuRefNum, m.DbBuildingNumber, m.SequenceID, m.ResidentDistrictNumber, m.PercentEnrolled " +
                        ", m.MinutesPerDay, m.MembershipDays, m.DaysAttended, m.PSEOHours, m.StatusStartDate " +
                        ", m.StatusEndDate, m.Grade, m.DistrictType, m.StateAidCategory, m.LastLocationOfAttendance " +
                        ", m.StatusEndCode, m.SpecialEdEvalStatus, m.IsHomeBound, m.IsIndependentStudy, m.IsSpecialPupilForCareAndTreatment " +
                        ", m.SpecialEdInstrSetting, m.IsPSEOParticipation, FORMAT(m.SpecialEdServHours / 10, 1) AS SpecialEdServHours " +
                        ", m.TransportingDistNum, m.TransportingDistType, m.TransportationCode, m.PrimaryDisability, m.Homeless " +
                        ", m.IncludeInMARSS, m.UpdateUsername, m.UpdateDate " +
                        ", Date_Format(dn1.DayDate, '%m/%d/%Y') AS BeginDate " +
                        ", Date_Format(dn1.DayDate, '%Y/%m/%d') AS BeginDateSort " +
                        ", Date_Format(dn2.DayDate, '%m/%d/%Y') AS EndDate " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                " FROM " + marss_table_name + " m " +
                " LEFT JOIN " + students_table_name + " s " +
                " ON s.StuRefNum = m.StuRefNum " +
                " LEFT JOIN " + day_names_table_name + " dn1 " +
                " ON m.StatusStartDate = dn1.DayNumber " +
                " LEFT JOIN " + day_names_table_name + " dn2 " +
                " ON m.StatusEndDate = dn2.DayNumber " +
                " ORDER BY s.LastName, s.FirstName, m.StuRefNum, m.SequenceID DESC;";


        // The table is queried in memory per student and per program, so the database is read once
        // for all Marss rows.
        DataTable dt_marss_matched = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


        DataColumn myDataColumn;
        DataTable dt_students_program_hist_updated = new DataTable();
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.ColumnName = "FULL_NAME";
        dt_students_program_hist_updated.Columns.Add(myDataColumn);




        // Reused for each student's StuRefNum text inside the loop.
        string students_refnum = "";

        // Holds the current Marss filter expression for the program being tested.
        string students_sturef = ""; // StuRefNum
        // Holds the current filter on the student's ProgramHistory rows by program code.
        string students_marss_strings = ""; // String to find marss records for a given staurefnum



        string full_name = "";




        // Each student is tested against every checked program in a fixed order: CEIS, ECScreen,
        // EconomicInd, GT, Homeless, SLIPA, PSEO_conc, SAAP, Section504, TitleI.
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            // Counts every student visited, whether or not any row is added.
            students_counter++;


            students_refnum = dt_students.Rows[i]["StuRefNum"].ToString();
            full_name = dt_students.Rows[i]["FullNameLF"].ToString();
            // The student's BuildingNumber is inserted unquoted into every program row for this
            // student.
            string built_num = dt_students.Rows[i]["BuildingNumber"].ToString();

            // The student's existing ProgramHistory rows for the session year are loaded once here
            // and again after each insert, so the table stays in step with the database during the
            // loop.
            DataTable dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);


            /* Coordinated Early Intervening Services (CEIS) */
            if (cb_CEIS.Checked)
            {

                // A student qualifies for CEIS when any of their Marss rows has
                // SpecialEdEvalStatus 8, a value the special ed import excludes from its own rows.
                students_sturef = "StuRefNum = " + students_refnum + " AND SpecialEdEvalStatus = 8 ";



                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'CEIS' ";
                // Sorted by begin date ascending, though this branch uses only whether any row
                // matched.
                DataRow[] filter_marss_records = dt_marss_matched.Select(students_sturef, "BeginDateSort ASC");
                if (filter_marss_records.Length != 0)
                {
                    // A row with ProgramCode 'CEIS' already in the student's history for the year
                    // means nothing is inserted and the student is listed as existing.
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        // CEIS needs no follow-up note, so the CHANGED text is just the code and a
                        // trailing space.
                        string the_string = "";



                        // The row gets the effective and end dates from the text boxes and the
                        // student's building number, not any Marss date.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'CEIS'" +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "CEIS " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        // Counts rows added across all programs and students.
                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        // The existing row count is per program, so one student can add several to
                        // this total.
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        // The existed entry shows the student name and the program code only.
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "CEIS";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (filter_marss_records.Length != 0)



            } // end if (cb_CEIS.Checked)


            /* Early Childhood Screening */
            if (cb_EarlyChildhoodScreening.Checked)
            {

                // Screening qualifies on any Marss row with StatusEndCode from 60 through 66 and
                // StateAidCategory above 40 and below 46, which for whole numbers is 41 through
                // 45.
                students_sturef = "StuRefNum = " + students_refnum + " AND StatusEndCode >= 60 AND StatusEndCode <= 66 AND StateAidCategory > 40 AND StateAidCategory < 46 ";



                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'ECScreen' ";
                // Ascending BeginDateSort puts the earliest matching row first, and that row
                // supplies the StatusEndCode below.
                DataRow[] filter_marss_records = dt_marss_matched.Select(students_sturef, "BeginDateSort ASC");
                if (filter_marss_records.Length != 0)
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        // The follow-up note is added to CHANGED so the report asks the user to
                        // complete the record.
                        string the_string = "  You will need to edit this student's Program History record for completeness as there are additional (new) fields for this record type.";
                        // The earliest matching row's end code is converted, for example 62 gives
                        // status 3.
                        int intStatusEndCode = Convert.ToInt32(filter_marss_records[0]["StatusEndCode"]);
                        // Codes outside 60 to 66 would give 0, but the filter above admits only
                        // that range.
                        int intPreschoolScreeningStatus = GetPreschoolScreeningStatusFromMarssStatusEndCode_MN(intStatusEndCode);



                        // PreschoolScreeningExitStatus is inserted unquoted as a number.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'ECScreen'" +
                                    " , PreschoolScreeningExitStatus = " + intPreschoolScreeningStatus.ToString() +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "ECScreen " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "ECScreen";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (filter_marss_records.Length != 0)



            } // end if (cb_EarlyChildhoodScreening.Checked)


            /* EconomicIndicator */
            if (cb_EconomicIndicator.Checked)
            {
                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'EconomicInd' ";
                // The student's MN_EconomicIndicator decides eligibility; no Marss row is
                // consulted for this program.
                int intMN_EconomicIndicator = Convert.ToInt32(dt_students.Rows[i]["MN_EconomicIndicator"]);
                // Any non-zero value qualifies and is stored as EconomicIndicator; 0 means no row
                // is added.
                if (intMN_EconomicIndicator != 0)
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        string the_string = "";



                        // The indicator value is copied as a number into the new row.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'EconomicInd'" +
                                    " , EconomicIndicator = " + intMN_EconomicIndicator.ToString() +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "EconomicInd " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "EconomicInd";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (intMN_EconomicIndicator != 0)



            } // end if (cb_EconomicIndicator.Checked)

            /* Gifted & Talented */
            if (cb_GiftedTalented.Checked)
            {
                // This value comes from the data copied from MARSS
                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'GT' ";

                // Eligibility comes from the student's IsGifted field converted to a boolean; no
                // Marss row is consulted.
                if (Convert.ToBoolean(dt_students.Rows[i]["IsGifted"]))
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        // Gifted rows carry the follow-up note asking for the additional fields to
                        // be completed.
                        string the_string = "  You will need to edit this student's Program History record for completeness as there are additional (new) fields for this record type.";



                        // Only the program code, dates, building and update fields are set for GT
                        // rows.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'GT'" +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "GT " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "GT";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (MARSS value is not 0)
            } // end if (cb_GiftedTalented.Checked)


            /* Homeless */
            if (cb_Homeless.Checked)
            {

                // A student qualifies as Homeless when any of their Marss rows has a non-zero
                // Homeless value.
                students_sturef = "StuRefNum = " + students_refnum + " AND Homeless <> 0 ";

                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'Homeless' ";
                // The earliest matching row by begin date supplies the Homeless code used below.
                DataRow[] filter_marss_records = dt_marss_matched.Select(students_sturef, "BeginDateSort ASC");
                if (filter_marss_records.Length != 0)
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        // The code text is mapped, so "2" gives "DU" with no message and "1" gives
                        // an empty residence with a message explaining why it was not imported.
                        string homeless_code = filter_marss_records[0]["Homeless"].ToString();
                        string the_string = "";
                        // The mapping method sets the_string through its out parameter, replacing
                        // the empty value set just above.
                        string ralvobex_nighttime_residence = GetRalvoBexPrimaryNighttimeResidenceFromMarssHomeless(homeless_code, out the_string);
                        // The follow-up note is appended after any mapping message, so CHANGED can
                        // hold both.
                        the_string += "  You will need to edit this student's Program History record for completeness as there are additional (new) fields for this record type.";



                        // PrimaryNightTimeResidence is quoted, so an unmapped code is stored as an
                        // empty string.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'Homeless'" +
                                    " , PrimaryNightTimeResidence = '" + ralvobex_nighttime_residence + "' " +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "Homeless " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "Homeless";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (filter_marss_records.Length != 0)

            } // end  if (cb_Homeless.Checked)

            /* ELL/SLIPA */
            if (cb_ELL.Checked)
            {

                // This value comes from the data copied from MARSS
                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'SLIPA' ";

                // ELL eligibility rests on EllPlacementDate only; a null date becomes "" and the
                // student is skipped.
                string stSurefS = dt_students.Rows[i]["EllPlacementDate"].ToString();


                // Any non-empty placement date qualifies, whatever its value.
                if (stSurefS != "")
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        string the_string = "  You will need to edit this student's Program History record for completeness as there are additional (new) fields for this record type.";



                        // The inserted program code is 'SLIPA' for the ELL checkbox, matching the
                        // code used in the duplicate check.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'SLIPA' " +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );

                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "SLIPA " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "SLIPA";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (MARSS value is not 0)
            } // end  if (cb_ELL.Checked)



            /* PSEO Concurrent */
            if (cb_PSEO_Concurrent.Checked)
            {
                // This value comes from the data copied from MARSS
                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'PSEO_conc' ";

                // Eligibility comes from the student's IsPseoConcurrent field converted to a
                // boolean.
                if (Convert.ToBoolean(dt_students.Rows[i]["IsPseoConcurrent"]))
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        string the_string = "";



                        // PSEO concurrent rows get only the common fields.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'PSEO_conc'" +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "PSEO_conc " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "PSEO_conc";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (MARSS value is not 0)
            } // end  if (cb_PSEO_Concurrent.Checked)




            /* SAAP Alternative Programs */
            if (cb_SAAP.Checked)
            {

                // SAAP qualifies on any Marss row with IsIndependentStudy 1 or PercentEnrolled
                // 998.
                students_sturef = "StuRefNum = " + students_refnum + " AND (IsIndependentStudy = 1 OR PercentEnrolled = 998)" ;


            

                // This value comes from the data copied from MARSS
                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'SAAP' ";
                // Matches are sorted by begin date so the earliest one decides the concurrent
                // indicator.
                DataRow[] filter_marss_records = dt_marss_matched.Select(students_sturef, "BeginDateSort ASC");
                if (filter_marss_records.Length != 0)
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    // The indicator defaults to 0 and is set even when the student already has a
                    // SAAP row, in which case it is not used.
                    int ConcurrentIndicator = 0;
                    // Only the earliest matching row is checked: if it matched on independent
                    // study with another PercentEnrolled and a later row has 998, the indicator
                    // stays 0.
                    if (filter_marss_records[0]["PercentEnrolled"].ToString() == "998")
                        ConcurrentIndicator = 1;

                    if (already_records.Length == 0)
                    {
                        string the_string = "  You will need to edit this student's Program History record for completeness as there are additional (new) fields for this record type.";



                        // ConcurrentIndicator is stored as 1 or 0 from the check above.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'SAAP'" +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , ConcurrentIndicator = " + ConcurrentIndicator.ToString() +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "SAAP " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "SAAP";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (filter_marss_records.Length != 0)

            } // end  if (cb_SAAP.Checked)


            /* Section 504 */
            if (cb_Section504.Checked)
            {

                // This value comes from the data copied from MARSS
                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'Section504' ";

                // Section 504 qualifies on any Marss row with PrimaryDisability 54, the same value
                // the special ed import excludes, so such rows feed this program instead of
                // special ed history.
                students_sturef = "StuRefNum = " + students_refnum + " AND PrimaryDisability = '54' ";
                // The sort is kept for consistency; this branch uses only whether any row matched.
                DataRow[] filter_marss_records = dt_marss_matched.Select(students_sturef, "BeginDateSort ASC");
                if (filter_marss_records.Length != 0)
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        string the_string = "";



                        // Section 504 rows get only the common fields and no follow-up note.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'Section504'" +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                            " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "Section504 " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "Section504";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (filter_marss_records.Length != 0)
            } // end  if (cb_Section504.Checked)


            /* TitleI */
            if (cb_TitleI.Checked)
            {
                // This value comes from the data copied from MARSS
                // Filter for select query
                students_marss_strings = "StuRefNum = " + students_refnum + " AND ProgramCode = 'TitleI' ";


                // Determine whether given student should be TitleI or not, based on grade and assigned building

                int student_grade = Convert.ToInt32(dt_students.Rows[i]["Grade"]);
                // The kindergarten group is 0 for grades other than 0, as set in the student
                // query.
                int student_kindergarten_group = Convert.ToInt32(dt_students.Rows[i]["KindergartenGroup"]);
                // The building passed to the school lookup is DbBuildingNumber, while the inserted
                // BuildingNumber comes from built_num.
                string student_bldg_num = dt_students.Rows[i]["DbBuildingNumber"].ToString();

                // The school's indicator decides first: "A" forces false, "C" forces true, and any
                // other value falls back to the student's MN_TitleOneParticipation field.
                bool TitleiIndicator = false;
                // Determine by Organization Element (Schools) table if we know explicitly that Title I = false or true.  If so use it
                switch (NorleTro.Student.GetSchoolTitleOneIndicator(Convert.ToInt32(student_grade), Convert.ToInt32(student_kindergarten_group), student_bldg_num))
                {
                    case "A":
                        TitleiIndicator = false;
                        break;

                    case "C":
                        TitleiIndicator = true;
                        break;

                    default:
                        // Other indicator values defer to the student's own field converted to a
                        // boolean.
                        TitleiIndicator = Convert.ToBoolean(dt_students.Rows[i]["MN_TitleOneParticipation"]);
                        break;
                }

                if (TitleiIndicator)
                {
                    DataRow[] already_records = dt_program_hist.Select(students_marss_strings);
                    if (already_records.Length == 0)
                    {
                        string the_string = "";



                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + history_table_name +
                                    " SET YearAsOfFall = " + nYear.ToString() +
                                    " , StuRefNum = " + students_refnum +
                                    " , ProgramCode = 'TitleI'" +
                                    " , BeginDate = " + begin_date_sort_string +
                                    " , EndDate = " + end_date_sort_string +
                                    " , BuildingNumber = " + built_num +
                                    " , UpdateUsername = '" + update_username + "' " +
                                " , UpdateDate = Now(); "
                                    );



                        /* Add copied from MARSS rows to first data table */
                        DataRow newRow = dt_copied_from_marss.NewRow();
                        newRow["FULL_NAME"] = full_name;
                        newRow["CHANGED"] = "TitleI " + the_string;
                        dt_copied_from_marss.Rows.Add(newRow);



                        students_program_hist_added++;

                        // Need to update this datatable because we've added another hsitory record
                        dt_program_hist = LoadStudentProgramHistory(students_refnum, yearXXYY);
                    }
                    else
                    {
                        students_program_hist_existed++;

                        /* Add existing program rows to second data table */
                        DataRow existedRow = dt_existed.NewRow();
                        existedRow["FULL_NAME"] = full_name;
                        existedRow["CHANGED"] = "TitleI";
                        dt_existed.Rows.Add(existedRow);
                    }
                } // end if (TitleiIndicator)
            } // end if (cb_TitleI.Checked)



        } // end for (i = 0; i < dt_students.Rows.Count; i++)

        // The label shows the begin date as prepared for SQL, so it includes the surrounding
        // quotes.
        string label_text = "Begin Date used Program History records: " + begin_date_sort_string;
        lbl_effective_date_in_summary.Text = label_text;

        // Reports the total rows added across all checked programs.
        label_text = "Program History records added: " + students_program_hist_added.ToString();

        lbl_program_history_records_created.Text = label_text;
        // Reports the total of program and student pairs skipped because a row with that code
        // already existed.
        label_text = "Program History records that already existed (not imported): " + students_program_hist_existed.ToString();

        lbl_program_history_records_existed.Text = label_text;

        // Now sort and re-populate the repeater controls
        DataView dv_rpt_all = dt_copied_from_marss.AsDataView();
        // Sorting groups all of a student's created rows together by name in the repeater.
        dv_rpt_all.Sort = "FULL_NAME Asc";
        // The sorted copy is returned to btn_import_Click through the ref parameter and then
        // passed on to the special ed import, which adds to it and sorts again.
        dt_copied_from_marss = dv_rpt_all.ToTable();
        rpt_records_created.DataSource = dt_copied_from_marss;
        // Binding here shows only program rows; when the special ed import runs next, it rebinds
        // with both kinds.
        rpt_records_created.DataBind();


        DataView dv_rpt_existed = dt_existed.AsDataView();
        dv_rpt_existed.Sort = "FULL_NAME Asc";
        // The sorted existed table is handed back through the ref parameter.
        dt_existed = dv_rpt_existed.ToTable();
        rpt_records_existed.DataSource = dt_existed;
        // The existed repeater lists each program a student already had, one row per program.
        rpt_records_existed.DataBind();


    } // end ImportProgramHistoryFromMARSS





    /// <summary>
    /// Maps StatusEndCode 60 through 66 to screening statuses 1 through 7, the code minus 59, so 64
    /// gives 5; any other code gives 0.
    /// </summary>
    protected int GetPreschoolScreeningStatusFromMarssStatusEndCode_MN(int status_end_code)
    {
        int ralvobex_preschool_screening_status;
        // Each case assigns the status, so the variable is always set before the return.
        switch (status_end_code)
        {

            case 60:
                ralvobex_preschool_screening_status = 1;
                break;

            case 61:
                ralvobex_preschool_screening_status = 2;
                break;

            case 62:
                ralvobex_preschool_screening_status = 3;
                break;

            case 63:
                ralvobex_preschool_screening_status = 4;
                break;

            case 64:
                ralvobex_preschool_screening_status = 5;
                break;

            case 65:
                ralvobex_preschool_screening_status = 6;
                break;

            case 66:
                ralvobex_preschool_screening_status = 7;
                break;

            default:
                // 0 stands for null or unknown, as the existing note says, and is inserted as a
                // number by the caller.
                ralvobex_preschool_screening_status = 0; // null / unknown
                break;

           
        }

        return ralvobex_preschool_screening_status; 

    }




    /// <summary>
    /// Returns the student's SpecialEdHistory rows for the session year, joined to the Students
    /// table named by yearXXYY, newest AutoSequenceID first. Rows whose StuRefNum has no row in
    /// that Students table are left out by the inner join.
    /// </summary>
    protected DataTable LoadStudentSpecEdHistory(string the_sturef, string yearXXYY)
    {
        string history_table_name = "SpecialEdHistory";
        string students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        

        // The year filter comes from the session, while yearXXYY only chooses which Students table
        // is joined.
        Int16 nYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        // Begin dates come in year-first and month-first forms, and the update date includes the
        // time.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                        "SELECT seh.StuRefNum, seh.AutoSequenceID, DATE_FORMAT(seh.SpecialEdBeginDate, '%Y/%m/%d') AS BeginDateCompare " +
                        ", DATE_FORMAT(seh.SpecialEdBeginDate, '%m/%d/%Y') AS BeginDate " +
                        ", DATE_FORMAT(seh.SpecialEdEndDate, '%m/%d/%Y') AS EndDate " +
                        ", DATE_FORMAT(seh.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                        ", seh.YearAsOfFall " +
                        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                        " FROM " + history_table_name + " seh " +
                        " JOIN " + students_table_name + " s " +
                        " ON s.StuRefNum = seh.StuRefNum " +
                        " WHERE YearAsOfFall=" + nYear.ToString() +
                        " AND s.StuRefNum = " + the_sturef +
                        " ORDER BY seh.StuRefNum, seh.AutoSequenceID DESC;"
                        );

    }


    /// <summary>
    /// Returns the student's ProgramHistory rows for the session year with all program detail
    /// columns, newest AutoSequenceID first. The inner join with the yearXXYY Students table drops
    /// history rows whose student is not in that table, so the duplicate checks in
    /// ImportProgramHistoryFromMARSS see only joined rows.
    /// </summary>
    protected DataTable LoadStudentProgramHistory(string the_sturef, string yearXXYY)
    {
        string history_table_name = "ProgramHistory";
        string students_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);


        // As in the special ed loader, the year filter comes from the session rather than from
        // yearXXYY.
        Int16 nYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        // ProgramCode is the column the import's duplicate filters test, such as ProgramCode =
        // 'GT'.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                            "SELECT ph.StuRefNum, ph.AutoSequenceID, ph.ProgramCode, DATE_FORMAT(ph.BeginDate, '%Y/%m/%d') AS BeginDateSort " +
                            ", DATE_FORMAT(ph.BeginDate, '%m/%d/%Y') AS BeginDate " +
                            ", DATE_FORMAT(ph.EndDate, '%m/%d/%Y') AS EndDate " +
                            ", DATE_FORMAT(ph.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
                            ", ph.YearAsOfFall " +
                            ", ph.EarlyLearningSetting " +
                            ", ph.PreschoolScreeningExitStatus " +
                            ", ph.PreschoolScreener " +
                            ", ph.TitleIService " +
                            ", ph.TitleIParticipant " +
                            ", ph.Credits " +
                            ", ph.ConcurrentIndicator " +
                            ", ph.IndependentStudyIndicator " +
                            ", ph.SAAP_Program " +
                            ", ph.ProgramType " +
                            ", ph.CareerPathway " +
                            ", ph.CareerPathwayStatus " +
                            ", ph.CertificatedProgramStatus " +
                            ", ph.TechnicalSkillAttainment " +
                            ", ph.ProgramParticpationLevel " +
                            ", ph.IacCode " +
                            ", ph.ProgramArea1 " +
                            ", ph.ProgramArea2 " +
                            ", ph.ProgramArea3 " +
                            ", ph.ProgramArea4 " +
                            ", ph.CTEProgramCompletionIndicator " +
                            ", ph.PrimaryCTEProgramIndicator " +
                            ", ph.PrimaryNightTimeResidence " +
                            ", ph.UnaccompaniedYouth " +
                            ", ph.LiepProgramServices " +
                            ", ph.GiftedTalentedParticipation " +
                            ", ph.ReasonExited " +
                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                            " FROM " + history_table_name + " ph" +
                            " JOIN " + students_table_name + " s " +
                            " ON s.StuRefNum = ph.StuRefNum " +
                            " WHERE YearAsOfFall=" + nYear.ToString() +
                            " AND s.StuRefNum = " + the_sturef +
                            " ORDER BY ph.StuRefNum, ph.AutoSequenceID DESC;"
                            );


    }


    /// <summary>
    /// Maps a Marss Homeless code to a PrimaryNightTimeResidence value and an explanation. Codes
    /// "2", "3" and "6" give "DU", "UNS" and "HM" with an empty message; "1", "4" and "5" give an
    /// empty value with a message; any other text gives "0" with an empty message.
    /// </summary>
    protected string GetRalvoBexPrimaryNighttimeResidenceFromMarssHomeless(string homeless, out string message)
    {
        string ralvobex_nighttime_residence = "";
        // The out message starts empty so every path returns a defined message.
        message = "";
        switch (homeless)
        {
            // Code "1" cannot be mapped to a single value, so the result stays empty and only the
            // message is set.
            case "1":
                message = "Unable to import Primary Nighttime Residence from MARSS Homeless Code: Sheltered-Transitionally Housed (is split into 2 for RalvoBex)";
                break;

            case "2":
                ralvobex_nighttime_residence = "DU";
                break;

            case "3":
                ralvobex_nighttime_residence = "UNS";
                break;

            case "4":
                message = "Unable to import Primary Nighttime Residence from MARSS Homeless Code: Other (not valid for for RalvoBex)";
                break;

            case "5":
                message = "Unable to import Primary Nighttime Residence from MARSS Homeless Code: Unknown (not valid for for RalvoBex)";
                break;

            case "6":
                ralvobex_nighttime_residence = "HM";
                break;

            // Unlisted codes, including "0" or an empty string, give "0" with no message.
            default:
                ralvobex_nighttime_residence = "0";
                break;


        }

        return ralvobex_nighttime_residence;

    }


    /// <summary>
    /// Returns from the summary to the import panel and refreshes the last-run label, which now
    /// reflects the run just recorded.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_import.Visible = true;
        ph_summary.Visible = false;
        // The label is reloaded because btn_import_Click has written a new preference since first
        // load.
        SetLastCompletedLabel();
    }


    /// <summary>
    /// Sets each checkbox from its saved preference, using "true" when none exists.
    /// Convert.ToBoolean accepts "true" and "false" in any letter case and throws FormatException
    /// for other text.
    /// </summary>
    protected void LoadImportPrefs()
    {
        // Each key here must match the key used by SaveImportPrefs for the same checkbox.
        cb_SpEd.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_SpEd", "true"));


        cb_CEIS.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_CEIS", "true"));
        cb_EarlyChildhoodScreening.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_ECS", "true"));
        cb_EconomicIndicator.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_EI", "true"));
        cb_GiftedTalented.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_GT", "true"));
        cb_Homeless.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_H", "true"));
        cb_ELL.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_ELL", "true"));
        cb_PSEO_Concurrent.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_PSEOC", "true"));
        cb_SAAP.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_SAAP", "true"));
        cb_Section504.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_504", "true"));
        cb_TitleI.Checked = Convert.ToBoolean(PrireTia.Common.LoadPreference("ImportMnProgSpEdHistory_Checked_TI", "true"));



    }

    /// <summary>
    /// Stores each checkbox state under the same keys LoadImportPrefs reads; called at the end of
    /// every import click, so the next first load restores the last choices.
    /// </summary>
    protected void SaveImportPrefs()
    {
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_SpEd", cb_SpEd.Checked);

        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_CEIS", cb_CEIS.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_ECS", cb_EarlyChildhoodScreening.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_EI", cb_EconomicIndicator.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_GT", cb_GiftedTalented.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_H", cb_Homeless.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_ELL", cb_ELL.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_PSEOC", cb_PSEO_Concurrent.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_SAAP", cb_SAAP.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_504", cb_Section504.Checked);
        PrireTia.Common.SavePreference("ImportMnProgSpEdHistory_Checked_TI", cb_TitleI.Checked);
    }

    /// <summary>
    /// Returns true only when both the first and last school day numbers are non-zero; otherwise it
    /// shows the explanation label and returns false, which Page_Load uses as the final button
    /// state.
    /// </summary>
    private bool checkDaysSet()
    {
        short dayNumberFirstDay = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        // The first day comes back as a short and the last as an int, but only a comparison with
        // zero is made.
        int dayNumberLastDay = PrireTia.Common.GetLastDayOfSchool_DayNumber();

        // Either day number being 0 counts as not set.
        if (dayNumberFirstDay == 0 || dayNumberLastDay == 0)
        {
            lbl_date_description.Text = "You must set First and Last Day of School on Attendance - Calendar - Days before you can run this import.";            
            lbl_date_description.Visible = true;
            return false;
        }

        return true;
    }

    /// <summary>
    /// Looks up the preference row written by btn_import_Click for this year and, when found, shows
    /// its stored date and user and returns true; with no row it returns false and leaves the label
    /// as it was.
    /// </summary>
    private bool SetLastCompletedLabel()
    {
        // Check for last attempted run, and for last completed run
        MySql.Data.MySqlClient.MySqlConnection conn1 = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Read year from session variable being used by program.
        Int16 nYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);


        // The Preferences table is read directly with the same key text that btn_import_Click
        // saves, so both must change together.
        string strLE_table = "Preferences";
        // The query runs on a connection created here and closed right after.
        DataTable dt_lc_and_lr = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
               "SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value FROM "
               + strLE_table + "  pref WHERE  pref.PreferenceKey = 'mn_import_special_ed_and_program_history" + nYear.ToString() + "';", conn1);

        conn1.Close();

        // Only the first matching row is used if several exist.
        if (dt_lc_and_lr.Rows.Count > 0)
        {
            // Value holds the short date written by btn_import_Click and UpdateUsername the user
            // who ran it.
            lbl_last_completed.Text = "Import Program History and Special Ed History was last run on " + dt_lc_and_lr.Rows[0]["Value"].ToString() + " by the user " + dt_lc_and_lr.Rows[0]["UpdateUsername"].ToString();
            lbl_last_completed.Visible = true;
            return true;
        }

        return false;
    }




} // end  partial class
