/*
 * Code-behind for a meals application page: it relabels the assistance-program texts and shows or
 * hides notices for one configuration, copies two link addresses from a settings table into
 * hyperlinks, and saves or reloads race and ethnicity answers in the submissions table. LoadWI and
 * LoadNE both set pEthnicQuestions and then run GetMealsUrls, which passes each stored address to
 * its own Set...Url helper. The ethnicity methods share one coding: 2 for a checked box, 1 for
 * unchecked, and 0 for no Hispanic answer. UpdateEthnicInfo and LoadEthnicInfo pick the child at
 * pEthnicIndex in dt_Children, while UpdateEthnicInfoAll walks the first pNumStudents rows.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;


public partial class meals_application : System.Web.UI.Page
{
#region "Classes"

    /// <summary>
    /// Plain holder of one school year's annual cutoff and delta values for the reduced and free
    /// tiers, all whole numbers.
    /// </summary>
    public class LunchDetermCutoffs
    {
        // Info
        public int SchoolYear { get; set; }

        // Reduced
        public int ReducedAnnualCutoff { get; set; }
        public int ReducedAnnualDelta { get; set; }

        // Free
        public int FreeAnnualCutoff { get; set; }
        public int FreeAnnualDelta { get; set; }
    }

    /// <summary>
    /// Wraps a list of cutoff records; Cutoffs has no initializer, so it is null until something
    /// assigns a list to it.
    /// </summary>
    public class LunchCollection
    {
        public System.Collections.Generic.List<LunchDetermCutoffs> Cutoffs { get; set; }
    }

#endregion

    protected void LoadWI()
    {
        pEthnicQuestions = true;

        // Appends to whatever text the label already holds, so the result depends on that text
        // still being the markup's own when this runs.
        lbl_state_fdpir1.Text = lbl_state_fdpir1.Text + ", or based on their eligibility as a foster child,";
        
        cb_snap.Text = "FoodShare";
        lbl_snap.Text = "FoodShare Case Number*";

        lbl_state_snap1.Text = "FoodShare,";
        lbl_state_snap2.Text = "FoodShare*, ";
        lbl_state_snap2.ToolTip = "FoodShare offers nutrition assistance to eligible low income individuals and families";
        lbl_state_snap3.Text = "FoodShare, ";

        lbl_state_tanf1.Text = "Wisconsin Works (W-2) cash benefits, Medicaid, ";

        // Changes only the first bullet item; bl_state_tanf needs at least one item or the indexer
        // throws.
        bl_state_tanf.Items[0].Text = "If you participate in FoodShare, W-2, or FDPIR you will need to know your case number (not your card or account number), or";

        cb_tanf.Text = "Wisconsin Works (W-2)";
        lbl_tanf.Text = "W-2 Case Number*:";

        lbl_state_tanf2.Text = "W-2*, ";
        lbl_state_tanf2.ToolTip = "W-2 is a time-limited program that provides temporary cash assistance and case management services to low-income parents and pregnant women.";
        
        lbl_state_tanf3.Text = "Wisconsin Works (W-2)";

        // The inline style sets the display of these three elements, whatever display their
        // stylesheet gives.
        lbl_wi_medicaid.Attributes.Add("style", "display: block");

        lbl_desc_head_start.Attributes.Add("style", "display: block");

        cb_headstart.Attributes.Add("style", "display: block");

        cb_assistance.Text = "At least one student applicant lives with you under a court ordered foster care arrangement, receives assistance under the McKinney-Vento Homeless Assistance Act, participates in the Migrant Education Program, or participates in a program under the Runaway and Homeless Youth Act or Head Start";
        lbl_assistance.Text = "You have indicated that a student participates in one or more of the following programs: Foster Care, McKinney-Vento Homeless Assistance Act, the Migrant Education Program (MEP), the Runaway and Homeless Youth Act, and Head Start.";

        cb_opt_out.Visible = false;

        // A missing session year converts to 0 instead of throwing; a value outside the Int16
        // range throws OverflowException.
        int _schoolyearspecs2 = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The connection is created here unopened and handed to the preference lookup below.
        MySqlConnection _sqlConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string _pVersion1 = "";

        GalmeNia.Common_thread_safe _commonClass = new GalmeNia.Common_thread_safe();

        // Display religious exemption non-discrimination statement if the chosen year is setup for religious exemption benefits.
        if (Convert.ToInt32(_commonClass.LoadKeyValueFromPreference(_schoolyearspecs2,
                                                                    -1,
                                                                    "UseReligiousExemptionNonDiscriminationStatement" + _schoolyearspecs2.ToString(),
                                                                    "0",
                                                                    _sqlConnection,
                                                                    out _pVersion1)) == 1)
        {
            // The preference key carries the year, so each year reads its own setting, with "0" as
            // the default; only a stored 1 shows the alternate statement, and a non-numeric value
            // would make Convert.ToInt32 throw.
            ph_2015_non_discrimination_statement.Visible = true;
            ph_normal_non_discrimination_statement.Visible = false;
        }
        else
        {
            // Any other value, including the default, keeps the usual statement; after either
            // branch exactly one of the two placeholders is visible.
            ph_2015_non_discrimination_statement.Visible = false;
            ph_normal_non_discrimination_statement.Visible = true;
        }

        GetMealsUrls();
    }

    protected void LoadNE()
    {
        // Only sets the ethnic-questions flag and the links; none of the relabeling done by LoadWI
        // happens here.
        pEthnicQuestions = true;
        
        GetMealsUrls();
    }
    
    /// <summary>
    /// Shows the resources label, the letter label and the letter link inline, then passes the two
    /// stored addresses on; the helpers may hide again what was just shown when an address is
    /// blank.
    /// </summary>
    protected void GetMealsUrls()
    {

        lbl_school_resources.Attributes.Add("style", "display: inline");
        lbl_school_info_letter.Attributes.Add("style", "display: inline");
        hl_info_letter.Attributes.Add("style", "display: inline");

        string tablenameSysInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // The table name comes from the year-and-building helper with 0 as the building number.
        DataTable urls = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT MealsInfoLetter, MealsHowTo FROM " + tablenameSysInfo + ";");
        
        // Rows[0] throws if the settings table is empty; a NULL column becomes "" through
        // DBNull.ToString(), which the helpers treat as no link.
        string MealsInfoLetter = urls.Rows[0]["MealsInfoLetter"].ToString();
        string MealsHowTo = urls.Rows[0]["MealsHowTo"].ToString();

        SetInfoLetterUrl(MealsInfoLetter);
        SetHowToUrl(MealsHowTo);
        
    }

    /// <summary>
    /// Hides the letter label and link when the address is empty; otherwise it makes sure the link
    /// has a scheme.
    /// </summary>
    protected void SetInfoLetterUrl(string url)
    {
        if (url.Equals(""))
        {
            lbl_school_info_letter.Visible = false;
            hl_info_letter.Visible = false;
            return;
        }

        var uriResult = new Uri(url, UriKind.RelativeOrAbsolute);
        if (!(uriResult.IsAbsoluteUri))
        {
            hl_info_letter.NavigateUrl = "http://" + url;
        }
        else
        {
            hl_info_letter.NavigateUrl = url;
        }
    }
    
    /// <summary>
    /// Same steps as SetInfoLetterUrl, but for the how-to label and link; url must not be null,
    /// because Equals is called on it.
    /// </summary>
    protected void SetHowToUrl(string url)
    {
        if (url.Equals(""))
        {
            lbl_how_to.Visible = false;
            hl_how_to.Visible = false;
            return;
        }

        var uriResult = new Uri(url, UriKind.RelativeOrAbsolute);
        if (!(uriResult.IsAbsoluteUri))
        {
            hl_how_to.NavigateUrl = "http://" + url;
        }
        else
        {
            hl_how_to.NavigateUrl = url;
        }
    }

    /// <summary>
    /// Saves the form answers for the child at pEthnicIndex: it updates that child's submission
    /// rows when any exist, and otherwise inserts a new submission copied from the student and
    /// contact tables.
    /// </summary>
    protected void UpdateEthnicInfo()
    {
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        // The contact table name is fixed, unlike the other two, which are built per year.
        string tablenameContactInfo = "StuContactRefOther";
        string tablenameIncomingStudentSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");

        // Checked boxes store 2 and unchecked ones 1; for example, only the Asian box checked
        // gives 1,2,1,1,1 for Indian, Asian, Black, Pacific Islander and White.
        int ethnicity_american_indian = 0;
        if (cb_american_indian.Checked)
        {
            ethnicity_american_indian = 2;
        }
        else
        {
            ethnicity_american_indian = 1;
        }

        int ethnicity_asian = 0;
        if (cb_asian.Checked)
        {
            ethnicity_asian = 2;
        }
        else
        {
            ethnicity_asian = 1;
        }

        int ethnicity_black = 0;
        if (cb_black.Checked)
        {
            ethnicity_black = 2;
        }
        else
        {
            ethnicity_black = 1;
        }

        int ethnicity_pac_isl = 0;
        if (cb_pacific_islander.Checked)
        {
            ethnicity_pac_isl = 2;
        }
        else
        {
            ethnicity_pac_isl = 1;
        }

        int ethnicity_white = 0;
        if (cb_white.Checked)
        {
            ethnicity_white = 2;
        }
        else
        {
            ethnicity_white = 1;
        }

        // Hispanic stays 0 when neither of the first two choices is selected; otherwise it takes
        // the selected item's value, which must be numeric for Convert.ToInt32.
        int ethnicity_hispanic = 0;
        if (rbl_hispanic.Items[0].Selected || rbl_hispanic.Items[1].Selected)
        {
            ethnicity_hispanic = Convert.ToInt32(rbl_hispanic.SelectedValue);
        }

        // pEthnicIndex must be a valid row index of dt_Children.
        string currstu = dt_Children.Rows[pEthnicIndex]["StuRefNum"].ToString();

        // Used only as an existence check; the returned ID is never read.
        DataTable dtStuQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID FROM " + tablenameIncomingStudentSubmissions + " WHERE StuRefNum = " + currstu + " ORDER BY SubmitDate DESC LIMIT 1;");
        if (dtStuQuery.Rows.Count > 0)
        {
            // The WHERE clause filters on StuRefNum alone, so every submission row of the child
            // gets these values and a fresh SubmitDate, not only the newest row.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablenameIncomingStudentSubmissions + " SET SubmitDate = NOW() , EthnicityHispanic = " + ethnicity_hispanic.ToString() +
                                                     " , EthnicityIndian = " + ethnicity_american_indian.ToString() +
                                                     " , EthnicityAsian = " + ethnicity_asian.ToString() +
                                                     " , EthnicityBlack = " + ethnicity_black.ToString() +
                                                     " , EthnicityPacificIslander = " + ethnicity_pac_isl.ToString() +
                                                     " , EthnicityWhite = " + ethnicity_white.ToString() +
                                                     " WHERE StuRefNum = " + currstu + ";");
            // Returning here makes the insert below run only when the child has no submission yet.
            return;
        }

        // Copies the child's identity and contact columns and adds the six codes; SubmitDate falls
        // back to NOW() when the student has no last registration date, and the inner join inserts
        // nothing if the child has no contact row.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablenameIncomingStudentSubmissions +
                    " (SubmitDate , StuRefNum , FirstName , MiddleName , LastName , SuffixName , Gender , DateOfBirth , BirthPlace , BirthCountry , LastSchoolAttended , LicensePlateNumber , CellPhoneNumber , IsSMS , IsEmergency , IsStudentRelated , IsGeneralInfo , EmailAddress1 , EmailAddress2 , Race , EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite) SELECT IFNULL(s.LastStuRegistrationDate,NOW()), s.sturefnum, s.firstname , s.middlename, s.lastname, s.suffixname, s.gender , s.dateofbirth, stu.birthplace, stu.birthcountry, stu.lastschoolattended, stu.LicensePlateNumber , stu.CellPhonenumber, stu.IsSMS, stu.IsEmergency, stu.IsStudentRelated, stu.IsGeneralInfo, stu.EmailAddress , stu.EmailAddress2, s.Race, "
                    + ethnicity_hispanic.ToString() + ", " + ethnicity_american_indian.ToString() + ", " + ethnicity_asian.ToString() + ", " + ethnicity_black.ToString() + ", " + ethnicity_pac_isl.ToString() + ", " + ethnicity_white.ToString() 
                    + " FROM " + tablenameStudents + " s JOIN " + tablenameContactInfo + " stu ON stu.StuRefNum = s.StuRefNum WHERE s.StuRefNum = " + currstu + ";");
    }

    /// <summary>
    /// Applies the one set of form answers to each of the first pNumStudents children, with the
    /// same update-or-insert choice per child as UpdateEthnicInfo; pNumStudents must not exceed the
    /// number of rows in dt_Children.
    /// </summary>
    protected void UpdateEthnicInfoAll()
    {
        string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tablenameContactInfo = "StuContactRefOther";
        string tablenameIncomingStudentSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");

        int ethnicity_american_indian = 0;
        if (cb_american_indian.Checked)
        {
            ethnicity_american_indian = 2;
        }
        else
        {
            ethnicity_american_indian = 1;
        }

        int ethnicity_asian = 0;
        if (cb_asian.Checked)
        {
            ethnicity_asian = 2;
        }
        else
        {
            ethnicity_asian = 1;
        }

        int ethnicity_black = 0;
        if (cb_black.Checked)
        {
            ethnicity_black = 2;
        }
        else
        {
            ethnicity_black = 1;
        }

        int ethnicity_pac_isl = 0;
        if (cb_pacific_islander.Checked)
        {
            ethnicity_pac_isl = 2;
        }
        else
        {
            ethnicity_pac_isl = 1;
        }

        int ethnicity_white = 0;
        if (cb_white.Checked)
        {
            ethnicity_white = 2;
        }
        else
        {
            ethnicity_white = 1;
        }

        int ethnicity_hispanic = 0;
        if (rbl_hispanic.Items[0].Selected || rbl_hispanic.Items[1].Selected)
        {
            ethnicity_hispanic = Convert.ToInt32(rbl_hispanic.SelectedValue);
        }

        // Each child is checked separately, so one call can update some children and insert rows
        // for others.
        for (int stu = 0; stu < pNumStudents; stu++)
        {
            string currstu = dt_Children.Rows[stu]["StuRefNum"].ToString();

            DataTable dtStuQuery = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IncomingStudentSubmissionID FROM " + tablenameIncomingStudentSubmissions + " WHERE StuRefNum = " + currstu + " ORDER BY SubmitDate DESC LIMIT 1;");
            if (dtStuQuery.Rows.Count > 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablenameIncomingStudentSubmissions + " SET SubmitDate = NOW() , EthnicityHispanic = " + ethnicity_hispanic.ToString() +
                                                         " , EthnicityIndian = " + ethnicity_american_indian.ToString() +
                                                         " , EthnicityAsian = " + ethnicity_asian.ToString() +
                                                         " , EthnicityBlack = " + ethnicity_black.ToString() +
                                                         " , EthnicityPacificIslander = " + ethnicity_pac_isl.ToString() +
                                                         " , EthnicityWhite = " + ethnicity_white.ToString() +
                                                         " WHERE StuRefNum = " + currstu + ";");
            }
            else
            {

                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablenameIncomingStudentSubmissions +
                        " (SubmitDate , StuRefNum , FirstName , MiddleName , LastName , SuffixName , Gender , DateOfBirth , BirthPlace , BirthCountry , LastSchoolAttended , LicensePlateNumber , CellPhoneNumber , IsSMS , IsEmergency , IsStudentRelated , IsGeneralInfo , EmailAddress1 , EmailAddress2 , Race , EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite) SELECT IFNULL(s.LastStuRegistrationDate,NOW()), s.sturefnum, s.firstname , s.middlename, s.lastname, s.suFfixname, s.gender , s.dateofbirth, stu.birthplace, stu.birthcountry, stu.lastschoolattended, stu.LicensePlateNumber , stu.CellPhonenumber, stu.IsSMS, stu.IsEmergency, stu.IsStudentRelated, stu.IsGeneralInfo, stu.EmailAddress , stu.EmailAddress2, s.Race, "
                        + ethnicity_hispanic.ToString() + ", " + ethnicity_american_indian.ToString() + ", " + ethnicity_asian.ToString() + ", " + ethnicity_black.ToString() + ", " + ethnicity_pac_isl.ToString() + ", " + ethnicity_white.ToString()
                        + " FROM " + tablenameStudents + " s JOIN " + tablenameContactInfo + " stu ON stu.StuRefNum = s.StuRefNum WHERE s.StuRefNum = " + currstu + ";");
            }

        }

    }

    /// <summary>
    /// Fills the form controls from the stored codes for the child at pEthnicIndex, reversing the
    /// coding used when saving.
    /// </summary>
    protected void LoadEthnicInfo()
    {
        string tablenameIncomingStudentSubmissions = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");
        string currstu = dt_Children.Rows[pEthnicIndex]["StuRefNum"].ToString();

        // There is no ORDER BY, so when the child has several submission rows the first one
        // returned is used; the update methods write the same values to all of those rows.
        DataTable infoResults = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite FROM " + tablenameIncomingStudentSubmissions + " WHERE StuRefNum = " + currstu + ";");

        if (infoResults.Rows.Count > 0)
        {
            // A NULL column would make Convert.ToInt16 throw InvalidCastException.
            int ethnicity_hispanic = Convert.ToInt16(infoResults.Rows[0]["EthnicityHispanic"]);
            short ethnicity_american_indian = Convert.ToInt16(infoResults.Rows[0]["EthnicityIndian"]);
            int ethnicity_asian = Convert.ToInt16(infoResults.Rows[0]["EthnicityAsian"]);
            int ethnicity_black = Convert.ToInt16(infoResults.Rows[0]["EthnicityBlack"]);
            int ethnicity_pac_isl = Convert.ToInt16(infoResults.Rows[0]["EthnicityPacificIslander"]);
            int ethnicity_white = Convert.ToInt16(infoResults.Rows[0]["EthnicityWhite"]);

            // Code 1 selects the second choice and code 2 the first; 0 or any other code clears
            // the selection.
            if (ethnicity_hispanic == 1)
            {
                rbl_hispanic.SelectedIndex = 1;
            }
            else if (ethnicity_hispanic == 2)
            {
                rbl_hispanic.SelectedIndex = 0;
            }
            else
            {
                rbl_hispanic.SelectedIndex = -1;
            }

            // Only code 2 checks a box; 1, 0 or any other value leaves it unchecked.
            if (ethnicity_american_indian == 2)
            {
                cb_american_indian.Checked = true;
            }
            else
            {
                cb_american_indian.Checked = false;
            }

            if (ethnicity_asian == 2)
            {
                cb_asian.Checked = true;
            }
            else
            {
                cb_asian.Checked = false;
            }

            if (ethnicity_black == 2)
            {
                cb_black.Checked = true;
            }
            else
            {
                cb_black.Checked = false;
            }

            if (ethnicity_pac_isl == 2)
            {
                cb_pacific_islander.Checked = true;
            }
            else
            {
                cb_pacific_islander.Checked = false;
            }

            if (ethnicity_white == 2)
            {
                cb_white.Checked = true;
            }
            else
            {
                cb_white.Checked = false;
            }
        }
        else
        {
            // With no stored submission every control is cleared, so answers left from another
            // child do not carry over.
            rbl_hispanic.SelectedIndex = -1;
            cb_american_indian.Checked = false;
            cb_asian.Checked = false;
            cb_black.Checked = false;
            cb_pacific_islander.Checked = false;
            cb_white.Checked = false;
        }
    }
}
