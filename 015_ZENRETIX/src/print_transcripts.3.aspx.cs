/*
 * Builds one PDF of student transcripts and sends it to the browser as a download. All queries run
 * up front; the method then loops over the student rows and draws each section at fixed
 * coordinates. A shared vertical cursor (the field currPos) and column index (colNum) say where
 * the next line goes. After every drawn line, AddToCurrentPosition is called and its result code
 * decides whether headers are redrawn or StartNewPage begins a page, so each new drawing step must
 * follow that pattern. The finished temporary file may be zipped to an export path and stamped as
 * unofficial before it is written to the response.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

// MySQL
using MySql.Data.MySqlClient;

// iTextSharp
using iTextSharp.text;
using iTextSharp.text.pdf;
using Ionic.Zip;
using Image = iTextSharp.text.Image;

using DorneNia;
using TelmeLio;
using ZENRETIXSecurity;
using NorleTro;

public partial class print_transcripts : System.Web.UI.Page
{
	/// <summary>
	/// Produces the transcript PDF for every student row returned by GetMasterSQLQuery.
	/// is_daw_export is passed to that query. It also decides, together with the visibility of
	/// ph_direct_admissions_wi, whether the file is zipped to an export location before the
	/// response is sent. Fields such as currPos, colNum, the fonts and the sum_ totals are shared
	/// with the helper methods called here, and this method resets or assigns them before those
	/// helpers use them.
	/// </summary>
	protected void DrawTranscript(bool is_daw_export)
	{
		// Holds the four-digit school year of the transcript year being drawn, as text (for
		// example "2020"). It is reused in the DataView row filters, in GetCalculationsByYear and
		// in the yearly message lookup, so it must stay numeric.
		string theDate;
		// Tracks the SemTriNum group of the previous course row. A change in this value draws a
		// separator line between term groups. The value "START" marks the first row of a year.
		string currentSemTri;
        // maxLines is measured in points, not lines. It is reset to lineHeight before each wrapped
        // block and raised to the wrapped height when text needs more room. It is then passed to
        // AddToCurrentPosition so the cursor clears every wrapped line.
        int maxLines = 0;       // Used by the comments area on the left column to set proper height
        // Raw TermNumber of the current course row. It is mapped into a SemTriNum bucket before
        // the year's rows are sorted.
        int semTriBreak;
        // The client number drives the client-specific branches below (1212, 1289, 1133 and 1197).
        // It is also used to look up the GPA rounding setting and the cumulative GPA term.
        int theGPAclientNum = Lic_Specs.GetClientNumAsLong();
        // Number of decimals used for GPA output through the "N" format. For example, with 2 the
        // value 3.4567 prints as "3.46", and with 3 it prints as "3.457".
        int numDecPlacesToRoundTo = Lic_Specs.RoundGPAToXPlacesClientSetting(theGPAclientNum);

        // Fixed to "Portrait". Only the value "Landscape" rotates the page in the block below.
        string printOrientation = "Portrait";
        // Used both as the download file name in content-disposition and as the entry name inside
        // the zip for direct-admission exports.
        string destFile = "Transcripts.pdf";

        // Determine paper size - Letter or Legal
        string printPaperSize = "Letter";
        // Any radio value other than "Legal" leaves Letter in place, so an empty selection still
        // gives a Letter page.
        if (rbl_paper_size.SelectedValue.Equals("Legal"))
            printPaperSize = "Legal";
        else if (rbl_paper_size.SelectedValue.Equals("Letter"))
            printPaperSize = "Letter";


        // The document is created with the chosen page size, and Letter is the fallback for every
        // value but Legal.
        Document doc;
        if (printPaperSize == "Legal")
            doc = new Document(PageSize.LEGAL);
        else
            doc = new Document(PageSize.LETTER);

		// GetTempFileName creates a unique, empty file on disk and returns its path. The PDF is
		// written there, read back after Close, and deleted on the empty-output path or after
		// zipping.
		string filePath = System.IO.Path.GetTempFileName();

        // FileMode.Create truncates the zero-length temp file that GetTempFileName already
        // created, so the writer starts from an empty stream.
        System.IO.FileStream output = new System.IO.FileStream(@filePath, System.IO.FileMode.Create);
		// The writer must be bound to the document before doc.Open, or nothing drawn later reaches
		// the stream.
		PdfWriter pw = PdfWriter.GetInstance(doc, output);

        // Rotating swaps width and height. It happens before doc.Open so that the first page
        // already has the rotated size.
        if (printOrientation == "Landscape")
        {
            if (printPaperSize == "Legal")
                doc.SetPageSize(PageSize.LEGAL.Rotate());
            else
                doc.SetPageSize(PageSize.LETTER.Rotate());
        }

        // Once the document is open, drawing is allowed. page keeps the size taken here, and every
        // x and y used below is computed from its Width and Height.
        doc.Open();
		Rectangle page = doc.PageSize;
		// DirectContent is the absolute-position drawing layer. DrawData and DrawLine receive it
		// with every call instead of adding flowing paragraphs.
		PdfContentByte cb = pw.DirectContent;


		Rectangle rect;
		// Passed unchanged to every DrawData call in this method.
		float boldWidth = 1.1f;
		
		// Register the Font Directory (mainly for admin user) for the fonts they have to 
		// set company name, address, etc.
		iTextSharp.text.FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));
		// Scratch text buffer reused for nearly every string that is drawn. Each use assigns it
		// just before the DrawData call.
		string strText;
        // Stays false until the first student starts a page. It picks the first-page form of
        // StartNewPage (false) for the first student and, at the end, decides whether the PDF is
        // sent or the empty document is discarded.
        bool goodOutput = false;
        bool xhtmlContent = true;


        // The following arrays hold the column positions.
        float[] currXPos = new float[3];

        // Right edges of the two columns, indexed by colNum like currXPos. Index 0 of both arrays
        // is never assigned in this method. Section rules end 20 points left of these edges.
        float[] currXPosDataIsPrinted = new float[3];

        // Top y passed to every AddToCurrentPosition call, together with lastLineOfPage.
        int topOfPageForPrinting = 118;

        // Bottom limit for printed lines, 80 points above the page height. Letter (792 high) gives
        // 712 and Legal (1008 high) gives 928.
        int lastLineOfPage = (int)page.Height - 80;

        // The fonts are stored in fields rather than locals, so helpers that take no font argument
        // can use them. smallFont is created with the same settings as baseFont. Only the flag
        // pattern and the size differ between the fields.
        baseFont = GetCurrentFont("Helvetica", 9, false, false, false);
        boldFont = GetCurrentFont("Helvetica", 9, true, false, false);
        ulFont = GetCurrentFont("Helvetica", 9, false, false, true);
        smallFont = GetCurrentFont("Helvetica", 9, false, false, false);
        commentFont = GetCurrentFont("Helvetica", 9, false, true, false);
        commentEightPointFont = GetCurrentFont("Helvetica", 8, false, true, false);
        eightPtFont = GetCurrentFont("Helvetica", 8, false, false, false);

        // One printed line is 10 points. Most rectangles are 11 points tall, and the year header
        // steps use lineHeight + 1 to match that.
        int lineHeight = 10;

        // One row per student to print. Each row supplies the identifiers, grade, seal languages,
        // rank flag and other header values read inside the loop.
        DataTable studentTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(GetMasterSQLQuery(is_daw_export));

        // When duplicates are eliminated, SelectDistinct keeps one row per distinct combination of
        // the listed columns. The first column in each list matches the sort option: FullName for
        // "S", StudentID for "R", Grade for "G" and AdvisorName for "A". Any other value leaves
        // the table unchanged, duplicates included.
        if (cb_eliminate_duplicates.Checked)
        {
            // The selected sort code chooses which column list is passed to SelectDistinct below.
            string sortType = Convert.ToString(rbl_select.SelectedValue);
            switch (sortType)
            {
                case "S":
                    studentTable = GalmeNia.Common_thread_safe.SelectDistinct(studentTable, new string[] { "FullName", "Grade",
                        "DateOfBirth", "StuRefNum", "StudentID", "Marss", "StateID", "BiliteracySeal2ndLanguage", "BiliteracySeal2ndLanguageName", "BiliteracySeal3rdLanguage", "BiliteracySeal3rdLanguageName",
                        "CPRCourseCompletion", "Social", "IsRanked", "ResidentStatus", "CurrAge", "GraduationDate", "AdvisorName", "PhotoFilePath", "IA_DiplomaCategory" });
                    break;
                case "R":
                    studentTable = GalmeNia.Common_thread_safe.SelectDistinct(studentTable, new string[] { "StudentID", "FullName",
                        "Grade", "DateOfBirth", "StuRefNum", "Marss", "StateID", "BiliteracySeal2ndLanguage", "BiliteracySeal2ndLanguageName", "BiliteracySeal3rdLanguage", "BiliteracySeal3rdLanguageName",
                        "CPRCourseCompletion", "Social", "IsRanked", "ResidentStatus", "CurrAge", "GraduationDate", "AdvisorName", "PhotoFilePath", "IA_DiplomaCategory" });
                    break;
                case "G":
                    studentTable = GalmeNia.Common_thread_safe.SelectDistinct(studentTable, new string[] { "Grade", "FullName",
                        "DateOfBirth", "StuRefNum", "StudentID", "Marss", "StateID", "BiliteracySeal2ndLanguage", "BiliteracySeal2ndLanguageName", "BiliteracySeal3rdLanguage", "BiliteracySeal3rdLanguageName",
                        "CPRCourseCompletion", "Social", "IsRanked", "ResidentStatus", "CurrAge", "GraduationDate", "AdvisorName", "PhotoFilePath", "IA_DiplomaCategory" });
                    break;
                case "A":
                    studentTable = GalmeNia.Common_thread_safe.SelectDistinct(studentTable, new string[] { "AdvisorName", "FullName",
                        "Grade", "DateOfBirth", "StuRefNum", "StudentID", "Marss", "StateID", "BiliteracySeal2ndLanguage", "BiliteracySeal2ndLanguageName", "BiliteracySeal3rdLanguage", "BiliteracySeal3rdLanguageName",
                        "CPRCourseCompletion", "Social", "IsRanked", "ResidentStatus", "CurrAge", "GraduationDate", "PhotoFilePath", "IA_DiplomaCategory" });
                    break;
                // Any other sort code falls through here and skips duplicate removal.
                default:
                    break;
            }
        }
        // The cursor starts near the top before the first StartNewPage call. Every later movement
        // goes through AddToCurrentPosition or a direct addition to currPos.
        currPos = 10;

        // Now we actually get the data for the transcripts.
        DataView activeDataView = new DataView(TelmeLio.DataAccess.RunSqlQuerywithDataTable(BuildSQLSelect() + " ORDER BY a.Year, a.TermNumber, a.CourseNum;"));

        // Get the data for test scores
        DataView testScoresDataView = null;
        // Each optional section loads its data once for all students into a DataView, which is
        // filtered by StuRefNum inside the loop. When a box is unchecked the view stays null, and
        // the section that would use it is guarded by the same checkbox.
        if (cb_testScores.Checked)
        {
            testScoresDataView = new DataView(GenerateTestScoresDT());
        }

        // Get the data for career and college readiness
        DataView careerAndCollegeReadinessView = null;
        if (cb_careerAndCollegeReadiness.Checked)
        {
            careerAndCollegeReadinessView = new DataView(GenerateCareerAndCollegeReadinessDT());
        }

        // Get the data for activities
        DataView activitiesDataView = null;
        if (cb_activities.Checked)
        {
            activitiesDataView = new DataView(GenerateActivityDT());
        }

        // Immunizations
        DataView immsDataView = null;
        if (cb_immunizations.Checked)
        {
            immsDataView = new DataView(GetImmunizationData());
        }

        // Starts as an empty table so the DataView built over it later always has a source. It is
        // filled only when the health-note option is checked.
        DataTable healthNotes = new DataTable();
        if (cb_health_note.Checked)
        {
            // Loads every narrative in the health-notes table. Per-student rows are picked out
            // later with a RowFilter on StuRefNum.
            healthNotes = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, Narrative FROM " + healthNotesTable + ";");
        }

        // The school year is read from session and converted with ToInt16, so a missing session
        // value becomes 0.
        int specsSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        DataTable staticDiplomaTypes = new DataTable();
        // Only for client 1212 in school year 2020 or later are the state's diploma types loaded.
        // A non-empty table switches on the diploma-category translation for each student in the
        // loop.
        if (Lic_Specs.GetClientNumAsLong() == 1212 && specsSchoolYear >= 2020)
        {
            staticDiplomaTypes = NorleTro.Student.LoadDiplomaTypesByState(Lic_Specs.CurrentBuildingSpecs().lic_State);
        }

        // Calculate Rank
        DataTable dtRank = new DataTable();
        // Filled only for clients that IsUnweightedCumAndRankClient reports, and read only under
        // the same test when rank is printed.
        DataTable dtUnweighted = new DataTable();
        // Class rank is computed once for every grade in the building before the loop. Each
        // student's rank is then looked up by StuRefNum in dtRank.
        if (cb_rank.Checked)
        {
            int yearAsOfFall = Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
            int mySchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

            // The term-type list picks which radio list holds the selected term. The values 4, 2,
            // 8, 11 and 35 map to quarters, semesters, trimesters, weeks and summer. Any other
            // value leaves test at 0.
            int TermNumber = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
            int test = 0;
            switch (TermNumber)
            {
                case 4:
                    test = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                    break;
                case 2:
                    test = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                    break;
                case 8:
                    test = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                    break;
                case 11:
                    test = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                    break;
                case 35:
                    test = Convert.ToInt32(rbl_Summer.SelectedItem.Value);
                    break;
            }

            // Converts the selected term into the GPA term used by the rank calculation, depending
            // on the client number.
            int GPATerm = Lic_Specs.GetCumInfoGPATerm(test, theGPAclientNum);
            // Grade values passed into both rank calculations.
            DataTable systemInfoGradeValuesTable = DorneNia.Grades.LoadSysInfoGradeValues(11);

            // Generate Rank and Percentile data 
            DataTable gradesTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + studentsTable + " WHERE DbBuildingNumber = " + buildingNumber + " AND Grade <> 98;");
            // A capped rank is requested only when the client is 1289 and the alternate-rank list
            // is set to "Capped". For every other client the flag stays false.
            bool showCappedRank = false;
            if (theGPAclientNum == 1289 && ddl_alternate_rank.SelectedValue == "Capped")
            {
                showCappedRank = true;
            }
            // Weighted rank for all grades. The unweighted call below differs only in passing
            // false instead of true as the eighth argument.
            dtRank = DorneNia.Grades.CalculateClassRankMultipleGrades(gradesTable, systemInfoGradeValuesTable, GPATerm, theGPAclientNum, buildingNumber, mySchoolYear, yearAsOfFall, true, showCappedRank);

            //rank unweighted value if indicated
            if (DorneNia.Grades.IsUnweightedCumAndRankClient(theGPAclientNum))
            {
                dtUnweighted = DorneNia.Grades.CalculateClassRankMultipleGrades(gradesTable, systemInfoGradeValuesTable, GPATerm, theGPAclientNum, buildingNumber, mySchoolYear, yearAsOfFall, false, showCappedRank);
            }
        }

        // Attendance

        DataView attendanceView = null;
        // Attendance rows for all students. They are filtered by year and student after each
        // year's totals.
        if (cb_attendance.Checked)
        {
            attendanceView = new DataView(GetAttendanceData());
        }


        // Course-history rows that are appended to a year's classes when transfer years are
        // included. The filter applied inside the loop selects year and student, plus
        // client-specific conditions. The ORDER BY keeps the merged rows in year, term and course
        // order.
        DataView courseHistoryDataView = new DataView(TelmeLio.DataAccess.RunSqlQuerywithDataTable(BuildSqlSelect2() + "ORDER BY a.Year, a.TermNumber, a.CourseNum;"));


        // Now print the resulting data on the screen.
        for (int k = 0; k < studentTable.Rows.Count; k++)
        {
            // Reset the shared totals for each student so the previous student's values don't
            // carry over. GetBaseValuesForPrinting and GetCalculationsByYear run later in this
            // iteration, and the Cum rows print whatever these fields hold after those calls.
            baseComment = "";
            sum_credits_earned = 0;
            sum_credits_att = 0;
            sum_grade_points = 0;
            sum_grade_points_unweighted = 0;
            sum_GPA = 0;
            sum_GPA_unweighted = 0;
            sum_numRaisedGrades = 0;

            // Set by reference from GetTranscriptYearsTableWithEarlier. When true, course-history
            // rows for years at or below the cutoff grade are merged into each year's classes.
            bool includedTransferStudents = false;


            // Selects the left column positions for everything drawn for this student. Nothing in
            // this method changes colNum after this point.
            colNum = 1;

            // The student row is edited in place below (IA_DiplomaCategory), and StartNewPage
            // receives the edited row.
            DataRow studentRow = studentTable.Rows[k];

            // Per 235056 - if a student has not yet graduated, then do not print out
            //              anything for the Iowa Diploma Type - ignore whatever was
            //              validated by the DAAC region
            if (staticDiplomaTypes.Rows.Count != 0)
            {
                // A non-blank graduation date means the stored category code is replaced with its
                // display text from the diploma types table. A blank date clears the category, so
                // nothing prints for a student who has not yet graduated.
                if (!string.IsNullOrEmpty(studentRow["GraduationDate"].ToString().Trim()))
                {
                    string iaDiplomaCategory = studentRow["IA_DiplomaCategory"].ToString();
                    // Select matches on the Value column. rows[0] assumes that the student's
                    // category code has a row in the loaded table.
                    DataRow[] rows = staticDiplomaTypes.Select("Value = '" + iaDiplomaCategory + "'");
                    studentRow["IA_DiplomaCategory"] = rows[0]["Text"].ToString();
                }
                else
                {
                    studentRow["IA_DiplomaCategory"] = string.Empty;
                }
            }

            // The first student starts the document with the flag set to false, and every later
            // student calls StartNewPage with true. That call begins the next page, so each
            // student starts on a new page.
            if (goodOutput == false)
            {
                StartNewPage(cb, page, studentRow, false);
                goodOutput = true;
            }

            else
                StartNewPage(cb, page, studentRow, true);


            xhtmlContent = false;


            // StuRefNum is placed unquoted into RowFilter expressions and SQL text throughout, so
            // it has to be numeric for those filters to parse.
            string StudentGUID = studentRow["StuRefNum"].ToString();
            // Passed to GetCalculationsByYear for each year's totals.
            short residentStatus = Convert.ToInt16(studentRow["ResidentStatus"]);
            // Current grade. It is used for the historical grade level, the transfer filters for
            // clients 1133 and 1197, and the senior-only biliteracy seal.
            int grade = Convert.ToInt32(studentRow["Grade"]);

            // Each seal code is compared against "ns" further down to decide which language names
            // appear on the senior seal line.
            string firstBlSealLanguageCode = studentRow["BiliteracySeal2ndLanguage"].ToString();
            string firstBlSealLanguageName = studentRow["BiliteracySeal2ndLanguageName"].ToString();
            string secondBlSealLanguageCode = studentRow["BiliteracySeal3rdLanguage"].ToString();
            string secondBlSealLanguageName = studentRow["BiliteracySeal3rdLanguageName"].ToString();

            // Left column content starts at x 35, and the right column starts 35 points past the
            // middle. On Letter (612 wide) that gives 35 and 341.
            currXPos[1] = 35;
            currXPos[2] = (page.Width / 2) + 35;

            // Right edges are 30 points short of the middle and of the page edge: 276 and 582 on
            // Letter. Rules drawn to edge − 20 therefore end at 256 in the left column.
            currXPosDataIsPrinted[1] = (page.Width / 2) - 30;
            currXPosDataIsPrinted[2] = (page.Width) - 30;

            // The section banner pattern used throughout is a short 1-point rule, a bold centered
            // or left title, then a rule to the column's right edge. currPos + 3 puts the rule at
            // roughly mid-height of the 11-point text box.
            rect = new Rectangle(50, currPos + 3, 92, currPos + 4);
            DrawLine(cb, page, rect);

            strText = "Transcript";
            rect = new Rectangle(98, currPos, 150, currPos + 11);
            DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");


            // Ends at the left column's right edge minus 20, matching every other banner rule.
            rect = new Rectangle(155, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
            DrawLine(cb, page, rect);


            // Print the pass or not pass tables
            GetBaseValuesForPrinting(StudentGUID);

            // Receives the result code from AddToCurrentPosition. There are three codes: AllSet
            // (nothing to do), HeadersPrinted (redraw column headers) and NewPagePrinted (start a
            // page, then redraw headers).
            int pageBeginsAt;

            // The summary block prints only when GetBaseValuesForPrinting left a nonzero total or
            // a comment in the shared fields. A student with no base values goes straight to the
            // transcript years.
            if (sum_credits_earned != 0 || sum_credits_att != 0 || sum_grade_points != 0 || baseComment != "")
            {

                // Standard step after a line. The cursor is advanced through AddToCurrentPosition
                // with the page limits, and the returned code is acted on. On NewPagePrinted,
                // StartNewPage must run before DrawTranscriptHeaders so that the headers land on
                // the new page.
                pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                switch (pageBeginsAt)
                {
                    case HeadersPrinted:
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                    case NewPagePrinted:
                        StartNewPage(cb, page, studentRow, true);
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                    case AllSet:
                        break;
                }

                // Print out basic values - top then bottom of first column
                strText = "Cred Earned";
                // Summary columns share one set of offsets from the column start: 20–90, 90–135,
                // 135–175 and 175–215. All are right-aligned, so the numbers on the next line line
                // up under these labels.
                rect = new Rectangle(currXPos[colNum] + 20, currPos, currXPos[colNum] + 90, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                strText = "Cred Att";
                rect = new Rectangle(currXPos[colNum] + 90, currPos, currXPos[colNum] + 135, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                strText = "Grade Pts";
                rect = new Rectangle(currXPos[colNum] + 135, currPos, currXPos[colNum] + 175, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                strText = "GPA";
                rect = new Rectangle(currXPos[colNum] + 175, currPos, currXPos[colNum] + 215, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                switch (pageBeginsAt)
                {
                    case HeadersPrinted:
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                    case NewPagePrinted:
                        StartNewPage(cb, page, studentRow, true);
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                    case AllSet:
                        break;
                }

                // The "Cum:" label sits in the first 45 points. The values below use the same
                // column offsets as the labels above, except that credits earned starts at +50.
                strText = "Cum:";
                rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 50, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                // "#0.000" always gives three decimals and at least one integer digit. For
                // example, 12.5 becomes "12.500" and 0 becomes "0.000".
                strText = sum_credits_earned.ToString("#0.000");
                rect = new Rectangle(currXPos[colNum] + 50, currPos, currXPos[colNum] + 90, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                strText = sum_credits_att.ToString("#0.000");
                rect = new Rectangle(currXPos[colNum] + 90, currPos, currXPos[colNum] + 135, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                strText = sum_grade_points.ToString("#0.000");
                rect = new Rectangle(currXPos[colNum] + 135, currPos, currXPos[colNum] + 175, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");


                // The GPA uses the client's rounding setting rather than the fixed three decimals
                // of the other totals.
                strText = sum_GPA.ToString("N" + numDecPlacesToRoundTo);
                rect = new Rectangle(currXPos[colNum] + 175, currPos, currXPos[colNum] + 215, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                switch (pageBeginsAt)
                {
                    case AllSet:
                        break;
                    case HeadersPrinted:
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                    case NewPagePrinted:
                        StartNewPage(cb, page, studentRow, true);
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                }
            }


            // Print any data regarding remediations due to IDAPI processing
            if (baseComment != "")
            {
                // Starts at one line, so a comment that fits advances the cursor by just
                // lineHeight.
                maxLines = lineHeight;
                strText = baseComment;
                // The comment box is 247 points wide (5 to 252 from the column start), which is
                // the threshold used in the width checks below.
                rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 252, currPos + 11);

                // account for the amount of padding in the rectangular region
                float padding = 4;

                // Fitting rule, repeated for long texts throughout. If the 9-point width plus 4
                // points of padding fits in 247, the text is drawn in one 9-point line. If only
                // the 8-point version fits, it is drawn in one 8-point line. Otherwise the 8-point
                // text is wrapped in a box that grows until it fits.
                if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, baseFont.Size) + padding >= (float)247)
                {
                    // Check if the width of the text and it's padding exceeds the width of 
                    // the bounded region of the comment.

                    if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, eightPtFont.Size) + padding >= (float)247)
                    {
                        // Check to see if wrapping the text is possible by seeing if using an
                        // 8pt font would reduce the number of lines needed to house it.

                        // Find the ending y coordinate for the eventual 
                        // rectangle by measuring while wrapping the text.
                        int yDirCoordinateForRect = 22;

                        // Reposition the rectangle to be equal to the length of the 
                        // wrapped text.
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + yDirCoordinateForRect);

                        // Increment the rect width by 11 if the text doesn't fit
                        // in modified rectangle.
                        while (DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                            yDirCoordinateForRect <= 100)
                        {
                            // DrawData with the extra true argument is used as a fit test, and the
                            // loop keeps growing the box while it returns true. Heights go 22, 33,
                            // 44 and so on. Because the check is made before each step, the box
                            // never grows past 110 points, which is ten 11-point lines.
                            yDirCoordinateForRect += 11;
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                            currXPos[colNum] + 252, currPos + yDirCoordinateForRect);
                        }
                        // Saves the wrapped height so the AddToCurrentPosition call after the
                        // block moves the cursor past every wrapped line.
                        if (yDirCoordinateForRect > maxLines)
                            maxLines = yDirCoordinateForRect;

                        // Final draw into the box the loop settled on. Without the true argument
                        // this call renders the text.
                        DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                    }
                    else
                    {
                        // Shorten the rectangle for single lines of text.
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + 11);
                        // The 8-point text fits on one line, so the box stays at the single-line
                        // height of 11.
                        DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                    }
                }
                else
                {
                    // The 9-point text fits, so the box is one line tall and maxLines stays at
                    // lineHeight.
                    rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + 11);
                    DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");
                }

                // Advances by the comment's full height: 10 for a single line, or the wrapped
                // height (22 to 110) when the text was wrapped.
                pageBeginsAt = AddToCurrentPosition(maxLines, lastLineOfPage, topOfPageForPrinting);
                switch (pageBeginsAt)
                {
                    case AllSet:
                        break;
                    case HeadersPrinted:
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                    case NewPagePrinted:
                        StartNewPage(cb, page, studentRow, true);
                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                        break;
                }
            }


            // Start printing out Transcript data down here
            DrawTranscriptHeaders(cb, page, currXPos[colNum]);

            // Both tables start empty. If no branch fills them, for example when the cutoff box is
            // blank, the year loop below sees no rows and prints the no-records message.
            DataTable transcriptYears = new DataTable();
            DataTable transcriptYearsWithYearDisplay = new DataTable();
            // Options "1", "2" and "4" call GetTranscriptYearsTableWithEarlier with different
            // flags or cutoffs. Any other value lists every year the student has in the transcript
            // table.
            string cutOffGradeLevelOption = ddl_GradeFilter.SelectedItem.Value;
            if (cutOffGradeLevelOption == "1")
            {
                // cutOffGradeLevel is a field, so options "1" and "2" use whatever value it
                // already holds. Option "4" overwrites it from the text box, and that value is
                // then used by later students and by the transfer check further down.
                transcriptYears = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, false, StudentGUID, ref includedTransferStudents);
                transcriptYearsWithYearDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
            }
            else if (cutOffGradeLevelOption == "2")
            {
                transcriptYears = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, true, StudentGUID, ref includedTransferStudents);
                transcriptYearsWithYearDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
            }
            else if (cutOffGradeLevelOption == "4")
            {
                // A blank cutoff box skips the lookup entirely, and this student prints no
                // transcript years.
                if (txtGradeLevelCutOff.Text.Trim() != "")
                {
                    try
                    {
                        // Convert.ToInt32 throws on non-numeric text. The catch registers a
                        // browser alert containing the exception message and leaves the year
                        // tables empty for this student.
                        cutOffGradeLevel = Convert.ToInt32(txtGradeLevelCutOff.Text.Trim());
                        transcriptYears = GetTranscriptYearsTableWithEarlier(cutOffGradeLevel, true, StudentGUID,
                            ref includedTransferStudents);
                        transcriptYearsWithYearDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
                    }
                    catch (System.Exception ex)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                            "alertScript", "<script language='javascript'>" +
                            "alert('There was an error reading the cutoff grade that was entered. Make sure it is a valid grade number. " +
                            ex.Message + "'); </script>", false);
                    }
                }
            }
            else
            {
                // Default option: distinct years straight from the transcript table, already in
                // year order.
                transcriptYears = DataAccess.RunSqlQuerywithDataTable
                    ("SELECT DISTINCT Year AS theYear FROM " + transStudentsTable +
                    " WHERE StuRefNum=" + StudentGUID + " ORDER BY Year;");
                transcriptYearsWithYearDisplay = GetTranscriptRepeaterYearDisplay(transcriptYears);
            }


            // GetTranscriptRepeaterYearDisplay adds the theYearDisplay column used for each year's
            // banner. Sorting on theYear prints years from oldest to newest.
            DataView transYearsDataView = new DataView(transcriptYearsWithYearDisplay);
            transYearsDataView.Sort = "theYear";


            // An empty year list draws a single bold notice. The cursor then moves by a direct
            // currPos addition of 20 rather than through AddToCurrentPosition.
            if (transYearsDataView.Count <= 0)
            {
                strText = "No Transcript Records exist for this student.";
                rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 215, currPos + 11);
                DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");
                currPos += 20;
            }
            else
            {
                foreach (DataRowView theYear in transYearsDataView)
                {
                    // theYear is read as text and reused for filters, SQL and labels.
                    theDate = theYear["theYear"].ToString();

                    // Narrows the shared class view to this year and student. ToTable makes a
                    // separate copy, so the CourseWeight edits below don't change the shared view
                    // used for later students.
                    activeDataView.RowFilter = "Year = " + theDate + " AND StuRefNum = " + StudentGUID;
                    DataTable currentYearsClassesTable = activeDataView.ToTable();

                    foreach (DataRow row in currentYearsClassesTable.Rows)
                    {
                        // CourseWeight is shown only for credit courses whose course and grade
                        // both count in GCR and whose weight is nonzero. Otherwise it is blanked.
                        // When shown and CreditsEarnedOverride is positive, the override replaces
                        // it with a trailing asterisk. For example, 0.5 prints as "0.500*".
                        if (!(Convert.ToBoolean(row["IsCourseInGCR"]) && Convert.ToBoolean(row["IsGradeInGCR"]) && Convert.ToBoolean(row["IsCredit"]) && Convert.ToDouble(row["CourseWeight"]) != 0))
                        {
                            row["CourseWeight"] = "";
                        }
                        else
                        {
                            double CreditsEarnedOverride = Convert.ToDouble(row["CreditsEarnedOverride"]);
                            if (CreditsEarnedOverride > 0)
                            {
                                row["CourseWeight"] = CreditsEarnedOverride.ToString("N3")+"*";
                            }
                        }
                    }

                    // Grade level the student held in that year, computed from the year and the
                    // current grade. It is compared against the cutoff to decide whether
                    // course-history rows are merged.
                    int gradeLevel = GetGradeLevel(Convert.ToInt32(theDate), grade);


                    // Course-history rows are merged only when the year lookup reported included
                    // transfer years and this year's grade level is at or below the cutoff.
                    if (includedTransferStudents && gradeLevel <= cutOffGradeLevel)
                    {

                        // For client 1133, a student in grade 9 or above gets a filter ending in
                        // "1 = 0", which matches no row, so no history is merged. Lower grades get
                        // every history row for the year.
                        if (theGPAclientNum == 1133)
                        {
                            if (grade >= 9)
                            {
                                courseHistoryDataView.RowFilter = "Year = " + theDate + " AND StuRefNum = " + StudentGUID + " AND GradeLevel = 8 AND 1 = 0";
                            }
                            else
                            {
                                courseHistoryDataView.RowFilter = "Year = " + theDate + " AND StuRefNum = " + StudentGUID;
                            }
                        }
                        else if (theGPAclientNum == 1197)
                        {
                            // For client 1197, a grade 9+ student gets only grade-8 history rows
                            // for a fixed set of course numbers. The set is (184, 38, 115) for
                            // years up to 2021 and (1183, 1037, 1114) from 2022. Lower grades get
                            // every row for the year.
                            if (grade >= 9)
                            {
                                courseHistoryDataView.RowFilter = "Year = " + theDate + " AND StuRefNum = " + StudentGUID + " AND GradeLevel = 8 AND " +
                                    "((Year <= 2021 AND CourseNum IN (184, 38, 115)) OR (Year >= 2022 AND CourseNum IN (1183, 1037, 1114)))";
                            }
                            else
                            {
                                courseHistoryDataView.RowFilter = "Year = " + theDate + " AND StuRefNum = " + StudentGUID;
                            }
                        }
                        else
                        {
                            // Every other client merges all history rows for the year and student.
                            courseHistoryDataView.RowFilter = "Year = " + theDate + " AND StuRefNum = " + StudentGUID;
                        }
                        // The same CourseWeight rules as for the year's own classes are applied to
                        // the history copy before it is merged.
                        DataTable currentYearsTransferClassesTable = courseHistoryDataView.ToTable();
                        if (currentYearsTransferClassesTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in currentYearsTransferClassesTable.Rows)
                            {
                                if (!(Convert.ToBoolean(row["IsCourseInGCR"]) && Convert.ToBoolean(row["IsGradeInGCR"]) && Convert.ToBoolean(row["IsCredit"]) && Convert.ToDouble(row["CourseWeight"]) != 0))
                                {
                                    row["CourseWeight"] = "";
                                }
                                else
                                {
                                    double CreditsEarnedOverride = Convert.ToDouble(row["CreditsEarnedOverride"]);
                                    if (CreditsEarnedOverride > 0)
                                    {
                                        row["CourseWeight"] = CreditsEarnedOverride.ToString("N3")+"*";
                                    }
                                }
                            }
                            // Rows.Add with an ItemArray maps values by position, so the history
                            // query and the class query must return the same columns in the same
                            // order.
                            for (int i = 0; i < currentYearsTransferClassesTable.Rows.Count; i++)
                            {
                                currentYearsClassesTable.Rows.Add(currentYearsTransferClassesTable.Rows[i].ItemArray);
                            }
                        }
                    }

                    // The year banner and grade line are drawn only when the year has at least one
                    // class or merged history row.
                    if (currentYearsClassesTable.Rows.Count > 0)
                    // check to make sure a row has been returned for this year for this student
                    {

                        //       Print out the Transcript Year and Term (Quarter)             //
                        int actualCalendarYearForSchoolYear = Convert.ToInt16(theYear["theYear"].ToString()) - 1;
                        // Turns the school year into a two-by-two-digit code. theYear 2020 gives
                        // calendar year 2019, so the code is "1920". That code picks the matching
                        // yearly Students table.
                        string actSchoolYear = string.Format("{0:00}{1:00}", actualCalendarYearForSchoolYear % 100, (actualCalendarYearForSchoolYear + 1) % 100);
                        string actStudentssTablename =
                            SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", actSchoolYear);
                        // Fallback source for the grade when that year's Students table is not
                        // available.
                        string actTranscriptStudentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
                        string historicalGrade = "";
                        // When data exists for that year, the grade comes from the year's Students
                        // table. Otherwise it comes from the GradeLevel stored in
                        // Transcript_Students for the same year. If neither returns a row,
                        // historicalGrade stays empty and no grade line is printed.
                        if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(actualCalendarYearForSchoolYear)))
                        {
                            DataTable dtGrade = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.Grade From " + actStudentssTablename + " s WHERE s.StuRefNum = " + studentRow["StuRefNum"].ToString() + " ; ");
                            if (dtGrade.Rows.Count > 0)
                            {
                                historicalGrade = dtGrade.Rows[0]["Grade"].ToString();
                            }
                        }
                        else
                        {
                            DataTable dtGradeIL = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ts.GradeLevel From " + actTranscriptStudentsTable + " ts WHERE ts.StuRefNum = " + studentRow["StuRefNum"].ToString() + " AND ts.Year=" + Convert.ToInt16(theYear["theYear"].ToString()) + " ; ");
                            if (dtGradeIL.Rows.Count > 0)
                            {
                                historicalGrade = dtGradeIL.Rows[0]["GradeLevel"].ToString();
                            }
                        }

                        // When CheckPageBottom returns true for a 40-point block, the cursor is
                        // advanced by that whole block first. This keeps the year banner from
                        // being left alone at the foot of a page.
                        if (CheckPageBottom(4 * lineHeight, lastLineOfPage) == true)
                        {
                            pageBeginsAt = AddToCurrentPosition((4 * lineHeight),
                            lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }
                        }
                        // Year banner: a short rule, the display year centered between offsets 45
                        // and 105, then a rule to the column edge.
                        rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 42, currPos + 4);
                        DrawLine(cb, page, rect);

                        strText = theYear["theYearDisplay"].ToString();
                        rect = new Rectangle(currXPos[colNum] + 45, currPos, currXPos[colNum] + 105, currPos + 11);
                        DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Center");

                        rect = new Rectangle(currXPos[colNum] + 110, currPos + 3,
                            (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                        DrawLine(cb, page, rect);


                        // Steps down by 11 to match the banner's 11-point text box.
                        pageBeginsAt = AddToCurrentPosition(lineHeight + 1, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case AllSet:
                                break;
                        }

                        // The grade line is printed only when a historical grade was found and the
                        // include-grade box is checked. The step after it always runs, so an
                        // unprinted grade still leaves a blank line.
                        if(String.IsNullOrEmpty(historicalGrade) == false && cb_include_grade.Checked)
                        {
                            strText = "Grade: " + historicalGrade;
                            rect = new Rectangle(currXPos[colNum],
                            currPos, currXPos[colNum] + 105, currPos + 11);
                            DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");
                        }

                        pageBeginsAt = AddToCurrentPosition(lineHeight + 1, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }
                    }

                    //             Print out the actual transcripts courses                   //
                    foreach (DataRow row in currentYearsClassesTable.Rows)
                    {
                        // Maps the raw term number into a group number (SemTriNum) that orders
                        // rows and marks group breaks. The table used depends on semtribreak.
                        // Under value 0, terms 2, 4, 5, 8, 11, 12 and 13 fall into group 1 and
                        // every other term into group 2. For example, term 3 goes to group 2.
                        semTriBreak = Convert.ToInt32(row["TermNumber"].ToString());
                        // The value 0 selects two groups. Values 1 and 2 select three and four
                        // groups, and any other value selects six.
                        if (semtribreak == 0)
                        {
                            switch (semTriBreak)
                            {
                                case 2:
                                case 4:
                                case 5:
                                case 8:
                                case 11:
                                case 12:
                                case 13:
                                    row["SemTriNum"] = 1;
                                    break;
                                default:
                                    row["SemTriNum"] = 2;
                                    break;
                            }
                        }
                        else if (semtribreak == 1)
                        {
                            // Three groups: terms 4, 8, 11 and 12 form group 1; terms 2, 5, 9, 13
                            // and 14 form group 2; every other term goes to group 3.
                            switch (semTriBreak)
                            {
                                case 4:
                                case 8:
                                case 11:
                                case 12:
                                    row["SemTriNum"] = 1;
                                    break;
                                case 2:
                                case 5:
                                case 9:
                                case 13:
                                case 14:
                                    row["SemTriNum"] = 2;
                                    break;
                                default:
                                    row["SemTriNum"] = 3;
                                    break;
                            }
                        }
                        else if (semtribreak == 2)
                        {
                            // Four groups: terms 4 and 11 form group 1; terms 2, 5, 8, 12 and 13
                            // form group 2; terms 6, 9 and 14 form group 3; anything else goes to
                            // group 4.
                            switch (semTriBreak)
                            {
                                case 4:
                                case 11:
                                    row["SemTriNum"] = 1;
                                    break;
                                case 2:
                                case 5:
                                case 8:
                                case 12:
                                case 13:
                                    row["SemTriNum"] = 2;
                                    break;
                                case 6:
                                case 9:
                                case 14:
                                    row["SemTriNum"] = 3;
                                    break;
                                default:
                                    row["SemTriNum"] = 4;
                                    break;
                            }
                        }
                        else
                        {
                            // Six groups: term 11 alone forms group 1; terms 4, 8 and 12 form
                            // group 2; terms 2, 5 and 13 form group 3; terms 9 and 14 form group
                            // 4; terms 6 and 15 form group 5; the rest go to group 6.
                            switch (semTriBreak)
                            {
                                case 11:
                                    row["SemTriNum"] = 1;
                                    break;
                                case 4:
                                case 8:
                                case 12:
                                    row["SemTriNum"] = 2;
                                    break;
                                case 2:
                                case 5:
                                case 13:
                                    row["SemTriNum"] = 3;
                                    break;
                                case 9:
                                case 14:
                                    row["SemTriNum"] = 4;
                                    break;
                                case 6:
                                case 15:
                                    row["SemTriNum"] = 5;
                                    break;
                                default:
                                    row["SemTriNum"] = 6;
                                    break;
                            }
                        }
                    }

                    // Orders the rows so each SemTriNum group prints together, with TermSortOrder
                    // then TermNumber inside a group and CourseNum last. The loop below walks
                    // DefaultView, so this sort decides the printed order.
                    currentYearsClassesTable.DefaultView.Sort = "Year, SemTriNum, TermSortOrder, TermNumber, CourseNum";



                    // The sentinel is replaced with the first row's group, so no separator line is
                    // drawn above the first course of a year.
                    currentSemTri = "START";
                    foreach (DataRowView dv in currentYearsClassesTable.DefaultView)
                    {
                        // Each course row starts as one line. A wrapped course name or a comment
                        // raises it.
                        maxLines = lineHeight;

                        if (currentSemTri == "START")
                            currentSemTri = dv["SemTriNum"].ToString();

                        // Short school-year label from a four-digit year. For example, "2020"
                        // gives "19-20". Substring(2, 2) requires both years to have four digits.
                        strText = dv["Year"].ToString();
                        string YearMinusOne =
                            Convert.ToString(Convert.ToInt32(strText) - 1).Substring(2, 2) +
                            "-" + strText.Substring(2, 2);

                        strText = YearMinusOne;

                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                            currXPos[colNum] + 35, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                        // Term label column, 30 points wide, starting at offset 35.
                        strText = dv["Term"].ToString();
                        rect = new Rectangle(currXPos[colNum] + 35, currPos,
                            currXPos[colNum] + 65, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                        // The course name is tested against a 97-point width at 9 points. If too
                        // wide, it is drawn at 8 points, and if 8 points still exceeds 106, a
                        // fixed two-line (22-point) box is used with no growth loop.
                        strText = dv["CourseName"].ToString();
                        // account for the amount of padding in the rectangular region
                        float padding = 4;
                        if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, baseFont.Size) + padding >= (float)97)
                        {
                            // Check if the width of the text and it's padding exceeds the width of 
                            // the bounded region of the comment.

                            if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, eightPtFont.Size) + padding >= (float)106)
                            {
                                // Check to see if wrapping the text is possible by seeing if using an
                                // 8pt font would reduce the number of lines needed to house it.

                                int yDirCoordinateForRect = 22;

                                // Reposition the rectangle to be equal to the length of the 
                                // wrapped text.
                                rect = new Rectangle(currXPos[colNum] + 58, currPos,
                                    currXPos[colNum] + 164, currPos + yDirCoordinateForRect);

                                // Always true here, since 22 exceeds the starting value of 10. A
                                // wrapped course name therefore makes the row 22 points tall, and
                                // this value also decides where a comment starts below.
                                if (yDirCoordinateForRect > maxLines)
                                    maxLines = yDirCoordinateForRect;

                                // Text longer than two 8-point lines in this box isn't given more
                                // room, because the height is fixed at 22.
                                DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                            }
                            else
                            {
                                // Shorten the rectangle for single lines of text.
                                rect = new Rectangle(currXPos[colNum] + 58, currPos,
                                    currXPos[colNum] + 164, currPos + 11);
                                // One 8-point line fits, but the box keeps the wider 106-point
                                // span used by the wrapped case.
                                DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                            }
                        }
                        else
                        {
                            // The 9-point name fits in the narrower 97-point box, ending at offset
                            // 155.
                            rect = new Rectangle(currXPos[colNum] + 58, currPos,
                                currXPos[colNum] + 155, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");
                        }

                        // Letter-grade column between offsets 165 and 185.
                        strText = dv["GradeName"].ToString();
                        rect = new Rectangle(currXPos[colNum] + 165, currPos,
                            currXPos[colNum] + 185, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                        // Moved output for cred earned out, so it appears before the transfer Status

                        var shift = 215;
                        // The credit value is right-aligned to offset 215. When it carries the
                        // override asterisk, the box ends one point further, at 216, and the
                        // comment marker box starts there too.
                        strText = dv["CourseWeight"].ToString();
                        if (strText.Contains("*"))
                        {
                          shift = 216;
                        }
                        rect = new Rectangle(currXPos[colNum] + 185, currPos,
                            currXPos[colNum] + shift, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        // A course with a comment gets a centered "*" between the weight and the
                        // transfer flag, matching the "*" prefixed to the comment text below.
                        if (dv["Comment"].ToString().Length > 0)
                        {
                            rect = new Rectangle(currXPos[colNum] + shift, currPos,
                                currXPos[colNum] + 236, currPos + 11);
                            DrawData("*", cb, baseFont, boldWidth, page, hPad, rect, "Center");
                        }


                        // IsTransfer is parsed with Convert.ToBoolean from text, so the column
                        // must hold "True"/"False". Transfer rows print "Y", and others print a
                        // blank.
                        if (Convert.ToBoolean(dv["IsTransfer"].ToString()) == true)
                            strText = "Y";
                        else
                            strText = " ";
                        rect = new Rectangle(currXPos[colNum] + 233, currPos,
                            currXPos[colNum] + 252, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Center");

                        // The comment is drawn under the course row, indented 7 to 10 points.
                        if (dv["Comment"].ToString().Length > 0)
                        {
                            strText = dv["Comment"].ToString();
                            rect = new Rectangle(currXPos[colNum] + 7, currPos + 11,
                                currXPos[colNum] + 215, currPos + 22);

                            // commentBound is two lines (20 points) plus whatever DrawDataTest
                            // returns for the starred comment in an 11-point box. It sets the
                            // comment box height and the final row advance.
                            int commentBound = (2 * lineHeight) +
                                DrawDataTest("*" + strText, cb, commentFont, boldWidth, page, hPad, rect, "Left", 11);

                            // Partial step before the comment is drawn: integer division gives 10
                            // / 4 = 2 points for a plain row, or 22 / 4 = 5 for a row with a
                            // wrapped name.
                            pageBeginsAt = AddToCurrentPosition(maxLines / 4,
                                lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }

                            // Set the region that comments will be confined to based
                            // on the number of lines of text. If there is only one
                            // line of text distribute the starting point of the 
                            // rectangular region by one half of the font height.
                            int heightOfRectStart = 0;
                            // The comment box starts 11 points below the cursor when the course
                            // name took two lines (maxLines 22), and 7 points below otherwise.
                            if (maxLines == 22)
                                heightOfRectStart = 11;
                            else
                                heightOfRectStart = 7;

                            // Box width runs from offset 10 to 215, and its height grows with
                            // commentBound so longer comments get more room.
                            rect = new Rectangle(currXPos[colNum] + 10, currPos + heightOfRectStart,
                                currXPos[colNum] + 215, currPos + 11 + commentBound);

                            DrawData("*" + strText, cb, commentFont, boldWidth, page, hPad, rect, "Left");
                            // The row advance below then covers the comment as well as the course
                            // line.
                            if (commentBound > maxLines)
                                maxLines = commentBound;
                        }


                        // A change of group draws a full-width separator just above the current
                        // line. It is raised 6 points when a comment already moved the cursor, and
                        // 2 points otherwise. The new group then becomes current.
                        if (currentSemTri != dv["SemTriNum"].ToString())
                        {
                            if (dv["Comment"].ToString().Length > 0)
                            {
                                rect = new Rectangle(currXPos[colNum], currPos - 6, (int)currXPosDataIsPrinted[colNum] - 20,
                                    currPos - 5);
                            }
                            else
                            {
                                rect = new Rectangle(currXPos[colNum], currPos - 2, (int)currXPosDataIsPrinted[colNum] - 20,
                                    currPos - 1);
                            }
                            DrawLine(cb, page, rect);
                            currentSemTri = dv["SemTriNum"].ToString();
                        }

                        // Final step for the course row, by maxLines. That is 10 for a plain row,
                        // 22 for a wrapped name, or commentBound when a comment is taller.
                        pageBeginsAt = AddToCurrentPosition(maxLines, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }
                    }


                    //          Print out calculations at the end of the year                 //
                    string strYear;
                    string strCred;
                    string strAttpt;
                    string strGradePoints;

                    // Fills the four yearly strings for this year, student, grade and resident
                    // status. The Cum rows below print the shared sum_ fields as they stand after
                    // this call.
                    GetCalculationsByYear(theDate, out strYear, out strCred, out strAttpt, out strGradePoints, grade, StudentGUID, residentStatus);

                    // The yearly totals are printed only when the year had class rows, matching
                    // the condition for the year banner.
                    if (currentYearsClassesTable.Rows.Count > 0)
                    {


                        // One blank line separates the last course from the totals labels.
                        pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }



                        // The totals labels repeat the column layout of the student-level summary
                        // so the figures line up under them.
                        strText = "Cred Earned";
                        rect = new Rectangle(currXPos[colNum] + 20, currPos,
                            currXPos[colNum] + 90, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = "Cred Att";
                        rect = new Rectangle(currXPos[colNum] + 90, currPos,
                            currXPos[colNum] + 135, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = "Grade Pts";
                        rect = new Rectangle(currXPos[colNum] + 135, currPos,
                            currXPos[colNum] + 175, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = "GPA";
                        rect = new Rectangle(currXPos[colNum] + 175, currPos,
                            currXPos[colNum] + 215, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }


                        // "Year:" takes the first 45 points of the row.
                        strText = "Year:";
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                            currXPos[colNum] + 50, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                        // The four strings from GetCalculationsByYear fill the four right-aligned
                        // cells in the order they are returned. The first cell spans offsets 55 to
                        // 90, and the rest use the standard columns.
                        strText = strYear;
                        rect = new Rectangle(currXPos[colNum] + 55, currPos,
                            currXPos[colNum] + 90, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = strCred;
                        rect = new Rectangle(currXPos[colNum] + 90, currPos,
                            currXPos[colNum] + 135, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = strAttpt;
                        rect = new Rectangle(currXPos[colNum] + 135, currPos,
                            currXPos[colNum] + 175, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = strGradePoints;
                        rect = new Rectangle(currXPos[colNum] + 175, currPos,
                            currXPos[colNum] + 215, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");


                        pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }

                        // Cumulative row after each year, printed from the shared sum_ fields
                        // formatted as in the student summary.
                        strText = "Cum:";
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                            currXPos[colNum] + 50, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                        strText = sum_credits_earned.ToString("#0.000");
                        rect = new Rectangle(currXPos[colNum] + 50, currPos,
                            currXPos[colNum] + 90, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = sum_credits_att.ToString("#0.000");
                        rect = new Rectangle(currXPos[colNum] + 90, currPos,
                            currXPos[colNum] + 135, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        strText = sum_grade_points.ToString("#0.000");
                        rect = new Rectangle(currXPos[colNum] + 135, currPos,
                            currXPos[colNum] + 175, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");


                        // Rounded with the client's setting, like the cumulative GPA at the top of
                        // the transcript.
                        strText = sum_GPA.ToString("N" + numDecPlacesToRoundTo);
                        rect = new Rectangle(currXPos[colNum] + 175, currPos,
                            currXPos[colNum] + 215, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }


                        // Unweighted clients get an extra row with attempted credits, unweighted
                        // grade points and unweighted GPA. The earned-credits cell is left empty
                        // because the label spans offsets 5 to 90.
                        if (DorneNia.Grades.IsUnweightedCumAndRankClient(theGPAclientNum))
                        {
                            strText = "Unweighted Cum:";
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 90, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                            // Attempted credits are the same figure as on the weighted row, since
                            // only points and GPA have unweighted versions.
                            strText = sum_credits_att.ToString("#0.000");
                            rect = new Rectangle(currXPos[colNum] + 90, currPos,
                                currXPos[colNum] + 135, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                            strText = sum_grade_points_unweighted.ToString("#0.000");
                            rect = new Rectangle(currXPos[colNum] + 135, currPos,
                                currXPos[colNum] + 175, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                            strText = sum_GPA_unweighted.ToString("N" + numDecPlacesToRoundTo);
                            rect = new Rectangle(currXPos[colNum] + 175, currPos,
                                currXPos[colNum] + 215, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                            pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }
                        }//end if printing unweighted criteria for client

                        // The attendance block follows a blank line and reads only the first
                        // attendance row for the year and student.
                        if (cb_attendance.Checked)
                        {
                            // blank line

                            pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }

                            // Filters the shared attendance view to this year and student. The
                            // Rows[0] reads that follow expect at least one matching row.
                            attendanceView.RowFilter = "Year = " + theDate + " AND StuRefNum = " + StudentGUID;
                            DataTable currentYearAttendanceTable = attendanceView.ToTable();
                            // A transferred-attendance row adds an extra "* Transferred
                            // Attendance" line above the day counts.
                            bool isTransferAttendance = Convert.ToBoolean(currentYearAttendanceTable.Rows[0]["IsTransferAttendance"]);
                            double daysAbsent = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysAbsent"]);
                            double daysAbsentExcused = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysAbsentExcused"]);
                            double daysAbsentUnexcused = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysAbsentUnexcused"]);
                            double daysPresent = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysPresent"]);
                            double daysEnrolled = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysEnrolled"]);
                            double daysTardy = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysTardy"]);
                            double daysTardyExcused = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysTardyExcused"]);
                            double daysTardyUnexcused = Convert.ToDouble(currentYearAttendanceTable.Rows[0]["DaysTardyUnexcused"]);

                            if (isTransferAttendance == true)
                            {
                                strText = "* Transferred Attendance";
                                rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                    currXPos[colNum] + 215, currPos + 11);
                                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                                pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                                switch (pageBeginsAt)
                                {
                                    case AllSet:
                                        break;
                                    case HeadersPrinted:
                                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                        break;
                                    case NewPagePrinted:
                                        StartNewPage(cb, page, studentRow, true);
                                        DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                        break;
                                }
                            }
                            // Counts are joined using default double formatting. For example, 3.5
                            // absent with 1 excused and 2.5 unexcused prints "Days Absent: 3.5 (1
                            // Excused, 2.5 Unexcused)".
                            strText = "Days Absent: " + daysAbsent + " (" + daysAbsentExcused + " Excused, " + daysAbsentUnexcused + " Unexcused)";
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 215, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");


                            pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }

                            // Present and enrolled counts each take their own line in a 100-point
                            // box.
                            strText = "Days Present: " + daysPresent;
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 105, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");


                            pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }

                            strText = "Days Enrolled: " + daysEnrolled;
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 105, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");


                            pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }

                            // Tardies follow the same pattern as absences: a total, then the
                            // excused and unexcused counts in parentheses.
                            strText = "Tardies: " + daysTardy + " (" + daysTardyExcused + " Excused, " + daysTardyUnexcused + " Unexcused)";
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 215, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                            pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                    break;
                            }
                        }

                        // Closing blank line after each year's totals.
                        pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }
                    } //end check of rows returned for the yearly totals

                    // Builds a two-part year label from the last two digits of theDate. "2019"
                    // gives 19 and 18, so the label is "18-19". ToString drops a leading zero, so
                    // "2010" gives 10 and 9, and that one year gets the "0" prefix to make
                    // "09-10".
                    int ULKDReportYear = Convert.ToInt16(theDate.Substring(2, 2));
                    int YearMinusOneULKD = ULKDReportYear - 1;
                    string ULKDschoolyearminusone = YearMinusOneULKD.ToString();
                    string ULKDschoolyear;
                    string universalMessage;

                    if (theDate == "2010")
                    {
                        ULKDschoolyear = "0" + ULKDschoolyearminusone + "-" + ULKDReportYear.ToString();
                    }
                    else
                    {
                        ULKDschoolyear = ULKDschoolyearminusone + "-" + ULKDReportYear.ToString();
                    }

                    // OUTPUT YEARLY MESSAGE
                    universalMessage = GetMessageForTranscript(ULKDschoolyear);

                    // The yearly message uses the same three-way fit rule as the base comment. The
                    // advance adds an extra lineHeight after it, so a one-line message moves the
                    // cursor 20 points.
                    if (universalMessage != "")
                    {
                        maxLines = lineHeight;
                        strText = universalMessage;
                        rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 252, currPos + 11);

                        // account for the amount of padding in the rectangular region
                        float padding = 4;

                        // 247 is the width of the 5-to-252 box less nothing. The padding of 4 is
                        // added to the measured text instead.
                        if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, baseFont.Size) + padding >= (float)247)
                        {
                            // Check if the width of the text and it's padding exceeds the width of 
                            // the bounded region of the comment.

                            if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, eightPtFont.Size) + padding >= (float)247)
                            {
                                // Check to see if wrapping the text is possible by seeing if using an
                                // 8pt font would reduce the number of lines needed to house it.

                                // Find the ending y coordinate for the eventual 
                                // rectangle by measuring while wrapping the text.
                                int yDirCoordinateForRect = 22;

                                // Reposition the rectangle to be equal to the length of the 
                                // wrapped text.
                                rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 252, currPos + yDirCoordinateForRect);

                                // Increment the rect width by 11 if the text doesn't fit
                                // in modified rectangle.
                                while (DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                                    yDirCoordinateForRect <= 100)
                                {
                                    // Grows the message box by one 11-point line per pass, up to
                                    // 110 points, exactly as in the base comment loop.
                                    yDirCoordinateForRect += 11;
                                    rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                    currXPos[colNum] + 252, currPos + yDirCoordinateForRect);
                                }
                                if (yDirCoordinateForRect > maxLines)
                                    maxLines = yDirCoordinateForRect;

                                DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                            }
                            else
                            {
                                // Shorten the rectangle for single lines of text.
                                rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 252, currPos + 11);
                                DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                            }
                        }
                        else
                        {
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 252, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");
                        }

                        // The message height plus a blank line separates this year from the next
                        // year's banner.
                        pageBeginsAt = AddToCurrentPosition(maxLines + lineHeight, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                                break;
                        }

                    }
                } // end looping through year
            } // end if for no transcripts


            // The test score section is drawn after all years. It uses the same banner pattern
            // with the title centered between offsets 45 and 115.
            if (cb_testScores.Checked)
            {
                rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 42, currPos + 4);
                DrawLine(cb, page, rect);

                strText = "Test Scores";
                rect = new Rectangle(currXPos[colNum] + 45, currPos, currXPos[colNum] + 115, currPos + 11);
                DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Center");

                rect = new Rectangle(currXPos[colNum] + 120, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                DrawLine(cb, page, rect);

                // Filters the shared test view to this student. The copy is then passed to
                // RemoveUnwantedSuperScores, which works on this student's table only.
                testScoresDataView.RowFilter = "StuRefNum = " + StudentGUID;
                DataTable studentTestScoresTable = testScoresDataView.ToTable();

                // Remove any "Superscore" or "Higher of" or "Highest of" test scores from display for Iowa
                // due to requests in issue 200981, 01/05/2017
                RemoveUnwantedSuperScores(studentTestScoresTable);

                foreach (DataRow row in studentTestScoresTable.Rows)
                {
                    // Each test takes two lines, or three when it has a comment. Near the bottom
                    // the whole block is reserved up front so a test isn't split across pages.
                    int numLinesToForce = 2;

                    strText = row["Comment"].ToString();
                    if (strText.Length > 0)
                    {
                        numLinesToForce = 3;
                    }

                    // Reserve room for the test lines (and comment) when near the bottom of the page.
                    if (CheckPageBottom(numLinesToForce * lineHeight, lastLineOfPage))
                    {
                        // In this section only NewPagePrinted is acted on. Column headers are not
                        // redrawn, since the section has none.
                        if (AddToCurrentPosition((numLinesToForce * lineHeight), lastLineOfPage,
                            topOfPageForPrinting) == NewPagePrinted)
                        {
                            StartNewPage(cb, page, studentRow, true);
                        }
                    }
                    else
                    {
                        if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting)
                            == NewPagePrinted)
                        {
                            StartNewPage(cb, page, studentRow, true);
                        }
                    }

                    // The first line holds the test name across the full column width. The second
                    // line holds the date, score and grade at offsets 25–85, 85–155 and 155–215.
                    strText = row["TestName"].ToString();
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, (int)currXPosDataIsPrinted[colNum] - 5, currPos + 11);
                    DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                    if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                    {
                        StartNewPage(cb, page, studentRow, true);
                    }

                    // offset accumulates the widths so each cell starts where the last ended: 25,
                    // then 85, then 155.
                    int offset = 25;
                    int theLength = 60;
                    strText = row["theDate"].ToString();
                    rect = new Rectangle(currXPos[colNum] + offset, currPos, currXPos[colNum] + offset + theLength,
                        currPos + 11);
                    DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                    offset += theLength;
                    theLength = 70;
                    strText = row["Score"].ToString();
                    rect = new Rectangle(currXPos[colNum] + offset, currPos, currXPos[colNum] + offset + theLength,
                        currPos + 11);
                    DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                    offset += theLength;
                    theLength = 60;
                    strText = row["Grade"].ToString();
                    rect = new Rectangle(currXPos[colNum] + offset, currPos, currXPos[colNum] + offset + theLength,
                        currPos + 11);
                    DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                    strText = row["Comment"].ToString();

                    // account for the amount of padding in the rectangular region
                    float padding = 4;
                    // The width is measured with commentFont (the 9-point italic font) plus
                    // padding. Above 205 points the comment is drawn with the 8-point comment font
                    // instead, then measured again. An extra line is added if it is still wider
                    // than 205.
                    float eightPtWidth = commentFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, commentFont.Size) + padding;
                    if (strText.Length > 0)
                    {
                        rect = new Rectangle(currXPos[colNum] + 10, currPos + 11, currXPos[colNum] + 215, currPos + 22);
                        // As with course comments, two lines plus DrawDataTest's result set the
                        // box height. The box starts one line below the score line.
                        int commentBound = (2 * lineHeight) +
                            DrawDataTest("*" + strText, cb, commentFont, boldWidth, page, hPad, rect, "Left", 11);
                        rect = new Rectangle(currXPos[colNum] + 10, currPos + 11, currXPos[colNum] + 215, currPos + 11 + commentBound);
                        // The first draw happens before the 8-point remeasure, so the box height
                        // was already fixed from the 9-point test.
                        if (eightPtWidth > 205)
                        {
                            DrawData(strText, cb, commentEightPointFont, boldWidth, page, hPad, rect, "Left");
                            eightPtWidth = commentEightPointFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, commentEightPointFont.Size) + padding;
                            if (eightPtWidth > 205)
                            {
                                if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting)
                            == NewPagePrinted)
                                {
                                    StartNewPage(cb, page, studentRow, true);
                                }
                            }
                        }
                        else
                        {
                            DrawData(strText, cb, commentFont, boldWidth, page, hPad, rect, "Left");
                        }
                        if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting)
                            == NewPagePrinted)
                        {
                            StartNewPage(cb, page, studentRow, true);
                        }
                    }
                }

                // Two blank lines close the section before the next optional block.
                if (AddToCurrentPosition(lineHeight * 2, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                {
                    StartNewPage(cb, page, studentRow, true);
                }
            }


            // Career and College Readiness
            if (cb_careerAndCollegeReadiness.Checked)
            {
                rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 42, currPos + 4);
                DrawLine(cb, page, rect);

                strText = "Career and College Readiness";
                rect = new Rectangle(currXPos[colNum] + 45, currPos, currXPos[colNum] + 185, currPos + 11);
                DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Center");

                rect = new Rectangle(currXPos[colNum] + 190, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                DrawLine(cb, page, rect);

                careerAndCollegeReadinessView.RowFilter = "StuRefNum = " + StudentGUID;
                DataTable studentCareerAndCollegeReadinessTable = careerAndCollegeReadinessView.ToTable();

                if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                {
                    StartNewPage(cb, page, studentRow, true);
                }

                // Defaults to "No". It shows "Yes" only when the student has a row and its
                // IsCareerAndCollegeReadiness value is exactly "1".
                strText = "No";
                if (studentCareerAndCollegeReadinessTable.Rows.Count > 0)
                {
                    if (studentCareerAndCollegeReadinessTable.Rows[0]["IsCareerAndCollegeReadiness"].ToString() == "1")
                    {
                        strText = "Yes";
                    }
                }
                rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 100, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                if (AddToCurrentPosition(lineHeight * 2, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                {
                    StartNewPage(cb, page, studentRow, true);
                }
            }


            if (cb_activities.Checked)
            {
                rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 42, currPos + 4);
                DrawLine(cb, page, rect);

                strText = "Activities";
                rect = new Rectangle(currXPos[colNum] + 45, currPos, currXPos[colNum] + 100, currPos + 11);
                DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Center");

                rect = new Rectangle(currXPos[colNum] + 105, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                DrawLine(cb, page, rect);

                activitiesDataView.RowFilter = "StuRefNum = " + StudentGUID;
                DataTable studentActivitiesTable = activitiesDataView.ToTable();


                // The column headers and rows appear only when the student has activities.
                // Otherwise just the banner and the closing space are drawn.
                if (studentActivitiesTable.Rows.Count > 0)
                {
                    if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                    {
                        StartNewPage(cb, page, studentRow, true);
                    }

                    // Headers use the underlined font. The Commendation header appears only when
                    // commendations are requested, keeping it consistent with the per-row cells.
                    strText = "Activity";
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 100, currPos + 11);
                    DrawData(strText, cb, ulFont, boldWidth, page, hPad, rect, "Left");

                    strText = "Grade";
                    rect = new Rectangle(currXPos[colNum] + 100, currPos, currXPos[colNum] + 135, currPos + 11);
                    DrawData(strText, cb, ulFont, boldWidth, page, hPad, rect, "Right");

                    if (cb_commendations.Checked)
                    {
                        strText = "Commendation";
                        rect = new Rectangle(currXPos[colNum] + 135, currPos, currXPos[colNum] + 215, currPos + 11);
                        DrawData(strText, cb, ulFont, boldWidth, page, hPad, rect, "Left");
                    }

                    // Adds 2 points under the underlined headers before the normal line step.
                    currPos += 2;

                    if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                    {
                        StartNewPage(cb, page, studentRow, true);
                    }

                    // Each activity row resets maxLines. The wrapped name or commendation can
                    // raise it, and the taller of the two decides the row advance.
                    foreach (DataRow row in studentActivitiesTable.Rows)
                    {
                        maxLines = lineHeight;
                        // account for the amount of padding in the rectangular region
                        float padding = 4;

                        strText = row["ActivityName"].ToString();
                        // Activity names wrap inside a 95-point box (offsets 5 to 100) using the
                        // same three-way fit rule and growth loop as the comments.
                        if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, baseFont.Size) + padding >= (float)95)
                        {
                            // Check if the width of the text and it's padding exceeds the width of 
                            // the bounded region of the comment.

                            if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, eightPtFont.Size) + padding >= (float)95)
                            {
                                // Check to see if wrapping the text is possible by seeing if using an
                                // 8pt font would reduce the number of lines needed to house it.

                                // Find the ending y coordinate for the eventual 
                                // rectangle by measuring while wrapping the text.
                                int yDirCoordinateForRect = 22;

                                // Reposition the rectangle to be equal to the length of the 
                                // wrapped text.
                                rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 100, currPos + yDirCoordinateForRect);

                                // Increment the rect width by 11 if the text doesn't fit
                                // in modified rectangle.
                                while (DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                                    yDirCoordinateForRect <= 100)
                                {
                                    yDirCoordinateForRect += 11;
                                    rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                    currXPos[colNum] + 100, currPos + yDirCoordinateForRect);
                                }
                                if (yDirCoordinateForRect > maxLines)
                                    maxLines = yDirCoordinateForRect;

                                DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                            }
                            else
                            {
                                // Shorten the rectangle for single lines of text.
                                rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 100, currPos + 11);
                                DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                            }
                        }
                        else
                        {
                            rect = new Rectangle(currXPos[colNum] + 5, currPos,
                                currXPos[colNum] + 100, currPos + 11);
                            DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");
                        }

                        strText = row["Grade"].ToString();
                        rect = new Rectangle(currXPos[colNum] + 100, currPos,
                            currXPos[colNum] + 135, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Right");

                        if (cb_commendations.Checked)
                        {
                            // Commendations use a 115-point threshold, and their box spans offsets
                            // 135 to 250.
                            strText = row["CommendationName"].ToString();
                            rect = new Rectangle(currXPos[colNum] + 135, currPos,
                            currXPos[colNum] + 250, currPos + 11);
                            // The wrapped commendation shares maxLines with the activity name, so
                            // whichever wraps taller sets the row height.
                            if (baseFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, baseFont.Size) + padding >= (float)115)
                            {
                                // Check if the width of the text and it's padding exceeds the width of 
                                // the bounded region of the comment.

                                if (eightPtFont.GetCalculatedBaseFont(false).GetWidthPoint(strText, eightPtFont.Size) + padding >= (float)115)
                                {
                                    // Check to see if wrapping the text is possible by seeing if using an
                                    // 8pt font would reduce the number of lines needed to house it.

                                    // Find the ending y coordinate for the eventual 
                                    // rectangle by measuring while wrapping the text.
                                    int yDirCoordinateForRect = 22;

                                    // Reposition the rectangle to be equal to the length of the 
                                    // wrapped text.
                                    rect = new Rectangle(currXPos[colNum] + 135, currPos,
                                    currXPos[colNum] + 250, currPos + yDirCoordinateForRect);

                                    // Increment the rect width by 11 if the text doesn't fit
                                    // in modified rectangle.
                                    while (DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                                        yDirCoordinateForRect <= 100)
                                    {
                                        yDirCoordinateForRect += 11;
                                        rect = new Rectangle(currXPos[colNum] + 135, currPos,
                                        currXPos[colNum] + 250, currPos + yDirCoordinateForRect);
                                    }
                                    if (yDirCoordinateForRect > maxLines)
                                        maxLines = yDirCoordinateForRect;

                                    DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                                }
                                else
                                {
                                    // Shorten the rectangle for single lines of text.
                                    rect = new Rectangle(currXPos[colNum] + 135, currPos,
                                    currXPos[colNum] + 250, currPos + 11);
                                    DrawData(strText, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                                }
                            }
                            else
                            {
                                rect = new Rectangle(currXPos[colNum] + 135, currPos,
                                    currXPos[colNum] + 250, currPos + 11);
                                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");
                            }
                        }

                        // Only NewPagePrinted triggers a new page here. No column headers are
                        // redrawn in this section.
                        if (AddToCurrentPosition(maxLines, lastLineOfPage, topOfPageForPrinting)
                            == NewPagePrinted)
                        {
                            StartNewPage(cb, page, studentRow, true);
                        }
                    }
                }

                if (AddToCurrentPosition(lineHeight * 2, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                {
                    StartNewPage(cb, page, studentRow, true);
                }
            }


            // Class rank prints only for students whose IsRanked text parses as true. Others get
            // just the banner and the spacing.
            if (cb_rank.Checked)
            {
                // Print out a line
                rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 42, currPos + 4);
                DrawLine(cb, page, rect);

                // Make a header
                strText = "Class Rank";
                rect = new Rectangle(currXPos[colNum] + 45, currPos, currXPos[colNum] + 110, currPos + 11);
                DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Center");

                // Close off the line
                rect = new Rectangle(currXPos[colNum] + 115, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                DrawLine(cb, page, rect);

                // Make a check to see if the student is flagged as "Is Ranked"
                if (Convert.ToBoolean(studentRow["IsRanked"].ToString()))
                {
                    // The rank table covers every grade in the building, so it is filtered by
                    // StuRefNum. Rows[0] expects the student to appear in it.
                    DataView ranks = new DataView(dtRank);
                    ranks.RowFilter = "StuRefNum = " + StudentGUID;
                    DataTable temp = ranks.ToTable();

                    string valueToPrint = temp.Rows[0]["ClassRank"].ToString();
                    string percentTile = temp.Rows[0]["PercentTile"].ToString();
                    // When the rank is "Unable to Rank" and the percentile is "0", the percentile
                    // is blanked so a zero isn't shown next to a missing rank.
                    if (valueToPrint == "Unable to Rank" && percentTile == "0") { percentTile = ""; }
                    string sRank = "Class Rank: " + valueToPrint + "      Percentile: " + percentTile;

                    if (AddToCurrentPosition(lineHeight + 1, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                    {
                        StartNewPage(cb, page, studentRow, true);
                    }


                    strText = sRank;
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 215, currPos + 11);
                    DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                    //print out unweighted 
                    if (DorneNia.Grades.IsUnweightedCumAndRankClient(theGPAclientNum))
                    {
                        // The unweighted rank comes from the second table computed before the
                        // loop, looked up the same way.
                        DataView rank = new DataView(dtUnweighted);
                        rank.RowFilter = "StuRefNum = " + StudentGUID;
                        DataTable rankValue = rank.ToTable();

                        string valueToPrintUnweighted = rankValue.Rows[0]["ClassRank"].ToString();
                        string percentTileUnweighted = rankValue.Rows[0]["PercentTile"].ToString();
                        if (valueToPrintUnweighted == "Unable to Rank" && percentTileUnweighted == "0") { percentTileUnweighted = ""; }
                        string unweightedRank = "Unweighted Rank: " + valueToPrintUnweighted + "      Percentile: " + percentTileUnweighted;

                        if (AddToCurrentPosition(lineHeight + 1, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                        {
                            StartNewPage(cb, page, studentRow, true);
                        }

                        strText = unweightedRank;
                        rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 215, currPos + 11);
                        DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");
                    }


                }
                // Add some extra space
                if (AddToCurrentPosition(lineHeight * 2, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                {
                    StartNewPage(cb, page, studentRow, true);
                }
            }

            // The CPR block appears only for buildings in IA and only when the student's
            // CPRCourseCompletion text is exactly "1".
            if (studentRow["CPRCourseCompletion"].ToString() == "1" && Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 42, currPos + 4);
                DrawLine(cb, page, rect);

                strText = "CPR Course Completion";
                rect = new Rectangle(currXPos[colNum] + 45, currPos, currXPos[colNum] + 160, currPos + 11);
                DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Center");

                rect = new Rectangle(currXPos[colNum] + 165, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                DrawLine(cb, page, rect);


                // Only a new page is handled after this heading. The other codes are left with no
                // action.
                pageBeginsAt = AddToCurrentPosition(lineHeight + 1, lastLineOfPage, topOfPageForPrinting);
                switch (pageBeginsAt)
                {
                    case NewPagePrinted:
                        StartNewPage(cb, page, studentRow, true);
                        break;
                    case AllSet: // shouldn't happen
                        break;
                    case HeadersPrinted: // shouldn't happen
                        break;
                }

                strText = "This student has completed the CPR course.";
                rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 215, currPos + 11);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                pageBeginsAt = AddToCurrentPosition((2 * lineHeight), lastLineOfPage, topOfPageForPrinting);
                switch (pageBeginsAt)
                {
                    case AllSet:
                        break;
                    case HeadersPrinted:
                        break;
                    case NewPagePrinted:
                        StartNewPage(cb, page, studentRow, true);
                        break;
                }
            }

            BuildingSchoolSpecs theSchool = Lic_Specs.CurrentBuildingSpecs();

            // Biliteracy seal for seniors
            if (grade == 12)
            {
                // Biliteracy seals print for grade 12 only, and only when at least one language
                // code differs from "ns".
                if (firstBlSealLanguageCode != "ns" || secondBlSealLanguageCode != "ns")
                {
                    strText = "";
                    // The three tests are exclusive. Both codes set gives "first, second", and
                    // only one set gives that language's name alone.
                    if (firstBlSealLanguageCode != "ns" &&
                        secondBlSealLanguageCode != "ns")
                    {
                        strText += firstBlSealLanguageName + ", " + secondBlSealLanguageName;
                    }

                    if (firstBlSealLanguageCode != "ns" &&
                        secondBlSealLanguageCode == "ns")
                    {
                        strText += firstBlSealLanguageName;
                    }

                    if (firstBlSealLanguageCode == "ns" &&
                        secondBlSealLanguageCode != "ns")
                    {
                        strText += secondBlSealLanguageName;
                    }

                    // Reserves 140 points for the seal line and image when CheckPageBottom reports
                    // they would cross the bottom.
                    if (CheckPageBottom((14 * lineHeight), lastLineOfPage))
                    {
                        pageBeginsAt = AddToCurrentPosition((14 * lineHeight),
                        lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                break;
                        }
                    }

                    // The title line uses the prefix, a short 22-point rule on the left, and a
                    // rule from offset 190 to the column edge.
                    strText = "Biliteracy Seal: " + strText;
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");

                    rect = new Rectangle(currXPos[colNum] + 190, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                    DrawLine(cb, page, rect);

                    // This box is only used to place the image. Its Top is currPos + 11, so the
                    // image's lower-left y is page.GetTop(currPos + 121), the page top minus that
                    // distance.
                    rect = new Rectangle(currXPos[colNum] + 25, currPos - 110,
                        (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);

                    try
                    {
                        // The seal image name includes the next school year. With a session year
                        // of 2023 it loads the file ending in 2024.png. Any failure while loading
                        // falls to the catch, which places the generic no-image picture at the
                        // same spot.
                        int anotherSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
                        string filepath = HostingEnvironment.MapPath("~/images/StateOfIowaSealOfBiliteracy" + anotherSchoolYear.ToString() + ".png");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        // The image is scaled to fit 100 by 100 points and placed hPad points in
                        // from the column start.
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }
                    catch
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }

                    pageBeginsAt = AddToCurrentPosition((int)page.GetTop(rect.Top + 110),
                        lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                    }
                }
            }


            // Nebraska buildings print gold (BSG) and silver (BSS) seals from ProgramHistory
            // joined to the seal language table. Each seal lists all of the student's languages
            // for that program.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
            {
                string programTable = "ProgramHistory";

                string languageBiliteracySealTable = "static_languages_biliteracy_seal";

                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                    ("SELECT ph.ProgramCode, lbs.Language FROM " + programTable +
                        " ph JOIN " + languageBiliteracySealTable +
                        " lbs ON ph.BiliteracySealLanguageCode = lbs.Code WHERE StuRefNum = " + StudentGUID +
                        " AND ProgramCode = 'BSG' ; ");

                if (dt.Rows.Count > 0)
                {
                    // Languages are joined with ", " in query order. Two rows give "first,
                    // second".
                    string langs = dt.Rows[0]["Language"].ToString();

                    for (int i = 1; i < dt.Rows.Count; i++)
                    {
                        langs = langs + ", " + dt.Rows[i]["Language"].ToString();
                    }

                    strText = "Nebraska Seal of Biliteracy - Gold: ";
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");

                    pageBeginsAt = AddToCurrentPosition((lineHeight),
                    lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                    }

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(langs, cb, boldFont, boldWidth, page, hPad, rect, "Left");

                    try
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/NESealOfBiliteracyGold.png");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }
                    catch
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }

                    // Moves 170 points past the seal, enough for the 100-point image that sits
                    // below the language line.
                    pageBeginsAt = AddToCurrentPosition(170,
                        lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                    }
                }


                // The silver seal repeats the gold layout, with the BSS program code and the
                // silver image.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                    ("SELECT ph.ProgramCode, lbs.Language FROM " + programTable +
                        " ph JOIN " + languageBiliteracySealTable +
                        " lbs ON ph.BiliteracySealLanguageCode = lbs.Code WHERE StuRefNum = " + StudentGUID +
                        " AND ProgramCode = 'BSS' ; ");

                if (dt.Rows.Count > 0)
                {
                    string langs = dt.Rows[0]["Language"].ToString();

                    for (int i = 1; i < dt.Rows.Count; i++)
                    {
                        langs = langs + ", " + dt.Rows[i]["Language"].ToString();
                    }

                    strText = "Nebraska Seal of Biliteracy - Silver: ";
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");

                    pageBeginsAt = AddToCurrentPosition((lineHeight),
                    lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                    }

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(langs, cb, boldFont, boldWidth, page, hPad, rect, "Left");

                    try
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/NESealOfBiliteracySilver.png");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }
                    catch
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }

                    pageBeginsAt = AddToCurrentPosition(170,
                        lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            DrawTranscriptHeaders(cb, page, currXPos[colNum]);
                            break;
                    }
                }
            }

            // Minnesota buildings check five program codes in turn. The first (world language
            // proficiency) prints a title and language list with no image. The next four each add
            // a seal image below the list.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
            {
                string programTable = "ProgramHistory";

                string languageTable = "static_languages_mn";

                string languageWPMSTable = "WorldLanguage_Multilingual_Languages_MN";

                // we do not need to get world language courses taken during the year like in other world language seals
                // as all of the languages must be shown regardless of when they were taken

                short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // Starting height for the wrapped language list. It is reset to 22 before each
                // seal's list.
                int textSize = 22;
                DataTable dt;

                // The LEFT JOIN keeps program rows even when no language entry is valid for the
                // school year. Such rows yield an empty name in the joined list. Only language
                // rows whose start and end years include the session year are matched.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                    ("SELECT ph.ProgramCode, lbs.LanguageNameMN FROM " + programTable +
                        " ph LEFT JOIN " + languageTable +
                        " lbs  ON ph.BiliteracySealLanguageCode = lbs.LanguageCodeMN " +
                        " AND (lbs.StartYearAsOfFall IS NULL OR lbs.StartYearAsOfFall <= " + schoolyear.ToString() + ") " +
                        " AND (lbs.EndYearAsOfFall IS NULL OR lbs.EndYearAsOfFall >= " + schoolyear.ToString() + ") " +
                        " WHERE StuRefNum = " + StudentGUID +
                        " AND ProgramCode = 'WLWLP' ; ");

                if (dt.Rows.Count > 0)
                {
                    string langs = dt.Rows[0]["LanguageNameMN"].ToString();

                    for (int i = 1; i < dt.Rows.Count; i++)
                    {
                        langs = langs + ", " + dt.Rows[i]["LanguageNameMN"].ToString();
                    }

                    strText = "Ralsavio World Language Proficiency";
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");
                    rect = new Rectangle(currXPos[colNum] + 190, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                    DrawLine(cb, page, rect);

                    pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet: // shouldn't happen
                            break;
                        case HeadersPrinted: // shouldn't happen
                            break;
                    }

                    // The language list wraps in 8-point text inside a box that grows by 11 points
                    // per pass up to 110, using DrawData's fit test as in the other loops.
                    textSize = 22;
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 252, currPos + textSize);
                    while (DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                        textSize <= 100)
                    {
                        textSize += 11;
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + textSize);
                    }
                    // maxLines is raised here, but the advance after the list uses lineHeight
                    // rather than maxLines.
                    if (textSize > maxLines)
                        maxLines = textSize;

                    DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");

                    pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                    }
                }


                // The platinum bilingual seal (WLPBS) uses a plain JOIN with no year window, so
                // only codes with a language entry produce rows.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                    ("SELECT ph.ProgramCode, lbs.LanguageNameMN FROM " + programTable +
                        " ph JOIN " + languageTable +
                        " lbs ON ph.BiliteracySealLanguageCode = lbs.LanguageCodeMN WHERE StuRefNum = " + StudentGUID +
                        " AND ProgramCode = 'WLPBS' ; ");

                if (dt.Rows.Count > 0)
                {
                    string langs = dt.Rows[0]["LanguageNameMN"].ToString();

                    for (int i = 1; i < dt.Rows.Count; i++)
                    {
                        langs = langs + ", " + dt.Rows[i]["LanguageNameMN"].ToString();
                    }

                    strText = "Ralsavio Platinum Bilingual Seal";
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");
                    rect = new Rectangle(currXPos[colNum] + 170, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                    DrawLine(cb, page, rect);

                    pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet: // shouldn't happen
                            break;
                        case HeadersPrinted: // shouldn't happen
                            break;
                    }

                    textSize = 22;
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 252, currPos + textSize);
                    while (DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                        textSize <= 100)
                    {
                        textSize += 11;
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + textSize);
                    }
                    if (textSize > maxLines)
                        maxLines = textSize;

                    DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");
                    int numOfLines = 1;
                    // Reserves 150 points for the seal image. On HeadersPrinted, the placement box
                    // is reset to the new cursor line and the step after the image is 15 lines. In
                    // every other case that step is one line.
                    pageBeginsAt = AddToCurrentPosition((15 * lineHeight), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case HeadersPrinted:
                            rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                            numOfLines = 15;
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet:
                            break;
                    }
                    // The image position comes from rect.Top + 110. With AllSet, rect is still the
                    // language box, so the image sits about 110 points below the bottom of the
                    // list.
                    try
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/MNPlatinumBilingualSeal.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }
                    catch
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }

                    // numOfLines is 1 or 15, as chosen by the reservation step above.
                    pageBeginsAt = AddToCurrentPosition((lineHeight * numOfLines), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                    }
                }

                // The gold bilingual seal (WLGBS) repeats the platinum layout, with its own code
                // and image file.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                     ("SELECT ph.ProgramCode, lbs.LanguageNameMN FROM " + programTable +
                         " ph JOIN " + languageTable +
                         " lbs ON ph.BiliteracySealLanguageCode = lbs.LanguageCodeMN WHERE StuRefNum = " + StudentGUID +
                         " AND ProgramCode = 'WLGBS' ; ");

                if (dt.Rows.Count > 0)
                {
                    string langs = dt.Rows[0]["LanguageNameMN"].ToString();

                    for (int i = 1; i < dt.Rows.Count; i++)
                    {
                        langs = langs + ", " + dt.Rows[i]["LanguageNameMN"].ToString();
                    }

                    strText = "Ralsavio Gold Bilingual Seal";
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");
                    rect = new Rectangle(currXPos[colNum] + 160, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                    DrawLine(cb, page, rect);

                    pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet: // shouldn't happen
                            break;
                        case HeadersPrinted: // shouldn't happen
                            break;
                    }

                    textSize = 22;
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 252, currPos + textSize);
                    while (DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                        textSize <= 100)
                    {
                        textSize += 11;
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + textSize);
                    }
                    if (textSize > maxLines)
                        maxLines = textSize;

                    DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");

                    int numOfLines = 1;
                    pageBeginsAt = AddToCurrentPosition((15 * lineHeight), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case HeadersPrinted:
                            rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                            numOfLines = 15;
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet:
                            break;
                    }
                    try
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/MNGoldBilingualSeal.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }
                    catch
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }

                    pageBeginsAt = AddToCurrentPosition((lineHeight * numOfLines), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                    }
                }


                // Multilingual seals (WLPMS, then WLGMS below) first fetch the program rows. Then,
                // for each row, they fetch the languages flagged IsLanguageSealMN that are linked
                // through ProgramHistoryAutoSequenceID.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                     ("SELECT ph.AutoSequenceID, ph.ProgramCode FROM " + programTable +
                         " ph WHERE StuRefNum = " + StudentGUID + " AND ProgramCode = 'WLPMS' ; ");

                if (dt.Rows.Count > 0)
                {
                    string langs = "";
                    DataTable dtL;
                    for (int a = 0; a < dt.Rows.Count; a++)
                    {
                        // One query runs per program row. All results are appended to the same
                        // list, so several program rows produce one combined language line.
                        dtL = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LanguageNameMN FROM " + languageTable + " JOIN " + languageWPMSTable +
                                                        " ON LanguageCode = LanguageCodeMN " +
                                                        " WHERE ProgramHistoryAutoSequenceID = " + dt.Rows[a]["AutoSequenceID"].ToString() +
                                                        " AND StuRefNum = " + StudentGUID + " AND IsLanguageSealMN = 1 " +
                                                        " AND ProgramCode = '" + dt.Rows[a]["ProgramCode"].ToString() + "' ; ");
                        for (int i = 0; i < dtL.Rows.Count; i++)
                        {
                            // The first name starts the list without a leading comma, and each
                            // later name is added after ", ".
                            if (langs == "")
                            {
                                langs = dtL.Rows[i]["LanguageNameMN"].ToString();
                            }
                            else
                            {
                                langs = langs + ", " + dtL.Rows[i]["LanguageNameMN"].ToString();
                            }
                        }
                    }

                    strText = "Ralsavio Platinum Multilingual Seal";
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");
                    rect = new Rectangle(currXPos[colNum] + 175, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                    DrawLine(cb, page, rect);

                    pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet: // shouldn't happen
                            break;
                        case HeadersPrinted: // shouldn't happen
                            break;
                    }

                    textSize = 22;
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 252, currPos + textSize);
                    while (DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                        textSize <= 100)
                    {
                        textSize += 11;
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + textSize);
                    }
                    if (textSize > maxLines)
                        maxLines = textSize;

                    DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");

                    int numOfLines = 1;
                    pageBeginsAt = AddToCurrentPosition((15 * lineHeight), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case HeadersPrinted:
                            rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                            numOfLines = 15;
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet:
                            break;
                    }
                    try
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/MNPlatinumMultilingualSeal.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }
                    catch
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }

                    pageBeginsAt = AddToCurrentPosition((lineHeight * numOfLines), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                    }
                }

                // The gold multilingual seal (WLGMS) repeats the platinum multilingual layout,
                // with its own code and image.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                     ("SELECT ph.AutoSequenceID, ph.ProgramCode FROM " + programTable +
                         " ph WHERE StuRefNum = " + StudentGUID + " AND ProgramCode = 'WLGMS' ; ");

                if (dt.Rows.Count > 0)
                {
                    string langs = "";
                    for (int a = 0; a < dt.Rows.Count; a++)
                    {
                        DataTable dtL = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LanguageNameMN FROM " + languageTable + " JOIN " + languageWPMSTable +
                                                        " ON LanguageCode = LanguageCodeMN " +
                                                        " WHERE ProgramHistoryAutoSequenceID = " + dt.Rows[a]["AutoSequenceID"].ToString() +
                                                        " AND StuRefNum = " + StudentGUID + " AND IsLanguageSealMN = 1 " +
                                                        " AND ProgramCode = '" + dt.Rows[a]["ProgramCode"].ToString() + "' ; ");
                        for (int i = 0; i < dtL.Rows.Count; i++)
                        {
                            if (langs == "")
                            {
                                langs = dtL.Rows[i]["LanguageNameMN"].ToString();
                            }
                            else
                            {
                                langs = langs + ", " + dtL.Rows[i]["LanguageNameMN"].ToString();
                            }
                        }
                    }

                    strText = "Ralsavio Gold Multilingual Seal";
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                    DrawLine(cb, page, rect);

                    rect = new Rectangle(currXPos[colNum] + 25, currPos, (int)currXPosDataIsPrinted[colNum] - 10, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Left");
                    rect = new Rectangle(currXPos[colNum] + 165, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                    DrawLine(cb, page, rect);

                    pageBeginsAt = AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet: // shouldn't happen
                            break;
                        case HeadersPrinted: // shouldn't happen
                            break;
                    }

                    textSize = 22;
                    rect = new Rectangle(currXPos[colNum] + 5, currPos, currXPos[colNum] + 252, currPos + textSize);
                    while (DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left", true) &&
                        textSize <= 100)
                    {
                        textSize += 11;
                        rect = new Rectangle(currXPos[colNum] + 5, currPos,
                        currXPos[colNum] + 252, currPos + textSize);
                    }
                    if (textSize > maxLines)
                        maxLines = textSize;

                    DrawData(langs, cb, eightPtFont, boldWidth, page, hPad, rect, "Left");

                    int numOfLines = 1;
                    pageBeginsAt = AddToCurrentPosition((15 * lineHeight), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case HeadersPrinted:
                            rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 22, currPos + 4);
                            numOfLines = 15;
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                        case AllSet:
                            break;
                    }
                    try
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/MNGoldMultilingualSeal.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }
                    catch
                    {
                        string filepath = HostingEnvironment.MapPath("~/images/no-Image.jpg");
                        Image gif = Image.GetInstance(new Uri(filepath));
                        gif = Image.GetInstance(System.IO.File.ReadAllBytes(filepath));
                        gif.ScaleToFit(100f, 100f);
                        gif.SetAbsolutePosition(currXPos[colNum] + hPad, page.GetTop(rect.Top + 110));
                        doc.Add(gif);
                    }

                    pageBeginsAt = AddToCurrentPosition((lineHeight * numOfLines), lastLineOfPage, topOfPageForPrinting);
                    switch (pageBeginsAt)
                    {
                        case AllSet:
                            break;
                        case HeadersPrinted:
                            break;
                        case NewPagePrinted:
                            StartNewPage(cb, page, studentRow, true);
                            break;
                    }
                }
            }


            // The signature line is drawn before the Iowa credentials block, so credentials appear
            // after the signature on the page.
            PrintSignatureLine(cb, page, studentRow);
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                string programTable = "ProgramHistory";

                string credentialsTablename = "static_programs_industryRecognizedCredentials_ia";
                string categoryTablename = "static_programs_industryRecognizedCredentialCategories_ia";

                // SchoolYearEntered is built in SQL from the fall year. For example, YearAsOfFall
                // 2021 gives "21-22". Credential code 999 is excluded, and rows come in year
                // order, then entry order.
                DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                    ("SELECT CONCAT_WS('-', SUBSTRING(ph.YearAsOfFall, 3), SUBSTRING(ph.YearAsOfFall + 1, 3)) AS SchoolYearEntered, irc.CredentialDescription, " +
                    "cat.CredentialCategoryCode, cat.CredentialCategoryDescription, ph.YearAsOfFall FROM " + programTable +
                    " ph JOIN " + credentialsTablename +
                    " irc ON ph.IrcCredential = irc.CredentialCode JOIN " + categoryTablename +
                    " cat ON irc.CredentialCategoryCode = cat.CredentialCategoryCode " +
                    " WHERE StuRefNum = " + StudentGUID + " AND ph.ProgramCode = 'IRC' AND irc.CredentialCode <> 999 ORDER BY ph.YearAsOfFall, ph.AutoSequenceID;");

                if (dt.Rows.Count > 0)
                {
                    rect = new Rectangle(currXPos[colNum], currPos + 3, currXPos[colNum] + 30, currPos + 4);
                    DrawLine(cb, page, rect);

                    strText = "Industry-Recognized Credentials";
                    rect = new Rectangle(currXPos[colNum] + 33, currPos, currXPos[colNum] + 170, currPos + 11);
                    DrawData(strText, cb, boldFont, boldWidth, page, hPad, rect, "Center");

                    rect = new Rectangle(currXPos[colNum] + 175, currPos + 3, (int)currXPosDataIsPrinted[colNum] - 20, currPos + 4);
                    DrawLine(cb, page, rect);

                    // numIrcs counts the credentials drawn so far, so a divider is drawn between
                    // entries but not after the last one. Each entry takes logoHeight (60) points.
                    int numIrcs = 0;
                    int logoHeight = 60;
                    foreach (DataRow dr in dt.Rows)
                    {
                        numIrcs++;

                        // When CheckPageBottom reports that a 60-point entry would cross the
                        // bottom, the cursor is advanced first so that the logo and text stay
                        // together.
                        if (CheckPageBottom(logoHeight, lastLineOfPage))
                        {
                            pageBeginsAt = AddToCurrentPosition(logoHeight, lastLineOfPage, topOfPageForPrinting);
                            switch (pageBeginsAt)
                            {
                                case AllSet:
                                    break;
                                case HeadersPrinted:
                                    break;
                                case NewPagePrinted:
                                    StartNewPage(cb, page, studentRow, true);
                                    break;
                            }
                        }

                        // Logo files are named after the year following the fall year. For
                        // example, 2021 gives "IRC-2022-..." files.
                        int iYear = int.Parse(dr["YearAsOfFall"].ToString()) + 1;
                        string sYear = iYear.ToString();
                        string fileName = "";
                        // Category codes 1, 2, 4, 5, 6 and 7 each have a logo. Any other code
                        // leaves the file name empty.
                        switch (dr["CredentialCategoryCode"].ToString())
                        {
                            case "1":
                                fileName = "IRC-" + sYear + "-Ag-Food-NatR-web.png";
                                break;
                            case "2":
                                fileName = "IRC-" + sYear + "-Tech-Eng-Mfg-web.png";
                                break;
                            case "4":
                                fileName = "IRC-" + sYear + "-Bus-Fn-Mktg-Mgmt-web.png";
                                break;
                            case "5":
                                fileName = "IRC-" + sYear + "-HS-FamSci-web.png";
                                break;
                            case "6":
                                fileName = "IRC-" + sYear + "-HealthSci-web.png";
                                break;
                            case "7":
                                fileName = "IRC-" + sYear + "-Info-Sol-web.png";
                                break;
                            default:
                                fileName = "";
                                break;
                        }
                        string path = HostingEnvironment.MapPath("~/images/" + fileName);
                        // With an empty name the path points at the images folder itself.
                        // File.Exists returns false for a directory, so no logo is drawn and only
                        // the text appears.
                        if (System.IO.File.Exists(path))
                        {
                            try
                            {
                                Image gif = Image.GetInstance(new Uri(path));
                                gif = Image.GetInstance(System.IO.File.ReadAllBytes(path));
                                // The logo is scaled into a square of logoHeight minus hPad. Its
                                // lower-left corner sits at page.GetTop(currPos + 70), which is 70
                                // points below the cursor line.
                                gif.ScaleToFit(logoHeight - hPad, logoHeight - hPad);
                                gif.SetAbsolutePosition(currXPos[colNum], page.GetTop(currPos + 100 - (logoHeight / 2)));
                                doc.Add(gif);
                            }
                            catch
                            {
                                // If the logo can't be loaded, an empty string is drawn in its
                                // place and the credential text still follows.
                                rect = new Rectangle(currXPos[colNum], currPos + (logoHeight / 4), currXPos[colNum] + 215, currPos + (logoHeight / 4) + 11);
                                DrawData("", cb, smallFont, boldWidth, page, hPad, rect, "Left");
                            }
                        }

                        // The text box starts logoHeight points in from the column start, to the
                        // right of the logo, and is 190 points wide.
                        int textBoxStart = (int)currXPos[colNum] + logoHeight;
                        // Two lines: the category description, then the credential description
                        // with the school year it was entered.
                        strText = dr["CredentialCategoryDescription"].ToString() + System.Environment.NewLine + dr["CredentialDescription"].ToString()
                            + ", " + dr["SchoolYearEntered"].ToString();
                        rect = new Rectangle(textBoxStart, currPos + logoHeight + 5, textBoxStart + 190, currPos + (logoHeight / 4));
                        DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");


                        // The divider runs from half a logo width left of the text to 165 points
                        // past its start. It sits just below the entry.
                        if (numIrcs < dt.Rows.Count)
                        {
                        rect = new Rectangle(textBoxStart - (logoHeight / 2), currPos + logoHeight + 9, textBoxStart + 165, currPos + logoHeight + 10);
                        DrawLine(cb, page, rect);
                        }


                        // Each credential advances the cursor by the full logo height.
                        pageBeginsAt = AddToCurrentPosition(logoHeight, lastLineOfPage, topOfPageForPrinting);
                        switch (pageBeginsAt)
                        {
                            case AllSet:
                                break;
                            case HeadersPrinted:
                                break;
                            case NewPagePrinted:
                                StartNewPage(cb, page, studentRow, true);
                                break;
                        }
                    }
                }
            }

            // Immunizations go on their own pages, started by StartNewImmPage. They use fixed x
            // positions across the whole page width instead of the column offsets.
            if (cb_immunizations.Checked)
            {
                // StartNewImmPage runs here and again on every overflow below. It is never paired
                // with DrawTranscriptHeaders in this section.
                StartNewImmPage(cb, page, studentRow);

                // The shared immunization view is filtered to this student. Rows print in the
                // view's order.
                immsDataView.RowFilter = "StuRefNum = " + StudentGUID;
                DataTable studentImmunizationsTable = immsDataView.ToTable();

                foreach (DataRow row in studentImmunizationsTable.Rows)
                {
                    strText = row["Abbreviation"].ToString();
                    // The columns are abbreviation, description, date, three one-character flags
                    // (exemption, at-school, valid), dose type, source, and a comment that runs to
                    // 30 points from the right edge.
                    rect = new Rectangle(35, currPos, 95, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");

                    strText = row["Description"].ToString();
                    rect = new Rectangle(95, currPos, 210, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");

                    strText = row["immDate"].ToString();
                    rect = new Rectangle(210, currPos, 252, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");

                    strText = row["Exemption"].ToString();
                    rect = new Rectangle(252, currPos, 262, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Center");

                    strText = row["AtSchool"].ToString();
                    rect = new Rectangle(262, currPos, 272, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Center");

                    strText = row["Valid"].ToString();
                    rect = new Rectangle(272, currPos, 282, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Center");

                    strText = row["DoseType"].ToString();
                    rect = new Rectangle(275, currPos, 315, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Center");

                    strText = row["Source"].ToString();
                    rect = new Rectangle(310, currPos, 430, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");

                    strText = row["Comment"].ToString();
                    rect = new Rectangle(430, currPos, page.Width - 30, currPos + 11);
                    DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");

                    // Overflow starts another immunization page rather than a transcript page.
                    if (AddToCurrentPosition(lineHeight, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                    {
                        StartNewImmPage(cb, page, studentRow);
                    }
                }

                // A full-width rule closes the immunization list before the spacing step.
                rect = new Rectangle(35, currPos, (int)page.Width - 30, currPos + 1);
                DrawLine(cb, page, rect);

                if (AddToCurrentPosition(lineHeight * 2, lastLineOfPage, topOfPageForPrinting) == NewPagePrinted)
                {
                    StartNewImmPage(cb, page, studentRow);
                }
            }


            if (cb_health_note.Checked)
            {
                // The health note always begins on a fresh page and uses fixed positions. The
                // header band is at 14–25 and the student line at 47–58.
                doc.NewPage();

                rect = new Rectangle(0, 14, (int)page.Width, 25);
                DrawData(" ", cb, baseFont, boldWidth, page, hPad, rect, "Right");

                // The school name goes through OverrideSchoolNameOption before drawing, so the
                // printed name may differ from lic_Name.
                strText = OverrideSchoolNameOption(Lic_Specs.CurrentBuildingSpecs().lic_Name);
                rect = new Rectangle(35, 14, (int)page.Width / 2, 25);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                strText = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.CurrentBuildingSpecs().lic_State + " " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
                rect = new Rectangle((int)page.Width / 4, 14, (int)page.Width / 2, 25);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Center");

                // The school year label is the fall year and the next year. For example, 2023
                // prints "2023-2024".
                int nYearAsOfFall = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall);
                int nYear = nYearAsOfFall + 1;

                strText = nYearAsOfFall.ToString() + "-" + nYear.ToString();
                rect = new Rectangle((int)page.Width / 10, 14, (int)page.Width, 25);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Center");

                strText = "Health Note for " + studentRow["FullName"].ToString();
                rect = new Rectangle(35, 47, (int)page.Width / 2, 58);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                strText = "Stu Num: " + studentRow["StudentID"].ToString();
                rect = new Rectangle((int)page.Width / 2, 47, (int)page.Width * 2 / 3, 58);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                string age;
                // A null birth date leaves the age blank. Otherwise the age comes from
                // CalculateAge on the parsed date.
                if (Convert.IsDBNull(studentRow["DateOfBirth"]))
                {
                    age = "";
                }
                else
                {
                    int auxAge = GalmeNia.Common_thread_safe.CalculateAge(Convert.ToDateTime(studentRow["DateOfBirth"].ToString()));
                    age = auxAge.ToString();
                }
                strText = "Birth date " + studentRow["DateOfBirth"].ToString() + "  Age " + age + "  Grade " + studentRow["Grade"].ToString();
                rect = new Rectangle((int)page.Width * 2 / 3, 47, (int)page.Width - 30, 58);
                DrawData(strText, cb, baseFont, boldWidth, page, hPad, rect, "Left");

                string theNote = "";
                // Filters the preloaded notes to this student. When that table was never filled,
                // this path isn't reached because the same checkbox guards it.
                DataView hn = new DataView(healthNotes);
                hn.RowFilter = "StuRefNum = " + StudentGUID;
                DataTable temp = hn.ToTable();
                if (temp.Rows.Count > 0)
                {
                    // If a student has several notes, the loop keeps only the last narrative in
                    // the view's order.
                    foreach (DataRow row in temp.Rows)
                    {
                        theNote = row["Narrative"].ToString();
                    }

                    // A blank or whitespace-only narrative prints nothing beyond the header lines.
                    if (theNote.Trim().Length > 0)
                    {
                        strText = "Notes - ";
                        rect = new Rectangle(50, currPos, 200, currPos + 11);
                        DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");

                        strText = theNote;
                        // The note box runs from one line below the label down to 50 points from
                        // the page bottom. The note has to fit on this single page.
                        rect = new Rectangle(50, currPos + 11, page.Width - 50, page.Height - 50);
                        DrawData(strText, cb, smallFont, boldWidth, page, hPad, rect, "Left");
                    }
                }                
            }

            // Add an extra page if double sided printing is selected.
            if ((pw.CurrentPageNumber % 2 != 0) && (cb_2_sidedPrinting.Checked))
            {
                // For two-sided printing, an odd page count gets a blank page added so the next
                // student starts on a fresh sheet. For example, a student ending on page 3 gets a
                // blank page 4.
                doc.NewPage();

                rect = new Rectangle(0, 14, (int)page.Width, 25);
                // Draws a single space so the padding page is not empty.
                DrawData(" ", cb, baseFont, boldWidth, page, hPad, rect, "Right");
            
            }
        }

		// True once at least one student row was drawn. With no rows, the else branch discards the
		// file and nothing is sent.
		if (goodOutput)
		{


			// Closing the document finishes the PDF in the temp file, and the whole file is then
			// read into memory. The response and the optional watermark work on this byte array.
			doc.Close();
			byte[] bfile = System.IO.File.ReadAllBytes(@filePath);

            string message = "";

            // The zip export runs only when the export flag was passed and the direct-admissions
            // panel is visible.
            bool result = (is_daw_export && ph_direct_admissions_wi.Visible);

            if (result == true)
            {
                // this section is for direct admissions transcript exports	
                Dictionary<string, string> fileNames = new Dictionary<string, string>();
                // The connection is handed to GetExportPathAndFilename, which returns the full
                // path the zip is saved to.
                MySqlConnection mysqlConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                short SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // Two-by-two-digit school year code, for example 2023 gives "2324", passed to the
                // export path lookup.
                string actSchoolYear = string.Format("{0:00}{1:00}", SchoolYear % 100, (SchoolYear + 1) % 100);

                string FilePath = GetExportPathAndFilename(actSchoolYear, mysqlConn);

                // Zips the temp PDF under the download name and saves it to the export path.
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddFile(filePath).FileName = destFile;
                    fileNames.Add(filePath, destFile);
                    zip.Save(FilePath);
                }

                // Each temp file added to the zip is deleted afterwards. The bytes already read
                // into bfile are still sent in the response.
                List<string> fileNamesDelete = new List<string>(fileNames.Keys);

                foreach (string file in fileNamesDelete)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(file);
                    fi.Delete();
                }
            }

            // Unofficial print
            if (cb_unoffical_print.Checked)
            {
                // The unofficial watermark is "Unofficial Transcript" in 60-point Times Roman,
                // light gray at 35% fill opacity. It is rotated 45 degrees and centered on every
                // page.
                BaseFont bf = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
                string unofficialTranscript = "Unofficial Transcript";

                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(bfile);
                    iTextSharp.text.pdf.PdfStamper stamper = new iTextSharp.text.pdf.PdfStamper(reader, stream);
                    int pageCount = reader.NumberOfPages;

                    // These style values apply to every page of the stamped copy.
                    int fontHeight = 60;
                    float fontOpacity = 0.35f;
                    float fontAngle = 45;
                    iTextSharp.text.Color fontColor = iTextSharp.text.Color.LIGHT_GRAY;

                    // PdfReader pages are numbered from 1, so the loop runs through pageCount
                    // inclusive.
                    for (int i = 1; i <= pageCount; i++)
                    {
                        // Using the page size with rotation keeps the center right on rotated
                        // pages. On Letter the center is x 306, y 396.
                        Rectangle pageSize = reader.GetPageSizeWithRotation(i);

                        // A new graphics state per page carries the opacity. SaveState and
                        // RestoreState keep it from affecting other content.
                        PdfGState gstate = new PdfGState();
                        gstate.FillOpacity = fontOpacity;
                        gstate.StrokeOpacity = 0.3f;
                        // The text goes on the under-content layer, so the watermark is drawn
                        // behind the transcript content.
                        stamper.GetUnderContent(i).SaveState();
                        stamper.GetUnderContent(i).SetGState(gstate);
                        stamper.GetUnderContent(i).SetColorFill(fontColor);
                        stamper.GetUnderContent(i).BeginText();
                        stamper.GetUnderContent(i).SetFontAndSize(bf, fontHeight);

                        // center of the page
                        float x1 = (pageSize.Right + pageSize.Left) / 2;

                        float y1 = (pageSize.Bottom + pageSize.Top) / 2;

                        // ShowTextAligned centers the text on (x1, y1) and rotates it by fontAngle
                        // degrees.
                        stamper.GetUnderContent(i).ShowTextAligned(PdfContentByte.ALIGN_CENTER, unofficialTranscript, x1, y1, fontAngle);

                        stamper.GetUnderContent(i).EndText();
                        stamper.GetUnderContent(i).RestoreState();
                    }
                    // close the remaining objects
                    stamper.Close();

                    // save the pdf file
                    bfile = stream.ToArray();
                }
            }

            // Any buffered page output is cleared before the PDF bytes are written, so the
            // download contains only the PDF.
            Response.Clear();
			// Sent as an attachment named Transcripts.pdf.
			Response.AppendHeader("content-disposition", "attachment;filename=" + destFile);
			Response.ContentType = "application/pdf";
			Response.BinaryWrite(bfile);
			Response.Flush();
			Response.End();


            if (result == true)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page),
                    "NoRecordsScript", "<script language='javascript'>alert('" +
                      message + "'); </script>", false);
            }
        }
		else
		{
			// No students were drawn. A one-character paragraph is added before closing, and the
			// temp file is then deleted, so no response body is written here.
			doc.Add(new Paragraph("."));
			doc.Close();
			// Removes the temp file created at the start so this run leaves nothing behind.
			System.IO.FileInfo files = new System.IO.FileInfo(filePath);
			files.Delete();

		}
	}
}
