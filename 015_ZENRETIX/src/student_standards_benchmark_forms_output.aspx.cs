/*
 * Renders each form template assigned to one student as a PDF page, drawing onto an iText document
 * and writer that the caller supplies. CreatePDF reads the list of assigned forms and loads each
 * template's XML. It passes each FormItem and MailingLabel element to the Process* parsers, which
 * append layout objects to list fields that are reset for every form. It then sets the page size
 * and orientation, starts a page and, when licensed, loads and grades standard and benchmark
 * results. Last it draws mailing labels, rectangles, lines, text and images, and student-info
 * nodes, converting template coordinates measured from the page top into PDF coordinates.
 * LoadImage, GetCurrentFont, GetElementAlignment and GetSiteRoot support the drawing steps;
 * FillContactsDataSet, GetPeriodAttCode and the two Draw*Data helpers are not called from
 * CreatePDF.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Xml;

using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;

using MelveTor;
using VelleLor;
using ZENRETIXOlympusUtils;
using ZENRETIXSharedUtils;

public partial class print_Student_standards_benchmark_forms_output : System.Web.UI.Page
{
    /// <summary>
    /// Adds one page per assigned form, in FormName order, to the open document and returns whether
    /// any rectangle, line, text or student-info element was drawn. The attendance tables, GPA term
    /// and first school day are passed unchanged to GetStudentAttendance once per form.
    /// </summary>
    protected bool CreatePDF(string StuRefNum, DataTable dt_calcresults, ref iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter writer, string overrideFormSize, System.Data.DataTable dt_attendance_sem1, System.Data.DataTable dt_attendance_sem2, System.Data.DataTable dt_attendance_qtr1, System.Data.DataTable dt_attendance_qtr2, System.Data.DataTable dt_attendance_qtr3, System.Data.DataTable dt_attendance_qtr4, System.Data.DataTable dt_attendance_tri1, System.Data.DataTable dt_attendance_tri2, System.Data.DataTable dt_attendance_tri3, System.Data.DataTable dt_attendance_hex1, System.Data.DataTable dt_attendance_hex2, System.Data.DataTable dt_attendance_hex3, System.Data.DataTable dt_attendance_hex4, System.Data.DataTable dt_attendance_hex5, System.Data.DataTable dt_attendance_hex6, System.Data.DataTable dt_attendance_summer, int theGPAterm, int FirstDayOfSchool)
    {
        // Only the rectangle, line, text and student-info blocks set this flag. A form whose only
        // elements are mailing labels still gets a page, but on its own it leaves the result
        // false.
        bool isDataPrinted = false;

        // The student key is converted to a 64-bit number here, so it goes into the SQL text below
        // as a numeric literal rather than a quoted string.
        long stuRefNumValue = Convert.ToInt64(_stuRefNum);
        // Form assignments are stored in a table whose name depends on the school year and
        // building, and this call resolves that name.
        string DefFormTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");
        // Each returned row is one assigned form. Its Name is matched against dt_Forms_Templates
        // to find the template content.
        DataTable dt_Forms_Assigned = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , FormName As Name FROM " + DefFormTablename + " WHERE StuRefNum = " + stuRefNumValue + " ORDER BY FormName;");

        // When no forms are assigned, nothing is added to the document and the method returns
        // false.
        if (dt_Forms_Assigned.Rows.Count > 0)
        {
            // These four names are resolved once, before the loop, and used by the standards and
            // benchmarks queries for every form.
            string StdTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
            string StdCalcTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
            string BnchTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
            string BnchCalcTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");

            //loop trough the DefForms and process each Form found in the students profile, then print it to the iText Document Object
            for (int i = 0; i < dt_Forms_Assigned.Rows.Count; i++)
            {
                // The template is found by exact name in the template table. Only the first match,
                // at index 0, is used.
                DataRow[] drarTheTempalte = dt_Forms_Templates.Select("Name ='" + dt_Forms_Assigned.Rows[i]["Name"].ToString() + "'");

                string FormXML = "";
                byte[] FormContent = null;
                try
                {
                    // The stored bytes are treated as ISO-8859-1 and converted to UTF-8 before
                    // being decoded. Characters above ASCII in the stored template therefore come
                    // through as the matching Unicode characters.
                    FormContent = (byte[])drarTheTempalte[0]["content"];
                    // Encoding Fix
                    FormContent = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"),
                                                           System.Text.Encoding.UTF8, FormContent);

                    FormXML = System.Text.Encoding.UTF8.GetString(FormContent);
                    // end encoding fix
                }
                catch (Exception ex)
                {
                    // A failure to read or convert the template shows a browser alert containing
                    // the exception message. The loop then goes on with FormXML still empty.
                    ScriptManager.RegisterClientScriptBlock((HttpContext.Current.Handler as Page), typeof(Page), "alertScript", "<script language='javascript'>" +
    "alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);

                }

                // These lists are fields that the Process* methods append to. Replacing them for
                // every form keeps elements from one form off the next form's page.
                arrLines = new ArrayList();
                arrRectangles = new ArrayList();
                arrMailingLabel = new ArrayList();
                arrText = new ArrayList();
                arrStuInfo = new ArrayList();
                arrContacts = new ArrayList();
                arrContactTypes = new ArrayList();

                // The four tag lookups below search the whole template, so matching elements are
                // found at any depth.
                XmlDocument xmlForm = new XmlDocument();
                xmlForm.LoadXml(FormXML);

                XmlNodeList xmlNodes = xmlForm.GetElementsByTagName("FormItem");
                XmlNodeList mlNodes = xmlForm.GetElementsByTagName("MailingLabel");
                XmlNodeList pfNodes = xmlForm.GetElementsByTagName("PageOrientation");
                XmlNodeList szNodes = xmlForm.GetElementsByTagName("FormSize");

                // Each FormItem is routed by its type attribute. Line, Rectangle and Text go to
                // their own parsers. Image and student-photo placeholders also go to ProcessText,
                // which records the type so the drawing step can tell them apart. Every other type
                // goes to ProcessSnBInfoNodes.
                foreach (XmlNode node in xmlNodes)
                {
                    XmlAttributeCollection xAttrs = node.Attributes;
                    if (xAttrs.Count > 0)
                    {
                        foreach (XmlAttribute a in xAttrs)
                        {
                            if (a.Name == "type")
                            {
                                switch (a.Value)
                                {
                                    case "Line":
                                        // A FormItem with no type attribute matches none of these
                                        // cases and is skipped.
                                        ProcessLine(node);
                                        break;
                                    case "Rectangle":
                                        ProcessRectangle(node);
                                        break;
                                    case "Text":
                                        ProcessText(node);
                                        break;
                                    case "<<Image>>":
                                        ProcessText(node);
                                        break;
                                    default:
                                        if (a.Value == "<<Student Photo>>")
                                        {
                                            ProcessText(node);
                                        }
                                        else
                                        {
                                            ProcessSnBInfoNodes(node);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }

                // Mailing labels use their own MailingLabel tag, so they are parsed separately
                // from FormItem elements.
                foreach (XmlNode node in mlNodes)
                {
                    ProcessMailingLabel(node);
                }

                // Called once for every form with the same arguments, after the form's elements
                // are parsed and before anything is drawn.
                GetStudentAttendance(_stuRefNum, 
                    dt_attendance_sem1,
                    dt_attendance_sem2,
                    dt_attendance_qtr1,
                    dt_attendance_qtr2,
                    dt_attendance_qtr3,
                    dt_attendance_qtr4,
                    dt_attendance_tri1,
                    dt_attendance_tri2,
                    dt_attendance_tri3,
                    dt_attendance_hex1,
                    dt_attendance_hex2,
                    dt_attendance_hex3,
                    dt_attendance_hex4,
                    dt_attendance_hex5,
                    dt_attendance_hex6,
                    dt_attendance_summer,
                    theGPAterm,
                    FirstDayOfSchool);


                // When several PageOrientation or FormSize elements exist, the last one wins. An
                // empty value falls back to Portrait or Letter.
                string pageOrientation = "Portrait";
                foreach (XmlNode node in pfNodes)
                {
                    pageOrientation = node.InnerText == "" ? "Portrait" : node.InnerText;
                }

                string formSize = "Letter";
                foreach (XmlNode node in szNodes)
                {
                    formSize = node.InnerText == "" ? "Letter" : node.InnerText;
                }

                // An override of exactly "Legal" or "Letter" replaces the template's size. Any
                // other value, such as an empty string, keeps the template's size.
                if (overrideFormSize.Equals("Legal"))
                    formSize = "Legal";
                else if (overrideFormSize.Equals("Letter"))
                    formSize = "Letter";

                // Any size other than "Legal" prints as Letter. For a landscape page, the rotated
                // size replaces the size set just above.
                if (formSize == "Legal")
                {
                    document.SetPageSize(PageSize.LEGAL);
                }
                else
                {
                    document.SetPageSize(PageSize.LETTER);
                }

                if (pageOrientation == "Landscape")
                {
                    if (formSize == "Legal")
                    {
                        document.SetPageSize(PageSize.LEGAL.Rotate());
                    }
                    else
                    {
                        document.SetPageSize(PageSize.LETTER.Rotate());
                    }
                }

                // Open Document
                document.NewPage();
                writer.Flush();
                // End Open Document

                // Open Drawing Instance
                PdfContentByte cb = writer.DirectContent;
                // GetTop(offset) returns the page top minus the offset. This turns the template's
                // distances measured down from the top into iText's coordinates measured up from
                // the bottom. On a Letter page (top 792), Top 100 gives y 692.
                iTextSharp.text.Rectangle pageSize = document.PageSize;
                // End Open Drawing Instance

                float leading = 1.2f;
                // Horizontal inset in points applied on both sides of each text column. Leading is
                // 1.2 times the point size, so 10 pt text gets 12 pt line spacing.
                int hPad = 2;
                // DRAW Mailing Label
                if (arrMailingLabel.Count > 0)
                {
                    // Each label is filled from the first contact row of the page's family. The
                    // name, the address and a "City, State Zip" line are separated by newlines.
                    foreach (VelleLor.MailingLabel mLabel in arrMailingLabel)
                    {
                        iTextSharp.text.pdf.ColumnText ctMailing = new iTextSharp.text.pdf.ColumnText(cb);
                        iTextSharp.text.Phrase phraseMailingLabel = new iTextSharp.text.Phrase();

                        iTextSharp.text.Font curFont = GetCurrentFont(mLabel.FontFamily, mLabel.FontPtSize, mLabel.FontStyleBold, mLabel.FontStyleItalic, mLabel.FontStyleUnderline);
                        // The descent is measured on the lowercase alphabet at the label's point
                        // size. The column is then shifted by that amount so text sits against the
                        // box the same way it does for the text elements.
                        float fontDescent = curFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", mLabel.FontPtSize);

                        // The filter is set on the shared DefaultView of the contacts table.
                        // ToTable then copies only the matching rows.
                        _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum=" + _famRefNum;

                        DataTable parents = _dsContacts.Tables[1].DefaultView.ToTable();

                        // When the family has no contact row, the phrase stays empty and the
                        // column draws nothing.
                        if (parents.Rows.Count > 0)
                        {
                            DataRow dr = parents.Rows[0];
                            string conName = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                            string conAddr = dr["Address"].ToString();
                            string conAddr2 = dr["Address2"].ToString();
                            string conPlace = dr["City"].ToString() + ", " + dr["State"].ToString() + " " + dr["Zip"].ToString();

                            iTextSharp.text.Chunk con = new iTextSharp.text.Chunk(conName, curFont);
                            iTextSharp.text.Chunk add = new iTextSharp.text.Chunk(conAddr, curFont);
                            iTextSharp.text.Chunk city = new iTextSharp.text.Chunk(conPlace, curFont);

                            phraseMailingLabel.Add(con);
                            phraseMailingLabel.Add(Chunk.NEWLINE);
                            phraseMailingLabel.Add(add);
                            phraseMailingLabel.Add(Chunk.NEWLINE);
                            phraseMailingLabel.Add(city);
                        }

                        // The column spans the label box from Top down to Top+Height, inset by
                        // hPad on the left and right.
                        ctMailing.SetSimpleColumn(phraseMailingLabel,
                            (float)mLabel.Left + hPad,
                            pageSize.GetTop((float)(mLabel.Top + mLabel.Height)) - fontDescent,
                            (float)(mLabel.Left + mLabel.Width) - hPad,
                            pageSize.GetTop((float)mLabel.Top) - fontDescent,
                            leading * (float)Convert.ToDouble(mLabel.FontPtSize), GetElementAlignment(mLabel.FontAlignment));

                        ctMailing.Go();
                    }
                }
                // Standard and benchmark results are loaded only when the current building's
                // license enables them. They go into _dtStandards and _dtBenchmarks before the
                // student-info nodes below are drawn.
                if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)

                {
                    // Recorded results (Calculated 0, ResultPercent 0) are combined with computed
                    // results (Calculated 1, ResultID five spaces). The five-space ResultID is a
                    // placeholder that the loop below replaces with a grade ID. UNION drops
                    // duplicate rows.
                    string strQry = "SELECT 0 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , 0 AS ResultPercent , ResultID , Comment , UPPER(Term) AS Term FROM " + StdTablename + " WHERE StuRefNum = " + stuRefNumValue + " UNION SELECT 1 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , ResultPercent , SPACE(5) AS ResultID , Comment , UPPER(Term) AS Term FROM " + StdCalcTablename + " WHERE StuRefNum = " + stuRefNumValue + ";";

                    _dtStandards = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQry);

                    // Makes string comparisons in later Select and RowFilter calls on this table
                    // case-sensitive.
                    _dtStandards.CaseSensitive = true;

                    string cleanedThingo;

                    foreach (DataRow row in _dtStandards.Rows)
                    {
                        if (row["Calculated"].ToString() == "1")
                        {
                            // The percent is rounded to one decimal, divided by ten and rounded
                            // again to a whole number. Example: 87.46 becomes 874.6, then 875,
                            // then 87.5, then 8.75, and finally 9.
                            double dblTemp = Convert.ToDouble(row["ResultPercent"]);
                            dblTemp = dblTemp * 10;
                            double dblRoundTemp = Math.Round(dblTemp, 0, MidpointRounding.AwayFromZero);
                            dblRoundTemp = dblRoundTemp / 10;

                            dblTemp = dblRoundTemp / 10;

                            // Negative results are clamped to zero before the final rounding.
                            if (dblTemp < 0)
                                dblTemp = 0;

                            dblRoundTemp = Math.Round(dblTemp, 0, MidpointRounding.AwayFromZero);

                            // The subject ID is cleaned before it goes inside the quoted Select
                            // literal. The matching cutoff rows are sorted from the highest
                            // CutoffMod to the lowest.
                            cleanedThingo = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(row["SubjectAreaID"].ToString());
                            DataRow[] drCalcResults = dt_calcresults.Select("SubjectAreaID='" + cleanedThingo + "'", "CutoffMod DESC");

                            string resultIDmatch = "";
                            string lastCalcResult = "";

                            // The first cutoff that the score reaches wins. With cutoffs 8, 6 and
                            // 4, a score of 9 picks the ID for 8, and a score of 5 picks the ID
                            // for 4.
                            foreach (DataRow dr in drCalcResults)
                            {
                                lastCalcResult = dr["ID"].ToString();
                                if (dblRoundTemp >= Convert.ToDouble(dr["CutoffMod"]))
                                {
                                    resultIDmatch = lastCalcResult;
                                    break;
                                }
                            }
                            // When no cutoff is reached, the ID of the lowest cutoff is used. With
                            // cutoffs 8, 6, 4 and a score of 3, that is the ID for 4. When the
                            // subject has no cutoffs at all, ResultID becomes empty.
                            if (resultIDmatch.Length < 1)
                                resultIDmatch = lastCalcResult;

                            row["ResultID"] = resultIDmatch;
                        }
                    }


                    for (int j = 0; j < _dtStandards.Rows.Count; j++)
                    {
                        // A row with neither a result nor a comment is removed. This includes a
                        // computed row whose subject had no cutoffs. For rows loaded by the query,
                        // Delete only marks the row, so the index loop keeps its place until
                        // AcceptChanges removes the marked rows.
                        if (_dtStandards.Rows[j]["ResultID"].ToString().Trim() == "" &&
                            _dtStandards.Rows[j]["Comment"].ToString().Trim() == "")
                        {
                            _dtStandards.Rows[j].Delete();
                        }
                    }

                    _dtStandards.AcceptChanges();

                    // Same combined query as for standards, with extra benchmark group, benchmark
                    // and instance columns.
                    strQry = "SELECT 0 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , 0 AS ResultPercent , ResultID , Comment , UPPER(Term) AS Term FROM " + BnchTablename + " WHERE StuRefNum = " + stuRefNumValue + " UNION SELECT 1 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , ResultPercent , SPACE(5) AS ResultID , Comment , UPPER(Term) AS Term FROM " + BnchCalcTablename + " WHERE StuRefNum = " + stuRefNumValue + ";";

                    _dtBenchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQry);

                    _dtBenchmarks.CaseSensitive = true;

                    // Same rounding and cutoff matching as for the standards rows above; see the
                    // worked example there.
                    foreach (DataRow row in _dtBenchmarks.Rows)
                    {
                        if (row["Calculated"].ToString() == "1")
                        {
                            double dblTemp = Convert.ToDouble(row["ResultPercent"]);
                            dblTemp = dblTemp * 10;
                            double dblRoundTemp = Math.Round(dblTemp, 0, MidpointRounding.AwayFromZero);
                            dblRoundTemp = dblRoundTemp / 10;

                            dblTemp = dblRoundTemp / 10;

                            if (dblTemp < 0)
                                dblTemp = 0;

                            dblRoundTemp = Math.Round(dblTemp, 0, MidpointRounding.AwayFromZero);

                            cleanedThingo = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(row["SubjectAreaID"].ToString());
                            DataRow[] drCalcResults = dt_calcresults.Select("SubjectAreaID='" + cleanedThingo + "'", "CutoffMod DESC");

                            string resultIDmatch = "";
                            string lastCalcResult = "";

                            foreach (DataRow dr in drCalcResults)
                            {
                                lastCalcResult = dr["ID"].ToString();
                                if (dblRoundTemp >= Convert.ToDouble(dr["CutoffMod"]))
                                {
                                    resultIDmatch = lastCalcResult;
                                    break;
                                }
                            }
                            if (resultIDmatch.Length < 1)
                                resultIDmatch = lastCalcResult;

                            row["ResultID"] = resultIDmatch;
                        }
                    }

                    // Same cleanup as for standards: rows with an empty result and an empty
                    // comment are marked, then removed by AcceptChanges.
                    for (int j = 0; j < _dtBenchmarks.Rows.Count; j++)
                    {
                        if (_dtBenchmarks.Rows[j]["ResultID"].ToString().Trim() == "" &&
                            _dtBenchmarks.Rows[j]["Comment"].ToString().Trim() == "")
                        {
                            _dtBenchmarks.Rows[j].Delete();
                        }
                    }


                    _dtBenchmarks.AcceptChanges();
                }

                // DRAW RECTANGLES
                if (arrRectangles.Count > 0)
                {
                    foreach (VelleLor.Rectangles rects in arrRectangles)
                    {
                        // The box's bottom edge is GetTop(Top+Height), and its height is the
                        // difference of the two GetTop values, which equals Height. On Letter, Top
                        // 100 and Height 50 give a bottom of 642 and a height of 50. The left edge
                        // is moved one point left.
                        cb.Rectangle((float)rects.Left - 1, pageSize.GetTop((float)(rects.Top + rects.Height)), (float)(rects.Left + rects.Width) - (float)rects.Left, pageSize.GetTop((float)rects.Top) - pageSize.GetTop((float)(rects.Top + rects.Height)));
                        cb.Stroke();
                    }
                    isDataPrinted = true;
                }
                // End Rectangle Drawing

                // DRAW LINES
                if (arrLines.Count > 0)
                {
                    isDataPrinted = true;
                    foreach (VelleLor.Lines lns in arrLines)
                    {
                        // Lines are drawn as filled and stroked rectangles whose height is one
                        // point less than the template height. Height 2 gives a 1 pt bar, and
                        // Height 1 gives a zero-height box that only the stroke makes visible.
                        cb.Rectangle((float)lns.Left, pageSize.GetTop((float)(lns.Top + lns.Height)), (float)lns.Width, (float)(lns.Height - 1));
                        cb.FillStroke();
                    }
                    isDataPrinted = true;
                }
                // End Lines Drawing

                // DRAW TEXT ELEMENTS
                if (arrText.Count > 0)
                {
                    foreach (VelleLor.TextNodes texts in arrText)
                    {
                        // ProcessText stores the original type, so image and photo placeholders
                        // are picked out here by exact string match.
                        string t = texts.Type.ToString();

                        if (t.Equals("<<Image>>") || t.Equals("<<Student Photo>>"))
                        {
                            // LoadImage always returns an image, starting from a placeholder, so
                            // the scaling call below always has something to work on.
                            iTextSharp.text.Image img = LoadImage(texts);

                            // ScaleToFit keeps the aspect ratio, so the image fits inside the box
                            // without being stretched. Its bottom-left corner is placed at the
                            // box's left edge plus hPad and at the box's bottom.
                            img.ScaleToFit((float)texts.Width, (float)texts.Height);
                            img.SetAbsolutePosition(
                                (float)texts.Left + hPad,
                                pageSize.GetTop((float)(texts.Top + texts.Height)));

                            document.Add(img);
                        }
                        else
                        {


                            string theText = texts.DisplayText;
                            iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(cb);

                            // The font is built from the element's stored family, size and style
                            // flags. The text column is placed like a mailing label: inset by hPad
                            // and shifted by the font's descent.
                            iTextSharp.text.Font curFont = GetCurrentFont(texts.FontFamily, texts.FontPtSize, texts.FontStyleBold, texts.FontStyleItalic, texts.FontStyleUnderline);
                            // NEW FONT HEIGHT ENGINE BASED ON DESCENDER IN CURRENT FONT AT THAT POINT SIZE
                            float fontDescent = curFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", texts.FontPtSize);

                            ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, curFont),
                                (float)texts.Left + hPad,
                                pageSize.GetTop((float)(texts.Top + texts.Height)) - fontDescent,
                                (float)(texts.Left + texts.Width) - hPad,
                                pageSize.GetTop((float)texts.Top) - fontDescent,
                                leading * (float)Convert.ToDouble(texts.FontPtSize), GetElementAlignment(texts.FontAlignment));
                            ct.Go();

                            // A border is drawn only when frame is exactly "Y". It follows the
                            // element's full box without the hPad inset.
                            if (texts.Frame == "Y")
                            {
                                cb.Rectangle((float)texts.Left, pageSize.GetTop((float)(texts.Top + texts.Height)), (float)texts.Width, (float)texts.Height);
                                cb.Stroke();
                            }
                        }

                    }
                    isDataPrinted = true;
                }
                // End Text Drawing
                // START SNB Nodes

                if (arrStuInfo.Count > 0)
                {
                    foreach (VelleLor.SnBReportNodes sn in arrStuInfo)
                    {
                        // GetDisplayText runs after the standards and benchmarks tables above have
                        // been loaded for this form.
                        string theText = GetDisplayText(sn);

                        iTextSharp.text.pdf.ColumnText ct = new iTextSharp.text.pdf.ColumnText(cb);

                        iTextSharp.text.Font curFont = GetCurrentFont(sn.FontFamily, sn.FontPtSize, sn.FontStyleBold, sn.FontStyleItalic, sn.FontStyleUnderline);
                        float fontDescent = curFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", sn.FontPtSize);

                        //START NEW GENERIC SNB RENDER
                        if (sn.StdBenchStyle == "Checkbox")
                        {
                            float fs = sn.FontPtSize;
                            float y = 0.8F * fs;
                            float z = 0.5F * y;
                            float rof = 0.25F * y;

                            float fontDepth = fs / 2;

                            if (sn.Width > rof + (2 * z) && sn.Height > rof + (2 * z))
                            {
                                // The square's left edge is rof to the right of the node. Its
                                // bottom is at GetTop(Top+fontDepth+z) and it is raised by the
                                // font descent.
                                cb.Rectangle((float)(sn.Left + rof), pageSize.GetTop((float)(sn.Top + fontDepth + z)) + fontDescent, (2 * z), (2 * z));
                                cb.Stroke();

                                // A non-blank display text marks the box with an X. Two diagonals
                                // run between its opposite corners, at fontDepth−z and fontDepth+z
                                // below the node top.
                                if (theText.Trim() != "")
                                {
                                    cb.MoveTo((float)(sn.Left + rof), pageSize.GetTop((float)(sn.Top + fontDepth - z)) + fontDescent);
                                    cb.LineTo((float)(sn.Left + rof) + (2 * z), pageSize.GetTop((float)(sn.Top + fontDepth + z)) + fontDescent);

                                    cb.MoveTo((float)(sn.Left + rof), pageSize.GetTop((float)(sn.Top + fontDepth + z)) + fontDescent);
                                    cb.LineTo((float)(sn.Left + rof) + (2 * z), pageSize.GetTop((float)(sn.Top + fontDepth - z)) + fontDescent);

                                    cb.Stroke();
                                }
                            }
                        }
                        else
                        {
                            // Every style other than Checkbox is drawn as a text column, placed
                            // the same way as the plain text elements.
                            ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, curFont),
                                (float)sn.Left + hPad,
                                pageSize.GetTop((float)(sn.Top + sn.Height)) - fontDescent,
                                (float)(sn.Left + sn.Width) - hPad,
                                pageSize.GetTop((float)sn.Top) - fontDescent,
                                leading * (float)Convert.ToDouble(sn.FontPtSize), GetElementAlignment(sn.FontAlignment));
                            ct.Go();
                        }
                        //END NEW GENERIC SNB RENDER

                        if (sn.Frame == "Y")
                        {
                            cb.Rectangle((float)sn.Left, pageSize.GetTop((float)(sn.Top + sn.Height)), (float)sn.Width, (float)sn.Height);
                            cb.Stroke();
                        }
                    }
                    isDataPrinted = true;
                }
                // END Student Info Render
            }
        }

        return isDataPrinted;
    }

    /// <summary>
    /// Runs five SELECT * queries and returns them as one DataSet. The two arrays pair each query
    /// with its table name by position, so they must keep the same order and length.
    /// </summary>
    protected DataSet FillContactsDataSet()
    {
        string strStuContactRef = "StuContactRef";
        string strContacts = "Contacts";
        string strStaticContactTypes = "static_contacttypes";
        string strContactsPhones = "ContactsPhones";
        string strStaticPhoneTypes = "static_phonetypes";

        string strStuContactRefQry = "SELECT * FROM " + strStuContactRef + ";";

        string strContactsQry = "SELECT * FROM " + strContacts + ";";
        string strStaticContactTypesQry = "SELECT * FROM " + strStaticContactTypes + ";";

        // Phones are ordered by their Rank column. The backticks quote the name as a MySQL
        // identifier.
        string strContactsPhonesQry = "SELECT * FROM " + strContactsPhones + " ORDER BY `Rank`;";
        string strStaticPhonesQry = "SELECT * FROM " + strStaticPhoneTypes + ";";

        string[] strQrys = new string[] { strStuContactRefQry, strContactsQry, strStaticContactTypesQry, strContactsPhonesQry, strStaticPhonesQry };
        string[] strNames = new string[] { strStuContactRef, strContacts, strStaticContactTypes, strContactsPhones, strStaticPhoneTypes };

        DataSet dsContacts = new DataSet();
        dsContacts = TelmeLio.DataAccess.RunSqlQuerywithDataSet(strQrys, strNames);

        return dsContacts;
    }

    /// <summary>
    /// Returns the placeholder image from the images folder unless a matching library image or
    /// student photo is found. A template image is looked up by its display text as a file name.
    /// Any other type is treated as the student photo.
    /// </summary>
    protected iTextSharp.text.Image LoadImage(VelleLor.TextNodes node)
    {
        string slocalPath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
        Uri localPath = new Uri(slocalPath);
        iTextSharp.text.Image theImage = iTextSharp.text.Image.GetInstance(localPath);

        if (node.Type == "<<Image>>")
        {
            if (node.DisplayText.ToString().Length > 0)
            {
                string imgPath = string.Empty;
                // The file name is escaped for MySQL before it is placed in the quoted literal. An
                // empty display text skips the query and keeps the placeholder.
                DataTable imageLib = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileContent, FileType FROM imagelibfiles s WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(node.DisplayText.ToString()) + "';");

                if (imageLib.Rows.Count > 0)
                {
                    theImage = iTextSharp.text.Image.GetInstance((Byte[])imageLib.Rows[0]["FileContent"]);
                }
            }
        }
        else
        {
            string thePhotoPath = "";

            if (_stuRefNum != null)
            {
                // When several student rows match, the photo path of the last one is used.
                DataView dvImage = new DataView(_dtStudents);
                dvImage.RowFilter = "StuRefNum=" + _stuRefNum;

                if (dvImage.Count > 0)
                {
                    foreach (DataRowView drView in dvImage)
                    {
                        thePhotoPath = drView.Row["PhotoFilePath"].ToString();
                    }
                }
            }

            if (thePhotoPath.Length > 0)
            {
                // The photo path is made absolute with GetSiteRoot only so that Uri can parse its
                // query string. The school year, building and image name are read from that query.
                string tempPath = thePhotoPath.Replace("~", "");
                Uri uri = new Uri(GetSiteRoot() + tempPath);
                string schoolyear = HttpUtility.ParseQueryString(uri.Query).Get("SchoolYear");
                string building = HttpUtility.ParseQueryString(uri.Query).Get("building");
                string theImageName = HttpUtility.ParseQueryString(uri.Query).Get("image");
                string imgPath = string.Empty;

                // Photos are stored in a table whose name depends on the school year and building
                // given in the photo path.
                string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("StudentPhotos", schoolyear, Convert.ToInt16(building));

                DataTable photos = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT PictureData, FileType FROM " + tablename + " WHERE FileName = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(theImageName ?? "") + "';");

                if (photos.Rows.Count > 0)
                {
                    // The stored picture is decoded with System.Drawing and saved again as JPEG.
                    // iText then receives a fresh byte array rather than the decoded image.
                    System.Drawing.Image savedimage = System.Drawing.Image.FromStream(new MemoryStream((byte[])photos.Rows[0]["PictureData"]));

                    //The following code solves the problem with GDI+ returning a memory must be valid error!!
                    byte[] imgByte;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        savedimage.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        imgByte = stream.ToArray();
                    }
                    theImage = iTextSharp.text.Image.GetInstance(imgByte);
                }

            }
        }

        return theImage;
    }

    private static String GetSiteRoot()
    {
        string port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        string protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
        // A missing or "0" SERVER_PORT_SECURE value means plain http. Any other value selects
        // https.
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        string sOut = protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"] + port + HttpContext.Current.Request.ApplicationPath;

        if (sOut.EndsWith("/"))
        {
            sOut = sOut.Substring(0, sOut.Length - 1);
        }

        return sOut;
    }

    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // The stored family name is first mapped through FormsSettings.Determine_Font, and the
        // result is passed to FontFactory.
        currentFontName = FormsSettings.Determine_Font(currentFontName);

        iTextSharp.text.Font f = FontFactory.GetFont(currentFontName);
        // The style flags are combined with a bitwise OR. Bold with underline gives
        // BOLD|UNDERLINE, and no flags gives 0, the normal style.
        f.SetStyle((bold ? iTextSharp.text.Font.BOLD : 0) | (italic ? iTextSharp.text.Font.ITALIC : 0) | (underline ? iTextSharp.text.Font.UNDERLINE : 0));
        f.Size = currentFontSize;
        return f;
    }

    /// <summary>
    /// Scans table 4 of _dsAttendence for a matching AmPmCode. When several rows match, the short
    /// description of the last one is returned. With no match the result is an empty string.
    /// </summary>
    protected string GetPeriodAttCode(int attCode)
    {
        string code = "";

        foreach (DataRow dr in _dsAttendence.Tables[4].Rows)
        {
            if (Convert.ToInt16(dr["AmPmCode"]) == attCode)
            {
                code = dr["AMPMShortDesc"].ToString();
            }
        }
        return code;
    }

    /// <summary>
    /// Draws text in the contact node's box, moved by xPos and yPos. The leading is used exactly as
    /// passed, not multiplied by the point size as in CreatePDF.
    /// </summary>
    protected void DrawStuContactData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, VelleLor.ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font),
                   (float)(conNode.Left + xPos) + hPad,
                   pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent,
                   (float)(conNode.Left + conNode.Width + xPos) - hPad,
                   pageSize.GetTop((float)(conNode.Top + yPos)) - descent,
                   leading,
                   GetElementAlignment(conNode.FontAlignment));

        ct.Go();
    }

    /// <summary>
    /// Same placement as DrawStuContactData, applied to a class node's box moved by xPos and yPos.
    /// </summary>
    protected void DrawClassGradeData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, VelleLor.ClassNodes clsNode, int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font),
                   (float)(clsNode.Left + xPos) + hPad,
                   pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent,
                   (float)(clsNode.Left + clsNode.Width + xPos) - hPad,
                   pageSize.GetTop((float)(clsNode.Top + yPos)) - descent,
                   leading,
                   GetElementAlignment(clsNode.FontAlignment));

        ct.Go();
    }

    /// <summary>
    /// Alignment matching ignores case. "right" and "center" map to iText's alignment codes, and
    /// any other value, including "justify", becomes left.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int fAlign = 0;
        switch (fontAlignment.ToLower())
        {
            case "right":
                fAlign = Element.ALIGN_RIGHT;
                break;
            case "center":
                fAlign = Element.ALIGN_CENTER;
                break;
            default:
                fAlign = Element.ALIGN_LEFT;
                break;
        }
        return fAlign;
    }

    /// <summary>
    /// Copies the recognized attributes into a new Lines object and appends it to arrLines. Unknown
    /// attributes are ignored. The top, left, height and width values must parse as doubles.
    /// </summary>
    protected void ProcessLine(XmlNode node)
    {
        VelleLor.Lines line = new VelleLor.Lines();

        foreach (XmlAttribute xAttr in node.Attributes)
        {
            switch (xAttr.Name)
            {
                case "top":
                    line.Top = Convert.ToDouble(xAttr.Value);
                    break;
                case "left":
                    line.Left = Convert.ToDouble(xAttr.Value);
                    break;
                case "height":
                    line.Height = Convert.ToDouble(xAttr.Value);
                    break;
                case "width":
                    line.Width = Convert.ToDouble(xAttr.Value);
                    break;
                case "fontAlignment":
                    line.FontAlignment = xAttr.Value;
                    break;
                case "frame":
                    line.Frame = xAttr.Value;
                    break;
                case "fontFamily":
                    line.FontFamily = xAttr.Value;
                    break;
                case "fontPtSize":
                    // The point size must parse as a 16-bit integer.
                    line.FontPtSize = Convert.ToInt16(xAttr.Value);
                    break;
                case "fontStyleBold":
                    // Only the exact value "N" turns a style off. "Y", "n" or an empty string all
                    // mean true.
                    line.FontStyleBold = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleItalic":
                    line.FontStyleItalic = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleUnderline":
                    line.FontStyleUnderline = (xAttr.Value == "N") ? false : true;
                    break;
                default:
                    break;
            }
        }
        arrLines.Add(line);
    }

    /// <summary>
    /// Same attribute parsing as ProcessLine, but the result is appended to arrRectangles.
    /// </summary>
    protected void ProcessRectangle(XmlNode node)
    {
        VelleLor.Rectangles rect = new VelleLor.Rectangles();

        foreach (XmlAttribute xAttr in node.Attributes)
        {
            switch (xAttr.Name)
            {
                case "top":
                    rect.Top = Convert.ToDouble(xAttr.Value);
                    break;
                case "left":
                    rect.Left = Convert.ToDouble(xAttr.Value);
                    break;
                case "height":
                    rect.Height = Convert.ToDouble(xAttr.Value);
                    break;
                case "width":
                    rect.Width = Convert.ToDouble(xAttr.Value);
                    break;
                case "fontAlignment":
                    rect.FontAlignment = xAttr.Value;
                    break;
                case "frame":
                    rect.Frame = xAttr.Value;
                    break;
                case "fontFamily":
                    rect.FontFamily = xAttr.Value;
                    break;
                case "fontPtSize":
                    rect.FontPtSize = Convert.ToInt16(xAttr.Value);
                    break;
                case "fontStyleBold":
                    rect.FontStyleBold = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleItalic":
                    rect.FontStyleItalic = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleUnderline":
                    rect.FontStyleUnderline = (xAttr.Value == "N") ? false : true;
                    break;
                default:
                    break;
            }
        }
        arrRectangles.Add(rect);
    }

    /// <summary>
    /// Same attribute parsing as ProcessLine. The label object is appended to arrMailingLabel.
    /// </summary>
    protected void ProcessMailingLabel(XmlNode node)
    {
        VelleLor.MailingLabel mlab = new VelleLor.MailingLabel();

        foreach (XmlAttribute xAttr in node.Attributes)
        {
            switch (xAttr.Name)
            {
                case "top":
                    mlab.Top = Convert.ToDouble(xAttr.Value);
                    break;
                case "left":
                    mlab.Left = Convert.ToDouble(xAttr.Value);
                    break;
                case "height":
                    mlab.Height = Convert.ToDouble(xAttr.Value);
                    break;
                case "width":
                    mlab.Width = Convert.ToDouble(xAttr.Value);
                    break;
                case "fontAlignment":
                    mlab.FontAlignment = xAttr.Value;
                    break;
                case "frame":
                    mlab.Frame = xAttr.Value;
                    break;
                case "fontFamily":
                    mlab.FontFamily = xAttr.Value;
                    break;
                case "fontPtSize":
                    mlab.FontPtSize = Convert.ToInt16(xAttr.Value);
                    break;
                case "fontStyleBold":
                    mlab.FontStyleBold = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleItalic":
                    mlab.FontStyleItalic = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleUnderline":
                    mlab.FontStyleUnderline = (xAttr.Value == "N") ? false : true;
                    break;
                default:
                    break;
            }
        }

        arrMailingLabel.Add(mlab);
    }

    /// <summary>
    /// Also stores the type attribute, so CreatePDF can tell text from image and photo
    /// placeholders.
    /// </summary>
    protected void ProcessText(XmlNode node)
    {
        VelleLor.TextNodes txt = new VelleLor.TextNodes ();

        foreach (XmlAttribute xAttr in node.Attributes)
        {

            switch (xAttr.Name)
            {
                case "type":
                    txt.Type = xAttr.Value.ToString();
                    break;
                case "top":
                    txt.Top = Convert.ToDouble(xAttr.Value);
                    break;
                case "left":
                    txt.Left = Convert.ToDouble(xAttr.Value);
                    break;
                case "height":
                    txt.Height = Convert.ToDouble(xAttr.Value);
                    break;
                case "width":
                    txt.Width = Convert.ToDouble(xAttr.Value);
                    break;
                case "fontAlignment":
                    txt.FontAlignment = xAttr.Value;
                    break;
                case "frame":
                    txt.Frame = xAttr.Value;
                    break;
                case "fontFamily":
                    txt.FontFamily = xAttr.Value;
                    break;
                case "fontPtSize":
                    txt.FontPtSize = Convert.ToInt16(xAttr.Value);
                    break;
                case "fontStyleBold":
                    txt.FontStyleBold = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleItalic":
                    txt.FontStyleItalic = (xAttr.Value == "N") ? false : true;
                    break;
                case "fontStyleUnderline":
                    txt.FontStyleUnderline = (xAttr.Value == "N") ? false : true;
                    break;
                default:
                    break;
            }
        }

        // Only an element that has a child node is added. Without one, the item is never added to
        // arrText and so is never drawn.
        XmlNode fc = node.FirstChild;
        if (fc != null)
        {
            txt.DisplayText = fc.InnerText;
            // The text is already decoded by InnerText, so these replacements only affect literal
            // entity sequences left in it. The line-break sequence becomes a newline and "&nbsp;"
            // becomes a space.
            txt.DisplayText = txt.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n");
            txt.DisplayText = txt.DisplayText.ToString().Replace("&nbsp;", " ");
            arrText.Add(txt);
        }
    }
}
