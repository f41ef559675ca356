/*
 * Builds a MySQL query for mailing labels from the filter controls on a page, runs it, and renders
 * the rows as a letter-size PDF label sheet that is sent to the browser as a download.
 * Do_mailing_labels_output reads every setting from the ContentPlaceHolder, passes numeric inputs
 * through GetSqlNumber before splicing them into the SQL text, and picks one of five query shapes
 * by the selection option. Rows are placed three across and ten down, each text line drawn by
 * DrawData into its own one-line rectangle, with GetCurrentFont and GetElementAlignment supplying
 * the font and alignment. The PDF is first written to a temp file, which is deleted after it is
 * streamed or when no rows matched.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using TelmeLio;
using System.IO;
using PrireTia;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

/// <summary>
/// Keeps no fields; every value lives in locals of Do_mailing_labels_output.
/// </summary>
public class mailing_labels_output
{
    /// <summary>
    /// Expects the placeholder to contain each control it looks up by ID, since each lookup is cast
    /// and used at once. On the success path it ends the HTTP response with Response.End, so the
    /// page's normal output is replaced by the PDF.
    /// </summary>
    public void Do_mailing_labels_output(ContentPlaceHolder cph)
    {
        CurrentUserSettings.GetCurrentUserPriv(8);

        string contactsTable = "Contacts";
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactTable = "StuContactRef";
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

        string gradeFrom = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
        string gradeTo = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;

        string studentFrom = ((TextBox)cph.FindControl("txt_student_from")).Text;
        string studentTo = ((TextBox)cph.FindControl("txt_student_to")).Text;
        string advisorFrom = ((TextBox)cph.FindControl("txt_advisor_from")).Text;
        string advisorTo = ((TextBox)cph.FindControl("txt_advisor_to")).Text;
        double dTopMargin = Convert.ToDouble(((TextBox)cph.FindControl("txt_top_margin")).Text);
        // The margin is saved before the query runs, so it is kept even when no labels match.
        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "mailing_labels_top", dTopMargin.ToString());

        string selectedStudents = "";
        string studentMarkup = "";
        ListBox lBoxSubSelected = (ListBox)cph.FindControl("lbox_student_sub");

        //get values for subselected list and comma-separate them
        if (lBoxSubSelected.Items.Count > 0)
        {
            // Each selected value passes through GetSqlNumber, so anything that isn't a plain
            // decimal becomes NULL in the list; items 101 and 205 give "101,205," before the
            // trailing comma is cut.
            for (int x = 0; x < lBoxSubSelected.Items.Count; x++)
            {
                selectedStudents = GetSqlNumber(lBoxSubSelected.Items[x].Value);
                studentMarkup = studentMarkup + selectedStudents + ",";
            }
            // Reached only when the list has items, so Length - 1 is never negative.
            studentMarkup = studentMarkup.Remove(studentMarkup.Length - 1, 1);
        } 

        string whereMarkup = "";
        string byFamRefNum = "";
        string orderBy = "";
        string schoolMarkup = "";
        string allContactsMarkup = "";
        string specsSecondQuery = "";

        // Picks the query shape in the switch below; any other value leaves studentMarkup empty.
        string selectOption = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;
        
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            // Outside a district login every query is limited to students of the current building;
            // the clause follows the fixed WHERE conditions.
            specsSecondQuery = "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        string printAddress = ((RadioButtonList)cph.FindControl("rbl_print")).SelectedItem.Value;
        bool bIncludeStudentNumber = ((CheckBox)cph.FindControl("cb_print_student_num")).Checked;
        if (printAddress == "F")
        {
            // Duplicate elimination applies only when contact names alone are printed ("F"): GROUP
            // BY famrefnum keeps one row per contact family reference, so students sharing a
            // contact yield one label.
            if (((CheckBox)cph.FindControl("cb_eliminate_dups")).Checked)
                byFamRefNum = "GROUP BY scr.famrefnum ";
        }

        //use the query where IsIncludeInMailings = 1
        schoolMarkup = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , " +
            "c.* FROM " + studentsTable + " s2 JOIN " + stuContactTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum JOIN " + contactsTable + " c " +
            "ON scr2.FamRefNum = c.FamRefNum WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        //use the query for all used contacts, regardless of IsIncludeInMailings
        allContactsMarkup = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , " +
            "c.* FROM " + stuContactTable + " scr2 JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum WHERE " + 
            "scr2.RecordType = 1 AND scr2.IsUsed = 1 ";


        //build queries/markup depending on what the user has selected
        switch (selectOption)
        {
            // Student ID range. The contact subquery keeps only contacts flagged for mailings,
            // used and of record type 1; the LEFT JOIN still returns students with no such
            // contact, with empty address fields. REPLACE drops apostrophes from last names in the
            // sort, so such names sort as if written without them.
            case "S":
                // Empty or non-numeric bounds become NULL, and BETWEEN with NULL matches no rows.
                whereMarkup = "AND s.StudentID BETWEEN " + GetSqlNumber(studentFrom) + " AND " + GetSqlNumber(studentTo) + " ";
                if (((CheckBox)cph.FindControl("cb_by_zip_code")).Checked)
                    orderBy = "ORDER BY scr.Zip, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                else
                    orderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

                //create full SQL query
                studentMarkup = "SELECT DISTINCT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , " +
                    "TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , " +
                    "s.Grade , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , scr.Address , scr.Address2 , scr.Zip , s.StudentID , scr.famrefnum FROM " +
                    "" + studentsTable + " s LEFT JOIN (" + schoolMarkup + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' AND s.IsMember = 1 " +
                    "" + specsSecondQuery + whereMarkup + byFamRefNum + orderBy;
                break;
            // Hand-picked students. whereMarkup and orderBy must be built before studentMarkup,
            // which still holds the ID list, is overwritten with the query. FIND_IN_SET gives each
            // ID's position in that list, so labels follow the list order: with "205,101", student
            // 205 prints first.
            case "R":
                whereMarkup = "AND s.StudentID IN (" + studentMarkup + ") ";
                if (((CheckBox)cph.FindControl("cb_by_zip_code")).Checked)
                    orderBy = "ORDER BY scr.Zip, FIND_IN_SET(s.StudentID, '" + studentMarkup + "');";
                else
                    orderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + studentMarkup + "');";

                // Uses the contact subquery without the mailing flag and drops the IsMember
                // filter, so every used record-type-1 contact of a picked student is included.
                studentMarkup = "SELECT DISTINCT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , " +
                    "TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , " +
                    "s.Grade , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , scr.Address , scr.Address2 , scr.Zip , s.StudentID , scr.famrefnum FROM " +
                    "" + studentsTable + " s LEFT JOIN (" + allContactsMarkup + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' " +
                    "" + specsSecondQuery + whereMarkup + byFamRefNum + orderBy;
                break;
            case "G":
                bool bIsOrderKG = false;
                // A value containing K has its second character taken as a kindergarten group, so
                // such values need at least two characters or Substring throws.
                if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
                {
                    string kFrom = GetSqlNumber(gradeFrom.Substring(1, 1));
                    string kTo = GetSqlNumber(gradeTo.Substring(1, 1));

                    // A range from a nonzero group to group 0, e.g. K3 to K0, selects groups 3
                    // through 6 plus group 0, matching the sort below where 0 comes after 6.
                    if (kFrom != "0" && kTo == "0")
                    {
                        whereMarkup = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kFrom + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        // Otherwise a plain BETWEEN; K0 to K3 covers groups 0 through 3.
                        whereMarkup = "AND s.KindergartenGroup BETWEEN " + kFrom + " AND " + kTo + " AND s.Grade = 0 ";
                    }
                    bIsOrderKG = true;
                }
                else if (gradeFrom.Contains("K") && !gradeTo.Contains("K"))
                {
                    string kFrom = GetSqlNumber(gradeFrom.Substring(1, 1));

                    // From a group to a numbered grade: groups kFrom through 6 plus group 0 in
                    // grade 0, and grades 1 through gradeTo. A start of group 0 takes only group 0
                    // from grade 0, since 0 sorts last.
                    if (kFrom != "0")
                    {
                        whereMarkup = "AND (((s.KindergartenGroup BETWEEN " + kFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + GetSqlNumber(gradeTo) + ")) ";
                    }
                    else
                    {
                        whereMarkup = "AND ((s.KindergartenGroup = " + kFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + GetSqlNumber(gradeTo) + ")) ";
                    }

                    bIsOrderKG = true;
                }
                else
                {
                    // Reached when gradeFrom has no K; a K in gradeTo then turns into NULL through
                    // GetSqlNumber and the range matches nothing.
                    whereMarkup = "AND s.Grade BETWEEN " + GetSqlNumber(gradeFrom) + " AND " + GetSqlNumber(gradeTo) + " ";
                }

                // FIND_IN_SET over "1,2,3,4,5,6,0" puts groups 1 to 6 first and group 0 last
                // within grade 0; that term is used only when a K range was chosen.
                if (((CheckBox)cph.FindControl("cb_by_zip_code")).Checked)
                    if(bIsOrderKG)
                        orderBy = "ORDER BY scr.Zip, s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), s.LastName, s.FirstName, s.MiddleName;";
                    else
                        orderBy = "ORDER BY scr.Zip, s.Grade, s.LastName, s.FirstName, s.MiddleName;";
                else
                    if(bIsOrderKG)
                        orderBy = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), s.LastName, s.FirstName, s.MiddleName;";
                    else
                        orderBy = "ORDER BY s.Grade, s.LastName, s.FirstName, s.MiddleName;";
				
                studentMarkup = "SELECT DISTINCT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , " +
                    "TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , " +
                    "s.Grade , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , scr.Address , scr.Address2 , scr.Zip , s.StudentID , scr.famrefnum FROM " +
                    "" + studentsTable + " s LEFT JOIN (" + schoolMarkup + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' AND s.IsMember = 1 " +
                    "" + specsSecondQuery + whereMarkup + byFamRefNum + orderBy;

                break;
            case "A":
                // Homeroom bounds go through GetSqlNumber, so only numeric advisor text selects
                // anything.
                whereMarkup = "AND s.Homeroom BETWEEN " + GetSqlNumber(advisorFrom) + " AND " + GetSqlNumber(advisorTo) + " ";
                if (((CheckBox)cph.FindControl("cb_by_zip_code")).Checked)
                    orderBy = "ORDER BY scr.Zip, s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                else
                    orderBy = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

                studentMarkup = "SELECT DISTINCT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , " +
                    "TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , " +
                    "s.Grade , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , scr.Address , scr.Address2 , scr.Zip , s.StudentID , scr.famrefnum FROM " +
                    "" + studentsTable + " s LEFT JOIN (" + schoolMarkup + ") scr ON s.StuRefNum = scr.StuRefNum WHERE s.LastName <> '' AND s.IsMember = 1 " +
                    "" + specsSecondQuery + whereMarkup + byFamRefNum + orderBy;
                break;
            case "C":
                // Filtering on sg.Courses turns the LEFT JOIN into a match on students scheduled
                // in that course; DISTINCT folds repeated schedule rows for the same student and
                // contact. A non-numeric course value becomes NULL and matches nothing.
                whereMarkup = "AND sg.Courses = " + GetSqlNumber(((DropDownList)cph.FindControl("ddl_courses")).SelectedItem.Value) + " ";
                if (((CheckBox)cph.FindControl("cb_by_zip_code")).Checked)
                    orderBy = "ORDER BY scr.Zip, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                else
                    orderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

                studentMarkup = "SELECT DISTINCT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullNameLF , " +
                    "TRIM(CONCAT(IFNULL(scr.Title,''), ' ', IFNULL(scr.FirstName,''), ' ', IFNULL(scr.LastName,''))) AS ContactFullNameLF , " +
                    "s.Grade , CONCAT(scr.City, ', ', scr.State, '  ', scr.Zip) AS CityStateZip , scr.Address , scr.Address2 , scr.Zip , sg.Courses , s.StudentID , scr.famrefnum FROM " +
                    "" + studentsTable + " s LEFT JOIN (" + schoolMarkup + ") scr ON s.StuRefNum = scr.StuRefNum LEFT JOIN " +
                    "" + scheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum WHERE s.LastName <> '' AND s.IsMember = 1 " +
                    "" + specsSecondQuery + whereMarkup + byFamRefNum + orderBy;
                break;
            default:
                studentMarkup = "";
                break;
        }

        //Make SQL query
        DataTable labelsTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(studentMarkup);

        //total row count
        int rowCount = labelsTable.Rows.Count;
        string fileName = "Mailing_Labels.pdf";
        // Used only as the download name in the content-disposition header.
        string path = fileName;
        int fSize = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_font_size")).SelectedValue);
        // Also the x offset of column 0 in every rectangle below.
        float lBoxWidth = 36f; //	36 pts left border
        // Measured down from the page top; a margin of 0.5 inch gives 41 + 36 = 77 points.
        float lBoxLeftBorder = 41f + Convert.ToSingle(dTopMargin * 72); // initial top border in pts + moved down amount from preferences
        // Column pitch of 198 points: column c starts at 36 + 198c, so the three columns start at
        // 36, 234 and 432.
        float lBoxHorizontalSpacing = 11f + 187f; //lBoxWidth striddle width (space between borders)
        // Row pitch: row r starts 72r points below lBoxLeftBorder.
        float lBoxHeight = 72f; //1" in pts

        Document doc = new Document(PageSize.LETTER); // each label is 1x2.625

        string tempFile = Path.GetTempFileName();
        //First, save the file to disk, then later write it to the response.
        FileStream fs = new FileStream(tempFile, FileMode.Create);

        // The writer must be bound to the document before Open, and Open must come before any
        // drawing on the canvas.
        PdfWriter writer = PdfWriter.GetInstance(doc, fs);

        doc.Open();

        Font pdfFont = GetCurrentFont("Helvetica", fSize, false, false, false);

        Rectangle pageSize = doc.PageSize;
        PdfContentByte canvas = writer.DirectContent;

        // Start column and row are 1-based in the lists and made 0-based here, so printing can
        // begin part-way into the first sheet; column runs 0 to 2, row 0 to 9.
        int colHorzPos = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_column")).SelectedValue) - 1;
        int rowVertPos = Convert.ToInt32(((DropDownList)cph.FindControl("ddl_starting_row")).SelectedValue) - 1;
        // Counts pages started; stays 0 only when the query returned no rows.
        int hasData = 0;
        bool newPage = true;

        //the main for loop
        for (int i = 0; i < rowCount; i++)
        {
            // The first label always starts a page through newPage; after that a page starts each
            // time the position wraps back to column 0, row 0.
            if ((newPage) || ((colHorzPos == 0) && (rowVertPos == 0)))
            {
                doc.NewPage();
                hasData++;
            }
            newPage = false;

            // Line index within the label; line n sits n × fSize × 1.1 points below the label's
            // top.
            int counter = 0;
            string data;
            Rectangle textArea;
            // Multiplied by the font size in DrawData, matching the 1.1 step used for the
            // rectangles so one line fits each box.
            float leading = Convert.ToSingle(1.1);
            int hPad = 0;

            if (bIncludeStudentNumber)
            {
                if(printAddress == "S" || printAddress == "B")
                {
                    //print student numbers
                    data = "# " + labelsTable.Rows[i]["StudentID"].ToString();
                    // Worked example: column 1, row 0, top 77, size 10, counter 0 gives x 234 to
                    // 432 and y 77 to 89 from the page top; counter 1 gives 88 to 100. The extra
                    // point makes each box one point taller than a line step.
                    textArea = new Rectangle(lBoxWidth + (colHorzPos * lBoxHorizontalSpacing),
                        lBoxLeftBorder + (rowVertPos * lBoxHeight) + (counter * (fSize * 1.1f)),
                        lBoxWidth + ((colHorzPos + 1) * lBoxHorizontalSpacing),
                        lBoxLeftBorder + (rowVertPos * lBoxHeight) + ((counter + 1) * (fSize * 1.1f)) + 1);

                    DrawData(data, canvas, pdfFont, leading, pageSize, hPad, textArea, "Left");
                    counter++;
                }
            }

            // The contact name comes back empty rather than null when no contact joined, because
            // of IFNULL and TRIM in the query.
            if(printAddress == "F" || printAddress == "B")
            {
                //print familyname
                data = labelsTable.Rows[i]["ContactFullNameLF"].ToString();
                textArea = new Rectangle(lBoxWidth + (colHorzPos * lBoxHorizontalSpacing),
                    lBoxLeftBorder + (rowVertPos * lBoxHeight) + (counter * (fSize * 1.1f)),
                    lBoxWidth + ((colHorzPos + 1) * lBoxHorizontalSpacing),
                    lBoxLeftBorder + (rowVertPos * lBoxHeight) + ((counter + 1) * (fSize * 1.1f)) + 1);

                DrawData(data, canvas, pdfFont, leading, pageSize, hPad, textArea, "Left");
                counter++;
            }

            if (printAddress == "S" || printAddress == "B")
            {
                //print fullname
                data = labelsTable.Rows[i]["FullNameLF"].ToString();
                textArea = new Rectangle(lBoxWidth + (colHorzPos * lBoxHorizontalSpacing),
                    lBoxLeftBorder + (rowVertPos * lBoxHeight) + (counter * (fSize * 1.1f)),
                    lBoxWidth + ((colHorzPos + 1) * lBoxHorizontalSpacing),
                    lBoxLeftBorder + (rowVertPos * lBoxHeight) + ((counter + 1) * (fSize * 1.1f)) + 1);

                DrawData(data, canvas, pdfFont, leading, pageSize, hPad, textArea, "Left");
                counter++;
            }

            //print address line 1
            data = labelsTable.Rows[i]["Address"].ToString();
            // Address and city lines print on every label even when empty; NULL columns from the
            // LEFT JOIN read back as DBNull, whose ToString is empty.
            textArea = new Rectangle(lBoxWidth + (colHorzPos * lBoxHorizontalSpacing),
                lBoxLeftBorder + (rowVertPos * lBoxHeight) + (counter * (fSize * 1.1f)),
                lBoxWidth + ((colHorzPos + 1) * lBoxHorizontalSpacing),
                    lBoxLeftBorder + (rowVertPos * lBoxHeight) + ((counter + 1) * (fSize * 1.1f)) + 1);

            DrawData(data, canvas, pdfFont, leading, pageSize, hPad, textArea, "Left");
            counter++;

            //print address line 2 (if exists and contains data)
            if (labelsTable.Rows[i]["Address2"].ToString().Length > 0)
            {
                // Address2 takes a line only when it has text, so otherwise the city line moves up
                // into its place.
                data = labelsTable.Rows[i]["Address2"].ToString();
                textArea = new Rectangle(lBoxWidth + (colHorzPos * lBoxHorizontalSpacing),
                    lBoxLeftBorder + (rowVertPos * lBoxHeight) + (counter * (fSize * 1.1f)),
                    lBoxWidth + ((colHorzPos + 1) * lBoxHorizontalSpacing),
                    lBoxLeftBorder + (rowVertPos * lBoxHeight) + ((counter + 1) * (fSize * 1.1f)) + 1);
                DrawData(data, canvas, pdfFont, leading, pageSize, hPad, textArea, "Left");
                counter++;
            }

            //print city, state, and zip
            data = labelsTable.Rows[i]["CityStateZip"].ToString();
            textArea = new Rectangle(lBoxWidth + (colHorzPos * lBoxHorizontalSpacing),
                lBoxLeftBorder + (rowVertPos * lBoxHeight) + (counter * (fSize * 1.1f)),
                lBoxWidth + ((colHorzPos + 1) * lBoxHorizontalSpacing),
                lBoxLeftBorder + (rowVertPos * lBoxHeight) + ((counter + 1) * (fSize * 1.1f)) + 1);
            DrawData(data, canvas, pdfFont, leading, pageSize, hPad, textArea, "Left");
            counter++;

            // Labels fill left to right, then move down a row after column 2.
            colHorzPos++;
            if (colHorzPos == 3)
            {
                rowVertPos++;
                colHorzPos = 0;
            }

            // After row 9 the position is column 0, row 0, so the next label opens a new page;
            // starting at column 3, row 10 prints one label before the page turns.
            if (rowVertPos == 10)
            {
                rowVertPos = 0;
            } 
        }

        // True only when the query returned no rows.
        if (hasData == 0)
        {
            //alert the user when no data matched the selection criteria
            ScriptManager.RegisterClientScriptBlock(cph, typeof(System.Web.UI.WebControls.ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No labels matched the selection criteria.'); </script>", false);

            // Gives the document content before Close, since iText will not close a document with
            // no pages; the temp file is then deleted unused.
            doc.Add(new Paragraph("."));
            doc.Close();

            FileInfo file2 = new FileInfo(tempFile);
            file2.Delete();

            // Returns to normal page rendering so the registered alert reaches the browser.
            return;

        }
        else
        {
            // Closed first so the temp file holds the complete PDF before it is streamed.
            doc.Close();
            FileInfo downloadFile = new FileInfo(tempFile);

            // Discards any page output buffered so far, so only PDF bytes are sent.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.AppendHeader("content-disposition",
                                       "attachment;filename=" + path);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(downloadFile.FullName);
            HttpContext.Current.Response.Flush();
            // The temp file is removed only after the flush has sent its contents.
            downloadFile.Delete();

            HttpContext.Current.Response.End();
        }

    }

    /// <summary>
    /// Returns the trimmed text unchanged when it parses as an invariant-culture decimal allowing
    /// only a leading sign and a decimal point, and the literal NULL otherwise, for splicing into
    /// SQL. " 12 " gives "12" and "-3.5" stays, while "1,000", "1e3", empty and null all give
    /// "NULL".
    /// </summary>
    private static string GetSqlNumber(string value)
    {
        decimal number;
        string trimmed = (value ?? "").Trim();
        if (decimal.TryParse(trimmed, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            return trimmed;
        return "NULL";
    }

    /// <summary>
    /// Draws one line of text into a rectangle whose y values are measured down from the page top.
    /// textArea.Top is the larger of those values, the box's lower edge; pageSize.GetTop turns it
    /// into PDF's bottom-up y, the column spans one box height above it, and both edges are shifted
    /// by the lowercase descent at that size. ColumnText writes only what fits, so text too wide
    /// for the column has its wrapped remainder left undrawn.
    /// </summary>
    protected void DrawData(string theText, PdfContentByte canvas, Font font, float leading, Rectangle pageSize, int hPad, Rectangle textArea, string fontAlign)
    {
        ColumnText cols = new ColumnText(canvas);

        // Calculate the Descent and apply the difference to the rectangle. This will adjust the 
        // Y location the text is maid external to our text area.
        float descent = font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font.Size);

        cols.SetSimpleColumn(new Phrase(theText, font),
                             textArea.Left + hPad,
                             pageSize.GetTop(textArea.Top) + textArea.Height - descent,
                             textArea.Left + textArea.Width - hPad,
                             pageSize.GetTop(textArea.Top) - descent,
                             leading * font.Size,
                             GetElementAlignment(fontAlign));
        cols.Go();
    }

    /// <summary>
    /// "Right" and "Center" map to the iText constants; anything else, including "Left" or null,
    /// falls to left alignment.
    /// </summary>
    protected int GetElementAlignment(string fontAlignment)
    {
        int alignment = 0;

        switch (fontAlignment)
        {
            case "Right":
                alignment = Element.ALIGN_RIGHT;
                break;
            case "Center":
                alignment = Element.ALIGN_CENTER;
                break;
            default:
                alignment = Element.ALIGN_LEFT;
                break;
        }

        return alignment;
    }

    /// <summary>
    /// Style is the OR of the requested flags, so all false gives 0, the plain style; the size is
    /// set after the style.
    /// </summary>
    protected Font GetCurrentFont(string currentFontName, int currentFontSize, bool bold, bool italic, bool underline)
    {
        Font pdfFont = FontFactory.GetFont(currentFontName);
        pdfFont.SetStyle((bold ? Font.BOLD : 0) | (italic ? Font.ITALIC : 0) | (underline ? Font.UNDERLINE : 0));
        pdfFont.Size = currentFontSize;

        return pdfFont;
    }

}
