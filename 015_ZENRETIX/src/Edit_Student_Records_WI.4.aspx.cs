/*
 * Turns the discipline form into two outputs: a PDF record sent to the browser as a download, and
 * a plain-text letter body written into txt_body. The print handler reads labels and inputs out of
 * fv_main with FindControl, lays them into a header table and a label/value table, draws the
 * return address at the page foot, then streams the temp file and deletes it. The refresh handler
 * sets the hidden flags by button, clears txt_body and rebuilds it from the Students row matching
 * lbl_student_id_data plus the current form selections. Both paths require fv_main to be showing a
 * template that has every control ID they look up.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page
{
    /// <summary>
    /// Set to "1" only when btn_update triggers btn_refresh_body; nothing in this class sets it
    /// back.
    /// </summary>
    protected HiddenField hdn_is_finished;
    /// <summary>
    /// Holds "true" after btn_update and "false" after any other button routed to btn_refresh_body.
    /// </summary>
    protected HiddenField hdn_lbox_working_in;
    /// <summary>
    /// These four labels supply the return-address lines drawn near the bottom-left of the PDF;
    /// address2 may be empty, which moves the city/state/zip line up.
    /// </summary>
    protected Label lbl_contact_full_name;
    protected Label lbl_contact_address1;
    protected Label lbl_contact_address2;
    protected Label lbl_contact_addressCSZ;

    /// <summary>
    /// Its text must parse as a long for get_BodyParagraph to query the student; otherwise the
    /// letter body stays empty.
    /// </summary>
    protected Label lbl_student_id_data;
    protected Label lbl_student_name;
    protected Label lbl_student_name_data;
    /// <summary>
    /// Source of every record field used in both the PDF and the letter body, found by control ID
    /// at click time.
    /// </summary>
    protected FormView fv_main;
    /// <summary>
    /// Refreshed explicitly after the letter body is rebuilt, so the new txt_body text goes back in
    /// a partial postback.
    /// </summary>
    protected UpdatePanel up_office_info;

    /// <summary>
    /// Receives the composed letter; refreshFormalBody clears it before each rebuild.
    /// </summary>
    protected TextBox txt_body;

    /// <summary>
    /// Builds the whole PDF in one pass: header table, record table, fixed-position text, then
    /// sends it as "DisciplineRecord.pdf" and ends the response.
    /// </summary>
    protected void btn_print_OnClick(object sender, EventArgs e)
    {
        // City, state and zip are joined with one space and then two, so city "Town", state "ST",
        // zip "12345" gives "Town ST  12345".
        string districtName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string districtStreetAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string districtCSZ = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // A stored year N becomes "N-(N+1)". A missing session value converts to 0 and gives
        // "0-1".
        string currentSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
        // Month, day and year are not zero-padded, so month 3, day 5 gives "3/5/" followed by the
        // four-digit year.
        string currentDateStr = (DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString());

        string disciplineRecordDownloadfilename = "DisciplineRecord.pdf";

        string disciplineRecordHeaderText = "Discipline Record";

        Document thedocument = new Document(iTextSharp.text.PageSize.LETTER);

        // GetTempFileName creates an empty file; FileMode.Create below truncates and reuses it.
        // The same path is deleted after the response is flushed.
        string filename = System.IO.Path.GetTempFileName();

        FileStream fs = new FileStream(filename, FileMode.Create);
        // The writer must be bound before Open, and the document must be open before any content
        // is added.
        PdfWriter writer = PdfWriter.GetInstance(thedocument, fs);
        thedocument.Open();

        // This direct-content layer is shared by the ColumnText layout and the hand-placed
        // return-address text below.
        PdfContentByte cb = writer.DirectContent;

        //the content stuff
        iTextSharp.text.Rectangle page = thedocument.PageSize;
        // Both tables use the 10-point face; the 9-point one is created but not applied to any
        // phrase here.
        iTextSharp.text.Font normalFontStyle = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 10, iTextSharp.text.Font.NORMAL);
        iTextSharp.text.Font smallFontStyle = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 9, iTextSharp.text.Font.NORMAL);

        LineSeparator lineSeperator = new iTextSharp.text.pdf.draw.LineSeparator();
        lineSeperator.Offset = -6f;

        string returnaddress_row0 = lbl_contact_full_name.Text;
        string returnaddress_row1 = lbl_contact_address1.Text;
        string returnaddress_row2 = lbl_contact_address2.Text;
        string returnaddress_row3 = lbl_contact_addressCSZ.Text;

        //Make Table for header
        ColumnText ct = new ColumnText(cb);
        // On a LETTER page (612 x 792 points) this column spans x 30 to 582 and y 65 to 762.
        // Everything added to ct is laid out top-down inside that rectangle only.
        ct.SetSimpleColumn(30, page.GetBottom(65), page.GetRight(30), page.GetTop(30));
        // The three columns are filled left to right. The twelve cells below form four rows: title
        // | district name | date, blank | street | blank, blank | city-state-zip | blank, and a
        // blank spacer row. This keeps the district block in the middle column.
        PdfPTable headertable = new PdfPTable(3);
        headertable.WidthPercentage = 100;

        PdfPCell headercell;
        {
            // One borderless cell object is reused throughout. Only its Phrase changes before each
            // AddCell, so every cell in both tables keeps Border 0 and Colspan 1.
            headercell = new PdfPCell(new Phrase(disciplineRecordHeaderText, normalFontStyle));
            headercell.Colspan = 1;
            headercell.Border = 0;
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase(districtName, normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase(currentDateStr, normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase("", normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase(districtStreetAddress, normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase("", normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase("", normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase(districtCSZ, normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase("", normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase("", normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase("", normalFontStyle);
            headertable.AddCell(headercell);

            headercell.Phrase = new Phrase("", normalFontStyle);
            headertable.AddCell(headercell);

        }

        //Creat table for labeled data
        PdfPTable studentTable = new PdfPTable(2);
        studentTable.WidthPercentage = 100;

        Label date_label;
        TextBox date_textbox;

        Label time_label;
        TextBox time_textbox;

        Label behaviorIncidentNumber_label;
        TextBox behaviorIncidentNumber_textbox;

        Label referralBy_label;
        TextBox referralBy_textbox;

        Label incidentLocation_label;
        DropDownList incidentLocation_ddl;

        Label locatedBy_label;
        TextBox locatedBy_textbox;

        Label problemBehavior_label;
        DropDownList problemBehavior_ddl;

        Label seriousBodilyInjury_label;
        CheckBox isSBI_cb;
        // The Yes/No strings default to "No" and flip only when the matching checkbox is checked.
        string isSBI_str = "No";

        Label weapon_label;
        DropDownList weapon_ddl;

        Label actionOne_label;
        DropDownList actionOne_ddl;

        Label actionOne_Length_label;
        TextBox actionOne_Length_textbox;

        Label actionOne_ActualLength_label;
        TextBox actionOne_ActualLength_textbox;

        Label actionOne_Date_label;
        TextBox actionOne_Date_textbox;

        Label actionOne_completetionDate_label;
        TextBox actionOne_completeDate_textbox;

        Label actionOne_ModifiedTerm_label;
        DropDownList actionOne_ModifiedTerm_ddl;

        Label actionOne_EarlyReinstatement_label;
        CheckBox actionOne_EarlyReinstatement_cb;
        string actionOne_EarlyReinstatement_Str = "No";

        Label actionTwo_label;
        DropDownList actionTwo_ddl;

        Label actionTwo_Length_label;
        TextBox actionTwo_Length_textbox;

        Label actionTwo_ActualLength_label;
        TextBox actionTwo_ActualLength_textbox;

        Label actionTwo_Date_label;
        TextBox actionTwo_Date_textbox;

        Label actionTwo_completetionDate_label;
        TextBox actionTwo_completeDate_textbox;

        Label actionTwo_ModifiedTerm_label;
        DropDownList actionTwo_ModifiedTerm_ddl;

        Label actionTwo_EarlyReinstatement_label;
        CheckBox actionTwo_EarlyReinstatement_cb;
        string actionTwo_EarlyReinstatement_Str = "No";

        Label comment1_label;
        TextBox comment1_textbox;
        {
            //student name
            PdfPCell studentTableCell = headercell;
            studentTableCell.Phrase = new Phrase(lbl_student_name.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(lbl_student_name_data.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            // FindControl returns null when the FormView's current template lacks the ID. Every
            // .Text or .SelectedItem read below then throws, so all these IDs must exist in the
            // displayed template.
            date_label = (Label)fv_main.FindControl("lbl_date");
            date_textbox = (TextBox)fv_main.FindControl("txt_date");

            studentTableCell.Phrase = new Phrase("", normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase("", normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(date_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            time_label = (Label)fv_main.FindControl("lbl_time");
            time_textbox = (TextBox)fv_main.FindControl("txt_time");

            // Date and time share one value cell, joined by a single space.
            studentTableCell.Phrase = new Phrase(date_textbox.Text + " " + time_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            behaviorIncidentNumber_label = (Label)fv_main.FindControl("lbl_behavior_incident_number");
            behaviorIncidentNumber_textbox = (TextBox)fv_main.FindControl("txt_behavior_incident_number");

            studentTableCell.Phrase = new Phrase(behaviorIncidentNumber_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(behaviorIncidentNumber_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            referralBy_label = (Label)fv_main.FindControl("lbl_referred_by");
            referralBy_textbox = (TextBox)fv_main.FindControl("txt_referred_by");

            studentTableCell.Phrase = new Phrase(referralBy_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(referralBy_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            incidentLocation_label = (Label)fv_main.FindControl("lbl_incident_location");
            incidentLocation_ddl = (DropDownList)fv_main.FindControl("ddl_incident_location");

            studentTableCell.Phrase = new Phrase(incidentLocation_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            // SelectedItem is null for a list with no items, so each dropdown read here needs at
            // least one item bound.
            studentTableCell.Phrase = new Phrase(incidentLocation_ddl.SelectedItem.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            locatedBy_label = (Label)fv_main.FindControl("lbl_location_by");
            locatedBy_textbox = (TextBox)fv_main.FindControl("txt_location_by");

            studentTableCell.Phrase = new Phrase(locatedBy_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(locatedBy_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            problemBehavior_label = (Label)fv_main.FindControl("lbl_problem_behavior");
            problemBehavior_ddl = (DropDownList)fv_main.FindControl("ddl_problem_behavior");

            studentTableCell.Phrase = new Phrase(problemBehavior_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(problemBehavior_ddl.SelectedItem.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            seriousBodilyInjury_label = (Label)fv_main.FindControl("lbl_serious_bodily_injury");
            isSBI_cb = (CheckBox)fv_main.FindControl("cb_serious_bodily_injury");
            isSBI_str = "No";
            // The checkbox state is printed as text because the table holds only phrases.
            if (isSBI_cb.Checked)
            {
                isSBI_str = "Yes";
            }   

            studentTableCell.Phrase = new Phrase(seriousBodilyInjury_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(isSBI_str, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            weapon_label = (Label)fv_main.FindControl("lbl_weapon");
            weapon_ddl = (DropDownList)fv_main.FindControl("ddl_weapon");

            studentTableCell.Phrase = new Phrase(weapon_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(weapon_ddl.SelectedItem.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            actionOne_label = (Label)fv_main.FindControl("lbl_action1");
            actionOne_ddl = (DropDownList)fv_main.FindControl("ddl_action1");

            studentTableCell.Phrase = new Phrase(actionOne_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionOne_ddl.SelectedItem.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            // Both action groups' controls are looked up first, then written out. The print order
            // is action, planned length, actual length, removal date, completion date, early
            // reinstatement, modified term, which differs from the lookup order.
            actionOne_Length_label = (Label)fv_main.FindControl("lbl_removal_length_1");
            actionOne_Length_textbox = (TextBox)fv_main.FindControl("txt_removal_length_1");

            actionOne_ActualLength_label = (Label)fv_main.FindControl("lbl_actual_removal_length_1");
            actionOne_ActualLength_textbox = (TextBox)fv_main.FindControl("txt_actual_removal_length_1");

            actionOne_Date_label = (Label)fv_main.FindControl("lbl_removal_date_1");
            actionOne_Date_textbox = (TextBox)fv_main.FindControl("txt_removal_date_1");

            actionOne_completetionDate_label = (Label)fv_main.FindControl("lbl_action_completed_date_1");
            actionOne_completeDate_textbox = (TextBox)fv_main.FindControl("txt_action_completed_date_1");

            actionOne_ModifiedTerm_label = (Label)fv_main.FindControl("lbl_modified_term_1");
            actionOne_ModifiedTerm_ddl = (DropDownList)fv_main.FindControl("ddl_modified_term_1");

            actionOne_EarlyReinstatement_label = (Label)fv_main.FindControl("lbl_early_reinstatement_condition_1");
            actionOne_EarlyReinstatement_cb = (CheckBox)fv_main.FindControl("cb_early_reinstatement_condition_1");
            // Reset to "No" before the check, matching the default given at declaration.
            actionOne_EarlyReinstatement_Str = "No";
            if (actionOne_EarlyReinstatement_cb.Checked)
            {
                actionOne_EarlyReinstatement_Str = "Yes";
            }

            actionTwo_label = (Label)fv_main.FindControl("lbl_action2");
            actionTwo_ddl = (DropDownList)fv_main.FindControl("ddl_action2");

            actionTwo_Length_label = (Label)fv_main.FindControl("lbl_removal_length_2");
            actionTwo_Length_textbox = (TextBox)fv_main.FindControl("txt_removal_length_2");

            actionTwo_ActualLength_label = (Label)fv_main.FindControl("lbl_actual_removal_length_2");
            actionTwo_ActualLength_textbox = (TextBox)fv_main.FindControl("txt_actual_removal_length_2");

            actionTwo_Date_label = (Label)fv_main.FindControl("lbl_removal_date_2");
            actionTwo_Date_textbox = (TextBox)fv_main.FindControl("txt_removal_date_2");

            actionTwo_completetionDate_label = (Label)fv_main.FindControl("lbl_action_completed_date_2");
            actionTwo_completeDate_textbox = (TextBox)fv_main.FindControl("txt_action_completed_date_2");

            actionTwo_ModifiedTerm_label = (Label)fv_main.FindControl("lbl_modified_term_2");
            actionTwo_ModifiedTerm_ddl = (DropDownList)fv_main.FindControl("ddl_modified_term_2");

            actionTwo_EarlyReinstatement_label = (Label)fv_main.FindControl("lbl_early_reinstatement_condition_2");
            actionTwo_EarlyReinstatement_cb = (CheckBox)fv_main.FindControl("cb_early_reinstatement_condition_2");
            actionTwo_EarlyReinstatement_Str = "No";
            if (actionTwo_EarlyReinstatement_cb.Checked)
            {
                actionTwo_EarlyReinstatement_Str = "Yes";
            }

            // The action-one name row is written above; these rows continue that group without
            // repeating it.
            studentTableCell.Phrase = new Phrase(actionOne_Length_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionOne_Length_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionOne_ActualLength_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionOne_ActualLength_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionOne_Date_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionOne_Date_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionOne_completetionDate_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionOne_completeDate_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionOne_EarlyReinstatement_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionOne_EarlyReinstatement_Str, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionOne_ModifiedTerm_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionOne_ModifiedTerm_ddl.SelectedItem.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);


            // The second action group starts with its own name row, unlike the first group, whose
            // name row was written before the lookups.
            studentTableCell.Phrase = new Phrase(actionTwo_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionTwo_ddl.SelectedItem.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionTwo_Length_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionTwo_Length_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionTwo_ActualLength_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionTwo_ActualLength_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionTwo_Date_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionTwo_Date_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionTwo_completetionDate_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionTwo_completeDate_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);


            studentTableCell.Phrase = new Phrase(actionTwo_EarlyReinstatement_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionTwo_EarlyReinstatement_Str, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            studentTableCell.Phrase = new Phrase(actionTwo_ModifiedTerm_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(actionTwo_ModifiedTerm_ddl.SelectedItem.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);

            comment1_label = (Label)fv_main.FindControl("lbl_comment1");
            // The comment box is searched through fv_main.Row, while its label is searched on
            // fv_main itself. get_BodyParagraph uses the same Row lookup.
            comment1_textbox = (TextBox)fv_main.Row.FindControl("txt_comment1");

            studentTableCell.Phrase = new Phrase(comment1_label.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
            studentTableCell.Phrase = new Phrase(comment1_textbox.Text, normalFontStyle);
            studentTable.AddCell(studentTableCell);
        }

        // Adds, in order, the header, a blank line, the record table and another blank line. Go
        // then places them in the column rectangle set above.
        ct.AddElement(headertable);
        ct.AddElement(new Paragraph("\n"));
        ct.AddElement(studentTable);
        ct.AddElement(new Paragraph("\n"));

        ct.Go();

        float fontmainsize = 10;
        // Standard Times faces with the Cp1252 encoding, not embedded in the file (the false
        // argument).
        BaseFont bfnt = BaseFont.CreateFont("Times-Roman", "Cp1252", false);

        PdfContentByte cbcor = writer.DirectContent;
        BaseFont bfntbold = BaseFont.CreateFont("Times-Bold", "Cp1252", false);

        //Placement Items
        cbcor.BeginText();
        cbcor.SetFontAndSize(bfntbold, fontmainsize);
        // A bold right-aligned underscore run whose right edge is at x 612 and baseline at y 235,
        // measured from the page's bottom-left corner.
        cbcor.ShowTextAligned(Element.ALIGN_RIGHT, "____", page.GetRight(0), page.GetBottom(235 + 0), 0);

        cbcor.EndText();

        cb.BeginText();
        cb.SetFontAndSize(bfnt, fontmainsize);
        // Return address at x 90, with baselines at y 65 and 55. These sit at or below the
        // column's bottom edge of 65, away from the tables.
        cb.ShowTextAligned(Element.ALIGN_LEFT, returnaddress_row0, page.GetLeft(90), page.GetBottom(65 - 0), 0);
        cb.ShowTextAligned(Element.ALIGN_LEFT, returnaddress_row1, page.GetLeft(90), page.GetBottom(65 - 10), 0);

        // With a second address line, the city/state/zip line drops to y 35. Without one, it moves
        // up to y 45 so no gap is left.
        if (returnaddress_row2.Length > 0)
        {
            cb.ShowTextAligned(Element.ALIGN_LEFT, returnaddress_row2, page.GetLeft(90), page.GetBottom(65 - 20), 0);

            cb.ShowTextAligned(Element.ALIGN_LEFT, returnaddress_row3, page.GetLeft(90), page.GetBottom(65 - 30), 0);
        }
        else
        {
            cb.ShowTextAligned(Element.ALIGN_LEFT, returnaddress_row3, page.GetLeft(90), page.GetBottom(65 - 20), 0);
        }

        cb.EndText();

        // we add a blank page
        thedocument.NewPage();
        // we close the document
        thedocument.Close();

        System.IO.FileInfo downloadFileinfo = new System.IO.FileInfo(filename);

        // Clearing first drops any page markup already buffered, so the response body is only the
        // PDF bytes.
        Response.Clear();
        // "attachment" makes the browser download the file under the fixed name instead of showing
        // it inline.
        Response.AppendHeader("content-disposition", "attachment;filename=" + disciplineRecordDownloadfilename);
        Response.ContentType = "application/pdf";
        Response.WriteFile(downloadFileinfo.FullName);
        // Flush pushes the file out before the delete below removes it from disk.
        Response.Flush();
        downloadFileinfo.Delete();
        // Response.End stops the rest of the page lifecycle, so no page HTML is appended after the
        // PDF.
        Response.End();
    }

    /// <summary>
    /// Shared by several buttons. btn_update marks the record finished and sets the working flag to
    /// "true"; any other button sets it to "false" and leaves the finished flag alone. The sender
    /// must be a Button or null; with null, both flags stay as they are and only the body is
    /// rebuilt.
    /// </summary>
    protected void btn_refresh_body(object sender, EventArgs e)
    {
        //this is the buttons that are set to execute the override body refresh
        Button btn = (Button)sender;
        if (btn != null)
        {
            if (btn.ID == "btn_update")
            {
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
        // Clearing first means a student ID that fails to parse leaves the body empty rather than
        // showing the previous letter.
        txt_body.Text = "";
        get_BodyParagraph();
    }

    protected void get_BodyParagraph()
    {
        string pullFormatted = SqlTableDefinitions.GetAYearTablename("Students");

        string pullStudentFromID = lbl_student_id_data.Text;

        long studentIdNumber;
        // The label text must be non-empty and parse as a long. Only the parsed number, not the
        // raw label text, is placed into the query string.
        if (pullStudentFromID != "" && long.TryParse(pullStudentFromID, out studentIdNumber))
        {
            DataTable theData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + pullFormatted + " WHERE StudentID = " + studentIdNumber.ToString());

            // Reads the first returned row, so the query must find at least one student; an empty
            // result throws here.
            string theStudentID = theData.Rows[0]["StuRefNum"].ToString();
            string thefirstname = theData.Rows[0]["FirstName"].ToString();
            string thelastname = theData.Rows[0]["LastName"].ToString();
            string fullname = thefirstname + " " + thelastname;
            string studentGender = theData.Rows[0]["Gender"].ToString();


            // Unlike the print path, each control is null-checked here, so a missing control
            // contributes an empty string instead of throwing.
            TextBox inputDateText = (TextBox)fv_main.FindControl("txt_date");
            string inputDate = "";
            if (inputDateText != null)
            {
                inputDate = inputDateText.Text;
            }

            DropDownList incidentLocationDLL = (DropDownList)fv_main.FindControl("ddl_incident_location");
            string incidentLocationText = "";
            if (incidentLocationDLL != null)
            {
                // ListItem.ToString returns the item's text. SelectedItem still has to be
                // non-null, so the list needs at least one item.
                incidentLocationText = incidentLocationDLL.SelectedItem.ToString();
            }

            DropDownList problemBehaviorDLL = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
            string problemBehaviorText = "";
            if (problemBehaviorDLL != null)
            {
                problemBehaviorText = problemBehaviorDLL.SelectedItem.ToString();
            }

            DropDownList actionOneDLL = (DropDownList)fv_main.FindControl("ddl_action1");
            string actionOneText = "";
            string actionOneDateText = "";
            string actionOneLengthtext = "";
            // The removal date and length for action one are read only when its dropdown exists;
            // otherwise they stay empty and the removal sentence is skipped.
            if (actionOneDLL != null)
            {
                actionOneText = actionOneDLL.SelectedItem.ToString();

                TextBox actionOneDateTB = (TextBox)fv_main.FindControl("txt_removal_date_1");
                if (actionOneDateTB != null)
                {
                    actionOneDateText = actionOneDateTB.Text;
                }

                TextBox actionOneLengthTB = (TextBox)fv_main.FindControl("txt_removal_length_1");
                if (actionOneLengthTB != null)
                {
                    actionOneLengthtext = actionOneLengthTB.Text;
                }
            }

            DropDownList actionTwoDLL = (DropDownList)fv_main.FindControl("ddl_action2");
            string actionTwoText = "";
            string actionTwoDateText = "";
            string actionTwoLengthtext = "";
            if (actionTwoDLL != null)
            {
                actionTwoText = actionTwoDLL.SelectedItem.ToString();

                TextBox actionTwoDateTB = (TextBox)fv_main.FindControl("txt_removal_date_2");
                if (actionTwoDateTB != null)
                {
                    actionTwoDateText = actionTwoDateTB.Text;
                }

                TextBox actionTwoLengthTB = (TextBox)fv_main.FindControl("txt_removal_length_2");
                if (actionTwoLengthTB != null)
                {
                    actionTwoLengthtext = actionTwoLengthTB.Text;
                }    
            }

            TextBox commentBox = (TextBox)fv_main.Row.FindControl("txt_comment1");
            string comments = "";
            if (commentBox != null)
            {
                // Whitespace-only text counts as no comment. Otherwise the text is prefixed with
                // "-", so "late twice" becomes "-late twice".
                if (!string.IsNullOrWhiteSpace(commentBox.Text))
                {
                    comments = "-" + commentBox.Text;
                }
            }

            string genderAdj = "";
            if (studentGender == "F")
            {
                genderAdj = "child";
            }
            else if (studentGender == "M")
            {
                genderAdj = "child";
            }
            else
            {
                genderAdj = "child";
            }

            //construct the body
            string lastLocation = "";
            // "Not Specified" marks an unused choice. With action one "A" and action two "B", the
            // consequence sentence ends "...is A and B."; with action two unset it ends "...is A."
            if (actionTwoText != "Not Specified")
            {
                lastLocation = " and " + actionTwoText + ".";
            }
            else
            {
                lastLocation = ".";
            }

            string incidentLocationMain = "";
            // With location "L" the opening sentence ends "...which happened in the L."; with "Not
            // Specified" it just ends with a period after the behavior.
            if (incidentLocationText != "Not Specified")
            {
                incidentLocationMain = " which happened in the " + incidentLocationText + ".";
            }
            else
            {
                incidentLocationMain = ".";
            }

            string consequenceMain = "";
            // No consequence sentence is written when action one is unset, even if action two has
            // a value.
            if(actionOneText != "Not Specified")
            {
                consequenceMain = " The consequence for this violation is " + actionOneText + lastLocation;
            }
            else
            {
                consequenceMain = "";
            }
            

            string consequenceSecondary = "";
            if(actionOneLengthtext != "0" && actionOneLengthtext != "")
            {
                if (actionTwoLengthtext != "0" && actionTwoLengthtext != "")
                {
                    actionOneLengthtext = (Convert.ToDouble(actionOneLengthtext) + Convert.ToDouble(actionTwoLengthtext)).ToString();
                }

                consequenceSecondary = " Because of this, your " + genderAdj + " will be removed from school for " + actionOneLengthtext + " day(s) which will officially take effect on " + actionOneDateText + ".";  
            }

            string mainIssue = "";
            // With behavior "P" the clause reads " was caught participating in P"; with "Not
            // Specified" a generic clause is used.
            if(problemBehaviorText != "Not Specified")
            {
                mainIssue = " was caught participating in " + problemBehaviorText;
            }
            else
            {
                mainIssue = " was caught causing issues";
            }

            // With date D, name "First Last", behavior P and location L this reads "This letter is
            // to inform you that on D, your child First Last was caught participating in P which
            // happened in the L."
            string test_str = "This letter is to inform you that on " + inputDate + ", your " + genderAdj + " " + fullname + mainIssue + incidentLocationMain;

            string ending_line1 = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";

            string comment_str = Environment.NewLine;
            string comment_str2 = "";
            // The comment block is two line breaks, the heading, one more line break, then the "-"
            // prefixed text. No comment means no trailing block at all.
            if (comments != "")
            {
                string firstline = "Comments from the office: ";

                comment_str2 = comment_str2 + comment_str + comment_str;
                comment_str2 += firstline;
                comment_str2 += comment_str;
                comment_str2 += comments;
            }

            // Final order: opening sentence, consequence, removal length and date, contact line,
            // office comments.
            string full_test_str = test_str + consequenceMain + consequenceSecondary + ending_line1 + comment_str2;

            txt_body.Text = full_test_str;

            // Pushes the rebuilt txt_body text back to the browser in a partial postback.
            up_office_info.Update();
        }
    }
       
}
