/*
 * Sends an HTML email about a student discipline incident and manages file attachments for one
 * discipline record, all inside the page class. Send_Email_Full reads the incident fields from
 * fv_main and the options in pnl_email, and builds a table of incident details. It gathers
 * recipients from database lookups, chosen by checkboxes, and from typed addresses, then sends the
 * message through PrireTia.Common.SendEmail. It logs the attempt and can also insert a
 * Communication row. The upload handler buffers the posted file in the shared lists uploadedFiles,
 * uploaded_file_name and uploaded_file_type, saves them as pending files under lbl_file_key, then
 * empties the lists and resets the related view state. The remove and download handlers change or
 * read rows by FileUploadID, and the remove handlers rebind the file repeaters through
 * UpdateRemoveFiles and update_formview_files.
 */
using System;
using System.Data;
using System.Security.Policy;
using GalmeNia;
using TelmeLio;
using ZENRETIXEdits;
using MySql.Data.MySqlClient;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using BririVio;
using System.Web.Configuration;
using Telerik.Web.UI;
using LanroVan;
using System.IO;
using PrireTia;
using Hangfire.Storage;
using System.Net.Mail;
using System.Net.NetworkInformation;
using DormeRel.Sdk.Api.ExternalInterface;
using DormeRel.Sdk.Api;
using Newtonsoft.Json;
using BririVio.RALVOBEX_API;
using HtmlAgilityPack;
using System.Net.Http;
using System.Net.Http.Headers;

