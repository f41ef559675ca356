/*
 * Builds a PDF of student reference cards, three to a US Letter page, and sends it to the browser
 * as a download. Do_reference_cards_ExportPDF reads the filter controls from the given placeholder
 * into fields and then calls create_result_sets. That method queries students and their scheduled
 * sections, expands multi-period blocks, works out free periods per term group and adds study-hall
 * rows for them. It returns a DataSet whose Students and Schedules tables are linked by StuRefNum.
 * The drawing loop prints each student's header lines and that student's sorted schedule rows at
 * fixed coordinates, moving to the next card band or page after each student. create_result_sets
 * also sets the period caption and the bus and advisor labels that drawing reads, so it must run
 * after the controls are bound and before any card is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PrireTia;
using TelmeLio;
using VelleLor;
using System.IO;
using Telerik.Web.UI;
using GalmeNia;

public class print_reference_cards_output
{
    /// <summary>
    /// Period caption such as "Sem 1", "Tri 2" or "Year", set in create_result_sets from the
    /// selected term and printed on the second line of every card; it stays empty if the selected
    /// value matches none of the cases there.
    /// </summary>
    string strReportPeriod = "";
    /// <summary>
    /// Caption prefixes loaded from preferences in create_result_sets, falling back to "Bus" and
    /// "Adv" when nothing is stored, and printed before the bus number and the homeroom teacher's
    /// name.
    /// </summary>
    string sBusLabel = "";
    string sAdvLabel = "";
    string sLockerFlag = "";
    /// <summary>
    /// Text from the admin settings table that becomes the course name of every generated
    /// study-hall row.
    /// </summary>
    string sStudyHallDesc = "";

    /// <summary>
    /// Filter controls, looked up by ID in Do_reference_cards_ExportPDF; create_result_sets reads
    /// them, so they must be assigned before it is called.
    /// </summary>
    private DropDownList ddl_term_type;
    private DropDownList ddl_grade_from;
    private DropDownList ddl_grade_to;
    private TextBox txt_student_from;
    private TextBox txt_student_to;
    private TextBox txt_advisor_from;
    private TextBox txt_advisor_to;
    private ListBox lbox_student_sub;
    private RadioButtonList rbl_select;
    private RadioButtonList rbl_sem_selected;
    private RadioButtonList rbl_tri_selected;

    /// <summary>
    /// Sort preference loaded by GetSemTriSortPreference: 0 or 2 selects the layout of four groups
    /// of three term parts, any other value the layout of three groups of four; it is also passed
    /// to the term helper whenever SemTri is computed.
    /// </summary>
    int intSortSched; // sort schedules in period order by semester or trimester

    /// <summary>
    /// Binds the controls, builds the data, draws one card per student row and streams the finished
    /// file in the response; when no student matches, it registers a browser alert instead and
    /// sends no file.
    /// </summary>
    public void Do_reference_cards_ExportPDF(ContentPlaceHolder cph)
    {
        // set user security permission
        PrireTia.CurrentUserSettings.GetCurrentUserPriv(2);

        // FindControl returns null when the placeholder has no control with that ID, and the cast
        // then yields null, so a renamed control fails only where its field is first read, mostly
        // inside create_result_sets.
        ListBox lboxDesignForms = (ListBox)cph.FindControl("lboxDesignForms");
        ddl_grade_from = (DropDownList)cph.FindControl("ddl_grade_from");
        ddl_grade_to = (DropDownList)cph.FindControl("ddl_grade_to");
        txt_student_from = (TextBox)cph.FindControl("txt_student_from");
        txt_student_to = (TextBox)cph.FindControl("txt_student_to");
        txt_advisor_from = (TextBox)cph.FindControl("txt_advisor_from");
        txt_advisor_to = (TextBox)cph.FindControl("txt_advisor_to");
        lbox_student_sub = (ListBox)cph.FindControl("lbox_student_sub");
        rbl_select = (RadioButtonList)cph.FindControl("rbl_select");
        rbl_sem_selected = (RadioButtonList)cph.FindControl("rbl_sem_selected");
        rbl_tri_selected = (RadioButtonList)cph.FindControl("rbl_tri_selected");
        ddl_term_type = (DropDownList)cph.FindControl("ddl_term_type");

        Lic_Specs.GetClientNumAsLong();
        VelleLor.ZENRETIXSchool cs = Lic_Specs.CurrentBuildingSpecs();
        Int32 sYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        //we call DoLic to set the values of the object
        Lic_Specs.CurrentBuildingSpecs();

        string strTemp;
        // Table 0 holds one row per student in print order; table 1 holds every class,
        // block-period and study-hall row, and the loop below filters it per student.
        DataSet ds_allResults = create_result_sets();

        string fileNameExisting = "Print_Reference_Cards_Form.pdf";

        //our main document
        iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);//US Letter Paper size
        // The PDF is written to a temporary file first; both the success branch and the no-match
        // branch delete that file afterwards.
        string strTempPDF = System.IO.Path.GetTempFileName();
        System.IO.FileStream myFS = new System.IO.FileStream(strTempPDF, System.IO.FileMode.Create);

        //step 2:
        PdfWriter writer = PdfWriter.GetInstance(doc, myFS);

        //step 3:
        doc.Open();

        //get document width, height
        iTextSharp.text.Rectangle pageSize = doc.PageSize;
        // All text is placed at absolute coordinates through ColumnText on this direct content,
        // and the term separator rules are drawn on it as filled rectangles.
        iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
        // Multiplied by 9 below, this gives 10.8-point line spacing inside every text box.
        float leading = 1.2F;
        iTextSharp.text.Font pubFont;

        // this determines our font
        iTextSharp.text.FontFactory.RegisterDirectory(HttpContext.Current.Server.MapPath("fonts\\"));
        float descent = 0.00F;

        string strData;

        float rightEdge = pageSize.GetTop(0);      // page height
        // With US Letter, GetTop(0) is 792, so midLine is 264 and rightMidLine is 528: the page is
        // cut into three horizontal card bands, 0–264, 264–528 and 528–792, measured down from the
        // top edge.
        float midLine = rightEdge / 3;             // end of first card
        float rightMidLine = (midLine * 2);        // end of second card
        // initialize order sheet
        float leftMargin = 20; // inital starting position
        // currentPos is a distance down from the top edge; every box converts it with
        // pageSize.GetTop, so a larger value draws lower on the page.
        float currentPos = leftMargin; // inital current position is row 20
        float endPos = rightEdge - 11;     // we subtract by 11 initially for reference
        float currentPos2 = 0;     // numeric temp holder
        // SemTri value of the last schedule row drawn on the current card; -1 means none yet.
        int lastTerm = -1;

        // Schedule rows on the first card may start no lower than 244 points down (264 − 20); the
        // band switch at the end of each student sets the limits for later cards.
        endPos = midLine - 20;
        // Check for students to print
        if (ds_allResults.Tables[0].Rows.Count > 0)
        {
            string SchoolNum;
            // Walks the student rows in the order the query returned them; each pass fills one
            // card band.
            foreach (DataRowView drvView in ds_allResults.Tables[0].DefaultView)
            {
                // define variable data
                SchoolNum = drvView["StuRefNum"].ToString();
                // Begin Draw of Report
                // Draw Student Demographics
                pubFont = GetCurrentFont("Arial", 8, false, false, false);
                // Descent of the lowercase alphabet at 8 points; it is subtracted from both edges
                // of every box so each line's baseline sits at the same offset within its 11-point
                // row.
                descent = pubFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);
                strData = drvView["SchoolName"].ToString();
                iTextSharp.text.pdf.ColumnText ct0 = new iTextSharp.text.pdf.ColumnText(cb);
                // SetSimpleColumn takes lower-left x and y, then upper-right x and y: here x runs
                // 20 to 100 and the box is 11 points tall, from currentPos down to currentPos +
                // 11. At currentPos 20 that is y 761 to 772 before the descent shift. Text needing
                // a second line does not fit the box, and ColumnText leaves the overflow undrawn.
                ct0.SetSimpleColumn(new Phrase(strData, pubFont), 20, pageSize.GetTop((currentPos + 11)) - descent, 100,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct0.Go();
                strData = drvView["SchoolAddress"].ToString();
                iTextSharp.text.pdf.ColumnText ct1 = new iTextSharp.text.pdf.ColumnText(cb);
                ct1.SetSimpleColumn(new Phrase(strData, pubFont), 100, pageSize.GetTop((currentPos + 11)) - descent, 180,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                    GetElementAlignment("Default"));
                ct1.Go();

                strData = drvView["SchoolYear"].ToString();
                iTextSharp.text.pdf.ColumnText ct2 = new iTextSharp.text.pdf.ColumnText(cb);
                ct2.SetSimpleColumn(new Phrase(strData, pubFont), 187, pageSize.GetTop((currentPos + 11)) - descent, 235,
                pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                    GetElementAlignment("Default"));
                ct2.Go();

                // The ID is printed with a "#" prefix, so 1234 becomes "#1234".
                strData = "#" + drvView["StudentID"].ToString();
                iTextSharp.text.pdf.ColumnText ct3 = new iTextSharp.text.pdf.ColumnText(cb);
                ct3.SetSimpleColumn(new Phrase(strData, pubFont), 235, pageSize.GetTop((currentPos + 11)) - descent, 260,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct3.Go();

                strData = "Gr " + drvView["Grade"].ToString();
                iTextSharp.text.pdf.ColumnText ct4 = new iTextSharp.text.pdf.ColumnText(cb);
                // Right-aligned so the grade's right edge at 435 lines up with the right-aligned
                // date of birth and contact phone below it.
                ct4.SetSimpleColumn(new Phrase(strData, pubFont), 400, pageSize.GetTop((currentPos + 11)) - descent, 435,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Right"));
                ct4.Go();

                // The query builds this as last name, comma, first name and middle name, with a
                // missing middle name giving a trailing space.
                strData = drvView["FullName"].ToString();
                iTextSharp.text.pdf.ColumnText ct5 = new iTextSharp.text.pdf.ColumnText(cb);
                ct5.SetSimpleColumn(new Phrase(strData, pubFont), 445, pageSize.GetTop((currentPos + 11)) - descent, 600,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct5.Go();

                // Next Line
                currentPos = currentPos + 11;

                strData = strReportPeriod;
                iTextSharp.text.pdf.ColumnText ct8 = new iTextSharp.text.pdf.ColumnText(cb);
                ct8.SetSimpleColumn(new Phrase(strData, pubFont), 25, pageSize.GetTop((currentPos + 11)) - descent, 60,
                pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct8.Go();

                // Advisor caption followed by the homeroom teacher's name; when no teacher matches
                // the homeroom, the text ends in " - ".
                strData = sAdvLabel + " - " + drvView["Teacher"].ToString();
                iTextSharp.text.pdf.ColumnText ct9 = new iTextSharp.text.pdf.ColumnText(cb);
                ct9.SetSimpleColumn(new Phrase(strData, pubFont), 80, pageSize.GetTop((currentPos + 11)) - descent, 180,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct9.Go();

                // Check if Bus is 0 - skip display
                if (drvView["BusNumber"].ToString().Trim().Length > 0 && drvView["BusNumber"].ToString() != "0")
                {
                    // Bus is not zero - display
                    strData = sBusLabel + " - " + drvView["BusNumber"].ToString();
                    iTextSharp.text.pdf.ColumnText ct10 = new iTextSharp.text.pdf.ColumnText(cb);
                    ct10.SetSimpleColumn(new Phrase(strData, pubFont), 200, pageSize.GetTop((currentPos + 11)) - descent, 290,
                    pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                    GetElementAlignment("Left"));
                    ct10.Go();
                }



                // Check if Locker is 0 - skip display
                if (drvView["LockerNumber"].ToString().Trim().Length > 0 && drvView["LockerNumber"].ToString() != "0")
                {
                    // Locker is not zero - display
                    strData = "Locker - " + drvView["LockerNumber"].ToString();
                    iTextSharp.text.pdf.ColumnText ct10a = new iTextSharp.text.pdf.ColumnText(cb);
                    ct10a.SetSimpleColumn(new Phrase(strData, pubFont), 290, pageSize.GetTop((currentPos + 11)) - descent, 360,
                    pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                    GetElementAlignment("Left"));
                    ct10a.Go();
                }


                strData = drvView["Gender"].ToString();
                iTextSharp.text.pdf.ColumnText ct11 = new iTextSharp.text.pdf.ColumnText(cb);
                ct11.SetSimpleColumn(new Phrase(strData, pubFont), 360, pageSize.GetTop((currentPos + 11)) - descent, 380,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Right"));
                ct11.Go();

                // The query already formats this as month/day/four-digit year text, so it is
                // printed as is.
                strData = drvView["DateOfBirth"].ToString();
                iTextSharp.text.pdf.ColumnText ct12 = new iTextSharp.text.pdf.ColumnText(cb);
                ct12.SetSimpleColumn(new Phrase(strData, pubFont), 390, pageSize.GetTop((currentPos + 11)) - descent, 435,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Right"));
                ct12.Go();

                // Contact fields come from the student's included family contact and that family's
                // chosen phone; each is empty when the student has no included contact.
                strData = drvView["ContactName"].ToString();
                iTextSharp.text.pdf.ColumnText ct13 = new iTextSharp.text.pdf.ColumnText(cb);
                ct13.SetSimpleColumn(new Phrase(strData, pubFont), 445, pageSize.GetTop((currentPos + 11)) - descent, 600,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct13.Go();
                currentPos += 11;
                // Next Line

                DateTime dtime = DateTime.Now;
                // The print date uses the server clock in an abbreviated-month, day,
                // four-digit-year pattern and is the same on every card of one run.
                strData = dtime.ToString("MMM d, yyyy");
                iTextSharp.text.pdf.ColumnText ct15 = new iTextSharp.text.pdf.ColumnText(cb);
                ct15.SetSimpleColumn(new Phrase(strData, pubFont), 30, pageSize.GetTop((currentPos + 11)) - descent, 85,
                pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                    GetElementAlignment("Default"));
                ct15.Go();


                // Check if MARSS state reporting
                if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
                {
                    // Drawn only when the building's lic_StateRpting is 1; otherwise the x 90–195
                    // slot on this line stays blank.
                    strData = "MARSS - " + drvView["MarssAlternateID"].ToString();
                    iTextSharp.text.pdf.ColumnText ct14 = new iTextSharp.text.pdf.ColumnText(cb);
                    ct14.SetSimpleColumn(new Phrase(strData, pubFont), 90, pageSize.GetTop((currentPos + 11)) - descent, 195,
                    pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                    GetElementAlignment("Default"));
                    ct14.Go();
                }


                // Cnsler Value
                strData = drvView["Counselor"].ToString();
                // Empty unless the CounselorField preference names a student column; the value is
                // right-aligned within x 200–270.
                iTextSharp.text.pdf.ColumnText ct14a = new iTextSharp.text.pdf.ColumnText(cb);
                ct14a.SetSimpleColumn(new Phrase(strData, pubFont), 200, pageSize.GetTop((currentPos + 11)) - descent, 270,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Right"));
                ct14a.Go();


                // Locker Combo - 0 or Null Skip it, 8 digit combo format from 12345678 expected convert to 12-34-56-78
                if (drvView["LockerCombination"].ToString().Trim().Length > 0 && drvView["LockerCombination"].ToString() != "0")
                {
                    string strComb = drvView["LockerCombination"].ToString();

                    // The length is taken from the untrimmed text, so a combination with
                    // surrounding spaces goes to the else branch and is printed unchanged.
                    if (strComb.Length == 8)
                    {
                        // Have Full 8 assume it is a valid combo format
                        strData = "Comb - " + strComb.Substring(0, 2) + "-" + strComb.Substring(2, 2) + "-" + strComb.Substring(4, 2) + "-" + strComb.Substring(6, 2);
                    }
                    else
                    {
                        // Dont have Full 8 as assume it is an invalid format - no further work just output what we have
                        strData = "Comb - " + strComb;
                    }

                    iTextSharp.text.pdf.ColumnText ct10b = new iTextSharp.text.pdf.ColumnText(cb);
                    ct10b.SetSimpleColumn(new Phrase(strData, pubFont), 290, pageSize.GetTop((currentPos + 11)) - descent, 355,
                    pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                    GetElementAlignment("Left"));
                    ct10b.Go();
                }

                // Contct Num Value
                strData = drvView["ContactPhone"].ToString();
                iTextSharp.text.pdf.ColumnText ct16 = new iTextSharp.text.pdf.ColumnText(cb);
                ct16.SetSimpleColumn(new Phrase(strData, pubFont), 350, pageSize.GetTop((currentPos + 11)) - descent, 435,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Right"));
                ct16.Go();

                strData = drvView["ContactAddress"].ToString();
                iTextSharp.text.pdf.ColumnText ct17 = new iTextSharp.text.pdf.ColumnText(cb);
                ct17.SetSimpleColumn(new Phrase(strData, pubFont), 445, pageSize.GetTop((currentPos + 11)) - descent, 600,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct17.Go();
                currentPos = currentPos + 11;
                // Next Line
                strData = drvView["ContactCSZ"].ToString();
                iTextSharp.text.pdf.ColumnText ct18 = new iTextSharp.text.pdf.ColumnText(cb);
                ct18.SetSimpleColumn(new Phrase(strData, pubFont), 445, pageSize.GetTop((currentPos + 11)) - descent, 600,
                pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                GetElementAlignment("Default"));
                ct18.Go();
                currentPos = currentPos + 11; // Next Line

                // Now output the Class / Teacher lines
                ds_allResults.Tables[1].DefaultView.RowFilter = "StuRefNum=" + SchoolNum;
                ds_allResults.Tables[1].DefaultView.Sort = "SemTri, Period, TermCode, CourseName";
                DataTable dtSchedules = ds_allResults.Tables[1].DefaultView.ToTable();
                // Reset per student so the first schedule row of a card never gets a separator
                // rule above it.
                lastTerm = -1;
                foreach (System.Data.DataRow drSchedule in dtSchedules.Rows)
                {
                    // A row whose top is past endPos is not drawn; the remaining rows for this
                    // student are skipped too, so a long schedule stops at the band edge.
                    if (currentPos <= endPos)
                    {
                        // there is room for another class
                        // define variable data
                        pubFont = GetCurrentFont("Arial", 8, false, false, false);
                        descent = pubFont.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", 8);

                        // SemTri is filled in create_result_sets, and the sort keeps equal values
                        // together, so a change in it marks a new term group.
                        int iSemTri = Convert.ToInt32(drSchedule["SemTri"].ToString());
                        // A rule is drawn only when SemTri changes after at least one row: values
                        // 1, 1, 2 give one rule, above the third row.
                        if (iSemTri != lastTerm && lastTerm >= 0)
                        {
                            // Sem/Tri changed - output section break line
                            cb.Rectangle(30, pageSize.GetTop((currentPos + 5)), 400, 1);
                            cb.FillStroke();
                            currentPos = currentPos + 7;
                        }
                        lastTerm = iSemTri;

                        strData = drSchedule["Period"].ToString();
                        iTextSharp.text.pdf.ColumnText ct18a = new iTextSharp.text.pdf.ColumnText(cb);
                        // The period number is right-aligned in the narrow x 40–48 column.
                        ct18a.SetSimpleColumn(new Phrase(strData, pubFont), 40, pageSize.GetTop((currentPos + 11)) - descent, 48,
                        pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                        GetElementAlignment("Right"));
                        ct18a.Go();

                        strData = drSchedule["CourseName"].ToString();
                        iTextSharp.text.pdf.ColumnText ct19 = new iTextSharp.text.pdf.ColumnText(cb);
                        ct19.SetSimpleColumn(new Phrase(strData, pubFont), 51, pageSize.GetTop((currentPos + 11)) - descent, 150,
                        pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                        GetElementAlignment("Default"));
                        ct19.Go();

                        // we need to adjust the alignment for course number to the right
                        // keeping with our design

                        // we need to make sure that the width of our section
                        // has room to fit this text or we'll scroll over into the course name column
                        strData = drSchedule["CourseNumDisplay"].ToString();

                        iTextSharp.text.pdf.ColumnText ct20 = new iTextSharp.text.pdf.ColumnText(cb);
                        // This box lies at the right end of the course-name box, which spans x
                        // 51–150, and is right-aligned, so the course number and the course name
                        // share x 131–149.
                        ct20.SetSimpleColumn(new Phrase(strData, pubFont), 131, pageSize.GetTop((currentPos + 11)) - descent, 149,
                        pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                        GetElementAlignment("Right"));
                        ct20.Go();

                        // Set by the term helper in create_result_sets; merged study-hall rows
                        // leave it empty.
                        strData = drSchedule["TermName"].ToString();
                        iTextSharp.text.pdf.ColumnText ct19a = new iTextSharp.text.pdf.ColumnText(cb);
                        ct19a.SetSimpleColumn(new Phrase(strData, pubFont), 152, pageSize.GetTop((currentPos + 11)) - descent, 175,
                        pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                        GetElementAlignment("Default"));
                        ct19a.Go();

                        strData = drSchedule["StudyHallFlag"].ToString();
                        //print CourseSectionsDays
                        strData = drSchedule["DaysGrid"].ToString();
                        // Day cells start at x 180; each character gets a centred 7-point box and
                        // the next one starts 8 points to the right. For a five-day grid the cells
                        // end at 220, the extra 5 puts the teacher at 225–305 and the room at
                        // 305–385.
                        currentPos2 = 180;
                        for (int x = 1; x <= strData.Length; x++)
                        {
                            
                            // Just get all days in the grid
                            strTemp = strData.Substring(x - 1, 1);

                            iTextSharp.text.pdf.ColumnText ct21 = new iTextSharp.text.pdf.ColumnText(cb);
                            ct21.SetSimpleColumn(new Phrase(strTemp, pubFont), (float)currentPos2, pageSize.GetTop((currentPos + 11)) - descent, (float)(currentPos2 + 7),
                            pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                            GetElementAlignment("Center"));
                            ct21.Go();
                            currentPos2 += 8;
                        }
                        currentPos2 += 5;
                        strData = drSchedule["Teacher"].ToString();
                        iTextSharp.text.pdf.ColumnText ct22 = new iTextSharp.text.pdf.ColumnText(cb);
                        ct22.SetSimpleColumn(new Phrase(strData, pubFont), (float)currentPos2, pageSize.GetTop((currentPos + 11)) - descent, (float)(currentPos2 + 80),
                        pageSize.GetTop((currentPos)) - descent, (float)(leading * Convert.ToDouble(9)),
                        GetElementAlignment("Default"));
                        ct22.Go();

                        currentPos2 += 80;
                        strData = drSchedule["Room"].ToString();
                        iTextSharp.text.pdf.ColumnText ct23 = new iTextSharp.text.pdf.ColumnText(cb);
                        ct23.SetSimpleColumn(new Phrase(strData, pubFont), (float)currentPos2, pageSize.GetTop((currentPos + 11)) - descent, (float)(currentPos2 + 80),
                        pageSize.GetTop(currentPos) - descent, (float)(leading * Convert.ToDouble(9)),
                        GetElementAlignment("Default"));
                        ct23.Go();

                        // Schedule rows are 9 points apart, tighter than the 11-point header
                        // lines, while each box is still 11 points tall.
                        currentPos = currentPos + 9; // Next Line
                    }
                }
                // Advances to the next band. Trace: the first card has endPos 244, which goes to
                // the else branch (middle, endPos 498, rows from 284); 498 is above 264, so the
                // next card is the third band (endPos 762, rows from 548); 762 is above 528, so a
                // new page follows with endPos 234 and currentPos 20. After the first page the top
                // card's limit is therefore 234, not 244.
                if (endPos > rightMidLine)
                {
                    // last card on page - start a new page
                    doc.NewPage();
                    endPos = midLine - 30;
                    currentPos = leftMargin;
                }
                else if (endPos > midLine)
                {
                    // switch to last card
                    endPos = rightEdge - 30;
                    currentPos = rightMidLine + 20;
                }
                else
                {
                    // switch to middle
                    endPos = rightMidLine - 30;
                    currentPos = midLine + 20;
                }
            }
            // Finishes the PDF and closes the file stream, so the temporary file is complete
            // before it is sent.
            doc.Close();

            FileInfo objFile = new FileInfo(strTempPDF);
            // Clears any buffered page output so only the PDF bytes reach the client; the header
            // makes the browser save it under the fixed file name.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fileNameExisting);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(objFile.FullName);
            HttpContext.Current.Response.Flush();
            // The file is deleted only after Flush, once its content has been written to the
            // response.
            objFile.Delete();
            // Stops the rest of the page from running and rendering; in ASP.NET this ends the
            // request by raising a thread abort.
            HttpContext.Current.Response.End();
        }
        else
        {
            // The alert runs when the page renders normally; no file is sent in this branch.
            ScriptManager.RegisterClientScriptBlock(cph, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No students matched the selection criteria.'); </script>", false);
            // iTextSharp raises an error when a document with no pages is closed, so a placeholder
            // paragraph is added before Close; the file is then deleted.
            doc.Add(new iTextSharp.text.Paragraph("."));
            doc.Close();
            System.IO.FileInfo objFile = new System.IO.FileInfo(strTempPDF);
            objFile.Delete();

        }
    }

    /// <summary>
    /// Looks the font up by name through FontFactory, then applies the style flags and the size.
    /// With bold and underline true the style is BOLD | UNDERLINE; with all three false it is 0,
    /// plain text.
    /// </summary>
    protected iTextSharp.text.Font GetCurrentFont(string currentFontName, Int32 currentFontSize, bool bold, bool italic, bool underline)
    {
        iTextSharp.text.Font tempfont;
        tempfont = iTextSharp.text.FontFactory.GetFont(currentFontName);
        tempfont.SetStyle((bold ? iTextSharp.text.Font.BOLD : 0) | (italic ? iTextSharp.text.Font.ITALIC : 0) | (underline ? iTextSharp.text.Font.UNDERLINE : 0));
        tempfont.Size = currentFontSize;

        return tempfont;
    }
    /// <summary>
    /// Places text in a box taken from a contact layout node: x from Left + xPos + hPad to Left +
    /// Width + xPos − hPad, and y from Top + yPos down to Top + Height + yPos, measured from the
    /// page top. With Left 50, Width 100, xPos 0 and hPad 2 the box spans x 52 to 148.
    /// </summary>
    protected void DrawStuContactData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font,
    float descent, float leading, iTextSharp.text.Rectangle pageSize, VelleLor.ContactNodes conNode,
    int hPad, double xPos, double yPos)
    {
        ct.SetSimpleColumn(new iTextSharp.text.Phrase(theText, font), (float)(conNode.Left + xPos + hPad), pageSize.GetTop((float)(conNode.Top + conNode.Height + yPos)) - descent,
                    (float)(conNode.Left + conNode.Width + xPos - hPad), pageSize.GetTop((float)(conNode.Top + yPos)) - descent, leading,
                    GetElementAlignment(conNode.FontAlignment));
        ct.Go();
    }
    /// <summary>
    /// Same placement rule as DrawStuContactData, using a class layout node's position, size and
    /// alignment name.
    /// </summary>
    protected void DrawClassGradeData(string theText, iTextSharp.text.pdf.ColumnText ct, iTextSharp.text.Font font, float descent, float leading,
    iTextSharp.text.Rectangle pageSize, VelleLor.ClassNodes clsNode, int hPad,
    double xPos, double yPos)
    {
        ct.SetSimpleColumn(new Phrase(theText, font), (float)(clsNode.Left + xPos + hPad), pageSize.GetTop((float)(clsNode.Top + clsNode.Height + yPos)) - descent,
        (float)(clsNode.Left + clsNode.Width + xPos - hPad), pageSize.GetTop((float)(clsNode.Top + yPos)) - descent, leading,
        GetElementAlignment(clsNode.FontAlignment));
        ct.Go();
    }
    /// <summary>
    /// Maps an alignment name to an iTextSharp constant; only exact, case-sensitive "Right" and
    /// "Center" differ from the default, so "Default", "Left", any other text and null all give
    /// left alignment.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int returnVal = 0;
        switch (fontAlignment)
        {
            case "Right":
                returnVal = Element.ALIGN_RIGHT;
                break;
            case "Center":
                returnVal = Element.ALIGN_CENTER;
                break;
            default:
                returnVal = Element.ALIGN_LEFT;
                break;
        }
        return returnVal;
    }
    /// <summary>
    /// Reads SortScheduleByPreference from the first row of the building's admin-info table and
    /// returns 0 when that table has no rows; the local variable hides the field of the same name,
    /// and the caller stores the result in the field.
    /// </summary>
    protected int GetSemTriSortPreference()
    {
        // if false, sorted by full grid, block length, term
        // if true, sorted by semester, trimester, blocklength, term
        int intSortSched = 0;
        string strSortPreferenceCommand;
        string strTableName;

        strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.SysInfo_AdminInfo);

        strSortPreferenceCommand = "SELECT SortScheduleByPreference FROM " + strTableName;
        DataTable dtSortPreference = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSortPreferenceCommand);

        if (dtSortPreference.Rows.Count > 0)
        {
            intSortSched = Convert.ToInt32(dtSortPreference.Rows[0]["SortScheduleByPreference"].ToString());
        }
        return intSortSched;
    }

    // returns the value when it is a whole number, otherwise NULL so nothing else reaches the SQL text
    private static string ToSqlNumber(string value)
    {
        long number;
        // long.TryParse with its default style allows surrounding whitespace and a leading sign,
        // so " 42 " returns "42" and "-5" passes, while "4.2" and an empty box return NULL.
        return long.TryParse(value, out number) ? value.Trim() : "NULL";
    }

    /// <summary>
    /// Runs the student query and the schedule query with the same student filter, adds one row per
    /// extra block period, maps which periods each student has taken per term part, adds study-hall
    /// rows for free slots and returns both tables in a DataSet. It also sets the caption, label,
    /// sort-preference and study-hall fields that the drawing code reads.
    /// </summary>
    protected DataSet create_result_sets()
    {
        // Table names come from SqlTableDefinitions: some are per year, some per year and
        // building, and the rest are fixed enum names.
        string strStudentsTableName = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.Students);
        string strStuContactRefOtherTableName = SqlTableDefinitions.eysInfoTable.StuContactRefOther.ToString();
        string strTeachersTableName = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.SysInfo_Teachers);
        string strContactsTableName = SqlTableDefinitions.eysInfoTable.Contacts.ToString();
        string strStuContactRefTableName = SqlTableDefinitions.eysInfoTable.StuContactRef.ToString();
        string strContactsPhonesTableName = SqlTableDefinitions.eysInfoTable.ContactsPhones.ToString();
        string strRoomsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.SysInfo_Rooms);
        string strTermsTableName = SqlTableDefinitions.eysInfoTable.Static_Terms.ToString();
        string strScheduleGradesTableName = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.ScheduleGrades);
        string strCoursesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.Courses);
        string strCourseSectionsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.CourseSections);
        string strCourseSectionsDaysTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.CourseSectionsDays);
        string strStudyTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.SysInfo_StudyData);
        string strDaysCycleTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.SysInfo_DaysCycle);

        Lic_Specs.GetABuildingSpecsByIndex(0);
        short sYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // School year text is the session year, a hyphen and the next year; the year must be
        // numeric or the conversion throws.
        string sSchoolYear = sYear.ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        string sSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The cleaned name and address are placed between single quotes as literal columns in the
        // student query.
        sSchoolName = Common_thread_safe.StringCleaner(sSchoolName);
        string sSchoolAddress = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        sSchoolAddress = Common_thread_safe.StringCleaner(sSchoolAddress);

        System.DateTime dPrintDate = System.DateTime.Now;
        string sPrintDate = dPrintDate.ToString();

        string strSchedDays = "";
        string pubStr = "";
        int HoldNumber, TrackLeft;
        // These two counts size every day and period array below and bound the day pivot in the
        // schedule query.
        int intDaysInWeek = ScheduleUtils.GetDaysInWeek();
        int intPeriodsPerDay = ScheduleUtils.GetPeriodsPerDay();

        // we create an empty string array for the day headers so that if no days are setup for a 
        // course section, we have at least something to display on our order sheet

        // load day labels
        DataTable dtCntrl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, DayLabels FROM " + strDaysCycleTableName + " ORDER BY LineNumber ASC;");
        String[] arrDaysOfWeek = new string[intDaysInWeek + 1]; // not zero based, with zero as placeholder
        //place holder string array - if we do not do this loop non initialized items will not exist in the array and will cause
        //an error where collection length does not match the number of columns in the table
        for (int x = 0; x <= intDaysInWeek; x++)
        {
            arrDaysOfWeek[x] = " "; //if we don't see to this - then when we go to render, we get an error indicating that
            //the collection length does not match the number of columns in the table
        }

        int c2 = 0;
        foreach (DataRow drRow in dtCntrl.Rows) {
            c2 = Convert.ToInt16(drRow["LineNumber"].ToString());
            arrDaysOfWeek[c2] = drRow["DayLabels"].ToString();
            if (arrDaysOfWeek[c2].Trim().Length <= 0)
            {
                arrDaysOfWeek[c2] = c2.ToString();
            }
        }


        // Grade range
        string sGradeFrom = ddl_grade_from.SelectedValue;
        string sGradeTo = ddl_grade_to.SelectedValue;
        // StudentID range
        string sStudentFrom = ToSqlNumber(txt_student_from.Text);
        string sStudentTo = ToSqlNumber(txt_student_to.Text);
        // Advisor range
        string sAdvisorFrom = ToSqlNumber(txt_advisor_from.Text);
        string sAdvisorTo = ToSqlNumber(txt_advisor_to.Text);
        // Student IDs
        string sTemp = "";
        string sStudentIDs = "";
        string sOption = "";
        string sSemTriFilter = "";

        int semFrom = 0;
        int semThru = 0;
        bool haveStudyBox = false;
        // Scratch data for the study-hall step: usedRoom and dayUsed are indexed by room number
        // (0–199), day and term group, and the four-slot arrays hold one entry per term group.
        bool[,] usedRoom = new bool[200, 4];
        bool[,,] dayUsed = new bool[200, intDaysInWeek + 1, 4];
        bool firstOne = false;
        string[] strCombinedDays = new string[4];
        string[] strRoom = new string[4];
        string[] strDays = new string[4];
        int[] boxKind = new int[4];
        int[] boxSem = new int[4];
        string[] roomName = new string[200];

        // Must be set before the grouping and SemTri steps below, which read the field.
        intSortSched = GetSemTriSortPreference();   // get Semester/Trimester/BlockLength/Terms Reporting Preference

        // set Bus column label
        sBusLabel = PrireTia.Common.LoadPreference("BusHeader", "Bus");
        sAdvLabel = PrireTia.Common.LoadPreference("AdvHeader", "Adv");

        // check if Locker Flag
        sLockerFlag = PrireTia.Common.LoadPreference("DisplayLocker", "0");
        DataTable dtSettings = PrireTia.Common.LoadAdminSettings();
        // Reads row 0, so LoadAdminSettings must return at least one row.
        sStudyHallDesc = dtSettings.Rows[0]["UnscheduledPeriodText"].ToString();

        bool notSplit = true;
        // notSplit stays true for preferences 0 and 2, which use four groups of three term parts;
        // every other value uses three groups of four.
        if (intSortSched != 0 && intSortSched != 2)
        {
            // other sort preferences use the trimester layout
            notSplit = false;
        }

        // Grab Counselor Contactname
        string sCounselorField = PrireTia.Common.LoadPreference("CounselorField","");
        string sCounsel = "";
        string sstrStuContactRefOtherTableNameJOIN = "";
        // The preference holds a column name of the students table, spliced into the join that
        // looks up the counselor's teacher name.
        if (sCounselorField.Length>0)
        {
            sCounsel = ", t2.Teacher AS Counselor";
            sstrStuContactRefOtherTableNameJOIN = "   LEFT JOIN " + strTeachersTableName + " t2 ON s." + sCounselorField + "=t2.TeacherNumber";
        }
        else
        {
            sCounsel = ", '' AS Counselor";
        }

        // For not scheduled
        if (lbox_student_sub.Items.Count > 0)
        {
            // Each listed value goes through ToSqlNumber and gets a comma, and the last comma is
            // removed: values 12, abc and 7 give "12,NULL,7".
            for (int ii = 0; ii < lbox_student_sub.Items.Count; ii++)
            {
                sTemp = lbox_student_sub.Items[ii].Value;
                sStudentIDs = sStudentIDs + ToSqlNumber(sTemp) + ",";
            }

            sStudentIDs = sStudentIDs.Remove(sStudentIDs.Length - 1, 1);
        }

        // generate student list
        sOption = rbl_select.SelectedValue;
        int sTerm = 0;
        // "1" selects the semester list and any other value the trimester list. semFrom and
        // semThru set the range of term parts (1–12) the report covers, sSemTriFilter limits the
        // schedule query to sections in one of those parts, and sTerm keeps the raw selection used
        // later to merge study-hall groups. An unmatched selection leaves the range at 0 to 0.
        if (ddl_term_type.SelectedValue == "1")
        {
            // By semester
            switch (rbl_sem_selected.SelectedValue)
            {
                case "2":
                    semFrom = 1;
                    semThru = 6;
                    strReportPeriod = "Sem 1";
                    // constrained by term part
                    sSemTriFilter = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4 OR st.IsPart5 OR st.IsPart6)";
                    break;
                case "3":
                    semFrom = 7;
                    semThru = 12;
                    strReportPeriod = "Sem 2";
                    sSemTriFilter = "AND (st.IsPart7 OR st.IsPart8 OR st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12)";
                    break;
                case "1":
                    semFrom = 1;
                    semThru = 12;
                    sSemTriFilter = ""; // all enabled terms should be reported
                    strReportPeriod = "Year";
                    break;
            }
            sTerm = Convert.ToInt16(rbl_sem_selected.SelectedValue);
        }
        else
        {
            switch (rbl_tri_selected.SelectedValue)
            {
                case "8":
                    semFrom = 1;
                    semThru = 4;
                    sSemTriFilter = "AND (st.IsPart1 OR st.IsPart2 OR st.IsPart3 OR st.IsPart4)";    // constrained by Term parts
                    strReportPeriod = "Tri 1";
                    break;
                case "9":
                    semFrom = 5;
                    semThru = 8;
                    sSemTriFilter = "AND (st.IsPart5 OR st.IsPart6 OR st.IsPart7 OR st.IsPart8)";    // constrained by Term parts
                    strReportPeriod = "Tri 2";
                    break;
                case "10":
                    semFrom = 9;
                    semThru = 12;
                    sSemTriFilter = "AND (st.IsPart9 OR st.IsPart10 OR st.IsPart11 OR st.IsPart12)"; // constrained by Term parts
                    strReportPeriod = "Tri 3";
                    break;
            }
            sTerm = Convert.ToInt16(rbl_tri_selected.SelectedValue);
        }
        // generate student list
        switch (sOption)
        {
            // All students
            case "S":
                sTemp = "AND s.IsMember = 1 AND s.Grade!=98 AND s.StudentID BETWEEN " + sStudentFrom + " AND " + sStudentTo + " ";
                break;
            // Selected
            case "R":
                sTemp = "AND s.StudentID IN (" + sStudentIDs + ") ";
                break;
            // Grade
            case "G":
                sTemp = "AND s.IsMember = 1 ";
                // A kindergarten value carries its group digit as the second character, so "K3"
                // gives "3", and matches Grade 0 rows with that KindergartenGroup. From "K2" to
                // "K0" selects group 0 plus groups 2 through 6; from "K1" to "K3" selects groups 1
                // through 3.
                if (sGradeFrom.Contains("K") && sGradeTo.Contains("K"))
                {
                    // get primary grade levels
                    string sValFrom = ToSqlNumber(sGradeFrom.Substring(1, 1));
                    string sValTo = ToSqlNumber(sGradeTo.Substring(1, 1));
                    if (sValFrom != "0" && sValTo == "0")
                    {
                        // asking for K1-6
                        sTemp = sTemp + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + sValFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        sTemp = sTemp + "AND s.KindergartenGroup BETWEEN " + sValFrom + " AND " + sValTo + " AND s.Grade = 0 ";
                    }
                }
                else if (sGradeFrom.Contains("K") && !sGradeTo.Contains("K"))
                {
                    string sValFrom = ToSqlNumber(sGradeFrom.Substring(1, 1));
                    if (sValFrom != "0")
                    {
                        sTemp = sTemp + "AND (((s.KindergartenGroup BETWEEN " + sValFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(sGradeTo) + ")) ";
                    }
                    else
                    {
                        sTemp = sTemp + "AND ((s.KindergartenGroup = " + sValFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(sGradeTo) + ")) ";
                    }
                }
                else
                {
                    // Both ends are numeric grades, so a plain range on s.Grade is used.
                    sTemp = sTemp + "AND s.Grade BETWEEN " + ToSqlNumber(sGradeFrom) + " AND " + ToSqlNumber(sGradeTo) + " ";
                }
                break;
            // Advisor
            case "A":
                sTemp = "AND s.IsMember = 1 AND s.Grade!=98 AND s.Homeroom BETWEEN " + sAdvisorFrom + " AND " + sAdvisorTo + " ";
                break;
        }

        // create result sets
        // student detail
        string sqlOrderingbyColumn = "";

        if (sOption.Equals("S")) //Order by Last Name
        {
            // REPLACE removes apostrophes before sorting, so a last name containing one sorts as
            // if it had none.
            sqlOrderingbyColumn = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else if (sOption.Equals("R")) //Order as selected
        {
            // FIND_IN_SET gives each ID's position in the comma list, so rows follow the order of
            // the selection list box.
            sqlOrderingbyColumn = " ORDER BY FIND_IN_SET(s.StudentID, '" + sStudentIDs + "');";
        }
        else if (sOption.Equals("G")) //Order by Grade
        {
            sqlOrderingbyColumn = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }
        else if (sOption.Equals("A")) //Order by Advisor
        {
            sqlOrderingbyColumn = " ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        }


        // Links flagged for mailings or with the flag unset are included, and a student may match
        // several families through this subquery.
        string strContactsTemp = "SELECT scr.StuRefNum, c.* " +
                                 "FROM " + strStuContactRefTableName + " scr " +
                                 "LEFT JOIN " + strContactsTableName + " c ON scr.FamRefNum=c.FamRefNum " +
                                 "WHERE (scr.IsIncludeInMailings=1 OR scr.IsIncludeInMailings IS NULL)";

        // The correlated condition keeps, per family, only the phone with the lowest Rank and then
        // lowest id, or rows with no phone at all. The inner JOIN drops students with no
        // StuContactRefOther row. A student with several included families appears once per
        // family, which the dedupe below and the non-constraining relation allow for; LineCount
        // starts at 0 and is filled at the end.
        DataTable dtStudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, '" + sSchoolName + "' AS SchoolName, '" + sSchoolAddress + "' AS SchoolAddress, '" +
            sSchoolYear + "' AS SchoolYear, s.StudentID,t.Teacher, s.Gender, s.Grade, s.LockerNumber, s.LockerCombination, s.BusNumber, s.Homeroom, scro.MarssAlternateID " +
            ", 0 AS LineCount " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
            ", CONCAT(IFNULL(fc.FirstName,''), ' ', IFNULL(fc.LastName,'')) as ContactName" +
            ", fc.Address AS ContactAddress" +
            ", CONCAT(fc.City, ', ', fc.State, ' ', fc.Zip) AS ContactCSZ" +
            ", cp.Number AS ContactPhone" +
            " " + sCounsel +
            " FROM " + strStudentsTableName + " s " +
            "JOIN " + strStuContactRefOtherTableName + " scro" +
            " ON s.StuRefNum = scro.StuRefNum " +

            " LEFT JOIN " + strTeachersTableName + " t ON s.HomeRoom=t.TeacherNumber " +
            " LEFT JOIN (" + strContactsTemp + ") fc ON s.StuRefNum=fc.StuRefNum" +
            " LEFT JOIN (SELECT ID, FamRefNum, Number FROM " + strContactsPhonesTableName + ") cp ON fc.FamRefNum=cp.FamRefNum" +
            sstrStuContactRefOtherTableNameJOIN +
            " WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() +
            " AND (cp.id=(SELECT id FROM " + strContactsPhonesTableName + " WHERE famrefnum=fc.famrefnum ORDER BY `Rank`,id LIMIT 1) OR cp.id IS NULL)" +
            " AND s.LastName <> '' " +
            " AND s.FirstName <> '' " +
            sTemp +
            sqlOrderingbyColumn);

        // After the GROUP BY there is one row per student, course and section.
        string strSchedGrid = "SELECT sg.StuRefNum, sg.Courses AS CourseNum, c.UserCourseID ";

        string sCourseDisplayOption = "sg.Courses AS CourseNumDisplay ";
        // From session year 2021 on, the printed course number is the course's UserCourseID;
        // earlier years print sg.Courses.
        if (sYear >= 2021)
        {
            sCourseDisplayOption = "c.UserCourseID AS CourseNumDisplay ";
        }
        else
        {
            sCourseDisplayOption = "sg.Courses AS CourseNumDisplay ";
        }

        strSchedGrid += ", " + sCourseDisplayOption + ", sg.Sections, cs.Period" +
                            ", c.CourseName, c.BlockLength, cs.TermCode" +
                            ", SPACE(12) AS TermName";

        // Pivots the section-days table into Day1 to DayN columns: each sums IsDayMet over the day
        // rows with that number, so a nonzero value means the section meets that day.
        for (int i = 1; i <= intDaysInWeek; i++)
        {
            strSchedGrid = strSchedGrid + ", SUM(IF(csd.DayNumber=" + i.ToString() + ", csd.IsDayMet, 0)) AS Day" + i.ToString();
        }
        // These literal columns exist only so the code below can write DaysGrid, SemTri,
        // StudyHallFlag and StudyHallDescr into each row.
        strSchedGrid = strSchedGrid + ", SPACE(12) AS DaysGrid, t.Teacher, r.Room, 0 AS SemTri, 0 AS StudyHallFlag, SPACE(80) AS StudyHallDescr";

        // Include the Term IsParts for filtering
        strSchedGrid = strSchedGrid + ", st.IsPart1, st.IsPart2, st.IsPart3, st.IsPart4, st.IsPart5, st.IsPart6, st.IsPart7, st.IsPart8, st.IsPart9, st.IsPart10, st.IsPart11, st.IsPart12";

        strSchedGrid = strSchedGrid + " FROM " + strScheduleGradesTableName + " sg";

        strSchedGrid = strSchedGrid + " INNER JOIN " + strStudentsTableName + " s ON sg.StuRefNum=s.StuRefNum";


        // New methodology based upon the joins from CourseSections to get Course Terms, Rooms, Teacher and Section Days per Section
        // We know that a valid CourseSection line will have a TermCode and Period Assigned (Period 255 = invalid)
        strSchedGrid = strSchedGrid + " LEFT JOIN " + strCourseSectionsTableName + " cs ON sg.Courses=cs.CourseNum AND sg.Sections=cs.SectionID" +
                                      " LEFT JOIN " + strCoursesTableName + " c ON cs.CourseNum=c.CourseNum" +
                                      " LEFT JOIN " + strCourseSectionsDaysTableName + " csd ON cs.CourseNum=csd.CourseNum AND cs.SectionID=csd.SectionID" +
                                      " LEFT JOIN " + strTeachersTableName + " t ON cs.Teacher=t.TeacherNumber" +
                                      " LEFT JOIN " + strRoomsTableName + " r ON cs.Room=r.RoomNumber" +
                                      " LEFT JOIN " + strTermsTableName + " st ON cs.TermCode=st.TermCode";

        strSchedGrid = strSchedGrid + " WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + 
                                      " AND s.IsMember" + 
                                      " AND cs.TermCode<>0 AND cs.TermCode IS NOT NULL" +
                                      " AND cs.Period<>255 AND cs.Period IS NOT NULL" +
                                      " AND s.LastName <> ''" +
                                      " AND s.FirstName <> ''" ;

        // The student filter built above is appended unchanged, followed by the term-part filter,
        // both before grouping.
        strSchedGrid = strSchedGrid + " " + sTemp + sSemTriFilter + " GROUP BY sg.StuRefNum, sg.Courses, sg.Sections";

        // Order by Period
        strSchedGrid += " ORDER BY sg.StuRefNum, cs.Period;";

        DataTable dtSchedules = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSchedGrid);
        // Clone copies the columns but no rows; it collects the extra block rows here and is
        // reused later for the sorted result.
        DataTable dtSchedulesBlocks = dtSchedules.Clone();

        DataTable dtStudyMask = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + strStudyTableName);
        DataTable dtRooms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + strRoomsTableName);
        // RoomNumber indexes roomName directly, so room numbers must be below 200.
        foreach (DataRow drRooms in dtRooms.Rows)
        {
            c2 = Convert.ToInt16(drRooms["RoomNumber"].ToString());
            roomName[c2] = drRooms["Room"].ToString();
        }

        // setup days string
        foreach (DataRow drSchedules in dtSchedules.Rows)
        {
            strSchedDays = "";
            // With day labels M, T, W, R and F and a section meeting days 1, 3 and 5, the grid
            // becomes "M W F".
            for (int j = 1; j <= intDaysInWeek; j++)
            {
                if (Convert.ToBoolean(Convert.ToInt16(drSchedules["Day" + j.ToString()].ToString())))
                {
                    strSchedDays = strSchedDays + arrDaysOfWeek[j];
                }
                else
                {
                    strSchedDays = strSchedDays + " ";
                }
            }
            drSchedules["DaysGrid"] = strSchedDays;


            // get Terms = Semester/Trimester/BlockLength
            HoldNumber = Convert.ToInt16(drSchedules["TermCode"].ToString());
            strSchedDays = ScheduleUtils_thread_safe.GenerateTermDisplayName(HoldNumber, HoldNumber);
            drSchedules["TermName"] = strSchedDays;

            // determine trimester or semester based on term code
            drSchedules["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(intSortSched, HoldNumber);

            // fill out collection for number of blocks
            HoldNumber = Convert.ToInt16(drSchedules["BlockLength"].ToString());
            // A section in period 3 with BlockLength 2 in an eight-period day gets copies at
            // periods 4 and 5; a copy whose period would pass intPeriodsPerDay is dropped.
            if (HoldNumber > 0)
            {
                for (int j = 1; j <= HoldNumber; j++)
                {
                    TrackLeft = Convert.ToInt16(drSchedules["Period"].ToString()) + j;
                    if (TrackLeft <= intPeriodsPerDay)
                    {
                        // there is room for this block section
                        DataRow drBlocks;
                        drBlocks = dtSchedulesBlocks.NewRow();
                        drBlocks["StuRefNum"] = drSchedules["StuRefNum"].ToString();
                        drBlocks["CourseNum"] = drSchedules["CourseNum"].ToString();
                        drBlocks["Sections"] = drSchedules["Sections"].ToString();
                        drBlocks["Period"] = TrackLeft;
                        drBlocks["CourseName"] = drSchedules["CourseName"].ToString();
                        drBlocks["BlockLength"] = 0; // Force 1 row per CourseSection
                        drBlocks["TermCode"] = drSchedules["TermCode"].ToString();
                        drBlocks["SemTri"] = drSchedules["SemTri"].ToString();
                        drBlocks["TermName"] = drSchedules["TermName"].ToString();
                        drBlocks["DaysGrid"] = drSchedules["DaysGrid"].ToString();
                        drBlocks["Teacher"] = drSchedules["Teacher"].ToString();
                        drBlocks["Room"] = drSchedules["Room"].ToString();
                        for (int e = 1; e <= intDaysInWeek; e++)
                        {
                            drBlocks["Day" + e.ToString()] = drSchedules["Day" + e.ToString()].ToString();
                        }

                        for (int e = 1; e <= 12; e++)
                        {
                            drBlocks["IsPart" + e.ToString()] = drSchedules["IsPart" + e.ToString()].ToString();
                        }

                        drBlocks["StudyHallFlag"] = drSchedules["StudyHallFlag"].ToString();

                        dtSchedulesBlocks.Rows.Add(drBlocks);
                    }
                }
            }
        }

        // The copies are added only after the loop, because adding rows to dtSchedules while
        // enumerating its rows would throw.
        foreach (DataRow dr in dtSchedulesBlocks.Rows)
        {
            dtSchedules.ImportRow(dr);
        }

        // get matrix data for student period use map
        string[] arrStudentID = new string[dtStudents.Rows.Count];
        int[] arrHoldGrade = new int[dtStudents.Rows.Count];
        // Dimensions are student, term part (0–12), day and period; part 0 is never marked by a
        // section, only by the out-of-range fill below.
        bool[,,,] arrStuPrd = new bool[dtStudents.Rows.Count + 1, 13, intDaysInWeek, intPeriodsPerDay + 1]; //student x term parts x days x periods of day

        // drill out student array
        int i1 = 0;
        foreach(DataRow dr in dtStudents.Rows)
        {
            sTemp = dr["StuRefNum"].ToString();
            // Only the first row of each student gets a slot, so slot indices match distinct
            // students, and iStudentCount counts them.
            if (Array.IndexOf<string>(arrStudentID, sTemp) < 0)
            {
                arrStudentID[i1] = dr["StuRefNum"].ToString();
                arrHoldGrade[i1] = Convert.ToInt16(dr["Grade"].ToString());
                i1++;
            }
        }
        // counter of # of students
        int iStudentCount = i1;

        // Marks every part outside the report range as taken: for "Sem 2" (parts 7–12), parts 0
        // through 6 are marked on every day and period.
        for (int x = 0; x <= dtStudents.Rows.Count; x++)
        {
            for (int d = 0; d <= 12; d++) // d indexes over the term parts
            {
                for (int dy = 0; dy < intDaysInWeek; dy++) // dy indexes over Days of the Week
                {
                    for (int per = 0; per <= intPeriodsPerDay; per++) // per indexes over Periods of the day
                    {
                        // term parts outside the selected range count as taken, so they never show as free
                        if (d < semFrom || d > semThru)
                        {
                            arrStuPrd[x, d, dy, per] = true;
                        }
                    }
                }
            }
        }

        // draw for maps
        foreach (DataRow dr in dtSchedules.Rows) {
            sTemp = dr["StuRefNum"].ToString();
            int foundIndex = Array.IndexOf<string>(arrStudentID, sTemp);
            if (foundIndex >= 0)
            {
                // is in student array
                for (int sem = semFrom; sem <= semThru; sem++)
                {
                    // cycle through semesters / trimesters to see if section is assigned
                    if (Convert.ToBoolean(dr["IsPart" + sem.ToString()].ToString()))
                    {
                        // matched trimester or semester
                        int perNum = Convert.ToInt16(dr["Period"].ToString());
                        // Periods outside 0 to intPeriodsPerDay are left off the map.
                        if (perNum >= 0 && perNum <= intPeriodsPerDay)
                        {
                            // not unscheduled
                            for (int d = 1; d <= intDaysInWeek; d++)
                            {
                                if (Convert.ToBoolean(Convert.ToInt16(dr["Day" + d.ToString()].ToString())))
                                {
                                    // this day section meets
                                    arrStuPrd[foundIndex, sem, d - 1, perNum] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        // mark each student period/day as taken per term group
        bool[,,,] htTrackMask = new bool[dtStudents.Rows.Count + 1, intPeriodsPerDay + 1, intDaysInWeek, 4];
        for (int x = 0; x < iStudentCount; x++)
        {
            for (int per = 0; per <= intPeriodsPerDay; per++)
            {
                for (int d = 0; d < intDaysInWeek; d++)
                {
                    // A group slot counts as taken only when every part in the group is taken. In
                    // the four-group layout for "Sem 1", a class in parts 1–3 only leaves group 1
                    // (parts 4–6) free at that slot, and a study hall is generated for it.
                    if (notSplit)
                    {
                        // four groups of three term parts
                        if (arrStuPrd[x, 1, d, per] & arrStuPrd[x, 2, d, per] & arrStuPrd[x, 3, d, per])
                        {
                            htTrackMask[x, per, d, 0] = true;
                        }
                        if (arrStuPrd[x, 4, d, per] & arrStuPrd[x, 5, d, per] & arrStuPrd[x, 6, d, per])
                        {
                            htTrackMask[x, per, d, 1] = true;
                        }
                        if (arrStuPrd[x, 7, d, per] & arrStuPrd[x, 8, d, per] & arrStuPrd[x, 9, d, per])
                        {
                            htTrackMask[x, per, d, 2] = true;
                        }
                        if (arrStuPrd[x, 10, d, per] & arrStuPrd[x, 11, d, per] & arrStuPrd[x, 12, d, per])
                        {
                            htTrackMask[x, per, d, 3] = true;
                        }
                    }
                    else
                    {
                        // three groups of four term parts
                        if (arrStuPrd[x, 1, d, per] & arrStuPrd[x, 2, d, per] & arrStuPrd[x, 3, d, per] & arrStuPrd[x, 4, d, per])
                        {
                            htTrackMask[x, per, d, 0] = true;
                        }
                        if (arrStuPrd[x, 5, d, per] & arrStuPrd[x, 6, d, per] & arrStuPrd[x, 7, d, per] & arrStuPrd[x, 8, d, per])
                        {
                            htTrackMask[x, per, d, 1] = true;
                        }
                        if (arrStuPrd[x, 9, d, per] & arrStuPrd[x, 10, d, per] & arrStuPrd[x, 11, d, per] & arrStuPrd[x, 12, d, per])
                        {
                            htTrackMask[x, per, d, 2] = true;
                        }
                        // The three-group layout has no fourth group, so that slot is always taken
                        // and never produces a study hall.
                        htTrackMask[x, per, d, 3] = true;
                    }
                }
            }
        }

        // add unscheduled blocks
        for (int x = 0; x < iStudentCount; x++)
        {
            // cycle through periods of the day
            for (int per = 1; per <= intPeriodsPerDay; per++)
            {
                // Checks periods 1 through intPeriodsPerDay; haveStudyBox records whether this
                // period has any free group/day slot.
                haveStudyBox = false;
                for (int term = 0; term < 4; term++)
                {
                    for (int day = 0; day < intDaysInWeek; day++)
                    {
                        // The study table's Term is the group index, DayOfCycle the zero-based day
                        // and PeriodOfDay the period minus 1; with no matching row the slot falls
                        // to room 0.
                        if (!htTrackMask[x, per, day, term])
                        {
                            // free slot - find the study hall room for this grade/term/day/period
                            dtStudyMask.DefaultView.RowFilter = "Grade=" + arrHoldGrade[x].ToString() + " AND Term=" + term.ToString() +
                                " AND DayOfCycle=" + day.ToString() + " AND PeriodOfDay=" + (per - 1).ToString();
                            int roomNum = 0;
                            if (dtStudyMask.DefaultView.Count > 0)
                            {
                                roomNum = Convert.ToInt16(dtStudyMask.DefaultView[0]["Room"].ToString());
                            }
                            dayUsed[roomNum, day, term] = true;
                            usedRoom[roomNum, term] = true;
                            haveStudyBox = true;
                        }
                    }
                }

                if (haveStudyBox)
                {
                    // For each group, used rooms are visited in number order. The first one sets
                    // the group's term code and clears its strings, and each room appends its days
                    // string and a "^^^room^^^^^" piece to the combined text; strDays and strRoom
                    // end up with the last room's values.
                    for (int term = 0; term < 4; term++)
                    {
                        boxKind[term] = 0;
                        firstOne = true;
                        for (int numRooms = 0; numRooms < 200; numRooms++)
                        {
                            if (usedRoom[numRooms, term])
                            {
                                if (firstOne)
                                {
                                    if (notSplit)
                                    {
                                        // The four-group layout gives groups 0–3 term codes 4 to
                                        // 7; the three-group layout uses 8, 9 and 10, with the
                                        // always-taken fourth group also mapped to 10.
                                        boxSem[term] = term + 4;
                                    }
                                    else
                                    {
                                        switch (term)
                                        {
                                            case 0:
                                                boxSem[term] = 8;
                                                break;
                                            case 1:
                                                boxSem[term] = 9;
                                                break;
                                            case 2:
                                                boxSem[term] = 10;
                                                break;
                                            case 3:
                                                boxSem[term] = 10;
                                                break;
                                        }
                                    }
                                    strCombinedDays[term] = "";
                                    strRoom[term] = "";
                                    strDays[term] = "";
                                    boxKind[term] = 1;
                                    firstOne = false;
                                }
                                pubStr = "";
                                for (int dayFill = 0; dayFill < intDaysInWeek; dayFill++)
                                {
                                    if (dayUsed[numRooms, dayFill, term])
                                    {
                                        pubStr = pubStr + arrDaysOfWeek[dayFill + 1];
                                    }
                                    else
                                    {
                                        pubStr = pubStr + " ";
                                    }
                                }
                                // for the days grid
                                strDays[term] = pubStr;
                                strRoom[term] = roomName[numRooms];
                                pubStr = pubStr + "^^^" + roomName[numRooms] + "^^^^^";
                                strCombinedDays[term] = strCombinedDays[term] + pubStr;
                            }
                        }
                    }

                    // combine matching terms into one row
                    if (notSplit)
                    {
                        switch (sTerm)
                        {
                            case 2:
                            case 8:
                                if (boxKind[0] > 0 & boxKind[1] > 0 && strCombinedDays[0].Equals(strCombinedDays[1]))
                                {
                                    boxKind[0] = 2; boxKind[1] = 0;
                                }
                                break;
                            case 3:
                            case 10:
                                if (boxKind[2] > 0 & boxKind[3] > 0 && strCombinedDays[2].Equals(strCombinedDays[3]))
                                {
                                    boxKind[2] = 2; boxKind[3] = 0;
                                }
                                break;
                            case 1:
                                // For the full year, merged pairs keep kind 1 but take term code 2
                                // for groups 0–1 and 3 for groups 2–3, so a term name is still
                                // generated from those codes.
                                if (intSortSched == 0 || intSortSched == 2)
                                {
                                    if (boxKind[0] > 0 & boxKind[1] > 0 && strCombinedDays[0].Equals(strCombinedDays[1]))
                                    {
                                        boxKind[0] = 1; boxKind[1] = 0; boxSem[0] = 2;
                                    }
                                    if (boxKind[2] > 0 & boxKind[3] > 0 && strCombinedDays[2].Equals(strCombinedDays[3]))
                                    {
                                        boxKind[2] = 1; boxKind[3] = 0; boxSem[2] = 3;
                                    }
                                }
                                break;
                            case 9:
                                if (boxKind[1] > 0 & boxKind[2] > 0 && strCombinedDays[1].Equals(strCombinedDays[2]))
                                {
                                    boxKind[1] = 2; boxKind[2] = 0;
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (sTerm)
                        {
                            case 2:
                            case 5:
                                if (boxKind[0] > 0 & boxKind[1] > 0 && strCombinedDays[0].Equals(strCombinedDays[1]))
                                {
                                    boxKind[0] = 2; boxKind[1] = 0;
                                }
                                break;
                            case 3:
                            case 6:
                                if (boxKind[1] > 0 & boxKind[2] > 0 && strCombinedDays[1].Equals(strCombinedDays[2]))
                                {
                                    boxKind[1] = 2; boxKind[2] = 0;
                                }
                                break;
                        }
                    }

                    // Adds one study-hall row per group still marked; columns not set here, such
                    // as CourseNum, Teacher, the Day columns and IsPart flags, stay null.
                    for (int dgx = 0; dgx < 4; dgx++)
                    {
                        if (boxKind[dgx] > 0)
                        {
                            DataRow drStudy = dtSchedules.NewRow();
                            drStudy["StuRefNum"] = arrStudentID[x];
                            drStudy["Period"] = per;
                            drStudy["CourseName"] = sStudyHallDesc;
                            drStudy["TermCode"] = boxSem[dgx];
                            if (boxKind[dgx] == 1)
                            {
                                drStudy["TermName"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(boxSem[dgx], boxSem[dgx]);
                            }
                            drStudy["StudyHallFlag"] = boxKind[dgx];
                            drStudy["StudyHallDescr"] = strCombinedDays[dgx];
                            drStudy["DaysGrid"] = strDays[dgx];
                            drStudy["Room"] = strRoom[dgx];
                            drStudy["SemTri"] = ScheduleUtils_thread_safe.DetermineSemTriFromTermCode(intSortSched, boxSem[dgx]);
                            dtSchedules.Rows.Add(drStudy);
                        }
                    }

                    // Cleared after each period with a free slot, so rooms and days do not carry
                    // into the next period; periods with no free slot marked nothing.
                    Array.Clear(dayUsed, 0, dayUsed.Length);
                    Array.Clear(usedRoom, 0, usedRoom.Length);
                }
            }
        }

        // sort by period
        dtSchedules.DefaultView.Sort = "SemTri, Period, TermCode, CourseName";
        // Uses the same sort as the drawing loop; ToTable builds a new table in that order, which
        // becomes the Schedules table.
        dtSchedulesBlocks = dtSchedules.DefaultView.ToTable();



        // count the schedule lines per student
        foreach (DataRow drStudents in dtStudents.Rows)
        {
            sTemp = drStudents["StuRefNum"].ToString();
            dtSchedulesBlocks.DefaultView.RowFilter = "StuRefNum=" + sTemp;
            // Number of schedule and study-hall rows per student, written into the LineCount
            // column of every matching student row.
            drStudents["LineCount"] = dtSchedulesBlocks.DefaultView.Count;
        }
        dtSchedulesBlocks.DefaultView.RowFilter = "";

        // create dataset
        DataSet dsIRConfirm = new DataSet();
        dsIRConfirm.Tables.Add(dtStudents);
        dsIRConfirm.Tables[0].TableName = "Students";
        dsIRConfirm.Tables.Add(dtSchedulesBlocks);
        dsIRConfirm.Tables[1].TableName = "Schedules";
        
        // setup relationships
        DataRelation drels = new DataRelation("StuRefNum", dsIRConfirm.Tables["Students"].Columns["StuRefNum"], dsIRConfirm.Tables["Schedules"].Columns["StuRefNum"],false);
        dsIRConfirm.Relations.Add(drels);

        // set pointer to return dataset
        return dsIRConfirm;

    }
}
