/*
 * Saves, lists and selects student discipline incident records for a page built around the form
 * view fv_main and two list boxes, one for finished records and one for drafts.
 * UpdateStudentDiscipline reads the form's controls and builds SQL text for either an insert or an
 * update of the discipline table for the year and building. It then saves any uploaded attachments
 * and calls LoadDisciplineList, which rebuilds both lists and loads one record back into the form
 * through LoadStudentDiscipline. The remaining handlers fill the combo boxes on demand, clear
 * their text when the blank choice is picked, and keep a selection in only one list box at a time.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Linq;
using Telerik.Web.UI;
using GalmeNia;
using PrireTia;
using TelmeLio;
using LanroVan;
using TelveRen;


public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{

    /// <summary>
    /// Returns the record number it used: the new identity after an insert, or the form's record
    /// number after an update or a refused update. A new row is written for snum, but an update and
    /// its concurrency check match on pStuRefNum. Session must hold a CurrentUserSettings under
    /// "currUserObject", plus "schoolSpecsYear" and "currentSQLYear"; otherwise the casts and
    /// conversions below fail.
    /// </summary>
    protected int UpdateStudentDiscipline(string snum, int rnum, bool isFinished)
    {
        string discTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        // The user name is used only as the uploader when attachments are saved at the end.
        string uname = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        int iRecNumUsed;

        // Each control is found by its ID inside fv_main. A wrong ID gives null, and the first
        // .Text or .SelectedValue read below then throws, before anything is written.
        TextBox Text = (TextBox)fv_main.FindControl("txt_date");
        TextBox TextTime = (TextBox)fv_main.FindControl("txt_time");
        TextBox TextBhvIncidentNum = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
        TextBox TextRefBy = (TextBox)fv_main.FindControl("txt_referred_by");
        TextBox TextTakenBy = (TextBox)fv_main.FindControl("txt_location_by");
        TextBox TextRemovalLength1 = (TextBox)fv_main.FindControl("txt_removal_length");
        TextBox TextRemovaldate1 = (TextBox)fv_main.FindControl("txt_removal_date");
        TextBox TextActionCompletedDate1 = (TextBox)fv_main.FindControl("txt_action_completed_date");
        TextBox TextRemovalLength2 = (TextBox)fv_main.FindControl("txt_removal_length2");
        TextBox TextRemovaldate2 = (TextBox)fv_main.FindControl("txt_removal_date2");
        TextBox TextActionCompletedDate2 = (TextBox)fv_main.FindControl("txt_action_completed_date2");
        TextBox TextComment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
        TextBox TextComment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");
        RadComboBox RCBBehavior = (RadComboBox)fv_main.FindControl("rcb_problem_behavior");
        RadComboBox RCBConsequence1 = (RadComboBox)fv_main.FindControl("rcb_action1");
        RadComboBox RCBConsequence2 = (RadComboBox)fv_main.FindControl("rcb_action2");
        DropDownList DDLLocation = (DropDownList)fv_main.FindControl("ddl_incident_location");
        DropDownList DDLSeverity = (DropDownList)fv_main.FindControl("ddl_severity");
        DropDownList DDLWeapon = (DropDownList)fv_main.FindControl("ddl_weapon");
        DropDownList DDLMotivation = (DropDownList)fv_main.FindControl("ddl_motivation");
        DropDownList DDLSeclusion = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
        DropDownList DDLZeroTolerance = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
        DropDownList DDLzerotolerance2 = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");
        DropDownList DDLUnSafeChoice = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
        // dateD keeps the raw entry for the email, while dateD1 carries the bare word NULL as a
        // marker for an empty date. dateD1 later becomes either a quoted datetime or that unquoted
        // word, so the SQL stores a real NULL.
        string dateD = Text.Text;
        string dateD1 = dateD;
        if (dateD.Length > 0)
        {
            dateD1 = dateD;
        }
        else
        {
            dateD1 = "NULL";
        }

        string eventTimeT = TextTime.Text;
        eventTimeT = eventTimeT.Trim();

        string Ref = TextRefBy.Text.Trim();
        Ref = GalmeNia.Common_thread_safe.StringCleaner(Ref);
        string Loc = TextTakenBy.Text;
        Loc = GalmeNia.Common_thread_safe.StringCleaner(Loc);
        // MySqlHelper.EscapeString escapes quote and backslash characters so the value can sit
        // between single quotes in the SQL text. BehDesc keeps the display text of the selected
        // behavior for the email.
        string Beh = MySqlHelper.EscapeString(RCBBehavior.SelectedValue);
        string BehDesc = RCBBehavior.SelectedItem.Text;
        string Con = MySqlHelper.EscapeString(RCBConsequence1.SelectedValue);
        string Con2 = MySqlHelper.EscapeString(RCBConsequence2.SelectedValue);
        string Com1 = TextComment1.Text;
        Com1 = GalmeNia.Common_thread_safe.StringCleaner(Com1);
        string Com2 = TextComment2.Text;
        Com2 = GalmeNia.Common_thread_safe.StringCleaner(Com2);
        // This hidden text box holds the AutoSequenceID of the record shown in the form. The
        // update path and the concurrency check use it, not rnum.
        string RecNum = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;

        string removalDate1 = TextRemovaldate1.Text;
        // An optional date becomes either a quoted, escaped MySQL date literal or the bare word
        // NULL. That is why these values are concatenated into the SQL without surrounding quotes.
        removalDate1 = removalDate1.Length > 0 ? "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(removalDate1)) + "'" : "NULL";
        string removalLength1 = TextRemovalLength1.Text;
        // An empty length is stored as "0" rather than NULL. Either way the SQL puts it in quotes,
        // giving '0' for an empty box.
        removalLength1 = removalLength1 == "" ? "0" : MySqlHelper.EscapeString(removalLength1);

        string ActionCompletedDate1 = TextActionCompletedDate1.Text;
        ActionCompletedDate1 = ActionCompletedDate1.Length > 0 ? "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(ActionCompletedDate1)) + "'" : "NULL";


        string removalDate2 = TextRemovaldate2.Text;
        removalDate2 = removalDate2.Length > 0 ? "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(removalDate2)) + "'" : "NULL";
        string removalLength2 = TextRemovalLength2.Text;
        removalLength2 = removalLength2 == "" ? "0" : MySqlHelper.EscapeString(removalLength2);

        string ActionCompletedDate2 = TextActionCompletedDate2.Text;
        ActionCompletedDate2 = ActionCompletedDate2.Length > 0 ? "'" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(ActionCompletedDate2)) + "'" : "NULL";

        string DDLWeaponSelectedValue = MySqlHelper.EscapeString(DDLWeapon.SelectedValue);
        string DDLUnSafeChoiceSelectedValue = MySqlHelper.EscapeString(DDLUnSafeChoice.SelectedValue);
        string ZeroToleranceValue = MySqlHelper.EscapeString(DDLZeroTolerance.SelectedValue);
        string ZeroToleranceValue2 = MySqlHelper.EscapeString(DDLzerotolerance2.SelectedValue);
        // snum is quoted here for the insert. CurrStuRefNumValue, built from pStuRefNum, is the
        // student the update's WHERE clause matches, so an update never moves a record to another
        // student.
        string StuRefNumValue = "'" + MySqlHelper.EscapeString(snum) + "'";
        string CurrStuRefNumValue = "'" + MySqlHelper.EscapeString(Convert.ToString(this.pStuRefNum)) + "'";


        string BhvIncidentNum = TextBhvIncidentNum.Text;
        BhvIncidentNum = GalmeNia.Common_thread_safe.StringCleaner(BhvIncidentNum);

        // The connection is only passed to the incident-number lookup below and is not opened
        // here.
        MySqlConnection Conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short intYear = (System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]));
        // A blank incident number, checked after cleaning, is replaced by the next available
        // number for school year intYear, so every saved record carries one.
        if (BhvIncidentNum == "")
        {
            BhvIncidentNum = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber(Conn, intYear);
        }
        BhvIncidentNum = MySqlHelper.EscapeString(BhvIncidentNum);

        string LocID = MySqlHelper.EscapeString(DDLLocation.SelectedValue);
        string LocIDText = DDLLocation.SelectedItem.Text;
        string ddlsev = MySqlHelper.EscapeString(DDLSeverity.SelectedValue);
        string ddlmot = MySqlHelper.EscapeString(DDLMotivation.SelectedValue);
        string ddlseclusion = MySqlHelper.EscapeString(DDLSeclusion.SelectedValue);
        string eventTime24, updateDate;

        // The time is merged only when both a date and a time were entered; a time without a date
        // is dropped. For example, "2:30 PM" parses and formats as "14:30:00" and is appended
        // after a space. Text that cannot be parsed throws a FormatException.
        if (eventTimeT != "" && dateD1 != "NULL")
        {
            DateTime tDateTime = System.Convert.ToDateTime(eventTimeT);
            eventTime24 = tDateTime.ToString("HH:mm:ss");
            dateD1 = dateD1 + " " + eventTime24;

        }

        // A non-empty date is read as district time, using pDistrictTimeZoneText as a system time
        // zone ID, and converted to the server's local time. It is then reformatted for MySQL and
        // wrapped in quotes. An unknown zone ID throws a TimeZoneNotFoundException.
        if (dateD1 != "NULL")
        {
            //Update the time with different timezone.
            dateD1 = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(
                TimeZoneInfo.ConvertTime(System.Convert.ToDateTime(dateD1),
                                         TimeZoneInfo.FindSystemTimeZoneById(this.pDistrictTimeZoneText),
                                         TimeZoneInfo.Local).ToString());

            dateD1 = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dateD1);
            dateD1 = "'" + dateD1 + "'";
        }

        // This is the UpdateDate text the form showed when the record was loaded. The concurrency
        // check compares it as a string against the database value.
        updateDate = ((TextBox)fv_main.Row.FindControl("txt_update_date")).Text;

        // An rnum of zero or less means a new record, so an INSERT runs. Anything else updates the
        // record named by the form's hidden record number.
        if (rnum <= 0)
        {
            //Insert New Records.
            iRecNumUsed = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + discTable + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, IncidentLocation " +
                                              ", ReportingPerson, Comment1, Comment2, RemovalDate, Removal2Date, BehaviorIncidentNumber, LengthInDays " +
                                              ", LengthInDaysRemoval2, WeaponType, UnSafeChoice, Severity, Motivation, SeclusionRestraint, ExpulsionZeroTolerance, ExpulsionZeroTolerance2, ActionCompletedDate, ActionCompletedDate2 " +
                                              ", IsFinished, UpdateDate)  VALUES (" + StuRefNumValue + " , '" + Beh + "' , '" + Con + "' , '" + Con2 + "' , " + dateD1 + " , '" + Loc +
                                              "' , '" + LocID + "' , '" + Ref + "' , '" + Com1 + "' , '" + Com2 + "' , " + removalDate1 + " , " + removalDate2 + " , '" + BhvIncidentNum + "' , '" + removalLength1 + "' " +
                                              ", '" + removalLength2 + "' , '" + DDLWeaponSelectedValue + "' , '" + DDLUnSafeChoiceSelectedValue + "' , '" + ddlsev + "' , '" + ddlmot + "' , '" + ddlseclusion + "' , '" + ZeroToleranceValue + "' , '" + ZeroToleranceValue2 + "' , " + ActionCompletedDate1 + " , " + ActionCompletedDate2 +
                                              ", " + isFinished.ToString() + ", NOW()); ");

            // Office users are emailed only when a record is finished at insert time; finishing an
            // existing draft through the update branch sends nothing here. The email gets the raw,
            // uncleaned form text and the new record number.
            if (isFinished)
            {
                // Email user(s).
                EmailOfficeUsers(snum, TextRefBy.Text, dateD, eventTimeT, BehDesc, LocIDText, TextComment1.Text, iRecNumUsed);
            }
        }
        else
        {
            //start - concurrency check 

            if (concurrency_check_flag != 0)
            {
                // Reads the stored UpdateDate for the student and record. If no row matches,
                // Rows[0] throws. The string comparison treats any difference in formatting as a
                // change by another user.
                string DBModifyDate = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + discTable + " WHERE StuRefNum=" + CurrStuRefNumValue + " AND AutoSequenceID=" + System.Convert.ToInt32(RecNum) + ";").Rows[0]["UpdateDate"].ToString();
                //if date record doesn't match what is in db, refuse to update and show message to user
                if (updateDate.CompareTo(DBModifyDate) != 0)
                {
                    // On a mismatch, the user sees an alert and the form is reloaded from the
                    // database, which discards the edits.
                    ScriptManager.RegisterClientScriptBlock(((Page)Page), typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    LoadStudentDiscipline(this.pStuRefNum, System.Convert.ToInt32(RecNum));
                    // This early return also skips the attachment save and the list reload further
                    // down.
                    return System.Convert.ToInt32(RecNum); ;
                }
            }
            //end - concurrency check  



            iRecNumUsed = System.Convert.ToInt32(RecNum);
            // Setting UpdateDate=NOW() here makes any other user who still holds the older stamp
            // fail the concurrency check.
            DataAccess.RunNonQueryTransaction("UPDATE " + discTable +
                          " SET DateAndTime=" + dateD1 +
                          " , ViolationCode='" + Beh + "' , ConsequenceCode1='" + Con + "' , ConsequenceCode2='" + Con2 + "' , Locations='" + Loc +
                          "' , IncidentLocation='" + LocID + "' , ReportingPerson='" + Ref + "' , Comment1='" + Com1 + "' , Comment2='" + Com2 +
                          "' , RemovalDate=" + removalDate1 + " , Removal2Date=" + removalDate2 + " , BehaviorIncidentNumber='" + BhvIncidentNum +
                          "' , LengthInDays='" + removalLength1 + "' , LengthInDaysRemoval2='" + removalLength2 + "' , WeaponType='" + DDLWeaponSelectedValue +
                          "' , UnSafeChoice='" + DDLUnSafeChoiceSelectedValue +
                          "' , Severity='" + ddlsev + "' , Motivation='" + ddlmot +
                          "' , SeclusionRestraint='" + ddlseclusion + "' , ExpulsionZeroTolerance='" + ZeroToleranceValue +
                          "' , ExpulsionZeroTolerance2='" + ZeroToleranceValue2 + "' , ActionCompletedDate=" + ActionCompletedDate1 +
                          " , ActionCompletedDate2=" + ActionCompletedDate2 + " , IsFinished = " + isFinished.ToString() + " , UpdateDate=NOW() " +
                          " WHERE StuRefNum=" + CurrStuRefNumValue + "  AND AutoSequenceID=" + iRecNumUsed + ";");
        }


        // ======= START: Attachment save =====
        string myyear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        // uploadedFiles, uploaded_file_name and uploaded_file_type are read in parallel by index,
        // so the name and type lists must be at least as long as the file list. The record number
        // passed is rnum as received, with the table and the SQL year.
        if (uploadedFiles != null && uploadedFiles.Count > 0)
        {
            for (int ii = 0; ii < uploadedFiles.Count; ii++)
            {
                //save the attachments
                if (FileAttachment.SaveUploadFile(
                            snum,
                            uname,
                            0,
                            GalmeNia.Common_thread_safe.StringCleaner(uploaded_file_name[ii]),
                            uploaded_file_type[ii],
                            rnum, //For update, input the record number.
                            discTable,
                            myyear,
                            uploadedFiles[ii]) == -1)
                {
                    // A result of -1 raises an alert for that file, and the loop goes on with the
                    // next one. Several failures register the same script key "alertScript".
                    ScriptManager.RegisterClientScriptBlock(
                        ((Page)Page),
                        typeof(Page),
                        "alertScript",
                        "<script language='javascript'>alert('There was an issue saving the file.'); </script>",
                        false);
                }
            }
        }
        //reload the student discipline history list.
        LoadDisciplineList(snum);
        // Refreshes the detail update panel so the reloaded form renders during a partial
        // postback.
        update_panel_incident_detail.Update();
        return iRecNumUsed;
    }



    /// <summary>
    /// Fills ddl with one entry per distinct non-empty incident number in the whole discipline
    /// table, across all students. The text is the number, the date converted from the configured
    /// system zone to the district zone, and the reporting person; the value is the number. The
    /// newest entries come first, and a blank first item is selected.
    /// </summary>
    protected void LoadBehaviorIncidents(DropDownList ddl)
    {
        string discTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // If the app setting is missing, the lookup gives null and ToString throws. MySQL's
        // CONVERT_TZ returns NULL for zone names it does not know, and that makes the whole CONCAT
        // description NULL.
        string TimeZoneStr = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        DataTable BehaviorIncidentsListResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                  "SELECT BehaviorIncidentNumber , ReportingPerson , " +
                                  "DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + TimeZoneStr + "', '" + this.pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , " +
                                  "CONCAT(BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + TimeZoneStr + "', '" + this.pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', " +
                                          "ReportingPerson) AS Description " +
                                  "FROM " + discTable + " WHERE BehaviorIncidentNumber != '' " +
                                  "GROUP BY BehaviorIncidentNumber " +
                                  "ORDER BY IncidentDateAndTime DESC;");

        ddl.DataTextField = "Description";
        ddl.DataValueField = "BehaviorIncidentNumber";
        ddl.DataSource = BehaviorIncidentsListResults;
        ddl.DataBind();

        // The blank item is inserted after DataBind so the binding does not replace it; index 0
        // therefore means no incident chosen.
        ddl.Items.Insert(0, "");
        ddl.SelectedIndex = 0;

    }

    /// <summary>
    /// Loads every record for the student, oldest DateAndTime first, and left-joins its
    /// ViolationCode to a union of problem-behavior codes valid for the school year and building
    /// violations with non-empty text. The label reads like "03/14/24 (*Type)" for a static
    /// behavior, or "(Not Specified)" when no code matches.
    /// </summary>
    protected void LoadDisciplineList(string StuRefNum)
    {
        string discTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string vioTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string probBehTable = "static_discipline_problem_behavior";
        short intYear = (System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]));

        DataTable DisciplineListResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                "SELECT AutoSequenceID , IFNULL( " +
                                "CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (', v1.Vtext, ')') , " +
                                "CONCAT(DATE_FORMAT(v.DateAndTime, '%m/%d/%y'), ' (Not Specified)') " +
                                ") AS Violation, " +
                                "IsFinished " +
                                "FROM " + discTable + " v LEFT JOIN ( " +
                                "SELECT BehaviorCode as Vvalue, Concat('*', BehaviorType) as Vtext, 'P' as type " +
                                "FROM " + probBehTable + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + intYear.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + intYear.ToString() + ")  UNION  " +
                                 "SELECT ViolationNumber as Vvalue, Violation as Vtext, 'U' as type FROM " + vioTable + "  WHERE Violation <> '') v1 ON v.ViolationCode = v1.Vvalue " +
                                 "WHERE v.StuRefNum = '" + MySqlHelper.EscapeString(StuRefNum) + "' ORDER BY v.DateAndTime ASC;");


        // The one result set is split in memory by IsFinished into the finished and draft lists. A
        // row whose IsFinished is NULL matches neither filter and appears in neither list.
        DataView FinishedRecords = new DataView(DisciplineListResults);
        FinishedRecords.RowFilter = "IsFinished = True";

        DataView DraftRecords = new DataView(DisciplineListResults);
        DraftRecords.RowFilter = "IsFinished = False";


        DataTable FinishedRecordsList = FinishedRecords.ToTable();
        DataTable DraftRecordsList = DraftRecords.ToTable();

        int intNumOfDraftRecords = DraftRecordsList.Rows.Count;
        int intNumOfFinishedRecords = FinishedRecordsList.Rows.Count;

        //Populate Records List
        lbox_discpRecs.DataTextField = "Violation";
        lbox_discpRecs.DataValueField = "AutoSequenceID";
        lbox_discpRecs.DataSource = FinishedRecordsList;
        lbox_discpRecs.DataBind();

        //Populate Draft Records List
        lbox_draft_discpRecs.DataTextField = "Violation";
        lbox_draft_discpRecs.DataValueField = "AutoSequenceID";
        lbox_draft_discpRecs.DataSource = DraftRecordsList;
        lbox_draft_discpRecs.DataBind();

        //Assign the current selected item in the discipline records list.
        if (intNumOfDraftRecords > 0)
        {
            // Drafts take priority: when any exist, the earliest draft is selected and loaded, and
            // the finished list is left without a selection.
            ph_drafts.Visible = true;
            btn_email_selected.Visible = false;
            btn_email_selected.Visible = true;

            lbox_discpRecs.SelectedIndex = -1;
            lbox_draft_discpRecs.SelectedIndex = 0;


            if (lbox_draft_discpRecs.SelectedValue == "")
            {
                lbox_draft_discpRecs.SelectedIndex = 0;
            }

            // The selected value and Rows[0] both refer to the first draft, so pStuRecNumDisc
            // matches the record loaded just below.
            this.pStuRecNumDisc = System.Convert.ToInt32(lbox_draft_discpRecs.SelectedValue);

            int StuRecNum = System.Convert.ToInt32(DraftRecordsList.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, StuRecNum);
        }
        else if (intNumOfFinishedRecords > 0)
        {

            ph_drafts.Visible = false;
            btn_email_selected.Visible = true;

            lbox_draft_discpRecs.SelectedIndex = -1;
            lbox_discpRecs.SelectedIndex = 0;

            if (lbox_discpRecs.SelectedValue == "")
            {
                lbox_discpRecs.SelectedIndex = 0;
            }

            this.pStuRecNumDisc = System.Convert.ToInt32(lbox_discpRecs.SelectedValue);

            // With no drafts, the earliest finished record is selected and loaded the same way.
            int StuRecNum = System.Convert.ToInt32(FinishedRecordsList.Rows[0]["AutoSequenceID"].ToString());
            LoadStudentDiscipline(StuRefNum, StuRecNum);
        }
        else
        {
            ph_drafts.Visible = false;
            btn_email_selected.Visible = false;
            // With no records at all, record number 0 is passed. That is the same value
            // UpdateStudentDiscipline treats as a new record.
            LoadStudentDiscipline(StuRefNum, 0);
        }

        // Refreshes the list panel so both rebuilt list boxes render during a partial postback.
        update_panel_discpRecs_lists.Update();

    }



    /// <summary>
    /// A single entry point for loading one record into the form; every call passes straight
    /// through to LoadStudentDiscipline_Full.
    /// </summary>
    protected void LoadStudentDiscipline(string StuRefNum, int iRecNum)
    {
        LoadStudentDiscipline_Full(StuRefNum, iRecNum);
    }

    /// <summary>
    /// The hidden field chooses which list box gets the selection: true means the finished list,
    /// anything else that parses as a boolean means the drafts. kSelectNothing clears the chosen
    /// list, kSelectFirstRecord picks its first item, and any other value selects the matching
    /// record ID. The other list is always cleared, so at most one shows a selection. An ID that
    /// matches no item leaves the chosen list's selection unchanged.
    /// </summary>
    protected void HighlightRecordFromDisciplineList(int recordID)
    {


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
                // The loop confirms the ID is present before setting SelectedValue, because
                // ListControl throws ArgumentOutOfRangeException for a value that is not in its
                // items.
                for (short i = 0; i < lbox_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            //Clear out the other ListBox.
            lbox_draft_discpRecs.SelectedIndex = -1;
        }
        else
        {
            //Default to draft records list.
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
                for (short i = 0; i < lbox_draft_discpRecs.Items.Count; i++)
                {
                    if (Convert.ToInt32(lbox_draft_discpRecs.Items[i].Value) == recordID)
                    {
                        lbox_draft_discpRecs.SelectedValue = Convert.ToString(recordID);
                        break;
                    }
                }
            }

            //Clear out the other ListBox.
            lbox_discpRecs.SelectedIndex = -1;
        }


    }

    protected void LoadPastYearsDisciplineRecordViewSettings()
    {
        // Restores the saved view option and falls back to "Current". A stored value missing from
        // the drop-down makes the SelectedValue setter throw.
        ddl_past_year_view_options.SelectedValue = Common.LoadPreference("DisciplineRecords_ViewOption", "Current");
    }

    protected void SavePastYearsDisciplineRecordViewSettings()
    {
        // Stores the option under the same key that the load method reads.
        Common.SavePreference("DisciplineRecords_ViewOption", ddl_past_year_view_options.SelectedValue);
    }

    protected void fv_main_ItemUpdating(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Treats a database value as a flag. DBNull gives false, 1 or "True" gives true, and 0 or
    /// "False" gives false. A non-boolean string throws a FormatException.
    /// </summary>
    protected bool CheckValue(object obj)
    {
        return ((!object.ReferenceEquals(obj, DBNull.Value))
                    && (System.Convert.ToBoolean(obj) == true));

    }

    #region async calls similiar with search
    /// <summary>
    /// Runs when the combo box asks for items on demand. The typed text is cleaned and used as the
    /// filter. A new, empty DropDownList is passed as the second argument and is not used again
    /// here.
    /// </summary>
    protected void rcb_problem_behavior_ItemsRequested(Object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox comboBox = (RadComboBox)sender;
        System.Web.UI.WebControls.DropDownList dummyDropDownList = new System.Web.UI.WebControls.DropDownList();
        LoadBehaviorList(comboBox, dummyDropDownList, this.pStuRefNum, 0, Common_thread_safe.StringCleaner(e.Text));

    }

    protected void rcb_action1_ItemsRequested(Object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox comboBox = (RadComboBox)sender;
        System.Web.UI.WebControls.DropDownList dummyDropDownList = new System.Web.UI.WebControls.DropDownList();
        // Both action combo boxes share one loader; the argument 1 or 2 tells the two lists apart.
        LoadActionsList(comboBox, dummyDropDownList, this.pStuRefNum, 0, 1, Common_thread_safe.StringCleaner(e.Text));
    }

    protected void rcb_action2_ItemsRequested(Object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        RadComboBox comboBox = (RadComboBox)sender;
        System.Web.UI.WebControls.DropDownList dummyDropDownList = new System.Web.UI.WebControls.DropDownList();
        LoadActionsList(comboBox, dummyDropDownList, this.pStuRefNum, 0, 2, Common_thread_safe.StringCleaner(e.Text));
    }


    //This method clears the text when a default choice ('') is selected from the drop down list.
    protected void rcb_problem_behavior_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        RadComboBox comboBox = (RadComboBox)sender;

        // Picking the blank item clears any text left in the box and returns focus to it, so no
        // leftover text shows after a blank choice.
        if (comboBox.SelectedValue == "")
        {
            comboBox.Text = "";
            comboBox.Focus();
        }



    }

    protected void rcb_action1_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        this.ActionSelectedIndexChanged(sender);
    }

    protected void rcb_action2_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        this.ActionSelectedIndexChanged(sender);
    }


    /// <summary>
    /// Shared by both action combo boxes; it applies the same blank-choice handling as the behavior
    /// box.
    /// </summary>
    protected void ActionSelectedIndexChanged(object sender)
    {
        RadComboBox comboBox = (RadComboBox)sender;

        if (comboBox.SelectedValue == "")
        {
            comboBox.Text = "";
            comboBox.Focus();
        }

    }

    #endregion
}
