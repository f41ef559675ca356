/*
 * Lets an authorized user pick a building and a course, remove that course and its related records
 * from RalvoBex through SDK calls, and then see or print a report of each step. Page_Load checks
 * access and setup, fills the building list and applies saved preferences. The course combo box
 * searches on demand through the three-tier LoadCourseList, and picking a course fills the detail
 * labels through LoadCourseInfo. The delete handler reads those labels, runs a fixed sequence of
 * deletes and stores the report DataSet in ViewState, which the print handler reads on a later
 * postback. The session year, the pCourseNumber and ds_pdfData ViewState entries, and the hidden
 * reporting preference are the state these handlers share.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using ZENRETIX;
using ZENRETIX.UI;
using ZENRETIX.UI.Admin.Ralsavio.RalvoBex;
using RalvoBex.MN.Sdk;

public class MN_RalvoBex_Delete_Course : System.Web.UI.Page
{
    /// <summary>
    /// Holds the report detail level loaded once on first load, with "Summary" as the default.
    /// Print and item binding compare it with "Detail", "Summary" and "OnlyJSON"; any other value
    /// keeps the detail columns hidden and makes Print show an alert.
    /// </summary>
    protected HiddenField hdn_ralvobexReportingPreference;
    protected progress Progress1;

    protected Panel pnl_ralsavio_precertification;
    protected Label Label3;
    protected Label lbl_delete_course_note;

    protected Panel pnl_controls;
    protected UpdatePanel update_panel_controls;
    protected HiddenField hdn_profile;
    protected HiddenField hdn_ssepa_enabled;
    protected HiddenField hdn_sturefnum;
    protected Label lbl_delete_course;
    protected Label lbl_overview;
    protected Label lbl_building;
    protected DropDownList ddl_building;
    protected Label lbl_find;
    protected RadComboBox wc_courses;
    protected Label lbl_course;
    /// <summary>
    /// Filled from UserCourseID (CourseNumDisplay_21). The delete handler sends this value, not
    /// lbl_course_number, with every delete and log call, and an empty value stops the delete with
    /// a "Course not set" line.
    /// </summary>
    protected Label lbl_course_number_display;
    protected Label lbl_course_number;
    /// <summary>
    /// Passed with lbl_college_ed_org_id to the course-to-course association delete. The ed-org
    /// text must be empty or an integer, because the delete handler converts it with
    /// Convert.ToInt32, which throws on other text.
    /// </summary>
    protected Label lbl_college_course_code;
    protected Label lbl_college_ed_org_id;

    protected TextBox txt_update_date;
    protected Label lbl_course_name;
    protected TextBox txt_course_name;
    protected Button btn_delete_course;

    protected Panel pnl_summary;
    protected UpdatePanel update_panel_summary;

    protected Button btn_summary_print;
    protected Button btn_summary_cancel;
    protected Panel pnl_summary_detail;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_detail;
    protected Repeater rpt_detail;
    protected Label lbl_course_offerings;
    protected Repeater rpt_course_offerings;

    /// <summary>
    /// Kept in ViewState so the chosen CourseNum survives postbacks. It returns an empty string
    /// rather than null when nothing is stored, and LoadCourseInfo treats an empty string as "no
    /// course selected".
    /// </summary>
    public string pCourseNumber
    {
        get
        {
            string v = (string)this.ViewState["pCourseNumber"];
            if (v != null)
            {
                return v;
            }

            return string.Empty;
        }

        set { this.ViewState["pCourseNumber"] = value; }
    }
    /// <summary>
    /// Holds the report DataSet from the last delete run so that a later Print postback can use it.
    /// It is null until a delete runs and is set back to null by Cancel. Because it lives in
    /// ViewState, the whole DataSet is serialized into the page on every round trip.
    /// </summary>
    private DataSet ds_pdfData
    {
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
        set
        {
            ViewState["ds_pdfData"] = value;
        }
    }
    #region Page Events
    //---------------------PAGE EVENTS
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering these buttons makes their clicks do full-page postbacks even from inside an
        // UpdatePanel, so the switch between the controls panel and the summary panel is rendered
        // in one response.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(this.btn_delete_course);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);

        // A user without the privilege checked here is sent to NotAuth.aspx before any data is
        // loaded.
        bool bAuth = CurrentUserSettings.GetCurrentUserPriv(7);
        if (!bAuth)
        {
            System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            // The session year drives every table name below. For example, 2023 gives
            // schoolSpecsYear "2324", from 2023 % 100 = 23 and 2024 % 100 = 24.
            Int16 reportingYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // Certification decides which of the two panels starts out visible. The checks that
            // follow can only hide the controls panel, never show it again.
            this.pnl_ralsavio_precertification.Visible = !DalmeVia.Certification.IsRalsavioCertified(reportingYear);
            this.pnl_controls.Visible = DalmeVia.Certification.IsRalsavioCertified(reportingYear);

            this.Load_WiRalvoBex_Prefs();

            wc_courses.Enabled = true;

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string schoolSpecsYear = string.Format("{0:00}{1:00}", reportingYear % 100, (reportingYear + 1) % 100);
            string tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", schoolSpecsYear);

            var apiBase = "";
            var oauthUrl = "";
            var clientKey = "";
            var clientSecret = "";

            // Reads the enabled integration row for vendor 5. When no such row exists, the URLs
            // and keys stay empty and both flags stay false, so the checks below hide the
            // controls.
            var dt_vendor_settings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable($"SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, IsMcccEnabled , OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM {tableName} WHERE IsEnabled=1 AND VendorID=5;", myConnection);

            var isSpecialEdEnabled = false;
            var isMcccEnabled = false;
            if (dt_vendor_settings.Rows.Count > 0)
            {
                apiBase = dt_vendor_settings.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_vendor_settings.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_vendor_settings.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_vendor_settings.Rows[0]["ClientSecret"].ToString();
                isSpecialEdEnabled = Convert.ToBoolean(dt_vendor_settings.Rows[0]["IsSpecialEdEnabled"]);
                isMcccEnabled = Convert.ToBoolean(dt_vendor_settings.Rows[0]["IsMcccEnabled"]);
            }

            // The three setup checks run in order and each failure overwrites the note, so the
            // user sees the message from the last check that failed. With no vendor row, for
            // example, the MCCC on-boarding message replaces the settings message.
            if (apiBase == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                lbl_delete_course_note.Text = $"Please set your RalvoBex Settings on the Administrator Options page.";

                this.pnl_controls.Visible = false;
            }

            if (!isMcccEnabled)
            {
                lbl_delete_course_note.Text = $"This page will be enabled for you once you have completed the on-boarding process for MCCC in RalvoBex.";

                this.pnl_controls.Visible = false;
            }

            if (!DalmeVia.Utilities.StartYearPrepDoneForMCCC(reportingYear, myConnection))
            {
                lbl_delete_course_note.Text = $"Please do not use this page until you have completed preliminary tasks for MCCC reporting in RalvoBex on Ralsavio > RalvoBex > Start Year in the Prep tab.";

                this.pnl_controls.Visible = false;
            }

            // The session value is unboxed directly to short, so it must have been stored as a
            // boxed short; a boxed int here would throw InvalidCastException.
            short numOfBuildings = (short)Session["numOfZENRETIX_Buildings"];

            // The loop starts at 1, so building index 0 is never offered; with numOfBuildings = 3,
            // only indices 1 and 2 are added. Each item's value is lic_Number, which the delete
            // handler compares with DbBuildingNumber. Index 0 is the building whose name heads
            // printed reports.
            for (short i = 1; i < numOfBuildings; i++)
            {
                this.ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }
            // Preferences are applied again after the list is filled, so the saved building index
            // can now select one of the items just added.
            this.Load_WiRalvoBex_Prefs();

            // The saved course (default "1") is loaded into the labels for the saved building. If
            // that course is not in the building's table, LoadCourseInfo shows the building's
            // first course instead.
            var buildingNumber = ddl_building.SelectedValue;

            this.pCourseNumber = wc_courses.SelectedValue;
            this.LoadCourseInfo(buildingNumber);

            // Clearing the selection leaves the combo box ready for a new search, while the labels
            // keep the course just loaded.
            wc_courses.SelectedIndex = -1;
            wc_courses.Focus();

            // Read only on first load; the hidden field carries the value across later postbacks.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        }
    }
    #endregion

    #region Event Methods
    // ---Event Methods 
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Preferences are saved before the list reloads, so the stored course is still the one
        // selected under the previous building. The reload preselects the new building's first
        // course, but the detail labels keep the old course until a course is picked.
        var buildingNumber = ddl_building.SelectedValue;

        this.Save_MnRalvoBex_Prefs();

        LoadCourseList(buildingNumber);
    }
    protected void wc_courses_IndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // An empty selected value leaves pCourseNumber and the labels unchanged. In either case
        // the text is cleared and the preferences are saved.
        Lic_Specs.CurrentBuildingSpecs();
        var buildingNumber = ddl_building.SelectedValue;
        if ((wc_courses.SelectedValue != ""))
        {
            this.pCourseNumber = wc_courses.SelectedValue;
            this.LoadCourseInfo(buildingNumber);
        }
        wc_courses.Text = "";
        wc_courses.Focus();

        Save_MnRalvoBex_Prefs();
    }
    /// <summary>
    /// Load-on-demand search: the typed text is passed through StringCleaner and used as the search
    /// expression, and at most 150 rows come back.
    /// </summary>
    protected void wc_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";

        var buildingNumber = ddl_building.SelectedValue;

        DataTable dt_courses = LoadCourseList(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), buildingNumber);

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = dt_courses;

        wc_courses.DataBind();

        // The controls panel is refreshed so the rebound list reaches the browser during a partial
        // postback.
        this.update_panel_controls.Update();
    }

    #region Aux Functions
    //---Grid Functions-----------------------
    protected void LoadCourseInfo(string building_number)
    {
        // Looks up pCourseNumber in the selected building's course table. Only CourseNum,
        // UserCourseID, CollegeCourseCode, the ed-org id, CourseName and UpdateDate from the
        // result are used, to fill the labels that the delete handler reads later.
        if (this.pCourseNumber != "")
        {
            // The building number comes from the dropdown value; Convert.ToInt32 throws if that
            // value is empty or not numeric, for example when the list has no items.
            String mysql_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(building_number));

            DataTable dtRetrieve = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum" +
                                                                            " , UserCourseID" +
                                                                            " , CourseNum AS CourseNumDisplay" +
                                                                            " , UserCourseID AS CourseNumDisplay_21" +
                                                                            " , CourseName" +
                                                                            " , Weight" +
                                                                            " , GradCreditVal" +
                                                                            " , GpaVal" +
                                                                            " , IsHonorRoll" +
                                                                            " , IsReportCard" +
                                                                            " , IsTermExam" +
                                                                            " , BlockLength+1 AS BlockLength" +
                                                                            " , GradingScale" +
                                                                            " , CourseTermType" +
                                                                            " , ScedCode" +
                                                                            " , RalvoBexCourseCode" +
                                                                            " , AltCourseID" +
                                                                            " , CourseComment " +
                                                                            " , LongCourseName" +
                                                                            " , CollegeCourseCode" +
                                                                            " , CollegeCode" +
                                                                            " , PostSecondaryInstitution AS CollegeEdOrgID" +
                                                                            " , UpdateDate " +
                                                        " FROM " + mysql_table_name + " c " +
                                                            " WHERE CourseNum = '" + MySqlHelper.EscapeString(this.pCourseNumber) + "';");

            // A matching row fills the labels. The college course code is trimmed because trailing
            // spaces would otherwise be sent with the association delete.
            if (dtRetrieve.Rows.Count > 0)
            {
                this.lbl_course_number.Text = dtRetrieve.Rows[0]["CourseNum"].ToString();
                this.lbl_course_number_display.Text = dtRetrieve.Rows[0]["CourseNumDisplay_21"].ToString();
                this.lbl_college_course_code.Text = dtRetrieve.Rows[0]["CollegeCourseCode"].ToString().Trim();
                this.lbl_college_ed_org_id.Text = dtRetrieve.Rows[0]["CollegeEdOrgID"].ToString();
                this.txt_course_name.Text = dtRetrieve.Rows[0]["CourseName"].ToString();
                this.txt_update_date.Text = dtRetrieve.Rows[0]["UpdateDate"].ToString();
            }
            else
            {
                // When the course is not found, for example a saved course number from another
                // building, the first course ordered by CourseNum is shown instead. The labels can
                // then show a different course than the one in pCourseNumber. If the table is
                // empty, the labels keep their previous text.
                dtRetrieve = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum" +
                                                                        " , UserCourseID" +
                                                                        " , CourseNum AS CourseNumDisplay" +
                                                                        " , UserCourseID AS CourseNumDisplay_21" +
                                                                        " , CourseName" +
                                                                        " , Weight" +
                                                                        " , GradCreditVal" +
                                                                        " , GpaVal" +
                                                                        " , IsHonorRoll" +
                                                                        " , IsReportCard" +
                                                                        " , IsTermExam" +
                                                                        " , BlockLength+1 AS BlockLength" +
                                                                        " , GradingScale" +
                                                                        " , CourseTermType" +
                                                                        " , ScedCode" +
                                                                        " , RalvoBexCourseCode" +
                                                                        " , AltCourseID" +
                                                                        " , CourseComment " +
                                                                        " , LongCourseName" +
                                                                        " , CollegeCourseCode" +
                                                                        " , CollegeCode" +
                                                                        " , PostSecondaryInstitution AS CollegeEdOrgID" +
                                                                        " , UpdateDate " +
                                                " FROM " + mysql_table_name + " c " +
                                                    " ORDER BY CourseNum ;");

                if (dtRetrieve.Rows.Count > 0)
                {
                    this.lbl_course_number.Text = dtRetrieve.Rows[0]["CourseNum"].ToString();
                    this.lbl_course_number_display.Text = dtRetrieve.Rows[0]["CourseNumDisplay_21"].ToString();
                    this.lbl_college_course_code.Text = dtRetrieve.Rows[0]["CollegeCourseCode"].ToString().Trim();
                    this.lbl_college_ed_org_id.Text = dtRetrieve.Rows[0]["CollegeEdOrgID"].ToString();
                    this.txt_course_name.Text = dtRetrieve.Rows[0]["CourseName"].ToString();
                    this.txt_update_date.Text = dtRetrieve.Rows[0]["UpdateDate"].ToString();
                }
            }

        }
        else
        {
            // With no course chosen, nothing is queried and the browser shows an alert instead.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoCourse", "<script language='javascript'>alert('Please select a course for this building.'); </script>", false);
        }

        // The panel is updated on both paths so the labels or the alert reach the browser during a
        // partial postback.
        update_panel_controls.Update();

        wc_courses.Text = "";
    }
    /// <summary>
    /// Searches in up to three tiers and stops at the first one that returns rows: name or number
    /// containing the text, then SCED code containing the text, then courses with no name. LIMIT is
    /// added verbatim, so callers pass a full clause such as "LIMIT 150".
    /// </summary>
    protected DataTable LoadCourseList(string limit, string expression, string buildingNum)
    {
        String mysql_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", Convert.ToInt32(buildingNum));
        Int16 reportingYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The expression is escaped, and null becomes empty, so a quote in the typed text cannot
        // end the LIKE string literal. An empty expression gives LIKE '%%', which matches every
        // non-null value.
        expression = MySqlHelper.EscapeString(expression ?? "");

        string sql_string = "";
        string where_ext = "";
        // From 2021 on, the search matches the user-facing UserCourseID and sorts it as a signed
        // number, so "9" comes before "10", and nameless courses are left out. Earlier years match
        // and sort on CourseNum and list nameless courses as '*Available Course*'.
        if (reportingYear >= 2021)
        {
            where_ext = "WHERE (CourseName LIKE '%" + expression + "%' OR UserCourseID LIKE '%" + expression + "%') ";
            sql_string = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                                 " , UserCourseID AS CourseNumDisplay" +
                                 " , CAST(UserCourseID AS SIGNED) AS CourseNumSort" +
                                 " , CourseName" +
                          " FROM " + mysql_table_name + " " + where_ext +
                            " AND CourseName IS NOT NULL AND CourseName <> ''" +
                         " ORDER BY CourseNumSort " + limit + ";";
        }
        else
        {
            where_ext = "WHERE (CourseName LIKE '%" + expression + "%' OR CourseNum LIKE '%" + expression + "%') ";
            sql_string = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                                 " , CAST(CourseNum AS CHAR) AS CourseNumDisplay" +
                                 " , CourseNum AS CourseNumSort, (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName" +
                          " FROM " + mysql_table_name + " " + where_ext + "ORDER BY CourseNumSort " + limit + ";";
        }

        // first try to find records that match entered text
        DataTable dt_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_string);

        // we may find records whose SCED code matches entered text; if none found previously
        if (dt_courses.Rows.Count == 0)
        {
            // Second tier: used only when the name or number search returned nothing, so that
            // typing a SCED code still finds courses.
            where_ext = "WHERE (c.SCEDCode LIKE '%" + expression + "%') ";
            if (reportingYear >= 2021)
            {
                sql_string = "SELECT CAST(c.CourseNum AS CHAR) AS CourseNum" +
                                    " , c.UserCourseID AS CourseNumDisplay" +
                                    " , CAST(c.UserCourseID AS SIGNED) AS CourseNumSort" +
                                    " , c.CourseName " +
                             " FROM " + mysql_table_name + " c " + where_ext +
                               " AND c.CourseName IS NOT NULL " +
                               " AND c.CourseName <> '' " +
                            " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                sql_string = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                                     " , CAST(CourseNum AS CHAR) AS CourseNumDisplay" +
                                     " , CourseNum AS CourseNumSort, (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
                              " FROM " + mysql_table_name + " c " +
                                     where_ext +
                                     " ORDER BY CourseNumSort " + limit + ";";
            }
            dt_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_string);
        }

        if (dt_courses.Rows.Count == 0)
        {
            // Last tier, selecting only blank or null course names. In the pre-2021 branch these
            // rows appear as '*Available Course*', so a search that matched nothing still lists
            // the open course numbers.
            where_ext = "WHERE (CourseName = '' OR CourseName IS NULL) ";
            if (reportingYear >= 2021)
            {
                sql_string = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                                  " , UserCourseID AS CourseNumDisplay" +
                                  " , CAST(UserCourseID AS SIGNED) AS CourseNumSort" +
                                  " , CourseName " +
                           " FROM " + mysql_table_name + " " + where_ext +
                             " AND CourseName IS NOT NULL " +
                             " AND CourseName <> ''" +
                         " ORDER BY CourseNumSort " + limit + ";";
            }
            else
            {
                sql_string = "SELECT CAST(CourseNum AS CHAR) AS CourseNum" +
                                     " , CAST(CourseNum AS CHAR) AS CourseNumDisplay" +
                                     " , CourseNum AS CourseNumSort, (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
                              " FROM " + mysql_table_name + " " + where_ext +
                              " ORDER BY CourseNumSort " + limit + ";";
            }
            dt_courses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_string);
        }

        return dt_courses;
    }

    /// <summary>
    /// Fills the combo box for a building with no search text and preselects the first row's
    /// CourseNum. If the building has no courses, the selected value is set to an empty string.
    /// </summary>
    protected void LoadCourseList(string buildingNum)
    {
        string limit = "LIMIT 150";
        DataTable dt_courses = LoadCourseList(limit, "", buildingNum);

        string selected_value = "";
        if (dt_courses.Rows.Count > 0)
        {
            selected_value = dt_courses.Rows[0]["CourseNum"].ToString();
        }

        wc_courses.DataTextField = "CourseName";
        wc_courses.DataValueField = "CourseNum";
        wc_courses.DataSource = dt_courses;

        wc_courses.DataBind();
        wc_courses.SelectedValue = selected_value;

        update_panel_controls.Update();
    }
    /// <summary>
    /// Enables the delete button only when the course-name box has text; the name box is filled by
    /// LoadCourseInfo.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        string courseName = this.txt_course_name.Text;
        this.btn_delete_course.Enabled = (courseName != "");
    }

    /// <summary>
    /// The building is restored by index, not by value, and the stored string must parse as an int.
    /// The defaults are index 0 and course "1".
    /// </summary>
    protected void Load_WiRalvoBex_Prefs()
    {

        ddl_building.SelectedIndex = Convert.ToInt32(PrireTia.Common.LoadPreference("RalsavioRalvoBex_DeleteCourse_Building","0"));

        wc_courses.SelectedValue = PrireTia.Common.LoadPreference("RalsavioRalvoBex_DeleteCourse_Course", "1");
    }

    protected void Save_MnRalvoBex_Prefs()
    {

        // The index is saved, not the value, to match how it is read back in Load_WiRalvoBex_Prefs.
        PrireTia.Common.SavePreference("RalsavioRalvoBex_DeleteCourse_Building",ddl_building.SelectedIndex.ToString());

        // Stores the CourseNum value, not the displayed text, which LoadCourseInfo looks up on the
        // next first load.
        PrireTia.Common.SavePreference("RalsavioRalvoBex_DeleteCourse_Course", wc_courses.SelectedValue.ToString());
    }
    //---END Grid Functions-------------------
    #endregion

    //---Button Events
    protected void btn_cancel_summary_Click(object sender, System.EventArgs e)
    {
        // Returns to the controls and drops the stored report, so a Print after Cancel shows the
        // "No data found" alert.
        this.pnl_controls.Visible = true;
        this.pnl_summary.Visible = false;
        ds_pdfData = null;
    }
    /// <summary>
    /// Runs the whole delete for the course shown in the labels. Each step is logged to the
    /// database, its log rows are merged into dt_detail, and the result is shown in the summary
    /// panel.
    /// </summary>
    protected void btn_delete_course_Click(object sender, System.EventArgs e)
    {
        #region === Get One-Time Use Data

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        Int16 reportingYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolSpecsYear = string.Format("{0:00}{1:00}", reportingYear % 100, (reportingYear + 1) % 100);

        CurrentUserSettings objUser = (CurrentUserSettings)Session["currUserObject"];
        string seaLoginId = objUser.UserName;
        // The SDK configuration is built for the session year. If it comes back null, the user
        // gets an alert and the method returns before any delete or log call runs.
        RalvoBex.MN.Sdk.Client.Configuration myConfiguration = ralvobex_mn.GetClientWithSchoolYear(myConnection, schoolSpecsYear);
        if (myConfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);

            return;
        }
        // Every table comes from the same factory, so they all share one set of columns and each
        // step's log can be merged into dt_detail. dt_error_log collects the summary and error
        // lines.
        DataTable dt_error_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_course_event_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_course_course_assoc_event_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_offering_event_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_section_event_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_sta_sec_event_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_stu_sec_event_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_grades_event_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_reportData = new DataSet();

        #endregion

        #region === Get Course Information
        // retrieve selected course identifier and name
        string process_title = "MN RalvoBex Delete Course <BR> Course: " + this.lbl_course_number_display.Text + "<BR>" + "RalvoBex Process - Delete One Course";

        // The dropdown holds lic_Number values, which are matched against DbBuildingNumber below;
        // the conversion throws if the list is empty.
        int district_building_number = Convert.ToInt32(ddl_building.SelectedValue);

        string building_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", schoolSpecsYear);
        // IFNULL lets a building without a DbBuildingNumber match on its own number; for example,
        // a row with BuildingNumber 4 and a null DbBuildingNumber matches dropdown value 4.
        DataTable district_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
                                                                            " FROM " + building_table_name + " b;", myConnection);
        int num_district_buildings = district_buildings.Rows.Count;
        string year_info_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", schoolSpecsYear, 0);
        // School-day bounds come from the building-0 SysInfo_AdminInfo table, and only its first
        // row is checked.
        DataTable dt_year_info = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber " +
                                                                            "FROM " + year_info_table_name + ";", myConnection);

        if (num_district_buildings > 0)
        {
            for (int i = 0; i < num_district_buildings; i++)
            {
                Int16 dbBuildingNum = Convert.ToInt16(district_buildings.Rows[i]["DbBuildingNumber"]);
                int seBuildingNum = Convert.ToInt32(district_buildings.Rows[i]["BuildingNumber"]);
                // Each building row whose DbBuildingNumber equals the selection runs the full
                // delete sequence using that row's BuildingNumber. With no match, nothing is
                // deleted and the report comes out empty with no error line.
                if (district_building_number == dbBuildingNum)
                {

                    if (dt_year_info.Rows.Count > 0)
                    {
                        #region Get Last Day Number for Building (continue only if not 0)
                        // The delete goes ahead only when both the first and the last school-day
                        // numbers are nonzero; otherwise a single error row explains which one is
                        // missing.
                        if (Convert.ToInt16(dt_year_info.Rows[0]["FirstSchoolDayNumber"]) != 0)
                        {
                            if (Convert.ToInt16(dt_year_info.Rows[0]["LastSchoolDayNumber"]) != 0)
                            {
                                string course_number = this.lbl_course_number_display.Text;
                                if (course_number != "")
                                {
                                    string college_course_code = this.lbl_college_course_code.Text;
                                    int college_ed_org_id = 0;
                                    // An empty ed-org label is sent as 0.
                                    if (lbl_college_ed_org_id.Text != "")
                                    {
                                        college_ed_org_id = Convert.ToInt32(lbl_college_ed_org_id.Text);
                                    }

                                    // The sequence starts with grades and ends with the course
                                    // record itself. Grades is the only step that also receives
                                    // dbBuildingNum.
                                    ralvobex_mn.DeleteOneCourseGrades(myConnection, dbBuildingNum, seBuildingNum, course_number, schoolSpecsYear, myConfiguration, ref dt_grades_event_log);
                                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Grades", false, course_number, seBuildingNum.ToString(), seaLoginId, schoolSpecsYear, dt_grades_event_log);
                                    dt_detail.Merge(dt_grades_event_log);
                                    // Merge copies the log rows into dt_detail, so clearing the
                                    // step's table afterwards does not remove them from the
                                    // report.
                                    dt_grades_event_log.Rows.Clear();

                                    ralvobex_mn.DeleteOneCourseStudentSectionAssociations(myConnection, seBuildingNum, course_number, schoolSpecsYear, myConfiguration, ref dt_stu_sec_event_log);
                                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StudentSectionAssociations", false, course_number, seBuildingNum.ToString(), seaLoginId, schoolSpecsYear, dt_stu_sec_event_log);
                                    dt_detail.Merge(dt_stu_sec_event_log);
                                    dt_stu_sec_event_log.Rows.Clear();

                                    ralvobex_mn.DeleteOneCourseStaffSectionAssociations(myConnection, seBuildingNum, course_number, schoolSpecsYear, myConfiguration, ref dt_sta_sec_event_log);
                                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "StaffSectionAssociations", false, course_number, seBuildingNum.ToString(), seaLoginId, schoolSpecsYear, dt_sta_sec_event_log);
                                    dt_detail.Merge(dt_sta_sec_event_log);
                                    dt_sta_sec_event_log.Rows.Clear();

                                    ralvobex_mn.DeleteOneCourseSections(myConnection, seBuildingNum, course_number, schoolSpecsYear, myConfiguration, ref dt_section_event_log);
                                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Sections", false, course_number, seBuildingNum.ToString(), seaLoginId, schoolSpecsYear, dt_section_event_log);
                                    dt_detail.Merge(dt_section_event_log);
                                    dt_section_event_log.Rows.Clear();

                                    ralvobex_mn.DeleteOneCourseCourseOfferings(myConnection, seBuildingNum, course_number, schoolSpecsYear, myConfiguration, ref dt_offering_event_log);
                                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseOffering", false, course_number, seBuildingNum.ToString(), seaLoginId, schoolSpecsYear, dt_offering_event_log);
                                    dt_detail.Merge(dt_offering_event_log);
                                    dt_offering_event_log.Rows.Clear();

                                    ralvobex_mn.DeleteOneCourseCourseCourseAssociations(myConnection, seBuildingNum, course_number, college_course_code, college_ed_org_id, schoolSpecsYear, myConfiguration, ref dt_course_course_assoc_event_log);
                                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "CourseCourseAssociation", false, course_number, seBuildingNum.ToString(), seaLoginId, schoolSpecsYear, dt_course_course_assoc_event_log);
                                    dt_detail.Merge(dt_course_course_assoc_event_log);
                                    dt_course_course_assoc_event_log.Rows.Clear();

                                    // The course record itself is deleted last, after every other
                                    // step.
                                    ralvobex_mn.DeleteOneCourseCourse(myConnection, seBuildingNum, course_number, schoolSpecsYear, myConfiguration, ref dt_course_event_log);
                                    PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent(myConnection, "DELETE", "Course", false, course_number, seBuildingNum.ToString(), seaLoginId, schoolSpecsYear, dt_course_event_log);
                                    dt_detail.Merge(dt_course_event_log);
                                    dt_course_event_log.Rows.Clear();

                                }
                                else
                                {
                                    // Reached only when the display course number is empty; the
                                    // line goes to the summary table instead of any delete
                                    // running.
                                    IxteZa.Reporting.addLineToSummary("Course not set.  Please specify a course.", ref dt_error_log, true);
                                }
                            }
                            else
                            {
                                // A zero last day number stops the delete for this building and
                                // adds an error row.
                                DataRow drError = dt_error_log.NewRow();
                                drError["ERROR"] = "RalvoBex Process - Delete Course: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                                dt_error_log.Rows.Add(drError);
                            }
                        }
                        else
                        {
                            DataRow drError = dt_error_log.NewRow();
                            drError["ERROR"] = "RalvoBex Process - Delete Course: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                            dt_error_log.Rows.Add(drError);
                        }
                        #endregion
                    }
                }

            }
        }

        //Populate Report Summary and Detail Tables and Data Tables, then print results and display summary tab

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, process_title, ref dt_detail, ref dt_error_log, ref ds_reportData, schoolSpecsYear, "Send");
        ds_pdfData = ds_reportData;
        this.rpt_detail.DataSource = dt_detail;
        this.rpt_detail.DataBind();
        this.lbl_detail.Visible = true;
        this.rpt_detail.Visible = true;
        this.rpt_summary.DataSource = dt_error_log;
        this.rpt_summary.DataBind();

        // The controls panel is hidden and the summary panel shown; Cancel reverses this.
        this.pnl_controls.Visible = false;
        this.pnl_summary.Visible = true;

        #endregion
    }
    // Helper Functions

    /// <summary>
    /// Get building DbBuildingNumber based on student stuRefNum and the year given
    /// </summary>
    public static Int16 GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        // Returns 0 when no student row matches and uses the first row when several match; a null
        // stuRefNum is searched for as an empty string.
        Int16 dbBldgNum = 0;

        string tableYearXXYY_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        DataTable dtRetrieve = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum" +
                                                                " , s.DbBuildingNumber" +
                                                    " FROM " + tableYearXXYY_students + " s" +
                                                        " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';", myConnection);
        if (dtRetrieve.Rows.Count > 0)
        {
            dbBldgNum = Convert.ToInt16(dtRetrieve.Rows[0]["DbBuildingNumber"]);
        }

        return dbBldgNum;
    }

    /// <summary>
    /// Pull end of year day number for the given district building number
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        // Creates a new connection object on each call and hands it to the overload that takes a
        // connection.
        return GetEndOfYearDayNumberForBuilding(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
    }

    /// <summary>
    /// Pull end of year day number for the given district building number and call the given DB connection
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        // Returns YearCapture from the first row of the building's SysInfo_SchoolData table as a
        // string, or an empty string when the table has no rows.
        string yearXXYYSysInfo_SchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        DataTable dt_Retrieve = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber" +
                                                                    ",  s.YearCapture" +
                                                        " FROM " + yearXXYYSysInfo_SchoolData + " s" +
                                                        ";", myConnection);
        string yearEndDayNum = "";
        if (dt_Retrieve.Rows.Count > 0)
        {
            yearEndDayNum = Convert.ToString(dt_Retrieve.Rows[0]["YearCapture"]);
        }

        return yearEndDayNum;
    }

    /// <summary>
    /// Retrieve workday calendar date from day number obtained from some student table instance
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string date = "";

        // Scans every row without stopping early, so the last matching row wins, and returns an
        // empty string when nothing matches. Day numbers are compared as strings, so "5" does not
        // match "05".
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                date = dt_days.Rows[i]["DayDate"].ToString();
            }
        }

        return date;
    }


    //Repeater Events
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The two columns keep their template visibility unless the level is "Detail". Every item
        // must contain both controls, since the result of FindControl is used without a null
        // check.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {

            //Toggle what columns are visible if the preference ddl is 'detail'.
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
        }
    }

    //Summary page function allowing user to print data
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        Int16 reportingYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Print needs the DataSet left by a delete run in this page's ViewState; after Cancel, or
        // before any delete, it only shows an alert.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        string filename_prepend = "MN_RalvoBex_Delete_Course_";
        // The stored detail level picks the output: a detail PDF, a summary PDF, or a JSON file.
        // Both PDFs take the building-0 name for their header and the "MN_RalvoBex_Delete_Course_"
        // file-name prefix.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {

            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, reportingYear, filename_prepend + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {

            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, reportingYear, filename_prepend + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // The JSON output receives the session and the bare prefix, without a report suffix.
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, reportingYear, filename_prepend);
        }
        else {
            // Any other detail level, including an empty one, produces no file and only shows an
            // alert.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
    #endregion


}
