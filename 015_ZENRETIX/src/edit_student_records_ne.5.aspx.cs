/*
 * Builds a printable discipline record and the text of a parent letter for the student shown on
 * the page. The print handler reads the building license details and the values of the controls
 * inside the form view fv_main. It lays them into two iTextSharp tables drawn through one
 * ColumnText rectangle, stamps a bold date blank and a mailing address near the bottom of the
 * page, and sends the finished PDF from a temp file as a download. The refresh handler sets two
 * hidden fields based on the button that was clicked, clears txt_body and rebuilds the letter. The
 * letter combines the student's database row with the same form view fields, then refreshes the
 * up_office_info panel.
 */
using AjaxControlToolkit;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using ZENRETIX.data;
using TelmeLio;
using BririVio;
using System;


using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    /// <summary>
    /// Builds the whole PDF in a temp file and streams it to the browser. The file is read back
    /// only after doc.Close, so the response always carries a finished document.
    /// </summary>
    protected void btn_print_OnClick(object sender, EventArgs e)
    {
        // Lic_Specs.CurrentBuildingSpecs() is called once per field. The city line joins city and
        // state with one space and state and zip with two, so "Salem", "OR" and "97301" become
        // "Salem OR  97301".
        string district_lic_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string district_lic_address = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string district_lic_CityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // Built from the date parts with no zero padding: month 3 and day 5 give "3/5/" followed
        // by the four-digit year.
        string date_printed = (DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year).ToString();
        // Underscore placeholder printed in bold at the right edge in the signature block below.
        string date_blank = "____";

        // doc_title is only the download name in the content-disposition header;
        // disciplinary_letter_title is the text of the first header cell.
        string doc_title = "DisciplineRecord.pdf";
        string disciplinary_letter_title = "Discipline Record";

        //Set Page Size
        var doc = new Document(PageSize.LETTER);

        //Files To Be Created
        var temp_file_name = Path.GetTempFileName();
        // Path.GetTempFileName already creates an empty file, and FileMode.Create truncates and
        // reuses it.
        var temp_file_FileStream = new FileStream(temp_file_name, FileMode.Create);
        // The writer has to be bound to the document and stream before doc.Open, or nothing is
        // written to the file.
        var docWriter = PdfWriter.GetInstance(doc, temp_file_FileStream);

        //Open for Addins
        doc.Open();

        // The same direct-content canvas backs the ColumnText and the text drawn later. rect is
        // the letter page, 612 by 792 points.
        var directContent = docWriter.DirectContent;
        var rect = doc.PageSize;

        //Font Controls
        Font body = FontFactory.GetFont("Times-Roman", 10, (int)Font.NORMAL);
        Font table_cell = FontFactory.GetFont("Times-Roman", 9, (int)Font.NORMAL);

        //Horizontal Lines
        var line = new LineSeparator() { Offset = -6f };

        //Address
        string name_address = lbl_contact_full_name.Text;
        // Address lines come from labels outside the form view and are drawn at the foot of the
        // page, not inside the tables.
        string add1_address = lbl_contact_address1.Text;
        string add2_address = lbl_contact_address2.Text;
        string add3_address = lbl_contact_addressCSZ.Text;

        // One ColumnText holds both tables, so their position is set by the single rectangle
        // below.
        ColumnText column = new ColumnText(directContent);

        // On a letter page this is x 30 to 582 and y 65 to 762. Its bottom edge is the same height
        // as the first address line drawn later.
        column.SetSimpleColumn(30, rect.GetBottom(65), rect.GetRight(30), rect.GetTop(30));

        // Three-column header table filled row by row, left to right: 12 cells make 4 rows. Rows
        // one to three carry the title, district name and print date, then the address, then
        // city/state/zip in the middle column. Row four is an all-blank spacer.
        PdfPTable table = new PdfPTable(3);

        // Full width of the column rectangle, 552 points here.
        table.WidthPercentage = 100;

        // This one cell object is reused for every cell in both tables. Only its phrase changes
        // between AddCell calls, so all cells keep this border 0 and colspan 1.
        PdfPCell cell = new PdfPCell(new Phrase(disciplinary_letter_title, body));
        cell.Colspan = 1;
        cell.Border = 0;
        table.AddCell(cell);

        cell.Phrase = new Phrase(district_lic_name, body);
        table.AddCell(cell);

        cell.Phrase = new Phrase(date_printed, body);
        table.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        table.AddCell(cell);

        cell.Phrase = new Phrase(district_lic_address, body);
        table.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        table.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        table.AddCell(cell);

        cell.Phrase = new Phrase(district_lic_CityStateZip, body);
        table.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        table.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        table.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        table.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        table.AddCell(cell);

        // Two-column body: each label text goes in the left column and its value in the right. A
        // row lines up only when cells are added in label/value pairs.
        PdfPTable tablebody = new PdfPTable(2);

        tablebody.WidthPercentage = 100;

        //discipline_record
        var ph_date = (Label)fv_main.FindControl("lbl_date");
        var ph_date_data = (TextBox)fv_main.FindControl("txt_date");
        var ph_time_data = (TextBox)fv_main.FindControl("txt_time");

        var ph_behavior_incident_number = (Label)fv_main.FindControl("lbl_behavior_incident_number");
        var ph_behavior_incident_number_data = (TextBox)fv_main.FindControl("txt_behavior_incident_number");

        var ph_perpertrator_or_victim = (Label)fv_main.FindControl("lbl_perpetrator_or_victim");
        var ddl_perpertrator_or_victim = (DropDownList)fv_main.FindControl("ddl_perpetrator_or_victim");
        // Only the value "V" prints "Victim"; any other selected value, including an empty one,
        // prints the default text as written.
        string ddl_perpertrator_or_victim_data = "Perpertrator";
        if (ddl_perpertrator_or_victim.SelectedValue == "V") { ddl_perpertrator_or_victim_data = "Victim"; }

        var ph_referred_by = (Label)fv_main.FindControl("lbl_referred_by");
        var ph_referred_by_data = (TextBox)fv_main.FindControl("txt_referred_by");

        var ph_incident_location_school = (Label)fv_main.FindControl("lbl_incident_location_school");
        var ddl_incident_location_school = (DropDownList)fv_main.FindControl("ddl_incident_location_school");

        var ph_incident_location = (Label)fv_main.FindControl("lbl_incident_location");
        var ddl_incident_location_data = (DropDownList)fv_main.FindControl("ddl_incident_location");

        var ph_location_by = (Label)fv_main.FindControl("lbl_location_by");
        var ph_location_by_data = (TextBox)fv_main.FindControl("txt_location_by");

        var ph_problem_behavior = (Label)fv_main.FindControl("lbl_problem_behavior");
        var ddl_problem_behavior_data = (DropDownList)fv_main.FindControl("ddl_problem_behavior");

        var ph_weapon = (Label)fv_main.FindControl("lbl_weapon");
        var ddl_weapon_data = (DropDownList)fv_main.FindControl("ddl_weapon");

        var ph_gun_free_school_violation = (Label)fv_main.FindControl("lbl_gun_free_school_violation");
        // Each checkbox below is turned into "Yes" or "No" text for its row with the same pattern.
        var ddl_gun_free_school_violation_data = (CheckBox)fv_main.FindControl("cb_gun_free_school_violation");
        string ddl_gun_free_school_violation_value = "No";
        if (ddl_gun_free_school_violation_data.Checked) { ddl_gun_free_school_violation_value = "Yes"; }

        var ph_homicide_indicator = (Label)fv_main.FindControl("lbl_homicide_indicator");
        var ddl_homicide_indicator_data = (CheckBox)fv_main.FindControl("cb_homicide_indicator");
        string ddl_homicide_indicator_data_value = "No";
        if (ddl_homicide_indicator_data.Checked) { ddl_homicide_indicator_data_value = "Yes"; }

        var ph_shooting_indicator = (Label)fv_main.FindControl("lbl_shooting_indicator");
        var ddl_shooting_indicator_data = (CheckBox)fv_main.FindControl("cb_shooting_indicator");
        string ddl_shooting_indicator_data_value = "No";
        if (ddl_shooting_indicator_data.Checked) { ddl_shooting_indicator_data_value = "Yes"; }

        var ph_serious_bodily_injury = (Label)fv_main.FindControl("lbl_serious_bodily_injury");
        var ddl_serious_bodily_injury_data = (CheckBox)fv_main.FindControl("cb_serious_bodily_injury");
        string ddl_serious_bodily_injury_data_value = "No";
        if (ddl_serious_bodily_injury_data.Checked) { ddl_serious_bodily_injury_data_value = "Yes"; }

        var ph_referral_to_law_enforcement = (Label)fv_main.FindControl("lbl_referral_to_law_enforcement");
        var ddl_referral_to_law_enforcement_data = (CheckBox)fv_main.FindControl("cb_referral_to_law_enforcement");
        string ddl_referral_to_law_enforcement_data_value = "No";
        if (ddl_referral_to_law_enforcement_data.Checked) { ddl_referral_to_law_enforcement_data_value = "Yes"; }

        var ph_school_related_arrest_indicator = (Label)fv_main.FindControl("lbl_school_related_arrest_indicator");
        var ddl_school_related_arrest_indicator_data = (CheckBox)fv_main.FindControl("cb_school_related_arrest_indicator");
        string ddl_school_related_arrest_indicator_data_value = "No";
        if (ddl_school_related_arrest_indicator_data.Checked) { ddl_school_related_arrest_indicator_data_value = "Yes"; }

        var ph_unilateral_removal = (Label)fv_main.FindControl("lbl_unilateral_removal");
        var unilateral_removal = (DropDownList)fv_main.FindControl("ddl_unilateral_removal");

        var ph_unilateral_removal_2 = (Label)fv_main.FindControl("lbl_unilateral_removal_2");
        var unilateral_removal_2 = (DropDownList)fv_main.FindControl("ddl_unilateral_removal_2");

        var ph_emergency_exclusion_reason_1 = (Label)fv_main.FindControl("lbl_emergency_exclusion_reason_1");
        var emergency_exclusion_reason_1 = (DropDownList)fv_main.FindControl("ddl_emergency_exclusion_reason_1");
        var ph_emergency_exclusion_reason_2 = (Label)fv_main.FindControl("lbl_emergency_exclusion_reason_2");
        var emergency_exclusion_reason_2 = (DropDownList)fv_main.FindControl("ddl_emergency_exclusion_reason_2");

        var ph_expulsion_modified = (Label)fv_main.FindControl("lbl_expulsion_modified");
        var ddl_expulsion_modified_data = (CheckBox)fv_main.FindControl("cb_expulsion_modified");
        string ddl_expulsion_modified_data_value = "No";
        if (ddl_expulsion_modified_data.Checked) { ddl_expulsion_modified_data_value = "Yes"; }


        var ph_expulsion_modified_2 = (Label)fv_main.FindControl("lbl_expulsion_modified_2");
        var ddl_expulsion_modified_data_2 = (CheckBox)fv_main.FindControl("cb_expulsion_modified_2");
        string ddl_expulsion_modified_data_value_2 = "No";
        if (ddl_expulsion_modified_data_2.Checked) { ddl_expulsion_modified_data_value_2 = "Yes"; }

        var ph_alternative_placement = (Label)fv_main.FindControl("lbl_alternative_placement");
        var ddl_alternative_placement_data = (CheckBox)fv_main.FindControl("cb_alternative_placement");
        string ddl_alternative_placement_data_value = "No";
        if (ddl_alternative_placement_data.Checked) { ddl_alternative_placement_data_value = "Yes"; }

        var ph_action1 = (Label)fv_main.FindControl("lbl_action1");
        var ddl_action1_data = (DropDownList)fv_main.FindControl("ddl_action1");

        var ph_removal_length = (Label)fv_main.FindControl("lbl_removal_length");
        var ph_removal_length_data = (TextBox)fv_main.FindControl("txt_removal_length");

        var ph_action_date = (Label)fv_main.FindControl("lbl_action_date");
        var ph_action_date_data = (TextBox)fv_main.FindControl("txt_action_date");

        var ph_action_completed_date = (Label)fv_main.FindControl("lbl_action_completed_date");
        var ph_action_completed_date_data = (TextBox)fv_main.FindControl("txt_action_completed_date");

        var ph_action2 = (Label)fv_main.FindControl("lbl_action2");
        var ddl_action2_data = (DropDownList)fv_main.FindControl("ddl_action2");

        var ph_removal_length2 = (Label)fv_main.FindControl("lbl_removal_length2");
        var ph_removal_length_data2 = (TextBox)fv_main.FindControl("txt_removal_length2");

        var ph_action_date2 = (Label)fv_main.FindControl("lbl_action_date2");
        var ph_action_date_data2 = (TextBox)fv_main.FindControl("txt_action_date2");

        var ph_action_completed_date2 = (Label)fv_main.FindControl("lbl_action_completed_date2");
        var ph_action_completed_date_data2 = (TextBox)fv_main.FindControl("txt_action_completed_date2");

        var ph_comment1 = (Label)fv_main.FindControl("lbl_comment1");
        // Unlike the other lookups, the comment box is searched through fv_main.Row.
        var ph_comment1_data = (TextBox)fv_main.Row.FindControl("txt_comment1");

        // First row pairs the student name label with its value, followed by an all-blank row as a
        // spacer.
        cell.Phrase = new Phrase(lbl_student_name.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(lbl_student_name_data.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase("", body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_date.Text, body);
        tablebody.AddCell(cell);

        // Date and time share one cell with a single space between them, so a date text followed
        // by "10:30 AM" prints as one value.
        string ph_date_combined = ph_date_data.Text + " " + ph_time_data.Text;
        cell.Phrase = new Phrase(ph_date_combined, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_behavior_incident_number.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_behavior_incident_number_data.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_perpertrator_or_victim.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_perpertrator_or_victim_data, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_referred_by.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_referred_by_data.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_incident_location.Text, body);
        tablebody.AddCell(cell);

        // Prints the visible item text rather than the stored value. This needs the list to have a
        // selected item.
        cell.Phrase = new Phrase(ddl_incident_location_data.SelectedItem.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_location_by.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_location_by_data.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_problem_behavior.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_problem_behavior_data.SelectedItem.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_weapon.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_weapon_data.SelectedItem.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_gun_free_school_violation.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_gun_free_school_violation_value, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_homicide_indicator.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_homicide_indicator_data_value, body);
        tablebody.AddCell(cell);


        cell.Phrase = new Phrase(ph_shooting_indicator.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_shooting_indicator_data_value, body);
        tablebody.AddCell(cell);


        cell.Phrase = new Phrase(ph_serious_bodily_injury.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_serious_bodily_injury_data_value, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_referral_to_law_enforcement.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_referral_to_law_enforcement_data_value, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_school_related_arrest_indicator.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ddl_school_related_arrest_indicator_data_value, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_unilateral_removal.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(unilateral_removal.SelectedItem.Text, body);

        cell.Phrase = new Phrase(ph_unilateral_removal_2.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(unilateral_removal_2.SelectedItem.Text, body);

        // Exclusion reason rows are added only when the first action's selected value is "2010".
        // For any other value the table goes straight on to the expulsion rows.
        if (ddl_action1_data.SelectedValue == "2010")
        {
            cell.Phrase = new Phrase(ph_emergency_exclusion_reason_1.Text, body);
            tablebody.AddCell(cell);
            cell.Phrase = new Phrase(emergency_exclusion_reason_1.SelectedItem.Text, body);
            cell.Phrase = new Phrase(ph_emergency_exclusion_reason_1.Text, body);
            tablebody.AddCell(cell);
            cell.Phrase = new Phrase(emergency_exclusion_reason_2.SelectedItem.Text, body);
        }

        cell.Phrase = new Phrase(ph_expulsion_modified.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ddl_expulsion_modified_data_value, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_expulsion_modified_2.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ddl_expulsion_modified_data_value_2, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_alternative_placement.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ddl_alternative_placement_data_value, body);
        tablebody.AddCell(cell);

        // The first action's block: the action text, removal length, action date and completed
        // date, each as a label/value row. The second action repeats the same four rows.
        cell.Phrase = new Phrase(ph_action1.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ddl_action1_data.SelectedItem.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_removal_length.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ph_removal_length_data.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_action_date.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ph_action_date_data.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_action_completed_date.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ph_action_completed_date_data.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_action2.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ddl_action2_data.SelectedItem.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_removal_length2.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ph_removal_length_data2.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_action_date2.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ph_action_date_data2.Text, body);
        tablebody.AddCell(cell);

        cell.Phrase = new Phrase(ph_action_completed_date2.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ph_action_completed_date_data2.Text, body);
        tablebody.AddCell(cell);

        // Last body row holds the office comment exactly as typed.
        cell.Phrase = new Phrase(ph_comment1.Text, body);
        tablebody.AddCell(cell);
        cell.Phrase = new Phrase(ph_comment1_data.Text, body);
        tablebody.AddCell(cell);

        // Header table, a blank line, the body table and another blank line are queued in this
        // order. Go lays them out top-down inside the rectangle.
        column.AddElement(table);
        column.AddElement(new Paragraph("\n"));
        column.AddElement(tablebody);
        column.AddElement(new Paragraph("\n"));

        //Process Lines of the document
        column.Go();



        //Add Signature Block
        float fontSize = 10f;

        // Times-Roman with CP1252 encoding, not embedded, used for the address label; the bold
        // face below is used only for the date blank.
        BaseFont bf = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
        PdfContentByte cb = docWriter.DirectContent;

        BaseFont sb = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, false);
        cb.BeginText();
        cb.SetFontAndSize(sb, fontSize);
        // GetRight(0) is the page's right edge at 612, so the placeholder ends flush with the
        // edge, at 235 points above the bottom.
        cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, date_blank, rect.GetRight(0), rect.GetBottom(235), 0);
        cb.EndText();

        //Add Address Label
        directContent.BeginText();
        directContent.SetFontAndSize(bf, fontSize);
        // Address lines start at x 90 and step down by 10 points from y 65.
        directContent.ShowTextAligned(PdfContentByte.ALIGN_LEFT, name_address, rect.GetLeft(90), rect.GetBottom(65), 0);
        directContent.ShowTextAligned(PdfContentByte.ALIGN_LEFT, add1_address, rect.GetLeft(90), rect.GetBottom(55), 0);
        if (add2_address.Length > 0)
        {
            directContent.ShowTextAligned(PdfContentByte.ALIGN_LEFT, add2_address, rect.GetLeft(90), rect.GetBottom(45), 0);
            directContent.ShowTextAligned(PdfContentByte.ALIGN_LEFT, add3_address, rect.GetLeft(90), rect.GetBottom(35), 0);
        }
        else
        {
            directContent.ShowTextAligned(PdfContentByte.ALIGN_LEFT, add3_address, rect.GetLeft(90), rect.GetBottom(45), 0);
        }

        directContent.EndText();


        doc.NewPage();

        // Close finishes the PDF in the temp file; the file must not be read before this.
        doc.Close();
        FileInfo file = new FileInfo(temp_file_name);
        // Clearing drops any buffered page markup so only the PDF bytes are sent. The header makes
        // the browser save the response as DisciplineRecord.pdf.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + doc_title);
        Response.ContentType = "application/pdf";
        Response.WriteFile(file.FullName);
        Response.Flush();
        // The temp file is deleted after the flush has sent it. Response.End then stops the rest
        // of the page's processing.
        file.Delete();
        Response.End();
    }

    /// <summary>
    /// Writes the parent letter into txt_body. It runs only when lbl_student_id_data holds a number
    /// that parses as a long; otherwise txt_body is left untouched. It expects the query to return
    /// at least one row, because it reads Rows[0] directly.
    /// </summary>
    protected void get_BodyParagraph()
    {
        //config database vars
        string SchoolYearTable = SqlTableDefinitions.GetAYearTablename("Students");
        string student_id = lbl_student_id_data.Text;

        //local vars
        long student_id_value;
        if (student_id != "" && long.TryParse(student_id, out student_id_value))
        {

            //run get
            DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + SchoolYearTable + " WHERE StudentID = " + student_id_value);

            // Only the name and Gender columns feed the letter below.
            string ref_num = dtbl.Rows[0]["StuRefNum"].ToString();
            string first_name = dtbl.Rows[0]["FirstName"].ToString();
            string last_name = dtbl.Rows[0]["LastName"].ToString();
            string full_name = first_name + " " + last_name;
            string gender = dtbl.Rows[0]["Gender"].ToString();

            // Unlike the print path, every lookup here is null-checked, so a missing control just
            // leaves its text empty.
            var date_data = (TextBox)fv_main.FindControl("txt_date");
            string date_string = "";
            if (date_data != null) { date_string = date_data.Text; }

            var ddl_incident_location_data = (DropDownList)fv_main.FindControl("ddl_incident_location");
            string incident_location_string = "";
            if (ddl_incident_location_data != null) { incident_location_string = ddl_incident_location_data.SelectedItem.ToString(); }


            var ddl_problem_behavior_data = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
            string problem_behavior_string = "";
            if (ddl_problem_behavior_data != null) { problem_behavior_string = ddl_problem_behavior_data.SelectedItem.ToString(); }

            var ddl_action_data = (DropDownList)fv_main.FindControl("ddl_action1");
            string action_string = "";
            if (ddl_action_data != null) { action_string = ddl_action_data.SelectedItem.ToString(); }

            var ddl_action_data2 = (DropDownList)fv_main.FindControl("ddl_action2");
            string action_string2 = "";
            if (ddl_action_data2 != null) { action_string2 = ddl_action_data2.SelectedItem.ToString(); }


            var removal_length_data = (TextBox)fv_main.FindControl("txt_removal_length");
            string removal_length_string = "";
            if (removal_length_data != null) { removal_length_string = removal_length_data.Text; }

            var action_date_data = (TextBox)fv_main.FindControl("txt_action_date");
            string action_date_string = "";
            if (action_date_data != null) { action_date_string = action_date_data.Text; }

            // The comment gets a leading "-" and is kept only when it has non-whitespace text;
            // otherwise the comments block is omitted.
            var comment_1_data = (TextBox)fv_main.Row.FindControl("txt_comment1");
            string comment_1_string = "";
            if (comment_1_data != null && !string.IsNullOrWhiteSpace(comment_1_data.Text)) { comment_1_string = "-" + comment_1_data.Text; }


            // Every gender branch sets the same word, so the letter says "your child" whatever the
            // Gender column holds.
            string pronoun = "";
            if (gender == "F")
            {
                pronoun = "child";
            }
            else if (gender == "M")
            {
                pronoun = "child";
            }
            else
            {
                pronoun = "child";
            }

            string action_string_tmp = "";
            // "Not Specified" is treated as no selection. With a second action of "Suspension",
            // the tail is " and Suspension."; without one it is only ".".
            if (action_string2 != "Not Specified") { action_string_tmp = " and " + action_string2 + "."; }
            else { action_string_tmp = "."; }

            string incident_location_string_tmp = "";
            // A location adds " which happened in the <location>."; with "Not Specified" the
            // sentence just ends with a period.
            if (incident_location_string != "Not Specified") { incident_location_string_tmp = " which happened in the " + incident_location_string + "."; }
            else { incident_location_string_tmp = "."; }

            string problem_behavior_string_combined = "";
            // The consequence sentence depends on the first action alone. If it is "Not
            // Specified", the second action is left out too. With "Detention" and no second action
            // it reads " The consequence for this violation is Detention."
            if (action_string != "Not Specified") { problem_behavior_string_combined = " The consequence for this violation is " + action_string + action_string_tmp; }
            else { problem_behavior_string_combined = ""; }

            string last_day_string = "";
            // Added only when the length is neither "0" nor empty. A length of "3" gives
            // "...removed from school for 3 day(s) which will officially take effect on " followed
            // by the action date text.
            if (removal_length_string != "0" && removal_length_string != "") { last_day_string = " Because of this, your " + pronoun + " will be removed from school for " + removal_length_string + " day(s) which will officially take effect on " + action_date_string + "."; }

            // This reassigns problem_behavior_string to the sentence fragment, so from here on the
            // variable holds the phrase, not the list text.
            if (problem_behavior_string != "Not Specified") { problem_behavior_string = " was caught participating in " + problem_behavior_string; }
            else { problem_behavior_string = " was caught causing issues"; }

            // For example: "This letter is to inform you that on <date>, your child <name> was
            // caught participating in <behavior> which happened in the <location>."
            string body_part1 = "This letter is to inform you that on " + date_string + ", your " + pronoun + " " + full_name + problem_behavior_string + incident_location_string_tmp;
            string body_part3 = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";

            string active_line_returns = Environment.NewLine;

            string body_part2_3 = "";
            // Comments start two line breaks below the text, then the header, one line break, and
            // the "-" prefixed comment.
            if (comment_1_string != "")
            {
                string comment_header = "Comments from the office: ";
                body_part2_3 += active_line_returns + active_line_returns;
                body_part2_3 += comment_header;
                body_part2_3 += active_line_returns;
                body_part2_3 += comment_1_string;

            }

            // Order is opening sentence, consequence, removal notice, contact sentence, then the
            // comments block.
            string letter_txt = "" + body_part1 + problem_behavior_string_combined + last_day_string + body_part3 + body_part2_3;
            txt_body.Text = letter_txt;
            // Asks the up_office_info update panel to re-render so the new text reaches the
            // browser on a partial postback.
            up_office_info.Update();
        }
    }



    /// <summary>
    /// Any button wired to this handler rebuilds the letter. Only the button with ID "btn_update"
    /// sets hdn_is_finished to "1" and the working flag to "true". Other buttons set the flag to
    /// "false" and leave hdn_is_finished unchanged.
    /// </summary>
    protected void btn_refresh_body(object sender, EventArgs e)
    {
        // The cast throws if sender is not a Button; the null check only covers a null sender.
        var selected_button = (Button)sender;
        if (selected_button != null)
        {
            if (selected_button.ID == "btn_update") { hdn_is_finished.Value = "1"; hdn_lbox_working_in.Value = "true"; }
            else { hdn_lbox_working_in.Value = "false"; }
        }
        refreshFormalBody();
    }

    /// <summary>
    /// Clearing first means that if get_BodyParagraph skips its work because the student id is bad,
    /// the box ends up empty instead of showing an earlier letter.
    /// </summary>
    protected void refreshFormalBody()
    {
        txt_body.Text = "";
        get_BodyParagraph();
    }

}
