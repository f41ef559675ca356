/*
 * Shows the medication appointments scheduled for one school day and lets staff set each
 * appointment's action, administered time and comment, while keeping a dose-transaction table in
 * step. On the first request the district time zone is read into ViewState, display and logging
 * preferences are applied, the day list is filled and a day is loaded. Every edit handler writes
 * to the appointments and/or transactions tables, then looks up the selected day's date and calls
 * LoadAppointmentsForDay to rebind the grid. Action changes keep the prior values in an inserted
 * row flagged deleted. Administered doses are stored as negative transaction amounts whose sum
 * gives remaining doses.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using Telerik.Web.UI;
using TelmeLio;
using PrireTia;
using GalmeNia;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Xml.Serialization;


public partial class medication_appointments_for_a_day : System.Web.UI.Page
    {

        /// <summary>
        /// District zone name passed to MySQL CONVERT_TZ as the target zone in every display query.
        /// It is kept in ViewState because Page_Load sets it only on the first request, so postback
        /// handlers read the value saved then. When nothing has been stored yet it reads as an
        /// empty string rather than null.
        /// </summary>
        public string pDistrictTimeZoneValue
        {
            get { string o = (string)ViewState["pDistrictTimeZoneValue"]; if (o != null) { return o; } else { return string.Empty; } }
            set { ViewState["pDistrictTimeZoneValue"] = value; }
        }
        /// <summary>
        /// District zone identifier passed to TimeZoneInfo.FindSystemTimeZoneById whenever a time
        /// in district terms is converted to the server's local zone before storage. It is filled
        /// once on the first request and carried across postbacks in ViewState. It must name a zone
        /// the server recognises, or every such conversion throws.
        /// </summary>
        public string pDistrictTimeZoneText
        {
            get { string o = (string)ViewState["pDistrictTimeZoneText"]; if (o != null) { return o; } else { return string.Empty; } }
            set { ViewState["pDistrictTimeZoneText"] = value; }
        }

        /// <summary>
        /// Builds the initial view. The work runs only on the first request, because later
        /// postbacks rebuild the grid and dropdowns from view state and each event handler below
        /// reloads the data it needs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Users without the medication-appointments privilege are sent to the
                // not-authorised page. Response.Redirect ends the current response, so nothing
                // below runs for them.
                if (!CurrentUserSettings.GetCurrentUserPriv(Priv.zenretix_medications__appointments))
                { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }

                int yr = 0;
                // Reads the district time-zone pair from the admin info table. Only the first row
                // is used, and the table must have at least one row, because Rows[0] below throws
                // on an empty result.
                string Fiscal_DistrictAdmin_Info = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo",yr);
                DataTable dt_district = DataAccess.RunSqlQuerywithDataTable
                    ("SELECT TimeZoneValue, TimeZoneText " +
                     "FROM " + Fiscal_DistrictAdmin_Info + "; "
                    );
                pDistrictTimeZoneValue = dt_district.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dt_district.Rows[0]["TimeZoneText"].ToString();

                // Preferences are applied before any appointments load. The time-format dropdown
                // decides the DATE_FORMAT pattern used by LoadAppointmentsForDay, and the logging
                // checkbox is read by every handler that writes to the database on later
                // postbacks.
                LoadMedicationLogTimeFormatPrefs();
                LoadMedLogEventLoggingPrefs();
                
                LoadDays();

                // An empty day list means the calendar has no days defined. The controls that
                // depend on a day are disabled, the user is told where to define the days, and
                // nothing is loaded.
                if (ddl_DayNames.Items.Count == 0)
                {
                    ddl_DayNames.Enabled = false;
                    ddl_time.Enabled = false;
                    btn_print_appointments.Enabled = false;
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
                    return;
                }
                else
                {
                    ddl_DayNames.Enabled = true;
                    ddl_time.Enabled = true;
                    btn_print_appointments.Enabled = true;
                    string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
                    // Today's server date as month/day/year without leading zeros, for example 9/5
                    // followed by the four-digit year. FindClosestDayNumber receives this string,
                    // and its result becomes the dropdown's selected DayNumber.
                    string the_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString() ;
                    ddl_DayNames.SelectedValue = Common.FindClosestDayNumber(the_date, false).ToString();

                    // Maps the selected DayNumber back to its calendar date. Every handler below
                    // repeats this lookup before it calls LoadAppointmentsForDay. When no DayNames
                    // row matches, the grid is simply left unbound.
                    string the_day_number = ddl_DayNames.SelectedValue;
                    DataTable dt_date = DataAccess.RunSqlQuerywithDataTable
                    (
                        "SELECT DayNumber, DayDate " +
                        "FROM " + tablename + " " +
                        "WHERE DayNumber=" + the_day_number + ";"
                    );
                    string the_date_string = "";
                    if (dt_date.Rows.Count > 0)
                    {
                        the_date_string = dt_date.Rows[0]["DayDate"].ToString();
                        LoadAppointmentsForDay(the_date_string);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the code and description pairs that fill each row's action dropdown.
        /// gv_main_OnRowDataBound calls it once per grid row, so a day with 40 appointments runs
        /// this query 40 times.
        /// </summary>
        protected DataTable LoadMedicationAppointmentActions()
        {
            string table = "static_medappointmentactions";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT ActionCode, ActionDescription " +
                "FROM " + table + ";"
            );
            return dt;
        }
        /// <summary>
        /// Rebinds gv_main with the appointments scheduled on the_date. It runs one UNION query for
        /// the day's appointments and loads the transaction table once. It then computes each
        /// appointment's remaining doses in memory and drops appointments for students whose
        /// IsMember flag is false, collecting their names for a single alert. An empty the_date
        /// skips all of this and shows a message instead.
        /// </summary>
        protected void LoadAppointmentsForDay(string the_date)
        {
            string a_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
            string s_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            string m_tablename = "static_medications";
            string sm_tablename = SqlTableDefinitions.GetAYearTablename("student_medications");
            string um_tablename = "medications_user_defined";
            
            string t_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");

            // Count and newline-separated list of the inactive students found while walking the
            // rows. The alert at the end of the method is built from them.
            int alert_medications_for_inactive_students = 0;
            string student_names = "";

            if (the_date != "")
            {
                // The day's window is half-open: from the start of the_date up to, but not
                // including, the start of the next day. Adding one day to the parsed date handles
                // month and year ends, so the last day of a month yields the first of the next.
                // Both bounds are then reformatted into the form MySQL compares against
                // DateAndTimeScheduled.
                the_date = Common_thread_safe.ReformatDateForMySQL(the_date);
                DateTime start = Convert.ToDateTime(the_date);
                start = start.AddDays(1);
                string next_day = start.Month.ToString() + "/" + start.Day.ToString() + "/" + start.Year.ToString() ;
                next_day = Common_thread_safe.ReformatDateForMySQL(next_day);
                string the_time_format = "";
                // Maps the user's clock preference to a MySQL DATE_FORMAT pattern. For 9:05 in the
                // morning, 12 gives 9:05AM (%l is the unpadded hour, %p the AM/PM marker), 24
                // gives 09:05 and MIL gives 0905. Any other value falls back to the 12-hour form.
                if (ddl_time.SelectedValue == "12")
                { the_time_format = "%l:%i%p"; }
                else if (ddl_time.SelectedValue == "24")
                { the_time_format = "%H:%i"; }
                else if (ddl_time.SelectedValue == "MIL")
                { the_time_format = "%H%i"; }
                else
                { the_time_format = "%l:%i%p"; }  //default to 12-hr clock

                // Each UNION branch needs its own WHERE because the appointment alias differs (a
                // versus a2). Deleted appointments and rows whose student medication has
                // ProductNDC '0000-0000' are excluded. Because sm is LEFT JOINed but tested here,
                // an appointment with no matching student_medications row also drops out, since a
                // comparison with NULL is not true. The date range is tested on the stored values,
                // while the displayed times are converted to the district zone.
                string where_clause = "WHERE DateAndTimeScheduled >= '" + the_date + "' AND DateAndTimeScheduled < '" + next_day + "' AND a.IsBeenDeleted = 0 AND sm.ProductNDC != '0000-0000' ";
                string alt_where_clause = "WHERE DateAndTimeScheduled >= '" + the_date + "' AND DateAndTimeScheduled < '" + next_day + "' AND a2.IsBeenDeleted = 0 AND sm.ProductNDC != '0000-0000' ";

                // Outside a district login, the list is limited to students whose DbBuildingNumber
                // equals CurrentBuildingSpecs().lic_Number converted to an integer. The same
                // clause is appended to both branches so they select the same students.
                if (!Lic_Specs.LoggedIntoDistrict())
                {
                    int building_id = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                    where_clause = where_clause + "AND s.DbBuildingNumber = " + building_id + " ";
                    alt_where_clause = alt_where_clause + "AND s.DbBuildingNumber = " + building_id + " ";
                }

                // The ORDER BY follows the last branch but applies to the whole UNION result. It
                // sorts by scheduled time and then by the StudentName alias.
                string order_by = " ORDER BY DateAndTimeScheduled, StudentName";
                // Source zone for every CONVERT_TZ call: stored times are treated as being in this
                // configured server zone and shown in the district zone. The SystemTimeZoneDefault
                // setting must exist, since ToString is called on it directly.
                string server_time_zone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                // The first branch covers appointments whose ProductNdc matches a catalog
                // medication in static_medications. The second covers user-defined medications,
                // where ProductNdc holds the AutoSequenceID of a medications_user_defined row as
                // text. The second branch supplies empty strings for SubstanceName and
                // ActiveIngredUnit so both branches select the same columns in the same order,
                // which UNION requires. RemainingDoses is a zero placeholder filled by the loop
                // below. UNION, unlike UNION ALL, drops identical rows.
                DataTable dt_all = DataAccess.RunSqlQuerywithDataTable
                (
                    "SELECT a.AutoSequenceID, a.ParentAutoSequenceID, a.MedAutoSequenceID, " +
                    "a.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, s.IsMember, " +
                    "a.ProductNdc,  a.DateAndTimeScheduled, DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS DateAndTimeScheduledAlt, " +
                    "DATE_FORMAT(a.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate, DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '" + the_time_format + "') AS ScheduledTime, " +
                    "DATE_FORMAT(a.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate, " +
                    "DATE_FORMAT(CONVERT_TZ(a.OriginalEntryDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate, " +  
                    "(CASE WHEN a.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a.DateAndTimeAdministered, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '" + the_time_format + "') END) AS AdministeredTime, " +
                    "a.DateAndTimeAdministered, a.EnteredBy, a.DeletedBy, a.Comment, a.`Action`, a.Dosage, sm.Form, " +
                    "(CASE WHEN sm.NotificationThreshold IS NULL THEN '0' ELSE sm.NotificationThreshold END) AS NotificationThreshold, sm.NotificationThresholdEnabled, " +
                    "CAST(0 AS Decimal) AS RemainingDoses, a.Note, " +
                    "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName, " +
                    "meds.SubstanceName, meds.ActiveNumeratorStrength, meds.ActiveIngredUnit, " +
                    "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName, " +
                    "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationNameLong , " +
                    "DATE_FORMAT(CONVERT_TZ(a.UpdateDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                    "FROM " + a_tablename + " a " +
                    "JOIN " + m_tablename + " meds ON meds.ProductNdc =  a.ProductNdc " +
                    "LEFT JOIN " + sm_tablename + " sm ON sm.AutoSequenceID =  a.MedAutoSequenceID " +
                    "JOIN " + s_tablename + " s ON s.StuRefNum =  a.StuRefNum " + where_clause +
                    "UNION " +
                    "SELECT a2.AutoSequenceID, a2.ParentAutoSequenceID, a2.MedAutoSequenceID, " +
                    "a2.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, s.IsMember, " +
                    "a2.ProductNdc,  a2.DateAndTimeScheduled, DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS DateAndTimeScheduledAlt, " +
                    "DATE_FORMAT(a2.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate, DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '" + the_time_format + "') AS ScheduledTime, " +
                    "DATE_FORMAT(a2.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate, " +
                    "DATE_FORMAT(CONVERT_TZ(a2.OriginalEntryDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%Y-%c-%e %T') AS OriginalEntryDate, " +  
                    "(CASE WHEN a2.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeAdministered, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '" + the_time_format + "') END) AS AdministeredTime, " +
                    "a2.DateAndTimeAdministered, a2.EnteredBy, a2.DeletedBy, a2.Comment, a2.`Action`, a2.Dosage, sm.Form, " +
                    "(CASE WHEN sm.NotificationThreshold IS NULL THEN '0' ELSE sm.NotificationThreshold END) AS NotificationThreshold, sm.NotificationThresholdEnabled, " +
                    "CAST(0 AS Decimal) AS RemainingDoses, a2.Note, " +
                    "udm.ProductName AS ProprietaryName, " +
                    "'' AS SubstanceName, udm.ProductStrength AS ActiveNumeratorStrength, '' AS ActiveIngredUnit, " +
                    "udm.ProductName AS MedicationName, " +
                    "udm.ProductName AS MedicationNameLong , " +
                    "DATE_FORMAT(CONVERT_TZ(a2.UpdateDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                    "FROM " + a_tablename + " a2 " +
                    "JOIN " + um_tablename + " udm ON CAST(udm.AutoSequenceID as char) =  a2.ProductNdc " +
                    "LEFT JOIN " + sm_tablename + " sm ON sm.AutoSequenceID =  a2.MedAutoSequenceID " +
                    "JOIN " + s_tablename + " s ON s.StuRefNum =  a2.StuRefNum " + alt_where_clause +
                    order_by + ";"
                );

                // Loads every non-deleted transaction for the year in one query, with no filter on
                // student or day. The per-appointment sums below are then done with
                // DataTable.Select in memory instead of one query per row.
                DataTable dt_t = DataAccess.RunSqlQuerywithDataTable
                (
                    "SELECT t.AutoSequenceID, t.StuRefNum, DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
                    "DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS TransactionDate, " +
                    "(CASE WHEN t.TransactionDate IS NULL THEN '' ELSE DATE_FORMAT(t.TransactionDate, '" + the_time_format + "') END) AS TransactionTime, " +
                    "t.TransactionDate AS TransactionDateOrderBy, t.PRN, t.Doses, " +
                    "CAST(0 AS Decimal) AS RemainingDoses, t.TransactionType, t.ProductNdc, t.MedAutoSequenceID, " +
                    "t.IsBeenDeleted, t.EnteredBy, t.DeletedBy, " +
                    "DATE_FORMAT(CONVERT_TZ(t.UpdateDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate, " +
                    "t.Comment " +
                    "FROM " + t_tablename + " t " +
                    "WHERE t.IsBeenDeleted = 0;"
                );
                // For each appointment, remaining doses are the sum of Doses over all live
                // transactions with the same StuRefNum and ProductNdc. Administrations are stored
                // as negative amounts, so transactions of 30, -1 and -1 give 28.
                for(int i = 0; i < dt_all.Rows.Count; i++)
                {
                    string stuRefNum = dt_all.Rows[i]["StuRefNum"].ToString();
                    string med_autoseqid = dt_all.Rows[i]["MedAutoSequenceID"].ToString();
                    string product_ndc = dt_all.Rows[i]["ProductNdc"].ToString();

                    bool is_member = Convert.ToBoolean(dt_all.Rows[i]["IsMember"]);

                    double Remaining_Doses = 0;
                    // In the DataTable.Select expression, StuRefNum is compared unquoted as a
                    // number and ProductNdc as a quoted string.
                    string row_where = "StuRefNum = " + stuRefNum + " AND ProductNdc = '" + product_ndc + "'";
                    DataRow[] rows_for_row = dt_t.Select(row_where);
                    foreach (DataRow row in rows_for_row)
                    { double doses = Convert.ToDouble(row["Doses"]); Remaining_Doses = Remaining_Doses + doses; }

                    // Writing the sum into the zero placeholder column lets the grid bind
                    // RemainingDoses like any other field.
                    dt_all.Rows[i]["RemainingDoses"] = Remaining_Doses;

                    // Inactive students are counted and their rows are deleted from the table.
                    // Each name is JavaScript-string-encoded so quotes in it stay inside the
                    // alert's string literal. The \\n in the C# source is a backslash followed by
                    // n, which the browser's JavaScript reads as a newline inside the alert text.
                    if (!is_member)
                    {
                        alert_medications_for_inactive_students += 1;
                        student_names = student_names + HttpUtility.JavaScriptStringEncode(dt_all.Rows[i]["StudentName"].ToString()) + "\\n";
                        dt_all.Rows[i].Delete();
                    }
                }
                // AcceptChanges removes the rows marked deleted above, so the grid binds only the
                // appointments of active students.
                dt_all.AcceptChanges();
                gv_main.DataSource = dt_all;
                gv_main.DataBind();
            }
            else
            {
                // Reached when the day's DayDate text was empty.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MedAppointments_NoDaysDefined", "<script language='javascript'>alert('Day Names have not been defined for this school year.  You may edit Day Names by selecting Attendance:Day:Day Names.'); </script>", false);
            }

            // A single alert lists every inactive student found. It is built after the loop so the
            // user sees one message rather than one per row.
            if (alert_medications_for_inactive_students != 0)
            { 
                string the_text = "The following students are marked as inactive in zenretix. Please remove their appointments. \\n" + student_names;
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InActiveStudentAlert", "<script language='javascript'>alert('" + the_text + "'); </script>", false);
            }
        }

        /// <summary>
        /// Handles a change of action in one grid row. It records the row index for the time
        /// dialog, logs if logging is enabled, and updates the appointment. Only when that update
        /// went ahead does it adjust the transaction table. Choosing action 1 then opens the
        /// administered-time dialog, and the grid is reloaded.
        /// </summary>
        protected void ddl_action_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DropDownList ddl = (DropDownList)sender;
            GridViewRow selectedRow = (GridViewRow)ddl.NamingContainer;
            LinkButton img = (LinkButton)selectedRow.FindControl("img_checkmark");

            // The row index is kept in a hidden field because the time dialog's OK button posts
            // back separately, and btn_ok_time_administered_Click needs it to find the same row in
            // gv_main.Rows.
            hdn_which_row.Value = selectedRow.RowIndex.ToString();
            string stuRefNum = ((Label)selectedRow.FindControl("lbl_sturefnum")).Text;

            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            if(cb_med_log_event_logging.Checked)
            { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Updating Med Appointment for StuRefNum: " + stuRefNum + "  User: " + user + "  Action: " + ddl.SelectedValue.ToString()); }

            //used to only update the transaction table if the action changed from an administered action to something else or vice versa, but the transaction is tied to the appointment with the appointment auto sequence id.  
            //If the action changed, we need to delete the transaction too -- only the action on the appointment would change
            var success = UpdateStudentMedicationAppointmentAction(selectedRow, ddl.SelectedValue.ToString());
            // UpdateStudentMedicationAppointmentAction returns false when the stored action
            // already equals the chosen one, for example when another user saved the same change
            // first. In that case the transactions are left untouched, so no second dose is
            // recorded.
            if (success)
            { 
                if(cb_med_log_event_logging.Checked)
                { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Updating Med Transaction for StuRefNum: " + stuRefNum + "  User: " + user + "  Action: " + ddl.SelectedValue.ToString()); }
                UpdateStudentMedicationInventory(selectedRow, ddl.SelectedValue.ToString()); 
            }
            img.Visible = false;
            // Action 1 is the one ActionRequiresNewRecord treats as needing a dose transaction.
            // The dialog lets the user replace the current time, which was just written, with the
            // actual administration time.
            if (ddl.SelectedValue == "1")
            {
                mpe_time_administered.Show();
            }
            // The reload makes the grid show the new action, administered time and remaining
            // doses. After rebinding, the row's lbl_action holds the new action, and
            // UpdateStudentMedicationInventoryTime reads it if the dialog is confirmed.
            string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string the_day_number = ddl_DayNames.SelectedValue;
            DataTable dt_date = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + tablename + " " +
                "WHERE DayNumber=" + the_day_number + ";"
            );
            string the_date_string = "";
            if (dt_date.Rows.Count > 0)
            {
                the_date_string = dt_date.Rows[0]["DayDate"].ToString();
                LoadAppointmentsForDay(the_date_string);
            }
            
        }

        /// <summary>
        /// Applies the time typed in the administered-time dialog to the row saved in
        /// hdn_which_row. It updates both the appointment and its transaction, then reloads the
        /// grid.
        /// </summary>
        protected void btn_ok_time_administered_Click(object sender, System.EventArgs e)
        {
            // The index was stored by ddl_action_SelectedIndexChanged and refers to the row's
            // position in gv_main as rebound at the end of that handler.
            int which_row = Convert.ToInt32(hdn_which_row.Value);
            GridViewRow selectedRow = gv_main.Rows[which_row];

            // Normalises short entries into HH:MM. Spaces are removed, entries of one to three
            // characters are left-padded with zeros to four, and four-character entries get a
            // colon inserted. So 930 becomes 0930 and then 09:30, and 9 becomes 0009 and then
            // 00:09. Entries of five or more characters, such as 09:30, pass through unchanged.
            string time = txt_time.Text.Trim();
            time = Common_thread_safe.StripForeignChars(time);
            if (time.Contains(" ")) { time = time.Replace(" ", ""); }
            if (time.Length < 4 && time.Length > 0) { time = time.PadLeft(4, '0'); }
            if (time.Length == 4) { time = time.Substring(0, 2) + ":" + time.Substring(2, 2) ; }

            
            // Empty input leaves the stored time alone. Convert.ToDateTime places the time on
            // today's date, but the update methods use only its hour, minute and second. This
            // handler has no try/catch around the parse, so text that cannot be parsed raises the
            // exception out of the handler.
            if (time != "" && time != "0000-00-00 00:00:00")
            {
                DateTime convertedDate = Convert.ToDateTime(time);
                UpdateStudentMedicationAppointmentTime(selectedRow, convertedDate);
                UpdateStudentMedicationInventoryTime(selectedRow, convertedDate);
            }
            string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string the_day_number = ddl_DayNames.SelectedValue;
            DataTable dt_date = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + tablename + " " +
                "WHERE DayNumber = " + the_day_number + ";"
            );
            string the_date_string = "";
            if (dt_date.Rows.Count > 0)
            {
                the_date_string = dt_date.Rows[0]["DayDate"].ToString();
                LoadAppointmentsForDay(the_date_string);
            }
            
        }

        /// <summary>
        /// Saves a row's comment when its text box changes. A failure while saving is reported with
        /// an alert instead of an error page. The grid is reloaded either way, so the displayed
        /// comment matches what is stored.
        /// </summary>
        protected void txt_comment_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            GridViewRow selectedRow = (GridViewRow)tb.NamingContainer;
            string comment = tb.Text;

            try
            {
                UpdateStudentMedicationAppointmentComment(selectedRow, comment);
            }
            catch
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MedAppointments_BadComment", "<script language='javascript'>alert('Problems saving comment for this record. '); </script>", false);
            }
            string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string the_day_number = ddl_DayNames.SelectedValue;
            DataTable dt_date = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + tablename + " " +
                "WHERE DayNumber=" + the_day_number + ";"
            );
            string the_date_string = "";
            if (dt_date.Rows.Count > 0)
            {
                the_date_string = dt_date.Rows[0]["DayDate"].ToString();
                LoadAppointmentsForDay(the_date_string);
            }
        }

        /// <summary>
        /// Does the same as the dialog's OK button, but is triggered by editing a row's
        /// administered-time box directly. The same normalisation turns 930 into 09:30. A value
        /// that still cannot be parsed, or an update that fails, produces an alert instead of an
        /// exception.
        /// </summary>
        protected void txt_administered_time_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            GridViewRow selectedRow = (GridViewRow)tb.NamingContainer;
            string time = tb.Text;

            time = time.Trim();
            time = Common_thread_safe.StripForeignChars(time);
            if (time.Contains(" ")) { time = time.Replace(" ", ""); }
            if (time.Length < 4 && time.Length > 0) { time = time.PadLeft(4, '0'); }
            if (time.Length == 4) { time = time.Substring(0, 2) + ":" + time.Substring(2, 2) ; }

            if (time != "" && time != "0000-00-00 00:00:00")
            {
                try
                {
                    DateTime convertedDate = Convert.ToDateTime(time);
                    UpdateStudentMedicationAppointmentTime(selectedRow, convertedDate);
                    UpdateStudentMedicationInventoryTime(selectedRow, convertedDate);
                }
                catch
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MedAppointments_BadTimeFormatting", "<script language='javascript'>alert('Unrecognizable formatting for appointment time. '); </script>", false);
                }
            }
            
                
            string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string the_day_number = ddl_DayNames.SelectedValue;
            DataTable dt_date = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + tablename + " " +
                "WHERE DayNumber=" + the_day_number + ";"
            );
            string the_date_string = "";
            if (dt_date.Rows.Count > 0)
            {
                the_date_string = dt_date.Rows[0]["DayDate"].ToString();
                LoadAppointmentsForDay(the_date_string);
            }
            
        }


        /// <summary>
        /// The green checkmark records an administration at the current time in one click. It sets
        /// the appointment's action to 1 and, if that went ahead, inserts the negative-dose
        /// transaction through UpdateStudentMedicationInventory_CheckMark.
        /// </summary>
        protected void img_checkmark_OnClick(object sender, EventArgs e)
        {
            LinkButton img = (LinkButton)sender;
            GridViewRow selectedRow = (GridViewRow)img.NamingContainer;

            string stuRefNum = ((Label)selectedRow.FindControl("lbl_sturefnum")).Text;
            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            if (cb_med_log_event_logging.Checked)
            { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Updating (checkmark) Med Appointment for StuRefNum: " + stuRefNum + "  User: " + user + "  Action: 1"); }

            var success = UpdateStudentMedicationAppointmentAction(selectedRow, "1");
            if (success)
            { 
                if (cb_med_log_event_logging.Checked)
                { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Inserting (checkmark) Med Transaction for StuRefNum: " + stuRefNum + "  User: " + user + "  Action: 1"); }
                

                UpdateStudentMedicationInventory_CheckMark(selectedRow); 
            }
            img.Visible = false;
            string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string the_day_number = ddl_DayNames.SelectedValue;
            DataTable dt_date = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + tablename + " " +
                "WHERE DayNumber = " + the_day_number + ";"
            );
            string the_date_string = "";
            if (dt_date.Rows.Count > 0)
            {
                the_date_string = dt_date.Rows[0]["DayDate"].ToString();
                LoadAppointmentsForDay(the_date_string);
            }
            
        }
        /// <summary>
        /// Inserts the transaction for a checkmark administration. If a live transaction already
        /// exists for the same student, product, prescription and appointment, it refuses with an
        /// alert naming who entered it, so a repeated click or a second user cannot subtract the
        /// dose twice. It returns false in that case and true otherwise, including when the row has
        /// no product or student.
        /// </summary>
        public bool UpdateStudentMedicationInventory_CheckMark(GridViewRow selectedRow)
        {
            string table = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
            bool no_concurrency_issues = true;

            string stuRefNum = ((Label)selectedRow.FindControl("lbl_sturefnum")).Text;
            string product_ndc = ((Label)selectedRow.FindControl("lbl_product_ndc")).Text;
            string dosage = ((Label)selectedRow.FindControl("lbl_dosage")).Text;
            string med_autosequence_id = ((Label)selectedRow.FindControl("lbl_med_autosequence_id")).Text;
            string appt_autosequence_id = ((Label)selectedRow.FindControl("lbl_autosequenceid")).Text;



            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            // Administrations reduce the stock, so the dosage is stored negated: a dosage of 2 is
            // written as -2 and lowers the remaining-dose sum by 2.
            double Doses = -Convert.ToDouble(dosage);


            DataTable dt_days = Common.LoadDays();
            var the_date = GetDateFromDayNumber(ddl_DayNames.SelectedValue, dt_days);
            // The timestamp is the selected day's date plus the server clock's current time with
            // seconds, each part padded to two digits (for example 08:05:09). The combined value
            // is then converted from the district zone to the server's local zone and reformatted
            // for MySQL.
            string the_time = Convert.ToString(DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + ":" + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0') + ":" + DateTime.Now.TimeOfDay.Seconds.ToString().PadLeft(2, '0'));
            string the_datetime = the_date + " " + the_time;

            DateTime post_tz = TimeZoneInfo.ConvertTime(Convert.ToDateTime(the_datetime),
                     TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                     TimeZoneInfo.Local);
            the_datetime = Common_thread_safe.ReformatDateTimeForMySQL(post_tz.ToString());

            // Nothing is written when the row has no product or student reference, and the method
            // still reports no conflict.
            if (product_ndc.Length > 0 && stuRefNum.Length > 0)
            {
                DataTable dt = DataAccess.RunSqlQuerywithDataTable
                    (
                     "SELECT * FROM " + table +
                     " WHERE StuRefNum = " + stuRefNum +
                     " AND ProductNdc = '" + product_ndc + "'" +
                     " AND MedAutoSequenceID = " + med_autosequence_id +
                     " AND AppointmentAutoSequenceID = " + appt_autosequence_id +
                     " AND IsBeenDeleted = 0;"
                    );
                if (dt.Rows.Count > 0)
                {
                    string timeEnteredBy = dt.Rows[0]["EnteredBy"].ToString();
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MedicationTransactionConcurrency", "<script language='javascript'>alert('This medication was already marked as administered to this student by " + timeEnteredBy + ".'); </script>", false);
                    no_concurrency_issues = false;

                }
                else 
                { 
                    // The row is inserted live (IsBeenDeleted 0, DeletedBy NULL) with
                    // TransactionType 1, the same values the other insert paths use. The user name
                    // passes through StringCleaner because it is embedded in the SQL text.
                    DataAccess.RunNonQueryTransaction
                        (
                         "INSERT INTO " + table +
                         " (StuRefNum " +
                         ", TransactionDate" +
                         ", Doses" +
                         ", ProductNdc" +
                         ", MedAutoSequenceID" +
                         ", AppointmentAutoSequenceID" +
                         ", EnteredBy" +
                         ", DeletedBy" +
                         ", IsBeenDeleted" +
                         ", TransactionType" +
                         ", UpdateDate" +
                         ", OriginalEntryDate" +
                        ") " +
                        "VALUES(" +
                        stuRefNum + ", " +
                        "'" + the_datetime + "', " +
                        Doses + ", " +
                        "'" + product_ndc + "', " +
                        med_autosequence_id + ", " +
                        appt_autosequence_id + ", " +
                        "'" + Common_thread_safe.StringCleaner(user) + "'," +
                        "NULL," +
                        "0," +
                        "1," +
                        "NOW()," +
                        "NOW()" +
                        ");"
                    );
                    if (cb_med_log_event_logging.Checked)
                    { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Inserted (checkmark) Med Transaction for StuRefNum: " + stuRefNum + "  User: " + user + "  Action:1  Appointment: " + appt_autosequence_id); }
                }
            }
            return no_concurrency_issues;

        }


        /// <summary>
        /// Keeps the transaction table in line with an action change. Action 1 inserts one
        /// negative-dose transaction unless a live one already exists for this appointment. Any
        /// other action soft-deletes the appointment's existing live transaction, so its negative
        /// dose stops counting and the remaining-dose total rises back. Returns false only when the
        /// insert was refused as a duplicate.
        /// </summary>
        public bool UpdateStudentMedicationInventory(GridViewRow selectedRow, string action)
        {
            string table = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
            bool no_concurrency_issues = true;

            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            string stuRefNum = ((Label)selectedRow.FindControl("lbl_sturefnum")).Text;
            string product_ndc = ((Label)selectedRow.FindControl("lbl_product_ndc")).Text;
            string dosage = ((Label)selectedRow.FindControl("lbl_dosage")).Text;
            double Doses = -Convert.ToDouble(dosage);
            string med_autosequence_id = ((Label)selectedRow.FindControl("lbl_med_autosequence_id")).Text;
            string appt_autosequence_id = ((Label)selectedRow.FindControl("lbl_autosequenceid")).Text;


            // Hours and minutes only. After the round trip through Convert.ToDateTime and the
            // HH:mm:ss format the seconds become 00, so 14:07 is stored as 14:07:00 on the
            // selected day.
            string the_time = Convert.ToString(DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + ":" + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0'));

                       


            //if action is 0 (unknown), 2 (missed), 3 (refused), 4 (withheld), or 5 (sent home), delete any medication transaction records matching the StuRefNum, ProductNDC, MedAutoSequenceID, and AppointmentAutoSequenceID
            //if action is administered (1), insert a medication transaction
            if (action == "1")
            {
                DateTime timeInserted = Convert.ToDateTime(the_time);
                var timeText = timeInserted.ToString("HH:mm:ss");

                DataTable dt_days = Common.LoadDays();
                var the_date = GetDateFromDayNumber(ddl_DayNames.SelectedValue, dt_days);

                // Combines the selected day with the current time and converts the result from the
                // district zone to the server's local zone, as the checkmark path does.
                var the_datetime = the_date + " " + timeText;
                DateTime post_tz = TimeZoneInfo.ConvertTime(Convert.ToDateTime(the_datetime),
                         TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                         TimeZoneInfo.Local);


                the_datetime = Common_thread_safe.ReformatDateTimeForMySQL(post_tz.ToString());

                string query = "";
                if (product_ndc.Length > 0 && stuRefNum.Length > 0)
                {
                    DataTable dt = DataAccess.RunSqlQuerywithDataTable
                    (
                        "SELECT * FROM " + table +
                        " WHERE StuRefNum = " + stuRefNum +
                        " AND ProductNdc = '" + product_ndc + "'" +
                        " AND MedAutoSequenceID = " + med_autosequence_id +
                        " AND AppointmentAutoSequenceID = " + appt_autosequence_id +
                        " AND IsBeenDeleted = 0;"
                    );
                    if (dt.Rows.Count > 0)
                    {
                        var timeEnteredBy = dt.Rows[0]["EnteredBy"].ToString();
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MedicationTransactionConcurrency", "<script language='javascript'>alert('This medication was already marked as administered to this student by " + timeEnteredBy + ".  You may now edit this appointment if necessary.'); </script>", false);
                        if (cb_med_log_event_logging.Checked)
                        { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Concurrency Issue for Med Transaction for StuRefNum: " + stuRefNum + "  User: " + user + "  Action: " + action + "  Appointment: " + appt_autosequence_id); }
                        no_concurrency_issues = false;
                    }
                    else
                    {
                        query = query +
                        "INSERT INTO " + table +
                            " (StuRefNum " +
                            ", TransactionDate" +
                            ", Doses" +
                            ", ProductNdc" +
                            ", MedAutoSequenceID" +
                            ", AppointmentAutoSequenceID" +
                            ", EnteredBy" +
                            ", DeletedBy" +
                            ", IsBeenDeleted" +
                            ", TransactionType" +
                            ", UpdateDate" +
                            ", OriginalEntryDate" +
                        ") " +
                        "VALUES(" +
                        stuRefNum + ", " +
                        "'" + the_datetime + "', " +
                        Doses + ", " +
                        "'" + product_ndc + "', " +
                        med_autosequence_id + ", " +
                        appt_autosequence_id + ", " +
                        "'" + Common_thread_safe.StringCleaner(user) + "'," +
                        "NULL," +
                        "0," +
                        "1," +
                        "NOW()," +
                        "NOW()" +
                        ");";
                        DataAccess.RunNonQueryTransaction(query);
                        if (cb_med_log_event_logging.Checked)
                        { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Inserted Med Transaction for StuRefNum: " + stuRefNum + "  User: " + user + "  Action:1  Appointment: " + appt_autosequence_id); }
                    }
                }
            }
            else //marking all other actions as missed, etc. and not administered
            {
                // Only the first live transaction found for this student and appointment is
                // soft-deleted. It is marked rather than removed, with the user recorded in
                // DeletedBy.
                if (appt_autosequence_id.Length > 0 && stuRefNum.Length > 0)
                {
                    DataTable dt = DataAccess.RunSqlQuerywithDataTable
                    (
                    "SELECT * FROM " + table +
                    " WHERE StuRefNum = " + stuRefNum +
                    " AND IsBeenDeleted = 0 " +
                    "AND AppointmentAutoSequenceID = " + appt_autosequence_id + ";"
                    );
                    if (dt.Rows.Count > 0)
                    {
                        string auto_id = dt.Rows[0]["AutoSequenceID"].ToString();

                        DataAccess.RunNonQueryTransaction
                        (
                            "UPDATE " + table + " SET " +
                            " IsBeenDeleted = 1" +
                            ", DeletedBy = '" + Common_thread_safe.StringCleaner(user) + "' " +
                            ", UpdateDate = NOW() " +
                            " WHERE AutoSequenceID = " + auto_id + ";"
                        );
                        if (cb_med_log_event_logging.Checked)
                        { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Deleted Med Transaction for StuRefNum: " + stuRefNum + "  User: " + user + "  Action: " + action + "  TransRec:" + auto_id); }
                    }
                }

            }
            return no_concurrency_issues;

        }


        /// <summary>
        /// Changes the action on one appointment. It reads the current action from the database
        /// rather than from the grid, so a change another user has already saved is detected; if
        /// the stored action equals the requested one, it alerts and returns false. Otherwise it
        /// updates the live row and inserts a copy holding the values the grid showed before the
        /// change, flagged deleted with the current user as DeletedBy, and returns true.
        /// </summary>
        public bool UpdateStudentMedicationAppointmentAction(GridViewRow selectedRow, string action)
        {
            var no_concurrency_issues = true;
            string table = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
            string StuRefNum = ((Label)selectedRow.FindControl("lbl_sturefnum")).Text;
            string AutoSequenceID = ((Label)selectedRow.FindControl("lbl_autosequenceid")).Text;
            string ParentAutoSequenceID = ((Label)selectedRow.FindControl("lbl_parent_autosequence_id")).Text;
            string MedAutoSequenceID = ((Label)selectedRow.FindControl("lbl_med_autosequence_id")).Text;
            string ProductNdc = ((Label)selectedRow.FindControl("lbl_product_ndc")).Text;
            string DateAndTimeScheduled = ((Label)selectedRow.FindControl("lbl_date_and_time_scheduled")).Text;
            string Dosage = ((Label)selectedRow.FindControl("lbl_dosage")).Text;
            string EnteredBy = ((Label)selectedRow.FindControl("lbl_entered_by")).Text;
            string Action = ((Label)selectedRow.FindControl("lbl_action")).Text;
            string OriginalEntryDate = ((Label)selectedRow.FindControl("lbl_original_entry_date")).Text;
            // The grid shows OriginalEntryDate converted to the district zone, so it is converted
            // back to the server's local zone before being written into the copy row.
            DateTime post_tz = TimeZoneInfo.ConvertTime(Convert.ToDateTime(OriginalEntryDate),
                     TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                     TimeZoneInfo.Local);

            OriginalEntryDate = Common_thread_safe.ReformatDateTimeForMySQL(post_tz.ToString());

            // Dosage is parsed to a number before it goes into the INSERT, so a non-numeric label
            // throws here before any SQL runs.
            double headcount = Convert.ToDouble(Dosage);

            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            DataTable dt_days = Common.LoadDays();
            var the_date = GetDateFromDayNumber(ddl_DayNames.SelectedValue, dt_days);
            // The administered timestamp is the selected day plus the current server time with
            // seconds. Unlike the other writers, this value is reformatted for MySQL without a
            // time-zone conversion.
            string the_time = Convert.ToString(DateTime.Now.TimeOfDay.Hours.ToString().PadLeft(2, '0') + ":" + DateTime.Now.TimeOfDay.Minutes.ToString().PadLeft(2, '0') + ":" + DateTime.Now.TimeOfDay.Seconds.ToString().PadLeft(2, '0'));
            var the_datetime = the_date + " " + the_time;

            the_datetime = Common_thread_safe.ReformatDateTimeForMySQL(the_datetime);

            // Only a live row with this AutoSequenceID and student is considered. If none exists,
            // current_action stays empty, the UPDATE is skipped and only the copy row is inserted.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT * FROM " + table + " " +
                "WHERE StuRefNum = " + StuRefNum + " " +
                "AND IsBeenDeleted = 0 " +
                "AND AutoSequenceID = " + AutoSequenceID + ";"
            );
            var current_action = "";
            if (dt.Rows.Count > 0)
            { 
                current_action = dt.Rows[0]["Action"].ToString();
            }
            
            if (current_action == action)
            {
                var timeEnteredBy = dt.Rows[0]["EnteredBy"].ToString();
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MedicationTransactionConcurrency", "<script language='javascript'>alert('This appointment was already marked with that action for this student by " + timeEnteredBy + ".  You may now edit this appointment if necessary.'); </script>", false);
                if (cb_med_log_event_logging.Checked)
                { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Concurrency Issue for Med Appointment for StuRefNum: " + StuRefNum + "  User: " + user + "  Action: " + action + "  Appointment: " + AutoSequenceID); }
                no_concurrency_issues = false;
            }
            else
            {
                string query = "";
                if (dt.Rows.Count > 0)
                {
                    // The live row takes the new action, the current user as EnteredBy, and the
                    // new administered timestamp.
                    query = query +
                        "UPDATE " + table + " SET " +
                        " `Action` = " + action + "," +
                        " EnteredBy = '" + Common_thread_safe.StringCleaner(user) + "', " +
                        " DateAndTimeAdministered = '" + the_datetime + "' " +
                        " , UpdateDate = NOW() " +
                        " WHERE AutoSequenceID = " + AutoSequenceID + "; ";
                }
                // The copy keeps the grid's earlier Action, EnteredBy and original entry date. It
                // has IsBeenDeleted 1, so both day queries, which filter on IsBeenDeleted = 0,
                // exclude it.
                query = query +
                    "INSERT INTO " + table +
                        " (StuRefNum " +
                        ",  ParentAutoSequenceID " +
                        ",  MedAutoSequenceID " +
                        ",  ProductNdc " +
                        ",  Dosage " +
                        ",  DateAndTimeScheduled " +
                        ",  EnteredBy " +
                        ",  DeletedBy " +
                        ",  `Action` " +
                        ",  IsBeenDeleted " +
                        ",  OriginalEntryDate " +
                        ",  UpdateDate " +
                    ") " +
                    "VALUES (" +
                    StuRefNum + ", " +
                    ParentAutoSequenceID + "," +
                    MedAutoSequenceID + "," +
                    "'" + ProductNdc + "', " +
                    headcount + ", " +
                    "'" + DateAndTimeScheduled + "', " +
                    "'" + Common_thread_safe.StringCleaner(EnteredBy) + "', " +
                    "'" + Common_thread_safe.StringCleaner(user) + "', " +
                    Action + "," +
                    "1 ," +
                    "'" + OriginalEntryDate + "'," +
                    "NOW()" +
                    ");";

                // Both statements go in a single RunNonQueryTransaction call, with the UPDATE
                // first when present.
                DataAccess.RunNonQueryTransaction(query);
                if (cb_med_log_event_logging.Checked)
                { SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Updated Med Appointment for StuRefNum: " + StuRefNum + "  User: " + user + "  Action: " + action + "  Appointment: " + AutoSequenceID); }

            }


            return no_concurrency_issues;
        }

        /// <summary>
        /// Looks up the DayDate for a DayNumber by scanning dt_days. If several rows match, the
        /// last one wins, and an unknown number returns an empty string. The returned text keeps
        /// the format of the table passed in: gv_main_OnRowDataBound builds a month/day/year string
        /// for its comparison, while the update methods pass Common.LoadDays.
        /// </summary>
        public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
        {
            string return_date = "";
            for (int i = 0; i < dt_days.Rows.Count; i++)
            {
                if (dt_days.Rows[i]["DayNumber"].ToString() == day_num
                    && dt_days.Rows[i]["DayNumber"].ToString() != null)
                {
                    return_date = dt_days.Rows[i]["DayDate"].ToString();
                }
            }
            return return_date;
        }

        /// <summary>
        /// Stores a new comment on one appointment and stamps the current user as EnteredBy. Unlike
        /// an action change, no deleted copy of the previous comment is inserted. Both texts pass
        /// through StringCleaner because they are embedded in the SQL.
        /// </summary>
        public void UpdateStudentMedicationAppointmentComment(GridViewRow selectedRow, string Comment)
        {
            string table = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
            string AutoSequenceID = ((Label)selectedRow.FindControl("lbl_autosequenceid")).Text;
            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            DataAccess.RunNonQueryTransaction
            (
                "UPDATE " + table + " " +
                "SET EnteredBy = '" + Common_thread_safe.StringCleaner(user) + "', " +
                "Comment = '" + Common_thread_safe.StringCleaner(Comment) + "' " +
                ", UpdateDate = NOW() " +
                "WHERE AutoSequenceID = " + AutoSequenceID + ";"
            );

        }

        /// <summary>
        /// Sets DateAndTimeAdministered for one appointment. Only the hour, minute and second of
        /// time are used; they are joined to the selected day's date and converted from the
        /// district zone to the server's local zone. For example, 09:30 in a district zone one hour
        /// ahead of the server is stored as 08:30 on that day.
        /// </summary>
        public void UpdateStudentMedicationAppointmentTime(GridViewRow selectedRow, DateTime time)
        {
            string table = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
            string AutoSequenceID = ((Label)selectedRow.FindControl("lbl_autosequenceid")).Text;
            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            DataTable dt_days = Common.LoadDays();
            var the_date = GetDateFromDayNumber(ddl_DayNames.SelectedValue, dt_days);
            var timeText = time.ToString("HH:mm:ss");
            var the_datetime = the_date + " " + timeText;

            DateTime post_tz = TimeZoneInfo.ConvertTime(Convert.ToDateTime(the_datetime),
                     TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                     TimeZoneInfo.Local);

            the_datetime = Common_thread_safe.ReformatDateTimeForMySQL(post_tz.ToString());

            DataAccess.RunNonQueryTransaction
            (
                "UPDATE " + table + " " +
                "SET EnteredBy = '" + Common_thread_safe.StringCleaner(user) + "', " +
                "DateAndTimeAdministered = '" + the_datetime + "' " +
                ", UpdateDate = NOW() " +
                "WHERE AutoSequenceID = " + AutoSequenceID + ";"
            );
        }

        /// <summary>
        /// Moves the appointment's transaction to a new time. If any transaction exists for this
        /// student and appointment, deleted or not, every transaction of the appointment is
        /// soft-deleted. Then, when the row's action is 1, a fresh negative-dose transaction is
        /// inserted at the converted time. For an administered appointment the net effect is one
        /// live transaction, at the new time.
        /// </summary>
        public void UpdateStudentMedicationInventoryTime(GridViewRow selectedRow, DateTime time)
        {
            string table = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");
            string stuRefNum = ((Label)selectedRow.FindControl("lbl_sturefnum")).Text;
            string appt_autosequence_id = ((Label)selectedRow.FindControl("lbl_autosequenceid")).Text;
            string med_autosequence_id = ((Label)selectedRow.FindControl("lbl_med_autosequence_id")).Text;
            string product_ndc = ((Label)selectedRow.FindControl("lbl_product_ndc")).Text;
            // The action comes from the grid as last bound. After a dropdown change, the reload in
            // ddl_action_SelectedIndexChanged is what puts the new action into this label.
            string action = ((Label)selectedRow.FindControl("lbl_action")).Text;
            string dosage = ((Label)selectedRow.FindControl("lbl_dosage")).Text;
            string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            string ndc = product_ndc;
            string apt = appt_autosequence_id;
            string mdc = med_autosequence_id;
            string sturefnum = stuRefNum;
            string the_action = action;
            double Doses = -Convert.ToDouble(dosage);

            DataTable dt_days = Common.LoadDays();
            var the_date = GetDateFromDayNumber(ddl_DayNames.SelectedValue, dt_days);
            var timeText = time.ToString("HH:mm:ss");
            var the_datetime = the_date + " " + timeText;

            DateTime post_tz = TimeZoneInfo.ConvertTime(Convert.ToDateTime(the_datetime),
                     TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                     TimeZoneInfo.Local);

            the_datetime = Common_thread_safe.ReformatDateTimeForMySQL(post_tz.ToString());


            if (ndc.Length > 0 && sturefnum.Length > 0)
            {
                DataTable dt = DataAccess.RunSqlQuerywithDataTable
                (
                    "SELECT * FROM " + table +
                    " WHERE StuRefNum = " + sturefnum +
                    " AND AppointmentAutoSequenceID = " + apt
                );
                var deleted_by = "NULL";
                if (dt.Rows.Count > 0)
                {
                    var auto_id = dt.Rows[0]["AutoSequenceID"].ToString();
                    var is_been_deleted = dt.Rows[0]["IsBeenDeleted"].ToString();
                    deleted_by = dt.Rows[0]["DeletedBy"].ToString();
                    deleted_by = "'" + deleted_by + "'";

                    DataAccess.RunNonQueryTransaction
                    (
                        "UPDATE " + table + " SET " +
                        " UpdateDate = NOW() " +
                        " , IsBeenDeleted = 1 " +
                        " , DeletedBy = '" + Common_thread_safe.StringCleaner(user) + "' " +
                        " WHERE AppointmentAutoSequenceID = " + apt + ";"
                    );
                    
                } 
                // ActionRequiresNewRecord is true only for action 1. For any other action, the
                // appointment is left with no live transaction after the soft-delete above.
                if (ActionRequiresNewRecord(the_action))
                {
                    DataAccess.RunNonQueryTransaction
                    (
                        "INSERT INTO " + table +
                        " (StuRefNum " +
                     ", TransactionDate" +
                     ", Doses" +
                     ", ProductNdc" +
                     ", MedAutoSequenceID" +
                     ", AppointmentAutoSequenceID" +
                     ", EnteredBy" +
                     ", IsBeenDeleted" +
                     ", TransactionType" +
                     ", UpdateDate" +
                     ", OriginalEntryDate" +
                    ") " +
                    "VALUES(" +
                    sturefnum + ", " +
                    "'" + the_datetime + "', " +
                    Doses + ", " +
                    "'" + ndc + "', " +
                    mdc + ", " +
                    apt + ", " +
                    "'" + Common_thread_safe.StringCleaner(user) + "'," +
                    "0," +
                    "1," +
                    "NOW()," +
                    "NOW()" +
                    ");"
                    );
                }
            }
        }
        /// <summary>
        /// Decides whether an action needs a dose transaction. Only "1" returns true. Every other
        /// listed code and any unrecognised value, including an empty string, returns false.
        /// </summary>
        protected bool ActionRequiresNewRecord(string action)
        {
            var result = false;
            //Don't need to insert a record (and remove any existing ones) if action is 0 (unknown), 2 (missed), 3 (refused), 4 (withheld), or 5 (sent home) 
            //only need to insert record when marking action as administered
            switch (action)
            {
                case "0":
                    break;
                case "2":
                    break;
                case "3":
                    break;
                case "4":
                    break;
                case "5":
                    break;
                case "1":
                    result = true;
                    break;
                default:
                    break;
            }

            return result;

        }

        /// <summary>
        /// Fills the day dropdown from the year's calendar. It shows DayName and posts DayNumber,
        /// the value every lookup on this page uses.
        /// </summary>
        protected void LoadDays()
        {
            DataTable dt = PrireTia.Common.LoadDays();
            ddl_DayNames.DataTextField = "DayName";
            ddl_DayNames.DataValueField = "DayNumber";
            ddl_DayNames.DataSource = dt;
            ddl_DayNames.DataBind();
        }

        /// <summary>
        /// Loads the newly chosen day's appointments. An unknown DayNumber leaves the grid as it
        /// was.
        /// </summary>
        protected void ddl_DayNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            string the_day_number = ddl_DayNames.SelectedValue;
            string day_name = "";
            string table_name = SqlTableDefinitions.GetAYearTablename("DayNames");
            DataTable dt = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + table_name + " " +
                "WHERE DayNumber = " + the_day_number + ";"
            );
                if (dt.Rows.Count > 0)
                {
                    day_name = dt.Rows[0]["DayDate"].ToString();
                    LoadAppointmentsForDay(day_name);
                }
        }

        /// <summary>
        /// Prepares each data row of the main grid. It sets the medication tooltip, shows the
        /// checkmark only while no administered time is present, binds the action dropdown to the
        /// row's saved action, and colours the ninth cell. That cell is grey for any day other than
        /// today, red on today when the threshold alert is enabled and the stock is below the
        /// threshold, and white otherwise.
        /// </summary>
        protected void gv_main_OnRowDataBound(object source, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                int rowIndex = e.Row.RowIndex;

                Label lbl_med = (Label)e.Row.FindControl("lbl_medication");
                Label lbl_med_longname = (Label)e.Row.FindControl("lbl_med_name_long");
                lbl_med.ToolTip = lbl_med_longname.Text;

                var stuRefNum = ((Label)e.Row.FindControl("lbl_sturefnum")).Text;
                var med_autoseqid = ((Label)e.Row.FindControl("lbl_med_autosequence_id")).Text;
                var product_ndc = ((Label)e.Row.FindControl("lbl_product_ndc")).Text;
                var notification_threshold = Convert.ToDouble(((Label)e.Row.FindControl("lbl_notification_threshold")).Text);
                var notification_threshold_enabled = ((Label)e.Row.FindControl("lbl_notification_threshold_enabled")).Text == "1";
                var lbl_time_administered = (TextBox)e.Row.FindControl("txt_administered_time");
                var checkbox = (LinkButton)e.Row.FindControl("img_checkmark");
                // An empty administered-time text means the dose has not been recorded, and only
                // then is the one-click checkmark offered.
                checkbox.Visible = (lbl_time_administered.Text == "");
                checkbox.ToolTip = "Clicking on this green checkmark will mark this record as administered and set the time administered to now.";
                
                var dt_actions = LoadMedicationAppointmentActions();

                var lbl_Orignal_action = (Label)e.Row.FindControl("lbl_Orignal_action");
                var ddl = (DropDownList)e.Row.FindControl("ddl_action");
                ddl.DataTextField = "ActionDescription";
                ddl.DataValueField = "ActionCode";
                ddl.DataSource = dt_actions;
                ddl.DataBind();
                // The saved action code is selected after binding, so lbl_Orignal_action must hold
                // a code that exists in the actions table.
                ddl.SelectedValue = lbl_Orignal_action.Text;


                string day_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
                // The days query builds DayDate as month/day/year without leading zeros, so it
                // matches the string z built from today's date below. Both sides must use the same
                // form; otherwise today's rows would not compare equal and would be greyed.
                DataTable dt_days = DataAccess.RunSqlQuerywithDataTable
                (
                    "SELECT DayNumber " +
                    ", CAST(CONCAT(MONTH(DayDate), '/', DAY(DayDate), '/', YEAR(DayDate))" +
                    "AS CHAR) AS DayDate " +
                    "FROM " + day_tablename + ";"
                );

                var the_date = GetDateFromDayNumber(ddl_DayNames.SelectedValue, dt_days);
                string z = DateTime.Now.Date.Month.ToString () + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                // Past and future days are greyed and skip the threshold check.
                if (the_date != z)
                {
                    e.Row.Cells[8].BackColor = System.Drawing.Color.Gray;
                    return;
                }
                else if (StudentMedicationInventoryIsBelowThreshold(stuRefNum, product_ndc, med_autoseqid, notification_threshold) && notification_threshold_enabled)
                {
                         // StudentMedicationInventoryIsBelowThreshold is evaluated before the
                         // enabled flag in the condition above. Its query therefore runs for each
                         // of today's rows whether or not the alert is enabled.
                         e.Row.Cells[8].BackColor = System.Drawing.Color.Red;
                        return;
                }
                else
                {
                    e.Row.Cells[8].BackColor = System.Drawing.Color.White;
                }
            }
        }
        /// <summary>
        /// Reports whether a student's remaining doses of a product fall below
        /// notification_threshold. It loads the whole transaction table, filters it in memory by
        /// student and product, and skips rows flagged deleted, so the sum matches the grid's. For
        /// example, with a threshold of 5, a transaction of 20 and sixteen of -1 give 4, which is
        /// below 5, so the row turns red. With a threshold of 0, the result is true only once the
        /// sum is negative.
        /// </summary>
        public bool StudentMedicationInventoryIsBelowThreshold(string stuRefNum, string product_ndc, string med_autosequence_id, double notification_threshold)
        {
            string table = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
            string s_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            string sm_tablename = SqlTableDefinitions.GetAYearTablename("student_medications");
            string t_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationtransactions");

            string server_time_zone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();


            DataTable dt = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT t.AutoSequenceID, t.StuRefNum, CAST(0 AS Decimal) AS RemainingDoses, " +
                "t.TransactionType, t.ProductNdc, t.MedAutoSequenceID, " +
                "t.Doses, t.IsBeenDeleted, t.IsBeenDeleted, " +
                "t.EnteredBy, t.DeletedBy, " +
                "DATE_FORMAT(CONVERT_TZ(t.UpdateDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate, " +
                "t.Comment " +
                "FROM " + t_tablename + " t;"
            );
            double Remaining_Doses = 0;
            string row_where = "StuRefNum = " + stuRefNum + " AND ProductNdc = '" + product_ndc + "'";
            DataRow[] rows_for_row = dt.Select(row_where);
            foreach (DataRow row in rows_for_row)
            {
                double doses = Convert.ToDouble(row["Doses"]);
                if (!Convert.ToBoolean(row["IsBeenDeleted"]))
                    Remaining_Doses = Remaining_Doses + doses;
            }
            return (Remaining_Doses < notification_threshold);
        }
        /// <summary>
        /// The print grid needs only the tooltip and the checkmark visibility. It reads the
        /// administered time from a label rather than a text box and sets no colours.
        /// </summary>
        protected void gv_main_print_OnRowDataBound(object source, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                int rowIndex = e.Row.RowIndex;

                Label lbl_med = (Label)e.Row.FindControl("lbl_medication");
                Label lbl_med_longname = (Label)e.Row.FindControl("lbl_med_name_long");
                lbl_med.ToolTip = lbl_med_longname.Text;

                var lbl_time_administered = (Label)e.Row.FindControl("lbl_admimistered_time");
                var checkbox = (LinkButton)e.Row.FindControl("img_checkmark");
                checkbox.Visible = (lbl_time_administered.Text == "");
                checkbox.ToolTip = "Clicking on this green checkmark will mark this record as administered and set the time administered to now.";

            }
        }


        /// <summary>
        /// Binds each contact's nested phone and e-mail repeaters to its child rows through the
        /// relations named FamRefNum1 and FamRefNum2, which img_info_OnClick creates; the names
        /// must match. Header and footer items carry no data row and are skipped.
        /// </summary>
        protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ((Repeater)e.Item.FindControl("rpt_telephone")).DataSource =
                    ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum1");
                ((Repeater)e.Item.FindControl("rpt_telephone")).DataBind();
                ((Repeater)e.Item.FindControl("rpt_email")).DataSource =
                    ((DataRowView)e.Item.DataItem).CreateChildView("FamRefNum2");
                ((Repeater)e.Item.FindControl("rpt_email")).DataBind();
            }
        }


        /// <summary>
        /// Fills and shows the student information dialog: contacts, their e-mails and phones, and
        /// health history. Contacts, phones and e-mails go into one DataSet linked by FamRefNum, so
        /// each contact in the repeater can list its own phones and e-mails.
        /// </summary>
        protected void img_info_OnClick(object sender, System.EventArgs e)
        {

            // The student reference comes from the button's CommandArgument and must parse as a
            // 64-bit integer, or Convert.ToInt64 throws.
            long stuRefNum = Convert.ToInt64(((LinkButton)sender).CommandArgument);
            string StudentMasterTable = SqlTableDefinitions.GetAYearTablename("Students");
            string StudentContactTable = "StuContactRef";
            string ContactTable = "Contacts";
            string phone_table = "ContactsPhones";
            string phone_static = "static_phonetypes";
            string hh_table = "HealthHistory";
            string hh_codes_table = "static_healthhistorycodes";
            string hh_selections_table = "static_healthhistorysubselections";
            string accessbiluty_table = "healthaccessibility";

            // Only StuContactRef links with RecordType 1 are used. DataRelation requires parent
            // and child key columns of one type, so this UNSIGNED cast, the same cast in the phone
            // query and the UInt64 e-mail column keep the three FamRefNum columns aligned.
            DataTable dt_contact = DataAccess.RunSqlQuerywithDataTable
            (
            "SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , " +
            "s.StuRefNum, scf.FamilyNumber, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , " +
            "c.Address AS ContactAddress, " +
            "CONCAT(c.City, ', ', c.State, '  ', c.Zip) As  ContactAddress2, " +
            "c.Email, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8 " +
            "FROM " + StudentMasterTable + " s " +
            "JOIN " + StudentContactTable + " scf ON s.StuRefNum = scf.StuRefNum " +
            "JOIN " + ContactTable + " c ON c.FamRefNum = scf.FamRefNum " +
            "WHERE scf.RecordType = 1 AND s.StuRefNum = " + stuRefNum.ToString() + ";"
            );
            // Both labels are cleared first because the dialog's controls keep the previous
            // student's text across postbacks.
            lbl_student_name.Text = "";
            lbl_no_contact.Text = "";
            if (dt_contact.Rows.Count > 0)
            {
                lbl_student_name.Text = dt_contact.Rows[0]["StudentName"].ToString();
            }
            else
            {
                lbl_no_contact.Text = "No contact info for this student.";
            }

            //  Second "relation" table has all the emails in one colum
            DataTable email_table = new DataTable();
            DataColumn email_column = new DataColumn();

            // The loop below turns the eight e-mail columns of each contact row into separate
            // FamRefNum/Email rows, skipping empty ones, so a repeater can list them. A contact
            // with only Email and Email3 filled yields two rows.
            email_column = new DataColumn();
            email_column.DataType = System.Type.GetType("System.UInt64");
            email_column.ColumnName = "FamRefNum";
            email_table.Columns.Add(email_column);

            email_column = new DataColumn();
            email_column.DataType = System.Type.GetType("System.String");
            email_column.ColumnName = "Email";
            email_table.Columns.Add(email_column);

            // Collects the contacts' FamRefNum values as a comma-separated list for the phone
            // query's IN clause.
            var fam_num_list = "";
            for (var j = 0; j < dt_contact.Rows.Count; j++)
            {
                var the_fam_ref_num = Convert.ToUInt64(dt_contact.Rows[j]["FamRefNum"]);
                fam_num_list = fam_num_list + the_fam_ref_num.ToString() + ",";

                var e1 = dt_contact.Rows[j]["Email"].ToString();
                var e2 = dt_contact.Rows[j]["Email2"].ToString();
                var e3 = dt_contact.Rows[j]["Email3"].ToString();
                var e4 = dt_contact.Rows[j]["Email4"].ToString();
                var e5 = dt_contact.Rows[j]["Email5"].ToString();
                var e6 = dt_contact.Rows[j]["Email6"].ToString();
                var e7 = dt_contact.Rows[j]["Email7"].ToString();
                var e8 = dt_contact.Rows[j]["Email8"].ToString();

                if (e1 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e1;
                    email_table.Rows.Add(newRow);
                }
                if (e2 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e2;
                    email_table.Rows.Add(newRow);
                }
                if (e3 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e3;
                    email_table.Rows.Add(newRow);
                }
                if (e4 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e4;
                    email_table.Rows.Add(newRow);
                }
                if (e5 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e5;
                    email_table.Rows.Add(newRow);
                }
                if (e6 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e6;
                    email_table.Rows.Add(newRow);
                }
                if (e7 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e7;
                    email_table.Rows.Add(newRow);
                }
                if (e8 != "")
                {
                    DataRow newRow = email_table.NewRow();
                    newRow["FamRefNum"] = the_fam_ref_num;
                    newRow["Email"] = e8;
                    email_table.Rows.Add(newRow);
                }
            }
            //  Third "relation" table has all the phone numbers
            DataTable phone_table_ = new DataTable();
            DataColumn phone_column = new DataColumn();

            // This empty phone table with FamRefNum, Rank and PhoneNumber columns is what the
            // relation uses when the student has no contacts. Otherwise the query result below
            // replaces it.
            phone_column = new DataColumn();
            phone_column.DataType = System.Type.GetType("System.UInt64");
            phone_column.ColumnName = "FamRefNum";
            phone_table_.Columns.Add(phone_column);

            phone_column = new DataColumn();
            phone_column.DataType = System.Type.GetType("System.String");
            phone_column.ColumnName = "Rank";
            phone_table_.Columns.Add(phone_column);

            phone_column = new DataColumn();
            phone_column.DataType = System.Type.GetType("System.String");
            phone_column.ColumnName = "PhoneNumber";
            phone_table_.Columns.Add(phone_column);


            if (fam_num_list.Length > 0)
            {
                // Drops the trailing comma, so 12,15, becomes 12,15 for the IN list.
                fam_num_list = fam_num_list.Remove(fam_num_list.Length - 1, 1);
                // Each phone is shown as its type description, a colon, then the number, with any
                // description in parentheses. Phones are ordered by family and Rank.
                phone_table_ = DataAccess.RunSqlQuerywithDataTable
                (
                "SELECT CAST(cp.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , cp.`Rank` AS `Rank`, " +
                "CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber " +
                "FROM " + phone_table + " cp " +
                "JOIN " + phone_static + " x ON cp.Type = x.PhoneType " +
                "WHERE FamRefNum IN (" + fam_num_list + ") " +
                "ORDER BY cp.FamRefNum, cp.`Rank`;"
                );
            }
    
            // Loads the student's health history, newest dates first. Where a code's label is
            // list-based (HealthLabel1List or HealthLabel2List greater than 0), the field code is
            // replaced by a selection name, taking the MAX name if several match. The WHERE test
            // on ha.Enabled_Teacher turns the LEFT JOIN to healthaccessibility into a required
            // match, so record types without an enabled accessibility row are not shown.
            DataTable hhdata = DataAccess.RunSqlQuerywithDataTable
            (
            "SELECT c.HealthCodeDescription AS hcdescr, " +
            "h.StuRefNum, h.AutoSequenceID, DATE_FORMAT(h.Date, '%c/%e/%Y') AS hhDate, h.Grade, " +
            "c.HealthLabel1Description AS hlabel1, h.FieldA, " +
            "c.HealthLabel2Description AS hlabel2, h.FieldB, " +
            "h.Flag, h.Comment, h.UpdateDate AS updDate, 0 AS Header, h.RecordType, " +
            "IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + hh_selections_table + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr, " +
            "IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + hh_selections_table + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr " +
            "FROM " + hh_table + " h LEFT OUTER JOIN " + hh_codes_table + " c ON h.RecordType = c.RecordType LEFT JOIN " + accessbiluty_table + " ha ON h.RecordType = ha.RecordType " +
            "WHERE h.StuRefNum = " + stuRefNum.ToString() + " AND ha.Enabled_Teacher = 1 " +
            "ORDER BY h.Date DESC,c.HealthCodeDescription ASC;"
               );
 
            rpt_health_history.DataSource = hhdata;
            rpt_health_history.DataBind();


            // Table order matters: the relations below treat Tables[0] as the contacts, Tables[1]
            // as the phones and Tables[2] as the e-mails.
            DataSet set = new DataSet();
            set.Tables.Add(dt_contact);
            set.Tables.Add(phone_table_);
            set.Tables.Add(email_table);

            // Adding a relation with default settings also creates constraints. The contact
            // FamRefNum values must be distinct, and each phone or e-mail row must have a matching
            // contact, or Relations.Add throws.
            var relation1 = new DataRelation("FamRefNum1", set.Tables[0].Columns["FamRefNum"], set.Tables[1].Columns["FamRefNum"]);
            var relation2 = new DataRelation("FamRefNum2", set.Tables[0].Columns["FamRefNum"], set.Tables[2].Columns["FamRefNum"]);
            set.Relations.Add(relation1);
            set.Relations.Add(relation2);

            rpt_contact.DataSource = set.Tables[0].DefaultView;
            rpt_contact.DataBind();
            // The dialog is shown and both update panels are refreshed explicitly, so the partial
            // postback returns the new header and contents.
            mpe_info.Show();
            update_panel_info_header.Update();
            update_panel_info.Update();
        }

        /// <summary>
        /// Stores the chosen clock format as a preference and reloads the day, so ScheduledTime and
        /// AdministeredTime are reformatted.
        /// </summary>
        protected void ddl_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveMedicationLogTimeFormatPrefs();

            string day_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string the_day_number = ddl_DayNames.SelectedValue;
            DataTable dt = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + day_tablename + " " +
                "WHERE DayNumber = " + the_day_number + ";"
            );
            string the_date_string = "";
            if (dt.Rows.Count > 0)
            {
                the_date_string = dt.Rows[0]["DayDate"].ToString();
                LoadAppointmentsForDay(the_date_string);
            }
            
        }

        /// <summary>
        /// Builds the printable list for the selected day and asks the browser to print it. The
        /// query mirrors LoadAppointmentsForDay, but it filters inactive students in SQL with
        /// s.IsMember = 1, joins the action descriptions, leaves RemainingDoses at zero, and
        /// formats AdministeredTime from the stored value without a time-zone conversion.
        /// </summary>
        protected void btn_print_appointments_Click(object sender, EventArgs e)
        {
            string a_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
            string s_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            string m_tablename = "static_medications";
            string sm_tablename = SqlTableDefinitions.GetAYearTablename("student_medications");
            string um_tablename = "medications_user_defined";
            string act_tablename = "static_medappointmentactions";
            string the_day_number = ddl_DayNames.SelectedValue;
            string the_date_string = "";

            string day_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            lbl_print_appointments.Text = "Print Medication Appointments for a Day: " + ddl_DayNames.SelectedItem.Text;
            DataTable dt_date = DataAccess.RunSqlQuerywithDataTable
            (
                "SELECT DayNumber, DayDate " +
                "FROM " + day_tablename + " " +
                "WHERE DayNumber = " + the_day_number + ";"
            );
            
            if (dt_date.Rows.Count > 0)
            {
                the_date_string = dt_date.Rows[0]["DayDate"].ToString();
                the_date_string = Common_thread_safe.ReformatDateForMySQL(the_date_string);
                DateTime start = Convert.ToDateTime(the_date_string);
                start = start.AddDays(1);
                string next_day = start.Month.ToString() + "/" + start.Day.ToString() + "/" + start.Year.ToString();
                next_day = Common_thread_safe.ReformatDateForMySQL(next_day);
                string the_time_format = "";
                if (ddl_time.SelectedValue == "12")
                { the_time_format = "%l:%i%p"; }
                else if (ddl_time.SelectedValue == "24")
                { the_time_format = "%H:%i"; }
                else if (ddl_time.SelectedValue == "MIL")
                { the_time_format = "%H%i"; }
                else
                { the_time_format = "%l:%i%p"; }  //default to 12-hr clock
                // Same half-open day window and exclusions as the main grid, plus the
                // active-student test.
                string where_clause = "WHERE DateAndTimeScheduled >= '" + the_date_string + "' AND DateAndTimeScheduled < '" + next_day + "' AND a.IsBeenDeleted = 0 AND sm.ProductNDC != '0000-0000' AND s.IsMember = 1 ";
                string alt_where_clause = "WHERE DateAndTimeScheduled >= '" + the_date_string + "' AND DateAndTimeScheduled < '" + next_day + "' AND a2.IsBeenDeleted = 0 AND sm.ProductNDC != '0000-0000' AND s.IsMember = 1 ";
                if (!Lic_Specs.LoggedIntoDistrict())
                {
                    int building_id = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                    where_clause = where_clause + "AND s.DbBuildingNumber = " + building_id + " ";
                    alt_where_clause = alt_where_clause + "AND s.DbBuildingNumber = " + building_id + " ";
                }

                string order_by = " ORDER BY DateAndTimeScheduled, StudentName";
                string server_time_zone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                DataTable dt_all = DataAccess.RunSqlQuerywithDataTable
                (
                    "SELECT a.AutoSequenceID, a.ParentAutoSequenceID, a.MedAutoSequenceID, " +
                    "a.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, " +
                    "a.ProductNdc,  a.DateAndTimeScheduled AS DateAndTimeScheduled, " +
                    "DATE_FORMAT(a.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate, DATE_FORMAT(CONVERT_TZ(a.DateAndTimeScheduled, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '" + the_time_format + "') AS ScheduledTime, " +
                    "DATE_FORMAT(a.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate, " +
                    "(CASE WHEN a.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(a.DateAndTimeAdministered, '" + the_time_format + "') END) AS AdministeredTime, " +
                    "a.DateAndTimeAdministered, a.EnteredBy, a.DeletedBy, a.Comment, a.`Action`, act1.ActionDescription, a.Dosage, sm.Form, " +
                    "a.Note, " +
                    "CAST(0 AS Decimal) AS RemainingDoses, " +
                    "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName, " +
                    "meds.SubstanceName, meds.ActiveNumeratorStrength, meds.ActiveIngredUnit, " +
                    "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName, " +
                    "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationNameLong, " +
                    "DATE_FORMAT(CONVERT_TZ(a.UpdateDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                    "FROM " + a_tablename + " a " +
                    "JOIN " + m_tablename + " meds ON meds.ProductNdc =  a.ProductNdc " +
                    "LEFT JOIN " + sm_tablename + " sm ON sm.AutoSequenceID =  a.MedAutoSequenceID " +
                    "JOIN " + s_tablename + " s ON s.StuRefNum =  a.StuRefNum  " +
                    "LEFT JOIN " + act_tablename + " act1 ON act1.ActionCode = a.`Action` " + where_clause +
                    "UNION " +
                    "SELECT a2.AutoSequenceID, a2.ParentAutoSequenceID, a2.MedAutoSequenceID, " +
                    "a2.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, " +
                    "a2.ProductNdc,  a2.DateAndTimeScheduled AS DateAndTimeScheduled, " +
                    "DATE_FORMAT(a2.DateAndTimeScheduled, '%c/%e/%Y') AS ScheduledDate, DATE_FORMAT(CONVERT_TZ(a2.DateAndTimeScheduled, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '" + the_time_format + "') AS ScheduledTime, " +
                    "DATE_FORMAT(a2.DateAndTimeAdministered, '%c/%e/%Y') AS AdministeredDate, " +
                    "(CASE WHEN a2.DateAndTimeAdministered IS NULL THEN '' ELSE DATE_FORMAT(a2.DateAndTimeAdministered, '" + the_time_format + "') END) AS AdministeredTime, " +
                    "a2.DateAndTimeAdministered, a2.EnteredBy, a2.DeletedBy, a2.Comment, a2.`Action`, act2.ActionDescription, a2.Dosage, sm.Form, " +
                    "a2.Note, " +
                    "CAST(0 AS Decimal) AS RemainingDoses, " +
                    "udm.ProductName AS ProprietaryName, " +
                    "'' AS SubstanceName, udm.ProductStrength AS ActiveNumeratorStrength, '' AS ActiveIngredUnit, " +
                    "udm.ProductName AS MedicationName, " +
                    "udm.ProductName AS MedicationNameLong, " +
                    "DATE_FORMAT(CONVERT_TZ(a2.UpdateDate, '" + server_time_zone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate " +
                    "FROM " + a_tablename + " a2 " +
                    "JOIN " + um_tablename + " udm ON CAST(udm.AutoSequenceID as char) =  a2.ProductNdc " +
                    "LEFT JOIN " + sm_tablename + " sm ON sm.AutoSequenceID =  a2.MedAutoSequenceID " +
                    "JOIN " + s_tablename + " s ON s.StuRefNum =  a2.StuRefNum " +
                    "LEFT JOIN " + act_tablename + " act2 ON act2.ActionCode = a2.`Action` " + alt_where_clause +
                    order_by + ";" 
                );
                gv_main_print.DataSource = dt_all;
                gv_main_print.DataBind();

            }
            // The print panel is refreshed before the startup script is registered on it, so the
            // PrintAppointments call runs after the new rows reach the page. The script is
            // registered even when no day row was found.
            Update_Print_Appointments_Panel.Update();

            ScriptManager.RegisterStartupScript(Update_Print_Appointments_Panel, this.GetType(), "click", "PrintAppointments()", true);


        }

        /// <summary>
        /// Applies the saved event-logging preference, defaulting to off. The stored text goes
        /// through Convert.ToBoolean, so it must read true or false in any letter case.
        /// </summary>
        protected void LoadMedLogEventLoggingPrefs()
        {
            cb_med_log_event_logging.Checked = Convert.ToBoolean(Common.LoadPreference("MedLogEventLogging", "false"));
        }

        /// <summary>
        /// Selects the saved clock format, defaulting to 12. The saved value has to be one of the
        /// dropdown's values for the selection to succeed.
        /// </summary>
        protected void LoadMedicationLogTimeFormatPrefs()
        {
            ddl_time.SelectedValue = Common.LoadPreference("MedicationLogTimeFormat", "12");
        }


        /// <summary>
        /// Saves the current clock format under the same key that LoadMedicationLogTimeFormatPrefs
        /// reads.
        /// </summary>
        protected void SaveMedicationLogTimeFormatPrefs()
        {
            Common.SavePreference("MedicationLogTimeFormat", ddl_time.SelectedValue);
        }
    }
