/*
 * Fills the student information popup on the assignment scores page for one student and then shows
 * it. ShowStudentInfo reads the student and their contacts in one joined query. When contacts
 * exist, it builds in-memory tables of parent emails, family phone numbers and siblings and links
 * them to each contact row through a DataSet, so the contact repeater can reach them. When no
 * contact rows come back, a smaller query fills only the student fields and the contact area is
 * emptied. It then fills the health history, discipline referral and schedule sections before
 * showing the modal and refreshing its two update panels.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TelmeLio;
using System.Web.Configuration;
using Telerik.Web.UI;
using BririVio;
using FileHelpers;
using AjaxControlToolkit;
using System.Web.UI.HtmlControls;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    /// <summary>
    /// Takes the student reference number as a string, possibly zero-padded, and writes the results
    /// straight into the page's labels, repeaters and placeholders; it returns nothing and leaves
    /// the popup shown.
    /// </summary>
    protected void ShowStudentInfo(string stuRefNum)
    {
        // The hidden field and the close button's argument keep the number exactly as passed,
        // before it is normalized below.
        hdn_stuRefNum.Value = stuRefNum;
        btn_close_email_teachers.CommandArgument = stuRefNum;
        // Converting through Int64 strips leading zeros, so "000123" becomes "123" for use in the
        // queries; a non-numeric value throws here before any query runs.
        stuRefNum = Convert.ToInt64(stuRefNum).ToString();

        // The students table name depends on the year, and the two discipline tables at the next
        // lines depend on year and building; the other tables have fixed names.
        string StudentData_tableName = SqlTableDefinitions.GetAYearTablename("Students");

        string contactref_tableName = "StuContactRef";
        string contactref2_tableName = "StuContactRefOther";
        string contacts_tableName = "Contacts";
        string phones_tableName = "ContactsPhones";
        string phonetypes_tableName = "static_phonetypes";
        string healthHistory_tableName = "HealthHistory";
        string healthcodes_tableName = "static_healthhistorycodes";
        string healthcodes_sub_selections_tableName = "static_healthhistorysubselections";
        string health_accessibilty_tableName = "healthaccessibility";
        string yrBldg_DisciplineReportsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
        string yrBldg_IncomingDisciplineReportsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");
        string uploadedFiles_tableName = "uploadedfiles";

        // Returns one row per contact linked with RecordType 1, joined to the student's
        // StuContactRefOther row. If either link is missing, no rows come back and the else branch
        // below is used. CurrentAge is days lived divided by 365.25 and truncated, so 3650 days
        // gives 9.99 and shows as 9. A null birth date gives a null age, which shows as an empty
        // string.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.Address AS ContactAddress , c.Address2 AS ContactAddress2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS ContactAddressCSZ , c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.DateOfBirth , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge , scro.TeacherComments , scro.SpecialEdComments , scro.ShareSpecialEdCommentsWithTeachers , scro.CellPhoneNumber , scro.EmailAddress , scro.EmailAddress2 , scro.StudentPassword FROM " + StudentData_tableName + " s JOIN " + contactref_tableName + " scf ON s.StuRefNum = scf.StuRefNum JOIN " + contacts_tableName + " c ON c.FamRefNum = scf.FamRefNum JOIN " + contactref2_tableName + " scro ON s.StuRefNum = scro.StuRefNum WHERE scf.RecordType = 1 AND s.StuRefNum = " + stuRefNum + ";");

        // Student-level fields are read from the first row only, since they repeat on every
        // contact row.
        if (dt.Rows.Count > 0)
        {
            lbl_student_name.Text = dt.Rows[0]["StudentName"].ToString(); //set the name
            string birthdate = dt.Rows[0]["DateOfBirth"].ToString();
            string currentAge = dt.Rows[0]["CurrentAge"].ToString();
            // When the age is empty, the birth date is shown alone; otherwise it becomes "date
            // (age)".
            if (currentAge == "")
            {
                lbl_birthdate_data.Text = birthdate;
            }
            else
            {
                lbl_birthdate_data.Text = birthdate + " (" + currentAge + ")";
            }
            lbl_StudentCellData.Text = dt.Rows[0]["CellPhoneNumber"].ToString();
            
            //load student emails
            //make sure both emails are not blank. it's not possible to bind the repeater to a bool field so...this is the best way to do it.
            DataTable dtStuEmail = new DataTable();
            dtStuEmail.Columns.Add("EmailAddress");
            DataRow studataRow = dtStuEmail.NewRow();
            // A database null converts to an empty string, so blank and null addresses are both
            // skipped and the repeater gets zero, one or two rows.
            if (dt.Rows[0]["EmailAddress"] != null && dt.Rows[0]["EmailAddress"].ToString() != "")
            {
                studataRow["EmailAddress"] = dt.Rows[0]["EmailAddress"].ToString();
                dtStuEmail.Rows.Add(studataRow);
                // A fresh row is made only after one is added. If the first address was blank, the
                // unused row from above carries the second address.
                studataRow = dtStuEmail.NewRow();
            }
            if (dt.Rows[0]["EmailAddress2"] != null && dt.Rows[0]["EmailAddress2"].ToString() != "")
            {
                studataRow["EmailAddress"] = dt.Rows[0]["EmailAddress2"].ToString();
                dtStuEmail.Rows.Add(studataRow);
            }
            rpt_studentEmail.DataSource = dtStuEmail;
            rpt_studentEmail.DataBind();

            //load student password (always start off as hidden)
            string aesBase64Password = dt.Rows[0]["StudentPassword"].ToString(); //store the base-64, aes hashed password
            // An empty stored value means no password, so the label is blanked and the show link
            // is hidden.
            if (aesBase64Password != "")
            {
                //convert the hashed password back to its raw plaintext
                string rawStudentPassword = AESEncryption.DecryptPassword(aesBase64Password, (short)AESEncryption.AppAESIDs.GRADEBOOK_PORTAL);
                // The plaintext is kept in student_password while the label shows only masking
                // characters.
                student_password = rawStudentPassword;
                //build the string of asterisks that will be the same length as the passwords that they take the place of
                string stdPassAsterisks = "";
                // One asterisk per plaintext character, so a six-character password shows as
                // "******".
                for (int i = 0; i < rawStudentPassword.Length; i++)
                {
                    stdPassAsterisks += "*";
                }
                //apply the asterisks the the label's handler class to hide the text
                lbl_student_password_data.Text = stdPassAsterisks;
                lb_show_password.Visible = true;
            }
            else
            {
                lb_show_password.Visible = false;
                lbl_student_password_data.Text = "";
            }

            //load teacher comment
            lbl_teacher_comment_data.Text = dt.Rows[0]["TeacherComments"].ToString();

            //load special ed comments
            lbl_special_ed_comment_data.Text = dt.Rows[0]["SpecialEdComments"].ToString();
            //special ed downloadable content
            if (Convert.ToBoolean(dt.Rows[0]["ShareSpecialEdCommentsWithTeachers"]))
            {
                ph_special_ed_comment.Visible = true;
                //load downloadable content
                try
                {
                    // Lists the files attached to the SpecialEdComments column of
                    // StuContactRefOther for this student, skipping deleted ones, ordered by
                    // SortOrder and then name. Any exception from the query or the binding is
                    // swallowed, so the section still shows, just without a file list.
                    DataTable specialEdContent = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName FROM " + uploadedFiles_tableName +
                        " WHERE StuRefNum = " + stuRefNum + " AND TableName = '" + contactref2_tableName +
                        "' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0 ORDER BY SortOrder ASC, FileName ASC;");
                    rpt_sec_downloadable_content.DataSource = specialEdContent;
                    rpt_sec_downloadable_content.DataBind();
                }
                catch (Exception ex)
                {
                    //not important. no downloadable content is known to exist for this student.
                }
            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }
            //creates a "Master" data table for the family's siblings
            DataColumn dc = new DataColumn();
            // Master gathers the sibling rows of every contact's family. Its FamRefNum column is
            // typed so it can be linked to the contact rows by the relations further down, which
            // need matching column types on both sides.
            DataTable Master = new DataTable();
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.UInt64");
            dc.ColumnName = "FamRefNum";
            Master.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "StudentNameGrade";
            Master.Columns.Add(dc);

            //This code is for emails on the top of the page
            //Create a table with all the emails of the patents and step parents in it that we need?
            DataTable dtEmail = new DataTable();
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.UInt64");
            dc.ColumnName = "FamRefNum";
            dtEmail.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Email";
            dtEmail.Columns.Add(dc);
            String cntrlNum = "";
            if (dt.Rows.Count > 0)
            {
                // One pass per contact row. cntrlNum collects the family numbers for the phone
                // query: families 12 and 40 give "12,40,", and the trailing comma is removed
                // afterwards.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.UInt64 famRefNum = Convert.ToUInt64(dt.Rows[i]["FamRefNum"]);
                    cntrlNum += famRefNum + ",";
                    string email1 = dt.Rows[i]["Email"].ToString();
                    string email2 = dt.Rows[i]["Email2"].ToString();
                    string email3 = dt.Rows[i]["Email3"].ToString();
                    string email4 = dt.Rows[i]["Email4"].ToString();
                    string email5 = dt.Rows[i]["Email5"].ToString();
                    string email6 = dt.Rows[i]["Email6"].ToString();
                    string email7 = dt.Rows[i]["Email7"].ToString();
                    string email8 = dt.Rows[i]["Email8"].ToString();
                    //List of emails
                    if (email1 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email1;
                        dtEmail.Rows.Add(drEmail);
                    }
                    if (email2 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email2;
                        dtEmail.Rows.Add(drEmail);
                    }
                    if (email3 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email3;
                        dtEmail.Rows.Add(drEmail);
                    }
                    if (email4 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email4;
                        dtEmail.Rows.Add(drEmail);
                    }
                    if (email5 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email5;
                        dtEmail.Rows.Add(drEmail);
                    }
                    if (email6 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email6;
                        dtEmail.Rows.Add(drEmail);
                    }
                    if (email7 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email7;
                        dtEmail.Rows.Add(drEmail);
                    }
                    if (email8 != "")
                    {
                        DataRow drEmail = dtEmail.NewRow();
                        drEmail["FamRefNum"] = famRefNum;
                        drEmail["Email"] = email8;
                        dtEmail.Rows.Add(drEmail);
                    }

                    // The sibling rows returned for this student and family are copied into Master
                    // column by column, keeping only FamRefNum and StudentNameGrade.
                    DataTable tableFamily = AldaTor.Gradebook.GetFamilySiblingData(Convert.ToInt64(stuRefNum), famRefNum);
                    for (int k = 0; k < tableFamily.Rows.Count; k++)
                    {
                        DataRow dr = Master.NewRow();
                        dr["FamRefNum"] = tableFamily.Rows[k]["FamRefNum"];
                        dr["StudentNameGrade"] = tableFamily.Rows[k]["StudentNameGrade"];
                        Master.Rows.Add(dr);
                    }
                }
                // This removes the trailing comma, so the list can go straight into the SQL IN
                // clause below.
                cntrlNum = cntrlNum.Remove(cntrlNum.Length - 1, 1);
            }
            else
            {
                cntrlNum = "0";
            }

            // Fetches the phones of every family in the list, ordered by family and then Rank.
            // Each phone becomes one text line, for example type "Home", number "123" and no
            // description gives "Home:  123", while a description adds " (description)" after the
            // number.
            DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable("SELECT CAST(cp.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , cp.`Rank` , CONCAT(x.PhoneTypeDescription, ':  ', (CASE WHEN cp.Description <> '' THEN CONCAT(cp.Number, ' (', cp.Description, ')') ELSE cp.Number END)) AS PhoneNumber FROM " + phones_tableName + " cp JOIN " + phonetypes_tableName + " x ON cp.Type = x.PhoneType WHERE FamRefNum IN (" + cntrlNum + ") ORDER BY cp.FamRefNum, cp.`Rank`;");
            // Health rows are kept only when their record type has Enabled_Teacher set to 1. The
            // condition in WHERE also drops rows with no accessibility entry, despite the LEFT
            // JOIN. When a code marks a label as a list, FieldA and FieldB are replaced by the
            // matching selection name; otherwise the raw value is shown.
            DataTable dtHealthHistory = DataAccess.RunSqlQuerywithDataTable("SELECT c.HealthCodeDescription AS hcdescr , h.StuRefNum , h.AutoSequenceID , DATE_FORMAT(h.Date, '%c/%e/%Y') AS hhDate , h.Grade , c.HealthLabel1Description AS hlabel1 , h.FieldA , c.HealthLabel2Description AS hlabel2 , h.FieldB , h.Flag , h.Comment , h.UpdateDate AS updDate , 0 AS Header , h.RecordType , IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + healthcodes_sub_selections_tableName + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr , IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + healthcodes_sub_selections_tableName + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr FROM " + healthHistory_tableName + " h LEFT OUTER JOIN " + healthcodes_tableName + " c ON h.RecordType = c.RecordType LEFT JOIN " + health_accessibilty_tableName + " ha ON h.RecordType = ha.RecordType WHERE h.StuRefNum = " + stuRefNum + " AND ha.Enabled_Teacher = 1 ORDER BY h.Date DESC,c.HealthCodeDescription ASC;");
            rpt_health_history.DataSource = dtHealthHistory;
            rpt_health_history.DataBind();
            // dt, the phones, the emails and the siblings become tables 0 to 3, and the relations
            // are made by index in that order.
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            ds.Tables.Add(dtStudent);
            ds.Tables.Add(dtEmail);
            ds.Tables.Add(Master);
            // Each relation links a contact row to its child rows by FamRefNum under the names
            // FamRefNum1 to FamRefNum3. Adding them puts a unique constraint on the contact
            // table's FamRefNum, so the contact rows must carry distinct family numbers.
            DataRelation dr1 = new DataRelation("FamRefNum1", ds.Tables[0].Columns["FamRefNum"], ds.Tables[1].Columns["FamRefNum"]);
            DataRelation dr2 = new DataRelation("FamRefNum2", ds.Tables[0].Columns["FamRefNum"], ds.Tables[2].Columns["FamRefNum"]);
            DataRelation dr3 = new DataRelation("FamRefNum3", ds.Tables[0].Columns["FamRefNum"], ds.Tables[3].Columns["FamRefNum"]);
            ds.Relations.Add(dr1);
            ds.Relations.Add(dr2);
            ds.Relations.Add(dr3);
            rpt_contact.DataSource = ds.Tables[0].DefaultView;
            rpt_contact.DataBind();
            // Contacts were found, so the notice for missing contact records is hidden.
            pnl_nocontactRecs.Visible = false;
        }
        else
        {
            // Same student fields as the main query but without contacts. It must return a row,
            // because Rows[0] is read directly below.
            DataTable specialEdCommentDT = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , scro.TeacherComments , scro.SpecialEdComments , scro.ShareSpecialEdCommentsWithTeachers , scro.CellPhoneNumber , s.DateOfBirth , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge , scro.StudentPassword FROM " + StudentData_tableName + " s JOIN " + contactref2_tableName + " scro ON s.StuRefNum = scro.StuRefNum WHERE s.StuRefNum = " + stuRefNum + ";");
            //load name
            lbl_student_name.Text = specialEdCommentDT.Rows[0]["StudentName"].ToString();
            //load teacher comment
            lbl_teacher_comment_data.Text = specialEdCommentDT.Rows[0]["TeacherComments"].ToString();
            //special ed comments
            lbl_special_ed_comment_data.Text = specialEdCommentDT.Rows[0]["SpecialEdComments"].ToString();
            lbl_StudentCellData.Text = specialEdCommentDT.Rows[0]["CellPhoneNumber"].ToString();

            //load student password (always start off as hidden)
            string aesBase64Password = specialEdCommentDT.Rows[0]["StudentPassword"].ToString(); //store the base-64, aes hashed password
            // Same password masking as the contact branch: the plaintext goes to student_password
            // and the label gets one asterisk per character.
            if (aesBase64Password != "")
            {
                //convert the hashed password back to its raw plaintext
                string rawStudentPassword = AESEncryption.DecryptPassword(aesBase64Password, (short)AESEncryption.AppAESIDs.GRADEBOOK_PORTAL);
                student_password = rawStudentPassword;
                //build the string of asterisks that will be the same length as the passwords that they take the place of
                string stdPassAsterisks = "";
                for (int i = 0; i < rawStudentPassword.Length; i++)
                {
                    stdPassAsterisks += "*";
                }
                //apply the asterisks the the label's handler class to hide the text
                lbl_student_password_data.Text = stdPassAsterisks;
                lb_show_password.Visible = true;
            }
            else
            {
                lb_show_password.Visible = false;
                lbl_student_password_data.Text = "";
            }

            //load birthdate
            string birthdate = specialEdCommentDT.Rows[0]["DateOfBirth"].ToString();
            string currentAge = specialEdCommentDT.Rows[0]["CurrentAge"].ToString();
            if (currentAge == "")
            {
                lbl_birthdate_data.Text = birthdate;
            }
            else
            {
                lbl_birthdate_data.Text = birthdate + " (" + currentAge + ")";
            }
            // As in the contact branch, the file list is loaded only when the sharing flag is
            // true, and any error from it is ignored.
            if (Convert.ToBoolean(specialEdCommentDT.Rows[0]["ShareSpecialEdCommentsWithTeachers"]))
            {
                ph_special_ed_comment.Visible = true;
                //load downloadable content
                try
                {
                    DataTable specialEdContent = DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName FROM " + uploadedFiles_tableName +
                            " WHERE StuRefNum = " + stuRefNum + " AND TableName = '" + contactref2_tableName +
                            "' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0 ORDER BY SortOrder ASC, FileName ASC;");
                    rpt_sec_downloadable_content.DataSource = specialEdContent;
                    rpt_sec_downloadable_content.DataBind();
                }
                catch (Exception ex)
                {
                    //not important. no downloadable content is known to exist for this student.
                }
            }
            else
            {
                ph_special_ed_comment.Visible = false;
            }
            //this is used to display a empty table with the student personal information and removed the contact info
            rpt_contact.DataSource = new DataTable();
            rpt_contact.DataBind();
            pnl_nocontactRecs.Visible = true;
        }
        // When the check returns true, referralID is looked up first among finished discipline
        // reports and then among incoming referrals. Both lookups are also restricted to this
        // student.
        if (CheckForDisciplineReferralToday(Convert.ToInt64(stuRefNum)))
        {
            DataTable referralDT = DataAccess.RunSqlQuerywithDataTable("SELECT d.ReportingPerson, d.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + yrBldg_DisciplineReportsTablename + " d JOIN " + StudentData_tableName + " s ON d.StuRefNum = s.StuRefNum WHERE d.AutoSequenceID = " + referralID + " AND d.StuRefNum = " + stuRefNum + " AND d.IsFinished = 1;");
            if (referralDT.Rows.Count != 0)
            {
                // The time is formatted as "h:mm tt", so 14:05 shows as "2:05 PM". The message
                // text is inserted as HTML, with two line breaks after it.
                DateTime referralDate = Convert.ToDateTime(referralDT.Rows[0]["DateAndTime"]);
                string time = referralDate.ToString("h:mm tt");
                string reporter = referralDT.Rows[0]["ReportingPerson"].ToString();
                string student = referralDT.Rows[0]["StudentName"].ToString();
                lbl_discipline_referral.Text = "A discipline referral for " + student +
                    " at " + time +
                    " today was reported by " + reporter + ".<br><br>";
                ph_discipline_referral.Visible = true;
            }
            else
            {
                DataTable pendingReferralDT = DataAccess.RunSqlQuerywithDataTable("SELECT pd.Teacher, pd.DateAndTime, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName FROM " + yrBldg_IncomingDisciplineReportsTablename + " pd JOIN " + StudentData_tableName + " s ON pd.StuRefNum = s.StuRefNum WHERE pd.IncomingDisciplineReferralID = " + referralID + " AND pd.StuRefNum = " + stuRefNum + ";");
                // If neither lookup finds a row, the referral label and placeholder are left
                // untouched.
                if (pendingReferralDT.Rows.Count != 0)
                {
                    DateTime pendingDate = Convert.ToDateTime(pendingReferralDT.Rows[0]["DateAndTime"]);
                    string time = pendingDate.ToString("h:mm tt");
                    string reporter = pendingReferralDT.Rows[0]["Teacher"].ToString();
                    string student = pendingReferralDT.Rows[0]["StudentName"].ToString();
                    lbl_discipline_referral.Text = "A discipline referral for " + student +
                        " at " + time +
                        " today was reported by " + reporter + ".<br><br>";
                    ph_discipline_referral.Visible = true;
                }
            }
        }
        else
        {
            // No referral today, so the message is cleared and its placeholder hidden.
            lbl_discipline_referral.Text = "";
            ph_discipline_referral.Visible = false;
        }

        #region Schedule
        // The schedule is loaded for this student and the current building's license number,
        // converted to Int16.
        DataTable scheduleTable = LoadSchedule(stuRefNum, Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number));

        // Buildings licensed for attendance only never show the schedule section.
        ph_schedule.Visible = !Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY;

        if (scheduleTable.Rows.Count > 0 && !Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
        {
            rpt_schedule.DataSource = scheduleTable;
            rpt_schedule.DataBind();
        }
        else
        {
            // Binding an empty table clears rows left from an earlier student when the schedule is
            // empty or hidden.
            rpt_schedule.DataSource = new DataTable();
            rpt_schedule.DataBind();
        }
        #endregion schedule

        // The modal is shown with a vertical offset of 65. Both update panels are refreshed after
        // all controls have been filled, so a partial postback sends the new content.
        mpe_info.Show();
        mpe_info.Y = 65;
        update_panel_info_header.Update();
        update_panel_info.Update();
    }
}
