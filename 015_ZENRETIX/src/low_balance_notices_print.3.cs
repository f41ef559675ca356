/*
 * Builds a printable lunch-account notice PDF for one family and sends it to the browser as a
 * download. The single method queries every student linked to the family, together with the
 * contact's address and balances. It reshapes those rows into a table with one family row followed
 * by one row per child. It then walks that table and draws a notice, with a dependents table, for
 * each family row. The layout value decides where the disclaimer, the fold or address marks and
 * the page breaks go. The PDF is written to a temporary file, which is deleted after it is sent or
 * when no rows match.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

public partial class low_balance_notices_print
{
    /// <summary>
    /// inFamRefNum is parsed as a number and selects the one family. school_year_as_of_fall is the
    /// fall calendar year of the school year, and it picks both the balance view and the shape of
    /// the dependents table. The method writes straight to the current HTTP response and reads the
    /// session, so it needs a live HttpContext.
    /// </summary>
    public  void Do_One_Fam_low_balance_notice_print(string inFamRefNum, short school_year_as_of_fall)
    {
        // The connection is only handed to GetStudentAdvisors and DrawDisclaimerSection; the
        // queries below go through RunSqlQuerywithDataTable instead.
        MySqlConnection mySqlConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Two-digit year pair: 2016 gives "1617", and 1999 gives "9900" because 2000 % 100 is 0.
        string schoolYearString = String.Format("{0:00}{1:00}", school_year_as_of_fall % 100,  (school_year_as_of_fall + 1) % 100);

        user_group_priv user_group_priv_object = CurrentUserSettings.GetCurrentUserPriv(9);
        // These table and view names are resolved at run time and concatenated into the SQL below,
        // so each must resolve to a valid identifier.
        string StudentTableName             = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentLunchTableName        = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string StudentLunchBalance_ViewName = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        string ContactsTableName            = "Contacts";
        string StuContactsRefTablename      = "StuContactRef";
        string FamilyLunchBalance_ViewName  = "";
        if (school_year_as_of_fall < 2016)                                                              // school year 2016 and beyond use the family lunch balance view
            FamilyLunchBalance_ViewName   = SqlTableDefinitions.GetAYearTablename("ContactLunchBalance_View");
        else
            FamilyLunchBalance_ViewName   = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");

        // Fixed at "2", so only the address-window layout runs as written. The "1" and "3"
        // branches, and the 9-point font used for "3", apply only if this value is changed.
        string NoticeLayout         = "2";                                                              // 1 for standard paper
        string SysInfo_LunchNoticeMsg   = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg");
        string strSql               = "SELECT LunchNoticeMessage FROM " + SysInfo_LunchNoticeMsg + ";";

        // Takes the message from the first row of the message table; if that table has no rows,
        // Rows[0] throws before any PDF work begins.
        string DefaultLowBalMessage = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSql).Rows[0]["LunchNoticeMessage"].ToString();

        // dtFullFamily flattens the query into a family row (ID "Family", IsChild false) followed
        // by one row per child. The PDF loop relies on that order and on IsChild to tell the two
        // kinds apart.
        DataTable  dtFullFamily = new DataTable();
        DataColumn dc;

        // family v hash
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "FamRefNum";
        dtFullFamily.Columns.Add(dc);

        // first column is id (either Adult or Student)
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ID";
        dtFullFamily.Columns.Add(dc);

        // second column is Name (either Family or Student)
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Name";
        dtFullFamily.Columns.Add(dc);

        //  'third column Balance double

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Balance";
        dtFullFamily.Columns.Add(dc);

        //  'fourth column Grade string

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade";
        dtFullFamily.Columns.Add(dc);

        // 'fifth column Sort int
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "GradeSort";
        dtFullFamily.Columns.Add(dc);

        // 'sixth column Sort int
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "GradeSortChildren";
        dtFullFamily.Columns.Add(dc);


        //  seventh column Building string
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Building";
        dtFullFamily.Columns.Add(dc);

        // eighth column Is fed Member bool

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "IsMember";
        dtFullFamily.Columns.Add(dc);

        //  ninth column Is child bool

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        dc.ColumnName = "IsChild";
        dtFullFamily.Columns.Add(dc);

        // tenth column family  First    string

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactFirstName";
        dtFullFamily.Columns.Add(dc);

        //  eleventh column family   Last    string

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactLastName";
        dtFullFamily.Columns.Add(dc);

        // address thirteenth to sixteenth: Contact Address (1), (2), City, St  string
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactAddress";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactAddress2";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactCity";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactState";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ContactZip";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentFirstName";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentLastName";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AdvisorName";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // AdvisorNameSort copies the advisor from the family's first query row onto every row of
        // that family, whatever each child's own advisor is.
        dc.ColumnName = "AdvisorNameSort";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LunchStatus";
        dtFullFamily.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "CalculatedBalance";
        dtFullFamily.Columns.Add(dc);

        long lSelectedFamRefNum;
        // A non-numeric inFamRefNum leaves lSelectedFamRefNum at 0, so the query then filters on
        // FamRefNum = 0.
        long.TryParse(inFamRefNum, out lSelectedFamRefNum);

        // Returns one row per student linked to the contact through StuContactRef records of type
        // 7. The LEFT JOINs keep students who have no lunch or balance rows, and IFNULL turns
        // their missing balances into 0.00 cast to two decimals. Grade 98 forces LunchStatus 'A'.
        // Sorting by Grade puts the lowest grade first, which the loop uses for GradeSort.
        // AdvisorName starts as 20 spaces.
        DataTable dtQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                         "  scr.FamRefNum" +
                                                                         " , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                                                                         " , c.LastName AS ContactLastName" +
                                                                         " , c.FirstName AS ContactFirstName" +
                                                                         " , c.Address" +
                                                                         " , c.Address2" +
                                                                         " , c.City" +
                                                                         " , c.State " +
                                                                         " , c.Zip "+
                                                                         " , CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance" +
                                                                         " , s.IsMember" +
                                                                         " , s.StudentID" +
                                                                         " , s.StuRefNum" +
                                                                         " , s.LastName AS StudentLastName" +
                                                                         " , s.FirstName AS StudentFirstName" +
                                                                         " , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                                                                         " , s.HomeRoom" +
                                                                         " , SPACE(20) AS AdvisorName " +
                                                                         " , s.DbBuildingNumber" +
                                                                         " , (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
                                                                         " , CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                                                                         " , s.Grade" +
                                                                         " , 0.0 AS CalculatedBalance" +
                                                                         " FROM " + ContactsTableName   + " c " +
                                                                         " JOIN " + StuContactsRefTablename + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7" +
                                                                         " JOIN " + StudentTableName        + " s   ON scr.StuRefNum = s.StuRefNum " +
                                                                         " LEFT JOIN " + FamilyLunchBalance_ViewName + " clb ON clb.FamRefNum = c.FamRefNum" +
                                                                         " LEFT JOIN " + StudentLunchTableName        + " sl ON sl.StuRefNum = s.StuRefNum" +
                                                                         " LEFT JOIN " + StudentLunchBalance_ViewName + " slb ON slb.StuRefNum = s.StuRefNum" +

                                                                         " WHERE c.FamRefNum = " + lSelectedFamRefNum + " ORDER BY c.FamRefNum, s.Grade ASC;");
        // dtQuery is replaced by the returned table, which must still carry every column the loop
        // below reads, including AdvisorName.
        dtQuery = GetStudentAdvisors(dtQuery, schoolYearString, mySqlConnection);        // only filled for the building num that is the call the function originates agt

        // These are carried across loop iterations: set from the first row of each family and
        // copied onto that family's later child rows.
        int intFam_Grade            = 0;
        string strFam_AdvisorName   = "";

        // Rows arrive ordered by FamRefNum, so a change from the previous row's FamRefNum marks a
        // new family. For that row both a Family row and the first child row are added; later rows
        // of the same family add only a child row.
        for (int i=0; i<dtQuery.Rows.Count; i++)
        {
            DataRow drNewRow;
            DataRow drFamRow;
            long lCurrFamRefNum;
            long lLastFamRefNum;

            drNewRow = dtFullFamily.NewRow();
            // drFamRow is built fresh on every pass and always added as a child row; drNewRow is
            // added only when a new family starts.
            drFamRow = dtFullFamily.NewRow();

            if (i == 0)
            {
                // 0 stands for "no previous family". A family whose FamRefNum is itself 0
                // therefore never counts as new, gets no Family row, and so produces no notice.
                lLastFamRefNum = 0;
            }
            else
            {
                lLastFamRefNum = Convert.ToInt64(dtQuery.Rows[i - 1]["FamRefNum"]);
            }

            lCurrFamRefNum = Convert.ToInt64(dtQuery.Rows[i]["FamRefNum"]);
            Convert.ToInt32(dtQuery.Rows[i]["Grade"]);

            drFamRow["FamRefNum"] = dtQuery.Rows[i]["FamRefNum"].ToString();
            if (lCurrFamRefNum != lLastFamRefNum)
            {
                //contact first
                intFam_Grade        = Convert.ToInt32(dtQuery.Rows[i]["Grade"]);
                strFam_AdvisorName  = dtQuery.Rows[i]["AdvisorName"].ToString();

                drNewRow["FamRefNum"] = dtQuery.Rows[i]["FamRefNum"];

                drNewRow["ID"] = "Family";
                drNewRow["Name"] = dtQuery.Rows[i]["ContactName"];
                drNewRow["ContactFirstName"] = dtQuery.Rows[i]["ContactFirstName"].ToString();
                drNewRow["ContactLastName"]  = dtQuery.Rows[i]["ContactLastName"].ToString();
                drNewRow["StudentFirstName"] = "";
                drNewRow["StudentLastName"] = "";
                drNewRow["AdvisorName"] = dtQuery.Rows[i]["AdvisorName"].ToString();
                drNewRow["AdvisorNameSort"] = strFam_AdvisorName;
                // The Family row's balance is the family-level balance from the view chosen above,
                // not a sum of the children's balances.
                drNewRow["Balance"] = Convert.ToDouble(dtQuery.Rows[i]["ContactBalance"]);
                // Grade 0 and an empty Building mark this as the non-student row; LunchStatus is
                // left unset for it.
                drNewRow["Grade"] = 0;
                drNewRow["GradeSort"] = intFam_Grade;
                drNewRow["GradeSortChildren"] = 0;
                drNewRow["Building"] = "";
                drNewRow["IsMember"] = false;
                drNewRow["IsChild"] = false;
                drNewRow["ContactAddress"]      = dtQuery.Rows[i]["Address"].ToString();
                drNewRow["ContactAddress2"]     = dtQuery.Rows[i]["Address2"].ToString();
                drNewRow["ContactCity"]         = dtQuery.Rows[i]["City"].ToString();
                drNewRow["ContactState"]        = dtQuery.Rows[i]["State"].ToString();
                drNewRow["ContactZip"]          = dtQuery.Rows[i]["Zip"].ToString();

                dtFullFamily.Rows.Add(drNewRow);

                // first child
                drFamRow["ID"] = dtQuery.Rows[i]["StudentID"].ToString();
                drFamRow["Name"] = dtQuery.Rows[i]["StudentName"];
                drFamRow["ContactFirstName"] = dtQuery.Rows[i]["ContactFirstName"].ToString();
                drFamRow["ContactLastName"] = dtQuery.Rows[i]["ContactLastName"].ToString();
                drFamRow["StudentFirstName"] = dtQuery.Rows[i]["StudentFirstName"].ToString();
                drFamRow["StudentLastName"] = dtQuery.Rows[i]["StudentLastName"].ToString();
                drFamRow["AdvisorName"] = dtQuery.Rows[i]["AdvisorName"].ToString();
                drFamRow["AdvisorNameSort"] = strFam_AdvisorName;
                drFamRow["Balance"] = Convert.ToDouble(dtQuery.Rows[i]["StudentBalance"]);

                // Grade 98 rows show "A" as the grade and no advisor, overriding the AdvisorName
                // assigned a few lines above.
                if (Convert.ToInt32(dtQuery.Rows[i]["Grade"]) == 98)
                {
                    drFamRow["Grade"] = "A";
                    drFamRow["AdvisorName"] = "";
                }
                else
                {
                    drFamRow["Grade"] = dtQuery.Rows[i]["Grade"].ToString();
                    drFamRow["AdvisorName"] = dtQuery.Rows[i]["AdvisorName"].ToString();
                }

                drFamRow["GradeSort"] = intFam_Grade;
                drFamRow["Building"] = dtQuery.Rows[i]["DbBuildingNumber"].ToString();
                drFamRow["IsMember"] = Convert.ToBoolean(dtQuery.Rows[i]["IsMember"]);
                drFamRow["IsChild"] = true;
                drFamRow["LunchStatus"] = dtQuery.Rows[i]["LunchStatus"].ToString();

                dtFullFamily.Rows.Add(drFamRow);
            }
            else
            {
                // Builds the same child row as the first-child case, for the second and later
                // students of the family.
                drFamRow["ID"] = dtQuery.Rows[i]["StudentID"].ToString();
                drFamRow["Name"] = dtQuery.Rows[i]["StudentName"];
                drFamRow["ContactFirstName"] = dtQuery.Rows[i]["ContactFirstName"].ToString();
                drFamRow["ContactLastName"] = dtQuery.Rows[i]["ContactLastName"].ToString();
                drFamRow["StudentFirstName"] = dtQuery.Rows[i]["StudentFirstName"].ToString();
                drFamRow["StudentLastName"] = dtQuery.Rows[i]["StudentLastName"].ToString();
                drFamRow["AdvisorName"] = dtQuery.Rows[i]["AdvisorName"].ToString();
                drFamRow["AdvisorNameSort"] = strFam_AdvisorName;
                drFamRow["Balance"] = Convert.ToDouble(dtQuery.Rows[i]["StudentBalance"]);

                if (Convert.ToInt32(dtQuery.Rows[i]["Grade"]) == 98)
                {
                    drFamRow["Grade"] = "A";
                    drFamRow["AdvisorName"] = "";
                }
                else
                {
                    drFamRow["Grade"] = dtQuery.Rows[i]["Grade"].ToString();
                    drFamRow["AdvisorName"] = dtQuery.Rows[i]["AdvisorName"].ToString();
                }

                drFamRow["GradeSort"] = intFam_Grade;
                drFamRow["Building"] = dtQuery.Rows[i]["DbBuildingNumber"].ToString();
                drFamRow["IsMember"] = Convert.ToBoolean(dtQuery.Rows[i]["IsMember"]);
                drFamRow["IsChild"] = true;
                drFamRow["LunchStatus"] = dtQuery.Rows[i]["LunchStatus"].ToString();

                dtFullFamily.Rows.Add(drFamRow);
            }
        }
        // The DataView has no sort or filter, so ToTable copies the rows in insertion order and
        // each Family row stays ahead of its children.
        DataView dv = new DataView(dtFullFamily);

            DataTable dtFinal = dv.ToTable();

            string SchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            string SchoolDetails1 = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
            // A session "schoolSpecsYear" of 2016 gives "2016-2017"; a missing session value
            // converts to 0 and gives "0-1".
            string SchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
            // Month and day carry no leading zeros and the year has four digits, in month/day/year
            // order.
            string printDateString = System.DateTime.Now.Date.Month + "/" + System.DateTime.Now.Date.Day + "/" + System.DateTime.Now.Date.Year;
            string Message = DefaultLowBalMessage;

            string Title = "Lunch Account Notice";
            string ParaOne = "Dear ";
            string filename = "LowBalanceNotice.pdf";

            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
            // The PDF goes to a fresh temporary file so it can be sent with WriteFile and then
            // deleted; both exit paths below delete it.
            string TempFile = Path.GetTempFileName();
            System.IO.FileStream fs = new FileStream(TempFile, FileMode.Create);

            PdfWriter writer = PdfWriter.GetInstance(doc, fs);
            doc.Open();

            PdfContentByte cb = writer.DirectContent;
            // PDF coordinates start at the bottom-left. GetTop(n), GetBottom(n) and GetRight(n)
            // measure n points in from that edge, so on a 612 by 792 Letter page GetTop(30) is
            // 762.
            Rectangle pagesize = doc.PageSize;

            float fSize = 10;
            if (NoticeLayout == "3")
                fSize = 9;
            // Blank-line height is 1.2 × 10 = 12 points, or 10.8 points with the 9-point font.
            float fLineHieght = 1.2f * fSize;
            float fMultFactor = 1.2f;

            Font fonttimes = FontFactory.GetFont("Times-Roman", fSize, 0);

            Paragraph para1 = new Paragraph();
            Paragraph para2 = new Paragraph();
            Paragraph para3 = new Paragraph();
            Paragraph para4 = new Paragraph();
            Paragraph para5 = new Paragraph();
            Paragraph para6 = new Paragraph();
            Paragraph para7 = new Paragraph();
            Paragraph para9 = new Paragraph();
            LineSeparator separator = new LineSeparator();
            separator.Offset = -6f;

            // Counts the notices drawn; in layout "3" its parity picks the upper or lower half of
            // the sheet.
            int noticeCounter   = 0;    // For use with packed formats

            // Every row is visited, but only Family rows (IsChild false) draw a notice. Child rows
            // are reached through the Select call inside the family branch.
            for (int i = 0; i < dtFinal.Rows.Count; i++)
            {
                string strName          = dtFinal.Rows[i]["Name"].ToString();
                string strID            = dtFinal.Rows[i]["ID"].ToString();
                string strFamRef        = dtFinal.Rows[i]["FamRefNum"].ToString();
                string strfirstName     = dtFinal.Rows[i]["ContactFirstName"].ToString();
                string strlastName      = dtFinal.Rows[i]["ContactLastName"].ToString();
                string strAddress       = dtFinal.Rows[i]["ContactAddress"].ToString();
                string strAddress2      = dtFinal.Rows[i]["ContactAddress2"].ToString();
                string strCity          = dtFinal.Rows[i]["ContactCity"].ToString();
                string strState         = dtFinal.Rows[i]["ContactState"].ToString();
                string strZip           = dtFinal.Rows[i]["ContactZip"].ToString();
                string strBalance       = string.Format("$ {0:f2}", Convert.ToDouble(dtFinal.Rows[i]["Balance"]));
                bool boolIsChild        = Convert.ToBoolean(dtFinal.Rows[i]["IsChild"]);
                string strAdvisorName   = dtFinal.Rows[i]["AdvisorName"].ToString();
                string strGrade         = dtFinal.Rows[i]["Grade"].ToString();
                string strBuilding      = dtFinal.Rows[i]["Building"].ToString();
                string strStudentFirstName = dtFinal.Rows[i]["StudentFirstName"].ToString();
                string strStudentLastName = dtFinal.Rows[i]["StudentLastName"].ToString();
                ParaOne = "Dear ";
                // A new ColumnText per row draws onto the shared direct content; nothing is
                // rendered until Go is called.
                iTextSharp.text.pdf.ColumnText cb1 = new ColumnText(cb);
                if (NoticeLayout == "3")                                                                                    // packed format section
                {
                    // noticeCounter is raised only after a notice is drawn, so the first notice
                    // (counter 0) goes in the top half and the second (counter 1) in the bottom
                    // half. On a 792-point page the lower band runs from y 65 to 366 and the upper
                    // band from 461 to 762.
                    if (noticeCounter % 2 == 1)                                                                             // Set page in which to draw notice (Odd page)
                    {
                        cb1.SetSimpleColumn(30, pagesize.GetBottom(65), pagesize.GetRight(30), pagesize.GetTop(pagesize.Height / 2f + 30));      // 1 page one (bottom)
                    }
                    else                                                                                                    // Set page in which to draw notice (Even page)
                    {
                        cb1.SetSimpleColumn(30, pagesize.GetBottom(pagesize.Height / 2f + 65), pagesize.GetRight(30), pagesize.GetTop(30));      // 2nd page one (top)
                    }
                }
                else
                {
                    // Full-page column: x from 30 to 582 and y from 65 to 762 on Letter.
                    cb1.SetSimpleColumn(30, pagesize.GetBottom(65), pagesize.GetRight(30), pagesize.GetTop(30));
                }

                if (boolIsChild == false)
                {
                    para1 = new Paragraph(printDateString, fonttimes);
                    para1.Alignment = Element.ALIGN_RIGHT;
                    para1.MultipliedLeading = fMultFactor;
                    cb1.AddElement(para1);

                    // School name, city/state/zip and school year share one line, separated by
                    // runs of spaces.
                    para2 = new Paragraph(SchoolName + "          " + SchoolDetails1 + "          " + SchoolYear, fonttimes);
                    para2.Alignment = Element.ALIGN_LEFT;
                    para2.MultipliedLeading = fMultFactor;
                    cb1.AddElement(para2);

                    // blank line
                    if (NoticeLayout != "3")                                                                                    // packed format needs to cut out newlines to fewer lines can be used
                    { cb1.AddElement(new Paragraph(fLineHieght, "\n")); }

                    para3 = new Paragraph(Title, fonttimes);
                    para3.Alignment = Element.ALIGN_LEFT;
                    para3.MultipliedLeading = fMultFactor;
                    cb1.AddElement(para3);

                    // blank line
                    cb1.AddElement(new Paragraph(fLineHieght, "\n"));

                    // The greeting uses the contact's first and last name from the Family row, not
                    // a student's name.
                    para4 = new Paragraph(ParaOne + strfirstName + " " + strlastName + ",", fonttimes);
                    para4.Alignment = Element.ALIGN_LEFT;
                    para4.MultipliedLeading = fMultFactor;
                    cb1.AddElement(para4);

                    // blank line
                    cb1.AddElement(new Paragraph(fLineHieght, "\n"));


                    // Low Balance Warning Section
                    para6           = new Paragraph(Message, fonttimes);
                    para6.Alignment = Element.ALIGN_LEFT;
                    para6.MultipliedLeading = fMultFactor;
                    para6.KeepTogether      = true;         // iTextSharp 5.5.1 - Added 2016-04-07

                    // The whole message shares one column with everything else. Whatever does not
                    // fit between y 65 and the column top is not drawn by the single Go call
                    // below.
                    cb1.AddElement(para6);

                    // blank line
                    cb1.AddElement(new Paragraph(fLineHieght, "\n"));

                    Phrase para8    = new Phrase();
                    // The amount is the Family row's Balance, formatted with two decimals after "$
                    // "; for example, -3.5 becomes "$ -3.50".
                    Chunk bFamily   = new Chunk("Family Account Balance: ", fonttimes);
                    para8.Add(bFamily);
                    Chunk FamilyBal = new Chunk(strBalance, fonttimes);

                    para8.Add(FamilyBal);
                    cb1.AddElement(new Paragraph(para8));

                    // blank line
                    if (NoticeLayout != "3")                                                                                    // packed format needs to cut out newlines to fewer lines can be used
                    { cb1.AddElement(new Paragraph(fLineHieght, "\n")); }

                    // Column counts must equal the header colspans: 3 + 3 + 1 + 1 = 8 from 2016
                    // on, and 10 before that, when the two-wide Individual Balance column is
                    // added.
                    var table = new PdfPTable(8);

                    if (school_year_as_of_fall < 2016)
                    { table = new PdfPTable(10); }

                    // Uses the row's own FamRefNum text and compares the 'true' literal against
                    // the Boolean IsChild column, selecting the child rows added for this family.
                    string StudentFilterSQL = "FamRefNum = " + strFamRef + " AND IsChild = 'true'";
                    DataRow[] drForSubFamily = dtFinal.Select(StudentFilterSQL);

                    Phrase para10   = new Phrase();

                    // The header row is emitted only when the family has at least one child;
                    // otherwise an empty table is still added to the column.
                    if (drForSubFamily.Length > 0)
                    {
                        PdfPCell cell = new PdfPCell(new Phrase("Dependent", fonttimes));
                        cell.Colspan = 3;
                        cell.Border = 0;
                        table.AddCell(cell);

                        if (school_year_as_of_fall < 2016)
                        {
                            PdfPCell cell1 = new PdfPCell(new Phrase("Individual Balance", fonttimes));
                            cell1.Colspan = 2;
                            cell1.Border = 0;
                            table.AddCell(cell1);
                        }


                        PdfPCell cell2 = new PdfPCell(new Phrase("Advisor", fonttimes));
                        cell2.Colspan = 3;
                        cell2.Border = 0;
                        table.AddCell(cell2);

                        PdfPCell cell3 = new PdfPCell(new Phrase("Grade", fonttimes));
                        cell3.Colspan = 1;
                        cell3.Border = 0;
                        table.AddCell(cell3);

                        PdfPCell cell4 = new PdfPCell(new Phrase("Building", fonttimes));
                        cell4.Colspan = 1;
                        cell4.Border = 0;
                        table.AddCell(cell4);
                    }
                    foreach (DataRow dtr in drForSubFamily)
                    {
                        string strStuName           = dtr["Name"].ToString();
                        string strStuBalance        = string.Format("$ {0:f2}", Convert.ToDouble(dtr["Balance"]));
                        string strStuAdvisor        = dtr["AdvisorName"].ToString();
                        string strStuGrade          = dtr["Grade"].ToString();
                        string strStuBuilding       = dtr["Building"].ToString();

                        PdfPCell studentCell1       = new PdfPCell(new Phrase(strStuName, fonttimes));
                        studentCell1.Colspan        = 3;
                        studentCell1.Border         = 0;
                        table.AddCell(studentCell1);

                        // Per-student balances are shown only before 2016, matching the extra
                        // header cell and the ten-column table.
                        if (school_year_as_of_fall < 2016)
                        { 
                            PdfPCell studentCell2   = new PdfPCell(new Phrase(strStuBalance, fonttimes));
                            studentCell2.Colspan    = 2;
                            studentCell2.Border     = 0;
                            table.AddCell(studentCell2);
                        }

                        PdfPCell studentCell3   = new PdfPCell(new Phrase(strStuAdvisor, fonttimes));
                        studentCell3.Colspan    = 3;
                        studentCell3.Border     = 0;
                        table.AddCell(studentCell3);

                        PdfPCell studentCell4   = new PdfPCell(new Phrase(strStuGrade, fonttimes));
                        studentCell4.Colspan    = 1;
                        studentCell4.Border     = 0;
                        table.AddCell(studentCell4);


                        PdfPCell studentCell5   = new PdfPCell(new Phrase(strStuBuilding, fonttimes));
                        studentCell5.Colspan    = 1;
                        studentCell5.Border     = 0;
                        table.AddCell(studentCell5);
                    }
                    cb1.AddElement(table);

                    // blank line
                    cb1.AddElement(new Paragraph(fLineHieght, "\n"));

                    // Renders the notice body once; child rows never reach this point.
                    cb1.Go();

                }
                BaseFont bf = BaseFont.CreateFont("Times-Roman", BaseFont.CP1252, false);
                // Everything below runs once per notice and draws the page-level parts that differ
                // by layout.
                if (boolIsChild == false) // if child summary section
                {
                    noticeCounter++;
                    switch (NoticeLayout)
                    {
                        case "1":       // For Standard Paper Forms
                            // DrawDisclaimerSection gets the content byte and a bottom offset, so
                            // each layout positions the same disclaimer by passing a different
                            // offset.
                            DrawDisclaimerSection(cb, pagesize, kFedDisclaimerBottom, mySqlConnection, schoolYearString);

                            // Bottom left fold marker
                            cb.SaveState();
                            // SaveState and RestoreState keep this 0.5-point width from carrying
                            // over to later drawing. The mark runs from the right edge 25 points
                            // inward, 248 points above the bottom.
                            cb.SetLineWidth(0.5f);

                            cb.MoveTo(pagesize.GetRight(0), pagesize.GetBottom(248));
                            cb.LineTo(pagesize.GetRight(25), pagesize.GetBottom(248));
                            cb.Stroke();
                            cb.RestoreState();

                            // Each notice in layouts "1" and "2" ends with a page break, so one
                            // family notice fills one page.
                            doc.NewPage();
                            break;

                        case "2":       // For Standard Paper Forms
                            DrawDisclaimerSection(cb, pagesize, kFedDisclaimerWithAddressBottom, mySqlConnection, schoolYearString);

                            //  HORIZONTAL line
                            int iHorizontal_offset = 30;
                            // Fills a 1-point-high rectangle whose left edge is 30 points in from
                            // the right edge (x 582 on Letter) and 537 points below the top (y
                            // 255).
                            cb.Rectangle(pagesize.Width - iHorizontal_offset, pagesize.GetTop(537), pagesize.Width - (iHorizontal_offset - 10), 1);
                            cb.FillStroke();

                            //Address
                            if (strFamRef != "0" || strID != "Adult")
                            {
                                // Family rows carry ID "Family", so the test above passes for
                                // every notice drawn here.
                                float lineSpacing = 1.2f;
                                Font normalFont     = FontFactory.GetFont("Times-Roman", fSize, 0);     // Font - to calculate descent point for the BaseFont
                                // Each address band edge below subtracts this descent, measured
                                // for lowercase letters at fSize. The bands are 11 points tall,
                                // starting 730 points below the top.
                                float descent       = normalFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", fSize);
                                string address    = strfirstName + " " + strlastName;
                                string address2   = strAddress;
                                string address3   = strAddress2;
                                string address4   = strCity + ", " + strState + "  " + strZip;

                                // First line
                                cb1 = new ColumnText(cb);
                                // The name line is 275 points wide (x 85 to 360). The later lines
                                // are 135 points wide (x 85 to 220), with leading 1.2 × 9 = 10.8.
                                cb1.SetSimpleColumn(new Phrase(address, normalFont), 85, pagesize.GetTop(741) - descent, 360, pagesize.GetTop(730) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                cb1.Go();
                                // Empty address lines are skipped and the next line moves up a
                                // band. With Address empty and Address2 set, Address2 takes the
                                // 741–752 band and the city line takes 752–763.
                                if (address2.Length > 0)
                                {
                                    cb1 = new ColumnText(cb);
                                    cb1.SetSimpleColumn(new Phrase(address2, normalFont), 85, pagesize.GetTop(752) - descent, 220, pagesize.GetTop(741) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                    cb1.Go();

                                    if (address3.Length > 0)
                                    {
                                        // Result line
                                        cb1 = new ColumnText(cb);
                                        cb1.SetSimpleColumn(new Phrase(address3, normalFont), 85, pagesize.GetTop(763) - descent, 220, pagesize.GetTop(752) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                        cb1.Go();

                                        // Result line
                                        cb1 = new ColumnText(cb);
                                        cb1.SetSimpleColumn(new Phrase(address4, normalFont), 85, pagesize.GetTop(774) - descent, 220, pagesize.GetTop(763) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                        cb1.Go();
                                    }
                                    else
                                    {
                                        // Result line
                                        cb1 = new ColumnText(cb);
                                        cb1.SetSimpleColumn(new Phrase(address4, normalFont), 85, pagesize.GetTop(763) - descent, 220, pagesize.GetTop(752) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                        cb1.Go();
                                    }
                                }
                                else if (address3.Length > 0)
                                {
                                    // Result line
                                    cb1 = new ColumnText(cb);
                                    cb1.SetSimpleColumn(new Phrase(address3, normalFont), 85, pagesize.GetTop(752) - descent, 220, pagesize.GetTop(741) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                    cb1.Go();

                                    // Result line
                                    cb1 = new ColumnText(cb);
                                    cb1.SetSimpleColumn(new Phrase(address4, normalFont), 85, pagesize.GetTop(763) - descent, 220, pagesize.GetTop(752) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                    cb1.Go();
                                }
                                else
                                {
                                    // Result line
                                    cb1 = new ColumnText(cb);
                                    // With both street lines empty, the city line still sits in
                                    // the 752–763 band, so the 741–752 band stays blank.
                                    cb1.SetSimpleColumn(new Phrase(address4, normalFont), 85, pagesize.GetTop(763) - descent, 220, pagesize.GetTop(752) - descent, lineSpacing * Convert.ToSingle(9), Element.ALIGN_LEFT);
                                    cb1.Go();
                                }
                            }
                            // Start new page
                            doc.NewPage();
                            break;

                        case "3":       // For 2-on-1 gummed paper
                            // noticeCounter has already been raised for this notice, so 1 means
                            // the top-half notice was just drawn: its disclaimer is lifted by half
                            // the page height and no page break follows. On 2, the bottom-half
                            // disclaimer is drawn and a new page is started.
                            if (noticeCounter % 2 == 1)                                                                         // Odd page
                            {
                                DrawDisclaimerSection(cb, pagesize, pagesize.Height / 2f + kFedDisclaimerBottom, mySqlConnection, schoolYearString);
                            }
                            else                                                                                                // Even page
                            {
                                DrawDisclaimerSection(cb, pagesize, kFedDisclaimerBottom, mySqlConnection, schoolYearString);
                                doc.NewPage();
                            }
                            break;

                        default:
                            break;
                    }
                }
            }

            // No rows here means the query returned nothing for this family, so no notice was
            // drawn.
            if (dtFinal.Rows.Count == 0)
            {
                // No file is sent in this case; the message reaches the user as a client-side
                // alert registered on cph.
                ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No notices matched the selection criteria.'); </script>", false);

                // iText will not close a document that has no content, so a single "." is added
                // before the unused file is closed and deleted.
                doc.Add(new Paragraph(fLineHieght, "."));
                doc.Close();
                FileInfo tempfile = new FileInfo(TempFile);
                tempfile.Delete();

                return;
            }
            else
            {
                // Closing finishes the PDF in the temporary file before it is read back for the
                // response.
                doc.Close();
            }

            FileInfo FileToDisplay = new FileInfo(TempFile);
            HttpContext.Current.Response.Clear();
            // "attachment" makes the browser offer LowBalanceNotice.pdf as a download instead of
            // showing it inline.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(FileToDisplay.FullName);
            // Flush sends the written PDF to the client before the temporary file is deleted.
            HttpContext.Current.Response.Flush();
            FileToDisplay.Delete();
            // End stops the request, so no further page output is appended after the PDF.
            HttpContext.Current.Response.End();
    }
}
