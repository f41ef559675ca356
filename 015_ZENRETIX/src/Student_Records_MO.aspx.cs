/*
 * Code-behind for a page that records and edits student discipline incidents.
 * UpdateStudentDiscipline reads every field of the fv_main form view, turns each value into SQL
 * literal text, and then either inserts a row or updates one after an optional UpdateDate
 * comparison. It then saves any uploaded files and calls LoadDisciplineList, which splits the
 * student's rows into finished and draft list boxes and loads one record into the form through
 * LoadStudentDiscipline. Session values (currUserObject, schoolSpecsYear, currentSQLYear) and page
 * members such as pStuRefNum, pStuRecNumDisc and uploadedFiles carry state between these calls.
 * The combo box handlers filter their item lists as the user types and clear any text that has no
 * matching value.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_MO : Page
{
    /// <summary>
    /// Saves the incident shown in fv_main and returns its row id. An rnum of zero or less inserts
    /// a new row and returns the identity from the insert. Any other rnum updates the row whose
    /// AutoSequenceID is the form's txt_recordnumber and returns that number, also when the
    /// concurrency check stops the write. isFinished is stored in IsFinished, and on insert it also
    /// triggers the office email.
    /// </summary>
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        // Assign static form field data to simple variables.
        string sGeneratedDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // Casting a missing session entry gives null, and reading UserName from it then throws a
        // NullReferenceException, so a user object must be in session before saving.
        string sUsername      = ((CurrentUserSettings) Session["currUserObject"]).UserName;
        // Holds the id that the method returns: the new identity on insert, the parsed record
        // number on update.
        int iOutputDataTable;

        // FindControl returns null when no control has the given ID, and the first .Text read on
        // it then throws, so each ID here must match the form view's markup exactly.
        TextBox txt_date_fp                      = (TextBox)      fv_main.FindControl("txt_date");
        TextBox txt_time_fp                      = (TextBox)      fv_main.FindControl("txt_time");
        TextBox txt_behavior_incident_number_fp  = (TextBox)      fv_main.FindControl("txt_behavior_incident_number");
        TextBox txt_referred_by_fp               = (TextBox)      fv_main.FindControl("txt_referred_by");
        TextBox txt_location_fp                  = (TextBox)      fv_main.FindControl("txt_location_by");
        TextBox txt_removal_length_fp            = (TextBox)      fv_main.FindControl("txt_removal_length");
        TextBox txt_removal_date_fp              = (TextBox)      fv_main.FindControl("txt_removal_date");
        TextBox txt_date_completed_fp            = (TextBox)      fv_main.FindControl("txt_action_completed_date");
        TextBox txt_removal_length2_fp           = (TextBox)      fv_main.FindControl("txt_removal_length2");
        TextBox txt_removal_date2_fp             = (TextBox)      fv_main.FindControl("txt_removal_date2");
        TextBox txt_date_completed2_fp           = (TextBox)      fv_main.FindControl("txt_action_completed_date2");

        // The two comment boxes and txt_recordnumber are looked up through fv_main.Row rather than
        // fv_main.
        TextBox txt_comment1_fp = (TextBox) fv_main.Row.FindControl("txt_comment1");
        TextBox txt_comment2_fp = (TextBox) fv_main.Row.FindControl("txt_comment2");

        RadComboBox rcb_problem_behavior_fp          = (RadComboBox) fv_main.FindControl("rcb_problem_behavior");
        RadComboBox rcb_action1_fp                   = (RadComboBox) fv_main.FindControl("rcb_action1");
        RadComboBox rcb_action2_fp                   = (RadComboBox) fv_main.FindControl("rcb_action2");
        DropDownList ddl_incident_location_fp        = (DropDownList) fv_main.FindControl("ddl_incident_location");
        DropDownList ddl_severity_fp                 = (DropDownList) fv_main.FindControl("ddl_severity");
        DropDownList ddl_weapon_fp                   = (DropDownList) fv_main.FindControl("ddl_weapon");
        DropDownList ddl_motivation_fp               = (DropDownList) fv_main.FindControl("ddl_motivation");
        DropDownList ddl_seclusion_restraint_fp      = (DropDownList) fv_main.FindControl("ddl_seclusion_restraint");
        DropDownList ddl_expulsion_zero_tolerance_fp = (DropDownList) fv_main.FindControl("ddl_expulsion_zero_tolerance");
        DropDownList ddl_unsafe_choice_fp            = (DropDownList) fv_main.FindControl("ddl_unsafe_choice");
        DropDownList ddl_expulsion_zero_tolerance2_fp = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");

        // Extract text from user-entered fields and properly format for SQL insertion.
        string str_date_fp = txt_date_fp.Text;
        // date_str holds either the raw date text or the word NULL. That word serves as a marker
        // for the checks further down and is also emitted unquoted as the SQL NULL literal.
        string date_str;
        if (str_date_fp.Length > 0)
        {
            date_str = str_date_fp;
        }
        else
        {
            date_str = "NULL";
        }

        // Trimming makes a whitespace-only time count as empty, so it is skipped when the date and
        // time are combined.
        string time_str = txt_time_fp.Text;
        time_str = time_str.Trim();

        // The referring person is trimmed before cleaning; the location text below is cleaned
        // without trimming.
        string referred_by_str = txt_referred_by_fp.Text.Trim();
        referred_by_str = GalmeNia.Common_thread_safe.StringCleaner(referred_by_str);

        string location_str = txt_location_fp.Text;
        location_str = GalmeNia.Common_thread_safe.StringCleaner(location_str);

        string problem_behavior = GalmeNia.Common_thread_safe.StringCleaner(rcb_problem_behavior_fp.SelectedValue);
        // The visible label is kept uncleaned, apart from the stored code, so the email shows
        // readable text.
        string problem_behavior_label = rcb_problem_behavior_fp.SelectedItem.Text;
        string action1 = GalmeNia.Common_thread_safe.StringCleaner(rcb_action1_fp.SelectedValue);
        string action2 = GalmeNia.Common_thread_safe.StringCleaner(rcb_action2_fp.SelectedValue);

        string comment = txt_comment1_fp.Text;
        comment = GalmeNia.Common_thread_safe.StringCleaner(comment);

        string comment2 = txt_comment2_fp.Text;
        comment2 = GalmeNia.Common_thread_safe.StringCleaner(comment2);

        // Fetch the recordnumber for the current update insert.
        string recordnumber       = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;

        // Each optional date becomes either the reformatted text wrapped in single quotes or the
        // bare word NULL, so the SQL below can insert the variable without adding quotes of its
        // own.
        string removal_date;
        if (txt_removal_date_fp.Text.Length > 0)
        {
            removal_date = "'" + GalmeNia.Common_thread_safe.StringCleaner(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_removal_date_fp.Text)) + "'";
        }
        else
        {
            removal_date = "NULL";
        }
        // A blank length is stored as "0", which is still wrapped in quotes in the SQL.
        string removal_length = GalmeNia.Common_thread_safe.StringCleaner(txt_removal_length_fp.Text);
        if (removal_length == "")
            removal_length = "0";
        string date_completed;
        if (txt_date_completed_fp.Text.Length > 0)
        {
            //	                                   DATE FORMAT IN SQL
            date_completed = "'" + GalmeNia.Common_thread_safe.StringCleaner(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_date_completed_fp.Text)) + "'";
        }
        else
        {
            date_completed = "NULL";
        }

        string removal_date2;
        if (txt_removal_date2_fp.Text.Length > 0)
        {
            removal_date2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_removal_date2_fp.Text)) + "'";
        }
        else
        {
            removal_date2 = "NULL";
        }
        string removal_length2 = GalmeNia.Common_thread_safe.StringCleaner(txt_removal_length2_fp.Text);
        if (removal_length2 == "")
            removal_length2 = "0";
        string date_completed2;
        if (txt_date_completed2_fp.Text.Length > 0)
        {
            date_completed2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_date_completed2_fp.Text)) + "'";
        }
        else
        {
            date_completed2 = "NULL";
        }
        string weapon = GalmeNia.Common_thread_safe.StringCleaner(ddl_weapon_fp.SelectedValue);
        string unsafe_choice = GalmeNia.Common_thread_safe.StringCleaner(ddl_unsafe_choice_fp.SelectedValue);
        string expulsion_zero_tolerance = GalmeNia.Common_thread_safe.StringCleaner(ddl_expulsion_zero_tolerance_fp.SelectedValue);
        string expulsion_zero_tolerance2 = GalmeNia.Common_thread_safe.StringCleaner(ddl_expulsion_zero_tolerance2_fp.SelectedValue);
        string behavior_incident_number_str = txt_behavior_incident_number_fp.Text;
        behavior_incident_number_str = GalmeNia.Common_thread_safe.StringCleaner(behavior_incident_number_str);

        // This connection is only passed to the incident-number generator below; the insert and
        // update go through TelmeLio.DataAccess on their own.
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Convert.ToInt16 turns a missing session value into 0 and throws if the value is outside
        // the Int16 range.
        Int16 schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // A blank incident number is replaced by a generated one, so saved rows always carry a
        // nonblank number, and LoadBehaviorIncidents only lists nonblank numbers.
        if (behavior_incident_number_str == "")
        {
            behavior_incident_number_str = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(conn, schoolYear);
        }

        string locations_str = GalmeNia.Common_thread_safe.StringCleaner(ddl_incident_location_fp.SelectedValue);
        string locations_str_label = ddl_incident_location_fp.SelectedItem.Text;
        string severity = GalmeNia.Common_thread_safe.StringCleaner(ddl_severity_fp.SelectedValue);
        string motivation = GalmeNia.Common_thread_safe.StringCleaner(ddl_motivation_fp.SelectedValue);
        string seclusion_restraint = GalmeNia.Common_thread_safe.StringCleaner(ddl_seclusion_restraint_fp.SelectedValue);

        // The time is attached only when both a date and a time were entered. For example, a time
        // of "2:30 PM" parses and formats as "14:30:00", so "03/15/2024" becomes "03/15/2024
        // 14:30:00". Unparseable time text makes Convert.ToDateTime throw a FormatException.
        if (time_str != "" && date_str != "NULL")
        {
            DateTime time_date_fp = Convert.ToDateTime(time_str);
            string incident_time = time_date_fp.ToString("HH:mm:ss");
            date_str = date_str + " " + incident_time;
        }

        // The entered value is read as time in the district's zone (looked up by
        // pDistrictTimeZoneText) and converted to the server's local zone before storage. It is
        // then reformatted a second time and quoted. LoadBehaviorIncidents applies CONVERT_TZ when
        // reading it back.
        if (date_str != "NULL")
        {
            date_str = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(date_str), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
            date_str = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(date_str) + "'";
        }

        // The UpdateDate text that the form received when the record was loaded; the concurrency
        // check compares it with the current database value.
        string update_date_fp = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

        // A record number of zero or less means the form holds a record that has not been saved
        // yet.
        if (rnum <= 0)
        {
            // A new record, inserted into the database.
            iOutputDataTable = TelmeLio.DataAccess.RunInsertTranReturnIdentity(
                "INSERT INTO " + sGeneratedDataTable + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, " +
                "DateAndTime, Locations, IncidentLocation , ReportingPerson, Comment1, Comment2, " +
                "RemovalDate, Removal2Date, BehaviorIncidentNumber, LengthInDays, LengthInDaysRemoval2, " +
                "WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, " +
                "ExpulsionZeroTolerance2, ActionCompletedDate, ActionCompletedDate2, IsFinished, UpdateDate)  " +
                "VALUES (" + Convert.ToInt64(snum) + " , '" + problem_behavior + "' , '" + action1 + "' , '" + action2 + "' , " + date_str + " , " +
                "'" + location_str + "' , '" + locations_str + "' , '" + referred_by_str + "' , '" + comment + "' , '" + comment2 + "' , " + removal_date + " , " +
                "" + removal_date2 + " , '" + behavior_incident_number_str + "' , '" + removal_length + "' , '" + removal_length2 + "' , '" + weapon + "' , '" + unsafe_choice + "' , '" + severity + "' , '" + motivation + "' , '" + seclusion_restraint + "' , '" + expulsion_zero_tolerance + "' , '" + expulsion_zero_tolerance2 + "' , " + date_completed + " , " + date_completed2 + " , " +
                isFinished.ToString() + ", NOW()); "
            );

            //  Send email to the selected user groups
            if (isFinished)
            {
                // Only a new record that is saved as finished sends the email. It uses the raw,
                // uncleaned form texts and the new identity.
                EmailOfficeUsers(snum, txt_referred_by_fp.Text, str_date_fp, time_str, problem_behavior_label, locations_str_label, txt_comment1_fp.Text, iOutputDataTable);
            }
        }
        else
        {
            // An existing record.
            recordnumber = Convert.ToInt32(recordnumber).ToString();

            // The check runs only when concurrency_check_flag is nonzero. If the row no longer
            // exists, Rows[0] throws before any comparison.
            if (concurrency_check_flag != 0)
            {
                string last_update_date = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + sGeneratedDataTable + " WHERE StuRefNum=" + Convert.ToInt64(pStuRefNum) + " AND AutoSequenceID=" + recordnumber + ";").Rows[0]["UpdateDate"].ToString();

                // This is a plain string comparison, so the form's UpdateDate text must be
                // formatted exactly like the DataTable's ToString output, or every save is treated
                // as a conflict.
                if (update_date_fp.CompareTo(last_update_date) != 0)
                {
                    // a concurrency problem is detected...
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

                    // reload the data from the record and abort the update.
                    LoadStudentDiscipline(pStuRefNum, Convert.ToInt16(recordnumber));
                    // Returning here skips the UPDATE, the file uploads and the list reload; the
                    // form has already been refilled with the stored values.
                    return Convert.ToInt32(recordnumber);
                }
            }
            //  Update.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + sGeneratedDataTable + " SET DateAndTime=" + date_str +
                " , ViolationCode='" + problem_behavior + "' , ConsequenceCode1='" + action1 + "' , ConsequenceCode2='" + action2 +
                "' , Locations='" + location_str + "' , IncidentLocation='" + locations_str + "' , ReportingPerson='" + referred_by_str + "' , Comment1='" +
                comment + "' , Comment2='" + comment2 + "' , RemovalDate=" + removal_date + " , Removal2Date=" + removal_date2 +
                " , BehaviorIncidentNumber='" + behavior_incident_number_str + "' , LengthInDays='" + removal_length + "' , LengthInDaysRemoval2='" + removal_length2 +
                "' , WeaponType='" + weapon + "' , UnSafeChoice='" + unsafe_choice + "' , Severity='" + severity + "' , Motivation='" +
                motivation + "' , SeclusionRestraint='" + seclusion_restraint + "' , ExpulsionZeroTolerance='" + expulsion_zero_tolerance +
                "' , ExpulsionZeroTolerance2='" + expulsion_zero_tolerance2 + "' , ActionCompletedDate=" + date_completed +
                " , ActionCompletedDate2=" + date_completed2 + " , IsFinished = " + isFinished.ToString() + " , UpdateDate=NOW()  WHERE StuRefNum=" + Convert.ToInt64(pStuRefNum) + "  AND AutoSequenceID=" + recordnumber + ";");

            // The update path returns the same record number that was read from the form.
            iOutputDataTable = Convert.ToInt32(recordnumber);
        }

        // The year string is passed to the file saver along with the discipline table name.
        String yearString = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        // Save uploaded file(s) to database
        if (uploadedFiles != null)
        {
            // uploaded_file_name and uploaded_file_type are read with the same index as
            // uploadedFiles, so all three must have at least Count entries.
            if (uploadedFiles.Count > 0)
            {
            
                for (int i = 0; i <= uploadedFiles.Count - 1; i++)
                {
                    int newId = LanroVan.FileAttachment.SaveUploadFile(snum, sUsername, 0, GalmeNia.Common_thread_safe.StringCleaner(uploaded_file_name[i]), uploaded_file_type[i], rnum, sGeneratedDataTable, yearString, uploadedFiles[i]);
                    // A result of -1 marks a failed save. The loop still continues to the next
                    // file, and because the script key is the same each time, several failures
                    // still show a single alert.
                    if ((newId == -1))
                    {
                        // File transfer unsuccessful, continue...
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }
        

        // Reload Discipline records.
        LoadDisciplineList(snum);
        // Refreshes the detail panel so that the partial postback shows the reloaded record.
        update_panel_incident_detail.Update();

        return iOutputDataTable;
    }

    /// <summary>
    /// Fills ddl with one entry per distinct incident number (the GROUP BY), newest first. The text
    /// reads "&lt;number&gt; &lt;mm/dd/yy HH:mm&gt; &lt;reporter&gt;" in the district zone, and the
    /// value is the number. A blank item is then inserted at index 0 and selected, so that no
    /// incident is chosen by default.
    /// </summary>
    protected void LoadBehaviorIncidents(DropDownList ddl)
    {
        string sGeneratedDataTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // ToString on a missing app setting throws a NullReferenceException, so
        // SystemTimeZoneDefault must be configured.
        string toTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT BehaviorIncidentNumber , ReportingPerson , DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + toTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , CONCAT(BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + toTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', ReportingPerson) AS Description " +
            "FROM " + sGeneratedDataTable + " WHERE BehaviorIncidentNumber != '' GROUP BY BehaviorIncidentNumber " +
            "ORDER BY IncidentDateAndTime DESC;"
        );

        ddl.DataTextField  = "Description";
        ddl.DataValueField = "BehaviorIncidentNumber";
        ddl.DataSource     = dt;
        ddl.DataBind();
        ddl.Items.Insert(0, "");
        ddl.SelectedIndex = 0;
    }

    /// <summary>
    /// Loads all discipline rows for StuRefNum in date order and splits them into finished and
    /// draft list boxes. It then selects and loads the first draft if there is one, otherwise the
    /// first finished row, otherwise record 0.
    /// </summary>
    protected void LoadDisciplineList(string StuRefNum)
    {
        String sGeneratedDataTable     = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        String sGeneratedViolationTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        String sGeneratedBehaviorTable  = "static_discipline_problem_behavior";

        Int16 schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Each code is matched to either a problem-behavior text (prefixed with '*' and limited to
        // the school year's start and end range) or a violation text. A code that matches neither
        // shows as "03/15/24 (Not Specified)".
        DataTable dt_disc_recs = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT AutoSequenceID , IFNULL(CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')'), CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)')) AS Violation, IsFinished " +
            "FROM " + sGeneratedDataTable + " v LEFT JOIN ( " +
                "SELECT BehaviorCode AS Vvalue, CONCAT('*', BehaviorType) AS Vtext, 'P' AS type FROM " + sGeneratedBehaviorTable + "  " +
                "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ")  UNION  " +
                "SELECT ViolationNumber AS Vvalue, Violation AS Vtext, 'U' AS type FROM " + sGeneratedViolationTable + "  WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue " +
            "WHERE v.StuRefNum = " + Convert.ToInt64(StuRefNum) + " ORDER BY v.DateAndTime ASC;");

        // Split the data into two tables.
        DataView finishedDataView = new DataView(dt_disc_recs);
        // The row filters need IsFinished to arrive as a boolean column; a numeric column would
        // not match True or False.
        finishedDataView.RowFilter = "IsFinished = True";

        DataView notFinishedDataView = new DataView(dt_disc_recs);
        notFinishedDataView.RowFilter = "IsFinished = False";

        DataTable appliedDt = finishedDataView.ToTable();
        DataTable draftDt = notFinishedDataView.ToTable();

        int numIncidentsNotApplied = draftDt.Rows.Count; // PENDING incidents
        int numIncidentsApplied = appliedDt.Rows.Count; // APPLIED incidents

        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";
        lbox_discpRecs.DataSource = appliedDt;
        lbox_discpRecs.DataBind();

        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        lbox_draft_discpRecs.DataSource = draftDt;
        lbox_draft_discpRecs.DataBind();

        // Drafts take priority, so a student with any unfinished incident always opens on the
        // first draft.
        if (numIncidentsNotApplied > 0)
        {
            ph_drafts.Visible = true;
            // The button is hidden and then shown again, so it ends up visible in this branch.
            btn_email_selected.Visible = false;

            btn_email_selected.Visible = true;
            lbox_discpRecs.SelectedIndex = -1;
            lbox_draft_discpRecs.SelectedIndex = 0;

            // If the first draft item has an empty value, the selection is reset to index 0 again.
            if (lbox_draft_discpRecs.SelectedValue == "")
            {
                lbox_draft_discpRecs.SelectedIndex = 0;
            }

            // pStuRecNumDisc and RecNum both come from the first draft row. Convert.ToInt16 throws
            // an OverflowException for an AutoSequenceID above 32767.
            pStuRecNumDisc = Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);
            Int16 RecNum = Convert.ToInt16(draftDt.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, RecNum);
        }
        else if (numIncidentsApplied > 0)
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = true;
            lbox_draft_discpRecs.SelectedIndex = -1;
            lbox_discpRecs.SelectedIndex = 0;

            if (lbox_discpRecs.SelectedValue == "")
            {
                lbox_discpRecs.SelectedIndex = 0;
            }

            pStuRecNumDisc = Convert.ToInt32(lbox_discpRecs.SelectedValue);
            Int16 RecNum = Convert.ToInt16(appliedDt.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, RecNum);
        }
        else
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;
            // With no rows in either list, record number 0 is passed on and both list boxes keep
            // no selection.
            LoadStudentDiscipline(StuRefNum, 0);
        }

        // The list panel must be refreshed explicitly for the rebound list boxes to reach the
        // browser on a partial postback.
        update_panel_discpRecs_lists.Update();
    }

    /// <summary>
    /// Passes the call unchanged to LoadStudentDiscipline_Full.
    /// </summary>
    protected void LoadStudentDiscipline(string StuRefNum, int iRecNum)
    {
        LoadStudentDiscipline_Full(StuRefNum, iRecNum);
    }

    /// <summary>
    /// Handles the form view's updating event without doing anything.
    /// </summary>
    protected void fv_main_ItemUpdating(Object sender, EventArgs e)
    {
        return;
    }

    /// <summary>
    /// Returns false for DBNull and otherwise the value converted to a boolean. A null obj throws
    /// when Equals is called on it.
    /// </summary>
    protected Boolean CheckValue(object obj)
    {
        if (!obj.Equals(DBNull.Value))
        {
            return Convert.ToBoolean(obj);
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Selects recordID in the list that hdn_lbox_working_in marks as active ("true" means the
    /// finished list, otherwise the draft list) and clears the other list, so at most one list
    /// shows a selection. kSelectNothing and kSelectFirstRecord are special values. An ID not found
    /// in the active list leaves that list's selection unchanged. A hidden value that is not a
    /// boolean string throws a FormatException.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {
        //  reset from finished disc list checkboxes unless selecting no record
        //  ensure only one lbox has selection at any given time
        if (Convert.ToBoolean(hdn_lbox_working_in.Value))
        {
            if (recordID == kSelectNothing)
            {
                lbox_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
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
                // Items are compared by their integer value, so each item's Value must parse with
                // Convert.ToInt32.
                for (Int16 i = 0; i < lbox_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else
        {
            if (recordID == kSelectNothing)
            {
                lbox_draft_discpRecs.SelectedIndex = -1;
            }
            else if (recordID == kSelectFirstRecord)
            {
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
                for (Int16 i = 0; i < lbox_draft_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }
            lbox_discpRecs.SelectedIndex = -1;
        }

    }

    /// <summary>
    /// Restores the saved view option for past years, falling back to "Current" when no preference
    /// is stored.
    /// </summary>
    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        ddl_past_year_view_options.SelectedValue = PrireTia.Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }

    /// <summary>
    /// Stores the current view option under the same key that the load method reads.
    /// </summary>
    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        PrireTia.Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }
    /// <summary>
    /// Rebuilds the behavior list while the user types. The new DropDownList only fills the
    /// location parameter and is thrown away. The typed text is cleaned before it is used as the
    /// filter.
    /// </summary>
    protected void rcb_problem_behavior_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox ddl = (RadComboBox)sender;
        DropDownList ddl_incident_location_fp = new DropDownList();

        LoadBehaviorList(ddl, ddl_incident_location_fp, pStuRefNum, 0, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action1_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox ddl = (RadComboBox)sender;
        DropDownList ddl_incident_location_fp = new DropDownList();

        // The 1 here and the 2 in the next handler tell LoadActionsList which of the two action
        // boxes is being filled.
        LoadActionsList(ddl, ddl_incident_location_fp, pStuRefNum, 0, 1, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action2_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox ddl = (RadComboBox)sender;
        DropDownList ddl_incident_location_fp = new DropDownList();

        LoadActionsList(ddl, ddl_incident_location_fp, pStuRefNum, 0, 2, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox ddl = (RadComboBox)sender;
        // Choosing an item with an empty value clears the typed text and returns focus, so that
        // text without a matching value is not left in the box.
        if (ddl.SelectedValue == "") { ddl.Text = ""; ddl.Focus(); }
    }

    protected void rcb_action1_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }

    protected void rcb_action2_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        ActionSelectedIndexChanged(sender);
    }

    /// <summary>
    /// Shared by both action boxes: clears the text and refocuses when the selected value is empty.
    /// </summary>
    protected void ActionSelectedIndexChanged(object sender)
    {
        RadComboBox ddl = (RadComboBox)sender;
        if (ddl.SelectedValue == "") { ddl.Text = ""; ddl.Focus(); }
    }
}
