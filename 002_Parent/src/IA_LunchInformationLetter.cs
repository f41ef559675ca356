/*
 * Builds a parent information letter about free and reduced price school meals as a PDF and sends
 * it to the browser as a download. Print_Parent_Information_Letter reads the school year from the
 * session and loads contact details from stored preferences. It then lays out one of two letters:
 * a fixed text for school year 2021, or a current letter. In the current letter, the opening
 * paragraph and price tables depend on checkedifRegularPricesAreSameForAll and
 * checkIfReducedPricesAreSameForAll, which report whether meal prices are uniform. Both letters
 * embed the income table from CreateIncomeGuidelines, which can refill its database table from a
 * JSON feed shaped like LunchCollection. The PDF goes to a temporary file, is written into the
 * response, and the file is deleted before the response ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;
using SelroTro;

    /// <summary>
    /// Declares no fields. Every method reads what it needs from the current HTTP session, the
    /// database or the request, so Print_Parent_Information_Letter can be called on a new instance
    /// each time. The nested LunchDetermCutoffs and LunchCollection types give the shape of the
    /// JSON that CreateIncomeGuidelines falls back to when the cutoff table has no row for the
    /// session year.
    /// </summary>
    public class IA_LunchInformationLetter
    {
        /// <summary>
        /// Returns nine rows of display strings. Rows one to eight are household sizes 1 through 8,
        /// and the last row is 'Each additional person'. Only the reduced-price annual cutoff and
        /// its per-person increase are read; the free-meal values stored beside them are not used
        /// here. Both branches of Print_Parent_Information_Letter copy these cells into a
        /// six-column PDF table in row order. Their hand-written header cells must therefore follow
        /// the column order set below.
        /// </summary>
        protected DataTable CreateIncomeGuidelines()
        {
            DataTable incomeGuidelines = new DataTable();

            // The table name is kept in one variable because the select, delete, insert and
            // re-query below all target the same table.
            String sql_tablename_lunchcutoffs = "static_lunchdeterminationcutoffs";
            // The session value schoolSpecsYear is converted with Convert.ToInt16. A missing
            // session entry becomes 0, so the query looks for SchoolYear=0. A value outside the
            // Int16 range throws OverflowException before any query runs. Because the value is
            // converted to an integer first, only digits and a sign reach the SQL text.
            String sql_check_currentyr_query = "SELECT * FROM " + sql_tablename_lunchcutoffs + " WHERE SchoolYear=" + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";";

            // The columns are created without a data type, so they hold strings. The integer
            // household size assigned in the loop is stored as text, which lets the closing row
            // put a phrase in the same column.
            incomeGuidelines.Columns.Add(new DataColumn("Household Size"));
            incomeGuidelines.Columns.Add(new DataColumn("Yearly"));
            incomeGuidelines.Columns.Add(new DataColumn("Monthly"));
            incomeGuidelines.Columns.Add(new DataColumn("Twice per Month"));
            incomeGuidelines.Columns.Add(new DataColumn("Every Two Weeks"));
            incomeGuidelines.Columns.Add(new DataColumn("Weekly"));

            // Looks up the stored row for the session year first. The feed is requested only when
            // this lookup returns no rows, so once a year's row exists the table is built from the
            // database alone.
            DataTable currentYearDet = DataAccess.RunSqlQuerywithDataTable(sql_check_currentyr_query);
            if (currentYearDet.Rows.Count == 0) {
                // RESTAPI_Common.RestAPIRequestJson deserializes the feed into LunchCollection.
                // The nested LunchCollection and LunchDetermCutoffs types define the result shape,
                // so their property names are what the deserializer fills.
                LunchCollection cuts = RESTAPI_Common.RestAPIRequestJson<LunchCollection>("http://resources.lunchcutoffs.example/LunchCuts/LunchCutoffs.json");

                // The stored table is rebuilt only when the feed supplied a Cutoffs list. If it
                // did not, currentYearDet stays empty and the Rows[0] reads below throw
                // IndexOutOfRangeException, so the request fails before any PDF is sent.
                if (cuts.Cutoffs != null) {

                    // Every stored year is removed, not just the missing one, so after the refresh
                    // the table holds only what the feed returned. The delete has to run first
                    // because the inserts add a row for every feed entry, including years that
                    // were already stored.
                    DataAccess.RunNonQueryTransaction("DELETE FROM " + sql_tablename_lunchcutoffs + ";");
                    for (int i = 0; i < cuts.Cutoffs.Count; i++) {
                        // The VALUES list is positional, so it relies on the table's columns being
                        // ordered SchoolYear, ReducedAnnualCutoff, ReducedAnnualDelta,
                        // FreeAnnualCutoff, FreeAnnualDelta. Each entry goes through its own
                        // RunNonQueryTransaction call. The values are Int32 properties, so their
                        // ToString output is a bare integer with no group separators.
                        DataAccess.RunNonQueryTransaction("INSERT INTO " + sql_tablename_lunchcutoffs + " VALUES (" + cuts.Cutoffs[i].SchoolYear.ToString() + ", " + cuts.Cutoffs[i].ReducedAnnualCutoff.ToString() + ", " + cuts.Cutoffs[i].ReducedAnnualDelta.ToString() + ", " + cuts.Cutoffs[i].FreeAnnualCutoff.ToString() + ", " + cuts.Cutoffs[i].FreeAnnualDelta.ToString() + ");");
                    }

                    // Re-reads the session year after the refresh. If the feed did not contain
                    // that year, this query also returns no rows. Only the four cutoff columns are
                    // selected, which is enough because the reads below access columns by name.
                    currentYearDet = DataAccess.RunSqlQuerywithDataTable("SELECT ReducedAnnualCutoff, ReducedAnnualDelta, FreeAnnualCutoff, FreeAnnualDelta FROM " + sql_tablename_lunchcutoffs + " WHERE SchoolYear = " + Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + ";");
                }
            }

            // Both values come from the first row only. They are converted to Int32 before being
            // widened to double, so a fractional stored value is rounded by Convert.ToInt32 (for
            // example 25000.5 becomes 25000 under round-half-to-even) before any per-period
            // division happens.
            double base_reducedannual_income = Convert.ToInt32(currentYearDet.Rows[0]["ReducedAnnualCutoff"]);
            double increase_reducedannual_income = Convert.ToInt32(currentYearDet.Rows[0]["ReducedAnnualDelta"]);

            // Builds household sizes 1 through 8, where row i uses base + delta × i. Example: with
            // a cutoff of 30000 and a delta of 10000, i = 2 gives household size 3 and 50000 a
            // year. Monthly is 50000/12 = 4166.67, rounded up to 4,167. Twice per month is
            // 2083.33, rounded to 2,084. Every two weeks is 1923.08, rounded to 1,924. Weekly is
            // 961.54, rounded to 962.
            for (int i = 0; i < 8; i++)
            {
                //add row
                double annual_income = base_reducedannual_income + (increase_reducedannual_income * i);

                DataRow row;
                row = incomeGuidelines.NewRow();

                //populate the columns
                row["Household Size"] = i + 1;
                // Math.Ceiling always rounds up, so a per-period limit is never shown below the
                // exact annual share. The format "#,##0" adds group separators from the current
                // culture and drops decimals, so every cell is a finished display string rather
                // than a number.
                row["Yearly"] = Math.Ceiling(annual_income).ToString("#,##0");
                row["Monthly"] = Math.Ceiling(annual_income / 12).ToString("#,##0");
                row["Twice per Month"] = Math.Ceiling(annual_income / 24).ToString("#,##0");
                row["Every Two Weeks"] = Math.Ceiling(annual_income / 26).ToString("#,##0");
                row["Weekly"] = Math.Ceiling(annual_income / 52).ToString("#,##0");

                //add the row
                incomeGuidelines.Rows.Add(row);
            }

            // The closing row shows only the per-person increase, using the same divisors and
            // rounding as the sized rows. With a delta of 10000 it reads 10,000 yearly, 834
            // monthly, 417 twice per month, 385 every two weeks and 193 weekly.
            DataRow row_add;
            row_add = incomeGuidelines.NewRow();

            //populate the columns
            row_add["Household Size"] = "Each additional person: ";
            row_add["Yearly"] = Math.Ceiling(increase_reducedannual_income).ToString("#,##0");
            row_add["Monthly"] = Math.Ceiling(increase_reducedannual_income / 12).ToString("#,##0");
            row_add["Twice per Month"] = Math.Ceiling(increase_reducedannual_income / 24).ToString("#,##0");
            row_add["Every Two Weeks"] = Math.Ceiling(increase_reducedannual_income / 26).ToString("#,##0");
            row_add["Weekly"] = Math.Ceiling(increase_reducedannual_income / 52).ToString("#,##0");

            //add the row
            incomeGuidelines.Rows.Add(row_add);

            return incomeGuidelines;
        }

        /// <summary>
        /// Generates the whole letter, writes it to the response and ends the request, so nothing
        /// can be written to the response after it returns. The Context parameter is used only to
        /// build the application link. All other request, response and session access goes through
        /// HttpContext.Current, so both must refer to the same live request. Which letter is
        /// produced depends only on the session school year.
        /// </summary>
        public void Print_Parent_Information_Letter(HttpContext Context)
        {
            // Convert.ToInt32 turns a missing session value into 0. That value fails the 2021 test
            // and selects the current letter, where year2022 becomes 1 and the guideline heading
            // reads 0-1.
            int currentSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            // year2021 holds the fixed value 2022 and is the year passed for most preference
            // lookups below. year2022 is the session year plus one, for example 2024 for a session
            // year of 2023. It is passed for the keys ending in CSZ and for
            // Master_LunchLetter_30Days, and it forms the second half of the school-year heading.
            int year2021 = 2022;
            int year2022 = currentSchoolYear+1;
            int termID = -1;

            // initiate sql connection connection
            MySqlConnection sqlCon = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            #region iTextSharp Fonts

            // All fonts are Times-Roman at 8 to 12 points. The blue variants are passed only to
            // chunks that carry an anchor, and the underline and bold variants only to individual
            // emphasised chunks. Changing a variable here restyles every place it is passed, in
            // both letters.
            Font fTitle = FontFactory.GetFont("Times-Roman", 12f, Font.BOLD);
            Font fHeader = FontFactory.GetFont("Times-Roman", 11f, Font.BOLD);
            Font fBodyText = FontFactory.GetFont("Times-Roman", 11f, Font.NORMAL);
            Font fBodyTextBlue = FontFactory.GetFont("Times-Roman", 11f, Font.NORMAL, Color.BLUE);
            Font fBodyTextSmall = FontFactory.GetFont("Times-Roman", 10f, Font.NORMAL);
            Font fBodyTextSmallBlue = FontFactory.GetFont("Times-Roman", 10f, Font.NORMAL, Color.BLUE);
            Font fBodyTextSmallBold = FontFactory.GetFont("Times-Roman", 10f, Font.BOLD);
            Font fBodyTextSmallUnderline = FontFactory.GetFont("Times-Roman", 10f, Font.UNDERLINE);
            Font fFootnote = FontFactory.GetFont("Times-Roman", 9f, Font.NORMAL);
            Font fFootnoteBlue = FontFactory.GetFont("Times-Roman", 9f, Font.NORMAL, Color.BLUE);
            Font fFootnoteBold = FontFactory.GetFont("Times-Roman", 9f, Font.BOLD);
            Font fFootnoteUnderline = FontFactory.GetFont("Times-Roman", 9f, Font.UNDERLINE);
            Font fFootNoteSmall = FontFactory.GetFont("Times-Roman", 8f, Font.NORMAL);
            #endregion

            #region Variable Information Setup

            // Master Setup Info -- retrieve selected text from master setup table & use as description text
            float blankSpace = 9f;
            // Evaluates to 1.2 × 9 = 10.8. It is the leading of every spacer paragraph built as
            // new Paragraph(blankSpaceMinus25perc, "\n"), so changing blankSpace changes the gap
            // between all sections of both letters at once.
            float blankSpaceMinus25perc = 1.2f * (blankSpace);
            // Used as MultipliedLeading, so line height scales with each paragraph's font size. A
            // 9-point footnote paragraph gets 10.8-point lines, and an 11-point body paragraph
            // gets 13.2-point lines.
            float lineSpace = 1.2f;

            // Resolved once and inserted into the opening paragraph of either letter. When
            // static_district has no rows, the sentence carries the literal unknownBuilding where
            // a district name would go.
            String schooldistrict = getSchoolDisctict();

            // Each contact value is read with LoadKeyValueFromPreference, using year2021, termID,
            // an empty fourth argument and the same sqlCon object. The returned strings are
            // spliced into the question texts, so their wording and punctuation appear verbatim in
            // the PDF.
            String master_eligibilityofficial = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_EligibilityOfficial", "", sqlCon);
            String master_eligphone = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_EligPhone", "", sqlCon);
            String master_eligemail = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_EligEmail", "", sqlCon);
            // The address joins two keys read for different years with one space: the street key
            // uses year2021 and the key ending in CSZ uses year2022. The hearing address below is
            // assembled the same way.
            String master_eligaddr = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_EligAddr", "", sqlCon) + " " + GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2022, termID, "Master_EligNotLtr_EligCSZ", "", sqlCon);
            String master_eligtitle = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_EligTitle", "", sqlCon);
            String master_eligsign = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_EligSignature", "", sqlCon);
            
            String master_namehomelesscontact = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_HomelessLiaisonName", "", sqlCon);
            String master_phonehomelesscontact = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_HomelessLiaisonPhone", "", sqlCon);
            String master_emailhomelesscontact = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_HomelessLiaisonEmail", "", sqlCon);

            String master_hearingofficial = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_Official", "", sqlCon);
            String master_hearingphone = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_Phone", "", sqlCon);
            String master_hearingemail = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_Email", "", sqlCon);
            String master_hearingaddr = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2021, termID, "Master_EligNotLtr_Addr", "", sqlCon) + " " + GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2022, termID, "Master_EligNotLtr_CSZ", "", sqlCon);

            // Read for year2022 and placed in question 6 of both letters as the end of the
            // carry-over period, so it is printed exactly as stored.
            String master_lunchletter30days = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year2022, termID, "Master_LunchLetter_30Days", "", sqlCon);
            #endregion

            #region final year report
            // Only a session year of exactly 2021 produces the fixed 2021-2022 letter, and that
            // branch ends the response itself. Every other year runs the else branch, including 0
            // from a missing session value. Both branches repeat the same document setup and
            // response code, so any change to how the PDF is produced or sent has to be made in
            // both.
            if (currentSchoolYear == 2021)
            {
                String str_LunchLetterTitle = "INFORMATION LETTER FOR WEB-BASED APPLICATIONS";
                String str_LunchLetterSubTitle = "Seamless Summer Option";
                String str_DescrSubTitle = "Frequently Asked Questions About Free And Reduced Price School Meals";
                String str_DescrLetterStart = "Dear Parent/Guardian:";
                // This letter has no price sentences or price tables; the opening names only the
                // district. None of the meal-price queries used by the other branch run for this
                // year.
                String str_CommonMeals2 = "Children need healthy meals to learn. " + schooldistrict +
                    " offers healthy meals every school day.  Your school is offering no cost meals in school year 2021-2022 through the Seamless Summer Option.  The free and reduced price application may be needed by your school for other programs, such as P-EBT.";
                // Contact details are joined with ", " separators in a fixed order. The same
                // preference values recur in questions 2 and 20 and in the closing help text, so
                // renaming a preference key means updating every concatenation that uses it.
                String str_DescrForApps0 = "If you need assistance completing this web-based application contact " +
                master_eligibilityofficial + ", " + master_eligtitle + ", " + master_eligphone + ", " + master_eligemail;

                //A2 - Describe Questions
                String str_DescrFreeEligibility = "Below are some common questions and answers to help you with the application process.";
                String str_Section1Title = "1.\tWHO CAN GET FREE OR REDUCED PRICE MEALS?";
                String str_Section1_1 = "All children in households receiving benefits from the Supplemental Nutrition Assistance Program (SNAP-formerly Food Assistance in Iowa), the Family Investment Program (FIP) or a few specific Medicaid programs are eligible for free or reduced price meals.";
                String str_Section1_2 = "Foster children that are under the legal responsibility of a foster care agency or court are eligible for free meals.";
                String str_Section1_3 = "Children participating in their school’s Head Start program are eligible for free meals. ";
                String str_Section1_4 = "Children who meet the definition of homeless, runaway, or migrant are eligible for free meals.";
                String str_Section1_5 = "Children may receive free or reduced price meals if your household’s income is at or below the limits on the Federal Income Eligibility Guidelines below.  (Requires submitting an Application for Free and Reduced Price Meals/Milk.)";
                String str_Section1_6 = "FEDERAL INCOME ELIGIBILITY GUIDELINES for School Year 2021-2022";
                // In this letter each question title and its answer are kept in separate strings.
                // This lets the title be set in the 8-point font and the answer in the 9-point
                // font when they are combined during layout.
                String str_Section2Title = "2.\tSHOULD I COMPLETE OUT AN APPLICATION IF I RECEIVED A LETTER THIS SCHOOL YEAR SAYING MY CHILDREN ARE ALREADY APPROVED FOR FREE OR REDUCED PRICE MEALS? ";
                String str_Section2_1 = " No, but please read the letter carefully and follow the instructions.  If any children in your household were missing from your notification, contact: " +
                master_eligibilityofficial + ", " + master_eligaddr + ", " + master_eligphone + ", " + master_eligemail + " immediately as eligibility for free or reduced price meals is extended to all school age children " +
                "in a household.  If you did not receive a letter from the school, but received a Free Lunch Notice from HHS, submit this letter to your children’s school.  You may add any students living in your household who are not listed on the letter.  Also, if someone " +
                "in your household receives food assistance and you did not receive either of these letters, you may complete an application listing the case number as this will qualify all school age children in your household for free meals.  If you were informed that " +
                "your children will get reduced price meals automatically, see the income guidelines above and if you feel you would qualify for free meal benefits, complete an application for free and reduced price meals.";
                String str_Section3Title = "3. WHAT IF WE HAVE FOSTER CHILDREN? ";
                String str_Section3_1 = "Households with foster and non-foster children may choose to include the foster child as a household member, as this may help other children in the household " +
                "qualify for benefits.  If the foster family is not eligible for free or reduced price meal benefits, that does not prevent a foster child from receiving free meal benefits.";
                String str_Section4Title = "4. HOW DO I KNOW IF MY CHILDREN QUALIFY AS HOMELESS, MIGRANT, OR RUNAWAY? ";
                String str_Section4_1 = "Do the members of your household lack a permanent address?  Are you staying together in a shelter, hotel, or other temporary housing arrangement?  Does your family relocate on a seasonal basis?  Are any children " +
                "living with you who have chosen to leave their prior family or household?  If you believe children in your household meet these descriptions and haven’t been told your children will get free meals, please contact: " +
                master_namehomelesscontact + " " + master_phonehomelesscontact + " " + master_emailhomelesscontact;
                String str_Section5Title = "5. DO I NEED TO FILL OUT AN APPLICATION FOR EACH CHILD?";
                String str_Section5_1 = "No.  Complete the Web-based Application for Free and Reduced Price School Meals for all students in your household. We cannot approve an application unless complete eligibility information is submitted, so be sure to " +
                "complete all required information.  ";
                String str_Section6Title = "6. MY CHILD’S APPLICATION WAS APPROVED LAST YEAR.  DO I NEED TO FILL OUT A NEW ONE?";
                String str_Section6_1 = "Yes. Your child’s application is only good for that school year and for the first few days of this school year, through " + master_lunchletter30days +
                ".You must complete a new application unless the school told you that your child is eligible for the new school year.When the carry - over period ends, unless you are notified " +
                "that your children will receive free meals or you submit an application that is approved, the children must pay full price for school meals. The school is not required to send a reminder or a notice of expired eligibility.";
                String str_Section7Title = "7. I GET WIC.  CAN MY CHILDREN GET FREE MEALS? ";
                String str_Section7_1 = "Children in households participating in WIC ";
                String str_Section7_2 = "may";
                String str_Section7_3 = " be eligible for free or reduced price meals.  Please complete the web-based application.";
                String str_Section8Title = "8. MAY I APPLY IF SOMEONE IN MY HOUSEHOLD IS NOT A U.S. CITIZEN? ";
                String str_Section8_1 = " Yes.  You, your children, or other household members do not have to be U.S. citizens to apply for free or reduced price meals.";
                String str_Section9Title = "9. WILL THE INFORMATION I GIVE BE CHECKED? ";
                String str_Section9_1 = " Yes.  We may also ask you to send written proof of the household income you report.  You are not required to provide proof with your web-based application.";
                String str_Section10Title = "10. IF I DON’T QUALIFY NOW, MAY I APPLY LATER? ";
                String str_Section10_1 = " Yes, you may apply at any time during the school year.  For example, children with a parent or guardian who becomes unemployed may become eligible for free or reduced price " +
                "meals if the household income drops below the income limit, if your household size goes up, or if you start getting SNAP, FIP or other benefits.";
                String str_Section11Title = "11. WHAT IF I DISAGREE WITH THE SCHOOL’S DECISION ABOUT MY APPLICATION? ";
                // The hearing answer uses the separate hearing keys loaded above
                // (Master_EligNotLtr_Official and its phone, email and address), so the person
                // named here can differ from the eligibility official named elsewhere in the
                // letter.
                String str_Section11_1 = " You should talk to school officials.  You also may ask for a hearing by calling or writing to: " + master_hearingofficial +
                    ", " + master_hearingaddr + ", " + master_hearingphone + " " + master_hearingemail;
                String str_Section12Title = "12. WHAT IF MY INCOME IS NOT ALWAYS THE SAME? ";
                String str_Section12_1 = " List the amount that you normally receive.  For example, if you normally make $1000 each month, but you missed some work last month and only made $900, put down that you made $1000 per " +
                "month.  If you normally get overtime, include it, but do not include it if you only work overtime sometimes. If you have lost a job or had your hours or wages reduced, use your current income.";
                String str_Section13Title = "13. WHAT IF SOME HOUSEHOLD MEMBERS HAVE NO INCOME TO REPORT? ";
                String str_Section13_1 = " Household members may not receive some types of income we ask you to report on the application, or may not receive income at all.  Whenever this happens please type a 0 in the field.  However, if any income fields are left empty or blank, those will also be counted as zeroes.  Please be careful when leaving income fields blank, as we will assume you meant to do so.";
                String str_Section14Title = "14. WE ARE IN THE MILITARY.  DO WE REPORT OUR INCOME DIFFERENTLY? ";
                String str_Section14_1 = " Your basic pay and cash bonuses must be reported as income.  If you get any cash value allowances for off-base housing, food, or clothing, or receive Family Subsistence Supplemental Allowance " +
                "payments, it must also be included as income.  However if your housing is part of the Military Housing Privatization Initiative, do not include your housing allowance as income.  There are currently no active Military Housing Projects in Iowa as found on ";
                // The anchored chunk is created here but placed later, between the two parts of
                // question 14's answer. str_Section14_1 ends mid-sentence and str_Section14_2
                // starts with the period that follows the link text.
                iTextSharp.text.Chunk link = new iTextSharp.text.Chunk("Active Military Housing Projects", fFootnoteBlue);
                link.SetAnchor("http://www.acq.osd.mil/housing/mhpi.htm");
                String str_Section14_2 = ".  Any additional combat pay resulting from deployment is also excluded from income.";
                String str_Section15Title = "15. DO I NEED TO PROVIDE MY SOCIAL SECURITY NUMBER? ";
                String str_Section15_1 = " Only the last four digits of the Social Security Number of the household’s primary wage earner or another adult household member (or an indication of “none”) is needed.";
                String str_Section16Title = "16. WHO CAN GET FREE MILK? ";
                String str_Section16_1 = " If your school participates in the Special Milk Program for half day kindergarteners, your kindergarten child may be eligible for free milk.  Children who buy extra milk with a meal or if they eat breakfast or lunch and have an afternoon milk break, they are not eligible to receive free milk.";
                String str_Section17Title = "17. MY FAMILY NEEDS MORE HELP.  ARE THERE OTHER PROGRAMS WE MIGHT APPLY FOR? ";
                String str_Section17_1 = " To find out how to apply for SNAP or other assistance benefits, contact your local assistance office or call ";
                String str_Section17_2 = "1-877-347-5678";
                String str_Section17_3 = ". Your children may be eligible for Hawki (children’s health insurance) or a waiver of school fees.  Read the information included in the web-based application for Hawki information.  A school waiver form may be part of the web-based application or available from your child’s school.";
                String str_Section18Title = "18. CAN CHILDREN WITH DISABILITIES GET FOOD SUBSTITUTIONS? ";
                String str_Section18_1 = " If a child has a disability, as determined by a licensed medical professional, and the disability prevents the child from eating the regular school meal, the school will make " +
                "substitutions prescribed by the licensed medical professional.  If a substitution is needed, there will be no extra charge for the meal.  Please note, however, that the school is not required to make a substitution for a food allergy, unless it meets the definition of disability.  Please call the school for further information. ";
                String str_Section19Title = "19. DO I NEED TO REPORT MY RACE AND ETHNICITY? ";
                String str_Section19_1 = " It is optional to complete the racial/ethnic portion of the application however if you do not select race or ethnicity, one will be selected for you based on visual observation.";
                String str_Section20Title = "20. If you decide you do not want to complete an application electronically, you can obtain a paper application by contacting " + master_eligibilityofficial + ", " + master_eligphone + ", " + master_eligemail + ".";
                String str_Section21Title = "21. Translated applications are available at:  ";
                // Used as the tail of question 21. The displayed text ends with a period and a
                // space that the anchor target does not have.
                iTextSharp.text.Chunk link2 = new iTextSharp.text.Chunk("http://www.fns.usda.gov/school-meals/translated-applications. ", fFootnoteBlue);
                link2.SetAnchor("http://www.fns.usda.gov/school-meals/translated-applications");
                // The embedded \n characters make iTextSharp break this paragraph, so the
                // official, phone and email each print on their own line under the opening
                // sentence.
                String str_Section22 = "If you have other questions or need help, call: \n" + master_eligibilityofficial + " \n" + master_eligphone + " \n" + master_eligemail + ".";
                String str_ConclusionMsg = "Sincerely, ";
                String str_ConclusionMsg2 = master_eligsign;
                String str_DistrictLetterDate = "USDA Nondiscrimination Statement ";
                // The nondiscrimination paragraphs of this letter are fixed text set in fBodyText.
                // Only their headings, str_DistrictLetterDate and str_LetterDate8, are set in
                // fHeader.
                String str_LetterDate1 = "In accordance with Federal civil rights law and U.S. Department of Agriculture (USDA) civil rights regulations and policies, the USDA, its Agencies, offices, and employees, and institutions participating in or administering USDA programs are prohibited from discriminating based on race, color, national origin, sex, disability, age, or reprisal or retaliation for prior civil rights activity in any program or activity conducted or funded by USDA. ";
                String str_LetterDate2 = "Persons with disabilities who require alternative means of communication for program information (e.g. Braille, large print, audiotape, American Sign Language, etc.), should contact the Agency (State or local) where they applied for benefits. Individuals who are deaf, hard of hearing or have speech disabilities may contact USDA through the Federal Relay Service at (800) 877-8339. Additionally, program information may be made available in languages other than English.";
                String str_LetterDate3 = "To file a program complaint of discrimination, complete the USDA Program Discrimination Complaint Form, (AD-3027) found online at: http://www.ascr.usda.gov/complaint_filing_cust.html, and at any USDA office, or write a letter addressed to USDA and provide in the letter all of the information requested in the form. To request a copy of the complaint form, call (866) 632-9992. Submit your completed form or letter to USDA by:";
                String str_LetterDate4 = "(1) Mail: U.S. Department of Agriculture, \n Office of the Assistant Secretary for Civil Rights, \n 1400 Independence Avenue, SW, \n Washington, D.C. 20250-9410; ";
                String str_LetterDate5 = "(2) Fax: (202) 690-7442; or ";
                String str_LetterDate6 = "(3) Email: Program.Intake@usda.gov. ";
                String str_LetterDate7 = "This institution is an equal opportunity provider.";
                String str_LetterDate8 = "Iowa Non-Discrimination Statement: ";
                String str_LetterDate9 = "It is the policy of this CNP provider not to discriminate on the basis of race, creed, color, sex, sexual orientation, national origin, disability, age, or religion in its programs, activities, or employment practices as required by the Iowa Code 216.6, 216.7, and 216.9. If you have questions or grievances related to compliance with this policy by this CNP Provider, contact the Iowa Civil Rights Commission, 6200 Park Ave, Suite 100, Des Moines, IA 50321; phone number 515-281-4121 or 800-457-4416; website: https://icrc.iowa.gov/.";

                String str_TotalSection = "Information Statement";
                // Printed in fBodyText under the str_TotalSection heading, as the last block of
                // the 2021 letter.
                String str_UnusedSection2 = "The Richard B. Russell National School Lunch Act requires the information on this application.  You do not have to give the information, but if you do not submit all needed information, we cannot approve your child for free or reduced-price " +
                    "meals.  You must include the last four digits of the social security number of the adult household member who signs the application.  The social security number is not required when you apply on behalf of a foster child or you list a Supplemental Nutrition Assistance " +
                    "Program (SNAP), Family Investment Program (FIP) or Food Distribution Program on Indian Reservations (FDPIR) case number or other FDPIR identifier for your child or when you indicate that the adult household member signing the application does not have a social " +
                    "security number.  We will use your information to determine if your child is eligible for free or reduced-price meals, and for administration and enforcement of the lunch and breakfast programs.  We may share your eligibility information with education, health, and nutrition " +
                    "programs to help them evaluate, fund, or determine benefits for their programs, auditors for program reviews, and law enforcement officials to help them look into violations of programs rules";

                #region Doc Setup

                // Both letters build the same unnumbered five-bullet list from their Section1
                // strings. The first constructor argument false turns numbering off, the 10 sets
                // the symbol indent, and IndentationLeft shifts the whole list 30 points right.
                List listIAEligibility = new List(false, 10f);
                listIAEligibility.Add(new ListItem(str_Section1_1, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_2, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_3, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_4, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_5, fFootnote));
                listIAEligibility.SetListSymbol("•");
                listIAEligibility.IndentationLeft = 30f;

                // The download name is fixed, so every request and both letters produce a file
                // with the same name.
                string fileName = "ParentLunchInformationLetter.pdf";

                // The PDF is written to a temporary file first. GetTempFileName creates an empty
                // file with a unique name and FileMode.Create truncates it, so requests running at
                // the same time write to different files.
                Document BreakFastDoc = new Document(PageSize.LETTER);
                string tempFilePath = System.IO.Path.GetTempFileName();
                FileStream fsNew = new FileStream(tempFilePath, FileMode.Create);
                // GetInstance binds the writer to the document and the file stream. It has to be
                // called before Open so that content added to the document has an output.
                PdfWriter writer = PdfWriter.GetInstance(BreakFastDoc, fsNew);
                // Nothing can be added before Open. Each Add call below appends to the page flow
                // in the order it runs, which fixes the order of sections in the PDF.
                BreakFastDoc.Open();

                #region Lunch Letter Title Information

                // Title
                iTextSharp.text.Paragraph titleLunchLetter = new iTextSharp.text.Paragraph(str_LunchLetterTitle, fTitle);
                titleLunchLetter.Alignment = Element.ALIGN_CENTER;
                titleLunchLetter.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(titleLunchLetter);

                iTextSharp.text.Paragraph subtitleLunchLetter = new Paragraph(str_LunchLetterSubTitle, fHeader);
                subtitleLunchLetter.Alignment = Element.ALIGN_CENTER;
                subtitleLunchLetter.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(subtitleLunchLetter);

                // A spacer paragraph holds only a newline with 10.8-point leading. Two in a row,
                // as after the second subtitle, give a double gap.
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph subtitleLunchLetter2 = new Paragraph(str_DescrSubTitle, fHeader);
                subtitleLunchLetter2.Alignment = Element.ALIGN_CENTER;
                subtitleLunchLetter2.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(subtitleLunchLetter2);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));
                #endregion

                #region Lunch Letter Description Information
                // Description Start

                iTextSharp.text.Paragraph descriptionLetter = new Paragraph(str_DescrLetterStart, fBodyText);
                descriptionLetter.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(descriptionLetter);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph descriptionListL1 = new Paragraph(str_CommonMeals2, fFootnote);
                descriptionListL1.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(descriptionListL1);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // Common Meals
                iTextSharp.text.Paragraph commonmeals2 = new Paragraph(str_DescrForApps0, fFootnote);
                commonmeals2.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(commonmeals2);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph commonmeals8yearinfo = new Paragraph(str_DescrFreeEligibility, fBodyTextSmall);
                commonmeals8yearinfo.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(commonmeals8yearinfo);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                #endregion

                #region Essential Elements of a Free and Reduced Application & 2014 Income Table
                // Approved IA Eligibility Doc

                Paragraph heading1EligibilityDoc = new Paragraph(str_Section1Title, fFootNoteSmall);
                heading1EligibilityDoc.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(heading1EligibilityDoc);
                BreakFastDoc.Add(listIAEligibility);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph commonmeals5yristitle = new Paragraph(str_Section1_6, fFootNoteSmall);
                commonmeals5yristitle.Alignment = Element.ALIGN_CENTER;
                commonmeals5yristitle.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(commonmeals5yristitle);

                // The guideline table is requested in the middle of layout. Any database or feed
                // error inside CreateIncomeGuidelines is raised after the document and temporary
                // file are already open.
                DataTable income = CreateIncomeGuidelines();
                if (income != null)
                {
                    // The column count is taken from the DataTable (six), while the header cells
                    // are written by hand in CreateIncomeGuidelines' column order. Adding a column
                    // there needs a matching header here, or every header sits over the wrong
                    // values.
                    PdfPTable table = new PdfPTable(income.Columns.Count);

                    PdfPCell cell = new PdfPCell(new Phrase("Household Size", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Yearly", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Monthly", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Twice per Month", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Every Two Weeks", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Weekly", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    PdfPCell pdfCell = null;
                    // PdfPTable fills cells left to right and starts a new row after every sixth.
                    // The nested loops therefore produce one PDF row per DataRow: 9 rows × 6
                    // columns = 54 body cells after the 6 header cells. Each value is already a
                    // formatted string, so ToString passes it through unchanged.
                    for (int rows = 0; rows < income.Rows.Count; rows++)
                    {
                        for (int cols = 0; cols < income.Columns.Count; cols++)
                        {
                            pdfCell = new PdfPCell(new Phrase(new Chunk(income.Rows[rows][cols].ToString(), fFootnote)));
                            pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            table.AddCell(pdfCell);
                        }
                    }

                    BreakFastDoc.Add(table);
                }

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));
                #endregion

                #region Essential Elements of a Free and Reduced Application
                // Essential Elements of a Free and Reduced Application

                iTextSharp.text.Paragraph header0 = new Paragraph(str_Section2Title, fFootNoteSmall);
                header0.MultipliedLeading = lineSpace;
                // Each answer paragraph is appended into its heading paragraph, so the 8-point
                // title and 9-point answer are added to the document as one element carrying the
                // heading's leading.
                Paragraph desc0 = new Paragraph(str_Section2_1, fFootnote);
                header0.Add(desc0);

                BreakFastDoc.Add(header0);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header1 = new Paragraph(str_Section3Title, fFootNoteSmall);
                header1.MultipliedLeading = lineSpace;
                Paragraph desc1 = new Paragraph(str_Section3_1, fFootnote);
                header1.Add(desc1);


                BreakFastDoc.Add(header1);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header2 = new Paragraph(str_Section4Title, fFootNoteSmall);
                header2.MultipliedLeading = lineSpace;
                Paragraph desc2 = new Paragraph(str_Section4_1, fFootnote);
                header2.Add(desc2);


                BreakFastDoc.Add(header2);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header3 = new Paragraph(str_Section5Title, fFootNoteSmall);
                header3.MultipliedLeading = lineSpace;
                Paragraph desc3 = new Paragraph(str_Section5_1, fFootnote);
                header3.Add(desc3);


                BreakFastDoc.Add(header3);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header4 = new Paragraph(str_Section6Title, fFootNoteSmall);
                header4.MultipliedLeading = lineSpace;
                Paragraph desc4 = new Paragraph(str_Section6_1, fFootnote);
                header4.Add(desc4);

                BreakFastDoc.Add(header4);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header5 = new Paragraph(str_Section7Title, fFootNoteSmall);
                // Question 7 is assembled from three chunks so that only the word in
                // str_Section7_2 is underlined. The spaces sit at the ends of the neighbouring
                // strings, so the pieces must stay in this order.
                Chunk desc5c1 = new Chunk(str_Section7_1, fFootnote);
                header5.Add(desc5c1);
                Chunk desc5c2 = new Chunk(str_Section7_2, fFootnoteUnderline);
                header5.Add(desc5c2);
                Chunk desc5c3 = new Chunk(str_Section7_3, fFootnote);
                header5.Add(desc5c3);

                BreakFastDoc.Add(header5);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header6 = new Paragraph(str_Section8Title, fFootNoteSmall);
                header6.MultipliedLeading = lineSpace;
                Paragraph desc6 = new Paragraph(str_Section8_1, fFootnote);
                header6.Add(desc6);

                BreakFastDoc.Add(header6);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header7 = new Paragraph(str_Section9Title, fFootNoteSmall);
                header7.MultipliedLeading = lineSpace;
                Paragraph desc7 = new Paragraph(str_Section9_1, fFootnote);
                header7.Add(desc7);

                BreakFastDoc.Add(header7);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header8 = new Paragraph(str_Section10Title, fFootNoteSmall);
                header8.MultipliedLeading = lineSpace;
                Paragraph desc8 = new Paragraph(str_Section10_1, fFootnote);
                header8.Add(desc8);

                BreakFastDoc.Add(header8);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header9 = new Paragraph(str_Section11Title, fFootNoteSmall);
                header9.MultipliedLeading = lineSpace;
                Paragraph desc9 = new Paragraph(str_Section11_1, fFootnote);
                header9.Add(desc9);

                BreakFastDoc.Add(header9);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header10 = new Paragraph(str_Section12Title, fFootNoteSmall);
                header10.MultipliedLeading = lineSpace;
                Paragraph desc10 = new Paragraph(str_Section12_1, fFootnote);
                header10.Add(desc10);

                BreakFastDoc.Add(header10);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header11 = new Paragraph(str_Section13Title, fFootNoteSmall);
                header11.MultipliedLeading = lineSpace;
                Paragraph desc11 = new Paragraph(str_Section13_1, fFootnote);
                header11.Add(desc11);


                BreakFastDoc.Add(header11);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header12 = new Paragraph(str_Section14Title, fFootNoteSmall);
                header12.MultipliedLeading = lineSpace;
                // Question 14 puts the anchored chunk between its two text chunks. The link text
                // uses the blue 9-point font, and the text around it uses the plain footnote font.
                Chunk desc12 = new Chunk(str_Section14_1, fFootnote);
                header12.Add(desc12);
                header12.Add(link);
                Chunk desc12pt2 = new Chunk(str_Section14_2, fFootnote);
                header12.Add(desc12pt2);



                BreakFastDoc.Add(header12);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header13 = new Paragraph(str_Section15Title, fFootNoteSmall);
                header13.MultipliedLeading = lineSpace;
                Paragraph desc13 = new Paragraph(str_Section15_1, fFootnote);
                header13.Add(desc13);

                BreakFastDoc.Add(header13);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header14 = new Paragraph(str_Section16Title, fFootNoteSmall);
                header14.MultipliedLeading = lineSpace;
                Paragraph desc14 = new Paragraph(str_Section16_1, fFootnote);
                header14.Add(desc14);

                BreakFastDoc.Add(header14);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header15 = new Paragraph(str_Section17Title, fFootNoteSmall);
                header15.MultipliedLeading = lineSpace;
                Chunk desc15c1 = new Chunk(str_Section17_1, fFootnote);
                header15.Add(desc15c1);
                // Only the telephone number in question 17 is bold, because it has its own chunk
                // between the two text chunks.
                Chunk desc15c2 = new Chunk(str_Section17_2, fFootnoteBold);
                header15.Add(desc15c2);
                Chunk desc15c3 = new Chunk(str_Section17_3, fFootnote);
                header15.Add(desc15c3);


                BreakFastDoc.Add(header15);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header16 = new Paragraph(str_Section18Title, fFootNoteSmall);
                header16.MultipliedLeading = lineSpace;
                Paragraph desc16 = new Paragraph(str_Section18_1, fFootnote);
                header16.Add(desc16);


                BreakFastDoc.Add(header16);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header17 = new Paragraph(str_Section19Title, fFootNoteSmall);
                header17.MultipliedLeading = lineSpace;
                Paragraph desc17 = new Paragraph(str_Section19_1, fFootnote);
                header17.Add(desc17);

                BreakFastDoc.Add(header17);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph header20 = new Paragraph(str_Section20Title, fFootnote);
                header20.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(header20);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph header21 = new Paragraph(str_Section21Title, fFootnote);
                header21.MultipliedLeading = lineSpace;
                // The anchor chunk is appended after the title text inside the same paragraph, so
                // the clickable address follows the title directly in the text flow.
                header21.Add(link2);
                BreakFastDoc.Add(header21);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph section25title = new Paragraph(str_Section22, fBodyTextSmall);
                section25title.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(section25title);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));
                #endregion

                #region Conclusion Message
                // Conclusion Message

                Paragraph conclusionMsg1 = new Paragraph(str_ConclusionMsg, fBodyTextSmall);
                conclusionMsg1.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(conclusionMsg1);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph conclusionMsg2 = new Paragraph(str_ConclusionMsg2, fBodyText);
                conclusionMsg2.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(conclusionMsg2);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph dateMsg1 = new Paragraph(str_DistrictLetterDate, fHeader);
                dateMsg1.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(dateMsg1);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date2 = new Paragraph(str_LetterDate1, fBodyText);
                date2.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date2);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date3 = new Paragraph(str_LetterDate2, fBodyText);
                date3.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date3);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date4 = new Paragraph(str_LetterDate3, fBodyText);
                date4.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date4);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // The mail, fax and email items and the equal opportunity sentence are added
                // without spacers between them, so they print as one block. The \n characters in
                // the mail item split the address over several lines.
                Paragraph date5 = new Paragraph(str_LetterDate4, fBodyText);
                date5.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date5);

                Paragraph date6 = new Paragraph(str_LetterDate5, fBodyText);
                date6.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date6);

                Paragraph date7 = new Paragraph(str_LetterDate6, fBodyText);
                date7.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date7);

                Paragraph date8 = new Paragraph(str_LetterDate7, fBodyText);
                date8.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date8);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date9 = new Paragraph(str_LetterDate8, fHeader);
                date9.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date9);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date10 = new Paragraph(str_LetterDate9, fBodyText);
                date10.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date10);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // The Information Statement heading and its body close the 2021 letter, each
                // followed by a spacer.
                Paragraph aloc_title = new Paragraph(str_TotalSection, fHeader);
                aloc_title.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(aloc_title);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph aloc_Info = new Paragraph(str_UnusedSection2, fBodyText);
                aloc_Info.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(aloc_Info);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                #endregion

                // Closing the document writes the remaining PDF structure. With the writer's
                // default settings this also closes the file stream, so the temporary file is
                // complete before it is read back into the response.
                BreakFastDoc.Close();

                // delete the file after its sent as it should not be on the server anymore
                FileInfo fi = new FileInfo(tempFilePath);

                // Clear discards anything already buffered for the page, so the response body
                // holds only the PDF. The attachment disposition makes the browser save the file
                // under fileName instead of rendering it as a page.
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.WriteFile(fi.FullName);
                // Flush sends the file content to the client before the temporary file is deleted.
                // Response.End then stops the request, which in ASP.NET raises
                // ThreadAbortException to end page processing.
                HttpContext.Current.Response.Flush();

                // Once you've streamed the file to the client, you can delete it from the temp location
                fi.Delete();
                HttpContext.Current.Response.End();

                #endregion
                return;
            }
            #endregion
            else
            {
                // Query Section Definition
                DataTable sqlQueryPricingGroups = SelroTro.Lunch.LoadPricingGroups();
                // Both table names come from SqlTableDefinitions.GetAYearTablename. The
                // price-check methods resolve the meal-definitions name the same way, so the
                // checks and the tables read the same data.
                String sqldt_PricingGroups = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
                String sqldt_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
                // Joins each meal definition to its pricing group and labels the row with text
                // such as "Grades K to 5", built from the grade descriptions. Groups with a null
                // FromGrade or ToGrade are excluded. MySQL's CONCAT yields NULL when either
                // description is NULL, and such a label never matches a group in the filters
                // below. Rows are ordered by FromGrade descending.
                String sqlQueryGroupDeclarations = "SELECT p.PricingGroupID, CONCAT('Grades ', FromGradeDescription, ' to ', ToGradeDescription) AS GroupDescription, d.MealTimeID, d.MealID, d.MealName, d.StuCost " +
                    "FROM " + sqldt_MealDefs + " d " +
                    "INNER JOIN " + sqldt_PricingGroups + " p ON p.PricingGroupID = d.PriceGroupID " +
                    "WHERE p.FromGrade IS NOT NULL AND p.ToGrade IS NOT NULL ORDER BY p.FromGrade DESC;";

                // Loaded once, then filtered in memory with DataTable.Select for every pricing
                // group and meal type, so the table loops below issue no further database queries.
                DataTable ibPricingItems = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlQueryGroupDeclarations);

                // local variables
                double reg_breakfast_cost = 0;
                double reg_lunch_cost = 0;

                double reg_reduced_breakfast_cost = 0;
                double reg_reduced_lunch_cost = 0;
                // Both checks run before any text is built. Each returns true only when its
                // breakfast and lunch queries each return exactly one distinct stuCost, and it
                // writes a price into a ref variable only for the meal whose query returned
                // exactly one row. The two results together choose one of three opening paragraphs
                // further down.
                bool checkReducedPriceGroup = checkIfReducedPricesAreSameForAll(ref reg_reduced_breakfast_cost, ref reg_reduced_lunch_cost);
                bool checkRegularPriceGroup = checkedifRegularPricesAreSameForAll(ref reg_breakfast_cost, ref reg_lunch_cost);


                #region Variable Setup

                string str_LunchLetterTitle = "PARENT/GUARDIAN INFORMATION LETTER FOR WEB-BASED APPLICATIONS";

                // this text is in here to remove dependency on a single word in front
                string str_DescrSubTitle = "Frequently Asked Questions About Free and Reduced Price School Meals";

                string str_DescrLetterStart = "Dear Parent/Guardian:";

                // this part of the code is used to check if and what to replace the description below. If prices for all are the same, then grades wont be shown in web app.
                //if regular price & reduced price is the same, show dollar amount vs grades
                string str_CommonMeals2 = "Children need healthy meals to learn. " + schooldistrict + " offers healthy meals every school day. Breakfast cost $" + reg_breakfast_cost.ToString("0.00") + "; lunch costs $" + reg_lunch_cost.ToString("0.00") + ". ";

                //if regular price & reduced price is different, show grades
                string str_CommonMeals2Alt = "Children need healthy meals to learn. " + schooldistrict + " offers healthy meals every school day. The price of regular meals can be seen for each age group in the table below. ";

                // The price sentences here are concatenated now from the values the check methods
                // returned, formatted with two decimals. The later table loops overwrite the same
                // variables for each group, but that cannot change text that is already built.
                string str_CommonMealsReduced2 = "Your children may qualify for free meals/milk or for reduced price meals. ";

                // this part of the code is used to check if and what to replace the description below. if regular price & reduced price is same. else if regular price is same but not reduced display table
                string str_CommonMealsReduced2Net = "Reduced price is $" + reg_reduced_breakfast_cost.ToString("0.00") + " for breakfast and $" + reg_reduced_lunch_cost.ToString("0.00") + " for lunch. ";
                // Used in place of the inline reduced-price sentence when reduced prices are not
                // uniform and a price table follows the paragraph.
                string str_CommonMealsReduced2Alt = "Reduced prices are listed in the table below. ";

                string str_CommonMealsReduced2Alt1 = "Please visit our website to complete an application at: ";
                // The application link is the site root from GetSiteRoot plus a fixed page path.
                // The chunk's anchor equals its visible text, so the printed address and the link
                // target are the same.
                string tempApplinkSR = GetSiteRoot(Context) + "/Parent/meals_application.aspx";
                iTextSharp.text.Chunk tempApplinkCh = new iTextSharp.text.Chunk(tempApplinkSR, fBodyTextSmallBlue);
                tempApplinkCh.SetAnchor(tempApplinkSR);

                //A2 - Describe Questions
                string str_DescrFreeEligibility = "Below are some common questions and answers to help you with the application process. ";

                // IA questions
                string str_Section1Title = "1. WHO CAN GET FREE OR REDUCED PRICE MEALS?";
                string str_Section1_1 = "All children in households receiving benefits from the Supplemental Nutrition Assistance Program (SNAP), the Family Investment Program(FIP) or a few specific Medicaid programs are eligible for free or reduced price meals.";
                string str_Section1_2 = "Foster children that are under the legal responsibility of a foster care agency or court are eligible for free meals.";
                string str_Section1_3 = "Children participating in their school’s Head Start program are eligible for free meals.";
                string str_Section1_4 = "Children who meet the definition of homeless, runaway, or migrant are eligible for free meals.";
                string str_Section1_5 = "Children may receive free or reduced price meals if your household’s income is at or below the limits on the Federal Income Eligibility Guidelines below and apply for free and reduced price meals/milk.";

                // Because the expression starts with a string, + concatenates left to right. With
                // a session year of 2023 the text gets 2023, then the char '-' as a character,
                // then 2024, ending in "School Year 2023-2024".
                string str_Section1_6 = "FEDERAL INCOME ELIGIBILITY GUIDELINES for School Year " + currentSchoolYear + '-' + year2022;
                // In this letter each question string holds both the question and its answer, so
                // both print in one font at fBodyTextSmall size. Contact details are separated by
                // single spaces rather than commas.
                string str_Section2Title = "2. SHOULD I FILL OUT AN APPLICATION IF I RECEIVED A LETTER THIS SCHOOL YEAR SAYING MY CHILDREN ARE ALREADY APPROVED FOR FREE OR REDUCED PRICE MEALS? No, but please read the letter carefully and follow the instructions. If any children in your household were missing from your notification, contact: " +
                "" + master_eligibilityofficial + " " + master_eligaddr + " " + master_eligphone + " " + master_eligemail + " immediately as eligibility for free or reduced price meals is extended to all school age children in a household. If you did not receive a letter from the school, but received a " +
                "Free Lunch Notice from the Iowa Department of Health and Human Services (Iowa HHS), submit this letter to your children’s school. You may add any students living in your household who are not listed on the letter. Also, if someone in your household receives SNAP or FIP benefits and you " +
                "did not receive either of these letters, you may complete an application listing the case number as this will qualify all school age children in your household for free meals. If you were informed that your children will get reduced price meals, see the income guidelines above " +
                "and if you feel you would qualify for free meal benefits, complete an application for free and reduced price meals.";
                string str_Section3Title = "3. WHAT IF WE HAVE FOSTER CHILDREN? Households with foster and non-foster children may choose to include the foster child as a household member, as this may help other children in the household qualify for benefits. If the foster family is " +
                "not eligible for free or reduced price meal benefits, that does not prevent a foster child from receiving free meal benefits.";
                string str_Section4Title = "4. HOW DO I KNOW IF MY CHILDREN QUALIFY AS HOMELESS, MIGRANT OR RUNAWAY? Do the members of your household lack a permanent address? Are you staying together in a shelter, hotel, or other temporary housing arrangement? Does your family relocate on " +
                "a seasonal basis? Are any children living with you who have chosen to leave their prior family or household? If you believe children in your household " +
                "meet these descriptions and haven’t been told your children will get free meals, please contact: " + master_namehomelesscontact + " " + master_phonehomelesscontact + " " + master_emailhomelesscontact + ".";
                string str_Section5Title = "5. DO I NEED TO FILL OUT AN APPLICATION FOR EACH CHILD? No, complete the applications for free and reduced price school meals for all the students in your household. We cannot approve an application unless complete eligibility information " +
                "is submitted, so be sure to complete all required information.";
                string str_Section6Title = "6. MY CHILD’S APPLICATION WAS APPROVED LAST YEAR. DO I NEED TO FILL OUT A NEW ONE? Yes, your child’s application is only good for that school year and for the first few days of this school year, through " + master_lunchletter30days + " " +
                ". You must complete a new application unless the school told you that your child is eligible for the new school year. When the carryover period ends, unless you are notified that your children will receive free meals or you submit an application that is approved, the children must pay " +
                "full price for school meals. The school is not required to send a reminder or a notice of expired eligibility. ";
                string str_Section7Title = "7. I GET WIC. CAN MY CHILDREN GET FREE MEALS? Children in households participating in WIC may be eligible for free or reduced price meals. Please complete and send in an application.";
                string str_Section8Title = "8. MAY I APPLY IF SOMEONE IN MY HOUSEHOLD IS NOT A U.S. CITIZEN? Yes, you, your children or other household members do not have to be U.S. citizens to apply for free or reduced price meals.";
                string str_Section9Title = "9. WILL THE INFORMATION I GIVE BE CHECKED? Yes, we may also ask you to send written proof of the household income you report. You are not required to provide proof with your application.";
                string str_Section10Title = "10. IF I DON’T QUALIFY NOW, MAY I APPLY LATER? Yes, you may apply at any time during the school year. For example, children with a parent or guardian who becomes unemployed may become eligible for free or reduced price meals if the household income drops below the income limit, if your household size goes up, or if you start getting SNAP, FIP or other benefits.";
                string str_Section11Title = "11. WHAT IF I DISAGREE WITH THE SCHOOL’S DECISION ABOUT MY APPLICATION? You should talk to your school officials. You also may ask for a hearing by calling or writing to: " + master_hearingofficial +
                    " " + master_hearingaddr + " " + master_hearingphone + " " + master_hearingemail + ".";
                string str_Section12Title = "12. WHAT IF MY INCOME IS NOT ALWAYS THE SAME? List the amount that you normally receive. For example, if you normally make $1000 each month, but you missed some work last month and only made $900, put down that you made $1000 per month. If you normally get overtime, include it, but do not include it if you only work overtime sometimes. If you have lost a job or had your hours or wages reduced, use your current income.";
                string str_Section13Title = "13. WHAT IF SOME HOUSEHOLD MEMBERS HAVE NO INCOME TO REPORT? Household members may not receive the types of income we ask you to report on the application, or may not receive income at all. Whenever this happens, please write a 0 in the field. However, if any income fields are left empty or blank, those will also be counted as zeroes. Please be careful when leaving income fields blank, as we will assume you meant to do so. ";
                string str_Section14Title = "14. WE ARE IN THE MILITARY. DO WE REPORT OUR INCOME DIFFERENTLY? Your basic pay and cash bonuses must be reported as income. If you get any cash value allowances for off-base housing, food or clothing, or receive Family Subsistence Supplemental Allowance payments, it must also be included as income. However, if your housing is part of the Military Housing Privatization Initiative, do not include your housing allowance as income. Any additional combat pay resulting from deployment is also excluded from income.";
                string str_Section15Title = "15.  DO I NEED TO PROVIDE MY SOCIAL SECURITY NUMBER? Only the last four digits of the Social Security Number of the household’s primary wage earner or another adult household member (or an indication of “none”) is needed. ";
                string str_Section16Title = "16. WHAT IF THERE ISN’T ENOUGH SPACE ON THE APPLICATION FOR MY FAMILY? List any additional household members on a Supplemental Worksheet and attach it to your application. Contact " + master_eligibilityofficial + " " + master_eligaddr + " " + master_eligphone + " " + master_eligemail + "to receive a Supplemental Worksheet.";
                string str_Section17Title = "17. WHO CAN GET FREE MILK? If your school participates in the Special Milk Program for half day kindergarteners, your kindergarten child may be eligible for free milk. Children who buy extra milk with a meal or if they eat breakfast or lunch and have an afternoon milk break, are not eligible to receive free milk.";
                string str_Section18Title = "18. MY FAMILY NEEDS MORE HELP. ARE THERE OTHER PROGRAMS WE MIGHT APPLY FOR? To find out how to apply for SNAP or other assistance benefits, contact your local assistance office or call 1-877-347-5678. Your children may be eligible for Hawki (children’s health insurance) or a waiver of school fees. Read the information on the back of the Application for Hawki information. A school waiver form is available from your school.";
                string str_Section19Title = "19. CAN CHILDREN WITH DISABILITIES GET FOOD SUBSTITUTIONS? If a child has a disability, as determined by a licensed medical professional, and the disability prevents the child from eating the regular school meal, the school will make substitutions prescribed by the licensed medical professional. If a substitution is needed, there will be no extra charge for the meal. Please note, however, that the school is not required to make a substitution for a food allergy, unless it meets the definition of disability. Please call the school for further information.";
                string str_Section20Title = "20. DO I NEED TO REPORT MY RACE AND ETHNICITY? It is optional to complete the racial/ethnic portion of the application, however, if you do not select race or ethnicity, one will be selected for you based on visual observation.";
                string str_Section21 = "If you have other questions or need help, call: \n" + master_eligibilityofficial + " " + master_eligphone + " " + master_eligemail + ".";

                string str_ConclusionMsg = "Sincerely, ";
                string str_ConclusionMsg2 = master_eligsign;

                string str_DistrictLetterDate = "USDA Nondiscrimination Statement ";
                string str_LetterDate1 = "In accordance with Federal civil rights law and U.S. Department of Agriculture (USDA) civil rights regulations and policies, the USDA, its Agencies, offices, and employees, and institutions participating in or administering USDA programs are prohibited from discriminating based on race, color, national origin, religion, sex, disability, age, marital status, family/parental status, income derived from a public assistance program, political beliefs, or reprisal or retaliation for prior civil rights activity, in any program or activity conducted or funded by USDA (not all bases apply to all programs). Remedies and complaint filing deadlines vary by program or incident.";
                string str_LetterDate2 = "Persons with disabilities who require alternative means of communication for program information (e.g., Braille, large print, audiotape, American Sign Language, etc.) should contact the State or local Agency that administers the program or contact USDA through the Telecommunications Relay Service at 711 (voice and TTY). Additionally, program information may be made available in languages other than English.";
                string str_LetterDate3 = "To file a program discrimination complaint, complete the USDA Program Discrimination Complaint Form, AD-3027, found online at ";
                iTextSharp.text.Chunk formlink = new iTextSharp.text.Chunk("How to File a Program Discrimination Complaint", fBodyTextBlue);
                formlink.SetAnchor("https://www.usda.gov/about-usda/general-information/staff-offices/office-assistant-secretary-civil-rights/how-file-usda-discrimination-complaint/how-file-program-discrimination-complaint");
                string str_LetterDate4 = " and at any USDA office or write a letter addressed to USDA and provide in the letter all of the information requested in the form. To request a copy of the complaint form, call (866) 632-9992. Submit your completed form or letter to USDA by:";
                string str_LetterDate5 = "(1) Mail: \n U.S. Department of Agriculture, \n Office of the Assistant Secretary for Civil Rights, \n 1400 Independence Avenue, SW, Mail Stop 9410, \n Washington, D.C. 20250-9410; or ";
                string str_LetterDate6 = "(2) Fax: \n (202) 690-7442; or ";
                string str_LetterDate7 = "(3) Email: \n program.intake@usda.gov. ";
                string str_LetterDate8 = "USDA is an equal opportunity provider, employer, and lender.";
                string str_LetterDate9 = "Iowa Non-Discrimination Statement: ";
                string str_LetterDate10 = "It is the policy of this CNP provider not to discriminate on the basis of race, creed, color, sex, sexual orientation, national origin, disability, age, or religion in its programs, activities, or employment practices as required by the Iowa Code 216.6, 216.7, and 216.9. If you have questions or grievances related to compliance with this policy by this CNP Provider, contact the Iowa Civil Rights Commission, 6200 Park Ave Suite 100, Des Moines, IA 50321-1270; phone number 515-281-4121 or 1-800-457-4416; website: https://icrc.iowa.gov/.";

                string str_UnusedSection = "The Richard B. Russell National School Lunch Act requires that we use information from this application to see who qualifies for free or reduced price meals. We can only approve complete forms. ";
                string str_UnusedSection2 = "We may share your eligibility information with education, health, and nutrition programs to help them deliver program benefits to your household. Inspectors and law enforcement may also use your information to make sure that program rules are met. Please be sure to provide the last four numbers of the Social Security number of the adult household member who signs the application. If the adult does not have one, ‘Check if no Social Security Number.’ Applications for a foster child do not need to list a Social Security number. Applications for children in households receiving Supplemental Nutrition Assistance Program (SNAP) or Temporary Assistance for Needy Families (TANF) or " +
                "Food Distribution Program on Indian Reservations (FDPIR) do not need to list a Social Security number. Some children qualify for free meals without an application. Please contact your school to get free meals for a foster child, and children who are homeless, migrant, or runaway.";
                #endregion

                #region Write Iowa Medical Letter
                // Same list construction as in the 2021 branch, filled with this letter's Section1
                // texts.
                List listIAEligibility = new List(false, 10f);
                listIAEligibility.Add(new ListItem(str_Section1_1, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_2, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_3, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_4, fFootnote));
                listIAEligibility.Add(new ListItem(str_Section1_5, fFootnote));
                listIAEligibility.SetListSymbol("•");
                listIAEligibility.IndentationLeft = 30f;

                string fileName = "ParentLunchInformationLetter.pdf";

                Document BreakFastDoc = new Document(PageSize.LETTER);
                string tempFilePath = System.IO.Path.GetTempFileName();
                FileStream fsNew = new FileStream(tempFilePath, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(BreakFastDoc, fsNew);
                BreakFastDoc.Open();

                // Title
                iTextSharp.text.Paragraph titleLunchLetter = new iTextSharp.text.Paragraph(str_LunchLetterTitle, fTitle);
                titleLunchLetter.Alignment = Element.ALIGN_CENTER;
                titleLunchLetter.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(titleLunchLetter);

                // Title
                iTextSharp.text.Paragraph subtitleLunchLetter = new Paragraph(str_DescrSubTitle, fTitle);
                subtitleLunchLetter.Alignment = Element.ALIGN_CENTER;
                subtitleLunchLetter.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(subtitleLunchLetter);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // create the header
                // Description Start
                iTextSharp.text.Paragraph descriptionLetter = new Paragraph(str_DescrLetterStart, fHeader);
                descriptionLetter.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(descriptionLetter);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // Breakfast & Lunch - Common Meals

                // if both grade prices are the same, then this will show
                if (checkRegularPriceGroup && checkReducedPriceGroup)
                {
                    // First case: every group shares one regular price and one reduced price. The
                    // opening sentence states regular prices inline, the underlined sentence
                    // introduces reduced meals, and str_CommonMealsReduced2Net gives the reduced
                    // prices inline, so no price table is drawn. The application link ends the
                    // paragraph. Unlike the other two cases, no extra spacer is added before the
                    // common spacer that follows the if/else.
                    Paragraph commonmeals2t = new Paragraph(str_CommonMeals2, fBodyTextSmall);
                    commonmeals2t.MultipliedLeading = lineSpace;

                    Chunk a1 = new Chunk(str_CommonMealsReduced2, fBodyTextSmallUnderline);
                    commonmeals2t.Add(a1);

                    Chunk a2 = new Chunk(str_CommonMealsReduced2Net, fBodyTextSmall);
                    commonmeals2t.Add(a2);

                    Chunk a3 = new Chunk(str_CommonMealsReduced2Alt1, fBodyTextSmall);
                    commonmeals2t.Add(a3);

                    commonmeals2t.Add(tempApplinkCh);
                    commonmeals2t.MultipliedLeading = lineSpace;

                    BreakFastDoc.Add(commonmeals2t);
                }
                else if (checkRegularPriceGroup && (checkReducedPriceGroup == false))
                {
                    // Second case: regular prices are uniform but reduced prices vary. Regular
                    // prices still appear inline, and a three-column table lists each group's
                    // reduced breakfast and lunch price. If regular prices vary, even when reduced
                    // prices are uniform, the final else branch draws the five-column table
                    // instead.
                    Paragraph commonmeals2t = new Paragraph(str_CommonMeals2, fBodyTextSmall);
                    commonmeals2t.MultipliedLeading = lineSpace;

                    Chunk a1 = new Chunk(str_CommonMealsReduced2, fBodyTextSmallUnderline);
                    commonmeals2t.Add(a1);

                    Chunk a2 = new Chunk(str_CommonMealsReduced2Alt, fBodyTextSmall);
                    commonmeals2t.Add(a2);

                    Chunk a3 = new Chunk(str_CommonMealsReduced2Alt1, fBodyTextSmall);
                    commonmeals2t.Add(a3);

                    commonmeals2t.Add(tempApplinkCh);
                    commonmeals2t.MultipliedLeading = lineSpace;

                    BreakFastDoc.Add(commonmeals2t);
                    BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                    // Columns are the group label, reduced breakfast and reduced lunch. Each group
                    // below adds exactly three cells, so rows stay aligned. The Group header cell
                    // keeps iTextSharp's default left alignment while the other cells are centred.
                    PdfPTable table = new PdfPTable(3);

                    PdfPCell cell = new PdfPCell(new Phrase("Group", fFootnote));
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Reduced Breakfast Price", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Reduced Lunch Price", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    foreach (DataRow rowPriceGroup in sqlQueryPricingGroups.Rows)
                    {
                        // Rows come from SelroTro.Lunch.LoadPricingGroups and are read only
                        // through their GroupDescription column. That text must equal the "Grades
                        // ... to ..." label built by the SQL query, or the price filters find
                        // nothing.
                        PdfPCell pdfCell = new PdfPCell(new Phrase(rowPriceGroup["GroupDescription"].ToString(), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);

                        // Single quotes in the label are doubled so the DataTable.Select
                        // expression parses; a label A'B becomes 'A''B' inside the filter.
                        // MealTimeID 0 with MealID 1 is the combination read into the reduced
                        // breakfast variable.
                        string rowFilterBreakfast = "MealTimeID = 0 AND MealID = 1 AND GroupDescription = '" + rowPriceGroup["GroupDescription"].ToString().Replace("'", "''") + "'";
                        // If several rows match, the last one assigned wins. If none match, the
                        // variable is not assigned, and the cell shows the value left from the
                        // previous group or, for the first group, the value set by
                        // checkIfReducedPricesAreSameForAll.
                        foreach (DataRow rowPrice1 in ibPricingItems.Select(rowFilterBreakfast))
                        {
                            // StuCost is divided by 100 before display, so a stored 275 is printed
                            // as 2.75 by the "0.00" format.
                            reg_reduced_breakfast_cost = Convert.ToDouble(rowPrice1["StuCost"]) / 100;
                        }

                        string rowFilterLunch = "MealTimeID = 1 AND MealID = 1 AND GroupDescription = '" + rowPriceGroup["GroupDescription"].ToString().Replace("'", "''") + "'";
                        foreach (DataRow rowPrice2 in ibPricingItems.Select(rowFilterLunch))
                        {
                            reg_reduced_lunch_cost = Convert.ToDouble(rowPrice2["StuCost"]) / 100;
                        }

                        pdfCell = new PdfPCell(new Phrase(reg_reduced_breakfast_cost.ToString("0.00"), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);

                        pdfCell = new PdfPCell(new Phrase(reg_reduced_lunch_cost.ToString("0.00"), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);
                    }

                    // Added after all groups, so an empty pricing-groups result yields a table
                    // that holds only its header row.
                    BreakFastDoc.Add(table);

                }
                else
                {
                    // Commmon meals - if prices & reduced prices are different for differnt age groups
                    Paragraph commonmeals2t = new Paragraph(str_CommonMeals2Alt, fBodyTextSmall);
                    commonmeals2t.MultipliedLeading = lineSpace;

                    Chunk c1 = new Chunk(str_CommonMealsReduced2, fBodyTextSmallUnderline);
                    commonmeals2t.Add(c1);

                    Chunk c2 = new Chunk(str_CommonMealsReduced2Alt, fBodyTextSmall);
                    commonmeals2t.Add(c2);

                    Chunk c3 = new Chunk(str_CommonMealsReduced2Alt1, fBodyTextSmall);
                    commonmeals2t.Add(c3);

                    commonmeals2t.Add(tempApplinkCh);
                    commonmeals2t.MultipliedLeading = lineSpace;

                    BreakFastDoc.Add(commonmeals2t);
                    BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                    // Third case: regular prices vary between groups, whatever the reduced prices
                    // do. The opening sentence points to the table, and this five-column table
                    // shows regular and reduced breakfast and lunch prices for each group. The
                    // five header cells are built first and then added in column order.
                    PdfPTable table = new PdfPTable(5);

                    PdfPCell cell = new PdfPCell(new Phrase("Group", fFootnote));

                    PdfPCell cell3 = new PdfPCell(new Phrase("Breakfast Price", fFootnote));
                    cell3.HorizontalAlignment = Element.ALIGN_CENTER;

                    PdfPCell cell4 = new PdfPCell(new Phrase("Lunch Price", fFootnote));
                    cell4.HorizontalAlignment = Element.ALIGN_CENTER;

                    PdfPCell cell5 = new PdfPCell(new Phrase("Reduced Breakfast Price", fFootnote));
                    cell5.HorizontalAlignment = Element.ALIGN_CENTER;

                    PdfPCell cell6 = new PdfPCell(new Phrase("Reduced Lunch Price", fFootnote));
                    cell6.HorizontalAlignment = Element.ALIGN_CENTER;

                    table.AddCell(cell);
                    table.AddCell(cell3);
                    table.AddCell(cell4);
                    table.AddCell(cell5);
                    table.AddCell(cell6);

                    foreach (DataRow rowPriceGroup in sqlQueryPricingGroups.Rows)
                    {
                        PdfPCell pdfCell = new PdfPCell(new Phrase(rowPriceGroup["GroupDescription"].ToString(), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);

                        // regular meal prices
                        string rowFilterBreakfast_orig = "MealTimeID = 0 AND MealID = 0 AND GroupDescription = '" + rowPriceGroup["GroupDescription"].ToString().Replace("'", "''") + "'";
                        // Regular prices use MealID 0 and reduced prices MealID 1. MealTimeID 0
                        // feeds the breakfast variables and MealTimeID 1 the lunch variables. In
                        // all four lookups the last match wins, and a lookup with no match leaves
                        // the previous value in place.
                        foreach (DataRow rowPrice0 in ibPricingItems.Select(rowFilterBreakfast_orig))
                        {
                            reg_breakfast_cost = Convert.ToDouble(rowPrice0["StuCost"]) / 100;
                        }

                        string rowFilterLunch_orig = "MealTimeID = 1 AND MealID = 0 AND GroupDescription = '" + rowPriceGroup["GroupDescription"].ToString().Replace("'", "''") + "'";
                        foreach (DataRow rowPrice1 in ibPricingItems.Select(rowFilterLunch_orig))
                        {
                            reg_lunch_cost = Convert.ToDouble(rowPrice1["StuCost"]) / 100;
                        }

                        // reduced meal prices
                        string rowFilterBreakfast = "MealTimeID = 0 AND MealID = 1 AND GroupDescription = '" + rowPriceGroup["GroupDescription"].ToString().Replace("'", "''") + "'";
                        foreach (DataRow rowPrice2 in ibPricingItems.Select(rowFilterBreakfast))
                        {
                            reg_reduced_breakfast_cost = Convert.ToDouble(rowPrice2["StuCost"]) / 100;
                        }

                        string rowFilterLunch = "MealTimeID = 1 AND MealID = 1 AND GroupDescription = '" + rowPriceGroup["GroupDescription"].ToString().Replace("'", "''") + "'";
                        foreach (DataRow rowPrice3 in ibPricingItems.Select(rowFilterLunch))
                        {
                            reg_reduced_lunch_cost = Convert.ToDouble(rowPrice3["StuCost"]) / 100;
                        }

                        // Cells must be added in header order: regular breakfast, regular lunch,
                        // reduced breakfast, reduced lunch. Each group adds exactly five cells,
                        // one for the label and four for prices, which keeps each group on one
                        // table row.
                        pdfCell = new PdfPCell(new Phrase(reg_breakfast_cost.ToString("0.00"), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);

                        pdfCell = new PdfPCell(new Phrase(reg_lunch_cost.ToString("0.00"), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);

                        pdfCell = new PdfPCell(new Phrase(reg_reduced_breakfast_cost.ToString("0.00"), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);

                        pdfCell = new PdfPCell(new Phrase(reg_reduced_lunch_cost.ToString("0.00"), fFootnote));
                        pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(pdfCell);
                    }

                    BreakFastDoc.Add(table);
                }

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // Description Follow up
                Paragraph commonmeals2t_Followup = new Paragraph(str_DescrFreeEligibility, fBodyTextSmall);
                commonmeals2t_Followup.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(commonmeals2t_Followup);

                // Breakfast & Lunch - Approved IA Eligibility Doc
                Paragraph heading1EligibilityDoc = new Paragraph(str_Section1Title, fBodyTextSmall);
                heading1EligibilityDoc.MultipliedLeading = lineSpace;

                // The heading is followed directly by the bullet list, with no spacer between
                // them, so the list reads as the answer to question 1.
                BreakFastDoc.Add(heading1EligibilityDoc);
                BreakFastDoc.Add(listIAEligibility);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph commonmeals5yristitle = new Paragraph(str_Section1_6, fFootNoteSmall);
                commonmeals5yristitle.Alignment = Element.ALIGN_CENTER;
                commonmeals5yristitle.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(commonmeals5yristitle);

                // Same guideline table as in the 2021 branch. CreateIncomeGuidelines runs here too
                // and can trigger the feed refresh when the session year has no stored cutoff row.
                DataTable income = CreateIncomeGuidelines();
                if (income != null)
                {
                    PdfPTable table = new PdfPTable(income.Columns.Count);

                    PdfPCell cell = new PdfPCell(new Phrase("Household Size", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Yearly", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Monthly", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Twice per Month", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Every Two Weeks", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Weekly", fFootnote));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    PdfPCell pdfCell = null;
                    for (int rows = 0; rows < income.Rows.Count; rows++)
                    {
                        for (int cols = 0; cols < income.Columns.Count; cols++)
                        {
                            pdfCell = new PdfPCell(new Phrase(new Chunk(income.Rows[rows][cols].ToString(), fFootnote)));
                            pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                            table.AddCell(pdfCell);
                        }
                    }

                    BreakFastDoc.Add(table);
                }

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // Eligibility Doc Part 2
                iTextSharp.text.Paragraph header0 = new Paragraph(str_Section2Title, fBodyTextSmall);
                // From here on, each question is one paragraph in fBodyTextSmall with the shared
                // 1.2 leading and a spacer after it. The order of these Add calls is the order of
                // the questions in the PDF.
                header0.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header0);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header1 = new Paragraph(str_Section3Title, fBodyTextSmall);
                header1.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header1);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header2 = new Paragraph(str_Section4Title, fBodyTextSmall);
                header2.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header2);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header3 = new Paragraph(str_Section5Title, fBodyTextSmall);
                header3.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header3);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header4 = new Paragraph(str_Section6Title, fBodyTextSmall);
                header4.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header4);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header5 = new Paragraph(str_Section7Title, fBodyTextSmall);
                header5.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header5);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header6 = new Paragraph(str_Section8Title, fBodyTextSmall);
                header6.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header6);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header7 = new Paragraph(str_Section9Title, fBodyTextSmall);
                header7.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header7);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header8 = new Paragraph(str_Section10Title, fBodyTextSmall);
                header8.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header8);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header9 = new Paragraph(str_Section11Title, fBodyTextSmall);
                header9.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header9);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header10 = new Paragraph(str_Section12Title, fBodyTextSmall);
                header10.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header10);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header11 = new Paragraph(str_Section13Title, fBodyTextSmall);
                header11.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header11);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header12 = new Paragraph(str_Section14Title, fBodyTextSmall);
                header12.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header12);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header13 = new Paragraph(str_Section15Title, fBodyTextSmall);
                header13.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header13);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header14 = new Paragraph(str_Section16Title, fBodyTextSmall);
                header14.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header14);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header15 = new Paragraph(str_Section17Title, fBodyTextSmall);
                header15.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header15);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header16 = new Paragraph(str_Section18Title, fBodyTextSmall);
                header16.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header16);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                iTextSharp.text.Paragraph header17 = new Paragraph(str_Section19Title, fBodyTextSmall);
                header17.MultipliedLeading = lineSpace;

                BreakFastDoc.Add(header17);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph header20 = new Paragraph(str_Section20Title, fBodyTextSmall);
                header20.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(header20);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph section21title = new Paragraph(str_Section21, fBodyTextSmall);
                section21title.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(section21title);
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // The second spacer in a row leaves a double gap between the help text and the
                // closing.
                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // Conclusion Message
                Paragraph conclusionMsg1 = new Paragraph(str_ConclusionMsg, fBodyTextSmall);
                conclusionMsg1.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(conclusionMsg1);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph conclusionMsg2 = new Paragraph(str_ConclusionMsg2, fBodyText);
                conclusionMsg2.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(conclusionMsg2);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph dateMsg1 = new Paragraph(str_DistrictLetterDate, fHeader);
                dateMsg1.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(dateMsg1);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date2 = new Paragraph(str_LetterDate1, fBodyText);
                date2.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date2);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date3 = new Paragraph(str_LetterDate2, fBodyText);
                date3.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date3);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // Built empty and filled with chunks so the complaint-form anchor sits between two
                // plain-text chunks. Each chunk carries its own font because the paragraph is
                // created without one.
                Paragraph date4 = new Paragraph();
                date4.MultipliedLeading = lineSpace;
                date4.Add(new Chunk(str_LetterDate3, fBodyText));
                date4.Add(formlink);
                date4.Add(new Chunk(str_LetterDate4, fBodyText));
                BreakFastDoc.Add(date4);


                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // The mail, fax, email and equal opportunity paragraphs are added without spacers
                // between them, so they print as one block. Their \n characters split each item
                // over several lines.
                Paragraph date5 = new Paragraph(str_LetterDate5, fBodyText);
                date5.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date5);

                Paragraph date6 = new Paragraph(str_LetterDate6, fBodyText);
                date6.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date6);

                Paragraph date7 = new Paragraph(str_LetterDate7, fBodyText);
                date7.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date7);

                Paragraph date8 = new Paragraph(str_LetterDate8, fBodyText);
                date8.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date8);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date9 = new Paragraph(str_LetterDate9, fHeader);
                date9.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date9);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                Paragraph date10 = new Paragraph(str_LetterDate10, fBodyText);
                date10.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(date10);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                // Set in the bold header font and followed directly by the body paragraph without
                // a spacer, so str_UnusedSection reads as the heading of the final block.
                Paragraph aloc_title = new Paragraph(str_UnusedSection, fHeader);
                aloc_title.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(aloc_title);

                Paragraph aloc_Info = new Paragraph(str_UnusedSection2, fBodyText);
                aloc_Info.MultipliedLeading = lineSpace;
                BreakFastDoc.Add(aloc_Info);

                BreakFastDoc.Add(new Paragraph(blankSpaceMinus25perc, "\n"));

                BreakFastDoc.Close();

                // delete the file after its sent as it should not be on the server anymore
                FileInfo fi = new FileInfo(tempFilePath);

                // Same response sequence as in the 2021 branch: clear, attachment header, PDF
                // content type, write the temporary file, flush, delete the file, end the request.
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.WriteFile(fi.FullName);
                HttpContext.Current.Response.Flush();

                // Once you've streamed the file to the client, you can delete it from the temp location
                fi.Delete();
                HttpContext.Current.Response.End();
                #endregion
            }
        }

        /// <summary>
        /// Decides whether every meal definition shares one regular breakfast price and one regular
        /// lunch price. DISTINCT over MealTimeID, MealID and stuCost, with the first two fixed by
        /// the WHERE clause, leaves one row per different price. For example, breakfast costs of
        /// 250, 250 and 275 give two rows, so checkB stays false. Returns true only when both
        /// queries return exactly one row; an empty table also returns false.
        /// </summary>
        private bool checkedifRegularPricesAreSameForAll(ref double BreakfastPrice, ref double LunchPrice)
        {
            //default to false
            bool checkB = false;
            bool checkL = false;

            // query to table definition
            string SQLTable_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");

            String sqlPriceComparisonB = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM "
                + SQLTable_MealDefs + " where MealTimeID = 0 AND MealID = 0;";

            // The lunch query differs from the breakfast query only in MealTimeID 1. Both run
            // every time, because each result separately decides whether its ref parameter is
            // written.
            String sqlPriceComparisonL = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM " + SQLTable_MealDefs +
                " where MealTimeID = 1 AND MealID = 0;";

            DataTable sqlCountBreakfast = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlPriceComparisonB);
            DataTable sqlCountLunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlPriceComparisonL);

            // A price is written to its ref parameter only when its query has exactly one row.
            // With one breakfast price and two lunch prices, BreakfastPrice is set, LunchPrice
            // keeps the caller's value, and the method returns false.
            if (sqlCountBreakfast.Rows.Count == 1)
            {
                checkB = true;
                // stuCost is converted through its string form with the current culture and no
                // scaling, so the caller receives the value as stored.
                BreakfastPrice = Convert.ToDouble(sqlCountBreakfast.Rows[0]["stuCost"].ToString());
            }

            if (sqlCountLunch.Rows.Count == 1)
            {
                checkL = true;
                LunchPrice = Convert.ToDouble(sqlCountLunch.Rows[0]["stuCost"].ToString());
            }

            //final results
            return checkB && checkL;
        }

        /// <summary>
        /// Same test as checkedifRegularPricesAreSameForAll, applied to the MealID 1 rows that the
        /// caller treats as reduced prices. It writes reducedBreakfastPrice or reducedLunchPrice
        /// only for a meal time with exactly one distinct stuCost. Print_Parent_Information_Letter
        /// calls it before the regular check and combines both results to choose the opening
        /// paragraph.
        /// </summary>
        private bool checkIfReducedPricesAreSameForAll(ref double reducedBreakfastPrice, ref double reducedLunchPrice)
        {
            //default to false
            bool checkB = false;
            bool checkL = false;

            string SQLTable_MealDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");

            string sqlPriceComparisonB = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM "
                + SQLTable_MealDefs + " where MealTimeID = 0 AND MealID = 1;";

            String sqlPriceComparisonL = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM " + SQLTable_MealDefs +
                " where MealTimeID = 1 AND MealID = 1;";

            DataTable sqlCountBreakfast = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlPriceComparisonB);
            DataTable sqlCountLunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlPriceComparisonL);

            if (sqlCountBreakfast.Rows.Count == 1)
            {
                checkB = true;
                reducedBreakfastPrice = Convert.ToDouble(sqlCountBreakfast.Rows[0]["stuCost"].ToString());
            }

            if (sqlCountLunch.Rows.Count == 1)
            {
                checkL = true;
                reducedLunchPrice = Convert.ToDouble(sqlCountLunch.Rows[0]["stuCost"].ToString());
            }

            //final results
            return checkB && checkL;
        }

        /// <summary>
        /// Returns the DistrictName of the first row returned from static_district, or the literal
        /// unknownBuilding when the table is empty. The query has no ORDER BY, so with several rows
        /// the database decides which one comes first. A NULL name becomes an empty string through
        /// DBNull's ToString.
        /// </summary>
        private string getSchoolDisctict()
        {
            string districtCheck = "";
            DataTable sqlQueryDistrict = DataAccess.RunSqlQuerywithDataTable("SELECT DistrictName From static_district");
            if (sqlQueryDistrict.Rows.Count > 0)
            {
                districtCheck = sqlQueryDistrict.Rows[0]["DistrictName"].ToString();
            }
            else { districtCheck = "unknownBuilding"; }
            

            return districtCheck;
        }

        private static string GetSiteRoot(HttpContext context)
        {
            // Ports 80 and 443, or a missing SERVER_PORT value, are left out of the address. Any
            // other port is kept with a leading colon.
            string port = context.Request.ServerVariables["SERVER_PORT"];
            if (port == null || port == "80" || port == "443")
                port = "";
            else
                port = ":" + port;

            // Any SERVER_PORT_SECURE value other than null or "0" is treated as a secure
            // connection and selects https.
            string protocol = context.Request.ServerVariables["SERVER_PORT_SECURE"];
            if (protocol == null || protocol == "0")
                protocol = "http://";
            else
                protocol = "https://";

            // SERVER_NAME supplies the host, and ApplicationPath is appended as the request
            // reports it, so an application in a virtual directory keeps that directory in the
            // address.
            string sOut = protocol + context.Request.ServerVariables["SERVER_NAME"] +
                port + context.Request.ApplicationPath;

            // Drops one trailing slash, which an application at the site root produces, so
            // appending /Parent/meals_application.aspx later does not create a double slash.
            if (sOut.EndsWith("/"))
                sOut = sOut.Substring(0, sOut.Length - 1);

            // When the application path ends in "/ZENRETIX", the last four characters are cut off.
            // The result is the base for the meal application link in the letter.
            if (sOut.EndsWith("/ZENRETIX"))
                sOut = sOut.Substring(0, sOut.Length - 4);

            return sOut;
        }

        /// <summary>
        /// Data holder for one year's cutoffs as received from the JSON feed.
        /// CreateIncomeGuidelines writes all five values into static_lunchdeterminationcutoffs but
        /// reads only the two reduced-price values back.
        /// </summary>
        public class LunchDetermCutoffs
        {
            /// <summary>
            /// The year a row applies to. CreateIncomeGuidelines compares it with the session's
            /// schoolSpecsYear when it re-reads the stored table.
            /// </summary>
            public Int32 SchoolYear { get; set; }
            public Int32 ReducedAnnualCutoff { get; set; }
            public Int32 ReducedAnnualDelta { get; set; }
            public Int32 FreeAnnualCutoff { get; set; }
            public Int32 FreeAnnualDelta { get; set; }
        }

        /// <summary>
        /// Root object of the cutoff feed. CreateIncomeGuidelines refreshes the stored cutoffs only
        /// when Cutoffs is not null; an empty list clears the table and inserts nothing.
        /// </summary>
        public class LunchCollection
        {
            public List<LunchDetermCutoffs> Cutoffs { get; set; }
        }
    }
