/*
 * Builds a fee/tuition statement PDF for one student and sends it to the browser as a download.
 * Do_One_Stu_fee_invoice_print queries the student's billing contacts and balances and keeps only
 * the rows for the requested student. It reshapes them into an in-memory table of standalone
 * student lines and of family header lines followed by child lines. It then walks that table,
 * drawing a mailing address block and a header table, loading fee transactions through
 * LoadStudentFeeTransactions and laying them out with iTextSharp ColumnText, while a hand-kept
 * vertical counter decides where pages break. The finished temp file is streamed in the HTTP
 * response and deleted; when no rows remain, an alert script is registered instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Net.Mail;
using System.Net.NetworkInformation;
using BririVio;
using TelmeLio;
using KellermanSoftware.NetSftpLibrary;
using Telerik.Web.UI;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using iTextSharp.text.xml;
using iTextSharp.text.pdf.events;
using iTextSharp.text.pdf.codec;

public partial class fee_invoices_print
{
    /// <summary>
    /// Takes the student key as a string, which is compared as text with each query row's
    /// StuRefNum, so it must match the database value's ToString form exactly. On success the
    /// method ends the HTTP response, so a caller should treat it as the last step of the request.
    /// </summary>
    public void Do_One_Stu_fee_invoice_print(string StuRefNum)
    {
        // Most source tables are resolved to year-specific names through SqlTableDefinitions,
        // while the contacts, contact link and kindergarten group tables are used under fixed
        // names.
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string lunchIndividualTableName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string feeStuBalance_ViewTableName = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string feeStuFees_ViewTableName = SqlTableDefinitions.GetAYearTablename("StudentFees");
        string contactsTableName = "Contacts";
        string feeContactBalance_ViewTableName = SqlTableDefinitions.GetAYearTablename("ContactFeeBalance_View");
        string feeContactFees_ViewTableName = SqlTableDefinitions.GetAYearTablename("ContactFees");
        string contactJoinTableName = "StuContactRef";
        string kgGroupsTableName = "static_kindergartengroups";

        // Set to "2" and never reassigned here, so every check against it below is true: non-child
        // rows get the mailing address block, and the first-page height guard runs in both
        // transaction loops.
        string sendStmtToContacts = "2";

        //Grab Fee Notice Message from the DB
        string currentAppSysInfoFeeNoticeMessageTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_FeeNoticeMsg");
        // Reads the first row only, so the query must return at least one row or Rows[0] throws.
        // The same message is printed on every statement produced below.
        string feeNoticeMessage = DataAccess.RunSqlQuerywithDataTable("SELECT FeeNoticeMessage FROM " + currentAppSysInfoFeeNoticeMessageTable + ";").Rows[0]["FeeNoticeMessage"].ToString();


        // inDt is the working table that the second loop fills, with one row per standalone
        // student or a family header row followed by child rows. Its Balance, SuggestedPayment,
        // IsChild and RecordType columns drive the rendering loop.
        DataTable inDt = new System.Data.DataTable();

        // holds temp data for calculating balances on INDIVIDUAL student invoices to be printed
        DataColumn inDtCol = new DataColumn();
        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Int64");
        inDtCol.ColumnName = "FamRefNum";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ID";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Int64");
        inDtCol.ColumnName = "StuRefNum";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "Name";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Double");
        inDtCol.ColumnName = "Balance";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "Grade";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Int32");
        inDtCol.ColumnName = "GradeSort";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Int32");
        inDtCol.ColumnName = "GradeSortChildren";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "Building";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Boolean");
        inDtCol.ColumnName = "IsMember";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Boolean");
        inDtCol.ColumnName = "IsChild";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "AddressFirstName";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "AddressLastName";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ContactFirstName";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ContactLastName";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ContactAddress";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ContactAddress2";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ContactCity";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ContactState";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "ContactZip";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "StudentFirstName";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "StudentLastName";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.String");
        inDtCol.ColumnName = "LunchStatus";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Double");
        inDtCol.ColumnName = "CalculatedBalance";
        inDt.Columns.Add(inDtCol);

        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Double");
        inDtCol.ColumnName = "SuggestedPayment";
        inDt.Columns.Add(inDtCol);

        // RecordType carries the contact link type from the query: 1 for a guardian row, 8 for
        // rows from the first UNION branch, and 0 when no guardian matched. The renderer uses it
        // with FamRefNum to choose the individual layout.
        inDtCol = new DataColumn();
        inDtCol.DataType = System.Type.GetType("System.Int32");
        inDtCol.ColumnName = "RecordType";
        inDt.Columns.Add(inDtCol);

        //
        // <-- SELECT (with Guardian Params and Checks) -->
        string sqlStringSingleIndStu = "";

        // This sub-query FIRST...
        //Key for RecordType in ContactStudentRelationship table.
        //0 = Unassigned, 1 = Guardian, 2 = Family - not contactable, 3 - Communicate With, 4 = Day Care, 5 - Emergency Contact
        sqlStringSingleIndStu = @"SELECT scr2.StuRefNum, scr2.FamilyNumber, scr2.IsIncludeInMailings, scr2.RecordType, scr2.IsUsed, c.* " +
                                "FROM " + studentsTableName + " s2 " +
                                    "JOIN " + contactJoinTableName + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                                    "JOIN " + contactsTableName + " c ON scr2.FamRefNum = c.FamRefNum " +
                                "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // The first UNION branch covers students linked to a contact with RecordType 8, giving one
        // row per such contact with that contact's balance and suggested payment. The second
        // branch covers every other student, left-joined to the guardian subquery, so a student
        // with two qualifying guardians yields two rows and a student with none yields one row
        // with FamRefNum 0 and RecordType 0. UNION drops exact duplicates, and ORDER BY FamRefNum
        // keeps each contact's rows adjacent, which the family grouping loop relies on.
        DataTable ids = DataAccess.RunSqlQuerywithDataTable(
        // THEN this query uses the return results
        "SELECT scr.FamRefNum , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName , c.FirstName AS ContactFirstName , c.LastName AS ContactLastName , c.Address , c.Address2 , c.City , c.State , c.Zip , " +
            "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ , " +
            "CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance , " +
            "CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS ContactFeeSuggestedPayment , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName , s.StuRefNum , " +
            "s.StudentID , s.HomeRoom , s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , " +
            "(CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS GradeValue , " +
            "s.DbBuildingNumber , s.IsMember , (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus , " +
            "CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance , " +
            "CAST(IFNULL(sf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS StudentFeeSuggestedPayment , " +
            "0.0 AS CalculatedBalance , IFNULL(scr.RecordType, 0) AS RecordType FROM " + contactsTableName + " c JOIN " + contactJoinTableName + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8) " +
                "JOIN " + studentsTableName + " s ON scr.StuRefNum = s.StuRefNum LEFT JOIN " + kgGroupsTableName + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                "LEFT JOIN " + lunchIndividualTableName + " sl ON sl.StuRefNum = s.StuRefNum LEFT JOIN " + feeContactBalance_ViewTableName + " clb ON clb.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + feeStuBalance_ViewTableName + " slb ON slb.StuRefNum = s.StuRefNum LEFT JOIN " + feeContactFees_ViewTableName + " cf ON cf.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + feeStuFees_ViewTableName + " sf ON sf.StuRefNum = s.StuRefNum " +
                "UNION SELECT IFNULL(c.FamRefNum, 0) AS FamRefNum , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName , c.FirstName AS ContactFirstName , c.LastName AS ContactLastName , c.Address , c.Address2 , " +
                "c.City , c.State , c.Zip , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ , CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance , CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS " +
                "ContactFeeSuggestedPayment , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName , s.StuRefNum , s.StudentID , " +
                "s.HomeRoom , s.Grade , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , kg.KindergartenGroupGradeValue , s.DbBuildingNumber , s.IsMember , " +
                "(CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus , CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance , CAST(IFNULL(sf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS " +
                "StudentFeeSuggestedPayment , 0.0 AS CalculatedBalance , IFNULL(c.RecordType, 0) AS RecordType FROM " + studentsTableName + " s LEFT JOIN " + feeStuBalance_ViewTableName + " slb ON slb.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + kgGroupsTableName + " kg ON kg.KindergartenGroupType = s.KindergartenGroup LEFT JOIN " + lunchIndividualTableName + " sl ON sl.StuRefNum = s.StuRefNum " +
                "LEFT JOIN (" + sqlStringSingleIndStu + ") c ON s.StuRefNum = c.StuRefNum LEFT JOIN " + feeStuFees_ViewTableName + " sf ON sf.StuRefNum = s.StuRefNum LEFT JOIN " + feeContactBalance_ViewTableName + " clb ON clb.FamRefNum = c.FamRefNum " +
                "LEFT JOIN " + feeContactFees_ViewTableName + " cf ON cf.FamRefNum = c.FamRefNum " +
                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactJoinTableName + " WHERE RecordType IN (8)) " +
                "ORDER BY FamRefNum;");

        //Take only the ID of the student you are printing - other students in the family should not be printed.
        for (int i = 0; i < ids.Rows.Count; i++)
        {
            // Compares the text of each row's StuRefNum with the argument, so any other student
            // returned for the same family is marked for deletion.
            if (!(ids.Rows[i]["StuRefNum"].ToString()).Equals(StuRefNum))
            {
                ids.Rows[i].Delete();
            }
        }
        // AcceptChanges commits the deletions, so the next loop indexes only the requested
        // student's rows, still in FamRefNum order.
        ids.AcceptChanges();

        // gradeSort lives across iterations. It is set from the first child's grade when a family
        // header is created and reused for every later child of that family, so the children share
        // the header's sort value.
        int gradeSort = 0;
        for (int i = 0; i < ids.Rows.Count; i++)
        {
            // Both rows are created on every pass, but inDr is added only when a new family
            // starts, while inDrChild is added every time.
            DataRow inDr = inDt.NewRow();
            DataRow inDrChild = inDt.NewRow();
            long prevFamRefNum = 0;

            // prevFamRefNum is the FamRefNum of the previous query row, or 0 for the first row.
            // Because rows arrive ordered by FamRefNum, a change in value marks the start of a new
            // family group.
            if (i == 0)
            {
                prevFamRefNum = 0;
            }
            else
            {
                prevFamRefNum = Convert.ToInt64(ids.Rows[i - 1]["FamRefNum"]);
            }

            // The query substitutes 0 for FamRefNum and RecordType when no guardian matched, so
            // these conversions see numbers rather than DBNull in that case.
            long famRefNum = Convert.ToInt64(ids.Rows[i]["FamRefNum"]);
            // Grade 98 is treated as an adult record: the query forces its lunch status to 'A',
            // the standalone branch labels it "Adult", and both family branches print "A" as its
            // grade.
            int grade = Convert.ToInt32(ids.Rows[i]["Grade"]);
            int recordType = Convert.ToInt32(ids.Rows[i]["RecordType"]);

            inDrChild["FamRefNum"] = ids.Rows[i]["FamRefNum"].ToString();
            inDrChild["StuRefNum"] = ids.Rows[i]["StuRefNum"].ToString();

            //Student Line
            if ((famRefNum == 0) || (recordType == 1))
            {
                // Standalone rows are those with no guardian (FamRefNum 0) or with a guardian link
                // (RecordType 1), and each becomes one self-contained line with IsChild false. For
                // a regular student the mailing name is the guardian's, while a grade 98 row uses
                // the student's own name and the ID "Adult".
                if (grade != 98)
                {
                    inDrChild["ID"] = ids.Rows[i]["StudentID"].ToString();
                    inDrChild["AddressFirstName"] = ids.Rows[i]["ContactFirstName"].ToString();
                    inDrChild["AddressLastName"] = ids.Rows[i]["ContactLastName"].ToString();
                }
                else
                {
                    inDrChild["ID"] = "Adult";
                    inDrChild["AddressFirstName"] = ids.Rows[i]["StudentFirstName"].ToString();
                    inDrChild["AddressLastName"] = ids.Rows[i]["StudentLastName"].ToString();
                }
                // On standalone lines ContactFirstName and ContactLastName hold the student's
                // name, so the statement header prints the student. The guardian's name goes into
                // the Address fields, which feed the mailing block.
                inDrChild["ContactFirstName"] = ids.Rows[i]["StudentFirstName"].ToString();
                inDrChild["ContactLastName"] = ids.Rows[i]["StudentLastName"].ToString();

                inDrChild["Name"] = ids.Rows[i]["StudentFullName"].ToString();
                inDrChild["StudentFirstName"] = ids.Rows[i]["StudentFirstName"].ToString();
                inDrChild["StudentLastName"] = ids.Rows[i]["StudentLastName"].ToString();
                // Standalone lines carry the student's own balance and suggested payment rather
                // than the contact's.
                inDrChild["Balance"] = Convert.ToDouble(ids.Rows[i]["StudentBalance"]);
                inDrChild["Grade"] = ids.Rows[i]["GradeName"].ToString();

                inDrChild["GradeSort"] = Convert.ToInt32(ids.Rows[i]["Grade"]);
                inDrChild["GradeSortChildren"] = Convert.ToInt32(ids.Rows[i]["Grade"]);
                inDrChild["Building"] = ids.Rows[i]["DbBuildingNumber"].ToString();
                inDrChild["IsMember"] = Convert.ToBoolean(ids.Rows[i]["IsMember"]);
                inDrChild["IsChild"] = false;
                inDrChild["LunchStatus"] = ids.Rows[i]["LunchStatus"].ToString();
                inDrChild["ContactAddress"] = ids.Rows[i]["Address"].ToString();
                inDrChild["ContactAddress2"] = ids.Rows[i]["Address2"].ToString();
                inDrChild["ContactCity"] = ids.Rows[i]["City"].ToString();
                inDrChild["ContactState"] = ids.Rows[i]["State"].ToString();
                inDrChild["ContactZip"] = ids.Rows[i]["Zip"].ToString();
                // SuggestedPayment arrives as the query's decimal rendered as text, and the Double
                // column converts it back on assignment.
                inDrChild["SuggestedPayment"] = ids.Rows[i]["StudentFeeSuggestedPayment"].ToString();
                inDrChild["RecordType"] = Convert.ToInt32(ids.Rows[i]["RecordType"]);
                inDt.Rows.Add(inDrChild);
            }
            else
            {
                //New family section
                if (famRefNum != prevFamRefNum)
                {
                    // A new family header takes the grade of the first child in its FamRefNum
                    // group as GradeSort, the ID "Family", and the contact's balance and suggested
                    // payment. It is added before its first child, so in xDt the header always
                    // precedes its children.
                    gradeSort = Convert.ToInt32(ids.Rows[i]["Grade"]);
                    inDr["FamRefNum"] = ids.Rows[i]["FamRefNum"];
                    inDr["ID"] = "Family";
                    inDr["Name"] = ids.Rows[i]["ContactFullName"];
                    inDr["ContactFirstName"] = ids.Rows[i]["ContactFirstName"].ToString();
                    inDr["ContactLastName"] = ids.Rows[i]["ContactLastName"].ToString();
                    inDr["StudentFirstName"] = "";
                    inDr["StudentLastName"] = "";
                    inDr["Balance"] = Convert.ToDouble(ids.Rows[i]["ContactBalance"]);
                    inDr["Grade"] = "0";
                    inDr["GradeSort"] = gradeSort;
                    inDr["GradeSortChildren"] = 0;
                    inDr["Building"] = "";
                    inDr["IsMember"] = false;
                    inDr["IsChild"] = false;
                    inDr["ContactAddress"] = ids.Rows[i]["Address"].ToString();
                    inDr["ContactAddress2"] = ids.Rows[i]["Address2"].ToString();
                    inDr["ContactCity"] = ids.Rows[i]["City"].ToString();
                    inDr["ContactState"] = ids.Rows[i]["State"].ToString();
                    inDr["ContactZip"] = ids.Rows[i]["Zip"].ToString();
                    inDr["AddressFirstName"] = ids.Rows[i]["ContactFirstName"].ToString();
                    inDr["AddressLastName"] = ids.Rows[i]["ContactLastName"].ToString();
                    inDr["SuggestedPayment"] = ids.Rows[i]["ContactFeeSuggestedPayment"].ToString();
                    inDr["RecordType"] = Convert.ToInt32(ids.Rows[i]["RecordType"]);
                    inDt.Rows.Add(inDr);

                    // The first child is written in the same pass as its header. Its address
                    // fields stay DBNull, which does no harm because child rows never start a
                    // statement of their own in the rendering loop.
                    inDrChild["ID"] = ids.Rows[i]["StudentID"].ToString();
                    inDrChild["StuRefNum"] = ids.Rows[i]["StuRefNum"].ToString();
                    inDrChild["Name"] = ids.Rows[i]["StudentFullName"];
                    inDrChild["ContactFirstName"] = ids.Rows[i]["ContactFirstName"].ToString();
                    inDrChild["ContactLastName"] = ids.Rows[i]["ContactLastName"].ToString();

                    inDrChild["StudentFirstName"] = ids.Rows[i]["StudentFirstName"].ToString();
                    inDrChild["StudentLastName"] = ids.Rows[i]["StudentLastName"].ToString();
                    inDrChild["Balance"] = Convert.ToDouble(ids.Rows[i]["StudentBalance"]);

                    if (Convert.ToInt32(ids.Rows[i]["Grade"]) == 98)
                    {
                        inDrChild["Grade"] = "A";
                    }
                    else
                    {
                        inDrChild["Grade"] = ids.Rows[i]["GradeName"].ToString();
                    }

                    // Children reuse the family's gradeSort and keep their own grade in
                    // GradeSortChildren, which orders them within the family when the family
                    // statement selects them.
                    inDrChild["GradeSort"] = gradeSort;
                    inDrChild["GradeSortChildren"] = Convert.ToInt32(ids.Rows[i]["Grade"]);
                    inDrChild["Building"] = ids.Rows[i]["DbBuildingNumber"].ToString();
                    inDrChild["IsMember"] = Convert.ToBoolean(ids.Rows[i]["IsMember"]);
                    inDrChild["IsChild"] = true;
                    inDrChild["LunchStatus"] = ids.Rows[i]["LunchStatus"].ToString();
                    inDrChild["SuggestedPayment"] = ids.Rows[i]["StudentFeeSuggestedPayment"].ToString();
                    inDrChild["RecordType"] = Convert.ToInt32(ids.Rows[i]["RecordType"]);
                    inDt.Rows.Add(inDrChild);
                }
                else //family exists iin row - Create student line
                {

                    // Later rows of an existing family add only a child line; the header from the
                    // family's first row already holds the contact data.
                    inDrChild["ID"] = ids.Rows[i]["StudentID"].ToString();
                    inDrChild["StuRefNum"] = ids.Rows[i]["StuRefNum"].ToString();
                    inDrChild["Name"] = ids.Rows[i]["StudentFullName"];
                    inDrChild["ContactFirstName"] = ids.Rows[i]["ContactFirstName"].ToString();
                    inDrChild["ContactLastName"] = ids.Rows[i]["ContactLastName"].ToString();
                    inDrChild["StudentFirstName"] = ids.Rows[i]["StudentFirstName"].ToString();
                    inDrChild["StudentLastName"] = ids.Rows[i]["StudentLastName"].ToString();
                    inDrChild["Balance"] = Convert.ToDouble(ids.Rows[i]["StudentBalance"]);
                    if (Convert.ToInt32(ids.Rows[i]["Grade"]) == 98)
                    {
                        inDrChild["Grade"] = "A";
                    }
                    else
                    {
                        inDrChild["Grade"] = ids.Rows[i]["GradeName"].ToString();
                    }
                    inDrChild["GradeSort"] = gradeSort;
                    inDrChild["GradeSortChildren"] = Convert.ToInt32(ids.Rows[i]["Grade"]);
                    inDrChild["Building"] = ids.Rows[i]["DbBuildingNumber"].ToString();
                    inDrChild["IsMember"] = Convert.ToBoolean(ids.Rows[i]["IsMember"]);
                    inDrChild["IsChild"] = true;
                    inDrChild["LunchStatus"] = ids.Rows[i]["LunchStatus"].ToString();
                    inDrChild["SuggestedPayment"] = ids.Rows[i]["StudentFeeSuggestedPayment"].ToString();
                    inDrChild["RecordType"] = Convert.ToInt32(ids.Rows[i]["RecordType"]);
                    inDt.Rows.Add(inDrChild);
                }
            }
        }

        // With no filter or sort set, the view copies inDt as it stands, so xDt keeps insertion
        // order and each family header directly precedes its children.
        DataView matchingRowsInvoices = new System.Data.DataView(inDt);

        DataTable xDt = matchingRowsInvoices.ToTable();

        // The school's name and address come from the current building's license settings and are
        // repeated in every statement header.
        string myCompanyName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string myCompanyAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string myCompanyCsz = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // Builds month/day/year from the server's current date, with no leading zeros on month or
        // day.
        string date = (DateTime.Now.Date.Month).ToString() + "/" + (DateTime.Now.Date.Day).ToString() + "/" + (DateTime.Now.Date.Year).ToString();
        string title = "Fee/Tuition Statement";
        string outputFilename = "FeeTuitionStatementStudent.pdf";

        // Suppress pagination offset is used to print all invoices on the same page
        float offset = (float)42.0;
        // inCurrTop is an estimate, in points, of the space used from the top of the page. It
        // grows in steps of 11 per text line and is compared with maxOffsetToPageBreak to decide
        // when to flush the table and start a new page. It is never read back from ColumnText, so
        // the drawn layout and this estimate can differ.
        float paginationOffset = 0;
        // Once the estimate passes 650 points, the current transaction table is drawn and a new
        // page begins.
        float maxOffsetToPageBreak = (float)650.0;
        // Counts top-level statements; child rows never increment it.
        int printCounter = 0;

        //Initialize the Document
        iTextSharp.text.Document r = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);

        //Write the file to a Temp File initially
        string file1 = System.IO.Path.GetTempFileName();

        //New File Stream
        System.IO.FileStream lf = new System.IO.FileStream(file1, System.IO.FileMode.Create);

        //Writer to create PDF
        PdfWriter w1 = PdfWriter.GetInstance(r, lf);

        //Open the Document for Writing
        r.Open();

        //Direct Conent
        PdfContentByte d1 = w1.DirectContent;

        //Page Size
        Rectangle ps = r.PageSize;

        //Fonts
        Font font9 = FontFactory.GetFont("Helvetica", 10, Font.NORMAL);
        // Sizes as declared: font9 is 10pt normal, font9Bold is 10pt bold, font9SemiBold is 9pt
        // normal and font8SemiBold is 8pt normal. The transaction tables use the 8pt font.
        Font font9Bold = FontFactory.GetFont("Helvetica", 10, Font.BOLD);
        Font font9SemiBold = FontFactory.GetFont("Helvetica", 9, Font.NORMAL);
        Font font8SemiBold = FontFactory.GetFont("Helvetica", 8, Font.NORMAL);

        // p1 is reused for the family message and p2 for the continuation banner, and both are
        // reassigned before use.
        Paragraph p1 = new Paragraph();

        //Initialize Paragraph
        Paragraph p2 = new Paragraph();

        //Set the Line Separator Spacing
        LineSeparator itslinesep2 = new LineSeparator();
        itslinesep2.Offset = -6.0f;

        //Track Lines
        float currTop = paginationOffset + offset;
        // On a LETTER page (612 by 792 points) GetTop(0) is 792 and GetTop(n) is 792 minus n, so
        // the fixed coordinates below are measured down from the top edge.
        float newTop = ps.GetTop(0);
        float halfPageMark = newTop / 2;

        for (int i = 0; i < xDt.Rows.Count; i++)
        {
            // Each statement starts its height estimate from the shared start value of 42.
            // isFirstPage enables the first-page guard until that statement's first page break.
            float inCurrTop = currTop;
            bool isFirstPage = true;
            string famRefNum = xDt.Rows[i]["FamRefNum"].ToString();
            string id = xDt.Rows[i]["ID"].ToString();
            string contactFirstName = xDt.Rows[i]["ContactFirstName"].ToString();
            string contactLastName = xDt.Rows[i]["ContactLastName"].ToString();
            string contactAddress = xDt.Rows[i]["ContactAddress"].ToString();
            string contactAddress2 = xDt.Rows[i]["ContactAddress2"].ToString();
            string contactCity = xDt.Rows[i]["ContactCity"].ToString();
            string contactState = xDt.Rows[i]["ContactState"].ToString();
            string contactZip = xDt.Rows[i]["ContactZip"].ToString();
            double balance2 = Convert.ToDouble(xDt.Rows[i]["Balance"]);
            bool isChild = Convert.ToBoolean(xDt.Rows[i]["IsChild"]);
            string building = xDt.Rows[i]["Building"].ToString();
            string addressFirstName = xDt.Rows[i]["AddressFirstName"].ToString();
            string addressLastName = xDt.Rows[i]["AddressLastName"].ToString();
            int recordType = Convert.ToInt32(xDt.Rows[i]["RecordType"]);
            // SuggestedPayment is divided by 100 and rounded away from zero to two places: 12345.6
            // becomes 123.456, then 123.46, printed as "$ 123.46". Values under 0.5 round to 0,
            // which hides the suggested payment line in both headers.
            double sugPmt = Math.Round((Convert.ToDouble(xDt.Rows[i]["SuggestedPayment"]) / 100), 2, MidpointRounding.AwayFromZero);
            string sugPmtStr = string.Format("$ {0:f2}", sugPmt);
            double balanceUp2 = 0.00;
            ColumnText ct = new ColumnText(d1);
            // A fresh ColumnText for each statement spans x 30 to 582 and y 65 to 762 on LETTER.
            // Elements queue in it and are drawn only when Go is called.
            ct.SetSimpleColumn(30f, ps.GetBottom(65f), ps.GetRight(30f), ps.GetTop(30f));
            // tk starts empty: the individual branch replaces it with loaded transactions, and the
            // family branch merges each child's transactions into it.
            DataTable tk = new DataTable();

            if (!isChild && sendStmtToContacts == "2")
            {
                //Print out a line to cut
                d1.Rectangle(ps.Width - 20, ps.GetTop(537), 20, 1);
                // The filled 20 by 1 point rectangle sits at the right edge, 537 points below the
                // top (y 255), the same depth the first-page guard uses below.
                d1.FillStroke();
                // descent is measured on the lowercase alphabet at the 10pt size and shifts every
                // address box. lineSpacer is 10 + 3 = 13 points between lines.
                float descent = font9.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font9.Size);
                int lineSpacer = Convert.ToInt16(font9.Size + 3);

                // yStartIdv is measured down from the top, so 741 maps to y 51 and each added line
                // sits 13 points lower (38, 25, 12). A four-line address therefore fills the
                // bottom band of the page.
                int yStartIdv = 741;
                string txIdv = string.Empty;
                txIdv += (addressFirstName + " " + addressLastName);
                // AddToCanvas receives a left-aligned box from x 85 to 360, bounded by the current
                // line and the line above it. The addressee's name is written whenever this block
                // runs.
                AddToCanvas(d1, txIdv, font9, 85, ps.GetTop(yStartIdv) - descent, 360, ps.GetTop(yStartIdv - lineSpacer) - descent, "Left");
                yStartIdv += lineSpacer;
                // Adult rows without a guardian (FamRefNum "0" and ID "Adult") print only the
                // name, because their address fields come from a guardian join that matched
                // nothing.
                if (!(famRefNum == "0" && id == "Adult"))
                {
                    txIdv = contactAddress;
                    AddToCanvas(d1, txIdv, font9, 85, ps.GetTop(yStartIdv) - descent, 360, ps.GetTop(yStartIdv - lineSpacer) - descent, "Left");
                    yStartIdv += lineSpacer;
                    // Address2 takes a line only when it is non-empty, and city, state and zip
                    // then move one line lower.
                    if (contactAddress2.Length > 0)
                    {
                        AddToCanvas(d1, contactAddress2, font9, 85, ps.GetTop(yStartIdv) - descent, 360, ps.GetTop(yStartIdv - lineSpacer) - descent, "Left");
                        yStartIdv += lineSpacer;
                        txIdv = contactCity + ", " + contactState + "  " + contactZip;
                        AddToCanvas(d1, txIdv, font9, 85, ps.GetTop(yStartIdv) - descent, 360, ps.GetTop(yStartIdv - lineSpacer) - descent, "Left");
                    }
                    else
                    {
                        txIdv = contactCity + ", " + contactState + "  " + contactZip;
                        AddToCanvas(d1, txIdv, font9, 85, ps.GetTop(yStartIdv) - descent, 360, ps.GetTop(yStartIdv - lineSpacer) - descent, "Left");
                    }
                    d1.EndText();
                }
            }


            //Individual Student Table
            if (famRefNum == "0" || recordType == 1)
            {
                // The three-column header puts the school details in the middle column and the
                // print date on the right, followed by the addressee, the balance box and the
                // suggested payment. Blank cells keep every row at three cells so the columns line
                // up.
                PdfPTable statementHdrTblb = new PdfPTable(3);
                statementHdrTblb.WidthPercentage = 100;
                PdfPCell titleCl = new PdfPCell(new Phrase(title, font9));
                titleCl.Colspan = 1;
                titleCl.Border = 0;
                statementHdrTblb.AddCell(titleCl);
                PdfPCell schoolNameCl = new PdfPCell(new Phrase(myCompanyName, font9));
                schoolNameCl.Colspan = 1;
                schoolNameCl.Border = 0;
                statementHdrTblb.AddCell(schoolNameCl);
                PdfPCell dateCl = new PdfPCell(new Phrase(date, font9));
                dateCl.Colspan = 1;
                dateCl.Border = 0;
                statementHdrTblb.AddCell(dateCl);
                // Each header row adds 11 to the estimate; these steps follow the table's row
                // count, not its measured height.
                inCurrTop += 11;
                PdfPCell blankCl1 = new PdfPCell(new Phrase("", font9));
                blankCl1.Colspan = 1;
                blankCl1.Border = 0;
                statementHdrTblb.AddCell(blankCl1);
                PdfPCell schoolAddrCl = new PdfPCell(new Phrase(myCompanyAddress, font9));
                schoolAddrCl.Colspan = 1;
                schoolAddrCl.Border = 0;
                statementHdrTblb.AddCell(schoolAddrCl);
                PdfPCell blankCl2 = new PdfPCell(new Phrase("", font9));
                blankCl2.Colspan = 1;
                blankCl2.Border = 0;
                statementHdrTblb.AddCell(blankCl2);
                inCurrTop += 11;
                PdfPCell blankCl3 = new PdfPCell(new Phrase("", font9));
                blankCl3.Colspan = 1;
                blankCl3.Border = 0;
                statementHdrTblb.AddCell(blankCl3);
                PdfPCell schoolAddrCszCl = new PdfPCell(new Phrase(myCompanyCsz, font9));
                schoolAddrCszCl.Colspan = 1;
                schoolAddrCszCl.Border = 0;
                statementHdrTblb.AddCell(schoolAddrCszCl);
                PdfPCell blankCl4 = new PdfPCell(new Phrase("", font9));
                blankCl4.Colspan = 1;
                blankCl4.Border = 0;
                statementHdrTblb.AddCell(blankCl4);
                inCurrTop += 11;
                PdfPCell blankCl5 = new PdfPCell(new Phrase("", font9));
                blankCl5.Colspan = 1;
                blankCl5.Border = 0;
                statementHdrTblb.AddCell(blankCl5);
                PdfPCell blankCl5A = new PdfPCell(new Phrase("", font9));
                blankCl5A.Colspan = 1;
                blankCl5A.Border = 0;
                statementHdrTblb.AddCell(blankCl5A);
                PdfPCell blankCl5B = new PdfPCell(new Phrase("", font9));
                blankCl5B.Colspan = 1;
                blankCl5B.Border = 0;
                statementHdrTblb.AddCell(blankCl5B);
                inCurrTop += 11;
                // On standalone lines these contact name fields hold the student's name, as set
                // while building the rows.
                PdfPCell firstLastCl = new PdfPCell(new Phrase(contactFirstName + " " + contactLastName, font9));
                firstLastCl.Colspan = 1;
                firstLastCl.Border = 0;
                statementHdrTblb.AddCell(firstLastCl);
                PdfPCell blankCl6 = new PdfPCell(new Phrase("", font9));
                blankCl6.Colspan = 1;
                blankCl6.Border = 0;
                statementHdrTblb.AddCell(blankCl6);
                // N2 formats with group separators and two decimals under the current culture;
                // under en-US, -1234.5 prints as "$ -1,234.50". The cell's top border and side
                // widths draw the balance box.
                PdfPCell balanceTitleCl = new PdfPCell(new Phrase("Current Balance:  $ " + balance2.ToString("N2"), font9Bold));
                balanceTitleCl.Colspan = 1;
                balanceTitleCl.Border = Rectangle.TOP_BORDER;
                balanceTitleCl.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                balanceTitleCl.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                balanceTitleCl.BorderWidthLeft = 0.5f;
                balanceTitleCl.BorderWidthRight = 0.5f;
                statementHdrTblb.AddCell(balanceTitleCl);

                inCurrTop += 11;
                PdfPCell statAddrCl = new PdfPCell(new Phrase(contactAddress, font9));
                statAddrCl.Colspan = 1;
                statAddrCl.Border = 0;
                statementHdrTblb.AddCell(statAddrCl);
                PdfPCell blankCl7 = new PdfPCell(new Phrase("", font9));
                blankCl7.Colspan = 1;
                blankCl7.Border = 0;
                statementHdrTblb.AddCell(blankCl7);
                // The note under the balance box gives the sign convention printed on the
                // statement: a negative balance is an amount due.
                PdfPCell blankLn1 = new PdfPCell(new Phrase("   *Negative balance is amount due", font9SemiBold));
                blankLn1.Colspan = 1;
                blankLn1.Border = Rectangle.TOP_BORDER;

                statementHdrTblb.AddCell(blankLn1);
                inCurrTop += 11;

                // City, state and zip print only when both city and state are present. Otherwise a
                // blank cell keeps the row at three cells.
                if (contactCity != "" && contactState != "")
                {

                    PdfPCell cszCl = new PdfPCell(new Phrase(contactCity + ", " + contactState + "  " + contactZip, font9));
                    cszCl.Colspan = 1;
                    cszCl.Border = 0;
                    statementHdrTblb.AddCell(cszCl);
                }
                else
                {
                    PdfPCell blankCl8 = new PdfPCell(new Phrase("", font9));
                    blankCl8.Colspan = 1;
                    blankCl8.Border = 0;
                    statementHdrTblb.AddCell(blankCl8);
                }
                PdfPCell blankCl9 = new PdfPCell(new Phrase("", font9));
                blankCl9.Colspan = 1;
                blankCl9.Border = 0;
                statementHdrTblb.AddCell(blankCl9);

                // sugPmt is already rounded to two places, so this exact comparison with zero is
                // reliable.
                if (sugPmt != 0.00)
                {
                    PdfPCell actHldrSugPmt = new PdfPCell(new Phrase("Suggested Monthly Payment:  " + sugPmtStr, font9));
                    actHldrSugPmt.Colspan = 1;
                    actHldrSugPmt.Border = 0;
                    statementHdrTblb.AddCell(actHldrSugPmt);
                }
                else
                {
                    PdfPCell blankCl11 = new PdfPCell(new Phrase("", font9));
                    blankCl11.Colspan = 1;
                    blankCl11.Border = 0;
                    statementHdrTblb.AddCell(blankCl11);
                }

                inCurrTop += 11;
                // The message cell spans all three columns and completes the header.
                PdfPCell blankCl12 = new PdfPCell(new Phrase("Fee Statement Message:  " + feeNoticeMessage, font9));
                blankCl12.Colspan = 3;
                blankCl12.Border = 0;
                statementHdrTblb.AddCell(blankCl12);

                // The message's height estimate is the height DrawDataTest reports for the same
                // text in a page-width box, plus 10 points of padding above and 10 below.
                string testString = "Fee Statement Message:  " + feeNoticeMessage;
                float extPadding = (float)1.1;
                int additionalPadding = 10;
                int border = 2;
                String activeStr = testString;
                var testRect = new iTextSharp.text.Rectangle(30, inCurrTop, (int)ps.Width - 30, inCurrTop + 11);

                var dRectHeight = (2 * additionalPadding) + DrawDataTest(activeStr, d1, font9, extPadding, ps, border, testRect, "Left", 11);

                //based on number of lines returned from calcualted DataTest plus additional padding.
                testRect = new iTextSharp.text.Rectangle(30, inCurrTop, (int)ps.Width - 60, inCurrTop + 11 + dRectHeight);
                // Adds the message's estimated height to the running estimate.
                inCurrTop += dRectHeight;


                // The header and a blank line are only queued here; they are drawn together with
                // the transaction table when ct.Go runs.
                ct.AddElement(statementHdrTblb);
                ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                inCurrTop += 11;
                // Twelve grid columns: Date 1, Trans Type 2, Trans Desc 2 and Comment 2, then
                // Student, Course, Due Date, Amount and Balance at 1 each. WidthPercentage 105
                // lets the table run a little wider than the column box.
                PdfPTable actHldr = new PdfPTable(12);
                actHldr.WidthPercentage = 105;

                PdfPCell year1 = new PdfPCell(new Phrase("Date", font8SemiBold));
                year1.Colspan = 1;
                year1.Border = 0;
                actHldr.AddCell(year1);
                PdfPCell match1 = new PdfPCell(new Phrase("Trans Type", font8SemiBold));
                match1.Colspan = 2;
                match1.Border = 0;
                actHldr.AddCell(match1);
                PdfPCell ytd1 = new PdfPCell(new Phrase("Trans Desc", font8SemiBold));
                ytd1.Colspan = 2;
                ytd1.Border = 0;
                actHldr.AddCell(ytd1);
                PdfPCell mtd1 = new PdfPCell(new Phrase("Comment", font8SemiBold));
                mtd1.Colspan = 2;
                mtd1.Border = 0;
                actHldr.AddCell(mtd1);
                PdfPCell rqst1 = new PdfPCell(new Phrase("Student", font8SemiBold));
                rqst1.Colspan = 1;
                rqst1.Border = 0;
                actHldr.AddCell(rqst1);
                PdfPCell crmonthly1 = new PdfPCell(new Phrase("Course", font8SemiBold));
                crmonthly1.Colspan = 1;
                crmonthly1.Border = 0;
                actHldr.AddCell(crmonthly1);
                PdfPCell crBalyear1 = new PdfPCell(new Phrase("Due Date", font8SemiBold));
                crBalyear1.Colspan = 1;
                crBalyear1.Border = 0;
                actHldr.AddCell(crBalyear1);
                PdfPCell amtHdr1 = new PdfPCell(new Phrase("Amount", font8SemiBold));
                amtHdr1.Colspan = 1;
                amtHdr1.Border = 0;
                actHldr.AddCell(amtHdr1);
                PdfPCell balHdr1 = new PdfPCell(new Phrase("Balance", font8SemiBold));
                balHdr1.Colspan = 1;
                balHdr1.Border = 0;
                actHldr.AddCell(balHdr1);

                inCurrTop += 11;

                // Transactions are loaded for the method's argument with this row's building code,
                // and the empty third argument is passed through as given.
                tk = LoadStudentFeeTransactions(StuRefNum, building, "");

                //Resort for running balance
                DataView dv1 = tk.DefaultView;
                // Ascending order, oldest first, is the order in which the running balance is
                // accumulated.
                dv1.Sort = "TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
                tk = dv1.ToTable();
                balanceUp2 = 0.00;

                // Running balance: each amount is added unless FeeStatus is "Z", and every row,
                // excluded ones included, records the total so far. For amounts -100, 40 (Z) and
                // 25, the stored balances are -100, -100 and -75.
                for (int u = 0; u < tk.Rows.Count; u++)
                {
                    double curAmt = Convert.ToDouble(tk.Rows[u]["Amount"]);
                    if (tk.Rows[u]["FeeStatus"].ToString() != "Z") //Don't include those excluded in the projected balance calcaulation view
                    {
                        balanceUp2 += curAmt;
                    }
                    // The column is addressed as "balance". DataTable column lookup falls back to
                    // a case-insensitive match when there is no exact one, so this resolves to a
                    // Balance column if that is the only spelling.
                    tk.Rows[u]["balance"] = balanceUp2;
                }

                //Re-sort for reverse chronological display
                DataView dv = tk.DefaultView;
                // Every sort key is flipped, so the display is the exact reverse of the
                // accumulation order: newest first, with each row still showing the total as of
                // that row.
                dv.Sort = "TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, FeeStatus ASC, Amount DESC";
                tk = dv.ToTable();
                inCurrTop += 11;
                for (int j = 0; j < tk.Rows.Count; j++)
                {

                    // Each displayed field is read as text. Amount and Balance get a dollar sign
                    // and two decimals, so -75 prints as "$ -75.00".
                    string year1o = tk.Rows[j]["TransactionDate"].ToString();
                    string match1o = tk.Rows[j]["TransactionTypeDescription"].ToString();
                    string ytd1o = tk.Rows[j]["Charge"].ToString();
                    string mtd1o = tk.Rows[j]["Comment"].ToString();
                    string rqst1o = tk.Rows[j]["StudentName"].ToString();
                    string crmonthly1o = tk.Rows[j]["CourseName"].ToString();
                    string crBalyear1o = tk.Rows[j]["FeeDueDate"].ToString();
                    string amt1 = string.Format("$ {0:f2}", Convert.ToDouble(tk.Rows[j]["Amount"]));
                    string bal1 = string.Format("$ {0:f2}", Convert.ToDouble(tk.Rows[j]["Balance"]));
                    string feeStatus = tk.Rows[j]["FeeStatus"].ToString();
                    int transactionType = Convert.ToInt32(tk.Rows[j]["TransactionType"]);
                    // Excluded rows show their amount but leave the Balance cell empty, since they
                    // did not move the running total.
                    if (feeStatus == "Z")
                    {
                        bal1 = "";
                    }

                    PdfPCell year2 = new PdfPCell(new Phrase(year1o, font8SemiBold));
                    year2.Colspan = 1;
                    year2.Border = 0;
                    actHldr.AddCell(year2);
                    PdfPCell match2 = new PdfPCell(new Phrase(match1o, font8SemiBold));
                    match2.Colspan = 2;
                    match2.Border = 0;
                    actHldr.AddCell(match2);
                    PdfPCell ytd2 = new PdfPCell(new Phrase(ytd1o, font8SemiBold));
                    ytd2.Colspan = 2;
                    ytd2.Border = 0;
                    actHldr.AddCell(ytd2);
                    PdfPCell mtd2 = new PdfPCell(new Phrase(mtd1o, font8SemiBold));
                    mtd2.Colspan = 2;
                    mtd2.Border = 0;
                    actHldr.AddCell(mtd2);

                    PdfPCell rqst2 = new PdfPCell(new Phrase(rqst1o, font8SemiBold));
                    rqst2.Colspan = 1;
                    rqst2.Border = 0;
                    actHldr.AddCell(rqst2);
                    PdfPCell crmonthly2 = new PdfPCell(new Phrase(crmonthly1o, font8SemiBold));
                    crmonthly2.Colspan = 1;
                    crmonthly2.Border = 0;
                    actHldr.AddCell(crmonthly2);
                    PdfPCell crBalyear2 = new PdfPCell(new Phrase(crBalyear1o, font8SemiBold));
                    crBalyear2.Colspan = 1;
                    crBalyear2.Border = 0;
                    actHldr.AddCell(crBalyear2);
                    PdfPCell bal2 = new PdfPCell(new Phrase(amt1, font8SemiBold));
                    bal2.Colspan = 1;
                    bal2.Border = 0;
                    actHldr.AddCell(bal2);
                    PdfPCell amt2 = new PdfPCell(new Phrase(bal1, font8SemiBold));
                    amt2.Colspan = 1;
                    amt2.Border = 0;
                    actHldr.AddCell(amt2);

                    // Rows whose texts exceed these lengths (25 for the type, 20 for the
                    // description or comment, 10 for the student or course) are assumed to wrap
                    // onto two lines and count 22 points instead of 11.
                    if (match1o.Length > 25 || ytd1o.Length > 20 || mtd1o.Length > 20 || rqst1o.Length > 10 || crmonthly1o.Length > 10)
                    {
                        inCurrTop += 22;
                    }
                    else
                    {
                        inCurrTop += 11;
                    }

                    //***************************************************
                    //  Suppress pagination for printing all invoices on 1 page
                    //***************************************************
                    if (isFirstPage && sendStmtToContacts == "2")
                    {
                        // On LETTER this is 792 - 255 = 537, the depth of the cut mark. On the
                        // first page, once the estimate reaches 537 it is forced to 803, which
                        // exceeds 650 and triggers the page break just below, so the first page
                        // breaks at 537 points instead of 650.
                        float isPageOffset = r.PageSize.GetTop(0) - r.PageSize.GetTop(537);

                        //Keep things on the page
                        if (inCurrTop >= isPageOffset)
                        {
                            inCurrTop = r.PageSize.GetTop(0) + 11;
                        }

                    }
                    // ***********************************************

                    if (inCurrTop > maxOffsetToPageBreak)
                    {
                        // The table so far is queued and drawn with Go before NewPage, because
                        // content written after NewPage lands on the next page. The row that
                        // triggered the break is already in this table.
                        ct.AddElement(actHldr);
                        ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                        ct.Go();
                        isFirstPage = false;
                        r.NewPage();
                        // The estimate restarts at 42, and a new twelve-column table with its own
                        // header row receives the rows that follow.
                        inCurrTop = paginationOffset + offset;
                        actHldr = new PdfPTable(12);
                        actHldr.WidthPercentage = 105;

                        year1 = new PdfPCell(new Phrase("Date", font8SemiBold));
                        year1.Colspan = 1;
                        year1.Border = 0;
                        actHldr.AddCell(year1);
                        match1 = new PdfPCell(new Phrase("Trans Type", font8SemiBold));
                        match1.Colspan = 2;
                        match1.Border = 0;
                        actHldr.AddCell(match1);
                        ytd1 = new PdfPCell(new Phrase("Trans Desc", font8SemiBold));
                        ytd1.Colspan = 2;
                        ytd1.Border = 0;
                        actHldr.AddCell(ytd1);
                        mtd1 = new PdfPCell(new Phrase("Comment", font8SemiBold));
                        mtd1.Colspan = 2;
                        mtd1.Border = 0;
                        actHldr.AddCell(mtd1);
                        rqst1 = new PdfPCell(new Phrase("Student", font8SemiBold));
                        rqst1.Colspan = 1;
                        rqst1.Border = 0;
                        actHldr.AddCell(rqst1);
                        crmonthly1 = new PdfPCell(new Phrase("Course", font8SemiBold));
                        crmonthly1.Colspan = 1;
                        crmonthly1.Border = 0;
                        actHldr.AddCell(crmonthly1);
                        crBalyear1 = new PdfPCell(new Phrase("Due Date", font8SemiBold));
                        crBalyear1.Colspan = 1;
                        crBalyear1.Border = 0;
                        actHldr.AddCell(crBalyear1);
                        amtHdr1 = new PdfPCell(new Phrase("Amount", font8SemiBold));
                        amtHdr1.Colspan = 1;
                        amtHdr1.Border = 0;
                        actHldr.AddCell(amtHdr1);
                        balHdr1 = new PdfPCell(new Phrase("Balance", font8SemiBold));
                        balHdr1.Colspan = 1;
                        balHdr1.Border = 0;
                        actHldr.AddCell(balHdr1);

                        inCurrTop += 11;

                        // A new ColumnText with the same box writes from the top of the new page.
                        // It opens with a centered "Continued from previous page" line, which is
                        // counted as 11 points along with the header row.
                        ct = new ColumnText(d1);
                        ct.SetSimpleColumn(30f, ps.GetBottom(65f), ps.GetRight(30f), ps.GetTop(30f));
                        p2 = new Paragraph("Continued from previous page", font9);
                        p2.Alignment = Element.ALIGN_CENTER;
                        ct.AddElement(new Paragraph(p2));
                        ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                        inCurrTop += 11;

                    }
                }



                // Draws whatever is still queued: the statement header if no break happened, and
                // the rows added since the last break.
                ct.AddElement(actHldr);
                ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                ct.Go();

            }

            else if (famRefNum != "0" && isChild == false)
            {
                //The Parent For Children Details
                //
                // For all children, get the GRAND TOTAL Balance, and transactions.
                // This code is parsed to display the FAMILY STATEMENT, summarizing all Balances and Fees, then detailing out ALL the transactions of each child.
                string imWhatsWrong = "FamRefNum = " + famRefNum + " AND IsChild = 'true'";
                // Sums the balances of this family's child rows. Each family header is added in
                // the same pass as its first child, so the filter always finds at least one row
                // and Compute returns a number rather than DBNull.
                double grandFamBal = Convert.ToDouble(xDt.Compute("SUM(balance)", imWhatsWrong));

                // The family total is the contact's own balance plus its children's: a contact
                // balance of -50 with child balances of -120 and -30 prints as -200.00.
                balance2 += grandFamBal;


                PdfPTable statementHdrTble = new PdfPTable(3);
                statementHdrTble.WidthPercentage = 100;
                PdfPCell titleCl1 = new PdfPCell(new Phrase(title, font9));
                titleCl1.Colspan = 1;
                titleCl1.Border = 0;
                statementHdrTble.AddCell(titleCl1);
                PdfPCell schoolNameCl1 = new PdfPCell(new Phrase(myCompanyName, font9));
                schoolNameCl1.Colspan = 1;

                schoolNameCl1.Border = 0;
                statementHdrTble.AddCell(schoolNameCl1);
                PdfPCell dateCl1 = new PdfPCell(new Phrase(date, font9));
                dateCl1.Colspan = 1;
                dateCl1.Border = 0;
                statementHdrTble.AddCell(dateCl1);
                inCurrTop += 11;
                PdfPCell blankCll1 = new PdfPCell(new Phrase("", font9));
                blankCll1.Colspan = 1;
                blankCll1.Border = 0;
                statementHdrTble.AddCell(blankCll1);
                PdfPCell schoolAddrCl1 = new PdfPCell(new Phrase(myCompanyAddress, font9));
                schoolAddrCl1.Colspan = 1;
                schoolAddrCl1.Border = 0;
                statementHdrTble.AddCell(schoolAddrCl1);
                PdfPCell blankCll2 = new PdfPCell(new Phrase("", font9));
                blankCll2.Colspan = 1;
                blankCll2.Border = 0;
                statementHdrTble.AddCell(blankCll2);
                inCurrTop += 11;
                PdfPCell blankCl5c = new PdfPCell(new Phrase("", font9));
                blankCl5c.Colspan = 1;
                blankCl5c.Border = 0;
                statementHdrTble.AddCell(blankCl5c);
                PdfPCell schoolAddrCszCl1 = new PdfPCell(new Phrase(myCompanyCsz, font9));
                schoolAddrCszCl1.Colspan = 1;
                schoolAddrCszCl1.Border = 0;
                statementHdrTble.AddCell(schoolAddrCszCl1);
                PdfPCell blankCl5cl = new PdfPCell(new Phrase("", font9));
                blankCl5cl.Colspan = 1;
                blankCl5cl.Border = 0;
                statementHdrTble.AddCell(blankCl5cl);
                inCurrTop += 11;
                PdfPCell blankCl5cm = new PdfPCell(new Phrase("", font9));
                blankCl5cm.Colspan = 1;
                blankCl5cm.Border = 0;
                statementHdrTble.AddCell(blankCl5cm);
                PdfPCell blankCl5cl1 = new PdfPCell(new Phrase("", font9));
                blankCl5cl1.Colspan = 1;
                blankCl5cl1.Border = 0;
                statementHdrTble.AddCell(blankCl5cl1);
                PdfPCell blankCl5cm1 = new PdfPCell(new Phrase("", font9));
                blankCl5cm1.Colspan = 1;
                blankCl5cm1.Border = 0;
                statementHdrTble.AddCell(blankCl5cm1);
                inCurrTop += 11;
                PdfPCell contactNameCl = new PdfPCell(new Phrase(contactFirstName + " " + contactLastName, font9));
                contactNameCl.Colspan = 1;
                contactNameCl.Border = 0;
                statementHdrTble.AddCell(contactNameCl);
                PdfPCell blankCl6Cl = new PdfPCell(new Phrase("", font9));
                blankCl6Cl.Colspan = 1;
                blankCl6Cl.Border = 0;
                statementHdrTble.AddCell(blankCl6Cl);
                // Uses the individual header's layout, labelled Account Balance and showing the
                // combined family total.
                PdfPCell balanceTitle1Cl = new PdfPCell(new Phrase("Account Balance:  $ " + balance2.ToString("N2"), font9Bold));
                balanceTitle1Cl.Colspan = 1;
                balanceTitle1Cl.Border = Rectangle.TOP_BORDER;
                balanceTitle1Cl.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                balanceTitle1Cl.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                balanceTitle1Cl.BorderWidthLeft = 0.5f;
                balanceTitle1Cl.BorderWidthRight = 0.5f;
                statementHdrTble.AddCell(balanceTitle1Cl);

                inCurrTop += 11;
                PdfPCell statAddressCl2 = new PdfPCell(new Phrase(contactAddress, font9));
                statAddressCl2.Colspan = 1;
                statAddressCl2.Border = 0;
                statementHdrTble.AddCell(statAddressCl2);
                PdfPCell blankCl7l = new PdfPCell(new Phrase("", font9));
                blankCl7l.Colspan = 1;
                blankCl7l.Border = 0;
                statementHdrTble.AddCell(blankCl7l);
                PdfPCell blankLn2Cl = new PdfPCell(new Phrase("   *Negative balance is amount due", font9SemiBold));
                blankLn2Cl.Colspan = 1;
                blankLn2Cl.Border = Rectangle.TOP_BORDER;
                statementHdrTble.AddCell(blankLn2Cl);
                inCurrTop += 11;
                if (contactCity != "" && contactState != "")
                {

                    PdfPCell csz2Cl = new PdfPCell(new Phrase(contactCity + ", " + contactState + "  " + contactZip, font9));
                    csz2Cl.Colspan = 1;
                    csz2Cl.Border = 0;
                    statementHdrTble.AddCell(csz2Cl);
                }
                else
                {
                    PdfPCell blankCl8Cl = new PdfPCell(new Phrase("", font9));
                    blankCl8Cl.Colspan = 1;
                    blankCl8Cl.Border = 0;
                    statementHdrTble.AddCell(blankCl8Cl);
                }
                PdfPCell blankCl9Cl = new PdfPCell(new Phrase("", font9));
                blankCl9Cl.Colspan = 1;
                blankCl9Cl.Border = 0;
                statementHdrTble.AddCell(blankCl9Cl);

                if (sugPmt != 0.00)
                {
                    PdfPCell actHoldrSugPmt = new PdfPCell(new Phrase("Suggested Monthly Payment:  " + sugPmtStr, font9));
                    actHoldrSugPmt.Colspan = 1;
                    actHoldrSugPmt.Border = 0;
                    statementHdrTble.AddCell(actHoldrSugPmt);
                }
                else
                {
                    PdfPCell blankCl11l = new PdfPCell(new Phrase("", font9));
                    blankCl11l.Colspan = 1;
                    blankCl11l.Border = 0;
                    statementHdrTble.AddCell(blankCl11l);
                }

                inCurrTop += 11;
                // The header is queued here. In this layout the notice message follows as a
                // separate paragraph instead of a spanning cell.
                ct.AddElement(statementHdrTble);
                ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                inCurrTop += 11;

                //Process the DataTable for a single family, comparing FamRefNum values for family grouping.
                string imWhatsWrong2 = "FamRefNum = " + famRefNum + " AND IsChild = 'true'";
                DataRow[] foundRows;
                // Selects this family's child rows ordered by grade, then last and first name.
                // This order only decides the order of the merges, because tk is re-sorted
                // afterwards.
                foundRows = xDt.Select(imWhatsWrong2, "GradeSortChildren ASC, StudentLastName ASC, StudentFirstName ASC");

                //Create the DataTable of Child Transacions to print, reset each time//
                DataTable childTransacts = new DataTable();

                // Each child's transactions are loaded with that child's own building code and
                // merged into tk. Merging into the empty starting table adds the schema from the
                // first load.
                foreach (DataRow dr in foundRows)
                {
                    string stuRefNum = dr["StuRefNum"].ToString();
                    string studentBuildingCode = dr["Building"].ToString();

                    childTransacts = LoadStudentFeeTransactions(stuRefNum, studentBuildingCode, "");

                    tk.Merge(childTransacts);
                }

                //Re-sort for reverse chronological display
                DataView ddd1 = tk.DefaultView;
                // Newest first, with the same keys as the individual display. No running balance
                // is computed for family statements, and their table has no Balance column.
                ddd1.Sort = "TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, FeeStatus ASC, Amount DESC";
                tk = ddd1.ToTable();



                //Transactions:Charges,Penalties,Interest, Adjustments,Payments,Concessions.
                //Only charges are negative, as most reporting is for Parents who owe the school.
                ct.AddElement(new iTextSharp.text.Paragraph("\n"));

                inCurrTop += 11;

                // KeepTogether asks iText to keep the message paragraph in one piece instead of
                // splitting it across a column break.
                p1 = new Paragraph("Fee Statement Message:  " + feeNoticeMessage, font9);
                p1.Alignment = Element.ALIGN_LEFT;
                p1.KeepTogether = true;

                ct.AddElement(new Paragraph(p1));
                ct.AddElement(new iTextSharp.text.Paragraph("\n"));


                {
                    // The same height estimate as for the individual message: DrawDataTest's
                    // height plus 20 points of padding.
                    float extPadding = (float)1.1;
                    int additionalPadding = 10;
                    int border = 2;
                    String activeStr = "Fee Statement Message:  " + feeNoticeMessage;
                    var testRect = new iTextSharp.text.Rectangle(30, inCurrTop, (int)ps.Width - 30, inCurrTop + 11);

                    var dRectHeight = (2 * additionalPadding) + DrawDataTest(activeStr, d1, font9, extPadding, ps, border, testRect, "Left", 11);

                    //based on number of lines returned from calcualted DataTest plus additional padding.
                    testRect = new iTextSharp.text.Rectangle(30, inCurrTop, (int)ps.Width - 60, inCurrTop + 11 + dRectHeight);
                    inCurrTop += dRectHeight;
                }


                //The Header for the above info....
                PdfPTable actHold1 = new PdfPTable(11);
                // Eleven grid columns: the individual layout without the Balance column.
                actHold1.WidthPercentage = 105;

                PdfPCell year = new PdfPCell(new Phrase("Date", font8SemiBold));
                year.Colspan = 1;
                year.Border = 0;
                actHold1.AddCell(year);
                PdfPCell match = new PdfPCell(new Phrase("Trans Type", font8SemiBold));
                match.Colspan = 2;
                match.Border = 0;
                actHold1.AddCell(match);
                PdfPCell ytd = new PdfPCell(new Phrase("Trans Desc", font8SemiBold));
                ytd.Colspan = 2;
                ytd.Border = 0;
                actHold1.AddCell(ytd);
                PdfPCell mtd = new PdfPCell(new Phrase("Comment", font8SemiBold));
                mtd.Colspan = 2;
                mtd.Border = 0;
                actHold1.AddCell(mtd);
                PdfPCell rqst = new PdfPCell(new Phrase("Student", font8SemiBold));
                rqst.Colspan = 1;
                rqst.Border = 0;
                actHold1.AddCell(rqst);
                PdfPCell crmonthly = new PdfPCell(new Phrase("Course", font8SemiBold));
                crmonthly.Colspan = 1;
                crmonthly.Border = 0;
                actHold1.AddCell(crmonthly);
                PdfPCell crBalyear = new PdfPCell(new Phrase("Due Date", font8SemiBold));
                crBalyear.Colspan = 1;
                crBalyear.Border = 0;
                actHold1.AddCell(crBalyear);
                PdfPCell amtHdr = new PdfPCell(new Phrase("Amount", font8SemiBold));
                amtHdr.Colspan = 1;
                amtHdr.Border = 0;
                actHold1.AddCell(amtHdr);

                inCurrTop += 11;

                // Lists each merged transaction, newest first, with the same fields as the
                // individual table apart from Balance.
                for (int j = 0; j < tk.Rows.Count; j++)
                {

                    string year1o = tk.Rows[j]["TransactionDate"].ToString();
                    string match1o = tk.Rows[j]["TransactionTypeDescription"].ToString();
                    string ytd1o = tk.Rows[j]["Charge"].ToString();
                    string mtd1o = tk.Rows[j]["Comment"].ToString();
                    string rqst1o = tk.Rows[j]["StudentName"].ToString();
                    string crmonthly1o = tk.Rows[j]["CourseName"].ToString();
                    string crBalyear1o = tk.Rows[j]["FeeDueDate"].ToString();
                    string amt1 = string.Format("$ {0:f2}", Convert.ToDouble(tk.Rows[j]["Amount"]));
                    string bal1 = string.Format("$ {0:f2}", Convert.ToDouble(tk.Rows[j]["Balance"]));
                    string feeStatus = tk.Rows[j]["FeeStatus"].ToString();
                    int transactionType = Convert.ToInt32(tk.Rows[j]["TransactionType"]);

                    PdfPCell year2 = new PdfPCell(new Phrase(year1o, font8SemiBold));
                    year2.Colspan = 1;
                    year2.Border = 0;
                    actHold1.AddCell(year2);
                    PdfPCell match2 = new PdfPCell(new Phrase(match1o, font8SemiBold));
                    match2.Colspan = 2;
                    match2.Border = 0;
                    actHold1.AddCell(match2);
                    PdfPCell ytd2 = new PdfPCell(new Phrase(ytd1o, font8SemiBold));
                    ytd2.Colspan = 2;
                    ytd2.Border = 0;
                    actHold1.AddCell(ytd2);
                    PdfPCell mtd2 = new PdfPCell(new Phrase(mtd1o, font8SemiBold));
                    mtd2.Colspan = 2;
                    mtd2.Border = 0;
                    actHold1.AddCell(mtd2);

                    PdfPCell rqst2 = new PdfPCell(new Phrase(rqst1o, font8SemiBold));
                    rqst2.Colspan = 1;
                    rqst2.Border = 0;
                    actHold1.AddCell(rqst2);
                    PdfPCell crmonthly2 = new PdfPCell(new Phrase(crmonthly1o, font8SemiBold));
                    crmonthly2.Colspan = 1;
                    crmonthly2.Border = 0;
                    actHold1.AddCell(crmonthly2);
                    PdfPCell crBalyear2 = new PdfPCell(new Phrase(crBalyear1o, font8SemiBold));
                    crBalyear2.Colspan = 1;
                    crBalyear2.Border = 0;
                    actHold1.AddCell(crBalyear2);
                    PdfPCell bal2 = new PdfPCell(new Phrase(amt1, font8SemiBold));
                    bal2.Colspan = 1;
                    bal2.Border = 0;
                    actHold1.AddCell(bal2);

                    // Uses the same two-line heuristic as the individual table.
                    if (match1o.Length > 25 || ytd1o.Length > 20 || mtd1o.Length > 20 || rqst1o.Length > 10 || crmonthly1o.Length > 10)
                    {
                        inCurrTop += 22;
                    }
                    else
                    {
                        inCurrTop += 11;
                    }

                    //***************************************************
                    //  Suppress pagination for printing all invoices on 1 page
                    //***************************************************
                    if (isFirstPage && sendStmtToContacts == "2")
                    {
                        // The same first-page guard: once the estimate reaches 537 points on the
                        // first page, it jumps past 650 and forces a break.
                        float isPageOffset = r.PageSize.GetTop(0) - r.PageSize.GetTop(537);

                        //Keep things on the page
                        if (inCurrTop >= isPageOffset)
                        {
                            inCurrTop = r.PageSize.GetTop(0) + 11;
                        }

                    }
                    // ***********************************************

                    if (inCurrTop > maxOffsetToPageBreak)
                    {
                        // Family page break: the table is drawn, a new page starts, and the
                        // estimate restarts at offset (42, equal to paginationOffset + offset).
                        // The eleven-column header and the continuation banner are then rebuilt.
                        ct.AddElement(actHold1);
                        ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                        ct.Go();
                        isFirstPage = false;
                        r.NewPage();
                        inCurrTop = offset;
                        actHold1 = new PdfPTable(11);
                        actHold1.WidthPercentage = 105;

                        year = new PdfPCell(new Phrase("Date", font8SemiBold));
                        year.Colspan = 1;
                        year.Border = 0;
                        actHold1.AddCell(year);
                        match = new PdfPCell(new Phrase("Trans Type", font8SemiBold));
                        match.Colspan = 2;
                        match.Border = 0;
                        actHold1.AddCell(match);
                        ytd = new PdfPCell(new Phrase("Trans Desc", font8SemiBold));
                        ytd.Colspan = 2;
                        ytd.Border = 0;
                        actHold1.AddCell(ytd);
                        mtd = new PdfPCell(new Phrase("Comment", font8SemiBold));
                        mtd.Colspan = 2;
                        mtd.Border = 0;
                        actHold1.AddCell(mtd);
                        rqst = new PdfPCell(new Phrase("Student", font8SemiBold));
                        rqst.Colspan = 1;
                        rqst.Border = 0;
                        actHold1.AddCell(rqst);
                        crmonthly = new PdfPCell(new Phrase("Course", font8SemiBold));
                        crmonthly.Colspan = 1;
                        crmonthly.Border = 0;
                        actHold1.AddCell(crmonthly);
                        crBalyear = new PdfPCell(new Phrase("Due Date", font8SemiBold));
                        crBalyear.Colspan = 1;
                        crBalyear.Border = 0;
                        actHold1.AddCell(crBalyear);
                        amtHdr = new PdfPCell(new Phrase("Amount", font8SemiBold));
                        amtHdr.Colspan = 1;
                        amtHdr.Border = 0;
                        actHold1.AddCell(amtHdr);
                        inCurrTop += 11;

                        ct = new ColumnText(d1);
                        ct.SetSimpleColumn(30f, ps.GetBottom(65f), ps.GetRight(30f), ps.GetTop(30f));
                        p2 = new Paragraph("Continued from previous page", font9);
                        p2.Alignment = Element.ALIGN_CENTER;
                        ct.AddElement(new Paragraph(p2));
                        ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                        inCurrTop += 11;
                    }
                }

                // Draws the family table rows that remain.
                ct.AddElement(actHold1);
                ct.AddElement(new iTextSharp.text.Paragraph("\n"));
                ct.Go();
            }
            //After individual print and after family print.

            BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            PdfContentByte canvas = w1.DirectContent;
            BaseFont bf = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            // Only top-level statements end with NewPage, so each one starts on its own page.
            // Child rows produce no output and leave the page alone.
            if (!isChild)
            {
                printCounter++; //Release the invoices for multi-student release

                r.NewPage();
            }
        }

        // No rows means the query returned nothing for the requested student.
        if (xDt.Rows.Count == 0)
        {
            // Registers an alert on the client through the page's script manager instead of
            // sending a file.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No notices matched the selection criteria.'); </script>", false);

            // iText raises an error when it closes a document with no pages, so a single period is
            // added before Close and the temp file is then deleted.
            r.Add(new Paragraph("."));

            r.Close();
            System.IO.FileInfo tg1 = new System.IO.FileInfo(file1);
            tg1.Delete();
            return;
        }


        //Close the Document
        r.Close();

        //Set the File
        System.IO.FileInfo to = new System.IO.FileInfo(file1);

        //Set the response for the download
        HttpContext.Current.Response.Clear();
        // The attachment disposition makes browsers download the PDF instead of displaying it, and
        // the file name is the same for every student.
        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + outputFilename);
        HttpContext.Current.Response.ContentType = "application/pdf";
        // The file is written into the response and flushed before it is deleted from the temp
        // folder.
        HttpContext.Current.Response.WriteFile(to.FullName);
        HttpContext.Current.Response.Flush();
        to.Delete();

        // Response.End stops the request here by raising a ThreadAbortException internally, so no
        // further page output follows the PDF.
        HttpContext.Current.Response.End();

    }

}
