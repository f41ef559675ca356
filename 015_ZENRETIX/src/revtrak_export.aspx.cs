/*
 * Builds a downloadable CSV of lunch balances with one line per family and one line per student
 * not linked to a family. btn_export_Click runs a two-part UNION query over year-specific tables
 * and passes the result to RemoveInactiveStudents, which drops unlinked inactive students. Each
 * remaining row is then mapped into a fixed sixteen-column table, and the order of those columns
 * is the CSV column order. Stored passwords in that table are decrypted with a key chosen by the
 * row's F or S prefix, and the rows are sorted by name, written to a temporary file and streamed
 * to the browser. Page_Load runs before the click event on every request, so its privilege
 * redirect decides whether the export can run at all.
 */
using TelmeLio;
using System;
using System.Web.UI;

public partial class revtrak_export : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        //create a postback trigger for the wizard. Needed if the user goes to the logical screen and then returns to this wizard page.
        ScriptManager scriptMan = ScriptManager.GetCurrent(Page);
        // A file download cannot be delivered through a partial update, so the export button is
        // registered to cause a full postback even though it sits inside an UpdatePanel.
        scriptMan.RegisterPostBackControl(btn_export);

        // Privilege 9 is checked on every request, postbacks included. Without it,
        // Response.Redirect ends the response, so the export handler never runs.
        if (!CurrentUserSettings.GetCurrentUserPriv(9)) //////get the user's priv level for this screen  
        {
            Response.Redirect("~/NotAuth.aspx");
        }


    }


    //EXPORT
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Students, lunch transactions and the student balance view are resolved to year-specific
        // table names. The contact tables that follow use fixed names shared by every year.
        var studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        var studentLunchTransactionTableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        var studentLunchBalanceViewTableName = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        var contactsTableName = "Contacts";
        var stuContactRefTableName = "StuContactRef";
        var stuContactRefOtherTableName = "StuContactRefOther";
        var contactsPhonesTableName = "ContactsPhones";

        // The license year held in session picks which family balance view is joined. A missing
        // session value converts to 0 and so takes the first branch.
        short currentLicYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string contactLunchBalanceViewTableName = "";
        if (currentLicYear < 2016)
        {
            contactLunchBalanceViewTableName = SqlTableDefinitions.GetAYearTablename("ContactLunchBalance_View");
        }
        else
        {
            contactLunchBalanceViewTableName = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");
        }


        string curdate;
        DateTime date_dat = DateTime.Today;
        // The date uses a two-digit month, day and year and is stamped identically on every
        // exported row.
        curdate = date_dat.ToString("MM/dd/yy");


        //get from the database the families and their students
        //combies sibling users. UNION adds the families that have no students in them. i.e. Homeless
        System.Data.DataTable fams_pw = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT scr.FamRefNum , c.LastName AS ContactLastName , c.FirstName AS ContactFirstName , c.ParentPassword , c.Address , c.Address2 , c.City , c.State , c.Zip , IFNULL(p1.Number,'') AS ContactPhone, c.Email AS ContactEmail , " +
            "CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance , s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName , IFNULL(scro.EmailAddress,'') AS StudentEmail , IFNULL(scro.StudentPassword,'') AS StudentPassword , s.DbBuildingNumber , " +
            "CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance , s.Grade , 0.0 AS CalculatedBalance FROM " +
            contactsTableName + " c JOIN " + stuContactRefTableName + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 JOIN " + studentsTableName + " s ON scr.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + stuContactRefOtherTableName + " scro ON scro.StuRefNum=s.StuRefNum " +
            "LEFT JOIN " +contactLunchBalanceViewTableName + " clb ON clb.FamRefNum = c.FamRefNum LEFT JOIN " +
            studentLunchTransactionTableName + " sl ON sl.StuRefNum = s.StuRefNum LEFT JOIN " +
            studentLunchBalanceViewTableName + " slb ON slb.StuRefNum = s.StuRefNum " + 
            " LEFT JOIN " + contactsPhonesTableName + " p1 ON p1.famrefnum=c.famrefnum AND p1.id=(SELECT id FROM " + contactsPhonesTableName + " WHERE famrefnum=c.famrefnum AND Number<>'' ORDER BY `Rank`,id LIMIT 1) " +
            "GROUP BY scr.FamRefNum UNION " +
            "SELECT 0 AS FamRefNum , c.LastName AS ContactLastName , c.FirstName AS ContactFirstName , c.ParentPassword , c.Address , c.Address2 , c.City , c.State , c.Zip , IFNULL(p1.Number,'') AS ContactPhone, c.Email AS ContactEmail , " +
            "0.00 AS ContactBalance , s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName , IFNULL(scro.EmailAddress,'') AS StudentEmail , IFNULL(scro.StudentPassword,'') AS StudentPassword , s.DbBuildingNumber , " +
            "CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance , s.Grade , 0.0 AS CalculatedBalance FROM " +
            studentsTableName + " s LEFT JOIN " + stuContactRefOtherTableName + " scro ON scro.StuRefNum=s.StuRefNum LEFT JOIN " +
            studentLunchTransactionTableName + " sl ON sl.StuRefNum = s.StuRefNum LEFT JOIN " +
            studentLunchBalanceViewTableName + " slb ON slb.StuRefNum = s.StuRefNum LEFT JOIN " +
            stuContactRefTableName + " scr ON scr.StuRefNum = s.StuRefNum LEFT JOIN " +
            contactsTableName + " c ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 " +
            " LEFT JOIN " + contactsPhonesTableName + " p1 ON p1.famrefnum=c.famrefnum AND p1.id=(SELECT id FROM " + contactsPhonesTableName + " WHERE famrefnum=c.famrefnum AND Number<>'' ORDER BY `Rank`,id LIMIT 1) " +
            "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " +
            stuContactRefTableName + " WHERE RecordType = 7) GROUP BY s.StuRefNum ORDER BY FamRefNum, Grade;");

        //remove students that are inactive
        fams_pw = RemoveInactiveStudents(fams_pw);

        //create the table and it's columns
        System.Data.DataTable temp_table = new System.Data.DataTable();

        // fams_pw holds two kinds of rows. The first kind is one row per family, grouped on
        // FamRefNum, linked through RecordType 7, with the balance taken from the family view and
        // the phone taken as the lowest-Rank, then lowest-id, non-empty number. The second kind is
        // one row per student with no RecordType 7 link; it carries FamRefNum 0 and a
        // ContactBalance of 0.00, and its contact fields come only from a RecordType 1 link. The
        // query's FamRefNum, Grade order is replaced by the later name sort.
        System.Data.DataColumn namCol = new System.Data.DataColumn();




        //Org_Name - col A
        namCol = new System.Data.DataColumn();
        // Every column is a string, so balances and the date are turned into formatted text before
        // they are stored.
        namCol.DataType = System.Type.GetType("System.String");
        // Column names only address fields inside the DataTable. The writer below emits values
        // only, with no header row, so the order of the Columns.Add calls fixes the file's column
        // order.
        namCol.ColumnName = "ZENRETIX";
        temp_table.Columns.Add(namCol);

        //Customer_id 
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "ID";
        temp_table.Columns.Add(namCol);


        //User LastName NOT User_id
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "LastName";
        temp_table.Columns.Add(namCol);

        //User FirstName 
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "FirstName";
        temp_table.Columns.Add(namCol);


        //Balance
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "Balance";
        temp_table.Columns.Add(namCol);



        //Current date
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "CurrentDate";
        temp_table.Columns.Add(namCol);


        //Blank column
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        // Blank1 and Blank2 are filled with a single space rather than left empty, so each appears
        // in the file as a quoted space.
        namCol.ColumnName = "Blank1";
        temp_table.Columns.Add(namCol);




        //Blank column
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "Blank2";
        temp_table.Columns.Add(namCol);




        
        //Address
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "ContactAddress";
        temp_table.Columns.Add(namCol);
        //City
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "ContactCity";
        temp_table.Columns.Add(namCol);
        //State
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "ContactState";
        temp_table.Columns.Add(namCol);
        //Zip
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "ContactZip";
        temp_table.Columns.Add(namCol);
        //Phone
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "Phone";
        temp_table.Columns.Add(namCol);
        
        //Student or family email
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "StuOrFamEmail";
        temp_table.Columns.Add(namCol);

        //Student or family password
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        namCol.ColumnName = "StuOrFamPassword";
        temp_table.Columns.Add(namCol);

        //RevtrakID
        namCol = new System.Data.DataColumn();
        namCol.DataType = System.Type.GetType("System.String");
        // RevtrakID is F plus FamRefNum for families and S plus StuRefNum for unlinked students.
        // The password step below relies on that prefix to choose a key.
        namCol.ColumnName = "RevtrakID";
        temp_table.Columns.Add(namCol);







        // *** Produce the CSV rows ***
        for (int x = 0; x < fams_pw.Rows.Count; x++)
        {
            // Both rows are created on every iteration, but only one is added. The choice depends
            // on whether the query gave the row FamRefNum 0.
            System.Data.DataRow drStu = temp_table.NewRow();
            System.Data.DataRow drFam = temp_table.NewRow();

            Int64 famnum = Convert.ToInt64(fams_pw.Rows[x]["FamRefNum"]);

            Int32 csgrade = Convert.ToInt32(fams_pw.Rows[x]["Grade"]);

            // FamRefNum 0 comes only from the second half of the UNION, so these rows carry the
            // student's own ID, name, balance, email and password. Address and phone come from
            // whatever contact the RecordType 1 join found, and they become empty strings when
            // none matched, because DBNull.ToString() returns "".
            if (famnum==0)
            {
                //this is a singleton family, (homeless) treat like a single student.
                drFam["ZENRETIX"] = "ZENRETIX";
                drFam["ID"] = fams_pw.Rows[x]["StudentID"].ToString();

                drFam["LastName"] = fams_pw.Rows[x]["StudentLastName"].ToString();
                drFam["FirstName"] = fams_pw.Rows[x]["StudentFirstName"].ToString();
                // The balance is written as text with two decimals, e.g. 12.5 becomes "12.50". A
                // missing balance, already turned into 0.00 by IFNULL in the query, becomes
                // "0.00".
                drFam["Balance"] = string.Format("{0:f2}", Convert.ToDouble(fams_pw.Rows[x]["StudentBalance"]));


                drFam["CurrentDate"] = curdate;
                drFam["Blank1"] = " ";
                drFam["Blank2"] = " ";

                drFam["ContactAddress"] = fams_pw.Rows[x]["Address"].ToString();
                drFam["ContactCity"] = fams_pw.Rows[x]["City"].ToString();
                drFam["ContactState"] = fams_pw.Rows[x]["State"].ToString();
                drFam["ContactZip"] = fams_pw.Rows[x]["Zip"].ToString();
                drFam["Phone"] = fams_pw.Rows[x]["ContactPhone"].ToString();
                drFam["StuOrFamEmail"] = fams_pw.Rows[x]["StudentEmail"].ToString();
                drFam["StuOrFamPassword"] = fams_pw.Rows[x]["StudentPassword"].ToString();

                drFam["RevtrakID"] = "S" + fams_pw.Rows[x]["StuRefNum"].ToString();
                temp_table.Rows.Add(drFam);
            }
            else
            {

                drStu["ZENRETIX"] = "ZENRETIX";
                // Family rows use the FamRefNum as the ID, together with the contact's name,
                // family balance, email and parent password.
                drStu["ID"] = fams_pw.Rows[x]["FamRefNum"].ToString();

                drStu["LastName"] = fams_pw.Rows[x]["ContactLastName"].ToString();
                drStu["FirstName"] = fams_pw.Rows[x]["ContactFirstName"].ToString();
                drStu["Balance"] = string.Format("{0:f2}", Convert.ToDouble(fams_pw.Rows[x]["ContactBalance"]));


                drStu["CurrentDate"] = curdate;
                drStu["Blank1"] = " ";
                drStu["Blank2"] = " ";

                drStu["ContactAddress"] = fams_pw.Rows[x]["Address"].ToString();
                drStu["ContactCity"] = fams_pw.Rows[x]["City"].ToString();
                drStu["ContactState"] = fams_pw.Rows[x]["State"].ToString();
                drStu["ContactZip"] = fams_pw.Rows[x]["Zip"].ToString();
                drStu["Phone"] = fams_pw.Rows[x]["ContactPhone"].ToString();
                drStu["StuOrFamEmail"] = fams_pw.Rows[x]["ContactEmail"].ToString();
                drStu["StuOrFamPassword"] = fams_pw.Rows[x]["ParentPassword"].ToString();

                // The F prefix here, and the S prefix in the branch above, let a later line be
                // traced back to a family or a student record.
                drStu["RevtrakID"] = "F" + fams_pw.Rows[x]["FamRefNum"].ToString();
                temp_table.Rows.Add(drStu);
            }
            
        }
        

        //decrypt the passwords back to their original form.
        var DecryptedPassword = "";
        // Passwords were copied in their stored encrypted form. This pass replaces each one with
        // its decrypted text, or with an empty string where none was stored.
        foreach (System.Data.DataRow dr in temp_table.Rows)
        {
            // The value is reset per row so that a row with a blank password never inherits the
            // previous row's decrypted value.
            DecryptedPassword = "";
            var encPassword = dr["StuOrFamPassword"].ToString();
            var idPassword = dr["RevtrakID"].ToString();
            if (!string.IsNullOrEmpty(encPassword))
            {
                var aesId = (short)AESEncryption.AppAESIDs.StudentAppAES;
                // Family IDs start with F, and student IDs are S followed by digits only, so
                // Contains("F") selects the parent key exactly for family rows.
                if (idPassword.Contains("F"))
                {
                    aesId = (short)AESEncryption.AppAESIDs.ParentAppAES;
                }

                DecryptedPassword = AESEncryption.DecryptPassword(encPassword, aesId);
            }

            dr["StuOrFamPassword"] = DecryptedPassword;
        }
        temp_table.AcceptChanges();



        //sort the list.
        temp_table.DefaultView.Sort = "LastName, FirstName";






        string fileName = "RevTrak_Export.csv";
        string seperator = ",";

        // The CSV is written to a temporary file first and then sent with WriteFile, so the writer
        // must be closed before the response reads the file.
        var tempFilename = System.IO.Path.GetTempFileName();
        System.IO.StreamWriter sw = new System.IO.StreamWriter(
            new System.IO.FileStream(tempFilename, System.IO.FileMode.Create)
           );
        // *** Produce the CSV data ***
        foreach (System.Data.DataRowView dr in temp_table.DefaultView)
        {
            for (int i = 0; i < temp_table.Columns.Count; i++)
            {
                // Each value is wrapped in double quotes as it stands, and columns are joined with
                // the separator. A newline follows the last column instead of a separator.
                // Iterating DefaultView rather than Rows applies the LastName, FirstName sort.
                sw.Write("\"" + dr[i].ToString() + "\"");

                if (i < temp_table.Columns.Count - 1)
                {
                    sw.Write(seperator);
                }
                else
                {
                    sw.Write(sw.NewLine);
                }
            }
        }
        // Closing flushes the buffered text and releases the file handle so WriteFile can open the
        // file.
        sw.Close();

        System.IO.FileInfo fiTEMP = new System.IO.FileInfo(tempFilename);

        // *** Produce the file and download the file ***
        Response.Clear();
        // The attachment disposition makes the browser save the response as RevTrak_Export.csv
        // instead of displaying it.
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/csv";
        Response.WriteFile(fiTEMP.FullName);
        // Flush pushes the file bytes to the client before the temporary file is deleted. End then
        // stops page processing so no page markup is appended to the CSV.
        Response.Flush();
        fiTEMP.Delete();
        Response.End();
    }



    //remove students from the export that are Inactive and currently not assigned to a family and don't have the grade assigned to a fake staff account.
    protected System.Data.DataTable RemoveInactiveStudents(System.Data.DataTable dt_temp)
    {
        // Only FamRefNum 0 rows, the unlinked students from the second half of the query, are
        // candidates for removal; family rows are kept whatever their IsMember value. A candidate
        // is dropped when IsMember is false and Grade is not 98, e.g. IsMember 0 with Grade 5 is
        // removed, while IsMember 0 with Grade 98 stays.
        for (int index = 0; index < dt_temp.Rows.Count; index++)
        {
            Int64 famnum = Convert.ToInt64(dt_temp.Rows[index]["FamRefNum"]);
            if (famnum == 0)
            {
                Boolean isActive = Convert.ToBoolean(dt_temp.Rows[index]["IsMember"]);
                Int32 gradelvl = Convert.ToInt32(dt_temp.Rows[index]["Grade"]);
                if (!isActive && gradelvl!=98)
                {
                    //not currently active and not being assigned to a family AND not assigned to a staff account so REMOVE this record (Grade =98)
                    dt_temp.Rows[index].Delete();
                }
            }
            
        }

        // AcceptChanges finalises the deletions, so the returned table, which is the same instance
        // that was passed in, no longer contains the removed rows when the export loop reads it.
        dt_temp.AcceptChanges();


        return dt_temp;
    }

    


}
