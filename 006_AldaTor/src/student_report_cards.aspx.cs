/*
 * Builds student mailing-label PDFs and supporting lookups for a student list page. Each of the
 * three label exports reads the DataTable cached in Session under "StudentListResultDataTable" and
 * places one row per label on a letter-size page grid with iTextSharp. It then writes the PDF to a
 * temp file, streams it to the browser as an attachment and deletes the file. Small helpers look
 * up values in static tables, rewrite grid cells, parse integers and format ages, while
 * LoadStudentsOfSections and SetTeacherAccessVars query year- and building-specific tables for a
 * roster and a teacher access flag.
 */
using System;
using System.Data;
using Telerik.Web.UI;
using AldaTor;
using TelmeLio;
using System.Web.UI.WebControls;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Lays out three labels across and ten down, 30 per page. startCol and startRow pick the first
    /// slot used on the first page, so a partly used sheet can be filled from where it left off;
    /// they are not clamped here, so callers should keep them within 0–2 and 0–9. top_margin is in
    /// inches.
    /// </summary>
    protected void DoLabelPDFExport_26x1(int startCol, int startRow, int font_size, double top_margin)
    {
        // The cast yields the same table object stored in Session, so removing columns below also
        // changes the cached table for later reads.
        DataTable dt = (DataTable)(Session
                ["StudentListResultDataTable"]);
        int lic_num = (int)Lic_Specs.GetClientNumAsLong();
        // For the two listed client numbers, newsletter lists drop these two columns before
        // printing; DataColumnCollection.Remove throws if either column is not present.
        if (lic_num == 254 || lic_num == 2647)
        {
            if (hdn_list_report_name.Value.Contains("Newsletter"))
            {
                dt.Columns.Remove("Newsletter Mailing");
                dt.Columns.Remove("Grade");
            }
        }

        string PDFFileName = "StudentLabels.pdf";
        float left_margin = (float)(36.0);
        // three columns on a page
        float top_margin2 = (float)((54.0 + Convert.ToSingle(top_margin * 72.0)));
        // right_margin and bottom_margin act as the column and row pitch, so column c starts at 36
        // + c * 198 points (36, 234, 432) and each row is 72 points tall.
        float right_margin = (float)(198.0);
        float bottom_margin = (float)(72.0);

        iTextSharp.text.Document pdf_report = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        // GetTempFileName creates an empty file with a unique name, and FileMode.Create reuses it
        // as the PDF target.
        string TempDirPath = System.IO.Path.GetTempFileName();
        System.IO.FileStream msReportCard = new System.IO.FileStream(TempDirPath, System.IO.FileMode.Create);
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdf_report, msReportCard);
        // The document is opened before the row count is checked, so even an empty result needs
        // the close-and-delete path below.
        pdf_report.Open();
        iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);
        iTextSharp.text.Rectangle reportPageSize = pdf_report.PageSize;
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
        int MaxRow = dt.Rows.Count; // Label Report Row
        // Max.
        int StartColumn = startCol;
        int StartRow = startRow;
        int curRow = 0;
        // Starts true so the first label always opens a page; after that, a page is added only
        // when the slot counters wrap back to column 0, row 0.
        bool bNotFirst = true;
        for (int rowctr = 0; rowctr < MaxRow; rowctr++)
        {
            if (bNotFirst || (StartColumn == 0 && StartRow == 0))
            {
                pdf_report.NewPage();
                curRow += 1;
            }

            bNotFirst = false;
            cb.BeginText();
            cb.SetFontAndSize(bf, font_size);
            // Caps how many columns of a row are printed so the lines fit the 72-point row: at
            // font 10 six lines at 11 points use 66 points. Font sizes outside 6–14 keep the
            // default of 10.
            int maxCells = 10;
            switch (font_size)
            {
                case 14:
                    {
                        maxCells = 4;
                        break;
                    }

                case 13:
                    {
                        maxCells = 4;
                        break;
                    }

                case 12:
                    {
                        maxCells = 5;
                        break;
                    }

                case 11:
                    {
                        maxCells = 5;
                        break;
                    }

                case 10:
                    {
                        maxCells = 6;
                        break;
                    }

                case 9:
                    {
                        maxCells = 6;
                        break;
                    }

                case 8:
                    {
                        maxCells = 7;
                        break;
                    }

                case 7:
                    {
                        maxCells = 8;
                        break;
                    }

                case 6:
                    {
                        maxCells = 10;
                        break;
                    }
            }

            // Column i becomes line i of the label. A cell whose text contains "GetStudentPhoto"
            // is not drawn but still uses its line, leaving a blank gap.
            for (int i = 0, loopTo = dt.Columns.Count - 1; i <= loopTo && i < maxCells; i++)
            {
                if (!dt.Rows[rowctr][i].ToString().Contains("GetStudentPhoto"))
                {
                    cb.ShowTextAligned(0, dt.Rows[rowctr][i].ToString(), left_margin + StartColumn * right_margin, reportPageSize.GetTop(top_margin2 + StartRow * bottom_margin + i * (font_size * (float)1.1)), 0);
                }
            }

            cb.EndText();
            // Fills slots left to right, then top to bottom.
            StartColumn += 1;
            if (StartColumn == 3)
            {
                StartRow += 1;
                StartColumn = 0;
            }

            // Row 10 wraps to row 0 with the column already 0, so the next label starts a new
            // page.
            if (StartRow == 10)
            {
                StartRow = 0;
            }
        }

        // With no rows nothing was drawn, so the user gets a browser alert and the temp file is
        // removed instead of being downloaded.
        if (MaxRow == 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);
            pdf_report.Add(new iTextSharp.text.Paragraph("."))
                ; // Because the document requires at least
            // one element added to it.
            pdf_report.Close();
            new System.IO.FileInfo(TempDirPath).Delete();
            return;
        }

        pdf_report.Close();

        // *** Send it to the browser.
        System.IO.FileInfo newFile = new System.IO.FileInfo(TempDirPath);
        // Clearing first keeps buffered page output out of the PDF response. Response.End ends the
        // request, so the temp file has to be deleted before it.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + PDFFileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(newFile.FullName);
        Response.Flush();
        // Delete the temporary copy of the PDF document that was returned to the
        // user's browser.
        newFile.Delete();
        Response.End();
    }
    /// <summary>
    /// Follows the same flow as DoLabelPDFExport_26x1, but with two columns 288 points apart and
    /// five rows 144 points apart, giving 10 labels per page starting 48 points from the left.
    /// </summary>
    protected void DoLabelPDFExport_35x2(int startCol, int startRow, int font_size, double top_margin)
    {
        DataTable dt = (DataTable)(Session
                ["StudentListResultDataTable"]);
        int lic_num = (int)Lic_Specs.GetClientNumAsLong();
        if (lic_num == 254 || lic_num == 2647)
        {
            if (hdn_list_report_name.Value.Contains("Newsletter"))
            {
                dt.Columns.Remove("Newsletter Mailing");
                dt.Columns.Remove("Grade");
            }
        }

        // two columns on a page
        float left_margin = (float)(48.0);
        float top_margin2 = (float)((54.0 + Convert.ToSingle(top_margin * 72.0)));
        float right_margin = (float)(288.0);
        float bottom_margin = (float)(144.0);
        iTextSharp.text.Document pdf_report = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        string TempDirPath = System.IO.Path.GetTempFileName();
        System.IO.FileStream msReportCard = new System.IO.FileStream(TempDirPath, System.IO.FileMode.Create);
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdf_report, msReportCard);
        pdf_report.Open();
        string PDFFileName = "StudentLabels.pdf";
        iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);
        iTextSharp.text.Rectangle reportPageSize = pdf_report.PageSize;
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
        int MaxRow = dt.Rows.Count; // Label Report Row
        // Max.
		if (startCol > 1)
		{
			// Clamps the starting slot to the grid's last column (1) and last row (4); negative
			// values are left unchanged.
			startCol = 1;
		}
		if (startRow > 4)
		{
			startRow = 4;
		}
        int StartColumn = startCol;
        int StartRow = startRow;
        int curRow = 0;
        bool bNotFirst = true;
        for (int rowctr = 0; rowctr < MaxRow; rowctr++)
        {
            if (bNotFirst || (StartColumn == 0 && StartRow == 0))
            {
                pdf_report.NewPage();
                curRow += 1;
            }

            bNotFirst = false;
            cb.BeginText();
            cb.SetFontAndSize(bf, font_size);
            // Taller rows allow more lines. At font 10, twelve lines at 11 points take 132 of the
            // 144-point row; at font 6, 21 lines at 6.6 points take about 139.
            int maxCells = 12;
			switch (font_size)
			{
				case 14:
					{
						maxCells = 8;
						break;
					}
				case 13:
					{
						maxCells = 9;
						break;
					}
				case 12:
					{
						maxCells = 10;
						break;
					}
				case 11:
					{
						maxCells = 11;
						break;
					}
				case 10:
					{
						maxCells = 12;
						break;
					}
				case 9:
					{
						maxCells = 13;
						break;
					}
				case 8:
					{
						maxCells = 15;
						break;
					}
				case 7:
					{
						maxCells = 18;
						break;
					}
				case 6:
					{
						maxCells = 21;
						break;
					}
			}

            for (int i = 0, loopTo = dt.Columns.Count - 1; i <= loopTo && i < maxCells; i++)
            {
                if (!dt.Rows[rowctr][i].ToString().Contains("GetStudentPhoto"))
                {
                    cb.ShowTextAligned(0, dt.Rows[rowctr][i].ToString(), left_margin + StartColumn * right_margin, reportPageSize.GetTop(top_margin2 + StartRow * bottom_margin + i * (font_size * (float)1.1)), 0);
                }
            }

            cb.EndText();
            StartColumn += 1;
            // Wraps after two columns and after row 4; the return to row 0 makes the next label
            // start a new page.
            if (StartColumn == 2)
            {
                StartRow += 1;
                StartColumn = 0;
            }

            if (StartRow == 5)
            {
                StartRow = 0;
            }
        }

        if (MaxRow == 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);
            pdf_report.Add(new iTextSharp.text.Paragraph("."))
                ; // Because the document requires at least
            // one element added to it.
            pdf_report.Close();
            new System.IO.FileInfo(TempDirPath).Delete();
            return;
        }

        pdf_report.Close();

        // *** Send it to the browser.
        System.IO.FileInfo newFile = new System.IO.FileInfo(TempDirPath);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + PDFFileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(newFile.FullName);
        Response.Flush();
        // Delete the temporary copy of the PDF document that was returned to the
        // user's browser.
        newFile.Delete();
        Response.End();
    }
    /// <summary>
    /// Uses three columns 200.88 points apart and five rows 144 points apart, giving 15 labels per
    /// page starting 37 points from the left. Otherwise it follows the same flow as the other two
    /// exports.
    /// </summary>
    protected void DoLabelPDFExport_27x2(int startCol, int startRow, int font_size, double top_margin)
    {
        DataTable dt = (DataTable)(Session
                ["StudentListResultDataTable"]);
        int lic_num = (int)Lic_Specs.GetClientNumAsLong();
        if (lic_num == 254 || lic_num == 2647)
        {
            if (hdn_list_report_name.Value.Contains("Newsletter"))
            {
                dt.Columns.Remove("Newsletter Mailing");
                dt.Columns.Remove("Grade");
            }
        }

        // three columns on a page
        float left_margin = (float)(37.0);
        float top_margin2 = (float)((54.0 + Convert.ToSingle(top_margin * 72.0)));
        float right_margin = (float)(200.88);
        float bottom_margin = (float)(144.0);
        iTextSharp.text.Document pdf_report = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);
        string TempDirPath = System.IO.Path.GetTempFileName();
        System.IO.FileStream msReportCard = new System.IO.FileStream(TempDirPath, System.IO.FileMode.Create);
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdf_report, msReportCard);
        pdf_report.Open();
        string PDFFileName = "StudentLabels.pdf";
        iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);
        iTextSharp.text.Rectangle reportPageSize = pdf_report.PageSize;
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
        int MaxRow = dt.Rows.Count; // Label Report Row
        // Max.
        if (startCol > 2)
		{
			// Clamps the starting slot to column 2 and row 4, the last slot on the sheet; negative
			// values are left unchanged.
			startCol = 2;
		}
		if (startRow > 4)
		{
			startRow = 4;
		}
        int StartColumn = startCol;
        int StartRow = startRow;
        int curRow = 0;
        bool bNotFirst = true;
        for (int rowctr = 0; rowctr < MaxRow; rowctr++)
        {
            if (bNotFirst || (StartColumn == 0 && StartRow == 0))
            {
                pdf_report.NewPage();
                curRow += 1;
            }

            bNotFirst = false;
            cb.BeginText();
            cb.SetFontAndSize(bf, font_size);
            // Uses the same font-size line limits as DoLabelPDFExport_35x2, since both layouts
            // have 144-point rows.
            int maxCells = 12;
			switch (font_size)
			{
				case 14:
					{
						maxCells = 8;
						break;
					}
				case 13:
					{
						maxCells = 9;
						break;
					}
				case 12:
					{
						maxCells = 10;
						break;
					}
				case 11:
					{
						maxCells = 11;
						break;
					}
				case 10:
					{
						maxCells = 12;
						break;
					}
				case 9:
					{
						maxCells = 13;
						break;
					}
				case 8:
					{
						maxCells = 15;
						break;
					}
				case 7:
					{
						maxCells = 18;
						break;
					}
				case 6:
					{
						maxCells = 21;
						break;
					}
			}

            for (int i = 0, loopTo = dt.Columns.Count - 1; i <= loopTo && i < maxCells; i++)
            {
                if (!dt.Rows[rowctr][i].ToString().Contains("GetStudentPhoto"))
                {
                    cb.ShowTextAligned(0, dt.Rows[rowctr][i].ToString(), left_margin + StartColumn * right_margin, reportPageSize.GetTop(top_margin2 + StartRow * bottom_margin + i * (font_size * (float)1.1)), 0);
                }
            }

            cb.EndText();
            StartColumn += 1;
            // Wraps after three columns; the row wrap below then sends the next label to a new
            // page after five rows.
            if (StartColumn == 3)
            {
                StartRow += 1;
                StartColumn = 0;
            }

            if (StartRow == 5)
            {
                StartRow = 0;
            }
        }

        if (MaxRow == 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);
            pdf_report.Add(new iTextSharp.text.Paragraph("."))
                ; // Because the document requires at least
            // one element added to it.
            pdf_report.Close();
            new System.IO.FileInfo(TempDirPath).Delete();
            return;
        }

        pdf_report.Close();

        // *** Send it to the browser.
        System.IO.FileInfo newFile = new System.IO.FileInfo(TempDirPath);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + PDFFileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(newFile.FullName);
        Response.Flush();
        // Delete the temporary copy of the PDF document that was returned to the
        // user's browser.
        newFile.Delete();
        Response.End();
    }
    /// <summary>
    /// Reads the SchoolPeriods column from the SysInfo_AdminInfo table for the current year and
    /// building and returns the whole result table.
    /// </summary>
    private DataTable GetData_SysInfo_AdminInfo()
    {
        string sysinfotbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        return DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + sysinfotbl + ";");
    }
    /// <summary>
    /// Looks up a test's RecordType. The ID is escaped with MySqlHelper.EscapeString, and null is
    /// treated as an empty ID. If several rows match, the last one read wins; if none match, the
    /// result is an empty string.
    /// </summary>
    protected string GetRecordTypeFromTestRecord(string theTestID)
    {
        string testcodesTbl = "Static_TestCodes";
        DataTable dt1;
        dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT " + "RecordType FROM " + testcodesTbl + " WHERE TestID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(theTestID ?? "") + "';");
        string rt = "";
        foreach (DataRow row in dt1.Rows)
        {
            rt = row["RecordType"].ToString();
        }

        return rt;
    }
    /// <summary>
    /// Returns the ResultType for a result number: the value from the last matching row, or an
    /// empty string if no row matches.
    /// </summary>
    protected string GetResultFromResultNum(string theResultNumAsString)
    {
        string resultNumTbl = "static_standards_resulttypes";
        DataTable dt1;
        // Converting to short means only a number reaches the SQL text. Null gives 0, non-numeric
        // text throws FormatException, and values outside −32768 to 32767 throw OverflowException.
        short theResultNum = Convert.ToInt16(theResultNumAsString);
        dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT " + "ResultType FROM " + resultNumTbl + " WHERE ResultNumber = " + theResultNum.ToString() + ";");
        string rt = "";
        foreach (DataRow row in dt1.Rows)
        {
            rt = row["ResultType"].ToString();
        }

        return rt;
    }
    /// <summary>
    /// Returns true only for item codes 107 through 112; every other code returns false.
    /// </summary>
    protected bool DataElementUsesDigitTwoForYes(int the_item_code)
    {
        bool bRetVal = false;
        switch (the_item_code)
        {
            case 107:
            case 108:
            case 109:
            case 110:
            case 111:
            case 112:
                {
                    bRetVal = true;
                    break;
                }
        }

        return bRetVal;
    }
    /// <summary>
    /// Returns true only for item codes 724 and 725.
    /// </summary>
    protected bool IsCalculatedItem_NotSpecial(int the_item_code)
    {
        bool bRetVal = false;
        switch (the_item_code)
        {
            case 724:
            case 725:
                {
                    bRetVal = true;
                    break;
                }
        }

        return bRetVal;
    }
    /// <summary>
    /// Returns the FilterColumnName of the first matching category item, or an empty string when
    /// none matches. The code passes through My_atol, so a non-numeric code is looked up as 0.
    /// </summary>
    protected string GetFieldName(string the_item_code)
    {
        string TableName_StudentListCategoryItems = "static_studentlistcategoryitems";
        string theFilterColumnName = "";
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT " + "CAST(ci.CategoryItemID AS SIGNED) AS CategoryItemID , " + "ci.CategoryItemName , " + "ci.DisplayColumnName , " + "ci.FilterColumnName , " + "ci.TableName " + ", ci.IsYesNoSelect " + "FROM " + TableName_StudentListCategoryItems + " ci " + "WHERE ci.CategoryItemID = " + My_atol(the_item_code).ToString() + "; " + "");
        if (dt2.Rows.Count > 0)
        {
            theFilterColumnName = dt2.Rows[0]["FilterColumnName"].ToString();
        }

        return theFilterColumnName;
    }
    /// <summary>
    /// Runs as each grid row binds. Every cell of every row type, headers included, gets no-wrap
    /// styling, but only data rows have their text rewritten. Each column must be a BoundField,
    /// since the cell's field is cast to one.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0, loopTo = e.Row.Cells.Count - 1; i <= loopTo; i++)
        {
            e.Row.Cells[i].Attributes.Add("style", "white-space: nowrap;");
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                BoundField field = (BoundField)((DataControlFieldCell)e.Row.Cells[i]).ContainingField;
                if (field.HeaderText == "OfficeComment")
                {
                    // BoundField HTML-encodes values by default, so the comment and narrative
                    // columns are decoded here to let their stored markup render.
                    e.Row.Cells[i].Text = System.Web.HttpUtility.HtmlDecode(e.Row.Cells[i].Text);
                }
                else if (field.HeaderText == "SpEdComment")
                {
                    e.Row.Cells[i].Text = System.Web.HttpUtility.HtmlDecode(e.Row.Cells[i].Text);
                }
                else if (field.HeaderText == "ConfidentialComment")
                {
                    e.Row.Cells[i].Text = System.Web.HttpUtility.HtmlDecode(e.Row.Cells[i].Text);
                }
                else if (field.HeaderText == "TeacherComment")
                {
                    e.Row.Cells[i].Text = System.Web.HttpUtility.HtmlDecode(e.Row.Cells[i].Text);
                }
                else if (field.HeaderText == "Narrative")
                {
                    e.Row.Cells[i].Text = System.Web.HttpUtility.HtmlDecode(e.Row.Cells[i].Text);
                }
                else if (field.HeaderText == "StudentPhoto")
                {
                    // An app-relative value such as ~/photos/a.jpg becomes ../photos/a.jpg for the
                    // img tag.
                    string photo_path = e.Row.Cells[i].Text.Replace("~", "..");
                    // An empty bound value renders as &nbsp;, which marks a student without a
                    // photo.
                    if (!photo_path.Contains("&nbsp;"))
                    {
                        e.Row.Cells[i].Text = "<img src='" + photo_path + "' height='50px' />";
                    }
                    else
                    {
                        e.Row.Cells[i].Text = "No Photo";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Parses a base-10 integer and returns 0 for null, non-numeric text or values outside the int
    /// range, so callers never see an exception.
    /// </summary>
    protected int My_atol(string in_str)
    {
        int rv = 0;
        if (!int.TryParse(in_str, out rv))
        {
            rv = 0;
        }

        return rv;
    }
    /// <summary>
    /// Counts whole months from birth to the server's local time: the month difference, less one if
    /// today's day of the month is before the birth day. For a birth on day 20 of month 5, checked
    /// on day 10 of month 3 fourteen years later, this gives 168 − 2 = 166, minus 1 is 165,
    /// returned as "13Y 9M".
    /// </summary>
    protected string CalcAgeInYearsAndMonths(DateTime birth_date)
    {
        string AY_AM = "";
        DateTime now_date = DateTime.Now;
        if (!birth_date.Equals(DBNull.Value))
        {
            long months = ((now_date.Year * 12) + now_date.Month) - ((birth_date.Year * 12) + birth_date.Month);
            if (now_date.Day < birth_date.Day)
            {
                months -= 1;
            }

            AY_AM = ((months / 12)).ToString() + "Y " + ((months % 12)).ToString() + "M";
        }

        return AY_AM;
    }

    /*
     * 
     * STUDENT INFO LISTS
     * 
     */

    // 
    // LoadStudentsOfSections
    // 
    public DataTable LoadStudentsOfSections(bool all_students)
    {
        // Builds the building's roster as a UNION of two queries. The first takes students with
        // any schedule row in a course section; the second adds members with IsMember = 1. When
        // all_students is false, the first is limited to sections taught by the current teacher
        // and the second to that teacher's homeroom.
        string StudentInfoTable = SqlTableDefinitions.GetAYearTablename("Students");
        string CourseInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        // The teacher number is used only in the per-teacher query, where it filters cs.Teacher
        // and s.Homeroom.
        int teacherID = Gradebook.GetCurrentTeacherNum();

        string query_students_string = "";
        string query_limit_part = "LIMIT 100000";

        if (all_students)
        {
            // GROUP BY StuRefNum collapses a student's many schedule rows into one, and UNION
            // drops rows that both halves return. Non-members get a trailing '*' on FullName, and
            // grade 98 displays as 'Adult'. The final ORDER BY sorts the combined result by last
            // name with apostrophes removed, then by first and middle name. The building number is
            // converted to int before it is placed in the SQL.
            query_students_string = "SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
                        ", s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " +
                        ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,'')) ELSE CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,''), '*') END) AS FullName " +
                        ", s.IsMember " +
                        ", s.Grade " +
                        ", CAST((case when s.Grade=98 then 'Adult' else s.Grade end) AS CHAR) AS DisplayGrade " +
                        "FROM " +
                        StudentInfoTable +
                        " s " +
                        "JOIN " +
                        ScheduleGradesTable +
                        " sg " +
                        "ON sg.StuRefNum = s.StuRefNum " +
                        "JOIN " +
                        CourseSectionTable +
                        " cs " +
                        "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                        "WHERE s.DbBuildingNumber = " +
                        Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "GROUP BY s.StuRefNum " +
                        "UNION " +
                        "SELECT CAST(StudentID AS CHAR) AS StudentID " +
                        ", s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " +
                        ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,'')) ELSE CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,''), '*') END) AS FullName " +
                        ", s.IsMember " +
                        ", s.Grade " +
                        ", CAST((case when s.Grade=98 then 'Adult' else s.Grade end) AS CHAR) AS DisplayGrade " +
                        "FROM " +
                        StudentInfoTable + " s " +
                        "WHERE s.DbBuildingNumber = " +
                        Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "AND s.IsMember = 1 " +
                        "GROUP BY StuRefNum " +
                        "ORDER BY REPLACE(LastName,'\\'','') , FirstName , MiddleName " +
                        query_limit_part + ";";
        }
        else
        {
            // Has the same shape as the all-students query, with cs.Teacher restricting the
            // scheduled half and s.Homeroom restricting the members half to the current teacher.
            query_students_string = "SELECT CAST(s.StudentID AS CHAR) AS StudentID " +
                        ", s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " +
                        ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,'')) ELSE CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,''), '*') END) AS FullName " +
                        ", s.IsMember " +
                        ", s.Grade " +
                        ", CAST((case when s.Grade=98 then 'Adult' else s.Grade end) AS CHAR) AS DisplayGrade " +
                        "FROM " +
                        StudentInfoTable +
                        " s " +
                        "JOIN " +
                        ScheduleGradesTable +
                        " sg " +
                        "ON sg.StuRefNum = s.StuRefNum " +
                        "JOIN " +
                        CourseSectionTable +
                        " cs " +
                        "ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                        "WHERE s.DbBuildingNumber = " +
                        Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "AND cs.Teacher = " +
                        teacherID.ToString() + " " +
                        "GROUP BY s.StuRefNum " +
                        "UNION " +
                        "SELECT CAST(StudentID AS CHAR) AS StudentID " +
                        ", s.StuRefNum , s.LastName , s.FirstName , s.MiddleName " +
                        ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,'')) ELSE CONCAT(s.LastName , ', ' , s.FirstName , ' ' , IFNULL(s.MiddleName,''), '*') END) AS FullName " +
                        ", s.IsMember " +
                        ", s.Grade " +
                        ", CAST((case when s.Grade=98 then 'Adult' else s.Grade end) AS CHAR) AS DisplayGrade " +
                        "FROM " +
                        StudentInfoTable + " s " +
                        "WHERE s.DbBuildingNumber = " +
                        Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " " +
                        "AND s.Homeroom = " +
                        teacherID.ToString() + " " +
                        "AND s.IsMember = 1 " +
                        "GROUP BY StuRefNum " +
                        "ORDER BY REPLACE(LastName,'\\'','') , FirstName , MiddleName " +
                        query_limit_part + ";";
        }

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(query_students_string);

        return dt;
    }
    /// <summary>
    /// Loads the IsAllowTeachersSelectAllStudents flag into is_allow_teachers_select_all_students
    /// from the first row of the year and building SysInfo_AdminInfo table. That table needs at
    /// least one row with a non-null value, or the row indexing or Convert.ToBoolean throws.
    /// </summary>
    protected void SetTeacherAccessVars()
    {
        string sysinfotbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        DataTable dt;
        dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeachersSelectAllStudents FROM " + sysinfotbl + ";");
        is_allow_teachers_select_all_students = Convert.ToBoolean(dt.Rows[0]["IsAllowTeachersSelectAllStudents"]);
    }
}
