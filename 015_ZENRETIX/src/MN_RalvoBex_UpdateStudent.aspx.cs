/*
 * Lets a user choose one student by name search, reference number or state ID, push that student's
 * records to the RalvoBex service, then show and print a report of the responses. Page_Load checks
 * privilege, restores the last chosen student from saved preferences, and hides the controls when
 * vendor settings or the school calendar are incomplete. Each selection handler fills the
 * reference-number and state-ID boxes, then rebuilds the name label and the list of instances
 * sharing the state ID, which enables or disables the update button. The update click deletes and
 * resends each association type and keeps the PDF data in view state for printing.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using IxteZa;
using Telerik.Web.UI;

public partial class MN_RalvoBex_UpdateStudent : System.Web.UI.Page
{
    /// <summary>
    /// Keeps a student reference number in view state so it survives postbacks; the getter turns a
    /// missing entry into an empty string, so callers never receive null from it.
    /// </summary>
    public string pStuRefNum
    {
        set { ViewState["StuRefNum"] = value; }
        get
        {
            string s = (string)ViewState["StuRefNum"];
            if (s != null)
            {
                return s;
            }
            return String.Empty;
        }
    }

    /// <summary>
    /// Holds the PDF report data built by the update click. It lives in view state because printing
    /// happens on a later postback, after the page object that built it is gone. The cancel button
    /// sets it back to null, and the print handler treats null, or a data set with no tables, as
    /// nothing to print.
    /// </summary>
    private DataSet ds_pdfData
    {
        set { ViewState["ds_pdfData"] = value; }
        get { return (DataSet)ViewState["ds_pdfData"]; }
    }

    /// <summary>
    /// Runs on every request, but everything below the IsPostBack test runs only on the first load;
    /// later postbacks rely on view state for the labels, panels and hidden fields set there.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The connection object is only handed to the data helpers below; this method never opens
        // it itself.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Registers the update, cancel and print buttons so their clicks cause full postbacks
        // instead of partial update-panel refreshes.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_mnedfi_update_student);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print);

        // Users without privilege 7 are sent to the not-authorized page; Response.Redirect with
        // one argument ends the response, so nothing below runs for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            Reporting.createRalvoBexStudentInstancesDT();

            // Restores the reference number and state ID saved by the last selection. When a state
            // ID comes back, the name label and instance list are rebuilt at once, so a returning
            // user sees the previous student without choosing again.
            Load_MnRalvoBex_Prefs();
            if (txt_state_id.Text != "")
            {
                SetStudentNameAndGradeFromStuRefNum();
                UpdateStudentInstances(myConnection);
            }
            wc_students.Enabled = true;

            // The session school year becomes a four-digit year code built from the last two
            // digits of it and of the next year: 2023 gives 23 and 24, so draftYear is "2324", and
            // 2099 gives "9900" because the modulo wraps. Every handler below repeats this same
            // calculation.
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string draftYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
            string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", draftYear);
            // Reads the enabled integration row with VendorID 5 from that year's integrations
            // table; if no row comes back, every setting below stays empty and is_mccc_enabled
            // stays "0".
            DataTable dt_vendor = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus , IsMcccEnabled FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", myConnection);

            string baseUrl = "";
            string url = "";
            string client_key = "";
            string client_secret = "";
            string implementation_status = "";
            string is_mccc_enabled = "0";

            if (dt_vendor.Rows.Count > 0)
            {
                url = dt_vendor.Rows[0]["ApiUrl"].ToString();
                baseUrl = dt_vendor.Rows[0]["OauthUrl"].ToString();
                client_key = dt_vendor.Rows[0]["ClientKey"].ToString();
                client_secret = dt_vendor.Rows[0]["ClientSecret"].ToString();
                implementation_status = dt_vendor.Rows[0]["ImplementationStatus"].ToString();
                is_mccc_enabled = dt_vendor.Rows[0]["IsMcccEnabled"].ToString();
            }

            // The MCCC flag is kept in a hidden field so the update click on a later postback can
            // decide whether to handle section associations and grades without querying the
            // integrations table again.
            hdn_ralvobex_mccc_enabled.Value = is_mccc_enabled;

            //Check status of RalvoBex settings in Administrator Options
            pnl_controls.Visible = true;
            // Any one empty value among the API URL, OAuth URL, client key and client secret hides
            // the whole control panel. The panel is made visible just above, so a complete
            // configuration always starts from a shown panel.
            if ((url == "") || (baseUrl == "") || (client_key == "") || (client_secret == ""))
            {
                lbl_mnedfi_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            // Fills the student list, then clears the selection so no student is picked until the
            // user searches.
            LoadStudents();
            wc_students.SelectedIndex = -1;
            wc_students.Focus();

            // The calendar days for the draft year are loaded so the building's first and last day
            // numbers can be turned into dates below.
            DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(draftYear, myConnection);

            //first and last days of school to know if this is before the first day of school or after the last day of school.
            string table_name_admin_defaults = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", draftYear, 0);
            DataTable dt_sysInfoAdmin = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + table_name_admin_defaults + ";");

            // No row in the admin table, or a day number of zero or less, hides the controls with
            // a message. When both numbers are positive, each is looked up with a filter such as
            // "DayNumber=1"; a number with no matching row leaves its date empty. The first-day
            // test wraps the last-day test, so only one of the two messages can show.
            if (dt_sysInfoAdmin.Rows.Count > 0)
            {
                short firstDayNumberForBuilding = Convert.ToInt16(dt_sysInfoAdmin.Rows[0]["FirstSchoolDayNumber"]);
                short lastDayNumberForBuilding = Convert.ToInt16(dt_sysInfoAdmin.Rows[0]["LastSchoolDayNumber"]);

                if (firstDayNumberForBuilding > 0 && lastDayNumberForBuilding > 0)
                {
                    DataRow[] dr_FirstDayOfSchool = dt_days.Select("DayNumber=" + firstDayNumberForBuilding);
                    string firstDayOfSchoolDate = "";
                    if (dr_FirstDayOfSchool.Length > 0)
                    {
                        firstDayOfSchoolDate = dr_FirstDayOfSchool[0]["DayDate"].ToString();
                    }

                    DataRow[] dr_LastDayOfSchool = dt_days.Select("DayNumber=" + lastDayNumberForBuilding);
                    string lastDayOfSchoolDate = "";
                    if (dr_LastDayOfSchool.Length > 0)
                    {
                        lastDayOfSchoolDate = dr_LastDayOfSchool[0]["DayDate"].ToString();
                    }

                    if (firstDayOfSchoolDate != "")
                    {
                        if (lastDayOfSchoolDate == "")
                        {
                            lbl_message.Text = "RalvoBex Process - Update Student: Last Day of School is not defined correctly. This may be edited on Attendance->Calendar->Days.";
                            pnl_controls.Visible = false;
                            lbl_message.Visible = true;
                        }
                    }
                    else
                    {
                        lbl_message.Text = "RalvoBex Process - Update Student: First Day of School is not defined correctly. This may be edited on Attendance->Calendar->Days.";
                        pnl_controls.Visible = false;
                        lbl_message.Visible = true;
                    }
                    // The report detail level is read only when both day numbers are positive;
                    // "Summary" is the default passed when no preference exists. This value later
                    // chooses the printed report type and whether the detail columns show.
                    hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
                }
                else
                {
                    lbl_message.Text = "RalvoBex Process - Update Student: First and/or Last Day of School not defined correctly. This may be edited on Attendance->Calendar->Days.";
                    pnl_controls.Visible = false;
                    lbl_message.Visible = true;
                }
            }
            else
            {
                // The message names the admin table that lacked a row, so the missing setup can be
                // found.
                lbl_message.Text = table_name_admin_defaults + " does not have a row.  Contact zenretix technical support.";
                pnl_controls.Visible = false;
                lbl_message.Visible = true;
            }
        }
    }

    /// <summary>
    /// Looks up one student row by local ID in the current year's students table. A non-numeric ID
    /// such as "abc" fails TryParse and becomes 0, so the query always receives a number and
    /// returns whatever matches StudentID 0.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        string table_name_stu = SqlTableDefinitions.GetAYearTablename("Students");
        long studentIdNumber;
        if (!long.TryParse(StudentID, out studentIdNumber))
        {
            studentIdNumber = 0;
        }

        // FullName is built as "Last, First Middle", with an empty middle part when MiddleName is
        // null, which leaves a trailing space.
        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID "
            + ", s.StuRefNum "
            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
            + ", s.LastName "
            + ", s.FirstName "
            + ", s.MiddleName "
            + ", s.SuffixName "
            + ", s.Gender "
            + ", s.DbBuildingNumber "
            + ", s.Grade "
            + " FROM " + table_name_stu + " s "
            + " WHERE s.StudentID = " + studentIdNumber + ";");

        return dt_stu;
    }

    /// <summary>
    /// Loads the student list for a group and returns the first row's StudentID, or an empty string
    /// when the list is empty. With selection set to "All", inactive students are included and the
    /// building limit is on; returnDefault stays true for every lookup.
    /// </summary>
    protected string LoadStudents()
    {
        string selection = "All";
        DataTable dt = new DataTable();
        bool returnDefault = true;
        bool limitedToBldg = true;
        bool includeInactive = true;

        switch (selection)
        {
            case "All":
                limitedToBldg = true;
                includeInactive = true;
                // A district login loads names across the district, otherwise only the current
                // building's names; both calls get the same flags.
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limitedToBldg, includeInactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limitedToBldg, includeInactive);
                }

                // When the first lookup returns no rows, the grade "98" list is tried, the same
                // call the "Adults" case makes, so the list has a second source before it is left
                // empty.
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false); //Load back up just in case
                }
                break;

            case "All Active":
                limitedToBldg = true;
                includeInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limitedToBldg, includeInactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limitedToBldg, includeInactive);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false); //Load back up just in case
                }

                // If the active-only lookup and the grade "98" fallback are both empty, the lookup
                // runs again with inactive students included, so a roster with no active students
                // still fills the list.
                if (dt.Rows.Count == 0)
                {
                    limitedToBldg = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limitedToBldg, includeInactive);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limitedToBldg, includeInactive);
                    }
                }
                break;

            case "All Inactive":
                // Unlike the other groups, this one turns off the building limit; if it is still
                // empty after the fallback, it retries with the building limit on.
                limitedToBldg = false;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limitedToBldg, includeInactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limitedToBldg, includeInactive);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false); //Load back up just in case
                }

                if (dt.Rows.Count == 0)
                {
                    limitedToBldg = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limitedToBldg, includeInactive);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limitedToBldg, includeInactive);
                    }
                }
                break;

            case "Adults":
                dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;

            // Any other selection is treated as a grade value and loaded for the current building.
            default:
                limitedToBldg = true;
                dt = NorleTro.Student.LoadStudentNamesByGrade(selection, limitedToBldg);
                break;
        }
        // Refreshes the update panel before returning, so the changed list reaches the browser
        // during a partial postback.
        update_panel_export_info.Update(); //Need to fire this before returning from the function

        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        return "";
    }

    /// <summary>
    /// Same grouping as the parameterless overload, but passes a LIMIT clause and search expression
    /// through to the name lookups and returns the table itself. Here no group retries with
    /// inactive students; only the grade "98" fallback applies. That fallback takes neither limit
    /// nor expression, so a search with no hits is replaced by the full grade "98" list.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();

        bool returnDefault = true;
        bool limitedToBldg = true;
        bool includeInactive = true;

        switch (grade)
        {
            case "All":
                limitedToBldg = true;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limit, expression, limitedToBldg, includeInactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limit, expression, limitedToBldg, includeInactive);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false); //Load back up just in case
                }
                break;

            case "All Active":
                limitedToBldg = true;
                includeInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limit, expression, limitedToBldg, includeInactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limit, expression, limitedToBldg, includeInactive);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false); //Load back up just in case
                }
                break;

            case "All Inactive":
                limitedToBldg = false;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = NorleTro.Student.LoadStudentNamesDistrict(returnDefault, limit, expression, limitedToBldg, includeInactive);
                }
                else
                {
                    dt = NorleTro.Student.LoadStudentNamesBuilding(returnDefault, limit, expression, limitedToBldg, includeInactive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = NorleTro.Student.LoadStudentNamesByGrade("98", false); //Load back up just in case
                }
                break;

            case "Adults":
                dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;

            default:
                limitedToBldg = true;
                dt = NorleTro.Student.LoadStudentNamesByGrade(grade, limitedToBldg);
                break;
        }
        return dt;
    }

    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        //Adding LIMIT responsible for significantly reduced filter time
        string limit = "LIMIT ";
        // The limit string becomes "LIMIT 150", capping how many names come back for each request.
        short maximum = 150;
        limit += maximum;
        // Runs when the combo box requests items for the typed text; the text passes through
        // StringCleaner before it is used as the search expression, and the "All" group includes
        // inactive students.
        DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");

        // Shows FullName and stores StudentID as each item's value, which
        // wc_students_SelectedIndexChanged reads back as SelectedValue.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Turns a chosen local student ID into a state ID and reference number. Order matters: the
    /// reference number box is filled before SetStudentNameAndGradeFromStuRefNum, which reads it,
    /// and the state ID box before UpdateStudentInstances, which reads that. The choice is saved as
    /// preferences at the end so Page_Load restores it on the next first load.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentid = wc_students.SelectedValue;        
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string draftYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        // This handler uses the current building's state, while UpdateStudentInstances uses the
        // state of the building at index 0.
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        if (studentid != "")
        {
            string state_id = DalmeVia.Utilities.GetStateIdFromStudentNum(myConnection, studentid, draftYear, state);

            // An empty state ID shows an alert, then clears the combo box and both boxes before
            // the label and instance list are rebuilt, so nothing from the previous student stays
            // on screen.
            if (state_id != "")
            {
                txt_stu_ref_num.Text = NorleTro.Student.GetStuRefNumFromStudentNum(myConnection, studentid, draftYear, state);
                SetStudentNameAndGradeFromStuRefNum();
                txt_state_id.Text = state_id;
                // Clearing the combo text after a successful pick leaves it ready for the next
                // search while the two boxes keep the chosen student.
                wc_students.Text = "";
                wc_students.Focus();
                UpdateStudentInstances(myConnection);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('No StateID for this student.'); </script>", false);
                wc_students.Text = "";
                wc_students.SelectedIndex = -1;
                txt_state_id.Text = "";
                txt_stu_ref_num.Text = "";
                SetStudentNameAndGradeFromStuRefNum();
                UpdateStudentInstances(myConnection);
            }
        }
        else
        {
            // Nothing was selected, so nothing is looked up; preferences are still saved below
            // with the boxes unchanged.
            wc_students.Focus();
        }

        // Saves in every branch, so a failed pick stores the cleared boxes and the next load
        // starts empty.
        Save_MnRalvoBex_Prefs();
        wc_students.Focus();
    }

    /// <summary>
    /// Runs when the state ID box changes: the reference number is looked up from the state ID
    /// first, then the name label and instance list are rebuilt, because both read the boxes.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string draftYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        txt_stu_ref_num.Text = DalmeVia.Utilities.GetRefNumFromStateId(myConnection, txt_state_id.Text, state, draftYear);
        SetStudentNameAndGradeFromStuRefNum();
        UpdateStudentInstances(myConnection);
    }

    /// <summary>
    /// Runs when the reference number box changes. The name label is set first from the typed
    /// number; the state ID is then looked up from that number and the instance list rebuilt from
    /// the state ID.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string draftYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, txt_stu_ref_num.Text, draftYear, state);
        UpdateStudentInstances(myConnection);
    }

    /// <summary>
    /// Rebuilds everything tied to the state ID in the box: the list of student instances sharing
    /// it, the status message, the visibility of the reference number field and whether the update
    /// button is enabled. Page_Load and every selection handler call it after filling the boxes.
    /// </summary>
    protected void UpdateStudentInstances(MySqlConnection myConnection)
    {
        string state_id = txt_state_id.Text;

        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string draftYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        // The lookup runs even when the box is empty, as after a failed selection, and its row
        // count drives every visibility choice below.
        DataTable dt = ralvobex_zenretix.GetStudentInstancesFromStateID(myConnection, state_id, draftYear, state);

        // The label and repeater listing instances only show when more than one instance shares
        // the state ID.
        lbl_students_with_this_state_id.Visible = (dt.Rows.Count > 1);
        rpt_students_with_this_state_id.Visible = (dt.Rows.Count > 1);
        rpt_students_with_this_state_id.DataSource = dt;
        rpt_students_with_this_state_id.DataBind();

        // Clones come from GetClonedStudentStatus; reportable instances are the rows whose InSR
        // value is 'Y'.
        bool clones = ralvobex_zenretix.GetClonedStudentStatus(dt);
        string selectDataString = "InSR = 'Y'";
        DataRow[] dr_state_reported_student = dt.Select(selectDataString);                

        // The messages are tested in order and the first match wins. For two rows that are not
        // clones and have no reportable instance, the "not state reportable" message shows rather
        // than the different-students message, because the zero-reportable test comes first.
        if (clones == true && dr_state_reported_student.Length > 0) //multiple instances and one of the instances is reportable
        {
            lbl_clones_message.Text = "There are multiple instances of this student.  To submit all state reportable instances of this student click the MN RalvoBex Update Student button.";
        }
        else if (clones == true && dr_state_reported_student.Length == 0) //multiple instances and not reportable
        {
            lbl_clones_message.Text = "There are multiple instances of this student, however none of the instances are marked for inclusion in state reporting.";
        }
        else if (dr_state_reported_student.Length == 0)//single instance not reportable.
        {
            lbl_clones_message.Text = "This student is not state reportable.";
        }
        else if (clones == false && dt.Rows.Count > 1) //multiple instances and are not the same person
        {
            lbl_clones_message.Text = "Students listed below have the same state ID (MARSS ID) but are different students, based on name(first, middle, last), legal name (first, middle, last) and birth date.  Only one student can have this state ID.  Please verify the state ID for each student instance listed below.  Once corrected you may use this page to submit data for the student.";
        }
        else
        {
            lbl_clones_message.Text = "";
        }

        // The button is enabled in two cases only: several clone instances with at least one
        // reportable, or exactly one instance that is reportable. Three clone rows with one
        // reportable enable it; two non-clone rows, or an empty table, keep it off.
        btn_mnedfi_update_student.Enabled = (((dt.Rows.Count > 1) && (clones == true) && (dr_state_reported_student.Length > 0)) || ((dt.Rows.Count == 1) && (dr_state_reported_student.Length == 1)));
        lbl_clones_message.Visible = true;
        btn_mnedfi_update_student.ToolTip = "";

        // The tooltip is cleared first and only set when no instance is reportable, so an old
        // explanation never stays after a reportable student is chosen.
        if (dr_state_reported_student.Length == 0)
        {
            btn_mnedfi_update_student.ToolTip = "No student instances listed are participating in state reporting.";
        }

        //clear or set the student name and stu ref num
        lbl_student_name_for_stuRefNum.Visible = (dt.Rows.Count <= 1);
        // The name label and reference number box only show for zero or one instance; with several
        // instances the repeater lists them instead.
        lbl_stu_ref_num.Visible = (dt.Rows.Count <= 1);
        txt_stu_ref_num.Visible = (dt.Rows.Count <= 1);

        update_panel_export_info.Update(); //need to do this to have the students with the same state id panel to disappear when they only select one student.
    }

    /// <summary>
    /// Fills the name label from the reference number box. An empty or non-numeric value such as
    /// "12a" clears the label without a query, and a number with no matching student clears it too.
    /// Otherwise the label reads like "Last, First  Grade: 5  StudentID: 1234" from the first row.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        string table_name_stu = SqlTableDefinitions.GetAYearTablename("Students");
        string table_name_other_fed_and_state_student_identifiers = "StuContactRefOther";

        string studentRefNum = txt_stu_ref_num.Text;
        long studentRefNumber;
        if (studentRefNum != "" && long.TryParse(studentRefNum, out studentRefNumber))
        {
            //Use the student numbers to get the name of the student.
            DataTable dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.StuRefNum, s.IsMember, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate, s.DbBuildingNumber, s.BuildingNumber, s.Grade "
                + ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup"
                + ", s.LastName, s.FirstName, IFNULL(s.MiddleName, '') AS MiddleName, IFNULL(s.SuffixName, '') AS SuffixName "
                + ", s.StudentID AS LocalId "
                + ", (CASE WHEN s.Gender = 'M' THEN 'Male' ELSE 'Female' END) AS Gender "
                + ", scro.MarssAlternateID AS StateID "
                + " FROM " + table_name_stu + " s "
                + " LEFT JOIN " + table_name_other_fed_and_state_student_identifiers + " scro ON scro.StuRefNum = s.StuRefNum "
                + " WHERE s.StuRefNum = " + studentRefNumber + ";");

            // The left join on StuContactRefOther keeps a student without a state identifier row,
            // so a match on reference number alone is enough to fill the label.
            if (dt_student.Rows.Count > 0)
            {
                lbl_student_name_for_stuRefNum.Text = dt_student.Rows[0]["LastName"].ToString() + ", " + dt_student.Rows[0]["FirstName"].ToString() + "  Grade: " + dt_student.Rows[0]["Grade"].ToString() + "  StudentID: " + dt_student.Rows[0]["LocalId"].ToString();
                return;
            }
            else //show nothing in these fields if there is not a match.
            {
                lbl_student_name_for_stuRefNum.Text = "";                
                return;
            }
        }
        lbl_student_name_for_stuRefNum.Text = "";        
    }

    /// <summary>
    /// Reads the last saved reference number and state ID into the boxes, with an empty default for
    /// each; Page_Load then checks the state ID to decide whether to rebuild the student details.
    /// </summary>
    protected void Load_MnRalvoBex_Prefs()
    {
        txt_stu_ref_num.Text = PrireTia.Common.LoadPreference("RalsavioRalvoBex_StuRefNum", "");
        txt_state_id.Text = PrireTia.Common.LoadPreference("RalsavioRalvoBex_StateID", "");
    }

    /// <summary>
    /// Stores the current box values under the same two keys Load_MnRalvoBex_Prefs reads, so a
    /// selection carries over to the next first load.
    /// </summary>
    protected void Save_MnRalvoBex_Prefs()
    {
        PrireTia.Common.SavePreference("RalsavioRalvoBex_StuRefNum", txt_stu_ref_num.Text);
        PrireTia.Common.SavePreference("RalsavioRalvoBex_StateID", txt_state_id.Text);
    }
    /// <summary>
    /// Returns from the report view to the controls and drops the stored PDF data, so a print click
    /// after cancelling gets the "No data found to print" alert.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;

        ds_pdfData = null;
    }

    /// <summary>
    /// Sends the chosen student's data to RalvoBex and shows the result. Each resource type has its
    /// own response table, filled by reference by a ralvobex_mn call and logged right after, and
    /// all are merged into dt_responseToSend for the report. Calendar or student setup problems add
    /// a countable error row instead of sending.
    /// </summary>
    protected void btn_mnedfi_update_student_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string draftYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        // The user name from the session's current user object is recorded with each logged event.
        string addWho = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        int dbClientNum = Lic_Specs.GetClientNumAsLong();
        bool mcccPrepIsDone = DalmeVia.Utilities.StartYearPrepDoneForMCCC(schoolYear, myConnection);

        // Without a client configuration no call can be made, so an alert shows and the method
        // returns before any table is built or any panel changes.
        RalvoBex.MN.Sdk.Client.Configuration clientConfig = ralvobex_mn.GetClientWithSchoolYear(myConnection, draftYear);
        if (clientConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);            
            return;
        }

        // dt_summary is passed to ProcessDetailTableForReporting at the end and bound to the
        // summary repeater; before that it only supplies new rows for error messages.
        DataTable dt_summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_sea = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_ssa = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_returned_list_deleteSSAs = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_seoa = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_seoa_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_seora = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_seora_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_grades = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_grades_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_sga = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_sga_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseS21CPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseS21CPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSADSISPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSADSISPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSCEISPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSCEISPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSECSPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSECSPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSEEPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSEEPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_parents = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSGTPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSGTPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSHPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSHPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSLIPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSLIPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_orc_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_response_orc = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSPSEOCPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSPSEOCPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSPSEOPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSPSEOPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSSAAPPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSSAAPPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSSFSPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSSFSPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSS504PA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSS504PA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSSEPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSSEPA = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSTIPA_delete = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_responseSTIPA = Reporting.createRalvoBexErrorLogDT();
        // dt_responseToSend is the table every other response table is merged into; it also
        // receives the student send, the school-association sends and each error row directly.
        DataTable dt_responseToSend = Reporting.createRalvoBexErrorLogDT();

        // The reference number and name are read from the page here, before the loop below
        // overwrites both variables with each instance's values.
        string stu_ref_num = txt_stu_ref_num.Text;
        string stu_name = lbl_student_name_for_stuRefNum.Text;
        DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(draftYear, myConnection);

        // Without any calendar days nothing is sent and the report holds only the Day 1 error row.
        if (dt_days.Rows.Count > 0)
        {
            string stu_id = txt_state_id.Text;
            string studentsTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", draftYear);
            string stuContactRefOtherTbl = "StuContactRefOther";
            string table_name_kgTypes = "static_kindergartengroups";

            // Selects every instance that carries this state ID, is included in state reporting
            // and is not grade 98. The inner join on StuContactRefOther drops students without a
            // state identifier row. GradeName is the kindergarten group description for grade 0,
            // otherwise the grade padded to two digits, so grade 5 becomes "05". The state ID from
            // the text box is escaped before it goes into the quoted value.
            DataTable dt_students = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.BuildingNumber, s.DbBuildingNumber, s.IsIncludeInStateReporting"
                + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                + ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName "
                + "FROM " + studentsTbl + " s "
                + "JOIN " + stuContactRefOtherTbl + " scro ON s.StuRefNum = scro.StuRefNum "
                + "LEFT JOIN " + table_name_kgTypes + " skg on (s.KindergartenGroup = skg.KindergartenGroupType) "
                + "WHERE s.Grade <> 98 AND s.IsIncludeInStateReporting = 1 AND scro.MarssAlternateID = '" + MySqlHelper.EscapeString(stu_id) + "';", myConnection);
            
            //Check for a first day of school
            bool firstDayOfSchoolExists = true;
            string firstRalvoBexFormattedSchoolDate = "";
            string table_name_admin_defaults = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", draftYear, 0);
            // The first day number is turned into a date; a number of 0, or a number with no
            // calendar row, clears the flag and stops sending. If the admin table has no row, the
            // flag keeps its starting value of true and sending goes on.
            DataTable dt_sysInfoAdmin = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + table_name_admin_defaults + ";", myConnection);

            if (dt_sysInfoAdmin.Rows.Count > 0)
            {
                short firstDayNumberForBuilding = Convert.ToInt16(dt_sysInfoAdmin.Rows[0]["FirstSchoolDayNumber"]);
                if (firstDayNumberForBuilding != 0)
                {
                    firstRalvoBexFormattedSchoolDate = GetDateFromDayNumber(firstDayNumberForBuilding.ToString(), dt_days);                    
                    
                }
                if (firstRalvoBexFormattedSchoolDate == "" || firstDayNumberForBuilding == 0)
                {
                    firstDayOfSchoolExists = false; //something is odd about the day numbers for this building!
                }
            }

            // A blank reference number stops sending and leaves only the "Student not set" error
            // in the report. Otherwise parents go first, then the student record once with the
            // page's reference number, then all deletes, then the per-instance sends.
            if (firstDayOfSchoolExists == true)
            {
                if (stu_ref_num != "")
                {
                    //Only send responses for State Reportable students
                    for (int i = 0; i < dt_students.Rows.Count; i++)
                    {
                        // Parents are sent for each reportable instance that has early education
                        // records this year, before the student record itself.
                        string proc_stuRefNum = dt_students.Rows[i]["StuRefNum"].ToString();
                        string proc_gradeName = dt_students.Rows[i]["GradeName"].ToString();

                        if (StudentHasEarlyEdStudentRecords(proc_stuRefNum) == true)
                        {
                            ralvobex_mn.SendOneStudentEarlyEducation_Parents(myConnection, stu_name, stu_id, proc_stuRefNum, draftYear, clientConfig, ref dt_response_parents);
                            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "Parent", false, stu_id, addWho, draftYear, dt_response_parents, stu_ref_num);
                        }
                    }

                    //Students
                    ralvobex_mn.SendOneStudent(myConnection, stu_ref_num, draftYear, clientConfig, ref dt_responseToSend);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "Student", false, stu_id, addWho, draftYear, dt_response_sea, stu_ref_num);

                    //Grades
                    if (Convert.ToBoolean(hdn_ralvobex_mccc_enabled.Value) == true)
                    {
                        // With MCCC on but the start-year prep unfinished, one error row is added
                        // and section associations and grades are neither deleted nor sent; the
                        // rest of the update still runs.
                        if(mcccPrepIsDone == false)
                        {
                            //MCCC prep tasks are not finished, so MCCC data is not sent
                            DataRow dr_error = dt_summary.NewRow();
                            dr_error["ERROR"] = "Not all tasks have been completed for submitting MCCC data via RalvoBex.  Please go to Ralsavio > RalvoBex > Start Year and finish all tasks in the Prep tab.";
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error, Reporting.RalvoBexResourceTypes.Student, "Send", ref dt_responseToSend);
                        }
                    }

                    // MCCC grades and section associations are deleted only under the same two
                    // conditions that the loop uses to resend them.
                    if (Convert.ToBoolean(hdn_ralvobex_mccc_enabled.Value) == true && mcccPrepIsDone == true)
                    {
                        //delete all MCCC StudentSectionAssociation and Grades
                        ralvobex_mn.DeleteOneStudentGrades(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_response_grades_delete);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "Grades", false, stu_id, addWho, draftYear, dt_response_grades_delete, stu_ref_num);
                        ralvobex_mn.DeleteOneStudentSectionAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_response_sga_delete);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentSectionAssociation", false, stu_id, addWho, draftYear, dt_response_sga_delete, stu_ref_num);
                    }

                    // Each program association type is deleted once for the state ID before the
                    // per-instance loop, so every send of that type comes after its delete; each
                    // delete is logged with its own response table.
                    ralvobex_mn.DeleteOneStudent21stCenturyLearningCenterGrantProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseS21CPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "S21CPA", false, stu_id, addWho, draftYear, dt_responseS21CPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentADSISProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSADSISPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SADSISPA", false, stu_id, addWho, draftYear, dt_responseSADSISPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentCEISProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSCEISPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SCEISPA", false, stu_id, addWho, draftYear, dt_responseSCEISPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentEarlyChildhoodScreeningProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSECSPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SECSPA", false, stu_id, addWho, draftYear, dt_responseSECSPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentEarlyEducation_StudentParentAssociation(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentParentAssociation", false, stu_id, addWho, draftYear, dt_responseSPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentEarlyEducationProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSEEPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SEEPA", false, stu_id, addWho, draftYear, dt_responseSEEPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentGiftedTalentedProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSGTPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SGTPA", false, stu_id, addWho, draftYear, dt_responseSGTPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentHomelessProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSHPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SHPA", false, stu_id, addWho, draftYear, dt_responseSHPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentLanguageInstructionProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSLIPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SLIPA", false, stu_id, addWho, draftYear, dt_responseSLIPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentPSEOConcurrentProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSPSEOCPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPSEOCPA", false, stu_id, addWho, draftYear, dt_responseSPSEOCPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentPSEOProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSPSEOPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPSEOPA", false, stu_id, addWho, draftYear, dt_responseSPSEOPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentSAAPProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSSAAPPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSAAPPA", false, stu_id, addWho, draftYear, dt_responseSSAAPPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentSchoolFoodServiceProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSSFSPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSFSPA", false, stu_id, addWho, draftYear, dt_responseSSFSPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentSection504PlanProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSS504PA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SS504PA", false, stu_id, addWho, draftYear, dt_responseSS504PA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentSpecialEducationProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSSEPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSEPA", false, stu_id, addWho, draftYear, dt_responseSSEPA_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentTitleIPartAProgramAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_responseSTIPA_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "STIPA", false, stu_id, addWho, draftYear, dt_responseSTIPA_delete, stu_ref_num);


                    //education org / relations
                    ralvobex_mn.DeleteOneStudentEducationOrganizationAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_response_seoa_delete);
                    // Education organization and responsibility associations follow the same order
                    // as the programs: deleted here once, then sent for each instance in the loop.
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SEOA", false, stu_id, addWho, draftYear, dt_response_seoa_delete, stu_ref_num);
                    ralvobex_mn.DeleteOneStudentEducationOrganizationResponsibilityAssociations(myConnection, stu_id, stu_name, draftYear, clientConfig, ref dt_response_seora_delete);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SEORA", false, stu_id, addWho, draftYear, dt_response_seora_delete, stu_ref_num);

                    // These two tables hold RalvoBex reference rows. One collects what the loop below
                    // sends and the other holds what RalvoBex held beforehand; the stale-association
                    // cleanup needs both.
                    DataTable dt_all_ssa_refrenceIds_from_ssa_records = new DataTable();
                    DataTable dt_ssa_records_on_ralvobex = new DataTable();//all ssa records for the student from Ralvobex

                    // Both tables get the RalvoBex reference-ID layout, which carries the
                    // EntryDate and Ref_Id columns the cleanup below reads and writes.
                    dt_all_ssa_refrenceIds_from_ssa_records = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                    dt_ssa_records_on_ralvobex = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                    // The student's school associations are read from RalvoBex before any are sent.
                    // The list therefore shows what existed before this run, and the cleanup after
                    // the loop compares it with what was sent.
                    ralvobex_mn.GetAllStudentSchoolAssociationsForAStudentAsDataTable(myConnection, stu_id, draftYear, clientConfig, ref dt_ssa_records_on_ralvobex);

                    // Processes each reportable instance in turn. stu_name and stu_ref_num are
                    // overwritten here, so after the loop they hold the last instance's values,
                    // which the school-association delete and its log then use.
                    for (int i = 0; i < dt_students.Rows.Count; i++)
                    {
                        stu_name = dt_students.Rows[i]["FullName"].ToString();
                        stu_ref_num = dt_students.Rows[i]["StuRefNum"].ToString();
                        string proc_gradeName = dt_students.Rows[i]["GradeName"].ToString();
                        int proc_DbBuildingNumber = Convert.ToInt32(dt_students.Rows[i]["DbBuildingNumber"]);
                        string proc_DbBuildingNumber_AsString = dt_students.Rows[i]["DbBuildingNumber"].ToString();
                        int proc_buildingNumber = Convert.ToInt32(dt_students.Rows[i]["BuildingNumber"]);
                        // A fresh reference-ID table is made for each instance so the send fills
                        // it with only that instance's school associations before they join the
                        // collected list.
                        DataTable dt_reportSchooldIds_from_all_ssa_records = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();

                        // These response rows go straight into dt_responseToSend, so they come
                        // ahead of every table merged after the loop.
                        ralvobex_mn.SendOneStudentSchoolAssociations_ReturnDataTable(myConnection, stu_ref_num, stu_id, proc_buildingNumber.ToString(), proc_DbBuildingNumber_AsString, draftYear, dbClientNum, clientConfig, ref dt_responseToSend, ref dt_reportSchooldIds_from_all_ssa_records);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SSA", false, stu_id, addWho, draftYear, dt_response_ssa, stu_ref_num);
                        // Merging adds this instance's sent school associations to the list the
                        // cleanup compares against by EntryDate.
                        dt_all_ssa_refrenceIds_from_ssa_records.Merge(dt_reportSchooldIds_from_all_ssa_records);


                        // The organization and responsibility associations are sent for this
                        // instance's building, passing both the building number and the database
                        // building number.
                        ralvobex_mn.SendOneStudentEducationOrganizationAssociation(myConnection, proc_buildingNumber, proc_DbBuildingNumber, stu_id, stu_ref_num, draftYear, dbClientNum, clientConfig, ref dt_response_seoa);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SEOA", false, stu_id, addWho, draftYear, dt_response_seoa, stu_ref_num);
                        ralvobex_mn.SendOneStudentEducationOrganizationResponsibilityAssociation(myConnection, proc_buildingNumber, proc_DbBuildingNumber, stu_id, stu_ref_num, draftYear, clientConfig, ref dt_response_seora);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SEORA", false, stu_id, addWho, draftYear, dt_response_seora, stu_ref_num);

                        // Sent only when MCCC is on and prep is done, matching the earlier
                        // deletes; the grade name from the instance query goes with the section
                        // association.
                        if (Convert.ToBoolean(hdn_ralvobex_mccc_enabled.Value) == true && mcccPrepIsDone == true)
                        {
                            //Send all MCCC StudentSectionAssociations and Grades
                            ralvobex_mn.SendOneStudentSectionAssociation(myConnection, stu_id, stu_ref_num, stu_name, proc_buildingNumber.ToString(), proc_DbBuildingNumber_AsString, draftYear, false, clientConfig, ref dt_response_sga, dbClientNum, proc_gradeName, "");
                            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "StudentSectionAssociation", false, stu_id, addWho, draftYear, dt_response_sga, stu_ref_num);
                            ralvobex_mn.SendOneStudentGrades(myConnection, stu_id, stu_ref_num, stu_name, proc_buildingNumber.ToString(), proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_response_grades, "");
                            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "Grades", false, stu_id, addWho, draftYear, dt_response_grades, stu_ref_num);
                        }

                        //(S21CPA)
                        ralvobex_mn.SendOneStudent21stCenturyLearningCenterGrantProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseS21CPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "S21CPA", false, stu_id, addWho, draftYear, dt_responseS21CPA, stu_ref_num);

                        //(ADSIS)
                        ralvobex_mn.SendOneStudentADSISProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSADSISPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SADSISPA", false, stu_id, addWho, draftYear, dt_responseSADSISPA, stu_ref_num);

                        //(CEIS)
                        ralvobex_mn.SendOneStudentCEISProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSCEISPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SCEISPA", false, stu_id, addWho, draftYear, dt_responseSCEISPA, stu_ref_num);

                        //(ECSE)
                        ralvobex_mn.SendOneStudentEarlyChildhoodScreeningProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSECSPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SECSPA", false, stu_id, addWho, draftYear, dt_responseSECSPA, stu_ref_num);

                        //(SEEPA)
                        ralvobex_mn.SendOneStudentEarlyEducationProgramAssociations(myConnection, stu_name, stu_id, stu_ref_num, proc_buildingNumber.ToString(), proc_DbBuildingNumber_AsString, draftYear, dbClientNum, clientConfig, ref dt_responseSEEPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SEEPA", false, stu_id, addWho, draftYear, dt_responseSEEPA, stu_ref_num);

                        // Student-parent associations are only sent for instances with early
                        // education records this year, the same test used for parents before the
                        // loop.
                        if (StudentHasEarlyEdStudentRecords(stu_ref_num) == true)
                        {
                            ralvobex_mn.SendOneStudentEarlyEducation_StudentParentAssociations(myConnection, stu_name, stu_id, stu_ref_num, draftYear, clientConfig, ref dt_responseSPA);
                            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "StudentParentAssociation", false, stu_id, addWho, draftYear, dt_responseSPA, stu_ref_num);
                        }

                        //(GT)
                        ralvobex_mn.SendOneStudentGiftedTalentedProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSGTPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SGTPA", false, stu_id, addWho, draftYear, dt_responseSGTPA, stu_ref_num);

                        //(S254)
                        ralvobex_mn.SendOneStudentHomelessProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSHPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SHPA", false, stu_id, addWho, draftYear, dt_responseSHPA, stu_ref_num);

                        //(LIPA)
                        ralvobex_mn.SendOneStudentLanguageInstructionProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSLIPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SLIPA", false, stu_id, addWho, draftYear, dt_responseSLIPA, stu_ref_num);

                        //(PSEOC)
                        ralvobex_mn.SendOneStudentPSEOConcurrentProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSPSEOCPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SPSEOCPA", false, stu_id, addWho, draftYear, dt_responseSPSEOCPA, stu_ref_num);

                        //(PSEO)
                        ralvobex_mn.SendOneStudentPSEOProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSPSEOPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SPSEOPA", false, stu_id, addWho, draftYear, dt_responseSPSEOPA, stu_ref_num);

                        //(SAAPP)
                        ralvobex_mn.SendOneStudentSAAPProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSSAAPPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SSAAPPA", false, stu_id, addWho, draftYear, dt_responseSSAAPPA, stu_ref_num);

                        //(SFSP)
                        ralvobex_mn.SendOneStudentSchoolFoodServiceProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSSFSPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SSFSPA", false, stu_id, addWho, draftYear, dt_responseSSFSPA, stu_ref_num);

                        //(504P)
                        ralvobex_mn.SendOneStudentSection504PlanProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSS504PA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SS504PA", false, stu_id, addWho, draftYear, dt_responseSS504PA, stu_ref_num);

                        //(SEP)
                        ralvobex_mn.SendOneStudentSpecialEducationProgramAssociations_fromSpecialEdHistory(myConnection, stu_id, stu_ref_num, draftYear, dbClientNum, clientConfig, ref dt_responseSSEPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SSEPA", false, stu_id, addWho, draftYear, dt_responseSSEPA, stu_ref_num);

                        //(TIP)
                        ralvobex_mn.SendOneStudentTitleIPartAProgramAssociations(myConnection, stu_id, stu_ref_num, proc_DbBuildingNumber_AsString, draftYear, clientConfig, ref dt_responseSTIPA);
                        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "STIPA", false, stu_id, addWho, draftYear, dt_responseSTIPA, stu_ref_num);
                    }

                    //Need to delete student school associations on RalvoBex that are not among the ones we have just sent.  This delete is tied to the EntryDate!
                    DataTable dt_all_ssa_refrenceIds_to_delete_from_Ralvobex_after_anaysis = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                    // Each RalvoBex school association whose EntryDate matches none of the
                    // associations sent in the loop above is marked for deletion. Associations
                    // that were just sent are kept because their EntryDate is found, and the match
                    // uses EntryDate only, not the school.
                    for (int i = 0; i < dt_ssa_records_on_ralvobex.Rows.Count; i++)
                    {
                        string entry_date = dt_ssa_records_on_ralvobex.Rows[i]["EntryDate"].ToString();
                        string seletEntryDateString = "EntryDate = '" + entry_date + "'";
                        // Example: RalvoBex holds associations with entry dates A and B and the
                        // loop sent one with date A; only the B row reaches the delete table. The
                        // filter is built from the stored EntryDate text, so both tables need the
                        // same date format for a match.
                        DataRow[] dr_report_schools_on_ralvobex = dt_all_ssa_refrenceIds_from_ssa_records.Select(seletEntryDateString);
                        if (dr_report_schools_on_ralvobex.Length == 0) //this prevents us from deleting current SSAs
                        {
                            string proc_school_id = dt_ssa_records_on_ralvobex.Rows[i]["School_Id"].ToString();
                            // The reference ID is looked up again from RalvoBex by school, state
                            // ID and entry date for each association to delete.
                            string proc_referenceId = ralvobex_mn.GetOneStudentSchoolAssociationReferenceIdFromEntryDate(myConnection, proc_school_id, stu_id, entry_date, draftYear, clientConfig);
                            DataRow row = dt_all_ssa_refrenceIds_to_delete_from_Ralvobex_after_anaysis.NewRow();
                            row["EntryDate"] = entry_date;
                            row["Ref_Id"] = proc_referenceId;
                            dt_all_ssa_refrenceIds_to_delete_from_Ralvobex_after_anaysis.Rows.Add(row);
                        }
                    }
                    // All stale associations are deleted in one call after the loop; when none
                    // were found the table passed in is empty.
                    ralvobex_mn.DeleteOneStudentSchoolAssociations_ByReferenceIDs(myConnection, stu_name, ref dt_all_ssa_refrenceIds_to_delete_from_Ralvobex_after_anaysis, draftYear, clientConfig, ref dt_returned_list_deleteSSAs);
                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSA", false, stu_id, addWho, draftYear, dt_returned_list_deleteSSAs, stu_ref_num);
                }
                else
                {
                    // NewRow does not add the row to dt_summary; the reporting helper places it in
                    // dt_responseToSend, so the error appears in the same report as the responses.
                    DataRow dr_error_stu = dt_summary.NewRow();
                    dr_error_stu["ERROR"] = "Student not set.  Please specify a student.";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error_stu, Reporting.RalvoBexResourceTypes.Student, "Send", ref dt_responseToSend);
                }
            }
            else
            {
                // Reached when the first school day number is 0 or has no calendar date.
                DataRow dr_error_stu = dt_summary.NewRow();
                dr_error_stu["ERROR"] = "RalvoBex Process - Update Student: Last Day of School is not defined correctly for a building.";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error_stu, Reporting.RalvoBexResourceTypes.Student, "Send", ref dt_responseToSend);
            }
        }
        else
        {
            DataRow dr_error_stu = dt_summary.NewRow();
            dr_error_stu["ERROR"] = "RalvoBex Process - Update Student: Day 1 is not defined";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error_stu, Reporting.RalvoBexResourceTypes.Student, "Send", ref dt_responseToSend);
        }
        // The merge order sets the order of the detail report: deletes first, then school and
        // organization sends, then programs. Every table shares the layout from
        // createRalvoBexErrorLogDT, so Merge appends rows without adding columns.
        dt_responseToSend.Merge(dt_responseS21CPA_delete);
        dt_responseToSend.Merge(dt_responseSADSISPA_delete);
        dt_responseToSend.Merge(dt_responseSCEISPA_delete);
        dt_responseToSend.Merge(dt_responseSECSPA_delete);
        dt_responseToSend.Merge(dt_responseSPA_delete);
        dt_responseToSend.Merge(dt_responseSEEPA_delete);
        dt_responseToSend.Merge(dt_responseSGTPA_delete);
        dt_responseToSend.Merge(dt_responseSHPA_delete);
        dt_responseToSend.Merge(dt_responseSLIPA_delete);
        dt_responseToSend.Merge(dt_response_orc_delete);
        dt_responseToSend.Merge(dt_responseSPSEOCPA_delete);
        dt_responseToSend.Merge(dt_responseSPSEOPA_delete);
        dt_responseToSend.Merge(dt_responseSSAAPPA_delete);
        dt_responseToSend.Merge(dt_responseSSFSPA_delete);
        dt_responseToSend.Merge(dt_responseSS504PA_delete);
        dt_responseToSend.Merge(dt_responseSSEPA_delete);
        dt_responseToSend.Merge(dt_responseSTIPA_delete);
        dt_responseToSend.Merge(dt_response_grades_delete);
        dt_responseToSend.Merge(dt_response_sga_delete);
        dt_responseToSend.Merge(dt_response_seoa_delete);
        dt_responseToSend.Merge(dt_response_seora_delete);
        dt_responseToSend.Merge(dt_returned_list_deleteSSAs);
        dt_responseToSend.Merge(dt_response_ssa);
        dt_responseToSend.Merge(dt_response_seoa);
        dt_responseToSend.Merge(dt_response_seora);

        // Section association and grade rows are merged only with MCCC on; when prep is unfinished
        // those tables were not passed to any send, so these merges add nothing.
        if (Convert.ToBoolean(hdn_ralvobex_mccc_enabled.Value))
        {
            dt_responseToSend.Merge(dt_response_sga);
            dt_responseToSend.Merge(dt_response_grades);

        }

        // Program responses follow the deletes and school sends, with parent rows placed before
        // student-parent associations.
        dt_responseToSend.Merge(dt_responseS21CPA);
        dt_responseToSend.Merge(dt_responseSADSISPA);
        dt_responseToSend.Merge(dt_responseSCEISPA);
        dt_responseToSend.Merge(dt_responseSECSPA);
        dt_responseToSend.Merge(dt_response_parents);
        dt_responseToSend.Merge(dt_responseSPA);
        dt_responseToSend.Merge(dt_responseSEEPA);
        dt_responseToSend.Merge(dt_responseSGTPA);
        dt_responseToSend.Merge(dt_responseSHPA);
        dt_responseToSend.Merge(dt_responseSLIPA);
        dt_responseToSend.Merge(dt_response_orc);
        dt_responseToSend.Merge(dt_responseSPSEOCPA);
        dt_responseToSend.Merge(dt_responseSPSEOPA);
        dt_responseToSend.Merge(dt_responseSSAAPPA);
        dt_responseToSend.Merge(dt_responseSSFSPA);
        dt_responseToSend.Merge(dt_responseSS504PA);
        dt_responseToSend.Merge(dt_responseSSEPA);
        dt_responseToSend.Merge(dt_responseSTIPA);

        DataSet ds_detailForPDF = new DataSet();
        // Builds the summary table and the PDF data set from the detail rows using the report
        // level read in Page_Load; the heading uses the name label, which was set from the page's
        // reference number rather than the loop's last instance.
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "MN RalvoBex Update Student <br> Student: " + lbl_student_name_for_stuRefNum.Text, ref dt_responseToSend, ref dt_summary, ref ds_detailForPDF, draftYear, "Send");
        // Stored in view state for btn_summary_print_Click, which runs on a later postback.
        ds_pdfData = ds_detailForPDF;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_detail.DataSource = dt_responseToSend;
        rpt_detail.DataBind();

        lbl_detail.Visible = true;
        rpt_detail.Visible = true;

        // Swaps to the report view; btn_cancel_summary_Click reverses this swap.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }
    /// <summary>
    /// Returns true when the early education table holds any row for this reference number in the
    /// current school year. Year is compared with the full session year, such as 2023, not the
    /// draftYear code. The value goes into the WHERE clause unquoted, so callers pass the numeric
    /// StuRefNum read from a query row.
    /// </summary>
    protected bool StudentHasEarlyEdStudentRecords(string stu_ref_num)
    {
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string draftYear = String.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());        

        string tbl_earlyed = "earlyeducation_mn";
        string studentsTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", draftYear);
        string stuContactRefOtherTbl = "StuContactRefOther";
        DataTable dt_earlyEducationRecordsForThisYear = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ees.AutoSequenceID, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, scro.MarssAlternateID AS StateId , ees.RegisteringPerson1_LastName, ees.RegisteringPerson1_FirstName, ees.RegisteringPerson2_LastName, ees.RegisteringPerson2_FirstName "
            + "FROM " + tbl_earlyed + " ees "
            + "LEFT JOIN " + studentsTbl + " s "
            + "ON s.StuRefNum = ees.StuRefNum "
            + "LEFT JOIN " + stuContactRefOtherTbl + " scro "
            + "ON s.StuRefNum = scro.StuRefNum "
            + "WHERE ees.StuRefNum = " + stu_ref_num + " "
            + "AND Year = " + schoolYear + ";", myConnection);

        return (dt_earlyEducationRecordsForThisYear.Rows.Count > 0);
    }

    /// <summary>
    /// Scans every calendar row and returns the DayDate text of the last row whose DayNumber text
    /// equals day_num, or an empty string when none match. The comparison is on text, so day_num
    /// must be written the way the DayNumber column prints.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string retDate = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if ((dt_days.Rows[i]["DayNumber"].ToString() == day_num) && (dt_days.Rows[i]["DayNumber"].ToString() != null))
            {
                retDate = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return retDate;
    }

    /// <summary>
    /// For each repeater item, turns on the resource type, JSON sent and timestamp columns when the
    /// report level is "Detail"; for any other level this handler leaves them as they are.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
            e.Item.FindControl("col_timestamp").Visible = true;

        }
    }

    /// <summary>
    /// Prints the stored report as a PDF chosen by report level. Missing data, including after a
    /// cancel, shows an alert instead, and a level other than "Detail" or "Summary" asks the user
    /// to set it first.
    /// </summary>
    protected void btn_summary_print_Click(Object sender, EventArgs e)
    {
        // The session year goes to the PDF helpers as a full year, not the draftYear code.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if ((ds_pdfData == null) || (ds_pdfData.Tables.Count == 0))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }
        // The file name gets "Detail_Report" or "Summary_Report" appended to this prefix, matching
        // the chosen level.
        string filename = "MN_RalvoBex_Update_Student_";

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolYear, (filename + "Detail_Report"));
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolYear, (filename + "Summary_Report"));
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
