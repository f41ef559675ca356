/*
 * Drives a page for entering and editing a student's discipline incidents. UpdateStudentDiscipline
 * reads the form-view controls and normalizes dates, lengths and selections. It then inserts a new
 * row or updates an existing one in a Discipline table chosen by year and building, and may email
 * office users and save uploaded files. It ends by calling LoadDisciplineList, which splits the
 * student's records into finished and draft lists, selects one and loads it into the detail view.
 * Session values (currUserObject, schoolSpecsYear, currentSQLYear) and page members such as
 * pStuRefNum, pDistrictTimeZoneText and uploadedFiles carry state between these calls.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using Ionic.Zip;
using FileHelpers;
using Telerik.Web.UI;
using System.Data;

public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
    /// <summary>
    /// Saves the incident shown in fv_main. When rnum is zero or less it inserts a new row for
    /// snum. Otherwise it updates the row whose id is in txt_recordnumber, matched with pStuRefNum
    /// rather than snum. It returns the new identity or the existing id, and it returns the
    /// existing id early, without writing anything, when the concurrency check finds a newer
    /// UpdateDate.
    /// </summary>
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        // The table name depends on the current year and building, so every statement below is
        // built as text around this name rather than a fixed table.
        String sqlDisciplineListName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // If the session has no currUserObject, the cast yields null and reading UserName throws,
        // so this must run inside a logged-in session.
        String userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Set on both branches: from the insert's returned identity, or from the record id text on
        // update.
        int iConvertedAutoSquenceID;

        //Define Controls
        TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");
        TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        TextBox txt_referred_by = (TextBox)fv_main.FindControl("txt_referred_by");
        TextBox txt_location_by = (TextBox)fv_main.FindControl("txt_location_by");
        TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");
        TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");
        TextBox txt_action_completed_date = (TextBox)fv_main.FindControl("txt_action_completed_date");
        TextBox txt_removal_length2 = (TextBox)fv_main.FindControl("txt_removal_length2");
        TextBox txt_removal_date2 = (TextBox)fv_main.FindControl("txt_removal_date2");
        TextBox txt_action_completed_date2 = (TextBox)fv_main.FindControl("txt_action_completed_date2");
        TextBox txt_comment1 = (TextBox)(fv_main.Row.FindControl("txt_comment1"));
        TextBox txt_comment2 = (TextBox)(fv_main.Row.FindControl("txt_comment2"));
        RadComboBox rcb_problem_behavior = (RadComboBox)fv_main.FindControl("rcb_problem_behavior");
        RadComboBox rcb_action1 = (RadComboBox)fv_main.FindControl("rcb_action1");
        RadComboBox rcb_action2 = (RadComboBox)fv_main.FindControl("rcb_action2");
        DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
        DropDownList ddl_severity = (DropDownList)fv_main.FindControl("ddl_severity");
        DropDownList ddl_weapon = (DropDownList)fv_main.FindControl("ddl_weapon");
        DropDownList ddl_motivation = (DropDownList)fv_main.FindControl("ddl_motivation");
        DropDownList ddl_seclusion_restraint = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
        DropDownList ddl_expulsion_zero_tolerance = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
        DropDownList ddl_unsafe_choice = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
        DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");

        // An empty date becomes the literal NULL, which serves both as the SQL keyword in the
        // statement and as the flag later checks compare against.
        string txt_date_box = txt_date.Text;
        string NewDateInput;
        if (txt_date_box.Length > 0)
        {
            NewDateInput = txt_date_box;
        }
        else
        {
            NewDateInput = "NULL";
        }

        string txt_time_box = txt_time.Text;
        txt_time_box = txt_time_box.Trim();

        string txt_referred_by_box = txt_referred_by.Text.Trim();
        txt_referred_by_box = GalmeNia.Common_thread_safe.StringCleaner(txt_referred_by_box);

        string txt_location_by_box = txt_location_by.Text;
        txt_location_by_box = GalmeNia.Common_thread_safe.StringCleaner(txt_location_by_box);

        // Selected values go through MySqlHelper.EscapeString because they are placed inside
        // single quotes in the concatenated SQL; the display text on the next line is kept raw for
        // the email.
        string problem_behavior_box = MySqlHelper.EscapeString(rcb_problem_behavior.SelectedValue);
        string problem_behavior_description = rcb_problem_behavior.SelectedItem.Text;
        string action1_box = MySqlHelper.EscapeString(rcb_action1.SelectedValue);
        string action2_box = MySqlHelper.EscapeString(rcb_action2.SelectedValue);

        string txt_comment1_box = txt_comment1.Text;
        txt_comment1_box = GalmeNia.Common_thread_safe.StringCleaner(txt_comment1_box);

        string txt_comment2_box = txt_comment2.Text;
        txt_comment2_box = GalmeNia.Common_thread_safe.StringCleaner(txt_comment2_box);

        // Record id of the row being edited; it keys the update and the concurrency lookup and is
        // the return value on update.
        string pAutoSequenceID_intStr_FormView = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;

        string txt_removal_date_box = txt_removal_date.Text;
        string txt_removal_date_formatForDB;
        // Dates follow one pattern: non-empty text is reformatted, escaped and wrapped in quotes,
        // while empty text becomes an unquoted NULL so the column is stored as SQL NULL rather
        // than an empty string.
        if (txt_removal_date_box.Length > 0)
        {
            txt_removal_date_formatForDB = "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_removal_date_box)) + "'";
        }
        else
        {
            txt_removal_date_formatForDB = "NULL";
        }

        string txt_removal_length_box = txt_removal_length.Text;
        // A blank removal length is stored as 0; the value is still quoted later, so the statement
        // sends '0'.
        if (txt_removal_length_box == "")
        {
            txt_removal_length_box = "0";
        }
        // Escaped after the default is applied, so typed text with quotes cannot break out of the
        // quoted literal.
        txt_removal_length_box = MySqlHelper.EscapeString(txt_removal_length_box);

        string txt_action_completed_date_box = txt_action_completed_date.Text;
        string txt_action_completed_date_box_formatForDB;
        if (txt_action_completed_date_box.Length > 0)
        {
            txt_action_completed_date_box_formatForDB = "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date_box)) + "'";
        }
        else
        {
            txt_action_completed_date_box_formatForDB = "NULL";
        }

        string txt_removal_date2_box = txt_removal_date2.Text;
        string txt_removal_date2_box_formatForDB;
        if (txt_removal_date2_box.Length > 0)
        {
            txt_removal_date2_box_formatForDB = "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_removal_date2_box)) + "'";
        }
        else
        {
            txt_removal_date2_box_formatForDB = "NULL";
        }

        string txt_removal_length2_box = txt_removal_length2.Text;
        // Same defaulting and escaping as the first removal length.
        if (txt_removal_length2_box == "")
        {
            txt_removal_length2_box = "0";
        }
        txt_removal_length2_box = MySqlHelper.EscapeString(txt_removal_length2_box);

        string txt_action_completed_date2_box = txt_action_completed_date2.Text;
        string txt_action_completed_date2_box_formatForDB;
        if (txt_action_completed_date2_box.Length > 0)
        {
            txt_action_completed_date2_box_formatForDB = "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_action_completed_date2_box)) + "'";
        }
        else
        {
            txt_action_completed_date2_box_formatForDB = "NULL";
        }

        string weapon_box = MySqlHelper.EscapeString(ddl_weapon.SelectedValue);
        string unsafe_choice_box = MySqlHelper.EscapeString(ddl_unsafe_choice.SelectedValue);
        string incident_location_box = MySqlHelper.EscapeString(ddl_incident_location.SelectedValue);
        string severity_box = MySqlHelper.EscapeString(ddl_severity.SelectedValue);
        string motivation_box = MySqlHelper.EscapeString(ddl_motivation.SelectedValue);
        string seclusion_restraint_box = MySqlHelper.EscapeString(ddl_seclusion_restraint.SelectedValue);
        string expulsion_zero_tolerance_box = MySqlHelper.EscapeString(ddl_expulsion_zero_tolerance.SelectedValue);
        string expulsion_zero_tolerance2_box = MySqlHelper.EscapeString(ddl_expulsion_zero_tolerance2.SelectedValue);
        // ==========
        // fix for character encoding
        // ==========
        string txt_behavior_incident_number_box = txt_behavior_incident_number.Text;
        // The incident number is cleaned here and escaped nowhere else, so StringCleaner is the
        // only processing it gets before being quoted into SQL.
        txt_behavior_incident_number_box = GalmeNia.Common_thread_safe.StringCleaner(txt_behavior_incident_number_box);

        //Make the connection
        MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // School year from the session; it scopes generation of a new incident number.
        Int16 SelectedSchoolYearAsOfFallInt = System.Convert.ToInt16(Session["schoolSpecsYear"]);
        // A blank incident number is replaced by the next available one for the selected school
        // year, so saved records never carry an empty number from this path.
        if (txt_behavior_incident_number_box == "")
        {
            txt_behavior_incident_number_box = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(connection, SelectedSchoolYearAsOfFallInt);
        }

        //Build the SQL
        //explicitly convert entire datetime

        // concatenate date and time into one string
        // omit time if there is no date present (historical)
        string txt_time_box_formatForDB;
        // Time is appended only when both a time and a date exist, so a time without a date is
        // dropped. Example: "2:30 PM" parses to 14:30:00 and the value becomes "<date> 14:30:00".
        // Unparseable time text makes Convert.ToDateTime throw FormatException.
        if (txt_time_box != "" && NewDateInput != "NULL")
        {
            DateTime t = Convert.ToDateTime(txt_time_box);
            txt_time_box_formatForDB = t.ToString("HH:mm:ss");
            NewDateInput = NewDateInput + " " + txt_time_box_formatForDB;
        }
        // convert date time from user's timezone to local time zone
        if (NewDateInput != "NULL")
        {
            // The entered value is treated as district time (zone id pDistrictTimeZoneText) and
            // converted to the server's local zone. It is then turned into a string, reformatted
            // for MySQL and wrapped in quotes for the statement.
            NewDateInput = System.TimeZoneInfo.ConvertTime(Convert.ToDateTime(NewDateInput),
                System.TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                System.TimeZoneInfo.Local).ToString();
            NewDateInput = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(NewDateInput);
            NewDateInput = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(NewDateInput) + "'";
        }

        // we need this parameter later, so we're getting it now before it changes
        string txt_update_date = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

        // if we're dealing with a brand-new entry
        if (rnum <= 0)
        {
            // Round-tripping through Int64 forces snum to be numeric before it is concatenated
            // unquoted; non-numeric text throws FormatException.
            string snumForDB = Convert.ToInt64(snum).ToString();
            // Returns the new row's identity. isFinished is concatenated as True or False, which
            // MySQL reads as boolean keywords. UpdateDate is set to NOW(), giving later edits the
            // value the concurrency check compares against.
            iConvertedAutoSquenceID = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqlDisciplineListName + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, IncidentLocation , ReportingPerson, Comment1, Comment2, RemovalDate," +
               "Removal2Date, BehaviorIncidentNumber, LengthInDays, LengthInDaysRemoval2, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, ExpulsionZeroTolerance2," +
               "ActionCompletedDate, ActionCompletedDate2, IsFinished, UpdateDate)  " +
               "VALUES (" + snumForDB + " , '" + problem_behavior_box + "' , '" + action1_box + "' , '" + action2_box + "' , " + NewDateInput + " , '" + txt_location_by_box + "' , '" + incident_location_box + "' , '" + txt_referred_by_box + "' , '" + txt_comment1_box + "' , '" + txt_comment2_box + "' , " + txt_removal_date_formatForDB + "," +
               txt_removal_date2_box_formatForDB + " , '" + txt_behavior_incident_number_box + "' , '" + txt_removal_length_box + "' , '" + txt_removal_length2_box + "' , '" + weapon_box + "' , '" + unsafe_choice_box + "' , '" + severity_box + "' , '" + motivation_box + "' , '" + seclusion_restraint_box + "' , '" +
               expulsion_zero_tolerance_box + "' , '" + expulsion_zero_tolerance2_box + "' , " + txt_action_completed_date_box_formatForDB + "," + txt_action_completed_date2_box_formatForDB + ", " + isFinished + ", NOW()); ");
            // send email if finished
            if (isFinished)
            {
                // The email only goes out when the record is saved as finished. It uses the raw
                // control texts and the date and time as typed, not the cleaned or
                // time-zone-converted values.
                EmailOfficeUsers(snum, txt_referred_by.Text, txt_date_box, txt_time_box, problem_behavior_description, ddl_incident_location.SelectedItem.Text, txt_comment1.Text, iConvertedAutoSquenceID);
            }
        }
        // or if we're dealing with an update
        else
        {
            // Both keys are parsed to numbers first, so non-numeric session or form values throw
            // before any SQL runs.
            string stuRefNumForDB = Convert.ToInt64(pStuRefNum).ToString();
            string autoSequenceIDForDB = Convert.ToInt32(pAutoSequenceID_intStr_FormView).ToString();

            // CONCURRENCY CHECK
            if (concurrency_check_flag != 0)
            {
                // The check runs only when concurrency_check_flag is non-zero. It reads the stored
                // UpdateDate and compares it as a string with the one captured when the form was
                // loaded. If no row matches the keys, Rows[0] throws.
                string updateDateInDB = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + sqlDisciplineListName + " WHERE StuRefNum=" + stuRefNumForDB + " AND AutoSequenceID=" + autoSequenceIDForDB + ";").Rows[0]["UpdateDate"].ToString();
                if (txt_update_date.CompareTo(updateDateInDB) != 0)
                {
                    // On a mismatch the user is alerted and the database version is reloaded into
                    // the form. The method then returns without updating, saving files or
                    // refreshing the list.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    // load data
                    LoadStudentDiscipline(pStuRefNum, (Convert.ToInt32(pAutoSequenceID_intStr_FormView)));
                    return Convert.ToInt32(pAutoSequenceID_intStr_FormView);
                }
            }

            // Every editable column is overwritten in one statement keyed on both StuRefNum and
            // AutoSequenceID. UpdateDate=NOW() moves the concurrency stamp forward for the next
            // editor.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + sqlDisciplineListName + " SET DateAndTime=" + NewDateInput + " , ViolationCode='" + problem_behavior_box + "' ," +
                "ConsequenceCode1='" + action1_box + "' , ConsequenceCode2='" + action2_box + "'  , Locations='" + txt_location_by_box + "' , IncidentLocation='" + incident_location_box + "' ,ReportingPerson='" + txt_referred_by_box + "' , Comment1='" + txt_comment1_box + "' , Comment2='" + txt_comment2_box + "' ," +
                "RemovalDate=" + txt_removal_date_formatForDB + "  , Removal2Date=" + txt_removal_date2_box_formatForDB + " , BehaviorIncidentNumber='" + txt_behavior_incident_number_box + "'  , LengthInDays='" + txt_removal_length_box + "' , " +
                           "LengthInDaysRemoval2='" + txt_removal_length2_box + "' , WeaponType='" + weapon_box + "' , UnSafeChoice='" + unsafe_choice_box + "' , " +
                           "Severity='" + severity_box + "' , Motivation='" + motivation_box + "' , SeclusionRestraint='" + seclusion_restraint_box + "' , " +
                           "ExpulsionZeroTolerance='" + expulsion_zero_tolerance_box + "' , ExpulsionZeroTolerance2='" + expulsion_zero_tolerance2_box + "' ," +
                           "ActionCompletedDate=" + txt_action_completed_date_box_formatForDB + " , ActionCompletedDate2=" + txt_action_completed_date2_box_formatForDB + " , " +
                           "IsFinished = " + isFinished + " , UpdateDate=NOW() " +
                           " WHERE StuRefNum=" + stuRefNumForDB + "  AND AutoSequenceID=" + autoSequenceIDForDB + ";");
            iConvertedAutoSquenceID = Convert.ToInt32(pAutoSequenceID_intStr_FormView);
        }   // END update mode

        // FILE UPLOAD
        string tmpDBName = Session["currentSQLYear"].ToString();

        // make sure any selected file(s) are saved to the DB
        if (uploadedFiles != null)
        {
            // uploadedFiles, uploaded_file_name and uploaded_file_type are read in parallel by
            // index, so they must be the same length and in the same order.
            if (uploadedFiles.Count > 0)
            {
                for (int cnt = 0; cnt < uploadedFiles.Count; cnt++)
                {
                    // A return of -1 means that file failed to save. The user gets an alert, but
                    // the loop continues with the remaining files and the record itself stays
                    // saved.
                    if (LanroVan.FileAttachment.SaveUploadFile(snum, userName, 0, GalmeNia.Common_thread_safe.StringCleaner(uploaded_file_name[cnt]), uploaded_file_type[cnt], rnum, sqlDisciplineListName, tmpDBName, uploadedFiles[cnt]) == -1)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }

        // display updated list
        LoadDisciplineList(snum);

        // The incident detail panel is refreshed explicitly because the save can run in a partial
        // postback.
        update_panel_incident_detail.Update();

        // For a new record this is the inserted identity; for an update it is the id from the
        // form.
        return iConvertedAutoSquenceID;
    }

    /// <summary>
    /// Fills a dropdown with one entry per non-blank incident number, newest first, with a blank
    /// first item selected so no incident is chosen by default.
    /// </summary>
    protected void LoadBehaviorIncidents(DropDownList ddl)
    {

        String Pvt_SQL_WhereClause;

        String Discp_List = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        //Query the Discipline incidents
        //==================================
        //==================================

        String tZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // Times are stored in the zone named by the SystemTimeZoneDefault app setting and shown
        // converted to pDistrictTimeZoneValue. GROUP BY collapses rows that share an incident
        // number into one item. The Description text reads "number MM/DD/YY HH:MM reporter", while
        // the sortable IncidentDateAndTime uses year-first format so DESC orders by time.
        Pvt_SQL_WhereClause = "SELECT BehaviorIncidentNumber , ReportingPerson , " +
                                    "DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + tZone + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , " +
                                    "CONCAT(BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + tZone + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', ReportingPerson) AS Description " +
                                    "FROM " + Discp_List +  " WHERE BehaviorIncidentNumber != '' GROUP BY BehaviorIncidentNumber ORDER BY IncidentDateAndTime DESC;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(Pvt_SQL_WhereClause);

        //Bind to the Data Source
        ddl.DataTextField = "Description";
        // The item value is the incident number itself, so the selection maps straight back to
        // BehaviorIncidentNumber.
        ddl.DataValueField = "BehaviorIncidentNumber";
        ddl.DataSource = dt;
        ddl.DataBind();

        // Inserted after DataBind, so the blank entry survives binding and sits at index 0.
        ddl.Items.Insert(0, "");
        ddl.SelectedIndex = 0;
    }

    /// <summary>
    /// Rebuilds the finished and draft record lists for one student and loads one record into the
    /// detail view. Because the detail load always follows, this also resets the form after a save.
    /// </summary>
    protected void LoadDisciplineList(string StuRefNum)
    {
        String SQL_C;
        String Discp_List;
        String Viol_List;

        Discp_List = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        Viol_List = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");

        // The query labels each record as "MM/DD/YY (text)". The text comes from this static
        // behavior table, prefixed with '*' and limited to codes valid for the selected school
        // year, or from the year's violations table. A code that matches neither shows "(Not
        // Specified)". Rows are ordered oldest first.
        String Behv_List = "static_discipline_problem_behavior";

        Int16 SelectedSchoolYearAsOfFallInt = System.Convert.ToInt16(Session["schoolSpecsYear"]);


        //Query the students Discipline Records
        //==================================
        //==================================

        SQL_C = "SELECT AutoSequenceID , " +
                "IFNULL(CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')'), CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)')) AS Violation, IsFinished " +
                "FROM " + Discp_List + " v " +
                "LEFT JOIN ( " +
                    "SELECT BehaviorCode as Vvalue, Concat('*', BehaviorType) as Vtext, 'P' as type " +
                    "FROM " + Behv_List + " " +
                    "WHERE (StartYearAsOfFall IS NULL " +
                    "OR StartYearAsOfFall <= " + SelectedSchoolYearAsOfFallInt.ToString() + ") " +
                    "AND (EndYearAsOfFall IS NULL " +
                    "OR EndYearAsOfFall >= " + SelectedSchoolYearAsOfFallInt.ToString()+ ") " +
                    "UNION " +
                    "SELECT ViolationNumber as Vvalue, Violation as Vtext, 'U' as type " +
                    "FROM " + Viol_List + " " +
                    "WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue " +
                "WHERE v.StuRefNum = " + Convert.ToInt64(StuRefNum).ToString() + " " +
                "ORDER BY v.DateAndTime ASC;";

        //Bind to the Data Source
        // add filters
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL_C);
        // The result is split in memory: rows with IsFinished true go to the finished list (dt_2)
        // and rows with it false go to the drafts list (dt_3).
        System.Data.DataView view = new System.Data.DataView(dt);
        view.RowFilter = "IsFinished = True";
        System.Data.DataView view_2 = new System.Data.DataView(dt);
        view_2.RowFilter = "IsFinished = False";
        System.Data.DataTable dt_2 = view.ToTable();
        System.Data.DataTable dt_3 = view_2.ToTable();
        int draftCount = dt_3.Rows.Count;
        int finishedCount = dt_2.Rows.Count;

        // use complete entries for finished records
        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";
        lbox_discpRecs.DataSource = dt_2;
        lbox_discpRecs.DataBind();

        // use open entries for drafts
        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        lbox_draft_discpRecs.DataSource = dt_3;
        lbox_draft_discpRecs.DataBind();

        // Drafts take priority. If any exist, the first (oldest) draft is selected and loaded.
        // Otherwise the first finished record is loaded, and with neither, record 0 is loaded into
        // a blank form.
        if (draftCount > 0)
        {
            ph_drafts.Visible = true;
            btn_email_selected.Visible = false;
            btn_email_selected.Visible = true;
            // unselect finished
            lbox_discpRecs.SelectedIndex = -1;
            // select draft
            lbox_draft_discpRecs.SelectedIndex = 0;
            if (lbox_draft_discpRecs.SelectedValue == "")
            {
                lbox_draft_discpRecs.SelectedIndex = 0;
            }
            // pStuRecNumDisc keeps the selected record id for later postbacks.
            pStuRecNumDisc = Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);
            // Row 0 of the same table that was bound, so the loaded record matches the selected
            // list item.
            int autoSequenceIDPropertyValue = (Convert.ToInt32(dt_3.Rows[0]["AutoSequenceID"].ToString()));
            LoadStudentDiscipline(StuRefNum, autoSequenceIDPropertyValue);
        }
        else if (finishedCount > 0)
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = true;
            // unselect draft
            lbox_draft_discpRecs.SelectedIndex = -1;
            // select finished
            lbox_discpRecs.SelectedIndex = 0;
            if (lbox_discpRecs.SelectedValue == "")
            {
                lbox_discpRecs.SelectedIndex = 0;
            }
            pStuRecNumDisc = Convert.ToInt32(lbox_discpRecs.SelectedValue);
            // Same pairing as the draft branch, using the finished table.
            int autoSequenceIDPropertyValue = (Convert.ToInt32(dt_2.Rows[0]["AutoSequenceID"].ToString()));
            LoadStudentDiscipline(StuRefNum, autoSequenceIDPropertyValue);
        }
        else
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;
            // Id 0 asks the loader for an empty record because the student has no discipline rows.
            LoadStudentDiscipline(StuRefNum, 0);
        }

        // Both lists sit in this update panel, so it must be refreshed after the rebind.
        update_panel_discpRecs_lists.Update();
    }

    protected void LoadStudentDiscipline(string StuRefNum, int iRecNum)
    {
        // Callers go through this wrapper, which passes both arguments straight to the full
        // loader.
        LoadStudentDiscipline_Full(StuRefNum, iRecNum);
    }

    //==============================================
    protected void fv_main_ItemUpdating(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Converts a possibly-null database value to bool. DBNull gives false and anything else goes
    /// through Convert.ToBoolean. A plain null reference (not DBNull) throws, because Equals is
    /// called on it.
    /// </summary>
    protected bool CheckValue(object obj)
    {
        if (!obj.Equals(DBNull.Value))
            return Convert.ToBoolean(obj);
        else
            return false;
    }

    /// <summary>
    /// Selects recordID in one list and clears the other, so at most one record is highlighted. The
    /// hidden field's text ("True" or "False") picks the finished list or the draft list.
    /// kSelectNothing and kSelectFirstRecord are sentinel ids; any other id is searched for by item
    /// value.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        // Convert.ToBoolean accepts only true/false text here; any other hidden-field value
        // throws.
        if (Convert.ToBoolean(hdn_lbox_working_in.Value) == true)  // For standard listboxes
        {
            // X VIEW in the tranaction list
            // X SELECTED from the tranaction list
            // X DELETED via tranaction list - means that whole record is being deleted, so don't load selected transaction

            if (recordID == kSelectNothing)
            {
                lbox_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                // Selecting index 0 of an empty list is avoided; it falls back to no selection.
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
            {
                // Linear search by item value; if no item matches, the list's previous selection
                // is left as it was.
                Int16 i = 0;
                while (i < lbox_discpRecs.Items.Count)
                {
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                    i++;
                }
            }
            // always unselect the opposite lbox
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else        // Working with the join transactions list of comment
        {
            // SELECT from comment transaction list
            // NEW TRAN from comment transaction list
            // DELETE TRAN from comment transaction list
            if (recordID == kSelectNothing)
            {
                lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
                // Same empty-list guard as in the finished list branch.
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
            {
                // Same search as the finished list branch, applied to the drafts list.
                Int16 i = 0;
                while (i < lbox_draft_discpRecs.Items.Count)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                    i++;
                }
            }
            // always unselect the opposite lbox
            lbox_discpRecs.SelectedIndex = -1;
        }
    }
    //==============================================
    // >>
    // Load the PastYearsDisciplineRecordViewSettings
    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        // Uses the stored preference, or "Current" when none has been saved.
        ddl_past_year_view_options.SelectedValue = PrireTia.Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }

    // Save the PastYearsDisciplineRecordViewSettings
    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        // Uses the same key that LoadPastYearsDisciplineRecordViewSettings reads, so the choice
        // persists between visits.
        PrireTia.Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    //============================Telerik Ajax Functions============================
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Runs when the combo requests items on demand as the user types. The typed text is
        // cleaned and passed as the filter, and the new DropDownList is a throwaway second target
        // for the shared loader.
        var combo = (RadComboBox)sender;

        DropDownList ddl = new DropDownList();

        LoadBehaviorList(combo, ddl, pStuRefNum, 0, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        var combo = (RadComboBox)sender;

        DropDownList ddl = new DropDownList();

        // Passes 1 for the first action combo; the second action's handler passes 2 to the same
        // loader.
        LoadActionsList(combo, ddl, pStuRefNum, 0, 1, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        var combo = (RadComboBox)sender;

        DropDownList ddl = new DropDownList();

        // Same as the first action handler except for the 2 that marks this second action combo.
        LoadActionsList(combo, ddl, pStuRefNum, 0, 2, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        var combo = (RadComboBox)sender;

        // refocus and cancel edit if inproper value
        if (combo.SelectedValue == "")
        {
            // Typed text that matches no item leaves an empty value, so the text is cleared and
            // focus returned, leaving no free text that could be saved.
            combo.Text = "";
            combo.Focus();
        }
    }

    protected void rcb_action1_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Both action combos share ActionSelectedIndexChanged.
        ActionSelectedIndexChanged(sender);
    }

    protected void rcb_action2_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }

    /// <summary>
    /// Clears free text that matched no item and puts focus back, the same way the problem-behavior
    /// combo does.
    /// </summary>
    protected void ActionSelectedIndexChanged(object sender)
    {
        var combo = (RadComboBox)sender;

        // refocus and cancel edit if inproper value
        if (combo.SelectedValue == "")
        {
            combo.Text = "";
            combo.Focus();
        }
    }
}
