/*
 * Builds a three-column PDF table of selected students and appends it to an iTextSharp document.
 * The lunch and breakfast checkboxes decide which meal columns the header and rows show. For each
 * entry in the students list box, the code queries the database for that student's name and lunch
 * status. A row is added only when the lunch status matches the code in the hidden eligibility
 * field, or when that code is "D" or "O" and the student's status is "P". The caller's document is
 * returned after the table and a spacing paragraph are added.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using System.Web.Services;
using Telerik.Web.UI;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using Utility.PayPal.BA;


public partial class mealsapp_import : System.Web.UI.Page
{

    #region protected fields 

    /// <summary>
    /// Holds the eligibility code that each student's lunch status is compared against; it is read
    /// on every call, so it must be set before the table is built.
    /// </summary>
    protected HiddenField hdn_EligibilityStatus;
    protected CheckBox cb_breakfast;
    protected CheckBox cb_lunch;
    protected ListBox lbox_students;
    #endregion

    #region Protected methods 

    /// <summary>
    /// Depends on the page's master page and on control state, so it can only run during a request
    /// for this page; the caller's document is returned, not a copy.
    /// </summary>
    protected Document addStudentTable(Document document)
    {
        // The master page must contain a placeholder with this ID, or the FindControl calls below
        // fail with a null reference.
        ContentPlaceHolder ph = (ContentPlaceHolder)this.Page.Master.FindControl("contentplaceholder_main");
        var ddl_status = (DropDownList)ph.FindControl("ddl_status");

        string status = hdn_EligibilityStatus.Value;
        // The 9 pt value is both the font size and the base for the 10.8 pt leading of the
        // trailing paragraph.
        float spacing = 9f;
        float extraSpacing = 1.2f * spacing;
        Font cellFont = FontFactory.GetFont("Times-Roman", spacing,
            iTextSharp.text.Font.NORMAL);
        Font headerFont = FontFactory.GetFont("Times-Roman", spacing,
           iTextSharp.text.Font.BOLD);


        // Table names come from SqlTableDefinitions at run time and are joined into the query
        // text.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        string mealPricesPricing = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
        string mealPricesDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");

        string kindergartenGroup = "static_kindergartengroups";


        // Cells fill rows left to right, three per row, so every branch below adds a name cell
        // plus exactly two more to keep the rows aligned.
        PdfPTable table = new PdfPTable(3);
        // The caption spans all three columns and appears only when at least one meal is chosen.
        if (cb_lunch.Checked || cb_breakfast.Checked)
        {
            PdfPCell cell = new PdfPCell(new Phrase("The cost for meals is as follows:", cellFont));
            cell.Colspan = 3;
            cell.Border = 0;
            table.AddCell(cell);
        }

        PdfPCell cell2 = new PdfPCell(new Phrase("Dependent", cellFont));
        cell2.Colspan = 1;
        cell2.Border = 0;
        table.AddCell(cell2);

        // The four branches cover every checkbox combination. The chosen meal goes in the second
        // column, with lunch first when both are chosen, and empty cells fill unused slots. For
        // example, breakfast only gives "Dependent | Breakfast | blank".
        if ((cb_lunch.Checked == true) && (cb_breakfast.Checked == true))
        {
            PdfPCell cell3 = new PdfPCell(new Phrase("Lunch", cellFont));
            cell3.Colspan = 1;
            cell3.Border = 0;
            table.AddCell(cell3);

            PdfPCell cell4 = new PdfPCell(new Phrase("Breakfast", cellFont));
            cell4.Colspan = 1;
            cell4.Border = 0;
            table.AddCell(cell4);
        }
        if ((cb_lunch.Checked == false) && (cb_breakfast.Checked == true))
        {
            PdfPCell cell3 = new PdfPCell(new Phrase("Breakfast", cellFont));
            cell3.Colspan = 1;
            cell3.Border = 0;
            table.AddCell(cell3);

            PdfPCell cell4 = new PdfPCell(new Phrase("", cellFont));
            cell4.Colspan = 1;
            cell4.Border = 0;
            table.AddCell(cell4);
        }
        if ((cb_lunch.Checked == true) && (cb_breakfast.Checked == false))
        {
            PdfPCell cell3 = new PdfPCell(new Phrase("Lunch", cellFont));
            cell3.Colspan = 1;
            cell3.Border = 0;
            table.AddCell(cell3);

            PdfPCell cell4 = new PdfPCell(new Phrase("", cellFont));
            cell4.Colspan = 1;
            cell4.Border = 0;
            table.AddCell(cell4);
        }
        if ((cb_lunch.Checked == false) && (cb_breakfast.Checked == false))
        {
            PdfPCell cell3 = new PdfPCell(new Phrase("", cellFont));
            cell3.Colspan = 1;
            cell3.Border = 0;
            table.AddCell(cell3);

            PdfPCell cell4 = new PdfPCell(new Phrase("", cellFont));
            cell4.Colspan = 1;
            cell4.Border = 0;
            table.AddCell(cell4);
        }

        // The list box is looked up inside the placeholder again on each call.
        ListBox students = (ListBox)ph.FindControl("lbox_students");
        for (int j = 0; j < students.Items.Count; j++)
        {

            String query = "";

            long stuRefNum;
            // Items whose value does not parse as a long are skipped, so only the parsed number is
            // placed into the SQL text.
            if (!long.TryParse(Convert.ToString(students.Items[j].Value), out stuRefNum))
                continue;

            // For grade 0 (kindergarten), the grade value and description come from the
            // kindergarten group table; otherwise the grade itself is used. A missing lunch row
            // gives status 'P'. The inner join drops students whose group has no match in that
            // table.
            query = "SELECT CONCAT(s.Lastname, ', ', s.FirstName) AS StudentName, s.Grade, "
                + "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, "
                + "(CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue , "
                + "CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR)  AS KindergartenGroupTypeDescription, "
                + "IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + "FROM " + studentsTable + " s "
                + "LEFT JOIN " + studentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum "
                + "JOIN " + kindergartenGroup + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " 
                + "WHERE s.StuRefNum = "
                + stuRefNum.ToString(CultureInfo.InvariantCulture) + ";";

            DataTable sampleData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            // Only the first row is read. If the query returns no rows, this throws and no table
            // is added.
            String student_name = sampleData.Rows[0]["StudentName"].ToString();
            String student_grade = sampleData.Rows[0]["Grade"].ToString();
            String kindergarten_group_grade_value = sampleData.Rows[0]["KindergartenGroupGradeValue"].ToString();
            String kindergarten_group_description = sampleData.Rows[0]["KindergartenGroupTypeDescription"].ToString();
            String lunchStatus = sampleData.Rows[0]["LunchStatus"].ToString();


            // With eligibility "D" or "O", students with status "P" are also listed. With "D", a
            // "P" student is included. With "F", only "F" students are included.
            if ((lunchStatus == status) || (((status == Convert.ToString("D")) || (status == Convert.ToString("O"))) && (lunchStatus == "P")))
            {

                PdfPCell cell = new PdfPCell(new Phrase(student_name, cellFont));
                cell.Colspan = 1;
                cell.Border = 0;
                table.AddCell(cell);


                // Every listed student gets the fixed price text "$ 0.00".
                string lunchPrice = "$ " + "0.00";
                string breakfastPrice = "$ " + "0.00"; 

                // This mirrors the header branches so that each price sits under its meal label.
                if ((cb_lunch.Checked == true) && (cb_breakfast.Checked == true))
                {
                    PdfPCell priceCell = new PdfPCell(new Phrase(lunchPrice, cellFont));
                    priceCell.Colspan = 1;
                    priceCell.Border = 0;
                    table.AddCell(priceCell);

                    PdfPCell cell3 = new PdfPCell(new Phrase(breakfastPrice, cellFont));
                    cell3.Colspan = 1;
                    cell3.Border = 0;
                    table.AddCell(cell3);
                }

                if ((cb_lunch.Checked == false) && (cb_breakfast.Checked == true))
                {
                    PdfPCell priceCell = new PdfPCell(new Phrase(breakfastPrice, cellFont));
                    priceCell.Colspan = 1;
                    priceCell.Border = 0;
                    table.AddCell(priceCell);

                    PdfPCell cell3 = new PdfPCell(new Phrase("", cellFont));
                    cell3.Colspan = 1;
                    cell3.Border = 0;
                    table.AddCell(cell3);
                }

                if ((cb_lunch.Checked == true) && (cb_breakfast.Checked == false))
                {
                    PdfPCell priceCell = new PdfPCell(new Phrase(lunchPrice, cellFont));
                    priceCell.Colspan = 1;
                    priceCell.Border = 0;
                    table.AddCell(priceCell);
                    PdfPCell cell3 = new PdfPCell(new Phrase("", cellFont));
                    cell3.Colspan = 1;
                    cell3.Border = 0;
                    table.AddCell(cell3);
                }

                // With no meals chosen, the row is the name followed by two blank cells.
                if ((cb_lunch.Checked == false) && (cb_breakfast.Checked == false))
                {
                    PdfPCell priceCell = new PdfPCell(new Phrase("", cellFont));
                    priceCell.Colspan = 1;
                    priceCell.Border = 0;
                    table.AddCell(priceCell);

                    PdfPCell cell4 = new PdfPCell(new Phrase("", cellFont));
                    cell4.Colspan = 1;
                    cell4.Border = 0;
                    table.AddCell(cell4);
                }
            }

        }

        // The table is added only after all rows are built. The paragraph's leading adds vertical
        // space below it.
        document.Add(table);
        document.Add(new Paragraph(extraSpacing, "\n"));

        return document;
    }
    #endregion
}
