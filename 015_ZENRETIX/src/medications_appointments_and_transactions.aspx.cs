/*
 * Shows a nurse-facing report for one school day that lists the day's medication appointments and,
 * beneath them, the medication transactions recorded that day. On the first request, Page_Load
 * stores the district time zone in view state, applies the saved time-format preference, fills the
 * day list and preselects the day closest to today. The search button, the day list and the
 * time-format list each look up the selected day's date and then call LoadAppointmentsForDay. That
 * method runs two UNION queries, each joining stock and user-defined medications, formats times in
 * the district zone, flags transaction discrepancies and binds two repeaters. The day list must be
 * filled and the time zone stored before LoadAppointmentsForDay runs, because it reads both.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TelmeLio;
using PrireTia;
using GalmeNia;
using ZENRETIXCryptography;
using System.Configuration;

public partial class medications_appointments_and_transactions : System.Web.UI.Page
{
    #region private
    /// <summary>
    /// Holds the report heading built in LoadAppointmentsForDay just before it is copied into
    /// lbl_subheader; it is not kept across postbacks and is rebuilt on every load.
    /// </summary>
    private string fullsubhead = "";
    #endregion

    #region public
    /// <summary>
    /// District time zone identifier, kept in ViewState because Page_Load sets it only on the first
    /// request while postback handlers still need it. LoadAppointmentsForDay uses it as the target
    /// zone of every CONVERT_TZ call. It reads as an empty string until Page_Load has stored a
    /// value.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string district_timezone_value = (string)ViewState["pDistrictTimeZoneValue"];
            if (district_timezone_value != null)
            {
                return district_timezone_value;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }
    /// <summary>
    /// Display text for the same district zone, stored next to the value in ViewState with the same
    /// empty-string fallback when nothing has been set.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string district_timezone_text = (string)ViewState["pDistrictTimeZoneText"];
            if (district_timezone_text != null)
            {
                return district_timezone_text;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }
    #endregion

    /// <summary>
    /// Postbacks skip this whole block, so the district zone, the day list, the preference and the
    /// default day are set only once; later loads come from the event handlers below.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // This is page is accessible to school nurses only. 
            CurrentUserSettings.GetCurrentUserPriv(5);

            // get district timezone defaults for the district and display time in the district time zone
            int year_num = 0;
            // Resolves the name of the admin-info settings table; year_num 0 is passed as the year
            // argument.
            string current_year_and_building_table = (string)SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", year_num);
            DataTable timezone_and_default_district_datatable = new DataTable();
            // Only the first row is read below, so the settings table needs at least one row; on
            // an empty result Rows[0] throws before the page finishes loading.
            timezone_and_default_district_datatable = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + current_year_and_building_table + ";");
            pDistrictTimeZoneValue = timezone_and_default_district_datatable.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = timezone_and_default_district_datatable.Rows[0]["TimeZoneText"].ToString();

            // load user preference for time formatting
            LoadMedicationLogTimeFormatPrefs();

            // first load the days

            LoadDays();
            #region If no days defined, prompt to go defind the days

            // An empty day list means no school days exist to report on, so the controls that
            // would query a day are disabled and the method returns before any day lookup or
            // appointment query runs.
            if (ddl_DayNames.Items.Count == 0)
            {
                btn_search.Enabled = false;
                ddl_DayNames.Enabled = false;
                ddl_time.Enabled = false;
                // The script text carries its own script tags, which is why the registration below
                // passes false for adding tags.
                string s = "<script language='javascript'>alert('Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>";
                // The key string lets ScriptManager register this alert only once per page even if
                // the block is reached again in the same request.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", s, false);
                return;
            }
            else
            {
                btn_search.Enabled = true;
                ddl_DayNames.Enabled = true;
                ddl_time.Enabled = true;
            }

            #endregion

            // Year-specific DayNames table that maps each DayNumber to its calendar DayDate; the
            // same lookup is repeated in each event handler below.
            string day_names_table = (string)SqlTableDefinitions.GetAYearTablename("DayNames");

            #region find closest date to today 

            // Builds today's date as month/day/year with no zero padding, so month 3 and day 7
            // give "3/7/" followed by the year.
            string now_date = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
            // The day number returned for today's date becomes the selected list item, so the
            // first view opens on that day rather than on the first item in the list.
            ddl_DayNames.SelectedValue = Common.FindClosestDayNumber(now_date, false).ToString();
            string num = ddl_DayNames.SelectedValue;
            int day_number;
            // If the selected value is not numeric, TryParse leaves day_number at 0 and the lookup
            // below runs with DayNumber=0.
            int.TryParse(num, out day_number);
            DataTable t1_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate FROM " + day_names_table + " WHERE DayNumber=" + day_number + ";");
            string date2query = "";
            // When no DayNames row matches, nothing is loaded and the appointment and transaction
            // repeaters stay empty on the first view.
            if (t1_dt.Rows.Count > 0)
            {
                date2query = t1_dt.Rows[0]["DayDate"].ToString();

                // load the appointments for it
                LoadAppointmentsForDay(date2query);
            }
            #endregion
        }
    }
    /// <summary>
    /// Repeats the Page_Load day lookup for whichever day is now selected; the time format in use
    /// is whatever ddl_time currently shows.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string num = ddl_DayNames.SelectedValue;
        string day_names_table = (string)SqlTableDefinitions.GetAYearTablename("DayNames");

        // Stays empty unless the lookup finds a row, in which case LoadAppointmentsForDay is never
        // called with it.
        string date2query = "";
        int day_number;
        int.TryParse(num, out day_number);
        DataTable t1_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate FROM " + day_names_table + " WHERE DayNumber=" + day_number + ";");
        if (t1_dt.Rows.Count > 0)
        {
            date2query = t1_dt.Rows[0]["DayDate"].ToString();

            // load the appointments
            LoadAppointmentsForDay(date2query);
        }
 
    }
    /// <summary>
    /// Expects a DayDate string from the DayNames table. It queries that day's appointments, binds
    /// them, then queries that day's transactions, marks discrepancies in the table and binds
    /// those. An empty date only raises a browser alert and binds nothing.
    /// </summary>
    protected void LoadAppointmentsForDay(string the_date)
    {
        // Year-specific tables come from GetAYearTablename, while the static lookup tables and the
        // user-defined medication table below use fixed names shared by every year.
        string tbl_medication_appointments = (string)SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
        string tbl_students = (string)SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_static_medications = "static_medications";

        string tbl_student_medications = (string)SqlTableDefinitions.GetAYearTablename("student_medications");
        string tbl_medications_user_defined = "medications_user_defined";
        string tbl_static_medappointmentactions = "static_medappointmentactions";
        string tbl_studentmedicationtransactions = (string)SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
        string tbl_static_medtransactiontypes = "static_medtransactiontypes";

        // An empty string reaches here when the DayDate value is empty (a DBNull field reads as
        // empty through ToString); the else branch then shows the alert.
        if (the_date != "")
        {
            // Converts the day into the text form used in the SQL comparisons below; the parse on
            // the next line also works on this converted text.
            the_date = Common_thread_safe.ReformatDateForMySQL(the_date);

            // the follow is for passing parameters as part of a daterange in the data query
            DateTime tempdate = Convert.ToDateTime(the_date);
            // The next day is the exclusive upper bound of the range, so the query covers exactly
            // one calendar day; AddDays handles month and year rollover, so the last day of a
            // month gives the first of the next.
            tempdate = tempdate.AddDays(1);
            // Rebuilt in the same month/day/year form as the start date and then passed through
            // the same reformatting, so both boundaries reach SQL in one format.
            string temp_day_after_the_date = tempdate.Month.ToString() + "/" + tempdate.Day.ToString() + "/" + tempdate.Year.ToString();
            temp_day_after_the_date = Common_thread_safe.ReformatDateForMySQL(temp_day_after_the_date);

            #region Calculate the hardcoded time formats for queries based on user preferences

            string datetime_format_hardcode = "";
            // Chooses the MySQL DATE_FORMAT pattern for the time columns. For a time of 14:05,
            // "12" gives "2:05PM", "24" gives "14:05" and "MIL" gives "1405". Any other value
            // falls back to the 12-hour pattern.
            if (ddl_time.SelectedValue == "12")
            {
                datetime_format_hardcode = "%l:%i%p";
            }
            else if (ddl_time.SelectedValue == "24")
            {
                datetime_format_hardcode = "%H:%i";
            }
            else if (ddl_time.SelectedValue == "MIL")
            {
                datetime_format_hardcode = "%H%i";
            }
            else
            {
                datetime_format_hardcode = "%l:%i%p";
            }

            #endregion

            // Half-open range on the stored DateAndTimeScheduled, from the start of the day up to
            // but not including the next day, plus soft-delete exclusion. Two copies exist because
            // the two UNION branches alias the appointment table as a and a2.
            string where_clause = "WHERE DateAndTimeScheduled >= '" + the_date + "' AND DateAndTimeScheduled < '" + temp_day_after_the_date + "' AND a.IsBeenDeleted = 0 ";
            string where_clause_2 = "WHERE DateAndTimeScheduled >= '" + the_date + "' AND DateAndTimeScheduled < '" + temp_day_after_the_date + "' AND a2.IsBeenDeleted = 0 ";
            // Outside a district login, both branches are limited to students whose
            // DbBuildingNumber matches the current building's license number; a district login
            // sees every building.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                where_clause += "AND s.DbBuildingNumber = " + building_number.ToString() + " ";
                where_clause_2 += "AND s.DbBuildingNumber = " + building_number.ToString() + " ";
            }

            // Appended only after the last branch, so it orders the combined UNION result; the
            // column names come from the first SELECT.
            string sort_order = "ORDER BY DateAndTimeScheduled, StudentName";

            // Source zone of the stored timestamps. Each CONVERT_TZ below converts from this zone
            // into the district zone, and MySQL returns NULL from CONVERT_TZ when it does not
            // recognise a zone name.
            string datetime_tz_calc_tz = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

            // The first branch covers appointments for stock medications, matched on ProductNdc.
            // The second covers user-defined medications, whose id is stored in ProductNdc as
            // text, hence the CAST. Both branches must keep the same column count and order, and
            // blank literals fill columns that user-defined medications lack. Inner joins drop
            // appointments whose medication, student or action code has no match. The LEFT JOIN to
            // student_medications keeps an appointment even without a matching record, leaving
            // Form NULL. Dates are formatted from the stored values, while times are converted
            // into the district zone first. Discrepancy is a one-space placeholder column.
            DataTable appointment_dt = DataAccess.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID " +
                                                                                ", a.ParentAutoSequenceID " +
                                                                                ", a.MedAutoSequenceID " +
                                                                                ", a.StuRefNum " +
                                                                                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                                ", s.Grade " +
                                                                                ", s.StudentID " +
                                                                                ", a.ProductNdc " +
                                                                                ", a.DateAndTimeScheduled " +
                                                                                ", DATE_FORMAT(a.DateAndTimeScheduled, '%Y-%c-%e %T') AS DateAndTimeScheduledAlt " +
                                                                                ", DATE_FORMAT(a.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') AS ScheduledTime " +
                                                                                ", DATE_FORMAT(a.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a.OriginalEntryDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate " +
                                                                                ", (CASE WHEN a.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a.DateAndTimeAdministered, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') END) AS AdministeredTime " +
                                                                                ", a.DateAndTimeAdministered " +
                                                                                ", a.EnteredBy " +
                                                                                ", a.DeletedBy " +
                                                                                ", aa.ActionDescription AS `Action` " +
                                                                                ", a.Dosage " +
                                                                                ", sm.Form " +
                                                                                ", a.Note " +
                                                                                ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix) AS ProprietaryName " +
                                                                                ", meds.SubstanceName " +
                                                                                ", meds.ActiveNumeratorStrength " +
                                                                                ", meds.ActiveIngredUnit " +
                                                                                ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName " +
                                                                                ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationNameLong " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a.UpdateDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                                ", ' ' AS Discrepancy " +
                                                                              "FROM " + tbl_medication_appointments + " a " +
                                                                              "JOIN " + tbl_static_medications + " meds " +
                                                                              "ON meds.ProductNdc =  a.ProductNdc " +
                                                                              "LEFT JOIN " + tbl_student_medications + " sm " +
                                                                              "ON sm.AutoSequenceID =  a.MedAutoSequenceID " +
                                                                              "JOIN " + tbl_students + " s " +
                                                                              "ON s.StuRefNum =  a.StuRefNum " +
                                                                              "JOIN " + tbl_static_medappointmentactions + " aa " +
                                                                              "ON aa.ActionCode = a.`Action` " + where_clause +
                                                                              "UNION " +
                                                                              "SELECT a2.AutoSequenceID " +
                                                                                ", a2.ParentAutoSequenceID " +
                                                                                ", a2.MedAutoSequenceID " +
                                                                                ", a2.StuRefNum " +
                                                                                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                                ", s.Grade " +
                                                                                ", s.StudentID " +
                                                                                ", a2.ProductNdc " +
                                                                                ", a2.DateAndTimeScheduled " +
                                                                                ", DATE_FORMAT(a2.DateAndTimeScheduled, '%Y-%c-%e %T') AS DateAndTimeScheduledAlt " +
                                                                                ", DATE_FORMAT(a2.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') AS ScheduledTime " +
                                                                                ", DATE_FORMAT(a2.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a2.OriginalEntryDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate " +
                                                                                ", (CASE WHEN a2.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeAdministered, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') END) AS AdministeredTime " + 
                                                                                ", a2.DateAndTimeAdministered " +
                                                                                ", a2.EnteredBy " +
                                                                                ", a2.DeletedBy " +
                                                                                ", aa2.ActionDescription AS `Action` " +
                                                                                ", a2.Dosage " +
                                                                                ", sm.Form " +
                                                                                ", a2.Note " +
                                                                                ", udm.ProductName AS ProprietaryName " +
                                                                                ", '' AS SubstanceName " +
                                                                                ", udm.ProductStrength AS ActiveNumeratorStrength " +
                                                                                ", '' AS ActiveIngredUnit " +
                                                                                ", udm.ProductName AS MedicationName " +
                                                                                ", udm.ProductName AS MedicationNameLong " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a2.UpdateDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                                ", ' ' AS Discrepancy " +
                                                                              "FROM " + tbl_medication_appointments + " a2 " +
                                                                              "JOIN " + tbl_medications_user_defined + " udm " +
                                                                              "ON CAST(udm.AutoSequenceID AS char) =  a2.ProductNdc " +
                                                                              "LEFT JOIN " + tbl_student_medications + " sm " +
                                                                              "ON sm.AutoSequenceID =  a2.MedAutoSequenceID " +
                                                                              "JOIN " + tbl_students + " s " +
                                                                              "ON s.StuRefNum =  a2.StuRefNum " +
                                                                              "JOIN " + tbl_static_medappointmentactions + " aa2 " +
                                                                              "ON aa2.ActionCode = a2.`Action` " + where_clause_2 + sort_order + ";");

            // The heading uses the visible text of the selected day, not the DayDate that was
            // queried.
            fullsubhead = "Report of student medications transactions and appointments for day " + ddl_DayNames.SelectedItem.Text;

            // The appointments repeater is bound before the transaction query runs, so an
            // exception in the second query leaves the appointments already bound.
            rpt_appointments.DataSource = appointment_dt;
            rpt_appointments.DataBind();

            // Printing depends only on the appointment count; a day with transactions but no
            // appointments leaves btn_print disabled.
            if (appointment_dt.Rows.Count > 0)
            {
                btn_print.Enabled = true;
            }
            else
            {
                btn_print.Enabled = false;
            }

            // Heading labels are set after the bind and made visible here, since no earlier step
            // shows them.
            lbl_subheader.Text = fullsubhead;
            lbl_subheader.Visible = true;

            lbl_subheader_appointments.Text = "Appointments:";
            lbl_subheader_appointments.Visible = true;

            // next load the transactions for the date with each being flagged
            // as a discrepancy if the transaction occured for a missed appointment,
            // or if the transaction occured for a student for whom there were
            // no scheduled medication appointments for the day

            the_date = Common_thread_safe.ReformatDateForMySQL(the_date);
            // Both range boundaries are passed through ReformatDateForMySQL again before the
            // transaction query is built.
            temp_day_after_the_date = Common_thread_safe.ReformatDateForMySQL(temp_day_after_the_date);

            // DATE() drops the time part of TransactionDate, so the range keeps transactions dated
            // on that calendar day. Deleted transactions are excluded, and tr/tr2 match the two
            // UNION branches.
            where_clause = "WHERE DATE(tr.TransactionDate) >= '" + the_date + "' AND DATE(tr.TransactionDate) < '" + temp_day_after_the_date + "' AND tr.IsBeenDeleted = 0 ";
            where_clause_2 = "WHERE DATE(tr2.TransactionDate) >= '" + the_date + "' AND DATE(tr2.TransactionDate) < '" + temp_day_after_the_date + "' AND tr2.IsBeenDeleted = 0 ";
            // Applies the same building restriction as the appointment query, through the shared
            // student alias s.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                where_clause += "AND s.DbBuildingNumber = " + building_number.ToString() + " ";
                where_clause_2 += "AND s.DbBuildingNumber = " + building_number.ToString() + " ";
            }

            // Orders the combined transaction UNION by TransactionDate, then StudentName.
            sort_order = "ORDER BY TransactionDate, StudentName";

            // Same stock versus user-defined split as the appointment query. The appointment table
            // and its action lookup are LEFT JOINed through AppointmentAutoSequenceID. A
            // transaction with no linked appointment therefore still appears, with a NULL
            // scheduled time and action. The inner join to the transaction-type table drops
            // transactions whose type code has no description. Discrepancy is again a placeholder,
            // filled by the loop below.
            DataTable transactions_dt = DataAccess.RunSqlQuerywithDataTable("SELECT tr.AutoSequenceID " +
                                                                                ", tr.MedAutoSequenceID " +
                                                                                ", tr.StuRefNum " +
                                                                                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                                ", s.Grade " +
                                                                                ", s.StudentID " +
                                                                                ", tr.ProductNdc " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') AS ScheduledTime " +
                                                                                ", '' AS ScheduledTime " +
                                                                                ", DATE_FORMAT(tr.TransactionDate, '%c/%e/%Y') AS AdministeredDate " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(tr.OriginalEntryDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate " +
                                                                                ", (CASE WHEN tr.TransactionDate IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(tr.TransactionDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') END) AS AdministeredTime " +
                                                                                ", tr.TransactionDate " +
                                                                                ", tr.EnteredBy " +
                                                                                ", tr.DeletedBy " +
                                                                                ", aa.ActionDescription AS `Action` " +
                                                                                ", mt.TransactionTypeDescription AS TransTypeDesc " +
                                                                                ", tr.Doses " +
                                                                                ", sm.Form " +
                                                                                ", CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix) AS ProprietaryName " +
                                                                                ", meds.SubstanceName " +
                                                                                ", meds.ActiveNumeratorStrength " +
                                                                                ", meds.ActiveIngredUnit " +
                                                                                ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName " +
                                                                                ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationNameLong " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(tr.UpdateDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                                ", ' ' AS Discrepancy " +
                                                                              "FROM " + tbl_studentmedicationtransactions + " tr " +
                                                                              "JOIN " + tbl_static_medications + " meds " +
                                                                              "ON meds.ProductNdc =  tr.ProductNdc " +
                                                                              "LEFT JOIN " + tbl_student_medications + " sm " +
                                                                              "ON sm.AutoSequenceID =  tr.MedAutoSequenceID " +
                                                                              "JOIN " + tbl_students + " s " +
                                                                              "ON s.StuRefNum =  tr.StuRefNum " +
                                                                              "JOIN " + tbl_static_medtransactiontypes + " mt " +
                                                                              "ON mt.TransactionType = tr.TransactionType " +
                                                                              "LEFT JOIN " + tbl_medication_appointments + " a " +
                                                                              "ON a.AutoSequenceID = tr.AppointmentAutoSequenceID " +
                                                                              "LEFT JOIN " + tbl_static_medappointmentactions + " aa " +
                                                                              "ON aa.ActionCode = a.`Action` " + where_clause +

                                                                              "UNION " +

                                                                              "SELECT tr2.AutoSequenceID " +
                                                                                ", tr2.MedAutoSequenceID " +
                                                                                ", tr2.StuRefNum " +
                                                                                ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                                ", s.Grade " +
                                                                                ", s.StudentID " +
                                                                                ", tr2.ProductNdc " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') AS ScheduledTime " +
                                                                                ", '' AS ScheduledTime " +
                                                                                ", DATE_FORMAT(tr2.TransactionDate, '%c/%e/%Y') AS AdministeredDate " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(tr2.OriginalEntryDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate " +
                                                                                ", (CASE WHEN tr2.TransactionDate IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(tr2.TransactionDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '" + datetime_format_hardcode + "') END) AS AdministeredTime " +
                                                                                ", tr2.TransactionDate " +
                                                                                ", tr2.EnteredBy " +
                                                                                ", tr2.DeletedBy " +
                                                                                ", aa2.ActionDescription AS `Action` " +
                                                                                ", mt2.TransactionTypeDescription AS TransTypeDesc " +
                                                                                ", tr2.Doses " +
                                                                                ", sm.Form " +
                                                                                ", udm.ProductName AS ProprietaryName " +
                                                                                ", '' AS SubstanceName " +
                                                                                ", udm.ProductStrength AS ActiveNumeratorStrength " +
                                                                                ", '' AS ActiveIngredUnit " +
                                                                                ", udm.ProductName AS MedicationName " +
                                                                                ", udm.ProductName AS MedicationNameLong " +
                                                                                ", DATE_FORMAT(CONVERT_TZ(tr2.UpdateDate, '" + datetime_tz_calc_tz + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                                                                                ", ' ' AS Discrepancy " +
                                                                              "FROM " + tbl_studentmedicationtransactions + " tr2 " +
                                                                              "JOIN " + tbl_medications_user_defined + " udm " +
                                                                              "ON CAST(udm.AutoSequenceID AS char) =  tr2.ProductNdc " +
                                                                              "LEFT JOIN " + tbl_student_medications + " sm " +
                                                                              "ON sm.AutoSequenceID =  tr2.MedAutoSequenceID " +
                                                                              "JOIN " + tbl_students + " s " +
                                                                              "ON s.StuRefNum =  tr2.StuRefNum " +
                                                                              "JOIN " + tbl_static_medtransactiontypes + " mt2 " +
                                                                              "ON mt2.TransactionType = tr2.TransactionType " +
                                                                              "LEFT JOIN " + tbl_medication_appointments + " a2 " +
                                                                              "ON a2.AutoSequenceID = tr2.AppointmentAutoSequenceID " +
                                                                              "LEFT JOIN " + tbl_static_medappointmentactions + " aa2 " +
                                                                              "ON aa2.ActionCode = a2.`Action` " + where_clause_2 +
                                                                              sort_order + ";");

            // Records whether any row was edited, so AcceptChanges runs only when something
            // changed.
            bool updated_transactions_dt_based_on_flags = false;

            // Walks every returned transaction once, in the query's order.
            for (int o = 0; o < transactions_dt.Rows.Count; o++)
            {
                // The action text comes from the LEFT JOINed appointment action, so a transaction
                // with no linked appointment reads it as an empty string.
                string temp_tran_action = transactions_dt.Rows[o]["Action"].ToString();

                // check for missing scheduled appointment time
                if (transactions_dt.Rows[o]["ScheduledTime"].ToString() != "" && temp_tran_action != "Administered")
                {
                    // A non-empty scheduled time whose action text is anything other than exactly
                    // "Administered" is flagged with an asterisk in front of that text, so an
                    // action X becomes "*X". Empty times and "Administered" leave the one-space
                    // placeholder.
                    transactions_dt.Rows[o]["Discrepancy"] = "*" + temp_tran_action;
                    updated_transactions_dt_based_on_flags = true;
                }
            }

            // Save changes to data table based on flags for actions.
            if (updated_transactions_dt_based_on_flags == true)
            {
                // Marks the edited rows as unchanged in the DataTable; it does not write anything
                // back to the database.
                transactions_dt.AcceptChanges();
            }

            // Bound after the flag loop, so the repeater shows the Discrepancy values set above.
            rpt_transactions.DataSource = transactions_dt;
            rpt_transactions.DataBind();

            // has to be after bind
            lbl_subheader_transactions.Text = "Transactions:";
            // The transactions heading is shown even when the transaction table came back empty.
            lbl_subheader_transactions.Visible = true;

            // we have to manually call update, because the search button is outside the update panel
            update_panel_data.Update();

        }
        else
        {
            // The alert text points the user to defining Day Names, because this branch runs only
            // when no date string was supplied.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MedAppointments_NoDaysDefined", "<script language='javascript'>alert('Day Names have not been defined for this school year.  You may edit Day Names by selecting Attendance:Day:Day Names.'); </script>", false);
        }
    }
    /// <summary>
    /// Fills ddl_DayNames from Common.LoadDays, showing DayName and using DayNumber as the value.
    /// Page_Load checks the resulting item count to decide whether the page can be used at all.
    /// </summary>
    protected void LoadDays()
    {
        DataTable t1_dt = Common.LoadDays();
        ddl_DayNames.DataTextField = "DayName";
        ddl_DayNames.DataValueField = "DayNumber";
        ddl_DayNames.DataSource = t1_dt;
        ddl_DayNames.DataBind();

    }
    /// <summary>
    /// Reloads both lists as soon as a different day is picked, using the same DayNumber-to-DayDate
    /// lookup as the search button.
    /// </summary>
    protected void ddl_DayNames_SelectedIndexChanged(object sender, EventArgs e)
    {
        // load students for that specific day
        string num = ddl_DayNames.SelectedValue;
        string the_date = "";
        string day_names_table = (string)SqlTableDefinitions.GetAYearTablename("DayNames");
        int day_number;
        int.TryParse(num, out day_number);
        // day_number is an int, so only a number can reach this query text; a non-numeric
        // selection queries DayNumber=0.
        DataTable t1_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate FROM " + day_names_table + " WHERE DayNumber=" + day_number + ";");
        if (t1_dt.Rows.Count > 0)
        {
            the_date = t1_dt.Rows[0]["DayDate"].ToString();
            LoadAppointmentsForDay(the_date);
        }
    }
    /// <summary>
    /// Saves the new format first, then reloads the selected day; LoadAppointmentsForDay reads
    /// ddl_time.SelectedValue itself, so the new pattern takes effect in this same reload.
    /// </summary>
    protected void ddl_time_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaveMedicationLogTimeFormatPrefs();

        // load appointments so the new time format will be shown
        string day_names_table = (string)SqlTableDefinitions.GetAYearTablename("DayNames");
        string num = ddl_DayNames.SelectedValue;
        int day_number;
        int.TryParse(num, out day_number);
        DataTable t1_dt = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate FROM " + day_names_table + " WHERE DayNumber=" + day_number + ";");
        string the_date = "";
        if (t1_dt.Rows.Count > 0)
        {
            the_date = t1_dt.Rows[0]["DayDate"].ToString();
            LoadAppointmentsForDay(the_date);
        }
    }
    /// <summary>
    /// Applies the stored time-format preference to ddl_time, with "12" when none is stored;
    /// Page_Load calls it before any query so the first view uses the saved format.
    /// </summary>
    protected void LoadMedicationLogTimeFormatPrefs()
    {
        ddl_time.SelectedValue = Common.LoadPreference("MedicationLogTimeFormat", "12");        
    }
    /// <summary>
    /// Stores the currently selected time format under the same key that
    /// LoadMedicationLogTimeFormatPrefs reads.
    /// </summary>
    protected void SaveMedicationLogTimeFormatPrefs()
    {
        Common.SavePreference("MedicationLogTimeFormat", ddl_time.SelectedValue);
    }
}
