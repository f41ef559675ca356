/*
 * Builds and sends a notification email about a discipline record, looks up related records across
 * buildings, and stores uploaded attachments for a record. Send_Email_Full reads the email panel
 * options and the fv_main form view, builds an HTML table of incident details, and collects
 * recipients from database lookups and typed fields. If at least one To or CC address results, it
 * sends the mail through Common.SendEmail, writes a detail log entry, and can also insert a
 * communication row. LoadRelated_MultipleBuildings joins, with UNION, the per-year, per-building
 * discipline tables that share a behavior incident number. btn_upload_Click adds the posted file
 * to the pending upload lists, saves every pending entry against the record, then empties the
 * lists and resets the matching ViewState entries through ClearFileUploadVariables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.IO;
using System.Drawing.Design;

using System.Data.SqlClient;

using System.Security.Cryptography;

using PrireTia;
using TelmeLio;
using LanroVan.Common;
using LanroVan.Business;
using Telerik.Web.UI;
using System.Net.Mail;
using System.Globalization;
using System.IO.Compression;

public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{
    /// <summary>
    /// Recipients go to two lists. To gets primary-contact addresses and the typed To field; CC
    /// gets the advisor, the student's other email and the scheduled teachers. The send, the log
    /// entry and the optional communication row happen only when To or CC ends up non-empty.
    /// </summary>
    protected void Send_Email_Full()
    {

        #region table and view setup

        // Students and SysInfo_Teachers use year-only table names. Communication uses a name built
        // from the year and the building number.
        string table_main_students = SqlTableDefinitions.GetAYearTablename("Students");

        string this_table_sysinfo_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        string this_table_communication = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        #endregion


        // Each FindControl result is cast and used directly, so a control missing from pnl_email
        // would fail here rather than be skipped.
        CheckBox cb_email_primary_contact = (CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        bool email_primary_contact = cb_email_primary_contact.Checked;

        CheckBox cb_email_advisor = (CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool email_advisor = cb_email_advisor.Checked;

        CheckBox cb_email_Teachers = (CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool email_Teachers = cb_email_Teachers.Checked;

        CheckBox cb_email_student = (CheckBox)pnl_email.FindControl("cb_email_student");
        bool email_student = cb_email_student.Checked;

        // This checkbox is only read after the send, where it decides whether a communication row
        // is inserted.
        CheckBox cb_communication_record = (CheckBox)pnl_email.FindControl("cb_communication_record");

        RadEditor rad_editor_email_body = (RadEditor)pnl_email.FindControl("rad_editor_email_body");

        TextBox txt_email_to = (TextBox)pnl_email.FindControl("txt_email_to");
        TextBox txt_reply_to = (TextBox)pnl_email.FindControl("txt_reply_to");

        String emailTO = "";
        String emailReplyTo = "";
        String log_emailCC = "";

        // The editor's HTML goes before the generated incident table in the final message body.
        string email_body = rad_editor_email_body.Content;

        // Get values from form view row ala key words below
        //

        string sname = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The building name and number appear in the log header, and the number also selects the
        // sender display name.
        string this_school_name = LanroVan.Business.Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string this_school_number = LanroVan.Business.Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // recordNumberLabel is the record's AutoSequenceID. It is used to look up an earlier date
        // and is written as DisciplineID in the communication row.
        string recordNumberLabel = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        string my_student_number = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;

        // Most controls come from fv_main directly, some from fv_main.Row, and the incident number
        // box from inside pnl_PBIS_1.
        TextBox txt_Date = (TextBox)fv_main.FindControl("txt_date");
        TextBox txt_Time = (TextBox)fv_main.FindControl("txt_time");

        Label lbl_Reported_by = (Label)fv_main.FindControl("lbl_referred_by");
        TextBox txt_Reported_by = (TextBox)fv_main.FindControl("txt_referred_by");

       Label lbl_pov = (Label)fv_main.FindControl("lbl_location_by");
        TextBox txt_pov = (TextBox)fv_main.FindControl("txt_location_by");

        TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");


        // The Visible state of these placeholders decides which rows go into the email table, so
        // hidden sections are left out of the message.
        PlaceHolder pnl_PBIS_1 = (PlaceHolder)fv_main.FindControl("ph_pbis_1");
        PlaceHolder pnl_PBIS_2 = (PlaceHolder)fv_main.FindControl("ph_pbis_2");
        PlaceHolder pnl_PBIS_3 = (PlaceHolder)fv_main.FindControl("ph_pbis_3");
        PlaceHolder pnl_PBIS_4 = (PlaceHolder)fv_main.FindControl("ph_pbis_4");

        PlaceHolder pnl_perpetrator_only_1 = (PlaceHolder)fv_main.FindControl("ph_perpetrator_only_1");
        PlaceHolder pnl_incident_location = (PlaceHolder)fv_main.FindControl("ph_incident_location");
        PlaceHolder pnl_assault_propertyDamage_bodilyInjury = (PlaceHolder)fv_main.FindControl("ph_assault_propertyDamage_bodilyInjury");

        DropDownList ddl_perpetrator_or_victim = (DropDownList)fv_main.FindControl("ddl_perpetrator_or_victim");
        Label lbl_perpetrator_or_victim = (Label)fv_main.FindControl("lbl_perpetrator_or_victim");

        DropDownList ddl_PB = (DropDownList)fv_main.FindControl("ddl_problem_behavior");

        Label lbl_assault = (Label)fv_main.FindControl("lbl_assault");
        // Checkbox states become "Y" or "N" for display in the email.
        string assault_YN = ((CheckBox)fv_main.FindControl("cb_assault")).Checked ? "Y" : "N";

        Label lbl_PD = (Label)fv_main.FindControl("lbl_property_damage");
        string propertyD_YN = ((CheckBox)fv_main.FindControl("cb_property_damage")).Checked ? "Y" : "N";

        Label lbl_BI = (Label)fv_main.FindControl("lbl_bodily_injury");
        string bodilyInjury_YN = ((CheckBox)fv_main.FindControl("cb_bodily_injury")).Checked ? "Y" : "N";

        DropDownList ddl_ActionTaken1 = (DropDownList)fv_main.FindControl("ddl_action1");
        DropDownList ddl_ActionTaken2 = (DropDownList)fv_main.FindControl("ddl_action2");

        Label lbl_Behavior_IncidentNumber = (Label)fv_main.FindControl("lbl_behavior_incident_number");
        // This box is read below whether or not pnl_PBIS_1 is visible. Its value is only added to
        // the email when the panel is visible.
        TextBox txt_Behavior_IncidentNumber = (TextBox)pnl_PBIS_1.FindControl("txt_behavior_incident_number");

        DropDownList ddl_LocationOfIncident = (DropDownList)fv_main.FindControl("ddl_incident_location");

        Label lbl_InstructionalFormat = (Label)fv_main.FindControl("lbl_instructional_format");
        DropDownList ddl_InstructionalFormat = (DropDownList)fv_main.FindControl("ddl_instructional_format");

        Label lbl_severity = (Label)fv_main.FindControl("lbl_severity");
        DropDownList ddl_severity = (DropDownList)fv_main.FindControl("ddl_severity");

        Label lbl_Weapon = (Label)fv_main.FindControl("lbl_weapon");
        DropDownList ddl_Weapon = (DropDownList)fv_main.FindControl("ddl_weapon");

        Label lbl_Motivation = (Label)fv_main.FindControl("lbl_motivation");
        DropDownList ddl_Motivation = (DropDownList)fv_main.FindControl("ddl_motivation");

        Label lbl_ActionTaken1 = (Label)fv_main.FindControl("lbl_action1");
        Label lbl_ActionTaken2 = (Label)fv_main.FindControl("lbl_action2");

        Label lbl_seclusion_restraint = (Label)fv_main.FindControl("lbl_seclusion_restraint");
        DropDownList ddl_seclusion_restraint = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");

        Label lbl_expulsion_zero_tolerance = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
        DropDownList ddl_expulsion_zero_tolerance = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");

        Label lbl_unsafe_choice = (Label)fv_main.FindControl("lbl_unsafe_choice");
        DropDownList ddl_unsafe_choice = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");

        Label lbl_removal_length = (Label)fv_main.FindControl("lbl_removal_length");
        TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");

        Label lbl_removal_date = (Label)fv_main.FindControl("lbl_removal_date");
        TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");

        //
        // get all relevant values from set values OR from label in email panel
        // 

        String behaviorIncident_IncidentNumber = txt_Behavior_IncidentNumber.Text;

        // acquire and format date for mail message below
        //
        String dDate = txt_Date.Text;
        // dDateTime ends up as a ready SQL literal: either a quoted string or the bare word NULL.
        // It is inserted as-is into the communication row.
        String dDateTime = "";
        String Time1 = txt_Time.Text;
                
        // Trimming makes whitespace-only input count as no time.
        Time1 = Time1.Trim();
        String formattedTime = "";

        // There are three cases: date and time, date only, or no date. Only the date-and-time case
        // goes through time zone conversion.
        if (dDate != "")
        {
            dDateTime = dDate;

            if (Time1 != "")
            {
                // combine date with the time for a datetime construct
                //
                formattedTime = Convert.ToDateTime(Time1).ToString("HH:mm:ss");
               // The time is first normalised to 24-hour form, e.g. "2:30 PM" becomes "14:30:00",
               // and then added after the date with a space.
               dDateTime += " " + formattedTime;
                // The combined value is treated as district time, from pDistrictTimeZoneText, and
                // converted to the server's local zone. Its culture-formatted string is then
                // passed through the MySQL reformatting helper.
                dDateTime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(dDateTime), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
               // The already converted value is reformatted once more and wrapped in single quotes
               // for the INSERT.
               dDateTime = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dDateTime) + "'";
            }
            else
            {
                // A date with no time is only reformatted and quoted, with no zone conversion.
                dDateTime = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL(dDateTime) + "'";
            }
        }
        else
        {
            // NULL is left unquoted so the DateAndTime column receives SQL NULL.
            dDateTime = "NULL";
        }


        String dReportedBy = txt_Reported_by.Text;
        // The reporter text is passed through StringCleaner because it is placed between quotes in
        // the INSERT below.
        dReportedBy = GalmeNia.Common_thread_safe.StringCleaner(dReportedBy);


        // The season label joins the session year and the year after it, e.g. a session value of
        // 24 gives "24-25".
        String schoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // givenDate is only used for display in the email. When the form date is empty on an
        // existing record, the stored date is fetched instead.
        String givenDate = txt_Date.Text.Trim();
        if (givenDate == ""  && recordNumberLabel != "")
        {
            // Do not discard the previous date if it was already recorded
            string this_table_discipline = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            // DATE_FORMAT with '%c/%e/%Y' gives month/day/year without leading zeros. Only the
            // first matching row is used.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + this_table_discipline + " WHERE StuRefNum = " + Convert.ToInt64(my_student_number.Trim()).ToString() + " AND AutoSequenceID = " + Convert.ToInt32(recordNumberLabel).ToString() + " AND DateAndTime IS NOT NULL;");
            if (dt.Rows.Count > 0)
                givenDate = dt.Rows[0]["dDate"].ToString();
        }

        // The same text serves as the email subject, as the Reason column of the communication row
        // and in the log.
        String recordType = "New Discipline Record";

        // The message body is HTML, so the table markup below is rendered.
        Boolean htmlEnabled = true;

        // The sender address is the first admin settings row's SendFromEmailAddress. It becomes
        // From only if it passes validation.
        String emailFROM = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

        // This is a full paragraph strong, transforming data into a text email "body"
        // thus the text...
        //
        String recordDisciplineInformation =
            @"<table><tr><td>This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() +

            @".  The details are listed below.</td></tr></table><br />" +
            @"<big>Incident Details:</big>" +
            @"<table><tr><td width=""40"">&nbsp;</td><td>" +
            @"<table cellpadding=""2"">" +
            @"<tr><td align=""right"">Problem Behavior</td><td>" + ddl_PB.SelectedItem.Text + "</td></tr>" +
            @"<tr><td align=""right"">Date</td><td>" + givenDate + " " + ((formattedTime != "") ? Convert.ToDateTime(formattedTime).ToString("h:mm tt", CultureInfo.InvariantCulture).ToString() : "") + "</td></tr>";


        // The Date row above shows givenDate plus the time in 12-hour invariant format, e.g.
        // "14:30:00" shows as "2:30 PM", or nothing if no time was entered.
        if (pnl_PBIS_1.Visible)
            recordDisciplineInformation +=
                @"<tr><td align=""right"">" + lbl_Behavior_IncidentNumber.Text + "</td><td>" + behaviorIncident_IncidentNumber + "</td></tr>";


        // This row is always added and uses the dropdown's SelectedValue, while the other dropdown
        // rows show SelectedItem.Text.
        recordDisciplineInformation +=
                    @"<tr><td align=""right"">" + lbl_perpetrator_or_victim.Text + "</td><td>" + ddl_perpetrator_or_victim.SelectedValue.ToString() + "</td></tr>";


        // The reporter, location and point-of-view rows appear only for this section. The location
        // rows also depend on pnl_incident_location.
        if (pnl_perpetrator_only_1.Visible)
        {
            recordDisciplineInformation +=
                        @"<tr><td align=""right"">" + lbl_Reported_by.Text + "</td><td>" + txt_Reported_by.Text + "</td></tr>";


            if (pnl_incident_location.Visible)
            {
                recordDisciplineInformation +=
                            @"<tr><td align=""right"">Location</td><td>" + ddl_LocationOfIncident.SelectedItem.Text + "</td></tr>" +
                            @"<tr><td align=""right"">" + lbl_InstructionalFormat.Text + "</td><td>" + ddl_InstructionalFormat.SelectedItem.Text + "</td></tr>";
            }

            recordDisciplineInformation +=
                        @"<tr><td align=""right"">" + lbl_pov.Text + "</td><td>" + txt_pov.Text + "</td></tr>";


        }

        // The assault, property damage and bodily injury rows show the Y/N flags only when their
        // section is visible.
        if (pnl_assault_propertyDamage_bodilyInjury.Visible)
        {
            recordDisciplineInformation +=
                @"<tr><td align=""right"">" + lbl_assault.Text + "</td><td>" + assault_YN + "</td></tr>" +
                @"<tr><td align=""right"">" + lbl_PD.Text + "</td><td>" + propertyD_YN + "</td></tr>" +
                @"<tr><td align=""right"">" + lbl_BI.Text + "</td><td>" + bodilyInjury_YN + "</td></tr>";


        }

        // Severity, weapon and motivation rows are added only when pnl_PBIS_2 is visible.
        if (pnl_PBIS_2.Visible)
        {
            recordDisciplineInformation +=
                        @"<tr><td align=""right"">" + lbl_severity.Text + "</td><td>" + ddl_severity.SelectedItem.Text + "</td></tr>" +
                        @"<tr><td align=""right"">" + lbl_Weapon.Text + "</td><td>" + ddl_Weapon.SelectedItem.Text + "</td></tr>" +
                        @"<tr><td align=""right"">" + lbl_Motivation.Text + "</td><td>" + ddl_Motivation.SelectedItem.Text + "</td></tr>";
        }

        // Both action rows are always included, whatever the section visibility.
        recordDisciplineInformation +=
                        @"<tr><td align=""right"">" + lbl_ActionTaken1.Text + "</td><td>" + ddl_ActionTaken1.SelectedItem.Text + "</td></tr>" +
                        @"<tr><td align=""right"">" + lbl_ActionTaken2.Text + "</td><td>" + ddl_ActionTaken2.SelectedItem.Text + "</td></tr>";

        // Seclusion/restraint, expulsion and unsafe choice rows are added only when pnl_PBIS_3 is
        // visible.
        if (pnl_PBIS_3.Visible)
        {
            recordDisciplineInformation +=
                        @"<tr><td align=""right"">" + lbl_seclusion_restraint.Text + "</td><td>" + ddl_seclusion_restraint.SelectedItem.Text + "</td></tr>" +
                        @"<tr><td align=""right"">" + lbl_expulsion_zero_tolerance.Text + "</td><td>" + ddl_expulsion_zero_tolerance.SelectedItem.Text + "</td></tr>" +
                        @"<tr><td align=""right"">" + lbl_unsafe_choice.Text + "</td><td>" + ddl_unsafe_choice.SelectedItem.Text + "</td></tr>";
        }

        // Removal length and date are copied as typed, and only when pnl_PBIS_4 is visible.
        if (pnl_PBIS_4.Visible)
        {
            recordDisciplineInformation +=
                        @"<tr><td align=""right"">" + lbl_removal_length.Text + "</td><td>" + txt_removal_length.Text + "</td></tr>" +
                        @"<tr><td align=""right"">" + lbl_removal_date.Text + "</td><td>" + txt_removal_date.Text + "</td></tr>";
        }

        // Common
        //

        recordDisciplineInformation +=
            @"<tr><td align=""right"">Comment 1</td><td>" + txt_comment1.Text.Replace("\n", "<br>") + "</td></tr>" +

            @"</table>";
        // close inner most data table


        recordDisciplineInformation += @"</td></tr></table>";

        // end of the the huge text "body"


        System.Net.Mail.MailMessage m = new System.Net.Mail.MailMessage();

        // retrieve teacher email from active year using given student data
        //
        string str_teacheremail = "";
        // Advisor lookup joins the student's HomeRoom to a teacher number and uses only the first
        // non-empty email. str_teacheremail keeps that value for the log's Cc line even if
        // validation rejects it.
        if (email_advisor)
        {
            // Grab teacher email of student...  and send him a CC copy
            string table_sys_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            DataTable dt_sl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT t.Email FROM " + table_main_students + " s JOIN " + table_sys_teachers + " t ON s.HomeRoom = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND t.Email != '';");
            if (dt_sl.Rows.Count > 0)
            {
                str_teacheremail = dt_sl.Rows[0]["Email"].ToString();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(str_teacheremail))
                    m.CC.Add(str_teacheremail);
            }
        }

        // Primary contacts are the StuContactRef rows with RecordType = 1. Every contact row can
        // supply up to eight email columns.
        if (email_primary_contact)
        {
            // This view yields "current" student contacts NOT across the district...
            //
            string table_stu_contacts = "StuContactRef";
            string table_contacts = "Contacts";

            DataTable dt_sl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , c.LastName , c.FirstName , Email AS ContactEmail1 , Email2 AS ContactEmail2 , Email3 AS ContactEmail3 , Email4 AS ContactEmail4 , Email5 AS ContactEmail5 , Email6 AS ContactEmail6 , Email7 AS ContactEmail7 , Email8 AS ContactEmail8 FROM " + table_contacts + " c JOIN " + table_stu_contacts +" scr ON c.FamRefNum = scr.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + Convert.ToInt64(my_student_number.Trim()).ToString() + ";");

            for (int i = 0; i < dt_sl.Rows.Count; i++)
            {

                // Array loop values into new arrays
                // so that we can loop and email multiple addresses
                // of this contact record
                //
                string[] javascriptArray_ContactEmail_Grabbed_from_SQL_Select_Query = { dt_sl.Rows[i]["ContactEmail1"].ToString(), dt_sl.Rows[i]["ContactEmail2"].ToString(), dt_sl.Rows[i]["ContactEmail3"].ToString(), dt_sl.Rows[i]["ContactEmail4"].ToString(), dt_sl.Rows[i]["ContactEmail5"].ToString(), dt_sl.Rows[i]["ContactEmail6"].ToString(), dt_sl.Rows[i]["ContactEmail7"].ToString(), dt_sl.Rows[i]["ContactEmail8"].ToString() };

                // j runs from 0 through 7, matching the eight array entries built from the eight
                // email columns.
                for (int j = 0; j <= 7; j++)
                {
                    String iString = javascriptArray_ContactEmail_Grabbed_from_SQL_Select_Query[j];
                    // Each trimmed, valid address goes to To and is added to log_emailCC with a
                    // trailing comma, e.g. two valid addresses give "a,b,".
                    if (GalmeNia.Common_thread_safe.IsValidEmailAddress(iString.Trim()))
                    {
                        m.To.Add(iString.Trim());
                        log_emailCC += iString.Trim() + ",";
                    }
                }
            }
        }

        // Only the first StuContactRefOther row's address is used, and it is added as CC.
        if (email_student)
        {
           
            string table_StuContactRefOther = "StuContactRefOther";

            DataTable dt_sl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT scro.EmailAddress FROM " + table_StuContactRefOther + " scro WHERE scro.StuRefNum = " + pStuRefNum);
            if (dt_sl.Rows.Count > 0)
            {
                String other_email_string =  dt_sl.Rows[0]["EmailAddress"].ToString();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(other_email_string))
                    m.CC.Add(other_email_string);
             }
        }

        // Teachers are found through the student's schedule, course sections in the current terms,
        // and the teacher table, limited to the current building.
        if (email_Teachers)
       { 
            string table_scheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string table_Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string view_Course_Sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            // Term codes from GetCurrentTermInfo are joined with commas for the IN clause, e.g.
            // codes 1 and 2 give "1,2," and the trailing comma is removed to give "1,2".
            DataTable dt_yt = GetCurrentTermInfo();

            string str_termCodes = "";
            for (int i = 0; i < dt_yt.Rows.Count; i++)
            {
                str_termCodes = str_termCodes + dt_yt.Rows[i]["CurrentTermCode"].ToString() + ",";
            }

            if (!String.IsNullOrEmpty(str_termCodes))
            {
                str_termCodes = str_termCodes.Substring(0, str_termCodes.Length - 1);
            }
            else
            {
                // When no current term rows come back, a fixed list of term codes is used so the
                // IN clause is never empty.
                str_termCodes = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }

            // DISTINCT removes repeated student-teacher rows. Each row's trimmed email is added as
            // CC if valid.
            DataTable dt_sl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , cs.Teacher AS TeacherNumber , t.Teacher , t.Email , CONCAT(s.FirstName, ' ', s.LastName) AS FullName FROM " + table_main_students + " s JOIN " + table_scheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + table_Courses + " c ON c.CourseNum = sg.Courses JOIN " + view_Course_Sections + " cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections JOIN " + this_table_sysinfo_teachers + " t ON cs.Teacher = t.TeacherNumber WHERE s.StuRefNum = " + pStuRefNum + " AND s.DbBuildingNumber = " + LanroVan.Business.Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND cs.TermCode IN (" + str_termCodes + ");");

            for (int i = 0; i < dt_sl.Rows.Count; i++)
            {
                String str_emailOfTeacher = dt_sl.Rows[i]["Email"].ToString().Trim();
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(str_emailOfTeacher))
                    m.CC.Add(str_emailOfTeacher);
            }
        }

        // Typed To and Reply-To fields may hold several comma-separated addresses. Each part is
        // trimmed and only valid parts are added.
        emailTO = txt_email_to.Text;
        emailReplyTo = txt_reply_to.Text;


        if (emailTO != "")
        {
            String[] emailArray_str_to = emailTO.Split(',');
            for (int i = 0; i < emailArray_str_to.Length; i++)
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(emailArray_str_to[i].Trim()))
                    m.To.Add(emailArray_str_to[i].Trim());

        }

        if (emailReplyTo != "")
        {
            String[] emailArray_str_replyTo = emailReplyTo.Split(',');
            for (int i = 0; i < emailArray_str_replyTo.Length; i++)
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(emailArray_str_replyTo[i].Trim()))
                    m.ReplyToList.Add(emailArray_str_replyTo[i].Trim());
        }

        // From is assigned only for a valid sender address, with a display name chosen by the
        // building number.
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(emailFROM))
            m.From = new MailAddress(emailFROM, Common.GetSenderDisplayName(Convert.ToInt16(this_school_number)));

        // With no To or CC address nothing is sent, logged or recorded, and the method just
        // returns.
        if (m.To.Count == 0 && m.CC.Count == 0)
        {
            // drop execution flow to end
            //

        }
        else
        {

            // The sender's office signature is looked up by the current user ID. The final message
            // is the editor body, the incident table and the signature, separated by blank lines.
            int iUserID_email = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string signature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(iUserID_email, conn);

            string message = email_body + "<br><br>" + recordDisciplineInformation + "<br><br>" + signature;

            m.Subject = recordType;
            m.Body = message;
            m.IsBodyHtml = htmlEnabled;
            m.Priority = MailPriority.Normal;

            string et_error_feedback = "";
            string email_log_error_string = "";

            // SendEmail fills et_error_feedback through ref on failure. JavaScriptStringEncode
            // keeps that text valid inside the alert string. The resulting status text is reused
            // in the log and the communication row.
            if (Common.SendEmail(m, ref et_error_feedback) == false)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + HttpUtility.JavaScriptStringEncode(et_error_feedback) + "'); </script>", false);

                email_log_error_string = "Email Error:  " + et_error_feedback;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);

                email_log_error_string = "Email Success";
            }

            // SAVE formview unique record number to communication record detail if "Communication Record" was checked
            //

            String logText;

            // The log entry records the season, building, user, each checkbox's caption and state,
            // addresses, subject, full body and send status as an HTML table.
            String logDetailStartString = @"<table><tr><td><b>" + schoolYear + " " + this_school_name +
            "(" + this_school_number + ")" + @" Discipline Email sent by user: </b>" + sname +

            @". </td></tr>" +
            @"<tr><td><b>" + cb_email_primary_contact.Text + @":  </b>" + cb_email_primary_contact.Checked.ToString() + "</td></tr>" +
            @"<tr><td><b>" + cb_email_advisor.Text + @":  </b>" + cb_email_advisor.Checked.ToString() + "</td></tr>" +
            @"<tr><td><b>" + cb_email_Teachers.Text + @":  </b>" + cb_email_Teachers.Checked.ToString() + "</td></tr>" +
            @"<tr><td><b>" + cb_email_student.Text + @":  </b>" + cb_email_student.Checked.ToString() + "</td></tr>" +
            @"<tr><td><b>From:  </b>" + emailFROM + "</td></tr>" +
            @"<tr><td><b>Reply To Address:  </b>" + emailFROM + "</td></tr>" +
            @"<tr><td><b>Subject:  </b>" + recordType + "</td></tr>" +
            @"<tr><td><b>To:  </b>" + emailTO + "','" + log_emailCC + @"</td></tr>" +
            @"<tr><td><b>Cc:  </b>" + str_teacheremail + @"</td></tr>" +
            @"<tr><td><b>Body:  </b>" + message + @"</td></tr>" +
            @"<tr><td><b>Status:  </b>" + email_log_error_string + @"</td></tr></table>"
            ;


            // The log is written whether the send succeeded or failed, because the status is part
            // of the text.
            logText = logDetailStartString;

            // Selective sharedClassLibrary subroutine call
            //

            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, this_school_number, schoolYear, logText, (short)6, sname);

            // A communication row is added only when the checkbox is set. It is linked to this
            // discipline record through DisciplineID.
            if (cb_communication_record.Checked == true)
            {

                // dDateTime is inserted without extra quotes because it already holds a quoted
                // value or NULL. Status and recipient text go through MySqlHelper.EscapeString,
                // and UpdateDate comes from NOW().
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + this_table_communication + " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) "
                  + "VALUES (" + pStuRefNum + " , "
                  + dDateTime + " , '"
                  + dReportedBy + "' , '"
                  + recordType + "' , '"
                  + "Email Sent Status:  " + MySqlHelper.EscapeString(email_log_error_string) + "' , '"
                  + "To:  " + MySqlHelper.EscapeString(emailTO + "," + log_emailCC + "  Cc:  " + str_teacheremail) + "' , "
                  + Convert.ToInt32(recordNumberLabel).ToString() + " "
                  + " , NOW()"
                  + "); ");


            }
        }
    }

    /// <summary>
    /// Returns an empty DataTable without querying when behaviorIncidentNumber is null or empty, or
    /// when no qualifying table exists. Otherwise each row also carries Year, Building and
    /// BuildingName.
    /// </summary>
    protected DataTable LoadRelated_MultipleBuildings(string behaviorIncidentNumber, string this_AutoSequenceID, string this_building)
    {
        string sql = "";
        if (!string.IsNullOrEmpty(behaviorIncidentNumber))
        {
            short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            // The session value is unboxed with a direct short cast, so it must be stored as a
            // short or an InvalidCastException is thrown.
            short numOfZENRETIX_Buildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // Buildings are visited by index from 0 to numOfZENRETIX_Buildings - 1. A building is
            // used only when its number is non-zero and IsInterestingBuilding accepts it.
            for (short j = 0; j < numOfZENRETIX_Buildings; j++)
            {
                int bldgNumberBefore = Convert.ToInt32(LanroVan.Business.Lic_Specs.GetABuildingSpecsByIndex(j).lic_Number);
                String bldgNameBefore = LanroVan.Business.Lic_Specs.GetABuildingSpecsByIndex(j).lic_Name.ToString();

                if (bldgNumberBefore != 0 && IsInterestingBuilding(bldgNumberBefore, schoolSpecsYear))
                {
                    // The year code is two two-digit parts, e.g. a session year of 1999 gives
                    // "9900" because 2000 % 100 is 0.
                    String yearTwoDigitsBefore = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
                    String thisTable_Discipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearTwoDigitsBefore, bldgNumberBefore);

                    // Buildings whose discipline table does not exist for that year are skipped,
                    // so the query never names a missing table.
                    if (SqlGenericFunctions.TableExists(thisTable_Discipline))
                    {

                        // Each extra building's SELECT is joined with UNION, which also removes
                        // identical rows.
                        if (sql.Length > 0)
                            sql += " UNION ";

                        // dTime converts the stored time from the configured default zone to
                        // pDistrictTimeZoneValue. A stored time of exactly midnight is treated as
                        // date-only and gives an empty string.
                        string sDistrictTimeZoneDefaultValue = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                        // The current record is left out only when both its AutoSequenceID and its
                        // building match. The same sequence number in another building is still
                        // returned.
                        sql += "SELECT AutoSequenceID , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '"+ sDistrictTimeZoneDefaultValue + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime , ReportingPerson , BehaviorIncidentNumber, PerpetratorOrVictim, UpdateDate , " + yearTwoDigitsBefore + " AS Year , " + bldgNumberBefore.ToString() + " AS Building , '" + bldgNameBefore + "' AS BuildingName  FROM "
                             + thisTable_Discipline
                             + "  WHERE BehaviorIncidentNumber = " + behaviorIncidentNumber
                             + " AND  (AutoSequenceID <>" + this_AutoSequenceID + " OR " + bldgNumberBefore.ToString() + " <> " + this_building + ") ";

                    }

                }
            }
        }
        
        DataTable dt = new DataTable();

        // The query runs only when at least one building contributed a SELECT.
        if (sql.Length > 0)
        {
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql + ";");
        }

        return dt;
    }

    /// <summary>
    /// Adds the posted file to the pending lists, saves all pending files against this discipline
    /// record, then refreshes the file view, empties the lists and reshows the file row on the
    /// client.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        // The refresh and clearing steps further down run even when no file control is present or
        // no file was posted.
        if (fu_downloadable_file != null)
        {
            if (fu_downloadable_file.HasFile)
            {
                // List handling on files attached
                //
                uploaded_file_name.Add(fu_downloadable_file.FileName);

                // Name, content type and bytes are appended at the same position in three parallel
                // lists, so index f refers to one file in all of them.
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);

                BinaryReader br = new BinaryReader(fu_downloadable_file.PostedFile.InputStream);
                // The whole posted stream is read into memory. Its length is cast to Int32 for
                // ReadBytes.
                uploadedFiles.Add(br.ReadBytes((Int32)fu_downloadable_file.PostedFile.InputStream.Length));

                UpdateRemoveFiles();
            }

            // REALLY, THIS IS CREATOR NAME...
            string eUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            #region Gets Selected Items From Fields

            // The file key label groups the pending attachments passed to SaveUploadPendingFile.
            String filekey_from_label = lbl_file_key.Text.ToString();

            // The record number is parsed as a 16-bit value, so it must lie within -32768..32767
            // or Convert throws before any save.
            Int32 disciplineID = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
            #endregion


            if (uploadedFiles != null && uploadedFiles.Count > 0)
            {
                // Handle for multiple upload files from table declaration level above
                // aggregated for loop and insert statement below.

                // NOTE BLOB -  WE DONT CHANGE IT...
                //

                for (int f = 0; f < uploadedFiles.Count; f++)
                {
                    // Each pending entry is saved with its own name, type and bytes. A return of
                    // -1 signals a failed save.
                    int iReturn = LanroVan.FileAttachment.SaveUploadPendingFile(filekey_from_label, uploaded_file_name[f], uploaded_file_type[f], eUserName, disciplineID, uploadedFiles[f]);

                    if (iReturn == -1)
                    {
                        // Every failure registers the same "alertScript" key, and ScriptManager
                        // keeps only the first block with a given key, so several failures show
                        // one alert.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }

            }
        }

        // After saving, the lists and ViewState are emptied so a later upload does not save the
        // same files again.
        update_formview_files();

        uploadedFiles.Clear();
        uploaded_file_name.Clear();

        uploaded_file_type.Clear();

        ClearFileUploadVariables();


        // The startup script adds a one-time load handler that calls Show_FileRw and then removes
        // itself, so later partial postbacks do not run it again.
        string namefz = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", namefz, true);
    }

    /// <summary>
    /// Replaces the three upload ViewState entries with new empty lists, so the next request starts
    /// with no pending files, names or types.
    /// </summary>
    protected void ClearFileUploadVariables()
    {
        ViewState["UploadedFiles"] = new List<Byte[]>();

        ViewState["file_name"] = new List<string>();

        ViewState["file_type"] = new List<string>();
    }
}
