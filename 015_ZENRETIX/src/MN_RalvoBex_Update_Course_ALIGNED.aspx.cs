/*
 * Resends one course, with the records that hang off it, from a chosen building to the RalvoBex
 * service. Page_Load checks the user's privilege, year certification and integration settings,
 * fills the building list and restores saved choices. The building dropdown and the course combo
 * box then reload course details, and ItemsRequested fills the combo box from a parameterized
 * substring search. The update button runs, for each matching logical building with enrolled
 * students, a fixed sequence of remote deletes followed by sends in reverse dependency order,
 * logging each step. Every step's messages are merged into one detail table shown in repeaters,
 * and a report DataSet kept in ViewState lets the print button build a PDF on a later postback.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using RalvoBex.MN.Sdk.Client;
using Telerik.Web.UI;
using TelmeLio;
using SolviVex;
using BririVio;
using PrireTia;
using GalmeNia;
using IxteZa;
using PrinoTec;
using DalmeVia;
using Ionic.Zip;

public partial class MN_RalvoBex_Update_Course_Aligned : System.Web.UI.Page
{
    /// <summary>
    /// Course number of the current selection, kept in ViewState so it survives postbacks. It
    /// returns an empty string when never set, which LoadCourseInfo treats as no course chosen.
    /// </summary>
    public string pCourseNumber
    {
        get
        {
            //  Enrollment offering number
            object o = this.ViewState["pCourseNumber"];
            if (o == null)
                return string.Empty;
            else
                return (string)o;
        }
        set { this.ViewState["pCourseNumber"] = value; }
    }

    /// <summary>
    /// Report DataSet from the last update run, kept in ViewState so btn_summary_print_Click can
    /// print it on a later postback. It is null until an update runs, and again after cancel.
    /// </summary>
    private System.Data.DataSet ds_pdfData
    {
        get { return (System.Data.DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers these three buttons so their clicks cause full postbacks instead of
        // asynchronous UpdatePanel requests.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(this.btn_update_course);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);

        //  Is the user authorized for this page?
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            // Redirect with no endResponse argument ends the current request, so nothing below
            // runs for a user who lacks the privilege checked above.
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // Setup runs only on the first load; later postbacks keep control state through ViewState.
        if (!this.Page.IsPostBack)
        {
            //  What school year is in effect?
            short pSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            //  If state reporting is current and school year is NOT current, read-only.
            pnl_ralsavio_precertification.Visible = (!Certification.IsRalsavioCertified(pSchoolYear));
            // The two panels are exclusive. The precertification notice shows when the year is not
            // certified, and the working controls show only when it is; the checks below can still
            // hide the controls.
            pnl_controls.Visible = Certification.IsRalsavioCertified(pSchoolYear);

            //  Retrieve the user's last Web ward criteria for control defaults.
            Load_WiRalvoBex_Prefs();
            wc_courses.Enabled = true;

            // One connection object is created here and handed to the thread-safe helpers below;
            // this method does not open it itself.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());


            //  Get the active school year.
            string pYearXXYY = string.Format("{0:00}{1:00}", pSchoolYear % 100, (pSchoolYear + 1) % 100);

            // pYearXXYY joins the last two digits of this year and of the next, so 2024 gives
            // "2425" and 2099 gives "9900". It selects the year-specific Integrations table.
            string qIntegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", pYearXXYY);

            // Reads only enabled integration rows for the RalvoBex vendor id; when several match,
            // only the first row is used.
            string qry = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, IsMcccEnabled " +
                                              ", OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile, ImplementationStatus " +
                                          " FROM " + qIntegrations +
                                         " WHERE IsEnabled=1 " +
                                           " AND VendorID=" + ((int)enum_integration_vendor.ralvobex).ToString() + ";";
            DataTable dtIntegrationsRalvoBex = DataAccess_thread_safe.RunSqlQuerywithDataTable(qry, myConnection);
            // Blank defaults mean a missing integration row is reported the same way as incomplete
            // settings.
            string apiUrl = "";
            string oauthUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string implementationStatus = "";
            bool eSpecialEdEnabled = false;
            bool eMcccEnabled = false;

            if (dtIntegrationsRalvoBex.Rows.Count > 0)
            {
                apiUrl = dtIntegrationsRalvoBex.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dtIntegrationsRalvoBex.Rows[0]["OauthUrl"].ToString();
                clientKey = dtIntegrationsRalvoBex.Rows[0]["ClientKey"].ToString();
                clientSecret = dtIntegrationsRalvoBex.Rows[0]["ClientSecret"].ToString();
                implementationStatus = dtIntegrationsRalvoBex.Rows[0]["ImplementationStatus"].ToString();
                eSpecialEdEnabled = System.Convert.ToBoolean(dtIntegrationsRalvoBex.Rows[0]["IsSpecialEdEnabled"]);
                eMcccEnabled = System.Convert.ToBoolean(dtIntegrationsRalvoBex.Rows[0]["IsMcccEnabled"]);
            }

            // These checks run in sequence and each overwrites the note, so when several fail the
            // user sees the message of the last failing one. Any single failure hides the controls
            // panel.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                lbl_update_course_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                this.pnl_controls.Visible = false;
            }

            // A disabled MCCC flag blocks the page even when all connection settings are present.
            if (eMcccEnabled == false)
            {
                lbl_update_course_note.Text = "This page will be enabled for you once you have completed the on-boarding process for MCCC in RalvoBex.";
                this.pnl_controls.Visible = false;
            }

            // Check for RalvoBex start year preliminaries
            if (!Utilities.StartYearPrepDoneForMCCC(pSchoolYear, myConnection))
            {
                // This check runs last, so its message replaces either earlier one when the
                // start-year preparation is also incomplete.
                lbl_update_course_note.Text = "Please do not use this page until you have completed preliminary tasks for MCCC reporting in RalvoBex on Ralsavio > RalvoBex > Start Year in the Prep tab.";
                this.pnl_controls.Visible = false;
            }

            //  Fill building list dropdown control and load early data.
            //  Fill monthly building list dropdown control and set current building.
            //  Get count of how many configured buildings.
            int lic_Number_of_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            //  Load the dropdown buildings list.
            for (int kb = 1; kb < lic_Number_of_Buildings; kb++)
            {
                // The loop starts at index 1, so the entry at index 0 never appears in the
                // dropdown; its name is used only as the PDF heading when printing. Each item
                // shows lic_Name and carries lic_Number, which later code converts to an int
                // database building number. The count is unboxed straight from session as short,
                // so it must have been stored as a short.
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(kb).lic_Name,
                    Lic_Specs.GetABuildingSpecsByIndex(kb).lic_Number));
            }
            //  Reload the preferences as well.
            Load_WiRalvoBex_Prefs();

            // Taken after preferences are reapplied to the now-filled list, so it reflects the
            // saved building index.
            string pBuildingNumber = ddl_building.SelectedValue;

            // Captures the restored course choice before the selection is cleared below, so
            // LoadCourseInfo shows that course.
            pCourseNumber = wc_courses.SelectedValue;
            LoadCourseInfo(pBuildingNumber);
            CheckForMissingTermDates();
            // Clears the combo box selection so it is empty for a new search, while pCourseNumber
            // keeps the loaded course.
            wc_courses.SelectedIndex = -1;
            wc_courses.Focus();

            // Reporting detail level, defaulting to Summary. The detail repeater's item binding
            // and the print button both branch on this hidden value.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        }
    }
    // END Page_Load
    protected void CheckForMissingTermDates()
    {
        // Resets the warning and enables the button first, so a building with complete term dates
        // clears a warning left from a previous building.
        lbl_term_dates_not_set.Text = "";
        btn_update_course.Enabled = true;

        //  Load courses with missing term dates.
        short pSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        //  Get the active school year.
        string pYearXXYY = string.Format("{0:00}{1:00}", pSchoolYear % 100, (pSchoolYear + 1) % 100);
        // The selected dropdown value is the database building number used to build the
        // building-specific table names.
        DataTable dt_missing_term_dates = LoadTermDatesForOneBuilding(pYearXXYY, Convert.ToInt32(this.ddl_building.SelectedValue));
        // LoadTermDatesForOneBuilding turns null dates into empty strings, so this filter on ''
        // finds terms whose start or end date is unset.
        string sFilterMissingDates = "StartDate = '' OR EndDate = ''";
        DataRow[] drMissingTermDates = dt_missing_term_dates.Select(sFilterMissingDates);
        if (drMissingTermDates.Length > 0)
        {
            string cnames = "";
            foreach (DataRow row in drMissingTermDates)
            {
                // Collects each incomplete term's description followed by a comma.
                cnames = cnames + row["TermCodeDesc"].ToString() + ",";
            }
            // Drops the trailing comma, so terms "Year" and "T1" build "Year,T1," and become
            // "Year,T1".
            if (cnames.Length > 0)
            {
                cnames = cnames.Substring(0, (cnames.Length - 1));
            }
            lbl_term_dates_not_set.Text = "Please set your term start and end dates for building " + this.ddl_building.SelectedItem.Text + " for terms: " + cnames;
            // Disabling the button keeps a course from being sent while any scheduled term in the
            // building lacks a date.
            btn_update_course.Enabled = false;
        }
    } // END CheckForMissingTermDates

    /// <summary>
    /// Returns one row per term code that has at least one course section with scheduled students
    /// in the given building. The joins through CourseSections and ScheduleGrades drop terms nobody
    /// uses. Term code 1 is labelled 'Year'. Dates are formatted month/day/year without leading
    /// zeros, or as empty strings when null.
    /// </summary>
    protected DataTable LoadTermDatesForOneBuilding(string yearXXYY, int dbBldgNum)
    {
        string qTerms = BririVio.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
        string qStatic_Terms = "Static_Terms";
        string qScheduleGrades = BririVio.SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string qCourseSections = BririVio.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string qry = " SELECT t.TermCode "
                       + ", (CASE WHEN t.TermCode = 1 THEN 'Year' ELSE st.TermCodeDesc END) AS TermCodeDesc "
                       + ", IFNULL(DATE_FORMAT(t.StartDate, '%c/%e/%Y'),'') AS StartDate "
                       + ", IFNULL(DATE_FORMAT(t.EndDate, '%c/%e/%Y'),'') AS EndDate "
                       + " FROM " + qTerms + " t "
                       + " JOIN " + qCourseSections + " cs "
                       + " ON cs.TermCode = t.TermCode "
                       + " JOIN " + qScheduleGrades + " sg "
                       + "  ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                       + " JOIN " + qStatic_Terms + " st "
                       + "  ON t.TermCode = st.TermCode "
                       + " GROUP BY t.TermCode;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        return dt;
    } // END LoadTermDatesForOneBuilding

    /// <summary>
    /// Order matters here. Preferences are saved first, then course details load using the course
    /// number held from before the change. Next the course list is rebound and its first course
    /// selected, and finally the term date warning is rechecked for the new building.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        string pBuildingNumber = this.ddl_building.SelectedValue;

        Save_WiRalvoBex_Prefs();
        // If the held course number is absent from the new building's Courses table,
        // LoadCourseInfo falls back to that building's lowest CourseNum.
        LoadCourseInfo(pBuildingNumber);
        LoadCourseList(pBuildingNumber);

        CheckForMissingTermDates();
    } // END ddl_building_SelectedIndexChanged

    protected void wc_courses_IndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        LicSpecs pLicSpecsRow = Lic_Specs.CurrentBuildingSpecs();
        string pBuildingNumber = this.ddl_building.SelectedValue;

        // An empty SelectedValue, such as text typed without picking an item, leaves the currently
        // loaded course in place.
        if (wc_courses.SelectedValue != "")
        {
            pCourseNumber = wc_courses.SelectedValue;
            LoadCourseInfo(pBuildingNumber);
        }
        // Clears the typed search text so the next search starts blank. The loaded course stays in
        // pCourseNumber and in the labels.
        wc_courses.Text = "";
        wc_courses.Focus();

        Save_WiRalvoBex_Prefs();
    } // END wc_courses_IndexChanged

    /// <summary>
    /// Load-on-demand handler for the combo box. The typed text is cleaned by StringCleaner and
    /// used as a substring match, returning at most 150 courses for the selected building.
    /// </summary>
    protected void wc_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";
        string pBuildingNumber = ddl_building.SelectedValue;

        DataTable cbo_dt = LoadCourseList(limit, Common_thread_safe.StringCleaner(e.Text), pBuildingNumber);

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = cbo_dt;
        wc_courses.DataBind();

        // Refreshes the controls' update panel so the rebound list reaches the page.
        update_panel_controls.Update();
    } // END wc_courses_ItemsRequested

    /// <summary>
    /// Fills the course labels from the selected building's Courses table, whose name comes from
    /// the building number alone. Of the columns selected, only CourseNum, CourseNumDisplay_21 (the
    /// UserCourseID), CourseName and UpdateDate reach the page.
    /// </summary>
    protected void LoadCourseInfo(string building_number)
    {
        // An empty course number skips all lookups and raises a browser alert instead.
        if (pCourseNumber != "")
        {
            string pBuildingNumber = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(building_number));
            LicSpecs pLicSpecsRow = Lic_Specs.CurrentBuildingSpecs();
            string pYearXXYY;
            pYearXXYY = string.Format("{0:00}{1:00}", Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);

            string qry;

            // The course number is escaped with MySqlHelper.EscapeString before it is placed
            // inside the quotes.
            qry = "SELECT CourseNum "
                   + ", UserCourseID "
                   + ", CourseNum AS CourseNumDisplay "
                   + ", UserCourseID AS CourseNumDisplay_21 "
                   + ", CourseName "
                   + ", Weight "
                   + ", GradCreditVal "
                   + ", GpaVal "
                   + ", IsHonorRoll "
                   + ", IsReportCard "
                   + ", IsTermExam "
                   + ", BlockLength+1 AS BlockLength "
                   + ", GradingScale , CourseTermType "
                   + ", ScedCode "
                   + ", RalvoBexCourseCode "
                   + ", AltCourseID , CourseComment "
                   + ", LongCourseName "
                   + ", UpdateDate "
               + " FROM " + pBuildingNumber
              + " WHERE CourseNum = '" + MySqlHelper.EscapeString(pCourseNumber) + "';";

            DataTable dtCourse = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
            if (dtCourse.Rows.Count > 0)
            {
                lbl_course_number.Text = dtCourse.Rows[0]["CourseNum"].ToString();
                // This label receives UserCourseID. btn_update_course_Click reads it as the course
                // code sent to RalvoBex and matched against Courses.UserCourseID.
                lbl_course_number_display.Text = dtCourse.Rows[0]["CourseNumDisplay_21"].ToString();
                txt_course_name.Text = dtCourse.Rows[0]["CourseName"].ToString();
                txt_update_date.Text = dtCourse.Rows[0]["UpdateDate"].ToString();
            }
            else
            {
                //  No such local code. Select a course.
                qry = "SELECT CourseNum "
                        + ", UserCourseID "
                        + ", CourseNum AS CourseNumDisplay "
                        + ", UserCourseID AS CourseNumDisplay_21 "
                        + ", CourseName "
                        + ", Weight "
                        + ", GradCreditVal "
                        + ", GpaVal "
                        + ", IsHonorRoll "
                        + ", IsReportCard "
                        + ", IsTermExam "
                        + ", BlockLength+1 AS BlockLength "
                        + ", GradingScale , CourseTermType "
                        + ", ScedCode "
                        + ", RalvoBexCourseCode "
                        + ", AltCourseID , CourseComment "
                        + ", LongCourseName "
                        + ", UpdateDate "
                        + " FROM " + pBuildingNumber
                        + " ORDER BY CourseNum ;";
                // This fallback shows the building's lowest CourseNum but does not change
                // pCourseNumber. The labels and the stored number can therefore name different
                // courses until another selection is made.
                dtCourse = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
                if (dtCourse.Rows.Count > 0)
                {
                    lbl_course_number.Text = dtCourse.Rows[0]["CourseNum"].ToString();
                    lbl_course_number_display.Text = dtCourse.Rows[0]["CourseNumDisplay_21"].ToString();
                    txt_course_name.Text = dtCourse.Rows[0]["CourseName"].ToString();
                    txt_update_date.Text = dtCourse.Rows[0]["UpdateDate"].ToString();
                }
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoCourse", "<script language='javascript'>alert('Please select a course for this building.'); </script>", false);
        }
        // Refreshes the panel and clears the typed text whichever branch ran.
        update_panel_controls.Update();
        wc_courses.Text = "";
    }

    /// <summary>
    /// Searches in up to three steps and stops at the first that returns rows. Step one matches
    /// CourseName or UserCourseID containing the expression, step two matches SCEDCode, and step
    /// three is a final query run without the parameter. An empty expression becomes "%%", which
    /// matches any non-null value, so the first step lists named courses up to the limit.
    /// </summary>
    protected DataTable LoadCourseList(string limit, string expression, string buildingNum)
    {
        string pBuildingNumber = BririVio.SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(buildingNum));
        string filter = " WHERE (CourseName like @expression or UserCourseID like @expression)";

        // UserCourseID is cast to SIGNED for ordering, so "12" sorts before "100". In MySQL a
        // value with no leading digits casts to 0 and sorts first. The limit text is appended
        // after ORDER BY exactly as given.
        string qry = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                    + ", UserCourseID AS CourseNumDisplay "
                    + ", CAST(UserCourseID AS SIGNED)  AS CourseNumSort "
                    + ", CourseName "
                + " FROM " + pBuildingNumber + " " + filter
                + " AND CourseName IS NOT NULL "
                + " AND CourseName <> '' "
                + " ORDER BY CourseNumSort " + limit + ";";
        DataTable dt = RunCourseListQuery(qry, expression);

        // The SCED code search runs only when the name and local id search returned nothing.
        if (dt.Rows.Count == 0)
        {
            // Try Searching by SCED code
            filter = " WHERE (SCEDCode like @expression)";

            qry = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                        + ", UserCourseID AS CourseNumDisplay "
                        + ", CAST(UserCourseID AS SIGNED)  AS CourseNumSort "
                        + ", CourseName "
                    + " FROM " + pBuildingNumber + " " + filter
                    + " AND CourseName IS NOT NULL "
                    + " AND CourseName <> '' "
                    + " ORDER BY CourseNumSort " + limit + ";";
            dt = RunCourseListQuery(qry, expression);
        }
        if (dt.Rows.Count == 0)
        {
            // Try blank course names - courses with a local course code not in use or no local code.                
            filter = " WHERE (CourseName = '' OR CourseName IS NULL)";
            qry = "SELECT CAST(CourseNum AS CHAR) AS CourseNum "
                        + ", UserCourseID AS CourseNumDisplay "
                        + ", CAST(UserCourseID AS SIGNED)  AS CourseNumSort "
                        + ", CourseName "
                    + " FROM " + pBuildingNumber + " " + filter
                    + " AND CourseName IS NOT NULL "
                    + " AND CourseName <> '' "
                     + " ORDER BY CourseNumSort " + limit + ";";
            // The last attempt goes through the shared helper without binding @expression.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        }
        return dt;
    } // END LoadCourseList

    private static DataTable RunCourseListQuery(string qry, string expression)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(qry, conn))
        {
            cmd.Parameters.AddWithValue("@expression", "%" + expression + "%");
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
        }
        return dt;
    }

    /// <summary>
    /// Rebinds the combo box with the building's courses, using no search text and a limit of 150.
    /// It then selects the first row's CourseNum, or an empty value when the building has no named
    /// courses.
    /// </summary>
    protected void LoadCourseList(string buildingNum)
    {
        string limit = "LIMIT 150";

        DataTable cbo_dt = LoadCourseList(limit, "", buildingNum);

        // This local hides the pCourseNumber property, so only the combo box selection changes
        // here and the ViewState value is left as it was.
        string pCourseNumber = "";
        //  If either query produces a populated data table, assign the identifier to the value.
        if (cbo_dt.Rows.Count > 0)
        {
            pCourseNumber = cbo_dt.Rows[0]["CourseNum"].ToString();
        }

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = cbo_dt;
        wc_courses.DataBind();
        wc_courses.SelectedValue = pCourseNumber;

        update_panel_controls.Update();
    }   // END LoadCourseList

    /// <summary>
    /// Enables the update button only while a course name is shown.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        string cname = txt_course_name.Text;
        if (cname != "")
        {
            btn_update_course.Enabled = true;
        }
        else
        {
            btn_update_course.Enabled = false;
        }
    }    // END EnableDisableUpdateButton

    //  Pull criteria control defaults.
    protected void Load_WiRalvoBex_Prefs()
    {
        // The saved building index and course value default to "0" and "1" when no preference
        // exists.
        this.ddl_building.SelectedIndex = Convert.ToInt32(Common.LoadPreference("RalsavioRalvoBex_UpdateCourse_Building", "0"));
        wc_courses.SelectedValue = Common.LoadPreference("RalsavioRalvoBex_UpdateCourse_Course", "1");
    }

    //  Save criteria control defaults.
    protected void Save_WiRalvoBex_Prefs()
    {
        // The building is saved by index, not value, so a restored preference points at a
        // different building if the dropdown order changes.
        Common.SavePreference("RalsavioRalvoBex_UpdateCourse_Building", ddl_building.SelectedIndex.ToString());
        Common.SavePreference("RalsavioRalvoBex_UpdateCourse_Course", this.wc_courses.SelectedValue.ToString());
    }

    /// <summary>
    /// Shows the controls again and drops the report data, so printing afterward gives the no-data
    /// alert.
    /// </summary>
    protected void btn_cancel_summary_Click(Object sender, EventArgs e)
    {
        //  Return to controls panel.
        this.pnl_controls.Visible = true;
        this.pnl_summary.Visible = false;
        // clear data grid
        ds_pdfData = null;
    } // END Cancel_Click.                

    /// <summary>
    /// Resends the displayed course to RalvoBex. A client is built only for three year strings; any
    /// other year alerts and returns, and so does a null client. Rows of static_buildings are
    /// processed when their DbBuildingNumber equals the selected building and their students take
    /// the course. For each, the course's dependent remote records and the course itself are
    /// deleted, then sent again.
    /// </summary>
    protected void btn_update_course_Click(Object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short pSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string pYearXXYY = string.Format("{0:00}{1:00}", pSchoolYear % 100, (pSchoolYear + 1) % 100);
        // Session must hold a CurrentUserSettings object under currUserObject; its user name is
        // recorded with every logged event.
        string pUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;


        //  Load the RalvoBex authorization token.
        RalvoBex.MN.Sdk.Client.Configuration client = null;

        bool supportedyear = true;
        // Example: schoolSpecsYear 2024 yields "2425" and gets a client, while 2022 yields "2223"
        // and stops with the not-updated alert.
        if (pYearXXYY == "2324" || pYearXXYY == "2425" || pYearXXYY == "2526")
        {
            client = ralvobex_mn_configuration.GetClientWithSchoolYear(myConnection, pYearXXYY);
        }
        else
        {
            supportedyear = false;
        }


        if (!supportedyear)
        {
            // The alert shows the four-digit year string, such as "2223".
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('This page is not yet updated for year:" + pYearXXYY + "'); </script>", false);
            return;
        }
        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //  Containers for monitoring messages.
        DataTable dt_ErrorLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_CourseCourseAssociations = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_CourseCourseAssociations_Del = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_Local = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_CourseCourses = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_CourseCourseOfferings = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_CourseOfferings = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_Sections = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_Sections_Del = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_StaffSectionAssociations = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_StaffSectionAssociations_Del = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_StudentSectionAssociations = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_StudentSectionAssociations_Del = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_Grades = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_Grades_Del = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_Del_All = Reporting.createRalvoBexErrorLogDT();
        // This local DataSet hides the ds_pdfData property; it is copied into the ViewState-backed
        // property after reporting fills it.
        DataSet ds_pdfData = new DataSet();
        string building_name = "";

        // Database building number
        string bldgNumber = this.ddl_building.SelectedValue;
        // Logical building name
        building_name = this.ddl_building.SelectedItem.Text;
        // The selected dropdown value is the database building number compared with each row's
        // DbBuildingNumber below.
        int pDbBldgNum = Convert.ToInt32(bldgNumber);


        // Get list of database building for logical building (0 is district)
        string qDistBuildingsPerYear = BririVio.SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", pYearXXYY);
        //  Iterate over databases for RalvoBex logical buildings related to school database.
        DataTable dtbuilding_numbers = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber"
                + ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber "
                + ", b.BuildingName "
                + ", IFNULL(b.SchoolId, 0) AS SchoolId "
            + " FROM " + qDistBuildingsPerYear + " b"
            + " WHERE IFNULL(b.SchoolId, 0) <> 0;", myConnection);
        // Only buildings with a nonzero SchoolId are listed, and DbBuildingNumber falls back to
        // BuildingNumber when null. Several logical buildings can therefore share one database
        // building, and each of them may be processed below.
        int buildingNum = dtbuilding_numbers.Rows.Count;

        // HTML header for the report; a line is appended for each logical building whose course
        // gets sent.
        string bMessage = "MN RalvoBex Update Course <BR> Course: " + this.lbl_course_number_display.Text + "<BR>RalvoBex Process - Send One Course";
        bMessage += "<BR>Database Building: " + building_name;

        //  ...School years
        string schoolCalendarFilename = BririVio.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", pYearXXYY, 0);
        // Only the first row is read. When the table has no rows, the send steps are skipped with
        // no error row added.
        DataTable dt_schoolYear = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM "
            //  District-level database.  "BuildingNumber" is always zero.
             + schoolCalendarFilename + ";", myConnection);

        // The LEA id is needed only by the course-course association delete.
        int leaId = Common_thread_safe.GetLeaId(myConnection, pYearXXYY);


        //  Iterate over integer building numbers that represent RalvoBex school entities.
        if (buildingNum > 0)
        {
            for (int i = 0; i < buildingNum; i++)
            {
                // Rows whose database building differs from the selected one are passed over
                // without any message.
                short phBuildingNumber = Convert.ToInt16(dtbuilding_numbers.Rows[i]["DbBuildingNumber"]);
                //  String for new filtering logic - comparing against building number in Students table.
                int iZenretixBuildingNumber = Convert.ToInt32(dtbuilding_numbers.Rows[i]["BuildingNumber"]);
                int schoolBuildingNumber = Convert.ToInt32(dtbuilding_numbers.Rows[i]["BuildingNumber"]);

                string buildingNumber = schoolBuildingNumber.ToString();
                //  Schools that have consoldated database building values will still check for changes in a building number loop.
                if (pDbBldgNum == phBuildingNumber)
                {
                    //  Get course num from local code.
                    string pCourseNum = lbl_course_number_display.Text;
                    // The course code is the displayed UserCourseID. An empty label adds "Course
                    // not set" to the summary once for each matching building row.
                    if (pCourseNum != "")
                    {
                        //  Only report the course for logical buildings with students enrolled in it.
                        bool foundInDistrict = StudentsFromLogicalBuildingEnrolledInThisCourse(myConnection, pYearXXYY, pCourseNum, schoolBuildingNumber, phBuildingNumber);
                        // Enrollment is checked by the logical building number against
                        // Students.BuildingNumber, not by the database building.
                        if (foundInDistrict == true)
                        {
                            // Records each logical building that passed the enrollment check in
                            // the report header.
                            bMessage += "<BR>Logical Building: " + dtbuilding_numbers.Rows[i]["BuildingName"].ToString() + " " + iZenretixBuildingNumber.ToString();
                            if (dt_schoolYear.Rows.Count > 0)
                            {
                                // Both day numbers must be nonzero. A zero first or last day adds
                                // an error row to the summary and skips sending for this building.
                                if (Convert.ToInt16(dt_schoolYear.Rows[0]["FirstSchoolDayNumber"]) != 0)
                                {
                                    if (Convert.ToInt16(dt_schoolYear.Rows[0]["LastSchoolDayNumber"]) != 0)
                                    {
                                        // Repeats the supported-year test, so the deletes and
                                        // sends below run only for these three year strings.
                                        if (pYearXXYY == "2324" || pYearXXYY == "2425" || pYearXXYY == "2526")
                                        {
                                            // Delete grades related to the course
                                            ralvobex_mn_2324_aligned.DeleteAllGrades_ForACourseAndSchool(pCourseNum, iZenretixBuildingNumber, client, ref dt_ErrorLog_Grades_Del);
                                            // Each remote call is followed by logging the event
                                            // with its log table and merging that table into the
                                            // combined detail log, in the same order as the calls.
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Grades",
                                                false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_Grades_Del);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_Grades_Del);

                                            //  Must DELETE before DELETE SECTIONS
                                            //  Delete ssas for a course, schoolid
                                            ralvobex_mn_2324_aligned.DeleteAllStudentSectionAssociations_ForACourseAndSchool(pCourseNum, iZenretixBuildingNumber, client, ref dt_ErrorLog_StudentSectionAssociations_Del);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAssociations",
                                                false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_StudentSectionAssociations_Del);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_StudentSectionAssociations_Del);

                                            //  Must DELETE before DELETE SECTIONS
                                            //  Delete StaffSectionAssociations related to course, building
                                            ralvobex_mn_2324_aligned.DeleteAllStaffSectionAssociations_ForACourseAndSchool(pCourseNum, iZenretixBuildingNumber, client, ref dt_ErrorLog_StaffSectionAssociations_Del);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StaffSectionAssociations",
                                                false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_StaffSectionAssociations_Del);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_StaffSectionAssociations_Del);

                                            //  Must DELETE before DELETE COURSE
                                            //  Delete Sections related to the course
                                            ralvobex_mn_2324_aligned.DeleteAllSections_ForACourseAndSchool(pCourseNum, iZenretixBuildingNumber, client, ref dt_ErrorLog_Sections_Del);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Sections",
                                                false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_Sections_Del);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_Sections_Del);

                                            //  Must DELETE before DELETE COURSE
                                            //  Delete the CourseOfferings related to this course
                                            ralvobex_mn_2324_aligned.DeleteAllCourseOfferings_ForACourseAndSchool(pCourseNum, iZenretixBuildingNumber, client, ref dt_ErrorLog_CourseOfferings);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseOffering",
                                                false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_CourseOfferings);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_CourseOfferings);

                                            //  Must DELETE before DELETE COURSE
                                            //  Delete the CourseCourseAssociations
                                            ralvobex_mn_2324_aligned.DeleteAllCourseCourseAssociations_ForACourseAndSchool(leaId, iZenretixBuildingNumber, pCourseNum, client, ref dt_ErrorLog_CourseCourseAssociations_Del);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseCourseAssociation",
                                            false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_CourseCourseAssociations_Del);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_CourseCourseAssociations_Del);

                                            //  Must DELETE before SEND COURSE
                                            //  Delete the course
                                            ralvobex_mn_2324_aligned.DeleteOneCourseCourse(pCourseNum, iZenretixBuildingNumber, client, ref dt_ErrorLog_CourseCourses);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Course",
                                                false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_CourseCourses);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_CourseCourses);

                                            // Sends start only after every delete. The course is
                                            // recreated first, then its course-course associations
                                            // and offerings, then sections, staff and student
                                            // section associations, and grades last.
                                            ralvobex_mn_2324_aligned.SendOneCourseCourse(myConnection, pCourseNum, buildingNumber, pDbBldgNum, pYearXXYY, client, ref dt_ErrorLog_Local);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Courses",
                                                    false, pCourseNum, schoolBuildingNumber.ToString(),
                                                    pUserName, pYearXXYY, dt_ErrorLog_Local);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_Local);


                                            ralvobex_mn_2324_aligned.SendOneCourseCourseCourseAssociations(myConnection, pCourseNum, buildingNumber, pDbBldgNum,
                                                pYearXXYY, client, ref dt_ErrorLog_CourseCourseAssociations);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "CourseCourseAssociation",
                                                false, pCourseNum, schoolBuildingNumber.ToString(),
                                                pUserName, pYearXXYY, dt_ErrorLog_CourseCourseAssociations);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_CourseCourseAssociations);

                                            ralvobex_mn_2324_aligned.SendOneCourseCourseOfferings(myConnection, pCourseNum, buildingNumber, pDbBldgNum, pYearXXYY, client, ref dt_ErrorLog_CourseCourseOfferings);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "CourseOffering",
                                                    false, pCourseNum, schoolBuildingNumber.ToString(),
                                                    pUserName, pYearXXYY, dt_ErrorLog_CourseCourseOfferings);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_CourseCourseOfferings);

                                            //  RalvoBex: Sections
                                            ralvobex_mn_2324_aligned.SendSections(myConnection, schoolBuildingNumber, pDbBldgNum, pYearXXYY, client, ref dt_ErrorLog_Sections, pCourseNum, null);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Section",
                                                    false, pCourseNum, schoolBuildingNumber.ToString(),
                                                    pUserName, pYearXXYY, dt_ErrorLog_Sections);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_Sections);

                                            //  RalvoBex: StaffSectionAssociations
                                            ralvobex_mn_2324_aligned.SendOneCourseStaffSectionAssociations(myConnection, schoolBuildingNumber, pDbBldgNum, pCourseNum, pYearXXYY, client, ref dt_ErrorLog_StaffSectionAssociations);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StaffSectionAssociation",
                                                    false, pCourseNum, schoolBuildingNumber.ToString(),
                                                    pUserName, pYearXXYY, dt_ErrorLog_StaffSectionAssociations);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_StaffSectionAssociations);


                                            //  RalvoBex: StudentSectionAssociations
                                            ralvobex_mn_2324_aligned.SendOneCourseStudentSectionAssociations(myConnection, schoolBuildingNumber, pDbBldgNum, pYearXXYY, client, pCourseNum, ref dt_ErrorLog_StudentSectionAssociations);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "StudentSectionAssociation",
                                                    false, pCourseNum, schoolBuildingNumber.ToString(),
                                                    pUserName, pYearXXYY, dt_ErrorLog_StudentSectionAssociations);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_StudentSectionAssociations);

                                            //  After sections, send the grades
                                            ralvobex_mn_2324_aligned.SendOneCourseGrades(myConnection, pCourseNum, buildingNumber, pDbBldgNum, pYearXXYY, client, ref dt_ErrorLog_Grades);
                                            RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "UPDATE", "Grades",
                                                    false, pCourseNum, schoolBuildingNumber.ToString(),
                                                    pUserName, pYearXXYY, dt_ErrorLog_Grades);
                                            dt_ErrorLog_Del_All.Merge(dt_ErrorLog_Grades);
                                        }

                                    }
                                    else
                                    {
                                        // The row is written to the ERROR column of the table
                                        // built by createRalvoBexErrorLogDT and appears in the
                                        // summary repeater.
                                        DataRow drError_Row = dt_ErrorLog.NewRow();
                                        drError_Row["ERROR"] = "RalvoBex Process - Update Course: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                                        dt_ErrorLog.Rows.Add(drError_Row);
                                    }
                                }
                                else
                                {
                                    DataRow drError_Row = dt_ErrorLog.NewRow();
                                    drError_Row["ERROR"] = "RalvoBex Process - Update Course: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                                    dt_ErrorLog.Rows.Add(drError_Row);
                                }
                            }
                        } //  StudentsFromLogicalBuildingEnrolledInThisCourse?
                    } // if pCourseNum
                    else
                    {
                        Reporting.addLineToSummary("Course not set.  Please specify a course.", ref dt_ErrorLog, true);
                    }
                } // if pDbBldgNum == phBuildingNumber
            } // for i < buildingNum
        } // if buildingCount > 0
        //  Load the data grids with any error logs.
        Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, bMessage,
            ref dt_ErrorLog_Del_All, ref dt_ErrorLog, ref ds_pdfData, pYearXXYY, "Send");
        // Stores the filled DataSet in ViewState so the print button can use it on a later
        // postback.
        this.ds_pdfData = ds_pdfData;


        // The detail repeater shows the merged remote-step logs; its item binding reveals extra
        // columns in Detail mode.
        this.rpt_detail.DataSource = dt_ErrorLog_Del_All;
        this.rpt_detail.DataBind();
        lbl_detail.Visible = true;
        this.rpt_detail.Visible = true;

        this.rpt_summary.DataSource = dt_ErrorLog;
        this.rpt_summary.DataBind();

        // Replaces the controls with the results panel; the cancel button switches them back.
        this.pnl_controls.Visible = false;
        this.pnl_summary.Visible = true;
    }
    /// <summary>
    /// Returns true when at least one student whose Students.BuildingNumber equals the logical
    /// building has a scheduled section of a course whose UserCourseID equals local_course_code.
    /// Course and section tables come from the database building, while the student and schedule
    /// tables are year-wide.
    /// </summary>
    public static bool StudentsFromLogicalBuildingEnrolledInThisCourse(MySqlConnection myConnection, string yearXXYY, string local_course_code, int building_number, int dbBldgNum)
    {
        bool foundInSchool = false;

        //  Check for students in logical building number enrolled in this course.
        string qStudents = BririVio.SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string qScheduleGrades = BririVio.SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string qCourseSections = BririVio.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string qCourse = BririVio.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);

        string qry = "SELECT s.StuRefNum "
                            + ", s.LastName "
                            + ", s.FirstName "
                            + ", s.Grade "
                + " FROM " + qScheduleGrades + " sg"
                + " JOIN " + qStudents + " s ON sg.StuRefNum = s.StuRefNum "
                + " JOIN " + qCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                + " JOIN " + qCourse + " c ON cs.CourseNum = c.CourseNum "
                + " WHERE s.BuildingNumber = " + building_number + " AND c.UserCourseID = " + local_course_code + ";";
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(qry, myConnection);
        if (dt.Rows.Count > 0)
        {
            foundInSchool = true;
        }
        return foundInSchool;
    } // END StudentsFromLogicalBuildingEnrolledInThisCourse
    /// <summary>
    /// Returns the student's DbBuildingNumber from the year's Students table, or 0 when no student
    /// matches stuRefNum.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        //  Get session Building Number from the students table.
        short pBuildingNumber = 0;

        string qStudents = BririVio.SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string qry = "SELECT s.StuRefNum "
                            + ", s.DbBuildingNumber "
                + " FROM " + qStudents + " s "
                + " WHERE s.StuRefNum=" + stuRefNum + ";";
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(qry, myConnection);

        if (dt.Rows.Count > 0)
        {
            pBuildingNumber = Convert.ToInt16(dt.Rows[0]["DbBuildingNumber"]);
        }
        return pBuildingNumber;
    } // END  public static string GetStudentBuildingNumberFromStuRefNum
    /// <summary>
    /// Convenience overload that creates a connection from the connection string and delegates to
    /// the overload below.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        string line_num = "";

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        line_num = GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);

        return line_num;
    } // END public static string GetEndOfYearDayNumberForBuilding(int building_number)

    /// <summary>
    /// Returns YearCapture from the first row of the building's SysInfo_SchoolData table, or an
    /// empty string when the table has no rows. LineNumber is selected but not returned.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string line_num = "";

        string fname = BririVio.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, "
            + " s.YearCapture FROM " + fname + " s;", myConnection);
        if (dt.Rows.Count > 0)
        {
            line_num = Convert.ToString(dt.Rows[0]["YearCapture"]);
        }

        return line_num;
    } // END GetEndOfYearDayNumberForBuilding (overload for MySqlConnection)

    /// <summary>
    /// Scans every row and compares DayNumber as text, so the last matching row wins and "05" does
    /// not match "5". It returns an empty string when nothing matches.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string day_date = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                day_date = dt_days.Rows[i]["DayDate"].ToString();
            }
        }

        return day_date;
    } // END GetDateFromDayNumber
    /// <summary>
    /// Only in Detail mode are each detail row's resource type and JSON columns made visible;
    /// otherwise they keep their markup setting.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (this.hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
        }
    }

    /// <summary>
    /// Prints from the ViewState report data, and missing or empty data gives an alert. The Detail
    /// or Summary preference picks the PDF routine, with the building at index 0 as heading and the
    /// level in the title. Any other preference value alerts instead.
    /// </summary>
    protected void btn_summary_print_Click(Object sender, EventArgs e)
    {
        short pSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }
        string pTitle = "MN_RalvoBex_Update_Course_";
        if (this.hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, pSchoolYear, pTitle + "Detail_Report");
        }
        else if (this.hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, pSchoolYear, pTitle + "Summary_Report");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
