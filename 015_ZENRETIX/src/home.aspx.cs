/*
 * Builds the office home dashboard. A first request fills the year message, the school-year and
 * date labels and the notes placeholder, while every request reruns the pending-work checks. Each
 * check queries a count and an oldest date, and shows its placeholder only when the count is above
 * zero. It then writes both values into a hyperlink and lists names in the tooltip, mostly capped
 * at 20. The first group of checks sits in a try with an empty catch. The grades, discipline,
 * communication, MARSS and GardeNix checks run only for building logins.
 */
using AjaxControlToolkit;
using ZENRETIXAssessments;
using RalraTo;
using PrireTia;
using GalmeNia;
using TelmeLio;
using BririVio.home;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using static PrireTia.Common;


public class home : System.Web.UI.Page
{
    protected Label lbl_todays_date;
    protected Label lbl_school_year;
    protected PlaceHolder ph_nebraska_attendance_email;
    protected HyperLink hpl_nebraska_attendance_email;
    protected PlaceHolder ph_meals_applications;
    protected HyperLink hpl_meals_applications;
    protected PlaceHolder ph_contact_submissions;
    protected HyperLink hpl_contact_submissions;
    protected PlaceHolder ph_student_submissions;
    protected HyperLink hpl_student_submissions;
    protected PlaceHolder ph_custom_health_submissions;
    protected HyperLink hpl_custom_health_submissions;
    protected PlaceHolder ph_discipline_referrals;
    protected HyperLink hpl_discipline_referrals;
    protected PlaceHolder ph_communication_submissions;
    protected HyperLink hpl_communication_submissions;
    protected PlaceHolder ph_incoming_grades_GA;
    protected HyperLink hpl_incoming_grades_GA;
    protected PlaceHolder ph_lunch_status_reminder;
    protected HyperLink hpl_lunch_status_reminder;
    protected PlaceHolder ph_incoming_sb_GA;
    protected HyperLink hpl_incoming_sb_GA;
    protected PlaceHolder ph_gardenix_att;
    protected HyperLink hpl_gardenix_att;
    protected PlaceHolder ph_enrollment_submissions;
    protected HyperLink hpl_enroll_submissions;
    protected PlaceHolder ph_marss_update;
    protected HyperLink hpl_marss_update;
    protected PlaceHolder ph_x1314_notes;
    protected HtmlGenericControl MessageHeaderDiv;
    protected HtmlGenericControl MainMessageDiv;
    protected UpdatePanel up_QuickLinks;
    protected LinkButton lb_student_data;
   
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request sets the labels and message; the checks after this block run on
        // postbacks as well, so each placeholder's visibility is worked out again on every
        // request.
        if (!Page.IsPostBack)
        {
            // Header and message go into InnerHtml, so any markup they hold is rendered as HTML
            // rather than shown as text.
            DefaultScreenMsg.MainMessage mainMessage = DefaultScreenMsg.GetYearMessage("Office");

            MessageHeaderDiv.InnerHtml = mainMessage.Header;
            MainMessageDiv.InnerHtml = mainMessage.Message;

            // The session value is the school year's starting year, so 2013 shows as "2013-2014";
            // a missing entry converts to 0 and shows as "0-1".
            lbl_school_year.Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-"
                + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

            // Gives weekday, full month name, day and four-digit year; the weekday comes from the
            // enum name, while MMMM takes the month name from the current culture.
            lbl_todays_date.Text = DateTime.Now.DayOfWeek.ToString() + ", "
                    + DateTime.Now.ToString("MMMM") + " " + DateTime.Now.Day.ToString() + ", " + DateTime.Now.Year.ToString();

            // Years before 2013 hide the notes placeholder; 2013 and later show it.
            if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) < 2013)
            {
                //school X13-X14 is the first year that supports the submit notes feature
                this.ph_x1314_notes.Visible = false;
            }
            else
            {
                this.ph_x1314_notes.Visible = true;
            }
        }

        // The state is read from the first building's specs, not the current building. It drives
        // the Nebraska and Ralsavio checks below.
        string thisState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // The empty catch swallows any failure in these checks; because they run in order, one
        // failing skips every later call in this block, including the Nebraska email check, and
        // those placeholders keep their markup state.
        try
        {
            //Contacts update form
            CheckForPendingContactSubmissions();

            //Student Enrollment registration form
            CheckForPendingStudentSubmissions();

            //Student registration form
            CheckForPendingHealthStudentSubmissions();

            CheckForPendingNewFamilySubmissions();

            CheckIf30SchoolDaysForLunchStatus();

            // The meals check is skipped only when all three privileges equal 3; if any one of
            // them differs, the pending meals count is queried and shown.
            if (CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv != 3 || CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3 || CurrentUserSettings.GetCurrentUserSettings().LunchPriv != 3)
            {
                CheckForPendingMealsApplications();
            }
            else
            {
                this.ph_meals_applications.Visible = false;
            }

            // The email check queries the database only for NE, so the placeholder appears just
            // for NE licenses with no notification email stored.
            bool hasNEAttendanceEmailCreated = CheckForNebraskaAttendanceEmailAddress(thisState);
            ph_nebraska_attendance_email.Visible = ((thisState.Equals("NE")) && (!hasNEAttendanceEmailCreated));
        }
        catch { }

        // Both grades placeholders start hidden on every request; only CheckForIncomingGrades_GA
        // can show them, and it runs only for building logins with at least one of the three
        // teacher-to-office grade links turned on.
        this.ph_incoming_grades_GA.Visible = false;
        this.ph_incoming_sb_GA.Visible = false;
        // A district login skips this whole branch; the grades placeholders are already hidden
        // above, and the else hides the other two.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
                if (DorneNia.Grades.DisplayTeacherToOfficeLink("Grades") ||
                   DorneNia.Grades.DisplayTeacherToOfficeLink("GradesMidterm") ||
                   DorneNia.Grades.DisplayTeacherToOfficeLink("GradesSB") )
                {
                    CheckForIncomingGrades_GA();
                }

                CheckForPendingDisciplineReferrals();

                CheckForPendingCommunicationSubmissions();

            // The MARSS reminder applies only when the license state is Ralsavio.
            if (thisState == "MN")
            {
                MARSS_UpdateStatusFromLastEOY();
            }

            if(Lic_Specs.IsGardeNixAttClient())
            {
                this.CheckForGardeNixAtt();
            }
        }
        else
        {
            //prevent the teacher-only stuff from showing up when district staff login
            this.ph_discipline_referrals.Visible = false;
            this.ph_communication_submissions.Visible = false;
        }
    }

    /// <summary>
    /// Returns true only when the state is NE and the year's Integrations table has an enabled row
    /// for vendor 5 whose notification email is not empty; any other state returns false with no
    /// query.
    /// </summary>
    protected bool CheckForNebraskaAttendanceEmailAddress(string state)
    {
        bool retVal = false;

        if (state == "NE")
        {
            string myConnectionString = DataAccess.ConnectionString();

            MySqlConnection myAConnection = new MySqlConnection(myConnectionString);

            short thisyear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Builds the two-digit start and end year pair: 2013 gives "1314", and 2099 gives
            // "9900" since each part is taken modulo 100.
            string YearAsFourDigitsAtta = string.Format("{0:00}{1:00}", thisyear % 100, (thisyear + 1) % 100);
            string sqlTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", YearAsFourDigitsAtta);

            DataTable ds_settings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, RealTimeAttendanceErrorNotificationEmail FROM " + sqlTablename + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myAConnection);

            string email = "";

			// Only the first matching row is read; a DBNull email turns into an empty string and
			// so counts as not set.
			if (ds_settings.Rows.Count > 0)
			{
                email = ds_settings.Rows[0]["RealTimeAttendanceErrorNotificationEmail"].ToString();
            }

            if (email != "")
            {
                retVal = true;
            }
        }

        return retVal;
    }


    /// <summary>
    /// Fills two links: teachers with regular grades waiting in the building's
    /// IncomingGradesAcceptance table, and teachers with standards or benchmark results waiting for
    /// the accepted SB terms. For each, the date shown is read from the first row the query
    /// returns. The table is then replaced by SelectDistinct on teacher number and name, and the
    /// teacher count is the number of rows it returns.
    /// </summary>
    protected void CheckForIncomingGrades_GA()
    {
        string incomingTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingGradesAcceptance");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT i.TeacherNumber , i.TeacherName , DATE_FORMAT(MAX(i.UpdateDate),'%b %d, %Y') AS OldestSubmission FROM " + incomingTableName + " i ORDER BY OldestSubmission ASC;");

        //oldest submission first
        string oldestSubmission = "";
        if (dt.Rows.Count > 0)
        {
            // The date is taken from the first row in query order, before dt is replaced by the
            // SelectDistinct result.
            oldestSubmission = dt.Rows[0]["OldestSubmission"].ToString();

            dt = GalmeNia.Common_thread_safe.SelectDistinct(dt, new string[] { "TeacherNumber", "TeacherName" });
        }

        int howMany = dt.Rows.Count;
        
        //get std
        //get Bench
        //union them together as subquery and rename renamed each row column(s) so that their are unqiue to each table, otherwise they will mix the column together

        string incomingStdBenchTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_BenchmarkResultsAcceptance");
        string incomingStdTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Incoming_StandardResultsAcceptance");

        // The terms string is spliced into an IN list, so it must already be a comma-separated SQL
        // list; an empty string skips the query, leaves dt_sb with no rows and hides the SB link.
        string acceptable_terms = Common.GetGradeAcceptanceAssessmentTermsSB();

        DataTable dt_sb = new DataTable();


        // incoming sb/sta
        if (acceptable_terms != "")
        {
            // UNION merges the standards and benchmark tables; a teacher with rows in both and
            // different oldest dates comes back as two rows, which then go through SelectDistinct
            // on number and name.
            dt_sb = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT TeacherNumber , TeacherName , DATE_FORMAT(MIN(UpdateDate),'%b %d, %Y') AS OldestSubmission FROM " + incomingStdTableName + " WHERE Term IN (" + acceptable_terms + ") GROUP BY TeacherNumber, TeacherName UNION SELECT DISTINCT TeacherNumber , TeacherName , DATE_FORMAT(MIN(UpdateDate),'%b %d, %Y') AS OldestSubmission FROM " + incomingStdBenchTableName + " WHERE Term IN (" + acceptable_terms + ") GROUP BY TeacherNumber, TeacherName ORDER BY OldestSubmission ASC;");
        }

        //oldest submission first
        string sb_oldestSubmission = "";
        if (dt_sb.Rows.Count > 0)
        {
            sb_oldestSubmission = dt_sb.Rows[0]["OldestSubmission"].ToString();

            dt_sb = GalmeNia.Common_thread_safe.SelectDistinct(dt_sb, new string[] { "TeacherNumber", "TeacherName" });
        }

        int sb_howMany = dt_sb.Rows.Count;



        // The link text carries <br> and &nbsp; markup; the tooltip lists every teacher, with none
        // of the 20-name cap used by the later checks.
        if (howMany > 0)
        {
            this.ph_incoming_grades_GA.Visible = true;
            this.hpl_incoming_grades_GA.Text = "Click link to see which teachers have (or have not) imported grades: <br>" + howMany + " Teachers (since " + oldestSubmission + ")&nbsp;";


            //set the tooltip
            string tt = "";
            // Names are joined by a comma and a line break, so teachers A, B and C give "A, \r\nB,
            // \r\nC".
            for (int x = 0; x < dt.Rows.Count; x++)
            {
                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt.Rows[x]["TeacherName"].ToString();
            }

            this.hpl_incoming_grades_GA.ToolTip = tt;
        }
        else
        {
            this.ph_incoming_grades_GA.Visible = false;
        }


        if (sb_howMany > 0)
        {
            this.ph_incoming_sb_GA.Visible = true;
            this.hpl_incoming_sb_GA.Text = "Click link to see which teachers have (or have not) imported Standards and Benchmarks grades: <br>" + sb_howMany + " Teachers (since " + sb_oldestSubmission + ")&nbsp;";


            //set the tooltip
            string tt = "";
            for (int x = 0; x < dt_sb.Rows.Count; x++)
            {
                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt_sb.Rows[x]["TeacherName"].ToString();
            }

            this.hpl_incoming_sb_GA.ToolTip = tt;
        }
        else
        {
            this.ph_incoming_sb_GA.Visible = false;
        }
    }

    /// <summary>
    /// Counts enrollment forms not yet completed, joined to their ContactID '1' contact row, and
    /// lists those contact names; both tables are used by plain name, with no year or building
    /// suffix.
    /// </summary>
    protected bool CheckForPendingNewFamilySubmissions()
    {
        bool retVal = false;
        
        string enrollTableName = "IncomingEnrollmentForms";
        string contactTableName = "IncomingNewContacts";

        DataTable dt_member_count = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS HowMany,  DATE_FORMAT(MIN(DateTime),'%b %d, %Y') AS OldestSubmission FROM " + enrollTableName + " f JOIN " + contactTableName + " i ON F.EnrollmentAutoSequenceID = i.EnrollmentAutoSequenceID WHERE i.ContactID ='1' AND F.Completed = 0 ORDER BY i.DateTime;");

        // A COUNT with no GROUP BY returns one row even when nothing matches, so Rows[0] is there
        // and HowMany is 0 in that case.
        int howMany = Convert.ToInt32(dt_member_count.Rows[0]["HowMany"]);

        retVal = (howMany > 0);

        this.ph_enrollment_submissions.Visible = retVal;

        if (retVal == true)
        {
            string oldestSubmission = dt_member_count.Rows[0]["OldestSubmission"].ToString();
            this.hpl_enroll_submissions.Text = "Pending Family Enrollment Submissions: <br>" + howMany + " (since " + oldestSubmission + ")&nbsp;";

            // Fetching max_to_list + 1 rows tells the loop whether more than 20 exist: 25 pending
            // forms return 21 rows, giving 20 names then ", \r\n...", while exactly 20 give 20
            // names and no ellipsis.
            int max_to_list = 20;

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.EnrollmentAutoSequenceID , CONCAT(IFNULL(i.LastName,''), ', ', IFNULL(i.FirstName,'')) AS ContactName FROM " + enrollTableName + " f JOIN " + contactTableName + " i ON F.EnrollmentAutoSequenceID = i.EnrollmentAutoSequenceID WHERE i.ContactID ='1' AND F.Completed = 0 ORDER BY i.DateTime LIMIT " + (max_to_list + 1).ToString() + ";");

            //set the tooltip
            string tt = "";
            for (int x = 0; x < dt.Rows.Count; x++)
            {
                if (x >= max_to_list)
                {
                    tt += ", \r\n...";
                    break;
                }

                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt.Rows[x]["ContactName"].ToString();
            }

            this.hpl_enroll_submissions.ToolTip = tt;
        }

        return retVal;
    }

    /// <summary>
    /// Counts the year's meals applications that are neither processed nor deleted; unlike the
    /// other checks it sets only the link text and no tooltip.
    /// </summary>
    protected bool CheckForPendingMealsApplications()
    {
        bool retVal = false;

        string incomingTableName = SqlTableDefinitions.GetAYearTablename("meals_applications");

        //membercount and oldest submission
        DataTable dt_member_count = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS HowMany, DATE_FORMAT(MIN(ApplicationDate),'%b %d, %Y') AS OldestSubmission FROM " + incomingTableName + " WHERE Processed=0 AND Deleted=0;");

        int howMany = Convert.ToInt32(dt_member_count.Rows[0]["HowMany"]);

        retVal = (howMany > 0);

        this.ph_meals_applications.Visible = retVal;

        if (retVal == true)
        {
            string oldestSubmission = dt_member_count.Rows[0]["OldestSubmission"].ToString();
            this.hpl_meals_applications.Text = "Pending F/R Meals Applications: <br>" + howMany + " (since " + oldestSubmission + ")&nbsp;";
        }

        return retVal;
    }


    /// <summary>
    /// Counts every pending contact submission joined to its family, but the tooltip groups by
    /// FamRefNum, so a family with three submissions adds 3 to the count and one name to the list.
    /// </summary>
    protected bool CheckForPendingContactSubmissions()
    {
        bool retVal = false;

        string contactTableName = "Contacts";
        string incomingTableName = "IncomingContactSubmissions";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS HowMany, DATE_FORMAT(MIN(DateTime),'%b %d, %Y') AS OldestSubmission FROM " + incomingTableName + " csub JOIN " + contactTableName + " c ON csub.FamRefNum = c.FamRefNum;");

        int howMany = Convert.ToInt32(dt.Rows[0]["HowMany"]);

        retVal = (howMany > 0);

        this.ph_contact_submissions.Visible = retVal;

        if (retVal == true)
        {
            string oldestSubDateTime = dt.Rows[0]["OldestSubmission"].ToString();
            this.hpl_contact_submissions.Text = "Pending Contact Submissions: <br>" + howMany + " (since " + oldestSubDateTime + ")&nbsp;";

            int max_to_list = 20;

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.AutoSequenceID , i.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactNameOriginal FROM " + incomingTableName + " i JOIN " + contactTableName + " c ON i.FamRefNum = c.FamRefNum GROUP BY i.FamRefNum ORDER BY i.DateTime LIMIT " + (max_to_list + 1).ToString() + ";");

            //set the tooltip
            string tt = "";
            for (int x = 0; x < dt2.Rows.Count; x++)
            {
                if (x >= max_to_list)
                {
                    tt += ", \r\n...";
                    break;
                }

                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt2.Rows[x]["ContactNameOriginal"].ToString();
            }

            this.hpl_contact_submissions.ToolTip = tt;
        }

        return retVal;
    }

    /// <summary>
    /// A submission counts as pending when it is dated on or before the student's
    /// LastStuRegistrationDate, or when the student has no registration date.
    /// </summary>
    protected bool CheckForPendingStudentSubmissions()
    {
        bool retVal = false;

        string contactTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string incomingTableName = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissions");

        
        string sql = "";

        // A district login counts across all buildings; a building login puts the building number
        // into the join condition, so students of other buildings drop out of both count and list.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            sql = "SELECT COUNT(*) AS HowMany, DATE_FORMAT(MIN(SubmitDate),'%b %d, %Y') AS OldestSubmission FROM " + incomingTableName + " ssub JOIN " + contactTableName + " s ON s.StuRefNum = ssub.StuRefNum WHERE (ssub.SubmitDate <= s.LastStuRegistrationDate) OR (s.LastStuRegistrationDate IS NULL);";
        }
        else
        {
            sql = "SELECT COUNT(*) AS HowMany, DATE_FORMAT(MIN(SubmitDate),'%b %d, %Y') AS OldestSubmission FROM " + incomingTableName + " ssub JOIN " + contactTableName + " s ON s.StuRefNum = ssub.StuRefNum AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " WHERE (ssub.SubmitDate <= s.LastStuRegistrationDate) OR (s.LastStuRegistrationDate IS NULL);";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        int howMany = Convert.ToInt32(dt.Rows[0]["HowMany"]);

        retVal = (howMany > 0);

        this.ph_student_submissions.Visible = retVal;

        if (retVal == true)
        {
            string oldestSubmissionDate = dt.Rows[0]["OldestSubmission"].ToString();
            this.hpl_student_submissions.Text = "Pending Student Submissions: <br>" + howMany + " (since " + oldestSubmissionDate + ")&nbsp;";


            string sql_member_list = "";

            int max_to_list = 20;

            // The list query repeats the same district or building choice as the count, so names
            // and count cover the same students, one name per StuRefNum.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                sql_member_list = "SELECT i.IncomingStudentSubmissionID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal FROM " + incomingTableName + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum WHERE (i.SubmitDate <= s.LastStuRegistrationDate) OR (s.LastStuRegistrationDate IS NULL) GROUP BY i.StuRefNum ORDER BY i.SubmitDate LIMIT " + (max_to_list + 1).ToString() + ";";
            }
            else
            {
                sql_member_list = "SELECT i.IncomingStudentSubmissionID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal FROM " + incomingTableName + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " WHERE (i.SubmitDate <= s.LastStuRegistrationDate) OR (s.LastStuRegistrationDate IS NULL) GROUP BY i.StuRefNum ORDER BY i.SubmitDate LIMIT " + (max_to_list + 1).ToString() + ";";
            }

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_member_list);

            //set the tooltip
            string tt = "";
            for (int x = 0; x < dt2.Rows.Count; x++)
            {
                if (x >= max_to_list)
                {
                    tt += ", \r\n...";
                    break;
                }

                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt2.Rows[x]["StudentNameOriginal"].ToString();
            }

            this.hpl_student_submissions.ToolTip = tt;
        }

        return retVal;
    }

    /// <summary>
    /// Health submissions are counted by distinct StuRefNum, so the number is students, not
    /// submission rows; a building login limits the join to the current building, as in the student
    /// check.
    /// </summary>
    protected bool CheckForPendingHealthStudentSubmissions()
    {
        bool retVal = false;

        string contactTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string contactTableName9 = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsHealthCustomFields");


        string sql = "";

        if (Lic_Specs.LoggedIntoDistrict())
        {
            sql = "SELECT COUNT(DISTINCT" +
                        " ihcf.StuRefNum) AS HowMany ," +
                        " DATE_FORMAT(MIN(SubmitDate),'%b %d, %Y') AS SubmitDate " +
                        "FROM " +
                        contactTableName9 + " ihcf " +
                        "JOIN " +
                        contactTableName + " s ON s.StuRefNum = ihcf.StuRefNum " +
                        "ORDER BY SubmitDate ;";
        }
        else
        {
            sql = "SELECT COUNT(DISTINCT" +
                        " ihcf.StuRefNum) AS HowMany ," +
                        " DATE_FORMAT(MIN(SubmitDate),'%b %d, %Y') AS SubmitDate " +
                        "FROM " +
                        contactTableName9 + " ihcf " +
                        "JOIN " +
                        contactTableName + " s ON s.StuRefNum = ihcf.StuRefNum AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                        "ORDER BY SubmitDate ;";
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        int howMany = Convert.ToInt32(dt.Rows[0]["HowMany"]);

        retVal = (howMany > 0);

        this.ph_custom_health_submissions.Visible = retVal;

        if (retVal == true)
        {
            // The oldest date is read from the column aliased SubmitDate here, not
            // OldestSubmission as in the other checks.
            string oldestSubmissionDate = dt.Rows[0]["SubmitDate"].ToString();
            this.hpl_custom_health_submissions.Text = "Pending Student Health Submissions: <br>" + howMany + " (since " + oldestSubmissionDate + " )&nbsp;";


            string sql_member_list = "";

            int max_to_list = 20;

            if (Lic_Specs.LoggedIntoDistrict())
            {
                // This list query has no ORDER BY, so which 21 students come back, and in what
                // order, is left to the database.
                sql_member_list = "SELECT i.IncomingStudentSubmissionID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal FROM " + contactTableName9 + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum GROUP BY i.StuRefNum LIMIT " + (max_to_list + 1).ToString() + ";";
            }
            else
            {
                sql_member_list = "SELECT i.IncomingStudentSubmissionID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal FROM " + contactTableName9 + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " GROUP BY i.StuRefNum LIMIT " + (max_to_list + 1).ToString() + ";";
            }

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_member_list);

            //set the tooltip
            string tt = "";
            for (int x = 0; x < dt2.Rows.Count; x++)
            {
                if (x >= max_to_list)
                {
                    tt += ", \r\n...";
                    break;
                }

                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt2.Rows[x]["StudentNameOriginal"].ToString();
            }

            this.hpl_custom_health_submissions.ToolTip = tt;
        }

        return retVal;
    }
    

    /// <summary>
    /// Counts referrals not yet completed in the building's table joined to their students; the
    /// tooltip groups by StuRefNum, so a student with several referrals is counted once per
    /// referral but named once.
    /// </summary>
    protected bool CheckForPendingDisciplineReferrals()
    {
        bool retVal = false;

        string contactTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string incomingTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingDisciplineReferrals");

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS HowMany, DATE_FORMAT(MIN(i.DateAndTime),'%b %d, %Y') AS OldestSubmission FROM " + incomingTableName + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum WHERE i.Completed = 0;");

        int howMany = Convert.ToInt32(dt.Rows[0]["HowMany"]);

        retVal = (howMany > 0);

        this.ph_discipline_referrals.Visible = retVal;

        if (retVal == true)
        {
            string oldestSubmissionDateTime = dt.Rows[0]["OldestSubmission"].ToString();
            this.hpl_discipline_referrals.Text = "Pending Discipline Referrals: <br>" + howMany + " (since " + oldestSubmissionDateTime + ")&nbsp;";

            int max_to_list = 20;

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.IncomingDisciplineReferralID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal FROM " + incomingTableName + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum WHERE i.Completed = 0 GROUP BY i.StuRefNum ORDER BY i.DateAndTime LIMIT " + (max_to_list + 1).ToString() + ";");

            //set the tooltip
            string tt = "";
            for (int x = 0; x < dt2.Rows.Count; x++)
            {
                if (x >= max_to_list)
                {
                    tt += ", \r\n...";
                    break;
                }

                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt2.Rows[x]["StudentNameOriginal"].ToString();
            }

            this.hpl_discipline_referrals.ToolTip = tt;
        }


        return retVal;
    }

    /// <summary>
    /// There is no completion filter here: every row of the building's IncomingCommunication table
    /// that joins to a student is counted.
    /// </summary>
    protected bool CheckForPendingCommunicationSubmissions()
    {
        bool retVal = false;

        string contactTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string incomingTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("IncomingCommunication");
        

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(*) AS HowMany , DATE_FORMAT(MIN(i.DateAndTime),'%b %d, %Y') AS OldestSubmission FROM " + incomingTableName + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum;");

        int howMany = Convert.ToInt32(dt.Rows[0]["HowMany"]);

        retVal = (howMany > 0);

        this.ph_communication_submissions.Visible = retVal;

        if (retVal == true)
        {
            string oldestSubmissionDateTime = dt.Rows[0]["OldestSubmission"].ToString();
            this.hpl_communication_submissions.Text = "Pending Communication Submissions: <br>" + howMany + " (since " + oldestSubmissionDateTime + ")&nbsp;";


            //show the who we have
            int max_to_list = 20;

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT i.IncomingCommunicationID , i.StuRefNum , CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentNameOriginal FROM " + incomingTableName + " i JOIN " + contactTableName + " s ON i.StuRefNum = s.StuRefNum GROUP BY i.StuRefNum ORDER BY i.DateAndTime LIMIT " + (max_to_list + 1).ToString() + ";");

            //set the tooltip
            string tt = "";
            for (int x = 0; x < dt2.Rows.Count; x++)
            {
                if (x >= max_to_list)
                {
                    tt += ", \r\n...";
                    break;
                }

                if (x > 0)
                {
                    tt += ", \r\n";
                }
                tt += dt2.Rows[x]["StudentNameOriginal"].ToString();
            }

            this.hpl_communication_submissions.ToolTip = tt;
        }

        return retVal;
    }

    /// <summary>
    /// For GardeNix clients, reports how many students the attendance library returns as absent in
    /// the current quarter term. It returns false and leaves the link untouched when today maps to
    /// no positive day number or to quarter term 0.
    /// </summary>
    protected bool CheckForGardeNixAtt()
    {
        bool retVal = false;

        // Today's date goes in as month/day/year with no zero padding; a result of 0 or less means
        // today lies outside the school day range.
        int day_num = FindClosestDayNumber(DateTime.Now.Date.Month.ToString() + "/" +  DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(), false);

        if( day_num <= 0 )
        {
            //not in this range
        }
        else
        {
            string myConnectionString = DataAccess.ConnectionString();

            MySqlConnection myAConnection = new MySqlConnection(myConnectionString);


            short thisyear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // Same two-digit year pair as in the Nebraska check, so 2013 gives "1314".
            string YearAsFourDigitsAtta = string.Format("{0:00}{1:00}", thisyear % 100, (thisyear + 1) % 100);

            int BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);


            // Maps the day number to a quarter term for this building and year; 0 means no term
            // matched.
            int quarterterm = RalraTo.Attendance_thread_safe.GetQuarterTermFromDayNum(day_num, BuildingNumber, YearAsFourDigitsAtta, myAConnection);

            if (quarterterm == 0)
            {
                // not on valid quarter term
            }
            else
            {
                // The period id of 6 passed here is the figure the link text shows as "Absent 6 or
                // More".
                int periodid = 6;

                DataTable dt_absent_with_6_periods = RalraTo.Attendance_thread_safe.PeriodAttendance_CheckAbsentDaysInATerm(quarterterm, periodid, BuildingNumber, YearAsFourDigitsAtta, myAConnection);

                // The count shown is the number of rows returned, one per row the library reports.
                int howMany = dt_absent_with_6_periods.Rows.Count;

                retVal = (howMany > 0);

                if (retVal == true)
                {
                    this.hpl_gardenix_att.Text = "Absent 6 or More: <br>" + howMany + " &nbsp;";


                    //show the who we have
                    int max_to_list = 20;

                    //get the first few
                    for (int i = 0; i < dt_absent_with_6_periods.Rows.Count && i < max_to_list; i++)
                    {
                        string studentAutoID = dt_absent_with_6_periods.Rows[i]["StuRefNum"].ToString();
                    }


                    //build the tooltip
                    string tt = "";
                    // Each tooltip entry is "LastName, FirstName"; the whole table is already
                    // loaded, so the 20-name cap and trailing "..." come from this loop alone.
                    for (int x = 0; x < dt_absent_with_6_periods.Rows.Count; x++)
                    {
                        if (x >= max_to_list)
                        {
                            tt += ", \r\n...";
                            break;
                        }

                        if (x > 0)
                        {
                            tt += ", \r\n";
                        }

                        string toAdd = dt_absent_with_6_periods.Rows[x]["LastName"].ToString() + ", " + dt_absent_with_6_periods.Rows[x]["FirstName"].ToString();
                        tt += toAdd;
                    }

                    this.hpl_gardenix_att.ToolTip = tt;
                }
            }
        }


        return retVal;
    }


    /// <summary>
    /// Shows the lunch status reminder when IsBeen30DaysForLunchStatusCheck returns true for the
    /// session's currentSQLYear, and hides it otherwise.
    /// </summary>
    protected bool CheckIf30SchoolDaysForLunchStatus()
    {
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        MySql.Data.MySqlClient.MySqlConnection myAConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        bool prompt = GalmeNia.Common_thread_safe.IsBeen30DaysForLunchStatusCheck(myAConnection, currentSQLYear);

        ph_lunch_status_reminder.Visible = prompt;

        return prompt;
    }

    /// <summary>
    /// Shows the MARSS update reminder for Ralsavio buildings. The preference is read under the
    /// following school year's key, prefixed with the building number.
    /// </summary>
    protected void MARSS_UpdateStatusFromLastEOY()
    {
        // The session holds the starting year of the school year; the preference lookup uses the
        // year after it.
        int schoolyear = System.Convert.ToInt16(Session["schoolSpecsYear"]);

        int toShowWarningSchoolYearQuery = schoolyear + 1;

        int actualYear = 0;
        DateTime aDate = DateTime.Now.Date;

        int month = aDate.Month;

        // January through June belong to the school year that began in the previous calendar year,
        // so actualYear is that starting year: in March it is last year, in September this year.
        if (month < 7)
        {
            aDate = DateTime.Now.Date;
            actualYear = aDate.Year - 1;
        }
        else
        {
            aDate = DateTime.Now.Date;
            actualYear = aDate.Year;
        }

        MySql.Data.MySqlClient.MySqlConnection myAConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string BuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        string mergingend = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(toShowWarningSchoolYearQuery, -1, BuildingNumber + "marss_update_from_last_eoy", "", myAConnection);

        // The reminder shows only when no value is stored, the session year is the school year in
        // progress, and the month is August or later. School year Y opened in October of Y shows
        // it; in March of Y+1 the month is below 8, so it stays hidden, and July never shows it.
        if (String.IsNullOrEmpty(mergingend) && schoolyear == actualYear && month >= 8)
        {
            this.ph_marss_update.Visible = true;
        }
        else
        {
            this.ph_marss_update.Visible = false;
        }

    }
}
