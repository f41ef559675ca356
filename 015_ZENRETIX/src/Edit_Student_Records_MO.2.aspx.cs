/*
 * Builds a printable discipline record as a PDF from the values shown in the page's form view and
 * sends it to the browser as a download, and also composes a plain-text notice letter from the
 * same form values. The print handler looks up the contacts linked to the student. For each
 * contact it writes one page with a building header, a two-column label/value table read from
 * fv_main controls, and the contact's mailing address near the bottom; if there are no contacts it
 * shows a browser alert instead. The refresh handler sets hidden-field flags according to the
 * button that raised it, then clears txt_body and rebuilds the letter text in get_BodyParagraph.
 * Letter clauses whose dropdown reads "Not Specified" are left out.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using TelmeLio;

public partial class Discipline_Edit_Student_Records_MO : Page
{
    /// <summary>
    /// Writes the whole PDF to a temp file first, one page per qualifying contact row, and only
    /// then streams it to the response. With no contact rows it returns early and writes nothing to
    /// the response.
    /// </summary>
    protected void btn_print_OnClick(object sender, EventArgs e) {
        // Building name, street and city line come from the current building specs and are printed
        // in the header table's middle column on every page.
        string _schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string _schoolStreetAddr = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City and state are joined with one space, and state and zip with two.
        string _schoolCityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // Today's date as month/day/year with no zero padding, so single-digit months and days
        // take one character each; it fills the header's third cell.
        string _badAddressLinePlaceholder = String.Concat(DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString());
        // Printed in bold at the right page edge, 235 points above the bottom of each page.
        string _badAddressLinePlaceholder1 = "____";

        // Sent as the attachment filename in the content-disposition header; the temp file's own
        // name is never exposed.
        string _sourceDocumentFilename = "DisciplineRecord.pdf";
        string _sourceDocumentTitle = "Discipline Record";

        short _DistrictSchoolYearId = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Turns the session year into two two-digit parts, e.g. 2023 gives "23" and "24", so
        // "2324"; 1999 gives "9900" because 2000 % 100 is 0.
        string _districtSchoolYear = string.Format("{0:00}{1:00}", (_DistrictSchoolYearId % 100), ((_DistrictSchoolYearId + 1) % 100));
        // Reads the first row of the buildings list for that year code, so the list must have at
        // least one row.
        Int16 _buildingNumber = Convert.ToInt16(Lic_Specs.GetBuildings(_districtSchoolYear).Rows[0]["BuildingClientNumber"]);

        // Letter size is 612 by 792 points, and every coordinate below is measured from these page
        // edges.
        Document _document = new Document(PageSize.LETTER);
        // GetTempFileName creates an empty file; FileMode.Create below truncates it and the PDF is
        // written into it.
        string _tempFile = Path.GetTempFileName();
        var _fileStream = new FileStream(_tempFile, FileMode.Create);
        // The writer must be bound to the document and stream before Open, or nothing Open starts
        // is written to the file.
        PdfWriter _writer = PdfWriter.GetInstance(_document, _fileStream);
        _document.Open();

        // The students table name depends on the school year, so the query always reads the
        // current year's table.
        string _studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string _contactsTable = "Contacts";
        string _stuContactRefTable = "StuContactRef";

        long _stuRefNumValue;
        // If pStuRefNum does not parse, TryParse leaves 0 and the query runs against StuRefNum 0.
        long.TryParse(pStuRefNum, out _stuRefNumValue);

        // Joins the student to contacts through the reference table, keeping only links flagged
        // for mailings, record type 1 and in use. Ordering by FamilyNumber sets the page order.
        // IFNULL keeps a missing first or last name from blanking the whole ContactName.
        DataTable _tblData1 = DataAccess.RunSqlQuerywithDataTable("SELECT scr.StuRefNum" +
                    " , scr.FamilyNumber" +
                    " , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName" +
                    " , c.Address AS Address1" +
                    " , c.Address2 AS Address2" +
                    " , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip" +
                    " FROM " + _studentsTable + " s JOIN " + _stuContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + _contactsTable + " c ON scr.FamRefNum = c.FamRefNum" +
                    " WHERE s.StuRefNum = " + _stuRefNumValue + " " +
                    " AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1 ORDER BY scr.FamilyNumber;");

        // Each returned contact row produces one full page, so two contacts give two identical
        // record pages with different addresses.
        if (_tblData1.Rows.Count > 0) {

            // Create the PDF
            foreach (DataRow _dr in _tblData1.Rows) {

                // Direct content is the writer's single drawing layer; the column text and the
                // address lines both draw on it.
                PdfContentByte cb = _writer.DirectContent;
                // Used to finish adjusting where the page content should end
                Rectangle _documentSize = _document.PageSize;

                // Every table cell uses this 10-point Times Roman font.
                Font _fontStudentRecords = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 10, Font.NORMAL);
                Font _fontStudentRecords_Smaller = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 9, Font.NORMAL);
                VerticalPositionMark _seperator = new LineSeparator();
                _seperator.Offset = -6f;

                string _contactName = _dr["ContactName"].ToString();
                string _contactAddress1 = _dr["Address1"].ToString();
                string _contactAddress2 = _dr["Address2"].ToString();
                string _contactAddressCityStateZip = _dr["CityStateZip"].ToString();
                ColumnText ct = new ColumnText(cb);
                // The column runs from x 30 to page right minus 30, and from 65 points above the
                // bottom to 30 below the top. On letter that is 30..582 by 65..762, which keeps
                // the table clear of the address block drawn at 65 and below.
                ct.SetSimpleColumn(30, _documentSize.GetBottom(65), _documentSize.GetRight(30), _documentSize.GetTop(30));
                // Cells fill left to right, three per row. The twelve cells below make four rows:
                // title, building name and date; then the street and the city line in the middle
                // column; then an all-blank spacer row.
                PdfPTable _tblPhrases = new PdfPTable(3);
                _tblPhrases.WidthPercentage = 100;
                // Return Address of School
                PdfPCell _center = new PdfPCell(new Phrase(_sourceDocumentTitle, _fontStudentRecords));
                _center.Colspan = 1;
                // Border 0 is set once on the reused cell, so every cell added from it, in both
                // tables, is borderless.
                _center.Border = 0;
                _tblPhrases.AddCell(_center);
                // Only the phrase changes between AddCell calls; column span and border stay as
                // set above.
                _center.Phrase = new Phrase(_schoolName, _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase(_badAddressLinePlaceholder, _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase(_schoolStreetAddr, _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase(_schoolCityStateZip, _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases.AddCell(_center);

                // Second 
                PdfPTable _tblPhrases1 = new PdfPTable(2);
                _tblPhrases1.WidthPercentage = 100;

                // Each lookup expects the control to exist in fv_main's current template with this
                // exact type; a missing control leaves null, and reading its Text throws.
                Label _samle_lbl_date_text = (Label)fv_main.FindControl("lbl_date");
                TextBox _samle_lbl_date_data = (TextBox)fv_main.FindControl("txt_date");
                // The student name label and value are page-level controls, not inside fv_main; an
                // empty row follows them as a spacer.
                _center.Phrase = new Phrase(lbl_student_name.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(lbl_student_name_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase("", _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                _center.Phrase = new Phrase(_samle_lbl_date_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                Label _sample_lbl_time_text = (Label)fv_main.FindControl("lbl_time");
                TextBox _sample_lbl_time_data = (TextBox)fv_main.FindControl("txt_time");
                // Date and time share one value cell, joined by a single space.
                _center.Phrase = new Phrase(_samle_lbl_date_data.Text + " " + _sample_lbl_time_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_behavior_incident_number_text = (Label)fv_main.FindControl("lbl_behavior_incident_number");
                TextBox _sample_lbl_behavior_incident_number_data = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
                _center.Phrase = new Phrase(_sample_lbl_behavior_incident_number_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_behavior_incident_number_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_referred_by_text = (Label)fv_main.FindControl("lbl_referred_by");
                TextBox _sample_lbl_referred_by_data = (TextBox)fv_main.FindControl("txt_referred_by");
                _center.Phrase = new Phrase(_sample_lbl_referred_by_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_referred_by_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_incident_location_text = (Label)fv_main.FindControl("lbl_incident_location");
                DropDownList _sample_lbl_incident_location_data = (DropDownList)fv_main.FindControl("ddl_incident_location");
                _center.Phrase = new Phrase(_sample_lbl_incident_location_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                // Dropdown rows print the selected item's display text, not its value, so the PDF
                // matches what the user sees.
                _center.Phrase = new Phrase(_sample_lbl_incident_location_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_location_by_text = (Label)fv_main.FindControl("lbl_location_by");
                TextBox _sample_lbl_location_by_data = (TextBox)fv_main.FindControl("txt_location_by");
                _center.Phrase = new Phrase(_sample_lbl_location_by_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_location_by_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_problem_behavior_text = (Label)fv_main.FindControl("lbl_problem_behavior");
                DropDownList _sample_lbl_problem_behavior_data = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
                _center.Phrase = new Phrase(_sample_lbl_problem_behavior_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_problem_behavior_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_severity_text = (Label)fv_main.FindControl("lbl_severity");
                DropDownList _sample_lbl_severity_data = (DropDownList)fv_main.FindControl("ddl_severity");
                _center.Phrase = new Phrase(_sample_lbl_severity_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_severity_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_weapon_text = (Label)fv_main.FindControl("lbl_weapon");
                DropDownList _sample_lbl_weapon_data = (DropDownList)fv_main.FindControl("ddl_weapon");
                _center.Phrase = new Phrase(_sample_lbl_weapon_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_weapon_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_motivation_text = (Label)fv_main.FindControl("lbl_motivation");
                DropDownList _sample_lbl_motivation_data = (DropDownList)fv_main.FindControl("ddl_motivation");
                _center.Phrase = new Phrase(_sample_lbl_motivation_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_motivation_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_seclusion_restraint_text = (Label)fv_main.FindControl("lbl_seclusion_restraint");
                DropDownList _sample_lbl_seclusion_restraint_data = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
                _center.Phrase = new Phrase(_sample_lbl_seclusion_restraint_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_seclusion_restraint_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_unsafe_choice_text = (Label)fv_main.FindControl("lbl_unsafe_choice");
                DropDownList _sample_lbl_unsafe_choice_data = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
                _center.Phrase = new Phrase(_sample_lbl_unsafe_choice_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_unsafe_choice_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                // The first action block (action, zero-tolerance choice, removal length, removal
                // date, completion date) is repeated below for a second action with the suffix 2.
                Label _sample_lbl_action1_text = (Label)fv_main.FindControl("lbl_action1");
                DropDownList _sample_lbl_action1_data = (DropDownList)fv_main.FindControl("ddl_action1");
                _center.Phrase = new Phrase(_sample_lbl_action1_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_action1_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_expulsion_zero_tolerance_text = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
                DropDownList _sample_lbl_expulsion_zero_tolerance_data = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
                _center.Phrase = new Phrase(_sample_lbl_expulsion_zero_tolerance_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_expulsion_zero_tolerance_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_removal_length_text = (Label)fv_main.FindControl("lbl_removal_length");
                TextBox _sample_lbl_removal_length_data = (TextBox)fv_main.FindControl("txt_removal_length");
                _center.Phrase = new Phrase(_sample_lbl_removal_length_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_removal_length_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_removal_date_text = (Label)fv_main.FindControl("lbl_removal_date");
                TextBox _sample_lbl_removal_date_data = (TextBox)fv_main.FindControl("txt_removal_date");
                _center.Phrase = new Phrase(_sample_lbl_removal_date_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_removal_date_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_action_completed_date_text = (Label)fv_main.FindControl("lbl_action_completed_date");
                TextBox _sample_lbl_action_completed_date_data = (TextBox)fv_main.FindControl("txt_action_completed_date");
                _center.Phrase = new Phrase(_sample_lbl_action_completed_date_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_action_completed_date_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_action2_text = (Label)fv_main.FindControl("lbl_action2");
                DropDownList _sample_lbl_action2_data = (DropDownList)fv_main.FindControl("ddl_action2");
                _center.Phrase = new Phrase(_sample_lbl_action2_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_action2_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_expulsion_zero_tolerance2_text = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance2");
                DropDownList _sample_lbl_expulsion_zero_tolerance2_data = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");
                _center.Phrase = new Phrase(_sample_lbl_expulsion_zero_tolerance2_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_expulsion_zero_tolerance2_data.SelectedItem.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_removal_length2_text = (Label)fv_main.FindControl("lbl_removal_length2");
                TextBox _sample_lbl_removal_length2_data = (TextBox)fv_main.FindControl("txt_removal_length2");
                _center.Phrase = new Phrase(_sample_lbl_removal_length2_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_removal_length2_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_removal_date2_text = (Label)fv_main.FindControl("lbl_removal_date2");
                TextBox _sample_lbl_removal_date2_data = (TextBox)fv_main.FindControl("txt_removal_date2");
                _center.Phrase = new Phrase(_sample_lbl_removal_date2_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_removal_date2_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                Label _sample_lbl_action_completed_date2_text = (Label)fv_main.FindControl("lbl_action_completed_date2");
                TextBox _sample_lbl_action_completed_date2_data = (TextBox)fv_main.FindControl("txt_action_completed_date2");
                _center.Phrase = new Phrase(_sample_lbl_action_completed_date2_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_action_completed_date2_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                // The comment textbox is looked up through fv_main.Row, unlike the other controls,
                // which are looked up on fv_main directly.
                TextBox _sample_lbl_comment1_data = (TextBox)fv_main.Row.FindControl("txt_comment1");
                Label _sample_lbl_comment1_text = (Label)fv_main.FindControl("lbl_comment1");
                _center.Phrase = new Phrase(_sample_lbl_comment1_text.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);
                _center.Phrase = new Phrase(_sample_lbl_comment1_data.Text, _fontStudentRecords);
                _tblPhrases1.AddCell(_center);

                TextBox _sample_lbl_comment2_data = (TextBox)fv_main.Row.FindControl("txt_comment2");
                Label _sample_lbl_comment2_text = (Label)fv_main.FindControl("lbl_comment2");

                // Order matters: header table, blank line, detail table, blank line. Go then lays
                // these into the column rectangle, writing only what fits, and nothing here calls
                // it again.
                ct.AddElement(_tblPhrases);
                ct.AddElement(new Paragraph("\n"));
                ct.AddElement(_tblPhrases1);
                ct.AddElement(new Paragraph("\n"));
                ct.Go();
                // Star Outputing Addresses
                float fontSize1 = 10;
                // Built-in Times fonts in CP1252 encoding, not embedded; the bold face is used
                // only for the right-edge marker.
                BaseFont fontT1 = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
                PdfContentByte cb1 = _writer.DirectContent;
                BaseFont fontB1 = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, false);
                cb1.BeginText();
                cb1.SetFontAndSize(fontB1, fontSize1);
                // GetRight(0) is the page's right edge, so with right alignment the marker text
                // ends flush at x 612, 235 points above the bottom.
                cb1.ShowTextAligned(Element.ALIGN_RIGHT, _badAddressLinePlaceholder1, _documentSize.GetRight(0), _documentSize.GetBottom(235), 0);
                cb1.EndText();
                // Begin writing text
                cb.BeginText();
                // Sets the font and size (10pts)
                cb.SetFontAndSize(fontT1, fontSize1);
                // Sets the align of the text (Ex.: Element.ALIGN_CENTER, Element.ALIGN_RIGHT, Element.ALIGN_LEFT), position of the text (width, height) and rotation (0 - 360)
                cb.ShowTextAligned(Element.ALIGN_LEFT, _contactName, _documentSize.GetLeft(90), _documentSize.GetBottom(65), 0);
                cb.ShowTextAligned(Element.ALIGN_LEFT, _contactAddress1, _documentSize.GetLeft(90), _documentSize.GetBottom(55), 0);
                // An empty second address line is skipped and the city line moves up to take its
                // place: with it the lines sit at 65, 55, 45 and 35; without it, at 65, 55 and 45.
                if (_contactAddress2.Length > 0) {
                    cb.ShowTextAligned(Element.ALIGN_LEFT, _contactAddress2, _documentSize.GetLeft(90), _documentSize.GetBottom(45), 0);
                    cb.ShowTextAligned(Element.ALIGN_LEFT, _contactAddressCityStateZip, _documentSize.GetLeft(90), _documentSize.GetBottom(35), 0);
                }
                else {
                    cb.ShowTextAligned(Element.ALIGN_LEFT, _contactAddressCityStateZip, _documentSize.GetLeft(90), _documentSize.GetBottom(45), 0);
                }
                // Terminates writting text
                cb.EndText();
                // Insert a page break
                _document.NewPage();
            }
        }
        else {
            float _skip = 1.2f;
            // Queues a client alert for the postback response, since no PDF will be sent.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
             // Adds a tiny paragraph so the document has a page when closed, then closes it,
             // deletes the temp file and returns without touching the response.
             _document.Add(new Paragraph(_skip,"."));
            _document.Close();
            FileInfo _f = new FileInfo(_tempFile);
            _f.Delete();
            return;
        }
        string _pathName;
        // Closing the document finishes the PDF in the temp file before it is read back for
        // sending.
        _document.Close();
        FileInfo _file = new FileInfo(_tempFile);
        // Clears anything already buffered so only the PDF bytes and these headers go out.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + _sourceDocumentFilename);
        Response.ContentType = "application/pdf";

        // Clean up and download
        _pathName = _file.FullName;
        // Flush pushes the file's bytes to the client before the temp file is deleted;
        // Response.End then ends the request.
        Response.WriteFile(_pathName);
        Response.Flush();
        _file.Delete();
        Response.End();
    }


    /// <summary>
    /// Builds the notice letter text from the student row and the form's current selections, and
    /// puts it into txt_body. Each sentence part is added only when its source field is set, and
    /// "Not Specified" counts as unset.
    /// </summary>
    protected void get_BodyParagraph() {

        // create a datatable and fill it with records
        string _studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // The student ID comes from a page label; when it is empty the method does nothing and
        // txt_body keeps whatever the caller left.
        string _stu_ref_num = lbl_student_id_data.Text;

        if (_stu_ref_num != "") {
            long _studentIdValue;
            // An unparsable ID leaves 0, which is then used in the query.
            long.TryParse(_stu_ref_num, out _studentIdValue);

            // Looks up the student by StudentID; the code reads Rows[0] without a count check, so
            // a match is required.
            DataTable _tblData1 = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + _studentsTable
                + " WHERE StudentID = " + _studentIdValue + "");

            // Values
            string _studentRefNum = _tblData1.Rows[0]["StuRefNum"].ToString();
            string _firstName = _tblData1.Rows[0]["FirstName"].ToString();
            string _lastName = _tblData1.Rows[0]["LastName"].ToString();
            string _studentName = _firstName + " " + _lastName;
            string _gender = _tblData1.Rows[0]["Gender"].ToString();
            // Used in formal body letter
            TextBox _Used_For_Text1 = (TextBox)fv_main.FindControl("txt_date");
            string _Used_For_Text1_v = "";
            if (_Used_For_Text1 != null) {
                _Used_For_Text1_v = _Used_For_Text1.Text;
            }
            DropDownList _Used_For_Text2 = (DropDownList)fv_main.FindControl("ddl_incident_location");
            string _Used_For_Text2_v = "";
            if (_Used_For_Text2 != null) {
                // ListItem.ToString returns the item's display text, the same string compared
                // against "Not Specified" below.
                _Used_For_Text2_v = _Used_For_Text2.SelectedItem.ToString();
            }
            DropDownList _Used_For_Text3 = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
            string _Used_For_Text3_v = "";
            if (_Used_For_Text3 != null) {
                _Used_For_Text3_v = _Used_For_Text3.SelectedItem.ToString();
            }
            DropDownList _Used_For_Text4 = (DropDownList)fv_main.FindControl("ddl_action1");
            string _Used_For_Text4_v = "";
            if (_Used_For_Text4 != null) {
                _Used_For_Text4_v = _Used_For_Text4.SelectedItem.ToString();
            }
            DropDownList _Used_For_Text5 = (DropDownList)fv_main.FindControl("ddl_action2");
            string _Used_For_Text5_v = "";
            if (_Used_For_Text5 != null) {
                _Used_For_Text5_v = _Used_For_Text5.SelectedItem.ToString();
            }
            TextBox _Used_For_Text6 = (TextBox)fv_main.FindControl("txt_removal_length");
            string _Used_For_Text6_v = "";
            if (_Used_For_Text6 != null) {
                _Used_For_Text6_v = _Used_For_Text6.Text;
            }
            TextBox _Used_For_Text7 = (TextBox)fv_main.FindControl("txt_removal_date");
            string _Used_For_Text7_v = "";
            if (_Used_For_Text7 != null) {
                _Used_For_Text7_v = _Used_For_Text7.Text;
            }
            TextBox _Used_For_Text8 = (TextBox)fv_main.FindControl("txt_comment1");
            string _Used_For_Text8_v = "";
            // The first comment counts only when it has non-whitespace text, and it is prefixed
            // with a dash.
            if (_Used_For_Text8 != null && !String.IsNullOrWhiteSpace(_Used_For_Text8.Text)) {
                _Used_For_Text8_v = "-" + _Used_For_Text8.Text;
            }
            // Every gender value, including an empty or unknown one, gives the same word.
            string _description = "";
            if (_gender == "F") {
                _description = "child";
            }
            else if (_gender == "M") {
                _description = "child";
            }
            else {
                _description = "child";
            }
            string _andd = "";
            // The second action is appended only when set. It appears only inside the consequence
            // sentence, so it is dropped whenever the first action is "Not Specified".
            if (_Used_For_Text5_v != "Not Specified") {
                _andd = " and " + _Used_For_Text5_v + ".";
            }
            else {
                _andd = ".";
            }
            string _inloc = "";
            // Location clause, e.g. "Gym" gives " which happened in the Gym"; an unset location
            // adds nothing.
            if (_Used_For_Text2_v != "Not Specified") {
                _inloc = " which happened in the " + _Used_For_Text2_v;
            }
            else {
                _inloc = "";
            }
            string _expal = "";
            // e.g. action1 "Detention" with action2 unset gives " The consequence for this
            // violation is Detention."
            if (_Used_For_Text4_v != "Not Specified") {
                _expal = " The consequence for this violation is " + _Used_For_Text4_v + _andd;
            }
            else {
                _expal = "";
            }
            string _removalInfo = "";
            // The removal sentence appears only when the length is neither empty nor "0". A length
            // of "3" with a removal date gives "...removed from school for 3 day(s) which will
            // officially take effect on" followed by that date.
            if (_Used_For_Text6_v != "0" && _Used_For_Text6_v != "") {
                _removalInfo = " Because of this, your " + _description + " will be removed from school for " + _Used_For_Text6_v + " day(s) which will officially take effect on " + _Used_For_Text7_v + ".";
            }
            // The behavior variable is reused to hold the whole verb phrase, with a generic phrase
            // when no behavior is chosen.
            if (_Used_For_Text3_v != "Not Specified") {
                _Used_For_Text3_v = " was caught participating in " + _Used_For_Text3_v;
            }
            else {
                _Used_For_Text3_v = " was caught causing issues";
            }
            // Opening sentence: form date, the word "child", the student's first and last names,
            // the behavior phrase and the optional location.
            string con = "This letter is to inform you that on " + _Used_For_Text1_v + ", your " + _description + " " + _studentName + _Used_For_Text3_v + _inloc;

            string beh = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";
            string endl = System.Environment.NewLine;
            string _office_comments = "";
            // With a comment, the body ends with a blank line, a "Comments from the office:"
            // heading, a line break and the dash-prefixed comment.
            if (_Used_For_Text8_v != "") {
                string _office_comments1 = "Comments from the office: ";
                _office_comments = _office_comments + endl + endl;
                _office_comments = _office_comments + _office_comments1;
                _office_comments = _office_comments + endl;
                _office_comments = _office_comments + _Used_For_Text8_v;
            }
            // Fixed order: opening, consequence, removal, contact sentence, office comments.
            string _BodyText = con + _expal + _removalInfo + beh + _office_comments;
            txt_body.Text = _BodyText;
            // Re-renders the update panel that holds the letter text so the new body shows after a
            // partial postback.
            up_office_info.Update();
        }
    }


    /// <summary>
    /// Sets the hidden flags from the button that raised the event and then rebuilds the letter.
    /// Only btn_update sets hdn_is_finished, to "1", together with the working flag "true". Any
    /// other button sets the working flag to "false" and leaves hdn_is_finished unchanged.
    /// </summary>
    protected void btn_refresh_body(object sender, EventArgs e) {
        // Used for specific lbox select action being used. 
        Button _current_val = (Button)sender;
        if (_current_val != null) {
            if (_current_val.ID == "btn_update") {
                hdn_is_finished.Value = "1";
                hdn_lbox_working_in.Value = "true";
            }
            else {
                hdn_lbox_working_in.Value = "false";
            }
        }
        refreshFormalBody();
    }

    /// <summary>
    /// Clears the body first, so if no student ID is shown the letter ends up empty rather than
    /// stale.
    /// </summary>
    protected void refreshFormalBody() {
        txt_body.Text = "";
        get_BodyParagraph();
    }
}
