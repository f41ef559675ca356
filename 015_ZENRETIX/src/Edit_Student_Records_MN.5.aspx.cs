/*
 * Builds a discipline record as a PDF and sends it to the browser as a download when the print
 * button is clicked. The student's mailing contacts are read from the database. Each returned
 * contact gets its own letter-size page with the organization header, the incident fields copied
 * from whichever form view matches the selected view mode, and that contact's name and address
 * near the page bottom. The handler reads the current text and selections of the page's bound
 * controls rather than reloading the record, so the page must already be populated when the button
 * fires. The PDF is written to a temporary file, streamed to the response and then deleted; when
 * no contacts match, a browser alert is raised instead and no file is sent.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Drawing.Imaging;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using TelmeLio;
using DataAccess = TelmeLio.DataAccess;

using System.Net.Mail;
using System.Web.Mail;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{
    /// <summary>
    /// Student reference number that filters the contact query; a null value is searched as an
    /// empty string after escaping.
    /// </summary>
    public string pStuRefNum { get; set; }


    /* This below lines were put here from the aspx code behind file... */
    protected DropDownList ddl_view;

    /// <summary>
    /// Caption and value for the student name; only the "Full" layout prints them, as the first row
    /// of the incident table.
    /// </summary>
    protected Label lbl_student_name;

    protected Label lbl_student_name_data;

    /// <summary>
    /// Form view read when the view selector holds anything other than "Full"; its controls are
    /// looked up through its current Row.
    /// </summary>
    protected FormView fv_main_classic;

    /// <summary>
    /// Form view read for the "Full" layout; the Visible state of its placeholders decides which
    /// optional row groups reach the PDF.
    /// </summary>
    protected FormView fv_main;

    /// <summary>
    /// Queries the student's contacts and composes one page per contact into a temp file. It then
    /// either streams the finished file and ends the response, or raises an alert and discards the
    /// file when no contact rows come back.
    /// </summary>
    protected void btn_print_OnClick(object sender, EventArgs e)
    {
        // Organization name and address come from the current building's license specs. The city
        // line joins city, one space, state, two spaces and zip, so city "A", state "B" and zip
        // "C" print as "A B  C".
        string orgName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string orgAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        string orgCityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // Today's date as month/day/year without zero padding, so month 3 and day 7 give "3/7/"
        // followed by the four-digit year; it fills the third cell of the header's first row.
        string violationDate = "" + DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        // Underscore placeholder drawn in bold near the right edge of every page.
        string blankDate = "____";

        // Name offered to the browser in the content-disposition header; the bytes themselves live
        // in a temp file under a generated name.
        string fileName = "DisciplineRecord.pdf";
        string pageHeadingText = "Discipline Record";

        // School year taken from session; Convert.ToInt16 turns a missing value into 0.
        short SchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Builds a four-digit key from the last two digits of this year and the next: 2023 gives
        // 23 and 24, formatted as "2324", and 2009 pads to "0910". The first returned building row
        // supplies the client number that later decides whether the second comment row prints.
        int pLicenseNum = Convert.ToInt16(Lic_Specs.GetBuildings(string.Format("{0:00}{1:00}", (SchoolYear % 100), ((SchoolYear + 1) % 100))).Rows[0]["BuildingClientNumber"]);

        // create a new document
        Document document = new Document(PageSize.LETTER);

        // create a file path to write the PDF
        string path = Path.GetTempFileName();
        

        // create a stream to write the PDF to
        FileStream output = new FileStream(path, FileMode.Create);

        // create a pdf writer bound to the document and our output stream

        PdfWriter writer = PdfWriter.GetInstance(document, output);

        // The document must be open before any element is added or direct content is drawn on the
        // page.
        document.Open();


        // The student table name comes from a year-specific helper, while the two contact tables
        // use fixed names.
        string pStuTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string pContactsTablename = "Contacts";
        string pStuContactRefTablename = "StuContactRef";

        // Returns one row per linked contact that is flagged for mailings, has record type 1 and
        // is in use, ordered by family number, so pages come out in family order. IFNULL keeps a
        // missing first or last name from nulling the whole name. CityStateZip uses plain CONCAT,
        // which MySQL returns as NULL when any part is NULL. The reference number is escaped with
        // the MySQL helper before being quoted into the string.
        string strQuery = "SELECT scr.StuRefNum , scr.FamilyNumber , " +
            "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , " +
            "c.Address AS Address1 , " +
                     "c.Address2 AS Address2 , " +
            "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +
    "FROM " + pStuTablename + " s " +
    "JOIN " + pStuContactRefTablename + " scr ON s.StuRefNum = scr.StuRefNum " +
    "JOIN " + pContactsTablename + " c ON scr.FamRefNum = c.FamRefNum " +
    "WHERE s.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum ?? "") + "'  AND scr.IsIncludeInMailings = 1 AND scr.RecordType = 1 AND scr.IsUsed = 1 " +
    "ORDER BY scr.FamilyNumber;";

        // Its row count decides between printing pages and the no-contacts path below.
        DataTable dtbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);

        if (dtbl.Rows.Count > 0)
        {

            // One iteration per contact produces one page. Every page repeats the same header and
            // incident data and differs only in the address block.
            foreach (DataRow row in dtbl.Rows)
            {
                // Addresses will be drawn directly onto page content rather than on a partcular page:
                PdfContentByte cb = writer.DirectContent;
                // A single cell object is reused for every cell in both tables. Its colspan and
                // border, set once below, carry over to each later cell because only its phrase is
                // replaced.
                PdfPCell clittlecell;

                //Get the size of the current page (8.5"x11") 612 points wide by 792 points high.
                iTextSharp.text.Rectangle pageSize = document.PageSize;

                // A 10-point Times Roman font is used for every cell in both tables.
                iTextSharp.text.Font myFont = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 10, iTextSharp.text.Font.NORMAL);

                iTextSharp.text.Font littlefont = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 9, iTextSharp.text.Font.NORMAL);




                VerticalPositionMark seperator = new LineSeparator();
                seperator.Offset = -6f;

                // prepare the contact data to write
                string contactName = row["ContactName"].ToString();
                // DBNull values become empty strings through ToString. A missing second address
                // line therefore has length 0, and the check near the bottom moves the city line
                // up; a NULL city line prints as nothing.
                string contactAddress1 = row["Address1"].ToString();
                string contactAddress2 = row["Address2"].ToString();
                string contactCity = row["CityStateZip"].ToString();

                // create a new column text
                ColumnText ct = new ColumnText(cb);

                // set the column text properties
                ct.SetSimpleColumn(
                    30,
                    pageSize.GetBottom(65),
                    pageSize.GetRight(30),
                    pageSize.GetTop(30)
                );

                // Header table with three equal columns, filled left to right in rows of three.
                // The twelve cells below give heading, name and date on the first row, the address
                // and the city line in the middle column of the second and third rows, and an
                // all-blank fourth row.
                PdfPTable clittletable = new PdfPTable(3);

                // At 100 percent the table spans the full column width, 30 to 582 points.
                clittletable.WidthPercentage = 100;

                clittlecell = new PdfPCell(new Phrase(pageHeadingText, myFont));
                clittlecell.Colspan = 1;
                // Border 0 removes cell outlines, and through the reused cell object every cell in
                // both tables inherits it.
                clittlecell.Border = 0;
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase(orgName, myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase(violationDate, myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase("", myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase(orgAddress, myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase("", myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase("", myFont);
                clittletable.AddCell(clittlecell);

                

                clittlecell.Phrase = new Phrase(orgCityStateZip, myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase("", myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase("", myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase("", myFont);
                clittletable.AddCell(clittlecell);

                clittlecell.Phrase = new Phrase("", myFont);
                clittletable.AddCell(clittlecell);

                // Two-column incident table in which each label is followed by its value. Cells
                // are always added in pairs, so each pair fills exactly one row.
                PdfPTable newtable = new PdfPTable(2);
                newtable.WidthPercentage = 100;

                // "Full" reads the detailed form view fv_main; any other selection reads
                // fv_main_classic, which has fewer fields.
                if (ddl_view.SelectedValue == "Full")
                {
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

                    Label lbl_removal_length = (Label)this.fv_main.FindControl("lbl_removal_length");
                    TextBox txt_removal_length = (TextBox)this.fv_main.FindControl("txt_removal_length");

                    Label lbl_action_completed_date = (Label)fv_main.FindControl("lbl_action_completed_date");
                    TextBox txt_action_completed_date = (TextBox)fv_main.FindControl("txt_action_completed_date");

                    Label lbl_action2 = (Label)this.fv_main.FindControl("lbl_action2");
                    DropDownList ddl_action2 = (DropDownList)this.fv_main.FindControl("ddl_action2");

                    Label lbl_expulsion_zero_tolerance2 = (Label)this.fv_main.FindControl("lbl_expulsion_zero_tolerance2");
                    DropDownList ddl_expulsion_zero_tolerance2 = (DropDownList)this.fv_main.FindControl("ddl_expulsion_zero_tolerance2");

                    Label lbl_removal_date2 = (Label)fv_main.FindControl("lbl_removal_date2");
                    TextBox txt_removal_date2 = (TextBox)fv_main.FindControl("txt_removal_date2");

                    Label lbl_removal_length2 = (Label)this.fv_main.FindControl("lbl_removal_length2");
                    TextBox txt_removal_length2 = (TextBox)this.fv_main.FindControl("txt_removal_length2");

                    Label lbl_action_completed_date2 = (Label)fv_main.FindControl("lbl_action_completed_date2");
                    TextBox txt_action_completed_date2 = (TextBox)fv_main.FindControl("txt_action_completed_date2");

                    Label lbl_comment1 = (Label)fv_main.FindControl("lbl_comment1");
                    TextBox txt_comment1 = (TextBox)this.fv_main.Row.FindControl("txt_comment1");

                    Label lbl_comment2 = (Label)fv_main.FindControl("lbl_comment2");
                    TextBox txt_comment2 = (TextBox)this.fv_main.Row.FindControl("txt_comment2");

                    // These placeholders mirror what the form currently shows: a visible one adds
                    // its group of rows, and a hidden one leaves that group out entirely.
                    PlaceHolder ph_pbis_1 = (PlaceHolder)fv_main.FindControl("ph_pbis_1");
                    PlaceHolder ph_pbis_2 = (PlaceHolder)fv_main.FindControl("ph_pbis_2");
                    PlaceHolder ph_pbis_3 = (PlaceHolder)fv_main.FindControl("ph_pbis_3");
                    PlaceHolder ph_pbis_4 = (PlaceHolder)fv_main.FindControl("ph_pbis_4");
                    PlaceHolder ph_incident_location = (PlaceHolder)fv_main.FindControl("ph_incident_location");

                    // The student name row is followed by an empty pair, which leaves a blank
                    // spacer row before the date.
                    clittlecell.Phrase = new Phrase(lbl_student_name.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_student_name_data.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase("", myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase("", myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_date.Text, myFont);
                    newtable.AddCell(clittlecell);

                    // Date and time share one value cell, separated by a space.
                    clittlecell.Phrase = new Phrase(txt_date.Text + " " + txt_time.Text, myFont);
                    newtable.AddCell(clittlecell);

                    // The incident number row prints only while ph_pbis_1 is visible.
                    if (ph_pbis_1.Visible)
                    {
                        clittlecell.Phrase = new Phrase(lbl_behavior_incident_number.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_behavior_incident_number.Text, myFont);
                        newtable.AddCell(clittlecell);
                    }

                    clittlecell.Phrase = new Phrase(lbl_referred_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(txt_referred_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    // One placeholder controls two rows here: the incident location and the
                    // instructional format.
                    if (ph_incident_location.Visible)
                    {
                        clittlecell.Phrase = new Phrase(lbl_incident_location.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_incident_location.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);


                        clittlecell.Phrase = new Phrase(lbl_instructional_format.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_instructional_format.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);
                    }

                    clittlecell.Phrase = new Phrase(lbl_location_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(txt_location_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_problem_behavior.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(ddl_problem_behavior.SelectedItem.Text, myFont);
                    newtable.AddCell(clittlecell);

                    // A visible ph_pbis_2 adds five rows: severity, weapon, motivation,
                    // seclusion/restraint and unsafe choice.
                    if (ph_pbis_2.Visible)
                    {
                        clittlecell.Phrase = new Phrase(lbl_severity.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_severity.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_weapon.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_weapon.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_motivation.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_motivation.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_seclusion_restraint.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_seclusion_restraint.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_unsafe_choice.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_unsafe_choice.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);
                    }



                    clittlecell.Phrase = new Phrase(lbl_action1.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(ddl_action1.SelectedItem.Text, myFont);
                    newtable.AddCell(clittlecell);

                    if (ph_pbis_3.Visible)
                    {


                        clittlecell.Phrase = new Phrase(lbl_expulsion_zero_tolerance.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_expulsion_zero_tolerance.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);

                        // The removal length prints before the removal date, the reverse of the
                        // order in which the controls are looked up above.
                        clittlecell.Phrase = new Phrase(lbl_removal_length.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_removal_length.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_removal_date.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_removal_date.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_action_completed_date.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_action_completed_date.Text, myFont);
                        newtable.AddCell(clittlecell);

                    }

                    clittlecell.Phrase = new Phrase(lbl_action2.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(ddl_action2.SelectedItem.Text, myFont);
                    newtable.AddCell(clittlecell);

                    // The same four rows as the first action group, read from the second set of
                    // controls.
                    if (ph_pbis_4.Visible)
                    {

                        clittlecell.Phrase = new Phrase(lbl_expulsion_zero_tolerance2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(ddl_expulsion_zero_tolerance2.SelectedItem.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_removal_length2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_removal_length2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_removal_date2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_removal_date2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(lbl_action_completed_date2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_action_completed_date2.Text, myFont);
                        newtable.AddCell(clittlecell);

                    }

                    clittlecell.Phrase = new Phrase(lbl_comment1.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(txt_comment1.Text, myFont);
                    newtable.AddCell(clittlecell);

                    // The second comment row prints only when the building client number equals
                    // 3013; the classic branch applies the same check.
                    if (pLicenseNum == 3013)
                    {
                        clittlecell.Phrase = new Phrase(lbl_comment2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_comment2.Text, myFont);
                        newtable.AddCell(clittlecell);
                    }
                }
                else
                {

                    // Classic layout: the controls are found through fv_main_classic.Row. There is
                    // no student name row, and a violation list plus two consequence lists take
                    // the place of the detailed behavior and action fields.
                    Label lbl_date = (Label)this.fv_main_classic.Row.FindControl("lbl_date");
                    TextBox txt_date = (TextBox)this.fv_main_classic.Row.FindControl("txt_date");

                    Label lbl_time = (Label)this.fv_main_classic.Row.FindControl("lbl_time");
                    TextBox txt_time = (TextBox)this.fv_main_classic.Row.FindControl("txt_time");

                    Label lbl_referred_by = (Label)this.fv_main_classic.Row.FindControl("lbl_referred_by");
                    TextBox txt_referred_by = (TextBox)this.fv_main_classic.Row.FindControl("txt_referred_by");

                    Label lbl_location_by = (Label)this.fv_main_classic.Row.FindControl("lbl_location_by");
                    TextBox txt_location_by = (TextBox)this.fv_main_classic.Row.FindControl("txt_location_by");

                    Label lbl_violations = (Label)this.fv_main_classic.Row.FindControl("lbl_violations");
                    DropDownList ddl_violations = (DropDownList)this.fv_main_classic.Row.FindControl("ddl_violations");

                    Label lbl_consequence1 = (Label)this.fv_main_classic.Row.FindControl("lbl_consequence1");
                    DropDownList ddl_consequence1 = (DropDownList)this.fv_main_classic.Row.FindControl("ddl_consequence1");

                    Label lbl_consequence2 = (Label)this.fv_main_classic.Row.FindControl("lbl_consequence2");
                    DropDownList ddl_consequence2 = (DropDownList)fv_main_classic.Row.FindControl("ddl_consequence2");

                    Label lbl_comment1 = (Label)this.fv_main_classic.Row.FindControl("lbl_comment1");
                    TextBox txt_comment1 = (TextBox)fv_main_classic.Row.FindControl("txt_comment1");

                    Label lbl_comment2 = (Label)fv_main_classic.Row.FindControl("lbl_comment2");
                    TextBox txt_comment2 = (TextBox)fv_main_classic.Row.FindControl("txt_comment2");

                    clittlecell.Phrase = new Phrase(lbl_date.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(txt_date.Text + " " + txt_time.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_referred_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(txt_referred_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_location_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(txt_location_by.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_violations.Text, myFont);
                    newtable.AddCell(clittlecell);

                    // SelectedItem.Text prints the visible text of each choice, not its stored
                    // value.
                    clittlecell.Phrase = new Phrase(ddl_violations.SelectedItem.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_consequence1.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(ddl_consequence1.SelectedItem.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_consequence2.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(ddl_consequence2.SelectedItem.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(lbl_comment1.Text, myFont);
                    newtable.AddCell(clittlecell);

                    clittlecell.Phrase = new Phrase(txt_comment1.Text, myFont);
                    newtable.AddCell(clittlecell);


                    // The same client-number rule as the Full branch decides the second comment
                    // row.
                    if (pLicenseNum == 3013)
                    {
                        clittlecell.Phrase = new Phrase(lbl_comment2.Text, myFont);
                        newtable.AddCell(clittlecell);

                        clittlecell.Phrase = new Phrase(txt_comment2.Text, myFont);
                        newtable.AddCell(clittlecell);
                    }
                }


                // add the text to the column and add go
                ct.AddElement(clittletable);
                // The header table, a blank line, the incident table and another blank line are
                // queued in this order and stacked top-down within the column.
                ct.AddElement(new Paragraph("\n"));
                ct.AddElement(newtable);
                ct.AddElement(new Paragraph("\n"));

                // Lays the queued elements into the column rectangle set above. On a 612 by 792
                // letter page, that rectangle runs from x 30 to 582 and from y 65 up to 762.
                ct.Go();

                // A 10-point size is shared by both fonts used for direct text.
                float x1 = 10;

                // Times Roman with Cp1252 encoding; the false argument means the font is not
                // embedded in the file.
                BaseFont bfr = BaseFont.CreateFont(FontFactory.TIMES_ROMAN, "Cp1252", false);  // change font ONLY here....

                // ctb is the same direct content as cb, so the bold text block has to be ended
                // before cb begins its own, because text blocks cannot nest.
                PdfContentByte ctb = writer.DirectContent;

                BaseFont bft = BaseFont.CreateFont(FontFactory.TIMES_BOLD, "Cp1252", false); // change font ONLY here....

                ctb.BeginText();

                ctb.SetFontAndSize(bft, x1);

                // Right-aligned at the page's right edge (x 612, no margin) and 235 points above
                // the bottom, so the underscores end exactly at the edge.
                ctb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, blankDate, pageSize.GetRight(0), pageSize.GetBottom(235), 0);

                ctb.EndText();

                cb.BeginText();

                cb.SetFontAndSize(bfr, x1);

                // Show the person's name
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactName, pageSize.GetLeft(90), pageSize.GetBottom(65), 0);

                // Show their address...
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactAddress1, pageSize.GetLeft(90), pageSize.GetBottom(55), 0);

                // With a second address line, that line goes at y 45 and the city line at 35;
                // without it, the city line moves up to 45 so no gap is left.
                if (contactAddress2.Length > 0)
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactAddress2, pageSize.GetLeft(90), pageSize.GetBottom(45), 0);
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactCity, pageSize.GetLeft(90), pageSize.GetBottom(35), 0);
                }
                else
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, contactCity, pageSize.GetLeft(90), pageSize.GetBottom(45), 0);
                }


                // The text block closes before NewPage starts the next contact's page.
                cb.EndText();

                // go to a new page for the next addresses
                document.NewPage();
            } //END: foreach (DataRow row in dtbl.Rows)


            
        }
        else
        {

            // Leading of 1.2 points for the filler paragraph below.
            float myLeading = 1.2f;

            // Registers an alert script in the postback response. Because the method returns
            // before the response is cleared, the page renders normally and the alert shows.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(ContentPlaceHolder), "NoMatchScript", "<script language='javascript'>alert('" + "No contacts currently attached to this child." + "'); </script>", false);

            // Adds a lone "." paragraph before closing, since nothing else has been added on this
            // path and iText will not close a document that has no pages.
            document.Add(new Paragraph(myLeading, "."));
            document.Close();

            // clean up the temp file that we created in GetTempFileName()...
            System.IO.FileInfo fTemp1 = new System.IO.FileInfo(path);
            // Removes the temp file created by GetTempFileName; the return skips the download
            // entirely.
            fTemp1.Delete();

            return;
        }

        // Closing finishes the PDF in the temp file and must happen before the file is read back
        // below.
        document.Close();

        System.IO.FileInfo ToDownload = new System.IO.FileInfo(path);
        // Clear discards any buffered page output so that only the PDF bytes are sent.
        Response.Clear();
        // An attachment disposition asks the browser to save the file as DisciplineRecord.pdf
        // rather than display it inline.
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(ToDownload.FullName);

        // Flush pushes the file contents to the client before the temp file is deleted on the next
        // line.
        Response.Flush();
        ToDownload.Delete();

        // End stops further processing, so no page markup follows the PDF; in ASP.NET it does this
        // by aborting the request thread.
        Response.End();
    }
}
