/*
 * Builds and sends a discipline-incident notification email for the student in the page's form
 * view, then records that it was sent. Incident values come from controls inside fv_main, and
 * recipient choices come from check boxes in pnl_email. The method renders the values as an HTML
 * table and gathers recipients from database lookups (homeroom teacher, primary contacts, student,
 * scheduled teachers) and from the To and Reply To text boxes. Mail goes out only when at least
 * one To or Cc address was added. The outcome is then written to the external communication log
 * and, if that box is checked, inserted as a communication record row. The page members pStuRefNum
 * and pDistrictTimeZoneText and the session key schoolSpecsYear are read here and must already
 * hold usable values.
 */
using System;
using System.Net.Mail;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using ZENRETIXMessageSender.Core;
using System.Data;
using MySql.Data.MySqlClient;
using Hangfire;
using System.Linq;
using DataAccess = TelmeLio.DataAccess;
using Common = PrireTia.Common;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web;
using System.Web.UI.HtmlControls;
using SqlGenericFunctions = TelmeLio.SqlGenericFunctions;
using GalmeNia;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{

    // --------------------------------------------------------------------
    // Purpose:   Send the email notification, write it to the log table, and write it the communication record if the box is checked.
    // --------------------------------------------------------------------
    protected void Send_Email_Full()
    {

        // Student and teacher tables are resolved per school year, while the communication table
        // is resolved per year and building, so every query below targets the current year's data.
        string vStudent_Information_Table = SqlTableDefinitions.GetAYearTablename("Students");
        string vTeacher_Information_Table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string vCommunication_Record_Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Communication");

        // Get the page's email controls and determine the values the check boxes to check if the email needs to be sent
        CheckBox vPrimary_Contact = (CheckBox)pnl_email.FindControl("cb_email_primary_contact");
        // Each box's Checked state is captured here for recipient selection; the log text later
        // reads the same controls again, so both reflect the same postback.
        bool Email_Primary_Contact = vPrimary_Contact.Checked;
        CheckBox vAdvisor = (CheckBox)pnl_email.FindControl("cb_email_advisor");
        bool Email_Advisor = vAdvisor.Checked;
        CheckBox vTeachers = (CheckBox)pnl_email.FindControl("cb_email_Teachers");
        bool Email_Teachers = vTeachers.Checked;
        CheckBox vStudent = (CheckBox)pnl_email.FindControl("cb_email_student");
        bool Email_Student = vStudent.Checked;
        CheckBox vCommRecord = (CheckBox)pnl_email.FindControl("cb_communication_record");
        RadEditor vEmailMessage = (RadEditor)pnl_email.FindControl("rad_editor_email_body");
        TextBox vToAddress = (TextBox)pnl_email.FindControl("txt_email_to");
        TextBox vReplyToAddress = (TextBox)pnl_email.FindControl("txt_reply_to");
        string To_Address = "";
        string Report_To_Address = "";
        string To_List_Name = "";
        // The editor's content forms the top of the email body; the generated incident table and
        // the signature are appended after it when the body is assembled.
        string Email_Message = vEmailMessage.Content;
        string SendingUser = CurrentUserSettings.GetCurrentUserSettings().UserName;
        string SchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string SchoolCode = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Discipline_Record_ID serves two purposes: it looks up a stored incident date, and it is
        // written as DisciplineID in the communication record. It is parsed with Convert.ToInt32
        // only in the date fallback, so a non-numeric value throws there.
        string Discipline_Record_ID = ((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text;
        string vStuRefNum = ((TextBox)fv_main.Row.FindControl("txt_sturefnum")).Text;
        // Get the data controls from the record and get their values
        TextBox vIncidentDate = (TextBox)fv_main.FindControl("txt_date");
        TextBox vIncidentTime = (TextBox)fv_main.FindControl("txt_time");
        Label vReferred1 = (Label)fv_main.FindControl("lbl_referred_by");
        TextBox vReferred2 = (TextBox)fv_main.FindControl("txt_referred_by");
        Label vLocation1 = (Label)fv_main.FindControl("lbl_location_by");
        TextBox vLocation2 = (TextBox)fv_main.FindControl("txt_location_by");
        TextBox vComment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
        PlaceHolder vPBIS_1 = (PlaceHolder)fv_main.FindControl("ph_pbis_1");
        PlaceHolder vPBIS_2 = (PlaceHolder)fv_main.FindControl("ph_pbis_2");
        PlaceHolder vPBIS_3 = (PlaceHolder)fv_main.FindControl("ph_pbis_3");
        PlaceHolder vPbis_4 = (PlaceHolder)fv_main.FindControl("ph_incident_location");
        DropDownList vProblemBehavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
        DropDownList vAction1 = (DropDownList)fv_main.FindControl("ddl_action1");
        DropDownList vAction2 = (DropDownList)fv_main.FindControl("ddl_action2");
        Label vBehaviorIncidentNumber1 = (Label)fv_main.FindControl("lbl_behavior_incident_number");
        // The incident number box is searched inside the first PBIS placeholder rather than
        // fv_main itself; its text is read even when that placeholder is hidden.
        TextBox vBehaviorIncidentNumber2 = (TextBox)vPBIS_1.FindControl("txt_behavior_incident_number");
        Label vIncident1 = (Label)fv_main.FindControl("lbl_incident_location");
        DropDownList vIncident1DDL = (DropDownList)fv_main.FindControl("ddl_incident_location");
        Label vInstructFormat1 = (Label)fv_main.FindControl("lbl_instructional_format");
        DropDownList vInstructFormatDDL = (DropDownList)fv_main.FindControl("ddl_instructional_format");
        Label vSeverity1 = (Label)fv_main.FindControl("lbl_severity");
        DropDownList vSeverityDDL = (DropDownList)fv_main.FindControl("ddl_severity");
        Label vWeapon1 = (Label)fv_main.FindControl("lbl_weapon");
        DropDownList vWeaponDDL = (DropDownList)fv_main.FindControl("ddl_weapon");
        Label vMotivation1 = (Label)fv_main.FindControl("lbl_motivation");
        DropDownList vMotivationDDL = (DropDownList)fv_main.FindControl("ddl_motivation");
        Label vOtherAction1 = (Label)fv_main.FindControl("lbl_action1");
        Label vOtherAction2 = (Label)fv_main.FindControl("lbl_action2");
        Label vSRAction = (Label)fv_main.FindControl("lbl_seclusion_restraint");
        DropDownList vSRActionDDL = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
        Label vEZTActionLbl = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
        DropDownList vEZTActionDDL = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
        Label vUnsafeChoiceLbl = (Label)fv_main.FindControl("lbl_unsafe_choice");
        DropDownList vUnsafeChoiceDDL = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
        Label vRemovalLengthLbl = (Label)fv_main.FindControl("lbl_removal_length");
        TextBox vRemovalLengthTXT = (TextBox)fv_main.FindControl("txt_removal_length");
        Label vRemovalDateLbl = (Label)fv_main.FindControl("lbl_removal_date");
        TextBox vRemovalDateTXT = (TextBox)fv_main.FindControl("txt_removal_date");

        // Determine the incident number, referred by, date/time, location, and comment values
        string Incident_Number = vBehaviorIncidentNumber2.Text;
        string Incident_Date = vIncidentDate.Text;
        string Incident_Date_And_Time = "";
        string Incident_Time = vIncidentTime.Text;
        Incident_Time = Incident_Time.Trim();
        string Incident_Time2 = "";
        // Incident_Date_And_Time ends up as a ready-made SQL fragment used only in the INSERT. A
        // blank date gives the bare literal NULL, a date alone gives a quoted MySQL date, and a
        // date plus time gives a quoted MySQL date-time converted to the server's zone.
        if (Incident_Date != "")
        {
            Incident_Date_And_Time = Incident_Date;
            if (Incident_Time != "")
            {
                // The time text is parsed and re-rendered in 24-hour form, e.g. "2:30 PM" becomes
                // "14:30:00". Convert.ToDateTime throws a FormatException if the text cannot be
                // parsed.
                DateTime tempIncidentDateAndTime = Convert.ToDateTime(Incident_Time);
                Incident_Time2 = tempIncidentDateAndTime.ToString("HH:mm:ss");
                Incident_Date_And_Time += " " + Incident_Time2;
                // The combined date and time is treated as district time and shifted to the
                // server's local zone. FindSystemTimeZoneById throws if pDistrictTimeZoneText
                // names no known zone. The shifted value is rendered with the current culture
                // before being reformatted for MySQL.
                Incident_Date_And_Time = Common_thread_safe.ReformatDateTimeForMySQL(TimeZoneInfo.ConvertTime(Convert.ToDateTime(Incident_Date_And_Time), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString()); // convert DateAndTime time from district timezone to local timezone
                // The already reformatted value passes through ReformatDateTimeForMySQL once more.
                // It is then escaped and wrapped in single quotes so it can be concatenated
                // straight into the INSERT.
                Incident_Date_And_Time = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateTimeForMySQL(Incident_Date_And_Time)) + "'";
            }
            else
            {
                Incident_Date_And_Time = "'" + MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(Incident_Date_And_Time)) + "'";
            }
        }
        else
        {
            Incident_Date_And_Time = "NULL";
        }
        string Referred_By = vReferred2.Text;
        // Only the value stored in the communication record is cleaned; the email shows the raw
        // referral text from vReferred2.
        Referred_By = Common_thread_safe.StringCleaner(Referred_By);
        string Location_By = vLocation2.Text;
        string Bldg_Name = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // Produces a range label, so a session value N gives "N-(N+1)". A missing session value
        // converts to 0, which yields "0-1".
        string yearVal = Convert.ToInt32(Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(Session["schoolSpecsYear"]) + 1);
        string[] MDY = new string[5];

        MDY[0] = DateTime.Now.Date.Month.ToString();
        MDY[1] = "/";
        MDY[2] = DateTime.Now.Date.Day.ToString();
        MDY[3] = "/";
        MDY[4] = DateTime.Now.Date.Year.ToString();
        string Todays_Date = String.Concat(MDY);

        ///Set Default Values
        string Incident_Date2 = vIncidentDate.Text.Trim();

        // When the date box is blank but a record ID exists, the stored DateAndTime is used for
        // the email's Date row. It is formatted month/day/year with unpadded month and day. This
        // affects only the email text; the SQL fragment built above stays NULL.
        if (Incident_Date2 == "" && Discipline_Record_ID != "")
        {
            string Discipline_Table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
            DataTable vincDateTable = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS dDate FROM " + Discipline_Table + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(vStuRefNum) + "' AND AutoSequenceID = " + Convert.ToInt32(Discipline_Record_ID) + " AND DateAndTime IS NOT NULL;");
            // With no row, or with a NULL stored date, Incident_Date2 stays empty and the Date row
            // shows only the time, if any.
            if (vincDateTable.Rows.Count > 0)
            {
                Incident_Date2 = vincDateTable.Rows[0]["dDate"].ToString();
            }
        }

        //////////////////////////////////////////////////////
        /// Create the email message and email address objects
        string Subject_Line = "New Discipline Record";
        bool Send_As_HTML = true;
        // Indexing Rows[0] requires the admin settings table to contain at least one row; an empty
        // table throws here.
        string Sending_From_Address = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();
        string Email_Message2 = "<table><tr><td>This email is to inform you a discipline record has been created for " + lbl_student_name_data.Text.Trim() + ".  The details are listed below.</td></tr></table><br /><big>Incident Details:</big><table><tr><td width=\"40\">&nbsp;</td><td>";
        // The time is shown in invariant 12-hour form, e.g. "14:30:00" renders as "2:30 PM". An
        // empty time leaves just the date. Each SelectedItem.Text call in this table expects its
        // list to have a selected item.
        Email_Message2 += "<table cellpadding=\"2\">" +
                              "<tr><td align=\"right\">Problem Behavior</td><td>" + vProblemBehavior.SelectedItem.Text + "</td></tr>" +
                              "<tr><td align=\"right\">Date</td><td>" + Incident_Date2 + " " + (Incident_Time2 != "" ? Convert.ToDateTime(Incident_Time2).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture) : "") + "</td></tr>";
        // Each optional block of rows is added only while its placeholder is visible, so the email
        // mirrors which PBIS sections the form is currently showing.
        if (vPBIS_1.Visible)
        {
            Email_Message2 = Email_Message2 + "<tr><td align=\"right\">" + vBehaviorIncidentNumber1.Text + "</td><td>" + Incident_Number + "</td></tr>";
        }
        Email_Message2 = Email_Message2 +
                                "<tr><td align=\"right\">" + vReferred1.Text + "</td><td>" + vReferred2.Text + "</td></tr>";
        // This block uses a fixed "Location" caption rather than the vIncident1 label text,
        // followed by the instructional format row.
        if (vPbis_4.Visible)
        {
            Email_Message2 = Email_Message2 +
                                "<tr><td align=\"right\">" + "Location" + "</td><td>" + vIncident1DDL.SelectedItem.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vInstructFormat1.Text + "</td><td>" + vInstructFormatDDL.SelectedItem.Text + "</td></tr>";
        }
        Email_Message2 = Email_Message2 +
                                "<tr><td align=\"right\">" + vLocation1.Text + "</td><td>" + Location_By + "</td></tr>";
        if (vPBIS_2.Visible)
        {
            Email_Message2 = Email_Message2 +
                                "<tr><td align=\"right\">" + vSeverity1.Text + "</td><td>" + vSeverityDDL.SelectedItem.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vWeapon1.Text + "</td><td>" + vWeaponDDL.SelectedItem.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vMotivation1.Text + "</td><td>" + vMotivationDDL.SelectedItem.Text + "</td></tr>";
        }
        Email_Message2 = Email_Message2 +
                                "<tr><td align=\"right\">" + vOtherAction1.Text + "</td><td>" + vAction1.SelectedItem.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vOtherAction2.Text + "</td><td>" + vAction2.SelectedItem.Text + "</td></tr>";
        if (vPBIS_3.Visible)
        {
            Email_Message2 = Email_Message2 +
                                "<tr><td align=\"right\">" + vSRAction.Text + "</td><td>" + vSRActionDDL.SelectedItem.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vEZTActionLbl.Text + "</td><td>" + vEZTActionDDL.SelectedItem.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vUnsafeChoiceLbl.Text + "</td><td>" + vUnsafeChoiceDDL.SelectedItem.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vRemovalLengthLbl.Text + "</td><td>" + vRemovalLengthTXT.Text + "</td></tr>" +
                                "<tr><td align=\"right\">" + vRemovalDateLbl.Text + "</td><td>" + vRemovalDateTXT.Text + "</td></tr>";
        }
        // Line breaks in the comment are turned into <br> tags so they survive in the HTML body.
        Email_Message2 = Email_Message2 +
                                "<tr><td align=\"right\">" + "Comment 1" + "</td><td>" + vComment1.Text.Replace("\n", "<br>") + "</td></tr>" +
                            "</table>";
        Email_Message2 += "</td></tr></table>";
        MailMessage Email_Object = new MailMessage();
        string Additional_Email_To_Address = "";

        // Determine which email recipents get the email using the check boxes
        // --------------------  Advisor Email to Address
        string vAddresses = "";
        // Joins the student's HomeRoom to a teacher number and takes only the first returned row
        // with a non-empty email, adding it as Cc. pStuRefNum is concatenated unquoted.
        // Additional_Email_To_Address keeps the fetched text even if validation fails, and that
        // text is what the log and communication record show as Cc.
        if (Email_Advisor == true)
        {
            DataTable temp = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT t.Email 
                FROM " + vStudent_Information_Table + @" s
                JOIN " + vTeacher_Information_Table + @" t ON s.HomeRoom = t.TeacherNumber
                WHERE s.StuRefNum = " + pStuRefNum + @"
                AND t.Email != '';");
            if (temp.Rows.Count > 0)
            {
                Additional_Email_To_Address = temp.Rows[0]["Email"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(Additional_Email_To_Address))
                {
                    Email_Object.CC.Add(Additional_Email_To_Address);
                }
            }
        }
        // --------------------  Primary Contact Email to Address
        if (Email_Primary_Contact == true)
        {
            // These contact table names are fixed strings, unlike the year-specific names used
            // elsewhere. The query returns every contact linked to the student with RecordType 1,
            // together with its eight email columns.
            string tabnameStuContactRef = "StuContactRef";
            string tabnameContacts = "Contacts";
            DataTable temp = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT c.FamRefNum 
                , c.LastName 
                , c.FirstName 
                , Email AS ContactEmail1 
                , Email2 AS ContactEmail2 
                , Email3 AS ContactEmail3 
                , Email4 AS ContactEmail4 
                , Email5 AS ContactEmail5 
                , Email6 AS ContactEmail6 
                , Email7 AS ContactEmail7 
                , Email8 AS ContactEmail8
                FROM " + tabnameContacts + @" c
                JOIN " + tabnameStuContactRef + @" scr ON c.FamRefNum = scr.FamRefNum
                WHERE scr.RecordType = 1
                AND scr.StuRefNum = '" + MySqlHelper.EscapeString(vStuRefNum) + "';");

            // Convert the address into a list of addresses and build up the to_address variable
            for (int ri = 0; ri < temp.Rows.Count; ri++)
            {
                // The eight slots match the eight aliased email columns. Every valid address is
                // added to To and also appended to vAddresses with a trailing comma, so two valid
                // addresses give "first,second,".
                string[] parentEmail = new string[8];
                parentEmail[0] = temp.Rows[ri]["ContactEmail1"].ToString();
                parentEmail[1] = temp.Rows[ri]["ContactEmail2"].ToString();
                parentEmail[2] = temp.Rows[ri]["ContactEmail3"].ToString();
                parentEmail[3] = temp.Rows[ri]["ContactEmail4"].ToString();
                parentEmail[4] = temp.Rows[ri]["ContactEmail5"].ToString();
                parentEmail[5] = temp.Rows[ri]["ContactEmail6"].ToString();
                parentEmail[6] = temp.Rows[ri]["ContactEmail7"].ToString();
                parentEmail[7] = temp.Rows[ri]["ContactEmail8"].ToString();

                for (int r = 0; r <= 7; r++)
                {
                    if (Common_thread_safe.IsValidEmailAddress(parentEmail[r].Trim()))
                    {
                        Email_Object.To.Add(parentEmail[r].Trim());
                        vAddresses = vAddresses + parentEmail[r].Trim() + ",";
                    }
                }
            }
        }
        // --------------------  Student Email to Address
        if (Email_Student == true)
        {
            // Only the first row returned for the student is used. A valid address is added as Cc;
            // an invalid or missing one is skipped silently.
            string tabnameStuContactRefOther = "StuContactRefOther";
            DataTable temp = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT scro.EmailAddress                                
                FROM " + tabnameStuContactRefOther + @" scro
                WHERE scro.StuRefNum = " + pStuRefNum);

            if (temp.Rows.Count > 0)
            {
                string Student_Email = temp.Rows[0]["EmailAddress"].ToString();
                if (Common_thread_safe.IsValidEmailAddress(Student_Email))
                {
                    Email_Object.CC.Add(Student_Email);
                }
            }
        }
        // --------------------  Teachers Email to Address
        if (Email_Teachers == true)
        {
            // Teachers are found through the student's schedule rows, joined to courses and
            // sections and then to the teacher table, restricted to the current building and the
            // selected term codes.
            string tabnameScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string tabnameCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string tabnameCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

            // grab current term; if null, use default values
            DataTable currentTerms = GetCurrentTermInfo();

            // Term codes are joined with commas and the trailing comma is removed, so codes 1 and
            // 2 give "1,2," and then "1,2". If GetCurrentTermInfo returns no rows, the fixed
            // fallback list is used instead.
            string termList = "";
            for (int i = 0; i < currentTerms.Rows.Count; i++)
            {
                termList += currentTerms.Rows[i]["CurrentTermCode"].ToString() + ",";
            }

            if (!string.IsNullOrEmpty(termList))
            {
                termList = termList.Substring(0, termList.Length - 1);
            }
            else
            {
                termList = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35";
            }

            // The term list is placed inside IN (...) unquoted, so each code must be valid as a
            // bare SQL value.
            DataTable temp = DataAccess.RunSqlQuerywithDataTable(
                @"SELECT DISTINCT 
                  s.StuRefNum 
                , cs.Teacher AS TeacherNumber
                , t.Teacher 
                , t.Email
                , CONCAT(s.FirstName, ' ', s.LastName) AS FullName
                FROM " + vStudent_Information_Table + @" s
                JOIN " + tabnameScheduleGrades + @" sg ON s.StuRefNum = sg.StuRefNum
                JOIN " + tabnameCourses + @" c ON c.CourseNum = sg.Courses 
                JOIN " + tabnameCourseSections + @" cs ON cs.CourseNum = c.CourseNum AND cs.SectionID = sg.Sections
                JOIN " + vTeacher_Information_Table + @" t ON cs.Teacher = t.TeacherNumber 
                WHERE s.StuRefNum = " + pStuRefNum + @"
                AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + @"
                AND cs.TermCode IN (" + termList + ");");

            // Every returned row's email is trimmed and validated separately. Each valid one is
            // added as Cc, so a teacher on several returned rows can be added more than once.
            for (int ri = 0; ri < temp.Rows.Count; ri++)
            {
                string Teacher_Name = temp.Rows[ri]["Teacher"].ToString();
                string Teacher_Email = (temp.Rows[ri]["Email"].ToString()).Trim();
                if (Common_thread_safe.IsValidEmailAddress(Teacher_Email))
                {
                    Email_Object.CC.Add(Teacher_Email);
                }
            }

        }

        // Create email address objects
        To_Address = vToAddress.Text;
        Report_To_Address = vReplyToAddress.Text;

        // Format any email recipents from the text boxes and build up a list of email addresses
        if (To_Address != "")
        {
            // The To box is split on commas, and each entry is trimmed and validated. Invalid
            // entries are dropped without any message, so a list holding one valid and one
            // malformed entry adds only the valid one.
            string[] to_list = To_Address.Split(',');
            for (int index = 0; index < to_list.Length; index++)
            {
                if (Common_thread_safe.IsValidEmailAddress(to_list[index].Trim()))
                {
                    Email_Object.To.Add(to_list[index].Trim());
                }
            }
        }
        if (Report_To_Address != "")
        {
            // Reply To entries go through the same split, trim and validate steps, and feed the
            // message's ReplyToList.
            string[] report_to_list = Report_To_Address.Split(',');
            for (int index = 0; index < report_to_list.Length; index++)
            {
                if (Common_thread_safe.IsValidEmailAddress(report_to_list[index].Trim()))
                {
                    Email_Object.ReplyToList.Add(report_to_list[index].Trim());
                }
            }
        }
        // From is set only when the configured sender is a valid address, with a display name
        // looked up from the school code. Otherwise From is left unset. Convert.ToInt16 throws if
        // the code is not a 16-bit number.
        if (Common_thread_safe.IsValidEmailAddress(Sending_From_Address))
        {
            Email_Object.From = new MailAddress(Sending_From_Address, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(SchoolCode)));
        }
        // Only send the email if there is one or more recpients in the to address or the cc address
        if (Email_Object.To.Count != 0 || Email_Object.CC.Count != 0)
        {
            // Reply To entries do not count toward this check. With no To or Cc addresses, nothing
            // is sent, logged or recorded, and the user sees no alert.
            int vUserID = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection cn = new MySqlConnection(DataAccess.ConnectionString());
            // A new connection object is created and passed to the signature lookup, which uses
            // the current user's ID.
            string signature = Common_thread_safe.GetEmailSignatureOffice(vUserID, cn);

            // Add in the email message to the end of the email edit window copy
            string Email_Message_Full = Email_Message + "<br><br>" + Email_Message2 + "<br><br>" + signature;

            // Create the email object components
            Email_Object.Subject = Subject_Line;
            // The body is assembled from the editor text, the incident table and the signature,
            // each separated by two line breaks, and is sent as HTML with normal priority.
            Email_Object.Body = Email_Message_Full;
            Email_Object.IsBodyHtml = Send_As_HTML;
            Email_Object.Priority = MailPriority.Normal;

            // Actually send the email
            string error_message = "";
            string Status = "";
            // SendEmail reports failure through its return value and fills error_message by
            // reference. Both outcomes register a JavaScript alert and set a Status string, which
            // the log and communication record then store.
            if (!Common.SendEmail(Email_Object, ref error_message))
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + error_message + "'); </script>", false);
                Status = "Email Error:  " + error_message;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                Status = "Email Success";
            }

            // Build the string for the communication log table
            string logdetailstr = "<table>" +
                                    "<tr><td><b>" + yearVal + " " + SchoolName + "(" + SchoolCode + ") Discipline Email sent by user: </b>" + SendingUser + ". </td></tr>" +
                                    "<tr><td><b>" + vPrimary_Contact.Text + ":  </b>" + vPrimary_Contact.Checked.ToString() + "</td></tr>" +
                                    "<tr><td><b>" + vAdvisor.Text + ":  </b>" + vAdvisor.Checked.ToString() + "</td></tr>" +
                                    "<tr><td><b>" + vTeachers.Text + ":  </b>" + vTeachers.Checked.ToString() + "</td></tr>" +
                                    "<tr><td><b>" + vStudent.Text + ":  </b>" + vStudent.Checked.ToString() + "</td></tr>" +
                                    "<tr><td><b>From:  </b>" + Sending_From_Address + "</td></tr>" +
                                    "<tr><td><b>Reply To Address:  </b>" + Sending_From_Address + "</td></tr>" +
                                    "<tr><td><b>Subject:  </b>" + Subject_Line + "</td></tr>" +
                                    "<tr><td><b>To:  </b>" + To_Address + "','" + vAddresses + "</td></tr>" +
                                    "<tr><td><b>Cc:  </b>" + Additional_Email_To_Address + "</td></tr>" +
                                    "<tr><td><b>Body:  </b>" + Email_Message_Full + "</td></tr>" +
                                    "<tr><td><b>Status:  </b>" + Status + "</td></tr>" +
                                "</table>";

            // See if the "write to communication record" is checked. If so write the communication record.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, SchoolCode, yearVal, logdetailstr, (short)6, SendingUser);
            // By this point the external communication log has been written whatever the box
            // state, with the checkbox states, sender, subject, recipients, full body and status.
            // Only the row insert below depends on the communication record box.
            if (vCommRecord.Checked)
            {
                // The Reason column stores the subject line and Action stores the send status.
                // Detail holds the To box text, the primary-contact addresses and the advisor Cc.
                // DateAndTime is the fragment built earlier, either quoted or NULL. DisciplineID
                // receives the record ID as a quoted string, and UpdateDate is set by NOW().
                DataAccess.RunNonQueryTransaction(
                    @"INSERT INTO " + vCommunication_Record_Table + @" (StuRefNum, DateAndTime, ReportingPerson, Reason, `Action`, Detail, DisciplineID , UpdateDate) VALUES (" + pStuRefNum + " , " + Incident_Date_And_Time + " , '" + MySqlHelper.EscapeString(Referred_By) + "' , '" + Subject_Line + "' , 'Email Sent Status:  " + MySqlHelper.EscapeString(Status) + "' , 'To:  " + MySqlHelper.EscapeString(To_Address + "," + vAddresses + "  Cc:  " + Additional_Email_To_Address) + "' , '" + MySqlHelper.EscapeString(Discipline_Record_ID) + "' , NOW()); ");
            }
        }
    }
}
