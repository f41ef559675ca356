/*
 * Builds a parent notification letter for free or reduced price meals as a PDF, sends it to the
 * browser, and fills state-specific grids of meal applications. The generate handler reads page
 * controls and building license data and saves the letter settings as preferences. It then lays
 * out paragraphs with iTextSharp into a temp file, optionally adds a per-student meal cost table
 * read from year-specific tables, and draws nondiscrimination statements at the page bottom before
 * streaming and deleting the file. The state of the first building record decides which paragraphs
 * print, and in CheckStateSpecific which of the two application placeholders is visible. The IA
 * and MN loaders read non-deleted applications and add a one-character marker column before
 * binding.
 */
using PrireTia;
using TelmeLio;
using SelroTro;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class mealsapp_import : System.Web.UI.Page
{
    /// <summary>
    /// Builds the whole letter in one pass, in a fixed order: header, mailing block, state and
    /// status paragraphs, optional cost or student table, hearing contact, signature, then footer
    /// statements drawn at fixed positions. It ends the response after sending the file.
    /// </summary>
    protected void btn_generate2_Click(object sender, EventArgs e)
    {
        // Convert.ToInt32 turns a missing session value into 0, which leaves the seamless summer
        // text off.
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // The connection is created but not opened here. It is only handed to the federal
        // statement call near the end.
        var mysqlconn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());

        // The session must hold currentSQLYear, or ToString throws before any PDF output is made.
        var cSQLyear = HttpContext.Current.Session["currentSQLYear"].ToString();

        string CompanyName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string CompanyAddress = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City and zip come from the current building but the state comes from building index 0,
        // with two spaces before the zip.
        string CompanyCityStateZip = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
        // This state code picks the MN intro paragraph, the IA SNAP paragraph and the IA footer
        // statement.
        string sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;




        // Joins month, slash, day, slash and year with no zero padding, so single-digit months and
        // days stay one digit.
        string[] DateString = new string[5];

        DateString[0] = System.DateTime.Now.Date.Month.ToString();

        DateString[1] = "/";

        DateString[2] = System.DateTime.Now.Date.Day.ToString();

        DateString[3] = "/";

        DateString[4] = System.DateTime.Now.Date.Year.ToString();

        string TodaysDateString = String.Concat(DateString);




        string contact = lbl_contact_data.Text;
        string address_1 = lbl_address_data.Text;
        string address_2 = lbl_address2_data.Text;
        string csz = lbl_CSZ_data.Text;
        // The effective date is inserted verbatim into the approval sentence, with no parsing or
        // validation.
        string effectiveDate = txt_status_effective_date.Text;

        // Fixed to "F" here, so each status check below takes the approved-for-free path and the
        // cost lookup runs.
        string mealStatus = "F";

        // Seamless wording needs both a school year of 2021 and the preference, which defaults to
        // true when it was never saved.
        bool display_summer_seamless = schoolSpecsYear == 2021 && Common.LoadPreference("cb_summer_seamless_option", true);


        // The cost table is built only when at least one meal checkbox is ticked, so it never gets
        // a zero-column header.
        bool display_breakfast_lunch_cost = cb_breakfast.Checked || cb_lunch.Checked;



        // All letter settings are saved as preferences before the PDF is built, so they persist
        // even if a later step throws.
        Common.SavePreference("EligNotLtr_ShowBreakfast", cb_breakfast.Checked);
        Common.SavePreference("EligNotLtr_ShowLunch", cb_lunch.Checked);

        // letter stuff

        Common.SavePreference("EligNotLtr_Official", txt_hearing_official.Text);
        Common.SavePreference("EligNotLtr_Phone", txt_phone1.Text);
        Common.SavePreference("EligNotLtr_Addr", txt_address.Text);
        Common.SavePreference("EligNotLtr_CSZ", txt_csz.Text);
        Common.SavePreference("EligNotLtr_EligibilityOfficial", txt_eligibility_official.Text);
        Common.SavePreference("EligNotLtr_EligPhone", txt_phone2.Text);
        Common.SavePreference("EligNotLtr_AdjustForWindowedEnv", cb_adjust_for_window.Checked);


        string title = "PARENT/GUARDIAN NOTIFICATION LETTER FOR FREE OR REDUCED PRICE MEALS";
        string Dear = "Dear Parent/Guardian:";
        string payments = "Students enrolled in Ralsavio schools that participate in the National School Lunch Program and the School Breakfast Program are eligible to receive one breakfast and one lunch at no cost on each in-person academic school day regardless of the application results listed below.";
        string paymentsSeamless = "Your children will receive school meals at no charge to you because our school has chosen to use a waiver from the United States Department of Agriculture (USDA) that allows us to operate the Seamless Summer Option (SSO) through the end of the 2021-22 school year. However, Applications for Educational Benefits were requested to determine if your children are eligible for other benefits, such as reduced fees(if you provide consent)and any form of Electronic Benefit Transfer (EBT) benefits, and to determine state education funding at public schools. The results of your household’s submitted application are indicated below.";

        string denial = "Your income is higher than the qualifying guidelines for additional meal assistance.";

        string para2f = "Your application for free or reduced price meals is APPROVED for FREE meals, effective " + effectiveDate + ".";


        // Appends the reason2 member as it stands when the button is clicked.
        string approvalreason = "Your application was approved because: " + reason2;


        string para3 = "You may contact us if you do not agree with the decision about your meal application.  You may request a fair hearing by calling or writing:";
        string para5 = "The Supplemental Nutrition Assistance Program (SNAP), is a program to help buy food for good health. If you want information or you want to apply, call 1-877-347-5678.  Go to https://www.iowa.gov/how-do-i-apply-food-assistance to apply online." +
            "If you have questions or if one or more of your children are not listed above, CONTACT YOUR CHILDREN'S SCHOOL.";
        string sig = "Sincerely,";



        string fileName = "EligibilityLetter.pdf";


        // step 1: creation of a document-object
        iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.LETTER);




        // GetTempFileName creates an empty file. FileMode.Create then truncates and reuses that
        // same path.
        string strPdfLocation = Path.GetTempFileName();
        System.IO.FileStream fs = new System.IO.FileStream(strPdfLocation, System.IO.FileMode.Create);

        // step 2:
        // we create a writer that listens to the document
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        // step 3: we open the document
        document.Open();





        // step 4: we add content
        iTextSharp.text.Font font10bold = iTextSharp.text.FontFactory.GetFont("Times-Roman", 12, iTextSharp.text.Font.BOLD);


        iTextSharp.text.Paragraph _title = new iTextSharp.text.Paragraph(title, font10bold);
        _title.Alignment = iTextSharp.text.Element.ALIGN_CENTER;

        // Leading of 1.2 times the font size gives the title room above its 12-point bold text.
        _title.MultipliedLeading = 1.2f;

        document.Add(_title);

        float fontsize = 9.0f;
        // For the 9-point body font this is 10.8 points, used as the fixed leading of blank spacer
        // paragraphs.
        float fontleading = 1.2f * fontsize;
        float fontml = 1.2f;


        // A spacer paragraph that holds only a newline, used throughout to insert one blank body
        // line.
        document.Add(new iTextSharp.text.Paragraph(fontleading, "\n"));


        iTextSharp.text.Font font9 = iTextSharp.text.FontFactory.GetFont("Times-Roman", fontsize, iTextSharp.text.Font.NORMAL);

        var p01 = new iTextSharp.text.Paragraph(CompanyName, font9);
        p01.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
        p01.MultipliedLeading = fontml;
        document.Add(p01);

        var p02 = new iTextSharp.text.Paragraph(CompanyAddress, font9);
        p02.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
        p02.MultipliedLeading = fontml;
        document.Add(p02);

        var p03 = new iTextSharp.text.Paragraph(CompanyCityStateZip, font9);
        p03.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
        p03.MultipliedLeading = fontml;
        document.Add(p03);

        // The date is right-aligned and keeps the default leading, unlike the centered header
        // lines above it.
        var p04 = new iTextSharp.text.Paragraph(TodaysDateString, font9);
        p04.Alignment = iTextSharp.text.Element.ALIGN_RIGHT;
        document.Add(p04);



        var p1x = new iTextSharp.text.Paragraph(contact, font9);
        p1x.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p1x.MultipliedLeading = fontml;
        // For a window envelope, the spacing pulls the contact line down to about 605 points above
        // the page bottom. If the current position is 690, the spacing is 85.
        if (cb_adjust_for_window.Checked)
        {
            p1x.SpacingBefore = writer.GetVerticalPosition(false) - 605;
            p1x.IndentationLeft = 30;
        }
        document.Add(p1x);

        var p1 = new iTextSharp.text.Paragraph(address_1, font9);
        p1.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p1.MultipliedLeading = fontml;
        if (cb_adjust_for_window.Checked)
        {
            // The remaining address lines get the same 30-point indent, so the block lines up
            // under the contact line.
            p1.IndentationLeft = 30;
        }
        document.Add(p1);

        var p2 = new iTextSharp.text.Paragraph(address_2, font9);
        p2.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p2.MultipliedLeading = fontml;
        if (cb_adjust_for_window.Checked)
        {
            p2.IndentationLeft = 30;
        }
        document.Add(p2);


        var p3 = new iTextSharp.text.Paragraph(csz, font9);
        p3.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p3.MultipliedLeading = fontml;
        if (cb_adjust_for_window.Checked)
        {
            p3.IndentationLeft = 30;
            // Extra 20 points after the last address line, only in window layout, before the
            // normal blank line.
            p3.SpacingAfter = 20.0f;
        }
        document.Add(p3);


        document.Add(new iTextSharp.text.Paragraph(fontleading, "\n"));


        var pDear = new iTextSharp.text.Paragraph(Dear, font9);
        pDear.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        pDear.MultipliedLeading = fontml;
        document.Add(pDear);


        // The Ralsavio universal-meals paragraph is printed only for MN, and the SNAP paragraph
        // only for IA.
        if (sState == "MN")
        {
            // Printed only for MN, followed by an unspaced newline paragraph.
            var pIntro = new iTextSharp.text.Paragraph(payments, font9);
            pIntro.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
            pIntro.MultipliedLeading = fontml;
            document.Add(pIntro);
            document.Add(new iTextSharp.text.Paragraph("\n"));
        }

        // This blank line is added for every state, whether or not the MN paragraph was printed.
        document.Add(new iTextSharp.text.Paragraph(fontleading, "\n"));

        // Seamless path: seamless wording, the status paragraphs, then the student table. The cost
        // table is never built on this path.
        if (display_summer_seamless)
        {
            var pDescriptionSeamless = new iTextSharp.text.Paragraph(paymentsSeamless, font9);
            pDescriptionSeamless.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
            pDescriptionSeamless.MultipliedLeading = fontml;
            document.Add(pDescriptionSeamless);
            document.Add(new iTextSharp.text.Paragraph("\n"));

            if (mealStatus.Equals("F"))
            {
                var p2f = new iTextSharp.text.Paragraph(para2f, font9);
                p2f.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                p2f.MultipliedLeading = fontml;
                document.Add(p2f);

                var pAppByOr = new iTextSharp.text.Paragraph(approvalreason, font9);
                pAppByOr.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pAppByOr.MultipliedLeading = fontml;
                document.Add(pAppByOr);
                document.Add(new iTextSharp.text.Paragraph("\n"));
            }
            else
            {
                var p4 = new iTextSharp.text.Paragraph(denial, font9);
                p4.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                p4.MultipliedLeading = fontml;
                document.Add(p4);
                document.Add(new iTextSharp.text.Paragraph("\n"));
            } // endif
            // addStudentTable takes the open document, and the reference it returns is the one
            // used for everything after.
            document = addStudentTable(document);
        }
        else
        {
            // Non-seamless path: status paragraphs, then the cost table when a meal checkbox is
            // ticked.
            if (mealStatus == "F")
            {
                var p2f = new iTextSharp.text.Paragraph(para2f, font9);
                p2f.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                p2f.MultipliedLeading = fontml;
                document.Add(p2f);

                var pAppByOr = new iTextSharp.text.Paragraph(approvalreason, font9);
                pAppByOr.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pAppByOr.MultipliedLeading = fontml;
                document.Add(pAppByOr);

            }


            if (display_breakfast_lunch_cost)
            {

                // Each name is resolved through GetAYearTablename, so the queries read the tables
                // of the year in use.
                string studenttablename = SqlTableDefinitions.GetAYearTablename("Students");
                string studentlunchtablename = SqlTableDefinitions.GetAYearTablename("StudentLunch");
                string mealpricepricingtablename = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
                string mealpricemealtablename = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");


                // The kindergarten group table is a fixed name, not resolved per year.
                string tblStudentKGgroups = "static_kindergartengroups";


                double stubrkfstcost = 0.0;
                double studentlunchcost = 0.0;




                // Three columns: dependent, then two meal columns. Every row must add exactly
                // three cells or later cells shift into the wrong columns.
                PdfPTable tblCosts = new PdfPTable(3);




                // The caption spans all three columns and fills the first row by itself.
                PdfPCell tblCosts_labelrow1 = new PdfPCell(new Phrase("The cost for meals is as follows:", font9));
                tblCosts_labelrow1.Colspan = 3;
                tblCosts_labelrow1.Border = 0;
                tblCosts.AddCell(tblCosts_labelrow1);


                PdfPCell tblCosts_collabel = new PdfPCell(new Phrase("Dependent", font9));
                tblCosts_collabel.Colspan = 1;
                tblCosts_collabel.Border = 0;
                tblCosts.AddCell(tblCosts_collabel);


                // Header order is Lunch then Breakfast, matching the order the value cells are
                // added in each student row.
                if (cb_lunch.Checked && cb_breakfast.Checked)
                {


                    PdfPCell tblCosts_labellunch = new PdfPCell(new Phrase("Lunch", font9));
                    tblCosts_labellunch.Colspan = 1;
                    tblCosts_labellunch.Border = 0;
                    tblCosts.AddCell(tblCosts_labellunch);

                    PdfPCell tblCosts_labelbreakfst = new PdfPCell(new Phrase("Breakfast", font9));
                    tblCosts_labelbreakfst.Colspan = 1;
                    tblCosts_labelbreakfst.Border = 0;
                    tblCosts.AddCell(tblCosts_labelbreakfst);
                }

                // With only one meal chosen, an empty third cell pads the header row to three
                // cells.
                if (!cb_lunch.Checked && cb_breakfast.Checked)
                {
                    PdfPCell tblCosts_labelbreakfst = new PdfPCell(new Phrase("Breakfast", font9));
                    tblCosts_labelbreakfst.Colspan = 1;
                    tblCosts_labelbreakfst.Border = 0;
                    tblCosts.AddCell(tblCosts_labelbreakfst);

                    PdfPCell tblCosts_blank = new PdfPCell(new Phrase("", font9));
                    tblCosts_blank.Colspan = 1;
                    tblCosts_blank.Border = 0;
                    tblCosts.AddCell(tblCosts_blank);
                }
                if (cb_lunch.Checked && !cb_breakfast.Checked)
                {
                    PdfPCell tblCosts_labelbreakfst = new PdfPCell(new Phrase("Lunch", font9));
                    tblCosts_labelbreakfst.Colspan = 1;
                    tblCosts_labelbreakfst.Border = 0;
                    tblCosts.AddCell(tblCosts_labelbreakfst);

                    PdfPCell tblCosts_blank = new PdfPCell(new Phrase("", font9));
                    tblCosts_blank.Colspan = 1;
                    tblCosts_blank.Border = 0;
                    tblCosts.AddCell(tblCosts_blank);
                }




                // Iterates every entry in the list. Values that do not parse as a long are
                // skipped, and only the parsed number goes into the SQL.
                for (int i = 0; i < lbox_students_other.Items.Count; i++)
                {
                    string studentrefnum = lbox_students_other.Items[i].Value;

                    long studentrefnumValue;
                    if (!long.TryParse(studentrefnum, out studentrefnumValue))
                    {
                        continue;
                    }


                    // For grade 0 the grade value comes from the kindergarten group table,
                    // otherwise from the student grade. A missing lunch record reads as status
                    // 'P'. The inner join on kindergarten groups drops a student whose group has
                    // no match.
                    DataTable dt_Students_subset = DataAccess.RunSqlQuerywithDataTable($"SELECT CONCAT(s.Lastname, ', ', s.FirstName) AS StudentName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue , CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription , IFNULL(sl.LunchStatus, 'P') AS LunchStatus FROM {studenttablename} s LEFT JOIN {studentlunchtablename} sl ON s.StuRefNum = sl.StuRefNum JOIN {tblStudentKGgroups} xk ON xk.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum = {studentrefnumValue};");



                    // Reads row 0 without a count check, so the query must return a row for each
                    // listed student or this line throws.
                    string naame = dt_Students_subset.Rows[0]["StudentName"].ToString();
                    string stugrdval = dt_Students_subset.Rows[0]["KindergartenGroupGradeValue"].ToString();


                    PdfPCell tblCosts_Oder = new PdfPCell(new Phrase(naame, font9));
                    tblCosts_Oder.Colspan = 1;
                    tblCosts_Oder.Border = 0;
                    tblCosts.AddCell(tblCosts_Oder);


                    // Finds price rows whose grade range includes the value, inclusive at both
                    // ends. A value of 3 matches a group with FromGrade 1 and ToGrade 5.
                    DataTable dt_lunchcost_lookup = DataAccess.RunSqlQuerywithDataTable($"SELECT MealTimeID, MealID, StuCost FROM {mealpricepricingtablename} p JOIN {mealpricemealtablename} d ON p.PricingGroupID = d.PriceGroupID AND p.FromGrade <= {stugrdval} AND p.ToGrade >= {stugrdval};");

                    if (mealStatus == "F")
                    {
                        // MealTimeID 0 feeds the breakfast variable and 1 feeds the lunch
                        // variable, both limited to MealID 2. StuCost is divided by 100, so 285
                        // prints as "$ 2.85". If several rows match, the last one wins.
                        foreach (var row in dt_lunchcost_lookup.Select("MealTimeID = 0 AND MealID = 2"))
                        {
                            stubrkfstcost = Convert.ToDouble(row["StuCost"]) / 100;
                        }
                        foreach (var row in dt_lunchcost_lookup.Select("MealTimeID = 1 AND MealID = 2"))
                        {
                            studentlunchcost = Convert.ToDouble(row["StuCost"]) / 100;
                        }
                    }

                    // Both amounts are formatted to two decimals, after a dollar sign and a space.
                    string valueoutstring = string.Format("$ {0:f2}", studentlunchcost);
                    string valuebreakfast = string.Format("$ {0:f2}", stubrkfstcost);


                    // Value cells follow the header order: lunch first, then breakfast.
                    if (cb_lunch.Checked && cb_breakfast.Checked)
                    {

                        PdfPCell tblCosts_lunchcost = new PdfPCell(new Phrase(valueoutstring, font9));
                        tblCosts_lunchcost.Colspan = 1;
                        tblCosts_lunchcost.Border = 0;
                        tblCosts.AddCell(tblCosts_lunchcost);

                        PdfPCell tblCosts_breakfastcost = new PdfPCell(new Phrase(valuebreakfast, font9));
                        tblCosts_breakfastcost.Colspan = 1;
                        tblCosts_breakfastcost.Border = 0;
                        tblCosts.AddCell(tblCosts_breakfastcost);
                    }
                    // A single-meal row gets an empty pad cell, just as the header did, to keep
                    // three cells per row.
                    if (!cb_lunch.Checked && cb_breakfast.Checked)
                    {
                        PdfPCell tblCosts_breakfastcost = new PdfPCell(new Phrase(valuebreakfast, font9));
                        tblCosts_breakfastcost.Colspan = 1;
                        tblCosts_breakfastcost.Border = 0;
                        tblCosts.AddCell(tblCosts_breakfastcost);

                        PdfPCell tblCosts_blank = new PdfPCell(new Phrase("", font9));
                        tblCosts_blank.Colspan = 1;
                        tblCosts_blank.Border = 0;
                        tblCosts.AddCell(tblCosts_blank);
                    }
                    if (cb_lunch.Checked && !cb_breakfast.Checked)
                    {
                        PdfPCell tblCosts_lunchcost = new PdfPCell(new Phrase(valueoutstring, font9));
                        tblCosts_lunchcost.Colspan = 1;
                        tblCosts_lunchcost.Border = 0;
                        tblCosts.AddCell(tblCosts_lunchcost);

                        PdfPCell tblCosts_blank = new PdfPCell(new Phrase("", font9));
                        tblCosts_blank.Colspan = 1;
                        tblCosts_blank.Border = 0;
                        tblCosts.AddCell(tblCosts_blank);
                    }
                }

                // The table is added only after all student rows, so an empty list still prints
                // the caption and header rows.
                document.Add(tblCosts);
                document.Add(new iTextSharp.text.Paragraph(fontleading, "\n"));

            } // endif display_breakfast_lunch_cost
        }
        // The SNAP paragraph and its blank line appear only for IA, on both the seamless and the
        // non-seamless path.
        if (sState == "IA")
        {
            var p5 = new iTextSharp.text.Paragraph(para5, font9);
            p5.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
            p5.MultipliedLeading = fontml;
            document.Add(p5);
            document.Add(new iTextSharp.text.Paragraph(fontleading, "\n"));
        }




        // Hearing request text, followed by the official, address, city line and phone, each
        // indented 15 points.
        var p6 = new iTextSharp.text.Paragraph(para3, font9);
        p6.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p6.MultipliedLeading = fontml;
        document.Add(p6);

        var p6A = new iTextSharp.text.Paragraph(txt_hearing_official.Text, font9);
        p6A.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p6A.MultipliedLeading = fontml;
        p6A.IndentationLeft = 15;
        document.Add(p6A);

        var p6B = new iTextSharp.text.Paragraph(txt_address.Text, font9);
        p6B.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p6B.MultipliedLeading = fontml;
        p6B.IndentationLeft = 15;
        document.Add(p6B);

        var p6C = new iTextSharp.text.Paragraph(txt_csz.Text, font9);
        p6C.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p6C.MultipliedLeading = fontml;
        p6C.IndentationLeft = 15;
        document.Add(p6C);

        var p6D = new iTextSharp.text.Paragraph(txt_phone1.Text, font9);
        p6D.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p6D.MultipliedLeading = fontml;
        p6D.IndentationLeft = 15;
        document.Add(p6D);

        document.Add(new iTextSharp.text.Paragraph(fontleading, "\n"));

        // Signature block: closing word, eligibility official and phone, with no indent.
        var p7 = new iTextSharp.text.Paragraph(sig, font9);
        p7.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p7.MultipliedLeading = fontml;
        document.Add(p7);

        var p7A = new iTextSharp.text.Paragraph(txt_eligibility_official.Text, font9);
        p7A.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p7A.MultipliedLeading = fontml;
        document.Add(p7A);

        var p7B = new iTextSharp.text.Paragraph(txt_phone2.Text, font9);
        p7B.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
        p7B.MultipliedLeading = fontml;
        document.Add(p7B);

        // The footer is drawn on the direct content at absolute heights from the page bottom,
        // separate from the flowing paragraphs above.
        Rectangle pageSize = document.PageSize;
        PdfContentByte cb = writer.DirectContent;

        // Baseline height in points from the bottom. It rises as each statement is stacked.
        float lines = 16f;

        if (sState == "IA")
        {
            // The returned height positions a rule 2 points above the Iowa statement. For a height
            // of 40, the rule sits at 58 and lines becomes 62.
            float iowaML = Lunch.IowaNonDiscriminationStatement_PDF(cb, pageSize, lines);

            cb.SaveState();
            cb.SetLineWidth(0.5f);
            cb.MoveTo(pageSize.GetLeft(30), lines + iowaML + 2);

            cb.LineTo(pageSize.GetRight(30), lines + iowaML + 2);
            cb.Stroke();
            cb.RestoreState();
            lines = lines + iowaML + 2 + 2;
        }

        // The federal statement starts at the current lines value, so for IA it sits above the
        // Iowa block. It receives the connection, the year string and false.
        float fedML = Lunch.FederalNonDiscriminationStatement_PDF(cb, pageSize, lines, mysqlconn, cSQLyear, false);

        cb.SaveState();
        cb.SetLineWidth(0.5f);
        // A 0.5-point rule, 30 points in from each side, drawn 2 points above the federal
        // statement.
        cb.MoveTo(pageSize.GetLeft(30), lines + fedML + 2);

        cb.LineTo(pageSize.GetRight(30), lines + fedML + 2);
        cb.Stroke();
        cb.RestoreState();


        cb.SaveState();
        cb.SetLineWidth(0.5f);
        // A 25-point rule running in from the right page edge, 248 points above the bottom, drawn
        // on every letter.
        cb.MoveTo(pageSize.GetRight(0), pageSize.GetBottom(248));

        cb.LineTo(pageSize.GetRight(25), pageSize.GetBottom(248));
        cb.Stroke();
        cb.RestoreState();





        // step 5: we close the document
        document.Close();

        // After Close the temp file holds the complete PDF and is ready to send.
        System.IO.FileInfo file = new System.IO.FileInfo(strPdfLocation);
        Response.Clear();
        // The attachment header makes the browser download the file under the fixed name instead
        // of showing it inline.
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(file.FullName);
        Response.Flush();
        // The temp file is deleted only after it has been written and flushed. Response.End then
        // stops the request, so nothing runs after it.
        file.Delete();
        Response.End();
    }

    /// <summary>
    /// Loads non-deleted applications and adds an isSigned column holding 'X' when a waiver
    /// signature is present.
    /// </summary>
    protected void GetParentMealsAppSignatures_IA()
    {
        string ttable = SqlTableDefinitions.GetAYearTablename("meals_applications");

        DataTable dt_pennames_ia = DataAccess.RunSqlQuerywithDataTable($"SELECT FirstName, LastName, ApplicationDate, Email, ProcessedDate, WaiverSignature FROM {ttable} WHERE Deleted != true;");

        dt_pennames_ia.Columns.Add("isSigned", typeof(char));

        for (int i = 0; i < dt_pennames_ia.Rows.Count; i++)
        {
            // An empty signature and a database null both read as "" here, so both get a blank
            // marker.
            if (dt_pennames_ia.Rows[i]["WaiverSignature"].ToString() == "")
            {
                dt_pennames_ia.Rows[i]["isSigned"] = ' ';
            }
            else
            {
                dt_pennames_ia.Rows[i]["isSigned"] = 'X';

            }
        }

        // The repeater binds to the table with the added marker column.
        rpt_parent_sigs_ia.DataSource = dt_pennames_ia;
        rpt_parent_sigs_ia.DataBind();
    }

    /// <summary>
    /// Lists non-deleted applications for the Ralsavio view, marking 'X' on those that opted out.
    /// </summary>
    protected void GetOptOut_MN()
    {
        string ttable = SqlTableDefinitions.GetAYearTablename("meals_applications");

        // The query selects both OptOut and WaiverSignature, but only OptOut sets the marker.
        DataTable dt_pennames_mn = DataAccess.RunSqlQuerywithDataTable($"SELECT FirstName, LastName, ApplicationDate, Email, ProcessedDate, OptOut, WaiverSignature FROM {ttable} WHERE Deleted != true;");

        dt_pennames_mn.Columns.Add("OptedOut", typeof(char));

        for (int i = 0; i < dt_pennames_mn.Rows.Count; i++)
        {

            // Convert.ToBoolean treats true or any nonzero value as opted out.
            if (Convert.ToBoolean(dt_pennames_mn.Rows[i]["OptOut"]))
            {
                dt_pennames_mn.Rows[i]["OptedOut"] = 'X';
            }
            else
            {
                dt_pennames_mn.Rows[i]["OptedOut"] = ' ';

            }
        }

        // Binds the table to the MN repeater, which is separate from the IA one.
        rpt_parent_sigs_mn.DataSource = dt_pennames_mn;
        rpt_parent_sigs_mn.DataBind();
    }

    /// <summary>
    /// Shows at most one application placeholder. The choice uses the same building-index-0 state
    /// as the letter.
    /// </summary>
    protected void CheckStateSpecific()
    {
        var sState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        switch (sState)
        {
            case "IA":
                ph_parents_free_reduced_ia.Visible = true;
                ph_parents_free_reduced_mn.Visible = false;
                break;
            case "MN":
                ph_parents_free_reduced_ia.Visible = false;
                ph_parents_free_reduced_mn.Visible = true;
                break;
            // Any state other than IA or MN hides both placeholders.
            default:
                ph_parents_free_reduced_ia.Visible = false;
                ph_parents_free_reduced_mn.Visible = false;
                break;
        } // endswitch
    }
}
