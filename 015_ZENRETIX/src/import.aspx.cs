/*
 * Builds a one-page free or reduced price meal notification letter as a PDF in memory, emails it
 * as an attachment and logs the send. The email button handler reads session values, building
 * records, hidden labels and form controls. It then writes the letter top to bottom: header,
 * return address, recipient block, eligibility paragraphs, an optional meal price table, the
 * hearing contact, the signature and the non-discrimination statements drawn at the page bottom.
 * The PDF is closed and attached only when at least one recipient passes validation, and the
 * result is written to the external communication log. Two smaller handlers show the email panel
 * and set a repeater label by state.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using System.IO;
using TelmeLio;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;

using MySql.Data.MySqlClient;
using ZENRETIXMeals;
using ZENRETIXMultiFactor;
using JMCSPED;
using PrireTia;
using GalmeNia;
using ZENRETIXAccountsReceivable;
using SelroTro;

public partial class mealsapp_import : System.Web.UI.Page
{

    protected void btn_email_Click(object sender, EventArgs e)
    {
        // The school year comes from session and later decides, together with a saved preference,
        // whether the summer option wording is used instead of the standard eligibility text.
        int currentyear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // This connection is not opened here; it is passed to the federal statement and email
        // signature helpers further down.
        MySqlConnection myconnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        // The editor is found inside the email panel, and its HTML content later becomes the email
        // body.
        RadEditor EditorBE = (RadEditor)pnl_email.FindControl("rad_editor_email_body");

        string building_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string building_address = Lic_Specs.CurrentBuildingSpecs().lic_Address;
        // City and zip come from the current building, but the state comes from the building at
        // index 0, so a district with buildings in several states still prints the first
        // building's state.
        string building_csz = Lic_Specs.CurrentBuildingSpecs().lic_City + ", " + Lic_Specs.GetABuildingSpecsByIndex(0).lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        // Builds a month/day/year string without zero padding, so single-digit months and days
        // print as one digit.
        string[] date = { ((DateTime.Now.Date).Month).ToString(), "/", ((DateTime.Now.Date).Day).ToString(), "/", ((DateTime.Now.Date).Year).ToString() }; string pdf_date = string.Concat(date);

        //*********** GET DATA FROM THE HIDDEN LABELS TO POPULATE THE FIELDS IN THE PDF ***********
        string pdf_contact_data = lbl_contact_data.Text;
        string pdf_address_data = lbl_address_data.Text;
        string pdf_address2_data = lbl_address2_data.Text;
        string pdf_CSZ_data = lbl_CSZ_data.Text;


        //*********** NOW SET THE TEXT FIELDS TO BE USED IN THE LETTER ***********

        string text1 = "PARENT/GUARDIAN NOTIFICATION LETTER FOR FREE OR REDUCED PRICE MEALS";
        string text2 = "Dear Parent/Guardian:";
        // The summer option paragraphs below are used only when the school year is 2021 and the
        // seamless summer preference is on.
        string text2_summer_option = "Your school is offering the Seamless Summer Option and offering meals at no cost in school year 2021-2022. For the purpose of other programs, such as EBT, your application has been reviewed and the status is identified below.";
        string text3_summer_option = "Your income is higher than the qualifying guidelines for additional meal assistance.";
        string text3_summer_option_reapply = "You may reapply for benefits at any time during the school year.  If you are not eligible now but have a decrease in household income, become unemployed, or have an increase in family size, fill out an application at that time.";

        // Both approval sentences insert the effective date text box value as typed, with no date
        // parsing or validation.
        string text3 = $"Your application for free or reduced price meals is APPROVED for FREE meals, effective {txt_status_effective_date.Text}.";
        // The approval reason is appended to this sentence for free and reduced approvals in both
        // the summer and standard branches.
        string text3_with_criteria = "Your application was approved because: " + reason1;

        string text4 = $"Your application for free or reduced price meals is APPROVED for REDUCED PRICE meals, effective {txt_status_effective_date.Text}.";

        string text5 = "Your application for free or reduced price meals is DENIED because your income is higher than the qualifying income guidelines. ";

        // State checks in this method always use the building at index 0. Ralsavio letters add
        // the kindergarten breakfast note to the denial text.
        if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "MN")
        {
            text5 += "(If you have a child in a kindergarten program that offers school breakfast, the program will provide school breakfast to the child at no charge to you.)";
        }

        // Shown for every status, followed by the hearing official's name, address, city line and
        // phone from the form.
        string text6 = "You may contact us if you do not agree with the decision about your meal application.  You may request a fair hearing by calling or writing:";

        // Used after the reduced and denied sentences in the standard branch; the summer branch
        // uses its own copy of this sentence.
        string textivreapply = "You may reapply for benefits at any time during the school year.  If you are not eligible now but have a decrease in household income, become unemployed, or have an increase in family size, fill out an application at that time.";

        // Printed only when the state of building index 0 is "IA", just above the hearing
        // paragraph.
        string text8 = "The Supplemental Nutrition Assistance Program (SNAP), is a program to help buy food for good health. If you want information or you want to apply, call 1-877-347-5678.  Go to https://www.iowa.gov/how-do-i-apply-food-assistance to apply online."
               + "If you have questions or if one or more of your children are not listed above, CONTACT YOUR CHILDREN'S SCHOOL.";

        string text9 = "Sincerely,";





        //Create Document
        Document doc = new Document(PageSize.LETTER);
        // The PDF is written into this stream so it can be attached to the email without creating
        // a file.
        MemoryStream memory = new MemoryStream();
        // The writer must exist before the document is opened, and its vertical position is read
        // later for the window envelope offset.
        PdfWriter writer = PdfWriter.GetInstance(doc, memory);
        doc.Open();

        //Set up fonts of the document
        Font headerFont = FontFactory.GetFont(FontFactory.TIMES_ROMAN, 12, iTextSharp.text.Font.BOLD);
        // A 9-point body font with 1.2 leading gives 10.8 points per line; tempLeading is also
        // used as the height of the blank spacer paragraphs.
        float tempFontSize = 9;
        float tempLeading = 1.2f * tempFontSize;
        float LINE_SPACING = 1.2f;
        Font standardFont = FontFactory.GetFont(FontFactory.TIMES_ROMAN, tempFontSize, iTextSharp.text.Font.NORMAL);

        //Add header
        Paragraph header = new Paragraph(text1, headerFont);
        header.Alignment = Element.ALIGN_CENTER;
        header.MultipliedLeading = LINE_SPACING;
        doc.Add(header);

        //Add blank line
        doc.Add(new Paragraph(tempLeading, "\n"));

        //Add the building name, address and city
        Paragraph namep = new Paragraph(building_name, standardFont);
        namep.Alignment = Element.ALIGN_CENTER;
        namep.MultipliedLeading = LINE_SPACING;
        doc.Add(namep);

        Paragraph addressp1 = new Paragraph(building_address, standardFont);
        addressp1.Alignment = Element.ALIGN_CENTER;
        addressp1.MultipliedLeading = LINE_SPACING;
        doc.Add(addressp1);

        Paragraph addressp2 = new Paragraph(building_csz, standardFont);
        addressp2.Alignment = Element.ALIGN_CENTER;
        addressp2.MultipliedLeading = LINE_SPACING;
        doc.Add(addressp2);

        Paragraph datep = new Paragraph(pdf_date, standardFont);
        datep.Alignment = Element.ALIGN_RIGHT;
        doc.Add(datep);

        //Add contact information
        Paragraph time1 = new Paragraph(pdf_contact_data, standardFont);
        time1.Alignment = Element.ALIGN_LEFT;
        time1.MultipliedLeading = LINE_SPACING;

        // With window adjustment on, the recipient block is shifted down and indented 30 points so
        // it lines up with an envelope window.
        if (cb_adjust_for_window.Checked)
        {
            // GetVerticalPosition measures from the page bottom, so this spacing puts the block at
            // about 635 points up; if the cursor sits at 700, the spacing is 65. If the cursor is
            // already below 635 the value is negative.
            time1.SpacingBefore = writer.GetVerticalPosition(false) - 635f;
            time1.IndentationLeft = 30;
        }

        doc.Add(time1);

        Paragraph time1_1 = new Paragraph(pdf_address_data, standardFont);
        time1_1.Alignment = Element.ALIGN_LEFT;
        time1_1.MultipliedLeading = LINE_SPACING;

        if (cb_adjust_for_window.Checked)
        {
            time1_1.IndentationLeft = 30;
        }

        doc.Add(time1_1);


        Paragraph time1_2 = new Paragraph(pdf_address2_data, standardFont);
        time1_2.Alignment = Element.ALIGN_LEFT;
        time1_2.MultipliedLeading = LINE_SPACING;

        if (cb_adjust_for_window.Checked)
        {
            time1_2.IndentationLeft = 30;
        }

        doc.Add(time1_2);

        // This fourth line holds the city, state and zip; in window mode it gets 20 points of
        // extra space after it to clear the window area.
        Paragraph head_blank = new Paragraph(pdf_CSZ_data, standardFont);
        head_blank.Alignment = Element.ALIGN_LEFT;
        head_blank.MultipliedLeading = LINE_SPACING;

        if (cb_adjust_for_window.Checked)
        {
            head_blank.IndentationLeft = 30;
            head_blank.SpacingAfter = 20;
        }

        doc.Add(head_blank);

        doc.Add(new Paragraph(tempLeading, "\n"));

        //Add paragraphs that don't include data
        Paragraph content1 = new Paragraph(text2, standardFont);
        content1.Alignment = Element.ALIGN_LEFT;
        content1.MultipliedLeading = LINE_SPACING;
        doc.Add(content1);

       
        doc.Add(new Paragraph(tempLeading, "\n"));

        // Reading the preference with a default of true means that in 2021 the summer option is on
        // unless it was saved as false.
        Boolean summerseamlessoption = currentyear == 2021 && Common.LoadPreference("cb_summer_seamless_option", true);

        // The current checkbox and text box values are saved as preferences on every send, so the
        // next letter opens with the same settings.
        Common.SavePreference("EligNotLtr_ShowBreakfast", cb_breakfast.Checked);
        Common.SavePreference("EligNotLtr_ShowLunch", cb_lunch.Checked);
        Common.SavePreference("EligNotLtr_Official", txt_hearing_official.Text);
        Common.SavePreference("EligNotLtr_Phone", txt_phone1.Text);
        Common.SavePreference("EligNotLtr_Addr", txt_address.Text );
        Common.SavePreference("EligNotLtr_CSZ", txt_csz.Text);
        Common.SavePreference("EligNotLtr_EligibilityOfficial", txt_eligibility_official.Text);
        Common.SavePreference("EligNotLtr_EligPhone", txt_phone2.Text);
        Common.SavePreference("EligNotLtr_AdjustForWindowedEnv", cb_adjust_for_window.Checked);





        if (summerseamlessoption)
        {
            //Add in paragraphs for summer seamless option
            Paragraph content1_summer_option = new Paragraph(text2_summer_option, standardFont);
            content1_summer_option.Alignment = Element.ALIGN_LEFT;
            content1_summer_option.MultipliedLeading = LINE_SPACING;
            doc.Add(content1_summer_option);

            doc.Add(new Paragraph("\n"));

            //Add paragraphs which include some data header
            String eligStatus = (String)hdn_EligibilityStatus.Value;
            // The hidden field holds the status code; here "F" and "R" get approval text and any
            // other value gets the over-income sentence.
            if (eligStatus.Equals("F"))
            {
                Paragraph content2_summepr_option = new Paragraph(text3, standardFont);
                content2_summepr_option.Alignment = Element.ALIGN_LEFT;
                content2_summepr_option.MultipliedLeading = LINE_SPACING;
                doc.Add(content2_summepr_option);

                Paragraph content2_summer_option_crit = new Paragraph(text3_with_criteria, standardFont);
                content2_summer_option_crit.Alignment = Element.ALIGN_LEFT;
                content2_summer_option_crit.MultipliedLeading = LINE_SPACING;
                doc.Add(content2_summer_option_crit);

                doc.Add(new Paragraph("\n"));
            }
            else if (eligStatus.Equals("R"))
            {
                // Unlike the free branch, the reduced branch adds the reapply sentence before the
                // reasons and leaves out the trailing blank line.
                Paragraph content2_summepr_option = new Paragraph(text4, standardFont);
                content2_summepr_option.Alignment = Element.ALIGN_LEFT;
                content2_summepr_option.MultipliedLeading = LINE_SPACING;
                doc.Add(content2_summepr_option);

                Paragraph content2_summepr_option_reapply = new Paragraph(text3_summer_option_reapply, standardFont);
                content2_summepr_option_reapply.Alignment = Element.ALIGN_LEFT;
                content2_summepr_option_reapply.MultipliedLeading = LINE_SPACING;
                doc.Add(content2_summepr_option_reapply);

                Paragraph content2_summepr_option_crit = new Paragraph(text3_with_criteria, standardFont);
                content2_summepr_option_crit.Alignment = Element.ALIGN_LEFT;
                content2_summepr_option_crit.MultipliedLeading = LINE_SPACING;
                doc.Add(content2_summepr_option_crit);
            }
            else
            {
                // Any status other than "F" or "R", including an empty value, falls here and
                // prints the higher-income sentence.
                Paragraph content2_summer_option = new Paragraph(text3_summer_option, standardFont);
                content2_summer_option.Alignment = Element.ALIGN_LEFT;
                content2_summer_option.MultipliedLeading = LINE_SPACING;
                doc.Add(content2_summer_option);

                doc.Add(new Paragraph("\n"));
            }


            // In the summer option branch the student list comes from addStudentTable, which
            // returns the document it was given after adding to it; the price table below is never
            // built in this branch.
            doc = addStudentTable(doc);
        }
        else
        {
            String eligStatus = (String)hdn_EligibilityStatus.Value;
            // Only "F", "R" and "P" add text; any other code adds no eligibility paragraph and
            // goes straight on to the price table check.
            switch (eligStatus)
            {
                case "F":
                    //student is approved
                    Paragraph content2_free = new Paragraph(text3, standardFont);
                    content2_free.Alignment = Element.ALIGN_LEFT;
                    content2_free.MultipliedLeading = LINE_SPACING;
                    doc.Add(content2_free);

                    Paragraph content2_free_criteria = new Paragraph(text3_with_criteria, standardFont);
                    content2_free_criteria.Alignment = Element.ALIGN_LEFT;
                    content2_free_criteria.MultipliedLeading = LINE_SPACING;
                    doc.Add(content2_free_criteria);

                    break;
                case "R":
                    Paragraph content2_reduced = new Paragraph(text4, standardFont);
                    content2_reduced.Alignment = Element.ALIGN_LEFT;
                    content2_reduced.MultipliedLeading = LINE_SPACING;
                    doc.Add(content2_reduced);

                    Paragraph content2_reduced_sentence = new Paragraph(textivreapply, standardFont);
                    content2_reduced_sentence.Alignment = Element.ALIGN_LEFT;
                    content2_reduced_sentence.MultipliedLeading = LINE_SPACING;
                    doc.Add(content2_reduced_sentence);
                    Paragraph content2_free_criteria1 = new Paragraph(text3_with_criteria, standardFont);
                    content2_free_criteria1.Alignment = Element.ALIGN_LEFT;
                    content2_free_criteria1.MultipliedLeading = LINE_SPACING;
                    doc.Add(content2_free_criteria1);
                    break;
                case "P":
                    Paragraph content2_denied = new Paragraph(text5, standardFont);
                    content2_denied.Alignment = Element.ALIGN_LEFT;
                    content2_denied.MultipliedLeading = LINE_SPACING;
                    doc.Add(content2_denied);

                    Paragraph content2_denied_sentence = new Paragraph(textivreapply, standardFont);
                    content2_denied_sentence.Alignment = Element.ALIGN_LEFT;
                    content2_denied_sentence.MultipliedLeading = LINE_SPACING;
                    doc.Add(content2_denied_sentence);
                    break;
            }

            // Adding pricing information to the notefication letter
            if (cb_breakfast.Checked || cb_lunch.Checked)
            {
                // Year table names come from the table definition helper, so the queries below
                // read the tables of the active school year.
                string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
                string StudentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
                string PricingGroupTable = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
                string MealDefTable = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                string static_Kindergartengroup = "static_kindergartengroups";
                // These totals are declared once for the whole table and are not reset per
                // student, so a student with no matching price row shows the previous student's
                // amount, or $ 0.00 for the first student.
                double notificationBreakfastReduceTotal = 0.0; ;
                double notificationLunchReduceTotal = 0.0;
                string dependentfinalnotificationCost;
                string lunchfinalnotificationCost;
               
                // The table has three columns: the student name, then up to two price columns;
                // when only one meal is chosen the last column is filled with a blank cell so each
                // row stays complete.
                PdfPTable studenttable = new PdfPTable(3);
                PdfPCell studentcell = new PdfPCell(new Phrase("The cost for meals is as follows:", standardFont));
                studentcell.Colspan = 3;
                studentcell.Border = 0;
                studenttable.AddCell(studentcell);
                PdfPCell dependentcell = new PdfPCell(new Phrase("Dependent", standardFont));
                dependentcell.Colspan = 1;
                dependentcell.Border = 0;
                studenttable.AddCell(dependentcell);

                // Header order is Lunch then Breakfast, and each student row below follows the
                // same order.
                if (cb_lunch.Checked && cb_breakfast.Checked)
                {

                    PdfPCell kgclunchcell = new PdfPCell(new Phrase("Lunch", standardFont));
                    kgclunchcell.Colspan = 1;
                    kgclunchcell.Border = 0;
                    studenttable.AddCell(kgclunchcell);
                    PdfPCell kgcbreakfastcell = new PdfPCell(new Phrase("Breakfast", standardFont));
                    kgcbreakfastcell.Colspan = 1;
                    kgcbreakfastcell.Border = 0;
                    studenttable.AddCell(kgcbreakfastcell);
                }
                if (cb_lunch.Checked == false && cb_breakfast.Checked)
                {
                    PdfPCell kgcbreakfastcell = new PdfPCell(new Phrase("Breakfast", standardFont));
                    kgcbreakfastcell.Colspan = 1;
                    kgcbreakfastcell.Border = 0;
                    studenttable.AddCell(kgcbreakfastcell);
                    PdfPCell kgcbreakfastblankcell = new PdfPCell(new Phrase("", standardFont));
                    kgcbreakfastblankcell.Colspan = 1;
                    kgcbreakfastblankcell.Border = 0;
                    studenttable.AddCell(kgcbreakfastblankcell);
                }
                if (cb_lunch.Checked && cb_breakfast.Checked == false)
                {
                    PdfPCell kgclunchcell = new PdfPCell(new Phrase("Lunch", standardFont));
                    kgclunchcell.Colspan = 1;
                    kgclunchcell.Border = 0;
                    studenttable.AddCell(kgclunchcell);
                    PdfPCell kgclunchblankcell = new PdfPCell(new Phrase("", standardFont));
                    kgclunchblankcell.Colspan = 1;
                    kgclunchblankcell.Border = 0;
                    studenttable.AddCell(kgclunchblankcell);
                }

                //accounting for if student is on lunch status
                for (int i = 0; i < lbox_students.Items.Count; i++) {
                    // Each list item value is expected to be a numeric student reference number;
                    // items that do not parse are skipped and get no row.
                    string stuRefNum = lbox_students.Items[i].Value;
                    long stuRefNumValue;
                    if (!long.TryParse(stuRefNum, out stuRefNumValue))
                    {
                        continue;
                    }
                    // Grade 0 students use their kindergarten group's grade value from the static
                    // table; other students use their grade. A missing lunch record defaults the
                    // status to "P". The inner join drops students with no matching kindergarten
                    // group row.
                    DataTable currentStudentRow = DataAccess.RunSqlQuerywithDataTable("SELECT CONCAT(s.Lastname, ', ', s.FirstName) AS StudentName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue , CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription , IFNULL(sl.LunchStatus, 'P') AS LunchStatus FROM " + StudentsTable + " s LEFT JOIN " + StudentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum JOIN " + static_Kindergartengroup + " xk ON xk.KindergartenGroupType = s.KindergartenGroup WHERE s.StuRefNum = " + stuRefNumValue.ToString() + ";");

                    // Reading Rows[0] requires the query to return at least one row for the
                    // student.
                    string student_name = currentStudentRow.Rows[0]["StudentName"].ToString();
                    string grade = currentStudentRow.Rows[0]["Grade"].ToString();
                    // This value is placed into the price query as the grade bound, so it picks
                    // the pricing group whose FromGrade to ToGrade range covers the student.
                    string kindergarten_group = currentStudentRow.Rows[0]["KindergartenGroupGradeValue"].ToString();
                    string kindergarten_name = currentStudentRow.Rows[0]["KindergartenGroupTypeDescription"].ToString();
                    string lunch_status = currentStudentRow.Rows[0]["LunchStatus"].ToString();

                    PdfPCell studentnamecell = new PdfPCell(new Phrase(student_name, standardFont));
                    studentnamecell.Colspan = 1;
                    studentnamecell.Border = 0;
                    studenttable.AddCell(studentnamecell);

                    // Returns every meal definition in the matching pricing group; rows are then
                    // filtered in memory by meal time and meal type.
                    DataTable currentMealRow = DataAccess.RunSqlQuerywithDataTable("SELECT MealTimeID, MealID, StuCost FROM " + PricingGroupTable + " p JOIN " + MealDefTable + " d ON p.PricingGroupID = d.PriceGroupID AND p.FromGrade <= " + kindergarten_group + " AND p.ToGrade >= " + kindergarten_group + ";");

                    // The price column follows the letter's eligibility status, not the student's
                    // own lunch status: "F" reads MealID 2, "R" reads MealID 1 and "P" reads
                    // MealID 0.
                    if (eligStatus == "F")
                    {
                        // MealTimeID 0 fills the breakfast total and MealTimeID 1 the lunch total;
                        // if several rows match, the last one read wins.
                        string filterExpressionDependent = "MealTimeID = 0 AND MealID = 2";
                        foreach (DataRow row in currentMealRow.Select(filterExpressionDependent))
                            {
                                // StuCost is stored in cents, so 285 becomes 2.85 and prints as "$
                                // 2.85".
                                notificationBreakfastReduceTotal = Convert.ToDouble(row["StuCost"]) / 100;
                            }

                        string filterExpressionLunch = "MealTimeID = 1 AND MealID = 2";
                        foreach (DataRow row in currentMealRow.Select(filterExpressionLunch))
                        {
                            notificationLunchReduceTotal = Convert.ToDouble(row["StuCost"]) / 100;
                        }
                    }

                    else if (eligStatus == "R")
                    {
                        // Same breakfast and lunch split as the free branch, using the MealID 1
                        // rows.
                        string filterExpressionDependent = "MealTimeID = 0 AND MealID = 1";
                        foreach (DataRow row in currentMealRow.Select(filterExpressionDependent))
                        {
                            notificationBreakfastReduceTotal = Convert.ToDouble(row["StuCost"]) / 100;
                        }

                        string filterExpressionLunch = "MealTimeID = 1 AND MealID = 1";
                        foreach (DataRow row in currentMealRow.Select(filterExpressionLunch))
                        {
                            notificationLunchReduceTotal= Convert.ToDouble(row["StuCost"]) / 100;
                        }
                    }

                    else if (eligStatus == "P")
                    {
                        // Same split again, using the MealID 0 rows.
                        string filterExpressionDependent = "MealTimeID = 0 AND MealID = 0";
                        foreach (DataRow row in currentMealRow.Select(filterExpressionDependent))
                        {
                            notificationBreakfastReduceTotal = Convert.ToDouble(row["StuCost"]) / 100;
                        }
                        string filterExpressionLunch = "MealTimeID = 1 AND MealID = 0";
                        foreach (DataRow row in currentMealRow.Select(filterExpressionLunch))
                        {
                            notificationLunchReduceTotal = Convert.ToDouble(row["StuCost"]) / 100;
                        }
                    }
                    {
                        // dependentfinalnotificationCost holds the lunch amount and
                        // lunchfinalnotificationCost the breakfast amount, which matches the Lunch
                        // then Breakfast column order.
                        dependentfinalnotificationCost = String.Format(@"$ {0:f2}", notificationLunchReduceTotal);
                        {
                            lunchfinalnotificationCost = String.Format(@"$ {0:f2}", notificationBreakfastReduceTotal);

                            // These three cases mirror the header cases, so each row adds exactly
                            // two price cells after the name cell, keeping the three-column table
                            // aligned.
                            if (cb_lunch.Checked && cb_breakfast.Checked)
                            {
                                PdfPCell kgclunchdollarcell = new PdfPCell(new Phrase(dependentfinalnotificationCost , standardFont));
                                kgclunchdollarcell.Colspan = 1;
                                kgclunchdollarcell.Border = 0;
                                studenttable.AddCell(kgclunchdollarcell);
                                PdfPCell kgcbreakfastdollarcell = new PdfPCell(new Phrase( lunchfinalnotificationCost, standardFont));
                                kgcbreakfastdollarcell.Colspan = 1;
                                kgcbreakfastdollarcell.Border = 0;
                                studenttable.AddCell(kgcbreakfastdollarcell);
                            }
                            if (cb_lunch.Checked == false && cb_breakfast.Checked)
                            {
                                PdfPCell kgcbreakfastdollarcell = new PdfPCell(new Phrase(lunchfinalnotificationCost, standardFont));
                                kgcbreakfastdollarcell.Colspan = 1;
                                kgcbreakfastdollarcell.Border = 0;
                                studenttable.AddCell(kgcbreakfastdollarcell);
                                PdfPCell kgcbreakfastblankdollarcell = new PdfPCell(new Phrase("", standardFont));
                                kgcbreakfastblankdollarcell.Colspan = 1;
                                kgcbreakfastblankdollarcell.Border = 0;
                                studenttable.AddCell(kgcbreakfastblankdollarcell);
                            }
                            if (cb_lunch.Checked && cb_breakfast.Checked == false)
                            {
                                PdfPCell kgclunchdollarcell = new PdfPCell(new Phrase(dependentfinalnotificationCost, standardFont));
                                kgclunchdollarcell.Colspan = 1;
                                kgclunchdollarcell.Border = 0;
                                studenttable.AddCell(kgclunchdollarcell);
                                PdfPCell kgclunchblankdollarcell = new PdfPCell(new Phrase("", standardFont));
                                kgclunchblankdollarcell.Colspan = 1;
                                kgclunchblankdollarcell.Border = 0;
                                studenttable.AddCell(kgclunchblankdollarcell);
                            }
                        }
                    }
                }

                // The table is added only when at least one meal checkbox is ticked; otherwise no
                // price section appears.
                doc.Add(studenttable);
                doc.Add(new Paragraph(tempLeading, "\n"));
            }
        }
        

        // The state check uses building index 0, as elsewhere in this method.
        if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA")
        {
            Paragraph notification = new Paragraph(text8, standardFont);
            notification.Alignment = Element.ALIGN_LEFT;
            notification.MultipliedLeading = LINE_SPACING;
            doc.Add(notification);
            doc.Add(new Paragraph(tempLeading, "\n"));
        }

        Paragraph content3 = new Paragraph(text6, standardFont);
        content3.Alignment = Element.ALIGN_LEFT;
        content3.MultipliedLeading = LINE_SPACING;
        doc.Add(content3);

        // The hearing contact lines are indented 15 points below the hearing paragraph and come
        // straight from the form text boxes.
        Paragraph content3_1 = new Paragraph(txt_hearing_official.Text, standardFont);
        content3_1.Alignment = Element.ALIGN_LEFT;

        content3_1.MultipliedLeading = LINE_SPACING;
        content3_1.IndentationLeft = 15;
        doc.Add(content3_1);

         Paragraph content3_2 = new Paragraph(txt_address.Text , standardFont);
        content3_2.Alignment = Element.ALIGN_LEFT;

        content3_2.MultipliedLeading = LINE_SPACING;
        content3_2.IndentationLeft = 15;
        doc.Add(content3_2);

        Paragraph content3_3 = new Paragraph(txt_csz.Text, standardFont);
        content3_3.Alignment = Element.ALIGN_LEFT;

        content3_3.MultipliedLeading = LINE_SPACING;
        content3_3.IndentationLeft = 15;
        doc.Add(content3_3);

        Paragraph content3_4 = new Paragraph(txt_phone1.Text, standardFont);
        content3_4.Alignment = Element.ALIGN_LEFT;

        content3_4.MultipliedLeading = LINE_SPACING;
        content3_4.IndentationLeft = 15;
        doc.Add(content3_4);

        doc.Add(new Paragraph(tempLeading, "\n"));

        Paragraph content4 = new Paragraph(text9, standardFont);
        content4.Alignment = Element.ALIGN_LEFT;
        content4.MultipliedLeading = LINE_SPACING;
        doc.Add(content4);

        Paragraph content5 = new Paragraph(txt_eligibility_official.Text, standardFont);
        content5.Alignment = Element.ALIGN_LEFT;
        content5.MultipliedLeading = LINE_SPACING;
        doc.Add(content5);

        Paragraph content7 = new Paragraph(txt_phone2.Text, standardFont);
        content7.Alignment = Element.ALIGN_LEFT;
        content7.MultipliedLeading = LINE_SPACING;
        doc.Add(content7);

        // The footer is drawn on the writer's direct content at absolute positions, separate from
        // the paragraph flow, so it can overlap body text that runs long.
        Rectangle page = doc.PageSize;

        PdfContentByte cb = writer.DirectContent;

        // fbY is the running bottom offset in points; each statement is drawn at fbY and reports
        // its height, and the next item is placed above it.
        float fbY = 16f;
        if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State == "IA")
        {
       
                // The state statement helper returns the height it used; a half-point rule is
                // drawn 2 points above it.
                float IIAY1 = SelroTro.Lunch.IowaNonDiscriminationStatement_PDF(cb, page, fbY);

                cb.SaveState();
                cb.SetLineWidth(0.5f);
                cb.MoveTo(page.GetLeft(30), fbY + IIAY1 + 2f);
                cb.LineTo(page.GetRight(30), fbY + IIAY1 + 2f);
                cb.Stroke();
                cb.RestoreState();

                // Moves fbY past the statement, the 2-point gap and 2 more points, so the federal
                // statement starts above the rule.
                fbY += IIAY1 + 2f + 2f;
          
        }

        
        
        
                // The federal statement is drawn for every state, using the connection and SQL
                // year, and gets its own rule 2 points above its reported height.
                float IIAY = SelroTro.Lunch.FederalNonDiscriminationStatement_PDF(cb, page, fbY, myconnection, currentSQLYear, false);

                cb.SaveState();
                cb.SetLineWidth(0.5f);
                cb.MoveTo(page.GetLeft(30), fbY + IIAY + 2f);
                cb.LineTo(page.GetRight(30), fbY + IIAY + 2f);
                cb.Stroke();
                cb.RestoreState();
        
       

        // Draws a short 25-point line at the right edge of the page, 248 points up from the
        // bottom.
        cb.SaveState();
        cb.SetLineWidth(0.5f);
        cb.MoveTo(page.GetRight(0f), page.GetBottom(248f));
        cb.LineTo(page.GetRight(25f), page.GetBottom(248f));
        cb.Stroke();
        cb.RestoreState();



        //finish pdf and send email
        TextBox txt_email_to = (TextBox)pnl_email.FindControl("txt_email_to");
        // The To and Reply To boxes are found inside the email panel and read as comma-separated
        // lists.
        TextBox txt_reply_to = (TextBox)pnl_email.FindControl("txt_reply_to");
        
       

        string to_email_addresses = "";
        string reply_to_email_addresses = "";



        //  ReportingEmail Replacements
        string mEmailBody = EditorBE.Content;
        // Assumes the session holds a CurrentUserSettings object; its user name goes into the log
        // entry.
        string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string BuildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string lic_number = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        string buildingcity = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;

        int currentYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the school year label for the log, for example a session year of 2021 gives
        // "2021-2022".
        string year = currentYear.ToString().ToString(); string pdf_year = String.Concat(year, "-", (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString());
      
        string pdf_title = "Application for Educational Benefits";

        bool IsBodyHtml = true;

        //insert the email from address here
        string fromEmailAddress = PrireTia.Common.LoadAdminSettings().Rows[0]["SendFromEmailAddress"].ToString();


        //create the email string from the reporting email text
        string email_message = mEmailBody;

        // Each comma-separated address is trimmed and added only if it passes the address check;
        // invalid entries are dropped silently.
        MailMessage mail = new MailMessage();

        to_email_addresses = txt_email_to.Text;
        reply_to_email_addresses = txt_reply_to.Text;

        //Loops through the comma delimited list of email recipients and adds them to the mail

        if (to_email_addresses != "")
        {
            string[] tos = to_email_addresses.Split(',');
            for (int toIter = 0; toIter < tos.Length; ++toIter)
            {
                if (Common_thread_safe.IsValidEmailAddress(tos[toIter].Trim()))
                {
                    mail.To.Add(tos[toIter].Trim());
                }
            }
        }

        if (reply_to_email_addresses != "")
        {
            // The second box feeds the Reply-To list, using the same trim and validation.
            string[] cc = reply_to_email_addresses.Split(',');
            for (int toIter = 0; toIter < cc.Length; ++toIter)
            {
                if (Common_thread_safe.IsValidEmailAddress(cc[toIter].Trim()))
                {
                    mail.ReplyToList.Add(cc[toIter].Trim());
                }
            }
        }

        // The sender is set only when the admin From address is valid; the display name comes from
        // the building number, and Convert.ToInt16 throws if that number is not numeric or is
        // outside the Int16 range.
        if (Common_thread_safe.IsValidEmailAddress(fromEmailAddress))
        {
            mail.From = new MailAddress(fromEmailAddress, PrireTia.Common.GetSenderDisplayName(Convert.ToInt16(lic_number)));
        }

        // Everything from here on, including closing the PDF, sending and logging, runs only when
        // at least one valid recipient was added.
        if (mail.To.Count != 0 || mail.CC.Count != 0)
        {

            String sig = Common_thread_safe.GetEmailSignatureOffice(CurrentUserSettings.GetCurrentUserSettings().UserID, myconnection);
            
                // The body is the editor content with line breaks around it and the user's office
                // signature after it.
                String signature = $"<br><br>{email_message}<br><br>{sig}";
        

            // CloseStream must be false before doc.Close, or closing the document also closes the
            // MemoryStream and the attachment could not read it.
            writer.CloseStream = false;
        doc.Close();

            // Rewinds the stream so the attachment reads the PDF from its first byte rather than
            // from the end where the writer stopped.
            memory.Position = 0;
            Attachment attachment = new Attachment(memory, "NotificationLetter.pdf", "application/pdf");
            mail.Attachments.Add(attachment);

            mail.Subject = pdf_title;
        mail.Body = signature;
        mail.IsBodyHtml = IsBodyHtml;
            mail.Priority = MailPriority.Normal;
            string error_message = "";
            string EmailAuthInfoStatus = "";
        


            // The send result decides which browser alert is shown and which status text is
            // written to the log.
            if (Common.SendEmail(mail, ref error_message) == false)
            {
                // The error text is placed inside the alert script as is.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailError", "<script language='javascript'>alert('Email not sent. Error: " + error_message + "'); </script>", false);
                EmailAuthInfoStatus = "Email Error:  " + error_message;
            }

            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EmailSuccess", "<script language='javascript'>alert('Email sent!'); </script>", false);
                EmailAuthInfoStatus = "Email Success";
            }

            //Convert the email object into a html format string
            //Insert into external communication logging table

            string email_string = "<table><tr><td><b>" + pdf_year + " " + BuildingName + "("
                + lic_number + ") Meal Application Email sent by user: </b>"
                + UserName + ". </td></tr><tr><td><b>From:  </b>" + fromEmailAddress + "</td></tr><tr><td><b>Reply To Address:  </b>" + fromEmailAddress +
                "</td></tr><tr><td><b>Subject:  </b>" + pdf_title + "</td></tr><tr><td><b>To:  </b>" + to_email_addresses + "';'"
                + "</td></tr><tr><td><b>Body:  </b>" + signature + "</td></tr><tr><td><b>Status:  </b>" + EmailAuthInfoStatus + "</td></tr></table>";

            // The log entry is written whether the send worked or failed, with the HTML summary,
            // building number and year label; the numeric arguments are passed through as given.
            SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, lic_number, pdf_year, email_string, 9, UserName);
        }


    }

    /// <summary>
    /// Registers a client script that calls Show_Email when the page renders after the postback; no
    /// server state changes.
    /// </summary>
    protected void btn_show_email(System.Object sender, System.EventArgs e)
    {
        //Script to change visibility of email panel
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AddStudentScript", "<script language='javascript'>Show_Email() </script>", false);
    }







    protected void rpt_application_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The state is read once per bound item from building index 0.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        // Header, footer and separator items are skipped because only data rows contain the case
        // title label.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            //check the lic_state and see if the static text should be MFIP or Case, based on state
            Label lbl_tanf_case_title = (Label)e.Item.FindControl("lbl_tanf_case_title");
            if (lbl_tanf_case_title != null)
            {
                // Ralsavio shows "MFIP Case:". Every other state keeps the label text from the
                // markup.
                if (state == "MN") { lbl_tanf_case_title.Text = "MFIP Case:"; }
            }
        }
    }

}
