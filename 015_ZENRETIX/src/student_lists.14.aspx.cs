/*
 * Serves the student list page's exports and its scheduled-email grid. The query result cached in
 * Session["StudentListResultDataTable"] is written either as a CSV file or, through the label
 * dialog, as one of three PDF label sheets. Each export is built in a temp file, streamed to the
 * browser, deleted, and then ends the response. The scheduled-email handlers share
 * pScheduledEmailID: -1 means a new entry, any other value is the TaskManager row being edited,
 * and SaveScheduledEmail resets it after writing. GetScheduledEmails turns stored task rows into
 * display columns (report name, user names) that rg_email_ItemDataBound later uses to preselect
 * the edit controls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Telerik.Web.UI;
using TelmeLio;

public partial class student_lists : System.Web.UI.Page
{
    /// <summary>
    /// Builds a CSV from the cached result table and sends it as a download. Header names are
    /// quoted only when they contain a comma, but all three branches below quote every data value,
    /// after StringHtmlCleaner strips markup. Response.End stops the request, so nothing on the
    /// page runs after this call.
    /// </summary>
    protected void DoFlatFileExport()
    {
        DataTable theDataTable = ((DataTable)Session["StudentListResultDataTable"]);
        string filename = "StudentListExport.csv";
        string delimitor = ",";

        // The CSV is built in a temp file, then copied into the response with WriteFile and
        // deleted.
        string tempEmailFile = Path.GetTempFileName();
        StreamWriter streamWriter
            = new StreamWriter(new FileStream(tempEmailFile, FileMode.Create)); // 09.08.15 changed to getting a temp file, instead from HttpServerUtility.MapPath("~/images/temp")

        // write out column names first
        for (int i = 0; i < theDataTable.Columns.Count; i++)
        {
            if (delimitor.Equals(",")
                && theDataTable.Columns[i].ColumnName.Contains(","))
            {
                streamWriter.Write("\"" + theDataTable.Columns[i].ColumnName + "\"");
            }
            else
            {
                streamWriter.Write(theDataTable.Columns[i].ColumnName);
            }
            streamWriter.Write(i < theDataTable.Columns.Count - 1 ? delimitor : Environment.NewLine);
        }

        // then write out values of each row, separating each column with 'delimitor'
        foreach (DataRow row in theDataTable.Rows)
        {
            for (int i = 0; i < theDataTable.Columns.Count; i++)
            {
                // The comma/newline test comes first. A photo cell that also holds a comma or
                // newline is therefore quoted whole and never trimmed by the branch below.
                if (delimitor.Equals(",") && (row[i].ToString().Contains(",") || row[i].ToString().Contains("\n"))) // must enclose in quotes
                {
                    streamWriter.Write("\"" + StringHtmlCleaner(row[i].ToString()) + "\"");
                }
                else if (row[i].ToString().Contains("GetStudentPhoto")) // 07.17.17IS revise to only show a link, not entire image url
                {
                    // Keeps only the text between the first '=' and the first '&'. For a cell like
                    // GetStudentPhoto.aspx?id=42&w=50, the start is just past '=' and the end is
                    // the '&', giving 42. The trimmed value is written back into the session
                    // table's row, so later readers of that table see the trimmed form.
                    int srcStarts = row[i].ToString().IndexOf("=") + 1;
                    int srcEnds = row[i].ToString().IndexOf("&");
                    int href_length = row[i].ToString().Length;

                    string purge_href = row[i].ToString().Substring(srcStarts, (srcEnds - srcStarts));
                    row[i] = purge_href;

                    streamWriter.Write("\"" + StringHtmlCleaner(row[i].ToString()) + "\"");
                }
                else
                {
                    streamWriter.Write("\"" + StringHtmlCleaner(row[i].ToString()) + "\"");
                }
                // Puts a separator after each field except the last, which gets a line break
                // instead; the header follows the same rule.
                streamWriter.Write(i < theDataTable.Columns.Count - 1 ? delimitor : Environment.NewLine);
            }
        }
        // Closing flushes the writer, so WriteFile below sends the complete file.
        streamWriter.Close();

        // Export file
        FileInfo fi = new FileInfo(tempEmailFile);

        // Clearing drops any page markup already buffered, so the response holds only the CSV.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/csv";
        Response.WriteFile(fi.FullName);
        Response.Flush();

        // The temp file is deleted after Flush has pushed its content out and before End stops the
        // request.
        fi.Delete();
        Response.End();
    }

    /// <summary>
    /// Opens the label options dialog; the export itself starts from btn_ok_export_to_labels_Click.
    /// </summary>
    protected void btn_labels_export_Click(object sender, EventArgs e)
    {
        mpe_export_to_labels.Show();
    }

    protected void btn_ok_export_to_labels_Click(object sender, EventArgs e)
    {
        double top_margin = Convert.ToDouble(txt_top_margin.Text);
        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Stu_List_labels_top", top_margin.ToString());

        string label_size = rbl_label_size.SelectedValue.ToString();
        int font_size = Convert.ToInt32(ddl_font_size.SelectedValue.ToString());

        int startCol = (Convert.ToInt32(ddl_starting_column.SelectedValue.ToString()) - 1);
        int startRow = (Convert.ToInt32(ddl_starting_row.SelectedValue.ToString()) - 1);

        // Only x26x1 and x35x2 are matched by name; any other selected value uses the 27x2 layout.
        if (label_size.Equals("x26x1"))
        {
            DoLabelPDFExport_26x1(startCol, startRow, font_size, top_margin);
        }
        else if (label_size.Equals("x35x2"))
        {
            DoLabelPDFExport_35x2(startCol, startRow, font_size, top_margin);
        }
        else
        {
            DoLabelPDFExport_27x2(startCol, startRow, font_size, top_margin);
        }
    }

    /// <summary>
    /// Draws one label per row of the cached result table on Letter pages, three labels across and
    /// ten down. Each label prints the row's first numFields columns as stacked lines, with
    /// numFields chosen from the font size. Positions advance left to right, then down. A new page
    /// starts whenever the position wraps back to column 0, row 0. With no rows it shows an alert
    /// and sends no file.
    /// </summary>
    protected void DoLabelPDFExport_26x1(int startCol, int startRow, int font_size, double top_margin)
    {
        DataTable theDataTable = ((DataTable)Session["StudentListResultDataTable"]);

        int clientCode = Lic_Specs.GetClientNumAsLong();
        // For these two client numbers, a list whose report name contains Newsletter loses two
        // columns before printing. They are removed from the session table itself, not from a
        // copy.
        if (clientCode == 254 || clientCode == 2647)  // 08.11.16 remove fields those districts do not want on labels
        {
            if (hdn_list_report_name.Value.Contains("Newsletter"))
            {
                theDataTable.Columns.Remove("Newsletter Mailing");
                theDataTable.Columns.Remove("Grade");
            }
        }

        string filename = "StudentLabels.pdf";

        float lower_margin = 36;  // 1/2 inch
        // PDF units are points, 72 per inch. A top margin of 0.25 inch gives 54 + 18 = 72 points
        // from the page top to the first line of row 0.
        float top_margin_default = 54 + (float)(top_margin * 72);  // 0.75 inches plus the chosen top margin, from top of the page in PDF distance units
        // Horizontal distance between label columns: x = 198 * col + 36, so the columns start at
        // 36, 234 and 432 points.
        float left_margin_gap = 198;  // 2.75 inches
        float top_margin_gap = 72;  // 1 inch

        // used for... Formatting (size of cells/printing optinos)
        iTextSharp.text.Document doc
           = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);

        string tempEmailFile = Path.GetTempFileName();
        FileStream fs = new FileStream(tempEmailFile, FileMode.Create); // 09.08.15 changed to getting a temp file, instead from HttpServerUtility.MapPath("~/images/temp")

        //create a writer that listens to the document
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
        doc.Open();

        // Helvetica is one of the standard PDF fonts, so it is used without embedding; characters
        // outside the Cp1252 code page cannot be shown.
        iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(
        "Helvetica", "Cp1252", false);// helevetica

        iTextSharp.text.Rectangle page = doc.PageSize;
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;

        // init:
        int count = theDataTable.Rows.Count;
        // The first label goes at the position picked in the dialog rather than at the top left.
        int col = startCol;  // 03.09.17
        int row = startRow;  // 03.09.17
        int number_of_pages = 0;

        // first forces a page for the first label even when it does not start at column 0, row 0.
        bool first = true;

        for (int i = 0; i < count; i++)
        {
            // new page
            if (first || (col == 0 && row == 0))
            {
                doc.NewPage();
                number_of_pages = number_of_pages + 1;
            }
            first = false;

            cb.BeginText();
            cb.SetFontAndSize(bf, font_size);

            // 08.10.15 changed calculation to display different variables for each size of label
            int numFields = 10;
            // Larger fonts fit fewer lines on a label: 14 or 13 pt gives 4 lines, 9 pt gives 6, 6
            // pt gives 10. A size not listed keeps the default of 10.
            switch (font_size)
            {
                // 0.75 gap
                case 14:
                    numFields = 4;
                    break;
                case 13:
                    numFields = 4;
                    break;
                case 12:
                    numFields = 5;
                    break;
                case 11:
                    numFields = 5;
                    break;
                case 10:
                    numFields = 6;
                    break;
                // 0.56 gap
                case 9:  // this is the default font size, 9/6
                    numFields = 6;
                    break;
                case 8:
                    numFields = 7;
                    break;
                case 7:
                    numFields = 8;
                    break;
                case 6:
                    numFields = 10;
                    break;
            }

            // Fields are taken in column order and stop at whichever is smaller, the column count
            // or numFields.
            for (int j = 0; j < theDataTable.Columns.Count && j < numFields; j++)
            {
                // Photo cells are skipped but still use their slot j, so that line is left blank
                // rather than closed up.
                if (!theDataTable.Rows[i][j].ToString().Contains("GetStudentPhoto")) // 07.17.17IS 
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, theDataTable.Rows[i][j].ToString(),
                        left_margin_gap * col + lower_margin, page.GetTop((top_margin_default + (top_margin_gap * row) + (j * (font_size * 1.1f)))), 0);
                }
            }

            cb.EndText();

            // Advances one label. After the third column it wraps to the next row; after the tenth
            // row it wraps to row 0, which starts a new page for the next label.
            col = col + 1;
            if (col == 3)
            {
                row = row + 1;
                col = 0;
            }
            if (row == 10)
            {
                row = 0;
            }
        }

        // An empty result still opened a PDF. It is discarded, no download is sent, and the page
        // renders normally with the alert.
        if (count == 0)
        {
            // 09.13.17IS Added parentheses to conform to JS handling of given string
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);
            // A single paragraph gives the document a page to write, so Close has content to
            // finish before the temp file is deleted.
            doc.Add(new Paragraph("."));
            doc.Close();
            FileInfo del_fi = new FileInfo(tempEmailFile);
            del_fi.Delete();
        }
        else
        {
            // Close finishes writing the PDF to the temp file before it is sent.
            doc.Close();

            // Export file
            FileInfo fi = new FileInfo(tempEmailFile);

            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/pdf";
            Response.WriteFile(fi.FullName);
            Response.Flush();

            fi.Delete();
            Response.End();
        }
    }

    /// <summary>
    /// Uses the same drawing loop as the 26x1 layout on a grid two across and five down. Columns
    /// sit at x = 48 and 336, rows are 144 points (2 inches) apart, and each font size allows more
    /// lines.
    /// </summary>
    protected void DoLabelPDFExport_35x2(int startCol, int startRow, int font_size, double top_margin)
    {
        DataTable theDataTable = ((DataTable)Session["StudentListResultDataTable"]);

        int clientCode = Lic_Specs.GetClientNumAsLong();
        if (clientCode == 254 || clientCode == 2647)  // 08.11.16 remove fields those districts do not want on labels
        {
            if (hdn_list_report_name.Value.Contains("Newsletter"))
            {
                theDataTable.Columns.Remove("Newsletter Mailing");
                theDataTable.Columns.Remove("Grade");
            }
        }

        string filename = "StudentLabels.pdf";

        // for 3.5 x 2 label settings: *** // Changed: default label style
        float lower_margin = 48;  // 2/3 inch
        float top_margin_default = 54 + (float)(top_margin * 72);  // 0.75 inches plus the chosen top margin, from top of the page in PDF distance units
        float left_margin_gap = 288;  // 4 inches
        float top_margin_gap = 144;  // 2 inches, in 144 = 2 inches of pdf distance units

        // used for... Formatting (size of cells/printing optinos)
        iTextSharp.text.Document doc
           = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);//

        string tempEmailFile = Path.GetTempFileName();
        FileStream fs = new FileStream(tempEmailFile, FileMode.Create); // 09.08.15 changed to getting a temp file, instead from HttpServerUtility.MapPath("~/images/temp")

        //create a writer that listens to the document
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
        doc.Open();

        iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(
        "Helvetica", "Cp1252", false); //helvetica / CP1252

        iTextSharp.text.Rectangle page = doc.PageSize;
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;

        // init:
        int count = theDataTable.Rows.Count;

        // 02.13.17IS 
        // clear inputs to no larger than allowed column start or rows start
        if (startCol > 1)// only 2 columns for this label size
        {
            startCol = 1;
        }
        if (startRow > 4)// only 5 rows for this label size
        {
            startRow = 4;
        }

        int col = startCol;  // 03.09.17
        int row = startRow;  // 03.09.17
        int number_of_pages = 0;

        bool first = true;

        for (int i = 0; i < count; i++)
        {
            // new page
            if (first || (col == 0 && row == 0))
            {
                doc.NewPage();
                number_of_pages = number_of_pages + 1;
            }
            first = false;

            cb.BeginText();
            cb.SetFontAndSize(bf, font_size);

            // 08.10.15 changed calculation to display different variables for each size of label
            int numFields = 12;
            // Line counts run from 8 at 14 pt to 21 at 6 pt; unlisted sizes keep 12.
            switch (font_size)
            {
                // 0.75 gap
                case 14:
                    numFields = 8;
                    break;
                case 13:
                    numFields = 9;
                    break;
                case 12:
                    numFields = 10;
                    break;
                case 11:
                    numFields = 11;
                    break;
                case 10:
                    numFields = 12;
                    break;
                // 0.56 gap
                case 9:  // this is the default font size, 9/6
                    numFields = 13;
                    break;
                case 8:
                    numFields = 15;
                    break;
                case 7:
                    numFields = 18;
                    break;
                case 6:
                    numFields = 21;
                    break;
            }

            for (int j = 0; j < theDataTable.Columns.Count && j < numFields; j++)
            {
                if (!theDataTable.Rows[i][j].ToString().Contains("GetStudentPhoto")) // 07.17.17IS 
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, theDataTable.Rows[i][j].ToString(),
                        left_margin_gap * col + lower_margin, page.GetTop((top_margin_default + (top_margin_gap * row) + (j * (font_size * 1.1f)))), 0);
                }
            }

            cb.EndText();

            // Two columns per row and five rows per page; returning to 0, 0 starts a new page for
            // the next label.
            col = col + 1;
            if (col == 2)
            {
                row = row + 1;
                col = 0;
            }
            if (row == 5)
            {
                row = 0;
            }
        }

        if (count == 0)
        {
            // 09.13.17IS Added parentheses to conform to JS handling of given string
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);
            doc.Add(new Paragraph("."));
            doc.Close();
            FileInfo del_fi = new FileInfo(tempEmailFile);
            del_fi.Delete();
        }
        else
        {
            doc.Close();

            // Export file
            FileInfo fi = new FileInfo(tempEmailFile);

            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/pdf";
            Response.WriteFile(fi.FullName);
            Response.Flush();

            fi.Delete();
            Response.End();
        }
    }

    /// <summary>
    /// Three-across, five-down layout. Columns are 200.88 points apart starting at x = 37 and rows
    /// are 2 inches apart, with the same line counts per font size as the 35x2 layout.
    /// </summary>
    protected void DoLabelPDFExport_27x2(int startCol, int startRow, int font_size, double top_margin)
    {
        DataTable theDataTable = ((DataTable)Session["StudentListResultDataTable"]);

        int clientCode = Lic_Specs.GetClientNumAsLong();
        if (clientCode == 254 || clientCode == 2647)  // 08.11.16 remove fields those districts do not want on labels
        {
            if (hdn_list_report_name.Value.Contains("Newsletter"))
            {
                theDataTable.Columns.Remove("Newsletter Mailing");
                theDataTable.Columns.Remove("Grade");
            }
        }

        string filename = "StudentLabels.pdf";

        // for small label settings: ***
        float lower_margin = 37;  // Move further right          // 0.5 inch
        float top_margin_default = 54 + (float)(top_margin * 72);  // 0.75 inches plus the chosen top margin, from top of the page in PDF distance units
        float left_margin_gap = 200.8800f; // 2.8125 in     // 2.75 inches // Move further right, changed 07.05.17                 
        float top_margin_gap = 144;  // 2 inch, in 144 = 2 inches of pdf distance units

        // used for... Formatting (size of cells/printing optinos)
        iTextSharp.text.Document doc
           = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);

        string tempEmailFile = Path.GetTempFileName();
        FileStream fs = new FileStream(tempEmailFile, FileMode.Create); // 09.08.15 changed to getting a temp file, instead from HttpServerUtility.MapPath("~/images/temp")

        //create a writer that listens to the document
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
        doc.Open();

        iTextSharp.text.pdf.BaseFont bf = iTextSharp.text.pdf.BaseFont.CreateFont(
        "Helvetica", "Cp1252", false); //helvetica / CP1252

        iTextSharp.text.Rectangle page = doc.PageSize;
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;

        // init:
        int count = theDataTable.Rows.Count;

        // 02.13.17IS 
        // clear inputs to no larger than allowed column start or rows start
        if (startCol > 2)// only 3 columns for this label size MAX
        {
            startCol = 2;
        }
        if (startRow > 4)// only 5 rows for this label size MAX
        {
            startRow = 4;
        }

        int col = startCol;  // 03.09.17
        int row = startRow;  // 03.09.17
        int number_of_pages = 0;

        bool first = true;

        for (int i = 0; i < count; i++)
        {
            // new page
            if (first || (col == 0 && row == 0))
            {
                doc.NewPage();
                number_of_pages = number_of_pages + 1;
            }
            first = false;

            cb.BeginText();
            cb.SetFontAndSize(bf, font_size);

            // 08.10.15 changed calculation to display different variables for each size of label
            int numFields = 12;
            switch (font_size)
            {
                // 0.75 gap
                case 14:
                    numFields = 8;
                    break;
                case 13:
                    numFields = 9;
                    break;
                case 12:
                    numFields = 10;
                    break;
                case 11:
                    numFields = 11;
                    break;
                case 10:
                    numFields = 12;
                    break;
                // 0.56 gap
                case 9:  // this is the default font size, 9/6
                    numFields = 13;
                    break;
                case 8:
                    numFields = 15;
                    break;
                case 7:
                    numFields = 18;
                    break;
                case 6:
                    numFields = 21;
                    break;
            }

            for (int j = 0; j < theDataTable.Columns.Count && j < numFields; j++)
            {
                if (!theDataTable.Rows[i][j].ToString().Contains("GetStudentPhoto")) // 07.17.17IS 
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, theDataTable.Rows[i][j].ToString(),
                        left_margin_gap * col + lower_margin, page.GetTop((top_margin_default + (top_margin_gap * row) + (j * (font_size * 1.1f)))), 0);
                }
            }

            cb.EndText();

            // Wraps after the third column and after the fifth row.
            col = col + 1;
            if (col == 3)
            {
                row = row + 1;
                col = 0;
            }
            if (row == 5)
            {
                row = 0;
            }
        }

        if (count == 0)
        {
            // 09.13.17IS Added parentheses to conform to JS handling of given string
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);
            doc.Add(new Paragraph("."));
            doc.Close();
            FileInfo del_fi = new FileInfo(tempEmailFile);
            del_fi.Delete();
        }
        else
        {
            doc.Close();

            // Export file
            FileInfo fi = new FileInfo(tempEmailFile);

            Response.Clear();
            Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
            Response.ContentType = "application/pdf";
            Response.WriteFile(fi.FullName);
            Response.Flush();

            fi.Delete();
            Response.End();
        }
    }

    /// <summary>
    /// Reads SchoolPeriods from the SysInfo_AdminInfo table whose name SqlTableDefinitions builds
    /// for the current year and building.
    /// </summary>
    private DataTable GetData_SysInfo_AdminInfo()
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        return DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + tablename + ";");
    }

    /// <summary>
    /// Returns the RecordType for a test ID from Static_TestCodes. With several matches the last
    /// row read wins. With no match, or a null ID (sent as an empty string), the result is empty.
    /// </summary>
    protected string GetRecordTypeFromTestRecord(string theTestID)
    {
        string resultsdefinitions_tablename
            = "Static_TestCodes";

        DataTable recorddefinitionsDT = DataAccess.RunSqlQuerywithDataTable("SELECT RecordType FROM "
            + resultsdefinitions_tablename + " WHERE TestID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(theTestID ?? "") + "';");

        string theTestRecordType = "";

        foreach (DataRow dr in recorddefinitionsDT.Rows)
        {
            theTestRecordType
                = dr["RecordType"].ToString();
        }

        return theTestRecordType;
    }

    /// <summary>
    /// Looks up the ResultType text for a numeric result code. The string is converted to short
    /// first, so only a number reaches the query. Non-numeric or out-of-range text makes
    /// Convert.ToInt16 throw, while null becomes 0. No match gives an empty string.
    /// </summary>
    protected string GetResultFromResultNum(string theResultNumAsString)
    {
        string resultsdefinitions_tablename = "static_standards_resulttypes";

        short resultnumber = Convert.ToInt16(theResultNumAsString);

        DataTable resultDT = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ResultType FROM " + resultsdefinitions_tablename
            + " WHERE ResultNumber = " + resultnumber.ToString() + ";");

        string resultOutput = "";

        // Scroll through the (single row) table:
        foreach (DataRow rl in resultDT.Rows)
        {
            resultOutput = rl["ResultType"].ToString();
        }

        return resultOutput;
    }

    /// <summary>
    /// True only for item codes 107 through 112 inclusive; 106 and 113 give false.
    /// </summary>
    protected bool DataElementUsesDigitTwoForYes(int the_item_code)
    {
        bool dig_two_yes = false;

        if (the_item_code >= 107 && the_item_code <= 112)
        {
            dig_two_yes = true;
        }

        return dig_two_yes;
    }

    /// <summary>
    /// True only for the two StudentListFilter members listed; every other code gives false.
    /// </summary>
    protected bool IsCalculatedItem_NotSpecial(int the_item_code)
    {
        bool is_calc_notspec = false;

        switch (the_item_code)
        {
            case (int)(StudentListFilter.Misc_Alert_Display): // 2024.12.11 added
            case (int)(StudentListFilter.Ill_Interim_Points):
                is_calc_notspec = true;
                break;
            default: is_calc_notspec = false; break; // all others handled by switch: is_calc_special()
        }

        return is_calc_notspec;
    }

    /// <summary>
    /// Returns FilterColumnName for a category item ID from static_studentlistcategoryitems. It
    /// takes the first row if several match and returns an empty string if none do; the other
    /// selected columns are not used here.
    /// </summary>
    protected string GetFieldName(string the_item_code)
    {
        string thisStudentListCategoryTablename = "static_studentlistcategoryitems";

        string theFieldName = "";

        // Note from implementation:
        // using SELECT CAST('13' AS UNSIGNED) as CategoryItemID, with item_code = '13', returns 13;
        // need to select and filter by CAST(var_name AS UNSIGNED)
        DataTable categoryItemsDT = DataAccess.RunSqlQuerywithDataTable(
            "SELECT CAST(ci.CategoryItemID AS SIGNED) AS CategoryItemID"
            + " , ci.CategoryItemName"
            + " , ci.DisplayColumnName"
            + " , ci.FilterColumnName"
            + " , ci.TableName"
            + " , ci.IsYesNoSelect"
            + " , ci.IsDateField"
            + " FROM " + thisStudentListCategoryTablename + " ci"
            + " WHERE ci.CategoryItemID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(the_item_code ?? "") + "'; ");
        // item_code is not of type int in sqi/statics

        if (categoryItemsDT.Rows.Count > 0)
        {
            theFieldName = categoryItemsDT.Rows[0]["FilterColumnName"].ToString();
        }

        return theFieldName;
    }

    /// <summary>
    /// Runs for each rendered grid row. Every cell, header rows included, gets nowrap; only data
    /// rows are rewritten, chosen by column header text.
    /// </summary>
    protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i < e.Row.Cells.Count; i++)
        {
            e.Row.Cells[i].Attributes.Add("style", "white-space: nowrap;");

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each column must be a BoundField, or this cast throws.
                switch (((BoundField)((DataControlFieldCell)e.Row.Cells[i]).ContainingField).HeaderText)
                {
                    case "OfficeComment":
                    case "SpEdComment":
                    case "ConfidentialComment":
                    case "TeacherComment":
                    case "PriContactNote":
                    case "SecContactNote":
                    case "EmrContactNote":
                    case "DocContactNote":
                    case "Narrative":
                    case "StormContactNote":
                    case "LunchContactNote":
                    case "OtherContactNote":
                        // These note columns are HTML-decoded, so stored markup displays as
                        // formatted text instead of escaped tags.
                        e.Row.Cells[i].Text = HttpUtility.HtmlDecode(e.Row.Cells[i].Text);
                        break;
                    case "StudentPhoto":
                        {
                            // Turning the ~ of an app-relative path into . gives a path relative
                            // to the current page: ~/x.aspx?id=42 becomes ./x.aspx?id=42.
                            string new_src = e.Row.Cells[i].Text.Replace("~", ".");

                            // An empty cell renders as &nbsp;, which marks a student with no
                            // photo.
                            if (!new_src.Contains("&nbsp;"))
                            {
                                // 07.17.17IS add src for display purposes where previously all data returned w/ img html
                                e.Row.Cells[i].Text = "<img src='" + new_src + "' "
                                    + "height='50px' />";
                            }
                            else // !no_photo field is blank (StudentPhoto = NULL)
                            { // blank field no longer indicates an image (img src="") is present 07.17.172IS
                                e.Row.Cells[i].Text = "No Photo";
                            }
                            break;
                        }
                    default: break;
                }
            }
        }
    }

    /// <summary>
    /// Parses an int and returns 0 for anything TryParse rejects: "17" gives 17, while "17a", ""
    /// and null give 0.
    /// </summary>
    protected int My_atol(string in_str)
    { // 03.09.17IS changed method of conversion
        int result;
        if (!(int.TryParse(in_str, out result)))
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Computes age in whole years and months. It counts the month difference, subtracts one if
    /// today's day has not yet reached the birth day, then splits by 12. Example: born on day 20 of
    /// month 5, today day 10 of month 3 eight years later: m = 96 + 3 - 5 = 94, minus 1 = 93,
    /// giving "7Y 9M".
    /// </summary>
    protected string CalcAgeInYearsAndMonths(DateTime birth_date)
    {
        string outs = "";

        // Formerly GYears...

        DateTime today = DateTime.Now;

        if (!birth_date.Equals(System.DBNull.Value))
        {
            Int64 m = today.Year * 12 + today.Month - (birth_date.Year * 12 + birth_date.Month);
            if (today.Day < birth_date.Day) m--;

            Int64 m12 = m / 12;
            Int64 mm12 = m % 12;

            outs = m12.ToString() + "Y " + mm12.ToString() + "M";
        }

        return outs;
    }

    /// <summary>
    /// Strips HTML tags by parsing the value with HtmlAgilityPack and keeping its inner text, then
    /// turns &amp;nbsp; into spaces. The text is encoded as ASCII first, so any non-ASCII character
    /// becomes '?'.
    /// </summary>
    protected string StringHtmlCleaner(string input)
    {
        HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
        byte[] theBytes = System.Text.Encoding.ASCII.GetBytes(input);
        MemoryStream stream = new MemoryStream(theBytes);
        doc.Load(stream);

        String strip_string = doc.DocumentNode.InnerText.Replace("&nbsp;", " ").Replace('"', '\"');

        return strip_string;
    }

    // Schedule Email Functions

    protected void rg_email_ItemCommand(object sender, GridCommandEventArgs e)
    {
        // For Add, -1 marks the entry as new for SaveScheduledEmail. The Add, Edit and Delete
        // controls are hidden while the insert form is open.
        if (e.CommandName.ToString().Equals(RadGrid.InitInsertCommandName))
        {
            pScheduledEmailID = -1;
            LoadScheduledEmails();
            this.rg_email.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;

            // hide command item options (regardless of command type) if edit or add command are present
            this.rg_email.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            this.rg_email.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            this.rg_email.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rg_email.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals(RadGrid.EditCommandName))
        {
            // The row's AutoSequenceID becomes the ID being edited; rg_email_ItemDataBound uses it
            // to preload that row's values into the edit form.
            pScheduledEmailID = Convert.ToInt16(rg_email.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AutoSequenceID"]);
            LoadScheduledEmails();

            this.rg_email.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            this.rg_email.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            this.rg_email.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            this.rg_email.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rg_email.MasterTableView.Rebind();
        }

        // After deleting, the Edit and Delete columns show only if rows remain.
        if (e.CommandName.ToString().Equals("Delete"))
        {
            pScheduledEmailID = Convert.ToInt16(rg_email.MasterTableView.DataKeyValues[e.Item.ItemIndex]["AutoSequenceID"]);

            DeleteScheduledEmail(pScheduledEmailID);
            LoadScheduledEmails();

            if (this.rg_email.Items.Count == 0)
            {
                this.rg_email.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                this.rg_email.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            }
            else
            {
                this.rg_email.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                this.rg_email.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            }
            this.rg_email.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rg_email.MasterTableView.Rebind();
        }

        // SaveScheduledEmail inserts or updates depending on pScheduledEmailID and resets it to
        // -1; the reload then shows the saved row and the controls come back.
        if (e.CommandName.ToString().Equals(RadGrid.UpdateCommandName))
        {
            SaveScheduledEmail(e.Item);
            LoadScheduledEmails();

            this.rg_email.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            this.rg_email.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            this.rg_email.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        }

        // Cancel drops any edit or insert in progress by resetting the ID.
        if (e.CommandName.ToString().Equals(RadGrid.CancelCommandName))
        {
            pScheduledEmailID = -1;
            LoadScheduledEmails();

            this.rg_email.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            this.rg_email.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            this.rg_email.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            this.rg_email.MasterTableView.TableLayout = GridTableLayout.Auto;
            this.rg_email.MasterTableView.Rebind();
        }
    }

    /// <summary>
    /// Runs for every grid item. Data items get a delete confirmation. Edit or insert forms get
    /// their report list, user list and schedule filled, preselected from the row whose
    /// AutoSequenceID equals pScheduledEmailID, and their update button is wired to client
    /// validation. Each call runs GetScheduledEmails again to find that row.
    /// </summary>
    protected void rg_email_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem item = e.Item as GridDataItem;

        // the delete confirmation is this common method, but the script call is not currently included with the update call (via "ValidateScheduledEmail")
        if (item != null)
        {
            // The first control in the delete column cell is cast to Button; a different control
            // type there would throw.
            Button deleteButton = (Button)(((GridEditableItem)item)["DeleteCommandColumn"].Controls[0]);
            if (deleteButton != null)
            {
                deleteButton.Attributes.Add("OnClick", "return AreYouSureDeleteScheduledEmail();");
            }
        }

        GridItem curItem = e.Item;

        // look up the row of the scheduled email currently being edited, if any
        DataTable scheduledEmails = GetScheduledEmails();
        // emailRow is empty when no row has this ID, and the preselection steps below are then
        // skipped.
        DataRow[] emailRow = scheduledEmails.Select("AutoSequenceID = " + pScheduledEmailID.ToString());

        // bind report dropdown value (with default query result, if any)
        // NOTE: unlike student_toolbox.aspx, the sp_Select_Sched_NightlyReport2_EMAIL is the only report option, so the value set here
        // should always be 5 based on its assigned table values for each item (<cbo_ReportType>,<cbo_IntervalType>,<cbo_EmaiFormat>)
        DropDownList reportDD = (DropDownList)curItem.FindControl("ddl_report");
        if (reportDD != null)
        {
            // Report names come from LoadListReports, the same source GetScheduledEmails uses to
            // name each row's report.
            DataTable theReports = LoadListReports(true, false); // StudentListReports, using same bools as other loaders on page

            reportDD.DataTextField = "ListReportName";
            reportDD.DataValueField = "ListReportId";
            reportDD.DataSource = theReports;
            reportDD.DataBind();

            if (emailRow.Length > 0)
            {
                int reportvalue = Convert.ToInt32(emailRow[0]["ReportID"]);
                // The stored ReportID is selected only if it is still in the list; otherwise the
                // dropdown keeps its default.
                if (reportDD.Items.FindByValue(reportvalue.ToString()) != null)
                {
                    reportDD.SelectedValue = reportvalue.ToString();
                }
            }
        }

        // bind users listbox list with options (ZENRETIX_privs as LoadDistrictEmployees) and any default query results at edit or add
        ListBox userslbox = (ListBox)curItem.FindControl("lbox_users");
        if (userslbox != null)
        {
            // user email options from privs still.
            DataTable userEmails = LoadUsersEmailList();

            userslbox.DataTextField = "UserName";
            userslbox.DataValueField = "EmailAddress";
            userslbox.DataSource = userEmails;
            userslbox.DataBind();

            // when in edit mode, breakdown emails on the InputString and select the items in the listbox that match the user emails
            if (emailRow.Length > 0)
            {
                // UsersToEmail holds user names that GetScheduledEmails built from the stored
                // addresses, so items are matched by text (name), not by value (email).
                string[] theEmailList = emailRow[0]["UsersToEmail"].ToString().Split(',');

                foreach (string email in theEmailList)
                {
                    System.Web.UI.WebControls.ListItem foundItem = userslbox.Items.FindByText(email);
                    if (foundItem != null)
                    {
                        foundItem.Selected = true;
                    }
                }
            }
        }

        // bind time period when that option is used, only in edit mode (empty otherwise, as defaults submit on Add).
        RadioButtonList interval = (RadioButtonList)curItem.FindControl("rbl_schedule_interval");
        RadDatePicker scheduleDate = (RadDatePicker)curItem.FindControl("rad_ScheduleDateReport");
        RadTimePicker scheduleTime = (RadTimePicker)curItem.FindControl("rad_ScheduleTimeReport");

        // grid items do not initiate the date picker end/start values bindings
        if (interval != null && scheduleDate != null && scheduleTime != null && emailRow.Length > 0)
        {
            // LastRunDate arrives already shifted to the district time zone by the query and is
            // split into date and time parts for the two pickers.
            string scheduleValueDate = Convert.ToDateTime(emailRow[0]["LastRunDate"]).ToString("MM/dd/yyyy");
            string scheduleValueTime = Convert.ToDateTime(emailRow[0]["LastRunDate"]).ToString("HH:mm:ss");
            scheduleDate.SelectedDate = (DateTime)Convert.ToDateTime(scheduleValueDate);

            DateTime timeConvert = Convert.ToDateTime(scheduleValueTime);
            scheduleTime.SelectedTime = timeConvert.TimeOfDay;
        }

        Button updateButton = (Button)curItem.FindControl("btnUpdate");
        if (updateButton != null && userslbox != null && reportDD != null && scheduleDate != null && scheduleTime != null)
        {
            string users_id = userslbox.ClientID;
            string report_id = reportDD.ClientID;
            string date_id = scheduleDate.ClientID;
            string time_id = scheduleTime.ClientID;

            // Client IDs are passed so the script can find the four controls and validate them
            // before postback.
            updateButton.Attributes.Add("onClick", "return ValidateScheduleEmail('" + users_id + "' , '" + report_id + "', '" + date_id + "', '" + time_id + "');");
        }
    }

    // loaders
    protected DataTable LoadUsersEmailList() // couldnt membershipUser after trunk, nor userToken load
    {
        // changed output to filter only fields needed

        string privs_tablename = "privs";
        // The session building index is 0-based; adding 1 and formatting to two digits picks the
        // column, so index 0 gives PrivBldg01_Discipline.
        short current_building = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
        string disciplineColumn = "PrivBldg" + String.Format("{0:00}", current_building) + "_Discipline";

        // Returns only users with a non-empty email, sorted by user name. Emails become the list
        // values and are the key GetScheduledEmails matches on.
        return DataAccess.RunSqlQuerywithDataTable("SELECT "
            + "Username, EmailAddress, " + disciplineColumn
            + " FROM " + privs_tablename + " WHERE EmailAddress <> '' "
            + "ORDER BY Username;");
    }

    /// <summary>
    /// Removes one TaskManager row by AutoSequenceID.
    /// </summary>
    protected void DeleteScheduledEmail(int sequence_id)
    {
        string task_tablename = "TaskManager";

        DataAccess.RunNonQueryTransaction("DELETE FROM " + task_tablename + " WHERE AutoSequenceID = " + sequence_id.ToString() + ";");
    }

    /// <summary>
    /// Writes the edit form to TaskManager: an INSERT when pScheduledEmailID is -1, otherwise an
    /// UPDATE of that row. Both pickers need a value, or .Value throws. At least one user must be
    /// selected, or trimming the trailing comma calls Substring(0, -1) on an empty string.
    /// </summary>
    protected void SaveScheduledEmail(GridItem itemRow)
    {
        string task_tablename = "TaskManager";

        string list_report = ((DropDownList)itemRow.FindControl("ddl_report")).SelectedValue.ToString();

        ListBox usersList = ((ListBox)itemRow.FindControl("lbox_users"));
        string users_edited = "";
        // Selected emails are joined with a trailing comma: two selected values v1 and v2 give
        // v1,v2, before the last comma is cut below.
        foreach (System.Web.UI.WebControls.ListItem item in usersList.Items)
        {
            if (item.Selected) { users_edited = users_edited + item.Value + ","; }
        }

        DateTime? theDate = ((RadDatePicker)itemRow.FindControl("rad_ScheduleDateReport")).SelectedDate;
        TimeSpan? theTime = ((RadTimePicker)itemRow.FindControl("rad_ScheduleTimeReport")).SelectedTime;
        short interval = Convert.ToInt16(((RadioButtonList)itemRow.FindControl("rbl_schedule_interval")).SelectedValue);

        // Date and time are joined as text and parsed back into one DateTime, still in the
        // district's time.
        DateTime scheduledDate = Convert.ToDateTime(theDate.Value.ToShortDateString() + " " + theTime.Value.Hours.ToString()
            + ":" + theTime.Value.Minutes.ToString() + ":" + theTime.Value.Seconds.ToString());

        // 2024.06.25 convert from the district's time zone to the server's local time
        scheduledDate = TimeZoneInfo.ConvertTime(scheduledDate, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);

        // The value is stored in server local time; GetScheduledEmails converts LastRunDate back
        // to district time with CONVERT_TZ for display.
        string theRunDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(scheduledDate.ToString());

        CurrentUserSettings currentUserInstance = ((CurrentUserSettings)Session["currUserObject"]);
        int userID = (int)currentUserInstance.UserID;
        string updateUsername = GalmeNia.Common_thread_safe.StringCleaner(currentUserInstance.UserName);

        // these are controlled inputs/posts, cleaned as a hedge
        users_edited = GalmeNia.Common_thread_safe.StringCleaner(users_edited.Substring(0, users_edited.Length - 1));
        string bldg_val = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // The report ID and building number are packed into InputString, e.g.
        // &StudentListReportID=7&BuildingNumber=12&. GetScheduledEmails reads the report ID back
        // from between the key and the next '&'.
        string inputstring = "&StudentListReportID=" + list_report + "&BuildingNumber=" + bldg_val + "&";

        string runScheduleSQL = "";
        if (pScheduledEmailID == -1)
        {
            // New rows are fixed to ReportID 5, the same value GetScheduledEmails filters on, so
            // they appear in this grid.
            runScheduleSQL = "INSERT INTO " + task_tablename + " (BuildingNumber, EmailAddress, ReportID, ReportInterval, InputString,"
                    + " LastRunDate, UserRecordNumber, UpdateUsername, UpdateDate) VALUES("
                    + bldg_val + ", '" + users_edited + "', 5, " + (interval.ToString()) + ", '" + inputstring + "', '"
                    + theRunDate + "', '" + userID.ToString() + "', '" + updateUsername + "', NOW());";
        }
        else
        {
            runScheduleSQL = "UPDATE " + task_tablename + " SET"
                    + " InputString = '" + inputstring + "' , EmailAddress =  '" + users_edited + "' , "
                    + "LastRunDate = '" + theRunDate + "' , UserRecordNumber = '" + userID.ToString() + "' , "
                    + "UpdateUsername = '" + updateUsername + "' , UpdateDate = NOW() WHERE AutoSequenceID = "
                       + pScheduledEmailID.ToString() + ";";
        }
        DataAccess.RunNonQueryTransaction(runScheduleSQL);

        // Reset so the next Add or Save starts as a new entry unless Edit sets an ID.
        pScheduledEmailID = -1; //reset
    }

    /// <summary>
    /// Rebinds rg_email with fresh rows from GetScheduledEmails.
    /// </summary>
    protected void LoadScheduledEmails()
    {
        DataTable emailItems = GetScheduledEmails();

        this.rg_email.DataSource = emailItems;
        this.rg_email.DataBind();
    }

    /// <summary>
    /// Returns the TaskManager rows with ReportID 5 plus three filled columns. ReportName and
    /// ReportID come from the report list, and UsersToEmail holds comma-joined user names for the
    /// stored addresses. Rows whose report ID is not found keep these columns empty.
    /// </summary>
    protected DataTable GetScheduledEmails()
    {
        string task_tablename = "TaskManager";

        // The SystemTimeZoneDefault setting must exist, or ToString throws; it is the zone
        // LastRunDate is converted from.
        string db_timezone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // Empty placeholder columns are selected so the loop below can fill them in place.
        DataTable scheduledEmails = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , EmailAddress ,"
                + " CONVERT_TZ(LastRunDate, '" + db_timezone + "', '" + pDistrictTimeZoneValue + "') AS LastRunDate , InputString ,"
                + " '' AS ReportName , '' AS ReportID , '' AS UsersToEmail FROM " + task_tablename
                + " WHERE ReportID = 5;");
        DataTable theReports = LoadListReports(true, false);
        DataTable userEmails = LoadUsersEmailList();

        // convert info to usable formats and click any items due.
        foreach (DataRow dr in scheduledEmails.Rows)
        {
            // For an InputString of &StudentListReportID=7&BuildingNumber=12&, this returns 7, the
            // text between the key and the next '&'.
            string reportid = GetValueBetweenStrings(dr["InputString"].ToString(), "&StudentListReportID=", "&");
            DataRow[] reportRow = theReports.Select("ListReportID = " + reportid);

            if (reportRow != null && reportRow.Length > 0)
            {
                string reportname = reportRow[0]["ListReportName"].ToString();
                dr["ReportName"] = reportname;
                dr["ReportID"] = reportid;

                string[] usersArray = dr["EmailAddress"].ToString().Split(',');
                string usersResult = "";

                foreach (string user in usersArray)
                {
                    // Each stored address must match exactly one user; addresses with no match, or
                    // with several, are left out of the names.
                    DataRow[] userRow = userEmails.Select("EmailAddress = '" + user + "'");

                    if (userRow.Length == 1)
                    {
                        usersResult = usersResult + userRow[0]["Username"].ToString() + ",";
                    }
                }

                // The trailing comma is cut; if no address matched, UsersToEmail stays empty.
                if (usersResult.Length > 0)
                {
                    usersResult = usersResult.Substring(0, usersResult.Length - 1);
                    dr["UsersToEmail"] = usersResult;
                }
            }
        }

        return scheduledEmails;
    }
}
