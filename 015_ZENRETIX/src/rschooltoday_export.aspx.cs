/*
 * Gated on privilege 9, the page produces a comma-separated text download of students with a
 * family contact, lunch balances and the decrypted family password. Both buttons call export_it,
 * which runs one MySQL UNION query. The first half pairs students with the contact linked by
 * RecordType 7 and carries that contact's balance. The second half covers students with no
 * RecordType 7 link, pairs them with a RecordType 1 contact and carries the student's own balance.
 * The rows are copied into a 30-column string table, sorted by contact and student name, written
 * to a temp file and streamed back as an attachment before the response is ended.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using TelmeLio;
using GalmeNia;

public partial class rschooltoday_export : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Users without privilege 9 are sent to NotAuth.aspx; the single-argument Redirect ends
        // the response, so the ScriptManager setup and any button handler do not run for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(9))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // Registering both export buttons as postback controls makes them post the whole page
        // instead of doing an asynchronous partial update. The export writes a file attachment
        // straight into the response, which needs a full postback.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(this.btn_export);
        scriptManager.RegisterPostBackControl(this.btn_export_usernames);

    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Plain export: the UsernameOrBlank1 column gets a single space on every row.
        export_it(false, false);
    }

    protected void btn_export_usernames_Click(object sender, EventArgs e)
    {
        // Same export, but UsernameOrBlank1 carries each row's contact last name.
        export_it(true, false);
    }

    /// <summary>
    /// Builds and sends the whole file, then calls Response.End, so nothing placed after a call to
    /// it in a handler runs. includeUsernames only changes the UsernameOrBlank1 column.
    /// groupByLunchContact only adds a GROUP BY to the first half of the query. Both handlers pass
    /// false for it.
    /// </summary>
    protected void export_it(bool includeUsernames, bool groupByLunchContact)
    {
        // initialize table names

        string tblStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tblStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tblStudentLunchBalance_View = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        // These four tables are named as written, while the student, lunch, building and teacher
        // tables go through SqlTableDefinitions.GetAYearTablename.
        string tblContacts = "Contacts";
        string tblCRef = "StuContactRef";
        string tblCROther = "StuContactRefOther";
        string tblCPhones = "ContactsPhones";
        string tblBuildings = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string tblTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // A missing schoolSpecsYear session value converts to 0 and so falls into the under-2016
        // branch below.
        short intSchoolRecordYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tblContactLunchBalance_View = "";

        // For example, 2015 selects ContactLunchBalance_View and 2016 or later selects
        // FamilyLunchBalance_View. Either one is joined as clb on FamRefNum and read for Balance,
        // so both views must expose those two columns.
        if (intSchoolRecordYear < 2016)
        { // then single contact and family are 'same' table
            tblContactLunchBalance_View = SqlTableDefinitions.GetAYearTablename("ContactLunchBalance_View");
        }
        else
        { // then single contact and family are different
            tblContactLunchBalance_View = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");
        }

        // Date and time are read once, so every row in the file carries the same stamp. The file
        // name further down reads the clock again on its own.
        string WSCurrentDate = DateTime.Now.ToString("MM/dd/yyyy");
        string WSCurrentTime = DateTime.Now.ToString("HH:mm:ss");

        string strSql;

        // First half of the UNION. Contacts are inner-joined to StuContactRef rows with RecordType
        // 7, so only students with such a link appear here, tagged HasLunchContact 1. These rows
        // take the contact's balance and a StudentBalance fixed at 0.00. The phone join keeps one
        // number per family: the non-empty one with the lowest Rank, then the lowest id.
        // CurrentAge counts whole years: 3652 days gives 3652/365.25 = 9.998, truncated to 9.
        // Grades 1 to 12 are zero-padded, so 3 becomes '03'. Other students take a code from
        // KindergartenGroup, or 'Kindergarten' when no group matches.
        strSql = "SELECT 1 AS HasLunchContact,"
        + "c.FamRefNum ,"
        + "c.LastName AS ContactLastName ,"
        + "c.FirstName AS ContactFirstName ,"
        + "c.ParentPassword ,"
        + "c.Address ,"
        + "c.Address2 ,"
        + "c.City ,"
        + "c.State ,"
        + "c.Zip ,"
        + "IFNULL(p1.Number,'') AS ContactPhone,"
        + "c.Email AS ContactEmail ,"
        + "CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(6,2)) AS ContactBalance ,"
        + "s.StudentID ,"
        + "s.StuRefNum ,"
        + "s.LastName AS StudentLastName ,"
        + "s.FirstName AS StudentFirstName ,"
        + "s.Gender ,"
        + "(CASE WHEN s.IsMember = 1 THEN 'E' ELSE 'W' END) AS EnrollmentStatus ,"
        + "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob' ,"
        + "TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge ,"
        + "t.Teacher AS Advisor ,"
        + "IFNULL(scro.EmailAddress,'') AS StudentEmail ,"
        + "IFNULL(scro.StudentPassword,'') AS Password ,"
        + "s.DbBuildingNumber ,"
        + "IFNULL(x.BuildingName,'') AS BuildingName ,"
        + "0.00 AS StudentBalance ,"
        + "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0')"
        + "WHEN s.KindergartenGroup = 6 THEN 'HK'"
        + "WHEN s.KindergartenGroup = 5 THEN 'EC'"
        + "WHEN s.KindergartenGroup = 4 THEN 'KD'"
        + "WHEN s.KindergartenGroup = 3 THEN 'KC'"
        + "WHEN s.KindergartenGroup = 2 THEN 'KB'"
        + "WHEN s.KindergartenGroup = 1 THEN 'KA'"
        + "WHEN s.KindergartenGroup = 0 THEN 'KG'"
        + "ELSE 'Kindergarten'"
        + "END) AS Grade ,"
        + "0.0 AS CalculatedBalance "
        + "FROM " + tblContacts + " c "
       // our new lunch setup needs to join lunch contact rather than anyone
       // this handles that
        + "JOIN " + tblCRef + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 "
        + "JOIN " + tblStudents + " s ON scr.StuRefNum = s.StuRefNum "
        + "LEFT JOIN " + tblTeachers + " t ON t.TeacherNumber = s.Homeroom "
        + "LEFT JOIN " + tblCROther + " scro ON scro.StuRefNum=s.StuRefNum "
        + "LEFT JOIN " + tblContactLunchBalance_View + " clb ON clb.FamRefNum = c.FamRefNum "
        + "LEFT JOIN " + tblStudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
        + "LEFT JOIN " + tblStudentLunchBalance_View + " slb ON slb.StuRefNum = s.StuRefNum "
        + "LEFT JOIN " + tblCPhones + " p1 ON p1.famrefnum=c.famrefnum AND p1.id=(SELECT id FROM " + tblCPhones + " WHERE famrefnum=c.famrefnum AND Number<>'' ORDER BY `Rank`,id LIMIT 1) "
        + "LEFT JOIN " + tblBuildings + " x ON x.BuildingNumber = s.BuildingNumber ";

        if (groupByLunchContact)
        {
            // GROUP BY on the family reference would collapse the first half to one row per
            // RecordType 7 contact. As called from this page, every linked student keeps its own
            // row.
            strSql += "GROUP BY scr.FamRefNum ";
        }

        // Second half: students with no RecordType 7 row at all, tagged HasLunchContact 0. These
        // rows carry the student's own balance and a ContactBalance of 0.00. The contact comes
        // from a left join with RecordType 1 inside its ON clause, and GROUP BY s.StuRefNum keeps
        // one row per student. Both halves list the same columns in the same order, because UNION
        // pairs columns by position. Plain UNION also drops rows that match exactly.
        strSql += "UNION "
        + "SELECT 0 AS HasLunchContact,"
        + "c.FamRefNum ,"
        + "c.LastName AS ContactLastName ,"
        + "c.FirstName AS ContactFirstName ,"
        + "c.ParentPassword ,"
        + "c.Address ,"
        + "c.Address2 ,"
        + "c.City ,"
        + "c.State ,"
        + "c.Zip ,"
        + "IFNULL(p1.Number,'') AS ContactPhone,"
        + "c.Email AS ContactEmail ,"
        + "0.00 AS ContactBalance ,"
        + "s.StudentID ,"
        + "s.StuRefNum ,"
        + "s.LastName AS StudentLastName ,"
        + "s.FirstName AS StudentFirstName ,"
        + "s.Gender ,"
        + "(CASE WHEN s.IsMember = 1 THEN 'E' ELSE 'W' END) AS EnrollmentStatus ,"
        + "IF(s.DateOfBirth IS NOT NULL,DATE_FORMAT(s.DateOfBirth,'%m/%d/%Y'),'') AS 'Dob' ,"
        + "TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge ,"
        + "t.Teacher AS Advisor ,"
        + "IFNULL(scro.EmailAddress,'') AS StudentEmail ,"
        + "IFNULL(scro.StudentPassword,'') AS Password ,"
        + "s.DbBuildingNumber ,"
        + "IFNULL(x.BuildingName,'') AS BuildingName ,"
        + "CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(6,2)) AS StudentBalance ,"
        + "(CASE WHEN s.Grade BETWEEN 1 AND 12 THEN LPAD(s.Grade, 2, '0')"
        + "WHEN s.KindergartenGroup = 6 THEN 'HK'"
        + "WHEN s.KindergartenGroup = 5 THEN 'EC'"
        + "WHEN s.KindergartenGroup = 4 THEN 'KD'"
        + "WHEN s.KindergartenGroup = 3 THEN 'KC'"
        + "WHEN s.KindergartenGroup = 2 THEN 'KB'"
        + "WHEN s.KindergartenGroup = 1 THEN 'KA'"
        + "WHEN s.KindergartenGroup = 0 THEN 'KG'"
        + "ELSE 'Kindergarten'"
        + "END) AS Grade ,"
        + "0.0 AS CalculatedBalance "
        + "FROM " + tblStudents + " s "
        + "LEFT JOIN " + tblTeachers + " t ON t.TeacherNumber = s.Homeroom "
        + "LEFT JOIN " + tblCROther + " scro ON scro.StuRefNum=s.StuRefNum "
        + "LEFT JOIN " + tblStudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
        + "LEFT JOIN " + tblStudentLunchBalance_View + " slb ON slb.StuRefNum = s.StuRefNum "
        + "LEFT JOIN " + tblCRef + " scr ON scr.StuRefNum = s.StuRefNum "
        + "LEFT JOIN " + tblContacts + " c ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 "
        + "LEFT JOIN " + tblCPhones + " p1 ON p1.famrefnum=c.famrefnum AND p1.id=(SELECT id FROM " + tblCPhones + " WHERE famrefnum=c.famrefnum AND Number<>'' ORDER BY `Rank`,id LIMIT 1) "
        + "LEFT JOIN " + tblBuildings + " x ON x.BuildingNumber = s.BuildingNumber "
        + "WHERE "
        + "s.StuRefNum NOT IN ("
        + "SELECT StuRefNum FROM " + tblCRef + " "
        + "WHERE RecordType = 7) "
        + "GROUP BY s.StuRefNum "
        + "ORDER BY FamRefNum, Grade;";

        // The file's row order comes from the DefaultView sort set after the copy, not from this
        // query's ORDER BY.
        DataTable queryTable = DataAccess.RunSqlQuerywithDataTable(strSql);

        // MyTable defines the file layout. Every column is a string, and the order of the Add
        // calls below is the order of the fields on each line, because the writer walks columns by
        // index. Adding, removing or moving a column changes the file format.
        DataTable MyTable = new DataTable();
        DataColumn coldata = new DataColumn();

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "FamRefNum";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ID";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "StuLastName";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "StuFirstName";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Gender";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactAddress";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactCity";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactState";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactZip";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Grade";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Age";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Dob";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Advisor";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "EnrollmentStatus";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "StudentSchoolNum";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "StudentSchoolName";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactFirstName";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactLastName";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        // The Contact2 block is filled from the same Address, City, State and Zip fields as the
        // Contact block, so each row carries the same address twice.
        coldata.ColumnName = "Contact2Address";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Contact2City";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Contact2State";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Contact2Zip";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "Phone";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactEmail";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "StudentBalance";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "ContactBalance";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        // CurrentDate is written as MM/dd/yyyy and CurrentTime as 24-hour HH:mm:ss, both from the
        // single reading taken at the start.
        coldata.ColumnName = "CurrentDate";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "CurrentTime";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "UsernameOrBlank1";
        MyTable.Columns.Add(coldata);

        coldata = new DataColumn();
        coldata.DataType = Type.GetType("System.String");
        coldata.ColumnName = "StuOrFamPassword";
        MyTable.Columns.Add(coldata);

        // Each query row becomes at most one file row. A null FamRefNum turns into an empty string
        // through ToString, so students with no joined contact are skipped and never reach the
        // file.
        for (int rowNum = 0; rowNum < queryTable.Rows.Count; rowNum++)
        {
            // Both rows are created for every query row. The HasLunchContact branch decides which
            // one is filled and added; the other is dropped without being added to the table.
            DataRow LastLunchRow = MyTable.NewRow();
            DataRow NewRow = MyTable.NewRow();           
            if (queryTable.Rows[rowNum]["FamRefNum"].ToString() != "")
            {
                // HasLunchContact is 0 or 1. Both branches copy the same source fields into the
                // same columns. Which half of the UNION a row came from shows only in which
                // balance column holds a real value.
                if (queryTable.Rows[rowNum]["HasLunchContact"].ToString() == "0"){ 
                    NewRow["FamRefNum"] = queryTable.Rows[rowNum]["FamRefNum"].ToString();
                    NewRow["ID"] = queryTable.Rows[rowNum]["StuRefNum"].ToString();
                    NewRow["StuLastName"] = queryTable.Rows[rowNum]["StudentLastName"].ToString();
                    NewRow["StuFirstName"] = queryTable.Rows[rowNum]["StudentFirstName"].ToString();
                    NewRow["Gender"] = queryTable.Rows[rowNum]["Gender"].ToString();
                    NewRow["ContactAddress"] = queryTable.Rows[rowNum]["Address"].ToString();
                    NewRow["ContactCity"] = queryTable.Rows[rowNum]["City"].ToString();
                    NewRow["ContactState"] = queryTable.Rows[rowNum]["State"].ToString();
                    NewRow["ContactZip"] = queryTable.Rows[rowNum]["Zip"].ToString();
                    NewRow["Grade"] = queryTable.Rows[rowNum]["Grade"].ToString();
                    NewRow["Age"] = queryTable.Rows[rowNum]["CurrentAge"].ToString();
                    NewRow["Dob"] = queryTable.Rows[rowNum]["Dob"].ToString();
                    NewRow["Advisor"] = queryTable.Rows[rowNum]["Advisor"].ToString();
                    NewRow["EnrollmentStatus"] = queryTable.Rows[rowNum]["EnrollmentStatus"].ToString();
                    NewRow["StudentSchoolNum"] = queryTable.Rows[rowNum]["DbBuildingNumber"].ToString();
                    NewRow["StudentSchoolName"] = queryTable.Rows[rowNum]["BuildingName"].ToString();
                    NewRow["ContactFirstName"] = queryTable.Rows[rowNum]["ContactFirstName"].ToString();
                    NewRow["ContactLastName"] = queryTable.Rows[rowNum]["ContactLastName"].ToString();
                    NewRow["Contact2Address"] = queryTable.Rows[rowNum]["Address"].ToString();
                    NewRow["Contact2City"] = queryTable.Rows[rowNum]["City"].ToString();
                    NewRow["Contact2State"] = queryTable.Rows[rowNum]["State"].ToString();
                    NewRow["Contact2Zip"] = queryTable.Rows[rowNum]["Zip"].ToString();
                    NewRow["Phone"] = queryTable.Rows[rowNum]["ContactPhone"].ToString();
                    NewRow["ContactEmail"] = queryTable.Rows[rowNum]["ContactEmail"].ToString();
                    NewRow["StudentBalance"] = string.Format("{0:f2}", Convert.ToDouble(queryTable.Rows[rowNum]["StudentBalance"]));
                    NewRow["ContactBalance"] = string.Format("{0:f2}", Convert.ToDouble(queryTable.Rows[rowNum]["ContactBalance"]));
                    NewRow["CurrentDate"] = WSCurrentDate;
                    NewRow["CurrentTime"] = WSCurrentTime;

                    if (includeUsernames)
                    {
                        // With usernames on, the contact last name fills this column; otherwise a
                        // single space does.
                        NewRow["UsernameOrBlank1"] = queryTable.Rows[rowNum]["ContactLastName"].ToString();
                    }
                    else
                    {
                        NewRow["UsernameOrBlank1"] = " ";
                    }

                    // A non-empty ParentPassword is passed through AESEncryption.DecryptPassword
                    // with the ContactFamilyInformation value of AppAESIDs, and the result goes
                    // into the file. An empty value skips the call and leaves the column empty.
                    string encPassword = queryTable.Rows[rowNum]["ParentPassword"].ToString();
                    string decPassword = "";

                    if (encPassword != "")
                    {
                        decPassword = AESEncryption.DecryptPassword(encPassword, Convert.ToInt16(AESEncryption.AppAESIDs.ContactFamilyInformation));
                    }

                    NewRow["StuOrFamPassword"] = decPassword;
                    MyTable.Rows.Add(NewRow);
                }
                else{
                    // Rows from the lunch-contact half get the same field-by-field copy as the
                    // branch above. Here StudentBalance is 0.00 from the query and ContactBalance
                    // is the view's balance.
                    LastLunchRow["FamRefNum"] = queryTable.Rows[rowNum]["FamRefNum"];
                    LastLunchRow["ID"] = queryTable.Rows[rowNum]["StuRefNum"].ToString();
                    LastLunchRow["StuLastName"] = queryTable.Rows[rowNum]["StudentLastName"].ToString();
                    LastLunchRow["StuFirstName"] = queryTable.Rows[rowNum]["StudentFirstName"].ToString();
                    LastLunchRow["Gender"] = queryTable.Rows[rowNum]["Gender"].ToString();
                    LastLunchRow["ContactAddress"] = queryTable.Rows[rowNum]["Address"].ToString();
                    LastLunchRow["ContactCity"] = queryTable.Rows[rowNum]["City"].ToString();
                    LastLunchRow["ContactState"] = queryTable.Rows[rowNum]["State"].ToString();
                    LastLunchRow["ContactZip"] = queryTable.Rows[rowNum]["Zip"].ToString();
                    LastLunchRow["Grade"] = queryTable.Rows[rowNum]["Grade"].ToString();
                    LastLunchRow["Age"] = queryTable.Rows[rowNum]["CurrentAge"].ToString();
                    LastLunchRow["Dob"] = queryTable.Rows[rowNum]["Dob"].ToString();
                    LastLunchRow["Advisor"] = queryTable.Rows[rowNum]["Advisor"].ToString();
                    LastLunchRow["EnrollmentStatus"] = queryTable.Rows[rowNum]["EnrollmentStatus"].ToString();
                    LastLunchRow["StudentSchoolNum"] = queryTable.Rows[rowNum]["DbBuildingNumber"].ToString();
                    LastLunchRow["StudentSchoolName"] = queryTable.Rows[rowNum]["BuildingName"].ToString();
                    LastLunchRow["ContactFirstName"] = queryTable.Rows[rowNum]["ContactFirstName"].ToString();
                    LastLunchRow["ContactLastName"] = queryTable.Rows[rowNum]["ContactLastName"].ToString();
                    LastLunchRow["Contact2Address"] = queryTable.Rows[rowNum]["Address"].ToString();
                    LastLunchRow["Contact2City"] = queryTable.Rows[rowNum]["City"].ToString();
                    LastLunchRow["Contact2State"] = queryTable.Rows[rowNum]["State"].ToString();
                    LastLunchRow["Contact2Zip"] = queryTable.Rows[rowNum]["Zip"].ToString();
                    LastLunchRow["Phone"] = queryTable.Rows[rowNum]["ContactPhone"].ToString();
                    LastLunchRow["ContactEmail"] = queryTable.Rows[rowNum]["ContactEmail"].ToString();
                    LastLunchRow["StudentBalance"] = string.Format("{0:f2}", Convert.ToDouble(queryTable.Rows[rowNum]["StudentBalance"]));
                    LastLunchRow["ContactBalance"] = string.Format("{0:f2}", Convert.ToDouble(queryTable.Rows[rowNum]["ContactBalance"]));
                    LastLunchRow["CurrentDate"] = WSCurrentDate;
                    LastLunchRow["CurrentTime"] = WSCurrentTime;

                    if (includeUsernames)
                    {
                        LastLunchRow["UsernameOrBlank1"] = queryTable.Rows[rowNum]["ContactLastName"].ToString();
                    }
                    else
                    {
                        LastLunchRow["UsernameOrBlank1"] = " ";
                    }

                    string encPassword = queryTable.Rows[rowNum]["ParentPassword"].ToString();
                    string decPassword = "";

                    if (encPassword != "")
                    {
                        decPassword = AESEncryption.DecryptPassword(encPassword, Convert.ToInt16(AESEncryption.AppAESIDs.ContactFamilyInformation));
                    }

                    LastLunchRow["StuOrFamPassword"] = decPassword;
                    MyTable.Rows.Add(LastLunchRow);
                }
            }
        }

        // The view sort orders rows by contact last name, then contact first name, then student
        // last and first name, all compared as text. The writer iterates this view, not the
        // table's row order.
        MyTable.DefaultView.Sort = "ContactLastName, ContactFirstName, StuLastName, StuFirstName";

        // The stamp uses a 24-hour hour and minute, so an export at 2:05 pm ends in _1405.txt. Two
        // exports in the same minute get the same name.
        string targetFileName = "RSENROLL_" + DateTime.Now.ToString("MMddyy_HHmm") + ".txt";

        string delimiter = ",";


        //this helps us write a file all local
        string tempFile = System.IO.Path.GetTempFileName(); //get a path for temp file
        // GetTempFileName creates an empty uniquely named file and returns its path, and
        // FileMode.Create reopens it for writing.
        StreamWriter sw = new StreamWriter(new FileStream(tempFile, FileMode.Create)); //create file

        // Every value is wrapped in double quotes, with a comma between columns and a newline
        // after the last one, so each line holds 30 quoted fields.
        foreach (DataRowView rowView in MyTable.DefaultView)
        {
            for (int i = 0; i < MyTable.Columns.Count; i++)
            {
                sw.Write("\"" + rowView[i].ToString() + "\"");
                sw.Write((i < (MyTable.Columns.Count - 1)) ? delimiter : Environment.NewLine); //do our delimiting
            }
        }
        // Close flushes the buffered text to disk. Without it, the file sent below could be
        // missing its last rows.
        sw.Close();

        FileInfo file = new FileInfo(tempFile);

        //given our file location and file name, write it all to our user
        Response.Clear();
        // The attachment disposition makes the browser save the response as a file under
        // targetFileName rather than show it as a page.
        Response.AppendHeader("content-disposition", "attachment;filename=" + targetFileName);
        Response.ContentType = "application/csv";
        // Flush sends the file's bytes before it is deleted. Response.End then stops the page, so
        // no page markup follows the file content.
        Response.WriteFile(file.FullName);
        Response.Flush();
        file.Delete();
        Response.End();
    }
}
