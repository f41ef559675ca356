/*
 * Records lunch deposits from an uploaded tab-delimited file and reports what happened to each
 * line in gv_main. The work runs inside Page_Load whenever FileUpload1 holds a file: the bytes are
 * read as ASCII, split into lines, and each line is split on tabs into fields. For each line the
 * code finds the account, checks the matching transaction table for an identical undeleted
 * deposit, and inserts a new one only if none exists. Re-importing the same file therefore reports
 * duplicates instead of posting twice. Amounts are stored as whole cents, and the print button is
 * enabled only when the grid has rows.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using GalmeNia;
using TelmeLio;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using DataType_Utilities;

namespace ZENRETIX
{
    public partial class intouch_lunch_import : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, so an upload is processed on whichever postback carries the file.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Privilege 9 is required. The redirect ends the request for anyone without it.
            if (!CurrentUserSettings.GetCurrentUserPriv(9))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // We need to use the strong typing for students when we are dealing with county software
            string str_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            string str_table_name_contact = "Contacts";
            // The student and family transaction tables are year-specific, while Contacts is a
            // single table.
            string str_table_name_trans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string str_table_name_trans_contact = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

            // Without a file nothing is imported, and only the print button state below is
            // updated.
            if (FileUpload1.HasFile)
            {
                int file_size = FileUpload1.PostedFile.ContentLength;
                byte[] buff = new byte[file_size];
                FileUpload1.FileContent.Read(buff, 0, file_size);

                // The bytes are decoded as ASCII, so any non-ASCII characters are not kept.
                string buffer = System.Text.Encoding.ASCII.GetString(buff);
                // Splitting on both CR and LF with empty entries removed gives one entry per line
                // for CRLF files and drops blank lines.
                string[] lines = buffer.Split(new Char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                string strDate;
                string strTime;
                string strDT;
                string strName;
                string strAmt;
                string strRef;
                string strCheck;

                // dt_result collects one display row per line. dt_temp is reused for every lookup
                // query.
                DataTable dt_result = new DataTable();
                DataTable dt_temp = new DataTable();

                DataRow dr;


                //-- Add New columns to the Datatable
                DataColumn cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Date";
                dt_result.Columns.Add(cols);

                cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Family Name";
                dt_result.Columns.Add(cols);

                cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Student Name";
                dt_result.Columns.Add(cols);

                cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Account";
                dt_result.Columns.Add(cols);

                cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Amount";
                dt_result.Columns.Add(cols);

                cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Family ID";
                dt_result.Columns.Add(cols);

                cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Student ID";
                dt_result.Columns.Add(cols);

                cols = new DataColumn();
                cols.DataType = Type.GetType("System.String");
                cols.ColumnName = "Result";
                dt_result.Columns.Add(cols);


                // Cross tab the data
                char[] split_char = new char[] { '\t' };
                for (int i = 0; i < lines.Length; i++)
                {

                    // Field layout: 0 is the student ID, 1 the date, 2 the time, 3 the amount, 4
                    // the reference, and 5 the name. Double quotes are stripped from each field.
                    string[] items = lines[i].Split(split_char);

                    if (items.Length > 0)
                    {
                        strDate = items[1].ToString().Replace("\"", "");
                        strTime = items[2].ToString().Replace("\"", "");
                        // Date and time are joined with a space and reformatted for MySQL. This
                        // value is used in both the duplicate check and the insert.
                        strDT = Common_thread_safe.ReformatDateTimeForMySQL(strDate + " " + strTime);
                        strName = items[5].ToString().Replace("\"", "");

                        // Parse the amount and convert it to cents
                        strAmt = items[3].ToString().Replace("\"", "");
                        // The amount is converted to cents, so "12.50" becomes 12.5 and then 1250.
                        // Convert.ToInt64 rounds to the nearest whole number, so "3.333" gives
                        // 333. A non-numeric amount throws, and the lines after it are not
                        // processed.
                        double dbl_amt = Convert.ToDouble(strAmt.Replace("\"", ""));
                        Int64 int_amt = Convert.ToInt64(dbl_amt * 100);

                        // The reference is stored as CheckNumber and is part of the duplicate
                        // test. Field 0 is used only for the student lookup and the Student ID
                        // column.
                        strRef = items[4].ToString().Replace("\"", "");
                        strCheck = items[0].ToString().Replace("\"", "");

                        // Escape the values from the file before they go into the sql statements
                        string str_sql_dt = MySqlHelper.EscapeString(strDT ?? "");
                        string str_sql_ref = MySqlHelper.EscapeString(strRef);
                        string str_sql_check = MySqlHelper.EscapeString(strCheck);

                        string str_family_name = "";
                        string str_family_id = "";

                        //-- Continue building the results table
                        dr = dt_result.NewRow();
                        // The grid shows the raw date and time from the file, not the reformatted
                        // value.
                        dr["Date"] = strDate + " " + strTime;
                        dr["Family Name"] = "";
                        dr["Student Name"] = strName;

                        // Account reads "Family" when str_family_name starts with "F", otherwise
                        // "Student". The same test below picks which table is posted to.
                        if (str_family_name.StartsWith("F"))
                        {
                            dr["Account"] = "Family";
                        }
                        else
                        {
                            dr["Account"] = "Student";
                        }

                        dr["Amount"] = "$ " + strAmt;
                        dr["Family ID"] = str_family_id;
                        dr["Student ID"] = strCheck;

                        // Family path: the family ID is parsed as Int64, a Contacts row is looked
                        // up by FamRefNum, and the deposit goes to ContactLunchTransactions.
                        if (str_family_name.StartsWith("F"))
                        {
                            // process the payment to the family account
                            Int64 str_int_family_id = Convert.ToInt64(str_family_id);
                            dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, CONCAT(LastName,', ',FirstName) AS FullName FROM " + str_table_name_contact + " WHERE FamRefNum=" + str_int_family_id.ToString() + ";");

                            // With no contact found, the line is reported as an error and nothing
                            // is posted.
                            if (dt_temp.Rows.Count == 0)
                            {
                                // I am unable to locate the FamRefNum
                                // This shouldn't happen since the numbers should be generated from the import file 
                                // and should match up with the database...But just to be safe, if this happens
                                // I'll post a message to the result column

                                dr["Result"] = "Error - No contact matched criteria";
                            }
                            else
                            {
                                // Get the family name
                                dr["Family Name"] = dt_temp.Rows[0]["FullName"].ToString();

                                // Run a query to see if the payment already exists in the table

                                dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + str_table_name_trans_contact + " WHERE FamRefNum=" + str_int_family_id.ToString() +
                                    " AND TransactionDate='" + str_sql_dt + "' AND Amount=" + int_amt.ToString() + " AND CheckNumber='" + str_sql_ref + "' AND TransactionType=0" +
                                    " AND IsBeenDeleted=0;");

                                // A row with the same family, date, cents amount and reference, of
                                // type 0 and not deleted, counts as a duplicate, and no insert is
                                // made.
                                if (dt_temp.Rows.Count > 0)
                                {
                                    dr["Result"] = "Duplicate - Had existing identical deposit";
                                }
                                else
                                {
                                    // No ... it doesn't, so we have to backpost the lunch deposit.
                                    DataAccess.RunNonQueryTransaction("INSERT INTO " + str_table_name_trans_contact + " SET " +
                                        " FamRefNum=" + str_int_family_id.ToString() +
                                        ", TransactionDate='" + str_sql_dt + "'" +
                                        ", StuRefNum=0" + // this should always be 0 for families
                                        ", Amount=" + int_amt.ToString() +
                                        ", IsUsed=1" +
                                        ", TransactionType=0" + // this should always be 0 for a deposit
                                        ", LunchStatus='K'" +
                                        ", IsBeenDeleted=0" +
                                        ", POSLocation='InTouch'" +
                                        ", IsPOSBeenProcessed=0" +
                                        ", CheckNumber='" + str_sql_ref + "'" +
                                        ", UpdateDate=NOW();");
                                    // Family deposits are stored with StuRefNum 0 and IsUsed 1.
                                    dr["Result"] = "Updated - The deposit was successfully recorded";
                                }
                            }
                        }
                        else
                        {
                            // process the payment to the students account
                            dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + str_table_name + " WHERE StudentID='" + str_sql_check + "';");

                            // No student has this StudentID, so the line is reported as an error
                            // and nothing is posted.
                            if (dt_temp.Rows.Count == 0)
                            {
                                // I am unable to locate the student
                                // This shouldn't happen since the numbers should be generated from the import file 
                                // and should match up with the database...But just to be safe, if this happens
                                // I'll post a message to the result column

                                dr["Result"] = "Error - No student matched criteria";
                            }
                            else
                            {
                                // If several students share the StudentID, only the first row's
                                // StuRefNum is used.
                                Int64 student_ref_num = Convert.ToInt64(dt_temp.Rows[0]["StuRefNum"]);

                                // Run a query to see if the payment already exists in the table
                                dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + str_table_name_trans +
                                    " WHERE StuRefNum=" + student_ref_num.ToString() +
                                    " AND TransactionDate='" + str_sql_dt + "' AND Amount=" + int_amt.ToString() +
                                    " AND CheckNumber='" + str_sql_ref + "' AND TransactionType=0" +
                                    " AND IsBeenDeleted=0;");

                                // A row with the same student, date, cents amount and reference,
                                // of type 0 and not deleted, counts as a duplicate. The insert is
                                // skipped.
                                if (dt_temp.Rows.Count > 0)
                                {
                                    dr["Result"] = "Duplicate - Had existing identical deposit";
                                }
                                else
                                {
                                    // No ... it doesn't, so we have to backpost the lunch deposit.
                                    DataAccess.RunNonQueryTransaction("INSERT INTO " + str_table_name_trans +
                                        " SET " +
                                        " StuRefNum=" + student_ref_num.ToString() +
                                        ", TransactionDate='" + str_sql_dt + "'" +
                                        ", Amount=" + int_amt.ToString() +
                                        ", TransactionType=0" + // this should always be 0 for a deposit
                                        ", LunchStatus='K'" +
                                        ", IsBeenDeleted=0" +
                                        ", POSLocation='InTouch'" +
                                        ", IsPOSBeenProcessed=0" +
                                        ", PriceGroup=0" +
                                        ", RecordID=0" +
                                        ", CheckNumber='" + str_sql_ref + "'" +
                                        ", UpdateDate=NOW();");
                                    // Student deposits are stored with PriceGroup and RecordID set
                                    // to 0, POSLocation 'InTouch' and IsPOSBeenProcessed 0.
                                    dr["Result"] = "Updated - The deposit was successfully recorded";
                                }
                            }
                        }

                        // Every parsed line adds one row, whether it was posted, a duplicate or an
                        // error.
                        dt_result.Rows.Add(dr);
                    }
                }

                // The grid shows the whole results table at once, after all lines are processed.
                gv_main.DataSource = dt_result;
                gv_main.DataBind();
                    
            }

            // Enable or disable export based on content of main grid
            if (gv_main.Rows.Count > 0)
            {
                // Printing is offered only when the grid holds at least one row.
                btn_print.Enabled = true;
            }
            else
            {
                btn_print.Enabled = false;
            }
        }

    }
}