public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
    // This function sends a rich html email with the incident details to the selected recipients.
    protected void Send_Email_Full()
    {
        // The Students and SysInfo_Teachers names are scoped to the school year only, while
        // Communication is scoped to year and building. Every query below is built from these
        // resolved names.
        string sStudentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string sSysInfoTeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string sCommunicationTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // Each option is fetched from pnl_email by ID. If a control is missing, the cast gives
        // null and reading Checked throws. Later branches test the controls directly: option 1
        // adds primary contacts to To, 2 adds the homeroom teacher to CC, 3 adds current section
        // teachers to CC, and 4 adds the other contact address to CC.
        System.Web.UI.WebControls.CheckBox cb_email_1 = (System.Web.UI.WebControls.CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        bool bEmail1 = cb_email_1.Checked;
        System.Web.UI.WebControls.CheckBox cb_email_2 = (System.Web.UI.WebControls.CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool bEmail2 = cb_email_2.Checked;
        System.Web.UI.WebControls.CheckBox cb_email_3 = (System.Web.UI.WebControls.CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool bEmail3 = cb_email_3.Checked;
        System.Web.UI.WebControls.CheckBox cb_email_4 = (System.Web.UI.WebControls.CheckBox)pnl_email.FindControl("cb_email_student");
        bool bEmail4 = cb_email_4.Checked;
        // Decides whether a Communication row is inserted after the send attempt, whether the send
        // succeeded or failed.
        System.Web.UI.WebControls.CheckBox cb_create_communication_record = (System.Web.UI.WebControls.CheckBox)pnl_email.FindControl("cb_communication_record");

        // The editor's HTML goes first in the message body, ahead of the generated incident table,
        // and is also copied into the log detail.
        RadEditor email_body_rad_editor = (RadEditor)pnl_email.FindControl("rad_editor_email_body");
        System.Web.UI.WebControls.TextBox email_to_text = (System.Web.UI.WebControls.TextBox)pnl_email.FindControl("txt_email_to");
        System.Web.UI.WebControls.TextBox email_reply_text = (System.Web.UI.WebControls.TextBox)pnl_email.FindControl("txt_reply_to");

        // Declare variables
        string sCommunicationType;
        string sEmailTo = "";
        string sEmailReply = "";
        string sEmailCopies = "";

        // sCommunicationType holds the editor's HTML content, not a category value.
        sCommunicationType = email_body_rad_editor.Content;
        // Session "currUserObject" must hold a CurrentUserSettings object; otherwise the cast or
        // the UserName read throws.
        string sAddedBy = ((CurrentUserSettings)Session["currUserObject"]).UserName; ;

        // Get info to fill in the email details
        string sSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string sLicNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // These two values are read from the form view row as text. sRecordNumber is later
        // converted to Int32 and sStuRefNum to Int64, so both must be numeric on the paths that
        // convert them.
        string sRecordNumber = ((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        string sStuRefNum = ((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;

        // Some controls are found through fv_main and others through fv_main.Row. Each label's
        // Text becomes the row caption in the email, so the captions follow whatever the page
        // shows.
        System.Web.UI.WebControls.TextBox incidentDateTextBox = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_date");
        System.Web.UI.WebControls.TextBox incidentTimeTextBox = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_time");

        System.Web.UI.WebControls.Label referredByLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_referred_by");
        System.Web.UI.WebControls.TextBox referredByTextBox = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_referred_by");
        System.Web.UI.WebControls.Label locationByLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_location_by");
        System.Web.UI.WebControls.TextBox locationByTextBox = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_location_by");

        System.Web.UI.WebControls.TextBox commentTextBox = (System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_comment1");
        System.Web.UI.WebControls.DropDownList problemBehaviorDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_problem_behavior");
        System.Web.UI.WebControls.DropDownList action1DropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_action1");
        System.Web.UI.WebControls.DropDownList action2DropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_action2");

        System.Web.UI.WebControls.Label incidentNumberLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_behavior_incident_number");
        System.Web.UI.WebControls.TextBox incidentNumberTextBox = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_behavior_incident_number");
        System.Web.UI.WebControls.Label locationLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_incident_location");
        System.Web.UI.WebControls.DropDownList locationDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_incident_location");
        System.Web.UI.WebControls.Label severityLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_severity");
        System.Web.UI.WebControls.DropDownList severityDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_severity");
        System.Web.UI.WebControls.Label weaponLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_weapon");
        System.Web.UI.WebControls.DropDownList weaponDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_weapon");
        System.Web.UI.WebControls.Label motivationLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_motivation");
        System.Web.UI.WebControls.DropDownList motivationDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_motivation");
        System.Web.UI.WebControls.Label action1Label = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_action1");
        System.Web.UI.WebControls.Label action2Label = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_action2");

        System.Web.UI.WebControls.Label secRestraintLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_seclusion_restraint");
        System.Web.UI.WebControls.DropDownList secRestraintDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
        System.Web.UI.WebControls.Label expulsionZeroToleranceLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
        System.Web.UI.WebControls.DropDownList expulsionZeroToleranceDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
        System.Web.UI.WebControls.Label unsafeChoiceLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_unsafe_choice");
        System.Web.UI.WebControls.DropDownList unsafeChoiceDropDownList = (System.Web.UI.WebControls.DropDownList)fv_main.FindControl("ddl_unsafe_choice");
        System.Web.UI.WebControls.Label removalLengthLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_removal_length");
        System.Web.UI.WebControls.TextBox removalLengthTextBox = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_removal_length");
        System.Web.UI.WebControls.Label removalDateLabel = (System.Web.UI.WebControls.Label)fv_main.FindControl("lbl_removal_date");
        System.Web.UI.WebControls.TextBox removalDateTextBox = (System.Web.UI.WebControls.TextBox)fv_main.FindControl("txt_removal_date");

        // sDateAndTime ends up as an SQL fragment with one of three forms: a quoted datetime, a
        // quoted date, or the bare word NULL.
        string bIDtextbox = incidentNumberTextBox.Text;
        string sDate = incidentDateTextBox.Text;
        string sDateAndTime = "";
        string sTime = incidentTimeTextBox.Text;
        sTime = sTime.Trim();
        string formattedTime = "";

        // With a date and a time, the combined value is shifted from the district time zone to
        // server local time. With a date only, no shift is made. With no date, the unquoted NULL
        // lets the INSERT store a null.
        if (sDate != "")
        {
            sDateAndTime = sDate;
            if (sTime != "")
            {
                // DateTime.Parse throws on unreadable time text. A valid entry such as "2:30 PM"
                // becomes "14:30:00" through the 24-hour HH:mm:ss format.
                DateTime convertedTime = DateTime.Parse(sTime);
                formattedTime = convertedTime.ToString("HH:mm:ss");

                // TimeZoneInfo.ConvertTime reads the combined value as time in the zone named by
                // pDistrictTimeZoneText and converts it to TimeZoneInfo.Local.
                // FindSystemTimeZoneById throws if that ID is unknown on the server.
                sDateAndTime = sDateAndTime + " " + formattedTime;

                // Convert the date and time to server time zone first.
                sDateAndTime = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(sDateAndTime), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString());
                
                // Then convert it to standard mysql date time format.
                sDateAndTime = "'" + Common_thread_safe.ReformatDateTimeForMySQL(sDateAndTime) + "'";
            }
            else
            {
                // The date-only path is wrapped in single quotes too, so both branches can be
                // spliced into the INSERT as a literal.
                sDateAndTime = "'" + Common_thread_safe.ReformatDateForMySQL(sDateAndTime) + "'";
            }
        }

        else { sDateAndTime = "NULL"; }

        // The cleaned referrer is what goes into ReportingPerson in the Communication row; the
        // email body uses the raw textbox text instead.
        string sReferredBy = referredByTextBox.Text;
        sReferredBy = Common_thread_safe.StringCleaner(sReferredBy);

        string sSchoolCity = Lic_Specs.CurrentBuildingSpecs().lic_City;
        string sSchoolState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        string sSchoolZip = Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // A stored year N gives the label "N-(N+1)". Convert.ToInt32 throws if the session value
        // is not numeric.
        string sSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // Built from the server's current date as month/day/year without leading zeros.
        string[] DateArray = new string[5];

        DateArray[0] = (DateTime.Now.Date).Month.ToString();
        DateArray[1] = "/";
        DateArray[2] = DateTime.Now.Date.Day.ToString();
        DateArray[3] = "/";
        DateArray[4] = DateTime.Now.Date.Year.ToString();
        string ReportingDate = String.Concat(DateArray);


        // When the date box is empty on an existing record, the stored DateAndTime is fetched for
        // display only. '%c/%e/%Y' gives month and day without padding, rows with a null
        // DateAndTime are excluded, and only the first row is used.
        string incidentDate = incidentDateTextBox.Text.Trim();
        if (incidentDate == "" && sRecordNumber != "")
        {
            string sDisciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            DataTable dtDisciplineTablename = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + sDisciplineTablename + " WHERE StuRefNum = " + Convert.ToInt64(sStuRefNum).ToString() + " AND AutoSequenceID = " + Convert.ToInt32(sRecordNumber).ToString() + " AND DateAndTime IS NOT NULL;");
            if (dtDisciplineTablename.Rows.Count > 0)
            {
                incidentDate = dtDisciplineTablename.Rows[0]["dDate"].ToString();
            }
        }

        // The same subject text is also stored as Reason in the Communication row and appears in
        // the log.
        string sSubjectMessageType = "New Discipline Record";
        bool bIsHtml = true;

        // Load the sender address.
        string sSmtpServer = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        // The student name comes from lbl_student_name_data, and the outer table uses a 40-pixel
        // spacer cell as an indent. The time is shown in 12-hour form with the invariant culture,
        // so "14:30:00" prints as "2:30 PM"; with no time, only the date is shown.
        string sEmailBody = "<table><tr><td>This email is to inform you a discipline record has been created for " + ((System.Web.UI.WebControls.Label)lbl_student_name_data).Text.Trim() + ".  The details are listed below.</td></tr></table><br /><big>Incident Details:</big>" +
                            "<table><tr><td width=\"40\">&nbsp;</td><td>" +
                            "<table cellpadding=\"2\"><tr><td align=\"right\">" + "Problem Behavior" + "</td><td>" + problemBehaviorDropDownList.SelectedItem.Text + "</td></tr>" +
                            "<tr><td align=\"right\">" + "Date" + "</td><td>" + incidentDate + " " + ((formattedTime != "") ? Convert.ToDateTime(formattedTime).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture) : "" ) + "</td></tr>";

        // Each row pairs a page label with its value. SelectedItem is null for a list with no
        // items, so reading its Text would throw.
        sEmailBody = sEmailBody +
                     "<tr><td align=\"right\">" + incidentNumberLabel.Text + "</td><td>" + bIDtextbox + "</td></tr>" +
                     "<tr><td align=\"right\">" + referredByLabel.Text + "</td><td>" + referredByTextBox.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + "Location" + "</td><td>" + locationDropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + locationByLabel.Text + "</td><td>" + locationByTextBox.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + severityLabel.Text + "</td><td>" + severityDropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + weaponLabel.Text + "</td><td>" + weaponDropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + motivationLabel.Text + "</td><td>" + motivationDropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + action1Label.Text + "</td><td>" + action1DropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + action2Label.Text + "</td><td>" + action2DropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + secRestraintLabel.Text + "</td><td>" + secRestraintDropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + expulsionZeroToleranceLabel.Text + "</td><td>" + expulsionZeroToleranceDropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + unsafeChoiceLabel.Text + "</td><td>" + unsafeChoiceDropDownList.SelectedItem.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + removalLengthLabel.Text + "</td><td>" + removalLengthTextBox.Text + "</td></tr>" +
                     "<tr><td align=\"right\">" + removalDateLabel.Text + "</td><td>" + removalDateTextBox.Text + "</td></tr>";

        // Newlines in the comment become <br> so line breaks survive in HTML. This line closes the
        // inner detail table.
        sEmailBody = sEmailBody + "<tr><td align=\"right\">Comment 1</td><td>" + commentTextBox.Text.Replace("\n", "<br>") + "</td></tr>" + "</table>";

        // Closes the indent cell and the outer table opened above.
        sEmailBody = sEmailBody + "</td></tr></table>";

        // Declare a mail message
        MailMessage msg = new MailMessage();

        // Declare the recipient list
        string cc = "";

        // The advisor is the teacher whose TeacherNumber matches the student's HomeRoom. Empty
        // emails are filtered out in SQL, only the first row is used, and an invalid address is
        // skipped.
        if (cb_email_2.Checked == true)
        {
            string sEmailCommand = "SELECT t.Email FROM " + sStudentsTablename + " s" +
                            " JOIN " + sSysInfoTeachersTableName + " t " +
                            " ON s.HomeRoom = t.TeacherNumber " +
                            " WHERE s.StuRefNum = " + pStuRefNum + " AND t.Email != '';";
            DataTable dtEmailCommand = DataAccess.RunSqlQuerywithDataTable(sEmailCommand);
            if (dtEmailCommand.Rows.Count > 0)
            {
                cc = dtEmailCommand.Rows[0]["Email"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(cc))
                {
                    msg.CC.Add(cc);
                }
            }
        }
        // Find contact student file for email addresses.
        if (cb_email_1.Checked == true)
        {
            // Unlike the other tables, these two names are used as fixed, unscoped table names.
            // Only contact links with RecordType = 1 are selected, and each contact carries eight
            // email columns.
            string sStudentContactTablename = "StuContactRef";
            string sContactsTablename = "Contacts";

            // Declare a dt and load the resources to populate the email table.
            string getEmailCommand = "SELECT c.FamRefNum " +
                                    ", c.LastName " +
                                    ", c.FirstName " +
                                    ", Email AS ContactEmail1 " +
                                    ", Email2 AS ContactEmail2 " +
                                    ", Email3 AS ContactEmail3 " +
                                    ", Email4 AS ContactEmail4 " +
                                    ", Email5 AS ContactEmail5 " +
                                    ", Email6 AS ContactEmail6 " +
                                    ", Email7 AS ContactEmail7 " +
                                    ", Email8 AS ContactEmail8 " +
                                "FROM " + sContactsTablename + " c " +
                                "JOIN " + sStudentContactTablename + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "WHERE scr.RecordType = 1 " +
                                "AND scr.StuRefNum = " + Convert.ToInt64(sStuRefNum).ToString() + ";";
            DataTable dtEmailCommand = DataAccess.RunSqlQuerywithDataTable(getEmailCommand);

            // Each contact row can add up to eight addresses. Every valid trimmed one goes to To
            // and is appended to sEmailCopies with a trailing comma, so two valid addresses give
            // "first,second,". There is no duplicate check, so an address shared by two contacts
            // is added twice.
            for (int i = 0; i < dtEmailCommand.Rows.Count; i++)
            {
                string[] array0 = new string[8];
                array0[0] = dtEmailCommand.Rows[i]["ContactEmail1"].ToString();
                array0[1] = dtEmailCommand.Rows[i]["ContactEmail2"].ToString();
                array0[2] = dtEmailCommand.Rows[i]["ContactEmail3"].ToString();
                array0[3] = dtEmailCommand.Rows[i]["ContactEmail4"].ToString();
                array0[4] = dtEmailCommand.Rows[i]["ContactEmail5"].ToString();
                array0[5] = dtEmailCommand.Rows[i]["ContactEmail6"].ToString();
                array0[6] = dtEmailCommand.Rows[i]["ContactEmail7"].ToString();
                array0[7] = dtEmailCommand.Rows[i]["ContactEmail8"].ToString();

                for (int u = 0; u <= 7; u++)
                {
                    if (Common_thread_safe.IsValidEmailAddress(array0[u].Trim()))
                    {
                        msg.To.Add(array0[u].Trim());
                        sEmailCopies += array0[u].Trim() + ",";
                    }
                }
            }
        }
        // Find other contact email addresses.
        if (cb_email_4.Checked == true)
        {
            string sOtherEmailTableName = "StuContactRefOther";
            string sEmailCommand = "SELECT scro.EmailAddress FROM " +
                            sOtherEmailTableName + " scro WHERE scro.StuRefNum = " + pStuRefNum;
            DataTable dtEmailCommand = DataAccess.RunSqlQuerywithDataTable(sEmailCommand);

            // There should only be one email address here.
            if (dtEmailCommand.Rows.Count > 0)
            {
                // The single other-contact address is added as CC, not To, and only if it passes
                // validation.
                string sEmail = dtEmailCommand.Rows[0]["EmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(sEmail))
                {
                    msg.CC.Add(sEmail);
                }
            }
        }

        // Find the teacher emails
        if (cb_email_3.Checked == true)
        {
            // GetCurrentTermInfo rows are joined into a comma list for the IN clause, and the
            // trailing comma is trimmed: codes 1 and 2 give "1,2". When no rows come back, the
            // fixed fallback list is used instead.
            string sSgradesTablename = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string sCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string sCourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            DataTable dtCurrentTermInfo = GetCurrentTermInfo();
            string sTermInfoList = "";
            for (int i = 0; i < dtCurrentTermInfo.Rows.Count; i++)
            {
                sTermInfoList = sTermInfoList + dtCurrentTermInfo.Rows[i]["CurrentTermCode"].ToString() + ",";
            }
            if (!string.IsNullOrEmpty(sTermInfoList))
            {
                sTermInfoList = sTermInfoList.Substring(0, sTermInfoList.Length - 1);
            }
            else
            {
                sTermInfoList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }

            // The join runs from the student's schedule rows to courses, then to the section
            // matching both course and section within the listed terms, then to that section's
            // teacher. It is limited to the current building number. DISTINCT collapses repeats,
            // so a teacher with several sections of this student yields one row.
            string sEmailCommand = "SELECT DISTINCT s.StuRefNum, " +
                                "cs.Teacher AS TeacherNumber," + 
                                "t.Teacher," +
                                "t.Email," +
                "CONCAT(s.FirstName, ' ', s.LastName) AS FullName " +
                "FROM " + sStudentsTablename + " s " +
                "JOIN " + sSgradesTablename + " sg " +
                "ON s.StuRefNum = sg.StuRefNum " + 
                "JOIN " + sCoursesTablename + " c " +
                "ON c.CourseNum = sg.Courses " + 
                "JOIN " + sCourseSectionsTablename + " cs " +
                "ON cs.CourseNum = c.CourseNum " + 
                "AND cs.SectionID = sg.Sections " +
                "JOIN " + sSysInfoTeachersTableName + " t " +
                "ON cs.Teacher = t.TeacherNumber " +
                "WHERE s.StuRefNum = " + pStuRefNum +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                " AND cs.TermCode IN (" + sTermInfoList + ");";
            DataTable dtEmailCommand = DataAccess.RunSqlQuerywithDataTable(sEmailCommand);
            // Each teacher address that passes validation after trimming goes into CC; rows
            // without a valid address are skipped.
            for (int i = 0; i < dtEmailCommand.Rows.Count; i++)
            {
                string sTeacher = dtEmailCommand.Rows[i]["Teacher"].ToString();
                string sEmailAddress =  dtEmailCommand.Rows[i]["Email"].ToString().Trim();

                if (Common_thread_safe.IsValidEmailAddress(sEmailAddress))
                {
                    msg.CC.Add(sEmailAddress);
                }
            }
           
        }

        // Get the To and Reply To from the form.
        sEmailTo = email_to_text.Text;
        // The typed To list is split on commas, and each entry is trimmed and validated. Three
        // entries with one invalid give two To addresses, and the invalid one is dropped without
        // notice.
        sEmailReply = email_reply_text.Text;
        if (sEmailTo != "")
        {

            string[] sEmailTos = sEmailTo.Split(',');
            for (int i = 0; i < sEmailTos.Length; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(sEmailTos[i].Trim()))
                {
                    msg.To.Add(sEmailTos[i].Trim());
                }
            }
        }

        // The Reply-To field follows the same split, trim and validate rule, filling ReplyToList.
        if (sEmailReply != "")
        {
            string[] sEmailReplyTos = sEmailReply.Split(',');
            for (int i = 0; i < sEmailReplyTos.Length; i++)
            {
                if (Common_thread_safe.IsValidEmailAddress(sEmailReplyTos[i].Trim()))
                {
                    msg.ReplyToList.Add(sEmailReplyTos[i].Trim());
                }
            }
        }

        // -------------------------- SENDER SPECIFICATIONS -----------------

        // Use the admin sender address when it is valid.
        if (Common_thread_safe.IsValidEmailAddress(sSmtpServer))
        {
            // The display name comes from Common.GetSenderDisplayName for the license number.
            // Convert.ToInt16 throws if that number is not numeric or is outside the Int16 range.
            // When the address is invalid, From is left unset here.
            msg.From = new MailAddress(sSmtpServer, Common.GetSenderDisplayName(Convert.ToInt16(sLicNumber)));
        }

        // Don't make the call if there are no recipients.
        if (msg.To.Count > 0 || msg.CC.Count > 0)
        {

            // ------------------- SIGNATURE ----------------------------------
            int iAddedByUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection aconnection = new MySqlConnection(DataAccess.ConnectionString());
            string AutoSignature = Common_thread_safe.GetEmailSignatureOffice(iAddedByUserID, aconnection);

            // The body is ordered as editor content, two breaks, incident table, two breaks,
            // signature. The log detail below repeats this same order.
            msg.Subject = sSubjectMessageType;
            msg.Body = sCommunicationType + "<br><br>" + sEmailBody + "<br><br>" + AutoSignature;
            msg.IsBodyHtml = bIsHtml;
            msg.Priority = MailPriority.Normal;

            // sNoteF records the send outcome text, which feeds both the log detail and the Action
            // column of the Communication row.
            string sNoteF = "";
            string sResult1 = "";
            // -------------------- SEND MESSAGE -----------------------------
            if (!PrireTia.Common.SendEmail(msg, ref sResult1))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " +
                                                                                                                            sResult1 + "'); </script>", false);
                sNoteF = "Email Error:  " + sResult1;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                sNoteF = "Email Success";
            }

            // The log entry records the school year, school, sender user, each option's caption
            // and state, subject, recipients, full body and status. It is written for both success
            // and failure, but only when the message had recipients.
            string sDetail = "<table><tr><td><b>" + sSchoolYear + " " + sSchoolName + "(" + sLicNumber + ") Discipline Email sent by user: </b>" + sAddedBy + ". </td></tr>" +
                            "<tr><td><b>" + cb_email_1.Text + ":  </b>" + cb_email_1.Checked.ToString() + "</td></tr>" +
                            "<tr><td><b>" + cb_email_2.Text + ":  </b>" + cb_email_2.Checked.ToString() + "</td></tr>" +
                            "<tr><td><b>" + cb_email_3.Text + ":  </b>" + cb_email_3.Checked.ToString() + "</td></tr>" +
                            "<tr><td><b>" + cb_email_4.Text + ":  </b>" + cb_email_4.Checked.ToString() + "</td></tr>" +
                            "<tr><td><b>From:  </b>" + sSmtpServer + "</td></tr>" +
                            "<tr><td><b>Reply To Address:  </b>" + sSmtpServer + "</td></tr>" +
                            "<tr><td><b>Subject:  </b>" + sSubjectMessageType + "</td></tr>" +
                            "<tr><td><b>To:  </b>" + sEmailTo + "','" + sEmailCopies + "</td></tr>" +
                            "<tr><td><b>Cc:  </b>" + cc + "</td></tr>" +
                            "<tr><td><b>Body:  </b>" + sCommunicationType + "<br><br>" + sEmailBody + "<br><br>" + AutoSignature + "</td></tr>" +
                            "<tr><td><b>Status:  </b>" + sNoteF + "</td></tr>" +
                            "</table>";

            // The log write receives the license number and school-year label built above; the
            // numeric arguments are passed exactly as written here.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, sLicNumber, sSchoolYear, sDetail, 6, sAddedBy);

            // The inserted row links to the discipline record through DisciplineID. Its
            // DateAndTime is the quoted value or NULL built earlier, and UpdateDate is the
            // database's NOW(). The status and recipient texts go through MySqlHelper.EscapeString
            // before being spliced in, and Convert.ToInt32 throws if the record number is empty.
            if (cb_create_communication_record.Checked == true)
            {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + sCommunicationTablename +
                                " (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate)" +
                                " VALUES (" +
                                pStuRefNum + " , " + sDateAndTime + " , " + "'" + sReferredBy + "'" + " , '" + sSubjectMessageType + "'" +
                                " , 'Email Sent Status:  " + MySqlHelper.EscapeString(sNoteF) + "'" +
                                " , 'To:  " + MySqlHelper.EscapeString(sEmailTo) + "," + MySqlHelper.EscapeString(sEmailCopies) + "  Cc:  " + MySqlHelper.EscapeString(cc) + "'" +
                                " , " + Convert.ToInt32(sRecordNumber).ToString() + " , NOW()); ");
            }

        }
    }

    /// <summary>
    /// The order matters: the posted file is buffered first, then every buffered file is saved as
    /// pending, and only afterwards are the lists emptied. Without the clearing, files would be
    /// saved again on the next upload.
    /// </summary>
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        if (fu_downloadable_file != null)
        {
            // Add in the grabbed files to the list.
            if (fu_downloadable_file.HasFile)
            {
                // The name is cleaned here and again when saving. The content type comes from the
                // browser's posted value.
                uploaded_file_name.Add(Common_thread_safe.StringCleaner(fu_downloadable_file.FileName));
                uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                // The whole upload stream is read into one byte array held in memory.
                uploadedFiles.Add(new BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((int)fu_downloadable_file.PostedFile.InputStream.Length));
                // Rebinds the saved-file repeater right away; it does not touch the pending
                // buffer.
                UpdateRemoveFiles();
            }

            // Save the upload file.
            short sSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            short sNextSchoolYear = (short)(sSchoolYear + 1);
            string yearString = String.Format("{0:00}{1:00}", sSchoolYear % 100, sNextSchoolYear % 100);
            string saddedby = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            string sStudRefNumber = ((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
            // The record number is parsed as Int16 before being stored in an int, so values above
            // 32767 throw OverflowException.
            int iRefTableKey = Convert.ToInt16(((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
            string sTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

            // Each buffered file is saved against lbl_file_key and the record number, and a -1
            // return means the save failed. Every failure uses the same script key, so
            // ScriptManager registers only one alert per request.
            if (uploadedFiles != null && uploadedFiles.Count > 0)
            {
                for (int i = 0; i < uploadedFiles.Count; i++)
                {
                    if (FileAttachment.SaveUploadPendingFile(lbl_file_key.Text.ToString(), Common_thread_safe.StringCleaner(uploaded_file_name[i]), uploaded_file_type[i], saddedby, iRefTableKey, uploadedFiles[i]) == -1)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }

        // Update the PDS - Formview Files datatable
        update_formview_files();

        // Empties the in-memory lists, then ClearFileUploadVariables also places new empty lists
        // in view state.
        uploadedFiles.Clear();
        uploaded_file_name.Clear();
        uploaded_file_type.Clear();

        ClearFileUploadVariables();

        // The startup script calls Show_FileRw once after the next client load, then unhooks
        // itself so later partial postbacks do not run it again.
        string popScript = "function f(){Show_FileRw(); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", popScript, true);
    }

    /// <summary>
    /// Puts fresh empty lists under the three view state keys, replacing whatever was stored there.
    /// </summary>
    protected void ClearFileUploadVariables()
    {
        // Add the viewstate back in for the table.
        ViewState["UploadedFiles"] = new List<byte[]>();
        ViewState["file_name"] = new List<string>();
        ViewState["file_type"] = new List<string>();
    }

    protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton lbtn = (LinkButton)sender;
        // Parsing the argument as int and back to text makes a non-numeric CommandArgument throw
        // before any SQL runs.
        string sFileUploadID = int.Parse(lbtn.CommandArgument.ToString()).ToString();
        string sUploadedFilesTablename = "uploadedfiles";

        // The row is soft-deleted by flipping isDeleted to 1 or 0 rather than being removed, and
        // the link text is switched to match the new state.
        if (lbtn.Text == "(Remove File)")
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + sUploadedFilesTablename + " SET isDeleted = 1 WHERE FileUploadID = " + sFileUploadID + ";");
            lbtn.Text = "Add File";
        }
        else
        {
            DataAccess.RunNonQueryTransaction("UPDATE " + sUploadedFilesTablename + " SET isDeleted = 0 WHERE FileUploadID = " + sFileUploadID + ";");
            lbtn.Text = "Remove File";
        }

        // UpdateRemoveFiles already calls update_formview_files, so that refresh runs twice on
        // this path.
        UpdateRemoveFiles();
        // Reslice
        update_formview_files();
    }

    /// <summary>
    /// Pending files are removed with a hard DELETE on the row with the matching FileUploadID, and
    /// both file lists are then rebound.
    /// </summary>
    protected void lb_remove_pending_file_Click(object sender, EventArgs e)
    {
        LinkButton lbtn = (LinkButton)sender;
        int sFileUploadID = int.Parse((sender as LinkButton).CommandArgument);
        string sUploadedFilesTablename = "uploadedpendingfiles";

        DataAccess.RunNonQueryTransaction("DELETE FROM " + sUploadedFilesTablename + " WHERE FileUploadID = " + sFileUploadID.ToString() + ";");

        UpdateRemoveFiles();
        // Reslice
        update_formview_files();
    }

    /// <summary>
    /// Rebinds rpt_remove_files with the saved files of the current discipline record. The LEFT
    /// JOIN means an existing record with no files still returns one row whose file columns are
    /// null. The record number is parsed as Int16, as in the upload handler.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        short sSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int iRefTableKey = Convert.ToInt16(((System.Web.UI.WebControls.TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
        string yearString = String.Format("{0:00}{1:00}", sSchoolYear % 100, (sSchoolYear + 1) % 100);
        string sTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string sUploadedFilesTablename = "uploadedfiles";

        // The join keeps only files whose StuRefNum, RefTableKey and TableName all match the
        // record, so files of other records or tables never appear.
        DataTable dtfiles = DataAccess.RunSqlQuerywithDataTable("SELECT u.FileUploadID " +
                                                                        ", u.FileName" +
                                                                        ", u.isDeleted" +
                                                                        " FROM " + sTableName + " v" +
                                                                        " LEFT JOIN " + sUploadedFilesTablename + " u" + 
                                                                        " ON v.StuRefNum = u.StuRefNum" +
                                                                        " AND u.RefTableKey = v.AutoSequenceID" +
                                                                        " AND TableName = " + "'" + sTableName + "'" +
                                                                        " WHERE v.StuRefNum = " + pStuRefNum +
                                                                        " AND v.AutoSequenceID = " + iRefTableKey.ToString() + ";");

        rpt_remove_files.DataSource = dtfiles;
        rpt_remove_files.DataBind();

        // Update the PDS - Formview Files datatable
        update_formview_files();
    }

    /// <summary>
    /// Hooks each item's link to the download handler and registers it as a full postback control.
    /// A partial postback cannot carry the binary file response written by the handler.
    /// </summary>
    protected void rpt_file_attachment_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        LinkButton lb = (e.Item.FindControl("lb_file_attachment") as LinkButton);
        if (lb != null)
        {
            lb.Click += new EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb);
        }
    }

    /// <summary>
    /// The pending repeater's links are wired to the same lb_file_attachment_Click handler and also
    /// registered for full postback.
    /// </summary>
    protected void rpt_pending_file_attachment_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        LinkButton lb = (e.Item.FindControl("lb_file_attachment") as LinkButton);
        if (lb != null)
        {
            lb.Click += new EventHandler(lb_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb);
        }
    }

    /// <summary>
    /// Looks up a saved file by ID, limited to the current student and the Discipline table name,
    /// and streams its bytes as an attachment. Response.End stops the rest of the page from
    /// rendering after the file is sent.
    /// </summary>
    protected void lb_file_attachment_Click(object sender, EventArgs e)
    {
        short sSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int sFileUploadID = int.Parse((sender as LinkButton).CommandArgument);

        string yearString = String.Format("{0:00}{1:00}", sSchoolYear % 100, (sSchoolYear + 1) % 100);
        string sTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string sUploadedFilesTablename = "uploadedfiles";
        string sStuRefNum = pStuRefNum;

        // Download the file, show the open dialog box with the user.
        DataTable dtDownloadFile = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + sUploadedFilesTablename +
                                        " WHERE StuRefNum = " + sStuRefNum +  " AND TableName = '" + sTableName + "' " + "AND FileUploadID = " + sFileUploadID.ToString() + ";");

        if (dtDownloadFile.Rows.Count != 0)
        {
            string sFileName = dtDownloadFile.Rows[0]["FileName"].ToString();
            string sFileType = dtDownloadFile.Rows[0]["FileType"].ToString();
            // The cast to byte[] throws if FileContent is null in the row.
            byte[] sFileContent = (byte[])dtDownloadFile.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            // The stored file name is quoted in the Content-Disposition header, and the stored
            // FileType becomes the response content type.
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + sFileName + "\"");
            Response.ContentType = sFileType;
            Response.BinaryWrite(sFileContent);
            Response.Flush();
            Response.End();
        }
        else
        {
            // With no matching row, the user gets a browser alert instead of a download.
            ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Streams a pending file, but only if its FileKey equals this page's lbl_file_key, so pending
    /// files saved under another key are not found.
    /// </summary>
    protected void lb_pending_file_attachment_Click(object sender, EventArgs e)
    {
        short sSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int sFileUploadID = int.Parse((sender as LinkButton).CommandArgument);

        string sUploadedFilesTablename = "uploadedpendingfiles";
        string sFileKey = lbl_file_key.Text.ToString();

        // Download the file, show the open dialog box with the user.
        DataTable dtDownloadFile = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + sUploadedFilesTablename +
                                        " WHERE FileUploadID = " + sFileUploadID.ToString() + " AND FileKey = '" + sFileKey + "';");

        if (dtDownloadFile.Rows.Count != 0)
        {
            string sFileName = dtDownloadFile.Rows[0]["FileName"].ToString();
            string sFileType = dtDownloadFile.Rows[0]["FileType"].ToString();
            byte[] sFileContent = (byte[])dtDownloadFile.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + sFileName + "\"");
            Response.ContentType = sFileType;
            Response.BinaryWrite(sFileContent);
            Response.Flush();
            Response.End();
        }
        else
        {
            // Shown when the ID and key pair matches no pending row.
            ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }
}
