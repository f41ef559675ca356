/*
 * Builds two outputs for one student's discipline incident: a PDF discipline record for download,
 * and a plain-text letter body placed in txt_body. btn_print_OnClick looks up the student's
 * mailing contacts by pStuRefNum and writes one PDF page per contact. Each page has a header from
 * the current building's specs, a label/value table read from the controls inside fv_main, and an
 * address block. It then streams the temp file to the browser, or shows an alert and stops if no
 * contact qualifies. btn_refresh_body sets two hidden fields from which button fired, then
 * refreshFormalBody clears txt_body and get_BodyParagraph rebuilds it from the student row and the
 * same form controls.
 */
using TelmeLio;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{
    /// <summary>
    /// Set by btn_refresh_body to "1" only when the firing button is btn_update; any other button
    /// leaves its value as it was.
    /// </summary>
    protected HiddenField hdn_is_finished;
    /// <summary>
    /// Holds "true" or "false" as text, written on every call of btn_refresh_body according to
    /// which button fired.
    /// </summary>
    protected HiddenField hdn_lbox_working_in;
    /// <summary>
    /// Its text is the StudentID that get_BodyParagraph uses to look up the student row; when
    /// empty, no body text is built.
    /// </summary>
    protected Label lbl_student_id_data;
    protected Label lbl_student_name;
    protected Label lbl_student_name_data;
    protected FormView fv_main;
    protected UpdatePanel up_office_info;
    /// <summary>
    /// Receives the letter text built by get_BodyParagraph; refreshFormalBody empties it first.
    /// </summary>
    protected TextBox txt_body;

    /// <summary>
    /// Key used by the contacts query in btn_print_OnClick; it must be set before printing, and
    /// null is treated as an empty key, which matches no student.
    /// </summary>
    public String pStuRefNum { get; set; }

    protected void btn_print_OnClick(object sender, EventArgs e)
    {
        // CurrentBuildingSpecs is called again for each header value, so all of them are expected
        // to describe the same building.
        string lic_name_data = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string lic_address_data = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string lic_citystatezip_data = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // Month, day and year are joined without zero padding, so a single-digit month or day
        // stays one digit.
        string date_printed_data = DateTime.Now.Date.Month.ToString()+ "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        // Printed in bold at the lower right of every page as a fixed string, not read from the
        // contact row.
        string fam_num_data = "____";
        string doc_title = "Discipline Record";
        string pdf_file_name = "DisciplineRecord.pdf";
        // The school year is read from session, so the print depends on what the session holds at
        // click time; a missing value converts to 0.
        Int16 yearLengthData = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);//depends on the year selected from the field older
        // The building key is two two-digit years, each taken mod 100: a session year of 2023
        // gives "2324", and 2009 gives "0910". Rows[0] assumes the lookup returns at least one
        // building.
        Int16 schoolIdData = Convert.ToInt16(BririVio.Lic_Specs.GetBuildings(String.Format("{0:00}{1:00}", (yearLengthData % 100), ((yearLengthData + 1) % 100))).Rows[0]["BuildingClientNumber"]);

        //For iTextSharp Code to get PDF Document
        Document document = new Document(PageSize.LETTER);
        // The PDF goes to a fresh temp file, which both the success path and the no-contact path
        // delete before the method ends.
        string file = Path.GetTempFileName();
        FileStream fs = new FileStream(file, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        // The document must be open before any page content or ColumnText output is written
        // through the writer.
        document.Open();

        //get contact info for the student with StuRefNum

        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        // Contacts and StuContactRef are not year-specific, unlike the students table resolved
        // just above.
        string contactTable = "Contacts";
        string scrTable = "StuContactRef";

        //Contacts. Status: Printed
        DataTable dtContacts = DataAccess.RunSqlQuerywithDataTable("SELECT scr.StuRefNum , scr.FamilyNumber , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , c.Address AS Address1 , c.Address2 AS Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip FROM " + studentTable + " s JOIN " + scrTable + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + contactTable + " c ON scr.FamRefNum = c.FamRefNum WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1 ORDER BY scr.FamilyNumber;");

        // With no qualifying contact, no page is drawn and the else branch ends the request
        // without a download.
        if (dtContacts.Rows.Count > 0)
        {

            // Each contact row produces one full page. The header and incident table repeat on
            // every page; only the address block changes.
            foreach (DataRow dr in dtContacts.Rows)
            {



                // cb and the later pcb are both the writer's DirectContent, so text drawn through
                // either lands on the current page.
                PdfContentByte cb = writer.DirectContent;
                Rectangle page = document.PageSize;
                Font txt_font = FontFactory.GetFont("Times-Roman", 10, Font.NORMAL);
                Font txt_18 = FontFactory.GetFont("Times-Roman", 9, Font.NORMAL);
                LineSeparator l = new LineSeparator();
                // A negative offset places the rule below the baseline; the separator is created
                // here but is not added to any element below.
                l.Offset = -6f;

                string contact_name_data = dr["ContactName"].ToString();
                string contact_address_data1 = dr["Address1"].ToString();
                string contact_address_data2 = dr["Address2"].ToString();
                string customer_citystatezip_data = dr["CityStateZip"].ToString();

                //Ready the return table with a blank first row to start in the second like in support-side.
                ColumnText cttestmain = new ColumnText(cb);
                // The column spans the page width less 30 points on each side, from 30 points
                // below the top down to 65 points above the bottom. The address text is drawn at
                // or below that lower edge.
                cttestmain.SetSimpleColumn(30f, page.GetBottom(65f), page.GetRight(30f), page.GetTop(30f));
                // Twelve cells fill four rows of three: title, building name and print date; then
                // a blank, the address and a blank; then a blank, city/state/zip and a blank; then
                // a row of blanks.
                PdfPTable test_table_main = new PdfPTable(3);//creating a table with three propertiies
                test_table_main.WidthPercentage = 100;
                PdfPCell test_cellm = new PdfPCell(new Phrase(doc_title, txt_font));
                test_cellm.Colspan = 1;
                // This one cell object is reused for every cell in both tables with only its
                // phrase changed, so all of them keep border 0 and colspan 1.
                test_cellm.Border = 0;
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(lic_name_data, txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(date_printed_data, txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(lic_address_data, txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(lic_citystatezip_data, txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table_main.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table_main.AddCell(test_cellm);

                // Two columns hold label text on the left and the entered value on the right, one
                // incident field per row.
                PdfPTable test_table = new PdfPTable(2);
                test_table.WidthPercentage = 100;


                //Discipline_Incidents

                Label lbl_date_data = (Label)fv_main.FindControl("lbl_date");
                // These lookups need fv_main to be in a mode whose template contains every named
                // control, since each one is cast and read below.
                TextBox txt_date_data = (TextBox)fv_main.FindControl("txt_date");
                Label lbl_time_data = (Label)fv_main.FindControl("lbl_time");
                TextBox txt_time_data = (TextBox)fv_main.FindControl("txt_time");
                Label lbl_behavior_incident_number_data = (Label)fv_main.FindControl("lbl_behavior_incident_number");
                TextBox txt_behavior_incident_number_data = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
                Label lbl_referred_by_data = (Label)fv_main.FindControl("lbl_referred_by");
                TextBox txt_referred_by_data = (TextBox)fv_main.FindControl("txt_referred_by");
                Label lbl_incident_location_data = (Label)fv_main.FindControl("lbl_incident_location");
                DropDownList ddl_incident_location_data = (DropDownList)fv_main.FindControl("ddl_incident_location");
                Label lbl_location_by_data = (Label)fv_main.FindControl("lbl_location_by");
                TextBox txt_location_by_data = (TextBox)fv_main.FindControl("txt_location_by");
                Label lbl_problem_behavior_data = (Label)fv_main.FindControl("lbl_problem_behavior");
                DropDownList ddl_problem_behavior_data = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
                Label lbl_severity_data = (Label)fv_main.FindControl("lbl_severity");
                DropDownList ddl_severity_data = (DropDownList)fv_main.FindControl("ddl_severity");
                Label lbl_weapon_data = (Label)fv_main.FindControl("lbl_weapon");
                DropDownList ddl_weapon_data = (DropDownList)fv_main.FindControl("ddl_weapon");
                Label lbl_motivation_data = (Label)fv_main.FindControl("lbl_motivation");
                DropDownList ddl_motivation_data = (DropDownList)fv_main.FindControl("ddl_motivation");
                Label lbl_seclusion_restraint_data = (Label)fv_main.FindControl("lbl_seclusion_restraint");
                DropDownList ddl_seclusion_restraint_data = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
                Label lbl_unsafe_choice_data = (Label)fv_main.FindControl("lbl_unsafe_choice");
                DropDownList ddl_unsafe_choice_data = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
                Label lbl_action1_data = (Label)fv_main.FindControl("lbl_action1");
                DropDownList ddl_action1_data = (DropDownList)fv_main.FindControl("ddl_action1");
                Label lbl_expulsion_zero_tolerance_data = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
                DropDownList ddl_expulsion_zero_tolerance_data = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
                Label lbl_removal_length_data = (Label)fv_main.FindControl("lbl_removal_length");
                TextBox txt_removal_length_data = (TextBox)fv_main.FindControl("txt_removal_length");
                Label lbl_removal_date_data = (Label)fv_main.FindControl("lbl_removal_date");
                TextBox txt_removal_date_data = (TextBox)fv_main.FindControl("txt_removal_date");
                Label lbl_action_completed_date_data = (Label)fv_main.FindControl("lbl_action_completed_date");
                TextBox txt_action_completed_date_data = (TextBox)fv_main.FindControl("txt_action_completed_date");
                Label lbl_action2_data = (Label)fv_main.FindControl("lbl_action2");
                DropDownList ddl_action2_data = (DropDownList)fv_main.FindControl("ddl_action2");
                Label lbl_expulsion_zero_tolerance2_data = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance2");
                DropDownList ddl_expulsion_zero_tolerance2_data = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");
                Label lbl_removal_length2_data = (Label)fv_main.FindControl("lbl_removal_length2");
                TextBox txt_removal_length2_data = (TextBox)fv_main.FindControl("txt_removal_length2");
                Label lbl_removal_date2_data = (Label)fv_main.FindControl("lbl_removal_date2");
                TextBox txt_removal_date2_data = (TextBox)fv_main.FindControl("txt_removal_date2");
                Label lbl_action_completed_date2_data = (Label)fv_main.FindControl("lbl_action_completed_date2");
                TextBox txt_action_completed_date2_data = (TextBox)fv_main.FindControl("txt_action_completed_date2");
                Label lbl_comment1_data = (Label)fv_main.FindControl("lbl_comment1");
                // The comment boxes are looked up through fv_main.Row rather than fv_main
                // directly.
                TextBox txt_comment1_data = (TextBox)fv_main.Row.FindControl("txt_comment1");
                Label lbl_comment2_data = (Label)fv_main.FindControl("lbl_comment2");
                TextBox txt_comment22_data = (TextBox)fv_main.Row.FindControl("txt_comment2");

                // The first row pairs the student name label with its value. The row after it is
                // two empty cells that act as a spacer.
                test_cellm.Phrase = new Phrase(lbl_student_name.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(lbl_student_name_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase("", txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_date_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                // Date and time share one value cell, joined by a single space.
                test_cellm.Phrase = new Phrase(txt_date_data.Text + " " + txt_time_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_behavior_incident_number_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_behavior_incident_number_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_referred_by_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_referred_by_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_incident_location_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                // For drop-downs the selected item's display text is printed, not its value.
                test_cellm.Phrase = new Phrase(ddl_incident_location_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_location_by_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_location_by_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_problem_behavior_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_problem_behavior_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_severity_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_severity_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_weapon_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_weapon_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_motivation_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_motivation_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_seclusion_restraint_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_seclusion_restraint_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_unsafe_choice_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_unsafe_choice_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_action1_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_action1_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_expulsion_zero_tolerance_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_expulsion_zero_tolerance_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_removal_length_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_removal_length_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_removal_date_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_removal_date_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_action_completed_date_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_action_completed_date_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_action2_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_action2_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_expulsion_zero_tolerance2_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(ddl_expulsion_zero_tolerance2_data.SelectedItem.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_removal_length2_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_removal_length2_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_removal_date2_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_removal_date2_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_action_completed_date2_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_action_completed_date2_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                test_cellm.Phrase = new Phrase(lbl_comment1_data.Text, txt_font);
                test_table.AddCell(test_cellm);
                test_cellm.Phrase = new Phrase(txt_comment1_data.Text, txt_font);
                test_table.AddCell(test_cellm);

                //add the tables to the document
                cttestmain.AddElement(test_table_main);
                // Empty paragraphs put a blank line between the header table and the incident
                // table, and after the incident table.
                cttestmain.AddElement(new Paragraph("\n"));
                cttestmain.AddElement(test_table);
                cttestmain.AddElement(new Paragraph("\n"));
                // Go lays out everything queued so far into the column rectangle set above.
                cttestmain.Go();


                float fntsize = 10f;
                // The fonts use the CP1252 encoding and are not embedded, so characters outside
                // that code page in the text will not render as typed.
                BaseFont bfobject = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                PdfContentByte pcb = writer.DirectContent;

                BaseFont bfobjectbold = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                pcb.BeginText();
                pcb.SetFontAndSize(bfobjectbold, fntsize);
                // Right-aligned on the page's right edge, 235 points above the bottom.
                pcb.ShowTextAligned(Element.ALIGN_RIGHT, fam_num_data, page.GetRight(0), page.GetBottom(235), 0);
                pcb.EndText();

                cb.BeginText();
                cb.SetFontAndSize(bfobject, fntsize);
                // The address block starts 90 points from the left edge, with 10-point steps
                // downward from 65 points above the bottom.
                cb.ShowTextAligned(Element.ALIGN_LEFT, contact_name_data, page.GetLeft(90), page.GetBottom(65), 0);
                cb.ShowTextAligned(Element.ALIGN_LEFT, contact_address_data1, page.GetLeft(90), page.GetBottom(55), 0);
                // With a second address line, four lines are drawn at 65, 55, 45 and 35. Without
                // one, city/state/zip moves up to 45, so no gap is left.
                if (contact_address_data2.Length > 0)
                {
                    cb.ShowTextAligned(Element.ALIGN_LEFT, contact_address_data2, page.GetLeft(90), page.GetBottom(45), 0);
                    cb.ShowTextAligned(Element.ALIGN_LEFT, customer_citystatezip_data, page.GetLeft(90), page.GetBottom(35), 0);

                }
                else
                {
                    cb.ShowTextAligned(Element.ALIGN_LEFT, customer_citystatezip_data, page.GetLeft(90), page.GetBottom(45), 0);
                }

                cb.EndText();
                // Moves to a fresh page so the next contact starts on its own page.
                document.NewPage();
            }
        }
        else
        {
            float lineSpaceF = 1.2f;
            // The alert is added as a script block to the normal page response, since this path
            // sends no file.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
            // iTextSharp will not close a document that has no content, so a single "." paragraph
            // is added before Close.
            document.Add(new Paragraph(lineSpaceF, "."));

            document.Close();
            // The temp file is deleted and the method returns, so nothing is written to the
            // response.
            new FileInfo(file).Delete();


            return;
        }

        // Close finishes the PDF in the temp file; it must happen before the file is read for the
        // response.
        document.Close();
        FileInfo originalFile = new FileInfo(file);
        // Any buffered page output is cleared so the response body holds only the PDF bytes.
        Response.Clear();
        // The attachment disposition makes the browser download the file under the fixed name
        // DisciplineRecord.pdf.
        Response.AppendHeader("content-disposition", "attachment;filename=" + pdf_file_name);
        Response.ContentType = "application/pdf";
        Response.WriteFile(originalFile.FullName);
        Response.Flush();
        // The temp file is removed only after Flush has sent its contents.
        originalFile.Delete();
        // Response.End stops the rest of the page lifecycle; in ASP.NET it does this by raising a
        // ThreadAbortException.
        Response.End();
    }



    /// <summary>
    /// Builds the letter from the student row found by StudentID and from fv_main's incident
    /// controls, then writes it to txt_body and refreshes up_office_info. Any control that is not
    /// found contributes an empty string. For drop-downs, the literal "Not Specified" switches that
    /// part of the sentence off or to a fallback.
    /// </summary>
    protected void get_BodyParagraph()
    {
        //Get the StuRefNum
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

        // The StudentID shown on the page is the only key used here; the student's reference
        // number is read from the resulting row.
        string studentIdField = lbl_student_id_data.Text;//from the "Discipline" Details View

        if (studentIdField != "")
        {
            // Rows[0] below requires this lookup to return at least one row for a non-empty ID.
            DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + studentTable + " WHERE StudentID = '" + MySqlHelper.EscapeString(studentIdField) + "'");

            // This local holds the row's reference number and is not used further in this method.
            String pStuRefNum = dtStudent.Rows[0]["StuRefNum"].ToString();
            String studentFirstName = dtStudent.Rows[0]["FirstName"].ToString();
            String studentLastName = dtStudent.Rows[0]["LastName"].ToString();
            String studentName = studentFirstName + " " + studentLastName;

            String studentGender = dtStudent.Rows[0]["Gender"].ToString();

            //Discipline_Incidents
            TextBox txt_date_data = (TextBox)fv_main.FindControl("txt_date");
            string incidentDate = "";
            if (txt_date_data != null)
            {
                incidentDate = txt_date_data.Text;
            }

            DropDownList ddl_incident_location_data = (DropDownList)fv_main.FindControl("ddl_incident_location");
            string incidentLocation = "";
            if (ddl_incident_location_data != null)
            {
                incidentLocation = ddl_incident_location_data.SelectedItem.ToString();
            }

            DropDownList ddl_problem_behavior_data = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
            string problemBehavior = "";
            if (ddl_problem_behavior_data != null)
            {
                problemBehavior = ddl_problem_behavior_data.SelectedItem.ToString();
            }

            DropDownList ddl_action1_data = (DropDownList)fv_main.FindControl("ddl_action1");
            string consequence1 = "";
            if (ddl_action1_data != null)
            {
                consequence1 = ddl_action1_data.SelectedItem.ToString();
            }

            DropDownList ddl_action2_data = (DropDownList)fv_main.FindControl("ddl_action2");
            string consequence2 = "";
            if (ddl_action2_data != null)
            {
                consequence2 = ddl_action2_data.SelectedItem.ToString();
            }

            TextBox txt_removal_length_data = (TextBox)fv_main.FindControl("txt_removal_length");
            string removalLength = "";
            if (txt_removal_length_data != null)
            {
                removalLength = txt_removal_length_data.Text;
            }

            TextBox txt_removal_date_data = (TextBox)fv_main.FindControl("txt_removal_date");
            string removalDate = "";
            if (txt_removal_date_data != null)
            {
                removalDate = txt_removal_date_data.Text;
            }

            TextBox txt_comment1_data = (TextBox)fv_main.FindControl("txt_comment1");
            string officeComments = "";
            // Whitespace-only comments count as none. A real comment is prefixed with "-" so it
            // reads as a dash line under the heading added later.
            if (txt_comment1_data != null && !string.IsNullOrWhiteSpace(txt_comment1_data.Text))
            {
                officeComments = "-" + txt_comment1_data.Text;
            }

            //Determine Gender
            string gender_pronoun = "";
            // All three branches give "child", so the student's gender does not change the
            // wording.
            if (studentGender == "F")
            {
                gender_pronoun = "child";  //daughter
            }
            else if (studentGender == "M")
            {
                gender_pronoun = "child";  //son
            }
            else
            {
                gender_pronoun = "child";  //child
            }

            //Create Administrator's consequence phrase with or without "and" keyword
            string consequenceZTstring = "";
            // The second action is only ever printed inside the consequence sentence, so when
            // consequence1 is "Not Specified" the second action is dropped as well.
            if (consequence2 != "Not Specified")
            {
                consequenceZTstring = " and "+consequence2+".";
            }
            else
            {
                consequenceZTstring = ".";
            }

            //Begin Forming versions of the statement components
            //incident Location
            string incidentLocationPhrase = "";
            // An unspecified location drops the whole clause, and the sentence goes straight to
            // its period.
            if (incidentLocation != "Not Specified")
            {
                incidentLocationPhrase = " which happened in the " + incidentLocation;
            }
            else
            {
                incidentLocationPhrase = "";
            }

            //Consequence 1
            string consequenceString = "";
            if (consequence1 != "Not Specified")
            {
                consequenceString = " The consequence for this violation is " +  consequence1 + consequenceZTstring;
            }
            else
            {
                consequenceString = "";
            }

            // consequence 1 length/date
            string removalLengthString = "";
            // Only the exact strings "0" and "" suppress the removal sentence. Any other text,
            // including a date field left empty, still produces it.
            if (removalLength != ("0") && removalLength != "")
            {

                removalLengthString = " Because of this, your "+gender_pronoun+" will be removed from school for " + removalLength + " day(s) which will officially take effect on " + removalDate + ".";

            }

            // problemBehavior is reused to hold the finished clause. With "Not Specified" the
            // letter falls back to a generic phrase.
            if (problemBehavior != "Not Specified")
            {
                problemBehavior = " was caught participating in " + problemBehavior;
            }
            else
            {
                problemBehavior = " was caught causing issues";
            }


            //End Forming versions of the statement components

            string statement = "This letter is to inform you that on " + incidentDate + ", your " + gender_pronoun + " "
                                            + studentName + problemBehavior + incidentLocationPhrase + "."
                                            + consequenceString + removalLengthString +
                                            " If you have any questions about the situation, " +
                                            "please call me at the number below and I may be able to clarify.";

            string commentEnter = Environment.NewLine;
            string officeString = "";

            // When comments exist they follow the statement after a blank line, with the heading
            // on its own line and the dash-prefixed comment on the next.
            if (officeComments != "")
            {
                string officeCommentsSentence = "Comments from the office: ";
                officeString = officeString + commentEnter + commentEnter;
                officeString += officeCommentsSentence;
                officeString += commentEnter;
                officeString += officeComments;
            }

            string bodyStr =  statement + officeString ;

            txt_body.Text = bodyStr;
            // The panel is refreshed explicitly so the new body text shows after a partial
            // postback.
            up_office_info.Update();
        }
    }

    /// <summary>
    /// Shared click handler for the body-refresh buttons. Only the button with ID "btn_update"
    /// marks the work as finished and sets the working flag true; every other button sets that flag
    /// false. Both paths then rebuild the body.
    /// </summary>
    protected void btn_refresh_body(object sender, EventArgs e)
    {
        Button currentButton = (Button)sender;

        if (currentButton != null)
        {
            if (currentButton.ID == "btn_update")
            {
                //to check whether its coming from set send free comment
                hdn_is_finished.Value = "1";
                hdn_lbox_working_in.Value = "true";
            }
            else
            {
                hdn_lbox_working_in.Value = "false";
            }
        }

        refreshFormalBody();
    }

    protected void refreshFormalBody()
    {
        // The body is cleared first because get_BodyParagraph writes nothing when the student ID
        // is empty, so in that case the box ends up empty rather than stale.
        txt_body.Text = "";

        get_BodyParagraph();
    }

}
