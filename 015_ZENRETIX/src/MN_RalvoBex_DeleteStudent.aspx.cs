/*
 * Runs a page that removes one student's records from an external RalvoBex service and reports the
 * results. On first load it checks a privilege, restores the last student reference and state ID
 * from saved preferences, and reads the enabled integration settings for the current school year,
 * hiding the controls if any setting is blank. The user picks a student from a search-as-you-type
 * combo box or types a state ID or reference number; each change refreshes the name label and
 * whether the delete button is enabled. The delete button runs a fixed sequence of per-resource
 * delete calls, logs each one, and merges their result rows into one detail table. That table and
 * a summary table are shown in repeaters, and the built DataSet is kept in view state so the print
 * button can later turn it into a PDF or JSON report.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.Sql;
using System.Xml.XPath;
using RalvoBex.MN.Sdk;

public partial class MN_RalvoBex_DeleteStudent : System.Web.UI.Page
{
    
    /// <summary>
    /// Page_Load runs on every request, so the script registration and the privilege check also run
    /// on postbacks; the data loading runs only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // GetCurrent finds the ScriptManager on the page or its master; the page must host one for
        // the next three lines to work.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        // Registering these buttons makes them do full postbacks instead of asynchronous partial
        // updates inside an UpdatePanel.
        sm.RegisterPostBackControl(btn_mn_ralvobex_delete_student);
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print);

        // Users without privilege 7 are sent away; the one-argument Redirect ends the response, so
        // nothing after it runs for them.
        if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!IsPostBack)
        {
            //Get the Saved MN RalvoBex preferences
            Load_MnRalvoBex_Prefs();

            // The label lookup uses the restored reference number, but it only runs when a state
            // ID was also restored.
            if (txt_state_id.Text != "")
            {
                SetStudentNameAndGradeFromStuRefNum();
            }
            wc_students.Enabled = true;

            // The connection object is only constructed here and handed to the helper calls that
            // need it.
            MySql.Data.MySqlClient.MySqlConnection cs = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The session year becomes a four-character code of two two-digit years, for example
            // 2023 gives "2324" and 2099 gives "9900", which selects the year-specific
            // Integrations table.
            short curr_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string SchoolYear = String.Format("{0:00}{1:00}", curr_school_year % 100, (curr_school_year + 1) % 100);
            string Integrations_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", SchoolYear);

            // Only an enabled row for the MN RalvoBex modernization vendor is read; when there is
            // more than one, only the first row is used below.
            DataTable dt_integrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus " +
                    " FROM " + Integrations_table_name +
                    " WHERE IsEnabled=1 AND VendorID=" + ((int)GalmeNia.Common_thread_safe.INTEGRATION_VENDOR_IDs.MN_RalvoBex_Modernization).ToString() + ";"
                    , cs);


            // These start empty so that a missing row and a row with blank columns are handled the
            // same way by the check below.
            string OauthUrl = "";
            string ApiUrl = "";
            string ClientKey = "";
            string ClientSecret = "";

            if (dt_integrations.Rows.Count > 0)
            {
                ApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
                OauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
                ClientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
                ClientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
                string ImplementationStatus = dt_integrations.Rows[0]["ImplementationStatus"].ToString();
            }
            

            pnl_controls.Visible = true;

            // If any of the four settings is empty, including the case where no row was found, the
            // input panel is hidden and the user is told to finish setup elsewhere.
            if (ApiUrl == "" || OauthUrl == "" || ClientKey == "" || ClientSecret == "")
            {
                this.lbl_mn_ralvobex_update_settings.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            // LoadStudents queries the roster and refreshes the export update panel; clearing the
            // selection afterwards leaves the combo box with nothing picked on first load.
            LoadStudents();
            wc_students.SelectedIndex = -1;

            // The delete button's state follows the restored state ID, so a saved ID leaves the
            // button enabled on first load.
            EnableDisableDeleteButton();

            wc_students.Focus();

            // The detail-level preference defaults to "Summary" and is kept in a hidden field so
            // that later postbacks (item binding and printing) can read it without another query.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", cs);
        }
    }

    /// <summary>
    /// The only rule for enabling delete is a non-empty state ID box; the reference number and name
    /// label are not checked here.
    /// </summary>
    protected void EnableDisableDeleteButton()
    {
        string state_id = txt_state_id.Text;

        btn_mn_ralvobex_delete_student.Enabled = (state_id != "");
    }

    /// <summary>
    /// Builds a one-row query for a student by local ID, including a state ID column and join text
    /// chosen for this region.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        string Students_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        string join_clause = string.Empty;
        // getStateIDColumn returns the column expression and fills join_clause through ref; both
        // must come from the same call so the column matches the joined table.
        string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(ralvobex_mn.ThisRegionsAbbrev(), ref join_clause);

        long student_id_value;
        // A value that does not parse as a long is replaced with "0", so the WHERE clause always
        // compares with a number, for example "12a" becomes "s.StudentID = 0".
        if (!long.TryParse(StudentID, out student_id_value))
        {
            StudentID = "0";
        }

        string tbl_mail_envelope_fields = "SELECT "
                                            + " s.StudentID "
                                            + ", s.StuRefNum "
                                            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                                            + ", s.LastName "
                                            + ", s.FirstName "
                                            + ", s.MiddleName "
                                            + ", s.SuffixName "
                                            + ", s.Gender "
                                            + ", s.DbBuildingNumber "
                                            + ", s.Grade "
                                            + ", " + stateIDColumn + " as StateId " // this filters the column by the state selected in the RalvoBex settings
                                            + " FROM " + Students_table_name + " s "
                                            + join_clause
                                            + " WHERE s.StudentID = " + StudentID + ";";

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(tbl_mail_envelope_fields);
    }

    /// <summary>
    /// Loads the student list for the current scope and returns the first row's StudentID, or an
    /// empty string when nothing was found.
    /// </summary>
    protected string LoadStudents()
    {
        string SelectedGrade = "All";
        DataTable filtered_students = new DataTable();
        bool IncludeAdults = true;
        bool CurrentBuildingOnly = true;
        bool IncludeInactiveStudents = true;

        switch (SelectedGrade)
        {

            // For "All", a district login uses the district-wide loader and any other login uses
            // the building loader, with adults and inactive students included.
            case "All":
                CurrentBuildingOnly = true;
                IncludeInactiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                else // '//  Zone
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                // An empty result falls back to the grade "98" list, called with false for its
                // second argument.
                if (filtered_students.Rows.Count == 0)
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            // "All Active" leaves out inactive students; if both that load and the grade "98"
            // fallback come back empty, it loads again with inactive students included.
            case "All Active":
                CurrentBuildingOnly = true;
                IncludeInactiveStudents = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                else // '//  Zone
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                if (filtered_students.Rows.Count == 0)
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (filtered_students.Rows.Count == 0)
                    {
                        CurrentBuildingOnly = true;
                        IncludeInactiveStudents = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                        }
                        else // '//  Zone
                        {
                            filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                        }
                    }
                }
                break;

            // "All Inactive" turns off the current-building limit and uses the same two-step
            // fallback as "All Active", ending with a building-limited load that includes inactive
            // students.
            case "All Inactive":
                CurrentBuildingOnly = false;
                IncludeInactiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                else // '//  Zone
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                if (filtered_students.Rows.Count == 0)
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (filtered_students.Rows.Count == 0)
                    {
                        CurrentBuildingOnly = true;
                        IncludeInactiveStudents = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                        }
                        else // '//  Zone
                        {
                            filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, CurrentBuildingOnly, IncludeInactiveStudents);
                        }
                    }
                }
                break;

            // Any other value is treated as a grade code; "Adults" maps to grade "98" without the
            // building limit, and other grades are loaded with the building limit on.
            default:
                CurrentBuildingOnly = true;
                if (SelectedGrade == "Adults")
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade(SelectedGrade, CurrentBuildingOnly);
                }
                break;
        }

        // The export update panel is refreshed in the same request, before the result is returned.
        update_panel_export_info.Update();

        // Only the first row is looked at; an empty table yields "".
        if (filtered_students.Rows.Count > 0)
        {
            return filtered_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }
    
    /// <summary>
    /// Same scope rules as the parameterless overload, but the search text and LIMIT clause are
    /// passed to the district and building loaders and the table is returned whole.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable filtered_students = new DataTable();
        bool IncludeAdults = true;
        bool CurrentBuildingOnly = true;
        bool IncludeInactiveStudents = true;

        switch (grade)
        {

            case "All":
                CurrentBuildingOnly = true;
                IncludeInactiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, limit, expression, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                else // '//  Zone
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, limit, expression, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                // Unlike the parameterless overload, each "All" variant here falls back only once,
                // to grade "98", and that fallback does not use the limit or search text.
                if (filtered_students.Rows.Count == 0)
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            case "All Active":
                CurrentBuildingOnly = true;
                IncludeInactiveStudents = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, limit, expression, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                else // '//  Zone
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, limit, expression, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                if (filtered_students.Rows.Count == 0)
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            case "All Inactive":
                CurrentBuildingOnly = false;
                IncludeInactiveStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesDistrict(IncludeAdults, limit, expression, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                else // '//  Zone
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesBuilding(IncludeAdults, limit, expression, CurrentBuildingOnly, IncludeInactiveStudents);
                }
                if (filtered_students.Rows.Count == 0)
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            // The grade-based loads ignore limit and expression, so a specific grade returns every
            // match for that grade.
            default:
                CurrentBuildingOnly = true;

                if (grade == "Adults")
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    filtered_students = NorleTro.Student.LoadStudentNamesByGrade(grade, CurrentBuildingOnly);
                }
                break;
        }

        return filtered_students;
    }

    /// <summary>
    /// Fills the Telerik combo box on demand as the user types, searching across all students.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        // The cap becomes the SQL fragment "LIMIT 150", passed through to the district or building
        // loader.
        short results_limit = 150;
        string limit_statement = "LIMIT " + results_limit.ToString();
        // The typed text is passed through StringCleaner before it becomes the search expression.
        DataTable dt_filter_students = this.LoadStudents(limit_statement, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");

        // Each item shows FullName and carries StudentID as its value, which the selection handler
        // then uses to look up the state ID.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt_filter_students;
        wc_students.DataBind();
    }

    /// <summary>
    /// Turns the picked local student ID into a state ID, then goes back from that state ID to the
    /// reference number, so the three fields describe the same student.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string StudentID = wc_students.SelectedValue;

        MySql.Data.MySqlClient.MySqlConnection cs = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Same year code as in Page_Load, for example 2023 gives "2324"; the state abbreviation
        // comes from the current building's license specs.
        short curr_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYear = String.Format("{0:00}{1:00}", curr_school_year % 100, (curr_school_year + 1) % 100);
        string state_abbrev = Lic_Specs.CurrentBuildingSpecs().lic_State;

        if (StudentID != "")
        {
            // An empty selection value skips the lookups entirely and only puts the focus back on
            // the box.
            string state_id = DalmeVia.Utilities.GetStateIdFromStudentNum(cs, StudentID, SchoolYear, state_abbrev);

            if (state_id != "")
            {
                txt_state_id.Text = state_id;
                // The reference number is looked up from the state ID just stored, not from the
                // selected local ID.
                txt_stu_ref_num.Text = DalmeVia.Utilities.GetRefNumFromStateId(cs, txt_state_id.Text, state_abbrev, SchoolYear);
                SetStudentNameAndGradeFromStuRefNum();
            }
            else
            {
                // When the student has no state ID, an alert is sent and every field is cleared,
                // so the delete button ends up disabled.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('No " + ralvobex_mn.stateIdentificationSystemBrandname + " id for this student.'); </script>", false);

                wc_students.Text = "";
                wc_students.SelectedIndex = -1;
                txt_state_id.Text = "";
                txt_stu_ref_num.Text = "";
                // With the reference number box now empty, this call clears the name label.
                SetStudentNameAndGradeFromStuRefNum();
            }
            
            // The combo text is cleared in both outcomes, leaving the box ready for a new search
            // while the chosen student is shown in the label.
            this.wc_students.Text = "";
            this.wc_students.Focus();
        }
        else
        {
            this.wc_students.Focus();
        }

        // The button state is recomputed after the state ID box may have been filled or cleared.
        EnableDisableDeleteButton();

        wc_students.Focus();
    }

    /// <summary>
    /// Typing a state ID looks up its reference number, then refreshes the name label and the
    /// delete button.
    /// </summary>
    protected void txt_state_id_text_changed(System.Object sender, System.EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection cs = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short curr_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYear = String.Format("{0:00}{1:00}", curr_school_year % 100, (curr_school_year + 1) % 100);
        string state_abbrev = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // The reference number box is overwritten with whatever the lookup returns, so an unknown
        // state ID also replaces any earlier number.
        txt_stu_ref_num.Text = DalmeVia.Utilities.GetRefNumFromStateId(cs, txt_state_id.Text, state_abbrev, SchoolYear);
        
        SetStudentNameAndGradeFromStuRefNum();
        EnableDisableDeleteButton();
    }

    /// <summary>
    /// Typing a reference number refreshes the label first, then looks up the matching state ID
    /// only to warn when there is none.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(System.Object sender, System.EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();

        MySql.Data.MySqlClient.MySqlConnection cs = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short curr_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYear = String.Format("{0:00}{1:00}", curr_school_year % 100, (curr_school_year + 1) % 100);
        string state_abbrev = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // The found state ID is only tested for emptiness; the state ID box keeps its current
        // value, and the delete button follows that box.
        string state_id = DalmeVia.Utilities.GetStateIdFromRefNum(cs, this.txt_stu_ref_num.Text, state_abbrev, SchoolYear);

        if (state_id == "")
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('No " + ralvobex_mn.stateIdentificationSystemBrandname + " id for this student.'); </script>", false);
        }

        EnableDisableDeleteButton();
    }
    
    /// <summary>
    /// Sets the name label from the reference number box by reading the year's Students table.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        string Students_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRefOther_table_name = "StuContactRefOther";
        string stu_ref_num = this.txt_stu_ref_num.Text;
        long stu_ref_num_value;

        // The text must be non-empty and parse as a long; the parsed value, not the raw text, goes
        // into the SQL, so non-numeric input never reaches the query.
        if (stu_ref_num != "" && long.TryParse(stu_ref_num, out stu_ref_num_value))
        {
            // The contact table is LEFT JOINed, so a student without a matching contact row is
            // still found, with a null StateID.
            string strsql = "Select s.StuRefNum, s.IsMember, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate "
                + ", s.DbBuildingNumber, s.BuildingNumber, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup "
                + ", s.LastName, s.FirstName, IFNULL(s.MiddleName, '') AS MiddleName, IFNULL(s.SuffixName, '') AS SuffixName "
                + ", s.StudentID AS LocalId, (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender "
                + ", scro.MarssAlternateID AS StateID "
                + " FROM " + Students_table_name + " s "
                + " LEFT JOIN " + StuContactRefOther_table_name + " scro ON scro.StuRefNum = s.StuRefNum "
                + " WHERE s.StuRefNum = " + stu_ref_num_value.ToString() + ";";

            DataTable StudentInfoDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strsql);

            if (StudentInfoDT.Rows.Count > 0)
            {
                // The label reads as last name, comma, first name, two spaces, then "Grade: " and
                // the grade value, for example "LastName, FirstName  Grade: 3".
                this.lbl_student_name_for_stuRefNum.Text = StudentInfoDT.Rows[0]["LastName"].ToString() + ", " + StudentInfoDT.Rows[0]["FirstName"].ToString() + "  Grade: " + StudentInfoDT.Rows[0]["Grade"].ToString();
            }
            else
            {
                // no studentNum was found
                this.lbl_student_name_for_stuRefNum.Text = "";
            }
        }
        else
        {
            // no valid stu_ref_num was supplied
            this.lbl_student_name_for_stuRefNum.Text = "";
        }
    }
    
    /// <summary>
    /// Returns true when the early education table has any row for this reference number in the
    /// current school year.
    /// </summary>
    protected bool StudentHasEarlyEdStudentRecords(string stu_ref_num)
    {
        short curr_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYear = String.Format("{0:00}{1:00}", curr_school_year % 100, (curr_school_year + 1) % 100);
        MySql.Data.MySqlClient.MySqlConnection cs = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        
        string EarlyEduStudent_table_name = "earlyeducation_mn";
        string Student_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", SchoolYear);
        string StuContactRefOther_table_name = "StuContactRefOther";

        long stu_ref_num_value;
        // A reference number that does not parse as a long returns false without querying.
        if (!long.TryParse(stu_ref_num, out stu_ref_num_value))
        {
            return false;
        }

        // The Students table is picked by the year code (for example "2324"), while the Year
        // filter uses the full session year (for example 2023).
        string query_has_records = "SELECT ees.AutoSequenceID "
                                + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                + ", scro.MarssAlternateID AS StateId "
                                + ", ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName"
                                + " FROM " + EarlyEduStudent_table_name + " ees "
                                + " LEFT JOIN " + Student_table_name + " s "
                                + " ON s.StuRefNum = ees.StuRefNum "
                                + " LEFT JOIN " + StuContactRefOther_table_name + " scro "
                                + " ON s.StuRefNum = scro.StuRefNum "
                                + " WHERE ees.StuRefNum = " + stu_ref_num_value.ToString() + " "
                                + " AND Year = " + curr_school_year.ToString() + ";";

        // Only the row count matters; the selected columns are not read here.
        return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query_has_records, cs).Rows.Count > 0;
    }

    /// <summary>
    /// Restores the two input boxes from the saved preferences, defaulting to empty strings.
    /// </summary>
    protected void Load_MnRalvoBex_Prefs()
    {
        this.txt_stu_ref_num.Text = PrireTia.Common.LoadPreference("RalsavioRalvoBex_StuRefNum", "");

        this.txt_state_id.Text = PrireTia.Common.LoadPreference("RalsavioRalvoBex_StateID", "");
    }

    /// <summary>
    /// Stores the current reference number and state ID under the same keys the load method reads.
    /// </summary>
    protected void Save_MnRalvoBex_Prefs()
    {
        PrireTia.Common.SavePreference("RalsavioRalvoBex_StuRefNum", this.txt_stu_ref_num.Text);

        PrireTia.Common.SavePreference("RalsavioRalvoBex_StateID", this.txt_state_id.Text);
    }

    /// <summary>
    /// Backed by view state, so the value survives postbacks of this page; it returns an empty
    /// string until something is set.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
            {
                return (string)ViewState["StuRefNum"];
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Goes back from the summary view to the input panel and drops the stored report data, so a
    /// print after this reports that there is no data.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        this.pnl_controls.Visible = true;
        this.pnl_summary.Visible = false;
        this.ds_pdfData = null;
    }

    // pdf generation field
    private DataSet ds_pdfData
    {
        // The DataSet is stored in view state, so it travels with the page between postbacks and
        // is null until a delete run stores one.
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    /// <summary>
    /// Deletes the student's resources through the client, one resource type at a time, logs each
    /// step, and builds the summary, detail and print data.
    /// </summary>
    protected void btn_mn_ralvobex_delete_student_Click(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection cs = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short curr_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYear = String.Format("{0:00}{1:00}", curr_school_year % 100, (curr_school_year + 1) % 100);

        // The user name for the event log comes from the user object in session.
        string curr_user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        long client_num = Lic_Specs.GetClientNumAsLong();

        string Integrations_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", SchoolYear);

        // The integration settings are read again here rather than reused from the first page
        // load.
        DataTable dt_integrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + Integrations_table_name +
                " WHERE IsEnabled=1 AND VendorID=" + ((int)GalmeNia.Common_thread_safe.INTEGRATION_VENDOR_IDs.MN_RalvoBex_Modernization).ToString() + ";"
                , cs);

        string OauthUrl = "";
        string ApiUrl = "";
        string ClientKey = "";
        string ClientSecret = "";

        if (dt_integrations.Rows.Count > 0)
        {
            ApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
            OauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
            ClientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
            ClientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
        }

        // A missing setting hides the inputs and shows the message, but the method keeps going;
        // the client lookup below decides whether it stops.
        if (ApiUrl == "" || OauthUrl == "" || ClientKey == "" || ClientSecret == "")
        {
            this.lbl_mn_ralvobex_update_settings.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
            pnl_controls.Visible = false;
        }

        // A null client means no authorization was obtained; the method alerts and returns before
        // any delete or log call is made.
        RalvoBex.MN.Sdk.Client.Configuration ralvoBexService = ralvobex_mn.GetClientWithSchoolYear(cs, SchoolYear);

        if (ralvoBexService == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // dt_error_log is the summary table, and dt_full_error_log collects the rows of every
        // delete step; both use the same schema from createRalvoBexErrorLogDT.
        DataTable dt_error_log = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_full_error_log = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable dt_Grades = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SSA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_S21CPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SADSISPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SCEISPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SECSPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SEOA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ERSP = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SEEPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SGTPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SHPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SPSEO = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SLIPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SPSEOCPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SPSEOA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SSAAPPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SSA_Staff = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SESA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SSFS = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SSFSPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SSP = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SS504PA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_SSEPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_STIPA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_LEOA = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf = new DataSet();

        // The reference number and the name label text are read once, so every step below logs and
        // reports the same values.
        string txt_StuRefNum = txt_stu_ref_num.Text;
        string lbl_StudentName = lbl_student_name_for_stuRefNum.Text;

        // Deletes run only when a reference number is present; the state ID box is used as entered
        // and is not checked here.
        if (txt_StuRefNum != "")
        {
            string StateID = txt_state_id.Text;

            // Each step follows one pattern: the delete call fills its own table through out, that
            // table is logged as a "DELETE" event under a resource label, and its rows are merged
            // into the full log.
            ralvobex_mn.DeleteOneStudentGrades(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_Grades);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "Grades", false, StateID, curr_user_name, SchoolYear, dt_Grades, txt_StuRefNum);
            // Merge appends rows, so the detail log lists results in the order the deletes run.
            dt_full_error_log.Merge(dt_Grades);

            ralvobex_mn.DeleteOneStudentSectionAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SSA_Staff);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "StudentSectionAssociation", false, StateID, curr_user_name, SchoolYear, dt_SSA_Staff, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SSA_Staff);

            ralvobex_mn.DeleteOneStudent21stCenturyLearningCenterGrantProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_S21CPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "S21CPA", false, StateID, curr_user_name, SchoolYear, dt_S21CPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_S21CPA);

            ralvobex_mn.DeleteOneStudentADSISProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SADSISPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SADSISPA", false, StateID, curr_user_name, SchoolYear, dt_SADSISPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SADSISPA);

            ralvobex_mn.DeleteOneStudentCEISProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SCEISPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SCEISPA", false, StateID, curr_user_name, SchoolYear, dt_SCEISPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SCEISPA);

            ralvobex_mn.DeleteOneStudentEarlyChildhoodScreeningProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SECSPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SECSPA", false, StateID, curr_user_name, SchoolYear, dt_SECSPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SECSPA);

            // The two early education deletes run only when this year's early education table has
            // rows for the student.
            if (StudentHasEarlyEdStudentRecords(txt_StuRefNum))
            {
                // Within the gated block, the parent association is deleted before the early
                // education program association.
                ralvobex_mn.DeleteOneStudentEarlyEducation_StudentParentAssociation(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_ERSP);
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "StudentParentAssociation", false, StateID, curr_user_name, SchoolYear, dt_ERSP, txt_StuRefNum);
                dt_full_error_log.Merge(dt_ERSP);

                ralvobex_mn.DeleteOneStudentEarlyEducationProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SEEPA);
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SEEPA", false, StateID, curr_user_name, SchoolYear, dt_SEEPA, txt_StuRefNum);
                dt_full_error_log.Merge(dt_SEEPA);
            }

            ralvobex_mn.DeleteOneStudentGiftedTalentedProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SGTPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SGTPA", false, StateID, curr_user_name, SchoolYear, dt_SGTPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SGTPA);

            ralvobex_mn.DeleteOneStudentHomelessProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SHPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SHPA", false, StateID, curr_user_name, SchoolYear, dt_SHPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SHPA);

            ralvobex_mn.DeleteOneStudentLanguageInstructionProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SLIPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SLIPA", false, StateID, curr_user_name, SchoolYear, dt_SLIPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SLIPA);

            ralvobex_mn.DeleteOneStudentPSEOConcurrentProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SPSEOCPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SPSEOCPA", false, StateID, curr_user_name, SchoolYear, dt_SPSEOCPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SPSEOCPA);

            ralvobex_mn.DeleteOneStudentPSEOProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SPSEO);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SPSEOPA", false, StateID, curr_user_name, SchoolYear, dt_SPSEO, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SPSEO);

            ralvobex_mn.DeleteOneStudentSAAPProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SSAAPPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SSAAPPA", false, StateID, curr_user_name, SchoolYear, dt_SSAAPPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SSAAPPA);

            ralvobex_mn.DeleteOneStudentSchoolFoodServiceProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SSFSPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SSFSPA", false, StateID, curr_user_name, SchoolYear, dt_SSFSPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SSFSPA);

            ralvobex_mn.DeleteOneStudentSection504PlanProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SS504PA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SS504PA", false, StateID, curr_user_name, SchoolYear, dt_SS504PA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SS504PA);

            ralvobex_mn.DeleteOneStudentSpecialEducationProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SSEPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SSEPA", false, StateID, curr_user_name, SchoolYear, dt_SSEPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SSEPA);

            ralvobex_mn.DeleteOneStudentTitleIPartAProgramAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_STIPA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "STIPA", false, StateID, curr_user_name, SchoolYear, dt_STIPA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_STIPA);

            // The education organization association and then the school association are the last
            // two deletes, after every grade, section and program association.
            ralvobex_mn.DeleteOneStudentEducationOrganizationAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SEOA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SEOA", false, StateID, curr_user_name, SchoolYear, dt_SEOA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SEOA);

            ralvobex_mn.DeleteOneStudentSchoolAssociations(cs, StateID, lbl_StudentName, SchoolYear, ralvoBexService, out dt_SSA);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(cs, "DELETE", "SSA", false, StateID, curr_user_name, SchoolYear, dt_SSA, txt_StuRefNum);
            dt_full_error_log.Merge(dt_SSA);
        }
        else
        {
            // Without a reference number no delete runs, and the summary gets a single row asking
            // for a student.
            DataRow new_row = dt_error_log.NewRow();
            new_row["ERROR"] = "Student not set.  Please specify a student.";
            dt_error_log.Rows.Add(new_row);
        }

        
        // The report processor receives the detail level, a title built from the state ID name
        // label, both logs and the PDF DataSet by reference, plus the year code and the "Send"
        // action.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "MN RalvoBex Delete Student<br>Student: " + this.lbl_student_name_for_state_id.Text, ref dt_full_error_log, ref dt_error_log, ref ds_pdf, SchoolYear, "Send");
        

        // Saving the built DataSet lets the print button reuse this run's results on a later
        // postback.
        ds_pdfData = ds_pdf;

        // The summary repeater shows dt_error_log and the detail repeater shows the merged log;
        // the inputs are hidden and the summary panel is shown.
        rpt_summary.DataSource = dt_error_log;
        rpt_summary.DataBind();
        rpt_detail.DataSource = dt_full_error_log;
        rpt_detail.DataBind();
        lbl_detail.Visible = true;
        rpt_detail.Visible = true;

        pnl_controls.Visible = false;

        pnl_summary.Visible = true;
    }

    /// <summary>
    /// With the "Detail" preference, each bound item shows its resource type and sent JSON columns;
    /// with any other preference those columns keep the visibility set in the markup.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
        }
    }

    /// <summary>
    /// Prints the stored results in the format chosen by the detail-level preference.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short curr_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A missing or empty DataSet, for example after Cancel or before any delete run, only
        // alerts and returns.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // The prefix gets "Detail_Report" or "Summary_Report" appended for the PDFs, giving for
        // example "MN_RalvoBex_Delete_Student_Detail_Report"; the JSON export receives the prefix
        // alone.
        string print_str_filename = "MN_RalvoBex_Delete_Student_";

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The report header uses the name of the first building in the license specs and the
            // full session year.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, curr_school_year, print_str_filename + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, curr_school_year, print_str_filename + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // "OnlyJSON" writes a JSON file instead of a PDF and also receives the session.
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, curr_school_year, print_str_filename);
        }
        else
        {
            // Any other preference value, including an empty one, prints nothing and only asks the
            // user to set the detail level.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
