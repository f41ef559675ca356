/*
 * Builds a printable discipline record PDF and a parent letter paragraph from the values currently
 * shown on the page's incident form. The print handler reads school details and the selected
 * building's client number, queries the student's mailing contacts, and writes one letter-size
 * page per contact into a temporary file; each page repeats the same form data and differs only in
 * the address block. The file is streamed back as a download and deleted, or discarded with a
 * browser alert when no contact qualifies. The refresh handler sets two hidden flags and then
 * rebuilds the letter text in txt_body from the same form controls and the student's database row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RalvoBex.MN.Sdk;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Data;
using MySql.Data.MySqlClient;
using System.IO;
using TelmeLio;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Web.UI.HtmlControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using Telerik.Web.UI;

public partial class Discipline_Edit_Student_Records_XX : System.Web.UI.Page
{
    /// <summary>
    /// Collects page-wide values once, then loops over the contact rows so each contact gets its
    /// own page. All rendering goes through one iText document and writer bound to a temp file, and
    /// that file is only sent to the client after the document is closed.
    /// </summary>
    protected void btn_print_OnClick(object sender, EventArgs e)
    {

        // Name, address and city/state/zip come from the current building's licence record and
        // appear in the header table of every page.
        string dSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string dSchoolAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string dSchoolCityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // Month, day and year are joined with slashes and no zero padding, so single-digit months
        // and days stay one character wide.
        string DateString = string.Concat(new string[5] { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() });
        string UnderlinedString;
        string FileDownloadedName = "DisciplineRecord.pdf";
        string puddlejumpername = "Discipline Record";


        // Convert.ToInt16 turns a missing session value into 0, which makes the year key below
        // "0001".
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int ClientNumberID = 0;

        // The building lookup key is two two-digit years side by side: a schoolYear of 2023 gives
        // 23 and 24, so the key is "2324". Rows[0] requires at least one building row for that
        // key. Only the first row's BuildingClientNumber is used, and it later decides whether the
        // second comment row is printed.
        ClientNumberID = Convert.ToInt16(Lic_Specs.GetBuildings(String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100)).Rows[0]["BuildingClientNumber"]);

        // Drawn later in bold at the lower right of each page.
        UnderlinedString = "____";


        // The writer is attached before Open so everything added afterwards is written into the
        // temp file stream.
        iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.LETTER);
        string tempFile = System.IO.Path.GetTempFileName();
        System.IO.FileStream fs = new System.IO.FileStream(tempFile, FileMode.Create);
        iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);
        document.Open();

        string strNewTable;
        string studentFamilyNumRefs;
        string strContactRef;

        // The students table name is resolved per school year, so the join below reads that year's
        // student table.
        strNewTable = SqlTableDefinitions.GetAYearTablename("Students");

        strContactRef = "Contacts";
        studentFamilyNumRefs = "StuContactRef";

        // Returns one row per contact of the student in pStuRefNum, which is escaped and treated
        // as empty when null. Only links flagged for mailings, with RecordType 1 and IsUsed 1, are
        // kept, and rows are ordered by FamilyNumber, which sets the page order. IFNULL keeps a
        // name with a missing part from going NULL. In MySQL, the City/State/Zip CONCAT yields
        // NULL if any part is NULL, and DBNull.ToString() then gives an empty line.
        System.Data.DataTable contactTable = DataAccess.RunSqlQuerywithDataTable(
            "SELECT scr.StuRefNum " +
            ", scr.FamilyNumber " +
            ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
            ", c.Address AS Address1 " +
            ", c.Address2 AS Address2 " +
            ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +
            "FROM " + strNewTable + " s JOIN " + studentFamilyNumRefs + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + strContactRef + " c ON scr.FamRefNum = c.FamRefNum " +
            "WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' " +
            " AND scr.IsIncludeInMailings = 1 " +
            " AND scr.RecordType = 1 " +
            " AND scr.IsUsed = 1 " +
            "ORDER BY scr.FamilyNumber;");

        // With no qualifying contacts, no PDF is sent and only an alert is shown.
        if (contactTable.Rows.Count > 0)
        {
            foreach (DataRow dr in contactTable.Rows)
            {

                // Everything from here to NewPage draws one full page for the current contact.
                PdfContentByte cb = writer.DirectContent;
                iTextSharp.text.Rectangle PageSize = document.PageSize;
                iTextSharp.text.Font NormalFont = FontFactory.GetFont("Times-Roman", 10, iTextSharp.text.Font.NORMAL);
                iTextSharp.text.Font NormalFontSmall = FontFactory.GetFont("Times-Roman", 9, iTextSharp.text.Font.NORMAL);

                iTextSharp.text.pdf.draw.LineSeparator lineAddress = new iTextSharp.text.pdf.draw.LineSeparator();
                lineAddress.Offset = -6;

                // DBNull columns convert to empty strings here, which the Address2 length test
                // below relies on.
                string ContactName = dr["ContactName"].ToString();
                string Address1 = dr["Address1"].ToString();
                string Address2 = dr["Address2"].ToString();
                string CityStateZip = dr["CityStateZip"].ToString();

                ColumnText ct = new ColumnText(cb);
                // The layout box runs from x=30 to 30 points short of the right edge, and from 65
                // points above the bottom to 30 points below the top. On a 612×792 letter page,
                // that is x 30–582 and y 65–762.
                ct.SetSimpleColumn(30f, PageSize.GetBottom(65), PageSize.GetRight(30), PageSize.GetTop(30));
                // The three-column header is filled left to right by twelve cells, making four
                // rows. Row one holds the title, school name and date. Rows two and three centre
                // the street and city lines under the school name. Row four is blank spacing.
                PdfPTable parentUpperRightTable = new PdfPTable(3);
                parentUpperRightTable.WidthPercentage = 100;
                // One borderless cell object is reused for every cell, and only its Phrase is
                // replaced before each AddCell. Any style change here therefore applies to every
                // header and body cell.
                PdfPCell cell = null;
                cell = new PdfPCell(new Phrase(puddlejumpername, NormalFont));
                cell.Colspan = 1;
                cell.Border = 0;
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase(dSchoolName, NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase(DateString, NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase(dSchoolAddress, NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase(dSchoolCityStateZip, NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                parentUpperRightTable.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                parentUpperRightTable.AddCell(cell);

                // A two-column body of label/value pairs. Each pair must add exactly two cells, or
                // every later label shifts into the value column.
                PdfPTable userInfo = new PdfPTable(2);
                userInfo.WidthPercentage = 100;

                // Controls are looked up by ID inside the fv_main FormView. Each lookup must find
                // a control of the cast type for the .Text and SelectedItem reads below to work.
                Label lbl_date = (Label)fv_main.FindControl("lbl_date");
                TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");

                Label lbl_time = (Label)fv_main.FindControl("lbl_time");
                TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");



                Label lbl_behavior_incident_number = (Label)fv_main.FindControl("lbl_behavior_incident_number");
                TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");

                Label lbl_referred_by = (Label)fv_main.FindControl("lbl_referred_by");
                TextBox txt_referred_by = (TextBox)fv_main.FindControl("txt_referred_by");


                Label lbl_incident_location = (Label)fv_main.FindControl("lbl_incident_location");
                DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");


                Label lbl_instructional_format = (Label)fv_main.FindControl("lbl_instructional_format");
                DropDownList ddl_instructional_format = (DropDownList)fv_main.FindControl("ddl_instructional_format");


                Label lbl_location_by = (Label)fv_main.FindControl("lbl_location_by");
                TextBox txt_location_by = (TextBox)fv_main.FindControl("txt_location_by");

                Label lbl_problem_behavior = (Label)fv_main.FindControl("lbl_problem_behavior");
                DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");


                Label lbl_severity = (Label)fv_main.FindControl("lbl_severity");
                DropDownList ddl_severity = (DropDownList)fv_main.FindControl("ddl_severity");



                Label lbl_weapon = (Label)fv_main.FindControl("lbl_weapon");
                DropDownList ddl_weapon = (DropDownList)fv_main.FindControl("ddl_weapon");



                Label lbl_motivation = (Label)fv_main.FindControl("lbl_motivation");
                DropDownList ddl_motivation = (DropDownList)fv_main.FindControl("ddl_motivation");



                Label lbl_seclusion_restraint = (Label)fv_main.FindControl("lbl_seclusion_restraint");
                DropDownList ddl_seclusion_restraint = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");


                Label lbl_unsafe_choice = (Label)fv_main.FindControl("lbl_unsafe_choice");
                DropDownList ddl_unsafe_choice = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");



                Label lbl_action1 = (Label)fv_main.FindControl("lbl_action1");
                DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");


                Label lbl_expulsion_zero_tolerance = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
                DropDownList ddl_expulsion_zero_tolerance = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");


                Label lbl_removal_date = (Label)fv_main.FindControl("lbl_removal_date");
                TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");


                Label lbl_removal_length = (Label)fv_main.FindControl("lbl_removal_length");
                TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");

                Label lbl_action_completed_date = (Label)fv_main.FindControl("lbl_action_completed_date");
                TextBox txt_action_completed_date = (TextBox)fv_main.FindControl("txt_action_completed_date");

                Label lbl_action2 = (Label)fv_main.FindControl("lbl_action2");
                DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");

                Label lbl_expulsion_zero_tolerance2 = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance2");
                DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");


                Label lbl_removal_date2 = (Label)fv_main.FindControl("lbl_removal_date2");
                TextBox txt_removal_date2 = (TextBox)fv_main.FindControl("txt_removal_date2");


                Label lbl_removal_length2 = (Label)fv_main.FindControl("lbl_removal_length2");
                TextBox txt_removal_length2 = (TextBox)fv_main.FindControl("txt_removal_length2");

                Label lbl_action_completed_date2 = (Label)fv_main.FindControl("lbl_action_completed_date2");
                TextBox txt_action_completed_date2 = (TextBox)fv_main.FindControl("txt_action_completed_date2");

                Label lbl_comment1 = (Label)fv_main.FindControl("lbl_comment1");
                // Both comment boxes are searched in fv_main.Row, while every other field is
                // searched on fv_main itself.
                TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");

                Label lbl_comment2 = (Label)fv_main.FindControl("lbl_comment2");
                TextBox txt_comment2 = (TextBox)fv_main.Row.FindControl("txt_comment2");

                // These placeholders group optional form sections. Their Visible state decides
                // which rows are copied into the PDF, so the printout mirrors what the form shows.
                PlaceHolder ph_pbis_1 = (PlaceHolder)fv_main.FindControl("ph_pbis_1");
                PlaceHolder ph_pbis_2 = (PlaceHolder)fv_main.FindControl("ph_pbis_2");
                PlaceHolder ph_pbis_3 = (PlaceHolder)fv_main.FindControl("ph_pbis_3");
                PlaceHolder ph_pbis_4 = (PlaceHolder)fv_main.FindControl("ph_pbis_4");
                PlaceHolder ph_incident_location = (PlaceHolder)fv_main.FindControl("ph_incident_location");

                // The student name label and value are page-level controls, not FormView children.
                cell.Phrase = new Phrase(lbl_student_name.Text, NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase(lbl_student_name_data.Text, NormalFont);
                userInfo.AddCell(cell);

                // An empty pair leaves a blank spacer row under the name.
                cell.Phrase = new Phrase("", NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase("", NormalFont);
                userInfo.AddCell(cell);

                cell.Phrase = new Phrase(lbl_date.Text, NormalFont);
                userInfo.AddCell(cell);
                // Date and time share one value cell, separated by a space character.
                cell.Phrase = new Phrase(txt_date.Text + ' ' + txt_time.Text, NormalFont);
                userInfo.AddCell(cell);


                // The incident number row is printed only when the first optional section is
                // visible.
                if (ph_pbis_1.Visible)
                {
                    cell.Phrase = new Phrase(lbl_behavior_incident_number.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_behavior_incident_number.Text, NormalFont);
                    userInfo.AddCell(cell);
                }

                cell.Phrase = new Phrase(lbl_referred_by.Text, NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase(txt_referred_by.Text, NormalFont);
                userInfo.AddCell(cell);

                // Location and instructional format are printed together, only when the location
                // section is shown. SelectedItem must be non-null for both lists.
                if (ph_incident_location.Visible)
                {
                    cell.Phrase = new Phrase(lbl_incident_location.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_incident_location.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_instructional_format.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_instructional_format.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);
                }

                cell.Phrase = new Phrase(lbl_location_by.Text, NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase(txt_location_by.Text, NormalFont);
                userInfo.AddCell(cell);

                cell.Phrase = new Phrase(lbl_problem_behavior.Text, NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase(ddl_problem_behavior.SelectedItem.Text, NormalFont);
                userInfo.AddCell(cell);

                // Severity, weapon, motivation, seclusion/restraint and unsafe choice form one
                // block, printed only when the second optional section is visible.
                if (ph_pbis_2.Visible)
                {
                    cell.Phrase = new Phrase(lbl_severity.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_severity.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_weapon.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_weapon.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_motivation.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_motivation.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_seclusion_restraint.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_seclusion_restraint.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_unsafe_choice.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_unsafe_choice.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);
                }

                cell.Phrase = new Phrase(lbl_action1.Text, NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase(ddl_action1.SelectedItem.Text, NormalFont);
                userInfo.AddCell(cell);

                // The details for the first action (zero-tolerance choice, removal length, removal
                // date and completion date) print only with the third section. Length is printed
                // before date, even though the lookups list date first.
                if (ph_pbis_3.Visible)
                {
                    cell.Phrase = new Phrase(lbl_expulsion_zero_tolerance.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_expulsion_zero_tolerance.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_removal_length.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_removal_length.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_removal_date.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_removal_date.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_action_completed_date.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_action_completed_date.Text, NormalFont);
                    userInfo.AddCell(cell);
                }

                cell.Phrase = new Phrase(lbl_action2.Text, NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase(ddl_action2.SelectedItem.Text, NormalFont);
                userInfo.AddCell(cell);

                // The same four detail rows, for the second action, are tied to the fourth
                // section.
                if (ph_pbis_4.Visible)
                {
                    cell.Phrase = new Phrase(lbl_expulsion_zero_tolerance2.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(ddl_expulsion_zero_tolerance2.SelectedItem.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_removal_length2.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_removal_length2.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_removal_date2.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_removal_date2.Text, NormalFont);
                    userInfo.AddCell(cell);

                    cell.Phrase = new Phrase(lbl_action_completed_date2.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_action_completed_date2.Text, NormalFont);
                    userInfo.AddCell(cell);
                }

                cell.Phrase = new Phrase(lbl_comment1.Text, NormalFont);
                userInfo.AddCell(cell);
                cell.Phrase = new Phrase(txt_comment1.Text, NormalFont);
                userInfo.AddCell(cell);

                // The second comment row is added only when the building's client number is
                // exactly 3013.
                if (ClientNumberID == 3013)
                {
                    cell.Phrase = new Phrase(lbl_comment2.Text, NormalFont);
                    userInfo.AddCell(cell);
                    cell.Phrase = new Phrase(txt_comment2.Text, NormalFont);
                    userInfo.AddCell(cell);
                }

                // Elements are stacked top-down in the column: header, blank line, body table,
                // blank line. Go then lays them out within the box set above.
                ct.AddElement(parentUpperRightTable);
                ct.AddElement(new Paragraph("\n"));
                ct.AddElement(userInfo);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();

                float LabelSize = (float)10.0;
                // Standard Times fonts with Cp1252 encoding, not embedded in the file, used for
                // the absolutely positioned text below.
                BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("Times-Roman", "Cp1252", BaseFont.NOT_EMBEDDED);
                PdfContentByte fp = writer.DirectContent;
                BaseFont baseFontBold = iTextSharp.text.pdf.BaseFont.CreateFont("Times-Bold", "Cp1252", BaseFont.NOT_EMBEDDED);
                fp.BeginText();
                fp.SetFontAndSize(baseFontBold, LabelSize);
                // Right-aligned at the page's right edge (x=612 on letter), 235 points above the
                // bottom.
                fp.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, UnderlinedString, PageSize.GetRight(0), PageSize.GetBottom(235), 0);
                fp.EndText();

                cb.BeginText();
                cb.SetFontAndSize(baseFont, LabelSize);

                // The address block starts 90 points from the left. Lines sit at 65, 55, 45 and 35
                // points above the bottom, a 10-point step for 10-point text.
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, ContactName, PageSize.GetLeft(90), PageSize.GetBottom(65), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, Address1, PageSize.GetLeft(90), PageSize.GetBottom(55), 0);

                // When Address2 is empty, the city line moves up to 45 so no blank gap appears.
                // With an Address2 value, the block has four lines ending at 35.
                if (Address2.Length > 0)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, Address2, PageSize.GetLeft(90), PageSize.GetBottom(45), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, CityStateZip, PageSize.GetLeft(90), PageSize.GetBottom(35), 0);
                }
                else
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, CityStateZip, PageSize.GetLeft(90), PageSize.GetBottom(45), 0);
                }

                cb.EndText();
                // Closes this contact's page, so the next row starts fresh. After the last row,
                // the trailing new page is left empty.
                document.NewPage();

            }
        }
        else
        {

            // Used as the leading of the placeholder paragraph added below.
            float Float = (float)1.2;

            // The alert is registered on the page and runs when the postback response renders in
            // the browser.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder),
                          "NoMatchScript",
                          "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
            // Gives the document content before Close, since iText will not close a document with
            // no pages. The output is then deleted unread.
            document.Add(new Paragraph(Float, "."));
            document.Close();

            FileInfo TempFile2 = new FileInfo(tempFile);
            TempFile2.Delete();
            // Returning here skips the download code, so the normal page response with the alert
            // goes out.
            return;
        }

        // Close finishes the PDF in the temp file. It must run before the file is read for the
        // response.
        document.Close();

        FileInfo TempFile = new FileInfo(tempFile);


        // Clearing drops any page markup already buffered, so the response body is only the PDF
        // bytes.
        Page.Response.Clear();

        // The attachment disposition makes the browser download the file under the fixed name
        // "DisciplineRecord.pdf" instead of showing it inline.
        Page.Response.AppendHeader("content-disposition", "attachment;filename=" + FileDownloadedName);
        Page.Response.ContentType = "application/pdf";
        Page.Response.WriteFile(TempFile.FullName);
        Page.Response.Flush();
        // The delete follows Flush, so the file contents have already been sent when the temp file
        // is removed.
        TempFile.Delete();
        // End stops the rest of the page lifecycle so no HTML is appended after the PDF.
        Page.Response.End();

    }

    /// <summary>
    /// Builds the letter body from the student's database row and the current form values, then
    /// writes it to txt_body and refreshes its update panel. Nothing changes when the student ID
    /// label is empty. Optional controls that are not found simply leave their parts of the letter
    /// empty.
    /// </summary>
    protected void get_BodyParagraph()
    {
        string strNewTable;

        strNewTable = TelmeLio.SqlTableDefinitions.GetAYearTablename("Students");
        string studentID;

        // The student ID is taken from the label shown on the page and is the only key for the
        // lookup below.
        studentID = lbl_student_id_data.Text;
        if (studentID != "")
        {
            // Reads the year-specific student row by StudentID. Rows[0] requires at least one
            // match.
            DataTable students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT * " +
                "FROM " + strNewTable + " " +
                "WHERE StudentID = '" + MySqlHelper.EscapeString(studentID ?? "") + "'");
            string string1 = students.Rows[0]["StuRefNum"].ToString();
            string firstName = students.Rows[0]["FirstName"].ToString();
            string lastName = students.Rows[0]["LastName"].ToString();
            string fullName = firstName + " " + lastName;
            // Gender is read here and only feeds the word chosen below.
            string genderName = students.Rows[0]["Gender"].ToString();

            TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
            string date_string = "";
            if (txt_date != null)
            {
                date_string = txt_date.Text;
            }

            DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
            string location_string = "";
            if (ddl_incident_location != null)
            {
                // ListItem.ToString returns the item's text, so the letter uses the visible option
                // labels. These labels are compared against "Not Specified" later.
                location_string = ddl_incident_location.SelectedItem.ToString();
            }

            DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
            string behavior_string = "";
            if (ddl_problem_behavior != null)
            {
                behavior_string = ddl_problem_behavior.SelectedItem.ToString();
            }

            DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");
            string action_string1 = "";
            if (ddl_action1 != null)
            {
                action_string1 = ddl_action1.SelectedItem.ToString();
            }

            DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");
            string action_string2 = "";
            if (ddl_action2 != null)
            {
                action_string2 = ddl_action2.SelectedItem.ToString();
            }

            TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");
            string removal_length = "";
            if (txt_removal_length != null)
            {
                removal_length = txt_removal_length.Text;
            }

            TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");
            string removal_date = "";
            if (txt_removal_date != null)
            {
                removal_date = txt_removal_date.Text;
            }

            DropDownList ddl_instructional_format = (DropDownList)fv_main.FindControl("ddl_instructional_format");
            string instructional_string = "";
            if (ddl_instructional_format != null)
            {
                instructional_string = ddl_instructional_format.SelectedItem.ToString();
            }

            // A non-blank comment gets a leading dash. Whitespace-only input is dropped, so no
            // comment section is added.
            TextBox txt_comment = (TextBox)fv_main.FindControl("txt_comment1");
            string comment_string = "";
            if (txt_comment != null)
            {
                if (! string.IsNullOrWhiteSpace(txt_comment.Text))
                {
                    comment_string = "-" + txt_comment.Text;
                }
            }



            // All three branches set "child", so the letter reads the same whatever the Gender
            // value is.
            string genderedKid = "";

            if (genderName == "F")
            {
                genderedKid = "child";
            }
            else if (genderName == "M")
            {
                genderedKid = "child";
            }
            else
            {
                genderedKid = "child";
            }

            string text2 = "";
            // text2 ends the consequence sentence. With a second action, it adds " and <action2>."
            // After that, only a period follows.
            if (action_string2 != "Not Specified")
            {
                text2 = " and " + action_string2 + ".";
            }
            else
            {
                text2 = ".";
            }


            string text3 = "";
            // The location clause is left out when the location is "Not Specified".
            if (location_string != "Not Specified")
            {
                text3 = " which happened in the " + location_string;
            }
            else
            {
                text3 = "";
            }


            string text1 = "";
            // The consequence sentence appears only when the first action is specified. In that
            // case a second action alone is never mentioned, because text2 is only used inside
            // text1.
            if (action_string1 != "Not Specified")
            {
                text1 = " The consequence for this violation is " + action_string1 + text2;
            }
            else
            {
                text1 = "";
            }




            string text4 = "";
            // The format is lowercased to fit mid-sentence. "Not Applicable" ends the sentence
            // right after the location clause.
            if (instructional_string != "Not Applicable")
            {
                string lowerInstructionalString = instructional_string.ToLower();
                text4 = " during " + lowerInstructionalString + ".";
            }
            else
            {
                text4 = ".";
            }


            string text5 = "";
            // The removal sentence is added only when the length text is neither "0" nor empty.
            // The comparison is on the raw text, so "3" prints "3 day(s)" while "00" would also
            // print. The removal date is inserted as typed.
            if (removal_length != "0")
            {
                if (removal_length != "")
                {
                    text5 = " Because of this, your " + genderedKid + " will be removed from school for " + removal_length + " day(s) which will officially take effect on " + removal_date + ".";
                }
            }

            // The behavior phrase is reworded in place, and the variable now holds a sentence
            // fragment rather than the option text.
            if (behavior_string != "Not Specified")
            {
                behavior_string = " was caught participating in " + behavior_string;
            }
            else
            {
                behavior_string = " was caught causing issues";
            }


            // Example: with behavior "Fighting", location "Gym", format "Recess", action1
            // "Detention", action2 "Not Specified" and removal "0", the letter reads "…your child
            // <full name> was caught participating in Fighting which happened in the Gym during
            // recess. The consequence for this violation is Detention." The closing sentence text6
            // follows.
            string letterBody = "This letter is to inform you that on " + date_string + ", your " + genderedKid + " " + fullName + behavior_string + text3 + text4;
            string text6 = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";


            string NL = System.Environment.NewLine;
            string commentText = "";
            // The comments block adds two line breaks, a heading, another line break, then the
            // dashed comment.
            if (comment_string != "")
            {
                string string12 = "Comments from the office: ";
                commentText = commentText + NL + NL;
                commentText += string12;
                commentText += NL;
                commentText += comment_string;
            }


            // Parts are joined in fixed order: incident sentence, consequence, removal, contact
            // request, comments.
            string text7 = letterBody + text1 + text5 + text6 + commentText;
            txt_body.Text = text7;
            // Refreshes the update panel that holds the body text, so the new value reaches the
            // browser during a partial postback.
            up_office_info.Update();
        }
    }

    /// <summary>
    /// Shared click handler for the buttons that rebuild the letter. The button ID decides the
    /// hidden-field flags before the body is regenerated.
    /// </summary>
    protected void btn_refresh_body(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        if (button != null)
        {
            // Only btn_update marks the record finished. Other buttons reset the working flag to
            // "false" and leave hdn_is_finished as it was.
            if (button.ID == "btn_update")
            {
                hdn_is_finished.Value = "1";
                hdn_lbox_working_in.Value = "true";
            }
            else
            {
                hdn_lbox_working_in.Value = "false";
            }
        }
        // Runs for every caller, including when sender is null.
        refreshFormalBody();
    }


    /// <summary>
    /// Clearing first means txt_body stays empty when get_BodyParagraph finds no student ID and
    /// writes nothing.
    /// </summary>
    protected void refreshFormalBody()
    {
        txt_body.Text = "";
        get_BodyParagraph();
    }

}
