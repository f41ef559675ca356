/*
 * Builds printed report-card pages with iTextSharp from a page layout read out of XML and from
 * per-student grade, standards, attendance and contact data. The Process* methods each turn one
 * XML element into a layout object and append it to a list (arrLines, arrRectangles,
 * arrMailingLabel, arrText, arrStuInfo); CreatePDF then walks those lists in a fixed order and
 * draws one page for the current student. GetStandardBenchmarkResultID fills _dtStandards and
 * _dtBenchmarks and maps calculated percentages to result definitions. The attendance helpers run
 * in sequence: an AreDaysGood_* method reads term end days, ObtainCountsBasedOnTerm turns them
 * into per-term day ranges and fetches counts, and PopulateTermVariablesForThisStudent copies one
 * term's counts into variables. CreatePDF reads _stuRefNum, _famRefNum, dt_course_info and
 * _dsContacts, so these have to be filled before it runs.
 */
using System;
using HtmlAgilityPack;
using GalmeNia;
using TelmeLio;
using VelleLor;
using MySql.Data.MySqlClient;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

public partial class print_report_card_forms_output
{

    /// <summary>
    /// Course rows for report cards. CreatePDF filters its DefaultView on StuRefNum, IsReportCard,
    /// TermCode and IsSubTerm3Gr, so the table needs those columns. The last filter set stays on
    /// the shared view after CreatePDF returns.
    /// </summary>
    DataTable dt_course_info;
    /// <summary>
    /// Goes unquoted into a numeric RowFilter comparison, so it must hold digits; an empty value
    /// would leave "StuRefNum= AND ..." and the filter expression would fail to parse.
    /// </summary>
    private string _stuRefNum;
    /// <summary>
    /// CreatePDF turns an empty value into "0" before it builds the contacts filter. That way the
    /// expression stays valid and simply matches family 0.
    /// </summary>
    private string _famRefNum;

    /// <summary>
    /// Loads every standards and benchmark result for one student into _dtStandards and
    /// _dtBenchmarks. Entered results keep their stored ResultID. Calculated results get a ResultID
    /// picked by comparing their scaled percent with the cutoff table. Rows change only in memory,
    /// and nothing is written back to the database.
    /// </summary>
    protected void GetStandardBenchmarkResultID(string StuRefNum)
    {
        // Each result table name comes from the same helper, so the four queries below and the
        // cutoff query all point at the set of tables chosen by that helper.
        string StandardResults_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string StandardResultsCalculated_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string BenchmarkResults_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string BenchmarkResultsCalculated_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        // Shared by both loops below and reassigned from each row before it is read, so no value
        // carries over between rows.
        double xPercent = 0.0;

        long parsedStuRefNum;
        // If TryParse fails it leaves parsedStuRefNum at 0, so a non-numeric StuRefNum queries
        // student 0 and no rows come back. Only the parsed long is joined into the SQL text.
        long.TryParse(StuRefNum, out parsedStuRefNum);

        DataTable dtResultDef = new DataTable();
        // The cutoffs are loaded once and reused for every standard and benchmark row. They are
        // ordered by SubjectAreaID and then by Cutoff, highest first.
        string ResultDef_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        // Result Cutoffs are built once here to caclulate standards and benchmarks
        dtResultDef = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , ID , Cutoff AS CutoffMod FROM " + ResultDef_TABLE + " ORDER BY SubjectAreaID, Cutoff DESC;");
        
        // UNION merges entered rows (Calculated 0, ResultPercent forced to 0) with calculated rows
        // (Calculated 1, ResultID a five-space placeholder that the loop below overwrites).
        // Because it is UNION and not UNION ALL, fully identical rows are returned once.
        string strStdSql = "SELECT 0 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , 0 AS ResultPercent , ResultID , Comment , Term FROM " + StandardResults_TABLE + " WHERE StuRefNum = " + parsedStuRefNum + " UNION " +
                            "SELECT 1 AS Calculated , SubjectAreaID , StandardID , StandardInstanceID , Date , ResultPercent , SPACE(5) AS ResultID , Comment , Term FROM " + StandardResultsCalculated_TABLE + " WHERE StuRefNum = " + parsedStuRefNum + ";";

        _dtStandards = DataAccess.RunSqlQuerywithDataTable(strStdSql);
        // Makes later Select and RowFilter string comparisons on this table case-sensitive, for
        // any code that reads _dtStandards.
        _dtStandards.CaseSensitive = true;

        foreach (DataRow aRow in _dtStandards.Rows)
        {
            // Only calculated rows are rewritten; entered rows keep the ResultID from the
            // database.
            if (aRow["Calculated"].ToString() == "1")
            {
                double TempPercent = 0.0;
                // The percent is rounded to one decimal, divided by ten, clamped at zero and
                // rounded to a whole number. For example, 84.56 becomes 845.6, then 846, then
                // 84.6, then 8.46, then 8. An input of 85.0 becomes 8.5, which rounds away from
                // zero to 9. The cutoffs are compared with this tenth-scale value.
                xPercent = Convert.ToDouble(aRow["ResultPercent"]);
                xPercent *= 10;
                TempPercent = Math.Round(xPercent, 0, MidpointRounding.AwayFromZero);
                TempPercent /= 10;
                xPercent = TempPercent / 10;
                if (xPercent < 0)
                {
                    xPercent = 0;
                }
                TempPercent = Math.Round(xPercent, 0, MidpointRounding.AwayFromZero);
                // SubjectAreaID goes through the helper before it is placed inside the single
                // quotes of the Select filter expression.
                string CleanRowFilter = Common_thread_safe.CleanDataTableSelectLiterals(aRow["SubjectAreaID"].ToString());
                // These are the cutoffs for this subject, highest first. The first one that
                // TempPercent reaches wins: with cutoffs 9, 7 and 5 and a TempPercent of 8, the ID
                // of the 7 row is chosen.
                DataRow[] drXfers = dtResultDef.Select("SubjectAreaID='" + CleanRowFilter + "'", "CutoffMod DESC");
                string foundResultID = "";
                string lastResultDefID = "";
                foreach (DataRow ResRow in drXfers)
                {
                    lastResultDefID = ResRow["ID"].ToString();
                    if (TempPercent >= Convert.ToDouble(ResRow["CutoffMod"]))
                    {
                        foundResultID = lastResultDefID;
                        break;
                    }
                }
                // This is empty when TempPercent is below every cutoff, or when the subject has no
                // definitions. In the second case lastResultDefID is empty too, so ResultID ends
                // up as an empty string.
                if (foundResultID.Length < 1)
                {
                    foundResultID = lastResultDefID; // value assigned is lowest result definition
                }
                // Overwrites the placeholder in the in-memory row only.
                aRow["ResultID"] = foundResultID;
            }
        }

        // Same union as for standards, with the benchmark group, benchmark and instance columns
        // added. The loop below repeats the standards mapping line for line, so any change to the
        // rounding or cutoff rule must be made in both places.
        string strBenchSql = "SELECT 0 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , 0 AS ResultPercent , ResultID , Comment , Term FROM " + BenchmarkResults_TABLE + " WHERE StuRefNum = " + parsedStuRefNum + " UNION " +
                            "SELECT 1 AS Calculated , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , Date , ResultPercent , SPACE(5) AS ResultID , Comment , Term FROM " + BenchmarkResultsCalculated_TABLE + " WHERE StuRefNum = " + parsedStuRefNum + ";";

        _dtBenchmarks = DataAccess.RunSqlQuerywithDataTable(strBenchSql);
        // Same case-sensitivity setting as _dtStandards, for later filters on benchmark rows.
        _dtBenchmarks.CaseSensitive = true;

        foreach (DataRow aRow in _dtBenchmarks.Rows)
        {
            if (aRow["Calculated"].ToString() == "1")
            {
                double TempPercent = 0.0;
                // Same scaling as the standards loop: 72.3 becomes 723, then 72.3, then 7.23, then
                // 7.
                xPercent = Convert.ToDouble(aRow["ResultPercent"]);
                xPercent *= 10;
                TempPercent = Math.Round(xPercent, 0, MidpointRounding.AwayFromZero);
                TempPercent /= 10;
                xPercent = TempPercent / 10;
                if (xPercent < 0)
                {
                    xPercent = 0;
                }
                TempPercent = Math.Round(xPercent, 0, MidpointRounding.AwayFromZero);
                string CleanRowFilter = Common_thread_safe.CleanDataTableSelectLiterals(aRow["SubjectAreaID"].ToString());
                // Uses the same cutoff table as standards, filtered by the benchmark's own
                // SubjectAreaID.
                DataRow[] drXfers = dtResultDef.Select("SubjectAreaID='" + CleanRowFilter + "'", "CutoffMod DESC");
                string foundResultID = "";
                string lastResultDefID = "";
                foreach (DataRow ResRow in drXfers)
                {
                    lastResultDefID = ResRow["ID"].ToString();
                    if (TempPercent >= Convert.ToDouble(ResRow["CutoffMod"]))
                    {
                        foundResultID = lastResultDefID;
                        break;
                    }
                }
                // The fallback also gives an empty ResultID when the subject has no definitions at
                // all.
                if (foundResultID.Length < 1)
                {
                    foundResultID = lastResultDefID; // value assigned is lowest result definition
                }
                aRow["ResultID"] = foundResultID;
            }
        }
    }

