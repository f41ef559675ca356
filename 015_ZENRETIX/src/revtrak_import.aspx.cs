/*
 * Imports deposit records from an uploaded comma-separated file into the lunch transaction tables
 * and shows a result grid with one row per line. All the work happens in Page_Load whenever a
 * request carries a file. The bytes are decoded as ASCII and split into non-empty lines, and each
 * line's date, time, name, amount and ID are read from fixed field positions. The ID's F or S
 * prefix routes the line to the family or the student transaction table. The target record must
 * exist, and an identical deposit must not already be recorded, before a new transaction is
 * inserted. The collected results are bound to gv_main, and its row count decides whether printing
 * is enabled.
 */
using System;                       //Needed for system level support
using System.Collections.Generic;   //Needed for the System generic classes (such as lists)
using System.Linq;                  //Needed for the basic class support
using System.Web;                   //support for HTTP server requests, reports back to the user's browser
using System.Web.Security;
using System.Web.UI;                //provides base classes for pages to function in the ASP framework.  "Page" is a default class for a layout screen
using System.Web.UI.HtmlControls;   //Needed for user interface selectoins
using System.Web.UI.WebControls;    //Needed for user interface selectoins
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Web.Services;
using GalmeNia;
using TelmeLio;
using System.Web.Services.Description;
using System.Data;

    public partial class revtrak_import : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e)
        {
        // Privilege 9 gates the page. The redirect ends the response, so nothing below runs for a
        // user without it.
        if (!CurrentUserSettings.GetCurrentUserPriv(9))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        // Family and student deposits go to separate year-specific transaction tables. The
        // existence checks use the year-specific Students table and the shared Contacts table.
        var studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        var contactTable = "Contacts";
        var stuLunchTransTablename = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        var conLunchTransTablename = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
         
            // The import is driven by the presence of a posted file, not by the import button's
            // event, so any request that carries a file triggers it.
            if (FileUpload1.HasFile)
        {
            int filesize = FileUpload1.PostedFile.ContentLength;
            byte[] buffer = new byte[filesize];
            // The whole upload is read into memory in one buffer. ASCII decoding then turns any
            // byte outside the ASCII range into '?'.
            FileUpload1.FileContent.Read(buffer, 0, filesize);
      
// Split to lines.

string[] lines = new System.Text.ASCIIEncoding().GetString(buffer).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

     // Because the split uses both \r and \n and removes empty entries, CRLF endings, LF endings
     // and blank lines all yield only the lines that contain text.
     string curdate;
	 string curtime;
	 string sql;
	 string name;
	 string balance;
	 string revtrakid;
	 
	 //create the table and it's columns
                    System.Data.DataTable dt_result = new System.Data.DataTable();
                    // dt_temp1 is reused for the result of every lookup query made for a line.
                    System.Data.DataTable dt_temp1 = new System.Data.DataTable();
                    System.Data.DataRow dr1;
                    
                    
                    
                    System.Data.DataColumn namCol = new System.Data.DataColumn();
                    //Date
                    namCol.DataType = System.Type.GetType("System.String");
                    namCol.ColumnName = "Date";
                    dt_result.Columns.Add(namCol);
                    //Family Name
                    namCol = new System.Data.DataColumn();
                    namCol.DataType = System.Type.GetType("System.String");
                    namCol.ColumnName = "Family/Student Name";
                    dt_result.Columns.Add(namCol);
                    //Deposit Amount
                    namCol = new System.Data.DataColumn();
                    namCol.DataType = System.Type.GetType("System.String");
                    namCol.ColumnName = "Amount";
                    dt_result.Columns.Add(namCol);
                    //FamilyID
                    namCol = new System.Data.DataColumn();
                    namCol.DataType = System.Type.GetType("System.String");
                    namCol.ColumnName = "Family/Student ID";
                    dt_result.Columns.Add(namCol);
                    //Result
                    namCol = new System.Data.DataColumn();
                    namCol.DataType = System.Type.GetType("System.String");
                    namCol.ColumnName = "Result";
                    dt_result.Columns.Add(namCol);
                   

                  // Fields are split on every comma, with no handling of quotes. The positions
                  // read below are 1 for the date, 2 for the time, 5 for the name, 6 for the
                  // amount and 26 for the ID, so the input must have at least 27 fields per line
                  // and no value may contain a comma.
                  char[] MyChar = { ',' };
                  // Loop through lines.
                  for (int index = 0; index < lines.Length ; index++)
                  {
                    string[] csvValue = lines[index].Split(MyChar);

                    if (csvValue.Length > 0) {

                        

                        curdate =  csvValue[1].ToString();
                        // The surrounding double quotes are stripped from each field only after
                        // splitting.
                        curdate = curdate.Replace("\"", "");
                        curtime = csvValue[2].ToString();
                        curtime = curtime.Replace("\"", "");

                        // Date and time are joined with a space and reformatted for MySQL, and a
                        // null result becomes an empty string. Backslashes and single quotes are
                        // then doubled so the value can sit inside a quoted SQL literal.
                        var timestamp = Common_thread_safe.ReformatDateTimeForMySQL(curdate + ' ' + curtime);
                        timestamp = (timestamp ?? "").Replace("\\", "\\\\").Replace("'", "''");

                        name = csvValue[5].ToString();
                        name = name.Replace("\"", "");
                        balance = csvValue[6].ToString();    //will be xx.xx okay to convert to DOUBLE and remove the odd ' from the string
                        // The amount is parsed as a double and scaled to whole cents, e.g. "25.10"
                        // gives 2510. Both the duplicate check and the insert use that cent value,
                        // and a non-numeric amount throws.
                        balance = balance.Replace("\"", "");
                        //then convert to cents
                        long amt_in_cents = Convert.ToInt64((Convert.ToDouble(balance.Replace("\"", ""))*100));
                        revtrakid = csvValue[26].ToString();
                        // Field 26 must hold an F- or S-prefixed ID. Any other value is reported
                        // as an error row below.
                        revtrakid = revtrakid.Replace("\"", "");

                        // One result row is created for every line and is added after routing,
                        // whatever the outcome.
                        dr1 = dt_result.NewRow();    //new row
                        dr1["Date"] = curdate + ' ' + curtime;
                        dr1["Family/Student Name"] = name;
                        dr1["Amount"] = "$ " + balance;
                        dr1["Family/Student ID"] = revtrakid;
                      
                        //unique id is F + FamRefNum, else S + StuRefNum

                            if (revtrakid.StartsWith("F"))
                            {
                                // Substring(1) drops the prefix, e.g. F1234 gives 1234. A
                                // remainder that is not a number throws.
                                Int64 famRefnum = Convert.ToInt64(revtrakid.Substring(1));
                                //check if the family number is real.
                                dt_temp1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    " SELECT FamRefNum FROM " + contactTable + " WHERE FamRefNum=" + famRefnum.ToString() + ";");
                                if (dt_temp1.Rows.Count == 0)
                                {
                                    dr1["Result"] = "Error - No contact matched criteria" ;

                                }
                                else
                                {

                                    //check if the EXACT transaction already exists, this will be a duplicate if so and we'll skip it
                                    dt_temp1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                    " SELECT FamRefNum FROM " + conLunchTransTablename + " WHERE FamRefNum=" + famRefnum.ToString() + " AND TransactionDate='" + timestamp + "' AND Amount=" + amt_in_cents.ToString() + " AND TransactionType=0 AND IsBeenDeleted=0;");
                                    // A deposit counts as a duplicate when the same family,
                                    // timestamp and cent amount already exist as a type 0
                                    // transaction that is not deleted. This means importing the
                                    // same line twice records it once.
                                    if (dt_temp1.Rows.Count > 0)
                                    {
                                        dr1["Result"] = "Duplicate - Had existing identical deposit";

                                    }
                                    else
                                    {
                                        // Only positive amounts are inserted. A zero or negative
                                        // amount adds a row whose Result stays empty.
                                        if (amt_in_cents > 0)
                                        {
                                            // The family deposit is stored with StuRefNum 0 and
                                            // IsUsed 1, with RevTrak as both the POS location and
                                            // the check number, and with UpdateDate taken from the
                                            // database clock.
                                            TelmeLio.DataAccess.RunNonQueryTransaction(
                                                "INSERT INTO " + conLunchTransTablename + " SET "
                                              + " FamRefNum=" + famRefnum.ToString() + ", "
                                              + " TransactionDate='" + timestamp + "', "
                                              + " StuRefNum=0, "
                                              + " Amount=" + amt_in_cents.ToString() + ", "
                                              + " IsUsed=1, "
                                              + " TransactionType=0, "
                                              + " LunchStatus='K', "
                                              + " IsBeenDeleted=0, "
                                              + " POSLocation='RevTrak', "
                                              + " IsPOSBeenProcessed=0, "
                                              + " CheckNumber='RevTrak', "
                                              + " UpdateDate=NOW();");
                                            dr1["Result"] = "Updated - The deposit was successfully recorded";

                                        }
                                    }

                                }


                            }   //end for the processing of lunch account
                            else
                            {
                                if (revtrakid.StartsWith("S"))
                                {
                                    // The student branch repeats the family checks against the
                                    // Students table and the student transaction table. Its insert
                                    // has no IsUsed value and adds PriceGroup 0 and RecordID 0.
                                    Int64 stuRefnum = Convert.ToInt64(revtrakid.Substring(1));
                                    //check if the Student Refnum is real.
                                    dt_temp1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        " SELECT StuRefNum FROM " + studentTable + " WHERE StuRefNum=" + stuRefnum.ToString() + ";");
                                    if (dt_temp1.Rows.Count == 0)
                                    {
                                        dr1["Result"] = "Error - No student matched criteria";

                                    }
                                    else
                                    {

                                        //check if the EXACT transaction already exists, this will be a duplicate if so and we'll skip it
                                        dt_temp1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        " SELECT StuRefNum FROM " + stuLunchTransTablename + " WHERE StuRefNum=" + stuRefnum.ToString() + " AND TransactionDate='" + timestamp + "' AND Amount=" + amt_in_cents.ToString() + " AND TransactionType=0 AND IsBeenDeleted=0;");
                                    if (dt_temp1.Rows.Count > 0)
                                    {
                                        dr1["Result"] = "Duplicate - Had existing identical deposit";
                                    }
                                    else
                                    {
                                        if (amt_in_cents > 0)
                                        {
                                            TelmeLio.DataAccess.RunNonQueryTransaction(
                                                "INSERT INTO " + stuLunchTransTablename + " SET "
                                              + " StuRefNum=" + stuRefnum.ToString() + ", "
                                              + " TransactionDate='" + timestamp + "', "
                                              + " Amount=" + amt_in_cents.ToString() + ", "
                                              + " TransactionType=0, "
                                              + " LunchStatus='K', "
                                              + " IsBeenDeleted=0, "
                                              + " POSLocation='RevTrak', "
                                              + " IsPOSBeenProcessed=0, "
                                              + " PriceGroup=0, "
                                              + " RecordID=0, "
                                              + " CheckNumber='RevTrak', "
                                              + " UpdateDate=NOW();"
                                                    );
                                            dr1["Result"] = "Updated - The deposit was successfully recorded";
                                        }
                                    }
                                    }

                                }
                                else
                                {
                                    // IDs that start with neither F nor S, including empty ones,
                                    // are reported without any database access.
                                    dr1["Result"] = "Error - No Family/Student ID in import record.";

                                }

                            }
                        dt_result.Rows.Add(dr1);

                    }   //length of entered data isn't 0

                  }   //end of the main FOR loop

                  //populate the report
                  gv_main.DataSource = dt_result;
                  // The grid shows one row per non-empty input line, in file order.
                  gv_main.DataBind();

        }   //end of has file IF statement
        
        //check if we have at least one row in the results. If so, we can print it out, if not then disable the print button
        if (gv_main.Rows.Count > 0)
        {
            // The row count is read after any binding, so printing is enabled only while the grid
            // shows at least one result.
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }



        }//end of Page Load function   
}//end of asp.net class
