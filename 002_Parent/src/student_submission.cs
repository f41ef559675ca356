/*
 * Handles the Save button of a multi-panel student registration page. Each click saves whatever
 * the visible panel holds and moves the progress index forward by one. When the final panel is
 * reached, it stamps registration dates and emails every family linked to the listed students.
 * SaveDataFromCurrentPage picks one saver based on which tab panel is visible, and btn_save_Click
 * advances only when that save returns true. Student numbers come from the part of each
 * ddl_student_names item value before the first '-', and pFamRefNum identifies the submitting
 * family in every method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Media;
using System.Web.Services;
using TelmeLio;
using PrireTia;
using GalmeNia;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json;


public partial class student_submission : System.Web.UI.Page
{
    /// <summary>
    /// Nothing here runs unless the save succeeds. A failed save leaves pCurProgress and the back
    /// stack untouched and skips SetScreenToCurProgress, so the same panel stays on screen for
    /// correction.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        if (SaveDataFromCurrentPage())
        {
            int sumTabIndex = pCurProgress;

            // Worked case: with pMaxProgressIndex 8 and pCurProgress 7, index 7 is pushed and
            // progress becomes 8, so the check below is true on this same click. At 8 nothing is
            // pushed, so repeated saves do not stack duplicate back entries.
            if (sumTabIndex < pMaxProgressIndex)   // For back not to go into part of this if is one is on the last page
            {
                pPrevProgress.Push(pCurProgress);   // Store the current one.

                pCurProgress = sumTabIndex + 1;
            }

            // This block runs on the click that reaches the last index and again on any later save
            // made while already there, so the date stamps and emails repeat on each such save.
            if (pCurProgress == pMaxProgressIndex)  // On the last Submission page - don't go any further.  Display the finished panel's text.
            {

                // The students and the contact are stamped before any mail is built, so the dates
                // are recorded even when the sender address is invalid or no family has a usable
                // email.
                UpdateAllStudentsLastRegistrationDate();

                UpdateContactLastStuRegistrationDate();

                string stuTablename = SqlTableDefinitions.GetAYearTablename("Students");
                string stuTable = "StuContactRef";
                string contactTable = "Contacts";

                Lic_Specs lic = Lic_Specs.CurrentBuildingSpecs();

                string systemSchool = "";
                
                int schoolYear;
                // Convert.ToInt32 gives 0 for a missing session value. A value of 5 produces the
                // label "5-6", which is then used in both the email body and the log entry.
                schoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
                
                string thisSchoolYear = schoolYear.ToString() + "-";
                schoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
                thisSchoolYear = thisSchoolYear + schoolYear.ToString() ;
                
                systemSchool = lic.lic_Name;
                string schoolNum = lic.lic_Number;
                // The submitting family's name and addresses come from the on-page text boxes, not
                // from the database, so unsaved edits on those fields still appear in the mail.
                string pcName = txt_first_name_pc.Text + " " + txt_last_name_pc.Text;

                // display each of the emails that were allowed on this submission
                string pcEmail1 = txt_email1_pc.Text.Trim();
                string pcEmail2 = txt_email2_pc.Text.Trim();
                string pcEmail3 = txt_email3_pc.Text.Trim();
                string pcEmail4 = txt_email4_pc.Text.Trim();
                string pcEmail5 = txt_email5_pc.Text.Trim();
                string pcEmail6 = txt_email6_pc.Text.Trim();
                string pcEmail7 = txt_email7_pc.Text.Trim();
                string pcEmail8 = txt_email8_pc.Text.Trim();

                // WHERE 1= 0 returns no rows but still brings back the column layout of the joined
                // query. The resulting empty DataTable is then filled by hand with rows of the
                // same shape.
                DataTable familyEmails = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , CONCAT(c.FirstName, ' ', c.LastName) AS PrimaryContactName , c.Email " +
                   ", c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + stuTable +
                   " scr JOIN " + contactTable + " c ON scr.FamRefNum = c.FamRefNum JOIN " + stuTablename + " s ON s.StuRefNum = scr.StuRefNum" +
                   " WHERE 1= 0;");

                // Each student adds one row for the submitting family plus one row for every other
                // family linked to that student. The table therefore holds one row per family and
                // student pair, and a family repeats once per student it is linked to.
                for (int i = 0; i < ddl_student_names.Items.Count; i++)
                {
                    DataRow newRow = familyEmails.NewRow();
                    // A value such as "123-4" yields student number "123". A value with no '-' is
                    // used whole.
                    string stuRefNum = ddl_student_names.Items[i].Value.ToString().Split('-')[0];
                    string stuName = ddl_student_names.Items[i].Text.ToString();

                    newRow["FamRefNum"] = pFamRefNum;
                    newRow["PrimaryContactName"] = pcName;
                    newRow["Email"] = pcEmail1;
                    newRow["Email2"] = pcEmail2;
                    newRow["Email3"] = pcEmail3;
                    newRow["Email4"] = pcEmail4;
                    newRow["Email5"] = pcEmail5;
                    newRow["Email6"] = pcEmail6;
                    newRow["Email7"] = pcEmail7;
                    newRow["Email8"] = pcEmail8;
                    newRow["StuRefNum"] = stuRefNum;
                    newRow["StudentName"] = stuName;

                    familyEmails.Rows.Add(newRow);

                    // Only links with RecordType = 1 are read, and pFamRefNum is excluded because
                    // the submitting family's row was already added above from the form fields.
                    DataTable otherFamilyEmails = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , CONCAT(c.FirstName, ' ', c.LastName) AS PrimaryContactName , c.Email " +
                     ", c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 FROM " + stuTable +
                     " scr JOIN " + contactTable + " c ON scr.FamRefNum = c.FamRefNum WHERE scr.RecordType = 1 AND scr.StuRefNum = " + stuRefNum + " AND scr.FamRefNum <> " + pFamRefNum + ";");

                    for (int r = 0; r < otherFamilyEmails.Rows.Count; r++)
                    {
                        DataRow newOtherRow = familyEmails.NewRow();

                        newOtherRow["FamRefNum"] = otherFamilyEmails.Rows[r]["FamRefNum"];
                        newOtherRow["PrimaryContactName"] = otherFamilyEmails.Rows[r]["PrimaryContactName"];
                        newOtherRow["Email"] = otherFamilyEmails.Rows[r]["Email"];
                        newOtherRow["Email2"] = otherFamilyEmails.Rows[r]["Email2"];
                        newOtherRow["Email3"] = otherFamilyEmails.Rows[r]["Email3"];
                        newOtherRow["Email4"] = otherFamilyEmails.Rows[r]["Email4"];
                        newOtherRow["Email5"] = otherFamilyEmails.Rows[r]["Email5"];
                        newOtherRow["Email6"] = otherFamilyEmails.Rows[r]["Email6"];
                        newOtherRow["Email7"] = otherFamilyEmails.Rows[r]["Email7"];
                        newOtherRow["Email8"] = otherFamilyEmails.Rows[r]["Email8"];
                        newOtherRow["StuRefNum"] = stuRefNum;
                        newOtherRow["StudentName"] = stuName;

                        familyEmails.Rows.Add(newOtherRow);
                    }
                }
                
                string subject = "Student Registration Complete";
                bool isBodyHtml = true;

                // The sender address comes from the first admin settings row. If it fails
                // validation, no family is emailed and only the message in the else branch is
                // shown.
                string send_from = Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();

                if (Common_thread_safe.IsValidEmailAddress(send_from))
                {
                    // Only the family number, contact name and the eight email columns are kept.
                    // This lets one message go to each family instead of one per student, and the
                    // per-student list is recovered later by filtering familyEmails on FamRefNum.
                    DataTable uniqueFamilies = Common_thread_safe.SelectDistinct(familyEmails, "FamRefNum", "PrimaryContactName", "Email", "Email2", "Email3", "Email4", "Email5", "Email6", "Email7", "Email8");

                    // The label is cleared so the first success can start with "Registration
                    // complete." and later successes can be appended after it.
                    lbl_redirect.Text = "";

                    for (int fn = 0; fn < uniqueFamilies.Rows.Count; fn++)
                    {
                        long famRefNum = Convert.ToInt64(uniqueFamilies.Rows[fn]["FamRefNum"]);
                        string pcname = uniqueFamilies.Rows[fn]["PrimaryContactName"].ToString();

                        string sendTo = "";
                        string email1 = uniqueFamilies.Rows[fn]["Email"].ToString();
                        string email2 = uniqueFamilies.Rows[fn]["Email2"].ToString();
                        string email3 = uniqueFamilies.Rows[fn]["Email3"].ToString();
                        string email4 = uniqueFamilies.Rows[fn]["Email4"].ToString();
                        string email5 = uniqueFamilies.Rows[fn]["Email5"].ToString();
                        string email6 = uniqueFamilies.Rows[fn]["Email6"].ToString();
                        string email7 = uniqueFamilies.Rows[fn]["Email7"].ToString();
                        string email8 = uniqueFamilies.Rows[fn]["Email8"].ToString();

                        System.Net.Mail.MailMessage mail_message = new System.Net.Mail.MailMessage();
                        mail_message.From = new System.Net.Mail.MailAddress(send_from);

                        // Empty or invalid slots are skipped. Each accepted address goes both into
                        // the message recipients and into the comma-joined sendTo text used for
                        // the log.
                        if (Common_thread_safe.IsValidEmailAddress(email1)) { mail_message.To.Add(email1); sendTo += email1 + ","; }
                        if (Common_thread_safe.IsValidEmailAddress(email2)) { mail_message.To.Add(email2); sendTo += email2 + ","; }
                        if (Common_thread_safe.IsValidEmailAddress(email3)) { mail_message.To.Add(email3); sendTo += email3 + ","; }
                        if (Common_thread_safe.IsValidEmailAddress(email4)) { mail_message.To.Add(email4); sendTo += email4 + ","; }
                        if (Common_thread_safe.IsValidEmailAddress(email5)) { mail_message.To.Add(email5); sendTo += email5 + ","; }
                        if (Common_thread_safe.IsValidEmailAddress(email6)) { mail_message.To.Add(email6); sendTo += email6 + ","; }
                        if (Common_thread_safe.IsValidEmailAddress(email7)) { mail_message.To.Add(email7); sendTo += email7 + ","; }
                        if (Common_thread_safe.IsValidEmailAddress(email8)) { mail_message.To.Add(email8); sendTo += email8 + ","; }

                        // For example, "a,b," becomes "a,b". After trimming, an empty sendTo means
                        // none of the eight slots held a valid address.
                        if (sendTo.Length > 0)  // Remove last comma
                        {
                            sendTo = sendTo.Remove(sendTo.Length - 1, 1);
                        }
                        if (sendTo == "")
                        {
                            // Let the user know that there is no email address to sent to.
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PrimaryContact" + pcname + "NoValidEmails", " <script language='javascript'>alert('Registration is complete. Email not sent to Primary Contact, " + pcname + ", because they do not have a valid email address.'); </script>", false);
                        }
                        else
                        {
                            // Email the users about the completed Submission
                            string mailBody = "<table><tr><td>This email is to inform you that " + pcName + " has completed the " + thisSchoolYear + " registration on "
                            + DateTime.Now.ToString() + " for the following student(s):</td></tr><tr><td>&nbsp;</td></tr>";
                            // This gathers every student row stored under this family, including
                            // students from other families' links, to build one line per student
                            // in the body.
                            DataRow[] completedStudents = familyEmails.Select("FamRefNum = " + famRefNum.ToString());

                            foreach (DataRow row in completedStudents)
                            {
                                mailBody = mailBody + "<tr><td>" + row["StudentName"].ToString() + "</td></tr>";
                            }
                            mailBody += "</table><br />";

                            mail_message.Subject = subject;
                            mail_message.Body = mailBody;
                            mail_message.IsBodyHtml = isBodyHtml;
                            mail_message.Priority = System.Net.Mail.MailPriority.Normal;

                            string emailErrMsg = "";
                            string status = "";

                            // On failure the label is replaced with "=", which drops any earlier
                            // success messages from this loop. The status text records the error
                            // for the log either way.
                            if (!Common.SendEmail(mail_message, ref emailErrMsg))
                            {
                                lbl_redirect.Text = "Registration is complete. Email not sent. Error: " + emailErrMsg;
                                status = "Email Error:  " + emailErrMsg;
                            }
                            else
                            {
                                status = "Email Success";

                                // The first success sets the full completion sentence, and later
                                // ones add a line break and the contact name.
                                if (String.IsNullOrEmpty(lbl_redirect.Text)) { 
                                    lbl_redirect.Text += "Registration complete. Email sent to " + pcname + "!"; 
                                }
                                else { 
                                    lbl_redirect.Text += "<br /> Email sent to " + pcname + "!";
                                }
                            }

                            // A log entry goes out for every family that had at least one
                            // recipient, whether the send succeeded or failed. It carries the
                            // recipients, the body and the status.
                            Common_thread_safe.SendLogMail("<table><tr><td><b>" + thisSchoolYear + " " + systemSchool + "(" + schoolNum + ") Registration Complete Emails sent by zenretix Family.</td></tr>" +
                                "<tr><td><b>From:  </b>" + send_from + "</td></tr>" +
                                "<tr><td><b>Reply To Address:  </b>" + send_from + "</td></tr>" +
                                "<tr><td><b>Subject:  </b>" + subject + "</td></tr>" +
                                "<tr><td><b>To:  </b>" + sendTo + "</td></tr>" +
                                "<tr><td><b>Body:  </b>" + mailBody + "</td></tr>" +
                                "<tr><td><b>Status:  </b>" + status + "</td></tr></table>");
                        }
                    }
                }
                else
                {
                    lbl_redirect.Text = "Registration is complete. Emails not sent. Invalid Send From Email Address.";
                }
            }

            // Set the Control to the Curr Progress - this visibily sets the current visible panel.
            SetScreenToCurProgress();
        }
    }

    /// <summary>
    /// Only the first visible panel in the checked order is saved. False comes back only when the
    /// emergency contacts panel has a selection and SaveEmergencyContactInfo fails. Every other
    /// path returns true, including panels with nothing to save and an emergency panel with nothing
    /// selected.
    /// </summary>
    protected bool SaveDataFromCurrentPage()
    {
        string schoolState = "";

        if (tab_panel_instr.Visible == true)    // No data to save - before start of process
        {

        }
        else if (tab_panel_contact.Visible == true)
        {
            schoolState = Lic_Specs.CurrentBuildingSpecs().lic_State;

            // A school state of "MN" routes to SaveContactAndStudentDataRalsavio. Every other
            // state goes to SaveContactAndStudentData with the state passed along, and the
            // demographics panel below uses the same split.
            if (schoolState == "MN")
            {
                SaveContactAndStudentDataRalsavio();
            }
            else
            {
                SaveContactAndStudentData(schoolState);
            }
        }
        else if (tab_panel_demographics.Visible == true)
        {
            schoolState = Lic_Specs.CurrentBuildingSpecs().lic_State;

            if (schoolState == "MN")
            {
                SaveContactAndStudentDataRalsavio();
            }
            else
            {
                SaveContactAndStudentData(schoolState);
            }            
        }
        else if (tab_panel_custom_fields.Visible == true)
        {
            UpdateCustomFieldData();            
        }
        else if (tab_panel_health_fields.Visible == true)
        {
            UpdateHealthCustomFieldData();
        }
        else if (tab_panel_designation_form.Visible == true)
        {
            UpdateAncestryEthnicOrigin();
        }
        else if (tab_panel_emergency_contacts.Visible == true)
        {
            // An empty selection skips the save and falls through to return true, so the wizard
            // still advances.
            if (ddl_emergency_contacts.SelectedValue != "")
            {
                if (SaveEmergencyContactInfo(ddl_emergency_contacts.SelectedValue))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        else if (tab_panel_New_Children.Visible == true)
        {
        }
        else if (tab_panel_downloadable_content.Visible == true)
        {

        }
        else if (tab_panel_comment.Visible == true)
        {
            SaveCommentIntoAllStudents();
        }
        else if (tab_panel_finished.Visible == true)
        {

        }

        return true;
    }

    /// <summary>
    /// Each listed student's row in the year table gets LastStuRegistrationDate = NOW(). Student
    /// numbers use the same split on '-' as the rest of the page.
    /// </summary>
    protected void UpdateAllStudentsLastRegistrationDate()
    {
        string stuTablename = SqlTableDefinitions.GetAYearTablename("Students");

        for (int i = 0; i < ddl_student_names.Items.Count; i++)
        {
            string stuRefNum = ddl_student_names.Items[i].Value.ToString().Split('-')[0];

            // update the Students record for the student's LastStuRegistrationDate
            DataAccess.RunNonQueryTransaction("UPDATE " + stuTablename + " SET LastStuRegistrationDate = NOW() WHERE StuRefNum = " + stuRefNum + ";");
        }
    }

    /// <summary>
    /// Writes the closing comment to the family's newest contact submission and to each student's
    /// newest submission. The students' SubmitDate is reset to their last registration date.
    /// </summary>
    protected void SaveCommentIntoAllStudents()
    {
        // Update IncomingContactSubmissions with date time for the Family

        string ctctTablename = "IncomingContactSubmissions";
        string stuTablename = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string secondStuTablename = SqlTableDefinitions.GetAYearTablename("Students"); 
        string comment = txt_comment.Text.Trim();

        // A blank comment is stored as SQL NULL. Any other text is passed through StringCleaner
        // and wrapped in single quotes so it can be placed directly into the UPDATE statements.
        if (comment == "") { comment = "NULL"; }
        else { comment = "'" + Common_thread_safe.StringCleaner(comment) + "'"; }

        // Only the most recent contact submission by DateTime is updated. If the family has none,
        // the contact update is skipped and the student loop still runs.
        DataTable contactSubmissionID = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID FROM " + ctctTablename + " WHERE FamRefNum = " + pFamRefNum + " ORDER BY DateTime DESC LIMIT 1;");
        
        if (contactSubmissionID.Rows.Count > 0)
        {
            int id = Convert.ToInt32(contactSubmissionID.Rows[0]["AutoSequenceID"]);

            DataAccess.RunNonQueryTransaction("UPDATE " + ctctTablename + " SET DateTime = NOW() , Comment = " + comment + " WHERE AutoSequenceID = " + id.ToString() + ";");
        }

        for (int i = 0; i < ddl_student_names.Items.Count; i++)
        {
            string stuRefNum = ddl_student_names.Items[i].Value.ToString().Split('-')[0];

            // A student with no incoming submission row is skipped entirely, so no timestamp
            // lookup or update happens for it.
            DataTable stuSubmissionID = DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID FROM " + stuTablename + " WHERE StuRefNum = " + stuRefNum + 
            " ORDER BY SubmitDate DESC LIMIT 1;");

            if (stuSubmissionID.Rows.Count > 0)
            {
                // IFNULL makes a student with no LastStuRegistrationDate fall back to the current
                // database time, so the lookup always yields a value whenever the student row
                // exists.
                DataTable stuTimestamp = DataAccess.RunSqlQuerywithDataTable("SELECT IFNULL(s.LastStuRegistrationDate,NOW()) AS LastStuRegistrationDate, s.sturefnum, s.firstname, s.lastname FROM "
                        + secondStuTablename + " s WHERE s.StuRefNum = " + stuRefNum + ";");

                // This stays the unquoted SQL function NOW() only when the student row is missing.
                // Otherwise it is replaced by a quoted literal built from the looked-up value.
                string stuSubDate = "NOW()";

                if (stuTimestamp.Rows.Count > 0) 
                {
                    // The value comes back as a .NET string, and ReformatDateTimeForMySQL turns it
                    // into the text placed inside quotes in the SubmitDate assignment.
                    stuSubDate = "'" + Common_thread_safe.ReformatDateTimeForMySQL(stuTimestamp.Rows[0]["LastStuRegistrationDate"].ToString()) + "'";
                }

                int stuId = Convert.ToInt32(stuSubmissionID.Rows[0]["IncomingStudentSubmissionID"]);
                DataAccess.RunNonQueryTransaction("UPDATE " + stuTablename + " SET SubmitDate = " + stuSubDate + " , Comment = " + comment + 
                " WHERE IncomingStudentSubmissionID = " + stuId.ToString() + ";");
            }
        }
    }

    /// <summary>
    /// Besides LastStuRegistrationDate, AllDownloadLinksClicked is also set to the same NOW() for
    /// every contact row with this pFamRefNum.
    /// </summary>
    protected void UpdateContactLastStuRegistrationDate()
    {
        string contactTablename = "Contacts";

        // update the Contact record for them LastStuRegistrationDate.  If this person has not
        // completed a full submission previously - they will not be able to see the results
        // when compare - because their LastStuRegistrationDate is empty.  This function
        // only updates one person.  Do not support multiple contacts having editing
        // capabilities on this form for the same student - since there is no address information
        // on the main student submission page, multiple people updates wouldn't work unless
        // common name updates were supported on multiple line items.
        DataAccess.RunNonQueryTransaction("UPDATE " + contactTablename + " SET LastStuRegistrationDate = NOW(), AllDownloadLinksClicked = NOW() WHERE FamRefNum = " + pFamRefNum + ";");
    }
}
