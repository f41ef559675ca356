/*
 * Builds a one-page parent letter about a free or reduced price meal decision as a PDF and sends
 * it to the browser as a download. One button handler reads session values, building details and
 * form controls, and saves several form values as preferences. It then writes the letter top to
 * bottom into an iTextSharp document backed by a temporary file. The wording depends on the status
 * in hdn_EligibilityStatus, the state of the building at index 0 and a seamless-summer switch. An
 * optional per-student price table comes from two SQL queries per student, and fixed-position
 * footer text and a fold mark are drawn last.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using SelroTro;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

public partial class mealsapp_import : System.Web.UI.Page
{
    /// <summary>
    /// Runs as a single pass from reading inputs to ending the response, so the page itself is
    /// never rendered after a successful click.
    /// </summary>
    protected void btn_generate_Click(object sender, EventArgs e)
    {
        // Get Relevant Sessions needed
        int schYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // Used only as an argument to the federal footer statement call near the end; the student
        // and price queries go through TelmeLio.DataAccess instead.
        var conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            
        // Read with ToString, so a missing "currentSQLYear" session entry throws before any PDF
        // work starts; the value is later passed to the federal footer call.
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        string scName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string scAddr = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City and zip come from the current building, but the state comes from the building at
        // index 0, giving "City, ST  Zip" with two spaces before the zip.
        string scCSZ = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // scState drives every state-specific choice below (the MN notice, the WI case-number
        // denial and EBT text, and the IA SNAP text and footer). It also comes from index 0, not
        // from the current building.
        string scState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // Get Date in format "month/day/year"
        string[] todaydate = new string[5];
        // The parts are joined without padding, so the fifth of March prints as 3/5 followed by
        // the four-digit year; the server's local clock is used.
        todaydate[0] = DateTime.Now.Date.Month.ToString();
        todaydate[1] = "/";
        todaydate[2] = DateTime.Now.Date.Day.ToString(); 
        todaydate[3] = "/";
        todaydate[4] = DateTime.Now.Date.Year.ToString();
        string curdate = string.Concat(todaydate);

        // Get data from form
        String nonDiscData = lbl_contact_data.Text;
        // The household name and address lines come from labels already filled on the page, while
        // the values after them are typed text boxes or the hidden status field.
        String ndData = lbl_address_data.Text;
        String nd2Data = lbl_address2_data.Text;
        String ndCSZData = lbl_CSZ_data.Text;
        String eligData = txt_status_effective_date.Text;
        // Compared against "F", "R" and "P" below. In the standard path any other value adds no
        // status paragraph and leaves the table prices at 0.00. In the seamless path it falls to
        // the income text.
        String eligType = hdn_EligibilityStatus.Value;
        String eligOfficial = txt_hearing_official.Text;
        String eligPhone = txt_phone1.Text;
        String eligAddr = txt_address.Text;
        String eligCSZ = txt_csz.Text;
        String eligOfficial2 = txt_eligibility_official.Text;
        String eligPhone2 = txt_phone2.Text;

        // For Seamless Summer - will remain false unless specifically configured
        Boolean isSeamless = false;
        // Seamless mode needs both a schYear of exactly 2021 and the cb_summer_seamless_option
        // preference loading as true; every other year uses the standard layout.
        if ((schYear == 2021) && (PrireTia.Common.LoadPreference("cb_summer_seamless_option", true)))
        {
            isSeamless = true;
        }

        // Save info to preferences for later use
        PrireTia.Common.SavePreference("EligNotLtr_ShowBreakfast", cb_breakfast.Checked);
        // These writes happen before any PDF work, so the entered values are stored even if a
        // later step throws.
        PrireTia.Common.SavePreference("EligNotLtr_ShowLunch", cb_lunch.Checked);
        PrireTia.Common.SavePreference("EligNotLtr_Official", txt_hearing_official.Text);
        PrireTia.Common.SavePreference("EligNotLtr_Phone", txt_phone1.Text);
        PrireTia.Common.SavePreference("EligNotLtr_Addr", txt_address.Text);
        PrireTia.Common.SavePreference("EligNotLtr_CSZ", txt_csz.Text);
        PrireTia.Common.SavePreference("EligNotLtr_EligibilityOfficial", txt_eligibility_official.Text);
        PrireTia.Common.SavePreference("EligNotLtr_EligPhone", txt_phone2.Text);
        PrireTia.Common.SavePreference("EligNotLtr_AdjustForWindowedEnv", cb_adjust_for_window.Checked);

        // unchanging sentences
        string title = "PARENT/GUARDIAN NOTIFICATION LETTER FOR FREE OR REDUCED PRICE MEALS";
        string dearparent = "Dear Parent/Guardian:";
        // Used only by the MN block further down.
        string seamlessOption = "Students enrolled in Ralsavio schools that participate in the National School Lunch Program and the School Breakfast Program are eligible to receive one breakfast and one lunch at no cost on each in-person academic school day regardless of the application results listed below.";
        // Used only when isSeamless is set.
        string seamlessOption2 = "Your school is offering the Seamless Summer Option and offering meals at no cost in school year 2021-2022. For the purpose of other programs, such as EBT, your application has been reviewed and the status is identified below.";
        string denyincome = "Your income is higher than the qualifying guidelines for additional meal assistance.";
        string reapplyTime = "You may reapply for benefits at any time during the school year.  If you are not eligible now but have a decrease in household income, become unemployed, or have an increase in family size, fill out an application at that time.";
        // eligData is embedded exactly as typed; it is not parsed or checked as a date.
        string freemealapprove = "Your application for free or reduced price meals is APPROVED for FREE meals, effective " + eligData + ".";
        // reason1 is appended right after the colon, and this same sentence follows both the free
        // and the reduced approval.
        string approvereason = "Your application was approved because: " + reason1;
        string reducemealapprove = "Your application for free or reduced price meals is APPROVED for REDUCED PRICE meals, effective " + eligData + ".";
        string denyWrongIncome = "Your application for free or reduced price meals is DENIED because your income is higher than the qualifying income guidelines. ";
        string denyWrongCaseNum = "Your application for free or reduced price meals is DENIED because your application included an invalid case number. ";
        string requestHearing = "You may contact us if you do not agree with the decision about your meal application.  You may request a fair hearing by calling or writing:";
        // Added only for WI buildings and only when the status is F or R.
        string EBTinformation = "Summer EBT: If your child(ren) qualify for free or reduced price meals this school year, they are also eligible to receive Summer EBT benefits for this upcoming summer. Summer EBT provides funds for each eligible child to help with costs of food during the summer months. To learn more about this program, to update your contact information, or to opt out of receiving these benefits visit Summer EBT Benefit Management. https://dpi.wi.gov/school-nutrition/programs/SummerEBT ";
        // Added only for IA buildings, whatever the status.
        string snapInformation = "The Supplemental Nutrition Assistance Program (SNAP), is a program to help buy food for good health. If you want information or you want to apply, call 1-877-347-5678.  Go to https://www.iowa.gov/how-do-i-apply-food-assistance to apply online.If you have questions or if one or more of your children are not listed above, CONTACT YOUR CHILDREN'S SCHOOL.";
        string sincerely = "Sincerely,";

        // PDF Stuff
        //file name
        string pdfName = "EligibilityLetter.pdf";

        // Create a Document object
        var document = new Document(PageSize.LETTER);

        // Creates a temp file for PDF write
        string tmpPDFPath = Path.GetTempFileName();
        // Path.GetTempFileName has already created an empty file. FileMode.Create truncates and
        // reuses it, and the stream stays open until document.Close.
        var fileStream = new FileStream(tmpPDFPath, FileMode.Create);
        // The writer must be bound before document.Open so that every later Add is written into
        // fileStream. pdfWriter is kept for its vertical position and its DirectContent.
        var pdfWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fileStream);

        document.Open();

        // Set basic font variables
        var headerFont = FontFactory.GetFont("Times-Roman", 12f, iTextSharp.text.Font.BOLD);
        // Body text is 9 points. curr_space is 1.2 × 9 = 10.8, the leading used by each blank
        // spacer built as new Paragraph(curr_space, "\n").
        float curr_size = 9f;
        float curr_space = 1.2f * curr_size;
        float leadOut = 1.2f;
        var baseFont = FontFactory.GetFont("Times-Roman", curr_size, iTextSharp.text.Font.NORMAL);
        
        // Add the title to the top of the PDF
        Paragraph eligibilityLetterTitle = new Paragraph(title, headerFont);
        eligibilityLetterTitle.Alignment = Element.ALIGN_CENTER;
        eligibilityLetterTitle.MultipliedLeading = leadOut;
        document.Add(eligibilityLetterTitle);
        // A 10.8-point blank line separates the title from the building lines.
        document.Add(new Paragraph(curr_space, "\n"));

        // Add the district/building contact information
        Paragraph eligibilityLetterCity = new Paragraph(scName, baseFont);
        eligibilityLetterCity.Alignment = Element.ALIGN_CENTER;
        eligibilityLetterCity.MultipliedLeading = leadOut;
        document.Add(eligibilityLetterCity);
        Paragraph eligibilityLetterAddr = new Paragraph(scAddr, baseFont);
        eligibilityLetterAddr.Alignment = Element.ALIGN_CENTER;
        eligibilityLetterAddr.MultipliedLeading = leadOut;
        document.Add(eligibilityLetterAddr);
        Paragraph eligibilityLetterCSZ = new Paragraph(scCSZ, baseFont);
        eligibilityLetterCSZ.Alignment = Element.ALIGN_CENTER;
        eligibilityLetterCSZ.MultipliedLeading = leadOut;
       
        document.Add(eligibilityLetterCSZ);
        // Add date to the document
        Paragraph todaysDate = new Paragraph(curdate, baseFont);
        todaysDate.Alignment = Element.ALIGN_RIGHT;
        // The date is right-aligned and keeps default leading, unlike the paragraphs around it.
        document.Add(todaysDate);

        // Add household's name and address
        Paragraph ndText = new Paragraph(nonDiscData, baseFont);
        ndText.Alignment = Element.ALIGN_LEFT;
        ndText.MultipliedLeading = leadOut;
        // The window-adjust option moves the household block to a fixed height and indents it,
        // instead of letting it follow the header directly.
        if (cb_adjust_for_window.Checked)
        {
            // GetVerticalPosition(false) gives the y coordinate, measured up from the bottom edge,
            // where the next line would be placed.
            var currPosition = pdfWriter.GetVerticalPosition(false);
            //strait hard spacing - should work in all environments
            ndText.SpacingBefore = (currPosition) - 635;
            // The same 30-point indent is set on all four address lines so they stay aligned.
            ndText.IndentationLeft = 30;
        }

        document.Add(ndText);
        Paragraph ndTextAdd = new Paragraph(ndData, baseFont);
        ndTextAdd.Alignment = Element.ALIGN_LEFT;
        ndTextAdd.MultipliedLeading = leadOut;
        if (cb_adjust_for_window.Checked)
        {
            ndTextAdd.IndentationLeft = 30;
        }
        document.Add(ndTextAdd);
        Paragraph nd2TextAdd = new Paragraph(nd2Data, baseFont);
        nd2TextAdd.Alignment = Element.ALIGN_LEFT;
        nd2TextAdd.MultipliedLeading = leadOut;
        if (cb_adjust_for_window.Checked)
        {
            nd2TextAdd.IndentationLeft = 30;
        }
        document.Add(nd2TextAdd);
        Paragraph ndCSZTextAdd = new Paragraph(ndCSZData, baseFont);
        ndCSZTextAdd.Alignment = Element.ALIGN_LEFT;
        ndCSZTextAdd.MultipliedLeading = leadOut;
        if (cb_adjust_for_window.Checked)
        {
            ndCSZTextAdd.IndentationLeft = 30;
            // Only window mode adds 20 extra points after the last address line.
            ndCSZTextAdd.SpacingAfter = 20;
        }
        document.Add(ndCSZTextAdd);

        document.Add(new Paragraph(curr_space, "\n"));
        Paragraph dear = new Paragraph(dearparent, baseFont);
        dear.Alignment = Element.ALIGN_LEFT;
        dear.MultipliedLeading = leadOut;
        document.Add(dear);
        // The Ralsavio notice is printed for every status, approved or denied.
        if (scState == "MN")
        {
            // Gated only on the index-0 building state, not on eligType or isSeamless.
            Paragraph seamlessText = new Paragraph(seamlessOption, baseFont);
            seamlessText.Alignment = Element.ALIGN_LEFT;
            seamlessText.MultipliedLeading = leadOut;
            document.Add(seamlessText);
            // This spacer uses default leading and the next one uses curr_space, so MN letters get
            // two blank lines here and other states get one.
            document.Add(new Paragraph("\n"));
        }
        document.Add(new Paragraph(curr_space, "\n"));

        // In seamless mode the status text is followed by addStudentTable instead of the priced
        // table below, and cb_breakfast and cb_lunch are not consulted.
        if (isSeamless)
        {
            Paragraph seamlessOption2Text = new Paragraph(seamlessOption2, baseFont);
            seamlessOption2Text.Alignment = Element.ALIGN_LEFT;
            seamlessOption2Text.MultipliedLeading = leadOut;
            document.Add(seamlessOption2Text);
            document.Add(new Paragraph("\n"));

            // Any status other than F or R, including P or an empty value, reaches the income text
            // in this branch.
            if (eligType.Equals("F"))
            {
                Paragraph freemealresponse = new Paragraph(freemealapprove, baseFont);
                freemealresponse.Alignment = Element.ALIGN_LEFT;
                freemealresponse.MultipliedLeading = leadOut;
                document.Add(freemealresponse);
                Paragraph approvereasonPara = new Paragraph(approvereason, baseFont);
                approvereasonPara.Alignment = Element.ALIGN_LEFT;
                approvereasonPara.MultipliedLeading = leadOut;
                document.Add(approvereasonPara);
                document.Add(new Paragraph("\n"));
            }
            else if (eligType.Equals("R"))
            {
                Paragraph reducedmealresponse = new Paragraph(reducemealapprove, baseFont);
                reducedmealresponse.Alignment = Element.ALIGN_LEFT;
                reducedmealresponse.MultipliedLeading = leadOut;
                document.Add(reducedmealresponse);
                Paragraph reapplyRes = new Paragraph(reapplyTime, baseFont);
                reapplyRes.Alignment = Element.ALIGN_LEFT;
                reapplyRes.MultipliedLeading = leadOut;
                document.Add(reapplyRes);
                Paragraph approvereasonPara = new Paragraph(approvereason, baseFont);
                approvereasonPara.Alignment = Element.ALIGN_LEFT;
                approvereasonPara.MultipliedLeading = leadOut;
                document.Add(approvereasonPara);
            }
            else
            {
                Paragraph incomeResp = new Paragraph(denyincome, baseFont);
                incomeResp.Alignment = Element.ALIGN_LEFT;
                incomeResp.MultipliedLeading = leadOut;
                document.Add(incomeResp);
                document.Add(new Paragraph("\n"));
            }
            // The returned document replaces the local reference, so every later Add and the final
            // Close act on whatever addStudentTable returns.
            document = addStudentTable(document);
        }
        else
        {
            // Outside seamless mode, an unrecognised status adds nothing here and the letter goes
            // straight to the price table or the state-specific text.
            switch (eligType)
            {
                case "F":
                {
                    Paragraph freemealresponse = new Paragraph(freemealapprove, baseFont);
                    freemealresponse.Alignment = Element.ALIGN_LEFT;
                    freemealresponse.MultipliedLeading = leadOut;
                    document.Add(freemealresponse);
                    Paragraph approvereasonPara = new Paragraph(approvereason, baseFont);
                    approvereasonPara.Alignment = Element.ALIGN_LEFT;
                    approvereasonPara.MultipliedLeading = leadOut;
                    document.Add(approvereasonPara);
                    break;
                }
                case "R":
                {
                    Paragraph reducedmealresponse = new Paragraph(reducemealapprove, baseFont);
                    reducedmealresponse.Alignment = Element.ALIGN_LEFT;
                    reducedmealresponse.MultipliedLeading = leadOut;
                    document.Add(reducedmealresponse);
                    Paragraph reapplyRes = new Paragraph(reapplyTime, baseFont);
                    reapplyRes.Alignment = Element.ALIGN_LEFT;
                    reapplyRes.MultipliedLeading = leadOut;
                    document.Add(reapplyRes);
                    Paragraph approvereasonPara = new Paragraph(approvereason, baseFont);
                    approvereasonPara.Alignment = Element.ALIGN_LEFT;
                    approvereasonPara.MultipliedLeading = leadOut;
                    document.Add(approvereasonPara);
                    break;
                }
                case "P":
                    // if WI and iSnap denial for not having assignments
                    if (scState == "WI" && isInelgibleSnap)
                    {
                        Paragraph incomeResp = new Paragraph(denyWrongCaseNum, baseFont);
                        incomeResp.Alignment = Element.ALIGN_LEFT;
                        incomeResp.MultipliedLeading = leadOut;
                        document.Add(incomeResp);
                        Paragraph reapplyRes = new Paragraph(reapplyTime, baseFont);
                        reapplyRes.Alignment = Element.ALIGN_LEFT;
                        reapplyRes.MultipliedLeading = leadOut;
                        document.Add(reapplyRes);
                    }
                    else
                    {
                        Paragraph incomeResp = new Paragraph(denyWrongIncome, baseFont);
                        incomeResp.Alignment = Element.ALIGN_LEFT;
                        incomeResp.MultipliedLeading = leadOut;
                        document.Add(incomeResp);
                        Paragraph reapplyRes = new Paragraph(reapplyTime, baseFont);
                        reapplyRes.Alignment = Element.ALIGN_LEFT;
                        reapplyRes.MultipliedLeading = leadOut;
                        document.Add(reapplyRes);
                    }
                    break;
                default:
                    break;
            }
            
            // Create a PdfPTable with the appropriate number of columns
            if (cb_breakfast.Checked || cb_lunch.Checked)
            {
                // Table names are resolved per school year by SqlTableDefinitions and concatenated
                // into the SQL below.
                string StudentsYear = SqlTableDefinitions.GetAYearTablename("Students");
                string StudentLunchYear = SqlTableDefinitions.GetAYearTablename("StudentLunch");
                string MealPrices_PricingGroupsYear = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
                string MealPrices_MealDefsYear = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                string static_kindergartengroups = "static_kindergartengroups";

                // paidUnchecked feeds the breakfast column and paidChecked feeds the lunch column.
                // Both hold dollar amounts after the divide by 100.
                double paidUnchecked = 0.00;
                double paidChecked = 0.00;

                // Three columns hold the student name and two price cells. Every row must add
                // exactly three cells, which is why single-meal layouts add an empty third cell.
                var table = new PdfPTable(3);
                var cellMeals = new PdfPCell(new Phrase("The cost for meals is as follows:", baseFont));
                // Spanning all three columns makes the caption fill the first row by itself.
                cellMeals.Colspan = 3;
                cellMeals.Border = 0;
                table.AddCell(cellMeals);
                // Add the column for student cost
                var depHeader = new PdfPCell(new Phrase("Dependent", baseFont));
                depHeader.Colspan = 1;
                depHeader.Border = 0;
                table.AddCell(depHeader);

                // Create BOTH headers if Lunch AND Breakfast is true
                if (cb_lunch.Checked && cb_breakfast.Checked == true) 
                {
                    var lunchOneHeader = new PdfPCell(new Phrase("Lunch", baseFont));
                    lunchOneHeader.Colspan = 1;
                    lunchOneHeader.Border = 0;
                    table.AddCell(lunchOneHeader);
                    var breakfastHeaderOne = new PdfPCell(new Phrase("Breakfast", baseFont));
                    breakfastHeaderOne.Colspan = 1;
                    breakfastHeaderOne.Border = 0;
                    table.AddCell(breakfastHeaderOne);
                }
                // Only add Breakfast header if Breakfast is true and Lunch false
                if (cb_lunch.Checked == false && cb_breakfast.Checked == true)
                {
                    var breakfastHeaderZero = new PdfPCell(new Phrase("Breakfast", baseFont));
                    breakfastHeaderZero.Colspan = 1;
                    breakfastHeaderZero.Border = 0;
                    table.AddCell(breakfastHeaderZero);
                    var skipLunchHeaderTwo = new PdfPCell(new Phrase("", baseFont));
                    skipLunchHeaderTwo.Colspan = 1;
                    skipLunchHeaderTwo.Border = 0;
                    table.AddCell(skipLunchHeaderTwo);
                }
                // Only add Lunch header if Lunch is true and Breakfast false
                if (cb_lunch.Checked == true && cb_breakfast.Checked == false)
                {
                    var lunchHeaderZero = new PdfPCell(new Phrase("Lunch", baseFont));
                    lunchHeaderZero.Colspan = 1;
                    lunchHeaderZero.Border = 0;
                    table.AddCell(lunchHeaderZero);
                    var skipLunchHeaderThree = new PdfPCell(new Phrase("", baseFont));
                    skipLunchHeaderThree.Colspan = 1;
                    skipLunchHeaderThree.Border = 0;
                    table.AddCell(skipLunchHeaderThree);
                }

                // Adds one row per list item, in list order. Items whose value does not parse as a
                // long are skipped with no row, so only numeric values reach the SQL text.
                for (int i = 0; i < lbox_students.Items.Count; i++)
                {
                    string currentSRN = lbox_students.Items[i].Value;
                    long currentSRNValue;
                    if (!long.TryParse(currentSRN, out currentSRNValue))
                        continue;
                    // Grade 0 students take their grade value and description from
                    // static_kindergartengroups; other students use Grade for both. LunchStatus
                    // falls back to 'P' when there is no StudentLunch row. The kindergarten join
                    // is an inner join, so a student with no matching group row returns nothing.
                    DataTable currStudentResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT " +
                        "CONCAT(s.Lastname, ', ', s.FirstName) AS StudentName " +
                        ", s.Grade " +
                        ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                        ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue " +
                        ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription " +
                        ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                    "FROM " + StudentsYear + " s " +
                        "LEFT JOIN " + StudentLunchYear + " sl ON s.StuRefNum = sl.StuRefNum " +
                        "JOIN " + static_kindergartengroups + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                    "WHERE s.StuRefNum = " + currentSRNValue + ";");

                    // Only the first row is read; an empty result throws here and stops the whole
                    // letter.
                    string currStudentName = currStudentResult.Rows[0]["StudentName"].ToString();
                    string currStudentGrade = currStudentResult.Rows[0]["Grade"].ToString();
                    string currStudentKGGradeValue = currStudentResult.Rows[0]["KindergartenGroupGradeValue"].ToString();
                    string currStudentDesc = currStudentResult.Rows[0]["KindergartenGroupTypeDescription"].ToString();
                    string currStudentLunch = currStudentResult.Rows[0]["LunchStatus"].ToString();
                 
                    var cellL = new PdfPCell(new Phrase(currStudentName, baseFont));
                    cellL.Colspan = 1;
                    cellL.Border = 0;
                    table.AddCell(cellL);
                    // Get the student's meal prices
                    DataTable pricesCalcd = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "SELECT " +
                        "MealTimeID, MealID, StuCost " +
                    "FROM " + MealPrices_PricingGroupsYear + " p " +
                        "JOIN " + MealPrices_MealDefsYear + " d ON p.PricingGroupID = d.PriceGroupID " +
                        "AND p.FromGrade <= " + currStudentKGGradeValue +
                        " AND p.ToGrade >= " + currStudentKGGradeValue + ";");

                    // Prices follow the household status in eligType, not the student's own
                    // LunchStatus: F reads MealID 2, R reads MealID 1 and P reads MealID 0. The
                    // price query above keeps pricing groups whose FromGrade to ToGrade range
                    // holds the student's grade value, so a value of 3 matches a group spanning 0
                    // to 5.
                    if (eligType == "F")
                    {
                        // MealTimeID 0 rows set the breakfast price and MealTimeID 1 rows set the
                        // lunch price. StuCost is divided by 100, so 325 becomes 3.25, and if
                        // several rows match, the last one read is kept.
                        var conditionOne = "MealTimeID = 0 AND MealID = 2";
                        foreach (var row in pricesCalcd.Select(conditionOne))
                            paidUnchecked = Convert.ToDouble(row["StuCost"]) / 100;
                        var conditionTwo = "MealTimeID = 1 AND MealID = 2";
                        foreach (var row in pricesCalcd.Select(conditionTwo))
                            paidChecked = Convert.ToDouble(row["StuCost"]) / 100;
                    }
                    else if (eligType == "R")
                    {
                        var conditionOne = "MealTimeID = 0 AND MealID = 1";
                        foreach (var row in pricesCalcd.Select(conditionOne))
                            paidUnchecked = Convert.ToDouble(row["StuCost"]) / 100;
                        var conditionTwo = "MealTimeID = 1 AND MealID = 1";
                        foreach (var row in pricesCalcd.Select(conditionTwo))
                            paidChecked = Convert.ToDouble(row["StuCost"]) / 100;
                    }
                    else if (eligType == "P")
                    {
                        var conditionOne = "MealTimeID = 0 AND MealID = 0";
                        foreach (var row in pricesCalcd.Select(conditionOne))
                            paidUnchecked = Convert.ToDouble(row["StuCost"]) / 100;
                        var conditionTwo = "MealTimeID = 1 AND MealID = 0";
                        foreach (var row in pricesCalcd.Select(conditionTwo))
                            paidChecked = Convert.ToDouble(row["StuCost"]) / 100;
                    }

                    // Prices print with "$ " and two decimals, so 3.25 shows as "$ 3.25" and a
                    // zero price as "$ 0.00".
                    string lunchCost_ =  string.Format("$ {0:f2}", paidChecked);
                    string breakCost_ = string.Format("$ {0:f2}", paidUnchecked);

                    // Create BOTH lunch and breakfast columns 
                    if (cb_lunch.Checked && cb_breakfast.Checked == true)
                    {
                        var lunchOne = new PdfPCell(new Phrase(lunchCost_, baseFont));
                        lunchOne.Colspan = 1;
                        lunchOne.Border = 0;
                        table.AddCell(lunchOne);
                        var breakfastOne = new PdfPCell(new Phrase(breakCost_, baseFont));
                        breakfastOne.Colspan = 1;
                        breakfastOne.Border = 0;
                        table.AddCell(breakfastOne);
                    }
                    // Only add breakfast column
                    if (cb_lunch.Checked == false && cb_breakfast.Checked == true)
                    {
                        var breakfastZero = new PdfPCell(new Phrase(breakCost_, baseFont));
                        breakfastZero.Colspan = 1;
                        breakfastZero.Border = 0;
                        table.AddCell(breakfastZero);
                        var skipLunchOne = new PdfPCell(new Phrase("", baseFont));
                        skipLunchOne.Colspan = 1;
                        skipLunchOne.Border = 0;
                        table.AddCell(skipLunchOne);
                    }
                    // Only add Lunch column
                    if (cb_lunch.Checked == true && cb_breakfast.Checked == false)
                    {
                        var lunchZero = new PdfPCell(new Phrase(lunchCost_, baseFont));
                        lunchZero.Colspan = 1;
                        lunchZero.Border = 0;
                        table.AddCell(lunchZero);
                        var skipLunchTwo = new PdfPCell(new Phrase("", baseFont));
                        skipLunchTwo.Colspan = 1;
                        skipLunchTwo.Border = 0;
                        table.AddCell(skipLunchTwo);
                    }
                } // end for-loop of student table
                // add student table to the document
                document.Add(table);
                // A spacer with curr_space leading follows the table.
                document.Add(new Paragraph(curr_space, "\n"));
            } // end of if student table needed
        } // end else of isSeamless stuff
        // State-specific stuff
        if (scState == "WI")
        {
            // The EBT paragraph depends only on a WI building and status F or R, so it appears in
            // both the seamless and standard paths.
            if (eligType == "F" || eligType == "R")
            {
                document.Add(new Paragraph(curr_space, "\n"));
                Paragraph eblWIText = new Paragraph(EBTinformation, baseFont);
                eblWIText.Alignment = Element.ALIGN_LEFT;
                eblWIText.MultipliedLeading = leadOut;
                document.Add(eblWIText);
                document.Add(new Paragraph("\n"));
                document.Add(new Paragraph(curr_space, "\n"));
            }
        }
        // IA adds the SNAP paragraph for every status and, further down, also gets the Iowa footer
        // statement.
        if (scState == "IA")
        {
            Paragraph snapIAText = new Paragraph(snapInformation, baseFont);
            snapIAText.Alignment = Element.ALIGN_LEFT;
            snapIAText.MultipliedLeading = leadOut;
            document.Add(snapIAText);
            document.Add(new Paragraph(curr_space, "\n"));
        }
        // hearing official address
        Paragraph rMAFText = new Paragraph(requestHearing, baseFont);
        // The request sentence is followed by the official, address, city line and phone, each
        // indented 15 points and taken from text boxes also saved as preferences above.
        rMAFText.Alignment = Element.ALIGN_LEFT;
        rMAFText.MultipliedLeading = leadOut;
        document.Add(rMAFText);

        Paragraph rMAFOfficial = new Paragraph(eligOfficial, baseFont);
        rMAFOfficial.Alignment = Element.ALIGN_LEFT;
        rMAFOfficial.MultipliedLeading = leadOut;
        rMAFOfficial.IndentationLeft = 15;
        document.Add(rMAFOfficial);

        Paragraph rMAFAddress = new Paragraph(eligAddr, baseFont);
        rMAFAddress.Alignment = Element.ALIGN_LEFT;
        rMAFAddress.MultipliedLeading = leadOut;
        rMAFAddress.IndentationLeft = 15;
        document.Add(rMAFAddress);

        Paragraph rMAFCSZ = new Paragraph(eligCSZ, baseFont);
        rMAFCSZ.Alignment = Element.ALIGN_LEFT;
        rMAFCSZ.MultipliedLeading = leadOut;
        rMAFCSZ.IndentationLeft = 15;
        document.Add(rMAFCSZ);

        Paragraph rMAFPhone = new Paragraph(eligPhone, baseFont);
        rMAFPhone.Alignment = Element.ALIGN_LEFT;
        rMAFPhone.MultipliedLeading = leadOut;
        rMAFPhone.IndentationLeft = 15;
        document.Add(rMAFPhone);
        document.Add(new Paragraph(curr_space, "\n"));

        // The signature block uses the second official and phone with no indentation.
        Paragraph rSAC = new Paragraph(sincerely, baseFont);
        rSAC.Alignment = Element.ALIGN_LEFT;
        rSAC.MultipliedLeading = leadOut;
        document.Add(rSAC);
        Paragraph rSACSup = new Paragraph(eligOfficial2, baseFont);
        rSACSup.Alignment = Element.ALIGN_LEFT;
        rSACSup.MultipliedLeading = leadOut;
        document.Add(rSACSup);
        Paragraph rSACPhone = new Paragraph(eligPhone2, baseFont);
        rSACPhone.Alignment = Element.ALIGN_LEFT;
        rSACPhone.MultipliedLeading = leadOut;
        document.Add(rSACPhone);
		// From here on, drawing uses DirectContent at absolute coordinates from the page bottom,
		// separate from wherever the flowing text ended.
		var pageSize = document.PageSize;
        var cb = pdfWriter.DirectContent;
        // bottomAdjust is the running baseline for stacking footer statements upward, starting 16
        // points above the bottom edge.
        float bottomAdjust = 16f;
        if (scState == "IA")
        {
            // The return value is used as the height the Iowa statement takes up above
            // bottomAdjust.
            float vertSizeConsumerRemit = SelroTro.Lunch.IowaNonDiscriminationStatement_PDF(cb, pageSize, bottomAdjust);
            cb.SaveState();
            cb.SetLineWidth(0.5f);
            // The divider is drawn 2 points above the Iowa statement and runs across the page
            // inside 30-point margins.
            cb.MoveTo(pageSize.GetLeft(30), bottomAdjust + vertSizeConsumerRemit + 2);
            cb.LineTo(pageSize.GetRight(30), bottomAdjust + vertSizeConsumerRemit + 2);
            cb.Stroke();
            cb.RestoreState();
            // The next block starts 2 points past the divider. For example, a height of 40 puts
            // the line at 16 + 40 + 2 = 58 and moves bottomAdjust to 60.
            bottomAdjust = bottomAdjust + vertSizeConsumerRemit + 2 + 2;
        }
        // The federal statement is always drawn: at 16 points outside IA, or stacked above the
        // Iowa block. conn and currentSQLYear are passed through to it.
        float vertSize = SelroTro.Lunch.FederalNonDiscriminationStatement_PDF(cb, pageSize, bottomAdjust, conn, currentSQLYear, false);
        cb.SaveState();
        cb.SetLineWidth(0.5f);
        // Follows the same divider rule: 2 points above the federal statement, inside 30-point
        // margins.
        cb.MoveTo(pageSize.GetLeft(30), bottomAdjust + vertSize + 2);
        cb.LineTo(pageSize.GetRight(30), bottomAdjust + vertSize + 2);
        cb.Stroke();
        cb.RestoreState();
        //add folding hole marks
        cb.SaveState();
        // The fold mark is a 25-point line running in from the right edge, 248 points up from the
        // bottom. SaveState and RestoreState keep the line width from affecting other drawing.
        cb.SetLineWidth(0.5f);
        cb.MoveTo(pageSize.GetRight(0f), pageSize.GetBottom(248f));
        cb.LineTo(pageSize.GetRight(25f), pageSize.GetBottom(248f));
        cb.Stroke();
        cb.RestoreState();
        // Close the Document without this the PDF is unusable
        document.Close();

        // Create and Send PDF for Download
        var fileInfo = new FileInfo(tmpPDFPath);
        // Clearing removes any buffered page output, so the response carries only the PDF.
        Response.Clear();
        // The attachment disposition makes the browser save the file as EligibilityLetter.pdf
        // instead of showing it inline.
        Response.AppendHeader("content-disposition", "attachment;filename=" + pdfName);
        Response.ContentType = "application/pdf";
        // The file is only complete because document.Close has already run; Flush sends the bytes
        // before the temp file is removed.
        Response.WriteFile(fileInfo.FullName);
        Response.Flush();
        // The delete must come before Response.End, because End stops the request thread and
        // nothing after it runs.
        fileInfo.Delete();
        // Ending the response keeps the page markup from being appended after the PDF bytes.
        Response.End();
    }
}
