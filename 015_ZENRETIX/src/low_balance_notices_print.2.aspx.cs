/*
 * Builds a lunch-account notice PDF for one student and sends it to the browser as a download. The
 * method runs one SQL query that finds the student's family links, or, if there are none, the
 * student's own mailing contacts. It reshapes those rows into a table of family and student
 * entries, then walks that table to lay out each notice with iTextSharp column text, a dependents
 * table, a disclaimer section and a window-envelope address block. Data moves one way: raw query
 * rows, the reshaped table, its copy, then a PDF in a temporary file that is streamed out and
 * deleted. The fall year picks both the balance view that is read and the width of the dependents
 * table.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

using TelmeLio;

public partial class low_balance_notices_print : System.Web.UI.Page
{
    /// <summary>
    /// Takes the student reference as text and the fall year of the school year. It also reads
    /// Session["schoolSpecsYear"] from the current HTTP context for the printed year range. When at
    /// least one notice row exists, it ends the HTTP response after writing the PDF, so control
    /// does not come back to the page normally in that case.
    /// </summary>
    public void Do_One_Stu_low_balance_notice_print(string StuRefNum, Int16 school_year_as_of_fall)
    {
        //  year_code is formatted as "0910" or "1516" for prior year code compatibility
        MySql.Data.MySqlClient.MySqlConnection cnn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        // Two-digit years, zero-padded by {0:00}: fall 2015 gives 15 and 16, so "1516"; fall 2009
        // gives "0910". This code goes to GetStudentAdvisors and DrawDisclaimerSection.
        string year_code = string.Format("{0:00}{1:00}", (school_year_as_of_fall % 100), ((school_year_as_of_fall + 1) % 100));

        //  Configure the SQL
        MyUserPrivs myUserPrivs = CurrentUserSettings.GetCurrentUserPriv(9);
        // The Students, StudentLunch and balance-view names are resolved per year through
        // SqlTableDefinitions. Contacts and StuContactRef below are fixed names used across all
        // years.
        string Students_table = SqlTableDefinitions.GetAYearTablename("Students");                           // used
        string StudentLunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");                   // used
        string StudentLunchBalance_View_table = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");     // used
        string Contacts_table = "Contacts";                          // Shared
        string StuContactRef_table = "StuContactRef";                // Shared
        string FamilyLunchBalance_View_table = "";
        // Fall years before 2016 read balances from the contact-level view, and 2016 and later
        // from the family-level view. Either way the view is aliased clb and joined on FamRefNum.
        // The same 2016 cutoff later decides whether the dependents table has an Individual
        // Balance column.
        if (school_year_as_of_fall < 2016)
        {
            FamilyLunchBalance_View_table = SqlTableDefinitions.GetAYearTablename("ContactLunchBalance_View");      // used
        }
        else
        {
            FamilyLunchBalance_View_table = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");      // used
        }
        // Picks the layout: "1" adds the disclaimer only, "2" adds the disclaimer plus an address
        // block, and "3" puts two half-page notices on each sheet at 9 points. It is set to "2"
        // here and never reassigned, so the 10-point, one-notice-per-page path with an address
        // block is the one taken.
        string MailingFormatMessageWithSchoolYear = "2";
        String SysInfo_LunchNoticeMsg_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg");  // used
        // Reads LunchNoticeMessage from the first row of the per-year, per-building settings
        // table. The same text is printed in the body of every notice. If that table has no rows,
        // Rows[0] throws before any PDF work starts.
        string strMsg1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LunchNoticeMessage FROM " + SysInfo_LunchNoticeMsg_table + ";").Rows[0]["LunchNoticeMessage"].ToString();

        //  Set up a datatable to gather the students and parents to export to a CSV file
        DataTable csvDT = new DataTable();
        DataColumn DT_Column = new DataColumn();
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.Int64");
        DT_Column.ColumnName = "FamRefNum";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ID";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "Name";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.Double");
        DT_Column.ColumnName = "Balance";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "Grade";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.Int32");
        DT_Column.ColumnName = "GradeSort";
        // GradeSort holds the grade of the family's first student on the family row and on every
        // student row of that family; standalone rows use their own grade. GradeSortChildren is
        // the student's grade on standalone rows and 0 on family rows.
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.Int32");
        DT_Column.ColumnName = "GradeSortChildren";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "Building";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.Boolean");
        DT_Column.ColumnName = "IsMember";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.Boolean");
        // IsChild true marks a student listed under a family. Such rows never print as notices of
        // their own; they are gathered into their family's dependents table.
        DT_Column.ColumnName = "IsChild";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "AddressFirstName";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "AddressLastName";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ContactFirstName";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ContactLastName";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ContactAddress";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ContactAddress2";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ContactCity";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ContactState";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "ContactZip";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "StudentFirstName";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "StudentLastName";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "AdvisorName";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "AdvisorNameSort";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.String");
        DT_Column.ColumnName = "LunchStatus";
        csvDT.Columns.Add(DT_Column);
        DT_Column = new DataColumn();
        DT_Column.DataType = System.Type.GetType("System.Double");
        DT_Column.ColumnName = "CalculatedBalance";
        csvDT.Columns.Add(DT_Column);

        //  Define a query to get all students and their individual and family balances
        string sqlstmtdetail = "SELECT scr2.StuRefNum " +
                                      ", scr2.FamilyNumber " +
                                      ", scr2.IsIncludeInMailings " +
                                      ", scr2.RecordType " +
                                      ", scr2.IsUsed " +
                                      ", c.* " +
                                   "FROM " + Students_table + " s2 " +
                                   "JOIN " + StuContactRef_table + " scr2 " +
                                     "ON s2.StuRefNum = scr2.StuRefNum " +
                                   "JOIN " + Contacts_table + " c " +
                                     "ON scr2.FamRefNum = c.FamRefNum " +
                                  "WHERE scr2.IsIncludeInMailings = 1 " +
                                    "AND scr2.RecordType = 1 " +
                                    "AND scr2.IsUsed = 1 ";

        long stuRefNumValue;
        // If StuRefNum is not a number, TryParse leaves 0, and both halves of the query then
        // filter on StuRefNum = 0. Parsing into a long means only a number is concatenated into
        // the SQL text.
        long.TryParse(StuRefNum, out stuRefNumValue);
        // The first SELECT returns one row per contact linked to the student by a RecordType 7
        // reference, with that family's balance from the view, or 0.00 when the view has none. The
        // second returns FamRefNum 0 rows only when the student has no RecordType 7 reference at
        // all. Those rows take contact fields from the mailing subquery, null when nothing
        // matches, and fix ContactBalance at 0.00. Grade 98 reports LunchStatus 'A'. UNION drops
        // exact duplicate rows, and ORDER BY FamRefNum, Grade puts standalone rows first and each
        // family's students in ascending grade, which the loop below relies on.
        string sqlstmt = "SELECT scr.FamRefNum " +
                              ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                              ", c.LastName AS ContactLastName " +
                              ", c.FirstName AS ContactFirstName " +
                              ", c.Address " +
                              ", c.Address2 " +
                              ", c.City " +
                              ", c.State " +
                              ", c.Zip " +
                              ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance " +
                              ", s.IsMember " +
                              ", s.StudentID " +
                              ", s.StuRefNum " +
                              ", s.LastName AS StudentLastName " +
                              ", s.FirstName AS StudentFirstName " +
                              ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                              ", s.HomeRoom " +
                              ", SPACE(20) AS AdvisorName " +
                              ", s.DbBuildingNumber " +
                              ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus " +
                              ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance " +
                              ", s.Grade " +
                              ", 0.0 AS CalculatedBalance " +
                          "FROM " + Contacts_table + " c " +
                          "JOIN " + StuContactRef_table + " scr " +
                            "ON c.FamRefNum = scr.FamRefNum " +
                           "AND scr.RecordType = 7 " +
                          "JOIN " + Students_table + " s " +
                            "ON scr.StuRefNum = s.StuRefNum " +
                          "LEFT JOIN " + FamilyLunchBalance_View_table + " clb " +
                            "ON clb.FamRefNum = c.FamRefNum " +
                          "LEFT JOIN " + StudentLunch_table + " sl " +
                            "ON sl.StuRefNum = s.StuRefNum " +
                          "LEFT JOIN " + StudentLunchBalance_View_table + " slb " +
                            "ON slb.StuRefNum = s.StuRefNum " +
                         "WHERE s.StuRefNum = " + stuRefNumValue + " " +
                         "UNION " +
                          "SELECT 0 AS FamRefNum " +
                               ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                               ", c.LastName AS ContactLastName " +
                               ", c.FirstName AS ContactFirstName " +
                               ", c.Address " +
                               ", c.Address2 " +
                               ", c.City " +
                               ", c.State " +
                               ", c.Zip " +
                               ", 0.00 AS ContactBalance " +
                               ", s.IsMember " +
                               ", s.StudentID " +
                               ", s.StuRefNum " +
                               ", s.LastName AS StudentLastName " +
                               ", s.FirstName AS StudentFirstName " +
                               ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                               ", s.HomeRoom " +
                               ", SPACE(20) AS AdvisorName " +
                               ", s.DbBuildingNumber " +
                               ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus " +
                               ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance " +
                               ", s.Grade " +
                               ", 0.0 AS CalculatedBalance " +
                            "FROM " + Students_table + " s " +
                            "LEFT JOIN " + StudentLunch_table + " sl ON sl.StuRefNum = s.StuRefNum " +
                            "LEFT JOIN " + StudentLunchBalance_View_table + " slb ON slb.StuRefNum = s.StuRefNum " +
                            "LEFT JOIN " +
                                "(" + sqlstmtdetail + ") c ON s.StuRefNum = c.StuRefNum " +
                           "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + StuContactRef_table + " WHERE RecordType = 7) " +
                             "AND s.StuRefNum = " + stuRefNumValue + " " +
                        "ORDER BY FamRefNum , Grade ASC;";
        DataTable rawDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlstmt);
        // AdvisorName leaves the query as twenty spaces. rawDT is then replaced by the table
        // GetStudentAdvisors returns for this year code and connection, before any AdvisorName is
        // read below.
        rawDT = GetStudentAdvisors(rawDT, year_code, cnn);

        // These survive across loop iterations and are set only at the first row of each family.
        // Every later student row of that family therefore reuses the first student's grade and
        // advisor as its sort keys.
        int Last_Student_Grade = 0;
        string Last_Advisor_Name = "";

        // Detects family boundaries by comparing each row's FamRefNum with the previous row's,
        // which works only because the query sorted on FamRefNum. Example: FamRefNum values 0, 55,
        // 55 produce a standalone row, then a Family row plus a student row, then one more student
        // row, five rows in all.
        for (int i = 0; i < rawDT.Rows.Count; i++)
        {
            //Get the data to insert to csv supplemental datatable
            DataRow dr = csvDT.NewRow();
            // Both rows are created on every pass. dr is added only when a new family starts; dr2
            // is added on every branch.
            DataRow dr2 = csvDT.NewRow();
            // Row 0 has no predecessor, so 0 stands in for it. The FamRefNum == 0 test comes
            // first, so a leading standalone row is not mistaken for a new family, while a leading
            // nonzero FamRefNum always opens one.
            Int64 Last_FamRefNum = 0;
            if (i == 0)
            {
                Last_FamRefNum = 0;
            }
            else
            {
                Last_FamRefNum = Convert.ToInt64(rawDT.Rows[i - 1]["FamRefNum"]);
            }
            Int64 FamRefNum = Convert.ToInt64(rawDT.Rows[i]["FamRefNum"]);
            int StudentGrade = Convert.ToInt32(rawDT.Rows[i]["Grade"]);
            // Setting FamRefNum before branching puts the family's number on each student row,
            // which the dependents Select later filters on; standalone rows get 0.
            dr2["FamRefNum"] = rawDT.Rows[i]["FamRefNum"].ToString();
            if (FamRefNum == 0)
            {
                // For a non-adult, the envelope name is the mailing contact from the subquery. For
                // grade 98, ID becomes "Adult" and the student's own name goes on the envelope.
                if (StudentGrade != 98)
                {
                    dr2["ID"] = rawDT.Rows[i]["StudentID"].ToString();
                    dr2["AddressFirstName"] = rawDT.Rows[i]["ContactFirstName"].ToString();
                    dr2["AddressLastName"] = rawDT.Rows[i]["ContactLastName"].ToString();
                }
                else
                {
                    dr2["ID"] = "Adult";
                    dr2["AddressFirstName"] = rawDT.Rows[i]["StudentFirstName"].ToString();
                    dr2["AddressLastName"] = rawDT.Rows[i]["StudentLastName"].ToString();
                }
                // On standalone rows the Contact name fields hold the student's own name, while
                // the AddressFirstName and AddressLastName fields hold whoever the envelope is
                // addressed to.
                dr2["ContactFirstName"] = rawDT.Rows[i]["StudentFirstName"].ToString();
                dr2["ContactLastName"] = rawDT.Rows[i]["StudentLastName"].ToString();
                dr2["Name"] = rawDT.Rows[i]["StudentName"].ToString();
                dr2["StudentFirstName"] = rawDT.Rows[i]["StudentFirstName"].ToString();
                dr2["StudentLastName"] = rawDT.Rows[i]["StudentLastName"].ToString();
                dr2["AdvisorName"] = rawDT.Rows[i]["AdvisorName"].ToString();
                dr2["AdvisorNameSort"] = rawDT.Rows[i]["AdvisorName"].ToString();
                dr2["Balance"] = Convert.ToDouble(rawDT.Rows[i]["StudentBalance"]);
                // Grade stays numeric on this path, so grade 98 prints as "98" on a standalone
                // notice, unlike the "A" used for family dependents.
                dr2["Grade"] = rawDT.Rows[i]["Grade"].ToString();
                dr2["GradeSort"] = Convert.ToInt32(rawDT.Rows[i]["Grade"]);
                dr2["GradeSortChildren"] = Convert.ToInt32(rawDT.Rows[i]["Grade"]);
                dr2["Building"] = rawDT.Rows[i]["DbBuildingNumber"].ToString();
                dr2["IsMember"] = Convert.ToBoolean(rawDT.Rows[i]["IsMember"]);
                // IsChild false makes this row print as a notice of its own.
                dr2["IsChild"] = false;
                dr2["LunchStatus"] = rawDT.Rows[i]["LunchStatus"].ToString();
                dr2["ContactAddress"] = rawDT.Rows[i]["Address"].ToString();
                dr2["ContactAddress2"] = rawDT.Rows[i]["Address2"].ToString();
                dr2["ContactCity"] = rawDT.Rows[i]["City"].ToString();
                dr2["ContactState"] = rawDT.Rows[i]["State"].ToString();
                dr2["ContactZip"] = rawDT.Rows[i]["Zip"].ToString();
                csvDT.Rows.Add(dr2);
            }
            else if (FamRefNum != Last_FamRefNum)
            {
                // A new family starts here: the first student's grade and advisor are saved as the
                // family's sort keys before the Family row and that student's row are written.
                Last_Student_Grade = Convert.ToInt32(rawDT.Rows[i]["Grade"]);
                Last_Advisor_Name = rawDT.Rows[i]["AdvisorName"].ToString();

                //Add the family row
                dr["FamRefNum"] = rawDT.Rows[i]["FamRefNum"];
                // "Family" in ID marks the family row. Its Balance is the family-level
                // ContactBalance, not a student balance.
                dr["ID"] = "Family";
                dr["Name"] = rawDT.Rows[i]["ContactName"];
                dr["ContactFirstName"] = rawDT.Rows[i]["ContactFirstName"].ToString();
                dr["ContactLastName"] = rawDT.Rows[i]["ContactLastName"].ToString();
                dr["StudentFirstName"] = "";
                dr["StudentLastName"] = "";
                dr["AdvisorName"] = rawDT.Rows[i]["AdvisorName"].ToString();
                dr["AdvisorNameSort"] = Last_Advisor_Name;
                dr["Balance"] = Convert.ToDouble(rawDT.Rows[i]["ContactBalance"]);
                // The family row gets Grade "0" and GradeSortChildren 0, while GradeSort takes the
                // first student's grade.
                dr["Grade"] = "0";
                dr["GradeSort"] = Last_Student_Grade;
                dr["GradeSortChildren"] = 0;
                dr["Building"] = "";
                dr["IsMember"] = false;
                dr["IsChild"] = false;
                dr["ContactAddress"] = rawDT.Rows[i]["Address"].ToString();
                dr["ContactAddress2"] = rawDT.Rows[i]["Address2"].ToString();
                dr["ContactCity"] = rawDT.Rows[i]["City"].ToString();
                dr["ContactState"] = rawDT.Rows[i]["State"].ToString();
                dr["ContactZip"] = rawDT.Rows[i]["Zip"].ToString();
                dr["AddressFirstName"] = rawDT.Rows[i]["ContactFirstName"].ToString();
                dr["AddressLastName"] = rawDT.Rows[i]["ContactLastName"].ToString();
                csvDT.Rows.Add(dr);

                //Add the student row
                dr2["ID"] = rawDT.Rows[i]["StudentID"].ToString();
                // Student rows under a family leave the Address and AddressName columns unset, so
                // they stay DBNull and read back as empty strings. Only the family row carries the
                // mailing address.
                dr2["Name"] = rawDT.Rows[i]["StudentName"];
                dr2["ContactFirstName"] = rawDT.Rows[i]["ContactFirstName"].ToString();
                dr2["ContactLastName"] = rawDT.Rows[i]["ContactLastName"].ToString();
                dr2["StudentFirstName"] = rawDT.Rows[i]["StudentFirstName"].ToString();
                dr2["StudentLastName"] = rawDT.Rows[i]["StudentLastName"].ToString();
                dr2["AdvisorName"] = rawDT.Rows[i]["AdvisorName"].ToString();
                dr2["AdvisorNameSort"] = Last_Advisor_Name;
                dr2["Balance"] = Convert.ToDouble(rawDT.Rows[i]["StudentBalance"]);
                // Grade 98 is shown as "A" with a blank advisor in the dependents table.
                if (Convert.ToInt32(rawDT.Rows[i]["Grade"]) == 98)
                {
                    dr2["Grade"] = "A";
                    dr2["AdvisorName"] = "";
                }
                else
                {
                    dr2["Grade"] = rawDT.Rows[i]["Grade"].ToString();
                    dr2["AdvisorName"] = rawDT.Rows[i]["AdvisorName"].ToString();
                }
                dr2["GradeSort"] = Last_Student_Grade;
                dr2["Building"] = rawDT.Rows[i]["DbBuildingNumber"].ToString();
                dr2["IsMember"] = Convert.ToBoolean(rawDT.Rows[i]["IsMember"]);
                dr2["IsChild"] = true;
                dr2["LunchStatus"] = rawDT.Rows[i]["LunchStatus"].ToString();
                csvDT.Rows.Add(dr2);
            }
            else
            {
                //Add the student row
                dr2["ID"] = rawDT.Rows[i]["StudentID"].ToString();
                // For later students in the same family, only a student row is added, carrying the
                // sort keys saved at the family's first row.
                dr2["Name"] = rawDT.Rows[i]["StudentName"];
                dr2["ContactFirstName"] = rawDT.Rows[i]["ContactFirstName"].ToString();
                dr2["ContactLastName"] = rawDT.Rows[i]["ContactLastName"].ToString();
                dr2["StudentFirstName"] = rawDT.Rows[i]["StudentFirstName"].ToString();
                dr2["StudentLastName"] = rawDT.Rows[i]["StudentLastName"].ToString();
                dr2["AdvisorName"] = rawDT.Rows[i]["AdvisorName"].ToString();
                dr2["AdvisorNameSort"] = Last_Advisor_Name;
                dr2["Balance"] = Convert.ToDouble(rawDT.Rows[i]["StudentBalance"]);
                if (Convert.ToInt32(rawDT.Rows[i]["Grade"]) == 98)
                {
                    dr2["Grade"] = "A";
                    dr2["AdvisorName"] = "";
                }
                else
                {
                    dr2["Grade"] = rawDT.Rows[i]["Grade"].ToString();
                    dr2["AdvisorName"] = rawDT.Rows[i]["AdvisorName"].ToString();
                }
                dr2["GradeSort"] = Last_Student_Grade;
                dr2["Building"] = rawDT.Rows[i]["DbBuildingNumber"].ToString();
                dr2["IsMember"] = Convert.ToBoolean(rawDT.Rows[i]["IsMember"]);
                dr2["IsChild"] = true;
                dr2["LunchStatus"] = rawDT.Rows[i]["LunchStatus"].ToString();
                csvDT.Rows.Add(dr2);
            }
        }

        System.Data.DataView dv = new DataView(csvDT);

        // No Sort or RowFilter is set on the view, so ToTable returns a copy of csvDT in insertion
        // order. Family rows are therefore still directly followed by their students.
        System.Data.DataTable sortedCsvDT = dv.ToTable();

        //  Set up the parameters for this run
        string strFacilityName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // Builds city, state, two spaces, zip. No street line is included.
        string strFacilityAddr = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // A session year of 2015 prints "2015-2016". This value comes from the session, not from
        // school_year_as_of_fall.
        string strYearOut = System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

        // Month/day/year taken from server local time, with no zero padding.
        string strTLCdate = string.Concat(new string[5] { (System.DateTime.Now.Date.Month).ToString(), "/", (System.DateTime.Now.Date.Day).ToString(), "/", (System.DateTime.Now.Date.Year).ToString() });
        string strTitle1 = "Lunch Account Notice";
        string strStuTitle = "Dear ";
        string strFilename = "LowBalanceNotice.pdf";

        //  Set up document and printing parameters
        Document document = new Document(PageSize.LETTER);
        // GetTempFileName creates an empty, uniquely named temporary file, and FileMode.Create
        // reopens it truncated. The PDF is written there, read back for the response, and deleted
        // at the end of either outcome below.
        string attch = System.IO.Path.GetTempFileName();
        System.IO.FileStream fs = new System.IO.FileStream(attch, System.IO.FileMode.Create);
        // The writer is bound to the stream before Open so page content reaches fs. cb draws on
        // the current page at absolute coordinates, separate from the document flow.
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        document.Open();
        PdfContentByte cb = writer.DirectContent;
        Rectangle page = document.PageSize;
        float basePointSize = 10;
        if (MailingFormatMessageWithSchoolYear == "3")
        {
            basePointSize = 9;
        }
        else
        {
            basePointSize = 10;
        }
        // Fixed leading for the blank spacer paragraphs: 1.2 × 10 = 12 points at the size used
        // here, or 10.8 at 9 points.
        float multipliedLeading = 1.2f * basePointSize;
        // A relative leading factor set on each text paragraph, giving line spacing of 1.2 times
        // its font size.
        float m_base_leading = 1.2f;           // normally * 12 for points
        iTextSharp.text.Font times12 = FontFactory.GetFont("Times-Roman", basePointSize, iTextSharp.text.Font.NORMAL);
        Paragraph prgKindOfHeader = new Paragraph();
        Paragraph prgMoreHeader1 = new Paragraph();
        Paragraph prgMoreHeader2 = new Paragraph();
        Paragraph prgMoreHeader3 = new Paragraph();
        Paragraph prgStudentKindOfHeader = new Paragraph();
        Paragraph prgStudentMoreHeader = new Paragraph();
        Paragraph prgStudentHeaderRule = new Paragraph();
        iTextSharp.text.pdf.draw.LineSeparator noSpaceHorzLine = new LineSeparator();
        noSpaceHorzLine.Offset = (float)-6;

        // Counts notices printed so far, meaning family and standalone rows. Layout "3" uses its
        // parity to pick the upper or lower half of the sheet.
        int iColNum = 0;
        // Only rows with IsChild false produce a notice here. Child rows are read only through
        // their family's Select further down.
        for (int i = 0; i < sortedCsvDT.Rows.Count; i++)
        {
            string strID = sortedCsvDT.Rows[i]["ID"].ToString();
            string strFamilyRefNum = sortedCsvDT.Rows[i]["FamRefNum"].ToString();
            string strIndivFirstName = sortedCsvDT.Rows[i]["ContactFirstName"].ToString();
            string strIndivLastName = sortedCsvDT.Rows[i]["ContactLastName"].ToString();
            string strAddressLine1 = sortedCsvDT.Rows[i]["ContactAddress"].ToString();
            string strAddressLine2 = sortedCsvDT.Rows[i]["ContactAddress2"].ToString();
            string strAddressLine3 = sortedCsvDT.Rows[i]["ContactCity"].ToString();
            string strAddressLine4 = sortedCsvDT.Rows[i]["ContactState"].ToString();
            string strAddressLine5 = sortedCsvDT.Rows[i]["ContactZip"].ToString();
            // For example, 12.5 prints as "$ 12.50" and a negative balance keeps its sign, "$
            // -3.20".
            string strBalance =  string.Format("$ {0:f2}", Convert.ToDouble(sortedCsvDT.Rows[i]["Balance"]));
            bool isChild = Convert.ToBoolean(sortedCsvDT.Rows[i]["IsChild"]);
            string advisorName = sortedCsvDT.Rows[i]["AdvisorName"].ToString();
            string grade = sortedCsvDT.Rows[i]["Grade"].ToString();
            string building = sortedCsvDT.Rows[i]["Building"].ToString();
            string studentFirstName = sortedCsvDT.Rows[i]["StudentFirstName"].ToString();
            string studentLastName = sortedCsvDT.Rows[i]["StudentLastName"].ToString();
            string addressFirstName = sortedCsvDT.Rows[i]["AddressFirstName"].ToString();
            string addressLastName = sortedCsvDT.Rows[i]["AddressLastName"].ToString();

            // A standalone non-adult notice greets the parent or guardian of the named student.
            // Adult standalone notices and family notices use a plain "Dear ".
            if (strFamilyRefNum == "0")
            {
                if (strID != "Adult")
                {
                    strStuTitle = "Dear parent or guardian of ";
                }
                else
                {
                    strStuTitle = "Dear ";
                }
            }
            else
            {
                strStuTitle = "Dear ";
            }
            // A fresh ColumnText is used for each row. In layouts "1" and "2" the column is inset
            // 30 points at the left, right and top and 65 points at the bottom; on LETTER (612 ×
            // 792) that is x 30–582 and y 65–762.
            ColumnText ct = new ColumnText(cb);
            if (MailingFormatMessageWithSchoolYear == "3")
            {
                // iColNum has not yet been incremented for this notice. An even count, including
                // the first notice at 0, uses the upper half; an odd count uses the lower half.
                if (iColNum % 2 == 1)
                {
                    ct.SetSimpleColumn(30, page.GetBottom(65), page.GetRight(30), page.GetTop(page.Height / 2 + 30));
                }
                else
                {
                    ct.SetSimpleColumn(30, page.GetBottom(page.Height / 2 + 65), page.GetRight(30), page.GetTop(30));
                }
            }
            else
            {
                ct.SetSimpleColumn(30, page.GetBottom(65), page.GetRight(30), page.GetTop(30));
            }
            if (strFamilyRefNum == "0")
            {
                // Standalone notice: date, facility line, title, a salutation naming the student,
                // the message, then a summary. Elements flow into the column in the order they are
                // added.
                prgKindOfHeader = new Paragraph(strTLCdate, times12);
                prgKindOfHeader.Alignment = Element.ALIGN_RIGHT;
                prgKindOfHeader.MultipliedLeading = m_base_leading;
                ct.AddElement(prgKindOfHeader);
                prgMoreHeader1 = new Paragraph(strFacilityName + "          " + strFacilityAddr + "          " + strYearOut, times12);
                prgMoreHeader1.Alignment = Element.ALIGN_LEFT;
                prgMoreHeader1.MultipliedLeading = m_base_leading;
                ct.AddElement(prgMoreHeader1);
                // The spacer after the facility line is dropped in layout "3" to save vertical
                // space on the half-page notices.
                if (MailingFormatMessageWithSchoolYear != "3")
                {
                    ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                }
                prgMoreHeader2 = new Paragraph(strTitle1, times12);
                prgMoreHeader2.Alignment = Element.ALIGN_LEFT;
                prgMoreHeader2.MultipliedLeading = m_base_leading;
                ct.AddElement(prgMoreHeader2);
                ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                prgMoreHeader3 = new Paragraph(strStuTitle + studentFirstName + " " + studentLastName + ",", times12);
                prgMoreHeader3.Alignment = Element.ALIGN_LEFT;
                prgMoreHeader3.MultipliedLeading = m_base_leading;
                ct.AddElement(prgMoreHeader3);
                ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                Paragraph p = new Paragraph(strMsg1, times12);
                p.Alignment = Element.ALIGN_LEFT;
                p.MultipliedLeading = m_base_leading;
                p.KeepTogether = true;
                ct.AddElement(p);
                ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                if (strID != "Adult")
                {
                    // Nine columns: spans of 2 + 3 + 2 + 2 fill exactly one row, putting Balance,
                    // Advisor, Grade and Building side by side.
                    PdfPTable prgStudentTable = new PdfPTable(9);
                    PdfPCell cell11 = new PdfPCell(new Phrase("Balance: " + strBalance, times12));
                    cell11.Colspan = 2;
                    cell11.Border = 0;
                    prgStudentTable.AddCell(cell11);
                    PdfPCell cell21 = new PdfPCell(new Phrase("Advisor: " + advisorName, times12));
                    cell21.Colspan = 3;
                    cell21.Border = 0;
                    prgStudentTable.AddCell(cell21);
                    PdfPCell cell31 = new PdfPCell(new Phrase("Grade: " + grade, times12));
                    cell31.Colspan = 2;
                    cell31.Border = 0;
                    prgStudentTable.AddCell(cell31);
                    PdfPCell cell41 = new PdfPCell(new Phrase("Building: " + building, times12));
                    cell41.Colspan = 2;
                    cell41.Border = 0;
                    prgStudentTable.AddCell(cell41);
                    ct.AddElement(prgStudentTable);
                    ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                }
                else
                {
                    // Adult notices show only the balance, written as two chunks, with no advisor,
                    // grade or building.
                    Chunk prgStudentMoreHeader1 = new Chunk("Balance: ", times12);
                    Chunk prgStudentMoreHeader2 = new Chunk(strBalance, times12);
                    ct.AddElement(new Chunk(prgStudentMoreHeader1));
                    ct.AddElement(new Chunk(prgStudentMoreHeader2));
                    ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                }
                // Go lays the column's content onto the current page. Anything that does not fit
                // inside the rectangle is not carried onto another page here.
                ct.Go();
            }
            else if (!isChild)
            {
                // Family notice: the same header, a salutation to the contact, the family account
                // balance, then a table of the family's students.
                prgKindOfHeader = new Paragraph(strTLCdate, times12);
                prgKindOfHeader.Alignment = Element.ALIGN_RIGHT;
                prgKindOfHeader.MultipliedLeading = m_base_leading;
                ct.AddElement(prgKindOfHeader);
                prgMoreHeader1 = new Paragraph(strFacilityName + "          " + strFacilityAddr + "          " + strYearOut, times12);
                prgMoreHeader1.Alignment = Element.ALIGN_LEFT;
                prgMoreHeader1.MultipliedLeading = m_base_leading;
                ct.AddElement(prgMoreHeader1);
                if (MailingFormatMessageWithSchoolYear != "3")
                {
                    ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                }
                prgMoreHeader2 = new Paragraph(strTitle1, times12);
                prgMoreHeader2.Alignment = Element.ALIGN_LEFT;
                prgMoreHeader2.MultipliedLeading = m_base_leading;
                ct.AddElement(prgMoreHeader2);
                ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                prgMoreHeader3 = new Paragraph(strStuTitle + strIndivFirstName + " " + strIndivLastName + ",", times12);
                prgMoreHeader3.Alignment = Element.ALIGN_LEFT;
                prgMoreHeader3.MultipliedLeading = m_base_leading;
                ct.AddElement(prgMoreHeader3);
                ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                Paragraph p = new Paragraph(strMsg1, times12);
                p.Alignment = Element.ALIGN_LEFT;
                p.MultipliedLeading = m_base_leading;
                p.KeepTogether = true;
                ct.AddElement(p);
                ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                Phrase ph = new Phrase();
                Chunk prgFamMoreHeader1 = new Chunk("Family Account Balance: ", times12);
                ph.Add(prgFamMoreHeader1);
                Chunk prgFamMoreHeader2 = new Chunk(strBalance, times12);
                ph.Add(prgFamMoreHeader2);
                ct.AddElement(new Paragraph(ph));
                if (MailingFormatMessageWithSchoolYear != "3")
                {
                    ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                }
                // Check what the dependants are:
                PdfPTable prgStudentTable = new PdfPTable(8);
                // Before 2016 the table widens to 10 columns to fit the two-column Individual
                // Balance. Spans are 3 + 2 + 3 + 1 + 1 = 10, or 3 + 3 + 1 + 1 = 8 without that
                // column, so each dependent fills exactly one row.
                if (school_year_as_of_fall < 2016)
                {
                    prgStudentTable = new PdfPTable(10);
                }
                // The filter matches every child row with this family's number anywhere in the
                // table, for example "FamRefNum = 55 AND IsChild = 'true'". The string 'true' is
                // converted for comparison with the Boolean IsChild column.
                string selectExpression = "FamRefNum = " + strFamilyRefNum + " AND IsChild = 'true'";
                System.Data.DataRow[] rows = sortedCsvDT.Select(selectExpression);
                Phrase ph2 = new Phrase();
                // The header row is written only when the family has at least one dependent;
                // otherwise the table is added with no cells.
                if (rows.Length > 0)
                {
                    PdfPCell cell11 = new PdfPCell(new Phrase("Dependent", times12));
                    cell11.Colspan = 3;
                    cell11.Border = 0;
                    prgStudentTable.AddCell(cell11);
                    if (school_year_as_of_fall < 2016)
                    {
                        PdfPCell cell21 = new PdfPCell(new Phrase("Individual Balance", times12));
                        cell21.Colspan = 2;
                        cell21.Border = 0;
                        prgStudentTable.AddCell(cell21);
                    }
                    PdfPCell cell31 = new PdfPCell(new Phrase("Advisor", times12));
                    cell31.Colspan = 3;
                    cell31.Border = 0;
                    prgStudentTable.AddCell(cell31);
                    PdfPCell cell41 = new PdfPCell(new Phrase("Grade", times12));
                    cell41.Colspan = 1;
                    cell41.Border = 0;
                    prgStudentTable.AddCell(cell41);
                    PdfPCell cell51 = new PdfPCell(new Phrase("Building", times12));
                    cell51.Colspan = 1;
                    cell51.Border = 0;
                    prgStudentTable.AddCell(cell51);
                }
                foreach (System.Data.DataRow row in rows)
                {
                    string StudentName = row["Name"].ToString();
                    // The individual balance is formatted for every dependent but printed only in
                    // the pre-2016 layout.
                    string StudentBalance = string.Format("$ {0:f2}", Convert.ToDouble(row["Balance"]));
                    string StudentAdvisor = row["AdvisorName"].ToString();
                    string StudentGrade = row["Grade"].ToString();
                    string StudentBuilding = row["Building"].ToString();
                    PdfPCell cell11 = new PdfPCell(new Phrase(StudentName, times12));
                    cell11.Colspan = 3;
                    cell11.Border = 0;
                    prgStudentTable.AddCell(cell11);
                    if (school_year_as_of_fall < 2016)
                    {
                        PdfPCell cell21 = new PdfPCell(new Phrase(StudentBalance, times12));
                        cell21.Colspan = 2;
                        cell21.Border = 0;
                        prgStudentTable.AddCell(cell21);
                    }
                    PdfPCell cell31 = new PdfPCell(new Phrase(StudentAdvisor, times12));
                    cell31.Colspan = 3;
                    cell31.Border = 0;
                    prgStudentTable.AddCell(cell31);
                    PdfPCell cell41 = new PdfPCell(new Phrase(StudentGrade, times12));
                    cell41.Colspan = 1;
                    cell41.Border = 0;
                    prgStudentTable.AddCell(cell41);
                    PdfPCell cell51 = new PdfPCell(new Phrase(StudentBuilding, times12));
                    cell51.Colspan = 1;
                    cell51.Border = 0;
                    prgStudentTable.AddCell(cell51);
                }
                ct.AddElement(prgStudentTable);
                ct.AddElement(new Paragraph(multipliedLeading, "\n"));
                ct.Go();
            }
            BaseFont NORMAL_FONT = BaseFont.CreateFont("Times-Roman", BaseFont.CP1252, false);
            // Only notice rows advance iColNum and get the disclaimer, address block and page
            // break. A family and all its students therefore come out as a single notice.
            if (!isChild)
            {
                iColNum++;
                switch (MailingFormatMessageWithSchoolYear)
                {
                    case "1":  //  Format without school year and title symbols
                        // Layout "1": the disclaimer at kFedDisclaimerBottom, then a new page, so
                        // one notice per page with no address block.
                        DrawDisclaimerSection(cb, page, kFedDisclaimerBottom, cnn, year_code);
                        document.NewPage();
                        break;
                    case "2":  //  Format with full-size school year and title symbols
                        // Layout "2": the disclaimer uses the bottom position that leaves room for
                        // the address block drawn below.
                        DrawDisclaimerSection(cb, page, kFedDisclaimerWithAddressBottom, cnn, year_code);

                        //  Draw relocated sig_block, i.e., balance so that it shows in window envelope
                        cb.Rectangle(page.Width - 30, page.GetTop(537f), page.Width - 20, 1f);
                        cb.FillStroke();

                        //  Address block
                        //  Draw address information if available
                        if (strFamilyRefNum != "0" || strID != "Adult")
                        {
                            //  Big thanks to this post: http://stackoverflow.com/questions/2465363/calculating-font-height-to-vertical-center-text-without-font-metrics
                            float scaleFactor2 = 1.2f;
                            // The address block is skipped only for standalone adult notices.
                            // Family notices print the contact's name and address; standalone
                            // student notices print the mailing contact's.
                            iTextSharp.text.Font font = FontFactory.GetFont("Times-Roman", basePointSize, iTextSharp.text.Font.NORMAL);
                            // The descent of the lowercase alphabet at the base size. Subtracting
                            // it from both edges of every line box shifts all the boxes by the
                            // same amount, so baselines sit alike in each slot.
                            float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", basePointSize);
                            string strName       = addressFirstName + " " + addressLastName;
                            string strAddress1    = strAddressLine1;
                            string strAddress2    = strAddressLine2;
                            string strCityState = strAddressLine3 + ", " + strAddressLine4 + "  " + strAddressLine5;
                            ct = new ColumnText(cb);
                            // Lines stack in 11-point slots measured down from the page top: name
                            // 730–741, then 741–752, 752–763 and 763–774. GetTop(741) is 792 − 741
                            // = 51 on LETTER, so the name box spans y 51–62 before the descent
                            // shift. The leading is 1.2 × 9 = 10.8. The name box is 275 points
                            // wide (85–360); the other lines are 135 wide (85–220).
                            ct.SetSimpleColumn(new Phrase(strName, font), 85f, page.GetTop(741f) - descent, 360f, page.GetTop(730f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                            ct.Go();
                            // Empty address lines collapse upward. With both address lines,
                            // city/state takes the fourth slot; with only one, the third. With
                            // neither, city/state still takes the third slot, leaving the second
                            // slot blank.
                            if (!(strAddress1.Length <= 0))
                            {
                                ct = new ColumnText(cb);
                                ct.SetSimpleColumn(new Phrase(strAddress1, font), 85f, page.GetTop(752f) - descent, 220f, page.GetTop(741f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                                ct.Go();
                                if (!(strAddress2.Length <= 0))
                                {
                                    ct = new ColumnText(cb);
                                    ct.SetSimpleColumn(new Phrase(strAddress2, font), 85f, page.GetTop(763f) - descent, 220f, page.GetTop(752f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                                    ct.Go();
                                    ct = new ColumnText(cb);
                                    ct.SetSimpleColumn(new Phrase(strCityState, font), 85f, page.GetTop(774f) - descent, 220f, page.GetTop(763f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                                    ct.Go();
                                }
                                else
                                {
                                    ct = new ColumnText(cb);
                                    ct.SetSimpleColumn(new Phrase(strCityState, font), 85f, page.GetTop(763f) - descent, 220f, page.GetTop(752f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                                    ct.Go();
                                }
                            }
                            else if (!(strAddress2.Length <= 0))
                            {
                                ct = new ColumnText(cb);
                                ct.SetSimpleColumn(new Phrase(strAddress2, font), 85f, page.GetTop(752f) - descent, 220f, page.GetTop(741f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                                ct.Go();
                                ct = new ColumnText(cb);
                                ct.SetSimpleColumn(new Phrase(strCityState, font), 85f, page.GetTop(763f) - descent, 220f, page.GetTop(752f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                                ct.Go();
                            }
                            else
                            {
                                ct = new ColumnText(cb);
                                ct.SetSimpleColumn(new Phrase(strCityState, font), 85f, page.GetTop(763f) - descent, 220f, page.GetTop(752f) - descent, scaleFactor2 * (float)Convert.ToDouble(9), Element.ALIGN_LEFT);
                                ct.Go();
                            }
                        }
                        // Each layout "2" notice ends its own page, so the next notice starts on a
                        // fresh sheet.
                        document.NewPage();
                        break;
                    case "3":  //  Format with reduced school year and title symbols
                        // This runs after the increment. An odd count is the first notice on the
                        // sheet: its disclaimer is raised by half the page height and no page
                        // break follows. An even count is the second: its disclaimer sits at the
                        // bottom and a new page starts. Example: notice 1 goes in the upper half,
                        // notice 2 in the lower half, then a new page.
                        if (iColNum % 2 == 1)
                        {
                            DrawDisclaimerSection(cb, page, page.Height / 2 + kFedDisclaimerBottom, cnn, year_code);
                        }
                        else
                        {
                            DrawDisclaimerSection(cb, page, kFedDisclaimerBottom, cnn, year_code);
                            document.NewPage();
                        }
                        break;
                    // Any other layout value draws nothing extra and starts no new page, so later
                    // notices would be drawn on the same page.
                    default:
                        break;
                }
            }
        }

        // With no rows, an alert script is registered on the page and a "." paragraph is added so
        // the document has content when closed. The temporary file is then deleted and no PDF is
        // sent.
        if (sortedCsvDT.Rows.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder),
                                        "NoMatchScript",
                                        "<script language='javascript'>alert('No notices matched the selection criteria.'); </script>",
                                        false);
            document.Add(new Paragraph(multipliedLeading, "."));
            document.Close();
            System.IO.FileInfo rtvFile = new System.IO.FileInfo(attch);
            rtvFile.Delete();
        }
        else
        {
            // Closing finishes writing the PDF into the temporary file before it is read back for
            // the response.
            document.Close();
            //  Write the data to the response stream
            //  Big thanks to this thread: http://www.stackoverflow.com/a/31733308
            System.IO.FileInfo pdfFile = new System.IO.FileInfo(attch);
            // Clear drops any buffered page output so only the PDF is sent. The attachment
            // disposition makes the browser download it as LowBalanceNotice.pdf.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + strFilename);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(pdfFile.FullName);
            // Flush pushes the buffered file to the client before the temporary file is deleted.
            HttpContext.Current.Response.Flush();
            pdfFile.Delete();
            // End stops the page's processing by raising ThreadAbortException, so nothing after
            // this call runs in the request.
            HttpContext.Current.Response.End();
        }
    }
}