    /// <summary>
    /// Draws one full page for the current student from the layout lists, in this order:
    /// rectangles, lines, text and images, student info, class grade blocks, then mailing labels.
    /// Later items paint over earlier ones where they overlap. The document must already be open.
    /// The method ends by starting a new page and returns the same document object it was given.
    /// </summary>
    protected iTextSharp.text.Document CreatePDF(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter writer)
    {
        // Must do the passin.doc.Open(); before running income method.
        // set up the local variables

        iTextSharp.text.Rectangle pageSize = document.PageSize;

        // Direct content takes absolute-position drawing on the current page. Every ColumnText
        // below writes through this same canvas.
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
        iTextSharp.text.pdf.ColumnText ct;
        // Leading is 1.2 times the point size, so 10 pt text gets 12 pt line spacing.
        float leading2 = 1.2f;

        // Set Font directory
        iTextSharp.text.FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));

        float descent_pt_ct2;
        iTextSharp.text.Font currentFont2;
        string theText;
        // Text is inset 2 points from the left and right edges of its layout box. Frames are drawn
        // on the unpadded box.
        int hPad = 2;

        // Process Rectangles
        // Drawing rectangles is broken into three pieces because iTextSharp treats an unbroken series of cb statements as one graphic operation 
        // so when drawing a circle you MUST make all Body statements, then Stroke() to outline all and then fill all and Fill() the interiors.
        // To force iTextSharp to keep the rectangle fills inside the boundaries you must subtract 1 unit from the left side (and right if the fill has a distinct color)
        if (arrRectangles.Count > 0)
        {
            // Layout coordinates count down from the top of the page, and GetTop(y) turns them
            // into PDF coordinates measured up from the bottom. On a 792-point page, Top 100 and
            // Height 50 give a lower-left y of 642 and a height of 792 - 100 - 642 = 50. The width
            // expression reduces to rect.Width, so with Left shifted by 1 both edges move 1 point
            // left.
            foreach (Rectangles rect in arrRectangles)
            {
                // PDF page size is weird - left and right work fine.  top and bottom have to be reversed.
                cb.Rectangle((float)rect.Left - 1, pageSize.GetTop((float)(rect.Top + rect.Height)), (float)(rect.Left + rect.Width) - (float)rect.Left, pageSize.GetTop((float)(rect.Top)) - pageSize.GetTop((float)(rect.Top + rect.Height)));
                // Each rectangle is stroked on its own, so only outlines are drawn and none are
                // filled.
                cb.Stroke();
            }
        }
        // Process Lines
        if (arrLines.Count > 0)
        {
            foreach (Lines ln in arrLines)
            {
                // A line is a thin filled box anchored at the bottom of its layout box, with its
                // height reduced by 1. FillStroke both fills and outlines it, so a Height of 1
                // gives a zero-height box that shows only through its outline.
                cb.Rectangle((float)ln.Left, pageSize.GetTop((float)(ln.Top + ln.Height)), (float)ln.Width, (float)ln.Height - 1);
                cb.FillStroke();
            }
        }
        // Process Text
        if (arrText.Count > 0)
        {
            foreach (TextNodes TN in arrText)
            {
                // The Type attribute decides between a picture and text. Only the two tags
                // compared here are loaded as images; every other type draws its DisplayText.
                string iText = TN.Type.ToString();
                if (iText.Equals("<<Image>>") || iText.Equals("<<Student Photo>>"))
                {
                    iTextSharp.text.Image jpg = LoadImage(TN);
                    // ScaleToFit keeps the image's proportions inside the box. The image is then
                    // anchored at the box's lower-left corner, moved right by hPad.
                    jpg.ScaleToFit((float)TN.Width, (float)TN.Height);
                    jpg.SetAbsolutePosition((float)TN.Left + hPad, pageSize.GetTop((float)(TN.Top + TN.Height)));
                    document.Add(jpg);
                }
                else
                {

                    // DisplayText was filled from the node's first child when the layout was
                    // parsed, with line-break and non-breaking-space entities already replaced.
                    theText = TN.DisplayText;

                    ct = new iTextSharp.text.pdf.ColumnText(cb);
                    currentFont2 = GetCurrentFont(TN.FontFamily, TN.FontPtSize, TN.FontStyleBold, TN.FontStyleItalic, TN.FontStyleUnderline);
                    // The descent is measured for the lowercase alphabet at the node's size and
                    // taken off both the lower and upper column bounds. The column keeps the box's
                    // height and only moves vertically.
                    descent_pt_ct2 = currentFont2.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", TN.FontPtSize);
                    // Notice that we need to subtract the descent point - otherwise the bottom of the text will overlay the box (in most cases).
                    ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, currentFont2), (float)TN.Left + hPad, pageSize.GetTop((float)(TN.Top + TN.Height)) - descent_pt_ct2,
                                         (float)(TN.Left + TN.Width) - hPad, pageSize.GetTop((float)(TN.Top)) - descent_pt_ct2,
                                         (float)(leading2 * Convert.ToDouble(TN.FontPtSize)), GetElementAlignment(TN.FontAlignment));
                    // Go renders what fits inside the column. Its return value is not checked, so
                    // text that does not fit the box is left off the page.
                    ct.Go();

                    //NOTE:  Frame is set to 'N' for every image even if no frame is drawn around the image.
                    if (TN.Frame == "Y")
                    {
                        // PDF page size is weird - left and right work fine.  top and bottom have to be reversed.                    
                        cb.Rectangle((float)TN.Left, pageSize.GetTop((float)(TN.Top + TN.Height)), (float)TN.Width, (float)TN.Height);
                        // Frames use the box without hPad or the descent shift, so they trace the
                        // layout rectangle exactly.
                        cb.Stroke();
                    }

                }
            }
        }
        // Process StuInfoNodes
        if (arrStuInfo.Count > 0)
        {
            foreach (StuInfoNodes StuInfo in arrStuInfo)
            {
                // The text for each student info node comes from GetDisplayText. After that it is
                // laid out with the same column, descent and padding rules as static text.
                theText = GetDisplayText(StuInfo);
                ct = new iTextSharp.text.pdf.ColumnText(cb);
                currentFont2 = GetCurrentFont(StuInfo.FontFamily, StuInfo.FontPtSize, StuInfo.FontStyleBold, StuInfo.FontStyleItalic, StuInfo.FontStyleUnderline);
                descent_pt_ct2 = currentFont2.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", StuInfo.FontPtSize);
                // Notice that we need to subtract the descent point - otherwise the bottom of the text will overlay the box (in most cases).
                ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, currentFont2), (float)StuInfo.Left + hPad, pageSize.GetTop((float)(StuInfo.Top + StuInfo.Height)) - descent_pt_ct2,
                                     (float)(StuInfo.Left + StuInfo.Width) - hPad, pageSize.GetTop((float)(StuInfo.Top)) - descent_pt_ct2,
                                     (float)(leading2 * Convert.ToDouble(StuInfo.FontPtSize)), GetElementAlignment(StuInfo.FontAlignment));
                ct.Go();

                //NOTE:  Frame is set to 'N' for every image even if no frame is drawn around the image.
                if (StuInfo.Frame == "Y")
                {
                    // PDF page size is weird - left and right work fine.  top and bottom have to be reversed.                    
                    cb.Rectangle((float)StuInfo.Left, pageSize.GetTop((float)(StuInfo.Top + StuInfo.Height)), (float)StuInfo.Width, (float)StuInfo.Height);
                    cb.Stroke();
                }
            }
        }

        // Process Class nodes
        if (arrClass.Count > 0) // outer loop is block section
        {
            foreach (ClassTypes ArrCT in arrClassType)
            {
                ContactBox cBox = GetNumberAllowedClassesInBox(ArrCT);

                // Get list of claesses applicable for this section - the dataview will give us the row#
                if (ArrCT.Type == 0) // semester separated
                {
                    dt_course_info.DefaultView.RowFilter = "StuRefNum=" + _stuRefNum + " AND IsReportCard = 1 AND TermCode IN (1,2,3,4,5,6,7) AND IsSubTerm3Gr = 'False'";
                }
                else if (ArrCT.Type == 1) //  semester ungraded
                {
                    dt_course_info.DefaultView.RowFilter = "StuRefNum=" + _stuRefNum + " AND IsReportCard = 1 AND TermCode IN (8,9,10,11,12,13,14,15,16,17)";
                }
                else if (ArrCT.Type == 2) // end of year - grades - not ungraded
                {
                    dt_course_info.DefaultView.RowFilter = "StuRefNum=" + _stuRefNum + " AND IsReportCard = 1 AND TermCode IN (1,2,3,11,12,13,14,15,16)";
                }
                else // type 3 - end of year but grade will be IP
                {
                    dt_course_info.DefaultView.RowFilter = "StuRefNum=" + _stuRefNum + " AND IsReportCard = 1 AND TermCode IN (35)";
                }

                // ToTable copies the filtered rows, so this block's course list stays fixed while
                // the shared view is re-filtered for the next block.
                _dtCurrStuGrades = dt_course_info.DefaultView.ToTable();
                // The counter is shared across columns, so courses fill the first column top to
                // bottom before the next column starts. With 2 columns, 3 rows and 4 courses,
                // column 0 gets courses 0 to 2 and column 1 gets course 3. Courses beyond columns
                // times rows are not drawn.
                int xRowCounter = 0;  // counts the number of course rows drawn so far (in each block)
                for (int i = 0; i < cBox.xNumAllowed; i++)
                {
                    double xPos = cBox.xOffset * i;
                    // The inner loop stops as soon as every course has a slot. After that the
                    // outer loop runs only empty passes.
                    for (int j = 0; j < cBox.yNumAllowed && xRowCounter != _dtCurrStuGrades.Rows.Count; xRowCounter++, j++)
                    {
                        // xPos and yPos move each node of the block template to the current grid
                        // slot. Slot (1, 2) is offset by xOffset to the right and 2 × yOffset
                        // down.
                        double yPos = (cBox.yOffset * j);
                        // Process Rectangles in the existing class node
                        // Drawing rectangles is broken into three pieces because iTextSharp treats an unbroken series of cb statements as one graphic operation 
                        // so when drawing a circle you MUST make all Body statements, then Stroke() to outline all and then fill all and Fill() the interiors.
                        // To force iTextSharp to keep the rectangle fills inside the boundaries you must subtract 1 unit from the left side (and right if the fill has a distinct color)
                        foreach (ClassNodes cls in arrClass)
                        {
                            if (cls.GroupID == ArrCT.GroupID)
                            {
                                switch (cls.TypeDescription)
                                {
                                    case "BOX":
                                        // A BOX uses no xPos or yPos offset, so it lands on the
                                        // same place for every slot. SetLineWidth changes the
                                        // canvas state, and all later strokes on this page also
                                        // use 0.5.
                                        if (cls.Frame == "Y")
                                        {
                                            // PDF page size is weird - left and right work fine.  top and bottom have to be reversed.
                                            cb.Rectangle((float)cls.Left, pageSize.GetTop((float)(cls.Top + cls.Height)), (float)(cls.Left + cls.Width) - (float)cls.Left, pageSize.GetTop((float)(cls.Top)) - pageSize.GetTop((float)(cls.Top + cls.Height)));
                                            cb.SetLineWidth(0.5F);
                                            cb.Stroke();
                                        }
                                        break;
                                    // TXT nodes are fixed labels that are repeated in each slot.
                                    case "TXT":
                                        theText = cls.DisplayText;
                                        ct = new iTextSharp.text.pdf.ColumnText(cb);
                                        currentFont2 = GetCurrentFont(cls.FontFamily, cls.FontPtSize, cls.FontStyleBold, cls.FontStyleItalic, cls.FontStyleUnderline);
                                        descent_pt_ct2 = currentFont2.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", cls.FontPtSize);
                                        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, currentFont2), (float)(cls.Left + xPos) + hPad, pageSize.GetTop((float)(cls.Top + cls.Height + yPos)) - descent_pt_ct2,
                                                               (float)(cls.Left + cls.Width + xPos) - hPad, pageSize.GetTop((float)(cls.Top + yPos)) - descent_pt_ct2,
                                                               (float)(leading2 * Convert.ToDouble(cls.FontPtSize)), GetElementAlignment(cls.FontAlignment));
                                        ct.Go();
                                        break;
                                    case "LINE":
                                        // A LINE is a horizontal rule along the top edge of the
                                        // node, from Left to Left + Width. Its Height is not used.
                                        cb.MoveTo((float)(cls.Left + xPos), pageSize.GetTop((float)(cls.Top + yPos)));
                                        cb.LineTo((float)(cls.Left + xPos + cls.Width), pageSize.GetTop((float)(cls.Top + yPos)));
                                        cb.Stroke();
                                        break;
                                    default:
                                        // Any other TypeDescription is a data field taken from the
                                        // current course row. The index is always within range
                                        // because the inner loop stops when xRowCounter reaches
                                        // Rows.Count.
                                        theText = GetClassGradeDisplayText(cls, _dtCurrStuGrades.Rows[xRowCounter]);
                                        ct = new iTextSharp.text.pdf.ColumnText(cb);
                                        currentFont2 = GetCurrentFont(cls.FontFamily, cls.FontPtSize, cls.FontStyleBold, cls.FontStyleItalic, cls.FontStyleUnderline);
                                        descent_pt_ct2 = currentFont2.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", cls.FontPtSize);
                                        // Draw the class data here
                                        DrawClassGradeData(theText, ct, currentFont2, descent_pt_ct2, (float)(leading2 * Convert.ToDouble(cls.FontPtSize)), pageSize, cls, hPad, xPos, yPos);

                                        //NOTE:  Frame is set to 'N' for every image even if no frame is drawn around the image.
                                        if (cls.Frame == "Y")
                                        {
                                            // PDF page size is weird - left and right work fine.  top and bottom have to be reversed.                    
                                            cb.Rectangle((float)(cls.Left + xPos), pageSize.GetTop((float)(cls.Top + cls.Height + yPos)), (float)cls.Width, (float)cls.Height);
                                            cb.Stroke();
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Process Mailing Label
        if (arrMailingLabel.Count > 0)
        {
            // Each mailing-label node prints the first contact that matches the family. When no
            // contact matches, the phrase stays empty, Go draws nothing and the label area is left
            // blank.
            foreach (MailingLabel ML in arrMailingLabel)
            {
                ct = new iTextSharp.text.pdf.ColumnText(cb);
                iTextSharp.text.Phrase md = new iTextSharp.text.Phrase();
                currentFont2 = GetCurrentFont(ML.FontFamily, ML.FontPtSize, ML.FontStyleBold, ML.FontStyleItalic, ML.FontStyleUnderline);
                // The descent is computed before the contact lookup so the empty-label case still
                // positions the column the same way.
                descent_pt_ct2 = currentFont2.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", ML.FontPtSize);

                // Mailing label displays only one contact address

                if (_famRefNum == "")
                {
                    _famRefNum = "0";
                }

                // The filter is a numeric comparison, which is why an empty family number is
                // replaced by "0" above. Only the first matching row is used.
                _dsContacts.Tables[1].DefaultView.RowFilter = "FamRefNum = " + _famRefNum;
                DataTable mailDt = _dsContacts.Tables[1].DefaultView.ToTable();
                if (mailDt.Rows.Count > 0)
                {
                    DataRow drAddress = mailDt.Rows[0];
                    // Despite the variable name, the name is printed first name first. The label
                    // lines are: name, Address, Address2 only when it is non-empty, then "City,
                    // State Zip".
                    string Last_1st = drAddress["FirstName"].ToString() + " " + drAddress["LastName"].ToString();
                    string Add_1 = drAddress["Address"].ToString();
                    string Add_2 = drAddress["Address2"].ToString();
                    string City_State_Zip = drAddress["City"].ToString() + ", " + drAddress["State"].ToString() + " " + drAddress["Zip"].ToString();

                    iTextSharp.text.Chunk NameChunk = new iTextSharp.text.Chunk(Last_1st, currentFont2);
                    iTextSharp.text.Chunk Add1Chunk = new iTextSharp.text.Chunk(Add_1, currentFont2);
                    iTextSharp.text.Chunk CityChunk = new iTextSharp.text.Chunk(City_State_Zip, currentFont2);
                    iTextSharp.text.Chunk Add2Chunk = new iTextSharp.text.Chunk(Add_2, currentFont2);

                    md.Add(NameChunk);
                    md.Add(iTextSharp.text.Chunk.NEWLINE);
                    md.Add(Add1Chunk);
                    md.Add(iTextSharp.text.Chunk.NEWLINE);
                    if (Add_2.Length > 0)
                    {
                        md.Add(Add2Chunk);
                        md.Add(iTextSharp.text.Chunk.NEWLINE);

                    }
                    md.Add(CityChunk);
                }

                // The label goes in a box like a text node, padded and shifted by the descent,
                // with leading set from the label's font size.
                ct.SetSimpleColumn(md, (float)ML.Left + hPad, pageSize.GetTop((float)(ML.Top + ML.Height)) - descent_pt_ct2,
                                       (float)(ML.Left + ML.Width) - hPad, pageSize.GetTop((float)(ML.Top)) - descent_pt_ct2,
                                       (float)(leading2 * Convert.ToDouble(ML.FontPtSize)), GetElementAlignment(ML.FontAlignment));
                ct.Go();
            }
        }

        // Starting a new page here means the next call draws its student on a fresh page.
        document.NewPage();
        return document;
    }

    /// <summary>
    /// Turns term end days into consecutive day ranges that stop at selected_end_day, then fetches
    /// attendance counts for each range. Terms that ended on or before the selected day keep their
    /// own end. The first term still running ends at selected_end_day, and later terms get no
    /// range. all_end_days is read as far as index 5, depending on the path, and dt_all_terms is
    /// read only at indexes whose term has a range.
    /// </summary>
    protected DataTable[] ObtainCountsBasedOnTerm(long StuRefNum, DataTable[] dt_all_terms, int[] all_end_days, int selected_end_day, int FirstDayOfSchool)
    {
        int absences_prior_date = 0;
        int[] term_end_days = new int[6];
        DataTable[] dt_term_attendance = new DataTable[6];

        // if last available day is in 1st term
        if (selected_end_day >= all_end_days[0] && all_end_days[0] > 0)
        {
            term_end_days[0] = all_end_days[0];

            // if last available day is in 2st term
            if (selected_end_day >= all_end_days[1] && all_end_days[1] > 0)
            {
                term_end_days[1] = all_end_days[1];

                // if last available day is in 3rd term
                if (selected_end_day >= all_end_days[2] && all_end_days[2] > 0)
                {
                    term_end_days[2] = all_end_days[2];

                    // if last available day is in 4th term
                    if (selected_end_day >= all_end_days[3] && all_end_days[3] > 0)
                    {
                        term_end_days[3] = all_end_days[3];

                        // if last available day is in 5th term
                        if (selected_end_day >= all_end_days[4] && all_end_days[4] > 0)
                        {
                            term_end_days[4] = all_end_days[4];

                            // if last available day is in 6th term
                            if (selected_end_day >= all_end_days[5] && all_end_days[5] > 0)
                            {
                                term_end_days[5] = all_end_days[5];
                            }
                            else // last available day is NOT in 6th term
                            {
                                if (all_end_days[5] > 0) // if there were terms at this level
                                {
                                    term_end_days[5] = selected_end_day;
                                }
                            }
                        }
                        else // last available day is NOT in 5th term
                        {
                            if (all_end_days[4] > 0) // if there were terms at this level
                            {
                                term_end_days[4] = selected_end_day;
                            }
                        }
                    }
                    else// last available day is NOT in 4th term
                    {
                        if (all_end_days[3] > 0)  // if there were terms at this level
                        {
                            term_end_days[3] = selected_end_day;
                        }
                    }
                }
                else// last available day is NOT in 3rd term
                {
                    if (all_end_days[2] > 0)  // if there were terms at this level
                    {
                        term_end_days[2] = selected_end_day;
                    }
                }
            }
            else// last available day is NOT in 2st term
            {
                if (all_end_days[1] > 0)  // if there were terms at this level
                {
                    term_end_days[1] = selected_end_day;
                }
            }
        }
        else// last available day is NOT in 1st term
        {
            // If the first term has no end day, every entry stays 0 and all six results come back
            // as empty tables.
            if (all_end_days[0] > 0)  // if there were terms at this level
            {
                term_end_days[0] = selected_end_day;
            }
        }

        // now take our selected term end days and run through queries that give us student based attendance counts that fall between the given number of days
        for (short i = 0; i < 6; i++)
        {
            // Unused terms get an empty DataTable and never null, so callers can test Rows.Count
            // on every slot.
            if (term_end_days[i] > 0)
            {
                if (i == 0)
                {
                    // The first range starts on the first day of school; each later range starts
                    // the day after the previous term's end. The example above gives ranges
                    // FirstDayOfSchool to 45, 46 to 90 and 91 to 100, with no overlaps.
                    absences_prior_date = FirstDayOfSchool;
                }
                else
                {
                    absences_prior_date = term_end_days[i - 1] + 1;
                }
                dt_term_attendance[i] = RalraTo.Attendance_thread_safe.CalculateStudentAttendanceCounts(StuRefNum, dt_all_terms[i], absences_prior_date, term_end_days[i]);
            }
            else
            {
                dt_term_attendance[i] = new DataTable();
            }
        }
        return dt_term_attendance;
    }

    /// <summary>
    /// Copies the counts from the first row of one term's table into the caller's variables. An
    /// empty table leaves them unchanged, so callers should set them, to zero for example, before
    /// the call.
    /// </summary>
    protected void PopulateTermVariablesForThisStudent(DataTable dt_term_attendance, ref double absent_excused, ref double absent_unexcused, ref double absent_total, ref double tardy_excused, ref double tardy_unexcused, ref double tardy_total, ref double present_total)
    {
        if (dt_term_attendance.Rows.Count > 0)
        {
            absent_excused = Convert.ToDouble(dt_term_attendance.Rows[0]["AbsentExcused"]);
            absent_unexcused = Convert.ToDouble(dt_term_attendance.Rows[0]["AbsentUnexcused"]);
            absent_total = Convert.ToDouble(dt_term_attendance.Rows[0]["AbsentTotal"]);

            tardy_excused = Convert.ToDouble(dt_term_attendance.Rows[0]["TardyExcused"]);
            tardy_unexcused = Convert.ToDouble(dt_term_attendance.Rows[0]["TardyUnexcused"]);
            tardy_total = Convert.ToDouble(dt_term_attendance.Rows[0]["TardyTotal"]);

            present_total = Convert.ToDouble(dt_term_attendance.Rows[0]["PresentTotal"]);
        }
    }

    /// <summary>
    /// The ending-days table is read by row position from its Value column, so the row order of
    /// that table is part of the contract. Semesters use rows 3 and 7.
    /// </summary>
    protected bool AreDaysGood_Semesters(ref int[] end_days, DataTable dt_ending_days)
    {
        // Convert.ToInt16 throws on values above 32767 or on non-numeric text, and the fixed
        // indexes need at least 8 rows.
        end_days[0] = Convert.ToInt16(dt_ending_days.Rows[3]["Value"]);
        end_days[1] = Convert.ToInt16(dt_ending_days.Rows[7]["Value"]);
        // True when the first end day is set and each later one is either zero or strictly greater
        // than the one before. For example, {80, 170} and {80, 0} pass, while {80, 60} and {0,
        // 170} fail.
        if (end_days[0] > 0)
        {
            if (end_days[1] == 0 || end_days[1] > end_days[0])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Trimesters read rows 2, 4 and 7, with the same rule that each end day must be zero or later
    /// than the one before.
    /// </summary>
    protected bool AreDaysGood_Trimesters(ref int[] end_days, DataTable dt_ending_days)
    {
        end_days[0] = Convert.ToInt16(dt_ending_days.Rows[2]["Value"]);
        end_days[1] = Convert.ToInt16(dt_ending_days.Rows[4]["Value"]);
        end_days[2] = Convert.ToInt16(dt_ending_days.Rows[7]["Value"]);
        // A zero in the middle does not stop the chain: with {40, 0, 120} the third value is
        // compared with 0 and passes.
        if (end_days[0] > 0)
        {
            if (end_days[1] == 0 || end_days[1] > end_days[0])
            {
                if (end_days[2] == 0 || end_days[2] > end_days[1])
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Quarters read rows 1, 3, 5 and 7, and each one must be zero or later than the previous one.
    /// </summary>
    protected bool AreDaysGood_Quarters(ref int[] end_days, DataTable dt_ending_days)
    {
        end_days[0] = Convert.ToInt16(dt_ending_days.Rows[1]["Value"]);
        end_days[1] = Convert.ToInt16(dt_ending_days.Rows[3]["Value"]);
        end_days[2] = Convert.ToInt16(dt_ending_days.Rows[5]["Value"]);
        end_days[3] = Convert.ToInt16(dt_ending_days.Rows[7]["Value"]);
        if (end_days[0] > 0)
        {
            if (end_days[1] == 0 || end_days[1] > end_days[0])
            {
                if (end_days[2] == 0 || end_days[2] > end_days[1])
                {
                    if (end_days[3] == 0 || end_days[3] > end_days[2])
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Hexes read rows 0, 2, 3, 4, 6 and 7. This is the only layout that fills all six slots that
    /// ObtainCountsBasedOnTerm can walk.
    /// </summary>
    protected bool AreDaysGood_Hexes(ref int[] end_days, DataTable dt_ending_days)
    {
        end_days[0] = Convert.ToInt16(dt_ending_days.Rows[0]["Value"]);
        end_days[1] = Convert.ToInt16(dt_ending_days.Rows[2]["Value"]);
        end_days[2] = Convert.ToInt16(dt_ending_days.Rows[3]["Value"]);
        end_days[3] = Convert.ToInt16(dt_ending_days.Rows[4]["Value"]);
        end_days[4] = Convert.ToInt16(dt_ending_days.Rows[6]["Value"]);
        end_days[5] = Convert.ToInt16(dt_ending_days.Rows[7]["Value"]);
        if (end_days[0] > 0)
        {
            if (end_days[1] == 0 || end_days[1] > end_days[0])
            {
                if (end_days[2] == 0 || end_days[2] > end_days[1])
                {
                    if (end_days[3] == 0 || end_days[3] > end_days[2])
                    {
                        if (end_days[4] == 0 || end_days[4] > end_days[3])
                        {
                            if (end_days[5] == 0 || end_days[5] > end_days[4])
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Summer reads only row 8, so its table needs at least 9 rows. The value is valid when it is
    /// positive.
    /// </summary>
    protected bool AreDaysGood_Summer(ref int[] end_days, DataTable dt_ending_days)
    {
        end_days[0] = Convert.ToInt16(dt_ending_days.Rows[8]["Value"]);
        if (end_days[0] > 0)
        {
            return true;
        }
        return false;
    }




    /// <summary>
    /// Copies four grade columns that share one prefix between two row views. For a prefix P, both
    /// views need PExamGrade, PExamGradeName, PGrade and PGradeName.
    /// </summary>
    protected void MoveGradeData(DataRowView src, DataRowView dest, string pfx)
    {
        dest[pfx + "ExamGrade"] = src[pfx + "ExamGrade"];
        dest[pfx + "ExamGradeName"] = src[pfx + "ExamGradeName"];
        dest[pfx + "Grade"] = src[pfx + "Grade"];
        dest[pfx + "GradeName"] = src[pfx + "GradeName"];
    }


    // This method sets the current font to something specific for this line
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        // The family is found by name among the fonts registered in CreatePDF. Style bits are
        // OR-ed together, so bold plus underline gives BOLD | UNDERLINE. The size is set last.
        iTextSharp.text.Font myFont = iTextSharp.text.FontFactory.GetFont(currentFontName);
        myFont.SetStyle((bold ? iTextSharp.text.Font.BOLD : 0) | (italic ? iTextSharp.text.Font.ITALIC : 0) | (underline ? iTextSharp.text.Font.UNDERLINE : 0));
        myFont.Size = currentFontSize;
        return myFont;
    }

    /// <summary>
    /// Positions contact text with the same geometry as DrawClassGradeData. It uses the node's own
    /// box moved by the slot offsets, hPad and the descent.
    /// </summary>
    protected void DrawStuContactData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, ContactNodes conNode, int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font), (float)(conNode.Left + xPos) + hPad, pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent,
                                           (float)(conNode.Left + conNode.Width + xPos) - hPad, pageSize.GetTop((float)(conNode.Top + yPos)) - descent,
                                           leading, GetElementAlignment(conNode.FontAlignment));
        ct.Go();
    }

    protected void DrawClassGradeData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font, float descent, float leading, iTextSharp.text.Rectangle pageSize, ClassNodes clsNode, int hPad, double xPos, double yPos)
    {
        // The column spans from Left + xPos + hPad to Left + Width + xPos - hPad horizontally, and
        // vertically across the box moved down by yPos.
        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font), (float)(clsNode.Left + xPos) + hPad, pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent,
                                           (float)(clsNode.Left + clsNode.Width + xPos) - hPad, pageSize.GetTop((float)(clsNode.Top + yPos)) - descent,
                                           leading, GetElementAlignment(clsNode.FontAlignment));
        ct.Go();
    }

    /// <summary>
    /// Maps layout alignment words to iTextSharp's Element values (0 left, 1 center, 2 right). The
    /// match ignores case, so "Center" also centers. Any other word left-aligns, and because
    /// ToLower is called directly a null value throws.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int faln = 0;
        switch (fontAlignment.ToLower())
        {
            case "right":
                faln = 2;
                break;
            case "center":
                faln = 1;
                break;
            default:
                faln = 0;
                break;
        }
        return faln;
    }

    protected void ProcessLine(System.Xml.XmlNode node)
    {
        Lines ln = new Lines();
        foreach (System.Xml.XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "top":
                    ln.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    ln.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    ln.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    ln.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    ln.FontAlignment = attr.Value;
                    break;
                case "frame":
                    ln.Frame = attr.Value;
                    break;
                case "fontFamily":
                    ln.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    ln.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    if (attr.Value == "N")
                    {
                        ln.FontStyleBold = false;
                    }
                    else
                    {
                        ln.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (attr.Value == "N")
                    {
                        ln.FontStyleItalic = false;
                    }
                    else
                    {
                        ln.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (attr.Value == "N")
                    {
                        ln.FontStyleUnderline = false;
                    }
                    else
                    {
                        ln.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        // Lines are drawn in the order they were added here.
        arrLines.Add(ln);
    }

    /// <summary>
    /// Parsed the same way as ProcessLine. The font and alignment values are stored, but CreatePDF
    /// uses only the geometry for rectangles.
    /// </summary>
    protected void ProcessRectangle(System.Xml.XmlNode node)
    {
        Rectangles nd = new Rectangles();
        foreach (System.Xml.XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "top":
                    nd.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    nd.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    nd.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    nd.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    nd.FontAlignment = attr.Value;
                    break;
                case "frame":
                    nd.Frame = attr.Value;
                    break;
                case "fontFamily":
                    nd.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    nd.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleBold = false;
                    }
                    else
                    {
                        nd.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleItalic = false;
                    }
                    else
                    {
                        nd.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleUnderline = false;
                    }
                    else
                    {
                        nd.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        arrRectangles.Add(nd);
    }

    /// <summary>
    /// Same attribute parsing as the other layout elements. The contact text itself is looked up
    /// when the page is drawn, not taken from the XML.
    /// </summary>
    protected void ProcessMailingLabel(System.Xml.XmlNode node)
    {
        MailingLabel ml = new MailingLabel();
        foreach (System.Xml.XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "top":
                    ml.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    ml.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    ml.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    ml.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    ml.FontAlignment = attr.Value;
                    break;
                case "frame":
                    ml.Frame = attr.Value;
                    break;
                case "fontFamily":
                    ml.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    ml.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    if (attr.Value == "N")
                    {
                        ml.FontStyleBold = false;
                    }
                    else
                    {
                        ml.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (attr.Value == "N")
                    {
                        ml.FontStyleItalic = false;
                    }
                    else
                    {
                        ml.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (attr.Value == "N")
                    {
                        ml.FontStyleUnderline = false;
                    }
                    else
                    {
                        ml.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        arrMailingLabel.Add(ml);
    }

    /// <summary>
    /// The same attribute parsing with one extra "type" attribute. The text comes from the
    /// element's first child.
    /// </summary>
    protected void ProcessText(System.Xml.XmlNode node)
    {
        TextNodes nd = new TextNodes();
        System.Xml.XmlNode typeNode;
        foreach (System.Xml.XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "type":
                    nd.Type = attr.Value.ToString();
                    break;
                case "top":
                    nd.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    nd.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    nd.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    nd.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    nd.FontAlignment = attr.Value;
                    break;
                case "frame":
                    nd.Frame = attr.Value;
                    break;
                case "fontFamily":
                    nd.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    nd.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleBold = false;
                    }
                    else
                    {
                        nd.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleItalic = false;
                    }
                    else
                    {
                        nd.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleUnderline = false;
                    }
                    else
                    {
                        nd.FontStyleUnderline = true;
                    }
                    break;
            }
        }
        typeNode = node.FirstChild;
        // A node without a child is never added to arrText, so it draws nothing, even when its
        // type is an image tag.
        if (typeNode != null)
        {
            nd.DisplayText = typeNode.InnerText;
            // Replacing the radio button tag with a newline causes it not to be displayed - removing the tag from the radio button list prevents the bullet
            nd.DisplayText = nd.DisplayText.ToString().Replace("&#x0D;&#x0A;", "\n");  // radio button lists
            nd.DisplayText = nd.DisplayText.ToString().Replace("&nbsp;", " ");  // html code displays as blank spaces
            arrText.Add(nd);
        }
    }

    /// <summary>
    /// Parses a student info element. These nodes are always added, even without children. Two
    /// types also keep extra data for later use by GetDisplayText.
    /// </summary>
    protected void ProcessStuInfoNodes(System.Xml.XmlNode node)
    {
        StuInfoNodes nd = new StuInfoNodes();
        foreach (System.Xml.XmlAttribute attr in node.Attributes)
        {
            switch (attr.Name)
            {
                case "type":
                    nd.Type = attr.Value;
                    break;
                case "top":
                    nd.Top = Convert.ToDouble(attr.Value);
                    break;
                case "left":
                    nd.Left = Convert.ToDouble(attr.Value);
                    break;
                case "height":
                    nd.Height = Convert.ToDouble(attr.Value);
                    break;
                case "width":
                    nd.Width = Convert.ToDouble(attr.Value);
                    break;
                case "fontAlignment":
                    nd.FontAlignment = attr.Value;
                    break;
                case "frame":
                    nd.Frame = attr.Value;
                    break;
                case "fontFamily":
                    nd.FontFamily = attr.Value;
                    break;
                case "fontPtSize":
                    nd.FontPtSize = Convert.ToInt16(attr.Value);
                    break;
                case "fontStyleBold":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleBold = false;
                    }
                    else
                    {
                        nd.FontStyleBold = true;
                    }
                    break;
                case "fontStyleItalic":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleItalic = false;
                    }
                    else
                    {
                        nd.FontStyleItalic = true;
                    }
                    break;
                case "fontStyleUnderline":
                    if (attr.Value == "N")
                    {
                        nd.FontStyleUnderline = false;
                    }
                    else
                    {
                        nd.FontStyleUnderline = true;
                    }
                    break;
            }
        }

        // For this type the element's full inner text is kept as a template string.
        if (nd.Type == "Honor Roll Status")
        {
            nd.Template = node.InnerText;
        }

        if (nd.Type == "<<Attendance>>")
        {
            // The attendance choices come from child elements. Any child with another name is
            // ignored, and missing ones leave their fields unset.
            foreach (System.Xml.XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    case "AbsenceChoice":
                        nd.AttAbsChoice = child.InnerText;
                        break;
                    case "ExcusedChoice":
                        nd.AttExcChoice = child.InnerText;
                        break;
                    case "Term":
                        nd.AttTerm = child.InnerText;
                        break;
                }
            }
        }

        arrStuInfo.Add(nd);
    }
}
