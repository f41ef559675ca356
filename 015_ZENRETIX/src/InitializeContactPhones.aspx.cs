/*
 * Backfills emergency and text-messaging flags on contact and student phone records. Each button
 * handler runs one SELECT to find candidate rows, then issues one UPDATE per qualifying row and
 * writes a count or a "no records" message to lbl_Results. The Rank handlers flag a family's
 * rank-1 or rank-2 phones as emergency numbers. The Cell handlers look up an SMS gateway for
 * type-30 or type-31 phones and store it when it passes an email-address check, and the student
 * handlers do the same two jobs for StuContactRefOther cell numbers. The handlers share only the
 * label, and none depends on another having run first.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using Ionic.Zip;


public partial class Utilities_InitializeContactPhones : System.Web.UI.Page
{
    /// <summary>
    /// Does nothing; all work happens in the button handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Flags rank-1 phones as emergency numbers for families that are contacts of a member student.
    /// Only phones with IsEmergency = 0 are selected, so a second click finds only families still
    /// unflagged.
    /// </summary>
    protected void btn_Rank1_Click(object sender, EventArgs e)
    {
        // The Students table name is resolved per year through GetAYearTablename, while the
        // contact tables use fixed names.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string stuContactRefTable = "StuContactRef";
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentActivitiesTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string contactPhonesTable = "ContactsPhones";
       
        // Subquery of contact rows reached from a student through a StuContactRef row whose
        // IsIncludeInMailings, RecordType and IsUsed are all 1. Below, it is joined on both
        // StuRefNum and FamRefNum, so a phone is kept only when that same family is such a contact
        // of that same student.
        string sqlEmergency = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + studentsTable + " s2 JOIN " + stuContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // DISTINCT covers FamRefNum, number, name, record type and a 40-space Reason column. A
        // family with two rank-1 numbers, or one reached under two different names, therefore
        // yields more than one row. Only FamRefNum and PhoneNum are read below.
        DataTable dtPhones = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT scp2.FamRefNum , Number AS PhoneNum, CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , IFNULL(scr.RecordType, 0) AS RecordType , SPACE(40) AS Reason FROM " + contactPhonesTable + " scp2 JOIN " + contactsTable + " c ON scp2.FamRefNum = c.FamRefNum JOIN " + stuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum JOIN " + studentsTable + " s ON crf.StuRefNum = s.StuRefNum JOIN (" + sqlEmergency + ") scr ON s.StuRefNum = scr.StuRefNum AND scr.FamRefNum=c.FamRefNum WHERE s.IsMember = 1 AND scp2.`Rank`= 1 AND scp2.IsEmergency = 0;");
        lbl_Results.Text = "";
        int i = 0;
        if (dtPhones.Rows.Count > 0)
        {
            foreach (DataRow dtRow in dtPhones.Rows)
            {
                // A NULL number reads as an empty string here, so such rows are skipped and not
                // counted.
                if (dtRow["PhoneNum"].ToString().Length > 0)
                {
                    // The UPDATE matches on FamRefNum and Rank rather than on a single phone row,
                    // so every rank-1 phone of the family is flagged. Because i counts result
                    // rows, a family appearing in two rows adds 2.
                    DataAccess.RunNonQueryTransaction("UPDATE " + contactPhonesTable + " SET `IsEmergency`=1 WHERE (`FamRefNum`='" + MySqlHelper.EscapeString(dtRow["FamRefNum"].ToString()) + "' AND `Rank`=1)");
                    i = i + 1;
                }
                // Rewritten on every pass; after the loop it holds the final count.
                lbl_Results.Text = "Set Emergency numbers for " + i.ToString() + " contacts.";
            }
        }
        else
        {
            lbl_Results.Text = "No records found for updating.";
        }
    }


    /// <summary>
    /// Same flow as the rank-1 handler, but both the SELECT and the UPDATE are restricted to Rank
    /// 2, so rank-1 numbers are left as they are.
    /// </summary>
    protected void btn_Rank2_Click(object sender, EventArgs e)
    {

        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string stuContactRefTable = "StuContactRef";
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentActivitiesTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string contactPhonesTable = "ContactsPhones";
     
        string sqlEmergency = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + studentsTable + " s2 JOIN " + stuContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        DataTable dtPhones = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT scp2.FamRefNum , Number AS PhoneNum, CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , IFNULL(scr.RecordType, 0) AS RecordType , SPACE(40) AS Reason FROM " + contactPhonesTable + " scp2 JOIN " + contactsTable + " c ON scp2.FamRefNum = c.FamRefNum JOIN " + stuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum JOIN " + studentsTable + " s ON crf.StuRefNum = s.StuRefNum JOIN (" + sqlEmergency + ") scr ON s.StuRefNum = scr.StuRefNum AND scr.FamRefNum=c.FamRefNum WHERE s.IsMember = 1 AND scp2.`Rank`= 2 AND scp2.IsEmergency = 0;");
        lbl_Results.Text = "";
        int i = 0;
        if (dtPhones.Rows.Count > 0)
        {
            foreach (DataRow dtRow in dtPhones.Rows)
            {
                if (dtRow["PhoneNum"].ToString().Length > 0)
                {
                    DataAccess.RunNonQueryTransaction("UPDATE " + contactPhonesTable + " SET `IsEmergency`=1 WHERE (`FamRefNum`='" + MySqlHelper.EscapeString(dtRow["FamRefNum"].ToString()) + "' AND `Rank`=2)");
                    i = i + 1;
                }
                lbl_Results.Text = "Set Emergency numbers for " + i.ToString() + " contacts.";
            }
        }
        else
        {
            lbl_Results.Text = "No records found for updating.";
        }
    }


    /// <summary>
    /// Fills in SMS data for type-30 phones not yet marked IsSMS. Each number is formatted, its
    /// gateway is looked up, and the row is written only when the gateway passes the email check.
    /// Rows that fail stay at IsSMS = 0 and are selected again on the next click.
    /// </summary>
    protected void btn_Cell1_Click(object sender, EventArgs e)
    {

        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string stuContactRefTable = "StuContactRef";
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentActivitiesTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string contactPhonesTable = "ContactsPhones";

        string sqlEmergency = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + studentsTable + " s2 JOIN " + stuContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // Unlike the rank queries, this one also returns the phone row's ID, so the UPDATE can
        // target one phone record instead of every type-30 phone of the family.
        DataTable dtPhones = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT scp2.FamRefNum , ID AS PhoneID, Number AS PhoneNum, CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , IFNULL(scr.RecordType, 0) AS RecordType , SPACE(40) AS Reason FROM " + contactPhonesTable + " scp2 JOIN " + contactsTable + " c ON scp2.FamRefNum = c.FamRefNum JOIN " + stuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum JOIN " + studentsTable + " s ON crf.StuRefNum = s.StuRefNum JOIN (" + sqlEmergency + ") scr ON s.StuRefNum = scr.StuRefNum AND scr.FamRefNum=c.FamRefNum WHERE s.IsMember = 1 AND scp2.Type = 30 AND scp2.IsSMS = 0;");
        lbl_Results.Text = "";
        int i = 0;
        if (dtPhones.Rows.Count > 0)
        {
            foreach (DataRow dtRow in dtPhones.Rows)
            {
                string phone = dtRow["PhoneNum"].ToString();
                // Convert.ToInt16 throws OverflowException for an ID above 32767. That ends the
                // handler partway through, after the earlier rows' UPDATEs have already been
                // issued.
                short id = Convert.ToInt16(dtRow["PhoneID"]);
                string carrier;
                // The stored number is normalized by FormatPhoneNumber before the lookup, and the
                // gateway string that comes back is treated as an email address.
                string sms_gateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone), out carrier);
                // This check is the only gate: an empty or malformed gateway leaves the row
                // unchanged and uncounted.
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sms_gateway)) {
                    // Matches FamRefNum, Type and ID together, so only the phone row selected
                    // above receives the gateway.
                    DataAccess.RunNonQueryTransaction("UPDATE " + contactPhonesTable + " SET `IsSMS`=1, `SMS_Gateway`='" + MySqlHelper.EscapeString(sms_gateway) + "' WHERE (`FamRefNum`='" + MySqlHelper.EscapeString(dtRow["FamRefNum"].ToString()) + "' AND Type=30 AND ID=" + id.ToString() + ")");
                    i = i + 1;
                }
            }
            // Set once after the loop and reports only the rows whose gateway passed the check.
            lbl_Results.Text = "Set SMS(Text Messaging) numbers for " + i.ToString() + " contacts.";
        }
        else
        {
            lbl_Results.Text = "No records found for updating.";
        }
    }

    /// <summary>
    /// Same flow as the type-30 handler, applied to phones of Type 31.
    /// </summary>
    protected void btn_Cell2_Click(object sender, EventArgs e)
    {

        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string stuContactRefTable = "StuContactRef";
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string studentActivitiesTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string contactPhonesTable = "ContactsPhones";

        string sqlEmergency = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + studentsTable + " s2 JOIN " + stuContactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        DataTable dtPhones = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT scp2.FamRefNum , ID AS PhoneID, Number AS PhoneNum, CONCAT(IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,'')) AS ContactName , IFNULL(scr.RecordType, 0) AS RecordType , SPACE(40) AS Reason FROM " + contactPhonesTable + " scp2 JOIN " + contactsTable + " c ON scp2.FamRefNum = c.FamRefNum JOIN " + stuContactRefTable + " crf ON c.FamRefNum = crf.FamRefNum JOIN " + studentsTable + " s ON crf.StuRefNum = s.StuRefNum JOIN (" + sqlEmergency + ") scr ON s.StuRefNum = scr.StuRefNum AND scr.FamRefNum=c.FamRefNum WHERE s.IsMember = 1 AND scp2.Type = 31 AND scp2.IsSMS = 0;");
        lbl_Results.Text = "";
        int i = 0;
        if (dtPhones.Rows.Count > 0)
        {
            foreach (DataRow dtRow in dtPhones.Rows)
            {
                string phone = dtRow["PhoneNum"].ToString();
                short id = Convert.ToInt16(dtRow["PhoneID"]);
                string carrier;
                string sms_gateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone), out carrier);
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sms_gateway)){
                    DataAccess.RunNonQueryTransaction("UPDATE " + contactPhonesTable + " SET `IsSMS`=1, `SMS_Gateway`='" + MySqlHelper.EscapeString(sms_gateway) + "' WHERE (`FamRefNum`='" + MySqlHelper.EscapeString(dtRow["FamRefNum"].ToString()) + "' AND Type=31 AND ID=" + id.ToString() + ")");
                    i = i + 1;
                }
            }
            lbl_Results.Text = "Set SMS(Text Messaging) numbers for " + i.ToString() + " contacts.";
        }
        else
        {
            lbl_Results.Text = "No records found for updating.";
        }
    }

    /// <summary>
    /// Fills in SMS data for student cell numbers held in StuContactRefOther. Only rows with a
    /// non-empty number and IsSMS = 0 are selected, and the join limits them to students in the
    /// per-year Students table.
    /// </summary>
    protected void btn_Initialize_Student_Cell_SMS_Click(object sender, EventArgs e)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRefOtherTable = "StuContactRefOther";

        DataTable dtNumbers = DataAccess.RunSqlQuerywithDataTable("SELECT s2.StuRefNum , scr2.CellPhoneNumber FROM " + studentsTable + " s2 JOIN " + stuContactRefOtherTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum WHERE scr2.CellPhoneNumber <> '' AND scr2.IsSMS = 0;");
        lbl_Results.Text = "";
        int i = 0;
        if (dtNumbers.Rows.Count > 0)
        {
            foreach (DataRow dtRow in dtNumbers.Rows)
            {
                string carrier;
                string sms_gateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(dtRow["CellPhoneNumber"].ToString()), out carrier);
                if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sms_gateway))
                {
                    // Keyed on StuRefNum alone, so every StuContactRefOther row of that student
                    // receives the gateway derived from this row's number.
                    DataAccess.RunNonQueryTransaction("UPDATE " + stuContactRefOtherTable + " SET `IsSMS`=1, `SMS_Gateway`='" + MySqlHelper.EscapeString(sms_gateway) + "' WHERE (`StuRefNum`='" + MySqlHelper.EscapeString(dtRow["StuRefNum"].ToString()) + "');");
                    i = i + 1;
                }
            }
            lbl_Results.Text = "Set SMS(Text Messaging) numbers for " + i.ToString() + " students.";
        }
        else
        {
            lbl_Results.Text = "No records found for updating.";
        }
    }

    /// <summary>
    /// Marks each student with a non-empty cell number as an emergency contact. The SELECT has no
    /// IsEmergency filter, so every click re-flags and recounts all such students.
    /// </summary>
    protected void btn_Initialize_Student_Cell_Click(object sender, EventArgs e)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRefOtherTable = "StuContactRefOther";

        DataTable dtNumbers = DataAccess.RunSqlQuerywithDataTable("SELECT s2.StuRefNum , scr2.CellPhoneNumber FROM " + studentsTable + " s2 JOIN " + stuContactRefOtherTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum WHERE scr2.CellPhoneNumber <> '';");
        lbl_Results.Text = "";
        int i = 0;
        if (dtNumbers.Rows.Count > 0)
        {
            foreach (DataRow dtRow in dtNumbers.Rows)
            {
                // Repeats the query's filter; NULL numbers never reach here, because NULL <> '' is
                // not true in SQL.
                if (dtRow["CellPhoneNumber"].ToString().Length > 0)
                {
                    DataAccess.RunNonQueryTransaction("UPDATE " + stuContactRefOtherTable + " SET `IsEmergency`=1  WHERE (`StuRefNum`='" + MySqlHelper.EscapeString(dtRow["StuRefNum"].ToString()) + "');");
                    i = i + 1;
                }
                lbl_Results.Text = "Set Emergency numbers for " + i.ToString() + " students.";
            }
        }
        else
        {
            lbl_Results.Text = "No records found for updating.";
        }
    }
}
