/*
 * Builds a printable discipline record and a parent-letter paragraph from the values currently on
 * an ASP.NET page. The print handler queries the student's mailing contacts, then writes one PDF
 * page per contact. Each page has a header table, a label/value table read from the controls
 * inside fv_main, a signature line and that contact's address, and the finished file is sent as a
 * download. The refresh handler sets two hidden fields and then rebuilds the letter text in
 * txt_body from the same fv_main controls. Both paths read the form as it stands at postback, so
 * placeholder visibility and dropdown selections decide what is printed or written.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

using BririVio;
using TelmeLio;
using MySql.Data.MySqlClient;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;


public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{
    /// <summary>
    /// Writes a temporary PDF with one page per qualifying contact, then streams it as an
    /// attachment and deletes it; if no contacts match, it shows a browser alert and returns
    /// without sending a file.
    /// </summary>
    protected void btn_print_OnClick(object sender, EventArgs e)
    {
        String lic_Name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        String lic_Address = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City, one space, state, two spaces, then zip, which keeps the spacing used by the
        // contact addresses in the query below.
        String lic_CityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // Builds month/day/year with no zero padding, so month 3 and day 7 become "3/7/" followed
        // by the four-digit year.
        string[] today = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
        string lbl_date_today = String.Concat(today);
        string lbl_signature = "____";
        // Only the download file name offered to the browser; the bytes live in the temp file at
        // path.
        string fname = "DisciplineRecord.pdf";
        string title = "Discipline Record";
        // US Letter is 612 by 792 points, and the fixed offsets used for the column, signature and
        // address below are measured against it.
        Document doc = new Document(PageSize.LETTER);
        // GetTempFileName creates an empty uniquely named file, which FileMode.Create then opens
        // and truncates for the writer.
        string path = System.IO.Path.GetTempFileName();
        System.IO.FileStream outputfile = new FileStream(path, FileMode.Create);
        // The writer must be attached before doc.Open, and its DirectContent layer is shared by
        // the column text and the drawn signature and address lines.
        PdfWriter writer = PdfWriter.GetInstance(doc, outputfile);
        doc.Open();

        // The students table name comes from a helper, while the two contact tables use fixed
        // names.
        string AYStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableNameContacts = "Contacts";
        string tableNameStuContactRef = "StuContactRef";

        // Pulls one row per contact of the student that is flagged for mailings, of record type 1
        // and in use, ordered by FamilyNumber so pages come out in that order. IFNULL keeps a
        // missing first or last name from blanking ContactName, while a null city, state or zip
        // turns the whole MySQL CONCAT into NULL, which reads back as an empty string. A null
        // pStuRefNum is searched as an empty string.
        DataTable StudentContacts = DataAccess.RunSqlQuerywithDataTable("SELECT scr.StuRefNum , scr.FamilyNumber , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , c.Address AS Address1 , c.Address2 AS Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip FROM " + AYStudents + " s JOIN " + tableNameStuContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + tableNameContacts + " c ON scr.FamRefNum = c.FamRefNum WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "'  AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1 ORDER BY scr.FamilyNumber;");
        if (StudentContacts.Rows.Count > 0)
        {
            // Every contact gets the same record body; only the address block drawn at the bottom
            // differs from page to page.
            foreach (DataRow row in StudentContacts.Rows)
            {
                PdfContentByte cb = writer.DirectContent;
                Rectangle page = doc.PageSize;

                // Every cell in both tables uses this 10-point Times font.
                iTextSharp.text.Font RegularFont = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 10, iTextSharp.text.Font.NORMAL);
                iTextSharp.text.FontFactory.GetFont(FontFactory.TIMES_ROMAN, 9, iTextSharp.text.Font.NORMAL);

                // This separator is configured but never added to the column or tables.
                VerticalPositionMark seperator = new LineSeparator();
                ((LineSeparator)seperator).Offset = -6f;

                // A database NULL in any of these columns reads back as an empty string through
                // ToString.
                string ContactName = row["ContactName"].ToString();
                string Address1 = row["Address1"].ToString();
                string Address2 = row["Address2"].ToString();
                string CityStateZip = row["CityStateZip"].ToString();

                // The column spans x from 30 to 582 and y from 65 to 762 on Letter, so the tables
                // are laid out inside a 30-point margin with 65 points kept at the bottom.
                ColumnText ct = new ColumnText(cb);
                // left, bottom, right, top
                ct.SetSimpleColumn(30f, page.GetBottom(65f), page.GetRight(30f), page.GetTop(30f));

                // Three columns give the header its shape: title, school name and date across the
                // first row, with the address and city line under the middle column.
                PdfPTable intro = new PdfPTable(3);
                intro.WidthPercentage = 100;

                // One cell object acts as a template: iTextSharp copies a cell on AddCell, so each
                // later Phrase change affects only cells added afterwards, and Border 0 and
                // Colspan 1 carry over to every cell in both tables.
                PdfPCell cell = new PdfPCell(new Phrase(title, RegularFont));
                cell.Colspan = 1;
                cell.Border = 0;
                intro.AddCell(cell);
                cell.Phrase = new Phrase(lic_Name, RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase(lbl_date_today, RegularFont);
                intro.AddCell(cell);

                // Empty phrases pad the side columns so the address lines stay centred under the
                // school name.
                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase(lic_Address, RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);

                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase(lic_CityStateZip, RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);

                // These four empty cells form a blank spacer row plus one cell that begins another
                // row.
                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);
                cell.Phrase = new Phrase("", RegularFont);
                intro.AddCell(cell);

                // Two columns hold label text on the left and its value on the right, so every
                // block below adds cells in pairs to keep rows aligned.
                PdfPTable main = new PdfPTable(2);
                main.WidthPercentage = 100;

                // "COLUMN 1"
                Label lbl_date = (Label)fv_main.FindControl("lbl_date");
                TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
                Label lbl_time = (Label)fv_main.FindControl("lbl_time");
                TextBox txt_time = (TextBox)fv_main.FindControl("txt_time");
                Label lbl_behavior_incident_number = (Label)fv_main.FindControl("lbl_behavior_incident_number");
                TextBox txt_behavior_incident_number = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
                Label lbl_perpetrator_or_victim = (Label)fv_main.FindControl("lbl_perpetrator_or_victim");
                DropDownList ddl_perpetrator_or_victim = (DropDownList)fv_main.FindControl("ddl_perpetrator_or_victim");
                // The dropdown's stored value "V" selects the victim wording; any other value
                // prints this default text.
                String tempSV = "Perpertrator";
                if (ddl_perpetrator_or_victim.SelectedValue == "V")
                {
                    tempSV = "Victim";
                }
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
                Label lbl_assault = (Label)fv_main.FindControl("lbl_assault");
                CheckBox cb_assault = (CheckBox)fv_main.FindControl("cb_assault");
                Label lbl_property_damage = (Label)fv_main.FindControl("lbl_property_damage");
                CheckBox cb_property_damage = (CheckBox)fv_main.FindControl("cb_property_damage");
                Label lbl_bodily_injury = (Label)fv_main.FindControl("lbl_bodily_injury");
                CheckBox cb_bodily_injury = (CheckBox)fv_main.FindControl("cb_bodily_injury");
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
                // This one lookup goes through fv_main.Row, while every other control is found on
                // fv_main itself.
                TextBox txt_comment1 = (TextBox)fv_main.Row.FindControl("txt_comment1");
                PlaceHolder ph_pbis_1 = (PlaceHolder)fv_main.FindControl("ph_pbis_1");
                PlaceHolder ph_pbis_2 = (PlaceHolder)fv_main.FindControl("ph_pbis_2");
                PlaceHolder ph_pbis_3 = (PlaceHolder)fv_main.FindControl("ph_pbis_3");
                PlaceHolder ph_pbis_4 = (PlaceHolder)fv_main.FindControl("ph_pbis_4");
                PlaceHolder ph_pbis_5 = (PlaceHolder)fv_main.FindControl("ph_pbis_5");
                PlaceHolder ph_pbis_6 = (PlaceHolder)fv_main.FindControl("ph_pbis_6");
                PlaceHolder ph_perpetrator_only_1 = (PlaceHolder)fv_main.FindControl("ph_perpetrator_only_1");
                PlaceHolder ph_perpetrator_or_victim = (PlaceHolder)fv_main.FindControl("ph_perpetrator_or_victim");
                PlaceHolder ph_incident_location = (PlaceHolder)fv_main.FindControl("ph_incident_location");
                PlaceHolder ph_assault_propertyDamage_bodilyInjury = (PlaceHolder)fv_main.FindControl("ph_assault_propertyDamage_bodilyInjury");
                // The student name label and value come from page-level controls, not from the
                // FormView.
                cell.Phrase = new Phrase(lbl_student_name.Text, RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase(lbl_student_name_data.Text, RegularFont);
                main.AddCell(cell);
                // An empty pair leaves a blank row between the name and the incident date.
                cell.Phrase = new Phrase("", RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase("", RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase(lbl_date.Text, RegularFont);
                main.AddCell(cell);
                // Date and time are joined into one value cell with a single space.
                cell.Phrase = new Phrase((txt_date.Text + " " + txt_time.Text), RegularFont);
                main.AddCell(cell);
                // Each optional block prints only when its placeholder is visible on the form, so
                // the PDF shows the same sections the user currently sees.
                if (ph_pbis_1.Visible)
                {
                    cell.Phrase = new Phrase((lbl_behavior_incident_number.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_behavior_incident_number.Text), RegularFont);
                    main.AddCell(cell);
                }
                if (ph_perpetrator_or_victim.Visible)
                {
                    cell.Phrase = new Phrase((lbl_perpetrator_or_victim.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((tempSV), RegularFont);
                    main.AddCell(cell);
                }
                // Referral and location details depend on this placeholder, and the location and
                // instructional format pair also needs ph_incident_location to be visible.
                if (ph_perpetrator_only_1.Visible)
                {
                    cell.Phrase = new Phrase((lbl_referred_by.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_referred_by.Text), RegularFont);
                    main.AddCell(cell);
                    if (ph_incident_location.Visible)
                    {
                        cell.Phrase = new Phrase((lbl_incident_location.Text), RegularFont);
                        main.AddCell(cell);
                        cell.Phrase = new Phrase((ddl_incident_location.SelectedItem.Text), RegularFont);
                        main.AddCell(cell);
                        cell.Phrase = new Phrase((lbl_instructional_format.Text), RegularFont);
                        main.AddCell(cell);
                        cell.Phrase = new Phrase((ddl_instructional_format.SelectedItem.Text), RegularFont);
                        main.AddCell(cell);
                    }
                }
                // This pair and the problem behavior pair print unconditionally.
                cell.Phrase = new Phrase((lbl_location_by.Text), RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase((txt_location_by.Text), RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase((lbl_problem_behavior.Text), RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase((ddl_problem_behavior.SelectedItem.Text), RegularFont);
                main.AddCell(cell);
                if (ph_assault_propertyDamage_bodilyInjury.Visible)
                {
                    cell.Phrase = new Phrase((lbl_assault.Text), RegularFont);
                    main.AddCell(cell);
                    // Checkbox states print as "Y" or "N" rather than as true or false.
                    cell.Phrase = new Phrase(((cb_assault.Checked) ? "Y" : "N"), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_property_damage.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase(((cb_property_damage.Checked) ? "Y" : "N"), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_bodily_injury.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase(((cb_bodily_injury.Checked) ? "Y" : "N"), RegularFont);
                    main.AddCell(cell);
                }
                if (ph_pbis_2.Visible)
                {
                    cell.Phrase = new Phrase((lbl_severity.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((ddl_severity.SelectedItem.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_weapon.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((ddl_weapon.SelectedItem.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_motivation.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((ddl_motivation.SelectedItem.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_seclusion_restraint.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((ddl_seclusion_restraint.SelectedItem.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_unsafe_choice.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((ddl_unsafe_choice.SelectedItem.Text), RegularFont);
                    main.AddCell(cell);
                }
                // The first and second action pairs always print; their follow-up details are
                // gated by ph_pbis_3 to ph_pbis_6.
                cell.Phrase = new Phrase((lbl_action1.Text), RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase((ddl_action1.SelectedItem.Text), RegularFont);
                main.AddCell(cell);
                if (ph_pbis_3.Visible)
                {
                    cell.Phrase = new Phrase((lbl_expulsion_zero_tolerance.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((ddl_expulsion_zero_tolerance.SelectedItem.Text), RegularFont);
                    main.AddCell(cell);
                }
                // Removal length is printed before the removal date, which is the reverse of the
                // order in which the controls are looked up.
                if (ph_pbis_4.Visible)
                {
                    cell.Phrase = new Phrase((lbl_removal_length.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_removal_length.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_removal_date.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_removal_date.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_action_completed_date.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_action_completed_date.Text), RegularFont);
                    main.AddCell(cell);
                }
                cell.Phrase = new Phrase((lbl_action2.Text), RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase((ddl_action2.SelectedItem.Text), RegularFont);
                main.AddCell(cell);
                if (ph_pbis_5.Visible)
                {
                    cell.Phrase = new Phrase((lbl_expulsion_zero_tolerance2.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((ddl_expulsion_zero_tolerance2.SelectedItem.Text), RegularFont);
                    main.AddCell(cell);
                }
                if (ph_pbis_6.Visible)
                {
                    cell.Phrase = new Phrase((lbl_removal_length2.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_removal_length2.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_removal_date2.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_removal_date2.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((lbl_action_completed_date2.Text), RegularFont);
                    main.AddCell(cell);
                    cell.Phrase = new Phrase((txt_action_completed_date2.Text), RegularFont);
                    main.AddCell(cell);
                }
                // The comment pair always closes the body table, even when the comment text is
                // empty.
                cell.Phrase = new Phrase((lbl_comment1.Text), RegularFont);
                main.AddCell(cell);
                cell.Phrase = new Phrase((txt_comment1.Text), RegularFont);
                main.AddCell(cell);

                // The blank paragraphs add vertical space between the header and the body table
                // and after the body.
                ct.AddElement(intro);
                ct.AddElement(new Paragraph("\n"));
                ct.AddElement(main);
                ct.AddElement(new Paragraph("\n"));
                // Go lays the elements out only inside the column rectangle and is called once per
                // page, so content that does not fit is not carried onto another page.
                ct.Go();

                float FontSize = 10f;
                // Both base fonts use the CP1252 encoding and are not embedded in the PDF.
                var bf = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, false);
                // cb2 is the same DirectContent layer as cb, so the signature and the address
                // lines are drawn over the page after the column text.
                PdfContentByte cb2 = writer.DirectContent;
                var bfBold = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, false);
                cb2.BeginText();
                cb2.SetFontAndSize(bfBold, FontSize);
                // The signature line is right-aligned to the page's right edge, x 612, at 235
                // points above the bottom.
                cb2.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, lbl_signature, page.GetRight(0), page.GetBottom(235), 0);
                cb2.EndText();

                cb.BeginText();
                cb.SetFontAndSize(bf, FontSize);
                // The address block starts 90 points from the left, and each line sits 10 points
                // lower, beginning at the column's bottom edge at y 65.
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, ContactName, page.GetLeft(90), page.GetBottom(65), 0);
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, Address1, page.GetLeft(90), page.GetBottom(55), 0);
                // With a second address line the block uses four lines, ending at y 35; without
                // one, city, state and zip move up to y 45.
                if (Address2.Length > 0)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, Address2, page.GetLeft(90), page.GetBottom(45), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, CityStateZip, page.GetLeft(90), page.GetBottom(35), 0);
                }
                else
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, CityStateZip, page.GetLeft(90), page.GetBottom(45), 0);
                }
                cb.EndText();

                // Ends the page so the next contact's copy starts on a fresh page.
                doc.NewPage();
            }
        }
        else
        {
            // A small leading value just sets the line height of the placeholder paragraph below.
            float space = 1.2f;
            // The alert is registered on the page, so it runs when the postback renders normally,
            // because this branch returns before the response is replaced.
            ScriptManager.RegisterClientScriptBlock(Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
            // iTextSharp cannot close a document that has no pages, so one small paragraph gives
            // it content before Close.
            doc.Add(new Paragraph(space, "."));
            doc.Close();
            // The unused temp file is removed before returning, and no download is sent.
            new FileInfo(path).Delete();
            return;
        }

        // Closing the document finishes the PDF and writes the remaining output to the temp file
        // before it is streamed.
        doc.Close();

        FileInfo file = new FileInfo(path);

        //I end the response here so no new page is created.
        Response.Clear();
        // The attachment disposition makes the browser save or open the PDF under fname instead of
        // rendering the page.
        Response.AppendHeader("content-disposition", "attachment;filename=" + fname);
        Response.ContentType = "application/pdf";
        Response.WriteFile(file.FullName);
        Response.Flush();
        // The temp file is deleted only after Flush has sent its bytes to the client.
        file.Delete();
        Response.End();
    }

    /// <summary>
    /// Composes the letter paragraph from the student's database row and the current fv_main
    /// selections, writes it into txt_body and refreshes up_office_info; when the student ID label
    /// is empty it changes nothing. For example, with a date set, problem behavior, location and
    /// actions left at "Not Specified", format "Not Applicable" and no removal, the text reads
    /// "...on &lt;date&gt;, your child &lt;name&gt; was caught causing issues. If you have any
    /// questions..."
    /// </summary>
    protected void get_BodyParagraph()
    {
        string AYStudents = SqlTableDefinitions.GetAYearTablename("Students");
        // The student ID shown on the page is the only key used to find the student row.
        string selStuID = lbl_student_id_data.Text;

        if (selStuID != "")
        {
            // Assumes at least one student row matches the ID; Rows[0] throws when none does. Only
            // the first row's name and gender are used, and stuRefNum is read but not used below.
            DataTable getGenderFromStudent = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + AYStudents + " WHERE StudentID = '" + MySqlHelper.EscapeString(selStuID) + "'");
            string stuRefNum = getGenderFromStudent.Rows[0]["StuRefNum"].ToString();
            string stuFName = getGenderFromStudent.Rows[0]["FirstName"].ToString();
            string stuLName = getGenderFromStudent.Rows[0]["LastName"].ToString();
            string stuFullName = stuFName + " " + stuLName;
            string stuGender = getGenderFromStudent.Rows[0]["Gender"].ToString();

            // Each control is read only if FindControl finds it; a missing control leaves its text
            // as an empty string.
            TextBox txt_date = (TextBox)fv_main.FindControl("txt_date");
            string txt_dateText = "";
            if (txt_date != null)
            {
                txt_dateText = txt_date.Text;
            }

            DropDownList ddl_incident_location = (DropDownList)fv_main.FindControl("ddl_incident_location");
            string ddl_incident_locationText = "";
            if (ddl_incident_location != null)
            {
                // An empty string does not equal "Not Specified", so a missing location dropdown
                // still produces the phrase " which happened in the " with nothing after it.
                ddl_incident_locationText = ddl_incident_location.SelectedItem.ToString();
            }

            DropDownList ddl_problem_behavior = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
            string ddl_problem_behaviorText = "";
            if (ddl_problem_behavior != null)
            {
                ddl_problem_behaviorText = ddl_problem_behavior.SelectedItem.ToString();
            }

            DropDownList ddl_action1 = (DropDownList)fv_main.FindControl("ddl_action1");
            string ddl_action1Text = "";
            if (ddl_action1 != null)
            {
                ddl_action1Text = ddl_action1.SelectedItem.ToString();
            }

            DropDownList ddl_action2 = (DropDownList)fv_main.FindControl("ddl_action2");
            string ddl_action2Text = "";
            if (ddl_action2 != null)
            {
                ddl_action2Text = ddl_action2.SelectedItem.ToString();
            }

            TextBox txt_removal_length = (TextBox)fv_main.FindControl("txt_removal_length");
            string txt_removal_lengthText = "";
            if (txt_removal_length != null)
            {
                txt_removal_lengthText = txt_removal_length.Text;
            }

            TextBox txt_removal_date = (TextBox)fv_main.FindControl("txt_removal_date");
            string txt_removal_dateText = "";
            if (txt_removal_date != null)
            {
                txt_removal_dateText = txt_removal_date.Text;
            }

            DropDownList ddl_instructional_format = (DropDownList)fv_main.FindControl("ddl_instructional_format");
            string ddl_instructional_formatText = "";
            if (ddl_instructional_format != null)
            {
                ddl_instructional_formatText = ddl_instructional_format.SelectedItem.ToString();
            }

            TextBox txt_comment1 = (TextBox)fv_main.FindControl("txt_comment1");
            string txt_comment1Text = "";
            if (txt_comment1 != null)
            {
                // A comment is taken only when it has non-whitespace text, and gets a leading
                // dash, so "late again" becomes "-late again".
                if (!string.IsNullOrWhiteSpace(txt_comment1.Text))
                {
                    txt_comment1Text = "-" + txt_comment1.Text;
                }
            }

            // STUDENT GENDER
            string theChild = "";
            // All three branches set the same word, so the stored gender does not change the
            // letter text.
            if (stuGender == "F")
            {
                theChild = "child";
            }
            else if (stuGender == "M")
            {
                theChild = "child";
            }
            else
            {
                theChild = "child";
            }
            // 2ND ACTION
            string and = "";
            // The second action is only ever printed as part of the consequence sentence, so it
            // disappears when the first action is "Not Specified".
            if (ddl_action2Text != "Not Specified")
            {
                and = " and " + ddl_action2Text + ".";
            }
            else
            {
                and = ".";
            }
            // LOCATION
            string where = "";
            // This phrase has no closing period; the instructional format part that follows always
            // supplies one.
            if (ddl_incident_locationText != "Not Specified")
            {
                where = " which happened in the " + ddl_incident_locationText;
            }
            else
            {
                where = "";
            }
            // 1ST ACTION
            string consequence = "";
            // With first action "Detention" and second "Not Specified" this gives " The
            // consequence for this violation is Detention."; with second action "Call Home" it
            // ends "...is Detention and Call Home."
            if (ddl_action1Text != "Not Specified")
            {
                consequence = " The consequence for this violation is " + ddl_action1Text + and;
            }
            else
            {
                consequence = "";
            }
            // INSTRUCTIONAL FORMAT
            string when = "";
            // The format text is lowercased to sit mid-sentence, so a selection "Group Work"
            // becomes " during group work.".
            if (ddl_instructional_formatText != "Not Applicable")
            {
                string current_ddl_instructional_formatText = ddl_instructional_formatText.ToLower();
                when = " during " + current_ddl_instructional_formatText + ".";
            }
            else
            {
                when = ".";
            }
            // REMOVAL LENGTH DATE
            string removal = "";
            // Removal is mentioned only for a length other than "0" and empty; a length of "3"
            // gives "...removed from school for 3 day(s) which will officially take effect on "
            // plus the removal date text and a period.
            if (txt_removal_lengthText != "0" && txt_removal_lengthText != "")
            {
                removal = " Because of this, your " + theChild + " will be removed from school for " + txt_removal_lengthText + " day(s) which will officially take effect on " + txt_removal_dateText + ".";
            }
            // PROBLEM BEHAVIOR
            if (ddl_problem_behaviorText != "Not Specified")
            {
                // The behavior string is reused to hold its finished sentence fragment, which is
                // then placed right after the student's full name.
                ddl_problem_behaviorText = " was caught participating in " + ddl_problem_behaviorText;
            }
            else
            {
                ddl_problem_behaviorText = " was caught causing issues";
            }

            // The pieces join without extra separators, so each fragment supplies its own leading
            // space and ending punctuation.
            string start = "This letter is to inform you that on " + txt_dateText + ", your " + theChild + " " + stuFullName + ddl_problem_behaviorText + where + when;
            string end = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";
            // Environment.NewLine gives line breaks that the body text box keeps when it shows
            // multi-line text.
            string sp = Environment.NewLine;
            string comment = "";
            // The comment block is added after two line breaks, with its heading on a line of its
            // own above the dashed comment.
            if (txt_comment1Text != "")
            {
                string commentBeginning = "Comments from the office: ";
                comment = comment + sp + sp;
                comment += commentBeginning;
                comment += sp;
                comment += txt_comment1Text;
            }

            // Order matters: opening sentence, consequence, removal, contact line, then the office
            // comment.
            string finalBody = start + consequence + removal + end + comment;
            txt_body.Text = finalBody;
            // txt_body sits inside the up_office_info update panel, so the panel is updated
            // explicitly to send the new text back in a partial postback.
            up_office_info.Update();
        } //# END OF "StuID is not empty"
    }

    /// <summary>
    /// Shared click handler for the refresh buttons; it marks the record as finished only for
    /// btn_update, and every caller ends with a rebuilt letter body.
    /// </summary>
    protected void btn_refresh_body(object sender, EventArgs e)
    {
        // A sender that is not a Button fails this cast, so the null check below only matters when
        // sender itself is null.
        Button btn = (Button)sender;
        if (btn != null)
        {
            // btn_update sets both hidden fields; hdn_is_finished stays "1" once set, because the
            // other buttons never clear it.
            if (btn.ID == "btn_update")
            {
                hdn_is_finished.Value = "1";
                hdn_lbox_working_in.Value = "true";
            }
            else
            {
                // Any other button only sets the working flag to "false".
                hdn_lbox_working_in.Value = "false";
            }
        }
        refreshFormalBody();
    }
    /// <summary>
    /// Clears the body before rebuilding it, so an empty student ID leaves a blank box rather than
    /// an older letter.
    /// </summary>
    protected void refreshFormalBody()
    {
        txt_body.Text = "";
        get_BodyParagraph();
    }

}
