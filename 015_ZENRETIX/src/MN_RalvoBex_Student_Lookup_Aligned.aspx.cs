/*
 * Looks up one student by state id against the RalvoBex service on a background worker, then shows
 * and prints the results. A student is chosen from a load-on-demand combo box or by typing a state
 * id or StuRefNum. Each change fills in the other field, the name-and-grade labels and the
 * building number, and the last choice is saved to preferences. The lookup button starts
 * worker_The_Task with the session passed in, and the results come back through fixed session keys
 * that btn_ralvobex_lookup_student_bkg_post_Click reads. That handler also builds report data kept
 * in view state, which btn_summary_print_Click turns into a PDF or JSON file according to the
 * detail-level preference.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Web.UI;
using TelmeLio;
using MySql.Data.MySqlClient;
using GalmeNia;
using SolviVex;
using System.Web.UI.WebControls;
using PrireTia;
using NorleTro;
using DalmeVia;
using IxteZa;
using GarlaVik;
using Telerik.Web.UI;

public partial class MN_RalvoBex_Student_Lookup_Aligned : System.Web.UI.Page
{
    #region Properties
    /// <summary>
    /// Kept in view state so it survives postbacks; the getter turns a missing entry into an empty
    /// string, so callers never see null.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string output = (string)ViewState["StuRefNum"];
            if (output != null)
            {
                return output;
            }
            return string.Empty;
        }
        set
        {

            ViewState["StuRefNum"] = value;

        }
    }

    /// <summary>
    /// Report data built by btn_ralvobex_lookup_student_bkg_post_Click and read by
    /// btn_summary_print_Click. Because it lives in view state, it is null before any result has
    /// been shown and again after the summary is cancelled, which is the case the print handler
    /// checks first.
    /// </summary>
    private DataSet ds_pdfData
    {
        set
        {
            ViewState["ds_pdfData"] = value;
        }
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
    }

    #endregion

    #region Page Events think threads

    /// <summary>
    /// Every request sets the certification panels, registers the print and cancel buttons, sets
    /// the partial-postback timeout and checks the privilege. Only the first request also restores
    /// the saved student, reads the integration settings and decides between the controls panel and
    /// the settings note.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Convert.ToInt16 turns a missing session value into 0, which the year formatting below
        // turns into "0001".
        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The two panels are exclusive: an uncertified year sees the precertification panel, a
        // certified year sees the controls. On first load the settings check further down sets
        // pnl_controls again, so there that check has the last word.
        this.pnl_precertification.Visible = !Certification.IsRalsavioCertified(fiscalYearStartingEndingTwoDigitInt);
        this.pnl_controls.Visible = Certification.IsRalsavioCertified(fiscalYearStartingEndingTwoDigitInt);

        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        // RegisterPostBackControl makes these buttons do full postbacks instead of partial ones,
        // so their handlers run with a full page response rather than inside an update panel.
        sm.RegisterPostBackControl(this.btn_summary_cancel);
        sm.RegisterPostBackControl(this.btn_summary_print);

        MySqlConnection myConnection0 = new MySqlConnection(DataAccess.ConnectionString());

        // The timeout in seconds comes from a preference and defaults to 900, so long RalvoBex
        // lookups are not cut off by the partial-postback timeout.
        int postBackTimeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection0));
        sm.AsyncPostBackTimeout = postBackTimeout;

        // Response.Redirect ends the current response by default, so a user without privilege 7
        // never reaches the setup below.
        if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (this.Page.IsPostBack == false)
        {
            // Restores the last chosen student. When a state id comes back, the three setters fill
            // both name labels and the building number, and the last setter reads the StuRefNum
            // that was loaded together with it.
            Load_RalvoBex_current_student_from_Prefs();
            if (this.txt_state_id.Text != "")
            {
                SetStudentNameAndGradeFromStateId();
                SetStudentNameAndGradeFromStuRefNum();
                SetDatabaseBuildingNumberFromStateID();
            }
            wc_students.Enabled = true;

            // Builds the two-digit start and end year pair. For example, a session year of 23
            // gives "2324", and 99 wraps to "9900" because each part is taken modulo 100. The
            // handlers below build the same string the same way.
            string databasefiscal2Digitstart = String.Format("{0:00}{1:00}", (fiscalYearStartingEndingTwoDigitInt % 100), ((fiscalYearStartingEndingTwoDigitInt + 1) % 100));
            string integrationProfilesYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", databasefiscal2Digitstart);
            // Only an enabled row for vendor 5 is read; if several match, the first row returned
            // is used.
            int vendorID = 5;
            DataTable dt_misc = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM "
                         + integrationProfilesYear
                         + " WHERE IsEnabled=1 AND VendorID="
                         + vendorID.ToString()
                         + ";", myConnection0);
            string OauthUrl0 = "", ApiUrl0 = "", ClientKey0 = "", ClientSecret0 = "";
            // DBNull values become empty strings through ToString, so a row with blank columns
            // lands in the same branch as no row at all.
            if (dt_misc.Rows.Count > 0)
            {
                ApiUrl0 = dt_misc.Rows[0]["ApiUrl"].ToString();
                OauthUrl0 = dt_misc.Rows[0]["OauthUrl"].ToString();
                ClientKey0 = dt_misc.Rows[0]["ClientKey"].ToString();
                ClientSecret0 = dt_misc.Rows[0]["ClientSecret"].ToString();
                bool enabled2 = Convert.ToBoolean(dt_misc.Rows[0]["IsSpecialEdEnabled"]);
            }
            // All four connection values must be non-empty for the lookup controls to be shown;
            // any blank one hides them and shows the settings note instead.
            if (ApiUrl0 == "" || OauthUrl0 == "" || ClientKey0 == "" || ClientSecret0 == "")
            {
                // no API URL provided
                this.lbl_ralvobex_settings_note.Text = ("Please set your RalvoBex Settings on the Administrator Options page.");
                this.pnl_ralvobex_settings.Visible = true;
                this.pnl_controls.Visible = false;
            }
            else
            {
                //okay to proceed
                this.pnl_controls.Visible = true;
                this.pnl_ralvobex_settings.Visible = false;

                // The selection is cleared after loading so no student is chosen until the user
                // picks one; the combo items themselves come from wc_student_ItemsRequested.
                LoadStudents();
                wc_students.SelectedIndex = -1;
                // The button state follows the state id restored from preferences.
                EnableDisableLookUpButton();
                wc_students.Focus();
                // The detail level defaults to Summary when no preference is stored. Both the
                // detail-column toggle and the print handler compare against this hidden value.
                this.hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", Common.RalvoBexStudentSettings_DetailLevels.Summary.ToString(), myConnection0);

            }
        }
    }

    /// <summary>
    /// The button is enabled exactly when the state id box is non-empty. Handlers call this after
    /// each change to that box, because the lookup needs a state id.
    /// </summary>
    protected void EnableDisableLookUpButton()
    {
        var str_StateID = txt_state_id.Text;
        if (str_StateID == "")
        {
            this.btn_ralvobex_lookup_student_bkg.Enabled = false;
        }
        else
        {
            this.btn_ralvobex_lookup_student_bkg.Enabled = true;
        }
    }


    /// <summary>
    /// Loads the full student name list and returns the first row's StudentID, or an empty string
    /// when none is found. selectedValue is fixed at "All", so the district or building loader runs
    /// with both include flags true.
    /// </summary>
    protected string LoadStudents()
    {

        string selectedValue = "All";
        #region LoadLogic

        DataTable dtStudents = new DataTable();
        bool boolAddInsueToLastName = true;
        bool b_includeAll = true;
        bool b_includeInActive = true;

        switch (selectedValue)
        {
            case "All":
                b_includeAll = true;
                b_includeInActive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    // The district list is used when the session is logged into the district;
                    // otherwise the building's list is used.
                    dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                }
                // The adult list is a fallback, used only when the district or building list comes
                // back empty.
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false); //ad    all adults
                }
                break;
            case "All Active":
                b_includeAll = true;
                b_includeInActive = false;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                }
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false); //ad    all adults
                    if (dtStudents.Rows.Count == 0)
                    {
                        b_includeAll = true;
                        b_includeInActive = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                        }
                        else
                        {
                            dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                        }
                    }
                }

                break;
            case "All Inactive":
                b_includeAll = false;
                b_includeInActive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                }
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false); //ad    all adults
                    if (dtStudents.Rows.Count == 0)
                    {
                        b_includeAll = true;
                        b_includeInActive = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                        }
                        else
                        {
                            dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, b_includeAll, b_includeInActive);
                        }
                    }
                }

                break;
            case "Adults":
                b_includeInActive = true;
                dtStudents = Student.LoadStudentNamesByGrade("98", false); //adults
                break;
            default:
                b_includeInActive = true;
                dtStudents = Student.LoadStudentNamesByGrade(selectedValue, b_includeInActive);  // specific grade
                break;
        }

        #endregion
        // Refreshes that update panel whether or not any student was found.
        this.update_panel_export_info.Update();
        if (dtStudents.Rows.Count > 0)
        {
            return dtStudents.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Same branch logic as the parameterless overload, but the row limit and search expression are
    /// passed through to the district and building loaders, and the whole table is returned. The
    /// grade 98 fallback and the specific-grade default take neither limit nor expression.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {

        #region LoadLogic

        DataTable dtStudents = new DataTable();
        bool boolAddInsueToLastName = true;
        bool b_includeAll = true;
        bool b_includeInActive = true;

        // Any grade value other than the four named ones is treated as a grade code and loaded
        // with inactive students included.
        switch (grade)
        {
            case "All":
                b_includeAll = true;
                b_includeInActive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, limit, expression, b_includeAll, b_includeInActive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, limit, expression, b_includeAll, b_includeInActive);
                }
                // The adult fallback runs whenever the filtered search finds nothing, so a search
                // text that matches no one can still return adult rows.
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false); //ad    all adults
                }
                break;
            case "All Active":
                b_includeAll = true;
                b_includeInActive = false;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, limit, expression, b_includeAll, b_includeInActive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, limit, expression, b_includeAll, b_includeInActive);
                }
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false); //ad    all adults
                }
                break;
            case "All Inactive":
                b_includeAll = false;
                b_includeInActive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(boolAddInsueToLastName, limit, expression, b_includeAll, b_includeInActive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(boolAddInsueToLastName, limit, expression, b_includeAll, b_includeInActive);
                }
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false); //ad    all adults
                }
                break;
            case "Adults":
                b_includeInActive = true;
                dtStudents = Student.LoadStudentNamesByGrade("98", false); //adults
                break;
            default:
                b_includeInActive = true;
                dtStudents = Student.LoadStudentNamesByGrade(grade, b_includeInActive);  // specific grade
                break;
        }


        #endregion

        return dtStudents;
    }

    //=========================================================
    // RadComboBox_ItemsRequested
    //=========================================================
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Runs on the combo box's load-on-demand request with the typed text. The text is cleaned
        // by StringCleaner before it reaches the loader, and results are capped by the "LIMIT 150"
        // clause built here. Items bind FullName as text and StudentID as value, which
        // wc_students_SelectedIndexChanged reads back as the student number.
        string limit = "LIMIT " + ((short)150).ToString();
        DataTable dtStudents = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), "All");
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dtStudents;
        wc_students.DataBind();

    }

    /// <summary>
    /// Turns a chosen student into both identifiers: the state id comes from the student number,
    /// and the StuRefNum comes from the year's Students table. Then the labels and building number
    /// are filled and the pair is saved to preferences. The combo text is cleared afterwards so the
    /// next search starts empty.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentNum = wc_students.SelectedValue;
        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string databasefiscal2Digitstart = String.Format("{0:00}{1:00}", (fiscalYearStartingEndingTwoDigitInt % 100), ((fiscalYearStartingEndingTwoDigitInt + 1) % 100));

        if (studentNum != "")
        {
            // A student without a state id cannot be looked up, so that case alerts and clears
            // both fields and both labels instead of leaving them half filled.
            string stateId = Utilities.GetStateIdFromStudentNum(studentNum, "MN");
            if (stateId != "")
            {
                // StuRefNum is set first because SetDatabaseBuildingNumberFromStateID reads the
                // StuRefNum box rather than the state id.
                this.txt_stu_ref_num.Text = GetStuRefNumFromStudentNumber(studentNum);
                SetStudentNameAndGradeFromStuRefNum();
                BuildingSpecs buildingSpecs = Lic_Specs.CurrentBuildingSpecs();
                this.txt_state_id.Text = stateId;
                SetStudentNameAndGradeFromStateId();
                SetDatabaseBuildingNumberFromStateID();
                // Saved only after both boxes hold values from the same student.
                Save_RalvoBex_current_student_to_Prefs();
                wc_students.Text = "";
                wc_students.Focus();

            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>", false);
                wc_students.Text = "";
                wc_students.SelectedIndex = -1;
                txt_state_id.Text = "";
                SetStudentNameAndGradeFromStateId();
                txt_stu_ref_num.Text = "";
                SetStudentNameAndGradeFromStuRefNum();
            }

        }
        else
        {
            wc_students.Focus();
        }

        // Runs on every path so the button reflects whether a state id was set or cleared.
        EnableDisableLookUpButton();
        wc_students.Focus();
    }


    /// <summary>
    /// Runs when the state id box is edited directly. The StuRefNum is derived from the state id
    /// and license state first, because the building number lookup and the StuRefNum label both
    /// read the box just filled.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStateId();
        MySqlConnection myMysqlconnection = new MySqlConnection(DataAccess.ConnectionString());

        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string databasefiscal2Digitstart = String.Format("{0:00}{1:00}", (fiscalYearStartingEndingTwoDigitInt % 100), ((fiscalYearStartingEndingTwoDigitInt + 1) % 100));
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        this.txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(myMysqlconnection, this.txt_state_id.Text, state, databasefiscal2Digitstart);
        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myMysqlconnection, this.txt_stu_ref_num.Text, databasefiscal2Digitstart);
        SetStudentNameAndGradeFromStuRefNum();
        EnableDisableLookUpButton();
    }

    /// <summary>
    /// Runs one parameterized query and returns its rows, or an empty table when none match.
    /// DbDataAdapter.Fill opens a closed connection itself and closes it again afterwards, so
    /// callers can pass in a new, unopened connection.
    /// </summary>
    private static DataTable RunSqlQueryWithParameter(string sql, string parameterName, string parameterValue, MySqlConnection myConnection)
    {
        DataTable output = new DataTable();
        using (MySqlCommand command = new MySqlCommand(sql, myConnection))
        {
            command.Parameters.AddWithValue(parameterName, parameterValue);
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                adapter.Fill(output);
            }
        }
        return output;
    }

    /// <summary>
    /// Returns the StuRefNum of the student whose StudentID matches, from the current year's
    /// Students table. An empty input or no match gives an empty string; with several matches the
    /// first row wins.
    /// </summary>
    protected string GetStuRefNumFromStudentNumber(string stuNum)
    {
        string yearXX_students = SqlTableDefinitions.GetAYearTablename("Students");
        string joinString = "";
        var idColumnname = Utilities.getStateIDColumn("WI", ref joinString);
        string output = "";
        if (stuNum != "")
        {
            DataTable dt_student_name = RunSqlQueryWithParameter("Select s.StuRefNum "
                   + " FROM " + yearXX_students + " s "
                   + " WHERE s.StudentID = @studentId;", "@studentId", stuNum, new MySqlConnection(DataAccess.ConnectionString()));
            if (dt_student_name.Rows.Count > 0)
            {

                output = dt_student_name.Rows[0]["StuRefNum"].ToString();

            }
        }
        return output;

    }

    /// <summary>
    /// Reads the StuRefNum box, not the state id, so it must run after that box has been filled for
    /// the same student.
    /// </summary>
    protected void SetDatabaseBuildingNumberFromStateID()
    {
        MySqlConnection myMysqlconnection = new MySqlConnection(DataAccess.ConnectionString());
        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string databasefiscal2Digitstart = String.Format("{0:00}{1:00}", (fiscalYearStartingEndingTwoDigitInt % 100), ((fiscalYearStartingEndingTwoDigitInt + 1) % 100));

        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myMysqlconnection, this.txt_stu_ref_num.Text, databasefiscal2Digitstart);
    }
    /// <summary>
    /// Fills the state id label as "LastName, FirstName  Grade: G"; for example, last name B, first
    /// name A and grade 05 give "B, A  Grade: 05". The id column and any join it needs come from
    /// getStateIDColumn, which fills joinString by reference. An empty box or no matching row
    /// clears the label.
    /// </summary>
    protected void SetStudentNameAndGradeFromStateId()
    {
        string yearXX_students = SqlTableDefinitions.GetAYearTablename("Students");
        string joinString = "";
        string idColumnname = Utilities.getStateIDColumn("WI", ref joinString);
        string stateId = this.txt_state_id.Text;


        if (stateId != "")
        {
            DataTable dt_student_name = RunSqlQueryWithParameter("Select s.Grade "
                + " , s.LastName "
                + " , s.FirstName "
                + " FROM " + yearXX_students + " s "
                + joinString
                + " WHERE " + idColumnname + " = @stateId;", "@stateId", stateId, new MySqlConnection(DataAccess.ConnectionString()));
            if (dt_student_name.Rows.Count > 0)
            {
                this.lbl_student_name_for_state_id.Text = dt_student_name.Rows[0]["LastName"].ToString() + ", " + dt_student_name.Rows[0]["FirstName"].ToString() + "  Grade: " + dt_student_name.Rows[0]["Grade"].ToString();

            }
            else
            {
                this.lbl_student_name_for_state_id.Text = "";
            }
        }
        else
        {
            this.lbl_student_name_for_state_id.Text = "";
        }
    }

    /// <summary>
    /// Mirrors txt_state_id_text_changed for edits to the StuRefNum box: the state id is derived
    /// from the StuRefNum, the building number is read from it, then the state id label and button
    /// are refreshed. GetStateIdFromRefNum takes the year and state arguments in the opposite order
    /// from GetRefNumFromStateId.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();
        MySqlConnection myMysqlconnection = new MySqlConnection(DataAccess.ConnectionString());
        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string databasefiscal2Digitstart = String.Format("{0:00}{1:00}", (fiscalYearStartingEndingTwoDigitInt % 100), ((fiscalYearStartingEndingTwoDigitInt + 1) % 100));
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        this.txt_state_id.Text = Utilities.GetStateIdFromRefNum(myMysqlconnection, this.txt_stu_ref_num.Text, databasefiscal2Digitstart, state);
        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myMysqlconnection, this.txt_stu_ref_num.Text, databasefiscal2Digitstart);
        SetStudentNameAndGradeFromStateId();
        EnableDisableLookUpButton();
    }

    /// <summary>
    /// Same label format and clearing rules as SetStudentNameAndGradeFromStateId, but it matches on
    /// StuRefNum directly with no join and writes to the StuRefNum label.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        string yearXX_students = SqlTableDefinitions.GetAYearTablename("Students");
        string stuRefNum = this.txt_stu_ref_num.Text;

        if (stuRefNum != "")
        {
            DataTable dt_student_name = RunSqlQueryWithParameter("Select "
                 + " s.Grade "
                 + " , s.LastName "
                 + " , s.FirstName "
                 + " FROM " + yearXX_students + " s "
                 + " WHERE s.StuRefNum = @stuRefNum;", "@stuRefNum", stuRefNum, new MySqlConnection(DataAccess.ConnectionString()));
            if (dt_student_name.Rows.Count > 0)
            {
                this.lbl_student_name_for_stuRefNum.Text = dt_student_name.Rows[0]["LastName"].ToString() + ", " + dt_student_name.Rows[0]["FirstName"].ToString() + "  Grade: " + dt_student_name.Rows[0]["Grade"].ToString();

            }
            else
            {
                this.lbl_student_name_for_stuRefNum.Text = "";
            }
        }
        else
        {
            this.lbl_student_name_for_stuRefNum.Text = "";
        }
    }

    /// <summary>
    /// The loader reads the key "RalvoBex_Stateid" while Save_RalvoBex_current_student_to_Prefs writes
    /// "RalvoBex_StateId". Any rename must keep these two in step.
    /// </summary>
    protected void Load_RalvoBex_current_student_from_Prefs()
    {
        //read prefs; reclog id; and StateId
        this.txt_stu_ref_num.Text = Common.LoadPreference("RalvoBex_StuRefNum", "");
        this.txt_state_id.Text = Common.LoadPreference("RalvoBex_Stateid", "");
    }
    /// <summary>
    /// Called after a student is picked from the combo box, so the next first load of the page can
    /// restore that student.
    /// </summary>
    protected void Save_RalvoBex_current_student_to_Prefs()
    {
        Common.SavePreference("RalvoBex_StuRefNum", this.txt_stu_ref_num.Text);
        Common.SavePreference("RalvoBex_StateId", this.txt_state_id.Text);
    }

    /// <summary>
    /// Returns from the results view to the controls and drops the report data, so a print after
    /// cancelling gets the no-data alert until another lookup is shown.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        this.pnl_controls.Visible = true;
        this.pnl_summary.Visible = false;
        this.ds_pdfData = null;
    }




    #endregion

    #region populate Student Options and ddl options

    protected void btn_lookup_grade_Click(object sender, System.EventArgs e)
    {
    }

    #endregion
    #region MN

    /// <summary>
    /// Starts the lookup on a background worker and returns at once. The client then polls
    /// GetProgress and later triggers btn_ralvobex_lookup_student_post_bkg to render the results. The
    /// worker is kept in the session so GetProgress can find it.
    /// </summary>
    protected void btn_ralvobex_lookup_student_bkg_Click(object sender, EventArgs e)
    {
        // The connection is handed to the worker unopened; the worker passes it to the
        // configuration call and the first lookup.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string databasefiscal2Digitstart = String.Format("{0:00}{1:00}", (fiscalYearStartingEndingTwoDigitInt % 100), ((fiscalYearStartingEndingTwoDigitInt + 1) % 100));

        string usernameSessionVariable = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        // The license state comes from the building at index 0 and decides which branch the worker
        // takes.
        string licensestate = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        BackgroundWorker_DoubleProgress client = new BackgroundWorker_DoubleProgress();
        client.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // Stored before RunWorker so that a poll arriving as soon as the worker starts already
        // finds it.
        Session["RalvoBexWorkerThread"] = client;
        // The state id is read from the box here, so edits made while the worker runs do not
        // change this lookup.
        object[] theData = { this.txt_state_id.Text, myConnection, databasefiscal2Digitstart, HttpContext.Current.Session, licensestate };
        client.RunWorker(theData);

        // The hidden flag is set and both bars are reset to 0 on a 0 to 100 scale for the new run.
        this.hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;
        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;
    }

    /// <summary>
    /// Returns DbBuildingNumber for the StuRefNum in the given year's Students table, or 0 when no
    /// row matches. The year string takes the "2324" form built by the handlers.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, String stuRefNum, String yearXXYY)
    {
        short output = 0;
        string yearXX_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        DataTable dt_student_db_building_number = RunSqlQueryWithParameter("SELECT s.StuRefNum "
                        + " , s.DbBuildingNumber "

                        + " FROM " + yearXX_Students + " s "
                        + " WHERE s.StuRefNum=@stuRefNum;", "@stuRefNum", stuRefNum, myConnection);
        if (dt_student_db_building_number.Rows.Count > 0)
        {
            output = Convert.ToInt16(dt_student_db_building_number.Rows[0]["DbBuildingNumber"]);
        }
        return output;
    }

    /// <summary>
    /// Convenience overload that supplies a new connection from the default connection string.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }
    /// <summary>
    /// Reads YearCapture from the first row of the year-and-building SysInfo_SchoolData table. The
    /// query has no WHERE or ORDER BY, so with several rows the result is whichever row the server
    /// returns first. No rows gives an empty string.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string SchoolData_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        DataTable dt_endOfYearDayNumber = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber "
                        + " , s.YearCapture "

                        + " FROM " + SchoolData_tablename + " s "
                        + ";", myConnection);
        String endOfYearDayNumber = "";
        if (dt_endOfYearDayNumber.Rows.Count > 0)
        {
            endOfYearDayNumber = Convert.ToString(dt_endOfYearDayNumber.Rows[0]["YearCapture"]);
        }
        return endOfYearDayNumber;
    }

    /// <summary>
    /// Runs on the worker thread started by btn_ralvobex_lookup_student_bkg_Click. Arguments arrive in
    /// the fixed order built there: state id, MySQL connection, fiscal year string, the caller's
    /// session, and the license state. Changing that order breaks every cast below.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        string stateId = arguments[0].ToString();
        MySqlConnection myConnection = (MySqlConnection)arguments[1];
        string fy_databaseFiscalYearStart = arguments[2].ToString();
        // The session is passed in because HttpContext.Current is not available on this thread.
        // Results go back through it under "ralvobex_StudentLookup_ds" and
        // "ralvobex_UpdateGrade_dt_detail", which btn_ralvobex_lookup_student_bkg_post_Click reads.
        HttpSessionState mySession = (HttpSessionState)arguments[3];
        string licensestate = arguments[4].ToString();
        CurrentUserSettings userSettings = (CurrentUserSettings)mySession["currUserObject"];

        RalvoBex.MN.Sdk.Client.Configuration ralvobexConfig = null;
        // Both collect results across the lookups below, and each call receives them by reference.
        DataSet ds_outputDS = new DataSet();
        DataTable dt_errorlog = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // An empty state id skips every lookup and only logs a message, but the log is still
        // stored in the session at the end.
        if (stateId != "")
        {
            //Add header line 
            Reporting.addLineToSummary("RalvoBex Process - " + "Student RalvoBex Lookup", ref dt_errorlog, true);

            // NE and WI fall through without any lookup or log line. Only MN with RalvoBex version 3
            // does any work.
            switch (licensestate)
            {
                case "NE":
                    break;
                case "WI":
                    break;
                case "MN":
                    // Without version 3 for this year, the MN branch adds nothing past the header
                    // line: no lookup runs and no DataSet is stored.
                    if (ralvobex_zenretix.UseRalvoBexVersion3(fy_databaseFiscalYearStart))
                    {
                        // The configuration is built once for this year and shared by all lookups
                        // below.
                        ralvobexConfig = ralvobex_mn_configuration.GetClientWithSchoolYear(myConnection, fy_databaseFiscalYearStart);
                        // inc is 4. progress starts at 4 and rises by 4 after each of the 21
                        // lookups below, reaching 88 when the last one returns. progress2 and
                        // progressmsg are left for each lookup to update.
                        int inc = (int)(Math.Floor(4M));
                        progress = inc;
                        // Only this first lookup takes the connection; the others get only the
                        // state id and configuration along with the shared collections.
                        ralvobex_mn_2324_aligned.LookupOneStudents(myConnection, stateId, fy_databaseFiscalYearStart, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentSchoolAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentEducationOrganizationAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentParentAssociations_and_parents(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentSectionAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentGrades(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentSpecialEducationProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentTitleIPartAProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentEarlyChildhoodScreeningProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentEarlyEducationProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentHomelessProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentSchoolFoodServiceProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentLanguageInstructionProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudent21stCenturyLearningCenterGrantProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentADSISProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentCEISProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentGiftedTalentedProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentPSEOConcurrentProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentPSEOProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentSAAPProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        ralvobex_mn_2324_aligned.LookupOneStudentSection504PlanProgramAssociations(stateId, ralvobexConfig, ref dt_errorlog, ref ds_outputDS, ref progressmsg, ref progress2);
                        progress = progress + inc;
                        // The lookup DataSet is stored only on the MN path with RalvoBex version 3.
                        // On every other path, any DataSet left in the session by an earlier run
                        // stays in place and is shown again.
                        mySession["ralvobex_StudentLookup_ds"] = ds_outputDS;

                    }

                    break;
                default:
                    // Any license state other than NE, WI or MN is logged as unknown.
                    Reporting.addLineToSummary("MN Student Lookup called for unknown State.", ref dt_errorlog, true);
                    break;
            }
        }
        else
        {
            Reporting.addLineToSummary("Student not set.  Please specify a State Id.", ref dt_errorlog, true);
        }
        // Written on every path, so the post-back handler finds a log from the latest run.
        mySession["ralvobex_UpdateGrade_dt_detail"] = dt_errorlog;
    }

    /// <summary>
    /// Page method polled by the client script. It reads the worker stored in the session by
    /// btn_ralvobex_lookup_student_bkg_Click and copies its three progress values into a new
    /// DoubleProgress, so each call returns a snapshot while the worker keeps running.
    /// </summary>
    [WebMethod]
    public static MN_RalvoBex_Student_Lookup_Aligned.DoubleProgress GetProgress()
    {
        BackgroundWorker_DoubleProgress output = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new MN_RalvoBex_Student_Lookup_Aligned.DoubleProgress { progress = output.Progress, progressmsg = output.ProgressMsg, progress2 = output.Progress2 };
    }



    /// <summary>
    /// Returned to the client by GetProgress. Its public fields become the JSON property names, so
    /// renaming one changes what the client script reads.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    /// <summary>
    /// Renders one run's results from the session entries written by the worker. Each table of the
    /// lookup DataSet gets a heading table with its name, followed by a Repeater bound to it. These
    /// controls are created in this handler, so they exist only in this response and are not
    /// rebuilt on later postbacks.
    /// </summary>
    protected void btn_ralvobex_lookup_student_bkg_post_Click(object sender, EventArgs e)
    {
        string ralvobexProfile = this.hdn_profile.Value;

        DataTable dt_errorlog = (DataTable)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_detail"];
        // Null when no MN version 3 lookup has finished in this session, which skips the per-table
        // output below.
        DataSet ds_outputDS = (DataSet)HttpContext.Current.Session["ralvobex_StudentLookup_ds"];
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData = new DataSet();
        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string databasefiscal2Digitstart = String.Format("{0:00}{1:00}", (fiscalYearStartingEndingTwoDigitInt % 100), ((fiscalYearStartingEndingTwoDigitInt + 1) % 100));
        MySqlConnection myMysqlconnection = new MySqlConnection(DataAccess.ConnectionString());


        if (ds_outputDS != null && ds_outputDS.Tables.Count > 0)
        {
            lbl_students.Visible = true;
            rpt_students.Visible = true;
            foreach (DataTable dt in ds_outputDS.Tables)
            {
                Table tb_student = new Table();
                TableRow tr = new TableRow();
                TableCell tc = new TableCell();

                tc.VerticalAlign = VerticalAlign.Middle;
                tc.Text = dt.TableName;
                tr.Cells.Add(tc);
                tb_student.Rows.Add(tr);
                pnl_summary_detail.Controls.Add(tb_student);

                Repeater rpt_ralvobex_message_detail = new Repeater();
                rpt_ralvobex_message_detail.ItemDataBound += new RepeaterItemEventHandler(repeat_ItemDataBound);
                rpt_ralvobex_message_detail.DataSource = dt;
                pnl_summary_detail.Controls.Add(rpt_ralvobex_message_detail);
                rpt_ralvobex_message_detail.DataBind();
            }
        }

        // Builds the summary rows and the report DataSet from the worker's log at the chosen
        // detail level. The local ds_pdfData shadows the view-state property, which is why the
        // next line assigns through this.
        IxteZa.Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, "", ref dt_errorlog, ref dt_summary, ref ds_pdfData, databasefiscal2Digitstart, "Receive");
        this.ds_pdfData = ds_pdfData;
        this.rpt_summary.DataSource = dt_summary;
        this.rpt_summary.DataBind();
        this.rpt_detail.DataSource = dt_errorlog;
        this.rpt_detail.DataBind();
        // Switches to the results view; the update panel refresh sends that change to the client.
        this.pnl_controls.Visible = false;
        this.pnl_summary.Visible = true;
        this.update_panel_student.Update();
    }

    /// <summary>
    /// Builds one row per record, with Count in the first cell and Value in the second. Every table
    /// in the lookup DataSet must therefore have both columns, or the row indexer throws. The IDs
    /// c1 and c2 repeat for each item but stay unique, because each RepeaterItem is a naming
    /// container.
    /// </summary>
    private void repeat_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        TableRow tr = new TableRow();
        tr.Cells.AddRange(new TableCell[] { new TableCell(), new TableCell() });
        tr.Cells[0].CssClass = "data";
        tr.Cells[1].CssClass = "data_pre";
        tr.Cells[0].Text = ((DataRowView)e.Item.DataItem).Row["Count"].ToString();
        tr.Cells[0].ID = "c1";
        tr.Cells[1].Text = ((DataRowView)e.Item.DataItem).Row["Value"].ToString();
        tr.Cells[1].ID = "c2";
        Table tb = new Table();
        tb.Rows.Add(tr);
        e.Item.Controls.Add(tb);
    }
    #endregion

    /// <summary>
    /// Shows the resource type, JSON and timestamp columns only when the detail level is Detail. It
    /// never hides them, so the other levels leave them as they were.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (this.hdn_ralvobexReportingPreference.Value == Common.RalvoBexStudentSettings_DetailLevels.Detail.ToString())
        {
            Control td_restype = e.Item.FindControl("col_resource_type");
            td_restype.Visible = true;
            Control td_json = e.Item.FindControl("col_json_sent");
            td_json.Visible = true;
            Control td_timestamp = e.Item.FindControl("col_timestamp");
            td_timestamp.Visible = true;
        }

    }

    /// <summary>
    /// Prints the report data kept in view state, merged with the lookup DataSet still in the
    /// session. The detail-level preference picks a detail PDF, a summary PDF or a JSON file, and
    /// any other value asks the user to set the level first.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short fiscalYearStartingEndingTwoDigitInt = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Checked first, so with no report data nothing is merged or printed.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
        }
        else
        {
            DataSet ds_lookup = (DataSet)HttpContext.Current.Session["ralvobex_StudentLookup_ds"];
            if (ds_lookup != null)
            {
                // When the session holds no lookup DataSet, only the report data is printed.
                ds_pdfData.Merge(ds_lookup);
            }
            // The prefix plus "Detail_Report" or "Summary_Report" is passed to the PDF functions,
            // and the JSON path gets the bare prefix.
            string functionPrefix = "MN_RalvoBex_Student_Lookup_";
            if (this.hdn_ralvobexReportingPreference.Value == Common.RalvoBexStudentSettings_DetailLevels.Detail.ToString())
            {
                // The building name for the report header comes from building index 0, the same
                // building the lookup handler takes the license state from.
                Reporting.PrintDetailPDF(ds_pdfData, this.lbl_summary.Text, "", Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int)fiscalYearStartingEndingTwoDigitInt, functionPrefix + "Detail_Report");

            }
            else if (this.hdn_ralvobexReportingPreference.Value == Common.RalvoBexStudentSettings_DetailLevels.Summary.ToString())
            {
                Reporting.PrintSummaryPDF(ds_pdfData, this.lbl_summary.Text, "", Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int)fiscalYearStartingEndingTwoDigitInt, functionPrefix + "Summary_Report");
            }
            else if (this.hdn_ralvobexReportingPreference.Value == Common.RalvoBexStudentSettings_DetailLevels.OnlyJSON.ToString())
            {
                Reporting.CreateDetailJSONFile(ds_pdfData, Session, fiscalYearStartingEndingTwoDigitInt, functionPrefix);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
            }
        }
    }



}
