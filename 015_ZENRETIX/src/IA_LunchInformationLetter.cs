/*
 * Builds a downloadable PDF letter for parents about free and reduced-price school meals and sends
 * it to the browser. Print_Parent_Information_Letter reads the session school year and a set of
 * contact preferences, then picks one of two layouts: a fixed FAQ letter for one specific year, or
 * a letter that also prints meal prices gathered by the two price-check helpers and
 * per-grade-group queries. Both layouts call CreateIncomeGuidelines, which reads the year's
 * cutoffs from a local table, refilling it from a remote JSON list when the year is absent. The
 * PDF is written to a temp file, streamed as an attachment, deleted, and the response is ended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalmeNia;
using TelmeLio;
using SelroTro;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Group = System.Text.RegularExpressions.Group;



/// <summary>
/// Holds no instance fields, so every call works only from the session, the passed request context,
/// preferences and the database; nothing carries over between calls.
/// </summary>
public class IA_LunchInformationLetter
{
    /// <summary>
    /// One year's cutoff figures as delivered by the remote JSON list. The refresh INSERT writes
    /// its five values by position, so the property order used there must match the column order of
    /// the local cutoff table.
    /// </summary>
    public class LunchDetermCutoffs
    {
        /// <summary>
        /// School year this entry applies to; the local table is filtered on this value against the
        /// session year.
        /// </summary>
        public int SchoolYear { get; set; }
        /// <summary>
        /// Yearly income limit for a household of one; the guideline table's first row starts here
        /// and every larger household adds the delta to it.
        /// </summary>
        public int ReducedAnnualCutoff { get; set; }
        /// <summary>
        /// Amount added to the yearly limit for each extra household member; it feeds both the
        /// per-size rows and the closing "Each additional person" row.
        /// </summary>
        public int ReducedAnnualDelta { get; set; }
        public int FreeAnnualCutoff { get; set; }
        public int FreeAnnualDelta { get; set; }
    }

    /// <summary>
    /// Root shape of the JSON response. When its Cutoffs list is null the local table is neither
    /// wiped nor refilled.
    /// </summary>
    public class LunchCollection
    {
        /// <summary>
        /// Every entry in this list becomes one INSERT during a refresh, covering all school years
        /// it contains, not only the current one.
        /// </summary>
        public List<LunchDetermCutoffs> Cutoffs { get; set; }
    }

    /// <summary>
    /// Returns a six-column table of pre-formatted strings: eight rows for household sizes one to
    /// eight, then one "each additional person" row. Both letter layouts print it cell by cell, in
    /// column order, under their own hard-coded headers. The method either returns this table or
    /// throws; it has no null return path.
    /// </summary>
    protected System.Data.DataTable CreateIncomeGuidelines()
    {
        // Columns are created without a type, so they default to string; every value is stored
        // already formatted and the PDF code only calls ToString on it.
        DataTable dt = new DataTable();


        // Load the lunch cutoffs for the current year; when missing, refresh them
        // from the central resource server.
        string strQry = "";
        // One name serves the read, the wipe and the refill, so all three always touch the same
        // table.
        string strTableName = "static_lunchdeterminationcutoffs";
        // Holds either the full SELECT * result or, after a refresh, the four-column re-query.
        // Only ReducedAnnualCutoff and ReducedAnnualDelta are read from it later, by name, so
        // either shape works.
        DataTable dtComm = null;
        // Int16 is enough for a school year. A missing session value converts to 0, so the query
        // then looks for year 0.
        Int16 currentYear = 0;
        // Kept as Double so the divisions by 12, 24, 26 and 52 below are floating-point before
        // rounding up; integer operands would truncate first.
        Double annualAmount1 = 0;
        // Per-person increment, read from ReducedAnnualDelta; it drives the row growth and the
        // overspill row.
        Double incAmount = 0;

        // The column order here must match the six header cells the callers add by hand
        // ("Household Size" through "Weekly"), because data cells are emitted by column index
        // under those headers.
        dt.Columns.Add(new DataColumn("Household Size"));
        dt.Columns.Add(new DataColumn("Yearly"));
        dt.Columns.Add(new DataColumn("Monthly"));
        dt.Columns.Add(new DataColumn("Twice per Month"));
        dt.Columns.Add(new DataColumn("Every Two Weeks"));
        dt.Columns.Add(new DataColumn("Weekly"));

        // Convert.ToInt16 on a null session object yields 0 rather than throwing; a non-numeric
        // value would throw.
        currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Fetches every column for the session year; the refresh path is taken only when this
        // returns no rows.
        strQry = "SELECT * FROM " + strTableName + " WHERE SchoolYear=" + currentYear.ToString() + ";";
        dtComm = DataAccess.RunSqlQuerywithDataTable(strQry);

        // A refresh happens only when the local table has no row for the current year. If any row
        // exists, the remote list is never contacted.
        if (dtComm.Rows.Count == 0)
        {
            // Requests the remote JSON list and maps it onto LunchCollection; the generic argument
            // fixes the expected shape.
            LunchCollection cutoffs =
                RESTAPI_Common.RestAPIRequestJson<IA_LunchInformationLetter.LunchCollection>("http://resources.example/SelroTroCuts/LunchCutoffs.json");

            // With no list returned, nothing is deleted, and dtComm keeps the empty result from
            // the first query.
            if (cutoffs.Cutoffs != null)
            {
                // The whole table is cleared, not just the current year, so after the inserts its
                // contents mirror the remote list entry for entry.
                DataAccess.RunNonQueryTransaction("DELETE FROM " + strTableName + ";");

                // Walks every entry in the remote list in order, one statement per entry.
                for (int i = 0; i < cutoffs.Cutoffs.Count; i++)
                {
                    // Positional VALUES list: SchoolYear, ReducedAnnualCutoff, ReducedAnnualDelta,
                    // FreeAnnualCutoff, FreeAnnualDelta. For example, an entry with year 7,
                    // cutoffs 100 and 200 and deltas 10 and 20 becomes VALUES (7, 100, 10, 200,
                    // 20).
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + strTableName + " VALUES (" + 
                        cutoffs.Cutoffs[i].SchoolYear.ToString() +
                        ", " + cutoffs.Cutoffs[i].ReducedAnnualCutoff.ToString() +
                        ", " + cutoffs.Cutoffs[i].ReducedAnnualDelta.ToString() +
                        ", " + cutoffs.Cutoffs[i].FreeAnnualCutoff.ToString() +
                        ", " + cutoffs.Cutoffs[i].FreeAnnualDelta.ToString() + 
                        ");");
                }

                // Re-reads only the current year after the refill, so dtComm now holds the freshly
                // inserted row. It selects just the four figure columns, which is all the code
                // below reads.
                dtComm = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                    "ReducedAnnualCutoff, ReducedAnnualDelta, FreeAnnualCutoff, FreeAnnualDelta " +
                    "FROM " + strTableName + " WHERE SchoolYear = " + currentYear.ToString() + ";");
            }
        }

        // numbers from DB
        annualAmount1 = Convert.ToInt32(dtComm.Rows[0]["ReducedAnnualCutoff"]);       
        // Only the first matching row is used. Both values pass through Convert.ToInt32, so any
        // fractional part stored in the column is rounded to a whole number before the Double
        // math.
        incAmount = Convert.ToInt32(dtComm.Rows[0]["ReducedAnnualDelta"]);

        // i runs 0 to 7, giving household sizes 1 to 8. Size n gets cutoff + delta × (n − 1), so
        // the first row carries the bare cutoff.
        for (int i = 0; i < 8; i++)
        {
            // Example: with cutoff 25000 and delta 9000, i = 2 gives 25000 + 9000 × 2 = 43000 for
            // a household of three.
            Double annual = annualAmount1 + (incAmount * (Convert.ToDouble(i)));

            // Each size produces one new row filled column by column; the row is attached to dt
            // only after all six values are set.
            DataRow dr = dt.NewRow();
            // Stores i + 1 as an int; the string column converts it to text.
            dr["Household Size"] = i + 1;
            // The "#,##0" format prints no decimals and uses the current culture's group
            // separator, e.g. 43000 → "43,000" under an English culture.
            dr["Yearly"] = Math.Ceiling(annual).ToString("#,##0");
            // Each period figure is the yearly amount divided and then rounded up on its own, not
            // derived from another column. For 43000: 43000 / 12 = 3583.33 → "3,584".
            dr["Monthly"] = Math.Ceiling(annual / 12).ToString("#,##0");
            // 24 half-month periods per year: 43000 / 24 = 1791.67 → "1,792".
            dr["Twice per Month"] = Math.Ceiling(annual / 24).ToString("#,##0");
            // 26 two-week periods per year: 43000 / 26 = 1653.85 → "1,654".
            dr["Every Two Weeks"] = Math.Ceiling(annual / 26).ToString("#,##0");
            // 52 weeks per year: 43000 / 52 = 826.92 → "827". Because of rounding up, a period
            // figure times its count can exceed the yearly figure.
            dr["Weekly"] = Math.Ceiling(annual / 52).ToString("#,##0");
            // Rows go into the table in household-size order, which is also the order they appear
            // in the PDF.
            dt.Rows.Add(dr);
        }

        // The ninth row converts the per-person delta into the same five periods, so readers can
        // extend the table past eight people.
        DataRow droverspill = dt.NewRow();
        // A text label goes into the same string column that holds the numeric sizes above.
        droverspill["Household Size"] = "Each additional person: ";
        // Rounded up the same way as the rows: a delta of 9000 gives yearly "9,000", monthly
        // "750", twice per month "375", every two weeks 346.15 → "347", weekly 173.08 → "174".
        droverspill["Yearly"] = Math.Ceiling(incAmount).ToString("#,##0");
        droverspill["Monthly"] = Math.Ceiling(incAmount / 12).ToString("#,##0");
        droverspill["Twice per Month"] = Math.Ceiling(incAmount / 24).ToString("#,##0");
        droverspill["Every Two Weeks"] = Math.Ceiling(incAmount / 26).ToString("#,##0");
        droverspill["Weekly"] = Math.Ceiling(incAmount / 52).ToString("#,##0");
        // Last row of the table; callers print every row, so it appears directly under the
        // size-eight row.
        dt.Rows.Add(droverspill);

        // Callers build one PDF cell per value, 9 rows × 6 columns = 54 data cells.
        return dt;
    }

    /// <summary>
    /// Builds the whole letter and ends the HTTP response. The Context argument is used only to
    /// build the application link; everything else goes through HttpContext.Current. Call it only
    /// where ending the response is acceptable, because nothing written after it reaches the
    /// client.
    /// </summary>
    public void Print_Parent_Information_Letter(HttpContext Context)
    {
        // Session year; it chooses the layout, derives nextYear and appears in the guideline
        // heading of the priced layout. A missing value converts to 0.
        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // Fixed value, not derived from the session, used as the year key for most preference
        // lookups below. Those values therefore don't change when the session year changes.
        int viewYear = 2022; //current year for Income info.
        // Used as the year key for the two city/state/zip lookups and the carry-over date lookup,
        // and as the second year in the priced layout's heading.
        int nextYear = year + 1;    //Used for finding Next School Year
        int School = -1; //school = -1 because this is for District view

        // Created here and passed to every preference lookup; this method neither opens nor
        // disposes it itself.
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        // these are the font designations and sizes
        // 
        Font font1_Bold = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
        // Font sizes step down from 12 to 8 points. The letter body mostly uses the 9- and
        // 10-point fonts, and the 8-point font7 sets question headings in the fixed layout.
        Font font2_Bold = FontFactory.GetFont("Times-Roman", 11, Font.BOLD);
        Font font3      = FontFactory.GetFont("Times-Roman", 11, Font.NORMAL);
        // Blue variant used for the USDA complaint-form link chunk in the priced layout.
        Font font3Link  = FontFactory.GetFont("Times-Roman", 11, Font.NORMAL, iTextSharp.text.Color.BLUE);
        Font font4      = FontFactory.GetFont("Times-Roman", 10, Font.NORMAL);
        Font font4WebLink = FontFactory.GetFont("Times-Roman", 10, Font.NORMAL, iTextSharp.text.Color.BLUE);
        Font font4_Bold = FontFactory.GetFont("Times-Roman", 10, Font.BOLD);
        // Despite its name, this font is created with the underline style only; the priced layout
        // uses it to set off Sentence2.
        Font font5_BoldIt = FontFactory.GetFont("Times-Roman", 10, Font.UNDERLINE);

        // Main body font of the fixed layout; the answer paragraphs, bullets and income table all
        // use it.
        Font font6 = FontFactory.GetFont("Times-Roman", 9, Font.NORMAL);
        Font font6WebLink = FontFactory.GetFont("Times-Roman", 9, Font.NORMAL, iTextSharp.text.Color.BLUE);

        Font font6_Bold = FontFactory.GetFont("Times-Roman", 9, Font.BOLD);
        // Also underline only; it marks the single word "may" in the fixed layout's WIC answer.
        Font font6_BoldIt = FontFactory.GetFont("Times-Roman", 9, Font.UNDERLINE);

        // Smallest font, used for numbered question headings and centered headings in the fixed
        // layout.
        Font font7 = FontFactory.GetFont("Times-Roman", 8, Font.NORMAL);
        

        // The spacer paragraphs use fltLetterLineSpace as their leading: 1.2 × 9 = 10.8 points,
        // one 9-point line with 20% extra space.
        float fltLetterFontSize = 9.0f;
        float fltLetterLineSpace = 1.2f * fltLetterFontSize;
        // Applied as MultipliedLeading, so line spacing scales with each paragraph's own font: a
        // 10-point paragraph gets 12 points between lines, a 9-point one 10.8.
        float fltLetterFontMultiLeading = 1.2f;

        // retrieve district name and the eligibility official from Preference table

        string districtName = getSchoolDisctict();

        // Every preference lookup uses district scope (School = -1) and passes "" as the default,
        // so a missing key inserts nothing into the letter text around it.
        string collector = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_EligibilityOfficial", "", conn);
        string elPhn = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_EligPhone", "", conn);
        string elMail = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_EligEmail", "", conn);
        // Street address (keyed by viewYear) and city/state/zip (keyed by nextYear) are joined
        // with one space; if both are empty the letter gets a lone space.
        string elAdd = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_EligAddr", "", conn) + " " + Common_thread_safe.LoadKeyValueFromPreference(nextYear, School, "Master_EligNotLtr_EligCSZ", "", conn);
        string elTitle = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_EligTitle", "", conn);
        // This value is printed alone as the signature line after "Sincerely," in both layouts.
        string elSign = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_EligSignature", "", conn);

        //Liaison information added here

        string liaisonName = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_HomelessLiaisonName", "", conn);
        // The liaison name, phone and email are joined with spaces into the
        // homeless/migrant/runaway answer of both layouts.
        string liaisonPhone = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_HomelessLiaisonPhone", "", conn);
        string liaisonEmail = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_HomelessLiaisonEmail", "", conn);

        // The appeal contact is a separate set of preference keys from the eligibility contact;
        // only the hearing question uses it.
        string appealOfficail = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_Official", "", conn);
        string appealPhone = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_Phone", "", conn);
        string appealEmail = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_Email", "", conn);
        // Built the same way as elAdd: street address from viewYear plus city/state/zip from
        // nextYear.
        string appealAddress = Common_thread_safe.LoadKeyValueFromPreference(viewYear, School, "Master_EligNotLtr_Addr", "", conn) + " " + Common_thread_safe.LoadKeyValueFromPreference(nextYear, School, "Master_EligNotLtr_CSZ", "", conn);

        // Letter date added here:

        string Date = Common_thread_safe.LoadKeyValueFromPreference(nextYear, School, "Master_LunchLetter_30Days", "", conn);

        // 
        // EDITABLE PORTION
        //

        if (year == 2021)
        {
            // This layout runs only when the session year equals the literal in the if above. Its
            // text is fixed, it prints no meal prices, and it still embeds the district name, the
            // contact preferences and the income table.
            string headerTitle1 ="INFORMATION LETTER FOR WEB-BASED APPLICATIONS";
            string headerTitle2 = "Seamless Summer Option";
            string headerTitle3 = "Frequently Asked Questions About Free And Reduced Price School Meals";
            string dearParentGuardian = "Dear Parent/Guardian:";
            // districtName comes from getSchoolDisctict, so with no district row the sentence
            // reads "unknownBuilding offers healthy meals…".
            string Sentence1 = "Children need healthy meals to learn. " + districtName + " offers healthy meals every school day.  Your school is offering no cost meals in school year 2021-2022 through the Seamless Summer Option.  The free and reduced price application may be needed by your school for other programs, such as P-EBT.";
            // The contact fields are joined with ", ", so empty preferences leave runs of bare
            // commas in the sentence.
            string Sentence2 = "If you need assistance completing this web-based application contact " + collector + ", " + elTitle + ", " + elPhn + ", " + elMail;
            string Sentence3 = "Below are some common questions and answers to help you with the application process.";

            // The tab after "1." puts a gap between the number and the question text.
            string Question1 = "1.\tWHO CAN GET FREE OR REDUCED PRICE MEALS?";
            string Answer1_Whoqualifiesforfreeorreducedpricemeals = "All children in households receiving benefits from the Supplemental Nutrition Assistance Program (SNAP-formerly Food Assistance in Iowa), the Family Investment Program (FIP) or a few specific Medicaid programs are eligible for free or reduced price meals.";
            string Answer2_Whoqualifiesforfreeorreducedpricemeals = "Foster children that are under the legal responsibility of a foster care agency or court are eligible for free meals.";
            string Answer3_Whoqualifiesforfreeorreducedpricemeals = "Children participating in their school’s Head Start program are eligible for free meals. ";
            string Answer4_Whoqualifiesforfreeorreducedpricemeals = "Children who meet the definition of homeless, runaway, or migrant are eligible for free meals.";

            // The last bullet points readers to the income table, which is placed directly after
            // this list.
            string Answer5_Whoqualifiesforfreeorreducedpricemeals = "Children may receive free or reduced price meals if your household’s income is at or below the limits on the Federal Income Eligibility Guidelines below.  (Requires submitting an Application for Free and Reduced Price Meals/Milk.)";

            // Centered heading printed just above the income table.
            string Q2_ignoreletter_2017_18 = "FEDERAL INCOME ELIGIBILITY GUIDELINES for School Year 2021-2022";
            // Question and answer are separate strings so they can take different fonts; the
            // answer paragraph is later nested inside the question paragraph.
            string Q2_ignoreletter = "2.\tSHOULD I COMPLETE OUT AN APPLICATION IF I RECEIVED A LETTER THIS SCHOOL YEAR SAYING MY CHILDREN ARE ALREADY APPROVED FOR FREE OR REDUCED PRICE MEALS? ";
            // Embeds the eligibility contact and address so a household can report children
            // missing from an approval notice.
            string A2_ignoreletter = " No, but please read the letter carefully and follow the instructions.  If any children in your household were missing from your notification, contact: " + collector + ", " + elAdd + ", " + elPhn + ", " + elMail + " immediately as eligibility for free or reduced price meals is extended to all school age children in a household.  If you did not receive a letter from the school, but received a Free Lunch Notice from HHS, submit this letter to your children’s school.  You may add any students living in your household who are not listed on the letter.  Also, if someone in your household receives food assistance and you did not receive either of these letters, you may complete an application listing the case number as this will qualify all school age children in your household for free meals.  If you were informed that your children will get reduced price meals automatically, see the income guidelines above and if you feel you would qualify for free meal benefits, complete an application for free and reduced price meals.";

            string Q3_ignoreletter = "3. WHAT IF WE HAVE FOSTER CHILDREN? ";
            string A3_ignoreletter = "Households with foster and non-foster children may choose to include the foster child as a household member, as this may help other children in the household qualify for benefits.  If the foster family is not eligible for free or reduced price meal benefits, that does not prevent a foster child from receiving free meal benefits.";

            string Q4_ignoreletter = "4. HOW DO I KNOW IF MY CHILDREN QUALIFY AS HOMELESS, MIGRANT, OR RUNAWAY? ";
            // The liaison contact closes the answer, joined by single spaces.
            string A4_ignoreletter = "Do the members of your household lack a permanent address?  Are you staying together in a shelter, hotel, or other temporary housing arrangement?  Does your family relocate on a seasonal basis?  Are any children living with you who have chosen to leave their prior family or household?  If you believe children in your household meet these descriptions and haven’t been told your children will get free meals, please contact: " + liaisonName + " " + liaisonPhone + " " + liaisonEmail;

            string Q5_ignoreletter = "5. DO I NEED TO FILL OUT AN APPLICATION FOR EACH CHILD?";
            string A5_ignoreletter = "No.  Complete the Web-based Application for Free and Reduced Price School Meals for all students in your household. We cannot approve an application unless complete eligibility information is submitted, so be sure to complete all required information.  ";

            string Q6_ignoreletter = "6. MY CHILD’S APPLICATION WAS APPROVED LAST YEAR.  DO I NEED TO FILL OUT A NEW ONE?";
            // Date is the carry-over end date read from preferences for nextYear; it is inserted
            // between "through" and the rest of the sentence.
            string A6_ignoreletter = "Yes. Your child’s application is only good for that school year and for the first few days of this school year, through " + Date + ".You must complete a new application unless the school told you that your child is eligible for the new school year.When the carry - over period ends, unless you are notified that your children will receive free meals or you submit an application that is approved, the children must pay full price for school meals. The school is not required to send a reminder or a notice of expired eligibility.";


            string Q7_ignoreletter = "7. I GET WIC.  CAN MY CHILDREN GET FREE MEALS? ";
            // The WIC answer is split in three so the word "may" can take the underline font while
            // the parts around it stay plain.
            string A7_ignorelettera = "Children in households participating in WIC ";
            string A7_ignorelettermay = "may";
            string A7_ignorelettersB = " be eligible for free or reduced price meals.  Please complete the web-based application.";

            string Q8_ignoreletter = "8. MAY I APPLY IF SOMEONE IN MY HOUSEHOLD IS NOT A U.S. CITIZEN? ";
            string A8_ignorelettera = " Yes.  You, your children, or other household members do not have to be U.S. citizens to apply for free or reduced price meals.";

            string Q9_ignoreletter = "9. WILL THE INFORMATION I GIVE BE CHECKED? ";
            string A9_ignorelettera = " Yes.  We may also ask you to send written proof of the household income you report.  You are not required to provide proof with your web-based application.";

            string Q10_ignoreletter = "10. IF I DON’T QUALIFY NOW, MAY I APPLY LATER? ";
            string A10_ignorelettera = " Yes, you may apply at any time during the school year.  For example, children with a parent or guardian who becomes unemployed may become eligible for free or reduced price meals if the household income drops below the income limit, if your household size goes up, or if you start getting SNAP, FIP or other benefits.";

            string Q11_appealdec_eligibility = "11. WHAT IF I DISAGREE WITH THE SCHOOL’S DECISION ABOUT MY APPLICATION? ";
            string A11_appealdec_eligibility = " You should talk to school officials.  You also may ask for a hearing by calling or writing to: " + appealOfficail + ", " + appealAddress + ", " + appealPhone + " " + appealEmail;

            string Q12_ignoreletter = "12. WHAT IF MY INCOME IS NOT ALWAYS THE SAME? ";
            string A12_ignoreletter = " List the amount that you normally receive.  For example, if you normally make $1000 each month, but you missed some work last month and only made $900, put down that you made $1000 per month.  If you normally get overtime, include it, but do not include it if you only work overtime sometimes. If you have lost a job or had your hours or wages reduced, use your current income.";

            string Q13_ignoreletter = "13. WHAT IF SOME HOUSEHOLD MEMBERS HAVE NO INCOME TO REPORT? ";
            string A13_ignoreletter = " Household members may not receive some types of income we ask you to report on the application, or may not receive income at all.  Whenever this happens please type a 0 in the field.  However, if any income fields are left empty or blank, those will also be counted as zeroes.  Please be careful when leaving income fields blank, as we will assume you meant to do so.";

            string Q14_ignoreletter = "14. WE ARE IN THE MILITARY.  DO WE REPORT OUR INCOME DIFFERENTLY? ";
            // The military answer is split around the link text so the middle chunk can be
            // clickable.
            string A14_ignoreletter1 = " Your basic pay and cash bonuses must be reported as income.  If you get any cash value allowances for off-base housing, food, or clothing, or receive Family Subsistence Supplemental Allowance payments, it must also be included as income.  However if your housing is part of the Military Housing Privatization Initiative, do not include your housing allowance as income.  There are currently no active Military Housing Projects in Iowa as found on ";
            string A14_ignoreletter_link = "Active Military Housing Projects";
            // Created ahead of use; it is added between the two answer parts further down. The
            // blue font marks it visually.
            Chunk chunkforlink = new Chunk(A14_ignoreletter_link, font6WebLink);
            // SetAnchor makes the chunk a clickable link in the finished PDF.
            chunkforlink.SetAnchor("http://www.acq.osd.mil/housing/mhpi.htm");
            string A14_ignoreletter2 = ".  Any additional combat pay resulting from deployment is also excluded from income.";

            string Q15_ignoreletter = "15. DO I NEED TO PROVIDE MY SOCIAL SECURITY NUMBER? ";
            string A15_ignoreletter = " Only the last four digits of the Social Security Number of the household’s primary wage earner or another adult household member (or an indication of “none”) is needed.";

            string Q16_ignoreletter = "16. WHO CAN GET FREE MILK? ";
            string A16_ignoreletter = " If your school participates in the Special Milk Program for half day kindergarteners, your kindergarten child may be eligible for free milk.  Children who buy extra milk with a meal or if they eat breakfast or lunch and have an afternoon milk break, they are not eligible to receive free milk.";

            string Q17_ignoreletter = "17. MY FAMILY NEEDS MORE HELP.  ARE THERE OTHER PROGRAMS WE MIGHT APPLY FOR? ";
            string A17_ignoreletter1 = " To find out how to apply for SNAP or other assistance benefits, contact your local assistance office or call ";
            // Despite the variable name, this phone number is rendered only in bold, with no
            // anchor.
            string A17_ignoreletter_link = "1-877-347-5678";
            string A17_ignoreletter2 = ". Your children may be eligible for Hawki (children’s health insurance) or a waiver of school fees.  Read the information included in the web-based application for Hawki information.  A school waiver form may be part of the web-based application or available from your child’s school.";

            string Q18_ignoreletter = "18. CAN CHILDREN WITH DISABILITIES GET FOOD SUBSTITUTIONS? ";
            string A18_ignoreletter = " If a child has a disability, as determined by a licensed medical professional, and the disability prevents the child from eating the regular school meal, the school will make substitutions prescribed by the licensed medical professional.  If a substitution is needed, there will be no extra charge for the meal.  Please note, however, that the school is not required to make a substitution for a food allergy, unless it meets the definition of disability.  Please call the school for further information. " ;

            string Q19_ignoreletter = "19. DO I NEED TO REPORT MY RACE AND ETHNICITY? ";
            string A19_ignoreletter = " It is optional to complete the racial/ethnic portion of the application however if you do not select race or ethnicity, one will be selected for you based on visual observation.";

            // Question 20 has no separate answer; the whole sentence, contact details included, is
            // one paragraph.
            string Q20_ignoreletter = "20. If you decide you do not want to complete an application electronically, you can obtain a paper application by contacting " + collector + ", " + elPhn + ", " + elMail + ".";
            string Q21_ignoreletter = "21. Translated applications are available at:  ";
            string A21_ignoreletter = "http://www.fns.usda.gov/school-meals/translated-applications. ";
            // The visible text and the anchor target are set separately; this chunk is appended to
            // the end of question 21's paragraph.
            Chunk translatedLink = new Chunk(A21_ignoreletter, font6WebLink);
            translatedLink.SetAnchor("http://www.fns.usda.gov/school-meals/translated-applications");
            // The embedded "\n" characters put the name, phone and email on their own lines.
            string Sentence4 = "If you have other questions or need help, call: \n" + collector + " \n" + elPhn + " \n" + elMail + ".";
            string Sentence5 = "Sincerely, ";
            // The signature preference is printed as its own paragraph after "Sincerely,".
            string Sentence6 = elSign;
            string Sentence7_USDANondiscriminationStatement = "USDA Nondiscrimination Statement ";
            string Sentence8_USDANondiscriminationStatement = "In accordance with Federal civil rights law and U.S. Department of Agriculture (USDA) civil rights regulations and policies, the USDA, its Agencies, offices, and employees, and institutions participating in or administering USDA programs are prohibited from discriminating based on race, color, national origin, sex, disability, age, or reprisal or retaliation for prior civil rights activity in any program or activity conducted or funded by USDA. ";
            string Sentence9_USDANondiscriminationStatement = "Persons with disabilities who require alternative means of communication for program information (e.g. Braille, large print, audiotape, American Sign Language, etc.), should contact the Agency (State or local) where they applied for benefits. Individuals who are deaf, hard of hearing or have speech disabilities may contact USDA through the Federal Relay Service at (800) 877-8339. Additionally, program information may be made available in languages other than English.";
            string Sentence10_USDANondiscriminationStatement = "To file a program complaint of discrimination, complete the USDA Program Discrimination Complaint Form, (AD-3027) found online at: http://www.ascr.usda.gov/complaint_filing_cust.html, and at any USDA office, or write a letter addressed to USDA and provide in the letter all of the information requested in the form. To request a copy of the complaint form, call (866) 632-9992. Submit your completed form or letter to USDA by:";
            string SentenceAddress1_USDANondiscriminationStatement = "(1) Mail: U.S. Department of Agriculture, \n Office of the Assistant Secretary for Civil Rights, \n 1400 Independence Avenue, SW, \n Washington, D.C. 20250-9410; ";
            string SentenceAddress2_USDANondiscriminationStatement = "(2) Fax: (202) 690-7442; or ";
            string SentenceAddress3_USDANondiscriminationStatement = "(3) Email: Program.Intake@usda.gov. ";
            string Sentence11_USDANondiscriminationStatement = "This institution is an equal opportunity provider.";

            string Sentence12_Iowa_Non_DiscriminationStatement = "Iowa Non-Discrimination Statement: ";
            string Sentence13_Iowa_Non_DiscriminationStatement = "It is the policy of this CNP provider not to discriminate on the basis of race, creed, color, sex, sexual orientation, national origin, disability, age, or religion in its programs, activities, or employment practices as required by the Iowa Code 216.6, 216.7, and 216.9. If you have questions or grievances related to compliance with this policy by this CNP Provider, contact the Iowa Civil Rights Commission, 6200 Park Ave, Suite 100, Des Moines, IA 50321; phone number 515-281-4121 or 800-457-4416; website: https://icrc.iowa.gov/.";

            string Sentence14_InformationStatement = "Information Statement";
            string Sentence15_InformationStatement = "The Richard B. Russell National School Lunch Act requires the information on this application.  You do not have to give the information, but if you do not submit all needed information, we cannot approve your child for free or reduced-price meals.  You must include the last four digits of the social security number of the adult household member who signs the application.  The social security number is not required when you apply on behalf of a foster child or you list a Supplemental Nutrition Assistance Program (SNAP), Family Investment Program (FIP) or Food Distribution Program on Indian Reservations (FDPIR) case number or other FDPIR identifier for your child or when you indicate that the adult household member signing the application does not have a social security number.  We will use your information to determine if your child is eligible for free or reduced-price meals, and for administration and enforcement of the lunch and breakfast programs.  We may share your eligibility information with education, health, and nutrition programs to help them evaluate, fund, or determine benefits for their programs, auditors for program reviews, and law enforcement officials to help them look into violations of programs rules";

            // auxiliary
            List ul = new List(false, 10);
            ul.Add(new ListItem(Answer1_Whoqualifiesforfreeorreducedpricemeals, font6));
            ul.Add(new ListItem(Answer2_Whoqualifiesforfreeorreducedpricemeals, font6));
            ul.Add(new ListItem(Answer3_Whoqualifiesforfreeorreducedpricemeals, font6));
            ul.Add(new ListItem(Answer4_Whoqualifiesforfreeorreducedpricemeals, font6));
            ul.Add(new ListItem(Answer5_Whoqualifiesforfreeorreducedpricemeals, font6));
            ul.SetListSymbol("\u2022");
            // Shifts the whole list 30 points right of the body text.
            ul.IndentationLeft = 30f;

            // get path to temporary file

            string fileName = "ParentLunchInformationLetter.pdf";

            // create document
            Document doc = new Document(PageSize.LETTER);
            // GetTempFileName creates an empty file with a unique name and returns its path, so
            // concurrent requests don't collide.
            string filePath = Path.GetTempFileName();

            // FileMode.Create truncates the empty temp file and opens it for writing the PDF.
            FileStream mfs = new FileStream(filePath, FileMode.Create);

            // get a PdfWriter and open the document
            PdfWriter writer = PdfWriter.GetInstance(doc, mfs);
            // Open must follow PdfWriter.GetInstance and precede any Add; content added before
            // Open isn't accepted by iTextSharp.
            doc.Open();
            // Both headings are centered and bold, 12 points then 11 points.
            Paragraph doc_head1 = new Paragraph(headerTitle1, font1_Bold);
            doc_head1.Alignment = Element.ALIGN_CENTER;
            doc_head1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head1);

            Paragraph doc_head2 = new Paragraph(headerTitle2, font2_Bold);
            doc_head2.Alignment = Element.ALIGN_CENTER;
            doc_head2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2);

            // write spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 2: the FAQ title
            Paragraph para1_1 = new Paragraph(headerTitle3, font2_Bold);
            para1_1.Alignment = Element.ALIGN_CENTER;
            para1_1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para1_1);
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            
            // start of paragraph 4: salutation
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            Paragraph para1_3 = new Paragraph(dearParentGuardian, font3);
            para1_3.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para1_3);
            // write spacer

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 5: body

            Paragraph para2_1 = new Paragraph(Sentence1, font6);
            para2_1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para2_1);
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            Paragraph para2_2 = new Paragraph(Sentence2, font6);
            para2_2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para2_2);
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // The sentence introducing the questions is set slightly larger, in 10-point font4.
            Paragraph para2_3 = new Paragraph(Sentence3, font4);
            para2_3.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para2_3);
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // Question 1 heading in 8-point font7; its answers come from the bullet list added
            // right after.
            Paragraph para3_1 = new Paragraph(Question1, font7);
            para3_1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para3_1);
            // The list shares the document with the surrounding paragraphs, so it flows inline
            // between question 1 and the spacer.
            doc.Add(ul);
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // Heading centered above the income table.
            Paragraph doc_head2_q2_ignoreletter = new Paragraph(Q2_ignoreletter_2017_18, font7);
            doc_head2_q2_ignoreletter.Alignment = Element.ALIGN_CENTER;
            doc_head2_q2_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q2_ignoreletter);

            // The cutoff lookup, and possibly the remote refresh with its delete and inserts, runs
            // here in the middle of writing the PDF.
            DataTable IncomeGuidelines_dt = CreateIncomeGuidelines();
            if (IncomeGuidelines_dt != null)
            {
                // Column count comes from the DataTable (six); PdfPTable starts a new row after
                // every six cells added.
                PdfPTable table_income = new PdfPTable(IncomeGuidelines_dt.Columns.Count);

                // Header cells are added by hand, in the same order as the DataTable columns,
                // because the data loop below writes cells by column index.
                PdfPCell cell23 = new PdfPCell(new Phrase("Household Size", font6));
                // Every header and data cell uses alignment 1, so the whole table is centered
                // column by column.
                cell23.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table_income.AddCell(cell23);
                PdfPCell cell24 = new PdfPCell(new Phrase("Yearly", font6));
                cell24.HorizontalAlignment = 1;
                table_income.AddCell(cell24);
                PdfPCell cell25 = new PdfPCell(new Phrase("Monthly", font6));
                cell25.HorizontalAlignment = 1;
                table_income.AddCell(cell25);
                PdfPCell cell26 = new PdfPCell(new Phrase("Twice per Month", font6));
                cell26.HorizontalAlignment = 1;
                table_income.AddCell(cell26);
                PdfPCell cell27 = new PdfPCell(new Phrase("Every Two Weeks", font6));
                cell27.HorizontalAlignment = 1;
                table_income.AddCell(cell27);
                PdfPCell cell28 = new PdfPCell(new Phrase("Weekly", font6));
                cell28.HorizontalAlignment = 1;
                table_income.AddCell(cell28);
                PdfPCell cell29 = null;
                // Row-major walk: each DataTable row emits six cells, which PdfPTable lays out as
                // one table row. Nine rows give 54 data cells after the six headers.
                for (int rowCnt = 0; rowCnt < IncomeGuidelines_dt.Rows.Count; rowCnt++)
                {
                    for (int colCnt = 0; colCnt < IncomeGuidelines_dt.Columns.Count; colCnt++)
                    {
                        // Values are already formatted strings, so ToString just passes them
                        // through into a 9-point phrase.
                        cell29 = new PdfPCell(new Phrase(new Chunk(IncomeGuidelines_dt.Rows[rowCnt][colCnt].ToString(), font6)));
                        cell29.HorizontalAlignment = 1;
                        table_income.AddCell(cell29);
                    }
                }

                // The table is added as one element after all cells are in place; a partly filled
                // last row would not be rendered.
                doc.Add(table_income);
            }

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // start of paragraph 7: already approved letters
            Paragraph doc_head2_q2 = new Paragraph(Q2_ignoreletter, font7);
            doc_head2_q2.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph para2_2_q2 = new Paragraph(A2_ignoreletter, font6);
            doc_head2_q2.Add(para2_2_q2);
            doc.Add(doc_head2_q2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // start of paragraph 8: Q3_ignoreletter and A3_ignoreletter
            Paragraph doc_head2_q3_ignoreletter = new Paragraph(Q3_ignoreletter, font7);
            doc_head2_q3_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q3_ignoreletter = new Paragraph(A3_ignoreletter, font6);
            doc_head2_q3_ignoreletter.Add(doc_para2_q3_ignoreletter);
            doc.Add(doc_head2_q3_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // start of paragraph 9: Q4_ignoreletter and A4_ignoreletter
            Paragraph doc_head2_q4_ignoreletter = new Paragraph(Q4_ignoreletter, font7);
            doc_head2_q4_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q4 = new Paragraph(A4_ignoreletter, font6);
            doc_head2_q4_ignoreletter.Add(doc_para2_q4);
            doc.Add(doc_head2_q4_ignoreletter);

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 10: Q5_ignoreletter and A5_ignoreletter
            Paragraph doc_head2_q5_ignoreletter = new Paragraph(Q5_ignoreletter, font7);
            doc_head2_q5_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q5 = new Paragraph(A5_ignoreletter, font6);
            doc_head2_q5_ignoreletter.Add(doc_para2_q5);
            doc.Add(doc_head2_q5_ignoreletter);

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 11: Q6_ignoreletter and A6_ignoreletter
            Paragraph doc_head2_q6_ignoreletter = new Paragraph(Q6_ignoreletter, font7);
            doc_head2_q6_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q6 = new Paragraph(A6_ignoreletter, font6);
            doc_head2_q6_ignoreletter.Add(doc_para2_q6);
            doc.Add(doc_head2_q6_ignoreletter);


            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 12: Q7_ignoreletter and A7_ignoreletter
            Paragraph doc_head2_q7_ignoreletter = new Paragraph(Q7_ignoreletter, font7);
            Chunk doc_para2_q7_ignoreletter_a = new Chunk(A7_ignorelettera, font6);
            doc_head2_q7_ignoreletter.Add(doc_para2_q7_ignoreletter_a);
            Chunk doc_para2_q7_ignoreletter_b = new Chunk(A7_ignorelettermay, font6_BoldIt);
            doc_head2_q7_ignoreletter.Add(doc_para2_q7_ignoreletter_b);
            Chunk doc_para2_q7_ignoreletter_c = new Chunk(A7_ignorelettersB, font6);
            doc_head2_q7_ignoreletter.Add(doc_para2_q7_ignoreletter_c);
            doc.Add(doc_head2_q7_ignoreletter);

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 13: Q8_ignoreletter and A8_ignoreletter
            Paragraph doc_head2_q8_ignoreletter = new Paragraph(Q8_ignoreletter, font7);
            doc_head2_q8_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q8 = new Paragraph(A8_ignorelettera, font6);
            doc_head2_q8_ignoreletter.Add(doc_para2_q8);
            doc.Add(doc_head2_q8_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 14: Q9_ignoreletter and A9_ignoreletter
            Paragraph doc_head2_q9_ignoreletter = new Paragraph(Q9_ignoreletter, font7);
            doc_head2_q9_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q9 = new Paragraph(A9_ignorelettera, font6);
            doc_head2_q9_ignoreletter.Add(doc_para2_q9);
            doc.Add(doc_head2_q9_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 15: Q10_ignoreletter and A10_ignoreletter
            Paragraph doc_head2_q10_ignoreletter = new Paragraph(Q10_ignoreletter, font7);
            doc_head2_q10_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q10 = new Paragraph(A10_ignorelettera, font6);
            doc_head2_q10_ignoreletter.Add(doc_para2_q10);
            doc.Add(doc_head2_q10_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 16: Q11_appealdec_eligibility and A11_appealdec_eligibility
            Paragraph doc_head2_q11_appealdec_eligibility = new Paragraph(Q11_appealdec_eligibility, font7);
            doc_head2_q11_appealdec_eligibility.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q11_appealdec_eligibility = new Paragraph(A11_appealdec_eligibility, font6);
            doc_head2_q11_appealdec_eligibility.Add(doc_para2_q11_appealdec_eligibility);
            doc.Add(doc_head2_q11_appealdec_eligibility);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 17: Q12_ignoreletter and A12_ignoreletter
            Paragraph doc_head2_q12_ignoreletter = new Paragraph(Q12_ignoreletter, font7);
            doc_head2_q12_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q12 = new Paragraph(A12_ignoreletter, font6);
            doc_head2_q12_ignoreletter.Add(doc_para2_q12);
            doc.Add(doc_head2_q12_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 18: Q13_ignoreletter and A13_ignoreletter
            Paragraph doc_head2_q13_ignoreletter = new Paragraph(Q13_ignoreletter, font7);
            doc_head2_q13_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q13 = new Paragraph(A13_ignoreletter, font6);
            doc_head2_q13_ignoreletter.Add(doc_para2_q13);
            doc.Add(doc_head2_q13_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 19: Q14_ignoreletter, A14_ignoreletter1, A14_ignoreletter_link, A14_ignoreletter2
            Paragraph doc_head2_q14_ignoreletter = new Paragraph(Q14_ignoreletter, font7);
            doc_head2_q14_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Chunk doc_para2_q14_ignoreletter1 = new Chunk(A14_ignoreletter1, font6);
            doc_head2_q14_ignoreletter.Add(doc_para2_q14_ignoreletter1);
            doc_head2_q14_ignoreletter.Add(chunkforlink);
            Chunk doc_para2_q14_ignoreletter2 = new Chunk(A14_ignoreletter2, font6);
            doc_head2_q14_ignoreletter.Add(doc_para2_q14_ignoreletter2);
            doc.Add(doc_head2_q14_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 20: Q15_ignoreletter and A15_ignoreletter
            Paragraph doc_head2_q15_ignoreletter = new Paragraph(Q15_ignoreletter, font7);
            doc_head2_q15_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q15 = new Paragraph(A15_ignoreletter, font6);
            doc_head2_q15_ignoreletter.Add(doc_para2_q15);
            doc.Add(doc_head2_q15_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 21: Q16_ignoreletter and A16_ignoreletter
            Paragraph doc_head2_q16_ignoreletter = new Paragraph(Q16_ignoreletter, font7);
            doc_head2_q16_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q16 = new Paragraph(A16_ignoreletter, font6);
            doc_head2_q16_ignoreletter.Add(doc_para2_q16);
            doc.Add(doc_head2_q16_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 22: Q17_ignoreletter, A17_ignoreletter1, A17_ignoreletter_link, A17_ignoreletter2
            Paragraph doc_head2_q17_ignoreletter = new Paragraph(Q17_ignoreletter, font7);
            doc_head2_q17_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Chunk doc_para2_q17_ignoreletter1 = new Chunk(A17_ignoreletter1, font6);
            doc_head2_q17_ignoreletter.Add(doc_para2_q17_ignoreletter1);
            Chunk doc_para2_q17_ignoreletter_phonenumber = new Chunk(A17_ignoreletter_link, font6_Bold);
            doc_head2_q17_ignoreletter.Add(doc_para2_q17_ignoreletter_phonenumber);
            Chunk doc_para2_q17_ignoreletter2 = new Chunk(A17_ignoreletter2, font6);
            doc_head2_q17_ignoreletter.Add(doc_para2_q17_ignoreletter2);
            doc.Add(doc_head2_q17_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 23: Q18_ignoreletter and A18_ignoreletter
            Paragraph doc_head2_q18_ignoreletter = new Paragraph(Q18_ignoreletter, font7);
            doc_head2_q18_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q18 = new Paragraph(A18_ignoreletter, font6);
            doc_head2_q18_ignoreletter.Add(doc_para2_q18);
            doc.Add(doc_head2_q18_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 24: Q19_ignoreletter and A19_ignoreletter
            Paragraph doc_head2_q19_ignoreletter = new Paragraph(Q19_ignoreletter, font7);
            doc_head2_q19_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            Paragraph doc_para2_q19 = new Paragraph(A19_ignoreletter, font6);
            doc_head2_q19_ignoreletter.Add(doc_para2_q19);
            doc.Add(doc_head2_q19_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 25: Q20_ignoreletter
            Paragraph doc_head2_q20_ignoreletter = new Paragraph(Q20_ignoreletter, font6);
            doc_head2_q20_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q20_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 26: Q21_ignoreletter and A21_ignoreletter
            Paragraph doc_head2_q21_ignoreletter = new Paragraph(Q21_ignoreletter, font6);
            doc_head2_q21_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            doc_head2_q21_ignoreletter.Add(translatedLink);
            doc.Add(doc_head2_q21_ignoreletter);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 27: Sentence4
            Paragraph doc_para2_1 = new Paragraph(Sentence4, font4);
            doc_para2_1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para2_1);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 28: Sentence5
            Paragraph doc_para2_2 = new Paragraph(Sentence5, font4);
            doc_para2_2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para2_2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 29: Sentence6
            Paragraph doc_para2_3 = new Paragraph(Sentence6, font3);
            doc_para2_3.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para2_3);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 30: USDA Nondiscrimination Statement
            Paragraph doc_para3_q1 = new Paragraph(Sentence7_USDANondiscriminationStatement, font2_Bold);
            doc_para3_q1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q1);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 31: Sentence8_USDANondiscriminationStatement
            Paragraph doc_para3_q2 = new Paragraph(Sentence8_USDANondiscriminationStatement, font3);
            doc_para3_q2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 32: Sentence9_USDANondiscriminationStatement
            Paragraph doc_para3_q3 = new Paragraph(Sentence9_USDANondiscriminationStatement, font3);
            doc_para3_q3.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q3);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 33: Sentence10_USDANondiscriminationStatement
            Paragraph doc_para3_q4 = new Paragraph(Sentence10_USDANondiscriminationStatement, font3);
            doc_para3_q4.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q4);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 34: SentenceAddress1_USDANondiscriminationStatement
            Paragraph doc_para3_q5 = new Paragraph(SentenceAddress1_USDANondiscriminationStatement, font3);
            doc_para3_q5.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q5);
            Paragraph doc_para3_q6 = new Paragraph(SentenceAddress2_USDANondiscriminationStatement, font3);
            doc_para3_q6.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q6);
            Paragraph doc_para3_q7 = new Paragraph(SentenceAddress3_USDANondiscriminationStatement, font3);
            doc_para3_q7.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q7);
            Paragraph doc_para3_q8 = new Paragraph(Sentence11_USDANondiscriminationStatement, font3);
            doc_para3_q8.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q8);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 35: Iowa Non-Discrimination Statement heading
            Paragraph doc_para_iowa_q1 = new Paragraph(Sentence12_Iowa_Non_DiscriminationStatement, font2_Bold);
            doc_para_iowa_q1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para_iowa_q1);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 36: Iowa Non-Discrimination Statement content
            Paragraph doc_para_iowa_q2 = new Paragraph(Sentence13_Iowa_Non_DiscriminationStatement, font3);
            doc_para_iowa_q2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para_iowa_q2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 37: Information Statement Heading Sentence14_InformationStatement
            Paragraph doc_para4_q1 = new Paragraph(Sentence14_InformationStatement, font2_Bold);
            doc_para4_q1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para4_q1);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 38: Information Statement Content Sentence15_InformationStatement
            Paragraph doc_para4_q2 = new Paragraph(Sentence15_InformationStatement, font3);
            doc_para4_q2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para4_q2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // Close finishes the PDF structure and, by iTextSharp's default, also closes the
            // underlying file stream, so the temp file is complete before it is streamed.
            doc.Close();
            // FileInfo supplies the full path for WriteFile and the Delete call that follows.
            FileInfo objFile = new System.IO.FileInfo(filePath);
            // send the file to the browser
            //
            HttpContext.Current.Response.Clear();
            // "attachment" makes browsers download the file instead of displaying it, under the
            // suggested file name.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.ContentType = "application/pdf";
            // WriteFile queues the temp file's contents for the response.
            HttpContext.Current.Response.WriteFile(objFile.FullName);
            // Flush pushes the file to the client before the temp file is deleted on the next
            // line.
            HttpContext.Current.Response.Flush();
            objFile.Delete();
            // Response.End stops the request by aborting the thread, so nothing after this call in
            // the request pipeline runs.
            HttpContext.Current.Response.End();
        }
        else
        {
            // The rows of this table drive the per-group price tables; each row's GroupDescription
            // is matched against pricingGroupCosts.
            DataTable pricingGroups = SelroTro.Lunch.LoadPricingGroups();
            // Both table names go through the year-table helper, so the prices come from the
            // year-specific tables it returns.
            string pricingGroupsTableName = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
            string mealDefsTableName = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
            // Joins meal definitions to pricing groups, keeps only groups with both grade bounds
            // set, and builds GroupDescription as "Grades <from> to <to>" so it can be matched
            // with pricingGroups. Rows come back highest starting grade first.
            DataTable pricingGroupCosts = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT p.PricingGroupID, CONCAT('Grades ', FromGradeDescription, ' to ', ToGradeDescription) AS GroupDescription, d.MealTimeID, d.MealID, d.MealName, d.StuCost FROM " + mealDefsTableName + " d INNER JOIN " + pricingGroupsTableName + " p ON p.PricingGroupID = d.PriceGroupID WHERE p.FromGrade IS NOT NULL AND p.ToGrade IS NOT NULL ORDER BY p.FromGrade DESC;");

            // beginning food cost
            Double beginningBreakfastCost = 0;
            // Stays 0 unless the regular-price check finds a single price; it seeds the per-group
            // breakfast value in the five-column branch.
            Double beginningLunchCost = 0;

            // reduced food cost
            Double reducedBreakfastCost = 0;
            // Filled by the reduced-price check; the table loops below overwrite both reduced
            // values per group.
            Double reducedLunchCost = 0;

            // Each helper returns true only when both meals have exactly one distinct price and
            // writes those prices through the ref arguments. A price can be written even when the
            // helper returns false, if the other meal varies.
            bool reducedPricesSame = checkIfReducedPricesAreSameForAll(ref reducedBreakfastCost, ref reducedLunchCost);
            // The two results choose one of three body layouts: both uniform, only regular
            // uniform, or regular varying.
            bool regularPricesSame = checkedifRegularPricesAreSameForAll(ref beginningBreakfastCost, ref beginningLunchCost);

            // header
            string doc_head1 = "PARENT/GUARDIAN INFORMATION LETTER FOR WEB-BASED APPLICATIONS";
            string doc_head2 = "Frequently Asked Questions About Free and Reduced Price School Meals";
            string dearParentGuardian = "Dear Parent/Guardian:";
            // Used when regular prices are uniform. The values are formatted with two decimals
            // exactly as the helper returned them, e.g. 2.5 → "$2.50".
            string Sentence1 = "Children need healthy meals to learn. " + districtName + " offers healthy meals every school day. Breakfast cost $" + beginningBreakfastCost.ToString("0.00") + "; lunch costs $" + beginningLunchCost.ToString("0.00") + ". ";
            // Replaces Sentence1 when regular prices vary by group; it points to the five-column
            // table instead of quoting single prices.
            string Sentence1MySQL = "Children need healthy meals to learn. " + districtName + " offers healthy meals every school day. The price of regular meals can be seen for each age group in the table below. ";
            string Sentence2 = "Your children may qualify for free meals/milk or for reduced price meals. ";
            // Used only when both price sets are uniform, with the reduced values written by
            // checkIfReducedPricesAreSameForAll.
            string Sentence3 = "Reduced price is $" + reducedBreakfastCost.ToString("0.00") + " for breakfast and $" + reducedLunchCost.ToString("0.00") + " for lunch. ";
            // Used in the two branches that print a price table.
            string Sentence4 = "Reduced prices are listed in the table below. ";
            string Sentence5 = "Please visit our website to complete an application at: ";
            // Site root from GetSiteRoot plus the application page path; the same string is the
            // visible text and the link target.
            string link = GetSiteRoot(Context) + "/Parent/meals_application.aspx";
            Chunk BackMenuLink = new Chunk(link, font4WebLink);
            BackMenuLink.SetAnchor(link);
            string Sentence6 = "Below are some common questions and answers to help you with the application process. ";
            string Q1 = "1. WHO CAN GET FREE OR REDUCED PRICE MEALS?";
            string A1 = "All children in households receiving benefits from the Supplemental Nutrition Assistance Program (SNAP), the Family Investment Program(FIP) or a few specific Medicaid programs are eligible for free or reduced price meals.";
            string A2 = "Foster children that are under the legal responsibility of a foster care agency or court are eligible for free meals.";
            string A3 = "Children participating in their school’s Head Start program are eligible for free meals.";
            string A4 = "Children who meet the definition of homeless, runaway, or migrant are eligible for free meals.";
            string A5 = "Children may receive free or reduced price meals if your household’s income is at or below the limits on the Federal Income Eligibility Guidelines below and apply for free and reduced price meals/milk.";
            // The heading years come from the session: session year Y prints as "Y-(Y+1)". A
            // missing session year prints "0-1".
            string Q2 = "FEDERAL INCOME ELIGIBILITY GUIDELINES for School Year " + year + "-" + nextYear;
            // In this layout each question and its answer are one string, printed as a single
            // paragraph in one font.
            string AQ2 = "2. SHOULD I FILL OUT AN APPLICATION IF I RECEIVED A LETTER THIS SCHOOL YEAR SAYING MY CHILDREN ARE ALREADY APPROVED FOR FREE OR REDUCED PRICE MEALS? No, but please read the letter carefully and follow the instructions. If any children in your household were missing from your notification, contact: " + collector + " " + elAdd + " " + elPhn + " " + elMail + " immediately as eligibility for free or reduced price meals is extended to all school age children in a household. If you did not receive a letter from the school, but received a Free Lunch Notice from the Iowa Department of Health and Human Services (Iowa HHS), submit this letter to your children’s school. You may add any students living in your household who are not listed on the letter. Also, if someone in your household receives SNAP or FIP benefits and you did not receive either of these letters, you may complete an application listing the case number as this will qualify all school age children in your household for free meals. If you were informed that your children will get reduced price meals, see the income guidelines above and if you feel you would qualify for free meal benefits, complete an application for free and reduced price meals.";
            string Q3 = "3. WHAT IF WE HAVE FOSTER CHILDREN? Households with foster and non-foster children may choose to include the foster child as a household member, as this may help other children in the household qualify for benefits. If the foster family is not eligible for free or reduced price meal benefits, that does not prevent a foster child from receiving free meal benefits.";
            string Q4 = "4. HOW DO I KNOW IF MY CHILDREN QUALIFY AS HOMELESS, MIGRANT OR RUNAWAY? Do the members of your household lack a permanent address? Are you staying together in a shelter, hotel, or other temporary housing arrangement? Does your family relocate on a seasonal basis? Are any children living with you who have chosen to leave their prior family or household? If you believe children in your household meet these descriptions and haven’t been told your children will get free meals, please contact: " + liaisonName + " " + liaisonPhone + " " + liaisonEmail + ".";
            string Q5 = "5. DO I NEED TO FILL OUT AN APPLICATION FOR EACH CHILD? No, complete the applications for free and reduced price school meals for all the students in your household. We cannot approve an application unless complete eligibility information is submitted, so be sure to complete all required information.";
            string Q6 = "6. MY CHILD’S APPLICATION WAS APPROVED LAST YEAR. DO I NEED TO FILL OUT A NEW ONE? Yes, your child’s application is only good for that school year and for the first few days of this school year, through " + Date + " . You must complete a new application unless the school told you that your child is eligible for the new school year. When the carryover period ends, unless you are notified that your children will receive free meals or you submit an application that is approved, the children must pay full price for school meals. The school is not required to send a reminder or a notice of expired eligibility. ";
            string Q7 = "7. I GET WIC. CAN MY CHILDREN GET FREE MEALS? Children in households participating in WIC may be eligible for free or reduced price meals. Please complete and send in an application.";
            string Q8 = "8. MAY I APPLY IF SOMEONE IN MY HOUSEHOLD IS NOT A U.S. CITIZEN? Yes, you, your children or other household members do not have to be U.S. citizens to apply for free or reduced price meals.";
            string Q9 = "9. WILL THE INFORMATION I GIVE BE CHECKED? Yes, we may also ask you to send written proof of the household income you report. You are not required to provide proof with your application.";
            string Q10 = "10. IF I DON’T QUALIFY NOW, MAY I APPLY LATER? Yes, you may apply at any time during the school year. For example, children with a parent or guardian who becomes unemployed may become eligible for free or reduced price meals if the household income drops below the income limit, if your household size goes up, or if you start getting SNAP, FIP or other benefits.";
            string Q11 = "11. WHAT IF I DISAGREE WITH THE SCHOOL’S DECISION ABOUT MY APPLICATION? You should talk to your school officials. You also may ask for a hearing by calling or writing to: " + appealOfficail + " " + appealAddress + " " + appealPhone + " " + appealEmail + ".";
            string Q12 = "12. WHAT IF MY INCOME IS NOT ALWAYS THE SAME? List the amount that you normally receive. For example, if you normally make $1000 each month, but you missed some work last month and only made $900, put down that you made $1000 per month. If you normally get overtime, include it, but do not include it if you only work overtime sometimes. If you have lost a job or had your hours or wages reduced, use your current income.";
            string Q13 = "13. WHAT IF SOME HOUSEHOLD MEMBERS HAVE NO INCOME TO REPORT? Household members may not receive the types of income we ask you to report on the application, or may not receive income at all. Whenever this happens, please write a 0 in the field. However, if any income fields are left empty or blank, those will also be counted as zeroes. Please be careful when leaving income fields blank, as we will assume you meant to do so. ";
            string Q14 = "14. WE ARE IN THE MILITARY. DO WE REPORT OUR INCOME DIFFERENTLY? Your basic pay and cash bonuses must be reported as income. If you get any cash value allowances for off-base housing, food or clothing, or receive Family Subsistence Supplemental Allowance payments, it must also be included as income. However, if your housing is part of the Military Housing Privatization Initiative, do not include your housing allowance as income. Any additional combat pay resulting from deployment is also excluded from income.";
            string Q15 = "15.  DO I NEED TO PROVIDE MY SOCIAL SECURITY NUMBER? Only the last four digits of the Social Security Number of the household’s primary wage earner or another adult household member (or an indication of “none”) is needed. ";
            string Q16 = "16. WHAT IF THERE ISN’T ENOUGH SPACE ON THE APPLICATION FOR MY FAMILY? List any additional household members on a Supplemental Worksheet and attach it to your application. Contact " + collector + " " + elAdd + " " + elPhn + " "+ elMail +"to receive a Supplemental Worksheet.";
            string Q17 = "17. WHO CAN GET FREE MILK? If your school participates in the Special Milk Program for half day kindergarteners, your kindergarten child may be eligible for free milk. Children who buy extra milk with a meal or if they eat breakfast or lunch and have an afternoon milk break, are not eligible to receive free milk.";
            string Q18 = "18. MY FAMILY NEEDS MORE HELP. ARE THERE OTHER PROGRAMS WE MIGHT APPLY FOR? To find out how to apply for SNAP or other assistance benefits, contact your local assistance office or call 1-877-347-5678. Your children may be eligible for Hawki (children’s health insurance) or a waiver of school fees. Read the information on the back of the Application for Hawki information. A school waiver form is available from your school.";
            string Q19 = "19. CAN CHILDREN WITH DISABILITIES GET FOOD SUBSTITUTIONS? If a child has a disability, as determined by a licensed medical professional, and the disability prevents the child from eating the regular school meal, the school will make substitutions prescribed by the licensed medical professional. If a substitution is needed, there will be no extra charge for the meal. Please note, however, that the school is not required to make a substitution for a food allergy, unless it meets the definition of disability. Please call the school for further information.";
            string Q20 = "20. DO I NEED TO REPORT MY RACE AND ETHNICITY? It is optional to complete the racial/ethnic portion of the application, however, if you do not select race or ethnicity, one will be selected for you based on visual observation.";
            // The "\n" puts the contact details on the line after the prompt.
            string Sentence7 = "If you have other questions or need help, call: \n" + collector + " " + elPhn + " " + elMail + ".";
            string Sentence8 = "Sincerely, ";
            string Sentence9 = elSign;
            string Sentence_USDANondiscriminationStatement = "USDA Nondiscrimination Statement ";
            string A_USDANondiscriminationStatement = "In accordance with Federal civil rights law and U.S. Department of Agriculture (USDA) civil rights regulations and policies, the USDA, its Agencies, offices, and employees, and institutions participating in or administering USDA programs are prohibited from discriminating based on race, color, national origin, religion, sex, disability, age, marital status, family/parental status, income derived from a public assistance program, political beliefs, or reprisal or retaliation for prior civil rights activity, in any program or activity conducted or funded by USDA (not all bases apply to all programs). Remedies and complaint filing deadlines vary by program or incident.";
            string Sentence10_USDANondiscriminationStatement = "Persons with disabilities who require alternative means of communication for program information (e.g., Braille, large print, audiotape, American Sign Language, etc.) should contact the State or local Agency that administers the program or contact USDA through the Telecommunications Relay Service at 711 (voice and TTY). Additionally, program information may be made available in languages other than English.";
            string Sentence11_USDANondiscriminationStatement = "To file a program discrimination complaint, complete the USDA Program Discrimination Complaint Form, AD-3027, found online at ";
            // Blue clickable chunk placed in the middle of the complaint-form paragraph, between
            // two plain chunks.
            Chunk linkForA_USDANondiscriminationStatement = new Chunk("How to File a Program Discrimination Complaint", font3Link);
            linkForA_USDANondiscriminationStatement.SetAnchor("https://www.usda.gov/about-usda/general-information/staff-offices/office-assistant-secretary-civil-rights/how-file-usda-discrimination-complaint/how-file-program-discrimination-complaint");
            string Sentence11p2_USDANondiscriminationStatement = " and at any USDA office or write a letter addressed to USDA and provide in the letter all of the information requested in the form. To request a copy of the complaint form, call (866) 632-9992. Submit your completed form or letter to USDA by:";
            string SentenceAddress1_USDANondiscriminationStatement = "(1) Mail: \n U.S. Department of Agriculture, \n Office of the Assistant Secretary for Civil Rights, \n 1400 Independence Avenue, SW, Mail Stop 9410, \n Washington, D.C. 20250-9410; or ";
            string SentenceAddress2_USDANondiscriminationStatement = "(2) Fax: \n (202) 690-7442; or ";
            string SentenceAddress3_USDANondiscriminationStatement = "(3) Email: \n program.intake@usda.gov. ";
            string Sentence12_USDANondiscriminationStatement = "USDA is an equal opportunity provider, employer, and lender.";

            string Sentence13_Iowa_Non_DiscriminationStatement = "Iowa NonDiscrimination Statement: ";
            string Sentence14_Iowa_Non_DiscriminationStatement = "It is the policy of this CNP provider not to discriminate on the basis of race, creed, color, sex, sexual orientation, national origin, disability, age, or religion in its programs, activities, or employment practices as required by the Iowa Code 216.6, 216.7, and 216.9. If you have questions or grievances related to compliance with this policy by this CNP Provider, contact the Iowa Civil Rights Commission, 6200 Park Ave Suite 100, Des Moines, IA 50321-1270; phone number 515-281-4121 or 1-800-457-4416; website: https://icrc.iowa.gov/.";
            string Sentence16_InformationStatement = "The Richard B. Russell National School Lunch Act requires that we use information from this application to see who qualifies for free or reduced price meals. We can only approve complete forms. ";
            string Sentence17_InformationStatement = "We may share your eligibility information with education, health, and nutrition programs to help them deliver program benefits to your household. Inspectors and law enforcement may also use your information to make sure that program rules are met. Please be sure to provide the last four numbers of the Social Security number of the adult household member who signs the application. If the adult does not have one, ‘Check if no Social Security Number.’ Applications for a foster child do not need to list a Social Security number. Applications for children in households receiving Supplemental Nutrition Assistance Program (SNAP) or Temporary Assistance for Needy Families (TANF) or Food Distribution Program on Indian Reservations (FDPIR) do not need to list a Social Security number. Some children qualify for free meals without an application. Please contact your school to get free meals for a foster child, and children who are homeless, migrant, or runaway.";

            // auxiliary
            List ul = new List(false, 10);
            ul.Add(new ListItem(A1, font6));
            ul.Add(new ListItem(A2, font6));
            ul.Add(new ListItem(A3, font6));
            ul.Add(new ListItem(A4, font6));
            ul.Add(new ListItem(A5, font6));
            ul.SetListSymbol("\u2022");
            ul.IndentationLeft = 30f;

            // get path to temporary file
            string fileName = "ParentLunchInformationLetter.pdf";

            // create the document
            Document doc = new Document(PageSize.LETTER);
            // Unique temp file per request; it is deleted again right after streaming.
            string filePath = Path.GetTempFileName();

            // get a PdfWriter and open the document
            FileStream mfs = new FileStream(filePath, FileMode.Create);
            // Binds the document to the temp-file stream; Open below must follow before any Add.
            PdfWriter writer = PdfWriter.GetInstance(doc, mfs);
            doc.Open();

            // Both headings use 12-point bold and are centered.
            Paragraph doc_head2_ignoreletter = new Paragraph(doc_head1, font1_Bold);
            doc_head2_ignoreletter.Alignment = Element.ALIGN_CENTER;
            doc_head2_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_ignoreletter);
            Paragraph para2_ignoreletter = new Paragraph(doc_head2, font1_Bold);
            para2_ignoreletter.Alignment = Element.ALIGN_CENTER;
            para2_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para2_ignoreletter);

            // start of paragraph 2: addressee
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // The salutation is bold here, unlike the fixed layout.
            Paragraph doc_head2_1_ignoreletter = new Paragraph(dearParentGuardian, font2_Bold);
            doc_head2_1_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_1_ignoreletter);
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // start of paragraph 3: body
            if (reducedPricesSame && regularPricesSame )
            {
                // Both price sets are uniform: one paragraph quotes the regular prices, the
                // reduced prices and the application link, with no table.
                Paragraph doc_paragraph3_pricing = new Paragraph(Sentence1, font4);
                doc_paragraph3_pricing.MultipliedLeading = fltLetterFontMultiLeading;
                // Sentence2 stands out in the underline font between the plain price sentences.
                Chunk doc_paragraph3_pricing_A = new Chunk(Sentence2, font5_BoldIt);
                doc_paragraph3_pricing.Add(doc_paragraph3_pricing_A);
                Chunk Sentence2_cunk = new Chunk(Sentence3, font4);
                doc_paragraph3_pricing.Add(Sentence2_cunk);
                Chunk Sentence6_cunk = new Chunk(Sentence5, font4);
                doc_paragraph3_pricing.Add(Sentence6_cunk);
                // The link chunk ends the paragraph, so the printed URL follows "complete an
                // application at:".
                doc_paragraph3_pricing.Add(BackMenuLink);
                doc_paragraph3_pricing.MultipliedLeading = fltLetterFontMultiLeading;
                doc.Add(doc_paragraph3_pricing);
            }
            else if (regularPricesSame && !reducedPricesSame)
            {
                // regular pricing is the same but not reduced pricing
                Paragraph doc_paragraph3_pricing = new Paragraph(Sentence1, font4);
                // Regular prices are uniform but reduced prices vary: the paragraph quotes the
                // regular prices and refers to a reduced-price table built below.
                doc_paragraph3_pricing.MultipliedLeading = fltLetterFontMultiLeading;
                Chunk doc_paragraph3_pricing_A = new Chunk(Sentence2, font5_BoldIt);
                doc_paragraph3_pricing.Add(doc_paragraph3_pricing_A);
                Chunk Sentence4_cunk = new Chunk(Sentence4, font4);
                doc_paragraph3_pricing.Add(Sentence4_cunk);
                Chunk Sentence5_cunk = new Chunk(Sentence5, font4);
                doc_paragraph3_pricing.Add(Sentence5_cunk);
                doc_paragraph3_pricing.Add(BackMenuLink);
                doc_paragraph3_pricing.MultipliedLeading = fltLetterFontMultiLeading;
                doc.Add(doc_paragraph3_pricing);
                doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

                // Three columns per row: group, reduced breakfast, reduced lunch.
                PdfPTable table_pricing = new PdfPTable(3);

                PdfPCell cell = new PdfPCell(new Phrase("Group", font6));
                PdfPCell cell2 = new PdfPCell(new Phrase("Reduced Breakfast Price", font6));
                cell2.HorizontalAlignment = 1;
                PdfPCell cell3 = new PdfPCell(new Phrase("Reduced Lunch Price", font6));
                cell3.HorizontalAlignment = 1;
                table_pricing.AddCell(cell);
                table_pricing.AddCell(cell2);
                table_pricing.AddCell(cell3);

                // One table row per pricing group. The three cells must be added per iteration so
                // the table stays aligned.
                foreach (DataRow r in pricingGroups.Rows)
                {
                    PdfPCell cell4 = new PdfPCell(new Phrase(r["GroupDescription"].ToString(), font6));
                    cell4.HorizontalAlignment = 1;
                    table_pricing.AddCell(cell4);

                    // DataTable.Select filter string: breakfast (MealTimeID 0), reduced (MealID 1)
                    // for this group. The code reads MealTimeID 0/1 as breakfast/lunch and MealID
                    // 0/1 as regular/reduced in every query and filter.
                    string breakfastStuCost = "MealTimeID = 0 AND MealID = 1 AND GroupDescription = '" + r["GroupDescription"].ToString() + "'";
                    // When several rows match, the last one wins. When none match, the value left
                    // from the previous group, or from the uniform-price check for the first
                    // group, is printed.
                    foreach (DataRow dr in pricingGroupCosts.Select(breakfastStuCost))
                    {
                        // StuCost is divided by 100 before formatting, e.g. a stored 145 prints as
                        // "1.45".
                        reducedBreakfastCost = Convert.ToDouble(dr["StuCost"]) / 100;
                    }

                    // Same lookup for reduced lunch (MealTimeID 1, MealID 1) in this group.
                    string lunchStuCost = "MealTimeID = 1 AND MealID = 1 AND GroupDescription = '" + r["GroupDescription"].ToString() + "'";
                    foreach (DataRow dr in pricingGroupCosts.Select(lunchStuCost))
                    {
                        reducedLunchCost = Convert.ToDouble(dr["StuCost"]) / 100;
                    }

                    // Both values print with two decimals, centered.
                    PdfPCell cell5 = new PdfPCell(new Phrase(reducedBreakfastCost.ToString("0.00"), font6));
                    cell5.HorizontalAlignment = 1;
                    PdfPCell cell6 = new PdfPCell(new Phrase(reducedLunchCost.ToString("0.00"), font6));
                    cell6.HorizontalAlignment = 1;
                    table_pricing.AddCell(cell5);
                    table_pricing.AddCell(cell6);
                }

                doc.Add(table_pricing);
            }
            else
            {
                // Regular prices vary, whatever the reduced prices do. These start from the
                // helper's values and are overwritten per group when a matching row exists.
                Double breakfastCost = beginningBreakfastCost;
                Double lunchCost = beginningLunchCost;
                // regular pricing is not the same, or neither pricing is the same.
                Paragraph doc_paragraph3_pricing = new Paragraph(Sentence1MySQL, font4);
                doc_paragraph3_pricing.MultipliedLeading = fltLetterFontMultiLeading;
                Chunk doc_paragraph3_pricing_A = new Chunk(Sentence2, font5_BoldIt);
                doc_paragraph3_pricing.Add(doc_paragraph3_pricing_A);
                Chunk Sentence4_cunk = new Chunk(Sentence4, font4);
                doc_paragraph3_pricing.Add(Sentence4_cunk);
                Chunk Sentence5_cunk = new Chunk(Sentence5, font4);
                doc_paragraph3_pricing.Add(Sentence5_cunk);
                doc_paragraph3_pricing.Add(BackMenuLink);
                doc_paragraph3_pricing.MultipliedLeading = fltLetterFontMultiLeading;
                doc.Add(doc_paragraph3_pricing);
                doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

                // Five columns: group, regular breakfast, regular lunch, reduced breakfast,
                // reduced lunch.
                PdfPTable table_pricing = new PdfPTable(5);

                PdfPCell cell = new PdfPCell(new Phrase("Group", font6));
                PdfPCell cell2 = new PdfPCell(new Phrase("Breakfast Price", font6));
                cell2.HorizontalAlignment = 1;
                PdfPCell cell3 = new PdfPCell(new Phrase("Lunch Price", font6));
                cell3.HorizontalAlignment = 1;
                PdfPCell cell4 = new PdfPCell(new Phrase("Reduced Breakfast Price", font6));
                cell4.HorizontalAlignment = 1;
                PdfPCell cell5 = new PdfPCell(new Phrase("Reduced Lunch Price", font6));
                cell5.HorizontalAlignment = 1;
                table_pricing.AddCell(cell);
                table_pricing.AddCell(cell2);
                table_pricing.AddCell(cell3);
                table_pricing.AddCell(cell4);
                table_pricing.AddCell(cell5);

                // One row of five cells per pricing group, in the order LoadPricingGroups returned
                // them.
                foreach (DataRow r in pricingGroups.Rows)
                {
                    PdfPCell cell6 = new PdfPCell(new Phrase(r["GroupDescription"].ToString(), font6));
                    cell6.HorizontalAlignment = 1;
                    table_pricing.AddCell(cell6);

                    // Regular breakfast for this group (MealTimeID 0, MealID 0); the last match
                    // wins, and with no match the prior value is kept.
                    string regularBreakfastCost = "MealTimeID = 0 AND MealID = 0 AND GroupDescription = '" + r["GroupDescription"].ToString() + "'";
                    foreach (DataRow dr in pricingGroupCosts.Select(regularBreakfastCost))
                    {
                        breakfastCost = Convert.ToDouble(dr["StuCost"]) / 100;
                    }

                    // Regular lunch for this group (MealTimeID 1, MealID 0).
                    string regularLunchCost = "MealTimeID = 1 AND MealID = 0 AND GroupDescription = '" + r["GroupDescription"].ToString() + "'";
                    foreach (DataRow dr in pricingGroupCosts.Select(regularLunchCost))
                    {
                        lunchCost = Convert.ToDouble(dr["StuCost"]) / 100;
                    }

                    // Reduced breakfast for this group (MealTimeID 0, MealID 1).
                    string reducedBreakfastStuCost = "MealTimeID = 0 AND MealID = 1 AND GroupDescription = '" + r["GroupDescription"].ToString() + "'";
                    foreach (DataRow dr in pricingGroupCosts.Select(reducedBreakfastStuCost))
                    {
                        reducedBreakfastCost = Convert.ToDouble(dr["StuCost"]) / 100;
                    }

                    // Reduced lunch for this group (MealTimeID 1, MealID 1).
                    string reducedLunchStuCost = "MealTimeID = 1 AND MealID = 1 AND GroupDescription = '" + r["GroupDescription"].ToString() + "'";
                    foreach (DataRow dr in pricingGroupCosts.Select(reducedLunchStuCost))
                    {
                        reducedLunchCost = Convert.ToDouble(dr["StuCost"]) / 100;
                    }

                    // All four prices go through the same divide-by-100 and "0.00" format before
                    // their cells are added in column order.
                    PdfPCell cell7 = new PdfPCell(new Phrase(breakfastCost.ToString("0.00"), font6));
                    cell7.HorizontalAlignment = 1;
                    PdfPCell cell8 = new PdfPCell(new Phrase(lunchCost.ToString("0.00"), font6));
                    cell8.HorizontalAlignment = 1;
                    PdfPCell cell9 = new PdfPCell(new Phrase(reducedBreakfastCost.ToString("0.00"), font6));
                    cell9.HorizontalAlignment = 1;
                    PdfPCell cell10 = new PdfPCell(new Phrase(reducedLunchCost.ToString("0.00"), font6));
                    cell10.HorizontalAlignment = 1;
                    table_pricing.AddCell(cell7);
                    table_pricing.AddCell(cell8);
                    table_pricing.AddCell(cell9);
                    table_pricing.AddCell(cell10);
                }

                doc.Add(table_pricing);
            }

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 6: Sentence6
            Paragraph doc_head2_q1_ignoreletter = new Paragraph(Sentence6, font4);
            doc_head2_q1_ignoreletter.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q1_ignoreletter);
            // start of paragraph 7: Q1 and its answers
            Paragraph doc_head2_q1 = new Paragraph(Q1, font4);
            doc_head2_q1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q1);
            doc.Add(ul);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 8: the income guidelines
            Paragraph para3_1 = new Paragraph(Q2, font7);
            para3_1.Alignment = Element.ALIGN_CENTER;
            para3_1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(para3_1);

            // The same cutoff lookup as the fixed layout, including a possible remote refresh.
            DataTable IncomeGuidelines_dt = CreateIncomeGuidelines();
            
            if (IncomeGuidelines_dt != null)
            {

                // Six columns taken from the DataTable, so the hard-coded headers below must stay
                // in the same order.
                PdfPTable table_income = new PdfPTable(IncomeGuidelines_dt.Columns.Count);

                PdfPCell cell23 = new PdfPCell(new Phrase("Household Size", font6));
                cell23.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table_income.AddCell(cell23);
                PdfPCell cell24 = new PdfPCell(new Phrase("Yearly", font6));
                cell24.HorizontalAlignment = 1;
                table_income.AddCell(cell24);
                PdfPCell cell25 = new PdfPCell(new Phrase("Monthly", font6));
                cell25.HorizontalAlignment = 1;
                table_income.AddCell(cell25);
                PdfPCell cell26 = new PdfPCell(new Phrase("Twice per Month", font6));
                cell26.HorizontalAlignment = 1;
                table_income.AddCell(cell26);
                PdfPCell cell27 = new PdfPCell(new Phrase("Every Two Weeks", font6));
                cell27.HorizontalAlignment = 1;
                table_income.AddCell(cell27);
                PdfPCell cell28 = new PdfPCell(new Phrase("Weekly", font6));
                cell28.HorizontalAlignment = 1;
                table_income.AddCell(cell28);

                // Row-major emission of all nine guideline rows, six cells each.
                for (int rowCnt = 0; rowCnt < IncomeGuidelines_dt.Rows.Count; rowCnt++)
                {
                    for (int colCnt = 0; colCnt < IncomeGuidelines_dt.Columns.Count; colCnt++)
                    {
                        PdfPCell cell29 = new PdfPCell(new Phrase(new Chunk(IncomeGuidelines_dt.Rows[rowCnt][colCnt].ToString(), font6)));
                        cell29.HorizontalAlignment = 1;
                        table_income.AddCell(cell29);
                    }
                }

                doc.Add(table_income);
            }

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // start of paragraph 9: already approved letters
            Paragraph doc_head2_q2 = new Paragraph(AQ2, font4);
            doc_head2_q2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // start of paragraph 10: Q3 and A3
            Paragraph doc_head2_q3 = new Paragraph(Q3, font4);
            doc_head2_q3.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q3);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // start of paragraph 11: Q4
            Paragraph doc_head2_q4 = new Paragraph(Q4, font4);
            doc_head2_q4.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q4);

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 12: Q5 and A5
            Paragraph doc_head2_q5 = new Paragraph(Q5, font4);
            doc_head2_q5.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q5);

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 13: Q6 and A6
            Paragraph doc_head2_q6 = new Paragraph(Q6, font4);
            doc_head2_q6.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q6);

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 14: Q7 and A7
            Paragraph doc_head2_q7 = new Paragraph(Q7, font4);
            doc_head2_q7.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q7);

            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 15: Q8 and A8
            Paragraph doc_head2_q8 = new Paragraph(Q8, font4);
            doc_head2_q8.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q8);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 16: Q9 and A9
            Paragraph doc_head2_q9 = new Paragraph(Q9, font4);
            doc_head2_q9.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q9);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 17: Q10 and A10
            Paragraph doc_head2_q10 = new Paragraph(Q10, font4);
            doc_head2_q10.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q10);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 18: Q11 and A11
            Paragraph doc_head2_q11 = new Paragraph(Q11, font4);
            doc_head2_q11.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q11);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 19: Q12 and A12
            Paragraph doc_head2_q12 = new Paragraph(Q12, font4);
            doc_head2_q12.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q12);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 20: Q13 and A13
            Paragraph doc_head2_q13 = new Paragraph(Q13, font4);
            doc_head2_q13.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q13);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 21: Q14 and A14
            Paragraph doc_head2_q14 = new Paragraph(Q14, font4);
            doc_head2_q14.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q14);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 22: Q15 and A15
            Paragraph doc_head2_q15 = new Paragraph(Q15, font4);
            doc_head2_q15.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q15);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 23: Q16 and A16
            Paragraph doc_head2_q16 = new Paragraph(Q16, font4);
            doc_head2_q16.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q16);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 24: Q17 and A17
            Paragraph doc_head2_q17 = new Paragraph(Q17, font4);
            doc_head2_q17.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q17);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 25: Q18 and A18
            Paragraph doc_head2_q18 = new Paragraph(Q18, font4);
            doc_head2_q18.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q18);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 26: Q19 and A19
            Paragraph doc_head2_q19 = new Paragraph(Q19, font4);
            doc_head2_q19.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q19);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // start of paragraph 27: Q20 and A20
            Paragraph doc_head2_q20 = new Paragraph(Q20, font4);
            doc_head2_q20.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_head2_q20);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 28: Sentence7
            // Contact prompt; the embedded newline puts the details on the next line.
            Paragraph doc_para2_2 = new Paragraph(Sentence7, font4);
            doc_para2_2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para2_2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            // A second spacer in a row leaves a double gap before "Sincerely,".
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 29: Sentence8
            Paragraph doc_para2_3 = new Paragraph(Sentence8, font4);
            doc_para2_3.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para2_3);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 30: Sentence9
            // The signature preference is printed alone, in 11-point font3.
            Paragraph doc_para2_4 = new Paragraph(Sentence9, font3);
            doc_para2_4.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para2_4);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 31: USDA Nondiscrimination Statement
            // USDA statement heading in 11-point bold.
            Paragraph doc_para3_q1 = new Paragraph(Sentence_USDANondiscriminationStatement, font2_Bold);
            doc_para3_q1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q1);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 32: A_USDANondiscriminationStatement
            Paragraph doc_para3_1 = new Paragraph(A_USDANondiscriminationStatement, font3);
            doc_para3_1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_1);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 33: Sentence10_USDANondiscriminationStatement
            Paragraph doc_para3_q2 = new Paragraph(Sentence10_USDANondiscriminationStatement, font3);
            doc_para3_q2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 34: Sentence11_USDANondiscriminationStatement
            // Built empty and filled with three chunks so the clickable form link sits inside the
            // sentence; MultipliedLeading is set before the chunks are added.
            Paragraph doc_para3_q3 = new Paragraph();
            doc_para3_q3.MultipliedLeading = fltLetterFontMultiLeading;
            doc_para3_q3.Add(new Chunk(Sentence11_USDANondiscriminationStatement, font3));
            doc_para3_q3.Add(linkForA_USDANondiscriminationStatement);
            doc_para3_q3.Add(new Chunk(Sentence11p2_USDANondiscriminationStatement, font3));
            doc.Add(doc_para3_q3);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 35: SentenceAddress1_USDANondiscriminationStatement
            // Mail, fax and email options print as consecutive paragraphs with no spacers; the
            // "\n" breaks stack each address.
            Paragraph doc_para3_q5 = new Paragraph(SentenceAddress1_USDANondiscriminationStatement, font3);
            doc_para3_q5.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q5);
            Paragraph doc_para3_q6 = new Paragraph(SentenceAddress2_USDANondiscriminationStatement, font3);
            doc_para3_q6.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q6);
            Paragraph doc_para3_q7 = new Paragraph(SentenceAddress3_USDANondiscriminationStatement, font3);
            doc_para3_q7.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q7);
            Paragraph doc_para3_q8 = new Paragraph(Sentence12_USDANondiscriminationStatement, font3);
            doc_para3_q8.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para3_q8);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 36: Iowa_Non_DiscriminationStatement heading
            // State statement heading, followed by a spacer and its body.
            Paragraph doc_para4_q1 = new Paragraph(Sentence13_Iowa_Non_DiscriminationStatement, font2_Bold);
            doc_para4_q1.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para4_q1);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 37: Iowa_Non_DiscriminationStatement content
            Paragraph doc_para4_q2 = new Paragraph(Sentence14_Iowa_Non_DiscriminationStatement, font3);
            doc_para4_q2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para4_q2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));    // start of paragraph 38: InformationStatement content
            // The first information-statement paragraph is set in bold; the second, after a
            // spacer, is regular.
            Paragraph doc_para5_2 = new Paragraph(Sentence16_InformationStatement, font2_Bold);
            doc_para5_2.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para5_2);
            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));
            Paragraph doc_para5_3 = new Paragraph(Sentence17_InformationStatement, font3);
            doc_para5_3.MultipliedLeading = fltLetterFontMultiLeading;
            doc.Add(doc_para5_3);

            // spacer
            doc.Add(new Paragraph(fltLetterLineSpace, "\n"));

            // Finishes the PDF and closes the temp-file stream, so the file is complete before
            // streaming.
            doc.Close();

            FileInfo objFile = new FileInfo(filePath);
            // send the file to the browser
            //
            HttpContext.Current.Response.Clear();
            // Same attachment header and file name as the fixed layout.
            HttpContext.Current.Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile(objFile.FullName);
            // The file reaches the client before the delete and the response end that follow.
            HttpContext.Current.Response.Flush();
            objFile.Delete();
            HttpContext.Current.Response.End();
        }
    }

    
    // returns true if the regular pricing for breakfast and lunch is the same for all schools,
    // and reports the regular pricing that applies to all schools.
    private bool checkedifRegularPricesAreSameForAll(ref double BreakfastPrice, ref double LunchPrice)
    {
        // retrieve the regular pricing
        bool BreakfastPriceIsSame = false, LunchPriceIsSame = false, PriceIsSame = false;

        // Reads from the same year-specific meal-definition table as the priced layout's join.
        string mealPricesTableName = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");

        // DISTINCT over (MealTimeID, MealID, stuCost) leaves one row per distinct regular
        // breakfast price. One row means every definition of that meal shares one price.
        string regularBreakfastQuery = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM " + mealPricesTableName + " where MealTimeID = 0 AND MealID = 0;";
        string regularlunchQuery = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM " + mealPricesTableName + " where MealTimeID = 1 AND MealID = 0;";

        System.Data.DataTable regularBreakfastdt = DataAccess.RunSqlQuerywithDataTable(regularBreakfastQuery);
        System.Data.DataTable regularLunchdt = DataAccess.RunSqlQuerywithDataTable(regularlunchQuery);

        // Exactly one distinct price counts as uniform. Zero rows (no definitions) or two or more
        // prices leave the flag false and the ref argument untouched.
        if (regularBreakfastdt.Rows.Count == 1)
        {
            BreakfastPriceIsSame = true;
            // The stored price is passed on as-is, without dividing by 100; the caller formats it
            // with two decimals.
            BreakfastPrice = Convert.ToDouble(regularBreakfastdt.Rows[0]["stuCost"].ToString());
        }
        // Lunch is checked independently, so a uniform breakfast price is still written even when
        // lunch varies and the method returns false.
        if (regularLunchdt.Rows.Count == 1)
        {
            LunchPriceIsSame = true;
            LunchPrice = Convert.ToDouble(regularLunchdt.Rows[0]["stuCost"].ToString());
        }

        // True only when both meals are uniform; the caller uses this to choose the
        // single-sentence layout.
        PriceIsSame = (BreakfastPriceIsSame && LunchPriceIsSame);

        return PriceIsSame;
    }

    // returns true if the reduced pricing for breakfast and lunch is the same for all schools,
    // and reports the reduced pricing that applies to all schools.
    private bool checkIfReducedPricesAreSameForAll(ref double reducedBreakfastPrice, ref double reducedLunchPrice)
    {
        // first check to see if the reduced pricing is the same

        // retrieve the reduced pricing
        bool BreakfastPriceIsSame = false, LunchPriceIsSame = false, reducedPriceIsSame = false;

        // Same table as the regular check; only the MealID filter differs.
        string mealPricesTableName = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");

        // MealID 1 selects reduced definitions; DISTINCT again collapses them to one row per
        // distinct price.
        string reducedBreakfastQuery = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM " + mealPricesTableName + " where MealTimeID = 0 AND MealID = 1;";
        string reducedlunchQuery = "SELECT DISTINCT MealTimeID, MealID, stuCost FROM " + mealPricesTableName + " where MealTimeID = 1 AND MealID = 1;";

        System.Data.DataTable reducedBreakfastdt = DataAccess.RunSqlQuerywithDataTable(reducedBreakfastQuery);
        System.Data.DataTable reducedLunchdt = DataAccess.RunSqlQuerywithDataTable(reducedlunchQuery);

        // A single distinct reduced breakfast price counts as uniform and is reported through the
        // ref argument.
        if (reducedBreakfastdt.Rows.Count == 1)
        {
            BreakfastPriceIsSame = true;
            reducedBreakfastPrice = Convert.ToDouble(reducedBreakfastdt.Rows[0]["stuCost"].ToString());
        }
        // Evaluated independently of breakfast, so one ref value can be set while the result is
        // false.
        if (reducedLunchdt.Rows.Count == 1)
        {
            LunchPriceIsSame = true;
            reducedLunchPrice = Convert.ToDouble(reducedLunchdt.Rows[0]["stuCost"].ToString());
        }

        // Both reduced meals must be uniform for a true result.
        reducedPriceIsSame = (BreakfastPriceIsSame && LunchPriceIsSame);

        return reducedPriceIsSame;
    }

    /// <summary>
    /// Returns the district name for the letter body, or a fixed fallback when the district table
    /// is empty.
    /// </summary>
    private string getSchoolDisctict()
    {
        // The query has no filter or ORDER BY, so with several rows the name comes from whichever
        // row the database returns first.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DistrictName From static_district");
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["DistrictName"].ToString();
        }
        else
        {
            // This fallback text is inserted into the letter as-is, in place of the district name.
            return "unknownBuilding";
        }
    }

    /// <summary>
    /// Builds the scheme, host, optional port and application path of the current request, without
    /// a trailing slash, for the application link in the priced layout.
    /// </summary>
    private static string GetSiteRoot(HttpContext context)
   {
        // Ports 80 and 443 (or a missing value) are left out of the URL; any other port is kept,
        // e.g. 8080 becomes ":8080".
        string port = context.Request.ServerVariables["SERVER_PORT"];
        if (port == null || port == "80" || port == "443")
            port = "";
        else
            port = ":" + port;

        // SERVER_PORT_SECURE is "0" on plain connections; null or "0" gives http, anything else
        // https. The protocol choice is independent of the port check.
        string protocol = context.Request.ServerVariables["SERVER_PORT_SECURE"];
        if (protocol == null || protocol == "0")
            protocol = "http://";
        else
            protocol = "https://";

        string sOut = protocol + context.Request.ServerVariables["SERVER_NAME"] +
    port + context.Request.ApplicationPath;

        if (sOut.EndsWith("/"))
            sOut = sOut.Substring(0, sOut.Length - 1);

        if (sOut.EndsWith("/ZENRETIX"))
            sOut = sOut.Substring(0, sOut.Length - 4);

        // Returned without a trailing slash; the letter appends the application page path to it.
        return sOut;
    }
}
