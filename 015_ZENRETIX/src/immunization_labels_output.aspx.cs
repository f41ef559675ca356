/*
 * Builds a letter-size PDF of immunization labels for a chosen set of students and sends it to the
 * browser as a download. Do_immunization_labels_output reads the page's controls and turns them
 * into a SQL WHERE and ORDER BY clause. It runs one query for the students and one for their valid
 * immunization records, then passes both tables to LoadImmunizations. That method fills a string
 * table with one row per student, holding a header and a date line for each vaccine family; it
 * uses sortedDates to order each family's dates newest first and reduce their exemption codes to
 * one value, and createLabelStr to turn the dates into text. The main method then draws each row
 * into a two-column, five-row grid of cells in a temporary file, streams that file in the response
 * and deletes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.IO;
using System.Data;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;

using PrireTia;
using TelmeLio;
using Ionic.Zip;


/// <summary>
/// The only state shared between calls is the static AsOfToday string and the two constants; every
/// other value moves between the methods as parameters and return values.
/// </summary>
public class immunization_labels_output
{
    /// <summary>
    /// A static initializer runs once, when the type is first used, so every later request reuses
    /// that moment's date rather than the request time. The format is the full month name, a
    /// two-digit day, a comma with no following space, and the four-digit year.
    /// </summary>
    public static string AsOfToday = System.DateTime.Now.ToString("MMMM dd") + "," + System.DateTime.Now.Year.ToString();

    /// <summary>
    /// createLabelStr uses this as the per-family limit only when the count it is given is below
    /// one.
    /// </summary>
    public const int kMaxNumImmunizationsPerLabelLine = 6;
    /// <summary>
    /// sortedDates returns this value, as a string, when a family's records carry differing
    /// exemption codes; LoadImmunizations then shows "*" in place of an exemption abbreviation.
    /// </summary>
    public const int kMultipleExemptions = 255;

    /// <summary>
    /// Expects cph to contain every named control it looks up. FindControl returns null for a
    /// missing id, so the cast or the property access that follows would throw. The method either
    /// registers a "no match" alert script and returns, or it replaces the whole HTTP response with
    /// the PDF and ends it.
    /// </summary>
    public void Do_immunization_labels_output(ContentPlaceHolder cph)
    {
        int userSecurityGroup = PrireTia.CurrentUserSettings.GetCurrentUserPriv(5);

        CheckBox cb_show_extra_immun = (CheckBox)cph.FindControl("cb_show_extra_immun");

        string studentTable = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");

        string gradeFrom = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
        string gradeTo = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;

    

        // Each range bound passes through SqlNumber, so only an integer string or the word NULL
        // reaches the SQL text; a blank box turns into NULL and the BETWEEN test matches no rows.
        string studentFrom = SqlNumber(((TextBox)cph.FindControl("txt_student_from")).Text);
        string studentTo = SqlNumber(((TextBox)cph.FindControl("txt_student_to")).Text);

        string advFrom = SqlNumber(((TextBox)cph.FindControl("txt_advisor_from")).Text);
        string advTo = SqlNumber(((TextBox)cph.FindControl("txt_advisor_to")).Text);

        Lic_Specs.GetABuildingSpecsByIndex(0);

        

        double startFrom = Convert.ToDouble(((TextBox)cph.FindControl("txt_top_margin")).Text);
        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "immunization_labels_top", startFrom.ToString());
        


        #region "build custom student select list"

        // The values from the custom list box are joined into a comma list for an IN clause and
        // for FIND_IN_SET. Each value is first reduced by SqlNumber, so items "12", "x", "7" give
        // "12,NULL,7". The final Remove drops the trailing comma and only runs when at least one
        // item exists.
        string lstStudents = "";
        string stu = "";
        System.Web.UI.WebControls.ListBox lbStudents = (System.Web.UI.WebControls.ListBox)cph.FindControl("lbox_student_sub");
        if (lbStudents.Items.Count > 0)
        {
            for (int i = 0; i < lbStudents.Items.Count; i++)
            {
                stu = SqlNumber(lbStudents.Items[i].Value);
                lstStudents = lstStudents + stu + ",";
            }
            lstStudents = lstStudents.Remove((lstStudents.Length - 1), 1);
        }

        #endregion

        // S selects a student ID range, R the hand-picked list, G a grade range and A a homeroom
        // range. Except for R, each mode also requires s.IsMember = 1.
        string selType = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
        string strWhereClause = "";
        string irderByClause = "ORDER BY ";

        switch (selType)
        {
            case "S":
                strWhereClause = "WHERE s.StudentID BETWEEN " + studentFrom + " AND " + studentTo + " AND s.IsMember = 1 ";
                irderByClause += " StudentName";
                break;
            case "R":
                strWhereClause = "WHERE s.StudentID IN (" + lstStudents + ") ";
                // MySQL FIND_IN_SET returns the 1-based position of the ID inside the comma list,
                // so the labels follow the order of the list box; list "12,7" puts student 12
                // first.
                irderByClause = irderByClause + "FIND_IN_SET(s.StudentID, '" + lstStudents + "');";
                break;
            case "G":
                strWhereClause = "WHERE s.IsMember = 1 ";

                // Kindergarten grade values carry a digit after the K that is compared with
                // s.KindergartenGroup. Substring(1, 1) takes that single digit, so a value shorter
                // than two characters would throw.
                if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
                {
                    // there is a grade level K
                    string strTemp1 = SqlNumber(gradeFrom.Substring(1, 1));
                    string strTemp2 = SqlNumber(gradeTo.Substring(1, 1));

                    if (strTemp1 != "0" && strTemp2 == "0")
                    {
                        // When the start digit is nonzero and the end digit is 0, the group range
                        // runs from the start digit up to 6 and also takes group 0. For example,
                        // "K2" to "K0" gives KindergartenGroup = 0 OR BETWEEN 2 AND 6, still
                        // limited to Grade 0.
                        strWhereClause = strWhereClause + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + strTemp1 + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Covers any other pair of kindergarten ends as a plain group range; "K1"
                        // to "K3" gives KindergartenGroup BETWEEN 1 AND 3 with Grade 0.
                        strWhereClause = strWhereClause + "AND s.KindergartenGroup BETWEEN " + strTemp1 + " AND " + strTemp2 + " AND s.Grade = 0 ";
                    }

                }
                else
                {
                    if (gradeFrom.Contains("K") || gradeTo.Contains("K"))
                    {
                        if (gradeFrom.Contains("K"))
                        {
                            string strTemp1 = SqlNumber(gradeFrom.Substring(1, 1));
                            if (strTemp1 != "0")
                            {
                                // Starts in kindergarten and ends in a numbered grade. "K3" to "4"
                                // takes groups 3 to 6 and group 0 (both at Grade 0), plus grades 1
                                // through 4.
                                strWhereClause = strWhereClause + "AND (((s.KindergartenGroup BETWEEN " + strTemp1 + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + SqlNumber(gradeTo) + ")) ";
                            }
                            else
                            {
                                // With start digit 0, only kindergarten group 0 is taken, plus
                                // grades 1 through the end grade.
                                strWhereClause = strWhereClause + "AND ((s.KindergartenGroup = " + strTemp1 + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + SqlNumber(gradeTo) + ")) ";
                            }

                        }
                        else
                        {
                            strWhereClause = strWhereClause + "AND s.Grade BETWEEN " + SqlNumber(gradeFrom) + " AND " + SqlNumber(gradeTo) + " ";
                        }
                    }
                    else
                    {
                        // Neither end is kindergarten. A range such as 3 to 5 becomes s.Grade
                        // BETWEEN 3 AND 5.
                        strWhereClause = strWhereClause + "AND s.Grade BETWEEN " + SqlNumber(gradeFrom) + " AND " + SqlNumber(gradeTo) + " ";
                    }
                }

                // Grade mode sorts by grade first and by name within each grade.
                irderByClause += " Grade, StudentName";
                break;
            case "A":
                // The advisor boxes bound s.Homeroom. The result sorts by the joined teacher name
                // and then by student name.
                strWhereClause = "WHERE s.Homeroom BETWEEN " + advFrom + " AND " + advTo + " AND s.IsMember = 1 ";
                irderByClause += " Teacher, StudentName";
                break;
        }

        // Only the students and teachers tables are resolved through GetAYearTablename; the
        // remaining four names are fixed literals placed into the SQL as they are.
        string teacherTable = TelmeLio.SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string stuContactRefOtherTable = "StuContactRefOther";
        string immunTableName = "Immunizations";
        string ref_immunTableName = "static_immunizations";
        string ref_immunExemptTableName = "static_immunizationexemptioncodes";


        // Every column is a string, so the drawing loop can print each value directly. A column
        // ending in "_h" holds a family's header text (name plus any exemption mark), and its
        // partner column holds the formatted dates. Columns that LoadImmunizations does not fill
        // stay DBNull, which ToString turns into empty text.
        DataTable strLabels = new DataTable();
        DataColumn dc;

        // create data structure -- create strings for the pdf fields to be printed
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "lbl_header";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Gender";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Birthdate";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "AsOfToday";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MMR_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MMR";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DTP_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DTP";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Td_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Td";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Tdap_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Tdap";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Polio_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Polio";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HepB_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HepB";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Hib_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Hib";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Var_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Var";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CPox_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CPox";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Mening_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Mening";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Pneumo_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Pneumo";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HepA_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HepA";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HPV_h";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HPV";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Abbreviation";
        strLabels.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Exemption";
        strLabels.Columns.Add(dc);


        #region "Get Student records to print on labels"

        string sql = "";
        string sql1 = "";

        // Both branches build the same two queries. Outside a district login, each query also
        // restricts s.DbBuildingNumber to the current building's lic_Number.
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            // Returns one row per student. Because scro and t are LEFT JOINed, a student without a
            // contact row or homeroom teacher still appears, with nulls in those columns. The
            // constant stu_index column is zero on every row.
            sql = "SELECT 000000 AS stu_index , s.StuRefNum , StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , s.DateOfBirth , s.Gender , t.Teacher , scro.MarssAlternateID FROM ";
            sql = sql + studentTable + " s ";
            sql = sql + "LEFT JOIN " + stuContactRefOtherTable + " scro ";
            sql = sql + "ON s.StuRefNum = scro.StuRefNum ";
            sql = sql + "LEFT JOIN " + teacherTable + " t ";
            sql = sql + "ON t.TeacherNumber = s.Homeroom ";
            sql = sql + strWhereClause;
            sql = sql + irderByClause;

            // Returns one row per immunization record. Each record is joined to its code row in
            // static_immunizations, which supplies the family flags (IsDTP, IsTd and so on), and
            // to its exemption row, which supplies IEAbrev.
            sql1 = "SELECT 000000 AS stu_index, s.StuRefNum , StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , s.DateOfBirth , s.Gender , t.Teacher , scro.MarssAlternateID , ";
            sql1 = sql1 + "i.StuRefNum AS immunStuRef , i.Date , i.Type As ImmuneType , i.DateType , i.IsValid , i.Exemption , ic.Abbreviation AS ABBV , ic.DTP AS IsDTP , ic.DTPTd AS IsDTPTd , ic.Td AS IsTd , ic.Pol AS IsPolio , ic.MMR AS IsMMR , ic.HepB AS IsHepB , ic.Hib AS IsHib , ic.Var AS IsVar , ic.Men AS IsMen , ic.Pneum AS IsPneum , ic.H1N1 AS IsH1N1 , ie.ExemptionID , ie.Abbreviation AS IEAbrev ";
            sql1 = sql1 + "FROM ";
            sql1 = sql1 + studentTable + " s ";
            sql1 = sql1 + "LEFT JOIN " + stuContactRefOtherTable + " scro ";
            sql1 = sql1 + "ON s.StuRefNum = scro.StuRefNum ";
            sql1 = sql1 + "LEFT JOIN " + teacherTable + " t ";
            sql1 = sql1 + "ON t.TeacherNumber = s.Homeroom ";
            sql1 = sql1 + "LEFT JOIN " + immunTableName + " i ";
            sql1 = sql1 + "ON s.StuRefNum = i.StuRefNum ";
            sql1 = sql1 + "LEFT JOIN " + ref_immunTableName + " ic ";
            sql1 = sql1 + "ON ic.ImmunizationCode = i.Type ";
            sql1 = sql1 + "LEFT JOIN " + ref_immunExemptTableName + " ie ";
            sql1 = sql1 + "ON i.Exemption = ie.ExemptionID ";
            sql1 = sql1 + strWhereClause;
            // Filtering on i.IsValid in the WHERE clause drops students who have no valid record
            // from this second result. They still get a label from the first query, with empty
            // date lines.
            sql1 = sql1 + " AND i.IsValid = 1 ";
            // REPLACE removes apostrophes from last names before sorting. Order here does not
            // decide date order, because sortedDates re-sorts each family's dates.
            sql1 = sql1 + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else
        {
            sql = "SELECT 000000 AS stu_index , s.StuRefNum , StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , s.DateOfBirth , s.Gender , t.Teacher , scro.MarssAlternateID FROM ";
            sql = sql + studentTable + " s ";
            sql = sql + "LEFT JOIN " + stuContactRefOtherTable + " scro ";
            sql = sql + "ON s.StuRefNum = scro.StuRefNum ";
            sql = sql + "LEFT JOIN " + teacherTable + " t ";
            sql = sql + "ON t.TeacherNumber = s.Homeroom ";
            sql = sql + strWhereClause;
            // Appended after strWhereClause, which already ends with a space, so it joins as an
            // extra AND condition.
            sql = sql + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
            sql = sql + irderByClause;

            sql1 = "SELECT 000000 AS stu_index, s.StuRefNum , StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade , s.DateOfBirth , s.Gender , t.Teacher , scro.MarssAlternateID , ";
            sql1 = sql1 + "i.StuRefNum AS immunStuRef , i.Date , i.Type As ImmuneType , i.DateType , i.IsValid , i.Exemption , ic.Abbreviation AS ABBV , ic.DTP AS IsDTP , ic.DTPTd AS IsDTPTd , ic.Td AS IsTd , ic.Pol AS IsPolio , ic.MMR AS IsMMR , ic.HepB AS IsHepB , ic.Hib AS IsHib , ic.Var AS IsVar , ic.Men AS IsMen , ic.Pneum AS IsPneum , ic.H1N1 AS IsH1N1 , ie.ExemptionID , ie.Abbreviation AS IEAbrev ";
            sql1 = sql1 + "FROM ";
            sql1 = sql1 + studentTable + " s ";
            sql1 = sql1 + "LEFT JOIN " + stuContactRefOtherTable + " scro ";
            sql1 = sql1 + "ON s.StuRefNum = scro.StuRefNum ";
            sql1 = sql1 + "LEFT JOIN " + teacherTable + " t ";
            sql1 = sql1 + "ON t.TeacherNumber = s.Homeroom ";
            sql1 = sql1 + "LEFT JOIN " + immunTableName + " i ";
            sql1 = sql1 + "ON s.StuRefNum = i.StuRefNum ";
            sql1 = sql1 + "LEFT JOIN " + ref_immunTableName + " ic ";
            sql1 = sql1 + "ON ic.ImmunizationCode = i.Type ";
            sql1 = sql1 + "LEFT JOIN " + ref_immunExemptTableName + " ie ";
            sql1 = sql1 + "ON i.Exemption = ie.ExemptionID ";
            sql1 = sql1 + strWhereClause;
            sql1 = sql1 + " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number;
            sql1 = sql1 + " AND i.IsValid = 1 ";
            sql1 = sql1 + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }

        #endregion

        // dtStudents decides how many labels are drawn and in what order. dtStudents_immun is only
        // searched per student inside LoadImmunizations.
        DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        DataTable dtStudents_immun = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql1);

        // The returned table is the same strLabels object, filled with one row per dtStudents row
        // in the same order. The drawing loop relies on this and indexes both tables with one
        // counter.
        DataTable dt_labels = LoadImmunizations(strLabels, dtStudents, dtStudents_immun, cb_show_extra_immun.Checked);

        string strFileName = "Immunization_Labels.pdf";
        int iFontSize = 8;
        float pdfWidth0 = 41f; // the left location
        float pdfHeight0 = 54f; // the top location
        // Positions are in PDF points. On a 612-point-wide letter page, two 288-point columns
        // starting at 41 end at 617. Five 144-point rows starting at 54 end at 774 of the page's
        // 792 height.
        float pdfLabelWidth = 288.0f; // the width of each label column
        float pdfLabelHeight = 144.0f; // the height of each label row

        Document doc = new Document(PageSize.LETTER); // portrait
        // The PDF is written to a new temporary file and sent from there later. The file is
        // deleted on both the empty path and the download path.
        string strLocalPdf = System.IO.Path.GetTempFileName();
        FileStream fsPdf = new FileStream(strLocalPdf, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(doc, fsPdf);
        doc.Open();
        // Helvetica with CP1252 encoding is a standard PDF font, so it is referenced rather than
        // embedded.
        iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);

        // rect gives the page top used to turn top-down offsets into PDF's bottom-up y values. cb
        // is the direct content layer the text is drawn on.
        Rectangle rect = doc.PageSize;
        PdfContentByte cb = writer.DirectContent;
        int l_count = dtStudents.Rows.Count;
        // The dropdowns are 1-based and are converted to a 0-based column (0 or 1) and row (0 to
        // 4), so the first label lands in the chosen cell of the first page.
        int iColumn = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_column")).SelectedValue) - 1;
        int iRow = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_row")).SelectedValue) - 1;

        #region "pdf setup"

        // page_count counts the pages started and is later the test for "nothing printed". doSkip
        // forces a page for the first label wherever the start cell is.
        int page_count = 0;
        bool doSkip = true;

        // iColumnCount is the row index into both dt_labels and dtStudents, not a grid column. The
        // grid position lives in iColumn and iRow.
        for (int iColumnCount = 0; iColumnCount < l_count; iColumnCount++)
        {
            // After the first label, a new page starts only when the cell position has wrapped
            // back to column 0, row 0. For example, 12 students starting at the first cell fill
            // one page of ten and put two on a second page, giving page_count 2.
            if (doSkip || (iColumn == 0 && iRow == 0))
            {
                doc.NewPage(); // create a new page
                page_count++;

            }
            doSkip = false;
            cb.BeginText();
            cb.SetFontAndSize(bf, iFontSize);

            // lbl_hdr holds the student name and lbl_stud holds the gender text, as filled in by
            // LoadImmunizations.
            string lbl_hdr = dt_labels.Rows[iColumnCount]["StudentName"].ToString();
            string lbl_stud = dt_labels.Rows[iColumnCount]["Gender"].ToString();
            string lb_date = dt_labels.Rows[iColumnCount]["Birthdate"].ToString();
            string as_today = dt_labels.Rows[iColumnCount]["AsOfToday"].ToString();
            string mmr_h = dt_labels.Rows[iColumnCount]["MMR_h"].ToString();
            string mmr = dt_labels.Rows[iColumnCount]["MMR"].ToString();
            string dtp_h = dt_labels.Rows[iColumnCount]["DTP_h"].ToString();
            string dtp = dt_labels.Rows[iColumnCount]["DTP"].ToString();
            string td_h = dt_labels.Rows[iColumnCount]["Td_h"].ToString();
            string td = dt_labels.Rows[iColumnCount]["Td"].ToString();
            string polio_h = dt_labels.Rows[iColumnCount]["Polio_h"].ToString();
            string polio = dt_labels.Rows[iColumnCount]["Polio"].ToString();
            string hepb_h = dt_labels.Rows[iColumnCount]["HepB_h"].ToString();
            string hepb = dt_labels.Rows[iColumnCount]["HepB"].ToString();
            string hib_h = dt_labels.Rows[iColumnCount]["Hib_h"].ToString();
            string hib = dt_labels.Rows[iColumnCount]["Hib"].ToString();
            string var_h = dt_labels.Rows[iColumnCount]["Var_h"].ToString();
            string var = dt_labels.Rows[iColumnCount]["Var"].ToString();
            string cpox_h = dt_labels.Rows[iColumnCount]["CPox_h"].ToString();
            string cpox = dt_labels.Rows[iColumnCount]["CPox"].ToString();
            string men_h = dt_labels.Rows[iColumnCount]["Mening_h"].ToString();
            string men = dt_labels.Rows[iColumnCount]["Mening"].ToString();
            string pneu_h = dt_labels.Rows[iColumnCount]["Pneumo_h"].ToString();
            string pneu = dt_labels.Rows[iColumnCount]["Pneumo"].ToString();
            string hepa_h = dt_labels.Rows[iColumnCount]["HepA_h"].ToString();
            string hepa = dt_labels.Rows[iColumnCount]["HepA"].ToString();
            string hpv_h = dt_labels.Rows[iColumnCount]["HPV_h"].ToString();
            string hpv = dt_labels.Rows[iColumnCount]["HPV"].ToString();


            // pdfRowsUsed is the line index for the left column of the label. iTheLine counts the
            // same lines so that the right-hand entries can be placed on a chosen line.
            int pdfRowsUsed = 0;
            int iTheLine = 0;
            int iSection = 1;

            // Label text is drawn at 7 points, so fLine is 7 × 1.1 = 7.7 points. With the extra
            // families shown, the twelfth line sits 11 × 7.7 = 84.7 points below the label top,
            // inside the 144-point cell.
            iFontSize = 7;
            cb.SetFontAndSize(bf, iFontSize);
            int iHeaderCount = 1;

            // The two spaces after "Born" are part of the printed text.
            string strBorn = "Born  " + lb_date;
            string strAsOf = "As of " + as_today;

            // Column 1 starts at 41 + 288 = 329. Row 4 starts at 54 + 4 × 144 = 630 below the page
            // top.
            float fLeft = pdfWidth0 + iColumn * pdfLabelWidth;
            float fTop = pdfHeight0 + iRow * pdfLabelHeight;
            float fLine = iFontSize * 1.1f;

            if (iSection < 2)
            {
                // rect.GetTop(offset) returns the page top minus the offset. The first line of the
                // first cell is therefore drawn at y = 792 − 54 = 738, and each later line is 7.7
                // lower.
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, lbl_hdr, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, lbl_stud, fLeft + 150f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, strBorn, fLeft + 180f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, strAsOf, fLeft, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, mmr_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, mmr, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dtp_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dtp, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, td_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, td, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, polio_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, polio, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepb_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepb, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hib_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hib, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, var_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                // The Var line does not advance iTheLine, so iTheLine stays at 8, the same line
                // index Var just used. CPox is therefore drawn on the Var line further right.
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, var, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);

                if (cb_show_extra_immun.Checked)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, men_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, men, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);

                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepa_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepa, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);

                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hpv_h, fLeft, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hpv, fLeft + 22f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                }


                iHeaderCount++;
                // CPox is placed 135 points right of the label edge with its dates at 157, on line
                // iTheLine (8), beside Var. The post-increment moves iTheLine to 9 for Pneumo.
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, cpox_h, fLeft + 135f, rect.GetTop(fTop + iTheLine * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, cpox, fLeft + 157f, rect.GetTop(fTop + iTheLine++ * fLine), 0);

                if (cb_show_extra_immun.Checked)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, pneu_h, fLeft + 135f, rect.GetTop(fTop + iTheLine * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, pneu, fLeft + 157f, rect.GetTop(fTop + iTheLine++ * fLine), 0);
                }
                if (iSection < 2)
                { iSection = 2; }
            }
            else
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, lbl_hdr, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, lbl_stud, fLeft + 325f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, strBorn, fLeft + 355f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, strAsOf, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, mmr_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, mmr, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dtp_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, dtp, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, td_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, td, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, polio_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, polio, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepb_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepb, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hib_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hib, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                iTheLine++;

                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, var_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, var, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);

                if (cb_show_extra_immun.Checked)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, men_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, men, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);

                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepa, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hepa, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);

                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hpv_h, fLeft + 175f, rect.GetTop(fTop + pdfRowsUsed * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, hpv, fLeft + 197f, rect.GetTop(fTop + pdfRowsUsed++ * fLine), 0);
                }


                iHeaderCount++;
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, cpox_h, fLeft + 315f, rect.GetTop(fTop + iTheLine * fLine), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, cpox, fLeft + 337f, rect.GetTop(fTop + iTheLine++ * fLine), 0);

                if (cb_show_extra_immun.Checked)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, pneu_h, fLeft + 315f, rect.GetTop(fTop + iTheLine * fLine), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, pneu, fLeft + 337f, rect.GetTop(fTop + iTheLine++ * fLine), 0);
                }
                if (iSection < 2)
                { iSection = 2; }
            }

            if (iHeaderCount > 2)
            {
                // next label position
                pdfRowsUsed = 0;
                iTheLine = 0;
                iHeaderCount = 1;
                iSection = 1;

                iColumn++;
                if (iColumn > 1)
                {
                    iColumn = 0;
                    iRow++;
                }

                if (iRow == 5)
                {
                    // new page
                    cb.EndText();
                    iRow = 0;

                    doc.NewPage();
                    page_count++;

                    cb.BeginText();
                    cb.SetFontAndSize(bf, iFontSize);
                }
            }


            // The font is set back to 8 points before the text block is closed. Each label is its
            // own BeginText/EndText pair.
            cb.SetFontAndSize(bf, 8);
            cb.EndText();

            // The position moves left to right and then down: column 0 to 1, then back to 0 on the
            // next row. With the last cell as the start, column 1 and row 4, the first label fills
            // that cell and the position wraps to 0,0, so the next label opens a page.
            iColumn++;
            if (iColumn == 2)
            {
                iRow++;
                iColumn = 0;
            }

            // Row 5 does not exist on the sheet, so the row wraps to 0. Together with the column
            // wrap this gives the 0,0 position that the top of the loop uses to start a new page.
            if (iRow == 5)
            {
                iRow = 0;
            }
        }

        #endregion

        #region "Process downloads"

        // The first label always starts a page, so page_count stays 0 only when the student query
        // returned no rows.
        if (page_count == 0)
        {
            // No Labels Were Printed
            ScriptManager.RegisterClientScriptBlock(
                (Control)cph,
                typeof(System.Web.UI.WebControls.ContentPlaceHolder),
                "NoMatchScript",
                "<script language='javascript'>" +
                "alert('No labels matched the selection criteria.'); " +
                "</script>",
                false
            );

            // The placeholder paragraph gives the document content, so closing it does not fail on
            // a document with no pages. The file is deleted right after.
            doc.Add(new Paragraph("."));
            doc.Close();

            new FileInfo(strLocalPdf).Delete();

            return;
        }

        // close the document
        doc.Close();

        FileInfo source = new FileInfo(strLocalPdf);
        // Clearing the response drops any page markup already buffered, so only PDF bytes follow
        // the attachment header.
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + strFileName);
        HttpContext.Current.Response.ContentType = "application/pdf";
        HttpContext.Current.Response.WriteFile(source.FullName);
        // Flushing sends the written file before the temporary copy is deleted on the next line.
        // Response.End then stops the rest of the page from writing to the response.
        HttpContext.Current.Response.Flush();
        source.Delete();
        HttpContext.Current.Response.End();

        #endregion
    }



    /// <summary>
    /// Fills dt_Loaded_immune, one new row per dt_Student row and in that order, and returns the
    /// same table. Each vaccine family follows the same steps: select this student's records by
    /// flag or type code, sort them and find the exemption with sortedDates, read an abbreviation,
    /// format the dates with createLabelStr, and build the header text.
    /// </summary>
    protected DataTable LoadImmunizations(DataTable dt_Loaded_immune, DataTable dt_Student, DataTable dt_stu_immunizations, bool isShowExtraImmunizationsChecked)
    {
        #region "var setup"

        // These counts are the maximum number of dates per family handed to createLabelStr; with
        // more dates than that, the line is shortened and ends in "N more".
        int iMMR_count = 3;
        int iDTP_count = 6;
        int iTd_count = 3;
        int iPolio_count = 6;
        int iHEPB_count = 4;
        int iHIB_count = 4;
        int iVAR_count = 2;
        int iCPOX_count = 1;
        int iHEPA_count = 2;
        int iHPV_count = 4;
        int iMEN_count = 2;
        int iPCV_count = 2;

        string stu_ref_num;
        string lname;
        string gender;
        string dob;
        string exemption = "";
        string filterStr;
        DataRow[] dr_immunizations;
        DataTable sorted;

        #endregion

        // Every label made in one process gets the same date text, taken from the static
        // AsOfToday.
        string today;
        today = AsOfToday;

        for (int i = 0; i < dt_Student.Rows.Count; i++)
        {
            // NewRow creates a row with this table's columns but does not add it. The row is only
            // added after all families are filled.
            DataRow dc = dt_Loaded_immune.NewRow();
            stu_ref_num = dt_Student.Rows[i]["StuRefNum"].ToString();

            lname = dt_Student.Rows[i]["StudentName"].ToString();
            gender = dt_Student.Rows[i]["Gender"].ToString();
            dob = dt_Student.Rows[i]["DateOfBirth"].ToString();
            


            string labels_stud = dt_Student.Rows[i]["StudentName"].ToString();
            dc["StudentName"] = labels_stud;
            // Only an exact "F" becomes Female; any other value, including empty, prints as Male.
            if (gender == "F")
            { gender = "Female"; }
            else
            { gender = "Male"; }
            dc["Gender"] = gender;
            // The date of birth is copied as the database value's own ToString text, without
            // reformatting.
            dc["Birthdate"] = dob;
            dc["AsOfToday"] = today;

            #region "filter immunizations

            // *****************************************************************************
            // This is where the data is loaded.  We are filtering for the specific 
            // Student Reference Number so that the data pulled is specific to the student
            // we are looking at.
            // *****************************************************************************

            string whereClause = "";
            string abbr = "";
            // DataTable.Select filters in memory. StuRefNum is written without quotes, so it is
            // compared as a number against the immunization rows of the second query.
            whereClause = "StuRefNum = " + stu_ref_num + " AND IsDTP = 1";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                // sortedDates returns the dates newest first and sets exemption to the shared
                // code, "0", or "255" when the codes differ.
                sorted = sortedDates(out exemption, dr_immunizations);
                // The abbreviation is read from the first selected record only. The "*" branch
                // below replaces it when the records do not share one code.
                abbr = dr_immunizations[0]["IEAbrev"].ToString();
                filterStr = createLabelStr(sorted, iDTP_count);
                dc["DTP"] = filterStr;
            }
            // If the student has no records for this family, exemption stays "" (not "0"), so this
            // branch runs with an empty abbr and the header is still "DTP ". Records with code "0"
            // also print plain. Any other shared code adds its abbreviation, and differing codes
            // add "*".
            if (exemption != "0")
            {
                if (exemption == kMultipleExemptions.ToString())
                { abbr = "*"; }
                dc["DTP_h"] = "DTP " + abbr;
            }
            else
            {
                dc["DTP_h"] = "DTP ";
            }
            


            whereClause = "StuRefNum = " + stu_ref_num + " AND IsTd = 1";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                sorted = sortedDates(out exemption, dr_immunizations);
                abbr = dr_immunizations[0]["IEAbrev"].ToString();
                filterStr = createLabelStr(sorted, iTd_count);
                dc["Td"] = filterStr;
            }
            if (exemption != "0")
            {
                if (exemption == kMultipleExemptions.ToString())
                { abbr = "*"; }
                // Td records print under the "Td/Tdap " header.
                dc["Td_h"] = "Td/Tdap " + abbr;
            }
            else
            {
                dc["Td_h"] = "Td/Tdap ";
            }

            whereClause = "StuRefNum = " + stu_ref_num + " AND IsMMR = 1";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                sorted = sortedDates(out exemption, dr_immunizations);
                abbr = dr_immunizations[0]["IEAbrev"].ToString();
                filterStr = createLabelStr(sorted, iMMR_count);
                dc["MMR"] = filterStr;
            }
            if (exemption != "0")
            {
                if (exemption == kMultipleExemptions.ToString())
                { abbr = "*"; }
                dc["MMR_h"] = "MMR " + abbr;
            }
            else
            {
                dc["MMR_h"] = "MMR ";
            }


            // Variety is matched by two type codes rather than by a flag column.
            whereClause = "StuRefNum = " + stu_ref_num + " AND (ImmuneType = 9 OR ImmuneType = 10)";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                sorted = sortedDates(out exemption, dr_immunizations);
                abbr = dr_immunizations[0]["IEAbrev"].ToString();
                filterStr = createLabelStr(sorted, iVAR_count);
                dc["Var"] = filterStr;
            }
            if (exemption != "0")
            {
                if (exemption == kMultipleExemptions.ToString())
                { abbr = "*"; }
                dc["Var_h"] = "Var " + abbr;
            }
            else
            {
                dc["Var_h"] = "Var ";
            }


            // CPox never takes an exemption mark. Its header is set to "CPox " whether or not
            // records exist.
            whereClause = "StuRefNum = " + stu_ref_num + " AND ImmuneType = 11";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                sorted = sortedDates(out exemption, dr_immunizations);
                filterStr = createLabelStr(sorted, iCPOX_count);
                dc["CPox"] = filterStr;
            }
            dc["CPox_h"] = "CPox ";


            whereClause = "StuRefNum = " + stu_ref_num + " AND IsHepB = 1";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                sorted = sortedDates(out exemption, dr_immunizations);
                abbr = dr_immunizations[0]["IEAbrev"].ToString();
                filterStr = createLabelStr(sorted, iHEPB_count);
                dc["HepB"] = filterStr;
            }
            if (exemption != "0")
            {
                if (exemption == kMultipleExemptions.ToString())
                { abbr = "*"; }
                dc["HepB_h"] = "HepB " + abbr;
            }
            else
            {
                dc["HepB_h"] = "HepB ";
            }

            whereClause = "StuRefNum = " + stu_ref_num + " AND IsHib = 1";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                sorted = sortedDates(out exemption, dr_immunizations);
                abbr = dr_immunizations[0]["IEAbrev"].ToString();
                filterStr = createLabelStr(sorted, iHIB_count);
                dc["Hib"] = filterStr;
            }
            if (exemption != "0")
            {
                if (exemption == kMultipleExemptions.ToString())
                { abbr = "*"; }
                dc["Hib_h"] = "Hib " + abbr;
            }
            else
            {
                dc["Hib_h"] = "Hib ";
            }

            whereClause = "StuRefNum = " + stu_ref_num + " AND IsPolio = 1";
            dr_immunizations = dt_stu_immunizations.Select(whereClause);
            exemption = "";
            abbr = "";
            if (dr_immunizations.Length > 0 && whereClause.Length != 0)
            {
                sorted = sortedDates(out exemption, dr_immunizations);
                abbr = dr_immunizations[0]["IEAbrev"].ToString();
                filterStr = createLabelStr(sorted, iPolio_count);
                dc["Polio"] = filterStr;
            }
            if (exemption != "0")
            {
                if (exemption == kMultipleExemptions.ToString())
                { abbr = "*"; }
                dc["Polio_h"] = "Polio " + abbr;
            }
            else
            {
                dc["Polio_h"] = "Polio ";
            }

            // With the checkbox off, the HepA, HPV, Pneumo and Mening columns are never set and
            // stay DBNull, which prints as empty text.
            if (isShowExtraImmunizationsChecked)
            {
                // HepA and HPV are matched by a single type code each, while Pneumo and Mening use
                // flag columns.
                whereClause = "StuRefNum = " + stu_ref_num + " AND ImmuneType = 12";
                dr_immunizations = dt_stu_immunizations.Select(whereClause);
                exemption = "";
                abbr = "";
                if (dr_immunizations.Length > 0 && whereClause.Length != 0)
                {
                    sorted = sortedDates(out exemption, dr_immunizations);
                    abbr = dr_immunizations[0]["IEAbrev"].ToString();
                    filterStr = createLabelStr(sorted, iHEPA_count);
                    dc["HepA"] = filterStr;
                }
                if (exemption != "0")
                {
                    if (exemption == kMultipleExemptions.ToString())
                    { abbr = "*"; }
                    dc["HepA_h"] = "HepA " + abbr;
                }
                else
                {
                    dc["HepA_h"] = "HepA ";
                }

                whereClause = "StuRefNum = " + stu_ref_num + " AND ImmuneType = 20";
                dr_immunizations = dt_stu_immunizations.Select(whereClause);
                exemption = "";
                abbr = "";
                if (dr_immunizations.Length > 0 && whereClause.Length != 0)
                {
                    sorted = sortedDates(out exemption, dr_immunizations);
                    abbr = dr_immunizations[0]["IEAbrev"].ToString();
                    filterStr = createLabelStr(sorted, iHPV_count);
                    dc["HPV"] = filterStr;
                }
                if (exemption != "0")
                {
                    if (exemption == kMultipleExemptions.ToString())
                    { abbr = "*"; }
                    dc["HPV_h"] = "HPV " + abbr;

                }
                else
                {
                    dc["HPV_h"] = "HPV ";
                }

                whereClause = "StuRefNum = " + stu_ref_num + " AND IsPneum = 1";
                dr_immunizations = dt_stu_immunizations.Select(whereClause);
                exemption = "";
                abbr = "";
                if (dr_immunizations.Length > 0 && whereClause.Length != 0)
                {
                    sorted = sortedDates(out exemption, dr_immunizations);
                    abbr = dr_immunizations[0]["IEAbrev"].ToString();
                    filterStr = createLabelStr(sorted, iPCV_count);
                    dc["Pneumo"] = filterStr;
                }
                if (exemption != "0")
                {
                    if (exemption == kMultipleExemptions.ToString())
                    { abbr = "*"; }
                    dc["Pneumo_h"] = "Pneumo " + abbr;
                }
                else
                {
                    dc["Pneumo_h"] = "Pneumo ";
                }


                whereClause = "StuRefNum = " + stu_ref_num + " AND IsMen = 1";
                dr_immunizations = dt_stu_immunizations.Select(whereClause);
                exemption = "";
                abbr = "";
                if (dr_immunizations.Length > 0 && whereClause.Length != 0)
                {
                    sorted = sortedDates(out exemption, dr_immunizations);
                    abbr = dr_immunizations[0]["IEAbrev"].ToString();
                    filterStr = createLabelStr(sorted, iMEN_count);
                    dc["Mening"] = filterStr;
                }
                if (exemption != "0")
                {
                    if (exemption == kMultipleExemptions.ToString())
                    { abbr = "*"; }
                    dc["Mening_h"] = "Mening " + abbr;
                }
                else
                {
                    dc["Mening_h"] = "Mening ";
                }
            }
            // The row is added only after all families are filled, so the label table keeps the
            // same row order as dt_Student.
            dt_Loaded_immune.Rows.Add(dc);
        }
        #endregion


        return dt_Loaded_immune;
    }

    /// <summary>
    /// dt_dates must be ordered newest first, as sortedDates returns it. Each date prints as
    /// MM.dd.yy after four spaces. When the count fits within maxPerLine, all dates print oldest to
    /// newest. When it does not, a shortened list ends with "   N more", where N = count −
    /// maxPerLine + 1.
    /// </summary>
    protected string createLabelStr(DataTable dt_dates, int maxPerLine)
    {
        string labelStr = "";
        int l_count = dt_dates.Rows.Count;
        string strS = "";
        if (maxPerLine < 1)
        {
            maxPerLine = kMaxNumImmunizationsPerLabelLine;
        }


        // Shortened output is used only when there are more dates than the limit; for example,
        // three MMR dates with a limit of three take the full-list branch.
        if (maxPerLine < l_count)
        {
            // max is less than count of immunization dates
            if (maxPerLine >= l_count - 2)
            {
                strS = dt_dates.Rows[0]["immune_date"].ToString();
                DateTime labelDate = (DateTime)dt_dates.Rows[0]["immune_date"];
                strS = labelDate.Month.ToString() + "." + labelDate.Day.ToString() + "." + labelDate.Year.ToString();
                // Only this last assignment is used, giving two-digit month, day and year
                // separated by dots. The cast in the line above requires the column to hold a
                // DateTime, which sortedDates guarantees.
                strS = labelDate.ToString("MM.dd.yy");

                labelStr = labelStr + "    " + strS;
            }
            else
            {
                int iCounter = 0;
                // Walks from the oldest row (the last index) toward newer ones while maxPerLine <
                // i − 1. With a limit of 3 and 7 dates it writes rows 6 and 5 and stops at i = 4,
                // then adds "5 more".
                for (int i = l_count - 1; maxPerLine < i - 1; i--)
                {
                    strS = dt_dates.Rows[i]["immune_date"].ToString();
                    DateTime labelDate = (DateTime)dt_dates.Rows[i]["immune_date"];
                    strS = labelDate.Month.ToString() + "." + labelDate.Day.ToString() + "." + labelDate.Year.ToString();
                    strS = labelDate.ToString("MM.dd.yy");
                    labelStr = labelStr + "    " + strS;
                    iCounter++;

                    // Setting i to maxPerLine − 1 ends the loop after the following decrement.
                    // With a limit of 1 and five dates, it stops after the two oldest dates, and
                    // "5 more" follows.
                    if (iCounter > maxPerLine)
                    {
                        i = maxPerLine - 1;
                    }

                }
            }

            //create count of remaining dates
            labelStr = labelStr + "   " + (l_count - maxPerLine + 1).ToString() + " more";
        }
        else
        {
            // write out each date in collection
            for (int i = 0; i < l_count; i++)
            {
                // The table is newest first and each date is put in front of the text built so
                // far, so the finished text reads oldest to newest. Dates C, B, A (newest first)
                // become "    A    B    C".
                strS = dt_dates.Rows[i]["immune_date"].ToString();
                DateTime labelDate = (DateTime)dt_dates.Rows[i]["immune_date"];
                strS = labelDate.Month.ToString() + "." + labelDate.Day.ToString() + "." + labelDate.Year.ToString();
                strS = labelDate.ToString("MM.dd.yy");

                labelStr = "    " + strS + labelStr;
            }

        }


        return labelStr;
    }
    /// <summary>
    /// Maps nine family codes to slot numbers and returns whether the code was known. The slot
    /// values run 1, then 3 through 10, so no code maps to 2. For example, 108 gives slot 3 and
    /// true, while a code not listed gives 0 and false.
    /// </summary>
    protected bool GetComplianceGroupSlotFromFamilyCode(int theFamilyCode, out int theComplianceGroup)
    {
        bool result = true;
        theComplianceGroup = 0;

        int kComplianceGroupSlot_1 = 1;
        int kComplianceGroupSlot_2 = 3;
        int kComplianceGroupSlot_3 = 4;
        int kComplianceGroupSlot_4 = 5;
        int kComplianceGroupSlot_5 = 6;
        int kComplianceGroupSlot_6 = 7;
        int kComplianceGroupSlot_7 = 8;
        int kComplianceGroupSlot_8 = 9;
        int kComplianceGroupSlot_9 = 10;

        // The cases follow the slot order, not numeric order, which is why 108 sits second and 105
        // last.
        switch (theFamilyCode)
        {
            case 101:
                theComplianceGroup = kComplianceGroupSlot_1;
                break;
            case 108:
                theComplianceGroup = kComplianceGroupSlot_2;
                break;
            case 103:
                theComplianceGroup = kComplianceGroupSlot_3;
                break;
            case 104:
                theComplianceGroup = kComplianceGroupSlot_4;
                break;
            case 109:
                theComplianceGroup = kComplianceGroupSlot_5;
                break;
            case 110:
                theComplianceGroup = kComplianceGroupSlot_6;
                break;
            case 107:
                theComplianceGroup = kComplianceGroupSlot_7;
                break;
            case 106:
                theComplianceGroup = kComplianceGroupSlot_8;
                break;
            case 105:
                theComplianceGroup = kComplianceGroupSlot_9;
                break;
            default:
                theComplianceGroup = 0;
                result = false;
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns a one-column DateTime table with the records' dates sorted newest first, with time
    /// of day dropped. Through the out parameter it also reports the records' exemption code: the
    /// code itself when all records share one, kMultipleExemptions as a string when they differ,
    /// and "0" when there are no records.
    /// </summary>
    protected DataTable sortedDates(out string exemption, DataRow[] dr_immunizations)
    { 
        DataTable dt = new DataTable();
        exemption = "0";
        DataColumn dc;
        DataRow dr;
        bool isDiff = false;

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.DateTime");
        dc.ColumnName = "immune_date";
        dt.Columns.Add(dc);

        // The first record's code is the reference that every record, the first included, is
        // compared against in the loop.
        if (dr_immunizations.Length != 0)
        {
            exemption = dr_immunizations[0]["Exemption"].ToString(); // just exemption from the first immunization
        }
        for (int i = 0; i < dr_immunizations.Length; i++)
        {
            // A single differing code anywhere marks the whole set; the sentinel replaces the code
            // only after the loop ends.
            if (dr_immunizations[i]["Exemption"].ToString() != exemption)
            { isDiff = true; }
            dr = dt.NewRow();
            bool wasInserted = false;
            // The stored date text is reformatted by GalmeNia.Common_thread_safe and parsed into a
            // MySqlDateTime. Only its year, month and day are kept. A zero month, day or year
            // would make the DateTime constructor throw.
            string dateValueInMySqlFormat = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dr_immunizations[i]["Date"].ToString());
            MySql.Data.Types.MySqlDateTime m_immuneDate = new MySql.Data.Types.MySqlDateTime(dateValueInMySqlFormat);
            DateTime localDate2 = new DateTime(m_immuneDate.Year, m_immuneDate.Month, m_immuneDate.Day);
            dr["immune_date"] = localDate2;

            // The first date starts the list. Each later date goes through the insertion scan
            // below, so the table stays in descending order after every step.
            if (dt.Rows.Count == 0)
            {
                //fresh list, first record
                dt.Rows.Add(dr);
            }
            else
            {
                // Each stored date is converted back through the same string route before it is
                // compared, so both sides of the comparison are whole-day values.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string fieldValueInMySqlFormat = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt.Rows[j]["immune_date"].ToString());
                    MySql.Data.Types.MySqlDateTime m_date = new MySql.Data.Types.MySqlDateTime(fieldValueInMySqlFormat);
                    DateTime localDate = new DateTime(m_date.Year, m_date.Month, m_date.Day);
                    // The new date is inserted before the first stored date that is earlier than
                    // it. Arrivals B, A, C (A earliest, C latest) give [B], then [B, A], then [C,
                    // B, A]. A date equal to stored ones goes after them.
                    if (localDate.CompareTo(localDate2) < 0)
                    {
                        //later
                        dt.Rows.InsertAt(dr, j);
                        wasInserted = true;
                        break;
                    }

                }
                // No stored date was earlier, so the new date is the oldest so far and goes at the
                // end.
                if (!wasInserted)
                {
                    //latest
                    dt.Rows.Add(dr);
                }

            }

        }

        if (isDiff)
        { exemption = kMultipleExemptions.ToString(); }

        return dt;
    }


    /// <summary>
    /// Returns true only for grade levels 10 through 12 inclusive; 9 and 13 both return false.
    /// </summary>
    protected bool StuExemptFromWriting(int gradeLvl)
    {
        bool result = false;
        if (gradeLvl >= 10 && gradeLvl <= 12)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Returns the trimmed input when it parses as a 64-bit integer, otherwise the SQL keyword
    /// NULL. NumberStyles.Integer accepts surrounding spaces and a leading sign, so " 42 " gives
    /// "42" and "-5" gives "-5". An empty string, null, "4.5" and "abc" all give "NULL".
    /// </summary>
    protected static string SqlNumber(string value)
    {
        long number;
        if (value != null && long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
        {
            return value.Trim();
        }
        // A NULL bound in BETWEEN or IN matches no row, so a bad number selects nothing instead of
        // breaking the statement.
        return "NULL";
    }
}
