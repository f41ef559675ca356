/*
 * Gated on privilege 9, the page imports an uploaded comma-separated file of lunch deposits when a
 * request carries the file. Each line with more than seven fields is read as date, time, amount,
 * account type, family reference, student reference, first name and last name. A type starting
 * with F posts to the family transaction table and anything else to the student table. Before
 * posting, the code checks that the family or student exists and that no identical undeleted
 * deposit is already recorded. Each processed line adds one row to a results grid, and the print
 * button is enabled only when that grid has rows.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;

public partial class rschooltoday_import : System.Web.UI.Page
{
    /// <summary>
    /// The import runs in Page_Load rather than in a button handler, so it happens on any request
    /// where FileUpload1 holds a file.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!CurrentUserSettings.GetCurrentUserPriv(9))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblContacts = "Contacts";
        // The two transaction tables come through GetAYearTablename, while Contacts is named as
        // written.
        string tblStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string tblContactLunch = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        // check to make sure something was uploaded
        if (FileUpload1.HasFile)
        {
            // The upload is read into a byte array of its full length. ASCIIEncoding then turns
            // any byte above 127 into '?'.
            int fileLength = FileUpload1.PostedFile.ContentLength;
            // make a byte array for the uploaded data
            byte[] uploadedFileDataByteArray = new byte[fileLength];
            // load from stream
            FileUpload1.FileContent.Read(uploadedFileDataByteArray, 0, fileLength);

            // decode the uploaded file as ASCII
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
            // Splitting on both CR and LF with RemoveEmptyEntries handles CRLF, LF and CR line
            // endings alike and drops blank lines.
            string[] fileLines = enc.GetString(uploadedFileDataByteArray).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            string depositDateOnly;
            string depositTimeOnly;
            string SQLdate;
            string lastName;
            string firstName;
            string amount;
            string depType;
            string famRefNum;
            string stuRefNum;

            // TempResultDT holds one string row per processed line for the grid. tblQuery is
            // reused for each lookup.
            DataTable TempResultDT = new DataTable();
            DataTable tblQuery = new DataTable();
            //-----------Table Columns:---------------------------------//
            DataColumn coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Date";
            TempResultDT.Columns.Add(coldata);
            coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Family Name";
            TempResultDT.Columns.Add(coldata);
            coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Student Name";
            TempResultDT.Columns.Add(coldata);
            coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Account";
            TempResultDT.Columns.Add(coldata);
            coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Amount";
            TempResultDT.Columns.Add(coldata);
            coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Family ID";
            TempResultDT.Columns.Add(coldata);
            coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Student ID";
            TempResultDT.Columns.Add(coldata);
            coldata = new DataColumn();
            coldata.DataType = Type.GetType("System.String");
            coldata.ColumnName = "Result";
            TempResultDT.Columns.Add(coldata);
            //----------Table Columns-------------//

            char[] delimiter = new char[] { ',' };

            // The defaults are reset for each line, and any line that gets processed overwrites
            // them before use.
            for (int j = 0; j < fileLines.Length; j++)
            {
                SQLdate = "";
                depositDateOnly = "";
                depositTimeOnly = "";
                lastName = "";
                firstName = "";
                amount = "$0.00";
                depType = "Student";
                stuRefNum = "0";
                famRefNum = "0";

                string[] fileColumn = fileLines[j].Split(delimiter);
                // Lines with seven or fewer fields are skipped and leave no row in the results.
                // Fields by index: 0 date, 1 time, 2 amount, 3 account type, 4 family reference, 5
                // student reference, 6 first name, 7 last name. Quote characters are stripped from
                // each.
                if (fileColumn.Length > 7)
                {
                    depositDateOnly = fileColumn[0].ToString().Replace("\"", "");
                    depositTimeOnly = fileColumn[1].ToString().Replace("\"", "");
                    // Date and time are joined with a space, passed through
                    // ReformatDateTimeForMySQL, and escaped with MySqlHelper.EscapeString before
                    // being placed between quotes in the SQL.
                    SQLdate = MySqlHelper.EscapeString(Common_thread_safe.ReformatDateTimeForMySQL(depositDateOnly + " " + depositTimeOnly));
                    firstName = fileColumn[6].ToString().Replace("\"", "");
                    lastName = fileColumn[7].ToString().Replace("\"",  "");
                    amount = fileColumn[2].ToString().Replace("\"", "");
                    // The amount is stored in cents and rounded to the nearest whole cent: "12.50"
                    // becomes 1250. Text that is not a number throws here, which stops processing
                    // of the rest of the file.
                    long intAmount = Convert.ToInt64(Convert.ToDouble(amount.Replace("\"", "")) * 100);
                    stuRefNum = fileColumn[5].ToString().Replace("\"", "");
                    famRefNum = fileColumn[4].ToString().Replace("\"", "");
                    string tempdepType = fileColumn[3].ToString().Replace("\"", "");
                    DataRow NewRow = TempResultDT.NewRow();
                    NewRow["Date"] = depositDateOnly + " " + depositTimeOnly;
                    NewRow["Family Name"] = "";
                    NewRow["Student Name"] = firstName + ", " + lastName;
                    // A type starting with F is a family deposit. Anything else, including an
                    // empty field, is treated as a student deposit.
                    if(tempdepType.StartsWith("F"))
                        NewRow["Account"] = "Family";
                    else
                        NewRow["Account"] = "Student";
                    NewRow["Amount"] = "$ " + amount;
                    NewRow["Family ID"] = famRefNum;
                    NewRow["Student ID"] = stuRefNum;

                    
                    if(tempdepType.StartsWith("F")) {
                        // The reference is parsed to a long, and the number's text, not the raw
                        // field, goes into the SQL. A non-numeric reference throws and stops the
                        // import.
                        long filteredFamRef = Convert.ToInt64(famRefNum);
                        tblQuery = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, CONCAT(LastName,', ',FirstName) AS FullName FROM " + tblContacts + " WHERE FamRefNum=" + filteredFamRef.ToString() + ";");
                        if (tblQuery.Rows.Count == 0)
                            NewRow["Result"] = "Error - No contact matched criteria";
                        else {
                            NewRow["Family Name"] = tblQuery.Rows[0]["FullName"].ToString();
                            // A deposit counts as a duplicate when the same family, timestamp text
                            // and cent amount already exist as TransactionType 0 and not deleted.
                            // Importing the same file twice therefore reports Duplicate instead of
                            // posting again.
                            tblQuery = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + tblContactLunch + " WHERE FamRefNum=" + filteredFamRef.ToString() + " AND TransactionDate='" + SQLdate + "' AND Amount=" + intAmount.ToString() + " AND TransactionType=0 AND IsBeenDeleted=0;");
                            if (tblQuery.Rows.Count > 0)
                                NewRow["Result"] = "Duplicate - Had existing identical deposit";
                            else {
                                // Only positive amounts are inserted. A zero or negative amount
                                // with no duplicate adds a grid row with an empty Result.
                                if(intAmount > 0) {
                                    // Family deposits are recorded with StuRefNum 0 and are marked
                                    // with POSLocation rSchoolToday and CheckNumber rST.
                                    DataAccess.RunNonQueryTransaction("INSERT INTO " + tblContactLunch + " SET  FamRefNum=" + filteredFamRef.ToString() + ", TransactionDate='" + SQLdate + "', StuRefNum=0, Amount=" + intAmount.ToString() + ", IsUsed=1, TransactionType=0, LunchStatus='K', IsBeenDeleted=0, POSLocation='rSchoolToday', IsPOSBeenProcessed=0, CheckNumber='rST', UpdateDate=NOW();");
                                    NewRow["Result"] = "Updated - The deposit was successfully recorded";
                                }
                            }
                        }
                    } else {
                        // The student path mirrors the family path against the student tables.
                        // Family Name stays empty for these rows.
                        long filteredStuRef = Convert.ToInt64(stuRefNum);
                        tblQuery = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tblStudents + " WHERE StuRefNum=" + filteredStuRef.ToString() + ";");
                        if (tblQuery.Rows.Count == 0)
                            NewRow["Result"] = "Error - No student matched criteria";
                        else {
                            tblQuery = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tblStudentLunch + " WHERE StuRefNum=" + filteredStuRef.ToString() + " AND TransactionDate='" + SQLdate + "' AND Amount=" + intAmount.ToString() + " AND TransactionType=0 AND IsBeenDeleted=0;");
                            if (tblQuery.Rows.Count > 0)
                                NewRow["Result"] = "Duplicate - Had existing identical deposit";
                            else {
                                if(intAmount > 0) {
                                    // The student insert sets PriceGroup and RecordID to 0 and has
                                    // no IsUsed column.
                                    DataAccess.RunNonQueryTransaction("INSERT INTO " + tblStudentLunch + " SET  StuRefNum=" + filteredStuRef.ToString() + ", TransactionDate='" + SQLdate + "', Amount=" + intAmount.ToString() + ", TransactionType=0, LunchStatus='K', IsBeenDeleted=0, POSLocation='rSchoolToday', IsPOSBeenProcessed=0, PriceGroup=0, RecordID=0, CheckNumber='rST', UpdateDate=NOW();");
                                    NewRow["Result"] = "Updated - The deposit was successfully recorded";
                                }
                            }
                        }
                    }
                    // Every processed line adds one grid row, whatever its outcome.
                    TempResultDT.Rows.Add(NewRow);
                }
            }
            // bind to DataGrid
			gv_main.DataSource = TempResultDT;
            // Binding replaces whatever the grid showed before with this upload's results.
            gv_main.DataBind();
        }

        // The print button is enabled only while the grid shows rows.
        if (gv_main.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

    }
}
