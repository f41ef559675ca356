/*
 * Lets a user pick one student by name search, state id or reference number, keeps those boxes,
 * their name labels and the database building number in step, and looks that student up in the
 * RalvoBex MN API on a background worker. Page_Load sets the panels from certification and
 * redirects users without the privilege. On first load it restores the last student from
 * preferences and shows the controls only when all four RalvoBex connection settings exist. The
 * lookup button stores the worker in session and hands it the state id, a connection, the year,
 * the session and the state code; worker_The_Task runs the lookups in order, updating progress
 * that GetProgress reports, and leaves its log table and data set in session.
 * btn_ralvobex_lookup_student_bkg_post_Click then renders those results and keeps the reporting
 * data in view state, which the print handler needs, so the lookup, the post handler and printing
 * must run in that order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

using MySql.Data.MySqlClient;

using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Client;
using RestSharp;

using GarlaVik;

using TelmeLio;
using SolviVex;
using PrireTia;
using GalmeNia;
using ZENRETIXSelectionItems_thread_safe;
using ZENRETIXSelectionItems;
using NorleTro;
using DalmeVia;

using IxteZa;

public partial class MN_RalvoBex_Student_Lookup : System.Web.UI.Page
{
    /// <summary>
    /// Backed by view state under "StuRefNum", so the value lasts across postbacks of this page
    /// only; an unset or null entry reads back as an empty string.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string returnValue = ((string)(this.ViewState["StuRefNum"]));
            if ((returnValue != null))
            {
                return returnValue;
            }
            return string.Empty;
        }
        set
        {
            this.ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Holds the reporting data set built by btn_ralvobex_lookup_student_bkg_post_Click in view
    /// state so btn_summary_print_Click can use it on a later postback; it is null before a result
    /// has been shown and after btn_cancel_summary_Click.
    /// </summary>
    private System.Data.DataSet ds_pdfData
    {
        get { return (System.Data.DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }
#region PageKeyMethods
    /// <summary>
    /// Runs on every request. The panel visibility, postback control registration, timeout and
    /// privilege check happen each time; the student boxes, the settings check and the reporting
    /// preference are set only on the first load, after which the controls keep their own state
    /// across postbacks.
    /// </summary>
    protected void Page_Load(Object sender, EventArgs e)
    {
        // The session school year drives both the certification check and the year-specific table
        // names; a missing session value converts to 0.
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // pnl_precertification and pnl_controls get opposite visibility here; on a first load the
        // settings check below sets pnl_controls again, so that later value is the one shown.
        pnl_precertification.Visible = (!DalmeVia.Certification.IsRalsavioCertified(schoolYear));
        pnl_controls.Visible = (DalmeVia.Certification.IsRalsavioCertified(schoolYear));

        System.Web.UI.ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(this.Page);
        // Registering the summary buttons as postback controls makes them perform full postbacks
        // even when they sit inside an update panel.
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print);
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // The async timeout defaults to 900 seconds and can be overridden by the
        // "RalvoBex_AsyncPostBackTimeout" preference.
        int timeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));
        // AsyncPostBackTimeout is in seconds; a preference value that is not a whole number makes
        // Convert.ToInt32 throw before the privilege check is reached.
        scriptManager.AsyncPostBackTimeout = timeout;

        // Response.Redirect with one argument ends the current response, so none of the remaining
        // steps run for a user who lacks privilege 7.
        if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        if (!Page.IsPostBack)
        {
            // Restores the last student chosen on this page. Only a non-empty state id triggers
            // the label and building refresh; the reference number box is used as loaded from
            // preferences.
            Load_RalvoBex_current_student_from_Prefs();
            if (this.txt_state_id.Text != "")
            {
                SetStudentNameAndGradeFromStateId();
                SetStudentNameAndGradeFromStuRefNum();
                // Must come after the preference load, because it reads the reference number box
                // to find the building.
                SetDatabaseBuildingNumberFromStateID();
            }
 
            this.wc_students.Enabled = true;

            // Builds the two-digit year pair used in table names; for example a schoolYear of 2023
            // gives 23 and 24, so yearXXYY is "2324", and 1999 gives "9900" because 2000 % 100 is
            // 0.
            string yearXXYY = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));
            // The integrations table is kept per school year, so the connection settings come from
            // the table named for yearXXYY.
            string integrations_table_for_this_year = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            // Only the first enabled RalvoBex vendor row is used. If any of its four connection
            // values is empty, the settings note is shown instead of the controls.
            DataTable dataTable_Integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrations_table_for_this_year + " WHERE IsEnabled=1 AND VendorID=" + ((int)IxteZa.Integrations.SupportedVendors.RalvoBex).ToString() + ";", myConnection);

            string ralvobex_oauth_url = "";
            string ralvobex_api_url = "";
            string ralvobex_client_key = "";
            string ralvobex_client_secret = "";

            // With no matching row all four values stay empty, which sends control to the settings
            // note branch below.
            if (dataTable_Integrations.Rows.Count > 0)
            {
                ralvobex_api_url = dataTable_Integrations.Rows[0]["ApiUrl"].ToString();
                ralvobex_oauth_url = dataTable_Integrations.Rows[0]["OauthUrl"].ToString();
                ralvobex_client_key = dataTable_Integrations.Rows[0]["ClientKey"].ToString();
                ralvobex_client_secret = dataTable_Integrations.Rows[0]["ClientSecret"].ToString();

                bool isEnabledSpecialEd = System.Convert.ToBoolean(dataTable_Integrations.Rows[0]["IsSpecialEdEnabled"]);
            }


            if ((ralvobex_api_url == "") || (ralvobex_oauth_url == "") || (ralvobex_client_key == "") || (ralvobex_client_secret == ""))
            {
                this.lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = false;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;

                LoadStudents();
                // The combo box gets its items through wc_student_ItemsRequested as the user
                // types; clearing the selection here leaves the box empty on first load.
                this.wc_students.SelectedIndex = -1;
                EnableDisableLookUpButton();
                this.wc_students.Focus();

                // The detail level is read once and kept in a hidden field, so later postbacks,
                // the detail repeater and the print handler all see the same value; "Summary" is
                // passed as the default.
                hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
            }
        }
    }

    /// <summary>
    /// The lookup button is enabled only while the state id box is non-empty; the handlers that
    /// change that box call this afterward.
    /// </summary>
    protected void EnableDisableLookUpButton()
    {
        string stateId = txt_state_id.Text;
        btn_ralvobex_lookup_student_bkg.Enabled = ((stateId != ""));
    }

    /// <summary>
    /// student_search_grade is fixed to "All", so only the first case runs: it loads district-wide
    /// or building-wide names depending on how the user is logged in, falls back to the grade "98"
    /// list when that is empty, refreshes update_panel_export_info and returns the first row's
    /// StudentID or an empty string.
    /// </summary>
    protected string LoadStudents()
    {
        string student_search_grade = "All";

        DataTable dt_students = new DataTable();
        bool show_student_id = true;
        bool show_building_indicator = true;  // true includes ALL students regardless of what building they are in; false only shows the students in the current database 
        bool show_is_active = true;

        switch (student_search_grade)
        {
            case "All":
                show_building_indicator = true;
                show_is_active = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(show_student_id, show_building_indicator, show_is_active);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(show_student_id, show_building_indicator, show_is_active);
                }

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98");
                }
                break;
            // Here show_is_active is passed as false; if both the first load and the grade "98"
            // fallback return nothing, the load is repeated with both flags true.
            case "All Active":
                show_building_indicator = true;
                show_is_active = false;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(show_student_id, show_building_indicator, show_is_active);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(show_student_id, show_building_indicator, show_is_active);
                }

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98");
                }

                if (dt_students.Rows.Count == 0)
                {
                    show_building_indicator = true;
                    show_is_active = true;

                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt_students = Student.LoadStudentNamesDistrict(show_student_id, show_building_indicator, show_is_active);
                    }
                    else
                    {
                        dt_students = Student.LoadStudentNamesBuilding(show_student_id, show_building_indicator, show_is_active);
                    }
                }

                break;
            // Same three-step fallback as "All Active", but the first try passes
            // show_building_indicator false and show_is_active true.
            case "All Inactive":
                show_building_indicator = false;
                show_is_active = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(show_student_id, show_building_indicator, show_is_active);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(show_student_id, show_building_indicator, show_is_active);
                }

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98");
                }

                if (dt_students.Rows.Count == 0)
                {
                    show_building_indicator = true;
                    show_is_active = true;

                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt_students = Student.LoadStudentNamesDistrict(show_student_id, show_building_indicator, show_is_active);
                    }
                    else
                    {
                        dt_students = Student.LoadStudentNamesBuilding(show_student_id, show_building_indicator, show_is_active);
                    }
                }

                break;
            default:
                // At this point, we know the filter is NOT "All", "All Active" or  "All Inactive"
                show_is_active = true;

                // "Adults" maps to grade "98" with the second argument false; any other value is
                // passed through as the grade with show_is_active true.
                if (student_search_grade == "Adults")
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesByGrade(student_search_grade, show_is_active);
                }

                break;
        }
        this.update_panel_export_info.Update();

        if (dt_students.Rows.Count > 0)
        {
            return dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Search version used by the combo box: limit and expression go to the district or building
    /// loader. Unlike the parameterless version, "All Active" and "All Inactive" have no final
    /// retry with both flags true, and no update panel is refreshed.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt_students = new DataTable();
        bool show_student_id = true;
        bool show_building_indicator = true;  // true includes ALL students regardless of what building they are in; false only shows the students in the current database 
        bool show_is_active = true;

        switch (grade)
        {
            case "All":
                show_building_indicator = true;
                show_is_active = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(show_student_id, limit, expression, show_building_indicator, show_is_active);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(show_student_id, limit, expression, show_building_indicator, show_is_active);
                }

                // When the search finds nothing, the whole grade "98" list is returned instead,
                // unfiltered by the typed expression.
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98");
                }
                break;
            case "All Active":
                show_building_indicator = true;
                show_is_active = false;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(show_student_id, limit, expression, show_building_indicator, show_is_active);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(show_student_id, limit, expression, show_building_indicator, show_is_active);
                }

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98");
                }

                break;
            case "All Inactive":
                show_building_indicator = false;
                show_is_active = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(show_student_id, limit, expression, show_building_indicator, show_is_active);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(show_student_id, limit, expression, show_building_indicator, show_is_active);
                }

                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98");
                }

                break;
            default:
                // At this point, we know the grade filter is NOT "All", "All Active" or  "All Inactive".
                show_is_active = true;

                // limit and expression are not passed here, so grade filters return the full list
                // for that grade.
                if (grade == "Adults")
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesByGrade(grade, show_is_active);
                }

                break;
        }
        return dt_students;
    }


    /// <summary>
    /// Runs when the combo box asks for items for the typed text e.Text. The text goes through
    /// StringCleaner before reaching the student loaders, and the "LIMIT 150" clause caps the bound
    /// list at 150 rows.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string topLimitText = "LIMIT " + 150.ToString() ;
        DataTable data = LoadStudents( topLimitText , Common_thread_safe.StringCleaner(e.Text), "All" ); 
        // The loaded table must provide FullName and StudentID columns, since they become each
        // item's text and value, and SelectedValue later yields the StudentID.
        this.wc_students.DataTextField = "FullName";
        this.wc_students.DataValueField = "StudentID";
        this.wc_students.DataSource = data;
        this.wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(Object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)         
    {
        // Choosing a student fills in the state id, the reference number and the building from
        // that student. The selection is then saved as the current RalvoBex student.
        string studentId = this.wc_students.SelectedValue; 
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));

        // An empty SelectedValue means no item was chosen, so only focus is reset.
        if (studentId != "")
        {
            // The state id is looked up for "MN"; an empty result leads to the alert branch,
            // because the lookup button needs a state id.
            string state_id = DalmeVia.Utilities.GetStateIdFromStudentNum(studentId, "MN"); 

           if (state_id != "")
            {
                // The reference number is filled first because
                // SetDatabaseBuildingNumberFromStateID reads txt_stu_ref_num, not the state id
                // box.
                this.txt_stu_ref_num.Text = GetStuRefNumFromStudentNumber(studentId) ;

                SetStudentNameAndGradeFromStuRefNum(); 
                
                BuildingSpecs myBldgSpecs = Lic_Specs.CurrentBuildingSpecs();

                this.txt_state_id.Text = state_id;
                SetStudentNameAndGradeFromStateId(); 
                SetDatabaseBuildingNumberFromStateID(); 

                // Saved only after both boxes are filled, so the next first load of the page
                // restores this student.
                Save_RalvoBex_current_student_to_Prefs(); 
                // Clearing the combo text readies the box for the next search while the chosen
                // student stays in the two text boxes.
                wc_students.Text = "";
                wc_students.Focus();
            }
            else
            {
                // Both boxes and both name labels are cleared so no earlier student stays shown
                // next to an empty state id; "NoAuth" is only the key of the registered alert
                // block.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>", false);
                wc_students.Text = "";
                wc_students.SelectedIndex = -1;
                this.txt_state_id.Text = "";
                SetStudentNameAndGradeFromStateId();
                this.txt_stu_ref_num.Text = "";
                SetStudentNameAndGradeFromStuRefNum(); 
            }
        }
        else
        {
            wc_students.Focus();
        }
        EnableDisableLookUpButton();
        wc_students.Focus();
    }

    /// <summary>
    /// Derives the reference number from the typed state id, passing the current building's
    /// lic_State as the building argument, then the database building number from that reference
    /// number; each step reads the box the step before filled, so the order matters.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {

        SetStudentNameAndGradeFromStateId();
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));

        string building_sch_number = Lic_Specs.CurrentBuildingSpecs().lic_State;
        this.txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(myConnection, this.txt_state_id.Text, building_sch_number, yearXXYY );
        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, this.txt_stu_ref_num.Text, yearXXYY);

        // The reference number label is refreshed only after its box has been set from the state
        // id.
        SetStudentNameAndGradeFromStuRefNum();
        EnableDisableLookUpButton();
    }

    /// <summary>
    /// Returns the StuRefNum of the Students row whose StudentID equals stuNum, or an empty string
    /// when stuNum is empty, not a whole number, or matches no row. Only the parsed long is written
    /// into the SQL text.
    /// </summary>
    protected string GetStuRefNumFromStudentNumber(string stuNum )
    {
        string tableSTUDENTS = SqlTableDefinitions.GetAYearTablename("Students");
        string out_join1 = ""; // rarely used


        string stateIDcolumn = Utilities.getStateIDColumn("WI", out out_join1);
        string stuRefNum = ""; 
        long stuNumValue;
        if (stuNum != "" && long.TryParse(stuNum, out stuNumValue))
        {
            DataTable getSTU = DataAccess.RunSqlQuerywithDataTable("Select s.StuRefNum  " +
                                                                        "FROM " + tableSTUDENTS + " s " +
                                                                        " WHERE s.StudentID = " + stuNumValue.ToString() + ";");
            if (getSTU.Rows.Count > 0)
            {
                stuRefNum = getSTU.Rows[0]["StuRefNum"].ToString();
            }
        }
        return stuRefNum;

    }
    /// <summary>
    /// Reads the reference number box, not the state id box, and writes the building number found
    /// for it; callers set txt_stu_ref_num first.
    /// </summary>
    protected void SetDatabaseBuildingNumberFromStateID()
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));

        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, this.txt_stu_ref_num.Text, yearXXYY);
    }

    /// <summary>
    /// getStateIDColumn supplies the column to match and, through out_join1, join text placed
    /// between the table and the WHERE clause. The state id is escaped with
    /// MySqlHelper.EscapeString and quoted. The label reads last name, comma, first name, two
    /// spaces, then "Grade: " and the grade; it is cleared when the box is empty or nothing
    /// matches.
    /// </summary>
    protected void SetStudentNameAndGradeFromStateId()
    {
        string tableSTUDENTS = SqlTableDefinitions.GetAYearTablename("Students");
        string out_join1;
        string stateIDcolumn = Utilities.getStateIDColumn("MN", out out_join1);

        string stateID = this.txt_state_id.Text;
        if (stateID != "")
        {
            DataTable getSTU = DataAccess.RunSqlQuerywithDataTable("Select s.Grade , s.LastName , s.FirstName " + 
                                                                        "FROM " + tableSTUDENTS + " s " +
                                                                        out_join1 +
                                                                        " WHERE " + stateIDcolumn + " = '" + MySqlHelper.EscapeString(stateID) + "';");
            if (getSTU.Rows.Count > 0)
            {
                this.lbl_student_name_for_state_id.Text = getSTU.Rows[0]["LastName"].ToString() + ", " + getSTU.Rows[0]["FirstName"].ToString() + "  Grade: " + getSTU.Rows[0]["Grade"].ToString();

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
    /// Mirror of txt_state_id_text_changed: the reference number label is refreshed first, then the
    /// state id and building number are derived from the reference number, and the state id label
    /// last, after its box has been filled.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));

        string building_sch_number = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // The argument order differs from GetRefNumFromStateId: here yearXXYY comes before the
        // building value.
        this.txt_state_id.Text = Utilities.GetStateIdFromRefNum(myConnection, this.txt_stu_ref_num.Text, yearXXYY, building_sch_number );
        this.txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, this.txt_stu_ref_num.Text, yearXXYY);

        SetStudentNameAndGradeFromStateId(); 
        EnableDisableLookUpButton();
    }

    /// <summary>
    /// Same label format as SetStudentNameAndGradeFromStateId, but keyed by the reference number,
    /// which must parse as a long before any query runs; otherwise the label is cleared.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        string tableSTUDENTS = SqlTableDefinitions.GetAYearTablename("Students");

        string stuRefNum = this.txt_stu_ref_num.Text;
        long stuRefNumValue;
        if (stuRefNum != "" && long.TryParse(stuRefNum, out stuRefNumValue))
        {
            DataTable getSTU = DataAccess.RunSqlQuerywithDataTable("Select  s.Grade , s.LastName , s.FirstName " +
                                                                        "FROM " + tableSTUDENTS + " s " +
                                                                        " WHERE s.StuRefNum = " + stuRefNumValue.ToString() + ";");
            if (getSTU.Rows.Count > 0)
            {
                this.lbl_student_name_for_stuRefNum.Text = getSTU.Rows[0]["LastName"].ToString() + ", " + getSTU.Rows[0]["FirstName"].ToString() + "  Grade: " + getSTU.Rows[0]["Grade"].ToString() ;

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
    /// These preference keys must match the ones used by Save_RalvoBex_current_student_to_Prefs.
    /// </summary>
    protected void Load_RalvoBex_current_student_from_Prefs()
    {
        // Both boxes default to empty when nothing is stored; an empty state id makes Page_Load
        // skip the label and building refresh.
        this.txt_stu_ref_num.Text = PrireTia.Common.LoadPreference("RalvoBex_StuRefNum", "");
        this.txt_state_id.Text = PrireTia.Common.LoadPreference("RalvoBex_Stateid", "");
    }

    protected void Save_RalvoBex_current_student_to_Prefs()
    {
        // Called from wc_students_SelectedIndexChanged once both boxes are filled; typing into the
        // boxes directly does not save them.
        PrireTia.Common.SavePreference("RalvoBex_StuRefNum", this.txt_stu_ref_num.Text);
        PrireTia.Common.SavePreference("RalvoBex_StateId", this.txt_state_id.Text);
    }

    /// <summary>
    /// Returns from the results view to the input controls; clearing ds_pdfData makes a later print
    /// show the "No data found to print" alert until another result is shown.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        this.ds_pdfData = null;
    }


    protected void btn_lookup_grade_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Starts the lookup on a background worker and returns at once. The worker is kept in session
    /// under "RalvoBexWorkerThread" so GetProgress can read it on later requests; starting another
    /// lookup in the same session replaces it.
    /// </summary>
    protected void btn_ralvobex_lookup_student_bkg_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        string usrName = ((CurrentUserSettings)(System.Web.HttpContext.Current.Session["currUserObject"])).UserName;

        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));
        // The state code comes from the first building's specs, not the current building;
        // worker_The_Task runs the lookups only when it equals "MN".
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        BackgroundWorker_DoubleProgress worker = new BackgroundWorker_DoubleProgress();
        //Set the work to be done in a separate thread.
        worker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        Session["RalvoBexWorkerThread"] = worker;

        object[] arguments = new object[5];
        arguments[0] = this.txt_state_id.Text;
        // The connection object is handed to the worker thread, and the task reuses it for every
        // RalvoBex and database call it makes.
        arguments[1] = myConnection;
        arguments[2] = yearXXYY;
        // The session object itself is passed because the worker thread has no HttpContext.Current
        // of its own; the results come back through it.
        arguments[3] = System.Web.HttpContext.Current.Session;
        arguments[4] = state;

        worker.RunWorker(arguments);

        this.hdn_check_progress.Value = "1";  // to trigger polling

        // Both progress bars restart at 0 of 100 for each new lookup.
        this.rpb_progress.MaxValue = 100;
        this.rpb_progress.Value = 0; 
        this.rpb_progress2.MaxValue = 100;
        this.rpb_progress2.Value = 0; 

    }

    /// <summary>
    /// Takes its connection and year as arguments and reads no session state. Returns 0 when
    /// stuRefNum is not a whole number or no row matches; otherwise the first row's
    /// DbBuildingNumber, which Convert.ToInt16 rejects with an exception if it is NULL or outside
    /// -32768..32767.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short ret = 0;

        long stuRefNumValue;
        if (!long.TryParse(stuRefNum, out stuRefNumValue))
        {
            return ret;
        }

        string tableSTUDENTS = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        DataTable dt_student = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.DbBuildingNumber " +
                                                                                        " FROM " + tableSTUDENTS + " s " +
                                                                                        " WHERE s.StuRefNum=" + stuRefNumValue.ToString() + ";", myConnection);
        if (dt_student.Rows.Count > 0)
        {
            ret = Convert.ToInt16(dt_student.Rows[0]["DbBuildingNumber"]);
        }
        return ret;
    }

    /// <summary>
    /// Overload that creates a new connection object from DataAccess.ConnectionString() and passes
    /// it to the overload below.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }

    /// <summary>
    /// Reads SysInfo_SchoolData for the given year and building. The query has no WHERE or ORDER
    /// BY, so the result is YearCapture from whichever row the database returns first, or an empty
    /// string when the table has no rows.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string table_SchoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        DataTable dt_schoolData = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, "
                                                                                        + " s.YearCapture "
                                                                                 + " FROM " + table_SchoolData + " s"
                                                                                 + ";", myConnection);
        string ret = "";
        if (dt_schoolData.Rows.Count > 0)
        {
            ret = Convert.ToString(dt_schoolData.Rows[0]["YearCapture"]);
        }
        return ret;
    }




    /// <summary>
    /// Runs on the background worker thread, so it must not touch page controls. Everything arrives
    /// through the argument array, and results go back only through the ref parameters and the
    /// captured session object. The argument order must match the array built in
    /// btn_ralvobex_lookup_student_bkg_Click: state id, connection, yearXXYY, session, state code.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        try
        {
            // The casts follow the argument order; a mismatched array fails here, and the catch
            // below then ends the task without writing either session key.
            string stateId = arguments[0].ToString();
            MySqlConnection myConnection = (MySqlConnection)arguments[1];
            string yearXXYY = arguments[2].ToString();
            System.Web.SessionState.HttpSessionState http_session = (System.Web.SessionState.HttpSessionState)arguments[3];
            string state = arguments[4].ToString();
            CurrentUserSettings mySettings = (CurrentUserSettings)(http_session["currUserObject"]);

            Configuration ralvobexApiConfiguration = null;

            DataSet dsRalvobex = new DataSet("RalvoBex Query");
            // dt_detail collects the log lines for this run and is written to session at the end
            // whichever branch ran, provided nothing throws first.
            DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

            if (stateId != "")
            {

                IxteZa.Reporting.addLineToSummary("RalvoBex Process - Student RalvoBex Lookup", ref dt_detail, true);

                // Lookup the student
                if (state == "MN")
                {
                    bool ralvoBexVersion3 = ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY);

                    // The API client configuration is built once from the connection and school
                    // year and shared by every lookup below.
                    ralvobexApiConfiguration = RalvoBex.MN.Sdk.Client.Configuration.Configuration_thread_safe.GetClientWithSchoolYear(myConnection, yearXXYY);


                    // thisProgress evaluates to 4. progress is set to 4 before the first lookup
                    // and raised by 4 after each of the 21 lookups, so it ends at 4 + 21 × 4 = 88
                    // of the bar's 100.
                    int thisProgress = (int)Math.Floor((decimal)(4)); // Lookup the student
                    progress = thisProgress;
                    // Only this first lookup receives the database connection; each lookup appends
                    // to dt_detail and dsRalvobex and gets progressmsg and progress2 by ref, which
                    // GetProgress reports alongside progress.
                    ralvobex_mn.LookupOneStudents(myConnection, stateId, yearXXYY, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    // The remaining lookups take only the state id and configuration and run in a
                    // fixed order; a lookup added here needs its own progress increment after it
                    // for the bar to advance.
                    ralvobex_mn.LookupOneStudentSchoolAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentEducationOrganizationAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    ralvobex_mn.LookupOneStudentParentAssociations_and_parents(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentSectionAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentGrades(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    // Now look for SPED, Title1A, etc 
                    ralvobex_mn.LookupOneStudentSpecialEducationProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    ralvobex_mn.LookupOneStudentTitleIPartAProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    ralvobex_mn.LookupOneStudentEarlyChildhoodScreeningProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    ralvobex_mn.LookupOneStudentEarlyEducationProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentHomelessProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    ralvobex_mn.LookupOneStudentSchoolFoodServiceProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentLanguageInstructionProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudent21stCenturyLearningCenterGrantProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentADSISProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentCEISProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentGiftedTalentedProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentPSEOConcurrentProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentPSEOProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentSAAPProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;
                    ralvobex_mn.LookupOneStudentSection504PlanProgramAssociations(stateId, ralvobexApiConfiguration, ref dt_detail, ref dsRalvobex, ref progressmsg, ref progress2);
                    progress = progress + thisProgress;

                    // The collected tables are stored in session only on the MN path. On every
                    // other path, "ralvobex_StudentLookup_ds" keeps whatever an earlier run left
                    // there, or stays unset.
                    http_session["ralvobex_StudentLookup_ds"] = dsRalvobex;
                }
                else
                {
                    // For any state code other than "MN" only this line is logged and no lookup
                    // runs.
                    IxteZa.Reporting.addLineToSummary("MN Student Lookup called for unknown State.", ref dt_detail, true);
                }

            }
            else
            {
                // An empty state id logs a message and makes no API call;
                // EnableDisableLookUpButton keeps the button disabled while the state id box is
                // empty.
                IxteZa.Reporting.addLineToSummary("Student not set.  Please specify a State Id.", ref dt_detail, true);
            }
            // btn_ralvobex_lookup_student_bkg_post_Click reads this key back; when an exception
            // ends the task earlier, the key keeps whatever an earlier run stored.
            http_session["ralvobex_UpdateGrade_dt_detail"] = dt_detail;

        }
        catch (Exception X)
        {

        }



    }

    /// <summary>
    /// Called by client script while the background lookup runs. It reads the worker that
    /// btn_ralvobex_lookup_student_bkg_Click stored in session, so it assumes a lookup has already been
    /// started in this session.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        // Each call copies the worker's current three values into a new DoubleProgress; the worker
        // keeps running between calls, so successive polls see rising values.
        BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new DoubleProgress { progress = worker.Progress , progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
    }

    /// <summary>
    /// Carrier for GetProgress; its public field names are the names the serialized result exposes
    /// to the calling script.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }


    /// <summary>
    /// Shows the finished lookup from the two session keys written by worker_The_Task. Each table
    /// in the data set becomes a one-cell heading with its name followed by a Repeater; then
    /// ProcessDetailTableForReporting builds the summary table and the PDF data set, and the page
    /// switches from the controls to the summary panel.
    /// </summary>
    protected void btn_ralvobex_lookup_student_bkg_post_Click(object sender, EventArgs e)
    {
        string profile = this.hdn_profile.Value;

        DataTable dt_detail = (DataTable)System.Web.HttpContext.Current.Session["ralvobex_UpdateGrade_dt_detail"];
        DataSet dsRalvobex = (DataSet)System.Web.HttpContext.Current.Session["ralvobex_StudentLookup_ds"];
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet dsRalvobexJson = new DataSet("PDF_data");

        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (schoolYear % 100), ((schoolYear + 1) % 100));
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
 
        // Every table here must have Count and Value columns, because repeat_ItemDataBound reads
        // both from each row. These controls are added only in this handler, so they appear only
        // in its response.
        if (dsRalvobex.Tables.Count > 0)
        {
            this.lbl_students.Visible = true;
            this.rpt_students.Visible = true;
            foreach (DataTable dt in dsRalvobex.Tables)
            {
                Table tbl = new Table();
                TableRow tr = new TableRow();
                TableCell tc = new TableCell();
                tc.VerticalAlign = VerticalAlign.Middle;
                tc.Text = dt.TableName;
                tr.Cells.Add(tc);
                tbl.Rows.Add(tr);
                this.pnl_summary_detail.Controls.Add(tbl);

                Repeater r = new Repeater();
                r.ItemDataBound += new RepeaterItemEventHandler(repeat_ItemDataBound);
                r.DataSource = dt;
                this.pnl_summary_detail.Controls.Add(r);
                r.DataBind();
            }
        }
        // Uses the detail level held in hdn_ralvobexReportingPreference and the mode "Receive";
        // dt_detail and dt_summary are passed by ref and are bound below in whatever form this
        // call leaves them.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_detail, ref dt_summary, ref dsRalvobexJson, yearXXYY, "Receive");

        // Kept in view state so the print button, which performs a full postback, can still reach
        // it.
        this.ds_pdfData = dsRalvobexJson;

        this.rpt_summary.DataSource = dt_summary;
        this.rpt_summary.DataBind();

        this.rpt_detail.DataSource = dt_detail;
        this.rpt_detail.DataBind();

        this.pnl_controls.Visible = false; 
        this.pnl_summary.Visible = true;
        // update_panel_student is updated explicitly so the switch between panels is sent with
        // this response.
        this.update_panel_student.Update();
    }


    /// <summary>
    /// Builds a one-row table per data row: Count in a "data" cell and Value in a "data_pre" cell.
    /// The fixed IDs c1 and c2 repeat on every item, but each RepeaterItem is its own naming
    /// container, so their client IDs still differ.
    /// </summary>
    private void repeat_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        TableRow tr = new TableRow();
        tr.Cells.AddRange(new TableCell[] {new TableCell(), new TableCell()});
        tr.Cells[0].CssClass = "data";             
        tr.Cells[1].CssClass = "data_pre";            

        tr.Cells[0].Text = ((DataRowView)e.Item.DataItem).Row["Count"].ToString();
        tr.Cells[0].ID = "c1"; 
        tr.Cells[1].Text = ((DataRowView)e.Item.DataItem).Row["Value"].ToString();
        tr.Cells[1].ID = "c2";

        Table t = new Table();
        t.Rows.Add(tr);
        e.Item.Controls.Add(t);
    }

    /// <summary>
    /// Only the "Detail" level reveals the resource type, JSON sent and timestamp columns; at other
    /// levels they keep the visibility set in the markup. Each item must contain controls with
    /// these three IDs.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Control col_rt = e.Item.FindControl("col_resource_type");
            col_rt.Visible = true;

            Control col_js = e.Item.FindControl("col_json_sent");
            col_js.Visible = true;

            Control col_ts = e.Item.FindControl("col_timestamp");
            col_ts.Visible = true;

        }
    }

    /// <summary>
    /// Needs ds_pdfData from btn_ralvobex_lookup_student_bkg_post_Click. The raw lookup data set
    /// from session is merged into it first, then the detail level chooses a detail PDF, a summary
    /// PDF or a JSON file; any other level shows an alert.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
        }
        else
        {
            DataSet dsRalvobex = (DataSet)System.Web.HttpContext.Current.Session["ralvobex_StudentLookup_ds"];
            // Merge changes ds_pdfData itself rather than a copy, adding the session tables to the
            // reporting tables.
            this.ds_pdfData.Merge(dsRalvobex); 

            // Every output name starts with this prefix; the PDFs append "Detail_Report" or
            // "Summary_Report", giving for example "MN_RalvoBex_Student_Lookup_Summary_Report",
            // while the JSON call gets the bare prefix.
            string prefix = "MN_RalvoBex_Student_Lookup_"; 
            if (hdn_ralvobexReportingPreference.Value == "Detail")
            {
                // The school name comes from the first building's specs, the same building the
                // lookup took its state code from.
                string schoolName = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
                IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, "", schoolName, schoolYear, prefix + "Detail_Report");
            }
            else if (hdn_ralvobexReportingPreference.Value == "Summary")
            {
                string schoolName = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;
                IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, "", schoolName, schoolYear, prefix + "Summary_Report");
            }
            else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
            {
                IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolYear, prefix);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
            }
        }
    }
#endregion



}
