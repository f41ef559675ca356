/*
 * Manages a student's medication list view and medication appointment records. Before rendering,
 * it sets up each list item's controls from page state: edit_allowed, health_Privs, the
 * optional-fields checkbox and each row's discontinued flag. The other methods work on
 * year-specific tables: parent recurring schedules, which store each schedule's recurrence
 * settings, and the daily rows generated from them. The helpers can discontinue or delete a
 * product's schedules, check whether a schedule change conflicts with daily rows that were kept,
 * regenerate a schedule's daily rows, and load schedules for display. Every query is limited to
 * the student in pStuRefNum, and times move between the district time zone and server time.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;

public partial class edit_student_medications : System.Web.UI.Page
{
    #region Event Handlers

    #region Student Medications

    /// <summary>
    /// Runs just before the list view renders, so it sees the final items and edit state after any
    /// postback events. It wires client-side validation onto the item being edited and sets button
    /// visibility, button enablement, tooltips and the selected medication for each item. Later
    /// assignments in this method override earlier ones on the same control.
    /// </summary>
    protected void rlv_student_medications_PreRender(object sender, EventArgs e)
    {
        // Only the first edit item gets the validation handler. With no item in edit mode, this
        // step is skipped.
        if (rlv_student_medications.EditItems.Count > 0)
        {
            RadListViewEditableItem tmp_row = rlv_student_medications.EditItems[0] as RadListViewEditableItem;
            // RowEditing looks up the submission date box and the Update button inside this item
            // and links them through an onclick attribute.
            rlv_student_medications_RowEditing(tmp_row);
        }

        //This might be needed due to the fact that the rlv_studentmedications_RowDataBound event of the radlistview
        //sometimes doesn't fire when it should.
        foreach (RadListViewItem item in rlv_student_medications.Items)
        {
            // Every read-only item handled here is visited again by the loop below, which sets the
            // same two Visible properties from health_Privs. Those later values are the ones that
            // render.
            if (!item.IsInEditMode)
            {                
                item.FindControl("btnEdit").Visible = edit_allowed;
                item.FindControl("btnDelete").Visible = edit_allowed;
            }
        }

        if (rlv_student_medications.Items.Count > 0)
        {
            // Each item's ph_optional_fields placeholder is shown only when
            // cb_display_optional_fields is checked, for read-only and edit-mode items alike.
            for (int i = 0; i < rlv_student_medications.Items.Count; i++)
            {
                ((PlaceHolder)rlv_student_medications.Items[i].FindControl("ph_optional_fields")).Visible = (bool)(cb_display_optional_fields.Checked) ? true : false;

                // A checked cb_discontinued keeps Edit and Delete in the item but sets Enabled to
                // false on both. An unchecked box sets both back to true.
                if (!rlv_student_medications.Items[i].IsInEditMode)
                {
                    Button btnEdit = (Button)rlv_student_medications.Items[i].FindControl("btnEdit");
                    Button btnDelete = (Button)rlv_student_medications.Items[i].FindControl("btnDelete");
                    CheckBox dt_discontinued = (CheckBox)rlv_student_medications.Items[i].FindControl("cb_discontinued");

                    btnEdit.Enabled = (dt_discontinued.Checked) ? false : true;
                    btnDelete.Enabled = (dt_discontinued.Checked) ? false : true;
                }

                if (!rlv_student_medications.Items[i].IsInEditMode)
                {
                    // Visibility here depends only on health_Privs being exactly 1. Any other
                    // value hides both buttons, whatever edit_allowed was.
                    rlv_student_medications.Items[i].FindControl("btnEdit").Visible = (health_Privs == 1) ? true : false;
                    rlv_student_medications.Items[i].FindControl("btnDelete").Visible = (health_Privs == 1) ? true : false;
                }

                if (!rlv_student_medications.Items[i].IsInEditMode)
                {
                    // FindControl returns null when a control id is absent from the template, so
                    // both labels must exist or setting ToolTip throws NullReferenceException. The
                    // short name label then shows the long name on hover.
                    Label lbl_medication_name = (Label)rlv_student_medications.Items[i].FindControl("lbl_medication_name");
                    Label lbl_medication_long_name = (Label)rlv_student_medications.Items[i].FindControl("lbl_medication_long_name");
                    lbl_medication_name.ToolTip = lbl_medication_long_name.Text;
                }           

                // In edit mode, txt_medication holds the stored medication value. Copying it into
                // the combo box's SelectedValue preselects the matching entry before the edit form
                // renders.
                if (rlv_student_medications.Items[i].IsInEditMode)
                {
                    TextBox tBox = (TextBox)rlv_student_medications.Items[i].FindControl("txt_medication");
                    RadComboBox wc_medication = (RadComboBox)rlv_student_medications.Items[i].FindControl("wc_medication");

                    wc_medication.SelectedValue = tBox.Text;
                }                                               
            }
        }
    }

    /// <summary>
    /// Adds an onclick attribute to the edit item's Update button that calls the client function
    /// ValidateMedication with the rendered id of the submission date box. The handler returns that
    /// function's result, and a false return from an onclick handler stops the button's default
    /// submit in the browser.
    /// </summary>
    protected void rlv_student_medications_RowEditing(RadListViewEditableItem row)
    {
        TextBox dt_submission_date = (TextBox)row.FindControl("txt_submission_date");
        // ClientID is used instead of ID because controls inside a list view item render with an
        // id prefixed by their naming containers. The script can only find the element by that
        // rendered id.
        String submission_date_id = dt_submission_date.ClientID;

        Button btn_update = (Button)row.FindControl("btnUpdate");
        // PreRender calls this method on every request while an item is in edit mode, so the
        // attribute is set each time the edit form is rendered.
        btn_update.Attributes.Add("onclick", "return ValidateMedication('" + submission_date_id + "');");   
    }

    /// <summary>
    /// Turns null into an empty string and otherwise passes the text through
    /// MySqlHelper.EscapeString so it can sit between single quotes in the concatenated SQL. Every
    /// ProductNdc literal in this class goes through this method.
    /// </summary>
    private String EscapeSqlValue(String value)
    {
        return (value == null) ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Parses the text as a 64-bit integer using invariant culture and returns its canonical
    /// digits; for example, " +042 " becomes "42". NumberStyles.Integer allows surrounding white
    /// space and a leading sign. Other text throws FormatException and out-of-range values throw
    /// OverflowException, so callers fail before building any SQL.
    /// </summary>
    private String SqlIntegerValue(String value)
    {
        return Int64.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Looks up three sets of rows for the current student and product: undeleted parent rows, all
    /// undeleted daily rows, and undeleted daily rows scheduled after the database's current time.
    /// The schedule is discontinued and an alert is shown only when a parent row or a future daily
    /// row exists. With neither, nothing is changed.
    /// </summary>
    protected void CheckForAppointmentsForThisMedication(String product_ndc)
    {
        // GetAYearTablename supplies both table names, so every query here uses the year-specific
        // daily and parent appointment tables.
        String medication_appointments_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
        String parent_recurring_appointments_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");

        DataTable dt_parent_appointments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + parent_recurring_appointments_tablename +
                                                                                       " WHERE ProductNdc = '" + EscapeSqlValue(product_ndc) + "' AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";");

        DataTable dt_med_appts = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + medication_appointments_tablename +
                                                                             " WHERE ProductNdc = '" + EscapeSqlValue(product_ndc) + "' AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";");

        // NOW() is evaluated by the database server, so whether a row counts as future depends on
        // the database clock, not the district time zone.
        DataTable dt_med_appts_future = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + medication_appointments_tablename +
                                                                                    " WHERE ProductNdc = '" + EscapeSqlValue(product_ndc) + "' AND IsBeenDeleted = 0 AND DateAndTimeScheduled > NOW() AND StuRefNum = " + pStuRefNum + ";");

        // For example, a product with no parent rows but one future daily row still takes this
        // branch, and so does one with parent rows but no future daily rows.
        if ((dt_parent_appointments.Rows.Count > 0) || (dt_med_appts_future.Rows.Count > 0))
        {
            // Both daily tables are passed in so DiscontinueMedForAStudent can compare their row
            // counts without querying again.
            DiscontinueMedForAStudent(product_ndc, dt_med_appts, dt_med_appts_future);
            // Registering the script on the update panel makes the alert run after this partial
            // postback. The last argument is false because the script text already includes its
            // own script tags.
            ScriptManager.RegisterClientScriptBlock(update_panel_student_medications, this.GetType(), "DiscontinuedMed_DeleteFutureDailyAppointments", "<script language='javascript'>alert('All future daily appointments for this medication have been deleted.  If you wish to add appointments for this student you will need to first add a new medication for this student.'); </script>", false);
        }
    }

    /// <summary>
    /// Sets the product's undeleted parent rows to end today and soft-deletes the daily rows
    /// scheduled after the database's current time. The parent rows are soft-deleted as well when
    /// the daily table is empty or every daily row is also a future one.
    /// </summary>
    protected void DiscontinueMedForAStudent(String product_ndc, DataTable dt_daily_appointments, DataTable dt_daily_futre_appointments)
    {
        String medication_appointments_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
        String parent_recurring_appointments_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");

        // Today's date comes from the web server clock as year/month/day without zero padding, for
        // example month 3 and day 5 end in "/3/5". ReformatDateForMySQL then reformats it, and
        // quotes are added so it can be used directly as an SQL literal.
        String date_today = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString();
        date_today = GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_today);
        date_today = "\'" + date_today + "\'";

        // Discontinue parent appointment only if all of its daily appointments are in the past (passed or discontinued by the user)
        String str_delete_parent_appt = "";        
        // Example: 6 undeleted daily rows of which all 6 are future makes the counts equal, so the
        // parents are deleted too. With 6 daily rows and 2 future ones, only EndDate is set.
        if ((dt_daily_appointments.Rows.Count == 0) || (dt_daily_appointments.Rows.Count == dt_daily_futre_appointments.Rows.Count))
        {
            // The fragment begins with a comma so it can follow the EndDate assignment in the SET
            // clause. When it is empty, the SET clause changes EndDate only.
            str_delete_parent_appt = ", IsBeenDeleted = 1 ";
        }

        // The IsBeenDeleted = 0 filter leaves parent rows that are already soft-deleted, and their
        // earlier EndDate, untouched.
        TelmeLio.DataAccess.RunSqlQuerywithDataTable("UPDATE " + parent_recurring_appointments_tablename +
                                                    " SET EndDate = " + date_today + " " + str_delete_parent_appt + "WHERE ProductNdc = '" + EscapeSqlValue(product_ndc) + "' AND IsBeenDeleted = 0 AND StuRefNum = " + pStuRefNum + ";");

        // This update has no IsBeenDeleted filter and matches on scheduled time alone, so every
        // daily row for the product after the database's current time is flagged, including rows
        // already flagged.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + medication_appointments_tablename +
                                                  " SET IsBeenDeleted = 1 WHERE ProductNdc = '" + EscapeSqlValue(product_ndc) + "' AND DateAndTimeScheduled > NOW() AND StuRefNum = " + pStuRefNum + ";");
    }

    /// <summary>
    /// Soft-deletes every parent row for the product and student and records the session user in
    /// DeletedBy. It then physically deletes the daily rows whose Action is 0, and daily rows with
    /// any other Action value stay in the table.
    /// </summary>
    protected void DeleteStudentAppointmentRecords(String product_ndc)
    {
        String medication_appointments_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");
        String parent_recurring_appointments_tablename = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");

        // If the session holds no "currUserObject", the cast yields null and reading UserName
        // throws NullReferenceException before any SQL runs. If it holds another type, the cast
        // throws InvalidCastException.
        string login_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        // This update has no IsBeenDeleted filter, so parent rows already soft-deleted also have
        // DeletedBy rewritten with the current user.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + parent_recurring_appointments_tablename +
                                                  " SET IsBeenDeleted = 1, DeletedBy = '" + GalmeNia.Common_thread_safe.StringCleaner(login_user) + "' WHERE ProductNdc = '" + EscapeSqlValue(product_ndc) + "' AND StuRefNum = " + pStuRefNum + ";");
  
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + medication_appointments_tablename +
                                                  " WHERE StuRefNum = " + pStuRefNum + " AND ProductNdc = '" + EscapeSqlValue(product_ndc) + "' AND `Action` = 0;");
    }

    /// <summary>
    /// Returns true when the parent schedule has no kept daily rows (undeleted, with Action not 0).
    /// When kept rows exist, it returns false for a deletion, for an empty date_to_change_to, or
    /// for a date earlier than the latest kept row's date, and true otherwise. The result depends
    /// only on parent_id, date_to_change_to and is_delete_row.
    /// </summary>
    protected Boolean MasterAppointmentRecordHasNoDailyAppointmentsThatWereKept(String parent_id, String product_ndc, String med_autosequence_id, String date_to_change_to, Boolean is_delete_row)
    {
        Boolean has_no_appointments = true;

        // Normalizing parent_id first means a non-integer id throws FormatException before the
        // query is built.
        parent_id = SqlIntegerValue(parent_id);

        String table_to_insert_appointment = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");

        // Sorting by date descending puts the latest kept row in Rows[0]. DATE_FORMAT returns the
        // date as text without the time of day.
        DataTable dt_daily_appointments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum" +
                                                                                       ", ParentAutoSequenceID" +
                                                                                       ",MedAutoSequenceID" +
                                                                                       ",DATE_FORMAT(DateAndTimeScheduled, '%Y/%m/%d') " +
                                                                                       "AS DateAndTimeScheduled " +
                                                                                       "FROM " + table_to_insert_appointment + " " +
                                                                                       " WHERE " +
                                                                                       "StuRefNum = " + pStuRefNum + " AND " +
                                                                                       "ParentAutoSequenceID = " + parent_id + " AND " +
                                                                                       " IsBeenDeleted = 0 AND " +
                                                                                       "`Action` != 0 " +
                                                                                       "ORDER BY DateAndTimeScheduled DESC;");

        if ((dt_daily_appointments.Rows.Count > 0) && (!String.IsNullOrEmpty(date_to_change_to)))
        {
            // Only the calendar date of the latest kept row is compared, because the query
            // formatted away its time.
            DateTime last_daily_change = Convert.ToDateTime(dt_daily_appointments.Rows[0]["DateAndTimeScheduled"]);

            // Example: the latest kept row falls on day 10. A date_to_change_to of day 8 makes
            // Compare negative, so the result is false. A date on day 12 leaves the result true
            // unless is_delete_row is set.
            if ((DateTime.Compare(Convert.ToDateTime(date_to_change_to), last_daily_change) < 0) | (is_delete_row))
                has_no_appointments = false;
        }
        else
        {
            // This branch is reached when no kept rows exist or no date was given. Kept rows with
            // no date return false. With no kept rows, the method falls through and returns true
            // whatever is_delete_row is.
            if ((dt_daily_appointments.Rows.Count > 0) && (String.IsNullOrEmpty(date_to_change_to)))
                return false;

            if ((dt_daily_appointments.Rows.Count > 0) && (is_delete_row))
                return false;
        }
        return has_no_appointments;
    }


    /// <summary>
    /// Rebuilds one parent schedule's daily rows. It deletes the rows with Action 0, reads the
    /// remaining rows, then walks the recurrence from start_date to end_date. For each date with no
    /// remaining row for the same student, parent, medication and date, it inserts a row at
    /// time_of_day. New rows get Action 0, so a later call replaces them, while rows with another
    /// Action value survive and block duplicates.
    /// </summary>
    protected void UpdateStudentDailyAppointmentRecords(String parent_id, String product_ndc, String med_autosequence_id, double dosage_as_double, String login_user,
        String recurrence_type, String occurrence_type, String num_occurrences, String start_date, String end_date, String time_of_day, String days_str)
    {
        // Both ids are normalized before being concatenated into SQL. A non-integer id throws
        // FormatException here, before the delete runs.
        parent_id = SqlIntegerValue(parent_id);
        med_autosequence_id = SqlIntegerValue(med_autosequence_id);

        String table_to_insert_appointment = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");

        //Delete previously scheduled appointments (All but past appointments)
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + table_to_insert_appointment +
                                                  " WHERE StuRefNum = " + pStuRefNum +
                                                  " AND ParentAutoSequenceID = " + parent_id +
                                                  " AND `Action` = 0;");


        //Get the old scheduled appointments
        DataTable dt_daily_appointments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum" +
                                                                                       ", ParentAutoSequenceID" +
                                                                                       ", MedAutoSequenceID" +
                                                                                       ", DATE_FORMAT(DateAndTimeScheduled, '%Y/%m/%d') " +
                                                                                       "AS DateAndTimeScheduled FROM " + table_to_insert_appointment + " " +
                                                                                       "WHERE " +
                                                                                       "StuRefNum = " + pStuRefNum + " AND " +
                                                                                       "ParentAutoSequenceID = " + parent_id + ";");

        // These locals are shared by every branch of the switch. current_iterate_date holds the
        // M/D/Y lookup key and, after an insert, is replaced by the quoted SQL datetime literal.
        DateTime start_date_as_datetime;
        DateTime end_date_as_datetime;
        String current_iterate_date = "";
        String query_to_check_if_exists = "";

        // dt_daily_appointments was read after the delete, so it holds the rows with Action not 0,
        // soft-deleted ones included because there is no IsBeenDeleted filter. It is not reloaded
        // after inserts, which is enough because each date is visited once per call. An unknown
        // recurrence_type reaches default and inserts nothing, but the deleted Action 0 rows stay
        // deleted.
        switch (recurrence_type)
        {
            // "Once" produces at most one row, on start_date. end_date, occurrence_type,
            // num_occurrences and days_str are not read in this branch.
            case "Once":
              start_date_as_datetime = Convert.ToDateTime(start_date);
              end_date_as_datetime = start_date_as_datetime;

              // The key is month/day/year without padding, for example "3/5/" followed by the
              // year. DataTable.Select compares ReformatDateForMySQL's result with the '%Y/%m/%d'
              // text loaded above, so a row counts as existing only when the two texts are equal.
              current_iterate_date = end_date_as_datetime.Month.ToString() + "/" + end_date_as_datetime.Day.ToString() + "/" + end_date_as_datetime.Year.ToString();

              query_to_check_if_exists = "StuRefNum = " + pStuRefNum +
                                     " AND ParentAutoSequenceID = " + parent_id +
                                     " AND MedAutoSequenceID = " + med_autosequence_id +
                                     " AND DateAndTimeScheduled = '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(current_iterate_date) + "'";

              //Does row not exists?
              if (dt_daily_appointments.Select(query_to_check_if_exists).Length < 1)
              {
                  // The clock time is appended only after the lookup, because the lookup compares
                  // dates without times.
                  current_iterate_date += " " + time_of_day;

                  // The parsed value is read as a time in the zone named by pDistrictTimeZoneText
                  // and converted to the web server's local zone; for example, if the district is
                  // one hour behind the server, 8:00 AM is stored as 9:00 AM. An unknown zone id
                  // makes FindSystemTimeZoneById throw TimeZoneNotFoundException.
                  DateTime date_and_time_scheduled = TimeZoneInfo.ConvertTime(Convert.ToDateTime(current_iterate_date),
                                                                              TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                                                                              TimeZoneInfo.Local);

                  // The converted DateTime is turned into text by ToString, reformatted by
                  // ReformatDateTimeForMySQL, and then quoted so it can be placed directly in the
                  // VALUES list.
                  String str_datetime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(date_and_time_scheduled.ToString());
                  current_iterate_date = "\'" + str_datetime + "\'";

                  // Each generated row gets Action 0, the login user passed through StringCleaner
                  // as EnteredBy, and OriginalEntryDate and UpdateDate from the database clock.
                  // The dosage is written with double.ToString().
                  TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table_to_insert_appointment +
                                                           " (StuRefNum, " +
                                                           " ParentAutoSequenceID, " +
                                                           " MedAutoSequenceID, " +
                                                           " ProductNdc, " +
                                                           " Dosage, " +
                                                           " DateAndTimeScheduled, " +
                                                           " EnteredBy, " +
                                                           " `Action`, " +
                                                           " OriginalEntryDate, " +
                                                           " UpdateDate " +
                                                           ") VALUES (" +
                                                           pStuRefNum + ", " +
                                                           parent_id + ", " +
                                                           med_autosequence_id + ", " +
                                                           "\'" + EscapeSqlValue(product_ndc) + "\'" + ", " +
                                                           dosage_as_double.ToString() + ", " +
                                                           current_iterate_date + ", " +
                                                           "\'" + GalmeNia.Common_thread_safe.StringCleaner(login_user) + "\'" + ", " +
                                                           "0" + ", " +
                                                           "NOW()" + ", " +
                                                           "NOW()" +
                                                           ");");
              }

                break;
            case "Daily":

                // Daily with occurrence_type "0" schedules every Monday to Friday from start
                // through end, inclusive. For example, Friday to the following Tuesday gives
                // Friday, Monday and Tuesday. Values other than "0" and "1" insert nothing.
                if (occurrence_type == "0")
                {
                    start_date_as_datetime = Convert.ToDateTime(start_date);

                    end_date_as_datetime = Convert.ToDateTime(end_date);

                    System.DateTime iterateDate = start_date_as_datetime; //Set the iterate date

                    current_iterate_date = iterateDate.Month.ToString() + "/" +
                                           iterateDate.Day.ToString() + "/" +
                                           iterateDate.Year.ToString();

                    String iterate_weekday_name = iterateDate.DayOfWeek.ToString();  //Used to check what days of the week.



                    // Compare <= 0 includes the end date itself. An end date before the start date
                    // runs no iterations.
                    while (DateTime.Compare(iterateDate, end_date_as_datetime) <= 0)
                    {
                        // DayOfWeek.ToString returns the enum member's English name whatever the
                        // culture, so these literal comparisons hold everywhere. Saturday and
                        // Sunday fall through without a row.
                        if ((iterate_weekday_name == "Monday") ||
                            (iterate_weekday_name == "Tuesday") ||
                            (iterate_weekday_name == "Wednesday") ||
                            (iterate_weekday_name == "Thursday") ||
                            (iterate_weekday_name == "Friday"))
                        {
                            query_to_check_if_exists = "StuRefNum = " + pStuRefNum +
                                                       " AND ParentAutoSequenceID = " + parent_id +
                                                       " AND MedAutoSequenceID = " + med_autosequence_id +
                                                       " AND DateAndTimeScheduled = '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(current_iterate_date) + "'";

                            //Does row not exists?
                            if (dt_daily_appointments.Select(query_to_check_if_exists).Length < 1)
                            {
                                current_iterate_date += " " + time_of_day;

                                DateTime date_and_time_scheduled = TimeZoneInfo.ConvertTime(Convert.ToDateTime(current_iterate_date),
                                                                              TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                                                                              TimeZoneInfo.Local);

                                String str_datetime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(date_and_time_scheduled.ToString());
                                current_iterate_date = "\'" + str_datetime + "\'";

                                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table_to_insert_appointment +
                                                                         " (StuRefNum, " +
                                                                         " ParentAutoSequenceID, " +
                                                                         " MedAutoSequenceID, " +
                                                                         " ProductNdc, " +
                                                                         " Dosage, " +
                                                                         " DateAndTimeScheduled, " +
                                                                         " EnteredBy, " +
                                                                         " `Action`, " +
                                                                         " OriginalEntryDate, "+
                                                                         " UpdateDate " +
                                                                         ") VALUES (" +
                                                                         pStuRefNum + ", " +
                                                                         parent_id + ", " +
                                                                         med_autosequence_id + ", " +
                                                                         "\'" + EscapeSqlValue(product_ndc) + "\'" + ", " +
                                                                         dosage_as_double.ToString() + ", " +
                                                                         current_iterate_date + ", " +
                                                                         "\'" + GalmeNia.Common_thread_safe.StringCleaner(login_user) + "\'" + ", " +
                                                                         "0"  + ", " +
                                                                         "NOW()" + ", " +
                                                                         "NOW()" +
                                                                         ");");
                            }                                             
                        }

                        // After stepping, the key must be rebuilt because an insert replaced
                        // current_iterate_date with the quoted datetime literal. Without the
                        // rebuild, the next lookup would use the wrong text.
                        iterateDate = iterateDate.AddDays(1); //Add one day

                        current_iterate_date = iterateDate.Month.ToString() + "/" +
                                               iterateDate.Day.ToString() + "/" +
                                               iterateDate.Year.ToString();

                        iterate_weekday_name = iterateDate.DayOfWeek.ToString();
                    }
                }
                else
                {
                    // Daily with occurrence_type "1" schedules every num_occurrences days from
                    // start through end, weekends included. For example, with start day 1, end day
                    // 10 and an interval of 3, rows fall on days 1, 4, 7 and 10.
                    if (occurrence_type == "1")
                    {
                        start_date_as_datetime = Convert.ToDateTime(start_date);

                        end_date_as_datetime = Convert.ToDateTime(end_date);

                        System.DateTime iterateDate = start_date_as_datetime; //Set the iterate date

                        current_iterate_date = iterateDate.Month.ToString() + "/" +
                                               iterateDate.Day.ToString() + "/" +
                                               iterateDate.Year.ToString();

                        // Convert.ToInt16 throws FormatException for non-numeric text and
                        // OverflowException above 32767. Either happens before any row is inserted
                        // in this branch.
                        int int_num_occurrences = Convert.ToInt16(num_occurrences);

                        while (DateTime.Compare(iterateDate, end_date_as_datetime) <= 0)
                        {
                            query_to_check_if_exists = "StuRefNum = " + pStuRefNum +
                                                       " AND ParentAutoSequenceID = " + parent_id +
                                                       " AND MedAutoSequenceID = " + med_autosequence_id +
                                                       " AND DateAndTimeScheduled = '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(current_iterate_date) + "'";

                            //Does row not exists?
                            if (dt_daily_appointments.Select(query_to_check_if_exists).Length < 1)
                            {
                                current_iterate_date += " " + time_of_day;

                                DateTime date_and_time_scheduled = TimeZoneInfo.ConvertTime(Convert.ToDateTime(current_iterate_date),
                                                                              TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                                                                              TimeZoneInfo.Local);

                                String str_datetime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(date_and_time_scheduled.ToString());
                                current_iterate_date = "\'" + str_datetime + "\'";                            

                                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table_to_insert_appointment +
                                                                        " (StuRefNum, " +
                                                                        " ParentAutoSequenceID, " +
                                                                        " MedAutoSequenceID, " +
                                                                        " ProductNdc, " +
                                                                        " Dosage, " +
                                                                        " DateAndTimeScheduled, " +
                                                                        " EnteredBy, " +
                                                                        " `Action`, " +
                                                                        " OriginalEntryDate, " +
                                                                        " UpdateDate " +
                                                                        ") VALUES (" +
                                                                        pStuRefNum + ", " +
                                                                        parent_id + ", " +
                                                                        med_autosequence_id + ", " +
                                                                        "\'" + EscapeSqlValue(product_ndc) + "\'" + ", " +
                                                                        dosage_as_double.ToString() + ", " +
                                                                        current_iterate_date + ", " +
                                                                        "\'" + GalmeNia.Common_thread_safe.StringCleaner(login_user) + "\'" + ", " +
                                                                        "0"  + ", " +
                                                                        "NOW()" + ", " +
                                                                        "NOW()" +
                                                                        ");");
                            } 

                            // Stepping by the interval skips every date between steps. Only dates
                            // reached this way are checked and inserted.
                            iterateDate = iterateDate.AddDays(int_num_occurrences);

                            current_iterate_date = iterateDate.Month.ToString() + "/" +
                                                   iterateDate.Day.ToString() + "/" +
                                                   iterateDate.Year.ToString();

                        }
                    }
                }

                break;
            case "Weekly":
                // Weekly with occurrence_type "0" checks every date from start through end and
                // keeps those whose weekday IsSelectedDay finds in days_str. For example, "MoWe"
                // over one week gives a Monday row and a Wednesday row.
                if (occurrence_type == "0")
                {
                    start_date_as_datetime = Convert.ToDateTime(start_date);

                    end_date_as_datetime = Convert.ToDateTime(end_date);

                    System.DateTime iterateDate = start_date_as_datetime; //Set the iterate date

                    current_iterate_date = iterateDate.Month.ToString() + "/" +
                                           iterateDate.Day.ToString() + "/" +
                                           iterateDate.Year.ToString();

                    String iterate_weekday_name = iterateDate.DayOfWeek.ToString();  //Used to check what days of the week.



                    while (DateTime.Compare(iterateDate, end_date_as_datetime) <= 0)
                    {
                        // IsSelectedDay returns false for Saturday and Sunday whatever days_str
                        // contains, so weekly schedules never produce weekend rows here.
                        if (IsSelectedDay(iterate_weekday_name, days_str))
                        {
                            query_to_check_if_exists = "StuRefNum = " + pStuRefNum +
                                                      " AND ParentAutoSequenceID = " + parent_id +
                                                      " AND MedAutoSequenceID = " + med_autosequence_id +
                                                      " AND DateAndTimeScheduled = '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(current_iterate_date) + "'";

                            //Does row not exists?
                            if (dt_daily_appointments.Select(query_to_check_if_exists).Length < 1)
                            {
                                current_iterate_date += " " + time_of_day;

                                DateTime date_and_time_scheduled = TimeZoneInfo.ConvertTime(Convert.ToDateTime(current_iterate_date),
                                                                              TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                                                                              TimeZoneInfo.Local);

                                String str_datetime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(date_and_time_scheduled.ToString());
                                current_iterate_date = "\'" + str_datetime + "\'";

                                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table_to_insert_appointment +
                                                                        " (StuRefNum, " +
                                                                        " ParentAutoSequenceID, " +
                                                                        " MedAutoSequenceID, " +
                                                                        " ProductNdc, " +
                                                                        " Dosage, " +
                                                                        " DateAndTimeScheduled, " +
                                                                        " EnteredBy, " +
                                                                        " `Action`, " +
                                                                        " OriginalEntryDate, " +
                                                                        " UpdateDate " +
                                                                        ") VALUES (" +
                                                                        pStuRefNum + ", " +
                                                                        parent_id + ", " +
                                                                        med_autosequence_id + ", " +
                                                                        "\'" + EscapeSqlValue(product_ndc) + "\'" + ", " +
                                                                        dosage_as_double.ToString() + ", " +
                                                                        current_iterate_date + ", " +
                                                                        "\'" + GalmeNia.Common_thread_safe.StringCleaner(login_user) + "\'" + ", " +
                                                                        "0"  + ", " +
                                                                        "NOW()" + ", " +
                                                                        "NOW()" +
                                                                        ");");
                            } 
                        }

                        // The step is one day so every date in the range is tested against the
                        // selected weekdays. The key and weekday name are then rebuilt for the
                        // next pass.
                        iterateDate = iterateDate.AddDays(1); //Add one day

                        current_iterate_date = iterateDate.Month.ToString() + "/" +
                                               iterateDate.Day.ToString() + "/" +
                                               iterateDate.Year.ToString();


                        iterate_weekday_name = iterateDate.DayOfWeek.ToString();
                    }
                }
                else
                {
                    // Weekly with occurrence_type "1" uses the same interval stepping as the Daily
                    // "1" branch. days_str is not consulted, so weekends can be scheduled.
                    if (occurrence_type == "1")
                    {
                        start_date_as_datetime = Convert.ToDateTime(start_date);

                        end_date_as_datetime = Convert.ToDateTime(end_date);


                        System.DateTime iterateDate = start_date_as_datetime; //Set the iterate date

                        current_iterate_date = iterateDate.Month.ToString() + "/" +
                                               iterateDate.Day.ToString() + "/" +
                                               iterateDate.Year.ToString();

                        int int_num_occurrences = Convert.ToInt16(num_occurrences);

                        while (DateTime.Compare(iterateDate, end_date_as_datetime) <= 0)
                        {
                            query_to_check_if_exists = "StuRefNum = " + pStuRefNum +
                                                       " AND ParentAutoSequenceID = " + parent_id +
                                                       " AND MedAutoSequenceID = " + med_autosequence_id +
                                                       " AND DateAndTimeScheduled = '" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(current_iterate_date) + "'";

                            //Does row not exists?
                            if (dt_daily_appointments.Select(query_to_check_if_exists).Length < 1)
                            {
                                current_iterate_date += " " + time_of_day;

                                DateTime date_and_time_scheduled = TimeZoneInfo.ConvertTime(Convert.ToDateTime(current_iterate_date),
                                                                              TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                                                                              TimeZoneInfo.Local);

                                String str_datetime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(date_and_time_scheduled.ToString());
                                current_iterate_date = "\'" + str_datetime + "\'";

                                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + table_to_insert_appointment +
                                                                        " (StuRefNum, " +
                                                                        " ParentAutoSequenceID, " +
                                                                        " MedAutoSequenceID, " +
                                                                        " ProductNdc, " +
                                                                        " Dosage, " +
                                                                        " DateAndTimeScheduled, " +
                                                                        " EnteredBy, " +
                                                                        " `Action`, " +
                                                                        " OriginalEntryDate, " +
                                                                        " UpdateDate " +
                                                                        ") VALUES (" +
                                                                        pStuRefNum + ", " +
                                                                        parent_id + ", " +
                                                                        med_autosequence_id + ", " +
                                                                        "\'" + EscapeSqlValue(product_ndc) + "\'" + ", " +
                                                                        dosage_as_double.ToString() + ", " +
                                                                        current_iterate_date + ", " +
                                                                        "\'" + GalmeNia.Common_thread_safe.StringCleaner(login_user) + "\'" + ", " +
                                                                        "0"  + ", " +
                                                                        "NOW()" + ", " +
                                                                        "NOW()" +
                                                                        ");");
                            } 
                            // Advances by num_occurrences days. The key is rebuilt because an
                            // insert may have overwritten current_iterate_date.
                            iterateDate = iterateDate.AddDays(int_num_occurrences);

                            current_iterate_date = iterateDate.Month.ToString() + "/" +
                                                    iterateDate.Day.ToString() + "/" +
                                                    iterateDate.Year.ToString();
                        }
                    }
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Maps a full English weekday name to a two-letter code and checks, case-sensitively, whether
    /// days_selected contains it. For example, "MoWeFr" selects Monday, Wednesday and Friday.
    /// Saturday, Sunday and any other text return false without reading days_selected.
    /// </summary>
    protected Boolean IsSelectedDay(String the_day, String days_selected)
    {
        Boolean is_selected = false;
        switch (the_day)
        {
            case "Monday":
                is_selected = days_selected.Contains("Mo");
                break;
            case "Tuesday":
                is_selected = days_selected.Contains("Tu");
                break;
            case "Wednesday":
                is_selected = days_selected.Contains("We");
                break;
            case "Thursday":
                is_selected = days_selected.Contains("Th");
                break;
            case "Friday":
                is_selected = days_selected.Contains("Fr");
                break;
            default:
                break;
        }

        return is_selected;
    }

    /// <summary>
    /// Returns one display row for each undeleted parent schedule of the current student. Schedules
    /// whose ProductNdc matches a static_medications entry come from the first SELECT, and
    /// schedules whose ProductNdc equals a user-defined medication's AutoSequenceID as text come
    /// from the second. Both catalog joins are inner joins, so a schedule matching neither catalog
    /// is left out.
    /// </summary>
    protected DataTable LoadStudentAppointmentsData()
    {
        String appt_table_name = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");
        // The student medications table is LEFT JOINed on MedAutoSequenceID, so a schedule without
        // a matching row still appears. Its name is then shown without the "No longer taking"
        // prefix.
        String sm_tbl = SqlTableDefinitions.GetAYearTablename("student_medications");
        String static_meds_tablename = "static_medications";
        // Unlike the year-specific appointment tables, both medication catalogs use fixed table
        // names. The user-defined catalog is matched by casting its AutoSequenceID to text and
        // comparing it with ProductNdc.
        String users_meds_tablename = "medications_user_defined";

        // This setting names the zone that stored times are converted from by CONVERT_TZ. A
        // missing key makes AppSettings return null, and ToString then throws
        // NullReferenceException.
        string time_zone_default = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // StartTime is formatted like "8:05AM". Start times at exactly midnight are shown
        // unconverted, and others are converted from the default zone to pDistrictTimeZoneValue.
        // ProprietaryName gets a "No longer taking" prefix and the discontinued date when
        // Discontinued = 1. OccurrenceInfo is returned as a single space. The second SELECT fills
        // SubstanceName and ActiveIngredUnit with empty text so both halves have matching columns,
        // as UNION requires. UNION drops duplicate rows, and ORDER BY sorts the combined result by
        // MedAutoSequenceID, highest first.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable( "SELECT a.AutoSequenceID" +
                                                            ", a.ProductNdc" +
                                                            ", a.MedAutoSequenceID AS MedAutoSequenceID" +
                                                            ", DATE_FORMAT(a.StartDateAndTime, '%c/%e/%Y') AS StartDate" +
                                                            ", (CASE WHEN TIME(a.StartDateAndTime) = '00:00:00' THEN DATE_FORMAT(a.StartDateAndTime, '%l:%i%p') ELSE DATE_FORMAT(CONVERT_TZ(a.StartDateAndTime, '" + time_zone_default + "', '" + pDistrictTimeZoneValue + "'), '%l:%i%p') END) AS StartTime" +
                                                            ", DATE_FORMAT(a.EndDate, '%c/%e/%Y') AS EndDate" +
                                                            ", a.EnteredBy" +
                                                            ", a.DeletedBy" +
                                                            ", a.Dosage" +
                                                            ", a.RecurrenceType" +
                                                            ", a.OccurrenceType" +
                                                            ", a.NumberOfOccurrences" +
                                                            ", a.Days" +
                                                            ", DATE_FORMAT(a.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate" +
                                                            ", ' ' as OccurrenceInfo" +
                                                            ", a.Note" +
                                                            ", meds.SubstanceName" +
                                                            ", meds.ActiveNumeratorStrength" +
                                                            ", meds.ActiveIngredUnit" +

                                                            ", (CASE WHEN sm.Discontinued = 1 " +
                                                            "    THEN CONCAT( 'No longer taking ', sm.DiscontinuedDate, ' ', meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) " +
                                                            "    ELSE CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) END) " +
                                                            "  AS ProprietaryName " +

                                                            ", CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName" +
                                                            ", DATE_FORMAT(CONVERT_TZ(a.UpdateDate, '" + time_zone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate" +


                                                            " FROM " + appt_table_name + " a " +
                                                            "JOIN " + static_meds_tablename + " meds ON meds.ProductNdc = a.ProductNdc " +
                                                            "LEFT JOIN " + sm_tbl + " sm ON a.MedAutoSequenceID = sm.AutoSequenceID " +
                                                            "WHERE a.StuRefNum = " + pStuRefNum + " " +
                                                            "AND a.IsBeenDeleted = 0 " +



                                                            "UNION " +

                                                            "SELECT a2.AutoSequenceID" +
                                                            ", a2.ProductNdc" +
                                                            ", a2.MedAutoSequenceID AS MedAutoSequenceID" +
                                                            ", DATE_FORMAT(a2.StartDateAndTime, '%c/%e/%Y') AS StartDate" +
                                                            ", (CASE WHEN TIME(a2.StartDateAndTime) = '00:00:00' THEN DATE_FORMAT(a2.StartDateAndTime, '%l:%i%p') ELSE DATE_FORMAT(CONVERT_TZ(a2.StartDateAndTime, '" + time_zone_default + "', '" + pDistrictTimeZoneValue + "'), '%l:%i%p') END) AS StartTime" +
                                                            ", DATE_FORMAT(a2.EndDate, '%c/%e/%Y') AS EndDate" +
                                                            ", a2.EnteredBy" +
                                                            ", a2.DeletedBy" +
                                                            ", a2.Dosage" +
                                                            ", a2.RecurrenceType" +
                                                            ", a2.OccurrenceType" +
                                                            ", a2.NumberOfOccurrences" +
                                                            ", a2.Days" +
                                                            ", DATE_FORMAT(a2.OriginalEntryDate, '%c/%e/%Y') AS OriginalEntryDate" +
                                                            ", ' ' as OccurrenceInfo" +
                                                            ", a2.Note" +
                                                            ", '' AS SubstanceName" +
                                                            ", udm.ProductStrength AS ActiveNumeratorStrength" +
                                                            ", '' AS ActiveIngredUnit" +

                                                            ", (CASE WHEN sm2.Discontinued = 1 " +
                                                            "    THEN CONCAT( 'No longer taking ', sm2.DiscontinuedDate, ' ', udm.ProductName) " +
                                                            "    ELSE udm.ProductName END) " +
                                                            "  AS ProprietaryName " +
                                                            ", udm.ProductName AS MedicationName" +
                                                            ", DATE_FORMAT(CONVERT_TZ(a2.UpdateDate, '" + time_zone_default + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %T %p') AS UpdateDate" +


                                                            " FROM " + appt_table_name + " a2 " +
                                                            "JOIN " + users_meds_tablename + " udm ON CAST(udm.AutoSequenceID AS CHAR) = a2.ProductNdc " +
                                                            "LEFT JOIN " + sm_tbl + " sm2 ON a2.MedAutoSequenceID = sm2.AutoSequenceID " +
                                                            "WHERE a2.StuRefNum = " + pStuRefNum + " " +
                                                            "AND a2.IsBeenDeleted = 0 " +

                                                            "ORDER BY MedAutoSequenceID DESC;");
    }
    #endregion
    #endregion Event Handlers
}
