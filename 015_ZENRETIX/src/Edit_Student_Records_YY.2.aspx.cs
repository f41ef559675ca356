/*
 * Builds a printable discipline record PDF and a parent letter body from the incident form on this
 * page. The print handler loads the student's mailing contacts and writes one page per contact to
 * a temp file with iTextSharp. That page holds the organisation header, the form's label/value
 * pairs and an address block, and the finished file is streamed to the browser as an attachment.
 * The refresh handler sets hidden-field flags from the clicked button, clears txt_body, and then
 * rebuilds it from the student row and the fv_main controls. Both paths look up FormView controls
 * by ID, so those IDs must exist in fv_main's current template.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using TelmeLio;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
 
 
 
 
 
public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
	/// <summary>
	/// Runs in this order: header values, temp file and writer, contact query, one page per contact
	/// row, then either download or an alert when there are no contacts.
	/// </summary>
	protected void btn_print_OnClick(object sender, EventArgs e)
	{

		// Organisation name and street address come from the current building's licence record and
		// fill the second column of the header table.
		string m_OrgName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
		string m_OrgAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
		// Joins city and state with one space and state and zip with two, so state "OH" and zip
		// "44101" after city "Akron" give "Akron OH  44101".
		string m_OrgAddress2 = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
		// Today's date as month/day/year with no zero padding, so the ninth of March appears as
		// "3/9" followed by the year. It is shown in the header's third column.
		string m_OfficeNumber = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
		// Four underscores printed bold at the lower right of each page as a blank to fill in by
		// hand.
		string office_number = "___" + "_";
		string m_FileName = "DisciplineRecord.pdf";

		string header_msg = "Discipline Record";
		// Convert.ToInt16 of a missing (null) session value gives 0; a value above 32767 throws
		// OverflowException.
		int LogYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
		// Builds a four-digit year code from the last two digits of this year and the next, so
		// LogYear 2024 gives "24" + "25" = "2425". Rows[0] throws if GetBuildings returns no rows.
		int m_SchoolNumber = Convert.ToInt16(Lic_Specs.GetBuildings(String.Format("{0:00}", (LogYear % 100)) + String.Format("{0:00}", ((LogYear + 1) % 100))).Rows[0]["BuildingClientNumber"]);

		// US Letter page; the PDF is written to a temp file rather than memory, so every exit path
		// below deletes that file.
		Document document = new Document(iTextSharp.text.PageSize.LETTER);
		string tempFilePath = Path.GetTempFileName();

		FileStream pdfDest = new FileStream(tempFilePath, FileMode.Create);
		iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, pdfDest);
		// The document must be open before any table, column or direct content is written.
		document.Open();

		string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
		string contactsTableName = "Contacts";
		string stuContactRefName = "StuContactRef";
		// A reference number with any non-digit character is replaced by "0", so only digits are
		// concatenated into the SQL text below.
		string stuRefNumFilter = (pStuRefNum ?? "").All(char.IsDigit) ? pStuRefNum : "0";
		// Joins the student to contact links and contacts, keeping only links flagged for
		// mailings, RecordType 1 and IsUsed. Ordering by FamilyNumber sets the page order. IFNULL
		// keeps a missing first or last name from blanking the whole ContactName, but CityStateZip
		// has no such guard.
		DataTable RS_pdf_sample = DataAccess.RunSqlQuerywithDataTable(
																  " SELECT scr.StuRefNum "
																+ " , scr.FamilyNumber "
																+ " , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName "
																+ " , c.Address AS Address1 "
																+ " , c.Address2 AS Address2 "
																+ " , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip "
																+ " FROM  "
																+ "  " + studentTableName + " s "
																+ "  JOIN " + stuContactRefName + " scr ON s.StuRefNum = scr.StuRefNum "
																+ "  JOIN " + contactsTableName + " c ON scr.FamRefNum = c.FamRefNum "
																+ " WHERE s.StuRefNum = " + stuRefNumFilter + "  "
																+ "   AND scr.IsIncludeInMailings = 1 "
																+ "   AND scr.RecordType = 1 "
																+ "   AND scr.IsUsed = 1 "
																+ " ORDER BY scr.FamilyNumber;"
		);

		// With no matching contacts the else branch alerts the user and sends no file.
		if (RS_pdf_sample.Rows.Count > 0)
		{
			// Each contact row produces one full page; every page repeats the same form data and
			// differs only in the address block at the bottom.
			foreach (DataRow dr in RS_pdf_sample.Rows)
			{
				// DirectContent draws at absolute coordinates outside the document's normal flow,
				// which is why the column and address text must be positioned explicitly.
				PdfContentByte cb = writer.DirectContent;

				

				 // get page size 
				Rectangle page = document.PageSize;

				Font FontHeader = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 10);
				Font FontNormal = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 9);

				LineSeparator line = new LineSeparator();
				line.Offset = -6f;
				 
				string contactName = dr["ContactName"].ToString();
				string address1 = dr["Address1"].ToString();
				string address2 = dr["Address2"].ToString();
				string cityStateZip = dr["CityStateZip"].ToString();

				ColumnText ct = new ColumnText(cb);
				// Arguments are left, bottom, right, top. GetBottom(65) is 65 points above the
				// bottom edge and GetRight(30) and GetTop(30) are 30 points in, so on Letter (612
				// by 792) the column spans x 30 to 582 and y 65 to 762.
				ct.SetSimpleColumn(30, page.GetBottom(65), page.GetRight(30), page.GetTop(30));

				// Three columns at full width, filled left to right with 12 cells. Row one is
				// title, organisation name and date; rows two and three hold the two address lines
				// in the middle column; row four is blank spacing.
				PdfPTable School_infotable = new PdfPTable(3);
				School_infotable.WidthPercentage = 100;

				// One borderless cell object is reused; each later step only replaces its Phrase,
				// so Border 0 and Colspan 1 carry over to every cell in both tables.
				PdfPCell school_cell = new PdfPCell(new Phrase(header_msg, FontHeader));
				school_cell.Colspan = 1;
				school_cell.Border = 0;
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase(m_OrgName, FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase(m_OfficeNumber, FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase(m_OrgAddress, FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase(m_OrgAddress2, FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				School_infotable.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				School_infotable.AddCell(school_cell);

				// Two columns filled as label/value pairs, so each pair of AddCell calls below
				// forms one row; an odd count would leave the last row incomplete.
				PdfPTable TextBoxInfo = new PdfPTable(2);
				TextBoxInfo.WidthPercentage = 100;

				// FindControl returns null for an ID missing from the template, and reading .Text
				// or .SelectedItem on that null throws NullReferenceException. A control of
				// another type makes the cast throw.
				Label lbl_date_ctr = (Label)fv_main.FindControl("lbl_date");
				TextBox txt_date_ctr = (TextBox)fv_main.FindControl("txt_date");
				Label lbl_time_ctr = (Label)fv_main.FindControl("lbl_time");
				TextBox txt_time_ctr = (TextBox)fv_main.FindControl("txt_time");
				Label lbl_behavior_incident_number_ctr = (Label)fv_main.FindControl("lbl_behavior_incident_number");
				TextBox txt_behavior_incident_number_ctr = (TextBox)fv_main.FindControl("txt_behavior_incident_number");
				Label lbl_referred_by_ctr = (Label)fv_main.FindControl("lbl_referred_by");
				TextBox txt_referred_by_ctr = (TextBox)fv_main.FindControl("txt_referred_by");
				Label lbl_incident_location_ctr = (Label)fv_main.FindControl("lbl_incident_location");
				DropDownList ddl_incident_location_ctr = (DropDownList)fv_main.FindControl("ddl_incident_location");
				Label lbl_location_by_ctr = (Label)fv_main.FindControl("lbl_location_by");
				TextBox txt_location_by_ctr = (TextBox)fv_main.FindControl("txt_location_by");
				Label lbl_problem_behavior_ctr = (Label)fv_main.FindControl("lbl_problem_behavior");
				DropDownList ddl_problem_behavior_ctr = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
				Label lbl_severity_ctr = (Label)fv_main.FindControl("lbl_severity");
				DropDownList ddl_severity_ctr = (DropDownList)fv_main.FindControl("ddl_severity");
				Label lbl_weapon_ctr = (Label)fv_main.FindControl("lbl_weapon");
				DropDownList ddl_weapon_ctr = (DropDownList)fv_main.FindControl("ddl_weapon");
				Label lbl_motivation_ctr = (Label)fv_main.FindControl("lbl_motivation");
				DropDownList ddl_motivation_ctr = (DropDownList)fv_main.FindControl("ddl_motivation");
				Label lbl_seclusion_restraint_ctr = (Label)fv_main.FindControl("lbl_seclusion_restraint");
				DropDownList ddl_seclusion_restraint_ctr = (DropDownList)fv_main.FindControl("ddl_seclusion_restraint");
				Label lbl_unsafe_choice_ctr = (Label)fv_main.FindControl("lbl_unsafe_choice");
				DropDownList ddl_unsafe_choice_ctr = (DropDownList)fv_main.FindControl("ddl_unsafe_choice");
				Label lbl_action1_ctr = (Label)fv_main.FindControl("lbl_action1");
				DropDownList ddl_action1_ctr = (DropDownList)fv_main.FindControl("ddl_action1");
				Label lbl_expulsion_zero_tolerance_ctr = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance");
				DropDownList ddl_expulsion_zero_tolerance_ctr = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance");
				Label lbl_removal_length_ctr = (Label)fv_main.FindControl("lbl_removal_length");
				TextBox txt_removal_length_ctr = (TextBox)fv_main.FindControl("txt_removal_length");
				Label lbl_removal_date_ctr = (Label)fv_main.FindControl("lbl_removal_date");
				TextBox txt_removal_date_ctr = (TextBox)fv_main.FindControl("txt_removal_date");
				Label lbl_action_completed_date_ctr = (Label)fv_main.FindControl("lbl_action_completed_date");
				TextBox txt_action_completed_date_ctr = (TextBox)fv_main.FindControl("txt_action_completed_date");
				Label lbl_action2_ctr = (Label)fv_main.FindControl("lbl_action2");
				DropDownList ddl_action2_ctr = (DropDownList)fv_main.FindControl("ddl_action2");
				Label lbl_expulsion_zero_tolerance2_ctr = (Label)fv_main.FindControl("lbl_expulsion_zero_tolerance2");
				DropDownList ddl_expulsion_zero_tolerance2_ctr = (DropDownList)fv_main.FindControl("ddl_expulsion_zero_tolerance2");
				Label lbl_removal_length2_ctr = (Label)fv_main.FindControl("lbl_removal_length2");
				TextBox txt_removal_length2_ctr = (TextBox)fv_main.FindControl("txt_removal_length2");
				Label lbl_removal_date2_ctr = (Label)fv_main.FindControl("lbl_removal_date2");
				TextBox txt_removal_date2_ctr = (TextBox)fv_main.FindControl("txt_removal_date2");
				Label lbl_action_completed_date2_ctr = (Label)fv_main.FindControl("lbl_action_completed_date2");
				TextBox txt_action_completed_date2_ctr = (TextBox)fv_main.FindControl("txt_action_completed_date2");
				Label lbl_comment1_ctr = (Label)fv_main.FindControl("lbl_comment1");
				// The comment text boxes are looked up through fv_main.Row rather than fv_main
				// directly.
				TextBox txt_comment1_ctr = (TextBox)fv_main.Row.FindControl("txt_comment1");
				Label lbl_comment2_ctr = (Label)fv_main.FindControl("lbl_comment2");
				TextBox txt_comment2_ctr = (TextBox)fv_main.Row.FindControl("txt_comment2");


				// Student name comes from page-level labels, not the FormView, and is followed by
				// a blank spacer row.
				school_cell.Phrase = new Phrase(lbl_student_name.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_student_name_data.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase("", FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_date_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				// Date and time share one value cell, joined by a single space.
				school_cell.Phrase = new Phrase(txt_date_ctr.Text + " " + txt_time_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_behavior_incident_number_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_behavior_incident_number_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_referred_by_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_referred_by_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_incident_location_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				// SelectedItem is null when the list has no items, which would throw here; the
				// same holds for every drop-down below.
				school_cell.Phrase = new Phrase(ddl_incident_location_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_location_by_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_location_by_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_problem_behavior_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_problem_behavior_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_severity_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_severity_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_weapon_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_weapon_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_motivation_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_motivation_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_seclusion_restraint_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_seclusion_restraint_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_unsafe_choice_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_unsafe_choice_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_action1_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_action1_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_expulsion_zero_tolerance_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_expulsion_zero_tolerance_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_removal_length_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_removal_length_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_removal_date_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_removal_date_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_action_completed_date_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_action_completed_date_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_action2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_action2_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_expulsion_zero_tolerance2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(ddl_expulsion_zero_tolerance2_ctr.SelectedItem.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_removal_length2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_removal_length2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_removal_date2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_removal_date2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_action_completed_date2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_action_completed_date2_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(lbl_comment1_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);

				school_cell.Phrase = new Phrase(txt_comment1_ctr.Text, FontHeader);
				TextBoxInfo.AddCell(school_cell);
				 
				// Order matters: header table, blank line, form table, blank line, stacked from
				// the top of the column rectangle downward.
				ct.AddElement(School_infotable);
				ct.AddElement(new iTextSharp.text.Paragraph("\n"));
				ct.AddElement(TextBoxInfo);
				ct.AddElement(new iTextSharp.text.Paragraph("\n"));
				// Go lays the elements into the rectangle set earlier. Content taller than that
				// rectangle is not carried onto another page, because Go is called once per
				// contact.
				ct.Go();


				float x = 10;
				BaseFont bf = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
				PdfContentByte ctl = writer.DirectContent;

				BaseFont bfBold = BaseFont.CreateFont(BaseFont.TIMES_BOLD, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
				ctl.BeginText();

				ctl.SetFontAndSize(bfBold, x);
				// Right-aligned against the page's right edge at 235 points above the bottom,
				// drawn in bold at size 10 (x).
				ctl.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, office_number, page.GetRight(0), page.GetBottom(235), 0);
				ctl.EndText();

				// Every text operation must sit between BeginText and EndText on the same content
				// byte object.
				cb.BeginText();

				cb.SetFontAndSize(bf, x);
				// Address lines start 90 points from the left edge and step down 10 points,
				// matching the size-10 font: name at 65, street at 55, then 45 and 35.
				cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactName, page.GetLeft(90), page.GetBottom(65), 0);

				cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, address1, page.GetLeft(90), page.GetBottom(55), 0);

				// When Address2 is empty the city line moves up to 45, so the block has no blank
				// gap.
				if(address2.Length > 0)
				{
					cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, address2, page.GetLeft(90), page.GetBottom(45), 0);
					cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, cityStateZip, page.GetLeft(90), page.GetBottom(35), 0);
				}
				else
					cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, cityStateZip, page.GetLeft(90), page.GetBottom(45), 0);
				cb.EndText();

				// Ends this contact's page so the next row starts on a fresh one.
				document.NewPage();
			}
		}
		else
		{
			// Leading for the placeholder paragraph below.
			float f = 1.2f;

			// Registers a browser alert for this postback instead of sending a file.
			ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('No contacts currently attached to this child.'); </script>", false);
			// iText refuses to close a document with no pages, so a single "." is added before
			// closing.
			document.Add(new Paragraph(f, "."));
			// Closing the document finishes the writer's output to the temp file before the file
			// is deleted.
			document.Close();
			FileInfo fileToDelete = new FileInfo(tempFilePath);

			fileToDelete.Delete();
			return;
		}


		// Closing writes the PDF trailer; the file is not a valid PDF until this runs, so it must
		// come before the download.
		document.Close();

		

		


		//  Set up source file
		FileInfo fileToDownload = new FileInfo(tempFilePath);

		 
		// Clear the content of the response
		Response.Clear();

		// Add the file name and attachment, which will force the open/cancel/save dialog box to show, to the header
		Response.AppendHeader("content-disposition", "attachment;filename=" + m_FileName);

		// Set the HTTP MIME type of the output stream
		Response.ContentType = "application/pdf";

		// Write the file
		Response.WriteFile(fileToDownload.FullName);

		// Flush the HTTP output and send all buffered output to the client.
		Response.Flush();


		// Deletion follows Flush, so the file's contents have already been sent to the client when
		// it is removed.
		fileToDownload.Delete();


		// End the response
		Response.End();
	}


	/// <summary>
	/// Writes the letter text into txt_body only when lbl_student_id_data holds a non-empty,
	/// all-digit ID; otherwise txt_body is left as the caller set it.
	/// </summary>
	protected void get_BodyParagraph()
	{
		string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
		string stu_id = lbl_student_id_data.Text;
		// The digit check means only numerals are concatenated into the query text below.
		if (stu_id != "" && stu_id.All(char.IsDigit))
		{

			DataTable RS = DataAccess.RunSqlQuerywithDataTable(
																"SELECT * FROM " + studentTableName + " WHERE StudentID = " + stu_id
																		);
			// Rows[0] throws IndexOutOfRangeException if no student has this ID in the current
			// year's table.
			string StuRefNumvalue = RS.Rows[0]["StuRefNum"].ToString();
			string firstName = RS.Rows[0]["FirstName"].ToString();
			string lastName = RS.Rows[0]["LastName"].ToString();
			string full_name = firstName + " " + lastName;
			string gender = RS.Rows[0]["Gender"].ToString();
			// Each form value below defaults to an empty string when its control is missing from
			// the template, so the letter still builds with gaps.
			TextBox txt_date_ctr = (TextBox)fv_main.FindControl("txt_date");
			string date = "";
			if(txt_date_ctr != null)
			{
				date = txt_date_ctr.Text;
			}
			DropDownList ddl_incident_location_ctr = (DropDownList)fv_main.FindControl("ddl_incident_location");
			string location = "";
			if (ddl_incident_location_ctr != null)
			{
				// ListItem.ToString returns the item's display text, the same text compared with
				// "Not Specified" below.
				location = ddl_incident_location_ctr.SelectedItem.ToString();
			}
			DropDownList ddl_problem_behavior_ctr = (DropDownList)fv_main.FindControl("ddl_problem_behavior");
			string behavior = "";
			if (ddl_problem_behavior_ctr != null)
			{
				behavior = ddl_problem_behavior_ctr.SelectedItem.ToString();
			}
			DropDownList ddl_action1_ctr = (DropDownList)fv_main.FindControl("ddl_action1");
			string action1 = "";
			if (ddl_action1_ctr != null)
			{
				action1 = ddl_action1_ctr.SelectedItem.ToString();
			}
			DropDownList ddl_action2_ctr = (DropDownList)fv_main.FindControl("ddl_action2");
			string action2 = "";
			if (ddl_action2_ctr != null)
			{
				action2 = ddl_action2_ctr.SelectedItem.ToString();
			}
			TextBox txt_removal_length_ctr = (TextBox)fv_main.FindControl("txt_removal_length");
			string removal_day_length = "";
			if (txt_removal_length_ctr != null)
			{
				removal_day_length = txt_removal_length_ctr.Text;
			}
			TextBox txt_removal_date_ctr = (TextBox)fv_main.FindControl("txt_removal_date");
			string removal_date = "";
			if (txt_removal_date_ctr != null)
			{
				removal_date = txt_removal_date_ctr.Text;
			}
			TextBox txt_comment1_ctr = (TextBox)fv_main.FindControl("txt_comment1");
			string office_comments = "";
			// Office comments count only when they contain non-whitespace; a leading dash is added
			// for the comments section.
			if (txt_comment1_ctr != null && txt_comment1_ctr.Text.Trim() != "")
			{
				office_comments = "-" + txt_comment1_ctr.Text;
			}
			// Every gender value, including blank or unknown, maps to "child".
			string parseGen = "";
			if (gender == "F" ) { parseGen = "child"; }
			else if (gender == "M") { parseGen = "child"; }
			else {  parseGen = "child"; }
			// Action2 is appended only when specified. Action1 "Detention" with action2 "Not
			// Specified" yields " The consequence for this violation is Detention."
			string apply_sentencing = "";
			if(action2 != "Not Specified")
			{
				apply_sentencing = " and " + action2 + ".";
			} else { apply_sentencing = "."; }
			// The location clause is dropped entirely when the location is "Not Specified".
			string get_location = "";
			if (location != "Not Specified")
			{
				get_location = " which happened in the " + location;
			} else { get_location = ""; }
			string is_consequence = "";
			// Without a specified action1 the consequence sentence is omitted, even if action2 has
			// a value.
			if(action1 != "Not Specified")
			{
				is_consequence = " The consequence for this violation is " + action1 + apply_sentencing;
			} else { is_consequence = ""; }
			string are_days_removed = "";
			// The removal sentence is skipped for an empty length or exactly "0". Length "3" and
			// removal date D yields "... removed from school for 3 day(s) which will officially
			// take effect on D."
			if (removal_day_length != "0" && removal_day_length != "")
			{
				are_days_removed = " Because of this, your "+ parseGen +" will be removed from school for " + removal_day_length + " day(s) which will officially take effect on " + removal_date + ".";
			}
			// A specified behavior "fighting" becomes " was caught participating in fighting";
			// "Not Specified" falls back to a generic phrase.
			if (behavior != "Not Specified")
			{
				behavior = " was caught participating in " + behavior;
			} else { behavior = " was caught causing issues"; }
			// Opening sentence: incident date, "your child", the student's first and last name
			// from the database row, the behavior phrase and any location clause.
			string parg1 = "This letter is to inform you that on " + date + ", your " + parseGen +" " + full_name + behavior + get_location;
			string parg3 = " If you have any questions about the situation, please call me at the number below and I may be able to clarify.";

			// The comments block is two line breaks, a heading, one line break and the dashed
			// comment, so it appears as its own paragraph below the letter.
			string _CoR = System.Environment.NewLine;
			string _CoR2 = "";
			if (office_comments != "")
			{
				string fname_status = "Comments from the office: ";
				_CoR2 += _CoR + _CoR;
				_CoR2 += fname_status;
				_CoR2 += _CoR;
				_CoR2 += office_comments;
			}
			// Order of the letter: incident, consequence, removal, contact invitation, office
			// comments; empty parts simply vanish.
			string _finalPara = parg1 + is_consequence + are_days_removed + parg3 + _CoR2;
			txt_body.Text = _finalPara;
			// Refreshes the update panel so txt_body shows the new text after a partial postback.
			up_office_info.Update();
		}

	}
	/// <summary>
	/// Shared click handler for the refresh and update buttons. A sender that is not a Button makes
	/// the cast throw; a null sender skips the flags but still rebuilds the body.
	/// </summary>
	protected void btn_refresh_body(object sender, EventArgs e)
	{
		// controll button type
		Button btntype = (Button)sender;

		if (btntype != null)
		{
			// Only btn_update marks the form finished; any other button clears the working flag
			// and leaves hdn_is_finished unchanged.
			if(btntype.ID == "btn_update")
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
	/// <summary>
	/// Clears txt_body first, so the box stays empty when get_BodyParagraph skips a missing or
	/// non-numeric student ID.
	/// </summary>
	protected void refreshFormalBody()
	{
		txt_body.Text = "";

		get_BodyParagraph();
	}
}
