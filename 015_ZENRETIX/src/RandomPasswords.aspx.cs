/*
 * Bulk-assigns login credentials from one admin page, with a single click handler serving four
 * buttons and telling them apart by the clicked button's ID. The student branches read the login
 * table joined to the current year's student table, and the contact branches read contacts joined
 * to the student-contact reference table. For each selected row a random password is generated,
 * encrypted under a per-purpose key ID, and written back with its own UPDATE. The
 * initialize-students branch also builds a username that is unique in the database, checking
 * candidates through UserNameExistsInDB. Each branch reports its row count in a label and a
 * warning-log entry, and a zero count raises a browser alert.
 */
using GalmeNia;
using TelmeLio;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class RandomPasswords : Page
{
    /// <summary>
    /// Runs the check only on first load. A user whose settings ID is not -1 is redirected to the
    /// not-authorized page unless privilege 18 is granted, while a user with ID -1 passes through
    /// without the privilege check.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (CurrentUserSettings.GetCurrentUserSettings().UserID != -1)
            {
                if (!CurrentUserSettings.GetCurrentUserPriv(18)) { Response.Redirect("~/NotAuth.aspx"); }
            }
        }
    }

    /// <summary>
    /// NewCount stays 0 when the sender's ID matches none of the four buttons, so an unknown sender
    /// also ends in the "No records found" alert.
    /// </summary>
    protected void btn_Click(object sender, EventArgs e)
    {
        // Only the student table name depends on the year; the other three are fixed table names.
        string studenttable = SqlTableDefinitions.GetAYearTablename("Students");
        string LoginTable = "StuContactRefOther";
        string ContactsTable = "Contacts";
        string StuContTable = "StuContactRef";

        string SelectedID = ((Button)(sender)).ID;
        int NewCount = 0;
        lbl_Results.Text = "";

        if (SelectedID.Equals("btn_Initialize_Students"))
        {
            // Selects only students whose login row has no username yet, so running this branch
            // again skips students already initialized.
            DataTable NewTable = DataAccess.RunSqlQuerywithDataTable("SELECT stref.StuRefNum, s.lastname, s.firstname, stref.Username, stref.StudentPassword FROM " + LoginTable + " stref JOIN " + studenttable + " s  ON stref.StuRefNum = s.StuRefNum  WHERE `Username` IS NULL OR `Username` = ''");
            NewCount = NewTable.Rows.Count;

            if (NewTable.Rows.Count > 0)
            {
                foreach (DataRow row in NewTable.Rows)
                {
                    string UserName;
                    // The username is the first character of the first name followed by the last
                    // name, so first name "Ann" and last name "Lee" give "ALee".
                    UserName = row["firstname"].ToString()[0] + row["lastname"].ToString();
                    if (UserName.Length > 51) //25.10.04 - force username length to be valid
                    {
                        UserName = UserName.Substring(0, 51);
                    }

                    string TempUserName;
                    TempUserName = UserName;

                    int incrementer = 1;
                    // Passing this student's StuRefNum excludes the student's own row, so only
                    // other students' usernames count as collisions. Because each row is written
                    // before the next is checked, names assigned earlier in this loop count as
                    // taken for later rows.
                    while (UserNameExistsInDB(UserName, row["StuRefNum"].ToString()))
                    {
                        string inc = incrementer.ToString();
                        // Each retry starts again from the untruncated base and trims it so base
                        // plus suffix still fits in 51 characters: with a 51-character base,
                        // suffix "1" keeps 50 characters and suffix "10" keeps 49.
                        int charcount = 51 - inc.Length;//25.10.04
                        UserName = TempUserName;
                        if (UserName.Length > charcount)
                        {
                            UserName = UserName.Substring(0, charcount);
                        }
                        UserName = UserName + inc;
                        incrementer++;
                    }

                    string TempPswrdDecrypted;
                    string TempPassWord;

                    // If the generator returns an empty string, an empty value is stored instead
                    // of ciphertext.
                    TempPswrdDecrypted = RandomPassword_thread_safe.GenerateNewPass(4);
                    TempPassWord = "";
                    if (TempPswrdDecrypted != "")
                    {   
                        TempPassWord = AESEncryption.EcryptPassword(TempPswrdDecrypted, Convert.ToInt16(AESEncryption.AppAESIDs.STUDENT_PASSWORD)); }

                    // The username goes through StringCleaner before being quoted into the
                    // statement, and the row is matched by StuRefNum.
                    DataAccess.RunNonQueryTransaction(
                            "UPDATE " + LoginTable +
                            " SET `Username`='" + Common_thread_safe.StringCleaner(UserName) +
                            "', `StudentPassword`='" + TempPassWord +
                            "' WHERE (`StuRefNum`='" + row["StuRefNum"].ToString() + "')");
                }
            }

            // The reported count is the number of rows selected, not a count of rows the updates
            // confirmed.
            lbl_Results.Text = "Set Usernames and passwords for " + NewCount.ToString() + " students.";
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Student usernames and passwords have been Initialized for " + NewCount.ToString() + " students.");

        }
        else if (SelectedID.Equals("btn_Randomize_Students"))
        {
            // Selects students who already have a username; only their password is replaced, and
            // their username is left as it is.
            DataTable NewTable = DataAccess.RunSqlQuerywithDataTable("SELECT stref.StuRefNum, s.lastname, s.firstname, stref.Username, stref.StudentPassword FROM " + LoginTable + " stref JOIN " + studenttable + " s  ON stref.StuRefNum = s.StuRefNum  WHERE (stref.Username IS NOT NULL AND stref.Username<>'')");
            NewCount = NewTable.Rows.Count;

            if (NewTable.Rows.Count > 0)
            {
                foreach (DataRow row in NewTable.Rows)
                {
                    string TempPswrdDecrypted;
                    string TempPassWord;

                    TempPswrdDecrypted = RandomPassword_thread_safe.GenerateNewPass(4);
                    TempPassWord = "";
                    if (TempPswrdDecrypted != "")
                    {TempPassWord = AESEncryption.EcryptPassword(TempPswrdDecrypted, Convert.ToInt16(AESEncryption.AppAESIDs.STUDENT_PASSWORD)); }

                    DataAccess.RunNonQueryTransaction(
                            "UPDATE " + LoginTable +
                            " SET `StudentPassword`='" + TempPassWord +
                            "' WHERE (`StuRefNum`='" + row["StuRefNum"].ToString() + "')");
                }
            }

            lbl_Results.Text = "Randomized passwords for " + NewCount.ToString() + " students.";
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Student usernames and passwords have been Randomized for " + NewCount.ToString() + " students.");

        }
        else if (SelectedID.Equals("btn_Randomize_Parents"))
        {
            // Contacts qualify only with both a username and a password and a reference row with
            // RecordType 1. A contact joined to several such rows appears once per row, so it is
            // updated repeatedly and counted more than once.
            DataTable NewTable = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum, c.ParentPassword FROM " + ContactsTable + " c JOIN " + StuContTable + " scf  ON c.FamRefNum = scf.FamRefNum WHERE (c.Username IS NOT NULL AND c.Username<>'') AND (c.ParentPassword IS NOT NULL AND c.ParentPassword<>'') AND (scf.RecordType=1);");
            NewCount = NewTable.Rows.Count;

            if (NewTable.Rows.Count > 0)
            {
                foreach (DataRow row in NewTable.Rows)
                {
                    string TempPswrdDecrypted;
                    string TempPassWord;

                    // Contact passwords are encrypted under the CONTACT_PASSWORD key ID, not the
                    // student one.
                    TempPswrdDecrypted = RandomPassword_thread_safe.GenerateNewPass(3);
                    TempPassWord = "";
                    if (TempPswrdDecrypted != "")
                    {TempPassWord = AESEncryption.EcryptPassword(TempPswrdDecrypted, Convert.ToInt16(AESEncryption.AppAESIDs.CONTACT_PASSWORD)); }

                    DataAccess.RunNonQueryTransaction(
                            "UPDATE " + ContactsTable +
                            " SET `ParentPassword`='" + TempPassWord +
                            "' WHERE (`FamRefNum`='" + row["FamRefNum"].ToString() + "')");
                }
            }

            lbl_Results.Text = "Randomized passwords for " + NewCount.ToString() + " contacts.";
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Contact passwords have been Randomized for " + NewCount.ToString() + " contacts.");

        }
        else if (SelectedID.Equals("btn_Initalize_Parents"))
        {
            // Same join and username test as the randomize-contacts query, but keeps only contacts
            // whose password is empty. Contacts without a username are never given one here.
            DataTable NewTable = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum, c.Username, c.LastName, c.ParentPassword FROM " + ContactsTable + " c JOIN " + StuContTable + " scf ON c.FamRefNum = scf.FamRefNum WHERE (c.Username IS NOT NULL AND c.Username<>'') AND (c.ParentPassword IS NULL OR c.ParentPassword = '') AND scf.RecordType=1;");
            NewCount = NewTable.Rows.Count;

            if (NewTable.Rows.Count > 0)
            {
                foreach (DataRow row in NewTable.Rows)
                {
                    string PassWord_ScDs;
                    string TempPassWord;

                    TempPassWord = RandomPassword_thread_safe.GenerateNewPass(3);
                    PassWord_ScDs = "";
                    if (TempPassWord != "")
                    {PassWord_ScDs = AESEncryption.EcryptPassword(TempPassWord, Convert.ToInt16(AESEncryption.AppAESIDs.CONTACT_PASSWORD)); }

                    DataAccess.RunNonQueryTransaction(
                            "UPDATE " + ContactsTable +
                            " SET ParentPassword='" + PassWord_ScDs +
                            "' WHERE (FamRefNum='" + row["FamRefNum"].ToString() + "')");
                }
            }

            lbl_Results.Text = "Set passwords for " + NewCount.ToString() + " contacts.";
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Contact passwords have been initialized for " + NewCount.ToString() + " contacts.");

        }
        // Fires when the chosen query returned no rows or when no button ID matched.
        if (NewCount < 1)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoSelectionScript", "<script language='javascript'>alert('No records found.'); </script>", false);
        }
    }

    /// <summary>
    /// Returns true when some row of the login table holds this username. A StuRefNum of "0" checks
    /// every row, and any other value excludes that student's own row. An empty username returns
    /// false without running a query.
    /// </summary>
    public static bool UserNameExistsInDB(string username, string sturefnum)
    {
        string studenttable = "StuContactRefOther";
        bool result = false;
        string sql = "";

        if (username != "")
        {
            if (sturefnum == "0")
            {
                sql = "SELECT StuRefNum FROM " + studenttable + " WHERE UserName = '" + Common_thread_safe.StringCleaner(username) + "';";
            }
            else
            {
                sql = "SELECT StuRefNum FROM " + studenttable + " WHERE UserName = '" + Common_thread_safe.StringCleaner(username) + "' AND StuRefNum <> " + sturefnum + ";";
            }

            DataTable Dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (Dt.Rows.Count > 0)
            {
                result = true;
            }
        }
        return result;
    }
}
