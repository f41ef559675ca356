/*
 * Handles a page for editing a student's discipline incidents. UpdateStudentDiscipline reads the
 * incident fields from the form view and turns each into a SQL literal. It then either inserts a
 * new row and returns its identity, or updates an existing row after an optional update-date
 * concurrency check. After a save, LoadDisciplineList reloads the student's records, splits them
 * into a finished list box and a draft list box, and loads the first record of whichever list has
 * entries. The remaining methods fill drop-downs and combo boxes on demand, map database values to
 * booleans for the form view, keep the two list boxes' selections exclusive, and store the
 * past-year view option. Incident times move between the district zone and the server's local
 * zone: district to local on save, and back through CONVERT_TZ when incident numbers are listed.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SEC = System.Data.SqlClient;
using System.Data.SqlClient;
using System.Data;

using System.Configuration;
using System.Security.Cryptography;

using MySql.Data.MySqlClient;

using SDI = TelmeLio.DataAccess;
using SScom = PrireTia.Common;
using SDC = GalmeNia.Common_thread_safe;

using Telerik.Web.UI;
using ZENRETIXStaffDefinitions;

using TelveRen;
using SFTPFileTransfer;

public partial class Discipline_Edit_Student_Records_XX : System.Web.UI.Page
{
    /// <summary>
    /// Saves one incident. An rnum of zero or less inserts a new row and returns its identity;
    /// otherwise the record number from the form is updated and returned. isFinished is written to
    /// IsFinished and decides whether the email and SIF event are sent.
    /// </summary>
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        // The same year-and-building table name is used for the insert, the update and the
        // concurrency read.
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // If the session holds no user object, the cast yields null and reading UserName throws
        // NullReferenceException.
        string txtUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        int retValue;

        // get all the controls
        TextBox incident_date_textbox = (TextBox)fv_main.FindControl("txt_date");
        // FindControl returns null for an ID missing from the current template, so the first .Text
        // or SelectedValue read on that control throws.
        TextBox incident_time_textbox = (TextBox)fv_main.FindControl("txt_time");
        TextBox behavior_incident_number_textbox = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        TextBox reported_by_textbox = (TextBox)fv_main.FindControl("txt_referred_by");
        DropDownList incident_location_ddl = (DropDownList)fv_main.FindControl("ddl_incident_location");
        DropDownList instructional_format_ddl = (DropDownList)fv_main.FindControl("ddl_instructional_format");
        TextBox locations_textbox = (TextBox)fv_main.FindControl("txt_location_by");
        RadComboBox problem_behavior_rcb = (RadComboBox)fv_main.FindControl("rcb_problem_behavior");
        DropDownList severity_ddl = (DropDownList)fv_main.FindControl("ddl_severity");
        DropDownList weapon_type_ddl = (DropDownList)fv_main.FindControl("ddl_weapon");
        DropDownList motivation_ddl   = (DropDownList)fv_main.FindControl("ddl_motivation");
        RadComboBox action1_rcb = (RadComboBox)fv_main.FindControl("rcb_action1");
        RadComboBox action2_rcb  = (RadComboBox)fv_main.FindControl("rcb_action2");
        DropDownList seclusion_restraint_ddl = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
        DropDownList expulsion_ddl = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
        DropDownList unsafe_choice_ddl = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
        
        TextBox length_textbox     = (TextBox)fv_main.FindControl("txt_removal_length");
        TextBox removal_date_textbox           = (TextBox)fv_main.FindControl("txt_removal_date");
        TextBox action_completed_date_textbox  = (TextBox)fv_main.FindControl("txt_action_completed_date");
        
        DropDownList expulsion2_ddl = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");
        TextBox length2_textbox     = (TextBox)fv_main.FindControl("txt_removal_length2");
        TextBox removal_date2_textbox           = (TextBox)fv_main.FindControl("txt_removal_date2");
        TextBox action_completed_date2_textbox  = (TextBox)fv_main.FindControl("txt_action_completed_date2");

        // The comment, record-number and update-date boxes are looked up on fv_main.Row, not on
        // fv_main itself.
        TextBox comment1_textbox = (TextBox)fv_main.Row.FindControl("txt_comment1");
        TextBox comment2_textbox = (TextBox)fv_main.Row.FindControl("txt_comment2");

        // get all the data from the page
        string date_of_incident = incident_date_textbox.Text;
        string incident_date;
        // An empty date becomes the bare text NULL. Every later step tests for this exact string
        // before adding a time or converting zones.
        if (date_of_incident.Length > 0)
        {
            incident_date = date_of_incident;
        }
        else
        {
            incident_date = "NULL";
        }
        string incident_time = incident_time_textbox.Text;
        incident_time = incident_time.Trim();

        string reported_by = reported_by_textbox.Text.Trim();
        // The trimmed, cleaned value goes into SQL, but the email at the insert step receives the
        // raw textbox text.
        reported_by = SDC.StringCleaner(reported_by);

        string locations = locations_textbox.Text;
        locations = SDC.StringCleaner(locations);

        // Selected values are escaped because they are placed inside quoted SQL literals. The item
        // text is kept unescaped for the email.
        string incident_code = MySqlHelper.EscapeString(problem_behavior_rcb.SelectedValue);
        string incident_behavior = problem_behavior_rcb.SelectedItem.Text;

        string action1 = MySqlHelper.EscapeString(action1_rcb.SelectedValue);
        string action2 = MySqlHelper.EscapeString(action2_rcb.SelectedValue);

        string comment1 = comment1_textbox.Text;
        comment1 = SDC.StringCleaner(comment1);

        string comment2 = comment2_textbox.Text;
        comment2 = SDC.StringCleaner(comment2);

        // The record number is read from the form even for inserts, but only the update branch
        // uses it.
        string aid = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;

        string action_removal_date;
        if (removal_date_textbox.Text.Length > 0)
        { // reformat date for MySQL:
            // The quotes are added here, so the SQL gets either a quoted date or a bare NULL with
            // no quotes.
            action_removal_date = "'" + MySqlHelper.EscapeString(SDC.ReformatDateForMySQL(removal_date_textbox.Text)) + "'"; //Date Format
        }
        else
        {
            action_removal_date = "NULL";
        }



        string action_removal_date2;
        if (removal_date2_textbox.Text.Length > 0)
        {
            action_removal_date2 = "'" + MySqlHelper.EscapeString(SDC.ReformatDateForMySQL(removal_date2_textbox.Text)) + "'";
        }
        else
        {
            action_removal_date2 = "NULL";
        }
        // If no length is entered, save 0
        string removal_length = MySqlHelper.EscapeString(length_textbox.Text);
        // An empty length is stored as '0'. It stays quoted in the statement, for example
        // LengthInDays='0'.
        if (removal_length == "")
        {
            removal_length = "0"; 
        }

        string removal_length2 = MySqlHelper.EscapeString(length2_textbox.Text);
        if (removal_length2 == "")
        {
            removal_length2 = "0";
        }

        string weapon = MySqlHelper.EscapeString(weapon_type_ddl.SelectedValue);

        string unsafe_choice = MySqlHelper.EscapeString(unsafe_choice_ddl.SelectedValue);

        string bir_number = behavior_incident_number_textbox.Text;
        bir_number = SDC.StringCleaner(bir_number);

        string incident_location = MySqlHelper.EscapeString(incident_location_ddl.SelectedValue);
        string incident_location_text = incident_location_ddl.SelectedItem.Text;

        string instructional_format = MySqlHelper.EscapeString(instructional_format_ddl.SelectedValue);

        string severity = MySqlHelper.EscapeString(severity_ddl.SelectedValue);

        string motivation = MySqlHelper.EscapeString(motivation_ddl.SelectedValue);

        string restraint = MySqlHelper.EscapeString(seclusion_restraint_ddl.SelectedValue);

        string expulsion = MySqlHelper.EscapeString(expulsion_ddl.SelectedValue);
        string expulsion2 = MySqlHelper.EscapeString(expulsion2_ddl.SelectedValue);

        string action_completed_date2;
        string action_completed_date;
        // make date MySQL format:
        if (incident_date != "NULL")
        {
            // The time is parsed and rewritten in 24-hour form before being appended. For example,
            // "2:30 PM" becomes "14:30:00", giving "<date> 14:30:00".
            if (incident_time != "" && incident_date != "NULL")
            {
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read.
                DateTime Time = Convert.ToDateTime(incident_time);
                string UpdatedTime = Time.ToString("HH:mm:ss");
                incident_date = incident_date + " " + UpdatedTime;
            }
        }

        // Convert from the district time zone back to the server's local time zone before saving
        if (incident_date != "NULL")
        {
            // The combined value is read as district time and converted to the server's local
            // zone. For example, 14:30 in a district one hour ahead of the server becomes 13:30.
            // The result is reformatted again and quoted on the next line.
            incident_date = SDC.ReformatDateTimeForMySQL(Convert.ToString(System.TimeZoneInfo.ConvertTime(Convert.ToDateTime(incident_date), System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), System.TimeZoneInfo.Local)));
            incident_date = "'" + SDC.ReformatDateTimeForMySQL(incident_date) + "'";
        }

        // Same pattern as the removal dates: a quoted reformatted date, or a bare NULL when the
        // box is empty.
        if (action_completed_date_textbox.Text.Length > 0)
        {// reformat date for MySQL:
            action_completed_date = "'" + MySqlHelper.EscapeString(SDC.ReformatDateForMySQL(action_completed_date_textbox.Text)) + "'";
        }
        else
        {
            action_completed_date = "NULL";
        }

        if (action_completed_date2_textbox.Text.Length > 0)
        {// reformat date for MySQL:
            action_completed_date2 = "'" + MySqlHelper.EscapeString(SDC.ReformatDateForMySQL(action_completed_date2_textbox.Text)) + "'";
        }
        else
        {
            action_completed_date2 = "NULL";
        }

        // This is the UpdateDate shown when the record was loaded. The concurrency check compares
        // it, as text, against the stored value.
        string updatedate_fromfield = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

        // A non-positive record number is the signal for a new record.
        if (rnum <= 0)
        { //insert record:
            // bool.ToString gives True or False, which MySQL reads as boolean literals. UpdateDate
            // is set by the server with NOW(), so the concurrency check has a fresh stamp.
            retValue = SDI.RunInsertTranReturnIdentity("INSERT INTO " + tablename + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, IncidentLocation , InstructionalFormat , ReportingPerson, Comment1, Comment2, RemovalDate, Removal2Date, BehaviorIncidentNumber, LengthInDays, LengthInDaysRemoval2, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, ExpulsionZeroTolerance2, ActionCompletedDate, ActionCompletedDate2, IsFinished, UpdateDate)  VALUES (" + snum + " , '" + incident_code + "' , '" + action1 + "' , '" + action2 + "' , " + incident_date + " , '" + locations + "' , '" + incident_location + "' , '" + instructional_format + "' , '" + reported_by + "' , '" + comment1 + "' , '" + comment2 + "' , " + action_removal_date + " , " + action_removal_date2 + " , '" + bir_number + "' , '" + removal_length + "' , '" + removal_length2 + "' , '" + weapon + "' , '" + unsafe_choice + "' , '" + severity + "' , '" + motivation + "' , '" + restraint + "' , '" + expulsion + "' , '" + expulsion2 + "' , " + action_completed_date + " , " + action_completed_date2 + " , " + isFinished.ToString() + ", NOW()); ");

            // Drafts are saved without email or an SIF event. Only a finished new record triggers
            // both, and the email gets the new identity.
            if (isFinished)
            {
                // The email receives the district-time date and time exactly as entered, not the
                // converted value.
                EmailOfficeUsers(snum, reported_by_textbox.Text, incident_date_textbox.Text, incident_time, incident_behavior, incident_location_text, comment1_textbox.Text, retValue);

                if (SScom.IsInterestingSifStudent(snum))
                {
                    SScom.Insert_SIF_Event(snum, "ADD", "DisciplineIncident", "A", "New Incident.");
                }
            }
        }
        else
        {// update record:
            // The round-trip through Convert.ToInt32 means a non-numeric record number throws
            // FormatException before any SQL runs.
            aid = Convert.ToInt32(aid).ToString();
            
            // record CAN NOT be updated if updatedate has changed:
            if (concurrency_check_flag != 0)
            {
                // This lookup and the update are keyed on pStuRefNum, while the insert uses snum.
                // Rows[0] throws if no matching row exists.
                string tmp_datetime = SDI.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + tablename + " WHERE StuRefNum=" + pStuRefNum + " AND AutoSequenceID=" + aid + ";").Rows[0]["UpdateDate"].ToString();
                // Any difference in the text, including formatting, counts as a newer save by
                // someone else.
                if (updatedate_fromfield.CompareTo(tmp_datetime) != 0)
                {
                    // The stale edit is rejected. The user is alerted, the stored record is
                    // reloaded, and the method returns early, so the list reload at the end is
                    // skipped.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    // Convert.ToInt16 throws OverflowException for record numbers above 32767.
                    LoadStudentDiscipline(pStuRefNum, Convert.ToInt16(aid));
                    return Convert.ToInt32(aid);
                }
            }
            // NOW() refreshes UpdateDate, so any other form still holding the old stamp will fail
            // its concurrency check.
            SDI.RunNonQueryTransaction("UPDATE " + tablename + " SET DateAndTime=" + incident_date + " , ViolationCode='" + incident_code + "' , ConsequenceCode1='" + action1 + "' , ConsequenceCode2='" + action2 + "' , Locations='" + locations + "' , IncidentLocation='" + incident_location + "' , InstructionalFormat='" + instructional_format + "' , ReportingPerson='" + reported_by + "' , Comment1='" + comment1 + "' , Comment2='" + comment2 + "' , RemovalDate=" + action_removal_date + " , Removal2Date=" + action_removal_date2 + " , BehaviorIncidentNumber='" + bir_number + "' , LengthInDays='" + removal_length + "' , LengthInDaysRemoval2='" + removal_length2 + "' , WeaponType='" + weapon + "' , UnSafeChoice='" + unsafe_choice + "' , Severity='" + severity + "' , Motivation='" + motivation + "' , SeclusionRestraint='" + restraint + "' , ExpulsionZeroTolerance='" + expulsion + "' , ExpulsionZeroTolerance2='" + expulsion2 + "' , ActionCompletedDate=" + action_completed_date + " , ActionCompletedDate2=" + action_completed_date2 + " , IsFinished = " + isFinished.ToString() + " , UpdateDate=NOW()  WHERE StuRefNum=" + pStuRefNum + "  AND AutoSequenceID=" + aid + ";");
            retValue = Convert.ToInt32(aid);

            // The non-short-circuit & still calls IsInterestingSifStudent for drafts, but an SIF
            // update event is queued only for finished records. No email is sent on update.
            if (SScom.IsInterestingSifStudent(pStuRefNum) & isFinished)
            {
                SScom.Insert_SIF_Event(pStuRefNum, "UPDATE", "DisciplineIncident", "A", "Update Incident.");
            }
        }

        string mySQLYear = Session["currentSQLYear"].ToString();

        //load the entire list of records for this student, and show the first record:

        LoadDisciplineList(snum);

        // Refreshes the detail panel after the list reload has rebound the record shown in it.
        update_panel_incident_detail.Update();

        return retValue;
    }

    // load incident behaviors and incident behavior descriptions:
    protected void LoadBehaviorIncidents(DropDownList ddl)
    {
        // Fills a drop-down with one entry per non-empty behavior incident number from the current
        // discipline table.
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // read the default MySQL system time zone from the configuration
        string defaultMySQLSysTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // convert the stored times into the district time zone
        DataTable dt_inc_desc = SDI.RunSqlQuerywithDataTable("SELECT BehaviorIncidentNumber , ReportingPerson , DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + defaultMySQLSysTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , CONCAT(BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + defaultMySQLSysTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', ReportingPerson) AS Description FROM " + tablename + " WHERE BehaviorIncidentNumber != '' GROUP BY BehaviorIncidentNumber ORDER BY IncidentDateAndTime DESC;");

        // GROUP BY gives each incident number one entry. Each label reads as the number, the
        // district-time date and time, and the reporter. The '%Y/%m/%d %H:%i' sort key orders the
        // list chronologically as text, newest first.
        ddl.DataTextField = "Description";
        ddl.DataValueField = "BehaviorIncidentNumber";
        ddl.DataSource = dt_inc_desc;
        ddl.DataBind();
        // The blank item at index 0 keeps the control from defaulting to a real incident number.
        ddl.Items.Insert(0, "");
        ddl.SelectedIndex = 0;
    }

    protected void LoadDisciplineList(string StuRefNum)
    {
        // Despite its name, mySQLYear holds the discipline table name, not a year.
        string mySQLYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string violationsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolCode = "XX";
        string behavior_table_name = "";
        string pk_behavior_id = "";
        string behavior_short_desc = "";
        string behavior_long_desc = "";
        string ln_adjustment_behavior = "";
        string severity = "";

        // Fills the behavior table name and its column names for the fixed school code and the
        // session's school-specs year. These are then spliced into the query.
        Discipline.GetBehaviorTableAndFieldNames(schoolCode, schoolSpecsYear, ref behavior_table_name, ref pk_behavior_id, ref behavior_short_desc, ref behavior_long_desc, ref ln_adjustment_behavior, ref severity);

        // Each record is left-joined to a union of behavior codes, whose text is prefixed with
        // '*', and local violation codes. The label reads "mm/dd/yy (text)", or "(Not Specified)"
        // when the code matches nothing. Records are sorted oldest first.
        DataTable dt = SDI.RunSqlQuerywithDataTable("SELECT AutoSequenceID , IFNULL(CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')'), CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)')) AS Violation, IsFinished " +
                                                    " FROM " + mySQLYear + " v " +
                                                    " LEFT JOIN (" +
                                                    " SELECT " + pk_behavior_id + " as Vvalue, Concat('*', " + behavior_short_desc + ") as Vtext, 'P' as type FROM " + behavior_table_name +
                                                    " UNION " +
                                                    " SELECT ViolationNumber as Vvalue, Violation as Vtext, 'U' as type FROM " + violationsTable + " WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue " +
                                                    " WHERE v.StuRefNum = " + StuRefNum + " ORDER BY v.DateAndTime ASC;");

        //Filter out the Finished = True and Finished = False records
        DataView dv = new DataView(dt);
        // Two filtered views of the same result split the records into finished and draft sets.
        dv.RowFilter = "IsFinished = True";

        DataView ddraft = new DataView(dt);
        ddraft.RowFilter = "IsFinished = False";

        DataTable dt_IsFinished = dv.ToTable();
        DataTable draft_dt_IsFinished = ddraft.ToTable();

        int draft_dt_IsFinished_Count = draft_dt_IsFinished.Rows.Count;
        int dt_IsFinished_Count = dt_IsFinished.Rows.Count;
        //Original DataSource
        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";
        lbox_discpRecs.DataSource = dt_IsFinished;
        lbox_discpRecs.DataBind();
        //Draft Records
        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        lbox_draft_discpRecs.DataSource = draft_dt_IsFinished;
        lbox_draft_discpRecs.DataBind();

        //Show the Draft Panel only if there are unfinished (IsFinished = 0) records
        if (draft_dt_IsFinished_Count > 0)
        {
            // Drafts take priority. When any exist, the finished list is deselected and the first
            // draft, the oldest by date, is selected and loaded.
            ph_drafts.Visible = true;
            btn_email_selected.Visible = false;
            btn_email_selected.Visible = true;
            lbox_discpRecs.SelectedIndex = -1;
            lbox_draft_discpRecs.SelectedIndex = 0;

            if (lbox_draft_discpRecs.SelectedValue == "")
            { // default to the first selection
                lbox_draft_discpRecs.SelectedIndex = 0;
            }

            // pStuRecNumDisc follows the selected list item; the record loaded is taken from row 0
            // of the same table.
            pStuRecNumDisc = Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);

            // Convert.ToInt16 throws OverflowException for record numbers above 32767.
            int recnum1 = Convert.ToInt16(draft_dt_IsFinished.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, recnum1);
        }
        else if (dt_IsFinished_Count > 0)
        {
            // With no drafts, the draft panel is hidden and the first finished record is selected
            // and loaded.
            ph_drafts.Visible = false;
            btn_email_selected.Visible = true;

            lbox_draft_discpRecs.SelectedIndex = -1;
            lbox_discpRecs.SelectedIndex = 0;

            if (lbox_discpRecs.SelectedValue == "")
            { // default to the first selection
                lbox_discpRecs.SelectedIndex = 0;
            }

            pStuRecNumDisc = Convert.ToInt32(lbox_discpRecs.SelectedValue);
            int recnum = Convert.ToInt16(dt_IsFinished.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, recnum);
        }
        else
        {
            // With no records at all, both extras are hidden and LoadStudentDiscipline is passed
            // record number 0.
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;
            LoadStudentDiscipline(StuRefNum, 0);
        }

        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// This is called by the view of the FormView. It converts a database value to a boolean, treating DBNull as false.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns>True or False</returns>
    protected bool CheckValue(object obj)
    {
        // Equals is called on obj, so a null argument throws. Convert.ToBoolean maps non-zero
        // numbers to true, for example 1 to true and 0 to false, and accepts the strings "True"
        // and "False".
        if (!obj.Equals(System.DBNull.Value))
        {
            if (Convert.ToBoolean(obj))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// The hidden field chooses which list the selection is applied to. Either branch clears the
    /// other list afterwards, so at most one record is highlighted across the two lists.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        // The hidden value must parse as "true" or "false"; any other text makes Convert.ToBoolean
        // throw FormatException.
        if (Convert.ToBoolean(hdn_lbox_working_in.Value ))
        {
            // kSelectNothing and kSelectFirstRecord are tested before any ID search, so a real
            // record ID equal to either would be treated as that command.
            if (recordID == kSelectNothing)
            { // de-select:
                lbox_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            { // select first record:
                if (lbox_discpRecs.Items.Count > 0)
                {
                    lbox_discpRecs.SelectedIndex = 0;
                }
                else
                {
                    lbox_discpRecs.SelectedIndex = -1;
                }
            }
            else
            {// select the record corresponding to ID
                // If no item matches the ID, this list's current selection is left unchanged.
                for (short i = 0; i < lbox_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            // Remove the draft list selection
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else
        {
            // Mirrors the finished-list branch for the draft list.
            if (recordID == kSelectNothing)
            { // de-select:
                lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            { // select first record:
                if (lbox_draft_discpRecs.Items.Count > 0)
                {
                    lbox_draft_discpRecs.SelectedIndex = 0;
                }
                else
                {
                    lbox_draft_discpRecs.SelectedIndex = -1;
                }
            }
            else
            {// select the record corresponding to ID
                for (short i = 0; i < lbox_draft_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            // Remove the discipline list selection
            lbox_discpRecs.SelectedIndex = -1;
        }
    }

    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        // Restores the saved view option, or "Current" when no preference has been saved.
        ddl_past_year_view_options.SelectedValue = SScom.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }

    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        // Stores the current view option under the same key
        // LoadPastYearsDisciplineRecordViewSettings reads.
        SScom.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    /// <summary>
    /// Load-on-demand handler. The typed text is cleaned and passed to LoadBehaviorList together
    /// with a new empty DropDownList, the page's pStuRefNum and 0.
    /// </summary>
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        var sendingRCB = (RadComboBox)sender;
        DropDownList source = new DropDownList();
        LoadBehaviorList(sendingRCB, source, pStuRefNum, 0, SDC.StringCleaner(e.Text));
    }

    /// <summary>
    /// The two action handlers differ only in the 1 or 2 they pass to LoadActionsList.
    /// </summary>
    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        var sendingRCB = (RadComboBox)sender;
        DropDownList source = new DropDownList();
        LoadActionsList(sendingRCB, source, pStuRefNum, 0, 1, SDC.StringCleaner(e.Text));
    }

    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        var sendingRCB = (RadComboBox)sender;
        DropDownList source = new DropDownList();
        LoadActionsList(sendingRCB, source, pStuRefNum, 0, 2, SDC.StringCleaner(e.Text));
    }

    /// <summary>
    /// A selection with an empty value clears the typed text and puts focus back in the box, so no
    /// text without a matching value stays visible.
    /// </summary>
    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        var sendingRCB = (RadComboBox)sender;
        
        if (sendingRCB.SelectedValue == "")
        {
            sendingRCB.Text = "";
            sendingRCB.Focus();
        }
    }

    /// <summary>
    /// Shares its empty-value handling with the second action box through
    /// ActionSelectedIndexChanged.
    /// </summary>
    protected void rcb_action1_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }

    protected void rcb_action2_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }

    /// <summary>
    /// Applies the same empty-value rule as the problem-behavior handler to whichever action combo
    /// box raised the event.
    /// </summary>
    protected void ActionSelectedIndexChanged(object sender)
    {
        var sendingRCB = (RadComboBox)sender;

        if (sendingRCB.SelectedValue == "")
        {
            sendingRCB.Text = "";
            sendingRCB.Focus();
        }
    }
}
