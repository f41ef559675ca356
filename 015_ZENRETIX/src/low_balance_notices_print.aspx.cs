/*
 * Builds the list of lunch accounts that get low-balance notices, as one DataTable with rows for
 * family contacts and for students. GetMainData reads students, their contact links, lunch status
 * and balances for one school year from MySQL. It then passes the rows through helper methods that
 * each take and return a DataTable. Next it walks the rows in order, turning each family into a
 * "Family" header row followed by one row per linked student, and each student without a family
 * link into a single standalone row. The result is sorted by name, grade or advisor as the caller
 * asks. Every row starts with its call and email flags false and its reason texts empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using System.Net.Mail;
using Telerik.Web.UI;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Primitives;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Extensibility;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Xaml;
using Telerik.Windows.Documents.Flow.FormatProviders.Pdf;
using Telerik.Windows.Documents.Flow.FormatProviders.Txt;
using Telerik.Windows.Documents.Flow.FormatProviders.Html;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using System.Net.Mime;
using Twilio;
using Twilio.Types;
using Twilio.Rest.Proxy.V1;

public partial class low_balance_notices_print : System.Web.UI.Page
{
    /// <summary>
    /// Returns the notice rows for one school year. yearXXYY picks the per-year tables and
    /// school_year_as_of_fall picks the balance view. selected, building_number and
    /// include_inactive_students decide which accounts remain, and sort_by orders the result. days,
    /// minimum_balance and minimum_balance_reduced are converted to numbers only in the branch of
    /// selected that uses them, so an unused one may hold anything. The connection is handed to
    /// every query and helper and is neither opened nor closed here.
    /// </summary>
    public static DataTable GetMainData(
        Int16 school_year_as_of_fall,
        String selected,
        String days,
        String minimum_balance,
        String minimum_balance_reduced,
        String student_id_list,
        String sort_by,
        Boolean include_inactive_students,
        String building_number,
        String yearXXYY,
        MySqlConnection myConnection
    )
    {
        // The student, lunch and student-balance tables are per-year, so their names come from
        // GetAYearTablename with yearXXYY. Contacts, their links to students and the kindergarten
        // group table keep one fixed name across years.
        String tableStuds = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        String tableStuLunch = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
        String tableStuLunchBal = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchBalance_View", yearXXYY);
        String tableCons = "Contacts";
        String tableStuConRef = "StuContactRef";
        String tableKG = "static_kindergartengroups";

        // Years before 2016 read the contact balance from ContactLunchBalance_View, and later
        // years read it from FamilyLunchBalance_View. Either way the query joins the view as clb
        // on FamRefNum and reads its Balance as ContactBalance. For example, 2015 uses the contact
        // view and 2016 the family view.
        String tableConLunchBal = "";
        if (school_year_as_of_fall < 2016)
        {
            tableConLunchBal = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchBalance_View", yearXXYY);
        } else
        {
            tableConLunchBal = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", yearXXYY);
        }

        // dtReturn is the output shape and does not depend on the query's columns. Each loop
        // branch below copies and renames fields into it, so a column added here must also be set
        // in the branches that need it, or it stays DBNull.
        DataTable dtReturn = new DataTable();

        // FamRefNum is 0 for standalone student rows and the family key otherwise. ContactRefNum
        // below holds the contact's key taken from the query, or 0 when no contact matched.
        DataColumn myColumn = new DataColumn();
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Int64");
        myColumn.ColumnName = "FamRefNum";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ID";
        dtReturn.Columns.Add(myColumn);

        // Name holds the contact's "Last, First" on family header rows and the student's "Last,
        // First Middle" on student rows.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Name";
        dtReturn.Columns.Add(myColumn);

        // Balance is the family balance on header rows and the student's own balance on student
        // rows. Both are rounded to two places by the query's DECIMAL(10,2) cast before conversion
        // to double.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Double");
        myColumn.ColumnName = "Balance";
        dtReturn.Columns.Add(myColumn);

        // Grade is text so that adult rows under a family can show "A". GradeSort and
        // GradeSortChildren keep numbers for ordering.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Grade";
        dtReturn.Columns.Add(myColumn);

        // GradeSort is shared by a family header and all its student rows, so sorting by grade
        // keeps a family together. GradeSortChildren orders rows within that group.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Int32");
        myColumn.ColumnName = "GradeSort";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Int32");
        myColumn.ColumnName = "GradeSortChildren";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Building";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "IsMember";
        dtReturn.Columns.Add(myColumn);

        // IsChild is true only for student rows under a family header. Because false sorts before
        // true, each header comes ahead of its students when the contact names tie.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "IsChild";
        dtReturn.Columns.Add(myColumn);

        // AddressFirstName and AddressLastName are set on family header rows from the contact. On
        // standalone rows they come from the linked contact, or from the adult's own name. Student
        // rows under a header leave them unset.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "AddressFirstName";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "AddressLastName";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactFirstName";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactLastName";
        dtReturn.Columns.Add(myColumn);

        // The contact address and email fields are filled on family headers and standalone rows.
        // Student rows under a header leave them DBNull.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactAddress";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactAddress2";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactCity";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactState";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactZip";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Int64");
        myColumn.ColumnName = "ContactRefNum";
        dtReturn.Columns.Add(myColumn);

        // The eight email slots are filled from the Email through Email8 columns of the query, one
        // to one.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail1";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail2";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail3";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail4";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail5";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail6";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail7";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "ContactEmail8";
        dtReturn.Columns.Add(myColumn);
        
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "StudentFirstName";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "StudentLastName";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "AdvisorName";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "AdvisorNameSort";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "LunchStatus";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Double");
        myColumn.ColumnName = "CalculatedBalance";
        dtReturn.Columns.Add(myColumn);

        // The loop starts every row with CallSent and each EmailSent flag false and each Reason
        // text empty.
        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "CallSent";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "PhoneNumber";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent1";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent2";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent3";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent4";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent5";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent6";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent7";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.Boolean");
        myColumn.ColumnName = "EmailSent8";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason1";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason2";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason3";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason4";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason5";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason6";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason7";
        dtReturn.Columns.Add(myColumn);

        myColumn = new DataColumn();
        myColumn.DataType = System.Type.GetType("System.String");
        myColumn.ColumnName = "Reason8";
        dtReturn.Columns.Add(myColumn);

        // strCSQ lists, for each student, the contacts linked with RecordType 1 that are marked
        // IsIncludeInMailings and IsUsed, together with all contact columns. It feeds the
        // standalone-student half of the main query as the alias c.
        String strCSQ = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* FROM " + tableStuds + " s2 JOIN " + tableStuConRef + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + tableCons + " c ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";
        // The first UNION half joins contacts to students through RecordType 7 links, drops
        // contacts flagged ExcludeFromLowBalanceNotices and adds the contact balance. The second
        // half takes students with no RecordType 7 link and sets FamRefNum and ContactBalance to
        // 0. It borrows address and email from strCSQ and keeps students whose contact is missing
        // or unflagged. Both halves turn grade 98 into lunch status 'A' and use the kindergarten
        // value for grade 0. Both inner-join the kindergarten table, so students without a
        // matching group are dropped. ORDER BY FamRefNum, Grade keeps each family's rows adjacent.
        String strQuery = "SELECT scr.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.LastName AS ContactLastName , c.FirstName AS ContactFirstName , c.Address , c.Address2 , c.City , c.State , c.Zip , IFNULL(c.FamRefNum, 0) AS ContactRefNum , c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance , s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , s.HomeRoom , SPACE(20) AS AdvisorName , s.DbBuildingNumber , (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus , CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue , 0.0 AS CalculatedBalance FROM " + tableCons + " c JOIN " + tableStuConRef + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 JOIN " + tableStuds + " s ON scr.StuRefNum = s.StuRefNum LEFT JOIN " + tableConLunchBal + " clb ON clb.FamRefNum = c.FamRefNum LEFT JOIN " + tableStuLunch + " sl ON sl.StuRefNum = s.StuRefNum LEFT JOIN " + tableStuLunchBal + " slb ON slb.StuRefNum = s.StuRefNum JOIN " + tableKG + " xk ON xk.KindergartenGroupType = s.KindergartenGroup WHERE (c.ExcludeFromLowBalanceNotices = 0) UNION SELECT 0 AS FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.LastName AS ContactLastName , c.FirstName AS ContactFirstName , c.Address , c.Address2 , c.City , c.State , c.Zip , IFNULL(c.FamRefNum, 0) AS ContactRefNum , c.Email , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , 0.00 AS ContactBalance , s.IsMember , s.StudentID , s.StuRefNum , s.LastName AS StudentLastName , s.FirstName AS StudentFirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , s.HomeRoom , SPACE(20) AS AdvisorName , s.DbBuildingNumber , (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus , CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue , 0.0 AS CalculatedBalance FROM " + tableStuds + " s LEFT JOIN " + tableStuLunch + " sl ON sl.StuRefNum = s.StuRefNum LEFT JOIN " + tableStuLunchBal + " slb ON slb.StuRefNum = s.StuRefNum LEFT JOIN (" + strCSQ + ") c ON s.StuRefNum = c.StuRefNum JOIN " + tableKG + " xk ON xk.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tableStuConRef + " WHERE RecordType = 7) AND (c.ExcludeFromLowBalanceNotices IS NULL OR c.ExcludeFromLowBalanceNotices=0) ORDER BY FamRefNum, Grade ASC;";

        // The query runs on the caller's connection and its ordered rows become dt. Each later
        // filter assigns its returned table back to dt.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strQuery, myConnection);

        // Unless inactive students are wanted, the table returned by RemoveInactiveStudents
        // replaces dt.
        if (!include_inactive_students)
        {
            dt = RemoveInactiveStudents(dt);
        }

        // Building number "000" means all buildings. Any other value is passed to
        // RemoveStudentsPerBuilding.
        if (building_number != "000")
        {
            dt = RemoveStudentsPerBuilding(dt, building_number);
        }

        // selected chooses one extra filter: D filters by days, B by balance thresholds and R by
        // an explicit student list. Any other value, null included, matches no case and leaves dt
        // unchanged.
        switch (selected)
        {
            case "D":
                // days is converted only here, so a non-numeric value throws FormatException,
                // while a null string converts to 0.
                dt = RemoveAccountsDays(dt, Convert.ToInt32(days), school_year_as_of_fall, yearXXYY,
                    myConnection);
                break;

            case "B":
                // Both thresholds are parsed with the current culture's number format, so a value
                // like "5.00" depends on the server locale.
                dt = RemoveAccountsMinimumBalances(dt, Convert.ToDouble(minimum_balance),
                    Convert.ToDouble(minimum_balance_reduced), school_year_as_of_fall, yearXXYY, myConnection);
                break;

            case "R":
                // student_id_list goes inside IN (...) of a DataView filter expression, so it must
                // already be a comma-separated list in that syntax, for example 101,102. With no
                // Sort set, ToTable copies the matching rows in their existing order.
                DataView dvSelectedRows = new DataView(dt);
                dvSelectedRows.RowFilter = "StudentID IN (" + student_id_list + ") ";
                dt = dvSelectedRows.ToTable();
                break;
        }

        // dt is passed through GetStudentAdvisors after all filtering. Until then AdvisorName
        // holds the twenty spaces from SPACE(20).
        dt = GetStudentAdvisors(dt, yearXXYY, myConnection);

        // sortHighestGrade and sortAdvisor carry values from a family's first row to its later
        // rows. They live outside the loop and are reset at each new family.
        int sortHighestGrade = 0;
        string sortAdvisor = "";

        // A FamRefNum of 0 makes a standalone row. A FamRefNum that differs from the previous row
        // adds a header plus a student row, and a repeated one adds only a student row. For
        // example, rows (55, grade 3), (55, grade 7), (0, grade 98) give a header, a grade-3 row
        // with GradeSort 3, a grade-7 row with GradeSort 3 and GradeSortChildren 7, and an "Adult"
        // row.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Both rows are built fresh on each pass. drNew is added only when a family starts,
            // and drChild on every pass.
            DataRow drNew = dtReturn.NewRow();
            DataRow drChild = dtReturn.NewRow();
            long fam_ref_num_prev = 0;

            //trap to check for first record
            if (i == 0)
            {
                // With no previous row, the previous key is 0. A first row with a nonzero
                // FamRefNum is therefore treated as a new family, and one with 0 goes to the
                // standalone branch.
                fam_ref_num_prev = 0;
            }
            else
            {
                // The comparison is against dt's previous row, so rows of one family must be
                // adjacent. If they were split, the family would get a second header row.
                fam_ref_num_prev = Convert.ToInt64(dt.Rows[i - 1]["FamRefNum"]);
            }

            long fam_ref_num = Convert.ToInt64(dt.Rows[i]["FamRefNum"]);
            int grade = Convert.ToInt32(dt.Rows[i]["Grade"]);

            // FamRefNum and ContactRefNum are set before branching because every branch adds
            // drChild.
            drChild["FamRefNum"] = dt.Rows[i]["FamRefNum"].ToString();
            drChild["ContactRefNum"] = Convert.ToInt64(dt.Rows[i]["ContactRefNum"]);

            // CHILD ACCOUNT
            if (fam_ref_num == 0)
            {
                // A standalone student is addressed to the contact borrowed from strCSQ. A
                // grade-98 adult, shown with ID "Adult", is addressed to themselves.
                if (grade != 98)
                {
                    drChild["ID"] = dt.Rows[i]["StudentID"].ToString();
                    drChild["AddressFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                    drChild["AddressLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                } else
                {
                    drChild["ID"] = "Adult";
                    drChild["AddressFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                    drChild["AddressLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                }              

                // Contact name fields take the student's own name here, so name sorting places a
                // standalone row by the student rather than by the borrowed contact.
                drChild["ContactFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                drChild["ContactLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                drChild["Name"] = dt.Rows[i]["StudentName"].ToString();
                drChild["StudentFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                drChild["StudentLastName"] = dt.Rows[i]["StudentLastName"].ToString();                
                drChild["AdvisorName"] = dt.Rows[i]["AdvisorName"].ToString();
                drChild["AdvisorNameSort"] = dt.Rows[i]["AdvisorName"].ToString();
                drChild["Balance"] = Convert.ToDouble(dt.Rows[i]["StudentBalance"]);
                drChild["Grade"] = dt.Rows[i]["Grade"].ToString();
                // Both sort columns get the row's own grade and IsChild is false, because no
                // header stands above this row. Under sort G it falls among families by that
                // grade.
                drChild["GradeSort"] = Convert.ToInt32(dt.Rows[i]["Grade"]);
                drChild["GradeSortChildren"] = Convert.ToInt32(dt.Rows[i]["Grade"]);
                drChild["Building"] = dt.Rows[i]["DbBuildingNumber"].ToString();
                drChild["IsMember"] = Convert.ToBoolean(dt.Rows[i]["IsMember"]);
                drChild["IsChild"] = false;
                drChild["LunchStatus"] = dt.Rows[i]["LunchStatus"].ToString();
                drChild["CallSent"] = false;
                drChild["EmailSent1"] = false;
                drChild["EmailSent2"] = false;
                drChild["EmailSent3"] = false;
                drChild["EmailSent4"] = false;
                drChild["EmailSent5"] = false;
                drChild["EmailSent6"] = false;
                drChild["EmailSent7"] = false;
                drChild["EmailSent8"] = false;
                drChild["Reason1"] = "";
                drChild["Reason2"] = "";
                drChild["Reason3"] = "";
                drChild["Reason4"] = "";
                drChild["Reason5"] = "";
                drChild["Reason6"] = "";
                drChild["Reason7"] = "";
                drChild["Reason8"] = "";
                // Address and emails come from the strCSQ contact. They are empty strings when
                // none matched, because DBNull.ToString() returns an empty string.
                drChild["ContactAddress"] = dt.Rows[i]["Address"].ToString();
                drChild["ContactAddress2"] = dt.Rows[i]["Address2"].ToString();
                drChild["ContactCity"] = dt.Rows[i]["City"].ToString();
                drChild["ContactState"] = dt.Rows[i]["State"].ToString();
                drChild["ContactZip"] = dt.Rows[i]["Zip"].ToString();
                drChild["ContactEmail1"] = dt.Rows[i]["Email"].ToString();
                drChild["ContactEmail2"] = dt.Rows[i]["Email2"].ToString();
                drChild["ContactEmail3"] = dt.Rows[i]["Email3"].ToString();
                drChild["ContactEmail4"] = dt.Rows[i]["Email4"].ToString();
                drChild["ContactEmail5"] = dt.Rows[i]["Email5"].ToString();
                drChild["ContactEmail6"] = dt.Rows[i]["Email6"].ToString();
                drChild["ContactEmail7"] = dt.Rows[i]["Email7"].ToString();
                drChild["ContactEmail8"] = dt.Rows[i]["Email8"].ToString();
                dtReturn.Rows.Add(drChild);
                continue;
            }

            // NEW FAMILY DETECTED
            if (fam_ref_num != fam_ref_num_prev)
            {
                // The first row of a family sets the values its later rows share: sortHighestGrade
                // from this row's Grade and sortAdvisor from this row's AdvisorName.
                sortHighestGrade = Convert.ToInt32(dt.Rows[i]["Grade"]);
                sortAdvisor = dt.Rows[i]["AdvisorName"].ToString();

                drNew["ContactRefNum"] = Convert.ToInt64(dt.Rows[i]["ContactRefNum"]);
                drNew["FamRefNum"] = dt.Rows[i]["FamRefNum"];
                // The header carries ID "Family", Grade "0", no building, IsMember false and the
                // family balance. GradeSortChildren 0 and IsChild false place it at the top of its
                // family.
                drNew["ID"] = "Family";
                drNew["Name"] = dt.Rows[i]["ContactName"];
                drNew["ContactFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                drNew["ContactLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                drNew["StudentFirstName"] = "";
                drNew["StudentLastName"] = "";
                drNew["AdvisorName"] = dt.Rows[i]["AdvisorName"].ToString();
                drNew["AdvisorNameSort"] = sortAdvisor;
                drNew["Balance"] = Convert.ToDouble(dt.Rows[i]["ContactBalance"]);
                drNew["Grade"] = "0";
                drNew["GradeSort"] = sortHighestGrade;
                drNew["GradeSortChildren"] = 0;
                drNew["Building"] = "";
                drNew["IsMember"] = false;
                drNew["IsChild"] = false;
                drNew["ContactAddress"] = dt.Rows[i]["Address"].ToString();
                drNew["ContactAddress2"] = dt.Rows[i]["Address2"].ToString();
                drNew["ContactCity"] = dt.Rows[i]["City"].ToString();
                drNew["ContactState"] = dt.Rows[i]["State"].ToString();
                drNew["ContactZip"] = dt.Rows[i]["Zip"].ToString();
                drNew["ContactEmail1"] = dt.Rows[i]["Email"].ToString();
                drNew["ContactEmail2"] = dt.Rows[i]["Email2"].ToString();
                drNew["ContactEmail3"] = dt.Rows[i]["Email3"].ToString();
                drNew["ContactEmail4"] = dt.Rows[i]["Email4"].ToString();
                drNew["ContactEmail5"] = dt.Rows[i]["Email5"].ToString();
                drNew["ContactEmail6"] = dt.Rows[i]["Email6"].ToString();
                drNew["ContactEmail7"] = dt.Rows[i]["Email7"].ToString();
                drNew["ContactEmail8"] = dt.Rows[i]["Email8"].ToString();
                drNew["CallSent"] = false;
                drNew["EmailSent1"] = false;
                drNew["EmailSent2"] = false;
                drNew["EmailSent3"] = false;
                drNew["EmailSent4"] = false;
                drNew["EmailSent5"] = false;
                drNew["EmailSent6"] = false;
                drNew["EmailSent7"] = false;
                drNew["EmailSent8"] = false;
                drNew["Reason1"] = "";
                drNew["Reason2"] = "";
                drNew["Reason3"] = "";
                drNew["Reason4"] = "";
                drNew["Reason5"] = "";
                drNew["Reason6"] = "";
                drNew["Reason7"] = "";
                drNew["Reason8"] = "";
                drNew["AddressFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                drNew["AddressLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                // The header is added before the student row, so when sort_by matches no case the
                // header still precedes its students.
                dtReturn.Rows.Add(drNew);
                // This row's student becomes the family's first student row and shares the
                // family's GradeSort and AdvisorNameSort.
                drChild["ID"] = dt.Rows[i]["StudentID"].ToString();
                drChild["Name"] = dt.Rows[i]["StudentName"];
                drChild["ContactFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                drChild["ContactLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                drChild["StudentFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                drChild["StudentLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                drChild["AdvisorName"] = dt.Rows[i]["AdvisorName"].ToString();
                drChild["AdvisorNameSort"] = sortAdvisor;
                drChild["Balance"] = Convert.ToDouble(dt.Rows[i]["StudentBalance"]);

                // ADULT ACCOUNT (GRADE 98)
                if (Convert.ToInt32(dt.Rows[i]["Grade"]) == 98)
                {
                    // Adults show grade "A" and no advisor. AdvisorNameSort still holds the family
                    // value, so sort A keeps them with their family.
                    drChild["Grade"] = "A";
                    drChild["AdvisorName"] = "";
                }
                else
                {
                    drChild["Grade"] = dt.Rows[i]["Grade"].ToString();
                    drChild["AdvisorName"] = dt.Rows[i]["AdvisorName"].ToString();
                }

                drChild["GradeSort"] = sortHighestGrade;
                drChild["Building"] = dt.Rows[i]["DbBuildingNumber"].ToString();
                drChild["IsMember"] = Convert.ToBoolean(dt.Rows[i]["IsMember"]);
                drChild["IsChild"] = true;
                drChild["LunchStatus"] = dt.Rows[i]["LunchStatus"].ToString();
                drChild["CallSent"] = false;
                drChild["EmailSent1"] = false;
                drChild["EmailSent2"] = false;
                drChild["EmailSent3"] = false;
                drChild["EmailSent4"] = false;
                drChild["EmailSent5"] = false;
                drChild["EmailSent6"] = false;
                drChild["EmailSent7"] = false;
                drChild["EmailSent8"] = false;
                drChild["Reason1"] = "";
                drChild["Reason2"] = "";
                drChild["Reason3"] = "";
                drChild["Reason4"] = "";
                drChild["Reason5"] = "";
                drChild["Reason6"] = "";
                drChild["Reason7"] = "";
                drChild["Reason8"] = "";
                dtReturn.Rows.Add(drChild);
                continue;
            }

            // NOT A NEW FAMILY
            if (fam_ref_num == fam_ref_num_prev)
            {
                // A later row of the same family adds only a student row, reusing the shared sort
                // values saved at the family's first row.
                drChild["ID"] = dt.Rows[i]["StudentID"].ToString();
                drChild["Name"] = dt.Rows[i]["StudentName"];
                drChild["ContactFirstName"] = dt.Rows[i]["ContactFirstName"].ToString();
                drChild["ContactLastName"] = dt.Rows[i]["ContactLastName"].ToString();
                drChild["StudentFirstName"] = dt.Rows[i]["StudentFirstName"].ToString();
                drChild["StudentLastName"] = dt.Rows[i]["StudentLastName"].ToString();
                drChild["AdvisorNameSort"] = sortAdvisor;
                drChild["Balance"] = Convert.ToDouble(dt.Rows[i]["StudentBalance"]);

                // ADULT ACCOUNT (GRADE 98)
                if (Convert.ToInt32(dt.Rows[i]["Grade"]) == 98)
                {
                    drChild["Grade"] = "A";
                    drChild["AdvisorName"] = "";
                }
                else
                {
                    drChild["Grade"] = dt.Rows[i]["Grade"].ToString();
                    drChild["AdvisorName"] = dt.Rows[i]["AdvisorName"].ToString();
                }

                drChild["GradeSort"] = sortHighestGrade;
                // GradeSortChildren takes the raw grade number, so an adult's 98 orders after any
                // lower grade within the family.
                drChild["GradeSortChildren"] = Convert.ToInt32(dt.Rows[i]["Grade"]);
                drChild["Building"] = dt.Rows[i]["DbBuildingNumber"].ToString();
                drChild["IsMember"] = Convert.ToBoolean(dt.Rows[i]["IsMember"]);
                drChild["IsChild"] = true;
                drChild["LunchStatus"] = dt.Rows[i]["LunchStatus"].ToString();
                drChild["CallSent"] = false;
                drChild["EmailSent1"] = false;
                drChild["EmailSent2"] = false;
                drChild["EmailSent3"] = false;
                drChild["EmailSent4"] = false;
                drChild["EmailSent5"] = false;
                drChild["EmailSent6"] = false;
                drChild["EmailSent7"] = false;
                drChild["EmailSent8"] = false;
                drChild["Reason1"] = "";
                drChild["Reason2"] = "";
                drChild["Reason3"] = "";
                drChild["Reason4"] = "";
                drChild["Reason5"] = "";
                drChild["Reason6"] = "";
                drChild["Reason7"] = "";
                drChild["Reason8"] = "";
                dtReturn.Rows.Add(drChild);
                continue;
            }
        }

        // SORT THE ARRAY
        DataView dv = new DataView(dtReturn);
        
        // N sorts by contact name, G by GradeSort first and A by AdvisorNameSort first. Any other
        // sort_by leaves the view unsorted, so rows keep the order they were added.
        switch (sort_by)
        {
            case "N":
                dv.Sort = "ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                break;

            case "G":
                dv.Sort = "GradeSort, ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                break;

            case "A":
                dv.Sort = "AdvisorNameSort, ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                break;
        }

        // ToTable returns a new DataTable with dtReturn's columns, in the view's order.
        return dv.ToTable();
    }
}
