/*
 * Builds a fee and tuition statement PDF for one family reference number and sends it to the
 * browser as a download. The single method reads the site's fee notice message and runs one
 * three-part UNION query over contacts, students and fee balances. It keeps only the rows whose
 * FamRefNum matches the argument and regroups them in memory into family header rows, child rows
 * and standalone student rows. It then walks that table: each non-child row gets its own statement
 * with a header table, an address block drawn directly on the canvas, and a transaction list with
 * a running balance, split across pages by an estimated vertical position. The PDF is written to a
 * temp file, streamed as an attachment and deleted; when nothing matched, the user gets a script
 * alert instead.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using TelmeLio;
using System.Linq.Expressions;

public partial class fee_invoices_print {
    /// <summary>
    /// inFamRefNum is compared as text with each row's FamRefNum, so it must be written the way a
    /// long prints, without padding or spaces. Passing "0" selects the query rows whose FamRefNum
    /// came out as 0, which the second UNION branch produces for students it could not pair with a
    /// contact. incph receives the alert script when no rows match. The method writes directly to
    /// HttpContext.Current.Response, so it must run inside a request, and on success it ends that
    /// request.
    /// </summary>
    public void Do_One_Fam_fee_invoice_print(string inFamRefNum, ContentPlaceHolder incph) {
        // Kept in the class-level field so the no-match branch at the end can register its alert
        // script against it.
        cph = incph;
        // Year-specific table names come from SqlTableDefinitions.GetAYearTablename, while
        // Contacts, StuContactRef and the kindergarten group table are used under fixed names; all
        // of them are concatenated straight into the SQL below.
        string sTableName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string sTableName_StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string sTableName_StudentFeeBalance_View = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string sTableName_StudentFees = SqlTableDefinitions.GetAYearTablename("StudentFees");
        string sTableName_Contacts = "Contacts";
        string sTableName_ContactFeeBalance_View = SqlTableDefinitions.GetAYearTablename("ContactFeeBalance_View");
        string sTableName_ContactFees = SqlTableDefinitions.GetAYearTablename("ContactFees");
        string sTableName_StuContactRef = "StuContactRef";
        string sTableName_KindergartenGroups = "static_kindergartengroups";
        // Fixed at "2", so every test on this value below holds for non-child rows: the right-edge
        // mark, the canvas address block and the first-page cut-off at the window position all
        // run.
        string sWhichReportString = "2";

        // This table name is resolved by both year and building. The query must return at least
        // one row, because Rows[0] on an empty result throws before any PDF work starts. Only the
        // first row's message is used, and it is printed on every statement.
        string sTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_FeeNoticeMsg");
        string SiteFeeNoticeMessage = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FeeNoticeMessage FROM " + sTableName + ";")
            .Rows[0]["FeeNoticeMessage"].ToString();

        // dtFamilies is the in-memory regrouping of the query result. It holds three kinds of rows
        // told apart by IsChild and FamRefNum: family headers (IsChild false, ID "Family"),
        // children under a family (IsChild true), and standalone students whose FamRefNum is 0
        // (IsChild false).
        DataTable dtFamilies = new DataTable();

        DataColumn workCol = new DataColumn();
        // FamRefNum is Int64 although it is filled from strings in places; DataRow converts the
        // text on assignment, and a value that is not a number would throw there.
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Int64"); workCol.ColumnName = "FamRefNum"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ID"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Int64"); workCol.ColumnName = "StuRefNum"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "Name"; dtFamilies.Columns.Add(workCol);
        // Balance holds the contact's balance on a family header and the student's balance on
        // every other row; the family branch of the print loop later sums it over the child rows.
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Double"); workCol.ColumnName = "Balance"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "Grade"; dtFamilies.Columns.Add(workCol);
        // GradeSort copies the family's first student's grade onto every row of that family, while
        // GradeSortChildren keeps each child's own grade and is the key that orders the students
        // listed on a family statement.
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Int32"); workCol.ColumnName = "GradeSort"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Int32"); workCol.ColumnName = "GradeSortChildren"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "Building"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Boolean"); workCol.ColumnName = "IsMember"; dtFamilies.Columns.Add(workCol);
        // IsChild decides what the print loop does with the row: child rows produce no output of
        // their own and are only read through Compute and Select from their family header.
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Boolean"); workCol.ColumnName = "IsChild"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "AddressFirstName"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "AddressLastName"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ContactFirstName"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ContactLastName"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ContactAddress"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ContactAddress2"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ContactCity"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ContactState"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "ContactZip"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "StudentFirstName"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "StudentLastName"; dtFamilies.Columns.Add(workCol);
        // AdvisorNameSort repeats the first student's advisor over the whole family, in the same
        // way GradeSort repeats the first grade.
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "AdvisorName"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "AdvisorNameSort"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.String"); workCol.ColumnName = "LunchStatus"; dtFamilies.Columns.Add(workCol);
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Double"); workCol.ColumnName = "CalculatedBalance"; dtFamilies.Columns.Add(workCol);
        // SuggestedPayment is a Double filled from the query's decimal through ToString; the print
        // loop divides it by 100 before printing.
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Double"); workCol.ColumnName = "SuggestedPayment"; dtFamilies.Columns.Add(workCol);
        // RecordType copies the query's RecordType column; the family statement lists only the
        // children whose value is 8 or 9.
        workCol = new DataColumn(); workCol.DataType = System.Type.GetType("System.Int32"); workCol.ColumnName = "RecordType"; dtFamilies.Columns.Add(workCol);

        // Subquery used as a derived table in the second UNION branch: each student's
        // StuContactRef links whose IsIncludeInMailings, IsUsed and RecordType all equal 1,
        // together with every column of the linked contact. A student with several such links gets
        // several rows in that branch.
        string sqlString = "SELECT "
                           + "scr2.StuRefNum "
                           + ", scr2.FamilyNumber "
                           + ", scr2.IsIncludeInMailings "
                           + ", scr2.RecordType "
                           + ", scr2.IsUsed "
                           + ", c.* "
                           + "FROM " + sTableName_Students + " s2 "
                           + "JOIN " + sTableName_StuContactRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum "
                           + "JOIN " + sTableName_Contacts + " c ON scr2.FamRefNum = c.FamRefNum "
                           + "WHERE scr2.IsIncludeInMailings = 1 "
                           + "AND scr2.RecordType = 1 "
                           + "AND scr2.IsUsed = 1 "
            ;

        // Three SELECTs joined by UNION, each returning the same 29 columns, since UNION matches
        // columns by position and names them from the first SELECT. The first gives one row per
        // contact and student linked with record type 8 or 9; the second gives students without
        // such a link, paired with their mailing contact from the subquery or with FamRefNum 0
        // when none exists; the third gives contacts with a non-zero row in the contact balance
        // view and zeroed student columns. UNION drops identical rows, and the grouping loop below
        // depends on ORDER BY FamRefNum.
        DataTable dtQuery = DataAccess.RunSqlQuerywithDataTable(
           "SELECT scr.FamRefNum "
         + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName "
         + ", c.FirstName AS ContactFirstName "
         + ", c.LastName AS ContactLastName "
         + ", c.Address "
         + ", c.Address2 "
         + ", c.City "
         + ", c.State "
         + ", c.Zip "
         + ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ "
         + ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance "
         + ", CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS ContactFeeSuggestedPayment "
         + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName "
         + ", s.LastName AS StudentLastName "
         + ", s.FirstName AS StudentFirstName "
         + ", s.StuRefNum "
         + ", s.StudentID "
         + ", s.HomeRoom "
         + ", s.Grade "
         + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
         + ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS GradeValue "
         + ", s.DbBuildingNumber "
         + ", s.IsMember "
         + ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus "
         + ", SPACE(20) AS AdvisorName "
         + ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance "
         + ", CAST(IFNULL(sf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS StudentFeeSuggestedPayment "
         + ", 0.0 AS CalculatedBalance "
         + ", IFNULL(scr.RecordType, 0) AS RecordType "
         + "FROM " + sTableName_Contacts + " c "

         + "JOIN " + sTableName_StuContactRef + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType IN (8,9) "

         + "JOIN " + sTableName_Students + " s ON scr.StuRefNum = s.StuRefNum "
         + "LEFT JOIN " + sTableName_KindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
         + "LEFT JOIN " + sTableName_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
         + "LEFT JOIN " + sTableName_ContactFeeBalance_View + " clb ON clb.FamRefNum = c.FamRefNum "
         + "LEFT JOIN " + sTableName_StudentFeeBalance_View + " slb ON slb.StuRefNum = s.StuRefNum "
         + "LEFT JOIN " + sTableName_ContactFees + " cf ON cf.FamRefNum = c.FamRefNum "
         + "LEFT JOIN " + sTableName_StudentFees + " sf ON sf.StuRefNum = s.StuRefNum "

         + "UNION "

         + "SELECT IFNULL(c.FamRefNum, 0) AS FamRefNum "
         + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName "
         + ", c.FirstName AS ContactFirstName "
         + ", c.LastName AS ContactLastName "
         + ", c.Address "
         + ", c.Address2 "
         + ", c.City "
         + ", c.State "
         + ", c.Zip "
         + ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ "
         + ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance "
         + ", CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS ContactFeeSuggestedPayment "
         + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentFullName "
         + ", s.LastName AS StudentLastName "
         + ", s.FirstName AS StudentFirstName "
         + ", s.StuRefNum "
         + ", s.StudentID "
         + ", s.HomeRoom "
         + ", s.Grade "
         + ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName "
         + ", (CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS GradeValue "
         + ", s.DbBuildingNumber "
         + ", s.IsMember "
         + ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus "
         + ", SPACE(20) AS AdvisorName "
         + ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance "
         + ", CAST(IFNULL(sf.SuggestedPayment, 0.00) AS DECIMAL(10,2)) AS StudentFeeSuggestedPayment "
         + ", 0.0 AS CalculatedBalance "
         + ", IFNULL(c.RecordType, 0) AS RecordType "
         + "FROM " + sTableName_Students + " s "
         + "LEFT JOIN " + sTableName_StudentFeeBalance_View + " slb ON slb.StuRefNum = s.StuRefNum "
         + "LEFT JOIN " + sTableName_KindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup "
         + "LEFT JOIN " + sTableName_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
         + "LEFT JOIN (" + sqlString + ") c ON s.StuRefNum = c.StuRefNum "
         + "LEFT JOIN " + sTableName_StudentFees + " sf ON sf.StuRefNum = s.StuRefNum "
         + "LEFT JOIN " + sTableName_ContactFeeBalance_View + " clb ON clb.FamRefNum = c.FamRefNum "
         + "LEFT JOIN " + sTableName_ContactFees + " cf ON cf.FamRefNum = c.FamRefNum "

         + "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sTableName_StuContactRef + " WHERE RecordType IN (8,9)) "

         + "UNION "
         + "SELECT c.FamRefNum "
         + ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactFullName "
         + ", c.FirstName AS ContactFirstName "
         + ", c.LastName AS ContactLastName "
         + ", c.Address "
         + ", c.Address2 "
         + ", c.City "
         + ", c.State "
         + ", c.Zip "
         + ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ "
         + ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10, 2)) AS ContactBalance "
         + ", CAST(IFNULL(cf.SuggestedPayment, 0.00) AS DECIMAL(10, 2)) AS ContactFeeSuggestedPayment "
         + ", '' AS StudentFullName "
         + ", '' AS StudentLastName "
         + ", '' AS StudentFirstName "
         + ", 0 AS StuRefNum "
         + ", 0 AS StudentID "
         + ", 0 AS HomeRoom "
         + ", 0 AS Grade "
         + ", 0 AS GradeName "
         + ", 0 AS GradeValue "
         + ", 0 AS DbBuildingNumber "
         + ", 0 AS IsMember "
         + ", '' AS LunchStatus "
         + ", '' AS AdvisorName "
         + ", 0 AS StudentBalance "
         + ", 0 AS StudentFeeSuggestedPayment "
         + ", 0.0 AS CalculatedBalance "
         + ", 0 AS RecordType "
         + "FROM " + sTableName_Contacts + " c "
         + "JOIN " + sTableName_ContactFeeBalance_View + " clb ON clb.FamRefNum = c.FamRefNum "
         + "LEFT JOIN " + sTableName_ContactFees + " cf ON cf.FamRefNum = c.FamRefNum "
         + "AND c.FamRefNum NOT IN (SELECT FamRefNum FROM " + sTableName_StuContactRef + " WHERE RecordType IN (1,8,9)) "
         + "WHERE clb.Balance <> 0 "

         + "ORDER BY FamRefNum;");

        // grab the single one we need
        for (int f = 0; f < dtQuery.Rows.Count; f++) {
            // The whole result is fetched and then narrowed here by comparing the text of
            // FamRefNum with inFamRefNum: "1234" keeps rows whose FamRefNum is 1234 and drops
            // every other family, including the FamRefNum 0 rows. For rows in the Unchanged state
            // Delete only marks them, so the index f still reaches every row.
            if (!dtQuery.Rows[f]["FamRefNum"].ToString().Equals(inFamRefNum)) {
                dtQuery.Rows[f].Delete();
            }
        }
        // Removes the rows marked above; everything after this point sees only the selected
        // family's rows, still in FamRefNum order.
        dtQuery.AcceptChanges();

        // dtQuery is replaced by the table GetStudentAdvisors returns; the code below reads
        // AdvisorName from it, a column the query seeded as 20 spaces.
        dtQuery = GetStudentAdvisors(dtQuery);

        // These two carry values from a family's first row to its later rows: tempGradeVal becomes
        // GradeSort and tempCurrentAdvisor becomes AdvisorNameSort on every row of that family.
        int tempGradeVal = 0;
        string tempCurrentAdvisor = "";

        for (int j = 0; j < dtQuery.Rows.Count; j++) {
            // Both rows are created on every pass but only added when a branch fills them;
            // newFamRow is used only when a new family starts, and newChildRow is the row every
            // branch adds.
            DataRow newFamRow = dtFamilies.NewRow();
            DataRow newChildRow = dtFamilies.NewRow();

            // testbefore is the previous row's FamRefNum, or 0 for the first row. Because rows are
            // ordered by FamRefNum, a change from testbefore to testnow marks the first row of a
            // family. Example: FamRefNum values 0, 17, 17, 42 give one standalone row, a header
            // plus child for 17, a second child for 17, then a header plus child for 42.
            long testbefore = 0;
            if (j == 0) {
                testbefore = 0;
            }
            else {
                // Read from the previous row of the filtered and ordered table, so the first row
                // of the selection is compared against 0.
                testbefore = Convert.ToInt64(dtQuery.Rows[j - 1]["FamRefNum"]);
            }

            // FamRefNum 0 is tested first below, so standalone rows never reach the family-change
            // test and never open a family.
            long testnow = Convert.ToInt64(dtQuery.Rows[j]["FamRefNum"]);
            // Grade must be numeric in every row, because Convert.ToInt32 throws on DBNull.
            int grade = Convert.ToInt32(dtQuery.Rows[j]["Grade"]);

            // Set before the branches because all three branches add this row with these two
            // values; the header row sets its own FamRefNum separately.
            newChildRow["FamRefNum"] = dtQuery.Rows[j]["FamRefNum"].ToString();
            newChildRow["StuRefNum"] = dtQuery.Rows[j]["StuRefNum"].ToString();

            if (testnow == 0) { // adults (with no parents)
                // Grade 98 switches the ID to "Adult" and takes the address name from the
                // student's own name fields; any other grade takes the ID from StudentID and the
                // address name from the contact columns.
                if (grade != 98) {
                    newChildRow["ID"] = dtQuery.Rows[j]["StudentID"].ToString();
                    newChildRow["AddressFirstName"] = dtQuery.Rows[j]["ContactFirstName"].ToString();
                    newChildRow["AddressLastName"] = dtQuery.Rows[j]["ContactLastName"].ToString();
                }
                else {
                    newChildRow["ID"] = "Adult";
                    newChildRow["AddressFirstName"] = dtQuery.Rows[j]["StudentFirstName"].ToString();
                    newChildRow["AddressLastName"] = dtQuery.Rows[j]["StudentLastName"].ToString();
                }

                // ContactFirstName and ContactLastName are filled from the student's name here,
                // and the print loop prints those two on the name line, so a standalone statement
                // is addressed by the student's name.
                newChildRow["ContactFirstName"] = dtQuery.Rows[j]["StudentFirstName"].ToString();
                newChildRow["ContactLastName"] = dtQuery.Rows[j]["StudentLastName"].ToString();
                newChildRow["Name"] = dtQuery.Rows[j]["StudentFullName"].ToString();
                newChildRow["StudentFirstName"] = dtQuery.Rows[j]["StudentFirstName"].ToString();
                newChildRow["StudentLastName"] = dtQuery.Rows[j]["StudentLastName"].ToString();
                newChildRow["AdvisorName"] = dtQuery.Rows[j]["AdvisorName"].ToString();
                newChildRow["AdvisorNameSort"] = dtQuery.Rows[j]["AdvisorName"].ToString();
                newChildRow["Balance"] = Convert.ToDouble(dtQuery.Rows[j]["StudentBalance"]);
                // GradeName is the grade number as text, or the kindergarten group description
                // when the grade is 0 and a group row matched.
                newChildRow["Grade"] = dtQuery.Rows[j]["GradeName"].ToString();
                // Standalone rows use their own grade for both sort columns, since they have no
                // family to group under.
                newChildRow["GradeSort"] = Convert.ToInt32(dtQuery.Rows[j]["Grade"]);
                newChildRow["GradeSortChildren"] = Convert.ToInt32(dtQuery.Rows[j]["Grade"]);
                newChildRow["Building"] = dtQuery.Rows[j]["DbBuildingNumber"].ToString();
                newChildRow["IsMember"] = Convert.ToBoolean(dtQuery.Rows[j]["IsMember"]);
                // IsChild false makes the print loop produce a statement for this row, through its
                // branch for FamRefNum 0.
                newChildRow["IsChild"] = false;
                newChildRow["LunchStatus"] = dtQuery.Rows[j]["LunchStatus"].ToString();
                newChildRow["ContactAddress"] = dtQuery.Rows[j]["Address"].ToString();
                newChildRow["ContactAddress2"] = dtQuery.Rows[j]["Address2"].ToString();
                newChildRow["ContactCity"] = dtQuery.Rows[j]["City"].ToString();
                newChildRow["ContactState"] = dtQuery.Rows[j]["State"].ToString();
                newChildRow["ContactZip"] = dtQuery.Rows[j]["Zip"].ToString();
                // Copied as text into the Double column; DataRow converts it on assignment.
                newChildRow["SuggestedPayment"] = dtQuery.Rows[j]["StudentFeeSuggestedPayment"].ToString();
                newChildRow["RecordType"] = Convert.ToInt32(dtQuery.Rows[j]["RecordType"]);
                dtFamilies.Rows.Add(newChildRow);

            }

            else if (testnow != testbefore) {
                // First row of a new family: a header row is added first, then this row's student
                // as a child row. The student's grade and advisor are captured here so every later
                // row of the same family shares them as GradeSort and AdvisorNameSort.
                tempGradeVal = Convert.ToInt32(dtQuery.Rows[j]["Grade"]);
                tempCurrentAdvisor = dtQuery.Rows[j]["AdvisorName"].ToString();
                newFamRow["FamRefNum"] = dtQuery.Rows[j]["FamRefNum"];
                // The literal "Family" in ID marks the header; the header stands for no student,
                // so Grade is "0", Building is empty and IsMember is false.
                newFamRow["ID"] = "Family";
                newFamRow["Name"] = dtQuery.Rows[j]["ContactFullName"];
                newFamRow["ContactFirstName"] = dtQuery.Rows[j]["ContactFirstName"].ToString();
                newFamRow["ContactLastName"] = dtQuery.Rows[j]["ContactLastName"].ToString();
                newFamRow["StudentFirstName"] = "";
                newFamRow["StudentLastName"] = "";
                newFamRow["AdvisorName"] = dtQuery.Rows[j]["AdvisorName"].ToString();
                newFamRow["AdvisorNameSort"] = tempCurrentAdvisor;
                // The header's Balance is the contact's own balance from the contact balance view;
                // the family statement adds the children's balances to it when printing.
                newFamRow["Balance"] = Convert.ToDouble(dtQuery.Rows[j]["ContactBalance"]);
                newFamRow["Grade"] = "0";
                newFamRow["GradeSort"] = tempGradeVal;
                // The header gets 0 here, while each child row carries its real grade in
                // GradeSortChildren.
                newFamRow["GradeSortChildren"] = 0;
                newFamRow["Building"] = "";
                newFamRow["IsMember"] = false;
                newFamRow["IsChild"] = false;
                newFamRow["ContactAddress"] = dtQuery.Rows[j]["Address"].ToString();
                newFamRow["ContactAddress2"] = dtQuery.Rows[j]["Address2"].ToString();
                newFamRow["ContactCity"] = dtQuery.Rows[j]["City"].ToString();
                newFamRow["ContactState"] = dtQuery.Rows[j]["State"].ToString();
                newFamRow["ContactZip"] = dtQuery.Rows[j]["Zip"].ToString();
                newFamRow["AddressFirstName"] = dtQuery.Rows[j]["ContactFirstName"].ToString();
                newFamRow["AddressLastName"] = dtQuery.Rows[j]["ContactLastName"].ToString();
                // The header's SuggestedPayment comes from the contact fee row, while child rows
                // take the student fee row.
                newFamRow["SuggestedPayment"] = dtQuery.Rows[j]["ContactFeeSuggestedPayment"].ToString();
                newFamRow["RecordType"] = Convert.ToInt32(dtQuery.Rows[j]["RecordType"]);
                // The header is added before its child, so in table order each family begins with
                // its header row.
                dtFamilies.Rows.Add(newFamRow);

                // The child row is always added together with the header, so every family header
                // has at least one child row with the same FamRefNum. A contact from the third
                // UNION branch produces a child with StuRefNum 0, empty names, zero balance and
                // RecordType 0.
                newChildRow["ID"] = dtQuery.Rows[j]["StudentID"].ToString();
                newChildRow["StuRefNum"] = dtQuery.Rows[j]["StuRefNum"].ToString();
                // StudentFullName was built in SQL as "Last, First Middle"; this is the text later
                // listed under the family's students heading.
                newChildRow["Name"] = dtQuery.Rows[j]["StudentFullName"];
                newChildRow["ContactFirstName"] = dtQuery.Rows[j]["ContactFirstName"].ToString();
                newChildRow["ContactLastName"] = dtQuery.Rows[j]["ContactLastName"].ToString();
                newChildRow["StudentFirstName"] = dtQuery.Rows[j]["StudentFirstName"].ToString();
                newChildRow["StudentLastName"] = dtQuery.Rows[j]["StudentLastName"].ToString();
                newChildRow["AdvisorName"] = dtQuery.Rows[j]["AdvisorName"].ToString();
                newChildRow["AdvisorNameSort"] = tempCurrentAdvisor;
                newChildRow["Balance"] = Convert.ToDouble(dtQuery.Rows[j]["StudentBalance"]);
                // Grade 98 shows as "A" with no advisor; any other grade shows GradeName and the
                // advisor found for the student.
                if (Convert.ToInt32(dtQuery.Rows[j]["Grade"]) == 98) {
                    newChildRow["Grade"] = "A";
                    newChildRow["AdvisorName"] = "";
                }
                else {
                    newChildRow["Grade"] = dtQuery.Rows[j]["GradeName"].ToString();
                    newChildRow["AdvisorName"] = dtQuery.Rows[j]["AdvisorName"].ToString();
                }
                // GradeSort is the family's first grade so all of the family's rows share one key;
                // GradeSortChildren keeps this child's grade for ordering within the family.
                newChildRow["GradeSort"] = tempGradeVal;
                newChildRow["GradeSortChildren"] = Convert.ToInt32(dtQuery.Rows[j]["Grade"]);
                newChildRow["Building"] = dtQuery.Rows[j]["DbBuildingNumber"].ToString();
                newChildRow["IsMember"] = Convert.ToBoolean(dtQuery.Rows[j]["IsMember"]);
                newChildRow["IsChild"] = true;
                newChildRow["LunchStatus"] = dtQuery.Rows[j]["LunchStatus"].ToString();
                newChildRow["SuggestedPayment"] = dtQuery.Rows[j]["StudentFeeSuggestedPayment"].ToString();
                newChildRow["RecordType"] = Convert.ToInt32(dtQuery.Rows[j]["RecordType"]);
                dtFamilies.Rows.Add(newChildRow);
            }
            else {
                // A further row of the same family: only a child row is added, with GradeSort and
                // AdvisorNameSort carried over from the family's first row.
                newChildRow["ID"] = dtQuery.Rows[j]["StudentID"].ToString();
                newChildRow["StuRefNum"] = dtQuery.Rows[j]["StuRefNum"].ToString();
                newChildRow["Name"] = dtQuery.Rows[j]["StudentFullName"];
                newChildRow["ContactFirstName"] = dtQuery.Rows[j]["ContactFirstName"].ToString();
                newChildRow["ContactLastName"] = dtQuery.Rows[j]["ContactLastName"].ToString();
                newChildRow["StudentFirstName"] = dtQuery.Rows[j]["StudentFirstName"].ToString();
                newChildRow["StudentLastName"] = dtQuery.Rows[j]["StudentLastName"].ToString();
                // Assigned from the carried value rather than from this row's advisor, so the
                // whole family shares one sort key.
                newChildRow["AdvisorNameSort"] = tempCurrentAdvisor;
                newChildRow["Balance"] = Convert.ToDouble(dtQuery.Rows[j]["StudentBalance"]);
                if (Convert.ToInt32(dtQuery.Rows[j]["Grade"]) == 98) {
                    newChildRow["Grade"] = "A";
                    newChildRow["AdvisorName"] = "";
                }
                else {
                    newChildRow["Grade"] = dtQuery.Rows[j]["GradeName"].ToString();
                    newChildRow["AdvisorName"] = dtQuery.Rows[j]["AdvisorName"].ToString();
                }
                newChildRow["GradeSort"] = tempGradeVal;
                newChildRow["GradeSortChildren"] = Convert.ToInt32(dtQuery.Rows[j]["Grade"]);
                newChildRow["Building"] = dtQuery.Rows[j]["DbBuildingNumber"].ToString();
                newChildRow["IsMember"] = Convert.ToBoolean(dtQuery.Rows[j]["IsMember"]);
                newChildRow["IsChild"] = true;
                newChildRow["LunchStatus"] = dtQuery.Rows[j]["LunchStatus"].ToString();
                newChildRow["SuggestedPayment"] = dtQuery.Rows[j]["StudentFeeSuggestedPayment"].ToString();
                newChildRow["RecordType"] = Convert.ToInt32(dtQuery.Rows[j]["RecordType"]);
                dtFamilies.Rows.Add(newChildRow);
            }
        }

        // A DataView with no Sort or RowFilter, so ToTable returns a copy of dtFamilies in the
        // same order: headers directly followed by their children, standalone rows in query order.
        DataView dv = new DataView(dtFamilies);
        DataTable dtHouseholds = dv.ToTable();

        // School name, address and city-state-zip come from Lic_Specs.CurrentBuildingSpecs(),
        // called once per field, and print at the top of each statement.
        string schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string schoolAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string schoolCsz = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // Month, day and year of the server's current date, without leading zeros, joined by
        // slashes.
        string schoolDate = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;

        string sTitle = "Fee/Tuition Statement";

        // Used only as the file name in the download header at the end.
        string sKindOfNotice = "FeeTuitionStatementFamily.pdf";

        // The PDF is built in a temp file on disk. Path.GetTempFileName already creates an empty
        // file, and FileMode.Create truncates it. Letter size is 612 by 792 points, which all the
        // coordinates below assume.
        Document doc = new Document(PageSize.LETTER);
        string tempFilename = Path.GetTempFileName();
        FileStream fs = new FileStream(tempFilename, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(doc, fs);
        // Open must come before anything is added or drawn; both DirectContent drawing and
        // ColumnText output go into the open document.
        doc.Open();

        // canvas is the writer's direct content layer: the edge mark, the address lines and every
        // ColumnText draw at absolute coordinates on it, with the origin at the lower left.
        PdfContentByte canvas = writer.DirectContent;
        // r.GetTop(n) is the page top minus n and r.GetBottom(n) the bottom plus n, so on letter
        // size GetTop(537) is 255 and GetBottom(65) is 65.
        Rectangle r = doc.PageSize;

        // Despite the variable names, all four fonts are Helvetica: normal at 10, bold at 10,
        // normal at 9 and normal at 8 points.
        Font font_times_roman_10 = FontFactory.GetFont("Helvetica", 10, iTextSharp.text.Font.NORMAL);
        Font font_times_roman_10_bold = FontFactory.GetFont("Helvetica", 10, iTextSharp.text.Font.BOLD);
        Font font_times_roman_9 = FontFactory.GetFont("Helvetica", 9, iTextSharp.text.Font.NORMAL);
        Font font_times_roman_8 = FontFactory.GetFont("Helvetica", 8, iTextSharp.text.Font.NORMAL);

        Paragraph paragraph1 = new Paragraph();

        LineSeparator fieldLine = new LineSeparator();
        fieldLine.Offset = -6;

        // textPlacer, starting from StartPoint, is an estimate of how far down the page the
        // content has reached, counted in points from the top and advanced by 11 per assumed line.
        // It is never read back from the layout, so it only approximates where ColumnText actually
        // writes.
        float StartPoint = 42; // this is nudging everything vertically
        // PageHeight is the page top, 792 on letter size.
        float PageHeight = r.GetTop(0);
        // When the estimate passes 650, the current transaction table is flushed and a new page
        // begins.
        float MaxTop = 650;

        int counter = 0;

        // One pass per row of dtHouseholds. Child rows fall through both output branches and add
        // no page; a family header prints the family statement, and a row with FamRefNum 0 prints
        // a single-student statement, each ending with a new page.
        for (int i = 0; i < dtHouseholds.Rows.Count; i++) {
            // The estimate and useHorizLines are reset for each statement; useHorizLines stays
            // true only until the statement first breaks onto a new page.
            float textPlacer = StartPoint;
            bool useHorizLines = true;

            // Balance, IsChild and SuggestedPayment are set on every row by the grouping loop, so
            // the conversions here do not meet DBNull.
            string stuRefNum = dtHouseholds.Rows[i]["StuRefNum"].ToString();
            string family = dtHouseholds.Rows[i]["FamRefNum"].ToString();
            string stuID = dtHouseholds.Rows[i]["ID"].ToString();
            string addressFirstname = dtHouseholds.Rows[i]["ContactFirstName"].ToString();
            string addressLastname = dtHouseholds.Rows[i]["ContactLastName"].ToString();
            string addressLine1 = dtHouseholds.Rows[i]["ContactAddress"].ToString();
            string addressLine2 = dtHouseholds.Rows[i]["ContactAddress2"].ToString();
            string addressCity = dtHouseholds.Rows[i]["ContactCity"].ToString();
            string addressState = dtHouseholds.Rows[i]["ContactState"].ToString();
            string addressZip = dtHouseholds.Rows[i]["ContactZip"].ToString();
            // For a family header this is the contact's balance, which the family branch then
            // raises by the children's total; for a standalone row it is the student's own
            // balance.
            double studentBalance = Convert.ToDouble(dtHouseholds.Rows[i]["Balance"]);
            bool isChild = Convert.ToBoolean(dtHouseholds.Rows[i]["IsChild"]);
            string building = dtHouseholds.Rows[i]["Building"].ToString();
            string addressName = dtHouseholds.Rows[i]["AddressFirstName"].ToString() + " " + dtHouseholds.Rows[i]["AddressLastName"].ToString();
            // The stored suggested payment is divided by 100 and rounded to cents, away from zero
            // at a midpoint: a stored 2550 becomes 25.50 and is formatted as "$ 25.50". A result
            // of 0 replaces the suggested-payment line with an empty cell.
            double feeSuggestedPayment = Math.Round(Convert.ToDouble(dtHouseholds.Rows[i]["SuggestedPayment"]) / 100, 2, MidpointRounding.AwayFromZero);
            string feeSuggestedPaymentString = string.Format("$ {0:f2}", feeSuggestedPayment);

            // create a temp container:
            //  we're doing this so that sizing text elements will work right
            ColumnText ct = new ColumnText(canvas);
            // The column box runs from x 30 to 582 and from y 65 to 762 on letter size. Elements
            // added to ct are laid out inside it only when ct.Go is called.
            ct.SetSimpleColumn(
                llx: 30,
                lly: r.GetBottom(65),
                urx: r.GetRight(30),  // 30 off right side
                ury: r.GetTop(30));

            // For each statement row, a filled 20 by 1 point rectangle is drawn against the right
            // edge, from x 592 to 612, at y 255, the same height the first-page cut-off below is
            // derived from.
            if (!isChild && (sWhichReportString == "1" || sWhichReportString == "2")) {
                canvas.Rectangle(
                    r.Width - 20
                    , r.GetTop(537) // really TOP value of unprinted rectangle
                    , 20 // width of unprinted rectangle
                    , 1  // height of unprinted rectangle
                    );
                canvas.FillStroke();
            }

            // start of AddressBlock
            if (!isChild && sWhichReportString == "2") {
                // The descent of the lowercase alphabet at 10 points shifts every line box of the
                // address, so letters that drop below the baseline are taken into account.
                float DescentPoint = font_times_roman_10.GetCalculatedBaseFont(false)
                   .GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font_times_roman_10.Size);
                // Lines are 13 points apart (10-point size plus 3). PosVert counts down from the
                // top, so 741 puts the first box between y 51 and 64 before the descent shift,
                // near the bottom of the page; each later line lands 13 points lower.
                int lineHeight = Convert.ToInt16(font_times_roman_10.Size) + 3;
                int PosVert = 741;

                // The alignment is passed to AddToCanvas as the text "Left".
                string templeft = "Left";
                // name line
                AddToCanvas(canvas: canvas
                    , text: addressFirstname + " " + addressLastname
                    , fo: font_times_roman_10
                    , Llx: 85
                    , Lly: r.GetTop(PosVert) - DescentPoint
                    , Urx: 85 + 275
                    , Ury: r.GetTop(PosVert - lineHeight) - DescentPoint
                    , align: templeft);
                // After each line PosVert moves down one line height; the last line drawn does not
                // advance it.
                PosVert = PosVert + lineHeight;
                // Rows with FamRefNum 0 get only the name line here; street and city lines are
                // drawn only on a linked family's statement.
                if (family != "0") {
                    // address line1
                    AddToCanvas(canvas: canvas
                        , text: addressLine1
                        , fo: font_times_roman_10
                        , Llx: 85
                        , Lly: r.GetTop(PosVert) - DescentPoint
                        , Urx: 85 + 275
                        , Ury: r.GetTop(PosVert - lineHeight) - DescentPoint
                        , align: templeft);
                    PosVert = PosVert + lineHeight;

                    // address line2 if not blank
                    if (addressLine2.Length > 0) {
                        AddToCanvas(canvas: canvas
                            , text: addressLine2
                            , fo: font_times_roman_10
                            , Llx: 85
                            , Lly: r.GetTop(PosVert) - DescentPoint
                            , Urx: 85 + 275
                            , Ury: r.GetTop(PosVert - lineHeight) - DescentPoint
                            , align: templeft);
                        PosVert = PosVert + lineHeight;

                        // css line if address line2
                        AddToCanvas(canvas: canvas
                            , text: addressCity + " " + addressState + " " + addressZip
                            , fo: font_times_roman_10
                            , Llx: 85
                            , Lly: r.GetTop(PosVert) - DescentPoint
                            , Urx: 85 + 275
                            , Ury: r.GetTop(PosVert - lineHeight) - DescentPoint
                            , align: templeft);
                    }
                    else {
                        // css line if no address line2
                        AddToCanvas(canvas: canvas
                            , text: addressCity + " " + addressState + " " + addressZip
                            , fo: font_times_roman_10
                            , Llx: 85
                            , Lly: r.GetTop(PosVert) - DescentPoint
                            , Urx: 85 + 275
                            , Ury: r.GetTop(PosVert - lineHeight) - DescentPoint
                            , align: templeft);
                    }

                    canvas.EndText(); // this is needed when using AddToCanvas
                }
            }
            // end of AddressBlock

            DataTable dtCharges = new DataTable();


            // Single-student statement for a row without a family. Its balance is the student's
            // own, labeled Current Balance, and its transactions come from
            // LoadStudentFeeTransactions for that student and building.
            if (family == "0") {
                // The header is a three-column table filled cell by cell: title, school name and
                // date; school address and city lines in the middle column; a blank row; then the
                // addressee, balance box and notes. Each table row adds 11 to the estimate.
                PdfPTable table = new PdfPTable(3);
                table.WidthPercentage = 100;
                PdfPCell cellHeader = new PdfPCell(new Phrase(sTitle, font_times_roman_10));
                cellHeader.Colspan = 1; cellHeader.Border = 0; table.AddCell(cellHeader);

                PdfPCell cellCenterHeader = new PdfPCell(new Phrase(schoolName, font_times_roman_10));
                cellCenterHeader.Colspan = 1; cellCenterHeader.Border = 0; table.AddCell(cellCenterHeader);
                PdfPCell cellDateHeader = new PdfPCell(new Phrase(schoolDate, font_times_roman_10));
                cellDateHeader.Colspan = 1; cellDateHeader.Border = 0; table.AddCell(cellDateHeader);
                textPlacer += 11;

                PdfPCell cellAD3 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD3.Colspan = 1; cellAD3.Border = 0; table.AddCell(cellAD3);
                PdfPCell cellSchool = new PdfPCell(new Phrase(schoolAddress, font_times_roman_10));
                cellSchool.Colspan = 1; cellSchool.Border = 0; table.AddCell(cellSchool);
                PdfPCell cellAD6 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD6.Colspan = 1; cellAD6.Border = 0; table.AddCell(cellAD6);
                textPlacer += 11;

                PdfPCell cellAD01 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD01.Colspan = 1; cellAD01.Border = 0; table.AddCell(cellAD01);
                PdfPCell cellSchool2 = new PdfPCell(new Phrase(schoolCsz, font_times_roman_10));
                cellSchool2.Colspan = 1; cellSchool2.Border = 0; table.AddCell(cellSchool2);
                PdfPCell cellAD02 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD02.Colspan = 1; cellAD02.Border = 0; table.AddCell(cellAD02);
                textPlacer += 11;

                PdfPCell cellAD5 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD5.Colspan = 1; cellAD5.Border = 0; table.AddCell(cellAD5);
                PdfPCell cellSchool3 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellSchool3.Colspan = 1; cellSchool3.Border = 0; table.AddCell(cellSchool3);
                PdfPCell cellAD7 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD7.Colspan = 1; cellAD7.Border = 0; table.AddCell(cellAD7);
                textPlacer += 11;

                PdfPCell cellAD4 = new PdfPCell(new Phrase(addressFirstname + " " + addressLastname, font_times_roman_10));
                cellAD4.Colspan = 1; cellAD4.Border = 0; table.AddCell(cellAD4);
                PdfPCell cellAD0 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD0.Colspan = 1; cellAD0.Border = 0; table.AddCell(cellAD0);
                PdfPCell cellAD1 = new PdfPCell(new Phrase("Current Balance:  $ " + studentBalance.ToString("N2"), font_times_roman_10_bold));
                // In iText, Border 1 is the top-border flag, HorizontalAlignment 1 is centered and
                // VerticalAlignment 5 is middle; the left and right border widths are set to half
                // a point.
                cellAD1.Colspan = 1; cellAD1.Border = 1; cellAD1.HorizontalAlignment = 1; cellAD1.VerticalAlignment = 5; cellAD1.BorderWidthLeft = .5f; cellAD1.BorderWidthRight = .5f; table.AddCell(cellAD1);
                textPlacer += 11;

                PdfPCell cellAD8 = new PdfPCell(new Phrase(addressLine1, font_times_roman_10));
                cellAD8.Colspan = 1; cellAD8.Border = 0; table.AddCell(cellAD8);
                PdfPCell cellAD11 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD11.Colspan = 1; cellAD11.Border = 0; table.AddCell(cellAD11);
                // The note cell uses the same top-border flag as the balance box above it.
                PdfPCell cellSchool6 = new PdfPCell(new Phrase("   *Negative balance is amount due", font_times_roman_9));
                cellSchool6.Colspan = 1; cellSchool6.Border = 1; table.AddCell(cellSchool6);
                textPlacer += 11;

                // City, state and zip print only when both city and state are non-empty; otherwise
                // an empty cell keeps the three-column grid aligned.
                if (addressCity != "" && addressState != "") {
                    PdfPCell cellAD01a = new PdfPCell(new Phrase(addressCity + ", " + addressState + "  " + addressZip, font_times_roman_10));
                    cellAD01a.Colspan = 1; cellAD01a.Border = 0; table.AddCell(cellAD01a);
                }
                else {
                    PdfPCell cellAD01b = new PdfPCell(new Phrase("", font_times_roman_10));
                    cellAD01b.Colspan = 1; cellAD01b.Border = 0; table.AddCell(cellAD01b);
                }

                // Empty cells, here and in the else branches, fill each position so every table
                // row keeps exactly three cells.
                PdfPCell cellAD5c = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD5c.Colspan = 1; cellAD5c.Border = 0; table.AddCell(cellAD5c);
                if (feeSuggestedPayment != 0) {
                    PdfPCell cellAD9a = new PdfPCell(new Phrase("Suggested Monthly Payment:  " + feeSuggestedPaymentString, font_times_roman_10));
                    cellAD9a.Colspan = 1; cellAD9a.Border = 0; table.AddCell(cellAD9a);
                }
                else {
                    PdfPCell cellAD9b = new PdfPCell(new Phrase("", font_times_roman_10));
                    cellAD9b.Colspan = 1; cellAD9b.Border = 0; table.AddCell(cellAD9b);
                }
                textPlacer += 11;

                // Colspan 3 gives the message a whole row of the header table.
                PdfPCell cellAD9 = new PdfPCell(new Phrase("Fee Statement Message:  " + SiteFeeNoticeMessage, font_times_roman_10));
                cellAD9.Colspan = 3; cellAD9.Border = 0; table.AddCell(cellAD9);

                float multipleFactor = 1.1f;
                int amountFromTop = 10;
                int left = 2;
                string text = "Fee Statement Message:  " + SiteFeeNoticeMessage;
                Rectangle iRectangle0 = new Rectangle(30, textPlacer, (int)r.Width - 30, textPlacer + 11);
                // The estimate for the message is 20 (twice amountFromTop) plus whatever
                // DrawDataTest returns for the message text, given the canvas, the 10-point font,
                // a factor of 1.1 and a rectangle starting at the current estimate.
                int top = (2 * amountFromTop) + DrawDataTest(text, canvas, font_times_roman_10
                    , multipleFactor, r, left, iRectangle0, "Left", 11);
                iRectangle0 = new Rectangle(30, textPlacer
                    , (int)r.Width - 60, textPlacer + 11 + top);
                textPlacer += top;

                // Queued only; the header table and the blank line are laid out when ct.Go runs
                // together with the detail table.
                ct.AddElement(table);
                ct.AddElement(new Paragraph("\n"));
                textPlacer += 11;

                // Twelve columns, with header spans 1+2+2+2+1+1+1+1+1 adding up to 12; each data
                // row below uses the same spans, so its nine cells fill exactly one table row.
                // WidthPercentage 105 makes the table slightly wider than the column box.
                PdfPTable tableDetails = new PdfPTable(12);
                tableDetails.WidthPercentage = 105;
                PdfPCell cellH0 = new PdfPCell(new Phrase("Date", font_times_roman_8));
                cellH0.Colspan = 1; cellH0.Border = 0; tableDetails.AddCell(cellH0);
                PdfPCell cellH1 = new PdfPCell(new Phrase("Trans Type", font_times_roman_8));
                cellH1.Colspan = 2; cellH1.Border = 0; tableDetails.AddCell(cellH1);
                PdfPCell cellH2 = new PdfPCell(new Phrase("Trans Desc", font_times_roman_8));
                cellH2.Colspan = 2; cellH2.Border = 0; tableDetails.AddCell(cellH2);
                PdfPCell cellH3 = new PdfPCell(new Phrase("Comment", font_times_roman_8));
                cellH3.Colspan = 2; cellH3.Border = 0; tableDetails.AddCell(cellH3);
                PdfPCell cellH4 = new PdfPCell(new Phrase("Student", font_times_roman_8));
                cellH4.Colspan = 1; cellH4.Border = 0; tableDetails.AddCell(cellH4);
                PdfPCell cellH5 = new PdfPCell(new Phrase("Course", font_times_roman_8));
                cellH5.Colspan = 1; cellH5.Border = 0; tableDetails.AddCell(cellH5);
                PdfPCell cellH6 = new PdfPCell(new Phrase("Due Date", font_times_roman_8));
                cellH6.Colspan = 1; cellH6.Border = 0; tableDetails.AddCell(cellH6);
                PdfPCell cellH7 = new PdfPCell(new Phrase("Amount", font_times_roman_8));
                cellH7.Colspan = 1; cellH7.Border = 0; tableDetails.AddCell(cellH7);
                PdfPCell cellH8 = new PdfPCell(new Phrase("Balance", font_times_roman_8));
                cellH8.Colspan = 1; cellH8.Border = 0; tableDetails.AddCell(cellH8);
                textPlacer += 11;

                // The loaded table must provide Amount, FeeStatus, TransactionType, the sort
                // columns and a Balance column, all read or written below.
                dtCharges = LoadStudentFeeTransactions(stuRefNum, building, "");

                DataView dv1 = new DataView(dtCharges);
                // Oldest first, so the running balance accumulates in date order, with ties broken
                // by type, sequence, charge, status and amount.
                dv1.Sort = "TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
                dtCharges = dv1.ToTable();

                double studentBal = 0.00;
                // Running balance: each row receives the sum of all earlier and current amounts
                // whose FeeStatus is not "Z". A "Z" row adds nothing and carries the previous
                // total. Example: amounts -100, 40 marked "Z", then 60 give balances -100, -100
                // and -40.
                for (int BalanceRow = 0; BalanceRow < dtCharges.Rows.Count; BalanceRow++) {
                    double tempNum = Convert.ToDouble(dtCharges.Rows[BalanceRow]["Amount"]);
                    string tempString = dtCharges.Rows[BalanceRow]["FeeStatus"].ToString();
                    int tempType = Convert.ToInt32(dtCharges.Rows[BalanceRow]["TransactionType"]);

                    if (tempString != "Z") {
                        studentBal = studentBal + tempNum;
                    }

                    // DataTable column lookup ignores case when no two columns differ only by
                    // case, so "balance" writes to the Balance column printed below.
                    dtCharges.Rows[BalanceRow]["balance"] = studentBal;
                }

                DataView dv2 = new DataView(dtCharges);
                // Re-sorted newest first for display; the balances were computed in the opposite
                // order, so the top row shows the latest total.
                dv2.Sort = "TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, Amount DESC";
                dtCharges = dv2.ToTable();
                textPlacer += 11;

                for (int ch = 0; ch < dtCharges.Rows.Count; ch++) {
                    // TransactionDate and FeeDueDate print as whatever text their values give
                    // through ToString, so their format follows the loader's column types.
                    string transDateString = dtCharges.Rows[ch]["TransactionDate"].ToString();
                    string transTypeName = dtCharges.Rows[ch]["TransactionTypeDescription"].ToString();
                    string transcDescString = dtCharges.Rows[ch]["Charge"].ToString();
                    string commentString = dtCharges.Rows[ch]["Comment"].ToString();
                    string stuNameString = dtCharges.Rows[ch]["StudentName"].ToString();
                    string courseNameString = dtCharges.Rows[ch]["CourseName"].ToString();
                    string dueDateString = dtCharges.Rows[ch]["FeeDueDate"].ToString();
                    // Amounts and balances print with two decimals after a dollar sign and a
                    // space, for example "$ -40.00".
                    string amtString = string.Format("$ {0:f2}", Convert.ToDouble(dtCharges.Rows[ch]["Amount"]));
                    string balString = string.Format("$ {0:f2}", Convert.ToDouble(dtCharges.Rows[ch]["Balance"]));
                    string feeStatus = dtCharges.Rows[ch]["FeeStatus"].ToString();
                    int tranType = Convert.ToInt32(dtCharges.Rows[ch]["TransactionType"]);

                    // Rows with FeeStatus "Z" show their amount but no balance, matching their
                    // exclusion from the running total.
                    if (feeStatus == "Z") {
                        balString = "";
                    }

                    // Nine cells with spans 1, 2, 2, 2, 1, 1, 1, 1, 1 fill one row of the
                    // twelve-column table.
                    PdfPCell cellC0 = new PdfPCell(new Phrase(transDateString, font_times_roman_8)); cellC0.Colspan = 1; cellC0.Border = 0; tableDetails.AddCell(cellC0);
                    PdfPCell cellC1 = new PdfPCell(new Phrase(transTypeName, font_times_roman_8)); cellC1.Colspan = 2; cellC1.Border = 0; tableDetails.AddCell(cellC1);
                    PdfPCell cellC2 = new PdfPCell(new Phrase(transcDescString, font_times_roman_8)); cellC2.Colspan = 2; cellC2.Border = 0; tableDetails.AddCell(cellC2);
                    PdfPCell cellC3 = new PdfPCell(new Phrase(commentString, font_times_roman_8)); cellC3.Colspan = 2; cellC3.Border = 0; tableDetails.AddCell(cellC3);
                    PdfPCell cellC4 = new PdfPCell(new Phrase(stuNameString, font_times_roman_8)); cellC4.Colspan = 1; cellC4.Border = 0; tableDetails.AddCell(cellC4);
                    PdfPCell cellC5 = new PdfPCell(new Phrase(courseNameString, font_times_roman_8)); cellC5.Colspan = 1; cellC5.Border = 0; tableDetails.AddCell(cellC5);
                    PdfPCell cellC6 = new PdfPCell(new Phrase(dueDateString, font_times_roman_8)); cellC6.Colspan = 1; cellC6.Border = 0; tableDetails.AddCell(cellC6);
                    PdfPCell cellC7 = new PdfPCell(new Phrase(amtString, font_times_roman_8)); cellC7.Colspan = 1; cellC7.Border = 0; tableDetails.AddCell(cellC7);
                    PdfPCell cellC8 = new PdfPCell(new Phrase(balString, font_times_roman_8)); cellC8.Colspan = 1; cellC8.Border = 0; tableDetails.AddCell(cellC8);

                    // Row height guess: any field longer than these character limits is assumed to
                    // wrap to a second line, adding 22 instead of 11.
                    if (
                        transTypeName.Length > 25
                        || transcDescString.Length > 20
                        || commentString.Length > 20
                        || stuNameString.Length > 10
                        || courseNameString.Length > 10
                       ) {
                        textPlacer += 11 + 11;
                    }
                    else {
                        textPlacer += 11;
                    }

                    // Applies only before the statement's first page break. The window position is
                    // PageHeight minus GetTop(537): 792 minus 255 gives 537, so once the estimate
                    // reaches 537 it jumps to 803, which exceeds MaxTop and forces the page break
                    // below.
                    if (useHorizLines && sWhichReportString == "2") {
                        // adjust textPlacer if past certain point, used to hide fields in window
                        float hideWindow = PageHeight - r.GetTop(537); // really TOP value of unprinted rectangle
                        if (textPlacer >= hideWindow) {
                            textPlacer = PageHeight + 11;
                        }
                    }

                    // Page break: the table built so far is queued and ct.Go writes everything
                    // queued for this page; then a new page starts, and a fresh table with the
                    // same header row plus a new ColumnText with the same box take over the
                    // remaining rows.
                    if (textPlacer > MaxTop) {
                        ct.AddElement(tableDetails);
                        ct.AddElement(new Paragraph("\n"));
                        ct.Go();
                        // After the first break the window cut-off no longer applies, so later
                        // pages fill up to MaxTop.
                        useHorizLines = false;

                        doc.NewPage();
                        // The estimate restarts at the top of the new page; the 11-point additions
                        // below account for the repeated header row and the continuation note.
                        textPlacer = StartPoint;

                        tableDetails = new PdfPTable(12);
                        tableDetails.WidthPercentage = 105;
                        cellH0 = new PdfPCell(new Phrase("Date", font_times_roman_8)); cellH0.Colspan = 1; cellH0.Border = 0; tableDetails.AddCell(cellH0);
                        cellH1 = new PdfPCell(new Phrase("Trans Type", font_times_roman_8)); cellH1.Colspan = 2; cellH1.Border = 0; tableDetails.AddCell(cellH1);
                        cellH2 = new PdfPCell(new Phrase("Trans Desc", font_times_roman_8)); cellH2.Colspan = 2; cellH2.Border = 0; tableDetails.AddCell(cellH2);
                        cellH3 = new PdfPCell(new Phrase("Comment", font_times_roman_8)); cellH3.Colspan = 2; cellH3.Border = 0; tableDetails.AddCell(cellH3);
                        cellH4 = new PdfPCell(new Phrase("Student", font_times_roman_8)); cellH4.Colspan = 1; cellH4.Border = 0; tableDetails.AddCell(cellH4);
                        cellH5 = new PdfPCell(new Phrase("Course", font_times_roman_8)); cellH5.Colspan = 1; cellH5.Border = 0; tableDetails.AddCell(cellH5);
                        cellH6 = new PdfPCell(new Phrase("Due Date", font_times_roman_8)); cellH6.Colspan = 1; cellH6.Border = 0; tableDetails.AddCell(cellH6);
                        cellH7 = new PdfPCell(new Phrase("Amount", font_times_roman_8)); cellH7.Colspan = 1; cellH7.Border = 0; tableDetails.AddCell(cellH7);
                        cellH8 = new PdfPCell(new Phrase("Balance", font_times_roman_8)); cellH8.Colspan = 1; cellH8.Border = 0; tableDetails.AddCell(cellH8);
                        textPlacer += 11;

                        // A new ColumnText takes over because the previous one has already written
                        // its content on the finished page; it gets the same box as the first.
                        ct = new ColumnText(canvas);
                        ct.SetSimpleColumn(
                            llx: 30,
                            lly: r.GetBottom(65),
                            urx: r.GetRight(30),
                            ury: r.GetTop(30));

                        // Alignment 1 centers the continuation note, which is queued above the new
                        // table on the fresh page.
                        paragraph1 = new Paragraph("Continued from previous page", font_times_roman_10);
                        paragraph1.Alignment = 1; ct.AddElement(new Paragraph(paragraph1));
                        ct.AddElement(new Paragraph("\n"));
                        textPlacer += 11;
                    }
                }

                // Writes the remaining rows; the last table, or the only one when no break
                // occurred, is drawn here.
                ct.AddElement(tableDetails);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();
            }
            else if (!isChild) {
                Paragraph paragraph01 = new Paragraph();

                // Sums Balance over this family's child rows; the DataTable expression compares
                // the boolean IsChild with the text 'true'. Each header was added with at least
                // one child of the same FamRefNum, so the SUM does not come back as DBNull.
                // Example: contact balance -50 and children at -120 and 30 give an Account Balance
                // of -140.00.
                string FullFee2 = "FamRefNum = " + family + " AND IsChild = 'true'";
                double totalsum2 = Convert.ToDouble(dtHouseholds.Compute("SUM(balance)", FullFee2));
                studentBalance = studentBalance + totalsum2;

                // Same three-column header layout as the single-student statement, except that the
                // box reads Account Balance and the fee message is not a table row but a separate
                // paragraph further down.
                PdfPTable table0 = new PdfPTable(3);
                table0.WidthPercentage = 100;
                PdfPCell cellHeader0 = new PdfPCell(new Phrase(sTitle, font_times_roman_10));
                cellHeader0.Colspan = 1; cellHeader0.Border = 0; table0.AddCell(cellHeader0);

                PdfPCell cellCenterHeader0 = new PdfPCell(new Phrase(schoolName, font_times_roman_10));
                cellCenterHeader0.Colspan = 1; cellCenterHeader0.Border = 0; table0.AddCell(cellCenterHeader0);
                PdfPCell cellDateHeader0 = new PdfPCell(new Phrase(schoolDate, font_times_roman_10));
                cellDateHeader0.Colspan = 1; cellDateHeader0.Border = 0; table0.AddCell(cellDateHeader0);
                textPlacer += 11;

                PdfPCell cellAD30 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD30.Colspan = 1; cellAD30.Border = 0; table0.AddCell(cellAD30);
                PdfPCell cellSchool0 = new PdfPCell(new Phrase(schoolAddress, font_times_roman_10));
                cellSchool0.Colspan = 1; cellSchool0.Border = 0; table0.AddCell(cellSchool0);
                PdfPCell cellAD60 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD60.Colspan = 1; cellAD60.Border = 0; table0.AddCell(cellAD60);
                textPlacer += 11;

                PdfPCell cellAD010 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD010.Colspan = 1; cellAD010.Border = 0; table0.AddCell(cellAD010);
                PdfPCell cellSchool20 = new PdfPCell(new Phrase(schoolCsz, font_times_roman_10));
                cellSchool20.Colspan = 1; cellSchool20.Border = 0; table0.AddCell(cellSchool20);
                PdfPCell cellAD020 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD020.Colspan = 1; cellAD020.Border = 0; table0.AddCell(cellAD020);
                textPlacer += 11;

                PdfPCell cellAD50 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD50.Colspan = 1; cellAD50.Border = 0; table0.AddCell(cellAD50);
                PdfPCell cellSchool30 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellSchool30.Colspan = 1; cellSchool30.Border = 0; table0.AddCell(cellSchool30);
                PdfPCell cellAD70 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD70.Colspan = 1; cellAD70.Border = 0; table0.AddCell(cellAD70);
                textPlacer += 11;

                PdfPCell cellAD40 = new PdfPCell(new Phrase(addressFirstname + " " + addressLastname, font_times_roman_10));
                cellAD40.Colspan = 1; cellAD40.Border = 0; table0.AddCell(cellAD40);
                PdfPCell cellAD00 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD00.Colspan = 1; cellAD00.Border = 0; table0.AddCell(cellAD00);
                PdfPCell cellAD10 = new PdfPCell(new Phrase("Account Balance:  $ " + studentBalance.ToString("N2"), font_times_roman_10_bold));
                cellAD10.Colspan = 1; cellAD10.Border = 1; cellAD10.HorizontalAlignment = 1; cellAD10.VerticalAlignment = 5; cellAD10.BorderWidthLeft = .5f; cellAD10.BorderWidthRight = .5f; table0.AddCell(cellAD10);
                textPlacer += 11;

                PdfPCell cellAD80 = new PdfPCell(new Phrase(addressLine1, font_times_roman_10));
                cellAD80.Colspan = 1; cellAD80.Border = 0; table0.AddCell(cellAD80);
                PdfPCell cellAD110 = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD110.Colspan = 1; cellAD110.Border = 0; table0.AddCell(cellAD110);
                PdfPCell cellSchool60 = new PdfPCell(new Phrase("   *Negative balance is amount due", font_times_roman_9));
                cellSchool60.Colspan = 1; cellSchool60.Border = 1; table0.AddCell(cellSchool60);
                textPlacer += 11;

                // Same rule as above: the city line needs both city and state, otherwise an empty
                // cell keeps the grid.
                if (addressCity != "" && addressState != "") {
                    PdfPCell cellAD010a = new PdfPCell(new Phrase(addressCity + ", " + addressState + "  " + addressZip, font_times_roman_10));
                    cellAD010a.Colspan = 1; cellAD010a.Border = 0; table0.AddCell(cellAD010a);
                }
                else {
                    PdfPCell cellAD010b = new PdfPCell(new Phrase("", font_times_roman_10));
                    cellAD010b.Colspan = 1; cellAD010b.Border = 0; table0.AddCell(cellAD010b);
                }

                PdfPCell cellAD30c = new PdfPCell(new Phrase("", font_times_roman_10));
                cellAD30c.Colspan = 1; cellAD30c.Border = 0; table0.AddCell(cellAD30c);
                // The suggested-payment line here uses the contact's suggested payment, copied
                // onto the header row by the grouping loop.
                if (feeSuggestedPayment != 0) {
                    PdfPCell cellAD90a = new PdfPCell(new Phrase("Suggested Monthly Payment:  " + feeSuggestedPaymentString, font_times_roman_10));
                    cellAD90a.Colspan = 1; cellAD90a.Border = 0; table0.AddCell(cellAD90a);
                }
                else {
                    PdfPCell cellAD90b = new PdfPCell(new Phrase("", font_times_roman_10));
                    cellAD90b.Colspan = 1; cellAD90b.Border = 0; table0.AddCell(cellAD90b);
                }
                textPlacer += 11;

                // Queued; nothing is drawn until ct.Go.
                ct.AddElement(table0);
                ct.AddElement(new Paragraph("\n"));
                textPlacer += 11;

                // The students table has three columns and every cell spans all three, so each
                // cell is one full-width line.
                PdfPTable table00 = new PdfPTable(3);

                // Only children with RecordType 8 or 9 are listed, ordered by grade, then last and
                // first name. A child row from a contact without students has RecordType 0 and is
                // left out, although its zero balance was included in the sum above.
                string sFamResponsible = "FamRefNum = " + family + " AND IsChild = 'true' AND RecordType IN (8,9)";
                DataRow[] ChildResponsible = dtHouseholds.Select(sFamResponsible, "GradeSortChildren ASC, StudentLastName ASC, StudentFirstName ASC");

                PdfPCell cell010Par = new PdfPCell(new Phrase("Students with this Fee Contact:", font_times_roman_10));
                cell010Par.Colspan = 3; cell010Par.Border = 0; table00.AddCell(cell010Par);

                // Transactions are loaded for the family reference number, with the two empty
                // strings passed as they stand.
                dtCharges = LoadContactFeeTransactions(family, "", "");

                foreach (DataRow dr in ChildResponsible) {
                    string DcN = dr["Name"].ToString();
                    string DSr = dr["StuRefNum"].ToString();
                    string DBl = dr["Building"].ToString();
                    string DGe = dr["Grade"].ToString();

                    // Each line reads the student's full name, a dash and the grade shown, in the
                    // form "Last, First Middle - Grade", and adds one line to the estimate.
                    PdfPCell cell010Cha = new PdfPCell(new Phrase(DcN + " - " + DGe, font_times_roman_10));
                    cell010Cha.Colspan = 3; cell010Cha.Border = 0; table00.AddCell(cell010Cha);
                    textPlacer += 11;
                }

                DataView dv11 = new DataView(dtCharges);
                // Same oldest-first order and running-balance rule as the single-student
                // statement, applied to the contact's transactions.
                dv11.Sort = "TransactionDateOrderBy ASC, TransactionType DESC, AutoSequenceID ASC, ChargeID DESC, FeeStatus DESC, Amount ASC";
                dtCharges = dv11.ToTable();

                double studentBal = 0.00;
                for (int BalanceRow = 0; BalanceRow < dtCharges.Rows.Count; BalanceRow++) {
                    double tempNum = Convert.ToDouble(dtCharges.Rows[BalanceRow]["Amount"]);
                    string tempString = dtCharges.Rows[BalanceRow]["FeeStatus"].ToString();
                    int tempType = Convert.ToInt32(dtCharges.Rows[BalanceRow]["TransactionType"]);

                    if (tempString != "Z") {
                        studentBal = studentBal + tempNum;
                    }

                    dtCharges.Rows[BalanceRow]["balance"] = studentBal;
                }

                DataView dv21 = new DataView(dtCharges);
                // Display order newest first; unlike the single-student statement, this sort also
                // orders by FeeStatus ascending.
                dv21.Sort = "TransactionDateOrderBy DESC, TransactionType ASC, AutoSequenceID DESC, ChargeID ASC, FeeStatus ASC, Amount DESC";
                dtCharges = dv21.ToTable();

                ct.AddElement(table00);
                ct.AddElement(new Paragraph("\n"));
                textPlacer += 11;

                // The message follows the students list as its own paragraph; KeepTogether asks
                // ColumnText to keep it in one piece.
                paragraph01 = new Paragraph("Fee Statement Message:  " + SiteFeeNoticeMessage, font_times_roman_10);
                paragraph01.Alignment = 0; paragraph01.KeepTogether = true;
                ct.AddElement(new Paragraph(paragraph01));
                ct.AddElement(new Paragraph("\n"));

                {
                    float multipleFactor = 1.1f;
                    int amountFromTop = 10;
                    int left = 2;
                    string text = "Fee Statement Message:  " + SiteFeeNoticeMessage;
                    Rectangle iRectangle = new Rectangle(30, textPlacer, (int)r.Width - 30, textPlacer + 11);
                    int top = (2 * amountFromTop) + DrawDataTest(text, canvas, font_times_roman_10
                        , multipleFactor, r, left, iRectangle, "Left", 11);
                    iRectangle = new Rectangle(30, textPlacer
                        , (int)r.Width - 60, textPlacer + 11 + top);
                    textPlacer += top;
                }

                // Same twelve-column transaction table as on the single-student statement, with
                // header spans adding to 12.
                PdfPTable tableDetails0 = new PdfPTable(12);
                tableDetails0.WidthPercentage = 105;
                PdfPCell cell0H0 = new PdfPCell(new Phrase("Date", font_times_roman_8));
                cell0H0.Colspan = 1; cell0H0.Border = 0; tableDetails0.AddCell(cell0H0);
                PdfPCell cell0H1 = new PdfPCell(new Phrase("Trans Type", font_times_roman_8));
                cell0H1.Colspan = 2; cell0H1.Border = 0; tableDetails0.AddCell(cell0H1);
                PdfPCell cell0H2 = new PdfPCell(new Phrase("Trans Desc", font_times_roman_8));
                cell0H2.Colspan = 2; cell0H2.Border = 0; tableDetails0.AddCell(cell0H2);
                PdfPCell cell0H3 = new PdfPCell(new Phrase("Comment", font_times_roman_8));
                cell0H3.Colspan = 2; cell0H3.Border = 0; tableDetails0.AddCell(cell0H3);
                PdfPCell cell0H4 = new PdfPCell(new Phrase("Student", font_times_roman_8));
                cell0H4.Colspan = 1; cell0H4.Border = 0; tableDetails0.AddCell(cell0H4);
                PdfPCell cell0H5 = new PdfPCell(new Phrase("Course", font_times_roman_8));
                cell0H5.Colspan = 1; cell0H5.Border = 0; tableDetails0.AddCell(cell0H5);
                PdfPCell cell0H6 = new PdfPCell(new Phrase("Due Date", font_times_roman_8));
                cell0H6.Colspan = 1; cell0H6.Border = 0; tableDetails0.AddCell(cell0H6);
                PdfPCell cell0H7 = new PdfPCell(new Phrase("Amount", font_times_roman_8));
                cell0H7.Colspan = 1; cell0H7.Border = 0; tableDetails0.AddCell(cell0H7);
                PdfPCell cell0H8 = new PdfPCell(new Phrase("Balance", font_times_roman_8));
                cell0H8.Colspan = 1; cell0H8.Border = 0; tableDetails0.AddCell(cell0H8);
                textPlacer += 11;

                // Same row output, height guess, window cut-off and page-break rules as the
                // single-student loop, applied to the family's transactions.
                for (int ch = 0; ch < dtCharges.Rows.Count; ch++) {
                    string transDateString = dtCharges.Rows[ch]["TransactionDate"].ToString();
                    string transTypeName = dtCharges.Rows[ch]["TransactionTypeDescription"].ToString();
                    string transcDescString = dtCharges.Rows[ch]["Charge"].ToString();
                    string commentString = dtCharges.Rows[ch]["Comment"].ToString();
                    string stuNameString = dtCharges.Rows[ch]["StudentName"].ToString();
                    string courseNameString = dtCharges.Rows[ch]["CourseName"].ToString();
                    string dueDateString = dtCharges.Rows[ch]["FeeDueDate"].ToString();
                    string amtString = string.Format("$ {0:f2}", Convert.ToDouble(dtCharges.Rows[ch]["Amount"]));
                    string balString = string.Format("$ {0:f2}", Convert.ToDouble(dtCharges.Rows[ch]["Balance"]));
                    string feeStatus = dtCharges.Rows[ch]["FeeStatus"].ToString();
                    int tranType = Convert.ToInt32(dtCharges.Rows[ch]["TransactionType"]);

                    if (feeStatus == "Z") {
                        balString = "";
                    }

                    PdfPCell cell0C0 = new PdfPCell(new Phrase(transDateString, font_times_roman_8)); cell0C0.Colspan = 1; cell0C0.Border = 0; tableDetails0.AddCell(cell0C0);
                    PdfPCell cell0C1 = new PdfPCell(new Phrase(transTypeName, font_times_roman_8)); cell0C1.Colspan = 2; cell0C1.Border = 0; tableDetails0.AddCell(cell0C1);
                    PdfPCell cell0C2 = new PdfPCell(new Phrase(transcDescString, font_times_roman_8)); cell0C2.Colspan = 2; cell0C2.Border = 0; tableDetails0.AddCell(cell0C2);
                    PdfPCell cell0C3 = new PdfPCell(new Phrase(commentString, font_times_roman_8)); cell0C3.Colspan = 2; cell0C3.Border = 0; tableDetails0.AddCell(cell0C3);
                    PdfPCell cell0C4 = new PdfPCell(new Phrase(stuNameString, font_times_roman_8)); cell0C4.Colspan = 1; cell0C4.Border = 0; tableDetails0.AddCell(cell0C4);
                    PdfPCell cell0C5 = new PdfPCell(new Phrase(courseNameString, font_times_roman_8)); cell0C5.Colspan = 1; cell0C5.Border = 0; tableDetails0.AddCell(cell0C5);
                    PdfPCell cell0C6 = new PdfPCell(new Phrase(dueDateString, font_times_roman_8)); cell0C6.Colspan = 1; cell0C6.Border = 0; tableDetails0.AddCell(cell0C6);
                    PdfPCell cell0C7 = new PdfPCell(new Phrase(amtString, font_times_roman_8)); cell0C7.Colspan = 1; cell0C7.Border = 0; tableDetails0.AddCell(cell0C7);
                    PdfPCell cell0C8 = new PdfPCell(new Phrase(balString, font_times_roman_8)); cell0C8.Colspan = 1; cell0C8.Border = 0; tableDetails0.AddCell(cell0C8);

                    if (
                        transTypeName.Length > 25
                        || transcDescString.Length > 20
                        || commentString.Length > 20
                        || stuNameString.Length > 10
                        || courseNameString.Length > 10
                       ) {
                        textPlacer += 11 + 11;
                    }
                    else {
                        textPlacer += 11;
                    }

                    if (useHorizLines && sWhichReportString == "2") {
                        // adjust textPlacer if past certain point, used to hide fields in window
                        float hideWindow = PageHeight - r.GetTop(537); // really TOP value of unprinted rectangle
                        if (textPlacer >= hideWindow) {
                            textPlacer = PageHeight + 11;
                        }
                    }

                    // Page break for the family statement: flush, new page and a new ColumnText,
                    // then the estimate restarts at 42 and a fresh header row and continuation
                    // note are queued.
                    if (textPlacer > MaxTop) {
                        ct.AddElement(tableDetails0);
                        ct.AddElement(new Paragraph("\n"));
                        ct.Go();
                        useHorizLines = false;

                        doc.NewPage();
                        ct = new ColumnText(canvas);
                        ct.SetSimpleColumn(
                            llx: 30,
                            lly: r.GetBottom(65),
                            urx: r.GetRight(30),
                            ury: r.GetTop(30));

                        textPlacer = StartPoint;

                        tableDetails0 = new PdfPTable(12);
                        tableDetails0.WidthPercentage = 105;
                        cell0H0 = new PdfPCell(new Phrase("Date", font_times_roman_8)); cell0H0.Colspan = 1; cell0H0.Border = 0; tableDetails0.AddCell(cell0H0);
                        cell0H1 = new PdfPCell(new Phrase("Trans Type", font_times_roman_8)); cell0H1.Colspan = 2; cell0H1.Border = 0; tableDetails0.AddCell(cell0H1);
                        cell0H2 = new PdfPCell(new Phrase("Trans Desc", font_times_roman_8)); cell0H2.Colspan = 2; cell0H2.Border = 0; tableDetails0.AddCell(cell0H2);
                        cell0H3 = new PdfPCell(new Phrase("Comment", font_times_roman_8)); cell0H3.Colspan = 2; cell0H3.Border = 0; tableDetails0.AddCell(cell0H3);
                        cell0H4 = new PdfPCell(new Phrase("Student", font_times_roman_8)); cell0H4.Colspan = 1; cell0H4.Border = 0; tableDetails0.AddCell(cell0H4);
                        cell0H5 = new PdfPCell(new Phrase("Course", font_times_roman_8)); cell0H5.Colspan = 1; cell0H5.Border = 0; tableDetails0.AddCell(cell0H5);
                        cell0H6 = new PdfPCell(new Phrase("Due Date", font_times_roman_8)); cell0H6.Colspan = 1; cell0H6.Border = 0; tableDetails0.AddCell(cell0H6);
                        cell0H7 = new PdfPCell(new Phrase("Amount", font_times_roman_8)); cell0H7.Colspan = 1; cell0H7.Border = 0; tableDetails0.AddCell(cell0H7);
                        cell0H8 = new PdfPCell(new Phrase("Balance", font_times_roman_8)); cell0H8.Colspan = 1; cell0H8.Border = 0; tableDetails0.AddCell(cell0H8);
                        textPlacer += 11;
                        paragraph01 = new Paragraph("Continued from previous page", font_times_roman_10);
                        paragraph01.Alignment = 1; ct.AddElement(new Paragraph(paragraph01));
                        ct.AddElement(new Paragraph("\n"));
                        textPlacer += 11;
                    }
                }

                // Final flush of the family statement's last table.
                ct.AddElement(tableDetails0);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();
            }

            BaseFont pdfTimesRoman = BaseFont.CreateFont("Times-Roman", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            PdfContentByte child = writer.DirectContent;
            BaseFont pdfTimesRomanBold = BaseFont.CreateFont("Times-Bold", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);

            // Each statement ends with a new page so the next one starts at the top; child rows
            // never reach this. iText does not emit a page that received no content, so the call
            // after the last statement leaves no blank page.
            if (!isChild) {
                counter = counter + 1;
                doc.NewPage();
            }
        }

        // No rows means inFamRefNum matched nothing. An alert script is registered on the stored
        // placeholder, a dot is added because iText throws when closing a document with no pages,
        // and the temp file is closed and deleted without any download.
        if (dtHouseholds.Rows.Count == 0) {
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No notices matched the selection criteria.'); </script>", false);
            doc.Add(new Paragraph("."));
            doc.Close();
            FileInfo fileFailed = new FileInfo(tempFilename);
            fileFailed.Delete();
            return;
        }

        // Closing the document writes out the rest of the PDF, so the temp file is complete before
        // it is streamed.
        doc.Close();

        FileInfo file = new FileInfo(tempFilename);

        // Clear discards anything already buffered for the page, so the response carries only the
        // PDF, sent as an attachment named by sKindOfNotice.
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + sKindOfNotice);
        HttpContext.Current.Response.ContentType = "application/pdf";
        // WriteFile sends the temp file's contents, and Flush pushes them to the client before the
        // file is deleted.
        HttpContext.Current.Response.WriteFile(file.FullName);
        HttpContext.Current.Response.Flush();
        // Deleted before Response.End because End stops the request by throwing
        // ThreadAbortException, so no code after it runs.
        file.Delete();
        HttpContext.Current.Response.End();
    }
}
