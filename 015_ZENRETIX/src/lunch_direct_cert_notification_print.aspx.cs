/*
 * Builds a direct-certification meal-benefit notice as a PDF and sends it to the browser as a
 * download. Do_lunch_direct_cert_notification_print reads its options from controls under the
 * supplied ContentPlaceHolder and keeps that holder in cph, because
 * RemoveStudentNotDirectCertifiedOnEffectiveDate later reads the date boxes through it. With
 * selection criteria "R" it prints one letter for the students in the page's list box, addressed
 * from labels on the page. Otherwise it queries member students, links them to families, filters
 * by building and by type 10 or 13 lunch transactions in a date range, and prints one letter per
 * family or unlinked student. Wording branches on the first building's state code ("IA", "MN" or
 * any other), and the helpers add titles, a blank additional-children form and the
 * non-discrimination footer.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ColumnText = iTextSharp.text.pdf.ColumnText;

/// <summary>
/// Holds the notice builder and its drawing and filtering helpers. One instance carries the
/// placeholder in cph from the main method to the date filter, so the main method has to assign it
/// before the filter runs.
/// </summary>
public class lunch_direct_cert_notofication_print
{
    /// <summary>
    /// Offset in points above the page bottom where DrawDisclaimerSection starts stacking the
    /// non-discrimination statements for layouts "1" and "3". The statements are drawn upward from
    /// this point, so raising the value moves the whole block up the page.
    /// </summary>
    private float kFedDisclaimerBottom = 16f;
    /// <summary>
    /// Disclaimer start of 239 points, used only with layout "2". That layout prints the mailing
    /// address between 35 and 65 points from the bottom, so the statements begin well above those
    /// lines.
    /// </summary>
    private float kFedDisclaimerWithAddressBottom = 140f + 99f;

    /// <summary>
    /// Assigned at the start of the main method and read again by
    /// RemoveStudentNotDirectCertifiedOnEffectiveDate to find the from and to date boxes. If that
    /// helper ran before this field was set, the FindControl call would hit a null reference.
    /// </summary>
    public ContentPlaceHolder cph;

    /// <summary>
    /// Builds and sends the whole PDF in one request. Controls are found by ID under incph and cast
    /// directly, so each control read on the chosen path must exist with the expected type. Both
    /// paths end either by writing the temp file to the response and calling Response.End, or by
    /// registering a browser alert and returning without a download.
    /// </summary>
    public void Do_lunch_direct_cert_notification_print( ContentPlaceHolder incph )
    {
        // Fixed letter texts. Strings starting aia_ are printed as chunks in the IA paragraphs,
        // except aia_sso_common_boilerplate, which is put in front of the custom message printed
        // by the generic branch. The mn_ strings are printed only in MN branches, although the
        // criteria sentences are also chosen by the waiver scans for every state. Trailing spaces
        // matter because chunks are joined with no separator.
        string aia_common_app_string  = "This year all students will receive free lunch through the Seamless Summer Option federal program. However, your child(ren) have been approved in one or more other ways for free meals because one or more of your children were directly certified. ";
        string aia_applicable_paid_app_string = "This year all students will be receiving free meals due to the school's participation in the Seamless Summer Option (SSO) federal program. However, your child(ren) have been approved in one or more other ways for reduced price meals because one or more of your children were directly certified. ";
        string aia_sso_string = "Again this year all students will be receiving free meals through the school's involvement in the SSO program. ";
        string aia_free_string = "Your child(ren) have been approved for free meals because one or more of your children were directly certified.  ";
        string aia_paid_string = "Your child(ren) have been approved for reduced price meals because one or more of your children were directly certified.  ";
        // Appended in normal weight after the bold reduced-price sentence, in both the SSO and the
        // non-SSO reduced-price IA letters.
        string aia_income_string = "Your household income as reported to Iowa HHS was within the reduced price eligibility limits.  See the income guidelines which were in the Information Letter you received and if you feel you would qualify for free meal benefits, complete an application for free and reduced price meals.  ";
        string aia_fed_privacy_string = "Federal law allows us to receive information about your family's participation in Supplemental Nutrition Assistance Program (SNAP), Family Investment Program (FIP) or a few specific Medicaid programs to determine meal eligibility.  No other information about your family has been shared.  ";
        string aia_direct_cert_string = "Your child(ren) listed will get meal benefits automatically. ";
        string aia_no_further_app_string = "  No further application is necessary.  ";
        // Closing chunk of the second IA paragraph, in normal weight after the bold
        // no-further-application sentence.
        string aia_opting_out_string = "If there are additional students in your household, you must notify the school, as meal benefits may extend to them.  If you do NOT want your child(ren) to receive these automatic meal benefits, you must inform us.  Fill in the information on the next page of this form and return this form to the school within ten calendar days of the date on this letter if you DO NOT want your child(ren) to get free or reduced price meals.";
        string aia_snap_string = "You may be eligible for Food Assistance.";
        string aia_snap_details_string = "The Supplemental Nutrition Assistance Program (SNAP), is a program to help buy food for good health. If you want information or you want to apply, call 1-877-347-5678 or visit https://www.iowa.gov/how-do-i-apply-food-assistance. ";
        // General MN opening, used when the letter is neither in the SSO year nor waived.
        string mn_common_app_string = "The School Nutrition Programs office has approved your child(ren) listed below for free or reduced-price school meals. This approval is based on Ralsavio Family Investment Program (MFIP), Supplemental Nutrition Assistance Program (SNAP), Medicaid, or Food Distribution Program on Indian Reservations (FDPIR) data provided to the school district by the Ralsavio Department of Education. It is not necessary for you to complete an Application for Educational Benefits or to contact us to receive free or reduced-price school meals for the child(ren) listed below. ";
        // MN check-box line, printed only in non-waived MN letters right after the opening
        // paragraph.
        string mn_check_app_string = "Approved for Free or Reduced-price School Meals: (____ Check if additional children listed on back of page): ";
        // Printed first in the closing of non-waived MN letters, followed by the
        // unlisted-household-members text.
        string mn_reduced_price_string = "Note: If the benefit above is reduced-price and your income has decreased or your household size has increased since your application to Medicaid, you may submit an Application for Educational Benefits with your current income. Your child(ren)’s reduced-price eligibility will continue unless an application is submitted and determined to be eligible for free meals. Per Minn. Stat. § 124D.111, subd. 1a; State funds are provided to schools for reduced-price school meals, so all students who are approved for either free or reduced-price school meals will receive school meals at no charge. ";
        string mn_house_members_not_listed_string = "Certification for free or reduced-price school meals is based on participation in the programs named above. If you have any students in your household who are not listed above who attend our school district, those students will also qualify for the same benefit once you identify them to our office. To receive free or reduced-price school meals for any students in your household who are not listed above, you must send us this letter (or a copy) with the following information written in: Full name of each additional student in your household, the school they attend, head of household’s signature and date. ";
        // Opening for waived MN letters, followed by the bold sentence saying the benefit does not
        // extend to other students.
        string mn_foster_common_app_string = "The School Nutrition Programs office has approved your child(ren) listed below for free school meals. This approval is based on data provided to the school district. It is not necessary for you to complete an Application for Educational Benefits or to contact us to receive free school meals for the child(ren) listed below. ";
        string mn_foster_qualify_app_string = "Free meal benefits cannot be extended to other students in the household based on the criteria below. ";
        string mn_foster_criteria_app_string = "Certification for free school meals is based on: ";
        // The four criteria sentences below are what a waived MN letter prints as its basis;
        // runaway and homeless share the same sentence.
        string mn_foster_care_string = "Foster care status.";
        string mn_migrant_string = "Migrant identification.";
        string mn_homeless_string = "Criteria met for the McKinney-Vento Homeless Assistance Act or participation in a program under the Runaway and Homeless Youth Act (RHYA).";
        string mn_head_start_string = "Enrollment in Head Start.";
        // Privacy and contact texts are printed in the closing of every MN letter, waived or not.
        string mn_foster_privacy_string = "This information may also be shared with the Ralsavio Department of Human Services (DHS) for the purpose of outreach for Ralsavio Health Care Programs that your child(ren) may qualify for, unless you tell us not to share your information with DHS.";
        string mn_foster_contact_string = "Please contact us if you feel that your child(ren) have been incorrectly certified for free or reduced-price school meals, if you do not want to receive free or reduced-price school meals, or if you do not want your information to be shared with DHS.";
        // Closing line for states other than IA and MN, printed bold and underlined.
        string usda_non_listed_children_string = "If you have questions or if one or more of your children are not listed above, CONTACT YOUR CHILDREN'S SCHOOL.";
        // MN opening used when the SSO checkbox is set and the school-year label matches; it takes
        // precedence over the waived and general openings.
        string mn_common_sso_string = "This year all students will receive free lunch through the Seamless Summer Option federal program. However, your child(ren) listed below have been approved in one or more other ways for free school meals.  This approval is based on Ralsavio Family Investment Program (MFIP), Supplemental Nutrition Assistance Program (SNAP) or foster care system data provided to the school district by the Ralsavio Department of Education. It is not necessary for you to complete an Application for Educational Benefits or to contact us to receive free school meals for the children listed below.";
        // Put in front of the custom notice text only in the SSO year; the combined text is
        // printed only by the branch for states other than IA and MN.
        string aia_sso_common_boilerplate = "Your children will receive school meals at no charge to you because our school has chosen to use a waiver from the United States Department of Agriculture (USDA) that allows us to operate the Seamless Summer Option (SSO) through the end of the 2021-22 school year. However, Applications for Educational Benefits were requested to determine if your children are eligible for other benefits, such as reduced fees (if you provide consent) and any form of Electronic Benefit Transfer (EBT) benefits, and to determine state education funding at public schools.";

        // State code of the building at index 0; it chooses every wording branch in this method,
        // and values other than "IA" and "MN" fall to the generic letter.
        string school_state = Lic_Specs.GetABuildingSpecsByIndex( 0 ).lic_State;

        // Passed to the building lookup, the preference loads and DrawDisclaimerSection; the plain
        // queries below go through DataAccess instead of this connection.
        MySqlConnection myConnection = new MySqlConnection( DataAccess.ConnectionString() );
        // Read with ToString, so a session without currentSQLYear throws here before any output is
        // produced. The same year string is passed to DrawDisclaimerSection for its own building
        // lookup.
        string yearXXYY = HttpContext.Current.Session[ "currentSQLYear" ].ToString();
        Convert.ToInt16( Lic_Specs_thread_safe.GetBuildings( yearXXYY, myConnection ).Rows[ 0 ][ "BuildingClientNumber" ] );

        // Must be stored before RemoveStudentNotDirectCertifiedOnEffectiveDate runs, since that
        // helper reads the date boxes through this field rather than through a parameter.
        this.cph = incph;

        CurrentUserSettings.GetCurrentUserPriv( ( int )PrivLunch._DistrictLunchManager );

        // Per-year table names for students, lunch status and buildings come from
        // GetAYearTablename; the transaction tables follow below.
        string n_StTableName = SqlTableDefinitions.GetAYearTablename( "Students" );
        string n_StudentLunchTableName = SqlTableDefinitions.GetAYearTablename( "StudentLunch" );
        string n_static_buildings = SqlTableDefinitions.GetAYearTablename( "static_buildings" );
        // Contact and student-contact link tables are used under fixed names rather than through
        // GetAYearTablename.
        string n_contacts = "Contacts";
        string n_studentxcontact = "StuContactRef";
        // Transactions carry the type 10 or 13 codes and the dates used for filtering; detail rows
        // carry the program flags and are joined to transactions by DetailID.
        string n_LunchTransTableName = SqlTableDefinitions.GetAYearTablename( "StudentLunchTransactions" );
        string n_DetailTableName = SqlTableDefinitions.GetAYearTablename( "StudentLunchTransactionsDetail" );

        // SSO information
        int schoolSpecsYear = Convert.ToInt32( HttpContext.Current.Session[ "schoolSpecsYear" ] );
        // School-year label built from the session year: a value N becomes "N-(N+1)".
        // Convert.ToInt32 of a missing session value gives 0, yielding "0-1". The label is printed
        // in each letter header and compared with a fixed literal to switch on the SSO wording.
        string SPid = schoolSpecsYear + "-" + ( schoolSpecsYear + 1 );
        // The SSO checkbox. Its Checked state only matters together with the school-year
        // comparison, and each SSO test below repeats both conditions rather than storing the
        // combined result.
        CheckBox cbSeamless = ( CheckBox )( cph.FindControl( "cb_summer_seamless_option" ) );

        // Batch sort choice: "N" by contact name, "G" by the family's lowest grade, "A" by
        // advisor; any other value leaves rows in the order they were built.
        string sortby = ( ( RadioButtonList )( cph.FindControl( "rbl_sort" ) ) ).SelectedValue;
        // Layout choice. "1" is a full-page letter, with MN adding an address page and IA
        // appending the refusal form; "2" is a full-page letter with the mailing address printed
        // low on the page; "3" places each letter in the top or bottom half of the page by counter
        // parity.
        string form_height = ( ( RadioButtonList )( cph.FindControl( "rbl_form_height" ) ) ).SelectedValue;

        // "R" prints a single letter for the students in the list box; any other value runs the
        // batch path over member students.
        string selection_criteria = ( ( DropDownList )( cph.FindControl( "ddl_selection_criteria" ) ) ).SelectedValue;
        // Building filter for the batch path. "000" keeps all buildings; any other value is parsed
        // as an integer and compared with each family's building.
        string selected_building = ( ( DropDownList )( cph.FindControl( "ddl_building" ) ) ).SelectedValue;
        // Staff-entered text, printed as the body paragraph only in letters for states other than
        // IA and MN.
        string aia_lunch_notice_message = ( ( TextBox )( cph.FindControl( "txt_lunch_notice_message" ) ) ).Text;
        // SSO wording is tied to one school year: the checkbox and an exact label match are both
        // required before the boilerplate is prefixed.
        if ( cbSeamless.Checked && SPid == "2021-2022")
        {
            aia_lunch_notice_message = aia_sso_common_boilerplate + aia_lunch_notice_message;
        }

        // The official's name and phone appear in the IA appeal text and as signature lines in
        // non-MN letters; MN prints them with the email in its Send to and Call or Email lines.
        string eligibility_official = ( ( TextBox )( cph.FindControl( "txt_eligibility_official" ) ) ).Text;
        string eligibility_official_phone = ( ( TextBox )( cph.FindControl( "txt_phone2" ) ) ).Text;
        string eligibility_official_email = ( ( TextBox )( cph.FindControl( "txt_eligibility_official_email" ) ) ).Text;

        // The hearing deadline is today plus ten days, formatted as zero-padded two-digit month,
        // day and year, and is computed once for the whole run.
        DateTime aia_ten = DateTime.Today;
        DateTime temp;
        temp = aia_ten.AddDays( 10 );
        string aia_ten_str = temp.ToString("MM/dd/yy");
        // Appeal paragraph, printed only in IA letters, where it is followed by the official's
        // name and phone and the hearing address lines.
        string aia_appeal_msg = "If you disagree with this decision, you may discuss it with " + eligibility_official + " at " + eligibility_official_phone + ". You also have the right to a fair hearing. If you request a hearing by " + aia_ten_str + ", your students will continue to receive free or reduced price meals until the decision of the hearing official is made. If you wish to review the decision further, you have a right to a fair hearing. This can be done by calling or writing the following official:";
        int hearing_blg = -1;
        int iYear = Convert.ToInt32( "2022" );
        // Hearing address and city line come from stored preferences by key, with building -1 and
        // an empty string as the default when a key is unset; both print under the official's
        // phone in IA letters.
        string hearing_address = Common_thread_safe.LoadKeyValueFromPreference( iYear, hearing_blg, "Master_EligNotLtr_EligAddr", "", myConnection );
        string hearing_csz = Common_thread_safe.LoadKeyValueFromPreference( iYear, hearing_blg, "Master_EligNotLtr_EligCSZ", "", myConnection );

        // MN needs a different report
        if ( selection_criteria == "R" )
        {
            // The single-letter path takes its recipient from labels already filled on the page,
            // not from the database: the contact name for the greeting, and the send-to name,
            // address, second address line and city-state-zip for the MN address page and the
            // layout "2" address block.
            string aia_contact_name = ( ( Label )( cph.FindControl( "lbl_contact_data" ) ) ).Text;
            string aia_sendto_name = ( ( Label )( cph.FindControl( "lbl_address_data" ) ) ).Text;
            string aia_sendto_address = ( ( Label )( cph.FindControl( "lbl_address2_data" ) ) ).Text;
            string aia_sendto_csz = ( ( Label )( cph.FindControl( "lbl_CSZ_data" ) ) ).Text;

            // Each item value is a StuRefNum. The list order matters, because the first listed
            // student with a qualifying transaction decides free or reduced wording for the whole
            // letter.
            ListBox lbox_results = ( ListBox )( cph.FindControl( "lbox_students" ) );
            string this_district_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // City, state and zip of the current building, separated by one and then two spaces,
            // printed after the district name in the header line.
            string temp_str = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
            // Mailing date as month, day and four-digit year joined by slashes with no zero
            // padding, right-aligned at the top of the letter.
            string mailing_date = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
            string letter_greeting = "Dear ";

            // GetTempFileName creates an empty file and FileMode.Create truncates and reuses it.
            // The PDF is written there and sent from there; document.Close also closes this
            // stream, which is the writer's default behaviour.
            string tempFileName = Path.GetTempFileName();
            FileStream fileStream = new FileStream( tempFileName, FileMode.Create );

            string pdfFileName = "DirectCertificationNotification.pdf";

            // Letter counter for half-page placement. This path prints one letter and does not
            // change it, so layout "3" places the letter in the top half and takes the even-index
            // footer.
            int current_index = 0;

            // Create the pdf file
            iTextSharp.text.Document document = new iTextSharp.text.Document( PageSize.LETTER );
            // Binds the document to the temp stream; document.Open has to follow before any
            // content is added or any page is turned.
            PdfWriter writer = PdfWriter.GetInstance( document, fileStream );

            document.Open();

            // Raw content layer: rules, absolutely positioned address text and imported template
            // pages are drawn here at fixed coordinates, outside the column flow.
            PdfContentByte cb = writer.DirectContent;
            // LETTER is 612 by 792 points, so GetBottom(n) is n, GetTop(n) is 792 minus n,
            // GetRight(n) is 612 minus n and GetLeft(n) is n in all coordinates below.
            iTextSharp.text.Rectangle psize = document.PageSize;

            float pixel_offset = 10;        // Pixels per line for FONTS
            float nudge = 1.1f * pixel_offset;     // For some reason, pixels sometimes don't translate to the $%!? external line spacings correctly. 
            // Leading factor: with the 10-point font, lines sit 11 points apart. The same 1.1 is
            // set on each body paragraph.
            float multiple = 1.1f;

            // All body text uses 10-point Times Roman in three weights.
            iTextSharp.text.Font font_normal = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.NORMAL );
            iTextSharp.text.Font font_bold = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.BOLD );
            // Bold plus underline, used for the emphasised sentences and the closing
            // contact-the-school line.
            iTextSharp.text.Font font_oblique = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE );
            iTextSharp.text.Paragraph para;
            iTextSharp.text.Paragraph para_line1;
            iTextSharp.text.Paragraph para_detail;

            // The letter body flows in a ColumnText bounded by a rectangle with 30-point side
            // margins, from x 30 to 582. In layout "3" an even counter gives the top half, from
            // 461 to 762 points, and an odd one the bottom half, from 65 to 366. Other layouts use
            // 65 to 762.
            ColumnText canvas = new ColumnText( cb );
            if ( form_height == "3" )
            {
                if ( current_index % 2 == 1 )
                {
                    canvas.SetSimpleColumn( 30, psize.GetBottom( 65 ), psize.GetRight( 30 ), psize.GetTop( psize.Height / 2 + 30 ) );
                }
                else
                {
                    canvas.SetSimpleColumn( 30, psize.GetBottom( psize.Height / 2 + 65 ), psize.GetRight( 30 ), psize.GetTop( 30 ) );
                }
            }
            else
            {
                canvas.SetSimpleColumn( 30, psize.GetBottom( 65 ), psize.GetRight( 30 ), psize.GetTop( 30 ) );
            }

            // Alignment 2 is right-aligned in iText, 0 is left and 1 is centred, so the date sits
            // at the upper right.
            para = new iTextSharp.text.Paragraph( mailing_date, font_normal );
            para.Alignment = 2;
            para.MultipliedLeading = multiple;
            canvas.AddElement( para );

            // Header line: district name, its city-state-zip and the school-year label, separated
            // by runs of ten spaces.
            para = new iTextSharp.text.Paragraph( this_district_name + "          " + temp_str + "          " + SPid, font_normal );
            para.Alignment = 0;
            para.MultipliedLeading = multiple;
            canvas.AddElement( para );

            // Spacer paragraph holding one newline with a leading equal to nudge, 11 points. The
            // same spacer separates the sections throughout the letter.
            canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            // Title lines depend on the state code; Draw_Letter_Title adds one centred line, or
            // two for MN.
            Draw_Letter_Title( canvas, school_state );
            canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

            // The greeting uses the contact label text exactly as shown on the page, after "Dear
            // ".
            para_line1 = new iTextSharp.text.Paragraph( letter_greeting + aia_contact_name, font_normal );
            para_line1.Alignment = 0;
            para_line1.MultipliedLeading = multiple;
            canvas.AddElement( para_line1 );

            canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

            // The to-date box is the inclusive upper bound on which transactions count;
            // ReformatDateForMySQL converts it to the form the query text expects.
            string sqlDate = ( ( TextBox )( cph.FindControl( "txt_to_date" ) ) ).Text;
            sqlDate = Common_thread_safe.ReformatDateForMySQL( sqlDate );

            string fileDate = string.Empty;
            bool isWaived = false;
            //Determine if TransactionType should be R or F
            for ( int i = 0; i < lbox_results.Items.Count; i++ )
            {
                string tmpStuRefNum = lbox_results.Items[ i ].Value;
                // Fetches the newest non-deleted type 10 or 13 transaction dated on or before the
                // to date for this student. Both values are escaped before being placed in quotes,
                // and a null date becomes an empty string.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable( "SELECT slt.TransactionType FROM " + n_LunchTransTableName + " slt WHERE slt.IsBeenDeleted = 0 AND slt.TransactionType IN (10,13) AND TransactionDate <= '" + MySqlHelper.EscapeString( sqlDate ?? "" ) + "' AND slt.StuRefNum = '" + MySqlHelper.EscapeString( tmpStuRefNum ) + "' ORDER BY TransactionDate DESC LIMIT 1;"
                );

                // The first listed student with such a transaction decides the whole letter: type
                // 13 gives "R", anything else "F". Example: if the first student has none and the
                // second's newest is 13, fileDate is "R", and later students are not checked.
                if ( dt.Rows.Count > 0 )
                {
                    fileDate = ( dt.Rows[ 0 ][ "TransactionType" ].ToString() == "13" ) ? "R" : "F";
                    break;
                }
            }

            DataTable dt_temp = new DataTable();

            // An empty fileDate means no listed student matched, or the list was empty, so the
            // letter is abandoned with a browser alert.
            if ( fileDate.Length <= 0 )
            {
                ScriptManager.RegisterClientScriptBlock( ( Control )cph, typeof( ContentPlaceHolder ), "NoMatchScript", "<script language='javascript'>alert('No students listed were Directly Certified." + "'); </script>", false );
                // iText will not close a document with no content, so a single dot paragraph is
                // added before Close. The temp file is then deleted and no download is sent.
                document.Add( new iTextSharp.text.Paragraph( nudge, "." ) );
                document.Close();
                FileInfo tempFile = new FileInfo( tempFileName );
                tempFile.Delete();
                return;
            }

            // MN letters need each student's program and benefit, so the listed students are
            // loaded in one query. The list is not empty here, since an empty list leaves fileDate
            // empty and returns above.
            if ( school_state == "MN" )
            {
                // Builds a comma-separated list of escaped, single-quoted StuRefNums for the IN
                // clause. Two items give 'a', 'b', with a comma only between items.
                string students = "";
                for ( int i = 0; i < lbox_results.Items.Count; i++ )
                {
                    if ( students != "" )
                    {
                        students = students + ", '" + MySqlHelper.EscapeString( lbox_results.Items[ i ].Value.ToString() ) + "'";
                    }
                    else
                    {
                        students = "'" + MySqlHelper.EscapeString( lbox_results.Items[ i ].Value.ToString() ) + "'";
                    }
                }

                // For each listed student this joins only the latest non-deleted type 10 or 13
                // transaction by UpDateDate, then its detail flags, building and lunch status.
                // Grade 98 forces LunchStatus to 'A'. DISTINCT drops identical result rows.
                DataTable dtTemp = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT s.FirstName, s.LastName, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName, (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus, s.DbBuildingNumber, b.BuildingName, sltd.SNAP, sltd.SNAPLetterMethod, sltd.TANF, sltd.Medicaid, sltd.FDPIR, sltd.HeadStart, sltd.EarlyStart, sltd.Migrant, sltd.Runaway, sltd.Homeless, sltd.FosterChild, sltd.Other, sltd.ApprovedBasedOnIncomeAndOrHouseholdSize FROM " + n_StTableName + " s " +
                    "JOIN " + n_LunchTransTableName + " slt ON s.StuRefNum = slt.StuRefNum " +
                    " AND slt.AutoSequenceID = (SELECT AutoSequenceID FROM " + n_LunchTransTableName + " slt0 WHERE slt0.StuRefNum = slt.StuRefNum AND (slt0.TransactionType = 10 OR slt0.transactionType = 13) AND slt0.IsBeenDeleted = 0 ORDER BY slt0.UpDateDate DESC LIMIT 1) " +
                    "LEFT JOIN " + n_static_buildings + " b ON s.DbBuildingNumber = b.BuildingNumber " +
                    "LEFT JOIN " + n_StudentLunchTableName + " sl ON s.StuRefNum = sl.StuRefNum " +
                    "LEFT JOIN " + n_DetailTableName + " sltd ON slt.DetailID = sltd.DetailID " +
                    "WHERE s.StuRefNum IN (" + students + ");" );

                // Display table for the MN student list: Name, Building, Program and Benefit, all
                // held as strings.
                DataColumn column;
                column = new DataColumn();
                column.DataType = System.Type.GetType( "System.String" );
                column.ColumnName = "Name";
                dt_temp.Columns.Add( column );

                column = new DataColumn();
                column.DataType = System.Type.GetType( "System.String" );
                column.ColumnName = "Building";
                dt_temp.Columns.Add( column );

                column = new DataColumn();
                column.DataType = System.Type.GetType( "System.String" );
                column.ColumnName = "Program";
                dt_temp.Columns.Add( column );

                column = new DataColumn();
                column.DataType = System.Type.GetType( "System.String" );
                column.ColumnName = "Benefit";
                dt_temp.Columns.Add( column );

                // One display row per queried student. The first set flag in the order foster,
                // migrant, homeless, runaway, Head Start, SNAP, Medicaid, FDPIR picks the Program
                // text. The first five also set isWaived, which is not reset afterwards, so one
                // such student switches the whole letter to the waived version.
                for ( int i = 0; i < dtTemp.Rows.Count; i++ )
                {
                    DataRow aRow = dt_temp.NewRow();
                    string sProgram;

                    // Flags are compared with the text "True", so a value counts only if it
                    // converts to that string, as a boolean does; any other text counts as not
                    // set.
                    if ( dtTemp.Rows[ i ][ "FosterChild" ].ToString().Equals( "True" ) )
                    {
                        isWaived = true;
                        sProgram = mn_foster_care_string;
                    }
                    else if ( dtTemp.Rows[ i ][ "Migrant" ].ToString().Equals( "True" ) )
                    {
                        isWaived = true;
                        sProgram = mn_migrant_string;
                    }
                    else if ( dtTemp.Rows[ i ][ "Homeless" ].ToString().Equals( "True" ) )
                    {
                        isWaived = true;
                        sProgram = mn_homeless_string;
                    }
                    else if ( dtTemp.Rows[ i ][ "Runaway" ].ToString().Equals( "True" ) )
                    {
                        // Runaway shares the homeless sentence, so both flags print the same
                        // criterion.
                        isWaived = true;
                        sProgram = mn_homeless_string;
                    }
                    else if ( dtTemp.Rows[ i ][ "HeadStart" ].ToString().Equals( "True" ) )
                    {
                        isWaived = true;
                        sProgram = mn_head_start_string;
                    }
                    else if ( dtTemp.Rows[ i ][ "SNAP" ].ToString().Equals( "True" ) )
                    {
                        // SNAP, Medicaid and FDPIR print their short names and leave isWaived
                        // unchanged.
                        sProgram = "SNAP";
                    }
                    else if ( dtTemp.Rows[ i ][ "Medicaid" ].ToString().Equals( "True" ) )
                    {
                        sProgram = "Medicaid";
                    }
                    else if ( dtTemp.Rows[ i ][ "FDPIR" ].ToString().Equals( "True" ) )
                    {
                        sProgram = "FDPIR";
                    }
                    else
                    {
                        sProgram = "";
                    }

                    // Building receives the building number. Benefit receives the raw LunchStatus
                    // code, which is turned into words when the table is drawn.
                    aRow[ "Name" ] = dtTemp.Rows[ i ][ "StudentName" ];
                    aRow[ "Building" ] = dtTemp.Rows[ i ][ "DbBuildingNumber" ];
                    aRow[ "Program" ] = sProgram;
                    aRow[ "Benefit" ] = dtTemp.Rows[ i ][ "LunchStatus" ];

                    dt_temp.Rows.Add( aRow );
                }
            }
            #region Iowa Notice
            // IA body: a bold eligibility sentence chosen by fileDate and the SSO test, then one
            // paragraph of privacy, automatic-benefit, no-application and opt-out text.
            if ( school_state == "IA" )
            {
                iTextSharp.text.Paragraph aia_para_1 = new iTextSharp.text.Paragraph();
                // "F" uses the free-meal text. "R" uses the reduced-price text followed by the
                // income note in normal weight.
                if ( fileDate == "F" )
                {
                    if ( cbSeamless.Checked && SPid == "2021-2022")
                    {
                        aia_para_1.Add( new Chunk( aia_common_app_string, font_bold ) );
                    }
                    else
                    {
                        aia_para_1.Add( new Chunk( aia_free_string, font_bold ) );
                    }
                }
                else
                {
                    if (cbSeamless.Checked && SPid == "2021-2022")
                    {
                        aia_para_1.Add(new Chunk(aia_applicable_paid_app_string, font_bold));
                        aia_para_1.Add(new Chunk(aia_income_string, font_normal));
                        // This blank line is added to the document itself rather than to the
                        // canvas column.
                        document.Add(new iTextSharp.text.Paragraph("\n"));
                    }
                    else
                    {
                        aia_para_1.Add(new Chunk(aia_paid_string, font_bold));
                        aia_para_1.Add(new Chunk(aia_income_string, font_normal));
                        document.Add(new iTextSharp.text.Paragraph("\n"));

                    }
                }
                aia_para_1.Alignment = 0;
                aia_para_1.MultipliedLeading = multiple;
                canvas.AddElement( aia_para_1 );

                iTextSharp.text.Paragraph aia_para_2 = new iTextSharp.text.Paragraph();

                // Chunks keep one paragraph with mixed fonts; the SSO sentence is inserted before
                // the automatic-benefit sentence only in the SSO year.
                aia_para_2.Add( new Chunk( aia_fed_privacy_string, font_normal ) );
                if (cbSeamless.Checked && SPid == "2021-2022")
                {
                    aia_para_2.Add(new Chunk(aia_sso_string, font_oblique));
                }
                ( aia_para_2 ).Add( new Chunk( aia_direct_cert_string, font_oblique ) );
                ( aia_para_2 ).Add( new Chunk( aia_no_further_app_string, font_bold ) );
                ( aia_para_2 ).Add( new Chunk( aia_opting_out_string, font_normal ) );

                aia_para_2.Alignment = 0;
                aia_para_2.MultipliedLeading = multiple;
                canvas.AddElement( aia_para_2 );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            }
            else if ( school_state == "MN" )
            {
                // MN opening: the SSO wording takes precedence over waiver wording. Otherwise a
                // waived letter gets the free-meal text plus the bold note that benefits do not
                // extend to other students, and the rest get the general approval text.
                iTextSharp.text.Paragraph mn_para_1 = new iTextSharp.text.Paragraph();
                if (cbSeamless.Checked && SPid == "2021-2022")
                {
                    mn_para_1.Add(new Chunk(mn_common_sso_string, font_normal));
                }
                else if ( isWaived )
                {
                    ( mn_para_1 ).Add( new Chunk( mn_foster_common_app_string, font_normal ) );
                    ( mn_para_1 ).Add( new Chunk( mn_foster_qualify_app_string, font_bold ) );
                }
                else
                {
                    ( mn_para_1 ).Add( new Chunk( mn_common_app_string, font_normal ) );
                }
                mn_para_1.Alignment = 0;
                mn_para_1.MultipliedLeading = multiple;
                canvas.AddElement( mn_para_1 );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                // Only non-waived MN letters get the check-box line that refers to additional
                // children.
                if ( !isWaived )
                {
                    iTextSharp.text.Paragraph mn_para_2 = new iTextSharp.text.Paragraph( mn_check_app_string, font_normal );
                    mn_para_2.Alignment = 0;
                    mn_para_2.MultipliedLeading = multiple;
                    canvas.AddElement( mn_para_2 );

                    canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                }
            }
            else
            {
                // Generic states print the staff-entered message. KeepTogether asks iText not to
                // split this paragraph.
                para_detail = new iTextSharp.text.Paragraph( aia_lunch_notice_message, font_normal );
                para_detail.Alignment = 0;
                para_detail.MultipliedLeading = multiple;
                para_detail.KeepTogether = true;
                canvas.AddElement( para_detail );
                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            }

            // Name, grade and building table for IA, generic states and waived MN letters;
            // non-waived MN letters get the four-column program table in the else branch.
            if ( school_state != "MN" || isWaived )
            {

                // Ten columns filled by spans of 4, 2 and 4, so each student fills exactly one
                // row, after a header row of the same shape.
                PdfPTable child_table = new PdfPTable( 10 );

                string stuTableName = SqlTableDefinitions.GetAYearTablename( "Students" );

                // table header
                if ( lbox_results.Items.Count > 0 )
                {
                    PdfPCell cell = new PdfPCell( new Phrase( "Child's Name", font_normal ) );
                    cell.Colspan = 4;
                    cell.Border = 0;
                    child_table.AddCell( cell );

                    PdfPCell cell2 = new PdfPCell( new Phrase( "Grade", font_normal ) );
                    cell2.Colspan = 2;
                    cell2.Border = 0;
                    child_table.AddCell( cell2 );

                    PdfPCell cell3 = new PdfPCell( new Phrase( "Building", font_normal ) );
                    cell3.Colspan = 4;
                    cell3.Border = 0;
                    child_table.AddCell( cell3 );
                }

                // table detail
                for ( int j = 0; j < lbox_results.Items.Count; j++ )
                {
                    // Re-reads each listed student's name, grade and building number. The code
                    // reads Rows[0] directly, so the StuRefNum has to exist in the student table.
                    string this_selected_student = lbox_results.Items[ j ].Value;

                    // find the grade
                    DataTable child_dt = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT CONCAT(s.Lastname, ', ', s.FirstName) AS StudentName " +
                        ", s.Grade " +
                        ", s.DbBuildingNumber " +
                        "FROM " + stuTableName + " s " +
                        "WHERE s.StuRefNum = '" + MySqlHelper.EscapeString( this_selected_student ) + "';"
                    );
                    string this_student_name = child_dt.Rows[ 0 ][ "StudentName" ].ToString();
                    string this_student_grade = child_dt.Rows[ 0 ][ "Grade" ].ToString();
                    string this_building = child_dt.Rows[ 0 ][ "DbBuildingNumber" ].ToString();

                    PdfPCell cell = new PdfPCell( new Phrase( this_student_name, font_normal ) );
                    cell.Colspan = 4;
                    cell.Border = 0;
                    child_table.AddCell( cell );

                    PdfPCell cell2 = new PdfPCell( new Phrase( this_student_grade, font_normal ) );
                    cell2.Colspan = 2;
                    cell2.Border = 0;
                    child_table.AddCell( cell2 );

                    PdfPCell cell3 = new PdfPCell( new Phrase( this_building, font_normal ) );
                    cell3.Colspan = 4;
                    cell3.Border = 0;
                    child_table.AddCell( cell3 );
                }

                canvas.AddElement( child_table );
                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

            }
            else
            {
                // Sixteen columns filled by four cells spanning four each, built from the MN
                // display rows rather than from the list box.
                PdfPTable child_table = new PdfPTable(16);

                // table header
                if (dt_temp.Rows.Count > 0)
                {
                    PdfPCell cell = new PdfPCell(new Phrase("Child's Name", font_normal));
                    cell.Colspan = 4;
                    cell.Border = 0;
                    child_table.AddCell(cell);

                    PdfPCell cell3 = new PdfPCell(new Phrase("School", font_normal));
                    cell3.Colspan = 4;
                    cell3.Border = 0;
                    child_table.AddCell(cell3);

                    PdfPCell cell4 = new PdfPCell(new Phrase("Program", font_normal));
                    cell4.Colspan = 4;
                    cell4.Border = 0;
                    child_table.AddCell(cell4);

                    PdfPCell cell5 = new PdfPCell(new Phrase("Benefit", font_normal));
                    cell5.Colspan = 4;
                    cell5.Border = 0;
                    child_table.AddCell(cell5);
                }

                // table detail
                foreach (DataRow row in dt_temp.Rows)
                {
                    string this_program = row[ "Program" ].ToString();
                    string this_selected_student_name = row[ "Name" ].ToString();
                    string this_selected_building = row[ "Building" ].ToString();
                    string this_selected_benefit = "";

                    // LunchStatus "F" prints Free Meals and "R" prints Reduced Price; any other
                    // code, including 'A', leaves the cell blank.
                    if (row[ "Benefit" ].ToString().Equals("F"))
                    {
                        this_selected_benefit = "Free Meals";
                    }
                    else if ( row[ "Benefit" ].ToString().Equals( "R" ) )
                    {
                        this_selected_benefit = "Reduced Price";
                    }

                    PdfPCell cell = new PdfPCell( new Phrase( this_selected_student_name, font_normal ) );
                    cell.Colspan = 4;
                    cell.Border = 0;
                    child_table.AddCell( cell );

                    PdfPCell cell2 = new PdfPCell( new Phrase( this_selected_building, font_normal ) );
                    cell2.Colspan = 4;
                    cell2.Border = 0;
                    child_table.AddCell( cell2 );

                    PdfPCell cell3 = new PdfPCell( new Phrase( this_program, font_normal ) );
                    cell3.Colspan = 4;
                    cell3.Border = 0;
                    child_table.AddCell( cell3 );

                    PdfPCell cell4 = new PdfPCell( new Phrase( this_selected_benefit, font_normal ) );
                    cell4.Colspan = 4;
                    cell4.Border = 0;
                    child_table.AddCell( cell4 );
                }

                canvas.AddElement( child_table );
                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            }

            // Closing sections. IA adds the food-assistance note and the appeal text. MN adds
            // either the additional-children form or the criteria, then privacy and contact lines.
            // Other states add the contact-the-school line.
            if ( school_state == "IA" )
            {
                iTextSharp.text.Paragraph aia_para_3 = new iTextSharp.text.Paragraph();
                aia_para_3.Add( new Chunk( aia_snap_string, font_bold ) );
                aia_para_3.Add( new Chunk( aia_snap_details_string, font_normal ) );

                aia_para_3.Alignment = 0;
                aia_para_3.MultipliedLeading = multiple;
                canvas.AddElement( aia_para_3 );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                iTextSharp.text.Paragraph aia_para_4 = new iTextSharp.text.Paragraph( aia_appeal_msg, font_normal );
                aia_para_4.Alignment = 0;
                aia_para_4.MultipliedLeading = multiple;
                canvas.AddElement( aia_para_4 );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            }
            else if ( school_state == "MN" )
            {
                // Non-waived MN: reduced-price note, instructions for unlisted household members,
                // a Send to line with the official's name and phone, then the blank form from
                // Draw_MN_IfChildNotListed.
                if ( !isWaived )
                {
                    iTextSharp.text.Paragraph mn_para_4 = new iTextSharp.text.Paragraph( mn_reduced_price_string, font_normal );
                    mn_para_4.Alignment = 0;
                    mn_para_4.MultipliedLeading = multiple;
                    canvas.AddElement( mn_para_4 );

                    canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                    iTextSharp.text.Paragraph mn_para_5 = new iTextSharp.text.Paragraph( mn_house_members_not_listed_string, font_normal );
                    mn_para_5.Alignment = 0;
                    mn_para_5.MultipliedLeading = multiple;
                    canvas.AddElement( mn_para_5 );

                    canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                    iTextSharp.text.Paragraph mn_para_send_to = new iTextSharp.text.Paragraph( "Send to: ", font_normal );
                    mn_para_send_to.Add( new Chunk( eligibility_official + " " + eligibility_official_phone, font_normal ) );
                    mn_para_send_to.Alignment = 0;
                    mn_para_send_to.MultipliedLeading = multiple;
                    canvas.AddElement( mn_para_send_to );

                    canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                    Draw_MN_IfChildNotListed( canvas );
                    canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                }
                else
                {
                    // Waived MN: a criteria heading, then either one criterion line or a bulleted
                    // list of all four waiving criteria.
                    iTextSharp.text.Paragraph paragraph_criteria_heading = new iTextSharp.text.Paragraph( mn_foster_criteria_app_string, font_normal );
                    paragraph_criteria_heading.Alignment = 0;
                    paragraph_criteria_heading.MultipliedLeading = multiple;
                    canvas.AddElement( paragraph_criteria_heading );

                    canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                    // Criterion text comes from the first display row's Program value; an empty
                    // table leaves bullet empty.
                    string bullet = "";
                    if ( dt_temp.Rows.Count > 0 )
                    {
                        bullet = dt_temp.Rows[ 0 ][ "Program" ].ToString();
                    }

                    // Raw flag names are swapped for their sentences, and each swap sets isWaived
                    // again. Any other non-empty text prints unchanged.
                    if ( bullet.Equals( "FosterChild" ) )
                    {
                        isWaived = true;
                        bullet = mn_foster_care_string;

                    }
                    else if ( bullet.Equals( "Migrant" ) )
                    {
                        isWaived = true;
                        bullet = mn_migrant_string;
                    }
                    else if ( bullet.Equals( "Homeless" ) )
                    {
                        isWaived = true;
                        bullet = mn_homeless_string;
                    }
                    else if ( bullet.Equals( "Runaway" ) )
                    {
                        isWaived = true;
                        bullet = mn_homeless_string;
                    }
                    else if ( bullet.Equals( "HeadStart" ) )
                    {
                        isWaived = true;
                        bullet = mn_head_start_string;
                    }

                    // A single criterion prints as plain text. When bullet is empty, the list
                    // below shows all four criteria.
                    if ( bullet != "" )
                    {
                        iTextSharp.text.Paragraph paragraph_bullet = new iTextSharp.text.Paragraph( bullet, font_normal );
                        paragraph_bullet.Alignment = 0;
                        paragraph_bullet.MultipliedLeading = multiple;
                        canvas.AddElement( paragraph_bullet );
                        canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                    }
                    else
                    {
                        // Unnumbered list with a 10-point symbol indent, a bullet symbol and a
                        // 30-point left indent.
                        iTextSharp.text.List aList = new iTextSharp.text.List( false, 10 );
                        aList.Add( new iTextSharp.text.ListItem( mn_foster_care_string, font_normal ) );
                        aList.Add( new iTextSharp.text.ListItem( mn_migrant_string, font_normal ) );
                        aList.Add( new iTextSharp.text.ListItem( mn_homeless_string, font_normal ) );
                        aList.Add( new iTextSharp.text.ListItem( mn_head_start_string, font_normal ) );

                        aList.SetListSymbol( "•" );
                        aList.IndentationLeft = 30;

                        canvas.AddElement( aList );
                    }
                }
                // Privacy and contact lines apply to every MN letter, waived or not.
                iTextSharp.text.Paragraph paragraph_privacy = new iTextSharp.text.Paragraph( mn_foster_privacy_string, font_normal );
                paragraph_privacy.Alignment = 0;
                paragraph_privacy.MultipliedLeading = multiple;
                canvas.AddElement( paragraph_privacy );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                iTextSharp.text.Paragraph paragraph_contact = new iTextSharp.text.Paragraph( mn_foster_contact_string, font_normal );
                paragraph_contact.Alignment = 0;
                paragraph_contact.MultipliedLeading = multiple;
                canvas.AddElement( paragraph_contact );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                // The official's name, phone and email, separated by single spaces.
                iTextSharp.text.Paragraph paragraph_call = new iTextSharp.text.Paragraph( "Call or Email: " + eligibility_official + " " + eligibility_official_phone + " " + eligibility_official_email, font_normal );
                paragraph_call.Alignment = 0;
                paragraph_call.MultipliedLeading = multiple;
                canvas.AddElement( paragraph_call );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            }
            else
            {
                // Other states finish with the bold underlined line asking families to contact the
                // school.
                iTextSharp.text.Paragraph aia_para_5 = new iTextSharp.text.Paragraph( usda_non_listed_children_string, font_oblique );
                aia_para_5.Alignment = 0;
                aia_para_5.MultipliedLeading = multiple;
                canvas.AddElement( aia_para_5 );

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            }

            // Non-MN letters end with the official's name and phone on separate lines. IA adds the
            // hearing address and city line, so the appeal text that ends with "the following
            // official:" is followed by that contact.
            if ( school_state != "MN" )
            {
                iTextSharp.text.Paragraph aia_para_6 = new iTextSharp.text.Paragraph( eligibility_official, font_normal );
                aia_para_6.Alignment = 0;
                aia_para_6.MultipliedLeading = multiple;
                canvas.AddElement( aia_para_6 );

                iTextSharp.text.Paragraph aia_para_7 = new iTextSharp.text.Paragraph( eligibility_official_phone, font_normal );
                aia_para_7.Alignment = 0;
                aia_para_7.MultipliedLeading = multiple;
                canvas.AddElement( aia_para_7 );
                if( school_state == "IA" )
                {
                    iTextSharp.text.Paragraph aia_para_8 = new iTextSharp.text.Paragraph( hearing_address, font_normal );
                    aia_para_8.Alignment = 0;
                    aia_para_8.MultipliedLeading = multiple;
                    canvas.AddElement( aia_para_8 );

                    iTextSharp.text.Paragraph aia_para_9 = new iTextSharp.text.Paragraph( hearing_csz, font_normal );
                    aia_para_9.Alignment = 0;
                    aia_para_9.MultipliedLeading = multiple;
                    canvas.AddElement( aia_para_9 );
                }

                canvas.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
            }

            // Lays out all elements added to the canvas into its rectangle in one pass; anything
            // that does not fit above the rectangle's bottom is not drawn.
            canvas.Go();

            float pixel_offset_footer = 10;        // Pixels per line for FONTS
            // Standard Times Roman with Windows-1252 encoding, not embedded, used for the
            // absolutely positioned address text.
            BaseFont footer_font_normal = BaseFont.CreateFont( BaseFont.TIMES_ROMAN, BaseFont.CP1252, false );

            // IA letters count as the federal version: they skip the state disclaimer in layouts
            // "1" and "2" and get the refusal form appended instead.
            bool federal_version = false;
            if ( school_state == "IA" )
            {
                federal_version = true;
            }

            switch ( form_height )
            {
                // Layout "1". For MN a short mark is drawn, the page turns, and the send-to block
                // is written near the top of the new page, 625 down to 595 points, 90 points from
                // the left. Non-IA letters then get the disclaimer 16 points above the bottom.
                case "1":
                    if ( !federal_version )
                    {
                        if ( school_state == "MN" )
                        {
                            // The mark runs from x 612 to 587 at y 248, 25 points long at the
                            // right edge. SaveState and RestoreState keep the line width change
                            // local to it.
                            cb.SaveState();
                            cb.SetLineWidth( 0.5f );
                            cb.MoveTo( psize.GetRight( 0 ), psize.GetBottom( 248 ) );
                            cb.LineTo( psize.GetRight( 25 ), psize.GetBottom( 248 ) );
                            cb.Stroke();
                            cb.RestoreState();

                            document.NewPage();

                            string hh_name = aia_contact_name;

                            cb.BeginText();
                            cb.SetFontAndSize( footer_font_normal, pixel_offset_footer );
                            cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_name, psize.GetLeft( 90 ), psize.GetBottom( 625 ), 0 );
                            cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_name, psize.GetLeft( 90 ), psize.GetBottom( 615 ), 0 );
                            // Without a second address line, the city-state-zip moves up one
                            // 10-point row to take its place.
                            if ( aia_sendto_address.Length > 0 )
                            {
                                cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_address, psize.GetLeft( 90 ), psize.GetBottom( 605 ), 0 );

                                cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_csz, psize.GetLeft( 90 ), psize.GetBottom( 595 ), 0 );
                            }
                            else
                            {
                                cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_csz, psize.GetLeft( 90 ), psize.GetBottom( 605 ), 0 );
                            }
                            cb.EndText();
                        }

                        DrawDisclaimerSection( cb, psize, kFedDisclaimerBottom, myConnection, yearXXYY );
                    }
                    // Layout "1" draws the mark on the current page and then turns the page.
                    cb.SaveState();
                    cb.SetLineWidth( 0.5f );
                    cb.MoveTo( psize.GetRight( 0 ), psize.GetBottom( 248 ) );
                    cb.LineTo( psize.GetRight( 25 ), psize.GetBottom( 248 ) );
                    cb.Stroke();
                    cb.RestoreState();
                    document.NewPage();
                    break;
                // Layout "2": non-IA letters get the disclaimer from 239 points. Then the mark is
                // drawn and the contact and send-to block is written low on the page, 65 down to
                // 35 points, 90 points from the left.
                case "2":
                    if ( !federal_version )
                    {
                        DrawDisclaimerSection( cb, psize, kFedDisclaimerWithAddressBottom, myConnection, yearXXYY );
                    }

                    cb.SaveState();
                    cb.SetLineWidth( 0.5f );
                    cb.MoveTo( psize.GetRight( 0 ), psize.GetBottom( 248 ) );
                    cb.LineTo( psize.GetRight( 25 ), psize.GetBottom( 248 ) );
                    cb.Stroke();
                    cb.RestoreState();

                    cb.BeginText();
                    cb.SetFontAndSize( footer_font_normal, pixel_offset_footer );
                    cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_contact_name, psize.GetLeft( 90 ), psize.GetBottom( 65 ), 0 );
                    cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_name, psize.GetLeft( 90 ), psize.GetBottom( 55 ), 0 );

                    // Same shift as on the address page: an empty second line moves city-state-zip
                    // up to 45 points.
                    if ( aia_sendto_address.Length > 0 )
                    {
                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_address, psize.GetLeft( 90 ), psize.GetBottom( 45 ), 0 );
                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_csz, psize.GetLeft( 90 ), psize.GetBottom( 35 ), 0 );
                    }
                    else
                    {
                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, aia_sendto_csz, psize.GetLeft( 90 ), psize.GetBottom( 45 ), 0 );
                    }

                    cb.EndText();
                    document.NewPage();
                    break;
                // Layout "3": an odd counter puts the disclaimer at 412 points, just below the
                // top-half column that ends at 461. An even counter puts it at 16 points and turns
                // the page. The counter is 0 here, so the second case runs.
                case "3":
                    if ( current_index % 2 == 1 )
                    {

                        DrawDisclaimerSection( cb, psize, psize.Height / 2 + kFedDisclaimerBottom, myConnection, yearXXYY );

                    }
                    else
                    {
                        DrawDisclaimerSection( cb, psize, kFedDisclaimerBottom, myConnection, yearXXYY );
                        document.NewPage();
                    }
                    break;
            }

            ///// IOWA FED HOUSEHOLD REPORT
            if ( federal_version )
            {
                // IA letters in layouts "1" and "2" are followed by each page of the refusal form
                // PDF from the site's includes folder, imported one page at a time.
                if ( form_height == "1" || form_height == "2" )
                {
                    string fileName = HostingEnvironment.MapPath( "~/includes/IowaDirectCertRefusal.pdf" );
                    PdfReader templateReader = new PdfReader( new Uri( fileName ) );
                    int numberOfPages = templateReader.NumberOfPages;
                    for ( int i = 1; i <= numberOfPages; i++ )
                    {
                        // The page size is set before NewPage so the new page takes the template
                        // page's size, with its rotation already applied.
                        document.SetPageSize( templateReader.GetPageSizeWithRotation( i ) );
                        document.NewPage();
                        PdfImportedPage page = writer.GetImportedPage( templateReader, i );
                        int rotation = templateReader.GetPageRotation( i );
                        // Rotated pages are placed with the matrix 0, -1, 1, 0 and a vertical
                        // shift equal to the page height, which turns the imported content a
                        // quarter turn to fill the page. Other pages are placed unchanged at the
                        // origin.
                        if ( rotation == 90 || rotation == 270 )
                        {
                            cb.AddTemplate( page, 0, -1f, 1f, 0, 0, templateReader.GetPageSizeWithRotation( i ).Height );
                        }
                        else
                        {
                            cb.AddTemplate( page, 1f, 0, 0, 1f, 0, 0 );
                        }
                    }
                    document.NewPage();
                }

            }

            // Close writes the remaining PDF structure. A failure there shows an alert and returns
            // without a download.
            try
            {
                document.Close();
            }
            catch
            {
                ScriptManager.RegisterClientScriptBlock( ( Control )cph, typeof( ContentPlaceHolder ), "NoMatchScript", "<script language='javascript'>alert('An error occurred creating the pdf file." + "'); </script>", false );
                return;
            }

            FileInfo pdfFile = new FileInfo( tempFileName );

            // Clears buffered page output and sends the file as an attachment named
            // DirectCertificationNotification.pdf. The temp file is deleted after Flush has pushed
            // it out. Response.End stops the request, which in ASP.NET raises a
            // ThreadAbortException, so nothing after it runs.
            HttpContext.Current.Response.Clear();

            HttpContext.Current.Response.AppendHeader( "content-disposition", "attachment;filename=" + pdfFileName );
            HttpContext.Current.Response.ContentType = "application/pdf";
            HttpContext.Current.Response.WriteFile( pdfFile.FullName );
            HttpContext.Current.Response.Flush();
            pdfFile.Delete();
            HttpContext.Current.Response.End();

            #endregion
        }
        else
        {
            // Batch path. dt_temp is the letter plan: one "Family" header row per linked family
            // followed by its student rows, or one row per unlinked student, carrying contact,
            // address, sort keys and program flags.
            DataTable dt_temp = new DataTable();

            DataColumn column;

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.Int64" );
            column.ColumnName = "FamRefNum";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ID";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Name";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Grade";
            dt_temp.Columns.Add( column );

            // GradeSort holds the family's lowest grade on the header and on each of its students,
            // so sorting by it keeps a family together; unlinked students carry their own grade.
            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.Int32" );
            column.ColumnName = "GradeSort";
            dt_temp.Columns.Add( column );

            // GradeSortChildren orders students inside a family; header rows carry 0.
            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.Int32" );
            column.ColumnName = "GradeSortChildren";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Building";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "BuildingName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.Boolean" );
            column.ColumnName = "IsMember";
            dt_temp.Columns.Add( column );

            // IsChild is false for family headers and unlinked students and true for linked
            // students. Only false rows produce a letter, and sorting on it places a family's
            // header before its students.
            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.Boolean" );
            column.ColumnName = "IsChild";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "AddressFirstName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "AddressLastName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ContactFirstName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ContactLastName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ContactAddress";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ContactAddress2";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ContactCity";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ContactState";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ContactZip";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.Int64" );
            column.ColumnName = "ContactRefNum";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "StudentFirstName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "StudentLastName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.Int64" );
            column.ColumnName = "StuRefNum";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "AdvisorName";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "AdvisorNameSort";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "LunchStatus";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "PhoneNumber";
            dt_temp.Columns.Add( column );

            // ForR starts as 'F' from the query and is replaced with "R" or "F" from the newest
            // transaction type in the date range.
            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ForR";
            dt_temp.Columns.Add( column );

            // Program flags are stored as text. The flags copied during cleanup hold "1" or "0"
            // from integer conversion, which is why the batch letters compare them with "1".
            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "SNAP";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "SNAPLetterMethod";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "TANF";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Medicaid";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "FDPIR";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "HeadStart";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "EarlyStart";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Migrant";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Runaway";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Homeless";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "FosterChild";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "Other";
            dt_temp.Columns.Add( column );

            column = new DataColumn();
            column.DataType = System.Type.GetType( "System.String" );
            column.ColumnName = "ApprovedBasedOnIncomeAndOrHouseholdSize";
            dt_temp.Columns.Add( column );

            // find direct certified kids
            string contactQuery = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* " +
                "FROM " + n_StTableName + " s2 " +
                "JOIN " + n_studentxcontact + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
                "JOIN " + n_contacts + " c ON scr2.FamRefNum = c.FamRefNum " +
                "WHERE scr2.IsIncludeInMailings = 1 " +
                "AND scr2.RecordType = 1 " +
                "AND scr2.IsUsed = 1 ";
            // Two halves joined by UNION. The first returns students attached to a contact through
            // a RecordType 7 link, with that link's FamRefNum. The second returns students with no
            // RecordType 7 link, with FamRefNum 0 and a contact from the mailing links of
            // RecordType 1 when one exists. Both keep member students and exclude grade 98. Flag
            // columns are empty placeholders filled later. Ordering by StuRefNum puts a student's
            // duplicate rows next to each other for the cleanup loop.
            DataTable raw_families = DataAccess.RunSqlQuerywithDataTable(
                "SELECT scr.FamRefNum " +
                ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                ", c.LastName AS ContactLastName " +
                ", c.FirstName AS ContactFirstName " +
                ", c.Address " +
                ", c.Address2 " +
                ", c.City " +
                ", c.State " +
                ", c.Zip " +
                ", IFNULL(c.FamRefNum, 0) AS ContactRefNum " +
                ", s.IsMember " +
                ", s.StudentID " +
                ", s.StuRefNum " +
                ", s.LastName AS StudentLastName " +
                ", s.FirstName AS StudentFirstName " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                ", s.HomeRoom " +
                ", SPACE(20) AS AdvisorName " +
                ", s.DbBuildingNumber " +
                ", b.BuildingName " +
                ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus " +
                ", s.Grade " +
                ", 'F' AS ForR " +
                ", '' AS SNAP " +
                ", '' AS SNAPLetterMethod " +
                ", '' AS TANF " +
                ", '' AS Medicaid " +
                ", '' AS FDPIR " +
                ", '' AS HeadStart " +
                ", '' AS EarlyStart " +
                ", '' AS Migrant " +
                ", '' AS Runaway " +
                ", '' AS Homeless " +
                ", '' AS FosterChild " +
                ", '' AS Other " +
                ", '' AS ApprovedBasedOnIncomeAndOrHouseholdSize " +
                "FROM " + n_contacts + " c " +
                "JOIN " + n_studentxcontact + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7 " +
                "JOIN " + n_StTableName + " s ON scr.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + n_static_buildings + " b ON b.BuildingNumber = s.DbBuildingNumber " +
                "LEFT JOIN " + n_StudentLunchTableName + " sl ON sl.StuRefNum = s.StuRefNum " +
                "WHERE s.Grade <> 98 " +
                "AND s.IsMember = 1 " +
                "UNION " +
                "SELECT 0 AS FamRefNum " +
                ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName " +
                ", c.LastName AS ContactLastName " +
                ", c.FirstName AS ContactFirstName " +
                ", c.Address " +
                ", c.Address2 " +
                ", c.City " +
                ", c.State " +
                ", c.Zip " +
                ", IFNULL(c.FamRefNum, 0) AS ContactRefNum " +
                ", s.IsMember " +
                ", s.StudentID " +
                ", s.StuRefNum " +
                ", s.LastName AS StudentLastName " +
                ", s.FirstName AS StudentFirstName " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                ", s.HomeRoom " +
                ", SPACE(20) AS AdvisorName " +
                ", s.DbBuildingNumber " +
                ", b.BuildingName " +
                ", (CASE WHEN s.Grade=98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus " +
                ", s.Grade " +
                ", 'F' AS ForR " +
                ", '' AS SNAP " +
                ", '' AS SNAPLetterMethod " +
                ", '' AS TANF " +
                ", '' AS Medicaid " +
                ", '' AS FDPIR " +
                ", '' AS HeadStart " +
                ", '' AS EarlyStart " +
                ", '' AS Migrant " +
                ", '' AS Runaway " +
                ", '' AS Homeless " +
                ", '' AS FosterChild " +
                ", '' AS Other " +
                ", '' AS ApprovedBasedOnIncomeAndOrHouseholdSize " +
                "FROM " + n_StTableName + " s " +
                "LEFT JOIN " + n_StudentLunchTableName + " sl ON sl.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + n_static_buildings + " b ON b.BuildingNumber = s.DbBuildingNumber " +
                "LEFT JOIN (" + contactQuery + ") c ON s.StuRefNum = c.StuRefNum " +
                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + n_studentxcontact + " WHERE RecordType = 7) " +
                "AND s.Grade <> 98 " +
                "AND s.IsMember = 1 " +
                "ORDER BY StuRefNum;"
                );

            // land LUNChtable stuff
            DataTable stuTransactions = DataAccess.RunSqlQuerywithDataTable(
                "SELECT DISTINCT s.StuRefNum, sltd.SNAP, sltd.SNAPLetterMethod, sltd.TANF, sltd.Medicaid, sltd.FDPIR, sltd.HeadStart, sltd.EarlyStart, sltd.Migrant, sltd.Runaway, sltd.Homeless, sltd.FosterChild, sltd.Other, sltd.ApprovedBasedOnIncomeAndOrHouseholdSize " +
                "FROM " + n_StTableName + " s " +
                "JOIN " + n_StudentLunchTableName + " sl ON sl.StuRefNum = s.StuRefNum " +
                "JOIN " + n_LunchTransTableName + " slt ON slt.StuRefNum = s.StuRefNum " +
                "JOIN " + n_DetailTableName + " sltd ON sltd.DetailID = slt.DetailID " +
                "WHERE s.Grade <> 98 " +
                "AND s.IsMember = 1 " +
                "AND sltd.ApprovedBasedOnIncomeAndOrHouseholdSize = 0 " +
                "AND sl.LunchStatus <> 'P' " +
                "AND NOT (sltd.SNAP = 0 AND sltd.SNAPLetterMethod = 0 AND sltd.TANF = 0 AND sltd.Medicaid = 0 AND sltd.FDPIR = 0 AND sltd.HeadStart = 0 AND sltd.EarlyStart = 0 AND sltd.Migrant = 0 AND sltd.Runaway = 0 AND sltd.Homeless = 0 AND sltd.FosterChild = 0 AND sltd.Other = 0)" +
                "ORDER BY s.StuRefNum, slt.TransactionDate DESC;" );

            // clean up roll; everything after this is because of shaky SQL queries
            #region DataCleanup

            for ( int i = 0; i < raw_families.Rows.Count; i++ )
            {
                // Delete only marks rows, so indexes stay stable until AcceptChanges removes them.
                // This guard keeps Rows[i + 1] in range.
                if ( i != raw_families.Rows.Count - 1 )
                {
                    string this_StuRefNum = raw_families.Rows[ i ][ "StuRefNum" ].ToString();
                    string next_StuRefNum = raw_families.Rows[ i + 1 ][ "StuRefNum" ].ToString();

                    // Of several adjacent rows for one student, all but the last are marked
                    // deleted. Example: rows 4, 5 and 6 with the same StuRefNum leave only row 6
                    // to be checked.
                    if ( this_StuRefNum == next_StuRefNum )
                    {
                        raw_families.Rows[ i ].Delete();
                    }
                    else
                    {
                        // stuTransactions lists detail rows, newest transaction first per student,
                        // for member students whose lunch status is not 'P', not approved by
                        // income, with at least one program flag set. The first match supplies
                        // this student's flags; a student with no match is marked deleted.
                        DataRow[] rows = stuTransactions.Select( "StuRefNum = '" + this_StuRefNum + "'" );
                        if ( rows.Length != 0 )
                        {
                            raw_families.Rows[ i ][ "SNAP" ] = Convert.ToInt32( rows[ 0 ][ "SNAP" ] );
                            raw_families.Rows[ i ][ "SNAPLetterMethod" ] = Convert.ToInt32( rows[ 0 ][ "SNAPLetterMethod" ] );
                            raw_families.Rows[ i ][ "Medicaid" ] = Convert.ToInt32( rows[ 0 ][ "Medicaid" ] );
                            raw_families.Rows[ i ][ "FDPIR" ] = Convert.ToInt32( rows[ 0 ][ "FDPIR" ] );
                            raw_families.Rows[ i ][ "HeadStart" ] = Convert.ToInt32( rows[ 0 ][ "HeadStart" ] );
                            raw_families.Rows[ i ][ "EarlyStart" ] = Convert.ToInt32( rows[ 0 ][ "EarlyStart" ] );
                            raw_families.Rows[ i ][ "Migrant" ] = Convert.ToInt32( rows[ 0 ][ "Migrant" ] );
                            raw_families.Rows[ i ][ "Runaway" ] = Convert.ToInt32( rows[ 0 ][ "Runaway" ] );
                            raw_families.Rows[ i ][ "Homeless" ] = Convert.ToInt32( rows[ 0 ][ "Homeless" ] );
                            raw_families.Rows[ i ][ "FosterChild" ] = Convert.ToInt32( rows[ 0 ][ "FosterChild" ] );
                            raw_families.Rows[ i ][ "Other" ] = Convert.ToInt32( rows[ 0 ][ "Other" ] );
                            raw_families.Rows[ i ][ "ApprovedBasedOnIncomeAndOrHouseholdSize" ] = Convert.ToInt32( rows[ 0 ][ "ApprovedBasedOnIncomeAndOrHouseholdSize" ] );
                        }
                        else
                        {
                            raw_families.Rows[ i ].Delete();
                        }
                    }
                }
            }
            // Commits the deletions, then re-sorts by family and grade so each family's rows are
            // contiguous with its lowest grade first. The building filter and the reformat loop
            // both rely on that order.
            raw_families.AcceptChanges();
            DataView dv_families = new DataView( raw_families );
            dv_families.Sort = "FamRefnum, Grade ASC";
            raw_families = dv_families.ToTable();
            raw_families.AcceptChanges();
            if ( selected_building != "000" )
            {
                // Drops families or unlinked students that are not in the chosen building.
                raw_families = RemoveStudentsPerBuilding( raw_families, selected_building );
            }

            // Keeps only students with a type 10 or 13 transaction between the from and to dates,
            // and sets ForR from the newest of them.
            raw_families = RemoveStudentNotDirectCertifiedOnEffectiveDate(raw_families);
            #endregion

            // reformat dataset
            {
                // grade and advisor carry the values of a family's first row, its lowest grade, to
                // the header and to the family's later students.
                int grade = 0;
                string advisor = "";
                for ( int i = 0; i < raw_families.Rows.Count; i++ )
                {
                    DataRow row = dt_temp.NewRow();
                    DataRow row_child = dt_temp.NewRow();

                    long famrefnum1;
                    long famrefnum2;

                    // famrefnum1 is the previous row's family, or 0 for the first row. Example:
                    // families 0, 0, 12, 12, 15 give two unlinked-student rows, then a header and
                    // a student for 12, another student for 12, then a header and a student for
                    // 15.
                    if ( i == 0 )
                    {
                        famrefnum1 = 0;
                    }
                    else
                    {
                        famrefnum1 = Convert.ToInt64( raw_families.Rows[ i - 1 ][ "FamRefNum" ] );
                    }
                    famrefnum2 = Convert.ToInt64( raw_families.Rows[ i ][ "FamRefNum" ] );
                    int grade2 = Convert.ToInt32( raw_families.Rows[ i ][ "Grade" ] );

                    row_child[ "FamRefNum" ] = raw_families.Rows[ i ][ "FamRefNum" ].ToString();
                    // ContactRefNum comes from IFNULL(c.FamRefNum, 0) in the query, so a student
                    // without any contact gets 0.
                    row_child[ "ContactRefNum" ] = Convert.ToInt64( raw_families.Rows[ i ][ "ContactRefNum" ] );

                    // Unlinked student: one non-child row that produces its own letter, with the
                    // contact's name used for the address lines.
                    if ( famrefnum2 == 0 )
                    {

                        if ( grade2 != 98 )
                        {
                            row_child[ "ID" ] = raw_families.Rows[ i ][ "StudentID" ].ToString();
                            row_child[ "AddressFirstName" ] = raw_families.Rows[ i ][ "ContactFirstName" ].ToString();
                            row_child[ "AddressLastName" ] = raw_families.Rows[ i ][ "ContactLastName" ].ToString();
                        }
                        else
                        {
                            // Grade 98 rows are labelled Adult and addressed by their own name
                            // instead of a contact's.
                            row_child[ "ID" ] = "Adult";
                            row_child[ "AddressFirstName" ] = raw_families.Rows[ i ][ "StudentFirstName" ].ToString();
                            row_child[ "AddressLastName" ] = raw_families.Rows[ i ][ "StudentLastName" ].ToString();
                        }
                        // Contact name fields hold the student's name here, so name sorting places
                        // this letter by the student's name.
                        row_child[ "ContactFirstName" ] = raw_families.Rows[ i ][ "StudentFirstName" ].ToString();
                        row_child[ "ContactLastName" ] = raw_families.Rows[ i ][ "StudentLastName" ].ToString();
                        row_child[ "Name" ] = raw_families.Rows[ i ][ "StudentName" ].ToString();
                        row_child[ "StudentFirstName" ] = raw_families.Rows[ i ][ "StudentFirstName" ].ToString();
                        row_child[ "StudentLastName" ] = raw_families.Rows[ i ][ "StudentLastName" ].ToString();
                        row_child[ "StuRefNum" ] = raw_families.Rows[ i ][ "StuRefNum" ].ToString();
                        row_child[ "AdvisorName" ] = raw_families.Rows[ i ][ "AdvisorName" ].ToString();
                        row_child[ "AdvisorNameSort" ] = raw_families.Rows[ i ][ "AdvisorName" ].ToString();
                        row_child[ "Grade" ] = raw_families.Rows[ i ][ "Grade" ].ToString();
                        row_child[ "GradeSort" ] = Convert.ToInt32( raw_families.Rows[ i ][ "Grade" ] );
                        row_child[ "GradeSortChildren" ] = Convert.ToInt32( raw_families.Rows[ i ][ "Grade" ] );
                        row_child[ "Building" ] = raw_families.Rows[ i ][ "DbBuildingNumber" ].ToString();
                        row_child[ "BuildingName" ] = raw_families.Rows[ i ][ "BuildingName" ].ToString();
                        row_child[ "IsMember" ] = Convert.ToBoolean( raw_families.Rows[ i ][ "IsMember" ] );
                        row_child[ "IsChild" ] = false;
                        row_child[ "ForR" ] = raw_families.Rows[ i ][ "ForR" ].ToString();
                        row_child[ "LunchStatus" ] = raw_families.Rows[ i ][ "LunchStatus" ].ToString();
                        row_child[ "ContactAddress" ] = raw_families.Rows[ i ][ "Address" ].ToString();
                        row_child[ "ContactAddress2" ] = raw_families.Rows[ i ][ "Address2" ].ToString();
                        row_child[ "ContactCity" ] = raw_families.Rows[ i ][ "City" ].ToString();
                        row_child[ "ContactState" ] = raw_families.Rows[ i ][ "State" ].ToString();
                        row_child[ "ContactZip" ] = raw_families.Rows[ i ][ "Zip" ].ToString();

                        row_child[ "SNAP" ] = raw_families.Rows[ i ][ "SNAP" ].ToString();
                        row_child[ "SNAPLetterMethod" ] = raw_families.Rows[ i ][ "SNAPLetterMethod" ].ToString();
                        row_child[ "TANF" ] = raw_families.Rows[ i ][ "TANF" ].ToString();
                        row_child[ "Medicaid" ] = raw_families.Rows[ i ][ "Medicaid" ].ToString();
                        row_child[ "FDPIR" ] = raw_families.Rows[ i ][ "FDPIR" ].ToString();
                        row_child[ "HeadStart" ] = raw_families.Rows[ i ][ "HeadStart" ].ToString();
                        row_child[ "EarlyStart" ] = raw_families.Rows[ i ][ "EarlyStart" ].ToString();
                        row_child[ "Migrant" ] = raw_families.Rows[ i ][ "Migrant" ].ToString();
                        row_child[ "Runaway" ] = raw_families.Rows[ i ][ "Runaway" ].ToString();
                        row_child[ "Homeless" ] = raw_families.Rows[ i ][ "Homeless" ].ToString();
                        row_child[ "FosterChild" ] = raw_families.Rows[ i ][ "FosterChild" ].ToString();
                        row_child[ "Other" ] = raw_families.Rows[ i ][ "Other" ].ToString();
                        row_child[ "ApprovedBasedOnIncomeAndOrHouseholdSize" ] = raw_families.Rows[ i ][ "ApprovedBasedOnIncomeAndOrHouseholdSize" ].ToString();

                        dt_temp.Rows.Add( row_child );
                    }
                    else if ( famrefnum2 != famrefnum1 ) // this is the first descendant in a family
                    {
                        grade = Convert.ToInt32( raw_families.Rows[ i ][ "Grade" ] );
                        advisor = raw_families.Rows[ i ][ "AdvisorName" ].ToString();

                        row[ "ContactRefNum" ] = Convert.ToInt64( raw_families.Rows[ i ][ "ContactRefNum" ] );
                        row[ "FamRefNum" ] = raw_families.Rows[ i ][ "FamRefNum" ];
                        // ID "Family" marks header rows; Grade "0", an empty building and empty
                        // student names keep it apart from student rows.
                        row[ "ID" ] = "Family";
                        row[ "Name" ] = raw_families.Rows[ i ][ "ContactName" ];
                        row[ "ContactFirstName" ] = raw_families.Rows[ i ][ "ContactFirstName" ].ToString();
                        row[ "ContactLastName" ] = raw_families.Rows[ i ][ "ContactLastName" ].ToString();
                        row[ "StudentFirstName" ] = "";
                        row[ "StudentLastName" ] = "";

                        row[ "AdvisorName" ] = raw_families.Rows[ i ][ "AdvisorName" ].ToString();
                        row[ "AdvisorNameSort" ] = advisor;
                        row[ "Grade" ] = "0";
                        row[ "GradeSort" ] = grade;
                        // GradeSortChildren 0 places the header ahead of the students when the
                        // earlier sort keys tie.
                        row[ "GradeSortChildren" ] = 0;
                        row[ "Building" ] = "";
                        row[ "IsMember" ] = false;
                        row[ "IsChild" ] = false;
                        row[ "ForR" ] = raw_families.Rows[ i ][ "ForR" ].ToString();
                        row[ "ContactAddress" ] = raw_families.Rows[ i ][ "Address" ].ToString();
                        row[ "ContactAddress2" ] = raw_families.Rows[ i ][ "Address2" ].ToString();
                        row[ "ContactCity" ] = raw_families.Rows[ i ][ "City" ].ToString();
                        row[ "ContactState" ] = raw_families.Rows[ i ][ "State" ].ToString();
                        row[ "ContactZip" ] = raw_families.Rows[ i ][ "Zip" ].ToString();
                        row[ "AddressFirstName" ] = raw_families.Rows[ i ][ "ContactFirstName" ].ToString();
                        row[ "AddressLastName" ] = raw_families.Rows[ i ][ "ContactLastName" ].ToString();
                        dt_temp.Rows.Add( row );

                        // The row_child created for this iteration becomes the family's first
                        // student row.
                        row_child[ "ID" ] = raw_families.Rows[ i ][ "StudentID" ].ToString();
                        row_child[ "Name" ] = raw_families.Rows[ i ][ "StudentName" ];
                        row_child[ "ContactFirstName" ] = raw_families.Rows[ i ][ "ContactFirstName" ].ToString();
                        row_child[ "ContactLastName" ] = raw_families.Rows[ i ][ "ContactLastName" ].ToString();
                        row_child[ "StudentFirstName" ] = raw_families.Rows[ i ][ "StudentFirstName" ].ToString();
                        row_child[ "StudentLastName" ] = raw_families.Rows[ i ][ "StudentLastName" ].ToString();
                        row_child[ "AdvisorName" ] = raw_families.Rows[ i ][ "AdvisorName" ].ToString();
                        row_child[ "AdvisorNameSort" ] = advisor;
                        // Grade 98 shows as "A" with an empty advisor.
                        if ( Convert.ToInt32( raw_families.Rows[ i ][ "Grade" ] ) == 98 )
                        {
                            row_child[ "Grade" ] = "A";
                            row_child[ "AdvisorName" ] = "";
                        }
                        else
                        {
                            row_child[ "Grade" ] = raw_families.Rows[ i ][ "Grade" ].ToString();
                            row_child[ "AdvisorName" ] = raw_families.Rows[ i ][ "AdvisorName" ].ToString();
                        }
                        row_child[ "GradeSort" ] = grade;
                        row_child[ "Building" ] = raw_families.Rows[ i ][ "DbBuildingNumber" ].ToString();
                        row_child[ "BuildingName" ] = raw_families.Rows[ i ][ "BuildingName" ].ToString();
                        row_child[ "IsMember" ] = Convert.ToBoolean( raw_families.Rows[ i ][ "IsMember" ] );
                        row_child[ "IsChild" ] = true;
                        row_child[ "ForR" ] = raw_families.Rows[ i ][ "ForR" ].ToString();
                        row_child[ "LunchStatus" ] = raw_families.Rows[ i ][ "LunchStatus" ].ToString();

                        row_child[ "SNAP" ] = raw_families.Rows[ i ][ "SNAP" ].ToString();
                        row_child[ "SNAPLetterMethod" ] = raw_families.Rows[ i ][ "SNAPLetterMethod" ].ToString();
                        row_child[ "TANF" ] = raw_families.Rows[ i ][ "TANF" ].ToString();
                        row_child[ "Medicaid" ] = raw_families.Rows[ i ][ "Medicaid" ].ToString();
                        row_child[ "FDPIR" ] = raw_families.Rows[ i ][ "FDPIR" ].ToString();
                        row_child[ "HeadStart" ] = raw_families.Rows[ i ][ "HeadStart" ].ToString();
                        row_child[ "EarlyStart" ] = raw_families.Rows[ i ][ "EarlyStart" ].ToString();
                        row_child[ "Migrant" ] = raw_families.Rows[ i ][ "Migrant" ].ToString();
                        row_child[ "Runaway" ] = raw_families.Rows[ i ][ "Runaway" ].ToString();
                        row_child[ "Homeless" ] = raw_families.Rows[ i ][ "Homeless" ].ToString();
                        row_child[ "FosterChild" ] = raw_families.Rows[ i ][ "FosterChild" ].ToString();
                        row_child[ "Other" ] = raw_families.Rows[ i ][ "Other" ].ToString();
                        row_child[ "ApprovedBasedOnIncomeAndOrHouseholdSize" ] = raw_families.Rows[ i ][ "ApprovedBasedOnIncomeAndOrHouseholdSize" ].ToString();
                        dt_temp.Rows.Add( row_child );
                    }
                    else // another descendant in this family
                    {
                        row_child[ "ID" ] = raw_families.Rows[ i ][ "StudentID" ].ToString();
                        row_child[ "Name" ] = raw_families.Rows[ i ][ "StudentName" ];
                        row_child[ "ContactFirstName" ] = raw_families.Rows[ i ][ "ContactFirstName" ].ToString();
                        row_child[ "ContactLastName" ] = raw_families.Rows[ i ][ "ContactLastName" ].ToString();
                        row_child[ "StudentFirstName" ] = raw_families.Rows[ i ][ "StudentFirstName" ].ToString();
                        row_child[ "StudentLastName" ] = raw_families.Rows[ i ][ "StudentLastName" ].ToString();
                        row_child[ "AdvisorNameSort" ] = advisor;
                        if ( Convert.ToInt32( raw_families.Rows[ i ][ "Grade" ] ) == 98 )
                        {
                            row_child[ "Grade" ] = "A";
                        }
                        else
                        {
                            row_child[ "Grade" ] = raw_families.Rows[ i ][ "Grade" ].ToString();
                        }
                        row_child[ "GradeSort" ] = grade;
                        row_child[ "GradeSortChildren" ] = Convert.ToInt32( raw_families.Rows[ i ][ "Grade" ] );
                        row_child[ "Building" ] = raw_families.Rows[ i ][ "DbBuildingNumber" ].ToString();
                        row_child[ "BuildingName" ] = raw_families.Rows[ i ][ "BuildingName" ].ToString();
                        row_child[ "IsMember" ] = Convert.ToBoolean( raw_families.Rows[ i ][ "IsMember" ] );
                        row_child[ "IsChild" ] = true;
                        row_child[ "ForR" ] = raw_families.Rows[ i ][ "ForR" ].ToString();
                        row_child[ "LunchStatus" ] = raw_families.Rows[ i ][ "LunchStatus" ].ToString();

                        row_child[ "SNAP" ] = raw_families.Rows[ i ][ "SNAP" ].ToString();
                        row_child[ "SNAPLetterMethod" ] = raw_families.Rows[ i ][ "SNAPLetterMethod" ].ToString();
                        row_child[ "TANF" ] = raw_families.Rows[ i ][ "TANF" ].ToString();
                        row_child[ "Medicaid" ] = raw_families.Rows[ i ][ "Medicaid" ].ToString();
                        row_child[ "FDPIR" ] = raw_families.Rows[ i ][ "FDPIR" ].ToString();
                        row_child[ "HeadStart" ] = raw_families.Rows[ i ][ "HeadStart" ].ToString();
                        row_child[ "EarlyStart" ] = raw_families.Rows[ i ][ "EarlyStart" ].ToString();
                        row_child[ "Migrant" ] = raw_families.Rows[ i ][ "Migrant" ].ToString();
                        row_child[ "Runaway" ] = raw_families.Rows[ i ][ "Runaway" ].ToString();
                        row_child[ "Homeless" ] = raw_families.Rows[ i ][ "Homeless" ].ToString();
                        row_child[ "FosterChild" ] = raw_families.Rows[ i ][ "FosterChild" ].ToString();
                        row_child[ "Other" ] = raw_families.Rows[ i ][ "Other" ].ToString();
                        row_child[ "ApprovedBasedOnIncomeAndOrHouseholdSize" ] = raw_families.Rows[ i ][ "ApprovedBasedOnIncomeAndOrHouseholdSize" ].ToString();
                        dt_temp.Rows.Add( row_child );
                    }
                }
            }
            {

                // Sorts by contact name, the family's lowest grade, or advisor. IsChild and
                // GradeSortChildren then put each family's header first and its students in grade
                // order. Any other sortby value leaves the view unsorted.
                DataView dv_sorter = new DataView( dt_temp );
                switch (sortby)
                {
                    case "N":
                        dv_sorter.Sort = "ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                        break;
                    case "G":
                        dv_sorter.Sort = "GradeSort, ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                        break;
                    case "A":
                        dv_sorter.Sort = "AdvisorNameSort, ContactLastName, ContactFirstName, IsChild, GradeSortChildren ASC";
                        break;
                }

                // ToTable copies the rows in view order; letters are printed in this order.
                DataTable results_table = dv_sorter.ToTable();

                string this_district_name = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                string temp_str = Lic_Specs.CurrentBuildingSpecs().lic_City + " " + Lic_Specs.CurrentBuildingSpecs().lic_State + "  " + Lic_Specs.CurrentBuildingSpecs().lic_Zip;
                string mailing_date = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
                string letter_greeting = "Dear ";
                string pdfFileName = "DirectCertificationNotification.pdf";

                // Create the pdf file
                iTextSharp.text.Document document = new iTextSharp.text.Document( PageSize.LETTER );
                string tempFileName = Path.GetTempFileName();
                FileStream fileStream = new FileStream( tempFileName, FileMode.Create );
                PdfWriter writer = PdfWriter.GetInstance( document, fileStream );

                document.Open();

                PdfContentByte cb = writer.DirectContent;
                iTextSharp.text.Rectangle psize = document.PageSize;

                float pixel_offset = 10;        // Pixels per line for FONTS
                float nudge = 1.1f * pixel_offset;     // For some reason, pixels sometimes don't translate to the $%!? external line spacings correctly. 
                float multiple = 1.1f;

                iTextSharp.text.Font font_normal = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.NORMAL );
                iTextSharp.text.Font font_bold = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.BOLD );
                iTextSharp.text.Font font_oblique = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE );
                iTextSharp.text.Paragraph para;
                iTextSharp.text.Paragraph para_line1;
                iTextSharp.text.Paragraph para_detail;

                // Counts letters printed so far. Its parity picks the top or bottom half in layout
                // "3", and it is advanced after each letter's column is placed.
                int current_index = 0;

                // Each row is visited, but only non-child rows, family headers and unlinked
                // students, produce a letter and footer; student rows are reached through
                // results_table.Select from their family's letter.
                for ( int j = 0; j < results_table.Rows.Count; j++ )
                {
                    // Reset for each row, then set to true when any row in scope has a waiving
                    // flag.
                    bool isWaived = false;
                    string tmp_this_stuRefNum = results_table.Rows[ j ][ "StuRefNum" ].ToString();
                    string aia_this_famrefnum = results_table.Rows[ j ][ "FamRefNum" ].ToString();
                    string hh_ImportID = results_table.Rows[ j ][ "ID" ].ToString();
                    string hh_contact_fname = results_table.Rows[ j ][ "ContactFirstName" ].ToString();
                    string hh_contact_lname = results_table.Rows[ j ][ "ContactLastName" ].ToString();
                    string hh_contact_address = results_table.Rows[ j ][ "ContactAddress" ].ToString();
                    string hh_contact_address2 = results_table.Rows[ j ][ "ContactAddress2" ].ToString();
                    string hh_contact_city = results_table.Rows[ j ][ "ContactCity" ].ToString();
                    string hh_contact_state = results_table.Rows[ j ][ "ContactState" ].ToString();
                    string hh_contact_zip = results_table.Rows[ j ][ "ContactZip" ].ToString();
                    bool isChild = Convert.ToBoolean( results_table.Rows[ j ][ "IsChild" ] );
                    string forR = results_table.Rows[ j ][ "ForR" ].ToString();
                    string advisorName = results_table.Rows[ j ][ "AdvisorName" ].ToString();
                    string grade = results_table.Rows[ j ][ "Grade" ].ToString();
                    string building = results_table.Rows[ j ][ "Building" ].ToString();
                    // These two variables read the student name columns, which the greeting uses
                    // for unlinked non-adult students.
                    string ContactFirstName = results_table.Rows[ j ][ "StudentFirstName" ].ToString();
                    string ContactLastName = results_table.Rows[ j ][ "StudentLastName" ].ToString();
                    string ContactAddressFirstName = results_table.Rows[ j ][ "AddressFirstName" ].ToString();
                    string ContactAddressLastName = results_table.Rows[ j ][ "AddressLastName" ].ToString();
                    string foster_type = "";

                    // Scope is the whole family for linked rows and the single student otherwise.
                    // isWaived ends true if any scoped row has the foster, migrant, homeless,
                    // runaway or Head Start flag, while foster_type keeps the text from the last
                    // scoped row examined.
                    if ( aia_this_famrefnum != "0" )
                    {
                        string famScope = "FamRefNum = " + aia_this_famrefnum;
                        DataRow[] familyRows = results_table.Select( famScope );
                        foreach ( DataRow aRow in familyRows )
                        {
                            if ( aRow[ "FosterChild" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_foster_care_string;
                            }
                            else if ( aRow[ "Migrant" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_migrant_string;
                            }
                            else if ( aRow[ "Homeless" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_homeless_string;
                            }
                            else if ( aRow[ "Runaway" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_homeless_string;
                            }
                            else if ( aRow[ "HeadStart" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_head_start_string;
                            }
                            else if ( aRow[ "SNAP" ].ToString().Equals( "1" ) )
                            {
                                foster_type = "SNAP";
                            }
                            else if ( aRow[ "Medicaid" ].ToString().Equals( "1" ) )
                            {
                                foster_type = "Medicaid";
                            }
                            else if ( aRow[ "FDPIR" ].ToString().Equals( "1" ) )
                            {
                                foster_type = "FDPIR";
                            }
                            else
                            {
                                foster_type = "";
                            }
                        }
                    }
                    else
                    {
                        // StuRefNum is an Int64 column in this table, so the unquoted number
                        // compares numerically.
                        string stuScope = "StuRefNum = " + tmp_this_stuRefNum;
                        DataRow[] familyRows = results_table.Select( stuScope );
                        foreach ( DataRow aRow in familyRows )
                        {
                            if ( aRow[ "FosterChild" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_foster_care_string;
                            }
                            else if ( aRow[ "Migrant" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_migrant_string;
                            }
                            else if ( aRow[ "Homeless" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_homeless_string;
                            }
                            else if ( aRow[ "Runaway" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_homeless_string;
                            }
                            else if ( aRow[ "HeadStart" ].ToString().Equals( "1" ) )
                            {
                                isWaived = true;
                                foster_type = mn_head_start_string;
                            }
                            else if ( aRow[ "SNAP" ].ToString().Equals( "1" ) )
                            {
                                foster_type = "SNAP";
                            }
                            else if ( aRow[ "Medicaid" ].ToString().Equals( "1" ) )
                            {
                                foster_type = "Medicaid";
                            }
                            else if ( aRow[ "FDPIR" ].ToString().Equals( "1" ) )
                            {
                                foster_type = "FDPIR";
                            }
                            else
                            {
                                foster_type = "";
                            }
                        }

                    }

                    // Unlinked non-adults are greeted as the parent or guardian of the student;
                    // adults and families get a plain "Dear " before the name.
                    if ( aia_this_famrefnum == "0" )
                    {
                        if ( hh_ImportID != "Adult" )
                        {
                            letter_greeting = "Dear parent or guardian of ";
                        }
                        else
                        {
                            letter_greeting = "Dear ";
                        }
                    }
                    else
                    {
                        letter_greeting = "Dear ";
                    }

                    // A new ColumnText per letter, positioned by the counter's parity in layout
                    // "3": 0 top half, 1 bottom half, 2 top half again, and so on.
                    ColumnText columnText = new ColumnText( cb );

                    if ( form_height == "3" )
                    {
                        if ( current_index % 2 == 1 )
                        {
                            columnText.SetSimpleColumn( 30, psize.GetBottom( 65 ), psize.GetRight( 30 ), psize.GetTop( psize.Height / 2 + 30 ) );
                        }
                        else
                        {
                            columnText.SetSimpleColumn( 30, psize.GetBottom( psize.Height / 2 + 65 ), psize.GetRight( 30 ), psize.GetTop( 30 ) );
                        }
                    }
                    else
                    {
                        columnText.SetSimpleColumn( 30, psize.GetBottom( 65 ), psize.GetRight( 30 ), psize.GetTop( 30 ) );
                    }

                    // Unlinked-student letter.
                    if ( aia_this_famrefnum == "0" )
                    {
                        para = new iTextSharp.text.Paragraph( mailing_date, font_normal );
                        para.Alignment = 2;
                        para.MultipliedLeading = multiple;
                        columnText.AddElement( para );

                        para = new iTextSharp.text.Paragraph( this_district_name + "          " + temp_str + "          " + SPid, font_normal );
                        para.Alignment = 0;
                        para.MultipliedLeading = multiple;
                        columnText.AddElement( para );

                        columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        Draw_Letter_Title( columnText, school_state );
                        columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                        // A non-adult greeting names the student; an adult greeting uses the
                        // contact fields, which hold the adult's own name for these rows.
                        if ( hh_ImportID != "Adult" )
                        {
                            para_line1 = new iTextSharp.text.Paragraph( letter_greeting + ContactFirstName + " " + ContactLastName, font_normal );
                            para_line1.Alignment = 0;
                            para_line1.MultipliedLeading = multiple;
                            columnText.AddElement( para_line1 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        else
                        {
                            para_line1 = new iTextSharp.text.Paragraph( letter_greeting + hh_contact_fname + " " + hh_contact_lname, font_normal );
                            para_line1.Alignment = 0;
                            para_line1.MultipliedLeading = multiple;
                            columnText.AddElement( para_line1 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }

                        // The same IA wording as the single-letter path, but chosen by this row's
                        // ForR rather than by the first listed student.
                        if ( school_state == "IA" )
                        {
                            iTextSharp.text.Paragraph aia_para_1 = new iTextSharp.text.Paragraph();
                            if ( forR == "F" )
                            {
                                if ( cbSeamless.Checked && SPid == "2021-2022")
                                {
                                    aia_para_1.Add( new Chunk( aia_common_app_string, font_bold ) );
                                }
                                else
                                {
                                    aia_para_1.Add( new Chunk( aia_free_string, font_bold ) );
                                }
                            }
                            else
                            {
                                if ( cbSeamless.Checked && SPid =="2021-2022")
                                {
                                    aia_para_1.Add( new Chunk( aia_applicable_paid_app_string, font_bold ) );
                                    aia_para_1.Add( new Chunk( aia_income_string, font_normal ) );
                                }
                                else
                                {
                                    aia_para_1.Add( new Chunk( aia_paid_string, font_bold ) );
                                    aia_para_1.Add( new Chunk( aia_income_string, font_normal ) );
                                }

                            }
                            aia_para_1.Alignment = 0;
                            aia_para_1.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_1 );

                            iTextSharp.text.Paragraph aia_para_2 = new iTextSharp.text.Paragraph();

                            aia_para_2.Add( new Chunk( aia_fed_privacy_string, font_normal ) );
                            if ( cbSeamless.Checked && SPid == "2021-2022")
                            {
                                aia_para_2.Add( new Chunk( aia_sso_string, font_oblique ) );
                            }
                            ( aia_para_2 ).Add( new Chunk( aia_direct_cert_string, font_oblique ) );
                            ( aia_para_2 ).Add( new Chunk( aia_no_further_app_string, font_bold ) );
                            ( aia_para_2 ).Add( new Chunk( aia_opting_out_string, font_normal ) );

                            aia_para_2.Alignment = 0;
                            aia_para_2.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_2 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        else if ( school_state == "MN" )
                        {
                            iTextSharp.text.Paragraph mn_para_1 = new iTextSharp.text.Paragraph();
                            if ( cbSeamless.Checked && SPid == "2021-2022")
                            {
                                mn_para_1.Add( new Chunk( mn_common_sso_string, font_normal ) );
                            }
                            else if ( isWaived )
                            {
                                ( mn_para_1 ).Add( new Chunk( mn_foster_common_app_string, font_normal ) );
                                ( mn_para_1 ).Add( new Chunk( mn_foster_qualify_app_string, font_bold ) );
                            }
                            else
                            {
                                ( mn_para_1 ).Add( new Chunk( mn_common_app_string, font_normal ) );
                            }

                            mn_para_1.Alignment = 0;
                            mn_para_1.MultipliedLeading = multiple;
                            columnText.AddElement( mn_para_1 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            if ( !isWaived )
                            {
                                iTextSharp.text.Paragraph mn_para_2 = new iTextSharp.text.Paragraph( mn_check_app_string, font_normal );
                                mn_para_2.Alignment = 0;
                                mn_para_2.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_2 );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            }
                        }
                        else
                        {
                            para_detail = new iTextSharp.text.Paragraph( aia_lunch_notice_message, font_normal );
                            para_detail.Alignment = 0;
                            para_detail.MultipliedLeading = multiple;
                            para_detail.KeepTogether = true;
                            columnText.AddElement( para_detail );
                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }

                        // Non-adult unlinked students get a small table of advisor, grade and
                        // building cells.
                        if ( hh_ImportID != "Adult" )
                        {

                            PdfPTable child_table = new PdfPTable( 9 );

                            PdfPCell cell = new PdfPCell( new Phrase( "Advisor: " + advisorName, font_normal ) );
                            cell.Colspan = 3;
                            cell.Border = 0;
                            child_table.AddCell( cell );

                            PdfPCell cell2 = new PdfPCell( new Phrase( "Grade: " + grade, font_normal ) );
                            cell2.Colspan = 2;
                            cell2.Border = 0;
                            child_table.AddCell( cell2 );

                            PdfPCell cell3 = new PdfPCell( new Phrase( "Building: " + building, font_normal ) );
                            cell3.Colspan = 2;
                            cell3.Border = 0;
                            child_table.AddCell( cell3 );

                            columnText.AddElement( child_table );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }

                        // Non-waived MN unlinked letters list this one student in the four-column
                        // table; the program text takes SNAP, then Medicaid, then FDPIR.
                        if ( school_state == "MN" && !isWaived )
                        {

                            PdfPTable child_table2 = new PdfPTable( 16 );

                            PdfPCell cell4 = new PdfPCell( new Phrase( "Child's Name", font_normal ) );
                            cell4.Colspan = 4;
                            cell4.Border = 0;
                            child_table2.AddCell( cell4 );

                            PdfPCell cell5 = new PdfPCell( new Phrase( "School", font_normal ) );
                            cell5.Colspan = 4;
                            cell5.Border = 0;
                            child_table2.AddCell( cell5 );

                            PdfPCell cell6 = new PdfPCell( new Phrase( "Program", font_normal ) );
                            cell6.Colspan = 4;
                            cell6.Border = 0;
                            child_table2.AddCell( cell6 );

                            PdfPCell cell7 = new PdfPCell( new Phrase( "Benefit", font_normal ) );
                            cell7.Colspan = 4;
                            cell7.Border = 0;
                            child_table2.AddCell( cell7 );

                            // table detail
                            string this_program = "";

                            if ( results_table.Rows[ j ][ "SNAP" ].ToString().Equals( "1" ) )
                            {
                                this_program = "SNAP";
                            }
                            else if ( results_table.Rows[ j ][ "Medicaid" ].ToString().Equals( "1" ) )
                            {
                                this_program = "Medicaid";
                            }
                            else if ( results_table.Rows[ j ][ "FDPIR" ].ToString().Equals( "1" ) )
                            {
                                this_program = "FDPIR";
                            }
                            else
                            {
                                this_program = "";
                            }

                            string this_selected_student_name = results_table.Rows[ j ][ "Name" ].ToString();
                            string this_selected_building = results_table.Rows[ j ][ "Building" ].ToString();
                            string this_selected_benefit = "";

                            // Only "F" and "R" are turned into words; other status codes leave the
                            // benefit cell blank.
                            if ( results_table.Rows[ j ][ "LunchStatus" ].ToString().Equals( "F" ) )
                            {
                                this_selected_benefit = "Free Meals";
                            }
                            else if ( results_table.Rows[ j ][ "LunchStatus" ].ToString().Equals( "R" ) )
                            {
                                this_selected_benefit = "Reduced Price";
                            }

                            PdfPCell cell8 = new PdfPCell( new Phrase( this_selected_student_name, font_normal ) );
                            cell8.Colspan = 4;
                            cell8.Border = 0;
                            child_table2.AddCell( cell8 );

                            PdfPCell cell9 = new PdfPCell( new Phrase( this_selected_building, font_normal ) );
                            cell9.Colspan = 4;
                            cell9.Border = 0;
                            child_table2.AddCell( cell9 );

                            PdfPCell cell10 = new PdfPCell( new Phrase( this_program, font_normal ) );
                            cell10.Colspan = 4;
                            cell10.Border = 0;
                            child_table2.AddCell( cell10 );

                            PdfPCell cell11 = new PdfPCell( new Phrase( this_selected_benefit, font_normal ) );
                            cell11.Colspan = 4;
                            cell11.Border = 0;
                            child_table2.AddCell( cell11 );

                            columnText.AddElement( child_table2 );
                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }

                        if ( school_state == "IA" )
                        {
                            iTextSharp.text.Paragraph aia_para_3 = new iTextSharp.text.Paragraph();
                            aia_para_3.Add( new Chunk( aia_snap_string, font_bold ) );
                            aia_para_3.Add( new Chunk( aia_snap_details_string, font_normal ) );

                            aia_para_3.Alignment = 0;
                            aia_para_3.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_3 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                            iTextSharp.text.Paragraph aia_para_4 = new iTextSharp.text.Paragraph( aia_appeal_msg, font_normal );
                            aia_para_4.Alignment = 0;
                            aia_para_4.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_4 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        else if ( school_state == "MN" )
                        {
                            if ( !isWaived )
                            {
                                iTextSharp.text.Paragraph mn_para_4 = new iTextSharp.text.Paragraph( mn_reduced_price_string, font_normal );
                                mn_para_4.Alignment = 0;
                                mn_para_4.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_4 );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                iTextSharp.text.Paragraph mn_para_5 = new iTextSharp.text.Paragraph( mn_house_members_not_listed_string, font_normal );
                                mn_para_5.Alignment = 0;
                                mn_para_5.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_5 );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                iTextSharp.text.Paragraph mn_para_send_to = new iTextSharp.text.Paragraph( "Send to: ", font_normal );
                                mn_para_send_to.Add( new Chunk( eligibility_official + " " + eligibility_official_phone, font_normal ) );
                                mn_para_send_to.Alignment = 0;
                                mn_para_send_to.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_send_to );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                Draw_MN_IfChildNotListed( columnText );
                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            }
                            else
                            {
                                iTextSharp.text.Paragraph paragraph_criteria_heading = new iTextSharp.text.Paragraph( mn_foster_criteria_app_string, font_normal );
                                paragraph_criteria_heading.Alignment = 0;
                                paragraph_criteria_heading.MultipliedLeading = multiple;
                                columnText.AddElement( paragraph_criteria_heading );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                // Prints the text left in foster_type by the waiver scan for this
                                // student.
                                iTextSharp.text.Paragraph paragraph_bullet = new iTextSharp.text.Paragraph( foster_type, font_normal );
                                paragraph_bullet.Alignment = 0;
                                paragraph_bullet.MultipliedLeading = multiple;
                                columnText.AddElement( paragraph_bullet );
                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            }
                            iTextSharp.text.Paragraph paragraph_privacy = new iTextSharp.text.Paragraph( mn_foster_privacy_string, font_normal );
                            paragraph_privacy.Alignment = 0;
                            paragraph_privacy.MultipliedLeading = multiple;
                            columnText.AddElement( paragraph_privacy );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                            iTextSharp.text.Paragraph paragraph_contact = new iTextSharp.text.Paragraph( mn_foster_contact_string, font_normal );
                            paragraph_contact.Alignment = 0;
                            paragraph_contact.MultipliedLeading = multiple;
                            columnText.AddElement( paragraph_contact );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                            iTextSharp.text.Paragraph paragraph_call = new iTextSharp.text.Paragraph( "Call or Email: " + eligibility_official + " " + eligibility_official_phone + " " + eligibility_official_email, font_normal );
                            paragraph_call.Alignment = 0;
                            paragraph_call.MultipliedLeading = multiple;
                            columnText.AddElement( paragraph_call );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        else
                        {
                            iTextSharp.text.Paragraph aia_para_5 = new iTextSharp.text.Paragraph( usda_non_listed_children_string, font_oblique );
                            aia_para_5.Alignment = 0;
                            aia_para_5.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_5 );
                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }

                        if ( school_state != "MN" )
                        {
                            iTextSharp.text.Paragraph aia_para_6 = new iTextSharp.text.Paragraph( eligibility_official, font_normal );
                            aia_para_6.Alignment = 0;
                            aia_para_6.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_6 );

                            iTextSharp.text.Paragraph aia_para_7 = new iTextSharp.text.Paragraph( eligibility_official_phone, font_normal );
                            aia_para_7.Alignment = 0;
                            aia_para_7.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_7 );

                            if( school_state == "IA" )
                            {
                                iTextSharp.text.Paragraph aia_para_8 = new iTextSharp.text.Paragraph( hearing_address, font_normal );
                                aia_para_8.Alignment = 0;
                                aia_para_8.MultipliedLeading = multiple;
                                columnText.AddElement( aia_para_8 );

                                iTextSharp.text.Paragraph aia_para_9 = new iTextSharp.text.Paragraph( hearing_csz, font_normal );
                                aia_para_9.Alignment = 0;
                                aia_para_9.MultipliedLeading = multiple;
                                columnText.AddElement( aia_para_9 );
                            }

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        // Renders this letter's column; the footer and page turn follow after both
                        // letter kinds.
                        columnText.Go();
                    }
                    else if ( !isChild )
                    {
                        para = new iTextSharp.text.Paragraph( mailing_date, font_normal );
                        para.Alignment = 2;
                        para.MultipliedLeading = multiple;
                        columnText.AddElement( para );

                        para = new iTextSharp.text.Paragraph( this_district_name + "          " + temp_str + "          " + SPid, font_normal );
                        para.Alignment = 0;
                        para.MultipliedLeading = multiple;
                        columnText.AddElement( para );

                        columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        Draw_Letter_Title( columnText, school_state );
                        columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                        para_line1 = new iTextSharp.text.Paragraph( letter_greeting + hh_contact_fname + " " + hh_contact_lname, font_normal );
                        para_line1.Alignment = 0;
                        para_line1.MultipliedLeading = multiple;
                        columnText.AddElement( para_line1 );

                        columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                        if ( school_state == "IA" )
                        {
                            iTextSharp.text.Paragraph aia_para_1 = new iTextSharp.text.Paragraph();
                            if ( forR == "F" )
                            {
                                if ( cbSeamless.Checked && SPid =="2021-2022")
                                {
                                    aia_para_1.Add( new Chunk( aia_common_app_string, font_bold ) );
                                }
                                else
                                {
                                    aia_para_1.Add( new Chunk( aia_free_string, font_bold ) );
                                }
                            }
                            else
                            {
                                if ( cbSeamless.Checked && SPid == "2021-2022")
                                {
                                    aia_para_1.Add( new Chunk( aia_applicable_paid_app_string, font_bold ) );
                                    aia_para_1.Add( new Chunk( aia_income_string, font_normal ) );
                                }
                                else
                                {
                                    aia_para_1.Add( new Chunk( aia_paid_string, font_bold ) );
                                    aia_para_1.Add( new Chunk( aia_income_string, font_normal ) );
                                }

                            }
                            aia_para_1.Alignment = 0;
                            aia_para_1.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_1 );

                            iTextSharp.text.Paragraph aia_para_2 = new iTextSharp.text.Paragraph();

                            aia_para_2.Add( new Chunk( aia_fed_privacy_string, font_normal ) );
                            if ( cbSeamless.Checked && SPid == "2021-2022")
                            {
                                aia_para_2.Add( new Chunk( aia_sso_string, font_oblique ) );
                            }
                            ( aia_para_2 ).Add( new Chunk( aia_direct_cert_string, font_oblique ) );
                            ( aia_para_2 ).Add( new Chunk( aia_no_further_app_string, font_bold ) );
                            ( aia_para_2 ).Add( new Chunk( aia_opting_out_string, font_normal ) );
                            aia_para_2.Alignment = 0;
                            aia_para_2.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_2 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        else if ( school_state == "MN" )
                        {
                            iTextSharp.text.Paragraph mn_para_1 = new iTextSharp.text.Paragraph();

                            if ( cbSeamless.Checked && SPid == "2021-2022" )
                            {
                                mn_para_1.Add( new Chunk( mn_common_sso_string, font_normal ) );
                            }
                            else if ( isWaived )
                            {
                                ( mn_para_1 ).Add( new Chunk( mn_foster_common_app_string, font_normal ) );
                                ( mn_para_1 ).Add( new Chunk( mn_foster_qualify_app_string, font_bold ) );

                            }
                            else
                            {
                                ( mn_para_1 ).Add( new Chunk( mn_common_app_string, font_normal ) );
                            }

                            mn_para_1.Alignment = 0;
                            mn_para_1.MultipliedLeading = multiple;
                            columnText.AddElement( mn_para_1 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            if ( !isWaived )
                            {
                                iTextSharp.text.Paragraph mn_para_2 = new iTextSharp.text.Paragraph( mn_check_app_string, font_normal );
                                mn_para_2.Alignment = 0;
                                mn_para_2.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_2 );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            }
                        }
                        else
                        {
                            para_detail = new iTextSharp.text.Paragraph( aia_lunch_notice_message, font_normal );
                            para_detail.Alignment = 0;
                            para_detail.MultipliedLeading = multiple;
                            para_detail.KeepTogether = true;
                            columnText.AddElement( para_detail );
                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }

                        // Student rows of this family, in results_table's sorted order; the 'true'
                        // literal matches the boolean IsChild column.
                        string famScope = "FamRefNum = " + aia_this_famrefnum + " AND IsChild = 'true'";
                        DataRow[] familyRows = results_table.Select( famScope );

                        // Non-waived MN families get the four-column program table; all other
                        // letters get name, grade and building.
                        if ( school_state == "MN" && !isWaived )
                        {
                            PdfPTable child_table2 = new PdfPTable( 16 );
                            // The header row is added only when the family has student rows; the
                            // table itself is still added to the column when it has none.
                            if ( familyRows.Length != 0 )
                            {
                                PdfPCell cell = new PdfPCell( new Phrase( "Child's Name", font_normal ) );
                                cell.Colspan = 4;
                                cell.Border = 0;
                                child_table2.AddCell( cell );

                                PdfPCell cell2 = new PdfPCell( new Phrase( "School", font_normal ) );
                                cell2.Colspan = 4;
                                cell2.Border = 0;
                                child_table2.AddCell( cell2 );

                                PdfPCell cell3 = new PdfPCell( new Phrase( "Program", font_normal ) );
                                cell3.Colspan = 4;
                                cell3.Border = 0;
                                child_table2.AddCell( cell3 );

                                PdfPCell cell4 = new PdfPCell( new Phrase( "Benefit", font_normal ) );
                                cell4.Colspan = 4;
                                cell4.Border = 0;
                                child_table2.AddCell( cell4 );
                            }

                            // table detail
                            foreach ( DataRow child_row in familyRows )
                            {
                                string this_program = "";

                                if ( child_row[ "SNAP" ].ToString().Equals( "1" ) )
                                {
                                    this_program = "SNAP";
                                }
                                else if ( child_row[ "Medicaid" ].ToString().Equals( "1" ) )
                                {
                                    this_program = "Medicaid";
                                }
                                else if ( child_row[ "FDPIR" ].ToString().Equals( "1" ) )
                                {
                                    this_program = "FDPIR";
                                }
                                else
                                {
                                    this_program = "";
                                }

                                string this_selected_student_name = child_row[ "Name" ].ToString();
                                string this_selected_building = child_row[ "Building" ].ToString();
                                string this_selected_benefit = "";

                                if ( child_row[ "LunchStatus" ].ToString().Equals( "F" ) )
                                {
                                    this_selected_benefit = "Free Meals";
                                }
                                else if ( child_row[ "LunchStatus" ].ToString().Equals( "R" ) )
                                {
                                    this_selected_benefit = "Reduced Price";
                                }

                                PdfPCell cell = new PdfPCell( new Phrase( this_selected_student_name, font_normal ) );
                                cell.Colspan = 4;
                                cell.Border = 0;
                                child_table2.AddCell( cell );

                                PdfPCell cell2 = new PdfPCell( new Phrase( this_selected_building, font_normal ) );
                                cell2.Colspan = 4;
                                cell2.Border = 0;
                                child_table2.AddCell( cell2 );

                                PdfPCell cell3 = new PdfPCell( new Phrase( this_program, font_normal ) );
                                cell3.Colspan = 4;
                                cell3.Border = 0;
                                child_table2.AddCell( cell3 );

                                PdfPCell cell4 = new PdfPCell( new Phrase( this_selected_benefit, font_normal ) );
                                cell4.Colspan = 4;
                                cell4.Border = 0;
                                child_table2.AddCell( cell4 );
                            }
                            columnText.AddElement( child_table2 );
                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                        }
                        else
                        {
                            PdfPTable child_table = new PdfPTable( 10 );
                            // Header only when students exist; each student row fills the ten
                            // columns with spans 4, 2 and 4.
                            if ( familyRows.Length != 0 )
                            {
                                PdfPCell cell = new PdfPCell( new Phrase( "Child's Name", font_normal ) );
                                cell.Colspan = 4;
                                cell.Border = 0;
                                child_table.AddCell( cell );

                                PdfPCell cell2 = new PdfPCell( new Phrase( "Grade", font_normal ) );
                                cell2.Colspan = 2;
                                cell2.Border = 0;
                                child_table.AddCell( cell2 );

                                PdfPCell cell3 = new PdfPCell( new Phrase( "Building", font_normal ) );
                                cell3.Colspan = 4;
                                cell3.Border = 0;
                                child_table.AddCell( cell3 );
                            }

                            // table detail
                            foreach ( DataRow child_row in familyRows )
                            {
                                string this_selected_student_name = child_row[ "Name" ].ToString();
                                string this_selected_grade = child_row[ "Grade" ].ToString();
                                string this_selected_building = child_row[ "Building" ].ToString();

                                PdfPCell cell = new PdfPCell( new Phrase( this_selected_student_name, font_normal ) );
                                cell.Colspan = 4;
                                cell.Border = 0;
                                child_table.AddCell( cell );

                                PdfPCell cell2 = new PdfPCell( new Phrase( this_selected_grade, font_normal ) );
                                cell2.Colspan = 2;
                                cell2.Border = 0;
                                child_table.AddCell( cell2 );

                                PdfPCell cell3 = new PdfPCell( new Phrase( this_selected_building, font_normal ) );
                                cell3.Colspan = 4;
                                cell3.Border = 0;
                                child_table.AddCell( cell3 );
                            }
                            columnText.AddElement( child_table );
                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }

                        // Closing sections repeat the single-letter path: IA food-assistance and
                        // appeal text, MN form or criteria with privacy and contact lines, and the
                        // contact-the-school line for other states.
                        if ( school_state == "IA" )
                        {
                            iTextSharp.text.Paragraph aia_para_3 = new iTextSharp.text.Paragraph();
                            aia_para_3.Add( new Chunk( aia_snap_string, font_bold ) );
                            aia_para_3.Add( new Chunk( aia_snap_details_string, font_normal ) );

                            aia_para_3.Alignment = 0;
                            aia_para_3.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_3 );
                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                            iTextSharp.text.Paragraph aia_para_4 = new iTextSharp.text.Paragraph( aia_appeal_msg, font_normal );
                            aia_para_4.Alignment = 0;
                            aia_para_4.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_4 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        else if ( school_state == "MN" )
                        {
                            if ( !isWaived )
                            {
                                iTextSharp.text.Paragraph mn_para_4 = new iTextSharp.text.Paragraph( mn_reduced_price_string, font_normal );
                                mn_para_4.Alignment = 0;
                                mn_para_4.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_4 );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                iTextSharp.text.Paragraph mn_para_5 = new iTextSharp.text.Paragraph( mn_house_members_not_listed_string, font_normal );
                                mn_para_5.Alignment = 0;
                                mn_para_5.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_5 );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                iTextSharp.text.Paragraph mn_para_send_to = new iTextSharp.text.Paragraph( "Send to: ", font_normal );
                                mn_para_send_to.Add( new Chunk( eligibility_official + " " + eligibility_official_phone, font_normal ) );
                                mn_para_send_to.Alignment = 0;
                                mn_para_send_to.MultipliedLeading = multiple;
                                columnText.AddElement( mn_para_send_to );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                // Blank additional-children form for non-waived MN families.
                                Draw_MN_IfChildNotListed( columnText );
                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            }
                            else
                            {
                                iTextSharp.text.Paragraph paragraph_criteria_heading = new iTextSharp.text.Paragraph( mn_foster_criteria_app_string, font_normal );
                                paragraph_criteria_heading.Alignment = 0;
                                paragraph_criteria_heading.MultipliedLeading = multiple;
                                columnText.AddElement( paragraph_criteria_heading );

                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                                // Prints the text left in foster_type by the waiver scan over the
                                // family's rows.
                                iTextSharp.text.Paragraph paragraph_bullet = new iTextSharp.text.Paragraph( foster_type, font_normal );
                                paragraph_bullet.Alignment = 0;
                                paragraph_bullet.MultipliedLeading = multiple;
                                columnText.AddElement( paragraph_bullet );
                                columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                            }

                            iTextSharp.text.Paragraph paragraph_privacy = new iTextSharp.text.Paragraph( mn_foster_privacy_string, font_normal );
                            paragraph_privacy.Alignment = 0;
                            paragraph_privacy.MultipliedLeading = multiple;
                            columnText.AddElement( paragraph_privacy );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                            iTextSharp.text.Paragraph paragraph_contact = new iTextSharp.text.Paragraph( mn_foster_contact_string, font_normal );
                            paragraph_contact.Alignment = 0;
                            paragraph_contact.MultipliedLeading = multiple;
                            columnText.AddElement( paragraph_contact );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                            iTextSharp.text.Paragraph paragraph_call = new iTextSharp.text.Paragraph( "Call or Email: " + eligibility_official + " " + eligibility_official_phone + " " + eligibility_official_email, font_normal );
                            paragraph_call.Alignment = 0;
                            paragraph_call.MultipliedLeading = multiple;
                            columnText.AddElement( paragraph_call );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        else
                        {
                            iTextSharp.text.Paragraph aia_para_5 = new iTextSharp.text.Paragraph( usda_non_listed_children_string, font_oblique );
                            aia_para_5.Alignment = 0;
                            aia_para_5.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_5 );

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );

                        }
                        // Non-MN letters end with the official's name and phone; IA also prints
                        // the hearing address lines.
                        if ( school_state != "MN" )
                        {
                            iTextSharp.text.Paragraph aia_para_6 = new iTextSharp.text.Paragraph( eligibility_official, font_normal );
                            aia_para_6.Alignment = 0;
                            aia_para_6.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_6 );

                            iTextSharp.text.Paragraph aia_para_7 = new iTextSharp.text.Paragraph( eligibility_official_phone, font_normal );
                            aia_para_7.Alignment = 0;
                            aia_para_7.MultipliedLeading = multiple;
                            columnText.AddElement( aia_para_7 );
                            if( school_state == "IA" )
                            {
                                iTextSharp.text.Paragraph aia_para_8 = new iTextSharp.text.Paragraph( hearing_address, font_normal );
                                aia_para_8.Alignment = 0;
                                aia_para_8.MultipliedLeading = multiple;
                                columnText.AddElement( aia_para_8 );

                                iTextSharp.text.Paragraph aia_para_9 = new iTextSharp.text.Paragraph( hearing_csz, font_normal );
                                aia_para_9.Alignment = 0;
                                aia_para_9.MultipliedLeading = multiple;
                                columnText.AddElement( aia_para_9 );
                            }

                            columnText.AddElement( new iTextSharp.text.Paragraph( nudge, "\n" ) );
                        }
                        // Renders the family letter's column before the footer is drawn on the
                        // same page.
                        columnText.Go();
                    }

                    // Footer font and federal flag are rebuilt for each letter; their values are
                    // the same for every letter in the run.
                    float pixel_offset_footer = 10;        // Pixels per line for FONTS
                    BaseFont footer_font_normal = BaseFont.CreateFont( BaseFont.TIMES_ROMAN, BaseFont.CP1252, false );

                    bool federal_version = false;
                    if ( school_state == "IA" )
                    {
                        federal_version = true;
                    }

                    // Only letters advance the counter and get a footer. The increment comes after
                    // placement, so the parity tested here is one past the placement parity.
                    // Example in layout "3": the first letter is placed top with 0, the counter
                    // becomes 1 and the disclaimer goes at 412; the second is placed bottom with
                    // 1, the counter becomes 2 and the disclaimer goes at 16.
                    if ( !isChild )
                    {
                        current_index++;

                        switch ( form_height )
                        {
                            case "1":
                                if ( !federal_version )
                                {
                                    if ( school_state == "MN" )
                                    {
                                        cb.SaveState();
                                        cb.SetLineWidth( 0.5f );
                                        cb.MoveTo( psize.GetRight( 0 ), psize.GetBottom( 248 ) );
                                        cb.LineTo( psize.GetRight( 25 ), psize.GetBottom( 248 ) );
                                        cb.Stroke();
                                        cb.RestoreState();

                                        document.NewPage();

                                        // City and state joined by a comma with no space, then a
                                        // space before the zip.
                                        string hh_csz = hh_contact_city + "," + hh_contact_state + " " + hh_contact_zip;
                                        string hh_name = hh_contact_fname + " " + hh_contact_lname;

                                        cb.BeginText();
                                        cb.SetFontAndSize( footer_font_normal, pixel_offset_footer );
                                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_name, psize.GetLeft( 90 ), psize.GetBottom( 625 ), 0 );
                                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_contact_address, psize.GetLeft( 90 ), psize.GetBottom( 615 ), 0 );
                                        if ( hh_contact_address2.Length > 0 )
                                        {
                                            cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_contact_address2, psize.GetLeft( 90 ), psize.GetBottom( 605 ), 0 );
                                            cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_csz, psize.GetLeft( 90 ), psize.GetBottom( 595 ), 0 );
                                        }
                                        else
                                        {
                                            cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_csz, psize.GetLeft( 90 ), psize.GetBottom( 605 ), 0 );
                                        }
                                        cb.EndText();
                                    }
                                    DrawDisclaimerSection( cb, psize, kFedDisclaimerBottom, myConnection, yearXXYY );
                                }
                                cb.SaveState();
                                cb.SetLineWidth( 0.5f );
                                cb.MoveTo( psize.GetRight( 0 ), psize.GetBottom( 248 ) );
                                cb.LineTo( psize.GetRight( 25 ), psize.GetBottom( 248 ) );
                                cb.Stroke();
                                cb.RestoreState();
                                document.NewPage();
                                break;
                            case "2":
                                if ( !federal_version )
                                {
                                    DrawDisclaimerSection( cb, psize, kFedDisclaimerWithAddressBottom, myConnection, yearXXYY );
                                }
                                cb.SaveState();
                                cb.SetLineWidth( 0.5f );
                                cb.MoveTo( psize.GetRight( 0 ), psize.GetBottom( 248 ) );
                                cb.LineTo( psize.GetRight( 25 ), psize.GetBottom( 248 ) );
                                cb.Stroke();
                                cb.RestoreState();

                                // The address block is skipped only for unlinked adults. The name
                                // comes from AddressFirstName and AddressLastName: the contact for
                                // students and families, the adult's own name for adults.
                                if ( aia_this_famrefnum != "0" || hh_ImportID != "Adult" )
                                {
                                    cb.BeginText();
                                    cb.SetFontAndSize( footer_font_normal, pixel_offset_footer );
                                    cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, ContactAddressFirstName + " " + ContactAddressLastName, psize.GetLeft( 90 ), psize.GetBottom( 65 ), 0 );
                                    cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_contact_address, psize.GetLeft( 90 ), psize.GetBottom( 55 ), 0 );

                                    if ( hh_contact_address2.Length > 0 )
                                    {
                                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_contact_address2, psize.GetLeft( 90 ), psize.GetBottom( 45 ), 0 );
                                        // Here the city is followed by a comma and space and the
                                        // zip by two spaces, unlike the layout "1" address page.
                                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_contact_city + ", " + hh_contact_state + "  " + hh_contact_zip, psize.GetLeft( 90 ), psize.GetBottom( 35 ), 0 );
                                    }
                                    else
                                    {
                                        cb.ShowTextAligned( PdfContentByte.ALIGN_LEFT, hh_contact_city + ", " + hh_contact_state + "  " + hh_contact_zip, psize.GetLeft( 90 ), psize.GetBottom( 45 ), 0 );
                                    }

                                    cb.EndText();
                                }
                                document.NewPage();
                                break;
                            case "3":
                                // An odd counter means the letter just printed sat in the top
                                // half, so its disclaimer goes below it at 412 points; an even one
                                // means the bottom half, so the disclaimer goes at 16 points.
                                if ( current_index % 2 == 1 )
                                {
                                    DrawDisclaimerSection( cb, psize, psize.Height / 2 + kFedDisclaimerBottom, myConnection, yearXXYY );
                                }
                                else
                                {
                                    DrawDisclaimerSection( cb, psize, kFedDisclaimerBottom, myConnection, yearXXYY );
                                    document.NewPage();
                                }
                                break;
                        }

                        ///// IOWA FED HOUSEHOLD REPORT
                        if ( federal_version )
                        {
                            if ( form_height == "1" || form_height == "2" )
                            {
                                string fileName = HostingEnvironment.MapPath( "~/includes/IowaDirectCertRefusal.pdf" );
                                PdfReader templateReader = new PdfReader( new Uri( fileName ) );
                                int numberOfPages = templateReader.NumberOfPages;
                                for ( int i = 1; i <= numberOfPages; i++ )
                                {
                                    document.SetPageSize( templateReader.GetPageSizeWithRotation( i ) );
                                    document.NewPage();
                                    PdfImportedPage page = writer.GetImportedPage( templateReader, i );
                                    int rotation = templateReader.GetPageRotation( i );
                                    if ( rotation == 90 || rotation == 270 )
                                    {
                                        cb.AddTemplate( page, 0, -1f, 1f, 0, 0, templateReader.GetPageSizeWithRotation( i ).Height );
                                    }
                                    else
                                    {
                                        cb.AddTemplate( page, 1f, 0, 0, 1f, 0, 0 );
                                    }
                                }
                                // The reader is closed after its pages have been imported into
                                // this writer.
                                templateReader.Close();
                            }
                        }

                        // Turns the page after each letter's footer, so the next letter is laid
                        // out on a new page.
                        document.NewPage();
                    }
                }
                // No rows survived filtering: alert, add a dot paragraph so the document can
                // close, delete the temp file and return without a download.
                if ( results_table.Rows.Count == 0 )
                {
                    ScriptManager.RegisterClientScriptBlock( ( Control )cph, typeof( ContentPlaceHolder ), "NoMatchScript", "<script language='javascript'>alert('No notices matched the selection criteria.'); </script>", false );
                    document.Add( new iTextSharp.text.Paragraph( nudge, "." ) );
                    document.Close();
                    FileInfo tempFile = new FileInfo( tempFileName );
                    tempFile.Delete();
                    return;
                }

                // Close writes the remaining PDF structure; a failure shows an alert and returns
                // without a download.
                try
                {
                    document.Close();
                }
                catch
                {
                    ScriptManager.RegisterClientScriptBlock( ( Control )cph, typeof( ContentPlaceHolder ), "NoMatchScript", "<script language='javascript'>alert('An error occurred creating the pdf file." + "'); </script>", false );
                    return;
                }

                FileInfo pdfFile = new FileInfo( tempFileName );

                // Same sending sequence as the single-letter path: clear, attach, write, flush,
                // delete the temp file, then end the response.
                HttpContext.Current.Response.Clear();

                HttpContext.Current.Response.AppendHeader( "content-disposition", "attachment;filename=" + pdfFileName );
                HttpContext.Current.Response.ContentType = "application/pdf";
                HttpContext.Current.Response.WriteFile( pdfFile.FullName );
                HttpContext.Current.Response.Flush();
                pdfFile.Delete();
                HttpContext.Current.Response.End();
            }
        }
    }

    /// <summary>
    /// Adds the additional-children block for non-waived MN letters: a bold heading, a full-width
    /// two-column table headed Child's Name and School Name with blank lines to fill in, and a
    /// signature and date line. The caller adds the spacer after it.
    /// </summary>
    protected void Draw_MN_IfChildNotListed( ColumnText ct )
    {
        float pixel_offset = 10; // Pixels per line for FONTS
        float multiple = 1.1f;

        iTextSharp.text.Font font_normal = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.NORMAL );
        iTextSharp.text.Font font_bold = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.BOLD );

        iTextSharp.text.Paragraph para = new iTextSharp.text.Paragraph();
        para.Add(new Chunk("Additional Children in Household:", font_bold));
        para.Alignment = 0;
        para.MultipliedLeading = multiple;
        ct.AddElement( para );

        // Two equal columns. The two header cells fill the first row, and the six blank-line cells
        // fill three more rows.
        PdfPTable table = new PdfPTable(2);

        PdfPCell cellh1 = new PdfPCell(new Phrase("Child's Name", font_bold));
        cellh1.Border = 0;
        table.AddCell( cellh1 );

        PdfPCell cellh2 = new PdfPCell(new Phrase("School Name", font_bold));
        cellh2.Border = 0;
        table.AddCell( cellh2 );

        PdfPCell cell0 = new PdfPCell(new Phrase("_______________________________________________", font_normal));
        cell0.Border = 0;
        table.AddCell( cell0 );

        PdfPCell cell1 = new PdfPCell(new Phrase("_______________________________________________", font_normal));
        cell1.Border = 0;
        table.AddCell( cell1 );

        PdfPCell cell2 = new PdfPCell(new Phrase("_______________________________________________", font_normal));
        cell2.Border = 0;
        table.AddCell( cell2 );

        PdfPCell cell3 = new PdfPCell(new Phrase("_______________________________________________", font_normal));
        cell3.Border = 0;
        table.AddCell( cell3 );

        PdfPCell cell4 = new PdfPCell(new Phrase("_______________________________________________", font_normal));
        cell4.Border = 0;
        table.AddCell( cell4 );

        PdfPCell cell5 = new PdfPCell(new Phrase("_______________________________________________", font_normal));
        cell5.Border = 0;
        table.AddCell( cell5 );

        // The table spans the full width of the column it is added to.
        table.WidthPercentage = 100;

        ct.AddElement( table );

        // Signature and date blanks on one line, with bold labels and normal-weight underscores.
        para = new iTextSharp.text.Paragraph();
        para.Add(new Chunk("Head of Household Signature:", font_bold));
        para.Add(new Chunk("_______________________________________________________   ", font_normal));
        para.Add(new Chunk("Date:", font_bold));
        para.Add(new Chunk("_______________", font_normal));
        ct.AddElement( para );
    }

    /// <summary>
    /// Adds the centred bold title lines to a letter column: one "Direct Certification
    /// Notification" line for IA and for states other than MN, and two lines for MN.
    /// </summary>
    protected void Draw_Letter_Title( iTextSharp.text.pdf.ColumnText ct, string school_state )
    {
        float pixel_offset = 10; // Pixels per line for FONTS
        float multiple = 1.1f;

        iTextSharp.text.Font font_bold = FontFactory.GetFont( FontFactory.TIMES_ROMAN, pixel_offset, iTextSharp.text.Font.BOLD );

        iTextSharp.text.Paragraph para;

        if ( school_state == "IA" )
        {
            para = new iTextSharp.text.Paragraph( "Direct Certification Notification", font_bold );
            // Alignment 1 centres the title in the column.
            para.Alignment = 1;
            para.MultipliedLeading = multiple;
            ct.AddElement( para );
        }
        else if ( school_state == "MN" )
        {
            para = new iTextSharp.text.Paragraph( "Notification Letter", font_bold );
            para.Alignment = 1;
            para.MultipliedLeading = multiple;
            ct.AddElement( para );

            para = new iTextSharp.text.Paragraph( "Certification for Free School Meals", font_bold );
            para.Alignment = 1;
            para.MultipliedLeading = multiple;
            ct.AddElement( para );
        }
        else
        {
            para = new iTextSharp.text.Paragraph( "Direct Certification Notification", font_bold );
            para.Alignment = 1;
            para.MultipliedLeading = multiple;
            ct.AddElement( para );
        }
    }

    /// <summary>
    /// Keeps only rows in selected_building. Rows must be sorted by FamRefNum and then grade, as
    /// the caller does, because a family's building is taken from its lowest-grade row and the
    /// family is deleted as a run starting at the current index. Unlinked rows are judged by their
    /// own building. Example: family 7 with a grade 2 student in building 1 and a grade 6 student
    /// in building 3 is kept whole by "001" and dropped whole by "003".
    /// </summary>
    protected DataTable RemoveStudentsPerBuilding( DataTable dt_temp, string selected_building )
    {
        for ( int i = 0; i < dt_temp.Rows.Count; i++ )
        {
            // Rows marked deleted earlier in this loop are skipped, since reading their values
            // would throw.
            if ( dt_temp.Rows[ i ].RowState != DataRowState.Deleted )
            {
                int tmp_building = 0;
                int student_building = Convert.ToInt32( dt_temp.Rows[ i ][ "DbBuildingNumber" ] );
                long family_id = Convert.ToInt64( dt_temp.Rows[ i ][ "FamRefNum" ] );
                int rowsToDelete = 1;
                if ( family_id > 0 )
                {

                    string famScope = "FamRefNum = " + family_id;
                    // Select returns only current rows, sorted by grade, so familyRows[0] is the
                    // lowest-grade member and its building stands for the whole family.
                    DataRow[] familyRows = dt_temp.Select( famScope, "Grade ASC" );
                    rowsToDelete = familyRows.Length;
                    tmp_building = Convert.ToInt32( familyRows[ 0 ][ "DbBuildingNumber" ] );
                }
                else
                {
                    tmp_building = student_building;
                }

                // selected_building is parsed as an integer, so "003" equals building 3.
                if ( tmp_building != Convert.ToInt32( selected_building ) )
                {
                    if ( family_id > 0 )
                    {
                        // Deletes rowsToDelete rows starting at i, which relies on the family's
                        // rows sitting together from i onward.
                        for ( int j = i; j < i + rowsToDelete; j++ )
                        {
                            dt_temp.Rows[ j ].Delete();
                        }
                    }
                    else
                    {
                        dt_temp.Rows[ i ].Delete();
                    }
                }
            }
        }
        // Removes the marked rows before the table is returned.
        dt_temp.AcceptChanges();
        return dt_temp;
    }

    /// <summary>
    /// Keeps only students with a non-deleted type 10 or 13 transaction dated between the from and
    /// to boxes, both inclusive, and sets each kept row's ForR from the newest: "R" for type 13,
    /// "F" otherwise. The boxes are read through cph, so this has to run after cph is assigned.
    /// </summary>
    protected DataTable RemoveStudentNotDirectCertifiedOnEffectiveDate(DataTable dt_temp)
    {
        string n_LunchTransTableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string n_famSqlDate = ( ( TextBox )( cph.FindControl( "txt_from_date" ) ) ).Text;
        n_famSqlDate = Common_thread_safe.ReformatDateForMySQL( n_famSqlDate );

        string n_famEndDate = ( ( TextBox )( cph.FindControl( "txt_to_date" ) ) ).Text;
        n_famEndDate = Common_thread_safe.ReformatDateForMySQL( n_famEndDate );

        // One query loads all qualifying transactions for the range; each student is then matched
        // in memory with Select instead of one query per student.
        DataTable directCertDataTable = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DATE(slt.TransactionDate) AS TransactionDate, slt.StuRefNum , slt.TransactionType " +
            "FROM " + n_LunchTransTableName + " slt " +
            "WHERE slt.IsBeenDeleted = 0 " +
            "AND slt.TransactionType IN (10,13) " +
            "AND TransactionDate >= '" + MySqlHelper.EscapeString( n_famSqlDate ?? "" ) + "'" +
            "AND TransactionDate <= '" + MySqlHelper.EscapeString( n_famEndDate ?? "" ) + "';"
        );

        for ( int i = 0; i < dt_temp.Rows.Count; i++ )
        {
            string currentStuRefNum = dt_temp.Rows[ i ][ "StuRefNum" ].ToString();

            string stuScope = ("StuRefNum = '" + currentStuRefNum + "'");
            // Matches this student's transactions, newest first. DATE() in the query drops the
            // time of day, so transactions on the same day compare equal in this ordering.
            DataRow[ ] stuRows = directCertDataTable.Select( stuScope, "TransactionDate DESC" );

            if ( stuRows.Length < 1)
            {
                // A deleted row stays in the collection until AcceptChanges, so i still points at
                // the next row; continue also skips the ForR write, which would throw on a deleted
                // row.
                dt_temp.Rows[ i ].Delete();
                continue;
            }
            dt_temp.Rows[ i ]["ForR"] = (stuRows[ 0 ][ "TransactionType" ].ToString() == "13") ? "R" : "F";
        }

        // Removes the students without a qualifying transaction before the table is returned.
        dt_temp.AcceptChanges();
        return dt_temp;

    }

    /// <summary>
    /// Fills AdvisorName by matching each row's building number and Homeroom against the teacher
    /// and building list. Rows without a match, or all rows when the list is empty, keep their
    /// current AdvisorName. Each row needs DbBuildingNumber and Homeroom values that convert to
    /// integers.
    /// </summary>
    protected DataTable GetStudentAdvisors( DataTable dt_temp )
    {
        string n_StudentSYSTeacher = SqlTableDefinitions.GetAYearTablename( "SysInfo_Teachers" );
        string n_TeacherBuildingTable = SqlTableDefinitions.GetAYearTablename( "SysInfo_Teachers_Buildings" );
        DataTable advisors_dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT tb.BuildingNumber , t.TeacherNumber , t.Teacher FROM " + n_StudentSYSTeacher + " t JOIN "
            + n_TeacherBuildingTable + " tb ON t.TeacherNumber = tb.TeacherNumber;"
            );
        if ( advisors_dt.Rows.Count > 0 )
        {
            for ( int i = 0; i < dt_temp.Rows.Count; i++ )
            {
                int bldgRef = Convert.ToInt32( dt_temp.Rows[ i ][ "DbBuildingNumber" ] );
                int teacherRef = Convert.ToInt32( dt_temp.Rows[ i ][ "Homeroom" ] );

                string famScope = "BuildingNumber = " + bldgRef + " AND TeacherNumber = " + teacherRef;
                DataRow[] familyRows = advisors_dt.Select( famScope );
                if ( familyRows.Length != 0 )
                {
                    dt_temp.Rows[ i ][ "AdvisorName" ] = familyRows[ 0 ][ "Teacher" ].ToString();
                }
            }
        }
        return dt_temp;
    }

    /// <summary>
    /// Draws the non-discrimination block upward from in_bottom on the raw canvas. When the first
    /// building's state is IA it draws the state statement, a rule 2 points above it, and then the
    /// federal statement 4 points above the state text with its own rule. Example: in_bottom 16,
    /// state text 100 high, federal text 80 high: first rule at 118, federal text from 120, second
    /// rule at 202.
    /// </summary>
    protected void DrawDisclaimerSection( iTextSharp.text.pdf.PdfContentByte canvas, iTextSharp.text.Rectangle pageSize, float in_bottom, MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY )
    {
        // The state is looked up again here through the thread-safe call with the passed year and
        // connection, rather than taken from the caller.
        string schoolState = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe( 0, yearXXYY, myConnection ).lic_State;
        float curY = in_bottom;
        float iaDocHeight;
        if ( schoolState == "IA" )
        {
            // The statement functions draw starting at curY and return the height they used, which
            // the rule and the next block are stacked on.
            iaDocHeight = SelroTro.Lunch.IowaNonDiscriminationStatement_PDF( canvas, pageSize, curY );
            canvas.SaveState();
            canvas.SetLineWidth( 0.5f );
            // Each rule spans the page between 30-point side margins.
            canvas.MoveTo( pageSize.GetLeft( 30 ), curY + iaDocHeight + 2 );
            canvas.LineTo( pageSize.GetRight( 30 ), curY + iaDocHeight + 2 );
            canvas.Stroke();
            canvas.RestoreState();
            curY += iaDocHeight + 2 + 2;

        }

        // For other states the federal statement starts directly at in_bottom, with its rule 2
        // points above its top.
        float docHeight = SelroTro.Lunch.FederalNonDiscriminationStatement_PDF( canvas, pageSize, curY, myConnection, yearXXYY, false );
        canvas.SaveState();
        canvas.SetLineWidth( 0.5f );
        canvas.MoveTo( pageSize.GetLeft( 30 ), curY + docHeight + 2 );
        canvas.LineTo( pageSize.GetRight( 30 ), curY + docHeight + 2 );
        canvas.Stroke();
        canvas.RestoreState();
    }
}
